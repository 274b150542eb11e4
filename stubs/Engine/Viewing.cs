// Stand-in for the native printing engine: the viewing engine. A document viewer manager hands out
// viewers on an analysed document; a box viewer draws its page into a video buffer: the part of the
// buffer the page covers in the asked rectangle (page units, top-left origin) becomes white, the
// rest the buffer's background, written in the buffer's pixel format. Remote rendering draws the
// same way here.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IXVEVO.Native;
using JobTicket;

namespace Viewing
{
    public unsafe struct IDocumentViewerManager
    {
        private IntPtr state;

        private static bool s_defaultManagerReady;

        private static readonly List<IntPtr> s_instances = new List<IntPtr>();

        private List<IntPtr> Viewers => (List<IntPtr>)GCHandle.FromIntPtr(state).Target;

        public static void InitDefaultDocumentViewerManager()
        {
            s_defaultManagerReady = true;
        }

        /// <summary>Null until the default manager is set up.</summary>
        public static IDocumentViewerManager* CreateInstance()
        {
            if (!s_defaultManagerReady)
            {
                return null;
            }
            IDocumentViewerManager* instance = NativeObject.Create<IDocumentViewerManager>(new List<IntPtr>());
            s_instances.Add((IntPtr)instance);
            return instance;
        }

        /// <summary>
        /// Ends every instance, destroying its viewers; without force, an instance that still has
        /// viewers is kept.
        /// </summary>
        public static void DestroyAllInstances(bool forceDestroy)
        {
            foreach (IntPtr instance in s_instances.ToArray())
            {
                List<IntPtr> viewers = NativeObject.State<List<IntPtr>>((void*)instance);
                if (viewers.Count > 0 && !forceDestroy)
                {
                    continue;
                }
                foreach (IntPtr viewer in viewers)
                {
                    IDocumentViewer.Destroy((IDocumentViewer*)viewer);
                }
                // The instance's own memory stays: a pointer kept past the end finds no viewers.
                viewers.Clear();
                s_instances.Remove(instance);
            }
        }

        public IDocumentViewer* CreateDocumentViewer(IDocumentData* document)
        {
            IDocumentViewer* viewer = NativeObject.Create<IDocumentViewer>(new IDocumentViewer.State { Document = (IntPtr)document });
            Viewers.Add((IntPtr)viewer);
            return viewer;
        }

        public void DeleteDocumentViewer(IDocumentViewer* viewer)
        {
            if (Viewers.Remove((IntPtr)viewer))
            {
                IDocumentViewer.Destroy(viewer);
            }
        }
    }

    public unsafe struct IDocumentViewer
    {
        private IntPtr state;

        internal class State
        {
            public IntPtr Document;

            /// <summary>Every page and box viewer made on this document, destroyed with it.</summary>
            public readonly List<IntPtr> Children = new List<IntPtr>();
        }

        private State S => (State)GCHandle.FromIntPtr(state).Target;

        internal static void Destroy(IDocumentViewer* viewer)
        {
            foreach (IntPtr child in NativeObject.State<State>(viewer).Children)
            {
                NativeObject.Destroy((void*)child);
            }
            NativeObject.Destroy(viewer);
        }

        public ViewerResult CreatePageViewer(uint pageIndex, IPageViewer** pageViewer)
        {
            *pageViewer = null;
            if (pageIndex >= AnalysedDocument.PageCount((IDocumentData*)S.Document))
            {
                return ViewerResult.ViewerFailed;
            }
            *pageViewer = NativeObject.Create<IPageViewer>(new IPageViewer.State { Owner = S, PageIndex = pageIndex });
            S.Children.Add((IntPtr)(*pageViewer));
            return ViewerResult.ViewerNoError;
        }

        public ViewerResult CreatePageViewer(IPageData* page, IPageViewer** pageViewer)
        {
            return CreatePageViewer(AnalysedDocument.PageIndex(page), pageViewer);
        }

        public ViewerResult CreateBoxViewer(uint pageIndex, bool remoteRenderingEnabled, IBoxViewer** boxViewer)
        {
            *boxViewer = null;
            if (pageIndex >= AnalysedDocument.PageCount((IDocumentData*)S.Document))
            {
                return ViewerResult.ViewerFailed;
            }
            *boxViewer = IBoxViewer.Create(S, pageIndex);
            return ViewerResult.ViewerNoError;
        }

        public ViewerResult CreateBoxViewer(IPageData* page, bool remoteRenderingEnabled, IBoxViewer** boxViewer)
        {
            return CreateBoxViewer(AnalysedDocument.PageIndex(page), remoteRenderingEnabled, boxViewer);
        }
    }

    public unsafe struct IPageViewer
    {
        private IntPtr state;

        internal class State
        {
            public IDocumentViewer.State Owner;

            public uint PageIndex;
        }

        private State S => (State)GCHandle.FromIntPtr(state).Target;

        public IBoxViewer* CreateBoxViewer(bool remoteRenderingEnabled)
        {
            return IBoxViewer.Create(S.Owner, S.PageIndex);
        }

        public int GetPageIndex()
        {
            return (int)S.PageIndex;
        }
    }

    public unsafe struct IBoxViewer
    {
        private IntPtr state;

        private class State
        {
            public IDocumentViewer.State Owner;

            public uint PageIndex;

            public bool CancelRequested;

            public bool Aborted;

            public IntPtr Settings;
        }

        private State S => (State)GCHandle.FromIntPtr(state).Target;

        internal static IBoxViewer* Create(IDocumentViewer.State owner, uint pageIndex)
        {
            IPreviewSettings* settings = IPreviewSettings.Create();
            IBoxViewer* boxViewer = NativeObject.Create<IBoxViewer>(new State { Owner = owner, PageIndex = pageIndex, Settings = (IntPtr)settings });
            owner.Children.Add((IntPtr)settings);
            owner.Children.Add((IntPtr)boxViewer);
            return boxViewer;
        }

        /// <summary>
        /// Draws the page part inside (x, y, width, height) over the whole buffer and lists the
        /// page's non-visible layers. A cancel request ends the next draw; after Abort every draw
        /// ends as canceled.
        /// </summary>
        public ViewerResult Draw(VideoBufferII* buffer, double x, double y, double width, double height, List<int> nonVisibleLayers)
        {
            State s = S;
            if (s.Aborted || s.CancelRequested)
            {
                s.CancelRequested = false;
                return ViewerResult.ViewerCanceled;
            }
            if (VideoBufferII.BytesPerPixel(buffer->Format) == 0 || width <= 0 || height <= 0)
            {
                return ViewerResult.ViewerFailed;
            }
            IPageData* page = AnalysedDocument.Page((IDocumentData*)s.Owner.Document, s.PageIndex);
            AnalysedDocument.PageSize(page, out double pageWidth, out double pageHeight);
            for (int row = 0; row < buffer->Height; row++)
            {
                double pageY = y + (row + 0.5) * height / buffer->Height;
                for (int column = 0; column < buffer->Width; column++)
                {
                    double pageX = x + (column + 0.5) * width / buffer->Width;
                    bool onPage = pageX >= 0 && pageX < pageWidth && pageY >= 0 && pageY < pageHeight;
                    buffer->SetPixel(column, row, onPage ? 0xFFFFFFFFu : buffer->Background);
                }
            }
            AnalysedDocument.NonVisibleLayers(page, nonVisibleLayers);
            return ViewerResult.ViewerNoError;
        }

        public void Cancel()
        {
            S.CancelRequested = true;
        }

        public void Abort()
        {
            S.Aborted = true;
        }

        public IPreviewSettings* GetPreviewSettings()
        {
            return (IPreviewSettings*)S.Settings;
        }

        /// <summary>Takes over the given settings' values.</summary>
        public void SetPreviewSettings(IPreviewSettings* settings)
        {
            ((IPreviewSettings*)S.Settings)->CopyFrom(settings);
        }
    }

    /// <summary>What the renderer reads of an analysed document (the analysis stand-in's types).</summary>
    internal static unsafe class AnalysedDocument
    {
        public static uint PageCount(IDocumentData* document) => document->GetPageCount();

        public static IPageData* Page(IDocumentData* document, uint pageIndex) => document->GetPage(pageIndex);

        public static uint PageIndex(IPageData* page) => page->GetPageIndex();

        /// <summary>In points, as shown.</summary>
        public static void PageSize(IPageData* page, out double width, out double height)
        {
            width = page->GetWidth();
            height = page->GetHeight();
        }

        /// <summary>The indexes of the page's layers that are not drawn.</summary>
        public static void NonVisibleLayers(IPageData* page, List<int> layers)
        {
            for (int i = 0; i < page->GetNonVisibleLayers().Length; i++)
            {
                layers.Add(i);
            }
        }
    }
}

/// <summary>
/// A video buffer as the library hands it to the renderer: its size, pixel format, background and
/// pixel memory (rows of Stride bytes, top row first).
/// </summary>
public unsafe struct VideoBufferII
{
    public int Width;

    public int Height;

    public int Stride;

    public IVideoBuffer.PixelFormat Format;

    /// <summary>ARGB.</summary>
    public uint Background;

    public byte* Pixels;

    // Channel bytes in memory order for each pixel format: X is a padding byte (0xFF), Y grey.
    private static readonly string[] s_layouts = { "", "ARGB", "XRGB", "RGB", "BGRA", "BGRX", "BGR", "YA" };

    public static int BytesPerPixel(IVideoBuffer.PixelFormat format)
    {
        return s_layouts[(int)format].Length;
    }

    public static VideoBufferII* Create(int width, int height, IVideoBuffer.PixelFormat format, uint background)
    {
        VideoBufferII* buffer = (VideoBufferII*)Marshal.AllocHGlobal(sizeof(VideoBufferII));
        buffer->Width = width;
        buffer->Height = height;
        buffer->Stride = width * BytesPerPixel(format);
        buffer->Format = format;
        buffer->Background = background;
        int size = buffer->Stride * height;
        buffer->Pixels = (byte*)Marshal.AllocHGlobal(Math.Max(size, 1));
        for (int i = 0; i < size; i++)
        {
            buffer->Pixels[i] = 0;
        }
        return buffer;
    }

    public static void Destroy(VideoBufferII* buffer)
    {
        Marshal.FreeHGlobal((IntPtr)buffer->Pixels);
        Marshal.FreeHGlobal((IntPtr)buffer);
    }

    public void SetPixel(int x, int y, uint argb)
    {
        string layout = s_layouts[(int)Format];
        byte* pixel = Pixels + y * Stride + x * layout.Length;
        uint r = (argb >> 16) & 0xFF, g = (argb >> 8) & 0xFF, b = argb & 0xFF;
        for (int i = 0; i < layout.Length; i++)
        {
            switch (layout[i])
            {
                case 'A': pixel[i] = (byte)(argb >> 24); break;
                case 'R': pixel[i] = (byte)r; break;
                case 'G': pixel[i] = (byte)g; break;
                case 'B': pixel[i] = (byte)b; break;
                case 'Y': pixel[i] = (byte)((r * 299 + g * 587 + b * 114 + 500) / 1000); break;
                default: pixel[i] = 0xFF; break;
            }
        }
    }
}
