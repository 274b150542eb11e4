// Stands in for the native printing engine's job ticket store (JobTicket.*), which is not available
// here: a job ticket with its settings, documents, pages, watermarks, and its print and RIP
// processes with their surfaces, links and settings. Each object lives at a native address
// (NativeObject) and belongs to its job ticket, which keeps it for the life of the process.
//
// Settings are kept by key. Each kind of settings takes its own keys (SettingKeys below), each with a
// value type and, where the engine limits it, the values it accepts. Set answers KEY_NOT_FOUND for a
// key that kind does not take, VALUE_INVALID for a value of another type or out of range,
// NO_CHANGE when the key already holds an equal value, PASSED otherwise. Rectangles are
// (x, y, width, height) tuples, vectors (x, y), colours (red, green, blue), times seconds since
// 1970 as long.
//
// For the other stand-ins:
//  - analysis: JobTicket.IJobTicket* ticket = JobTicket.IJobTicket.Create(); then
//    ticket->AddAnalysedDocument(analyzer, path, pageWidths, pageHeights) adds the document ticket
//    of a file the analyzer analysed, one page ticket per width/height pair, and remembers it for
//    that analyzer, so that IJobTicket.AddDocument(analyzer) on any ticket adds the same document.
//  - job manager: ticket->GetRipTicket() (null until a RIP process is added), then
//    ->GetNumberOfSurfaces() and ->GetSurface(i); surface->GetNumberOfLinks(), ->GetLink(i);
//    link->GetDocument(), ->GetPageIndex(); document->GetPath(); ticket->GetSettings()->Get(key)
//    with the keys of SettingKeys.Job ("JobCopies", "JobName", ...).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using IXVEVO.Native;

namespace JobTicket
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public unsafe struct ITicketSettings
    {
        private long storage;

        public struct BooleanPlusDefault { private long storage; public enum type { FALSE, TRUE, DEFAULT } }
        public struct MediaDestination { private long storage; public enum type { NONE, BASKET, STACKER, TAKEUP_REEL, FOLDER } }
        public struct SetResult { private long storage; public enum type { KEY_NOT_FOUND, VALUE_INVALID, PASSED, NO_CHANGE } }
        public struct JobSource
        {
            private long storage;
            public enum type { USER_WEB, USER_IO, SCANNER, INTERNAL, SCANNER_BUILT_IN, CLOUD, IPP, USB, MAIL, APPLICATION }
        }
        public struct RenderingResolution { private long storage; public enum type { _150DPI, _200DPI, _300DPI, _400DPI, _600DPI, _1200DPI } }
        public struct Rotation { private long storage; public enum type { _0, _90, _180, _270 } }
        public struct PrintQuality { private long storage; public enum type { FAST, NORMAL, BEST } }
        public struct RenderMode { private long storage; public enum type { COLOR, GRAYSCALE, TRUEGRAY, BLACKANDWHITE } }
        public struct RasterizationMode { private long storage; public enum type { DISABLED, AUTOMATIC, SELECTIVE, FORCED } }
        public struct MediaSource
        {
            private long storage;
            public enum type { AUTO, MANUAL_FEED, ROLL, ROLL_1, ROLL_2, ROLL_3, ROLL_4, ROLL_5, ROLL_6 }
        }
        public struct RenderIntent { private long storage; public enum type { PERCEPTUAL, RELATIVE_COLORIMETRIC, SATURATION, ABSOLUTE_COLORIMETRIC } }
        public struct FoldingStyle { private long storage; public enum type { F12, F25 } }
        public struct ColorSpace { private long storage; public enum type { SRGB, DEVICE_CALIBRATED } }
        public struct CropMarks { private long storage; public enum type { NONE, HPCUT } }
        public struct RollSwitchPolicy { private long storage; public enum type { MAXIMIZE, LESS_REMAINING_PAPER } }
        public struct MarginSetting { private long storage; public enum type { STANDARD } }
        public struct WatermarkBlendMode { private long storage; public enum type { NORMAL } }
        public struct WatermarkType { private long storage; public enum type { TEXT, IMAGE } }
    }

    /// <summary>
    /// The keys one kind of settings takes: value type, and the values accepted when limited.
    /// </summary>
    internal sealed class SettingKeys : Dictionary<string, (Type type, Func<object, bool> accepts)>
    {
        public void Add(string key, Type type, Func<object, bool> accepts = null) => Add(key, (type, accepts));

        public SettingKeys With(string key, Type type, Func<object, bool> accepts = null)
        {
            var keys = new SettingKeys();
            foreach (var entry in this) keys.Add(entry.Key, entry.Value);
            keys.Add(key, type, accepts);
            return keys;
        }

        static bool Box(object v) { var r = ((double, double, double, double))v; return r.Item3 >= 0 && r.Item4 >= 0; }
        static bool Ratio(object v) => (double)v >= 0 && (double)v <= 1;
        static bool Positive(object v) => (double)v > 0 && !double.IsInfinity((double)v);
        static readonly Type Text = typeof(string), Flag = typeof(bool), Rect = typeof((double, double, double, double));

        public static readonly SettingKeys Job = new SettingKeys {
            { "JobName", Text }, { "PrintingOrder", Flag }, { "JobCopies", typeof(int), v => (int)v >= 1 },
            { "JobCollate", Flag }, { "AccountId", Text }, { "Comments", Text }, { "UserName", Text },
            { "ProjectId", Text }, { "TotalNumberOfSurfaces", typeof(int), v => (int)v >= 0 },
            { "ApplicationUuid", Text }, { "ApplicationName", Text }, { "HostName", Text },
            { "JobSource", typeof(ITicketSettings.JobSource.type) },
            { "Timestamp", typeof(long), v => (long)v >= 0 }, { "CompletionTimestamp", typeof(long), v => (long)v >= 0 },
            { "CopyFromJobUuid", Text }, { "HasSeparator", Flag }, { "HoldForPreview", Flag },
            { "FMBillable", Flag }, { "FMToken", Text } };

        public static readonly SettingKeys Watermark = new SettingKeys {
            { "BlendModeText", typeof(ITicketSettings.WatermarkBlendMode.type) },
            { "BlendModeImage", typeof(ITicketSettings.WatermarkBlendMode.type) },
            { "BoundingBox", Rect, Box }, { "FontName", Text, v => ((string)v).Length > 0 },
            { "FontSize", typeof(int), v => (int)v > 0 }, { "Text", Text },
            { "Type", typeof(ITicketSettings.WatermarkType.type) }, { "Transparency", typeof(double), Ratio },
            { "FontColor", typeof((byte, byte, byte)) }, { "ImagePath", Text }, { "ClippingPath", Rect, Box } };

        public static readonly SettingKeys Surface = new SettingKeys {
            { "SurfaceContentBox", Rect, Box }, { "Uuid", Text },
            { "SurfaceMargins", Rect, v => { var m = ((double, double, double, double))v; return m.Item1 >= 0 && m.Item2 >= 0 && m.Item3 >= 0 && m.Item4 >= 0; } },
            { "OutputColorSpace", Text }, { "CropMarks", typeof(ITicketSettings.CropMarks.type) },
            { "ContentOutputColorSpace", Text } };

        public static readonly SettingKeys Print = new SettingKeys {
            { "MaxMediaLength", typeof(double), Positive }, { "MaxMediaWidth", typeof(double), Positive },
            { "PrinterIPAddress", Text, v => ((string)v).Length > 0 },
            { "PrinterPortNumber", typeof(int), v => (int)v >= 0 && (int)v <= 65535 },
            { "PrintAlerts", typeof(ulong), v => (ulong)v < 0x80000000UL },
            { "Cutter", typeof(ITicketSettings.BooleanPlusDefault.type) }, { "PrintTicket", Text } };

        public static readonly SettingKeys SurfacePrint = new SettingKeys {
            { "MediaId", Text }, { "MediaIdDonor", Text }, { "MediaSource", typeof(ITicketSettings.MediaSource.type) },
            { "PrintQuality", typeof(ITicketSettings.PrintQuality.type) }, { "EconoMode", Flag },
            { "RenderIntent", typeof(ITicketSettings.RenderIntent.type) }, { "RenderMode", typeof(ITicketSettings.RenderMode.type) },
            { "MediaDestination", typeof(ITicketSettings.MediaDestination.type) },
            { "FoldingStyle", typeof(ITicketSettings.FoldingStyle.type) }, { "FoldingStyleId", typeof(int), v => (int)v >= 0 },
            { "FoldingCustom", typeof((double, double, double, bool, bool)) },
            { "ColorSpace", typeof(ITicketSettings.ColorSpace.type) },
            { "AutomaticRollSwitchPolicy", typeof(ITicketSettings.RollSwitchPolicy.type) },
            { "CoverageColor", typeof(double), Ratio }, { "CoverageGray", typeof(double), Ratio },
            { "MarginType", typeof(ITicketSettings.MarginSetting.type) }, { "ExtraPasses", Flag } };

        public static readonly SettingKeys SurfaceRip = new SettingKeys {
            { "RenderMode", typeof(ITicketSettings.RenderMode.type) },
            { "RasterizationMode", typeof(ITicketSettings.RasterizationMode.type) },
            { "RenderingResolution", typeof(ITicketSettings.RenderingResolution.type) },
            { "Copies", typeof(uint), v => (uint)v >= 1 } };

        /// <summary>A page link's RIP settings; a mark link's (MarkLinkRip) add the watermark rotation.</summary>
        public static readonly SettingKeys LinkRip = new SettingKeys {
            { "ContentsBox", Rect, Box }, { "ContentsRotation", typeof(ITicketSettings.Rotation.type) },
            { "ContentsScaleFactorLength", typeof(double), Positive }, { "ContentsScaleFactorWidth", typeof(double), Positive },
            { "OutputBox", Rect, Box }, { "ContentsShift", typeof((double, double)) },
            { "EnableOverprintPreview", typeof(ITicketSettings.BooleanPlusDefault.type) },
            { "PantoneEmulation", Flag }, { "PreserveOutputIntent", Flag },
            { "RenderIntent", typeof(ITicketSettings.RenderIntent.type) }, { "SourceColorManagement", Flag } };

        public static readonly SettingKeys MarkLinkRip = LinkRip.With("WatermarkRotation", typeof(double), v => !double.IsNaN((double)v) && !double.IsInfinity((double)v));

        public static readonly SettingKeys Rip = new SettingKeys();
    }

    /// <summary>
    /// What a settings object keeps: the values set under its keys.
    /// </summary>
    internal sealed class SettingsState
    {
        readonly SettingKeys keys;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal SettingsState(SettingKeys keys) { this.keys = keys; }

        public static unsafe T* New<T>(SettingKeys keys, void* copyOf = null) where T : unmanaged
        {
            var state = new SettingsState(keys);
            if (copyOf != null) state.CopyFrom(copyOf);
            return NativeObject.Create<T>(state);
        }

        public static SettingsState Of(IntPtr handle) => (SettingsState)GCHandle.FromIntPtr(handle).Target;

        public ITicketSettings.SetResult.type Set(string key, object value)
        {
            if (!keys.TryGetValue(key, out var kind)) return ITicketSettings.SetResult.type.KEY_NOT_FOUND;
            if (value == null || value.GetType() != kind.type || (value is Enum && !Enum.IsDefined(kind.type, value))
                || (kind.accepts != null && !kind.accepts(value)))
                return ITicketSettings.SetResult.type.VALUE_INVALID;
            if (values.TryGetValue(key, out var old) && old.Equals(value)) return ITicketSettings.SetResult.type.NO_CHANGE;
            values[key] = value;
            return ITicketSettings.SetResult.type.PASSED;
        }

        public object Get(string key) => values.TryGetValue(key, out var value) ? value : null;

        public bool IsDefined(string key) => values.ContainsKey(key);

        /// <summary>Takes over the values of another settings object, for the keys this one takes.</summary>
        public unsafe void CopyFrom(void* other)
        {
            foreach (var entry in NativeObject.State<SettingsState>(other).values)
                if (keys.ContainsKey(entry.Key)) values[entry.Key] = entry.Value;
        }
    }

    public unsafe struct IJobSettings
    {
        private IntPtr state;
        public ITicketSettings.SetResult.type Set(string key, object value) => SettingsState.Of(state).Set(key, value);
        public object Get(string key) => SettingsState.Of(state).Get(key);
        public bool IsDefined(string key) => SettingsState.Of(state).IsDefined(key);
    }

    public unsafe struct IWatermarkSettings
    {
        private IntPtr state;
        public ITicketSettings.SetResult.type Set(string key, object value) => SettingsState.Of(state).Set(key, value);
        public object Get(string key) => SettingsState.Of(state).Get(key);
        public bool IsDefined(string key) => SettingsState.Of(state).IsDefined(key);
    }

    public unsafe struct IPrintSettings
    {
        private IntPtr state;
        public ITicketSettings.SetResult.type Set(string key, object value) => SettingsState.Of(state).Set(key, value);
        public object Get(string key) => SettingsState.Of(state).Get(key);
        public bool IsDefined(string key) => SettingsState.Of(state).IsDefined(key);
    }

    public unsafe struct ISurfacePrintSettings
    {
        private IntPtr state;
        public ITicketSettings.SetResult.type Set(string key, object value) => SettingsState.Of(state).Set(key, value);
        public object Get(string key) => SettingsState.Of(state).Get(key);
        public bool IsDefined(string key) => SettingsState.Of(state).IsDefined(key);

        /// <summary>
        /// Takes a destination by name (case and underscores ignored, "TakeUpReel" or "takeup_reel").
        /// </summary>
        public ITicketSettings.SetResult.type SetMediaDestination(string destination)
        {
            string name = destination?.Replace("_", "");
            foreach (ITicketSettings.MediaDestination.type value in Enum.GetValues(typeof(ITicketSettings.MediaDestination.type)))
                if (string.Equals(value.ToString().Replace("_", ""), name, StringComparison.OrdinalIgnoreCase))
                    return Set("MediaDestination", value);
            return ITicketSettings.SetResult.type.VALUE_INVALID;
        }
    }

    public unsafe struct IRipSettings
    {
        private IntPtr state;
    }

    public unsafe struct ISurfaceRipSettings
    {
        private IntPtr state;
        public ITicketSettings.SetResult.type Set(string key, object value) => SettingsState.Of(state).Set(key, value);
        public object Get(string key) => SettingsState.Of(state).Get(key);
        public bool IsDefined(string key) => SettingsState.Of(state).IsDefined(key);
    }

    public unsafe struct ILinkRipSettings
    {
        private IntPtr state;
        public ITicketSettings.SetResult.type Set(string key, object value) => SettingsState.Of(state).Set(key, value);
        public object Get(string key) => SettingsState.Of(state).Get(key);
        public bool IsDefined(string key) => SettingsState.Of(state).IsDefined(key);
    }

    internal sealed class JobTicketState
    {
        internal string Uuid = Guid.NewGuid().ToString();
        internal readonly IntPtr Settings;
        internal readonly List<IntPtr> Documents = new List<IntPtr>(), Watermarks = new List<IntPtr>();
        internal IntPtr PrintTicket, RipTicket;
        internal unsafe JobTicketState() { Settings = (IntPtr)SettingsState.New<IJobSettings>(SettingKeys.Job); }
    }

    internal sealed class DocumentState
    {
        internal int Index;
        internal string Path;
        internal readonly List<IntPtr> Pages = new List<IntPtr>();
    }

    internal sealed class PageState
    {
        internal IntPtr Document;
        internal int Index;
        internal double Width, Height;
    }

    internal sealed class SurfaceState
    {
        internal readonly SettingsState Own = new SettingsState(SettingKeys.Surface);
        internal IntPtr RipSettings;
        internal readonly List<IntPtr> Links = new List<IntPtr>(), MarkLinks = new List<IntPtr>();
    }

    internal sealed class LinkState
    {
        internal IntPtr Document, Watermark, RipSettings;
        internal int PageIndex = -1;
    }

    internal sealed class PrintTicketState
    {
        internal IntPtr Settings, Defaults;
        internal readonly Dictionary<IntPtr, IntPtr> Surfaces = new Dictionary<IntPtr, IntPtr>();
    }

    internal sealed class RipTicketState
    {
        internal IntPtr Settings, SurfaceDefaults, LinkDefaults;
        internal readonly List<IntPtr> Surfaces = new List<IntPtr>();
    }

    public unsafe struct IJobTicket
    {
        private IntPtr state;

        /// <summary>What each analyzer analysed: path and page sizes, for AddDocument.</summary>
        static readonly Dictionary<IntPtr, (string path, double[] widths, double[] heights)> analysed =
            new Dictionary<IntPtr, (string, double[], double[])>();

        JobTicketState S => (JobTicketState)GCHandle.FromIntPtr(state).Target;

        internal static IJobTicket* Create() => NativeObject.Create<IJobTicket>(new JobTicketState());

        /// <summary>
        /// Called by the analysis stand-in: adds the document ticket of a file that analyzer analysed,
        /// one page per width/height pair (points), and remembers it for IJobTicket.AddDocument.
        /// </summary>
        internal IDocumentTicket* AddAnalysedDocument(IAnalyzer* analyzer, string path, double[] pageWidths, double[] pageHeights)
        {
            if (analyzer != null) lock (analysed) analysed[(IntPtr)analyzer] = (path, pageWidths, pageHeights);
            var document = new DocumentState { Index = S.Documents.Count, Path = path };
            var documentUM = NativeObject.Create<IDocumentTicket>(document);
            for (int i = 0; i < pageWidths.Length; i++)
                document.Pages.Add((IntPtr)NativeObject.Create<IPageTicket>(
                    new PageState { Document = (IntPtr)documentUM, Index = i, Width = pageWidths[i], Height = pageHeights[i] }));
            S.Documents.Add((IntPtr)documentUM);
            return documentUM;
        }

        /// <summary>Adds the document the analyzer analysed; null when it has analysed none.</summary>
        public IDocumentTicket* AddDocument(IAnalyzer* analyzer)
        {
            (string path, double[] widths, double[] heights) document;
            lock (analysed)
                if (analyzer == null || !analysed.TryGetValue((IntPtr)analyzer, out document)) return null;
            return AddAnalysedDocument(analyzer, document.path, document.widths, document.heights);
        }

        public int GetNumberOfDocuments() => S.Documents.Count;
        public IDocumentTicket* GetDocument(int index) => (IDocumentTicket*)At(S.Documents, index);
        public IJobSettings* GetSettings() => (IJobSettings*)S.Settings;
        public string GetUuid() => S.Uuid;
        public void SetUuid(string uuid) => S.Uuid = uuid;

        public IWatermarkTicket* AddWatermark()
        {
            var watermark = NativeObject.Create<IWatermarkTicket>((IntPtr)SettingsState.New<IWatermarkSettings>(SettingKeys.Watermark));
            S.Watermarks.Add((IntPtr)watermark);
            return watermark;
        }

        public int GetNumberOfWatermarks() => S.Watermarks.Count;
        public IWatermarkTicket* GetWatermark(int index) => (IWatermarkTicket*)At(S.Watermarks, index);

        /// <summary>Adds the print process (once) and joins to it the surfaces the RIP process has.</summary>
        public IPrintTicket* AddPrintProcess()
        {
            if (S.PrintTicket == IntPtr.Zero)
            {
                var print = new PrintTicketState {
                    Settings = (IntPtr)SettingsState.New<IPrintSettings>(SettingKeys.Print),
                    Defaults = (IntPtr)SettingsState.New<ISurfacePrintSettings>(SettingKeys.SurfacePrint) };
                S.PrintTicket = (IntPtr)NativeObject.Create<IPrintTicket>(print);
                if (S.RipTicket != IntPtr.Zero)
                    foreach (var surface in NativeObject.State<RipTicketState>((void*)S.RipTicket).Surfaces)
                        ((IPrintTicket*)S.PrintTicket)->AddSurface((ISurfaceTicket*)surface);
            }
            return (IPrintTicket*)S.PrintTicket;
        }

        public IPrintTicket* GetPrintTicket() => (IPrintTicket*)S.PrintTicket;

        /// <summary>Adds the RIP process (once), which holds the surfaces and their links.</summary>
        public IRipTicket* AddRipProcess()
        {
            if (S.RipTicket == IntPtr.Zero)
                S.RipTicket = (IntPtr)NativeObject.Create<IRipTicket>(new RipTicketState {
                    Settings = (IntPtr)SettingsState.New<IRipSettings>(SettingKeys.Rip),
                    SurfaceDefaults = (IntPtr)SettingsState.New<ISurfaceRipSettings>(SettingKeys.SurfaceRip),
                    LinkDefaults = (IntPtr)SettingsState.New<ILinkRipSettings>(SettingKeys.MarkLinkRip) });
            return (IRipTicket*)S.RipTicket;
        }

        public IRipTicket* GetRipTicket() => (IRipTicket*)S.RipTicket;

        internal static void* At(List<IntPtr> list, int index) => index >= 0 && index < list.Count ? (void*)list[index] : null;
    }

    public unsafe struct IDocumentTicket
    {
        private IntPtr state;
        DocumentState S => (DocumentState)GCHandle.FromIntPtr(state).Target;
        public string GetPath() => S.Path;
        public int GetIndex() => S.Index;
        public IPageTicket* GetPage(int index) => (IPageTicket*)IJobTicket.At(S.Pages, index);
    }

    public unsafe struct IPageTicket
    {
        private IntPtr state;
    }

    public unsafe struct IWatermarkTicket
    {
        private IntPtr state;
        public IWatermarkSettings* GetSettings() => (IWatermarkSettings*)(IntPtr)GCHandle.FromIntPtr(state).Target;
    }

    public unsafe struct ISurfaceTicket
    {
        private IntPtr state;
        SurfaceState S => (SurfaceState)GCHandle.FromIntPtr(state).Target;
        public ITicketSettings.SetResult.type Set(string key, object value) => S.Own.Set(key, value);
        public object Get(string key) => S.Own.Get(key);
        public bool IsDefined(string key) => S.Own.IsDefined(key);
        public int GetNumberOfLinks() => S.Links.Count;
        public ILinkTicket* GetLink(int index) => (ILinkTicket*)IJobTicket.At(S.Links, index);
        public int GetNumberOfMarkLinks() => S.MarkLinks.Count;
        public ILinkTicket* GetMarkLink(int index) => (ILinkTicket*)IJobTicket.At(S.MarkLinks, index);

        /// <summary>The document of the surface's first page link, -1 while it has none.</summary>
        public int GetDocumentIndex() => S.Links.Count == 0 ? -1 : ((ILinkTicket*)S.Links[0])->GetDocument()->GetIndex();
    }

    public unsafe struct ILinkTicket
    {
        private IntPtr state;
        LinkState S => (LinkState)GCHandle.FromIntPtr(state).Target;
        public IDocumentTicket* GetDocument() => (IDocumentTicket*)S.Document;
        public int GetPageIndex() => S.PageIndex;
        public IWatermarkTicket* GetWatermark() => (IWatermarkTicket*)S.Watermark;
    }

    public unsafe struct IPrintTicket
    {
        private IntPtr state;
        PrintTicketState S => (PrintTicketState)GCHandle.FromIntPtr(state).Target;

        public IPrintSettings* GetSettings() => (IPrintSettings*)S.Settings;
        public ISurfacePrintSettings* GetDefaultSurfaceSettings() => (ISurfacePrintSettings*)S.Defaults;

        /// <summary>Joins a surface to the print process, its print settings starting as the defaults.</summary>
        public void AddSurface(ISurfaceTicket* surface)
        {
            if (surface != null && !S.Surfaces.ContainsKey((IntPtr)surface))
                S.Surfaces[(IntPtr)surface] = (IntPtr)SettingsState.New<ISurfacePrintSettings>(SettingKeys.SurfacePrint, (void*)S.Defaults);
        }

        /// <summary>A surface's print settings; null for a surface not in the print process.</summary>
        public ISurfacePrintSettings* GetSettings(ISurfaceTicket* surface) =>
            S.Surfaces.TryGetValue((IntPtr)surface, out var settings) ? (ISurfacePrintSettings*)settings : null;

        public void ApplyToAll(ISurfacePrintSettings* settings)
        {
            foreach (var each in S.Surfaces.Values) NativeObject.State<SettingsState>((void*)each).CopyFrom(settings);
        }

        public ISurfacePrintSettings* CreateSurfacePrintSettings() => SettingsState.New<ISurfacePrintSettings>(SettingKeys.SurfacePrint);
        public void DeleteSurfacePrintSettings(ISurfacePrintSettings* settings) => NativeObject.Destroy(settings);
    }

    public unsafe struct IRipTicket
    {
        private IntPtr state;
        RipTicketState S => (RipTicketState)GCHandle.FromIntPtr(state).Target;

        public IRipSettings* GetSettings() => (IRipSettings*)S.Settings;
        public ISurfaceRipSettings* GetSettings(ISurfaceTicket* surface) =>
            (ISurfaceRipSettings*)NativeObject.State<SurfaceState>(surface).RipSettings;
        public ILinkRipSettings* GetSettings(ILinkTicket* link) => (ILinkRipSettings*)NativeObject.State<LinkState>(link).RipSettings;

        /// <summary>A new surface; its RIP settings start as the default surface settings.</summary>
        public ISurfaceTicket* CreateSurface()
        {
            var surface = new SurfaceState {
                RipSettings = (IntPtr)SettingsState.New<ISurfaceRipSettings>(SettingKeys.SurfaceRip, (void*)S.SurfaceDefaults) };
            var surfaceUM = NativeObject.Create<ISurfaceTicket>(surface);
            S.Surfaces.Add((IntPtr)surfaceUM);
            return surfaceUM;
        }

        public int GetNumberOfSurfaces() => S.Surfaces.Count;
        public ISurfaceTicket* GetSurface(int index) => (ISurfaceTicket*)IJobTicket.At(S.Surfaces, index);

        /// <summary>Places a page on a surface; the link's RIP settings start as the default link settings.</summary>
        public ILinkTicket* CreateLink(ISurfaceTicket* surface, IPageTicket* page)
        {
            if (surface == null || page == null) return null;
            var pageState = NativeObject.State<PageState>(page);
            var link = NativeObject.Create<ILinkTicket>(new LinkState {
                Document = pageState.Document, PageIndex = pageState.Index,
                RipSettings = (IntPtr)SettingsState.New<ILinkRipSettings>(SettingKeys.LinkRip, (void*)S.LinkDefaults) });
            NativeObject.State<SurfaceState>(surface).Links.Add((IntPtr)link);
            return link;
        }

        /// <summary>Places a watermark on a surface.</summary>
        public ILinkTicket* CreateMarkLink(ISurfaceTicket* surface, IWatermarkTicket* watermark)
        {
            if (surface == null || watermark == null) return null;
            var link = NativeObject.Create<ILinkTicket>(new LinkState {
                Watermark = (IntPtr)watermark,
                RipSettings = (IntPtr)SettingsState.New<ILinkRipSettings>(SettingKeys.MarkLinkRip, (void*)S.LinkDefaults) });
            NativeObject.State<SurfaceState>(surface).MarkLinks.Add((IntPtr)link);
            return link;
        }

        public ILinkRipSettings* GetDefaultLinkSettings() => (ILinkRipSettings*)S.LinkDefaults;
        public ISurfaceRipSettings* GetDefaultSurfaceSettings() => (ISurfaceRipSettings*)S.SurfaceDefaults;

        public void ApplyToAll(ILinkRipSettings* settings)
        {
            foreach (var surface in S.Surfaces)
            {
                var links = NativeObject.State<SurfaceState>((void*)surface);
                foreach (var link in links.Links.Concat(links.MarkLinks))
                    NativeObject.State<SettingsState>((void*)NativeObject.State<LinkState>((void*)link).RipSettings).CopyFrom(settings);
            }
        }

        public void ApplyToAll(ISurfaceRipSettings* settings)
        {
            foreach (var surface in S.Surfaces)
                NativeObject.State<SettingsState>((void*)NativeObject.State<SurfaceState>((void*)surface).RipSettings).CopyFrom(settings);
        }

        public ISurfaceRipSettings* CreateSurfaceRipSettings() => SettingsState.New<ISurfaceRipSettings>(SettingKeys.SurfaceRip);
        public void DeleteSurfaceRipSettings(ISurfaceRipSettings* settings) => NativeObject.Destroy(settings);
        public ILinkRipSettings* CreateLinkRipSettings() => SettingsState.New<ILinkRipSettings>(SettingKeys.MarkLinkRip);
        public void DeleteLinkRipSettings(ILinkRipSettings* settings) => NativeObject.Destroy(settings);
    }
}
