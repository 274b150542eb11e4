/*
 * Holds one reading of a printer's identification: the names, model, serial and firmware strings,
 * platen width, capability flags, license flags and optional license expirations.
 * PrinterMN.ReadIdentification fills every property from the native identification, and
 * PrinterMN.Identification builds a new instance on each read. An instance is therefore a
 * snapshot, and it changes only when a caller sets a property. Each property is a plain get and
 * set over its own field with no checks, so nulls and any double are stored as given.
 */
namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;
    using JobTicket;

    public class PrinterIdentificationSingle
    {
        /// <summary>
        /// string and String name the same type, so all the text fields behave alike; each starts
        /// null until it is set.
        /// </summary>
        internal string m_name;

        internal String m_modelName;

        internal String m_modelNumber;

        internal String m_partNumber;

        internal String m_serialNumber;

        internal String m_firmwareReleaseName;

        internal String m_firmwareReleaseDate;

        /// <summary>
        /// Taken from the native values without conversion; the code gives no unit.
        /// </summary>
        internal double m_platenWidth;

        /// <summary>
        /// Capability flags, copied from the native values record, which is read once per snapshot.
        /// </summary>
        internal bool m_borderlessSupported;

        internal bool m_colorSupported;

        internal bool m_colorRenderModeSupported;

        internal bool m_grayscaleRenderModeSupported;

        internal bool m_trueBlackRenderModeSupported;

        internal bool m_monochromeRenderModeSupported;

        /// <summary>
        /// License flags; unlike the capability flags, each comes from its own HasLicense call on
        /// the native identification, not from the values record.
        /// </summary>
        internal bool m_hasBaseLicense;

        internal bool m_hasPrinterLicense;

        internal bool m_hasDemoLicense;

        internal bool m_hasSkylonTrialLicense;

        internal bool m_hasSkylonModulesTrialLicense;

        internal bool m_hasPostscriptLicense;

        internal bool m_hasDesignJetPrintModeConfiguration;

        internal bool m_hasPageWidePrintModeConfiguration;

        /// <summary>
        /// Null when the native side reports no expiration for the Base license; otherwise the
        /// seconds it gave.
        /// </summary>
        internal double? m_licenseExpirationSeconds;

        /// <summary>
        /// The same rule, for the SkylonTrial license.
        /// </summary>
        internal double? m_skylonTrialExpirationSeconds;

        /// <summary>
        /// Filled from the native DirectPrint value, not from a license check.
        /// </summary>
        internal bool m_hasDirectPrint;

        /// <summary>
        /// Copied from values.Name; the setter replaces it only in this object, not on the printer.
        /// </summary>
        public virtual String Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }

        public virtual String ModelName
        {
            get
            {
                return this.m_modelName;
            }
            set
            {
                this.m_modelName = value;
            }
        }

        public virtual String ModelNumber
        {
            get
            {
                return this.m_modelNumber;
            }
            set
            {
                this.m_modelNumber = value;
            }
        }

        public virtual String PartNumber
        {
            get
            {
                return this.m_partNumber;
            }
            set
            {
                this.m_partNumber = value;
            }
        }

        public virtual String SerialNumber
        {
            get
            {
                return this.m_serialNumber;
            }
            set
            {
                this.m_serialNumber = value;
            }
        }

        public virtual String FirmwareReleaseName
        {
            get
            {
                return this.m_firmwareReleaseName;
            }
            set
            {
                this.m_firmwareReleaseName = value;
            }
        }

        /// <summary>
        /// Kept as text exactly as the native values give it; nothing here parses it as a date.
        /// </summary>
        public virtual String FirmwareReleaseDate
        {
            get
            {
                return this.m_firmwareReleaseDate;
            }
            set
            {
                this.m_firmwareReleaseDate = value;
            }
        }

        /// <summary>
        /// Any double, including a negative value or NaN, is stored unchecked.
        /// </summary>
        public virtual double PlatenWidth
        {
            get
            {
                return this.m_platenWidth;
            }
            set
            {
                this.m_platenWidth = value;
            }
        }

        /// <summary>
        /// U1 marshals the bool as a single byte when the property is reached through interop;
        /// every bool accessor here carries the same attribute.
        /// </summary>
        public virtual bool BorderlessSupported
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_borderlessSupported;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_borderlessSupported = value;
            }
        }

        public virtual bool ColorSupported
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_colorSupported;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_colorSupported = value;
            }
        }

        public virtual bool ColorRenderModeSupported
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_colorRenderModeSupported;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_colorRenderModeSupported = value;
            }
        }

        public virtual bool GrayscaleRenderModeSupported
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_grayscaleRenderModeSupported;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_grayscaleRenderModeSupported = value;
            }
        }

        /// <summary>
        /// The property name differs from its field, m_trueBlackRenderModeSupported, and from the
        /// native TrueBlackRenderModeSupported value that fills it.
        /// </summary>
        public virtual bool TrueBlackColorRenderModeSupported
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_trueBlackRenderModeSupported;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_trueBlackRenderModeSupported = value;
            }
        }

        public virtual bool MonochromeRenderModeSupported
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_monochromeRenderModeSupported;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_monochromeRenderModeSupported = value;
            }
        }

        /// <summary>
        /// True when HasLicense reports the Base license.
        /// </summary>
        public virtual bool HasBaseLicense
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_hasBaseLicense;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_hasBaseLicense = value;
            }
        }

        /// <summary>
        /// Filled from the Printer license check, separately from Base.
        /// </summary>
        public virtual bool HasPrinterLicense
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_hasPrinterLicense;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_hasPrinterLicense = value;
            }
        }

        /// <summary>
        /// Filled from the Demo license check; it has no link to MediaTypesMN's test for a fake
        /// address.
        /// </summary>
        public virtual bool HasDemoLicense
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_hasDemoLicense;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_hasDemoLicense = value;
            }
        }

        /// <summary>
        /// Filled from the SkylonTrial license check; the expiration for that license goes into
        /// SkylonTrialExpirationSeconds.
        /// </summary>
        public virtual bool HasSkylonTrialLicense
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_hasSkylonTrialLicense;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_hasSkylonTrialLicense = value;
            }
        }

        /// <summary>
        /// Filled from the SkylonModulesTrial check, which has no expiration property of its own.
        /// </summary>
        public virtual bool HasSkylonModulesTrialLicense
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_hasSkylonModulesTrialLicense;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_hasSkylonModulesTrialLicense = value;
            }
        }

        public virtual bool HasDirectPrint
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_hasDirectPrint;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_hasDirectPrint = value;
            }
        }

        /// <summary>
        /// Filled from the Postscript license check.
        /// </summary>
        public virtual bool HasPostscriptLicense
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_hasPostscriptLicense;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_hasPostscriptLicense = value;
            }
        }

        /// <summary>
        /// Despite their Has prefix, the print mode configuration flags come from the values
        /// record, like the capability flags.
        /// </summary>
        public virtual bool HasDesignJetPrintModeConfiguration
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_hasDesignJetPrintModeConfiguration;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_hasDesignJetPrintModeConfiguration = value;
            }
        }

        public virtual bool HasPageWidePrintModeConfiguration
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_hasPageWidePrintModeConfiguration;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_hasPageWidePrintModeConfiguration = value;
            }
        }

        /// <summary>
        /// A double? keeps "no expiration" (null) apart from an expiration of zero seconds.
        /// Example: if the native call returns true with 3600, this holds 3600; if it returns
        /// false, it holds null.
        /// </summary>
        public virtual double? LicenseExpirationSeconds
        {
            get
            {
                return this.m_licenseExpirationSeconds;
            }
            set
            {
                this.m_licenseExpirationSeconds = value;
            }
        }

        /// <summary>
        /// Read the same way with the SkylonTrial license; the Base and SkylonTrial results are
        /// independent of each other.
        /// </summary>
        public virtual double? SkylonTrialExpirationSeconds
        {
            get
            {
                return this.m_skylonTrialExpirationSeconds;
            }
            set
            {
                this.m_skylonTrialExpirationSeconds = value;
            }
        }


    }
}
