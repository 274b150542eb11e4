/*
 * Converts layout data in both directions between the managed link, surface and template types and
 * the native engine's values. On the way in, each value with an is-defined flag becomes a nullable
 * that is null when undefined, null entries are skipped, and each surface's links travel with it.
 * On the way out, a null becomes 0 with its defined flag false. Rotations and alignments go
 * through the six converters given to the constructor. Boxes and sizes go through ToUM and ToMN,
 * and ToMN turns a negative width or height into Rect.Empty or Size.Empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using UM = LayoutManager_2_0;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Copies links, surfaces and templates into the native layout engine's values and the placed
    /// result back into LinkMN and SurfaceMN objects. Each calculator hands it its own rotation and
    /// alignment Mapping converters, so their asserts keep naming their own file.
    /// </summary>
    internal sealed class LayoutConverter
    {
        /// <summary>
        /// One converter per direction for rotation, horizontal alignment and vertical alignment;
        /// LinkToUM uses the three to-UM ones and LinkToMN the three to-MN ones.
        /// </summary>
        private readonly Func<RotationMN, UM.Rotation.type> m_rotationToUM;
        private readonly Func<UM.Rotation.type, RotationMN> m_rotationToMN;
        private readonly Func<HorizontalAlignmentMN, UM.HorizontalAlignment> m_horizontalToUM;
        private readonly Func<UM.HorizontalAlignment, HorizontalAlignmentMN> m_horizontalToMN;
        private readonly Func<VerticalAlignmentMN, UM.VerticalAlignment> m_verticalToUM;
        private readonly Func<UM.VerticalAlignment, VerticalAlignmentMN> m_verticalToMN;

        /// <summary>
        /// Stores the six converters as given, to be used for every link this instance converts.
        /// </summary>
        internal LayoutConverter(Func<RotationMN, UM.Rotation.type> rotationToUM, Func<UM.Rotation.type, RotationMN> rotationToMN,
            Func<HorizontalAlignmentMN, UM.HorizontalAlignment> horizontalToUM, Func<UM.HorizontalAlignment, HorizontalAlignmentMN> horizontalToMN,
            Func<VerticalAlignmentMN, UM.VerticalAlignment> verticalToUM, Func<UM.VerticalAlignment, VerticalAlignmentMN> verticalToMN)
        {
            m_rotationToUM = rotationToUM;
            m_rotationToMN = rotationToMN;
            m_horizontalToUM = horizontalToUM;
            m_horizontalToMN = horizontalToMN;
            m_verticalToUM = verticalToUM;
            m_verticalToMN = verticalToMN;
        }

        #region Managed to unmanaged

        /// <summary>
        /// Null entries, which the calculators' batch Add methods store as they are, are left out.
        /// </summary>
        internal List<UM.Link> LinksToUM(IEnumerable<ILinkMN> linksMN)
        {
            // A new list on each call; the non-null links keep their order.
            List<UM.Link> links = new List<UM.Link>();
            foreach (ILinkMN linkMN in linksMN)
            {
                if (linkMN != null)
                {
                    links.Add(LinkToUM(linkMN));
                }
            }
            return links;
        }

        internal List<UM.Surface> SurfacesToUM(IEnumerable<ISurfaceMN> surfacesMN)
        {
            // Each surface brings its own links along through SurfaceToUM, which runs them through
            // LinksToUM, so null links inside a surface are dropped too.
            List<UM.Surface> surfaces = new List<UM.Surface>();
            foreach (ISurfaceMN surfaceMN in surfacesMN)
            {
                if (surfaceMN != null)
                {
                    surfaces.Add(SurfaceToUM(surfaceMN));
                }
            }
            return surfaces;
        }

        internal List<UM.SurfaceTemplate> TemplatesToUM(IEnumerable<ISurfaceTemplateMN> templatesMN)
        {
            // Only a template's maxima, media settings and source cross over; null templates are
            // skipped like null links.
            List<UM.SurfaceTemplate> templates = new List<UM.SurfaceTemplate>();
            foreach (ISurfaceTemplateMN t in templatesMN)
            {
                if (t != null)
                {
                    // An undefined media type or source goes over as null rather than whatever the
                    // getter returns, and MediaSourceProtected becomes a bool? so that undefined
                    // is null, not false.
                    templates.Add(new UM.SurfaceTemplate
                    {
                        MaximumWidth = t.MaximumWidth,
                        MaximumHeight = t.MaximumHeight,
                        MediaType = t.IsMediaTypeDefined() ? t.MediaType : null,
                        MediaSource = t.IsMediaSourceDefined() ? t.MediaSource : null,
                        MediaSourceProtected = t.IsMediaSourceProtectedDefined() ? t.MediaSourceProtected : (bool?)null,
                        Source = t.Source
                    });
                }
            }
            return templates;
        }

        /// <summary>
        /// Reads the native link's values through ILinkMN's getters, so any implementation can be
        /// converted. Alignments always pass through the converters, and the output media box goes
        /// over with a separate flag saying whether its corner is defined.
        /// </summary>
        internal UM.Link LinkToUM(ILinkMN l)
        {
            // Each optional number becomes a nullable through Defined. For example, a link with
            // XScaleFactor 1.5 but no x scale defined sends XScale null, while its XScaleLocked
            // flag goes over regardless. An undefined rotation sends null without calling the
            // rotation converter. PageMargins always carries four plain values, unlike the two
            // requested margin sets.
            UM.Link link = new UM.Link
            {
                LinkId = l.LinkId, SurfaceId = l.SurfaceId, PageId = l.PageId, GroupId = l.GroupId,
                InputBox = ToUM(l.InputBox), BoundingBox = ToUM(l.BoundingBox),
                OutputMediaBox = ToUM(l.GetOutputMediaBox()), OutputCropBox = ToUM(l.OutputCropBox),
                OutputMediaBoxCornerDefined = l.IsOutputMediaBoxTopLeftCornerDefined(),
                XScale = Defined(l.IsXScaleFactorDefined(), l.XScaleFactor), XScaleLocked = l.IsXScaleFactorLocked(),
                YScale = Defined(l.IsYScaleFactorDefined(), l.YScaleFactor), YScaleLocked = l.IsYScaleFactorLocked(),
                LinkRotation = l.IsRotationDefined() ? m_rotationToUM(l.RotationManaged) : (UM.Rotation.type?)null,
                RotationLocked = l.IsRotationLocked(),
                FitToWidth = l.FitToWidth, FitToHeight = l.FitToHeight, PageWidth = l.PageWidth, PageHeight = l.PageHeight,
                CropToMediaBoxHAlign = m_horizontalToUM(l.CropToMediaBoxHorizontalAlignment),
                CropToMediaBoxVAlign = m_verticalToUM(l.CropToMediaBoxVerticalAlignment),
                LinkToSurfaceHAlign = m_horizontalToUM(l.LinkToSurfaceHorizontalAlignment),
                LinkToSurfaceVAlign = m_verticalToUM(l.LinkToSurfaceVerticalAlignment),
                RequestedPageMargins = new UM.Margins
                {
                    Top = Defined(l.IsRequestedPageMarginTopDefined(), l.RequestedPageMarginTop),
                    Bottom = Defined(l.IsRequestedPageMarginBottomDefined(), l.RequestedPageMarginBottom),
                    Left = Defined(l.IsRequestedPageMarginLeftDefined(), l.RequestedPageMarginLeft),
                    Right = Defined(l.IsRequestedPageMarginRightDefined(), l.RequestedPageMarginRight)
                },
                PageMargins = new UM.Margins { Top = l.PageMarginTop, Bottom = l.PageMarginBottom, Left = l.PageMarginLeft, Right = l.PageMarginRight },
                RequestedLinkToSurfaceMargins = new UM.Margins
                {
                    Top = Defined(l.IsRequestedLinkToSurfaceMarginTopDefined(), l.RequestedLinkToSurfaceMarginTop),
                    Bottom = Defined(l.IsRequestedLinkToSurfaceMarginBottomDefined(), l.RequestedLinkToSurfaceMarginBottom),
                    Left = Defined(l.IsRequestedLinkToSurfaceMarginLeftDefined(), l.RequestedLinkToSurfaceMarginLeft),
                    Right = Defined(l.IsRequestedLinkToSurfaceMarginRightDefined(), l.RequestedLinkToSurfaceMarginRight)
                },
                AvoidClipping = l.AvoidClipping,
                AvoidClippingAddsMinimumRequiredMargin = l.AvoidClippingAddsMinimumRequiredMargin,
                NestInSingleSurface = l.NestInSingleSurface
            };
            // ILinkMN offers no way to list its keys, so only LinkMN's own store travels along.
            LinkMN linkMN = l as LinkMN;
            if (linkMN != null)
            {
                // Copied, so later changes to the LinkMN's properties or locked set don't reach
                // the native link.
                link.Properties = new Dictionary<string, string>(linkMN.m_properties);
                link.LockedProperties = new HashSet<string>(linkMN.m_lockedProperties);
            }
            return link;
        }

        /// <summary>
        /// Unlike templates, MediaType and MediaSource are sent whatever their defined flags, which
        /// go alongside them. The four margins always go over as values and are never null.
        /// </summary>
        internal UM.Surface SurfaceToUM(ISurfaceMN s)
        {
            return new UM.Surface
            {
                SurfaceId = s.SurfaceId, Box = ToUM(s.Box), BoxDefined = s.IsBoxDefined(),
                CornerDefined = s.IsTopLeftCornerDefined(), CornerLocked = s.IsTopLeftCornerLocked(),
                WidthDefined = s.IsWidthDefined(), WidthLocked = s.IsWidthLocked(),
                HeightDefined = s.IsHeightDefined(), HeightLocked = s.IsHeightLocked(),
                MinWidthOutputDevice = Defined(s.IsMinWidthOutputDeviceDefined(), s.MinWidthOutputDevice),
                MaxWidthOutputDevice = Defined(s.IsMaxWidthOutputDeviceDefined(), s.MaxWidthOutputDevice),
                MinHeightOutputDevice = Defined(s.IsMinHeightOutputDeviceDefined(), s.MinHeightOutputDevice),
                MaxHeightOutputDevice = Defined(s.IsMaxHeightOutputDeviceDefined(), s.MaxHeightOutputDevice),
                MediaType = s.MediaType, MediaTypeDefined = s.IsMediaTypeDefined(), MediaTypeLocked = s.IsMediaTypeLocked(),
                MediaSource = s.MediaSource, MediaSourceDefined = s.IsMediaSourceDefined(), MediaSourceLocked = s.IsMediaSourceLocked(),
                Margins = new UM.Margins { Top = s.TopMargin, Bottom = s.BottomMargin, Left = s.LeftMargin, Right = s.RightMargin },
                Source = s.Source,
                Links = LinksToUM(s.InputLinks)
            };
        }

        #endregion

        #region Unmanaged to managed

        /// <summary>
        /// Builds each SurfaceMN by writing its fields directly, in the native list's order, and
        /// converts its links with LinkToMN.
        /// </summary>
        internal Collection<ISurfaceMN> SurfacesToMN(List<UM.Surface> surfaces)
        {
            Collection<ISurfaceMN> surfacesMN = new Collection<ISurfaceMN>();
            foreach (UM.Surface s in surfaces)
            {
                SurfaceMN surfaceMN = new SurfaceMN();
                surfaceMN.m_surfaceID = s.SurfaceId;
                surfaceMN.m_box = ToMN(s.Box);
                surfaceMN.m_isBoxDefined = s.BoxDefined;
                surfaceMN.m_isTopLeftCornerDefined = s.CornerDefined;
                surfaceMN.m_isTopLeftCornerLocked = s.CornerLocked;
                surfaceMN.m_isBoxWidthDefined = s.WidthDefined;
                surfaceMN.m_isBoxWidthLocked = s.WidthLocked;
                surfaceMN.m_isBoxHeightDefined = s.HeightDefined;
                surfaceMN.m_isBoxHeightLocked = s.HeightLocked;
                // A null output-device limit comes back as 0 with its defined flag false; a limit
                // of 420 comes back as 420 with the flag true.
                surfaceMN.m_minWidthOutputDevice = s.MinWidthOutputDevice ?? 0;
                surfaceMN.m_isMinWidthOutputDeviceDefined = s.MinWidthOutputDevice.HasValue;
                surfaceMN.m_maxWidthOutputDevice = s.MaxWidthOutputDevice ?? 0;
                surfaceMN.m_isMaxWidthOutputDeviceDefined = s.MaxWidthOutputDevice.HasValue;
                surfaceMN.m_minHeightOutputDevice = s.MinHeightOutputDevice ?? 0;
                surfaceMN.m_isMinHeightOutputDeviceDefined = s.MinHeightOutputDevice.HasValue;
                surfaceMN.m_maxHeightOutputDevice = s.MaxHeightOutputDevice ?? 0;
                surfaceMN.m_isMaxHeightOutputDeviceDefined = s.MaxHeightOutputDevice.HasValue;
                // Media type and source keep their own defined and locked flags from the native
                // side rather than being derived from null.
                surfaceMN.m_mediaType = s.MediaType;
                surfaceMN.m_isMediaTypeDefined = s.MediaTypeDefined;
                surfaceMN.m_isMediaTypeLocked = s.MediaTypeLocked;
                surfaceMN.m_mediaSource = s.MediaSource;
                surfaceMN.m_isMediaSourceDefined = s.MediaSourceDefined;
                surfaceMN.m_isMediaSourceLocked = s.MediaSourceLocked;
                // Margins are nullable on the native side; here null becomes 0, and no defined
                // flag is kept for them.
                surfaceMN.m_topMargin = s.Margins.Top ?? 0;
                surfaceMN.m_bottomMargin = s.Margins.Bottom ?? 0;
                surfaceMN.m_leftMargin = s.Margins.Left ?? 0;
                surfaceMN.m_rightMargin = s.Margins.Right ?? 0;
                surfaceMN.m_source = s.Source;
                foreach (UM.Link link in s.Links)
                {
                    // Each converted link is appended to the new surface's link list, in native
                    // order.
                    surfaceMN.m_links.Add(LinkToMN(link));
                }
                surfacesMN.Add(surfaceMN);
            }
            return surfacesMN;
        }

        /// <summary>
        /// Mirrors LinkToUM: each nullable comes back as its value, or as 0 with its defined flag
        /// false.
        /// </summary>
        internal LinkMN LinkToMN(UM.Link l)
        {
            LinkMN linkMN = new LinkMN();
            linkMN.m_linkID = l.LinkId;
            linkMN.m_surfaceID = l.SurfaceId;
            linkMN.m_pageID = l.PageId;
            linkMN.m_groupID = l.GroupId;
            linkMN.m_inputBox = ToMN(l.InputBox);
            linkMN.m_boundingBox = ToMN(l.BoundingBox);
            linkMN.m_outputMediaBox = ToMN(l.OutputMediaBox);
            linkMN.m_outputCropBox = ToMN(l.OutputCropBox);
            linkMN.m_isOutputMediaBoxTopLeftCornerDefined = l.OutputMediaBoxCornerDefined;
            linkMN.m_XScaleFactor = l.XScale ?? 0;
            linkMN.m_isXScaleFactorDefined = l.XScale.HasValue;
            linkMN.m_isXScaleFactorLocked = l.XScaleLocked;
            linkMN.m_YScaleFactor = l.YScale ?? 0;
            linkMN.m_isYScaleFactorDefined = l.YScale.HasValue;
            linkMN.m_isYScaleFactorLocked = l.YScaleLocked;
            // An undefined rotation comes back as Rot0 with its defined flag false, so Rot0 alone
            // does not show that a rotation was set.
            linkMN.m_rotation = l.LinkRotation.HasValue ? m_rotationToMN(l.LinkRotation.Value) : RotationMN.Rot0;
            linkMN.m_isRotationDefined = l.LinkRotation.HasValue;
            linkMN.m_isRotationLocked = l.RotationLocked;
            // A size with either side negative comes back as Size.Empty; a fit of 100 by -1
            // becomes Size.Empty, and the 100 is lost.
            linkMN.m_fitToSize = ToMN(l.FitToWidth, l.FitToHeight);
            linkMN.m_pageSize = ToMN(l.PageWidth, l.PageHeight);
            linkMN.m_cropToMediaBoxHorizontalAlignment = m_horizontalToMN(l.CropToMediaBoxHAlign);
            linkMN.m_cropToMediaBoxVerticalAlignment = m_verticalToMN(l.CropToMediaBoxVAlign);
            linkMN.m_linkToSurfaceHorizontalAlignment = m_horizontalToMN(l.LinkToSurfaceHAlign);
            linkMN.m_linkToSurfaceVerticalAlignment = m_verticalToMN(l.LinkToSurfaceVAlign);
            // One local is reused for the three margin sets in turn; only the two requested sets
            // keep defined flags.
            UM.Margins m = l.RequestedPageMargins;
            linkMN.m_requestedPageMarginTop = m.Top ?? 0;
            linkMN.m_isRequestedPageMarginTopDefined = m.Top.HasValue;
            linkMN.m_requestedPageMarginBottom = m.Bottom ?? 0;
            linkMN.m_isRequestedPageMarginBottomDefined = m.Bottom.HasValue;
            linkMN.m_requestedPageMarginLeft = m.Left ?? 0;
            linkMN.m_isRequestedPageMarginLeftDefined = m.Left.HasValue;
            linkMN.m_requestedPageMarginRight = m.Right ?? 0;
            linkMN.m_isRequestedPageMarginRightDefined = m.Right.HasValue;
            // Page margins have no defined flags, so a null here cannot be told apart from 0
            // afterwards.
            m = l.PageMargins;
            linkMN.m_pageMarginTop = m.Top ?? 0;
            linkMN.m_pageMarginBottom = m.Bottom ?? 0;
            linkMN.m_pageMarginLeft = m.Left ?? 0;
            linkMN.m_pageMarginRight = m.Right ?? 0;
            m = l.RequestedLinkToSurfaceMargins;
            linkMN.m_requestedLinkToSurfaceMarginTop = m.Top ?? 0;
            linkMN.m_isRequestedLinkToSurfaceMarginTopDefined = m.Top.HasValue;
            linkMN.m_requestedLinkToSurfaceMarginBottom = m.Bottom ?? 0;
            linkMN.m_isRequestedLinkToSurfaceMarginBottomDefined = m.Bottom.HasValue;
            linkMN.m_requestedLinkToSurfaceMarginLeft = m.Left ?? 0;
            linkMN.m_isRequestedLinkToSurfaceMarginLeftDefined = m.Left.HasValue;
            linkMN.m_requestedLinkToSurfaceMarginRight = m.Right ?? 0;
            linkMN.m_isRequestedLinkToSurfaceMarginRightDefined = m.Right.HasValue;
            linkMN.m_avoidClipping = l.AvoidClipping;
            linkMN.m_avoidClippingAddsMinimumRequiredMargin = l.AvoidClippingAddsMinimumRequiredMargin;
            linkMN.m_nestInSingleSurface = l.NestInSingleSurface;
            // Copied, so the new LinkMN does not share its collections with the native link.
            linkMN.m_properties = new Dictionary<string, string>(l.Properties);
            linkMN.m_lockedProperties = new HashSet<string>(l.LockedProperties);
            return linkMN;
        }

        #endregion

        /// <summary>
        /// Defined(true, 2.5) gives 2.5 and Defined(false, 2.5) gives null, so an undefined field's
        /// value is dropped.
        /// </summary>
        private static double? Defined(bool isDefined, double value)
        {
            return isDefined ? value : (double?)null;
        }

        /// <summary>Rect.Empty (infinite corner, negative size) goes over as it is.</summary>
        private static UM.Box ToUM(Rect rect)
        {
            // Corner and size are copied unchanged, and ToMN then turns Rect.Empty's negative size
            // back into Rect.Empty.
            return new UM.Box(rect.X, rect.Y, rect.Width, rect.Height);
        }

        private static Rect ToMN(UM.Box box)
        {
            // Either side negative gives Rect.Empty: a box at 10, 10 that is 50 wide and -1 high
            // comes back empty, losing its corner and width. A zero width or height still gives a
            // real Rect.
            return box.Width < 0 || box.Height < 0 ? Rect.Empty : new Rect(box.X, box.Y, box.Width, box.Height);
        }

        private static Size ToMN(double width, double height)
        {
            // The same rule applies to sizes: 0 by 0 is a real size, while any negative side gives
            // Size.Empty.
            return width < 0 || height < 0 ? Size.Empty : new Size(width, height);
        }
    }
}
