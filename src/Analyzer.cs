/*
 * Holds a native analyzer pointer, which AnalysisManager.CreateAnalyzer supplies through
 * AssignAnalyzerUM. Analyze passes the ticket's and callback's native pointers to the engine. It
 * then wraps the engine's document data in a DocumentData with a PageData for every page.
 * CreateAllDataElements and UpdateDataElement forward to that wrapper, and Dispose disposes it.
 */
using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    public class Analyzer : IAnalyzerManaged
    {
        #region Member Variables

        // UM - IAnalyzer
        internal unsafe IAnalyzer * m_analyzerUM;

        // Document Information
        internal IDocumentDataManaged m_documentDataMN = null;

        #endregion Member Variables

        /// <summary>
        /// AssignAnalyzerUM must run before Analyze, Cancel, UpdatePath or CreateThumbnail, because
        /// each of them dereferences m_analyzerUM.
        /// </summary>
        public unsafe Analyzer()
        {
            m_analyzerUM = null;
            m_documentDataMN = null;
        }

        private void ReleaseResources()
        {
            System.IDisposable disposableMN = m_documentDataMN as System.IDisposable;
            if (disposableMN != null)
            {
                disposableMN.Dispose();
            }
        }        
        
        #region Analyzer (MgdC++) to Analzyer (Nat C++)

        public virtual IDocumentDataManaged GetDocumentData()
        {
            return m_documentDataMN;
        }

        public virtual unsafe void AssignAnalyzerUM(IAnalyzer * analyzerUM)
        {
            m_analyzerUM = analyzerUM;
        }

        public virtual unsafe IAnalyzer * RetrieveAnalyzerUM()
        {
            return m_analyzerUM;
        }

        /// <summary>
        /// The engine reports through the callback while it runs; the document's data (with one
        /// PageData per page) then replaces any earlier one, and is null when analysis failed.
        /// </summary>
        public virtual unsafe void Analyze(IAnalysisTicketMN analysisTicketMN, IAnalysisCallbackManaged analysisCallbackMN, [MarshalAs(UnmanagedType.U1)] bool urgent)
        {
            // The ticket and callback must stay undisposed until this call returns, since the
            // engine gets their raw pointers. Only after this call does the document data get
            // rebuilt.
            m_analyzerUM->Analyze(analysisTicketMN.RetrieveAnalysisTicketUM(), analysisCallbackMN.RetrieveCallbackUM(), urgent);

            // Disposes the wrapper from any earlier analysis before its reference is dropped.
            ReleaseResources();
            m_documentDataMN = null;
            IDocumentData* documentDataUM = m_analyzerUM->GetDocumentData();
            if (documentDataUM != null)
            {
                DocumentData documentDataMN = new DocumentData();
                documentDataMN.AssignDocumentDataUM(documentDataUM);
                // Wrapping every page now lets GetPageByIndex serve any index in range without a
                // further call to the engine.
                documentDataMN.AddAllPageData();
                m_documentDataMN = documentDataMN;
            }
        }

        public virtual unsafe void Cancel()
        {
            m_analyzerUM->Cancel();
        }

        /// <summary>
        /// Document data of null (not analysed) is passed on; the engine reports it as an error.
        /// </summary>
        public virtual unsafe void CreateThumbnail(IDocumentDataManaged documentDataMN, uint documentPages, int[] thumbnailSizes, IThumbnailCallbackManaged thumbnailCallbackMN, [MarshalAs(UnmanagedType.U1)] bool urgent)
        {
            IDocumentData* documentDataUM = documentDataMN == null ? null : documentDataMN.RetrieveDocumentDataUM();
            // thumbnailCallbackMN is dereferenced unconditionally, so it must not be null. The
            // sizes array goes to the engine unchanged.
            m_analyzerUM->CreateThumbnail(documentDataUM, documentPages, thumbnailSizes, thumbnailCallbackMN.RetrieveCallbackUM(), urgent);
        }

        /// <summary>
        /// Does nothing before a document has been analysed; the same holds for UpdateDataElement.
        /// </summary>
        public virtual void CreateAllDataElements()
        {
            if (m_documentDataMN != null)
            {
                m_documentDataMN.CreateAllDataElements();
            }
        }

        public virtual void UpdateDataElement(int pageIndex)
        {
            if (m_documentDataMN != null)
            {
                // Range checking of pageIndex happens in DocumentData.UpdateDataElement.
                m_documentDataMN.UpdateDataElement(pageIndex);
            }
        }

        public virtual unsafe void UpdatePath(string newPath)
        {
            m_analyzerUM->UpdatePath(newPath);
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
