/*
 * Holds the layout and media settings of one surface, plus its input links, in plain managed
 * fields. The corner, width and height accessors all read and write the single m_box rectangle, so
 * they are views onto one shared value, while the Box setter replaces that value whole. Most
 * setters also raise a matching defined flag, so callers can tell an explicitly set value from a
 * field's default. The lock methods raise separate flags that are read back through the matching
 * IsXLocked queries. The SOURCE key of the string-property methods and the Source property share
 * one field.
 */
using System; //IDisposable

//PROTECTED REGION ID(MARK4_USING) ENABLED START 
//  DO NOT PLACE ANY OF YOUR CODE BEFORE THIS POINT

using System.Collections.ObjectModel;

// DO NOT PLACE ANY OF YOUR CODE AFTER THIS POINT
//  Insert here your using section just below this line
//PROTECTED REGION END

namespace IXVEVO.Interop
{
    //PROTECTED REGION ID(MARK4_CLASS_DSC) ENABLED START 
    //    Place your comments below lines till Mark4 marker intact, Protected regions nedd to be same as in software 
    /// <summary>
    /// The SurfaceMN class can be used in Managed code.
    /// </summary>
    //PROTECTED REGION END

    
    public class SurfaceMN : ISurfaceMN
    {
        #region //{PROTECTED_ATTRIBUTES_INTERNAL}

        //{PROTECTED_ATTRIBUTES_INTERNAL}

        internal Int32 m_surfaceID;
        /// <summary>
        /// Each defined flag starts false and is set only by its matching setter; the Box setter
        /// also sets the corner, width and height flags. No member here clears a defined flag.
        /// </summary>
        internal Boolean m_isTopLeftCornerDefined;
        /// <summary>
        /// Lock flags are raised only by the Lock methods and, like the defined flags, are never
        /// cleared by any member here.
        /// </summary>
        internal Boolean m_isTopLeftCornerLocked;
        internal Boolean m_isBoxWidthDefined;
        internal Boolean m_isBoxWidthLocked;
        internal Boolean m_isBoxHeightDefined;
        internal Boolean m_isBoxHeightLocked;
        /// <summary>
        /// Each output-device limit is paired with a defined flag because 0.0 is both the default
        /// and a possible real limit.
        /// </summary>
        internal Double m_minWidthOutputDevice;
        internal Boolean m_isMinWidthOutputDeviceDefined;
        internal Double m_maxWidthOutputDevice;
        internal Boolean m_isMaxWidthOutputDeviceDefined;
        internal Double m_minHeightOutputDevice;
        internal Boolean m_isMinHeightOutputDeviceDefined;
        internal Double m_maxHeightOutputDevice;
        internal Boolean m_isMaxHeightOutputDeviceDefined;
        /// <summary>
        /// Backing rectangle for TopLeftCorner, Width, Height and Box. It starts as the all-zero
        /// default Rect, not Rect.Empty.
        /// </summary>
        internal System.Windows.Rect m_box;
        /// <summary>
        /// Raised only by the Box setter, so setting the corner, width and height one at a time
        /// leaves IsBoxDefined false.
        /// </summary>
        internal Boolean m_isBoxDefined;
        internal String m_mediaType;
        internal Boolean m_isMediaTypeDefined;
        internal Boolean m_isMediaTypeLocked;
        internal String m_mediaSource;
        internal Boolean m_isMediaSourceDefined;
        internal Boolean m_isMediaSourceLocked;
        /// <summary>
        /// Margins have no defined flags, so an unset margin cannot be told apart from an explicit
        /// 0.0.
        /// </summary>
        internal Double m_topMargin;
        internal Double m_bottomMargin;
        internal Double m_leftMargin;
        internal Double m_rightMargin;
        /// <summary>
        /// Shared by the Source property and the SOURCE key of SetProperty and GetPropertyAsString.
        /// </summary>
        internal String m_source;
        /// <summary>
        /// Created in the constructor and never replaced, so InputLinks always hands out this same
        /// instance.
        /// </summary>
        internal System.Collections.ObjectModel.Collection<ILinkMN> m_links;
        #endregion

        #region Public


        public SurfaceMN()
        {
            m_links = new Collection<ILinkMN>();
        }

        #region ISurfaceMN properties and methods

        public virtual Int32 SurfaceId
        {
            get { return m_surfaceID; }
            set { m_surfaceID = value; }
        }

        // Topleftcorner get/set/lock
        public virtual System.Windows.Point TopLeftCorner
        {
            get
            {
                // Built fresh from m_box on each read, so changing the returned Point does not
                // move the surface.
                return new System.Windows.Point(m_box.X, m_box.Y);
            }

            set
            {
                m_isTopLeftCornerDefined = true;
                // m_box is a field, so assigning X and Y updates the stored Rect in place; if it
                // were reached through a property, only a copy would change. Width and Height are
                // kept.
                m_box.X = value.X;
                m_box.Y = value.Y;
            }
        }
        // Topleftcorner get/set/lock
        public virtual System.Boolean IsTopLeftCornerDefined()
        {
            return m_isTopLeftCornerDefined;
        }

        // Topleftcorner get/set/lock
        public virtual void LockTopLeftCorner()
        {
            m_isTopLeftCornerLocked = true;
        }
        // Topleftcorner get/set/lock
        public virtual System.Boolean IsTopLeftCornerLocked()
        {
            return m_isTopLeftCornerLocked;
        }

        public virtual System.Double Width
        {
            get
            {
                return m_box.Width;
            }

            set
            {
                m_isBoxWidthDefined = true;
                // Rect throws ArgumentException for a negative width. The defined flag has already
                // been raised by then, while the stored width stays unchanged.
                m_box.Width = value;
            }
        }
        //Width get/set/lock
        public virtual System.Boolean IsWidthDefined()
        {
            return m_isBoxWidthDefined;
        }

        public virtual void LockWidth()
        {
            m_isBoxWidthLocked = true;
        }

        public virtual System.Boolean IsWidthLocked()
        {
            return m_isBoxWidthLocked;
        }

        public virtual System.Double Height
        {
            get
            {
                return m_box.Height;
            }

            set
            {
                m_isBoxHeightDefined = true;
                // As with Width, a negative height makes Rect throw after the defined flag is
                // already true.
                m_box.Height = value;
            }
        }

        //Height get/set/lock
        public virtual System.Boolean IsHeightDefined()
        {
            return m_isBoxHeightDefined;
        }

        public virtual void LockHeight()
        {
            m_isBoxHeightLocked = true;
        }

        public virtual System.Boolean IsHeightLocked()
        {
            return m_isBoxHeightLocked;
        }

        //MinWidthOutputDevice get/set/isdefined
        public virtual System.Double MinWidthOutputDevice
        {
            get
            {
                return m_minWidthOutputDevice;
            }

            set
            {
                m_isMinWidthOutputDeviceDefined = true;
                // An assignment counts even when it repeats the default. For example,
                // MinWidthOutputDevice = 0 makes IsMinWidthOutputDeviceDefined return true.
                m_minWidthOutputDevice = value;
            }

        }

        public virtual System.Boolean IsMinWidthOutputDeviceDefined()
        {
            return m_isMinWidthOutputDeviceDefined;
        }

        //MaxWidthOutputDevice get/set/isdefined
        public virtual System.Double MaxWidthOutputDevice
        {
            get
            {
                return m_maxWidthOutputDevice;
            }

            set
            {
                m_isMaxWidthOutputDeviceDefined = true;
                m_maxWidthOutputDevice = value;
            }

        }

        public virtual System.Boolean IsMaxWidthOutputDeviceDefined()
        {
            return m_isMaxWidthOutputDeviceDefined;
        }

        //MinHeightOutputDevice get/set/isdefined
        public virtual System.Double MinHeightOutputDevice
        {
            get
            {
                return m_minHeightOutputDevice;
            }

            set
            {
                m_isMinHeightOutputDeviceDefined = true;
                m_minHeightOutputDevice = value;
            }

        }

        public virtual System.Boolean IsMinHeightOutputDeviceDefined()
        {
            return m_isMinHeightOutputDeviceDefined;
        }

        //MaxHeightOutputDevice get/set/isdefined
        public virtual System.Double MaxHeightOutputDevice
        {
            get
            {
                return m_maxHeightOutputDevice;
            }

            set
            {
                m_isMaxHeightOutputDeviceDefined = true;
                m_maxHeightOutputDevice = value;
            }

        }

        public virtual System.Boolean IsMaxHeightOutputDeviceDefined()
        {
            return m_isMaxHeightOutputDeviceDefined;
        }

        //Surface box
        public virtual System.Windows.Rect Box
        {
            get
            {
                // Returns a copy of the struct, so editing the result's fields does not affect
                // this surface.
                return m_box;
            }

            set
            {
                // Replacing the whole box also counts as defining the corner, width and height, so
                // their queries agree with IsBoxDefined.
                m_isTopLeftCornerDefined = true;
                m_isBoxWidthDefined = true;
                m_isBoxHeightDefined = true;
                m_isBoxDefined = true;
                m_box = value;
            }
        }

        public virtual System.Boolean IsBoxDefined()
        {
            return m_isBoxDefined;
        }

        //MediaType
        public virtual System.String MediaType
        {
            get
            {
                return m_mediaType;
            }

            set
            {
                m_isMediaTypeDefined = true;
                // Null is accepted here and still marks the media type as defined.
                m_mediaType = value;
            }

        }

        public virtual System.Boolean IsMediaTypeDefined()
        {
            return m_isMediaTypeDefined;
        }

        public virtual void LockMediaType()
        {
            // The flag is only stored here and reported by IsMediaTypeLocked.
            m_isMediaTypeLocked = true;
        }

        public virtual System.Boolean IsMediaTypeLocked()
        {
            return m_isMediaTypeLocked;
        }
        //mediaSource

        public virtual System.String MediaSource
        {
            get
            {
                return m_mediaSource;
            }

            set
            {
                m_isMediaSourceDefined = true;
                m_mediaSource = value;
            }

        }


        public virtual System.Boolean IsMediaSourceDefined()
        {
            return m_isMediaSourceDefined;
        }

        public virtual void LockMediaSource()
        {
            m_isMediaSourceLocked = true;
        }

        public virtual System.Boolean IsMediaSourceLocked()
        {
            return m_isMediaSourceLocked;
        }
        /// <summary>
        /// Margins are stored as given, with no check of sign or against the box size.
        /// </summary>
        public virtual System.Double TopMargin
        {
            get
            {
                return m_topMargin;
            }

            set
            {
                m_topMargin = value;
            }

        }

        public virtual System.Double BottomMargin
        {
            get
            {
                return m_bottomMargin;
            }

            set
            {
                m_bottomMargin = value;
            }

        }

        public virtual System.Double LeftMargin
        {
            get
            {
                return m_leftMargin;
            }

            set
            {
                m_leftMargin = value;
            }

        }

        public virtual System.Double RightMargin
        {
            get
            {
                return m_rightMargin;
            }

            set
            {
                m_rightMargin = value;
            }

        }

        /// <summary>
        /// Both arguments must be non-null. Only the exact, case-sensitive key SOURCE is stored;
        /// any other key is ignored without error. For example, SetProperty("source", "a") leaves
        /// Source unchanged.
        /// </summary>
        public virtual void SetProperty(System.String keyMN, System.String valueMN)
        {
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

        /// <summary>
        /// For SOURCE this returns the shared source field, which is null until something sets it.
        /// Every other key yields string.Empty.
        /// </summary>
        public virtual string GetPropertyAsString(System.String keyMN)
        {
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

        /// <summary>
        /// Throws for a null key; for any non-null key the result is false, SOURCE included.
        /// </summary>
        public virtual System.Boolean IsPropertyDefined(System.String keyMN)
        {
            if (keyMN == null)
            {
                throw new ArgumentNullException("keyMN");
            }

            return false;
        }

       public virtual void LockProperty( System.String keyMN)  
        {
            if (keyMN == null)
            {
                throw new ArgumentNullException("keyMN");
            }

        }
       public virtual System.Boolean IsPropertyLocked(System.String keyMN) 
       {
            if (keyMN == null)
            {
                throw new ArgumentNullException("keyMN");
            }

            return false;
        }


        /// <summary>
        /// Unlike SetProperty, this setter accepts null.
        /// </summary>
        public virtual System.String Source 
        {
            get
            {
                return m_source;
            }

            set
            {
                m_source = value;
            }

        }

        /// <summary>
        /// Null links are rejected, but the same link may be added more than once.
        /// </summary>
        public virtual void AddInputLink(ILinkMN linkMN)
        {
            if (linkMN == null)
            {
                throw new ArgumentNullException("linkMN");
            }

            m_links.Add(linkMN);
        }

        /// <summary>
        /// Returns the live collection, so items added or removed through it change this surface
        /// directly and skip AddInputLink's null check.
        /// </summary>
        public virtual System.Collections.ObjectModel.Collection<ILinkMN> InputLinks
        {
            get
            {
                return m_links;
            }
        }

        #endregion //ISurfaceMN Region

        #region //{AUTOGENERATED_INTERFACE_ISurfaceMN_ADAPTER}
        /// <summary>
        /// Returns string containing the surface element as an xml-element.
        /// </summary>
        public virtual System.String ToXml()
        {
            return String.Empty;
        }
        //{AUTOGENERATED_INTERFACE_ISurfaceMN_ADAPTER}

        #endregion

        #endregion //Public Region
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
