/*
 * Converts job ticket values between the managed enums of the public API and the native ticket
 * enums, and turns the native outcome of a setting write into a SettingResult. Most conversions
 * are a static switch that starts from a fallback value and overwrites it for each listed member.
 * Their default branch logs an "ASSERT" entry through Logger and fails a Trace.Assert, then
 * returns the fallback unchanged. Many settings have two overloads, one per direction, whose cases
 * mirror each other so a written value reads back the same. Print alerts become a native bit mask,
 * rectangles become a tuple, and an instance holds no state.
 */
using System;
using System.Diagnostics;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Maps job ticket settings between managed enums and the native job ticket values
    /// </summary>
    public class TicketSettings : IDisposable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal TicketSettings()
        {
        }

        /// <summary>
        /// Releases the resources held by this object
        /// </summary>
        private void ReleaseResources()
        {
        }

        /// <summary>
        /// Method for checking result of the setting method
        /// </summary>
        /// <param name="result">Umdword returned by the setting method</param>
        /// <returns>The SettingResult corresponding to the one given in parameter</returns>
        static internal SettingResult CheckResultSettings(JobTicket.ITicketSettings.SetResult.type result)
        {
            // Because the result starts as Ok, an unlisted native result still returns Ok after
            // the assert in the default branch, since that branch never assigns settingResult.
            SettingResult settingResult = SettingResult.Ok;
            // The default branch is listed first, but C# matches case labels by value. It runs
            // only when no other label matches, so case order has no effect here or in any switch
            // below.
            switch(result)
            {
                // Each listed case assigns its own result, so reaching this branch means the
                // native code is none of the four known ones.
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value: result of a setting";
                        // The entry is logged under the "ASSERT" tag before asserting, so a log
                        // record exists whatever the trace listeners do with the assertion.
                        Logger.Log("ASSERT", msg);
                        // Trace.Assert with false always fails and hands msg to the configured
                        // trace listeners. Once they return, break leaves the switch and the
                        // initial value is returned.
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // KEY_NOT_FOUND and VALUE_INVALID map to different results, WrongKey and
                // WrongValue. A caller can therefore tell an unknown key from a rejected value.
                case JobTicket.ITicketSettings.SetResult.type.KEY_NOT_FOUND:
                    settingResult = SettingResult.WrongKey;
                    break;
                case JobTicket.ITicketSettings.SetResult.type.VALUE_INVALID:
                    settingResult = SettingResult.WrongValue;
                    break;
                case JobTicket.ITicketSettings.SetResult.type.PASSED:
                    settingResult = SettingResult.Ok;
                    break;
                // NO_CHANGE is reported as its own NoChange result rather than being merged into
                // Ok.
                case JobTicket.ITicketSettings.SetResult.type.NO_CHANGE:
                    settingResult = SettingResult.NoChange;
                    break;
            }

            return settingResult;
        }

        static internal JobTicket.ITicketSettings.RenderingResolution.type MappingRenderingResolution(RenderingResolution renderResolution)
        {
            // The fallback for an unlisted managed resolution is _300DPI. Each listed member maps
            // to the native value of the same number; for example, Res150 becomes _150DPI.
            JobTicket.ITicketSettings.RenderingResolution.type renderingResolutionUM = JobTicket.ITicketSettings.RenderingResolution.type._300DPI;

            switch (renderResolution)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Rendering resolution setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // The cases are not in numeric order, but only label values matter. Res600
                // resolves to _600DPI wherever its case sits.
                case RenderingResolution.Res600:
                    renderingResolutionUM = JobTicket.ITicketSettings.RenderingResolution.type._600DPI;
                    break;
                case RenderingResolution.Res1200:
                    renderingResolutionUM = JobTicket.ITicketSettings.RenderingResolution.type._1200DPI;
                    break;
                case RenderingResolution.Res150:
                    renderingResolutionUM = JobTicket.ITicketSettings.RenderingResolution.type._150DPI;
                    break;
                case RenderingResolution.Res200:
                    renderingResolutionUM = JobTicket.ITicketSettings.RenderingResolution.type._200DPI;
                    break;
                case RenderingResolution.Res300:
                    renderingResolutionUM = JobTicket.ITicketSettings.RenderingResolution.type._300DPI;
                    break;
                case RenderingResolution.Res400:
                    renderingResolutionUM = JobTicket.ITicketSettings.RenderingResolution.type._400DPI;
                    break;
            }

            // The method returns either the matched native value or the _300DPI fallback; it
            // throws nothing of its own for unknown input.
            return renderingResolutionUM;
        }

        static internal JobTicket.ITicketSettings.Rotation.type MappingRotation(Rotation rotationMN)
        {
            // The fallback _0 is also the value of the Rot0 case. An unknown managed rotation and
            // Rot0 therefore produce the same native value and differ only by the assert.
            JobTicket.ITicketSettings.Rotation.type rotationUM = JobTicket.ITicketSettings.Rotation.type._0;

            switch (rotationMN)
            {
                default:
                    {
                        string inFileName = "jobprocessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Content Rotation setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // The four managed quarter turns each map to the native value of the same angle.
                case Rotation.Rot0:
                    rotationUM = JobTicket.ITicketSettings.Rotation.type._0;
                    break;
                case Rotation.Rot90:
                    rotationUM = JobTicket.ITicketSettings.Rotation.type._90;
                    break;
                case Rotation.Rot180:
                    rotationUM = JobTicket.ITicketSettings.Rotation.type._180;
                    break;
                case Rotation.Rot270:
                    rotationUM = JobTicket.ITicketSettings.Rotation.type._270;
                    break;
            }

            return rotationUM;
        }

        static internal PrintQuality MappingPrintQuality(JobTicket.ITicketSettings.PrintQuality.type printQualityUM)
        {
            // This overload reads the native quality. FAST, NORMAL and BEST become Fast, Normal
            // and Best; anything else asserts and returns Normal.
            PrintQuality printQuality = PrintQuality.Normal;

            switch (printQualityUM)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Print Quality UM setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                case JobTicket.ITicketSettings.PrintQuality.type.FAST:
                    printQuality = PrintQuality.Fast;
                    break;
                case JobTicket.ITicketSettings.PrintQuality.type.NORMAL:
                    printQuality = PrintQuality.Normal;
                    break;
                case JobTicket.ITicketSettings.PrintQuality.type.BEST:
                    printQuality = PrintQuality.Best;
                    break;
            }

            return printQuality;
        }

        static internal JobTicket.ITicketSettings.PrintQuality.type MappingPrintQuality(PrintQuality printQualityMN)
        {
            // Here the fallback is the native enum's zero value, written as the literal 0, which
            // C# converts implicitly to any enum type. An unlisted managed quality therefore
            // returns that zero value rather than NORMAL.
            JobTicket.ITicketSettings.PrintQuality.type printQualityUM = 0;

            switch (printQualityMN)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Print Quality setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // The cases mirror the native-to-managed overload one for one, so Best written
                // through this method and read through the other comes back as Best.
                case PrintQuality.Fast:
                    printQualityUM = JobTicket.ITicketSettings.PrintQuality.type.FAST;
                    break;
                case PrintQuality.Normal:
                    printQualityUM = JobTicket.ITicketSettings.PrintQuality.type.NORMAL;
                    break;
                case PrintQuality.Best:
                    printQualityUM = JobTicket.ITicketSettings.PrintQuality.type.BEST;
                    break;
            }

            return printQualityUM;
        }

        static internal RenderMode MappingRenderMode(JobTicket.ITicketSettings.RenderMode.type renderModeUM)
        {
            // Native COLOR, GRAYSCALE, TRUEGRAY and BLACKANDWHITE map one to one onto Color,
            // Grayscale, TrueGrayscale and BlackAndWhite. An unlisted native value asserts and
            // yields Color.
            RenderMode renderMode = RenderMode.Color;

            switch (renderModeUM)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Render Mode setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                case JobTicket.ITicketSettings.RenderMode.type.COLOR:
                    renderMode = RenderMode.Color;
                    break;
                case JobTicket.ITicketSettings.RenderMode.type.GRAYSCALE:
                    renderMode = RenderMode.Grayscale;
                    break;
                case JobTicket.ITicketSettings.RenderMode.type.TRUEGRAY:
                    renderMode = RenderMode.TrueGrayscale;
                    break;
                case JobTicket.ITicketSettings.RenderMode.type.BLACKANDWHITE:
                    renderMode = RenderMode.BlackAndWhite;
                    break;
            }

            return renderMode;
        }

        static internal JobTicket.ITicketSettings.RenderMode.type MappingRenderMode(RenderMode renderModeMN)
        {
            // As with print quality, the fallback is the native zero value, not COLOR.
            JobTicket.ITicketSettings.RenderMode.type renderModeUM = 0;

            switch (renderModeMN)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Render Mode setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // None falls through to the Color case. It is written as COLOR and reads back
                // through the other overload as Color, not None.
                case RenderMode.None:
                case RenderMode.Color:
                    renderModeUM = JobTicket.ITicketSettings.RenderMode.type.COLOR;
                    break;
                case RenderMode.Grayscale:
                    renderModeUM = JobTicket.ITicketSettings.RenderMode.type.GRAYSCALE;
                    break;
                case RenderMode.TrueGrayscale:
                    renderModeUM = JobTicket.ITicketSettings.RenderMode.type.TRUEGRAY;
                    break;
                case RenderMode.BlackAndWhite:
                    renderModeUM = JobTicket.ITicketSettings.RenderMode.type.BLACKANDWHITE;
                    break;
            }

            return renderModeUM;

        }

        static internal RasterizationMode MappingRasterizationMode(JobTicket.ITicketSettings.RasterizationMode.type
                rasterizationModeUM)
        {
            // This is the reverse direction of the rasterization mapping. An unknown native value
            // asserts and yields RasterizationAutomatic.
            RasterizationMode rasterizationMode = RasterizationMode.RasterizationAutomatic;

            switch (rasterizationModeUM)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Rasterization Mode setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // Native DISABLED, AUTOMATIC, SELECTIVE and FORCED map one to one onto the managed
                // Rasterization members.
                case JobTicket.ITicketSettings.RasterizationMode.type.DISABLED:
                    rasterizationMode = RasterizationMode.RasterizationDisabled;
                    break;
                case JobTicket.ITicketSettings.RasterizationMode.type.AUTOMATIC:
                    rasterizationMode = RasterizationMode.RasterizationAutomatic;
                    break;
                case JobTicket.ITicketSettings.RasterizationMode.type.SELECTIVE:
                    rasterizationMode = RasterizationMode.RasterizationSelective;
                    break;
                case JobTicket.ITicketSettings.RasterizationMode.type.FORCED:
                    rasterizationMode = RasterizationMode.RasterizationForced;
                    break;
            }

            return rasterizationMode;
        }

        static internal JobTicket.ITicketSettings.RasterizationMode.type MappingRasterizationMode(RasterizationMode rasterizationModeMN)
        {
            // The fallback AUTOMATIC equals the value chosen for None and RasterizationAutomatic.
            // An unlisted member differs from them only by the assert.
            JobTicket.ITicketSettings.RasterizationMode.type rasterizationModeUM = JobTicket.ITicketSettings.RasterizationMode.type.AUTOMATIC;

            switch (rasterizationModeMN)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Rasterization Mode setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                case RasterizationMode.RasterizationDisabled:
                    rasterizationModeUM = JobTicket.ITicketSettings.RasterizationMode.type.DISABLED;
                    break;
                // Like RenderMode.None, RasterizationMode.None folds into the automatic case, so
                // after a round trip it reads back as RasterizationAutomatic.
                case RasterizationMode.None:
                case RasterizationMode.RasterizationAutomatic:
                    rasterizationModeUM = JobTicket.ITicketSettings.RasterizationMode.type.AUTOMATIC;
                    break;
                case RasterizationMode.RasterizationSelective:
                    rasterizationModeUM = JobTicket.ITicketSettings.RasterizationMode.type.SELECTIVE;
                    break;
                case RasterizationMode.RasterizationForced:
                    rasterizationModeUM = JobTicket.ITicketSettings.RasterizationMode.type.FORCED;
                    break;
            }

            return rasterizationModeUM;
        }

        static internal JobTicket.ITicketSettings.MediaSource.type MappingMediaSource(MediaSource mediaSourceMN)
        {
            // The fallback is ROLL_1. The six numbered rolls, the generic Roll, ManualFeed and
            // Auto each get their own native value, nine in all.
            JobTicket.ITicketSettings.MediaSource.type mediaSourceUM = JobTicket.ITicketSettings.MediaSource.type.ROLL_1;

            switch (mediaSourceMN)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Media Source setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // ManualFeed is listed before the roll cases, which has no effect on matching.
                case MediaSource.ManualFeed:
                    mediaSourceUM = JobTicket.ITicketSettings.MediaSource.type.MANUAL_FEED;
                    break;
                case MediaSource.Roll1:
                    mediaSourceUM = JobTicket.ITicketSettings.MediaSource.type.ROLL_1;
                    break;
                case MediaSource.Roll2:
                    mediaSourceUM = JobTicket.ITicketSettings.MediaSource.type.ROLL_2;
                    break;
                case MediaSource.Roll3:
                    mediaSourceUM = JobTicket.ITicketSettings.MediaSource.type.ROLL_3;
                    break;
                case MediaSource.Roll4:
                    mediaSourceUM = JobTicket.ITicketSettings.MediaSource.type.ROLL_4;
                    break;
                case MediaSource.Roll5:
                    mediaSourceUM = JobTicket.ITicketSettings.MediaSource.type.ROLL_5;
                    break;
                case MediaSource.Roll6:
                    mediaSourceUM = JobTicket.ITicketSettings.MediaSource.type.ROLL_6;
                    break;
                case MediaSource.Roll:
                    mediaSourceUM = JobTicket.ITicketSettings.MediaSource.type.ROLL;
                    break;
                // Auto is passed on as native AUTO rather than being resolved to a particular roll
                // here.
                case MediaSource.Auto:
                    mediaSourceUM = JobTicket.ITicketSettings.MediaSource.type.AUTO;
                    break;
            }

            return mediaSourceUM;
        }

        static internal JobTicket.ITicketSettings.RenderIntent.type MappingRenderIntent(RenderIntent renderIntentMN)
        {
            // The fallback PERCEPTUAL matches the Perceptual case, and the four intents map one to
            // one.
            JobTicket.ITicketSettings.RenderIntent.type renderIntentUM = JobTicket.ITicketSettings.RenderIntent.type.PERCEPTUAL;

            switch (renderIntentMN)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Render Intent setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                case RenderIntent.Perceptual:
                    renderIntentUM = JobTicket.ITicketSettings.RenderIntent.type.PERCEPTUAL;
                    break;
                case RenderIntent.RelativeColorimetric:
                    renderIntentUM = JobTicket.ITicketSettings.RenderIntent.type.RELATIVE_COLORIMETRIC;
                    break;
                case RenderIntent.Saturation:
                    renderIntentUM = JobTicket.ITicketSettings.RenderIntent.type.SATURATION;
                    break;
                case RenderIntent.AbsoluteColorimetric:
                    renderIntentUM = JobTicket.ITicketSettings.RenderIntent.type.ABSOLUTE_COLORIMETRIC;
                    break;
            }

            return renderIntentUM;
        }

        static internal JobTicket.ITicketSettings.BooleanPlusDefault.type MappingBooleanPlusDefault(BooleanPlusDefault
            booleanPlusDefaultMN)
        {
            // The fallback FALSE matches the False case, so an unknown three-state value is
            // written as FALSE after the assert.
            JobTicket.ITicketSettings.BooleanPlusDefault.type booleanPlusDefaultUM = JobTicket.ITicketSettings.BooleanPlusDefault.type.
                FALSE;

            switch (booleanPlusDefaultMN)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Boolean Plus Default";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // Default is a third state with its own native value, not an alias of True or
                // False.
                case BooleanPlusDefault.False:
                    booleanPlusDefaultUM = JobTicket.ITicketSettings.BooleanPlusDefault.type.FALSE;
                    break;
                case BooleanPlusDefault.True:
                    booleanPlusDefaultUM = JobTicket.ITicketSettings.BooleanPlusDefault.type.TRUE;
                    break;
                case BooleanPlusDefault.Default:
                    booleanPlusDefaultUM = JobTicket.ITicketSettings.BooleanPlusDefault.type.DEFAULT;
                    break;
            }

            return booleanPlusDefaultUM;
        }

        static internal JobTicket.ITicketSettings.FoldingStyle.type MappingFoldingType(FoldingStyleType foldingStyleType)
        {
            // Unlike the other switches here, this one has no default branch. A member other than
            // Letter or Standard returns F12 silently, with no log entry or assertion.
            JobTicket.ITicketSettings.FoldingStyle.type foldingStyleEnum = JobTicket.ITicketSettings.FoldingStyle.type.F12;

            switch (foldingStyleType)
            {
                // Letter is the only member mapped to F25. Standard is written explicitly even
                // though F12 is already the initial value.
                case FoldingStyleType.Letter:
                    foldingStyleEnum = JobTicket.ITicketSettings.FoldingStyle.type.F25;
                    break;
                case FoldingStyleType.Standard:
                    foldingStyleEnum = JobTicket.ITicketSettings.FoldingStyle.type.F12;
                    break;
            }

            return foldingStyleEnum;
        }

        static internal JobTicket.JobTicketPreferences.ColorPreference MappingColorPreference(ColorPreference colorPreferenceMN)
        {
            // This method targets the JobTicketPreferences enums rather than ITicketSettings. Its
            // fallback COLORS_VIVID matches the VividColors case.
            JobTicket.JobTicketPreferences.ColorPreference colorPreferenceUM = JobTicket.JobTicketPreferences.ColorPreference.COLORS_VIVID;

            switch (colorPreferenceMN)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Color Preference setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                case ColorPreference.VividColors:
                    colorPreferenceUM = JobTicket.JobTicketPreferences.ColorPreference.COLORS_VIVID;
                    break;
                case ColorPreference.LegacyColors:
                    colorPreferenceUM = JobTicket.JobTicketPreferences.ColorPreference.COLORS_LEGACY;
                    break;
                case ColorPreference.CustomColors:
                    colorPreferenceUM = JobTicket.JobTicketPreferences.ColorPreference.COLORS_CUSTOM;
                    break;
            }

            return colorPreferenceUM;
        }

        static internal JobTicket.JobTicketPreferences.ContentOutputCS MappingContentOutputColorSpace
            (ContentOutputColorSpace colorSpaceMN)
        {
            // The fallback COLOR_SPACE_NONE matches None. Blueprint and Grayscale are the only
            // members that select a specific output color space.
            JobTicket.JobTicketPreferences.ContentOutputCS colorSpaceUM = JobTicket.JobTicketPreferences.ContentOutputCS.COLOR_SPACE_NONE;

            switch (colorSpaceMN)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Content Output Color"
                            + " Space setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                case ContentOutputColorSpace.None:
                    colorSpaceUM = JobTicket.JobTicketPreferences.ContentOutputCS.COLOR_SPACE_NONE;
                    break;
                case ContentOutputColorSpace.Blueprint:
                    colorSpaceUM = JobTicket.JobTicketPreferences.ContentOutputCS.COLOR_SPACE_BLUEPRINT;
                    break;
                case ContentOutputColorSpace.Grayscale:
                    colorSpaceUM = JobTicket.JobTicketPreferences.ContentOutputCS.COLOR_SPACE_GRAYSCALE;
                    break;
            }

            return colorSpaceUM;
        }

        static internal JobTicket.ITicketSettings.ColorSpace.type MappingColorSpace(ColorSpace colorSpaceMN)
        {
            // Only SRGB and DeviceCalibrated are mapped. Any other value asserts and is written as
            // SRGB.
            JobTicket.ITicketSettings.ColorSpace.type colorSpaceUM = JobTicket.ITicketSettings.ColorSpace.type.SRGB;

            switch (colorSpaceMN)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Color Space" +
                            " setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                case ColorSpace.SRGB:
                    colorSpaceUM = JobTicket.ITicketSettings.ColorSpace.type.SRGB;
                    break;
                case ColorSpace.DeviceCalibrated:
                    colorSpaceUM = JobTicket.ITicketSettings.ColorSpace.type.DEVICE_CALIBRATED;
                    break;
            }

            return colorSpaceUM;
        }

        static internal ulong MappingPrintAlerts(PrintAlerts printAlertsMN)
        {
            // Builds the native mask by testing each managed flag on its own and OR-ing in a fixed
            // bit, so managed and native bit positions need not agree. Each statement contributes
            // a distinct bit from 0x1 up to 0x40000000, 31 bits in all, so the result always fits
            // in 32 bits.
            ulong printAlertsUM = 0;

            // The first test assigns with = and the rest OR into the result. For example, System,
            // Busy and MediaSize together give 0x1 | 0x2 | 0x400 = 0x403, and an empty set gives
            // 0.
            printAlertsUM = (printAlertsMN & PrintAlerts.System) == 0 ? 0UL : 0x1UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.Busy) == 0 ? 0UL : 0x2UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.Mechanical) == 0 ? 0UL : 0x4UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.InkSystem) == 0 ? 0UL : 0x8UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.MediaSystem) == 0 ? 0UL : 0x10UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.SystemError) == 0 ? 0UL : 0x20UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.Maintenance) == 0 ? 0UL : 0x40UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.MediaDestination) == 0 ? 0UL : 0x80UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.MediaSource) == 0 ? 0UL : 0x100UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.MediaType) == 0 ? 0UL : 0x200UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.MediaSize) == 0 ? 0UL : 0x400UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.MediaFit) == 0 ? 0UL : 0x800UL;
            // The bits 0x1000 and 0x8000 are skipped in this run and are supplied further down. OR
            // is order-independent, so statement order does not change the mask.
            printAlertsUM |= (printAlertsMN & PrintAlerts.MediaEmpty) == 0 ? 0UL : 0x2000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.MediaSourceNotAvailable) == 0 ? 0UL :
                    0x4000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.Clipping) == 0 ? 0UL : 0x10000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.Cutter) == 0 ? 0UL : 0x20000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.FinisherOffline) == 0 ? 0UL : 0x40000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.FinisherFull) == 0 ? 0UL : 0x80000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.FinisherJam) == 0 ? 0UL : 0x100000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.FinisherError) == 0 ? 0UL : 0x200000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.FinisherNotReady) == 0 ? 0UL : 0x400000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.FinisherProfile) == 0 ? 0UL : 0x800000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.FinisherSize) == 0 ? 0UL : 0x1000000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.FinisherType) == 0 ? 0UL : 0x2000000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.WaitingUI) == 0 ? 0UL : 0x8000000UL;
            // These closing statements fill 0x1000, 0x8000 and 0x4000000, which the sequence above
            // skips. PrinterPaused and the last two finisher flags continue upward from
            // 0x10000000.
            printAlertsUM |= (printAlertsMN & PrintAlerts.MediaEstimatedFit) == 0 ? 0UL : 0x1000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.MediaProtected) == 0 ? 0UL : 0x8000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.FinisherAttendedMode) == 0 ? 0UL : 0x4000000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.PrinterPaused) == 0 ? 0UL : 0x10000000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.FinisherToBeEmpty) == 0 ? 0UL : 0x20000000UL;
            printAlertsUM |= (printAlertsMN & PrintAlerts.FinisherOutOfTabs) == 0 ? 0UL : 0x40000000UL;

            // Managed flags that none of the tests above checks contribute nothing. They drop out
            // of the native mask without an assertion.
            return printAlertsUM;
        }

        static internal JobTicket.ITicketSettings.CropMarks.type MappingCropMarks(CropMarks cropMarksMN)
        {
            // The fallback NONE matches the None case, and HpCutLines is the only value that
            // requests marks.
            JobTicket.ITicketSettings.CropMarks.type cropMarksUM = JobTicket.ITicketSettings.CropMarks.type.NONE;

            switch (cropMarksMN)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Crop Marks setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                case CropMarks.None:
                    cropMarksUM = JobTicket.ITicketSettings.CropMarks.type.NONE;
                    break;
                case CropMarks.HpCutLines:
                    cropMarksUM = JobTicket.ITicketSettings.CropMarks.type.HPCUT;
                    break;
            }

            return cropMarksUM;
        }

        static internal JobTicket.ITicketSettings.RollSwitchPolicy.type MappingRollSwitchPolicy(RollSwitchPolicy rollSwitchPolicyMN)
        {
            // The fallback MAXIMIZE matches MaximizeProductivity, and LessRemainingPaper is the
            // only other policy mapped.
            JobTicket.ITicketSettings.RollSwitchPolicy.type rollSwitchPolicyUM = JobTicket.ITicketSettings.RollSwitchPolicy.type.MAXIMIZE;

            switch (rollSwitchPolicyMN)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Roll Switch Policy" +
                            " setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                case RollSwitchPolicy.MaximizeProductivity:
                    rollSwitchPolicyUM = JobTicket.ITicketSettings.RollSwitchPolicy.type.MAXIMIZE;
                    break;
                case RollSwitchPolicy.LessRemainingPaper:
                    rollSwitchPolicyUM = JobTicket.ITicketSettings.RollSwitchPolicy.type.LESS_REMAINING_PAPER;
                    break;
            }

            return rollSwitchPolicyUM;
        }

        /// <summary>
        /// Native-to-managed direction of the Rendering resolution mapping, for the getters. Any other native value
        /// asserts and returns Res300.
        /// </summary>
        static internal RenderingResolution MappingRenderingResolution(JobTicket.ITicketSettings.RenderingResolution.type renderResolutionUM)
        {
            RenderingResolution renderResolution = RenderingResolution.Res300;

            switch (renderResolutionUM)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Rendering resolution UM setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // Each native value maps back to the managed member that the managed-to-native
                // overload sends to it, so a resolution written and read back is unchanged. For
                // example, Res1200 goes to _1200DPI and back to Res1200.
                case JobTicket.ITicketSettings.RenderingResolution.type._150DPI:
                    renderResolution = RenderingResolution.Res150;
                    break;
                case JobTicket.ITicketSettings.RenderingResolution.type._200DPI:
                    renderResolution = RenderingResolution.Res200;
                    break;
                case JobTicket.ITicketSettings.RenderingResolution.type._300DPI:
                    renderResolution = RenderingResolution.Res300;
                    break;
                case JobTicket.ITicketSettings.RenderingResolution.type._400DPI:
                    renderResolution = RenderingResolution.Res400;
                    break;
                case JobTicket.ITicketSettings.RenderingResolution.type._600DPI:
                    renderResolution = RenderingResolution.Res600;
                    break;
                case JobTicket.ITicketSettings.RenderingResolution.type._1200DPI:
                    renderResolution = RenderingResolution.Res1200;
                    break;
            }

            return renderResolution;
        }

        /// <summary>
        /// Native-to-managed direction of the Content Rotation mapping, for the getters. Any other native value
        /// asserts and returns Rot0.
        /// </summary>
        static internal Rotation MappingRotation(JobTicket.ITicketSettings.Rotation.type rotationUM)
        {
            Rotation rotation = Rotation.Rot0;

            switch (rotationUM)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Content Rotation UM setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // The cases mirror MappingRotation(Rotation) one for one, so all four angles
                // survive a round trip.
                case JobTicket.ITicketSettings.Rotation.type._0:
                    rotation = Rotation.Rot0;
                    break;
                case JobTicket.ITicketSettings.Rotation.type._90:
                    rotation = Rotation.Rot90;
                    break;
                case JobTicket.ITicketSettings.Rotation.type._180:
                    rotation = Rotation.Rot180;
                    break;
                case JobTicket.ITicketSettings.Rotation.type._270:
                    rotation = Rotation.Rot270;
                    break;
            }

            return rotation;
        }

        /// <summary>
        /// Native-to-managed direction of the Media Source mapping, for the getters. Any other native value
        /// asserts and returns Roll1.
        /// </summary>
        static internal MediaSource MappingMediaSource(JobTicket.ITicketSettings.MediaSource.type mediaSourceUM)
        {
            MediaSource mediaSource = MediaSource.Roll1;

            switch (mediaSourceUM)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Media Source UM setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // All nine native sources map back to the managed members that
                // MappingMediaSource(MediaSource) sends them from, including AUTO and ROLL. No
                // source changes on a round trip.
                case JobTicket.ITicketSettings.MediaSource.type.MANUAL_FEED:
                    mediaSource = MediaSource.ManualFeed;
                    break;
                case JobTicket.ITicketSettings.MediaSource.type.ROLL_1:
                    mediaSource = MediaSource.Roll1;
                    break;
                case JobTicket.ITicketSettings.MediaSource.type.ROLL_2:
                    mediaSource = MediaSource.Roll2;
                    break;
                case JobTicket.ITicketSettings.MediaSource.type.ROLL_3:
                    mediaSource = MediaSource.Roll3;
                    break;
                case JobTicket.ITicketSettings.MediaSource.type.ROLL_4:
                    mediaSource = MediaSource.Roll4;
                    break;
                case JobTicket.ITicketSettings.MediaSource.type.ROLL_5:
                    mediaSource = MediaSource.Roll5;
                    break;
                case JobTicket.ITicketSettings.MediaSource.type.ROLL_6:
                    mediaSource = MediaSource.Roll6;
                    break;
                case JobTicket.ITicketSettings.MediaSource.type.ROLL:
                    mediaSource = MediaSource.Roll;
                    break;
                case JobTicket.ITicketSettings.MediaSource.type.AUTO:
                    mediaSource = MediaSource.Auto;
                    break;
            }

            return mediaSource;
        }

        /// <summary>
        /// Native-to-managed direction of the Render Intent mapping, for the getters. Any other native value
        /// asserts and returns Perceptual.
        /// </summary>
        static internal RenderIntent MappingRenderIntent(JobTicket.ITicketSettings.RenderIntent.type renderIntentUM)
        {
            RenderIntent renderIntent = RenderIntent.Perceptual;

            switch (renderIntentUM)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Render Intent UM setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // All four intents round-trip with the managed-to-native overload.
                case JobTicket.ITicketSettings.RenderIntent.type.PERCEPTUAL:
                    renderIntent = RenderIntent.Perceptual;
                    break;
                case JobTicket.ITicketSettings.RenderIntent.type.RELATIVE_COLORIMETRIC:
                    renderIntent = RenderIntent.RelativeColorimetric;
                    break;
                case JobTicket.ITicketSettings.RenderIntent.type.SATURATION:
                    renderIntent = RenderIntent.Saturation;
                    break;
                case JobTicket.ITicketSettings.RenderIntent.type.ABSOLUTE_COLORIMETRIC:
                    renderIntent = RenderIntent.AbsoluteColorimetric;
                    break;
            }

            return renderIntent;
        }

        /// <summary>
        /// Native-to-managed direction of the Boolean Plus Default mapping, for the getters. Any other native value
        /// asserts and returns False.
        /// </summary>
        static internal BooleanPlusDefault MappingBooleanPlusDefault(JobTicket.ITicketSettings.BooleanPlusDefault.type booleanPlusDefaultUM)
        {
            BooleanPlusDefault booleanPlusDefault = BooleanPlusDefault.False;

            switch (booleanPlusDefaultUM)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Boolean Plus Default UM setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // The three states stay apart, so Default written through the other overload reads
                // back as Default.
                case JobTicket.ITicketSettings.BooleanPlusDefault.type.FALSE:
                    booleanPlusDefault = BooleanPlusDefault.False;
                    break;
                case JobTicket.ITicketSettings.BooleanPlusDefault.type.TRUE:
                    booleanPlusDefault = BooleanPlusDefault.True;
                    break;
                case JobTicket.ITicketSettings.BooleanPlusDefault.type.DEFAULT:
                    booleanPlusDefault = BooleanPlusDefault.Default;
                    break;
            }

            return booleanPlusDefault;
        }

        /// <summary>
        /// Native-to-managed direction of the Color Space mapping, for the getters. Any other native value
        /// asserts and returns SRGB.
        /// </summary>
        static internal ColorSpace MappingColorSpace(JobTicket.ITicketSettings.ColorSpace.type colorSpaceUM)
        {
            ColorSpace colorSpace = ColorSpace.SRGB;

            switch (colorSpaceUM)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Color Space UM setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // The cases mirror MappingColorSpace(ColorSpace), so both color spaces round-trip.
                case JobTicket.ITicketSettings.ColorSpace.type.SRGB:
                    colorSpace = ColorSpace.SRGB;
                    break;
                case JobTicket.ITicketSettings.ColorSpace.type.DEVICE_CALIBRATED:
                    colorSpace = ColorSpace.DeviceCalibrated;
                    break;
            }

            return colorSpace;
        }

        /// <summary>
        /// Native-to-managed direction of the Crop Marks mapping, for the getters. Any other native value
        /// asserts and returns None.
        /// </summary>
        static internal CropMarks MappingCropMarks(JobTicket.ITicketSettings.CropMarks.type cropMarksUM)
        {
            CropMarks cropMarks = CropMarks.None;

            switch (cropMarksUM)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Crop Marks UM setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // Both crop-mark values round-trip through the two overloads.
                case JobTicket.ITicketSettings.CropMarks.type.NONE:
                    cropMarks = CropMarks.None;
                    break;
                case JobTicket.ITicketSettings.CropMarks.type.HPCUT:
                    cropMarks = CropMarks.HpCutLines;
                    break;
            }

            return cropMarks;
        }

        /// <summary>
        /// Native-to-managed direction of the Roll Switch Policy mapping, for the getters. Any other native value
        /// asserts and returns MaximizeProductivity.
        /// </summary>
        static internal RollSwitchPolicy MappingRollSwitchPolicy(JobTicket.ITicketSettings.RollSwitchPolicy.type rollSwitchPolicyUM)
        {
            RollSwitchPolicy rollSwitchPolicy = RollSwitchPolicy.MaximizeProductivity;

            switch (rollSwitchPolicyUM)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Roll Switch Policy UM setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // Both policies round-trip with the managed-to-native overload.
                case JobTicket.ITicketSettings.RollSwitchPolicy.type.MAXIMIZE:
                    rollSwitchPolicy = RollSwitchPolicy.MaximizeProductivity;
                    break;
                case JobTicket.ITicketSettings.RollSwitchPolicy.type.LESS_REMAINING_PAPER:
                    rollSwitchPolicy = RollSwitchPolicy.LessRemainingPaper;
                    break;
            }

            return rollSwitchPolicy;
        }

        /// <summary>
        /// Native-to-managed direction of the Media Destination mapping, for the getters. Any other native value
        /// asserts and returns None.
        /// </summary>
        static internal MediaDestination MappingMediaDestination(JobTicket.ITicketSettings.MediaDestination.type mediaDestinationUM)
        {
            MediaDestination mediaDestination = MediaDestination.None;

            switch (mediaDestinationUM)
            {
                default:
                    {
                        string inFileName = "JobProcessing.cpp";
                        string msg = "ERROR: ASSERTION FAILED in file " + inFileName + ". Undefined Value for Media Destination UM setting";
                        Logger.Log("ASSERT", msg);
                        System.Diagnostics.Trace.Assert(false, msg);
                        break;
                    }
                // Five native destinations are recognised, NONE, BASKET, STACKER, TAKEUP_REEL and
                // FOLDER, and each maps to the managed member of matching name.
                case JobTicket.ITicketSettings.MediaDestination.type.NONE:
                    mediaDestination = MediaDestination.None;
                    break;
                case JobTicket.ITicketSettings.MediaDestination.type.BASKET:
                    mediaDestination = MediaDestination.Basket;
                    break;
                case JobTicket.ITicketSettings.MediaDestination.type.STACKER:
                    mediaDestination = MediaDestination.Stacker;
                    break;
                case JobTicket.ITicketSettings.MediaDestination.type.TAKEUP_REEL:
                    mediaDestination = MediaDestination.TakeUpReel;
                    break;
                case JobTicket.ITicketSettings.MediaDestination.type.FOLDER:
                    mediaDestination = MediaDestination.Folder;
                    break;
            }

            return mediaDestination;
        }

        /// <summary>
        /// A rectangle as the ticket keeps it: x, y, width, height.
        /// </summary>
        static internal (double, double, double, double) MappingRect(System.Windows.Rect rectMN)
        {
            // The rectangle is packed in the order X, Y, Width, Height. The other MappingRect
            // overload passes the items to the Rect constructor in that same order, so a non-empty
            // rectangle reproduces itself.
            return (rectMN.X, rectMN.Y, rectMN.Width, rectMN.Height);
        }

        /// <summary>
        /// The rectangle the ticket keeps; Rect.Empty while unset.
        /// </summary>
        static internal System.Windows.Rect MappingRect((double, double, double, double)? rectUM)
        {
            // A null tuple maps to Rect.Empty. Otherwise the four items are taken as x, y, width
            // and height, and the Rect constructor rejects a negative width or height with an
            // ArgumentException.
            return rectUM.HasValue ? new System.Windows.Rect(rectUM.Value.Item1, rectUM.Value.Item2, rectUM.Value.Item3, rectUM.Value.Item4)
                : System.Windows.Rect.Empty;
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing runs; with true, the empty ReleaseResources is called.
            if (disposing)
            {
                // ReleaseResources has an empty body, so disposing has no effect beyond
                // suppressing finalization.
                ReleaseResources();
            }
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization means any finalizer skips an instance that has already been
            // disposed.
            GC.SuppressFinalize(this);
        }
    };
}
