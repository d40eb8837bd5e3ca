/*
 * Holds a showroom's postal address and position as eight independent strings, each a public
 * property over a private field with no parsing or checks. It is reached through
 * OlxUserData.showroom_address, and any of its values may be null, empty or in any format.
 */
using System.Diagnostics;
namespace Obsalin
{
    public class OlxShowroomAddress
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _pincode;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _addressLine1;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _addressLine2;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _locality;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _city;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _state;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _latitude;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _longitude;
        /// <summary>
        /// Pincode is the only property that starts with a capital letter; renaming it or any other
        /// property changes the name that code binding by member name sees.
        /// </summary>
        public string Pincode
        {
            get
            {
                return _pincode;
            }
            set
            {
                _pincode = value;
            }
        }

        /// <summary>
        /// addressLine1 and addressLine2 are stored separately, and no rule here says which of them
        /// may be empty; joining them for display is left to the caller.
        /// </summary>
        public string addressLine1
        {
            get
            {
                return _addressLine1;
            }
            set
            {
                _addressLine1 = value;
            }
        }

        public string addressLine2
        {
            get
            {
                return _addressLine2;
            }
            set
            {
                _addressLine2 = value;
            }
        }

        public string locality
        {
            get
            {
                return _locality;
            }
            set
            {
                _locality = value;
            }
        }

        public string city
        {
            get
            {
                return _city;
            }
            set
            {
                _city = value;
            }
        }

        public string state
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }

        /// <summary>
        /// The coordinates are strings, not numbers, so no range check is made. To compute with
        /// them, parse them with the invariant culture, because under a culture that uses a comma
        /// as the decimal separator a value such as 53.9 would fail to parse.
        /// </summary>
        public string latitude
        {
            get
            {
                return _latitude;
            }
            set
            {
                _latitude = value;
            }
        }

        /// <summary>
        /// Paired with latitude, but nothing here ensures that both are set together.
        /// </summary>
        public string longitude
        {
            get
            {
                return _longitude;
            }
            set
            {
                _longitude = value;
            }
        }
    }
}
