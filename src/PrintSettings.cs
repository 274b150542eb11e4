using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Ticket-wide print settings: media limits, printer address and port, alerts, cutter, print
    /// ticket. The printer address is only stored here. Setters return the native result through
    /// TicketSettings.CheckResultSettings; getters of unset values give the type's default.
    /// </summary>
    public class PrintSettings : IPrintSettingsManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.IPrintSettings* m_printSettingsUM = null;

        /// <summary>
        /// Constructor
        /// </summary>
        internal PrintSettings()
        {
        }

        public virtual unsafe JobTicket.IPrintSettings* RetrievePrintSettingsUM()
        {
            return m_printSettingsUM;
        }

        public virtual unsafe void AssignPrintSettingsUM(JobTicket.IPrintSettings* printSettingsUM)
        {
            m_printSettingsUM = printSettingsUM;
        }

        private unsafe SettingResult Set(string key, object valueUM)
        {
            return TicketSettings.CheckResultSettings(m_printSettingsUM->Set(key, valueUM));
        }

        private unsafe T Get<T>(string key)
        {
            return m_printSettingsUM->Get(key) is T valueUM ? valueUM : default(T);
        }

        private unsafe bool IsDefined(string key)
        {
            return m_printSettingsUM->IsDefined(key);
        }

        public SettingResult SetMaxMediaLength(double maxMediaLength) { return Set("MaxMediaLength", maxMediaLength); }
        public double GetMaxMediaLength() { return Get<double>("MaxMediaLength"); }
        public bool IsMaxMediaLengthDefined() { return IsDefined("MaxMediaLength"); }

        public SettingResult SetMaxMediaWidth(double maxMediaWidth) { return Set("MaxMediaWidth", maxMediaWidth); }
        public double GetMaxMediaWidth() { return Get<double>("MaxMediaWidth"); }
        public bool IsMaxMediaWidthDefined() { return IsDefined("MaxMediaWidth"); }

        public SettingResult SetPrinterIPAddress(string printerIPAddressMN) { return Set("PrinterIPAddress", printerIPAddressMN); }
        public string GetPrinterIPAddress() { return Get<string>("PrinterIPAddress"); }
        public bool IsPrinterIPAddressDefined() { return IsDefined("PrinterIPAddress"); }

        public SettingResult SetPrinterPortNumber(int printerPort) { return Set("PrinterPortNumber", printerPort); }
        public int GetPrinterPortNumber() { return Get<int>("PrinterPortNumber"); }
        public bool IsPrinterPortNumberDefined() { return IsDefined("PrinterPortNumber"); }

        /// <summary>
        /// The flags go to the ticket as the native alert mask and come back through NativeModule.GetPrintAlerts.
        /// </summary>
        public SettingResult SetPrintAlerts(PrintAlerts printAlertsMN) { return Set("PrintAlerts", TicketSettings.MappingPrintAlerts(printAlertsMN)); }
        public PrintAlerts GetPrintAlerts() { return NativeModule.GetPrintAlerts(Get<ulong>("PrintAlerts")); }
        public bool IsPrintAlertsDefined() { return IsDefined("PrintAlerts"); }

        /// <summary>
        /// True disables the cutter (False on the ticket), false enables it.
        /// </summary>
        public SettingResult DisableCutter(bool setCutter)
        {
            return Set("Cutter", TicketSettings.MappingBooleanPlusDefault(setCutter ? BooleanPlusDefault.False : BooleanPlusDefault.True));
        }

        /// <summary>
        /// Default while unset.
        /// </summary>
        public BooleanPlusDefault GetCutter()
        {
            return IsCutterDefined() ? TicketSettings.MappingBooleanPlusDefault(Get<JobTicket.ITicketSettings.BooleanPlusDefault.type>("Cutter")) : BooleanPlusDefault.Default;
        }
        public bool IsCutterDefined() { return IsDefined("Cutter"); }

        public SettingResult SetPrintTicket(string printTicket) { return Set("PrintTicket", printTicket); }
        public string GetPrintTicket() { return Get<string>("PrintTicket"); }
        public bool IsPrintTicketDefined() { return IsDefined("PrintTicket"); }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only drops the stored pointer; the native settings belong to the print ticket.
                m_printSettingsUM = null;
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
