using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Holds a borrowed native page pointer; this class never frees it, and disposal only clears
    /// the reference.
    /// </summary>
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

        /// <summary>
        /// Clears the pointer so a disposed wrapper cannot hand out a stale native page.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            this.m_pageDataUM = null;
        }

        #region IPageData (MgdC++) to IPageData (Nat. C++)

        /// <summary>
        /// Takes no ownership; the native page data must stay alive while this wrapper is in use.
        /// </summary>
        public virtual unsafe void AssignPageDataUM(IPageData* pageDataUM)
        {
            m_pageDataUM = pageDataUM;
        }

        public virtual unsafe IPageData* RetrievePageDataUM()
        {
            return m_pageDataUM;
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
