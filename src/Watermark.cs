using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// WatermarkSettings managed class used for the implement the watermark settings on a job processing
    /// </summary>
    public partial class WatermarkSettings : IXVEVO.Interop.IWatermarkSettingsManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.IWatermarkSettings* m_watermarkSettingsUM = null;

        /// <summary>
        /// Constructor
        /// </summary>
        internal WatermarkSettings()
        {
        }

        /// <summary>
        /// Releases the working resource
        /// </summary>
        private unsafe void ReleaseWatermarkSettingsUM()
        {
            // Only drops the stored pointer. The native watermark settings are not released here.
            m_watermarkSettingsUM = null;
        }

        /// <summary>
        /// Assign created working resource
        /// </summary>
        /// <param name="watermarkSettingsUM">Working resource to be assigned</param>
        public virtual unsafe void AssignWatermarkSettingsUM(JobTicket.IWatermarkSettings* watermarkSettingsUM)
        {
            // Overwrites any earlier pointer without releasing it, and a null argument is
            // accepted.
            m_watermarkSettingsUM = watermarkSettingsUM;
        }

        /// <summary>
        /// Get the working resource used in communication
        /// </summary>
        /// <returns>Return retrieved resource</returns>
        public virtual unsafe JobTicket.IWatermarkSettings* RetrieveWatermarkSettingsUM()
        {
            return m_watermarkSettingsUM;
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseWatermarkSettingsUM();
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

    /// <summary>
    /// This class holds the margin sizes.
    /// </summary>
    public class Margins
    {
        /// <summary>
        /// Top Margin size
        /// </summary>
        internal double m_topMargin;

        /// <summary>
        /// Bottom Margin size
        /// </summary>
        internal double m_bottomMargin;

        /// <summary>
        /// Left Margin size
        /// </summary>
        internal double m_leftMargin;

        /// <summary>
        /// Right Margin size
        /// </summary>
        internal double m_rightMargin;

        /// <summary>
        /// Constructors
        /// </summary>
        public Margins() { }

        /// <returns>Returns Top Margin's size.</returns>
        public double TopMargin
        {
            get { return m_topMargin; }
            set { m_topMargin = value; }
        }

        /// <returns>Returns Bottom Margin's size.</returns>
        public double BottomMargin
        {
            get { return m_bottomMargin; }
            set { m_bottomMargin = value; }
        }

        /// <returns>Returns Left Margin's size.</returns>
        public double LeftMargin
        {
            get { return m_leftMargin; }
            set { m_leftMargin = value; }
        }

        /// <returns>Returns Right Margin's size.</returns>
        public double RightMargin
        {
            get { return m_rightMargin; }
            set { m_rightMargin = value; }
        }
    }

    /// <summary>
    /// This class represents the interface for WatermarkTicket settings .
    /// </summary>
    public partial class WatermarkTicket : IWatermarkTicketManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.IWatermarkTicket* m_watermarkTicketUM = null;

        /// <summary>
        /// Constructor
        /// </summary>
        internal WatermarkTicket()
        {
        }

        /// <summary>
        /// Releases the working resource
        /// </summary>
        private unsafe void ReleaseWatermarkTicketUM()
        {
            // Only drops the stored pointer; the native watermark ticket itself is not released
            // here.
            m_watermarkTicketUM = null;
        }

        /// <summary>
        /// Assign created working resource
        /// </summary>
        /// <param name="watermarkTicketUM">Working resource to be assigned</param>
        public virtual unsafe void AssignWatermarkTicketUM(JobTicket.IWatermarkTicket* watermarkTicketUM)
        {
            m_watermarkTicketUM = watermarkTicketUM;
        }

        /// <summary>
        /// Get the working resource used in communication
        /// </summary>
        /// <returns>Return retrieved resource</returns>
        public virtual unsafe JobTicket.IWatermarkTicket* RetrieveWatermarkTicketUM()
        {
            return m_watermarkTicketUM;
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseWatermarkTicketUM();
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

    /// <summary>
    /// This class represents the interface for PageTicket settings .
    /// </summary>
    public class PageTicket : IPageTicketManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.IPageTicket* m_pageTicketUM = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public unsafe PageTicket()
        {
            // The field initialiser already sets this pointer to null, so this assignment has no
            // further effect.
            m_pageTicketUM = null;
        }

        /// <summary>
        /// Releases the working resource
        /// </summary>
        private unsafe void ReleasePageTicketUM()
        {
            // Only drops the stored pointer; the native page ticket is not released here.
            m_pageTicketUM = null;
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleasePageTicketUM();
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

        /// <summary>
        /// Assign created working resource
        /// </summary>
        /// <param name="pageTicketUM">Working resource to be assigned</param>
        public virtual unsafe void AssignPageTicketUM(JobTicket.IPageTicket* pageTicketUM)
        {
            m_pageTicketUM = pageTicketUM;
        }

        /// <summary>
        /// Get the working resource used in communication
        /// </summary>
        /// <returns>Return retrieved resource</returns>
        public virtual unsafe JobTicket.IPageTicket* RetrievePageTicketUM()
        {
            return m_pageTicketUM;
        }
    }

    /// <summary>
    /// This class represents the interface for document Ticket settings .
    /// </summary>
    public partial class DocumentTicket : IDocumentTicketManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.IDocumentTicket* m_documentTicketUM = null;

        /// <summary>
        /// Reference to the analyzer managed object
        /// </summary>
        internal IAnalyzerManaged m_analyzerMN = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public unsafe DocumentTicket()
        {
            m_documentTicketUM = null;
        }

        /// <summary>
        /// Releases the analyzer and the working resource
        /// </summary>
        private unsafe void ReleaseDocumentTicket()
        {
            // Disposes the analyzer before the pointer is cleared. The null-conditional call skips
            // this when no analyzer was set. The field is not cleared afterwards, so a second
            // Dispose disposes the analyzer again.
            m_analyzerMN?.Dispose();
            // Only drops the stored pointer; the native document ticket is not released here.
            m_documentTicketUM = null;
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseDocumentTicket();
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

        /// <summary>
        /// Assign created working resource
        /// </summary>
        /// <param name="documentTicketUM">Working resource to be assigned</param>
        public virtual unsafe void AssignDocumentTicketUM(JobTicket.IDocumentTicket* documentTicketUM)
        {
            // Overwrites any earlier pointer without releasing it, and a null argument is
            // accepted.
            m_documentTicketUM = documentTicketUM;
        }

        /// <summary>
        /// Get the working resource used in communication
        /// </summary>
        /// <returns>Return retrieved resource</returns>
        public virtual unsafe JobTicket.IDocumentTicket* RetrieveDocumentTicketUM()
        {
            return m_documentTicketUM;
        }
    }

    /// <summary>
    /// This class represents the interface for link Ticket settings .
    /// </summary>
    public partial class LinkTicket : ILinkTicketManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.ILinkTicket* m_linkTicketUM = null;

        /// <summary>
        /// Assign created working resource
        /// </summary>
        /// <param name="linkTicketUM">Working resource to be assigned</param>
        public virtual unsafe void AssignLinkTicketUM(JobTicket.ILinkTicket* linkTicketUM)
        {
            m_linkTicketUM = linkTicketUM;
        }

        /// <summary>
        /// Get the working resource used in communication
        /// </summary>
        /// <returns>Return retrieved resource</returns>
        public virtual unsafe JobTicket.ILinkTicket* RetrieveLinkTicketUM()
        {
            return m_linkTicketUM;
        }

        /// <summary>
        /// Releases the working resource
        /// </summary>
        private unsafe void ReleaseLinkTicketUM()
        {
            // Only drops the stored pointer; the native link ticket is not released here.
            m_linkTicketUM = null;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LinkTicket()
        {

        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseLinkTicketUM();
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
