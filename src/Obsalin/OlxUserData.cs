/*
 * Holds one seller profile as a mutable record of public get/set properties, each backed by a
 * private field, with no checks, so values are stored and returned exactly as given. Pictures are
 * held as an array of OlxUserImages and the showroom location as one OlxShowroomAddress; the three
 * types share no state and need no call order. A fresh instance has null references, false flags
 * and an id of zero.
 */
using System.Diagnostics;
namespace Obsalin
{
    public class OlxUserData
    {
        /// <summary>
        /// Every backing field is marked DebuggerBrowsableState.Never, so debugger windows list
        /// only the public properties instead of showing each value twice; this has no effect at
        /// run time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _about;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _anonymous;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _hasPhone;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _id;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxUserImages[] _images;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isBanned;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isBusiness;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isPhoneVisible;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _lang;

        
        
        /// <summary>
        /// Typed as object, so a value of any shape fits here; code that reads it must check the
        /// runtime type itself before using it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _locations;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _nameProvided;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phone;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxShowroomAddress _showroomAddress;

        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _verificationStatus;
        /// <summary>
        /// Properties keep lower-case and underscore spelling, unlike their fields; renaming one
        /// changes the name that any binding or serialization by member name sees.
        /// </summary>
        public string about
        {
            get
            {
                return _about;
            }
            set
            {
                _about = value;
            }
        }

        public bool anonymous
        {
            get
            {
                return _anonymous;
            }
            set
            {
                _anonymous = value;
            }
        }

        /// <summary>
        /// has_phone, is_phone_visible and phone are set independently, and nothing here keeps them
        /// consistent, so has_phone can be true while phone is null or empty.
        /// </summary>
        public bool has_phone
        {
            get
            {
                return _hasPhone;
            }
            set
            {
                _hasPhone = value;
            }
        }

        /// <summary>
        /// This id is an int while OlxUserImages.id is a long, so values above 2147483647 cannot be
        /// held here.
        /// </summary>
        public int id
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
        /// The getter returns the stored array itself, not a copy, so changing its elements changes
        /// this profile; the array may also be null or empty.
        /// </summary>
        public OlxUserImages[] images
        {
            get
            {
                return _images;
            }
            set
            {
                _images = value;
            }
        }

        /// <summary>
        /// is_banned, is_business and anonymous are plain flags with no link to one another; an
        /// instance that was never assigned reports all three as false.
        /// </summary>
        public bool is_banned
        {
            get
            {
                return _isBanned;
            }
            set
            {
                _isBanned = value;
            }
        }

        public bool is_business
        {
            get
            {
                return _isBusiness;
            }
            set
            {
                _isBusiness = value;
            }
        }

        public bool is_phone_visible
        {
            get
            {
                return _isPhoneVisible;
            }
            set
            {
                _isPhoneVisible = value;
            }
        }

        public string lang
        {
            get
            {
                return _lang;
            }
            set
            {
                _lang = value;
            }
        }

        public object locations
        {
            get
            {
                return _locations;
            }
            set
            {
                _locations = value;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public bool name_provided
        {
            get
            {
                return _nameProvided;
            }
            set
            {
                _nameProvided = value;
            }
        }

        public string phone
        {
            get
            {
                return _phone;
            }
            set
            {
                _phone = value;
            }
        }

        /// <summary>
        /// Stays null until assigned, so callers must check for null before they read the city or
        /// the coordinates.
        /// </summary>
        public OlxShowroomAddress showroom_address
        {
            get
            {
                return _showroomAddress;
            }
            set
            {
                _showroomAddress = value;
            }
        }

        /// <summary>
        /// Free text; no fixed set of values is enforced here.
        /// </summary>
        public string verification_status
        {
            get
            {
                return _verificationStatus;
            }
            set
            {
                _verificationStatus = value;
            }
        }
    }
}
