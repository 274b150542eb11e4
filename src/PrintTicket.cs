using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// The print process of a job ticket: its ticket-wide print settings and each surface's.
    /// </summary>
    public class PrintTicket : IPrintTicketManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.IPrintTicket* m_printTicketUM = null;

        /// <summary>
        /// Constructor
        /// </summary>
        internal PrintTicket()
        {
        }

        /// <summary>
        /// Wraps a native print ticket; null for none.
        /// </summary>
        internal static unsafe PrintTicket FromUM(JobTicket.IPrintTicket* printTicketUM)
        {
            if (printTicketUM == null)
            {
                return null;
            }
            PrintTicket printTicket = new PrintTicket();
            printTicket.AssignPrintTicketUM(printTicketUM);
            return printTicket;
        }

        public virtual unsafe JobTicket.IPrintTicket* RetrievePrintTicketUM()
        {
            return m_printTicketUM;
        }

        public virtual unsafe void AssignPrintTicketUM(JobTicket.IPrintTicket* printTicketUM)
        {
            m_printTicketUM = printTicketUM;
        }

        /// <summary>
        /// Null for a surface not in the print process.
        /// </summary>
        public unsafe ISurfacePrintSettingsManaged GetSettings(ISurfaceTicketManaged surfaceTicketMN)
        {
            return SurfacePrintSettings.FromUM(m_printTicketUM->GetSettings(surfaceTicketMN.RetrieveSurfaceTicketUM()));
        }

        public unsafe IPrintSettingsManaged GetSettings()
        {
            PrintSettings printSettings = new PrintSettings();
            printSettings.AssignPrintSettingsUM(m_printTicketUM->GetSettings());
            return printSettings;
        }

        /// <summary>
        /// Joins the surface to the print process; its print settings start as the default ones.
        /// </summary>
        public unsafe void AddSurface(ISurfaceTicketManaged surfaceTicketMN)
        {
            m_printTicketUM->AddSurface(surfaceTicketMN.RetrieveSurfaceTicketUM());
        }

        public unsafe ISurfacePrintSettingsManaged GetDefaultSurfaceSettings()
        {
            return SurfacePrintSettings.FromUM(m_printTicketUM->GetDefaultSurfaceSettings());
        }

        public unsafe void ApplyToAll(ISurfacePrintSettingsManaged surfacePrintSettingsMN)
        {
            m_printTicketUM->ApplyToAll(surfacePrintSettingsMN.RetrieveSurfacePrintSettingsUM());
        }

        public unsafe ISurfacePrintSettingsManaged CreateSurfacePrintSettings()
        {
            return SurfacePrintSettings.FromUM(m_printTicketUM->CreateSurfacePrintSettings());
        }

        public unsafe void DeleteSurfacePrintSettings(ISurfacePrintSettingsManaged surfacePrintSettingsMN)
        {
            m_printTicketUM->DeleteSurfacePrintSettings(surfacePrintSettingsMN.RetrieveSurfacePrintSettingsUM());
            surfacePrintSettingsMN.AssignSurfacePrintSettingsUM(null);
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only drops the stored pointer; the native print ticket belongs to the job ticket.
                m_printTicketUM = null;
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
