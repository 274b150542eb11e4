// Stand-in for the native engine's spooler agent: it knows the printers a caller registered on it by
// name, with their capabilities, reports those capabilities when a printer is opened, and passes a
// status or name change set on a printer to every callback opened on it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IXVEVO.Native;

namespace WinspoolerAgent
{
    /// <summary>
    /// What the agent calls on a change: 8 bytes, then slot 0 OnStatusChanged(self, int status) and
    /// slot 1 OnNameChanged(self, char* name) as Cdecl function pointers.
    /// </summary>
    public unsafe struct IPrinterAgentCallback
    {
        private IntPtr header;

        internal void OnStatusChanged(int status)
        {
            fixed (IPrinterAgentCallback* self = &this)
                ((delegate* unmanaged[Cdecl]<IPrinterAgentCallback*, int, void>)NativeObject.Slot(self, 0))(self, status);
        }

        internal void OnNameChanged(string name)
        {
            fixed (IPrinterAgentCallback* self = &this)
            fixed (char* text = name)
                ((delegate* unmanaged[Cdecl]<IPrinterAgentCallback*, char*, void>)NativeObject.Slot(self, 1))(self, text);
        }
    }

    /// <summary>
    /// The capabilities the agent reports for an opened printer (a copy of its record at that time).
    /// </summary>
    public unsafe struct PrinterCapabilities
    {
        private IntPtr state;

        /// <summary>One printer as a caller registers it on the agent.</summary>
        public sealed class Record
        {
            public string Name;
            public int Status;
            public string[] MediaReady = new string[0];
            public (uint Id, string Name)[] MediaSources = new (uint, string)[0];
            public (uint Id, string Name)[] MediaTypes = new (uint, string)[0];
            public (uint Id, string Name, double Width, double Height)[] PaperSizes = new (uint, string, double, double)[0];
            public (double X, double Y)[] Resolutions = new (double, double)[0];
            public (double Width, double Height) MinExtent, MaxExtent;
            public bool SupportsCollation, SupportsColor;
            public uint LandscapeRotationAngle;
            internal List<IntPtr> callbacks = new List<IntPtr>();

            internal Record Copy() => (Record)MemberwiseClone();
        }

        private static readonly Dictionary<string, Record> printers = new Dictionary<string, Record>();

        public Record Printer => (Record)GCHandle.FromIntPtr(state).Target;

        public void Release()
        {
            GCHandle.FromIntPtr(state).Free();
            state = IntPtr.Zero;
        }

        public static void Register(Record printer)
        {
            printers[printer.Name] = printer;
        }

        /// <summary>Opens a registered printer: fills its capabilities and registers the callback.</summary>
        public static bool Open(string name, IPrinterAgentCallback* callback, PrinterCapabilities* capabilities)
        {
            if (name == null || !printers.TryGetValue(name, out var printer))
                return false;
            printer.callbacks.Add((IntPtr)callback);
            capabilities->state = GCHandle.ToIntPtr(GCHandle.Alloc(printer.Copy()));
            return true;
        }

        public static bool Close(string name, IPrinterAgentCallback* callback)
        {
            return name != null && printers.TryGetValue(name, out var printer) && printer.callbacks.Remove((IntPtr)callback);
        }

        public static void SetStatus(string name, int status)
        {
            var printer = printers[name];
            printer.Status = status;
            foreach (var callback in printer.callbacks.ToArray())
                ((IPrinterAgentCallback*)callback)->OnStatusChanged(status);
        }

        public static void Rename(string name, string newName)
        {
            var printer = printers[name];
            printers.Remove(name);
            printer.Name = newName;
            printers[newName] = printer;
            foreach (var callback in printer.callbacks.ToArray())
                ((IPrinterAgentCallback*)callback)->OnNameChanged(newName);
        }
    }
}

namespace IXVEVO.Native
{
    /// <summary>
    /// The library's callback object that the agent holds as its IPrinterAgentCallback: the printer's
    /// root (a GCHandle to the managed printer), then the two callbacks in IPrinterAgentCallback's order.
    /// </summary>
    public unsafe struct AgentCallbackAdapter
    {
        public PrinterRoot Root;
        public IntPtr StatusChanged;
        public IntPtr NameChanged;
    }
}
