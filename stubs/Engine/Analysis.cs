// Stand-in for the native printing engine: the analysis engine. The manager makes analyzers for
// document files; an analyzer reads its file (DocumentFile), keeps the document's and pages' data and
// reports through the caller's callback holder (8 bytes, then one Cdecl function pointer per
// callback). Every request runs at once on the caller's thread, so "urgent" changes nothing here;
// Cancel, called from a callback while a request runs, stops it before its next step.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IXVEVO.Native;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public unsafe struct IAnalysisManager
{
    private IntPtr state;

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct SysFontAttrib
    {
        private long storage;
    }

    private sealed class State { public bool Running; }

    private static bool s_loaded;
    private static IAnalysisManager* s_instance;

    public static void LoadLibrary() => s_loaded = true;

    /// <summary>The one manager, running again; null while the library is not loaded.</summary>
    public static IAnalysisManager* CreateInstance()
    {
        if (!s_loaded) return null;
        if (s_instance == null) s_instance = NativeObject.Create<IAnalysisManager>(new State());
        NativeObject.State<State>(s_instance).Running = true;
        return s_instance;
    }

    /// <summary>Stops the manager; its memory stays, so a kept pointer only meets a stopped manager.</summary>
    public static void Terminate(bool force)
    {
        if (s_instance != null) NativeObject.State<State>(s_instance).Running = false;
        s_loaded = false;
    }

    /// <summary>A new analyzer for the file at path, or null when the manager is not running.</summary>
    public IAnalyzer* CreateAnalyzer(string path)
    {
        fixed (IAnalysisManager* self = &this)
            return NativeObject.State<State>(self).Running ? NativeObject.Create<IAnalyzer>(new IAnalyzer.State { Path = path }) : null;
    }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public unsafe struct ISimpleAnalysisTicket
{
    private IntPtr state;

    internal sealed class State { public string OpenPassword, UriFilter, DownloadPath; }

    public static ISimpleAnalysisTicket* Create() => NativeObject.Create<ISimpleAnalysisTicket>(new State());

    private State Self { get { fixed (ISimpleAnalysisTicket* self = &this) return NativeObject.State<State>(self); } }

    public void SetOpenPassword(string password) => Self.OpenPassword = password;
    public void SetUriFilter(string filter) => Self.UriFilter = filter;
    public void SetDownloadPath(string downloadPath) => Self.DownloadPath = downloadPath;

    public void Release()
    {
        fixed (ISimpleAnalysisTicket* self = &this) NativeObject.Destroy(self);
    }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public unsafe struct IAnalyzer
{
    private IntPtr state;

    internal sealed class State
    {
        public string Path;
        public bool Busy, Canceled;
        public IDocumentData* Document;
        public JobTicket.IJobTicket* JobTicket;
    }

    private State Self { get { fixed (IAnalyzer* self = &this) return NativeObject.State<State>(self); } }

    private static void Call(void* holder, int slot, IAnalysisTicket* t) =>
        ((delegate* unmanaged[Cdecl]<IAnalysisTicket*, void>)NativeObject.Slot(holder, slot))(t);

    private static void Call(void* holder, int slot, IAnalysisTicket* t, char* text) =>
        ((delegate* unmanaged[Cdecl]<IAnalysisTicket*, char*, void>)NativeObject.Slot(holder, slot))(t, text);

    private static void Call(void* holder, int slot, IAnalysisTicket* t, IPageData* page) =>
        ((delegate* unmanaged[Cdecl]<IAnalysisTicket*, IPageData*, void>)NativeObject.Slot(holder, slot))(t, page);

    /// <summary>
    /// Reads the file and reports, in order: document name, format, page count, each page's end (or
    /// page not supported when its page has format errors), the job ticket, then completion; or an
    /// error, which ends the run.
    /// </summary>
    public void Analyze(ISimpleAnalysisTicket* ticket, void* callback, bool urgent)
    {
        State s = Self;
        var run = NativeObject.Create<IAnalysisTicket>((IntPtr)ticket);
        s.Busy = true; s.Canceled = false;
        // An earlier document stays: a viewer may still draw it.
        s.Document = null;
        try
        {
            IAnalysisCallback.AnalysisError error;
            fixed (IAnalyzer* self = &this) error = Run(self, s, ticket, callback, run);
            if (error != IAnalysisCallback.AnalysisError.ANALYSIS_NO_ERROR)
            {
                IDocumentData.Destroy(s.Document);
                s.Document = null;
                ((delegate* unmanaged[Cdecl]<IAnalysisTicket*, IAnalysisCallback.AnalysisError, void>)NativeObject.Slot(callback, 6))(run, error);
            }
        }
        finally { s.Busy = false; NativeObject.Destroy(run); }
    }

    private static IAnalysisCallback.AnalysisError Run(IAnalyzer* self, State s, ISimpleAnalysisTicket* ticket, void* cb, IAnalysisTicket* run)
    {
        DocumentFile file;
        try { file = DocumentFile.Read(s.Path); }
        catch (FileNotFoundException) { return IAnalysisCallback.AnalysisError.ANALYSIS_FILENOTFOUND_ERROR; }
        catch (DirectoryNotFoundException) { return IAnalysisCallback.AnalysisError.ANALYSIS_FILENOTFOUND_ERROR; }
        catch (UnauthorizedAccessException) { return IAnalysisCallback.AnalysisError.ANALYSIS_FILENOREADACCESS_ERROR; }
        catch (IOException) { return IAnalysisCallback.AnalysisError.ANALYSIS_FILEINUSE_ERROR; }
        if (file == null) return IAnalysisCallback.AnalysisError.ANALYSIS_FILEFORMATUNKNOWN_ERROR;
        if (file.Pages.Count == 0) return IAnalysisCallback.AnalysisError.ANALYSIS_FILECORRUPTED_ERROR;
        if (file.Encrypted && string.IsNullOrEmpty(NativeObject.State<ISimpleAnalysisTicket.State>(ticket).OpenPassword))
            return IAnalysisCallback.AnalysisError.ANALYSIS_FILENEEDSPASSWORD_ERROR;

        s.Document = IDocumentData.Create(s.Path, file);
        var document = NativeObject.State<IDocumentData.State>(s.Document);
        var canceled = IAnalysisCallback.AnalysisError.ANALYSIS_TICKETCANCELED_ERROR;
        fixed (char* name = System.IO.Path.GetFileName(s.Path)) Call(cb, 0, run, name);
        if (s.Canceled) return canceled;
        fixed (char* format = file.Format) Call(cb, 1, run, format);
        if (s.Canceled) return canceled;
        ((delegate* unmanaged[Cdecl]<IAnalysisTicket*, uint, void>)NativeObject.Slot(cb, 2))(run, (uint)file.Pages.Count);
        foreach (IntPtr pointer in document.PagePointers)
        {
            if (s.Canceled) return canceled;
            var page = (IPageData*)pointer;
            Call(cb, page->HasFormatErrors() ? 7 : 4, run, page);
        }
        if (s.Canceled) return canceled;
        // The ticket store's job ticket with one document of these pages; it stays the engine's.
        s.JobTicket = JobTicket.IJobTicket.Create();
        s.JobTicket->AddAnalysedDocument(self, s.Path, file.Pages.Select(p => p.Width).ToArray(), file.Pages.Select(p => p.Height).ToArray());
        ((delegate* unmanaged[Cdecl]<IAnalysisTicket*, JobTicket.IJobTicket*, void>)NativeObject.Slot(cb, 3))(run, s.JobTicket);
        if (s.Canceled) return canceled;
        Call(cb, 5, run);
        return IAnalysisCallback.AnalysisError.ANALYSIS_NO_ERROR;
    }

    public void Cancel()
    {
        State s = Self;
        if (s.Busy) s.Canceled = true;
    }

    /// <summary>The analysed document, null unless the last analysis succeeded.</summary>
    public IDocumentData* GetDocumentData() => Self.Document;

    public void UpdatePath(string newPath)
    {
        State s = Self;
        s.Path = newPath;
        if (s.Document != null) NativeObject.State<IDocumentData.State>(s.Document).Path = newPath;
    }

    private static void Thumb(void* holder, int slot, IThumbnailCreationTicket* t, IPageData* p) =>
        ((delegate* unmanaged[Cdecl]<IThumbnailCreationTicket*, IPageData*, void>)NativeObject.Slot(holder, slot))(t, p);

    /// <summary>
    /// For each of the first <paramref name="pages"/> pages found (all when 0 or more than found):
    /// snapshots available with the progress so far, one blank thumbnail per size (its long edge
    /// that size, the page's proportions), the page finished; then creation complete. No document
    /// data, a size under 1, or a cancel ends it with an error.
    /// </summary>
    public void CreateThumbnail(IDocumentData* documentData, uint pages, int[] sizes, void* callback, bool urgent)
    {
        State s = Self;
        var run = NativeObject.Create<IThumbnailCreationTicket>(sizes);
        s.Busy = true; s.Canceled = false;
        try
        {
            var error = IThumbnailCallback.ThumbnailError.THUMBNAIL_NO_ERROR;
            IPageData* failed = null;
            List<IntPtr> all = documentData == null ? null : NativeObject.State<IDocumentData.State>(documentData).PagePointers;
            if (all == null || sizes == null || sizes.Length == 0 || sizes.Any(z => z < 1))
                error = IThumbnailCallback.ThumbnailError.THUMBNAIL_FAILED_ERROR;
            else
            {
                int count = pages == 0 || pages > all.Count ? all.Count : (int)pages;
                for (int i = 0; i < count && error == IThumbnailCallback.ThumbnailError.THUMBNAIL_NO_ERROR; i++)
                {
                    var page = (IPageData*)all[i];
                    uint progress = (uint)(100 * i / count);
                    IThumbnail* last = null;
                    foreach (int size in sizes)
                    {
                        if (s.Canceled) break;
                        IThumbnail* thumbnail = IThumbnail.Create(page, size);
                        ((delegate* unmanaged[Cdecl]<IThumbnailCreationTicket*, IPageData*, IThumbnail*, void>)NativeObject.Slot(callback, 1))(run, page, thumbnail);
                        if (last != null) NativeObject.Destroy(last);
                        last = thumbnail;
                    }
                    if (!s.Canceled)
                        ((delegate* unmanaged[Cdecl]<IThumbnailCreationTicket*, IPageData*, uint, IThumbnail*, void>)NativeObject.Slot(callback, 0))(run, page, progress, last);
                    if (last != null) NativeObject.Destroy(last);
                    if (s.Canceled) { error = IThumbnailCallback.ThumbnailError.THUMBNAIL_TICKETCANCELED_ERROR; failed = page; }
                    else Thumb(callback, 3, run, page);
                }
            }
            if (error != IThumbnailCallback.ThumbnailError.THUMBNAIL_NO_ERROR)
                ((delegate* unmanaged[Cdecl]<IThumbnailCreationTicket*, IPageData*, IThumbnailCallback.ThumbnailError, void>)NativeObject.Slot(callback, 2))(run, failed, error);
            else
                ((delegate* unmanaged[Cdecl]<IThumbnailCreationTicket*, void>)NativeObject.Slot(callback, 4))(run);
        }
        finally { s.Busy = false; NativeObject.Destroy(run); }
    }
}

/// <summary>A blank thumbnail of one page: white RGBA pixels.</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public unsafe struct IThumbnail
{
    private IntPtr state;

    private sealed class State { public int Width, Height; public byte[] Pixels; }

    internal static IThumbnail* Create(IPageData* page, int size)
    {
        double w = page->GetWidth(), h = page->GetHeight(), scale = size / Math.Max(w, h);
        int width = Math.Max(1, (int)Math.Round(w * scale)), height = Math.Max(1, (int)Math.Round(h * scale));
        var pixels = new byte[width * height * 4];
        for (int i = 0; i < pixels.Length; i++) pixels[i] = 0xFF;
        return NativeObject.Create<IThumbnail>(new State { Width = width, Height = height, Pixels = pixels });
    }

    private State Self { get { fixed (IThumbnail* self = &this) return NativeObject.State<State>(self); } }

    public int GetWidth() => Self.Width;
    public int GetHeight() => Self.Height;
    internal byte[] GetPixels() => Self.Pixels;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public unsafe struct IDocumentData
{
    private IntPtr state;

    internal sealed class State
    {
        public string Path, Format;
        public int Permissions;
        public List<IntPtr> PagePointers = new List<IntPtr>();
        public Dictionary<(string, string, int), string> Metadata = new Dictionary<(string, string, int), string>();
        public Dictionary<string, string> Prefixes = new Dictionary<string, string>();
    }

    internal static IDocumentData* Create(string path, DocumentFile file)
    {
        var s = new State { Path = path, Format = file.Format, Permissions = file.Permissions };
        for (int i = 0; i < file.Pages.Count; i++)
            s.PagePointers.Add((IntPtr)NativeObject.Create<IPageData>(new IPageData.State { Index = (uint)i, Info = file.Pages[i] }));
        return NativeObject.Create<IDocumentData>(s);
    }

    internal static void Destroy(IDocumentData* document)
    {
        if (document == null) return;
        foreach (IntPtr page in NativeObject.State<State>(document).PagePointers) NativeObject.Destroy((void*)page);
        NativeObject.Destroy(document);
    }

    private State Self { get { fixed (IDocumentData* self = &this) return NativeObject.State<State>(self); } }

    public uint GetPageCount() => (uint)Self.PagePointers.Count;
    public IPageData* GetPage(uint index) => (IPageData*)Self.PagePointers[(int)index];
    public int GetPermissions() => Self.Permissions;

    /// <summary>Reads every page's data again from the document's file.</summary>
    public void CreateAllDataElements()
    {
        for (uint i = 0; i < GetPageCount(); i++) UpdateDataElement((int)i);
    }

    /// <summary>Reads one page's data again from the document's file; the page keeps its old data
    /// when the file can no longer be read or has lost the page.</summary>
    public void UpdateDataElement(int pageIndex)
    {
        State s = Self;
        DocumentFile file;
        try { file = DocumentFile.Read(s.Path); } catch (IOException) { return; } catch (UnauthorizedAccessException) { return; }
        if (file != null && pageIndex >= 0 && pageIndex < file.Pages.Count && pageIndex < s.PagePointers.Count)
            NativeObject.State<IPageData.State>((void*)s.PagePointers[pageIndex]).Info = file.Pages[pageIndex];
    }

    /// <summary>Stores each (page index, value) pair, -1 naming the document; false, storing nothing,
    /// when a page index is outside the document.</summary>
    public bool SetMetadata(string namespaceName, string prefix, string key, int[] pageIndexes, string[] values)
    {
        State s = Self;
        if (pageIndexes.Any(p => p < -1 || p >= s.PagePointers.Count)) return false;
        s.Prefixes[namespaceName] = prefix;
        for (int i = 0; i < values.Length; i++) s.Metadata[(namespaceName, key, pageIndexes[i])] = values[i];
        return true;
    }

    public string GetMetadata(string namespaceName, string key, int pageIndex) =>
        Self.Metadata.TryGetValue((namespaceName, key, pageIndex), out string v) ? v : null;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public unsafe struct IPageData
{
    private IntPtr state;

    internal sealed class State { public uint Index; public PageInfo Info; }

    private PageInfo Info { get { fixed (IPageData* self = &this) return NativeObject.State<State>(self).Info; } }

    public uint GetPageIndex() { fixed (IPageData* self = &this) return NativeObject.State<State>(self).Index; }
    /// <summary>Page width and height in points, as shown (after the page's rotation).</summary>
    internal double GetWidth() => Info.Width;
    internal double GetHeight() => Info.Height;
    public string GetLabel() => Info.Label;
    public bool HasFormatErrors() => Info.FormatErrors;
    public string[] GetMissingFonts() => Info.MissingFonts.ToArray();
    public string[] GetNotEmbeddedFonts() => Info.NotEmbeddedFonts.ToArray();
    public (string Name, string Type, short Ascent, short Descent, short CapHeight)[] GetNotEmbeddedSystemFonts() => Info.SystemFonts.ToArray();
    public string[] GetExternalFiles() => Info.ExternalFiles.ToArray();
    public (string Name, bool Printable)[] GetNonVisibleLayers() => Info.HiddenLayers.ToArray();
    public int GetNumberEncapsulatedPS() => Info.EncapsulatedPS;
}
