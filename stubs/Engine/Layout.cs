// Stands in for the native printing engine: the layout manager with its layout and nesting
// calculators. A plain layout engine: it places the links it is given, in order, row after row
// within each surface's size and margins, and opens a new surface from a template when one is full.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace LayoutManager_2_0
{
    /// <summary>A rectangle: top left corner and size.</summary>
    public struct Box
    {
        public double X, Y, Width, Height;

        public Box(double x, double y, double width, double height)
        {
            X = x; Y = y; Width = width; Height = height;
        }
    }

    /// <summary>Four sides; a side left null is not defined.</summary>
    public struct Margins
    {
        public double? Top, Bottom, Left, Right;
    }

    /// <summary>One link (a placed page). A null scale or rotation is not defined: the engine picks it.</summary>
    public sealed class Link
    {
        public int LinkId, SurfaceId, PageId, GroupId;
        public Box InputBox, BoundingBox, OutputMediaBox, OutputCropBox;
        public double? XScale, YScale;
        public bool XScaleLocked, YScaleLocked, RotationLocked, OutputMediaBoxCornerDefined;
        public Rotation.type? LinkRotation;
        public double FitToWidth, FitToHeight, PageWidth, PageHeight;
        public HorizontalAlignment CropToMediaBoxHAlign, LinkToSurfaceHAlign;
        public VerticalAlignment CropToMediaBoxVAlign, LinkToSurfaceVAlign;
        public Margins RequestedPageMargins, PageMargins, RequestedLinkToSurfaceMargins;
        public bool AvoidClipping, AvoidClippingAddsMinimumRequiredMargin, NestInSingleSurface;
        public Dictionary<string, string> Properties = new Dictionary<string, string>();
        public HashSet<string> LockedProperties = new HashSet<string>();

        internal Link Copy()
        {
            Link copy = (Link)MemberwiseClone();
            copy.Properties = new Dictionary<string, string>(Properties);
            copy.LockedProperties = new HashSet<string>(LockedProperties);
            return copy;
        }
    }

    public sealed class Surface
    {
        public int SurfaceId;
        public Box Box;
        public bool CornerDefined, CornerLocked, WidthDefined, WidthLocked, HeightDefined, HeightLocked, BoxDefined;
        public double? MinWidthOutputDevice, MaxWidthOutputDevice, MinHeightOutputDevice, MaxHeightOutputDevice;
        public string MediaType, MediaSource, Source;
        public bool MediaTypeDefined, MediaTypeLocked, MediaSourceDefined, MediaSourceLocked;
        public Margins Margins;
        public List<Link> Links = new List<Link>();

        internal Surface CopyWithoutLinks()
        {
            Surface copy = (Surface)MemberwiseClone();
            copy.Links = new List<Link>();
            return copy;
        }
    }

    /// <summary>The largest surface that may be opened, and its media (null: not defined).</summary>
    public sealed class SurfaceTemplate
    {
        public double MaximumWidth, MaximumHeight;
        public string MediaType, MediaSource, Source;
        public bool? MediaSourceProtected;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ILayoutManager
    {
        /// <summary>Width of the cut line; the calculators leave this gap between placed links.</summary>
        private const double DefaultCutlineWidth = 2.0;

        private double m_cutlineWidth;

        public static ILayoutManager* CreateInstance()
        {
            ILayoutManager* manager = (ILayoutManager*)Marshal.AllocHGlobal(sizeof(ILayoutManager));
            manager->m_cutlineWidth = DefaultCutlineWidth;
            return manager;
        }

        public double GetCutlineWidth()
        {
            return m_cutlineWidth;
        }

        public ILayoutCalculator* CreateLayoutCalculator()
        {
            ILayoutCalculator* calculator = (ILayoutCalculator*)Marshal.AllocHGlobal(sizeof(ILayoutCalculator));
            calculator->m_gap = m_cutlineWidth;
            return calculator;
        }

        public void DeleteLayoutCalculator(ILayoutCalculator* calculator)
        {
            Marshal.FreeHGlobal((IntPtr)calculator);
        }

        public INestingCalculator* CreateNestingCalculator()
        {
            INestingCalculator* calculator = (INestingCalculator*)Marshal.AllocHGlobal(sizeof(INestingCalculator));
            calculator->m_gap = m_cutlineWidth;
            return calculator;
        }

        public void Release()
        {
            fixed (ILayoutManager* self = &this)
            {
                Marshal.FreeHGlobal((IntPtr)self);
            }
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ILayoutCalculator
    {
        internal double m_gap;

        /// <summary>
        /// Places each input surface's own links on it, then the loose links after them; surfaces
        /// that are full continue on new surfaces opened from the templates.
        /// </summary>
        public List<Surface> Calculate(List<Link> links, List<Surface> surfaces, List<SurfaceTemplate> templates)
        {
            return new LayoutEngine(m_gap, templates).Run(surfaces, null, links);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct INestingCalculator
    {
        internal double m_gap;

        /// <summary>Nests the links, largest first, on surfaces opened from the base surface and the templates.</summary>
        public List<Surface> CalculateNesting(List<Link> links, Surface baseSurface, List<SurfaceTemplate> templates)
        {
            LayoutEngine engine = new LayoutEngine(m_gap, templates);
            return engine.Run(new List<Surface>(), baseSurface, links.OrderByDescending(engine.Area).ToList());
        }

        public List<Surface> CalculateLayout(List<Surface> surfaces, List<SurfaceTemplate> templates)
        {
            return new LayoutEngine(m_gap, templates).Run(surfaces, null, new List<Link>());
        }

        public void Release()
        {
            fixed (INestingCalculator* self = &this)
            {
                Marshal.FreeHGlobal((IntPtr)self);
            }
        }
    }

    /// <summary>Row-by-row placement of links on surfaces.</summary>
    internal sealed class LayoutEngine
    {
        private sealed class Sheet
        {
            public Surface Surface;
            public double X, Y, Row;
        }

        private readonly double m_gap;
        private readonly List<SurfaceTemplate> m_templates;
        private readonly List<Sheet> m_sheets = new List<Sheet>();
        private int m_lastId;

        internal LayoutEngine(double gap, List<SurfaceTemplate> templates)
        {
            m_gap = gap;
            m_templates = templates;
        }

        internal List<Surface> Run(List<Surface> inputs, Surface baseSurface, List<Link> links)
        {
            m_lastId = inputs.Select(s => s.SurfaceId).Concat(new[] { baseSurface?.SurfaceId ?? 0 }).Max();
            foreach (Surface input in inputs)
            {
                Sheet sheet = Open(input.CopyWithoutLinks(), null, input.WidthDefined && input.HeightDefined);
                foreach (Link link in input.Links)
                {
                    sheet = Place(link, sheet, input);
                }
            }
            Sheet last = m_sheets.LastOrDefault();
            foreach (Link link in links)
            {
                last = Place(link, last, last?.Surface ?? baseSurface ?? new Surface());
            }
            return m_sheets.Select(s => s.Surface).ToList();
        }

        internal double Area(Link link)
        {
            double[] size = Footprint(link, double.MaxValue, double.MaxValue, out _, out _, out _);
            return size[0] * size[1];
        }

        /// <summary>Places the link on the sheet, or on a new one when it does not fit; returns the sheet used.</summary>
        private Sheet Place(Link link, Sheet sheet, Surface pattern)
        {
            bool fits = sheet != null && Fits(link, sheet);
            SurfaceTemplate template = fits ? null
                : m_templates.FirstOrDefault(t => Fits(link, Area(pattern, t.MaximumWidth, t.MaximumHeight)));
            // A link that fits nowhere stays on an empty surface, clipped to its margins.
            if (sheet == null || (!fits && (sheet.Surface.Links.Count > 0 || template != null)))
            {
                template = template ?? m_templates.FirstOrDefault();
                if (template == null && !(pattern.WidthDefined && pattern.HeightDefined))
                {
                    // Nothing to open a surface from: the link is left out.
                    return sheet;
                }
                Surface surface = pattern.CopyWithoutLinks();
                surface.SurfaceId = ++m_lastId;
                sheet = Open(surface, template, true);
            }
            double[] area = Area(sheet.Surface, sheet.Surface.Box.Width, sheet.Surface.Box.Height);
            double[] size = Footprint(link, area[2], area[3], out Rotation.type rotation, out double sx, out double sy);
            if (sheet.X > 0 && sheet.X + size[0] > area[2])
            {
                sheet.X = 0;
                sheet.Y += sheet.Row + m_gap;
                sheet.Row = 0;
            }
            Margins m = link.RequestedPageMargins;
            Link placed = link.Copy();
            placed.SurfaceId = sheet.Surface.SurfaceId;
            placed.LinkRotation = rotation;
            placed.XScale = sx;
            placed.YScale = sy;
            placed.PageMargins = new Margins { Top = m.Top ?? 0, Bottom = m.Bottom ?? 0, Left = m.Left ?? 0, Right = m.Right ?? 0 };
            placed.BoundingBox = new Box(area[0] + sheet.X, area[1] + sheet.Y, size[0], size[1]);
            placed.OutputMediaBox = new Box(placed.BoundingBox.X + (m.Left ?? 0), placed.BoundingBox.Y + (m.Top ?? 0),
                size[0] - (m.Left ?? 0) - (m.Right ?? 0), size[1] - (m.Top ?? 0) - (m.Bottom ?? 0));
            placed.OutputMediaBoxCornerDefined = true;
            placed.OutputCropBox = Clip(placed.OutputMediaBox, area);
            sheet.Surface.Links.Add(placed);
            sheet.X += size[0] + m_gap;
            sheet.Row = Math.Max(sheet.Row, size[1]);
            return sheet;
        }

        /// <summary>Adds a surface; sizes it from the template, within the device limits, unless it is sized already.</summary>
        private Sheet Open(Surface surface, SurfaceTemplate template, bool sized)
        {
            template = template ?? (sized ? null : m_templates.FirstOrDefault());
            if (template != null)
            {
                surface.Box.Width = Math.Max(Math.Min(template.MaximumWidth, surface.MaxWidthOutputDevice ?? double.MaxValue), surface.MinWidthOutputDevice ?? 0);
                surface.Box.Height = Math.Max(Math.Min(template.MaximumHeight, surface.MaxHeightOutputDevice ?? double.MaxValue), surface.MinHeightOutputDevice ?? 0);
                surface.WidthDefined = surface.HeightDefined = true;
                if (template.MediaType != null) { surface.MediaType = template.MediaType; surface.MediaTypeDefined = true; }
                if (template.MediaSource != null) { surface.MediaSource = template.MediaSource; surface.MediaSourceDefined = true; }
            }
            Sheet sheet = new Sheet { Surface = surface };
            m_sheets.Add(sheet);
            return sheet;
        }

        /// <summary>The printable area inside the margins: left, top, width, height.</summary>
        private static double[] Area(Surface surface, double width, double height)
        {
            Margins m = surface.Margins;
            return new[] { m.Left ?? 0, m.Top ?? 0,
                Math.Max(0, width - (m.Left ?? 0) - (m.Right ?? 0)), Math.Max(0, height - (m.Top ?? 0) - (m.Bottom ?? 0)) };
        }

        private bool Fits(Link link, double[] area)
        {
            double[] size = Footprint(link, area[2], area[3], out _, out _, out _);
            return size[0] <= area[2] && size[1] <= area[3];
        }

        /// <summary>Whether the link fits in what is left of the sheet: the rest of its row, or a new row.</summary>
        private bool Fits(Link link, Sheet sheet)
        {
            double[] area = Area(sheet.Surface, sheet.Surface.Box.Width, sheet.Surface.Box.Height);
            double[] size = Footprint(link, area[2], area[3], out _, out _, out _);
            if (sheet.X == 0 || sheet.X + size[0] <= area[2])
            {
                return sheet.X + size[0] <= area[2] && sheet.Y + size[1] <= area[3];
            }
            return size[0] <= area[2] && sheet.Y + sheet.Row + m_gap + size[1] <= area[3];
        }

        /// <summary>
        /// The link's size on a surface with the given free area, page margins included. A defined
        /// scale and rotation are kept as given. Otherwise the scale is 1 (or what fits the link's
        /// fit-to size), shrunk to fit the area, and the link turns a quarter when only that fits.
        /// </summary>
        private static double[] Footprint(Link link, double width, double height, out Rotation.type rotation, out double sx, out double sy)
        {
            double pw = link.PageWidth > 0 ? link.PageWidth : link.InputBox.Width;
            double ph = link.PageHeight > 0 ? link.PageHeight : link.InputBox.Height;
            Margins m = link.RequestedPageMargins;
            double mw = (m.Left ?? 0) + (m.Right ?? 0), mh = (m.Top ?? 0) + (m.Bottom ?? 0);
            double fit = link.FitToWidth > 0 && link.FitToHeight > 0 && pw > 0 && ph > 0 ? Math.Min(link.FitToWidth / pw, link.FitToHeight / ph) : 1;
            sx = link.XScale ?? fit;
            sy = link.YScale ?? fit;
            bool upright = pw * sx + mw <= width && ph * sy + mh <= height;
            bool turned = ph * sy + mw <= width && pw * sx + mh <= height;
            rotation = link.LinkRotation ?? (!upright && turned ? Rotation.type.ROT_90 : Rotation.type.ROT_0);
            bool quarter = rotation == Rotation.type.ROT_90 || rotation == Rotation.type.ROT_270;
            double w = quarter ? ph * sy : pw * sx, h = quarter ? pw * sx : ph * sy;
            if (link.XScale == null && link.YScale == null && w > 0 && h > 0 && (w + mw > width || h + mh > height))
            {
                double k = Math.Max(0, Math.Min((width - mw) / w, (height - mh) / h));
                sx *= k; sy *= k; w *= k; h *= k;
            }
            return new[] { w + mw, h + mh };
        }

        private static Box Clip(Box box, double[] area)
        {
            double x = Math.Max(box.X, area[0]), y = Math.Max(box.Y, area[1]);
            double r = Math.Min(box.X + box.Width, area[0] + area[2]), b = Math.Min(box.Y + box.Height, area[1] + area[3]);
            return new Box(x, y, Math.Max(0, r - x), Math.Max(0, b - y));
        }
    }
}
