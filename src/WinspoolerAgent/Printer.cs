using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Printing;
using System.Runtime.InteropServices;
using System.Windows;

using IXVEVO.Native;

namespace IXVEVO.Interop.WinspoolerAgent
{
    public partial class Printer : INotifyPropertyChanged, IDisposable
    {
    #region Fields

        private string name_;
        private PrintQueueStatus status_;
        private string[] mediaReady_;
        private NamedItem[] mediaSources_;
        private NamedItem[] mediaTypes_;
        private SizedItem[] paperSizes_;
        private Size[] resolutions_;
        private Size minExtent_;
        private Size maxExtent_;
        private bool supportsCollation_;
        private bool supportsColor_;
        private uint landscapeRotationAngle_;
        private IPrinterAgentCallback callback_;
        private unsafe AgentCallbackAdapter* callbackAdapter_;
    #endregion // Fields

    #region Events

        /// <summary>
        /// Occurs when the status of the printer has changed.
        /// </summary>
        public event EventHandler<PrinterStatusChangedEventArgs> StatusChanged;

        /// <summary>
        /// Occurs when the printer name has changed.
        /// </summary>
        public event EventHandler<PrinterNameChangedEventArgs> NameChanged;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
    #endregion // Events

    #region Public Properties

        /// <summary>
        /// Gets the name of the printer.
        /// </summary>
        public string Name
        {
            get { return name_; }
        }

        /// <summary>
        /// Gets the current state of the printer.
        /// </summary>
        public PrintQueueStatus Status
        {
            get { return status_; }
        }

        /// <summary>
        /// Gets the supported media ready (tray) names.
        /// </summary>
        public IEnumerable<string> MediaReady
        {
            // The internal array is returned as it is, so a caller can cast it back to an array
            // and change the stored trays.
            get { return mediaReady_; }
        }

        /// <summary>
        /// Gets the supported input bin names and IPP values.
        /// </summary>
        public IEnumerable<NamedItem> MediaSources
        {
            get { return mediaSources_; }
        }

        /// <summary>
        /// Gets the supported media type names and IPP values.
        /// </summary>
        public IEnumerable<NamedItem> MediaTypes
        {
            get { return mediaTypes_; }
        }

        /// <summary>
        /// Gets the supported paper sizes and IPP values.
        /// </summary>
        public IEnumerable<SizedItem> PaperSizes
        {
            get { return paperSizes_; }
        }

        /// <summary>
        /// Gets the supported resolution values.
        /// </summary>
        public IEnumerable<Size> Resolutions
        {
            get { return resolutions_; }
        }

        /// <summary>
        /// Gets a value indicating whether the printer supports collation.
        /// </summary>
        public bool SupportsCollation
        {
            // The getter's return is marshalled as a one-byte boolean for native callers.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return supportsCollation_; }
        }

        /// <summary>
        /// Gets a value indicating whether the printer supports color printing.
        /// </summary>
        public bool SupportsColor
        {
            // Like SupportsCollation, this returns a one-byte boolean to native callers.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return supportsColor_; }
        }

        /// <summary>
        /// The clockwise rotation (in degrees) that results in a portrait-oriented printable area (e.g. when the media is in landscape).
        /// </summary>
        public uint LandscapeRotationAngle
        {
            get { return landscapeRotationAngle_; }
        }

        #region Export additions

        /// <summary>
        /// Gets the the minimum dimensions of the printable area
        /// </summary>
        public Size MinExtents
        {
            get
            {
                // Stored extents are scaled by 100 on every read, so callers see hundredths of the
                // stored unit. For example, a stored 8.5 x 11 is returned as 850 x 1100.
                return new Size(minExtent_.Width * 100.0, minExtent_.Height * 100.0);
            }
        }

        /// <summary>
        /// Gets the the maximum dimensions of the printable area
        /// </summary>
        public Size MaxExtents
        {
            get
            {
                // Uses the same ×100 scaling as MinExtents, so the two extents stay in one unit
                // and can be compared directly.
                return new Size(maxExtent_.Width * 100.0, maxExtent_.Height * 100.0);
            }
        }

        #endregion // Export Additions

    #endregion // Public Properties

    #region Private Methods

        private void RaisePropertyChanged(string propertyName)
        {
            // PropertyChanged is read twice here, so a subscriber removed between the test and the
            // call can make this throw. The status and name handlers avoid this by copying to a
            // local first.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    #endregion // Private Methods

    #region Protected Methods

        /// <summary>
        /// Called when the printer has changed its state.
        /// </summary>
        /// <param name="status">New status of the printer.</param>
        internal void OnPrinterStatusChanged(PrintQueueStatus status)
        {
            // Nothing is raised when the status is unchanged, so the .NET event, the binding
            // notification and the native callback each fire once per real transition.
            if (status != status_)
            {
                var oldStatus = status_;
                // The field is updated before any listener runs, so a handler that reads Status
                // already sees the new value. The old value survives only in the event args.
                status_ = status;

                // The handler is copied to a local first, so an unsubscribe on another thread
                // between the null test and the call cannot lead to invoking null.
                var eh = this.StatusChanged;
                if (eh != null)
                {
                    var e = new PrinterStatusChangedEventArgs(oldStatus, status);
                    eh(this, e);
                }

                // Raise standard data-binding notification
                RaisePropertyChanged("Status");

                // Raise interop event
                if (callback_ != null)
                    callback_.OnStatusChanged(status);
            }
        }

        /// <summary>
        /// Called when the printer has changed its name.
        /// </summary>
        /// <param name="name">New name of the printer.</param>
        internal void OnPrinterNameChanged(string name)
        {
            // This is an ordinal string comparison, so a change only in letter case still counts
            // as a new name. Null is compared like any other value.
            if (name != name_)
            {
                var oldName = name_;
                // As with status, the field is assigned before notification, so listeners reading
                // Name get the new value.
                name_ = name;

                // Raise .NET event
                var eh = this.NameChanged;
                if (eh != null)
                {
                    var e = new PrinterNameChangedEventArgs(oldName, name);
                    eh(this, e);
                }

                // Raise standard data-binding notification
                RaisePropertyChanged("Name");

                // Raise interop event
                if (callback_ != null)
                    callback_.OnNameChanged(name);
            }
        }
    #endregion // Protected Methods

    #region Destructor and Dispose

        /// <summary>
        /// Releases the resources held by the printer.
        /// </summary>
        /// <param name="fFinal">if set to <c>true</c>, the resources are released.</param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fFinal)
        {
            // Cleanup runs only on an explicit Dispose. A call with false does nothing here.
            if (fFinal == true)
            {
                Cleanup();
            }
        }

        /// <summary>
        /// Releases the resources held by the printer.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed after Cleanup, so the cleanup is not run again by the
            // finalizer path.
            GC.SuppressFinalize(this);
        }
    #endregion // Destructor and Dispose
    }
}
