/*
 * Binds to the device of a printer connection and reads the device's identification into
 * PrinterIdentificationSingle snapshots. The constructor takes the device's identification and,
 * when a callback is given, registers the callback's native holder on it. Identification builds a
 * new snapshot from the native values and license queries on every read, and returns null when no
 * identification was obtained. Disconnected is a plain flag that callers set and read; nothing
 * here derives it from the device, and Dispose does nothing.
 */
namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;
    using JobTicket;

    public class PrinterMN : IDisposable
    {
        internal unsafe IIdentification *m_identification;

        internal unsafe IPrinter.Printer *m_device;

        internal bool m_LanDisconnected;

        /// <summary>
        /// Kept even when null, so the field shows which callback, if any, was registered.
        /// </summary>
        internal IPrinterIdentificationCallbackManaged m_printerIdentificationCallback;

        /// <summary>
        /// The printer of a connection. With no connection or no device every field stays unset and
        /// Identification is null; with a callback, the printer tells it each change of identification.
        /// </summary>
        public unsafe PrinterMN(PrinterConnectionMN existingConnection,
            IPrinterIdentificationCallbackManaged printerIdentificationCallback)
        {
            if (existingConnection != null && existingConnection.Device != null)
            {
                this.m_device = existingConnection.Device;
                // The identification pointer is taken once here; every later read of
                // Identification reuses it.
                this.m_identification = this.m_device->GetIdentification();
                this.m_printerIdentificationCallback = printerIdentificationCallback;
                if (printerIdentificationCallback != null)
                {
                    // From here on the native identification can call into the callback wrapper,
                    // so that wrapper should stay undisposed while this printer is in use.
                    this.m_identification->AddCallback(printerIdentificationCallback.RetrieveCallbackUM());
                }
            }
        }

        /// <summary>
        /// Read from the device on each access.
        /// </summary>
        public virtual unsafe PrinterIdentificationSingle Identification
        {
            get
            {
                return this.m_identification == null ? null : ReadIdentification(this.m_identification);
            }
        }

        internal static unsafe PrinterIdentificationSingle ReadIdentification(IIdentification* identificationUM)
        {
            // GetValues is called once; after it, each snapshot makes eight more native queries:
            // six HasLicense calls and two GetLicenseExpiration calls.
            IIdentification.Values values = identificationUM->GetValues();
            // Out targets for GetLicenseExpiration; each value is used only when its call returns
            // true.
            double baseSeconds, trialSeconds;
            // Example: if GetLicenseExpiration for Base returns true with 7200,
            // LicenseExpirationSeconds is 7200; if it returns false, the out value is ignored and
            // the property is null.
            return new PrinterIdentificationSingle
            {
                Name = values.Name,
                ModelName = values.ModelName,
                ModelNumber = values.ModelNumber,
                PartNumber = values.PartNumber,
                SerialNumber = values.SerialNumber,
                FirmwareReleaseName = values.FirmwareReleaseName,
                FirmwareReleaseDate = values.FirmwareReleaseDate,
                PlatenWidth = values.PlatenWidth,
                BorderlessSupported = values.BorderlessSupported,
                ColorSupported = values.ColorSupported,
                ColorRenderModeSupported = values.ColorRenderModeSupported,
                GrayscaleRenderModeSupported = values.GrayscaleRenderModeSupported,
                TrueBlackColorRenderModeSupported = values.TrueBlackRenderModeSupported,
                MonochromeRenderModeSupported = values.MonochromeRenderModeSupported,
                HasDirectPrint = values.DirectPrint,
                HasDesignJetPrintModeConfiguration = values.DesignJetPrintModeConfiguration,
                HasPageWidePrintModeConfiguration = values.PageWidePrintModeConfiguration,
                HasBaseLicense = identificationUM->HasLicense(IIdentification.License.Base),
                HasPrinterLicense = identificationUM->HasLicense(IIdentification.License.Printer),
                HasDemoLicense = identificationUM->HasLicense(IIdentification.License.Demo),
                HasSkylonTrialLicense = identificationUM->HasLicense(IIdentification.License.SkylonTrial),
                HasSkylonModulesTrialLicense = identificationUM->HasLicense(IIdentification.License.SkylonModulesTrial),
                HasPostscriptLicense = identificationUM->HasLicense(IIdentification.License.Postscript),
                LicenseExpirationSeconds = identificationUM->GetLicenseExpiration(IIdentification.License.Base, out baseSeconds)
                    ? baseSeconds : (double?)null,
                SkylonTrialExpirationSeconds = identificationUM->GetLicenseExpiration(IIdentification.License.SkylonTrial, out trialSeconds)
                    ? trialSeconds : (double?)null,
            };
        }

        private void DisposeManaged()
        {
        }

        /// <summary>
        /// Not read from the device; it changes only through this setter.
        /// </summary>
        public virtual bool Disconnected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_LanDisconnected;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_LanDisconnected = value;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
