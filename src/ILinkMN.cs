/*
 * Declares one layout link. It holds its ids, its input and bounding boxes, its scale and
 * rotation, its output media and crop boxes, its fit-to and page sizes, two sets of alignments and
 * margins, and its clipping and nesting flags. Most values are typed properties, and a
 * string-keyed property API sits alongside them. Requested margins, for the page and for
 * link-to-surface, each carry an IsDefined check, while the plain PageMargin values have none.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace IXVEVO.Interop
{
    public interface ILinkMN : IDisposable
    {
        /// <summary>
        /// The four ids are plain settable ints with no defined or lock checks.
        /// </summary>
        int LinkId { get; set; }

        int SurfaceId { get; set; }

        int PageId { get; set; }

        int GroupId { get; set; }

        Rect InputBox { get; set; }

        Rect BoundingBox { get; set; }

        /// <summary>
        /// Each scale axis and the rotation has its own Defined check and its own Lock and IsLocked
        /// pair, so one axis can be locked while the other stays free.
        /// </summary>
        double XScaleFactor { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsXScaleFactorDefined();

        void LockXScaleFactor();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsXScaleFactorLocked();

        double YScaleFactor { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsYScaleFactorDefined();

        void LockYScaleFactor();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsYScaleFactorLocked();

        RotationMN RotationManaged { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRotationDefined();

        void LockRotation();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRotationLocked();

        Point OutputMediaBoxTopLeftCorner { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsOutputMediaBoxTopLeftCornerDefined();

        /// <summary>
        /// The media box is written only as a whole Rect through SetOutputMediaBox. It is read
        /// through GetOutputMediaBox or through the separate width and height getters, and its
        /// top-left corner also has its own property.
        /// </summary>
        double GetOutputMediaBoxWidth();

        double GetOutputMediaBoxHeight();

        Rect GetOutputMediaBox();

        void SetOutputMediaBox(Rect outputMediaBox);

        /// <summary>
        /// The crop box can be set as a whole Rect or moved by its top-left corner, while its width
        /// and height can only be read.
        /// </summary>
        Point OutputCropBoxTopLeftCorner { get; set; }

        double OutputCropBoxWidth { get; }

        double OutputCropBoxHeight { get; }

        Rect OutputCropBox { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsPropertyLocked(string keyMN);

        double FitToWidth { get; set; }

        double FitToHeight { get; set; }

        Size FitToSize { get; set; }

        double PageWidth { get; set; }

        double PageHeight { get; set; }

        Size PageSize { get; set; }

        HorizontalAlignmentMN CropToMediaBoxHorizontalAlignment { get; set; }

        VerticalAlignmentMN CropToMediaBoxVerticalAlignment { get; set; }

        double RequestedPageMarginTop { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRequestedPageMarginTopDefined();

        double RequestedPageMarginBottom { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRequestedPageMarginBottomDefined();

        double RequestedPageMarginLeft { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRequestedPageMarginLeftDefined();

        double RequestedPageMarginRight { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRequestedPageMarginRightDefined();

        double PageMarginTop { get; set; }

        double PageMarginBottom { get; set; }

        double PageMarginLeft { get; set; }

        double PageMarginRight { get; set; }

        HorizontalAlignmentMN LinkToSurfaceHorizontalAlignment { get; set; }

        VerticalAlignmentMN LinkToSurfaceVerticalAlignment { get; set; }

        double RequestedLinkToSurfaceMarginTop { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRequestedLinkToSurfaceMarginTopDefined();

        double RequestedLinkToSurfaceMarginBottom { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRequestedLinkToSurfaceMarginBottomDefined();

        double RequestedLinkToSurfaceMarginLeft { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRequestedLinkToSurfaceMarginLeftDefined();

        double RequestedLinkToSurfaceMarginRight { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRequestedLinkToSurfaceMarginRightDefined();

        /// <summary>
        /// For these bool properties, both the getter's return and the setter's parameter are
        /// marshalled as one byte, so the value crosses as a single byte in each direction.
        /// </summary>
        bool AvoidClipping
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool AvoidClippingAddsMinimumRequiredMargin
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool NestInSingleSurface
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// String-keyed access: SetProperty and GetPropertyAsString pass values as strings, and
        /// IsPropertyDefined, LockProperty and IsPropertyLocked provide the keyed defined and lock
        /// checks.
        /// </summary>
        void SetProperty(string keyMN, string valueMN);

        string GetPropertyAsString(string keyMN);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsPropertyDefined(string keyMN);

        void LockProperty(string keyMN);
    }
}
