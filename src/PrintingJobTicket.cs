using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// This class represents a job ticket: its documents, surfaces, links, watermarks, job settings
    /// and its print and rip processes. Surfaces and links live in the rip process.
    /// </summary>
    public class PrintingJobTicket : IPrintingJobTicket
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.IJobTicket* m_jobTicketUM = null;

        /// <summary>
        /// Constructor; the native job ticket is given by AssignJobTicketUM
        /// </summary>
        public PrintingJobTicket()
        {
        }

        /// <summary>
        /// Releases the working resource
        /// </summary>
        private unsafe void ReleaseJobTicketUM()
        {
            // Only drops the stored pointer; the native job ticket belongs to the engine, so a
            // listener can still take the pointer over into its own ticket.
            m_jobTicketUM = null;
        }

        /// <summary>
        /// Assign created working resource
        /// </summary>
        /// <param name="jobTicket">Working resource to be assigned</param>
        public virtual unsafe void AssignJobTicketUM(JobTicket.IJobTicket* jobTicket)
        {
            m_jobTicketUM = jobTicket;
        }

        /// <summary>
        /// Get the working resource used in communication
        /// </summary>
        /// <returns>Return retrieved resource</returns>
        public virtual unsafe JobTicket.IJobTicket* RetrieveJobTicketUM()
        {
            return m_jobTicketUM;
        }

        #region Documents and pages

        /// <summary>
        /// Adds the document the analyzer analysed. The document ticket keeps the analyzer and
        /// disposes it with itself. Null when the analyzer has analysed nothing.
        /// </summary>
        public unsafe IDocumentTicketManaged AddDocument(IAnalyzerManaged analyzerMN)
        {
            DocumentTicket documentTicket = DocumentTicket.FromUM(m_jobTicketUM->AddDocument(analyzerMN.RetrieveAnalyzerUM()));
            if (documentTicket != null)
            {
                documentTicket.m_analyzerMN = analyzerMN;
            }
            return documentTicket;
        }

        public unsafe IDocumentTicketManaged GetDocument(int documentIndex)
        {
            return DocumentTicket.FromUM(m_jobTicketUM->GetDocument(documentIndex));
        }

        public unsafe int NumberOfDocuments()
        {
            return m_jobTicketUM->GetNumberOfDocuments();
        }

        /// <summary>
        /// Page of a document by zero-based index; null out of range.
        /// </summary>
        public unsafe IPageTicketManaged GetPage(IDocumentTicketManaged documentTicketMN, int pageIndex)
        {
            JobTicket.IPageTicket* pageTicketUM = documentTicketMN.RetrieveDocumentTicketUM()->GetPage(pageIndex);
            if (pageTicketUM == null)
            {
                return null;
            }
            PageTicket pageTicket = new PageTicket();
            pageTicket.AssignPageTicketUM(pageTicketUM);
            return pageTicket;
        }

        #endregion Documents and pages

        #region Settings

        public unsafe IJobSettingsManaged GetSettings()
        {
            JobSettings jobSettings = new JobSettings();
            jobSettings.AssignJobSettingsUM(m_jobTicketUM->GetSettings());
            return jobSettings;
        }

        public unsafe string Uuid
        {
            get { return m_jobTicketUM->GetUuid(); }
            set { m_jobTicketUM->SetUuid(value); }
        }

        /// <summary>
        /// Rip settings of a link, by surface and link index; null without a rip process or out of
        /// range.
        /// </summary>
        public unsafe ILinkRipSettingsManaged GetRipSettings(int surfaceIndex, int linkIndex)
        {
            IRipTicketManaged ripTicket = GetRipTicket();
            ISurfaceTicketManaged surfaceTicket = ripTicket?.GetSurface(surfaceIndex);
            ILinkTicketManaged linkTicket = surfaceTicket == null ? null : ripTicket.GetLink(surfaceTicket, linkIndex);
            return linkTicket == null ? null : ripTicket.GetSettings(linkTicket);
        }

        public ILinkRipSettingsManaged GetRipSettings(ILinkTicketManaged linkTicketMN)
        {
            return GetRipTicket()?.GetSettings(linkTicketMN);
        }

        public ISurfaceRipSettingsManaged GetRipSettings(ISurfaceTicketManaged surfaceTicketMN)
        {
            return GetRipTicket()?.GetSettings(surfaceTicketMN);
        }

        /// <summary>
        /// Print settings of a surface by index; null without a print process or out of range.
        /// </summary>
        public ISurfacePrintSettingsManaged GetPrintSettings(int surfaceIndex)
        {
            ISurfaceTicketManaged surfaceTicket = GetRipTicket()?.GetSurface(surfaceIndex);
            return surfaceTicket == null ? null : GetPrintSettings(surfaceTicket);
        }

        public ISurfacePrintSettingsManaged GetPrintSettings(ISurfaceTicketManaged surfaceTicketMN)
        {
            return GetPrintTicket()?.GetSettings(surfaceTicketMN);
        }

        #endregion Settings

        #region Processes

        public unsafe IPrintTicketManaged AddPrintProcess()
        {
            return PrintTicket.FromUM(m_jobTicketUM->AddPrintProcess());
        }

        /// <summary>
        /// Null until AddPrintProcess.
        /// </summary>
        public unsafe IPrintTicketManaged GetPrintTicket()
        {
            return PrintTicket.FromUM(m_jobTicketUM->GetPrintTicket());
        }

        public unsafe IRipTicketManaged AddRipProcess()
        {
            return RipTicket.FromUM(m_jobTicketUM->AddRipProcess());
        }

        /// <summary>
        /// Null until AddRipProcess.
        /// </summary>
        public unsafe IRipTicketManaged GetRipTicket()
        {
            return RipTicket.FromUM(m_jobTicketUM->GetRipTicket());
        }

        #endregion Processes

        #region Surfaces, links and watermarks

        /// <summary>
        /// Creates a surface in the rip process, adding that process when missing, and joins it to
        /// the print process when there is one.
        /// </summary>
        public ISurfaceTicketManaged AddSurface()
        {
            ISurfaceTicketManaged surfaceTicket = (GetRipTicket() ?? AddRipProcess()).CreateSurface();
            GetPrintTicket()?.AddSurface(surfaceTicket);
            return surfaceTicket;
        }

        /// <summary>
        /// The native create call takes the surface first, then the page.
        /// </summary>
        public ILinkTicketManaged AddLink(IPageTicketManaged pageMN, ISurfaceTicketManaged surfaceMN)
        {
            return (GetRipTicket() ?? AddRipProcess()).CreateLink(surfaceMN, pageMN);
        }

        /// <summary>
        /// The native create call takes the surface first, then the watermark.
        /// </summary>
        public ILinkTicketManaged AddMarkLink(IWatermarkTicketManaged watermarkTicketMN, ISurfaceTicketManaged surfaceTicketMN)
        {
            return (GetRipTicket() ?? AddRipProcess()).CreateMarkLink(surfaceTicketMN, watermarkTicketMN);
        }

        public unsafe int GetNumberOfMarkLinks(ISurfaceTicketManaged surfaceTicketMN)
        {
            return surfaceTicketMN.RetrieveSurfaceTicketUM()->GetNumberOfMarkLinks();
        }

        public unsafe ILinkTicketManaged GetMarkLink(ISurfaceTicketManaged surfaceTicketMN, int index)
        {
            return LinkTicket.FromUM(surfaceTicketMN.RetrieveSurfaceTicketUM()->GetMarkLink(index));
        }

        public unsafe IWatermarkTicketManaged AddWatermark()
        {
            return WatermarkTicket.FromUM(m_jobTicketUM->AddWatermark());
        }

        public unsafe int NumberOfWatermarks
        {
            get { return m_jobTicketUM->GetNumberOfWatermarks(); }
        }

        public unsafe IWatermarkTicketManaged GetWatermark(int index)
        {
            return WatermarkTicket.FromUM(m_jobTicketUM->GetWatermark(index));
        }

        #endregion Surfaces, links and watermarks

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseJobTicketUM();
            }
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
