/*
 * Wraps a native watermark ticket pointer in a managed object, whose Settings property reads the
 * native settings again on every access.
 */
namespace IXVEVO.Interop
{
    /// <summary>
    /// Watermark ticket: its settings.
    /// </summary>
    public partial class WatermarkTicket
    {
        /// <summary>
        /// Wraps a native watermark ticket; null for none.
        /// </summary>
        internal static unsafe WatermarkTicket FromUM(JobTicket.IWatermarkTicket* watermarkTicketUM)
        {
            if (watermarkTicketUM == null)
            {
                return null;
            }
            WatermarkTicket watermarkTicket = new WatermarkTicket();
            watermarkTicket.AssignWatermarkTicketUM(watermarkTicketUM);
            return watermarkTicket;
        }

        public unsafe IWatermarkSettingsManaged Settings
        {
            get
            {
                WatermarkSettings watermarkSettings = new WatermarkSettings();
                // Each read calls GetSettings on the stored native ticket and wraps the result in
                // a new WatermarkSettings, so two reads give two distinct wrapper objects.
                watermarkSettings.AssignWatermarkSettingsUM(m_watermarkTicketUM->GetSettings());
                return watermarkSettings;
            }
        }
    }
}
