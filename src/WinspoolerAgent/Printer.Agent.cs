using System;
using System.Printing;
using System.Runtime.InteropServices;
using System.Windows;

using IXVEVO.Native;
using Agent = WinspoolerAgent;

namespace IXVEVO.Interop.WinspoolerAgent
{
    public partial class Printer
    {
    #region Constructor and Cleanup

        /// <summary>
        /// Opens the spooler printer of the given name and reads its capabilities and status.
        /// </summary>
        /// <param name="name">Name of the printer.</param>
        /// <param name="callback">Told of status and name changes; may be null.</param>
        /// <exception cref="ArgumentException">The spooler agent knows no printer of that name.</exception>
        public unsafe Printer(string name, IPrinterAgentCallback callback)
        {
            callback_ = callback;
            callbackAdapter_ = (AgentCallbackAdapter*)Marshal.AllocHGlobal(sizeof(AgentCallbackAdapter));
            NativeModule.StorePrinterHandle(&callbackAdapter_->Root, this);
            callbackAdapter_->StatusChanged = Marshal.GetFunctionPointerForDelegate(statusChangedMarshall_);
            callbackAdapter_->NameChanged = Marshal.GetFunctionPointerForDelegate(nameChangedMarshall_);

            Agent.PrinterCapabilities capabilities;
            if (!Agent.PrinterCapabilities.Open(name, (Agent.IPrinterAgentCallback*)callbackAdapter_, &capabilities))
            {
                Cleanup();
                throw new ArgumentException("The spooler agent knows no printer named '" + name + "'.", "name");
            }
            var printer = capabilities.Printer;
            capabilities.Release();

            name_ = printer.Name;
            status_ = (PrintQueueStatus)printer.Status;
            mediaReady_ = (string[])printer.MediaReady.Clone();
            mediaSources_ = Array.ConvertAll(printer.MediaSources, s => new NamedItem(s.Id, s.Name));
            mediaTypes_ = Array.ConvertAll(printer.MediaTypes, t => new NamedItem(t.Id, t.Name));
            paperSizes_ = Array.ConvertAll(printer.PaperSizes, p => new SizedItem(p.Id, p.Name, new Size(p.Width, p.Height)));
            resolutions_ = Array.ConvertAll(printer.Resolutions, r => new Size(r.X, r.Y));
            minExtent_ = new Size(printer.MinExtent.Width, printer.MinExtent.Height);
            maxExtent_ = new Size(printer.MaxExtent.Width, printer.MaxExtent.Height);
            supportsCollation_ = printer.SupportsCollation;
            supportsColor_ = printer.SupportsColor;
            landscapeRotationAngle_ = printer.LandscapeRotationAngle;
        }

        /// <summary>
        /// Stops the agent's calls and frees the adapter and the printer's handle. A second call does nothing.
        /// </summary>
        private unsafe void Cleanup()
        {
            if (callbackAdapter_ == null)
                return;
            Agent.PrinterCapabilities.Close(name_, (Agent.IPrinterAgentCallback*)callbackAdapter_);
            NativeModule.FreePrinterHandle(&callbackAdapter_->Root);
            Marshal.FreeHGlobal((IntPtr)callbackAdapter_);
            callbackAdapter_ = null;
        }
    #endregion // Constructor and Cleanup

    #region Agent callback adapter

        // One pair of marshall delegates serves every printer, kept alive by these static fields: the
        // adapter the agent passes back holds the printer's handle.
        private static readonly unsafe PrinterStatusChangedMarshallCallback statusChangedMarshall_ = OnAgentStatusChanged;
        private static readonly unsafe PrinterNameChangedMarshallCallback nameChangedMarshall_ = OnAgentNameChanged;

        private static unsafe void OnAgentStatusChanged(AgentCallbackAdapter* adapter, int status)
        {
            NativeModule.LoadPrinterFromHandle(&adapter->Root).OnPrinterStatusChanged((PrintQueueStatus)status);
        }

        private static unsafe void OnAgentNameChanged(AgentCallbackAdapter* adapter, char* name)
        {
            NativeModule.LoadPrinterFromHandle(&adapter->Root).OnPrinterNameChanged(new string(name));
        }
    #endregion // Agent callback adapter
    }
}
