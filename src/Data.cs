/*
 * Simple value holders that PageData fills from the engine's page data. LayerDataMN carries a
 * layer's name and its viewing and printing flags. SysFontAttributeMN carries a font's name, path,
 * type, metrics and embedding flags. The setters store values without checks, and every property
 * is virtual.
 */
namespace IXVEVO.Interop
{
	/////////////////
	/////////////////
	//
	//	LayerData, SysFontAttribute (Simple Value Classes)
	//
	////////////////

    public class LayerDataMN
    {
        #region Member Variables

        // Visibility of a Layer
        internal bool m_isVisible;

        // Whether the Layer can be printed
        internal bool m_isPrintable;

        // Layer Name
        internal string m_name;

        #endregion Member Variables

        #region Public Interface

        // Visibility of a Layer
        public virtual bool IsEnabledForViewing
        {
            get
            {
                return m_isVisible;
            }
            // Layers built by PageData.GetLayerDataByIndex always get false here, because they
            // come from the page's non-visible layer list.
            set
            {
                m_isVisible = value;
            }
        }

        // Whether the Layer can be printed
        public virtual bool IsEnabledForPrinting
        {
            get
            {
                return m_isPrintable;
            }
            // PageData copies this from the native layer's printable flag.
            set
            {
                m_isPrintable = value;
            }
        }

        // Layer Name
        public virtual string NameOfLayer
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        #endregion  Public Interface

    }

    public class SysFontAttributeMN
    {
        #region Member Variables

        /// <summary>
        /// PageData.NotEmbeddedSystemFontByIndex never sets the two embed flags, the path or the
        /// replacement character, so on its objects these stay false, null and 0.
        /// </summary>
        internal bool m_isEmbeddable;
        internal bool m_isEditEmbeddable;
        internal string m_name;
        internal string m_path;
        internal string m_type;
        /// <summary>
        /// Ascent, descent and cap height are held as short (range -32,768 to 32,767) exactly as
        /// the engine's font data gives them.
        /// </summary>
        internal short  m_ascent;
        internal short m_descent;
        internal short  m_capHeight;
        internal int m_replacementCharacter;

        #endregion Member Variables

        #region Public Interface

        public virtual bool IsEmbeddedEnabled
        {
            get
            {
                return m_isEmbeddable;
            }
            set
            {
                m_isEmbeddable = value;
            }
        }

        public virtual bool IsEditEmbeddedEnabled
        {
            get
            {
                return m_isEditEmbeddable;
            }
            set
            {
                m_isEditEmbeddable = value;
            }
        }

        public virtual string FontName
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }


        public virtual string FontPath
        {
            get
            {
                return m_path;
            }
            set
            {
                m_path = value;
            }
        }


        public virtual string FontType
        {
            get
            {
                return m_type;
            }
            set
            {
                m_type = value;
            }
        }

        public virtual short Ascent
        {
            get
            {
                return m_ascent;
            }
            set
            {
                m_ascent = value;
            }
        }


        public virtual short Descent
        {
            get
            {
                return m_descent;
            }
            set
            {
                m_descent = value;
            }
        }

        public virtual short CapHeight
        {
            get
            {
                return m_capHeight;
            }
            set
            {
                m_capHeight = value;
            }
        }


        /// <summary>
        /// Holds an int, so it is not limited to a single UTF-16 char.
        /// </summary>
        public virtual int ReplacementCharacter
        {
            get
            {
                return m_replacementCharacter;
            }
            set
            {
                m_replacementCharacter = value;
            }
        }

        #endregion Public Interface
    }

	
} // IXVEVO.Interop
