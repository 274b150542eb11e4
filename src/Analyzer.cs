using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Wraps a borrowed native analyzer pointer and owns the managed document data, which is
    /// disposed along with it.
    /// </summary>
    public class Analyzer : IAnalyzerManaged
    {
        #region Member Variables

        // UM - IAnalyzer
        internal unsafe IAnalyzer * m_analyzerUM;

        // Document Information
        internal IDocumentDataManaged m_documentDataMN = null;

        #endregion Member Variables

        public unsafe Analyzer()
        {
            m_analyzerUM = null;
            m_documentDataMN = null;
        }

        /// <summary>
        /// Only the managed document data is released; the native analyzer pointer is left
        /// untouched.
        /// </summary>
        private void ReleaseResources()
        {
            System.IDisposable disposableMN = m_documentDataMN as System.IDisposable;
            if (disposableMN != null)
            {
                disposableMN.Dispose();
            }
        }        
        
        #region Analyzer (MgdC++) to Analzyer (Nat C++)

        /// <summary>
        /// May return null when no document data has been set.
        /// </summary>
        public virtual IDocumentDataManaged GetDocumentData()
        {
            return m_documentDataMN;
        }

        /// <summary>
        /// Takes no ownership of the native analyzer; the caller manages its lifetime.
        /// </summary>
        public virtual unsafe void AssignAnalyzerUM(IAnalyzer * analyzerUM)
        {
            m_analyzerUM = analyzerUM;
        }

        public virtual unsafe IAnalyzer * RetrieveAnalyzerUM()
        {
            return m_analyzerUM;
        }

        #endregion Analyzer (MgdC++) to Analzyer (Nat C++)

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
