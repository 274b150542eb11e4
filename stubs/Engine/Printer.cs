// Stand-in for the native printing engine: the printer device. Only a fake:// address reaches a
// device (the demo printer); it opens nothing. Its identification, status, alerts, ink and media
// are what a caller sets on it, and each change calls the callbacks registered for it: the
// function pointer in slot 0 of each holder (8 bytes, then one Cdecl pointer). It holds no
// licence: every licence flag is false, no expiry is given, and nothing can set them.
using System;
using System.Collections.Generic;
using IXVEVO.Native;
using PrinterInterface;

public unsafe struct IPrinter
{
    private long storage;

    public unsafe struct Printer
    {
        private IntPtr state;

        private sealed class State
        {
            public IIdentification* Identification;
            public IInkSystemStatus* Ink;
            public IPaperListStatus* Papers;
            public readonly List<IntPtr> StatusCallbacks = new List<IntPtr>();
            public readonly List<IntPtr> AlertCallbacks = new List<IntPtr>();
        }

        /// <summary>The device at the address, or null when the address is not a fake:// one.</summary>
        public static Printer* Connect(string address)
        {
            if (address == null || !address.StartsWith("fake://", StringComparison.OrdinalIgnoreCase))
                return null;
            return NativeObject.Create<Printer>(new State {
                Identification = NativeObject.Create<IIdentification>(new IIdentification.State()),
                Ink = NativeObject.Create<IInkSystemStatus>(new IInkSystemStatus.State()),
                Papers = NativeObject.Create<IPaperListStatus>(new IPaperListStatus.State()),
            });
        }

        private State Self { get { fixed (Printer* self = &this) return NativeObject.State<State>(self); } }

        public IIdentification* GetIdentification() { return Self.Identification; }
        public IInkSystemStatus* GetInkSystemStatus() { return Self.Ink; }
        public IPaperListStatus* GetPaperListStatus() { return Self.Papers; }

        public void AddDeviceStatusCallback(void* holder) { Self.StatusCallbacks.Add(NativeObject.Slot(holder, 0)); }
        public void AddAlertCallback(void* holder) { Self.AlertCallbacks.Add(NativeObject.Slot(holder, 0)); }

        /// <summary>The device's status changes: each status callback is told.</summary>
        public void SetStatus(IDeviceStatusTypes.StatusType.enum_name status,
            IDeviceStatusTypes.ActivityName.enum_name activity,
            IDeviceStatusTypes.StatusSeverity.enum_name severity,
            IDeviceStatusTypes.LegacyUserReportedCategory.enum_name category)
        {
            foreach (IntPtr f in Self.StatusCallbacks)
                ((delegate* unmanaged[Cdecl]<int, int, int, int, void>)f)((int)status, (int)activity, (int)severity, (int)category);
        }

        /// <summary>New alerts: a severity (0 info, 1 warning, 2 error) and the alert bits.</summary>
        public void SetAlerts(int severity, ulong alerts)
        {
            foreach (IntPtr f in Self.AlertCallbacks)
                ((delegate* unmanaged[Cdecl]<int, ulong, void>)f)(severity, alerts);
        }

        public void Release()
        {
            State s = Self;
            NativeObject.Destroy(s.Identification);
            s.Ink->Release();
            s.Papers->Release();
            fixed (Printer* self = &this) NativeObject.Destroy(self);
        }
    }
}

public unsafe struct IIdentification
{
    private IntPtr state;

    /// <summary>What a printer tells about itself; licences are not among them.</summary>
    public sealed class Values
    {
        public string Name, ModelName, ModelNumber, PartNumber, SerialNumber, FirmwareReleaseName, FirmwareReleaseDate;
        public double PlatenWidth;
        public bool BorderlessSupported, ColorSupported, ColorRenderModeSupported, GrayscaleRenderModeSupported,
            TrueBlackRenderModeSupported, MonochromeRenderModeSupported, DirectPrint,
            DesignJetPrintModeConfiguration, PageWidePrintModeConfiguration;
    }

    public enum License { Base, Printer, Demo, SkylonTrial, SkylonModulesTrial, Postscript }

    internal sealed class State
    {
        public Values Current = new Values();
        public readonly List<IntPtr> Callbacks = new List<IntPtr>();
    }

    private State Self { get { fixed (IIdentification* self = &this) return NativeObject.State<State>(self); } }

    public Values GetValues() { return Self.Current; }

    /// <summary>The stand-in printer holds no licence.</summary>
    public bool HasLicense(License license) { return false; }

    /// <summary>No licence, so no expiry: false, and seconds is 0.</summary>
    public bool GetLicenseExpiration(License license, out double seconds) { seconds = 0; return false; }

    public void AddCallback(void* holder) { Self.Callbacks.Add(NativeObject.Slot(holder, 0)); }

    /// <summary>The printer's identification changes: each callback gets this identification.</summary>
    public void SetValues(Values values)
    {
        Self.Current = values;
        fixed (IIdentification* self = &this)
            foreach (IntPtr f in Self.Callbacks)
                ((delegate* unmanaged[Cdecl]<IIdentification*, void>)f)(self);
    }
}

public unsafe struct IInkSystemStatus
{
    private IntPtr state;

    internal sealed class State
    {
        public readonly List<IntPtr> Groups = new List<IntPtr>();
        public readonly List<IntPtr> SlotStatus = new List<IntPtr>(), SlotLevel = new List<IntPtr>(),
            GroupStatus = new List<IntPtr>(), GroupLevel = new List<IntPtr>();
    }

    private State Self { get { fixed (IInkSystemStatus* self = &this) return NativeObject.State<State>(self); } }

    public int GetGroupCount() { return Self.Groups.Count; }
    public ISlotGroup* GetGroup(int index) { return (ISlotGroup*)Self.Groups[index]; }

    /// <summary>Registers the four holders: slot status, slot level, group status, group level.</summary>
    public void AddCallbacks(void* slotStatus, void* slotLevel, void* groupStatus, void* groupLevel)
    {
        State s = Self;
        s.SlotStatus.Add(NativeObject.Slot(slotStatus, 0));
        s.SlotLevel.Add(NativeObject.Slot(slotLevel, 0));
        s.GroupStatus.Add(NativeObject.Slot(groupStatus, 0));
        s.GroupLevel.Add(NativeObject.Slot(groupLevel, 0));
    }

    public ISlotGroup* AddGroup(string name)
    {
        State s = Self;
        var group = NativeObject.Create<ISlotGroup>(new ISlotGroup.State { Owner = s, Index = s.Groups.Count, Name = name });
        s.Groups.Add((IntPtr)group);
        return group;
    }

    internal void Release()
    {
        foreach (IntPtr g in Self.Groups)
            ((ISlotGroup*)g)->Release();
        fixed (IInkSystemStatus* self = &this) NativeObject.Destroy(self);
    }

    private static void Call(List<IntPtr> callbacks, int group, int value)
    {
        foreach (IntPtr f in callbacks)
            ((delegate* unmanaged[Cdecl]<int, int, void>)f)(group, value);
    }

    private static void Call(List<IntPtr> callbacks, int group, int slot, int value)
    {
        foreach (IntPtr f in callbacks)
            ((delegate* unmanaged[Cdecl]<int, int, int, void>)f)(group, slot, value);
    }

    /// <summary>A group of ink slots; status numbers are the managed InkSupplyStatus's, levels percents.</summary>
    public unsafe struct ISlotGroup
    {
        private IntPtr state;

        internal sealed class State
        {
            public IInkSystemStatus.State Owner;
            public int Index, Status, Level;
            public string Name;
            public readonly List<IntPtr> Slots = new List<IntPtr>();
        }

        private State Self { get { fixed (ISlotGroup* self = &this) return NativeObject.State<State>(self); } }

        public string GetName() { return Self.Name; }
        public int GetStatus() { return Self.Status; }
        public int GetLevel() { return Self.Level; }
        public int GetSlotCount() { return Self.Slots.Count; }
        public ISlot* GetSlot(int index) { return (ISlot*)Self.Slots[index]; }

        public ISlot* AddSlot(string name)
        {
            State s = Self;
            var slot = NativeObject.Create<ISlot>(new ISlot.State { Group = s, Index = s.Slots.Count, Name = name });
            s.Slots.Add((IntPtr)slot);
            return slot;
        }

        public void SetStatus(int status) { State s = Self; s.Status = status; Call(s.Owner.GroupStatus, s.Index, status); }
        public void SetLevel(int level) { State s = Self; s.Level = level; Call(s.Owner.GroupLevel, s.Index, level); }

        internal void Release()
        {
            foreach (IntPtr p in Self.Slots)
                NativeObject.Destroy((void*)p);
            fixed (ISlotGroup* self = &this) NativeObject.Destroy(self);
        }
    }

    public unsafe struct ISlot
    {
        private IntPtr state;

        internal sealed class State
        {
            public ISlotGroup.State Group;
            public int Index, Status, Level;
            public string Name;
        }

        private State Self { get { fixed (ISlot* self = &this) return NativeObject.State<State>(self); } }

        public string GetName() { return Self.Name; }
        public int GetStatus() { return Self.Status; }
        public int GetLevel() { return Self.Level; }

        public void SetStatus(int status) { State s = Self; s.Status = status; Call(s.Group.Owner.SlotStatus, s.Group.Index, s.Index, status); }
        public void SetLevel(int level) { State s = Self; s.Level = level; Call(s.Group.Owner.SlotLevel, s.Group.Index, s.Index, level); }
    }
}

public unsafe struct IPaperListStatus
{
    private IntPtr state;

    internal sealed class State
    {
        public readonly List<IntPtr> Categories = new List<IntPtr>(), Papers = new List<IntPtr>(), Callbacks = new List<IntPtr>();
        public int Revision;
    }

    private State Self { get { fixed (IPaperListStatus* self = &this) return NativeObject.State<State>(self); } }

    public int GetCategoryCount() { return Self.Categories.Count; }
    public ICategory* GetCategory(int index) { return (ICategory*)Self.Categories[index]; }
    public int GetPaperCount() { return Self.Papers.Count; }
    public IPaper* GetPaper(int index) { return (IPaper*)Self.Papers[index]; }

    /// <summary>Counts the changes of the lists, so a reader knows when what it read is old.</summary>
    public int GetRevision() { return Self.Revision; }

    public void AddCallback(void* holder) { Self.Callbacks.Add(NativeObject.Slot(holder, 0)); }

    public void AddCategory(int id, string name)
    {
        Self.Categories.Add((IntPtr)NativeObject.Create<ICategory>(new ICategory.State { Id = id, Name = name }));
        Changed();
    }

    public void AddPaper(int id, string name, int categoryId)
    {
        Self.Papers.Add((IntPtr)NativeObject.Create<IPaper>(new IPaper.State { Id = id, Name = name, CategoryId = categoryId }));
        Changed();
    }

    private void Changed()
    {
        Self.Revision++;
        foreach (IntPtr f in Self.Callbacks)
            ((delegate* unmanaged[Cdecl]<void>)f)();
    }

    internal void Release()
    {
        foreach (IntPtr p in Self.Categories) NativeObject.Destroy((void*)p);
        foreach (IntPtr p in Self.Papers) NativeObject.Destroy((void*)p);
        fixed (IPaperListStatus* self = &this) NativeObject.Destroy(self);
    }

    public unsafe struct ICategory
    {
        private IntPtr state;

        internal sealed class State { public int Id; public string Name; }

        private State Self { get { fixed (ICategory* self = &this) return NativeObject.State<State>(self); } }

        public int GetId() { return Self.Id; }
        public string GetName() { return Self.Name; }
    }

    public unsafe struct IPaper
    {
        private IntPtr state;

        internal sealed class State { public int Id, CategoryId; public string Name; }

        private State Self { get { fixed (IPaper* self = &this) return NativeObject.State<State>(self); } }

        public int GetId() { return Self.Id; }
        public string GetName() { return Self.Name; }
        public int GetCategoryId() { return Self.CategoryId; }
    }
}
