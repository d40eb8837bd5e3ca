/*
 * Describes one entry of OlxUserData.images with two identifiers, a height and an address, each
 * stored as given without checks; a new instance has null strings and zero numbers.
 */
using System.Diagnostics;
namespace Obsalin
{
    public class OlxUserImages
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _externalId;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _height;

        
        
        /// <summary>
        /// A long, unlike the int id of OlxUserData, so it can hold values above 2147483647.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _url;
        public string external_id
        {
            get
            {
                return _externalId;
            }
            set
            {
                _externalId = value;
            }
        }

        public int height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Kept as a plain string; it is not parsed or validated as a URI here.
        /// </summary>
        public string url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }
    }
}
