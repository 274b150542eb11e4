/*
 * Holds the settings of a surface template: maximum size, media source and type, a media-source
 * protection flag, and a free-form source string. Media source, media type and the protection flag
 * each carry a defined flag that their setter raises and nothing here clears. The maximum sizes
 * have no such flag. The SOURCE key of SetProperty and GetPropertyAsString uses the same field as
 * the Source property.
 */
using System; //IDisposable

//PROTECTED REGION ID(MARK4_USING) ENABLED START 
//  DO NOT PLACE ANY OF YOUR CODE BEFORE THIS POINT

// DO NOT PLACE ANY OF YOUR CODE AFTER THIS POINT
//  Insert here your using section just below this line
//PROTECTED REGION END

namespace IXVEVO.Interop
{
   //PROTECTED REGION ID(MARK4_CLASS_DSC) ENABLED START 
   //    Place your comments below lines till Mark4 marker intact, Protected regions nedd to be same as in software 
   /// <summary>
   /// The SurfaceTemplateMN class can be used in Managed code.
   /// </summary>
   //PROTECTED REGION END

    public class SurfaceTemplateMN : ISurfaceTemplateMN
    {
        #region //{PROTECTED_ATTRIBUTES_INTERNAL}
        //{PROTECTED_ATTRIBUTES_INTERNAL}

        internal Double m_maximumWidth;
        internal Double m_maximumHeight;
        internal String m_mediaSource;
        internal Boolean m_isMediaSourceDefined;
        internal String m_mediaType;
        internal Boolean m_isMediaTypeDefined;
        /// <summary>
        /// A separate defined flag matters most here, since false is both the default and a
        /// meaningful value.
        /// </summary>
        internal Boolean m_mediaSourceProtected;
        internal Boolean m_isMediaSourceProtectedDefined;
        /// <summary>
        /// Shared by the Source property and the SOURCE key of the string-property methods.
        /// </summary>
        internal String m_source;
        #endregion

        #region Public Declarations

        #region CONSTRUCTOR
        /// <summary>
        /// Internal, so only code in this assembly, or one granted internal access, can create
        /// templates.
        /// </summary>
        internal SurfaceTemplateMN()
        {

        }

        #endregion

        #region ISurfaceTemplate members
            /// <summary>
            /// Maximum sizes are stored as given, with no check for sign.
            /// </summary>
            public virtual System.Double MaximumWidth
            {
                get
                {
                    return m_maximumWidth;
                }

                set
                {
                    m_maximumWidth = value;
                }

            }

            public virtual System.Double MaximumHeight
            {
                get
                {
                    return m_maximumHeight;
                }

                set
                {
                    m_maximumHeight = value;
                }
            }

            public virtual System.String MediaSource 
            {
                get
                {
                    return m_mediaSource;
                }

                set
                {
                    // Null is accepted and still marks the media source as defined.
                    m_isMediaSourceDefined = true;
                    m_mediaSource = value;
                }

            }

            //MediaSource
            public virtual System.Boolean IsMediaSourceDefined()
            {
                return m_isMediaSourceDefined;
            }

            public virtual System.String MediaType 
            {
                get
                {
                    return m_mediaType;
                }

                set
                {
                    m_isMediaTypeDefined = true;
                    m_mediaType = value;
                }

            }

            //MediaType
            public virtual System.Boolean IsMediaTypeDefined()
            {
                return m_isMediaTypeDefined;
            }

            public virtual System.Boolean MediaSourceProtected
            {
                get
                {
                    return m_mediaSourceProtected;
                }

                set
                {
                    // Setting false still counts. MediaSourceProtected = false makes
                    // IsMediaSourceProtectedDefined true while the value stays false.
                    m_isMediaSourceProtectedDefined = true;
                    m_mediaSourceProtected = value;
                }
            }

            //MediaSource
            public virtual System.Boolean IsMediaSourceProtectedDefined()
            {
                return m_isMediaSourceProtectedDefined;
            }

            //SetProperty
            public virtual void SetProperty(System.String keyMN, System.String valueMN)
            {
                // Both arguments must be non-null. Only the exact, case-sensitive key SOURCE is
                // stored, and any other key is dropped silently.
                if (keyMN == null)
                {
                    throw new ArgumentNullException("keyMN");
                }

                if (valueMN == null)
                {
                    throw new ArgumentNullException("valueMN");
                }

                if (keyMN.Equals("SOURCE"))
                {
                    m_source = valueMN;
                }
            }

            //GetPropertyAsString
            public virtual string GetPropertyAsString(System.String keyMN)
            {
                // For SOURCE this returns the shared source field, possibly null. Any other key
                // yields string.Empty.
                if (keyMN == null)
                {
                    throw new ArgumentNullException("keyMN");
                }

                if (keyMN.Equals("SOURCE"))
                {
                    return m_source;
                }

                return string.Empty;
            }

            public virtual System.String Source
            {
                get
                {
                    return m_source;
                }

                set
                {
                    // Accepts null, unlike SetProperty.
                    m_source = value;
                }

            }
        #endregion //ISurfaceTemplate members

      
        #endregion

        #region IDisposable Members

        protected virtual void Dispose(Boolean disposing)
        {
        }

        public void Dispose()
        {
            // Runs the overridable Dispose(true) first, then tells the garbage collector not to
            // finalize this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion //IDisposable Region
    }
}
