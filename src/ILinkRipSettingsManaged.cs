/*
 * Declares the managed view of a native link RIP settings object, which is attached with
 * AssignLinkRipSettingsUM and read back with RetrieveLinkRipSettingsUM. Each setting comes as a
 * Set method that returns a SettingResult, a Get method, and an IsXDefined check. Together they
 * cover the contents box, rotation, scale and shift, the output box, overprint preview, the colour
 * options and the watermark rotation.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace IXVEVO.Interop
{
    public interface ILinkRipSettingsManaged : IDisposable
    {
        unsafe JobTicket.ILinkRipSettings* RetrieveLinkRipSettingsUM();

        unsafe void AssignLinkRipSettingsUM(JobTicket.ILinkRipSettings* linkRipSettingsUM);

        SettingResult SetContentsBox(Rect contentsBoxMN);

        Rect GetContentsBox();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsContentsBoxDefined();

        SettingResult SetContentsRotation(Rotation rotationMN);

        Rotation GetContentsRotation();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsContentsRotationDefined();

        /// <summary>
        /// Length and width scale factors are set and checked separately, so one can be defined
        /// without the other.
        /// </summary>
        SettingResult SetContentsScaleFactorLength(double contentsScaleFactorLengthMN);

        double GetContentsScaleFactorLength();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsContentsScaleFactorLengthDefined();

        SettingResult SetContentsScaleFactorWidth(double contentsScaleFactorWidthMN);

        double GetContentsScaleFactorWidth();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsContentsScaleFactorWidthDefined();

        SettingResult SetOutputBox(Rect outputBoxMN);

        Rect GetOutputBox();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsOutputBoxDefined();

        SettingResult SetContentsShift(Vector contentsShiftMN);

        Vector GetContentsShift();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsContentsShiftDefined();

        /// <summary>
        /// This setting takes BooleanPlusDefault rather than a plain bool, unlike the other on/off
        /// settings here, so it needs no U1 marshalling.
        /// </summary>
        SettingResult SetEnableOverprintPreview(BooleanPlusDefault enableOverprintPreviewMN);

        BooleanPlusDefault GetEnableOverprintPreview();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsEnableOverprintPreviewDefined();

        SettingResult SetPantoneEmulation([MarshalAs(UnmanagedType.U1)] bool pantoneEmulation);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPantoneEmulation();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsPantoneEmulationDefined();

        SettingResult SetPreserveOutputIntent([MarshalAs(UnmanagedType.U1)] bool preserveOutputIntent);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPreserveOutputIntent();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsPreserveOutputIntentDefined();

        SettingResult SetRenderIntent(RenderIntent renderIntentMN);

        RenderIntent GetRenderIntent();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRenderIntentDefined();

        SettingResult SetSourceColorManagement([MarshalAs(UnmanagedType.U1)] bool sourceColorManagement);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSourceColorManagement();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsSourceColorManagementDefined();

        /// <summary>
        /// Watermark rotation is a free double, whereas contents rotation uses the Rotation type.
        /// </summary>
        SettingResult SetWatermarkRotation(double rotation);

        double GetWatermarkRotation();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsWatermarkRotationDefined();
    }
}
