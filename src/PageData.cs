/*
 * Wraps one native page data pointer, assigned by DocumentData when it builds its page map. Every
 * count and index method calls the engine's getter again and reads the array it returns.
 * SysFontAttributeMN and LayerDataMN results are new objects copied from native entries. Dispose
 * only clears the pointer, and any later call dereferences null.
 */
using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    public class PageData : IPageDataManaged
    {
        #region Member Variables
        internal unsafe IPageData* m_pageDataUM;
        #endregion Member Variables

        #region Constructors

        public unsafe PageData()
        {
            this.m_pageDataUM = null;
        }

        #endregion Constructors

        private unsafe void ReleaseResources()
        {
            // Nothing native is released here; the page pointer came from the document data's
            // GetPage.
            this.m_pageDataUM = null;
        }

        #region IPageData (MgdC++) to IPageData (Nat. C++)

        public virtual unsafe void AssignPageDataUM(IPageData* pageDataUM)
        {
            m_pageDataUM = pageDataUM;
        }

        public virtual unsafe IPageData* RetrievePageDataUM()
        {
            return m_pageDataUM;
        }

        public virtual unsafe uint GetPageIndex()
        {
            return m_pageDataUM->GetPageIndex();
        }

        /// <summary>
        /// Fonts the page uses that are neither embedded nor available from the system.
        /// </summary>
        public virtual unsafe uint NumberOfMissingFonts()
        {
            // Each count fetches the array again. A caller looping i < NumberOfMissingFonts() with
            // MissingFontByIndex(i) makes two engine calls per font.
            return (uint)m_pageDataUM->GetMissingFonts().Length;
        }

        public virtual unsafe string MissingFontByIndex(uint fontIndex)
        {
            // An index at or past the matching count is outside the returned array and throws. The
            // same holds for every ...ByIndex method below.
            return m_pageDataUM->GetMissingFonts()[fontIndex];
        }

        public virtual unsafe uint NumberOfNotEmbeddedFonts()
        {
            return (uint)m_pageDataUM->GetNotEmbeddedFonts().Length;
        }

        public virtual unsafe string NotEmbeddedFontByIndex(uint fontIndex)
        {
            return m_pageDataUM->GetNotEmbeddedFonts()[fontIndex];
        }

        /// <summary>
        /// Fonts the page uses that are not embedded but come from the system.
        /// </summary>
        public virtual unsafe uint NumberOfNotEmbeddedSystemFonts()
        {
            return (uint)m_pageDataUM->GetNotEmbeddedSystemFonts().Length;
        }

        public virtual unsafe SysFontAttributeMN NotEmbeddedSystemFontByIndex(uint fontIndex)
        {
            // Only name, type, ascent, descent and cap height are copied. For example, a font with
            // ascent 750 and descent -250 gives an object with those two values and false embed
            // flags.
            var font = m_pageDataUM->GetNotEmbeddedSystemFonts()[fontIndex];
            SysFontAttributeMN attributeMN = new SysFontAttributeMN();
            attributeMN.FontName = font.Name;
            attributeMN.FontType = font.Type;
            attributeMN.Ascent = font.Ascent;
            attributeMN.Descent = font.Descent;
            attributeMN.CapHeight = font.CapHeight;
            return attributeMN;
        }

        public virtual unsafe int NumberOfExternalFiles()
        {
            return m_pageDataUM->GetExternalFiles().Length;
        }

        public virtual unsafe string ExternalFileNameByIndex(uint fileIndex)
        {
            return m_pageDataUM->GetExternalFiles()[fileIndex];
        }

        public virtual unsafe int NumberOfNonVisibleLayers
        {
            get
            {
                return m_pageDataUM->GetNonVisibleLayers().Length;
            }
        }

        public virtual unsafe LayerDataMN GetLayerDataByIndex(uint layerIndex)
        {
            // The index counts non-visible layers only, so IsEnabledForViewing is set to false
            // instead of being read from the engine.
            var layer = m_pageDataUM->GetNonVisibleLayers()[layerIndex];
            LayerDataMN layerDataMN = new LayerDataMN();
            layerDataMN.NameOfLayer = layer.Name;
            layerDataMN.IsEnabledForViewing = false;
            layerDataMN.IsEnabledForPrinting = layer.Printable;
            return layerDataMN;
        }

        public virtual unsafe int NumberEncapsulatedPS
        {
            get
            {
                return m_pageDataUM->GetNumberEncapsulatedPS();
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool HasFormatErrors()
        {
            return m_pageDataUM->HasFormatErrors();
        }

        public virtual unsafe string Label
        {
            get
            {
                return m_pageDataUM->GetLabel();
            }
        }

        #endregion IPageData (MgdC++) to IPageData (Nat. C++)



        protected virtual void Dispose(
[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
bool disposing)
        {
            
            if (disposing)
            {
                ReleaseResources();
            }
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

} // IXVEVO.Interop
