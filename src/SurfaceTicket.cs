using System;
using System.Windows;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Surface ticket: a surface of the job's rip process, with its content box, margins, colour
    /// spaces and crop marks.
    /// </summary>
    public class SurfaceTicket : ISurfaceTicketManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.ISurfaceTicket* m_surfaceTicketUM = null;

        /// <summary>
        /// Constructor
        /// </summary>
        internal SurfaceTicket()
        {
        }

        /// <summary>
        /// Wraps a native surface ticket; null for none.
        /// </summary>
        internal static unsafe SurfaceTicket FromUM(JobTicket.ISurfaceTicket* surfaceTicketUM)
        {
            if (surfaceTicketUM == null)
            {
                return null;
            }
            SurfaceTicket surfaceTicket = new SurfaceTicket();
            surfaceTicket.AssignSurfaceTicketUM(surfaceTicketUM);
            return surfaceTicket;
        }

        public virtual unsafe void AssignSurfaceTicketUM(JobTicket.ISurfaceTicket* surfaceTicketUM)
        {
            m_surfaceTicketUM = surfaceTicketUM;
        }

        public virtual unsafe JobTicket.ISurfaceTicket* RetrieveSurfaceTicketUM()
        {
            return m_surfaceTicketUM;
        }

        private unsafe SettingResult Set(string key, object valueUM)
        {
            return TicketSettings.CheckResultSettings(m_surfaceTicketUM->Set(key, valueUM));
        }

        private unsafe T Get<T>(string key)
        {
            return m_surfaceTicketUM->Get(key) is T valueUM ? valueUM : default(T);
        }

        private unsafe bool IsDefined(string key)
        {
            return m_surfaceTicketUM->IsDefined(key);
        }

        public SettingResult SetSurfaceContentBox(Rect surfaceContentBoxMN) { return Set("SurfaceContentBox", TicketSettings.MappingRect(surfaceContentBoxMN)); }
        public Rect GetSurfaceContentBox() { return TicketSettings.MappingRect(Get<(double, double, double, double)?>("SurfaceContentBox")); }
        public bool IsSurfaceContentBoxDefined() { return IsDefined("SurfaceContentBox"); }

        /// <summary>
        /// The result of the native setter is not reported.
        /// </summary>
        public void SetUuid(string uuid) { Set("Uuid", uuid); }
        public string GetUuid() { return Get<string>("Uuid"); }

        public SettingResult SetSurfaceMargins(double topMargin, double bottomMargin, double leftMargin, double rightMargin)
        {
            return Set("SurfaceMargins", (topMargin, bottomMargin, leftMargin, rightMargin));
        }

        /// <summary>
        /// All zero while unset.
        /// </summary>
        public Margins SurfaceMargins
        {
            get
            {
                (double top, double bottom, double left, double right) margins = Get<(double, double, double, double)>("SurfaceMargins");
                return new Margins { TopMargin = margins.top, BottomMargin = margins.bottom, LeftMargin = margins.left, RightMargin = margins.right };
            }
        }

        public SettingResult SetOutputColorSpace(string outputProfile) { return Set("OutputColorSpace", outputProfile); }
        public string GetOutputColorSpace() { return Get<string>("OutputColorSpace"); }
        public bool IsOutputColorSpaceDefined() { return IsDefined("OutputColorSpace"); }

        public SettingResult SetCropMarks(CropMarks cropMarksMN) { return Set("CropMarks", TicketSettings.MappingCropMarks(cropMarksMN)); }
        public CropMarks GetCropMarks() { return TicketSettings.MappingCropMarks(Get<JobTicket.ITicketSettings.CropMarks.type>("CropMarks")); }
        public bool IsCropMarksDefined() { return IsDefined("CropMarks"); }

        public SettingResult SetContentOutputColorSpace(string outputColorSpace) { return Set("ContentOutputColorSpace", outputColorSpace); }
        public string GetContentOutputColorSpace() { return Get<string>("ContentOutputColorSpace"); }
        public bool IsContentOutputColorSpaceDefined() { return IsDefined("ContentOutputColorSpace"); }

        /// <summary>
        /// The document of the surface's first page link; -1 while it has none.
        /// </summary>
        public unsafe int RetrieveDocumentIndex()
        {
            return m_surfaceTicketUM->GetDocumentIndex();
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only drops the stored pointer; the native surface belongs to the job ticket.
                m_surfaceTicketUM = null;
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
