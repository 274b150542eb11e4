/*
 * Checks that print and rip settings written through a job ticket read back unchanged, at the
 * ticket level, per surface and per link, often through a different path than the one used to
 * write them. Each test starts from a freshly analysed ticket, adds a print or rip process and
 * surfaces, sets values and reads them back by object or by index. The tests also cover how
 * defaults and ApplyToAll settings reach surfaces and links, how some enum values map back on
 * read, and how out-of-range values are refused.
 */
using System.Windows;
using Xunit;

namespace IXVEVO.Interop.Tests
{
    /// <summary>
    /// Shares the xUnit collection with the job tests, so these tests do not run in parallel with
    /// them.
    /// </summary>
    [Collection("AnalysisManager")]
    public class PrintRipSettingsTests
    {
        [Fact]
        public void PrintSettingsOfTheTicketAndOfEachSurfaceKeepWhatIsSet()
        {
            IPrintingJobTicket ticket = JobTicketTests.AnalysedTicket().Item2;
            IPrintTicketManaged print = ticket.AddPrintProcess();
            ISurfaceTicketManaged surface = ticket.AddSurface();
            // Settings are fetched by surface object here and read back below by index 0, as this
            // is the first surface added to the ticket.
            ISurfacePrintSettingsManaged settings = ticket.GetPrintSettings(surface);
            settings.SetMediaId("coated-90");
            settings.SetMediaSource(MediaSource.Roll2);
            settings.SetPrintQuality(PrintQuality.Best);
            settings.SetEconoMode(true);
            settings.SetRenderIntent(RenderIntent.Saturation);
            // The media destination is set by name and reads back as the enum value TakeUpReel.
            settings.SetMediaDestination("takeup_reel");
            settings.SetColorSpace(ColorSpace.DeviceCalibrated);
            settings.SetAutomaticRollSwitchPolicy(RollSwitchPolicy.LessRemainingPaper);
            settings.SetExtraPasses(true);
            IPrintSettingsManaged general = print.GetSettings();
            // Set on the process that AddPrintProcess returned, and read back below through
            // GetPrintTicket, which gives the same print ticket.
            general.SetPrinterIPAddress("fake://demo");
            general.SetPrinterPortNumber(9100);
            // DisableCutter(true) reads back as a cutter setting of False.
            general.DisableCutter(true);

            ISurfacePrintSettingsManaged read = ticket.GetPrintSettings(0);
            Assert.Equal("coated-90", read.GetMediaId());
            Assert.Equal(MediaSource.Roll2, read.GetMediaSource());
            Assert.Equal(PrintQuality.Best, read.GetPrintQuality());
            Assert.True(read.EconoMode && read.GetExtraPasses());
            Assert.Equal(RenderIntent.Saturation, read.GetRenderIntent());
            Assert.Equal(MediaDestination.TakeUpReel, read.GetMediaDestination());
            Assert.Equal(ColorSpace.DeviceCalibrated, read.GetColorSpace());
            Assert.Equal(RollSwitchPolicy.LessRemainingPaper, read.GetAutomaticRollSwitchPolicy());
            // Render mode was never set, so it reports as not defined.
            Assert.False(read.IsRenderModeDefined());
            IPrintSettingsManaged readGeneral = ticket.GetPrintTicket().GetSettings();
            Assert.Equal("fake://demo:9100", readGeneral.GetPrinterIPAddress() + ":" + readGeneral.GetPrinterPortNumber());
            Assert.Equal(BooleanPlusDefault.False, readGeneral.GetCutter());
        }

        [Fact]
        public void SurfacesStartFromThePrintDefaultsAndApplyToAllOverwritesEach()
        {
            IPrintingJobTicket ticket = JobTicketTests.AnalysedTicket().Item2;
            // Added before the print process exists, so it gets no media id from the defaults.
            ISurfaceTicketManaged before = ticket.AddSurface();
            IPrintTicketManaged print = ticket.AddPrintProcess();
            print.GetDefaultSurfaceSettings().SetMediaId("bond");
            // Added after the default media id is set, so it starts with bond.
            ISurfaceTicketManaged after = ticket.AddSurface();
            Assert.Equal(new[] { null, "bond" }, new[] { print.GetSettings(before).GetMediaId(), print.GetSettings(after).GetMediaId() });

            // A separate settings object with only print quality defined. ApplyToAll copies that
            // value onto every surface, and the object is deleted through the process that created
            // it once applied.
            ISurfacePrintSettingsManaged all = print.CreateSurfacePrintSettings();
            all.SetPrintQuality(PrintQuality.Fast);
            print.ApplyToAll(all);
            print.DeleteSurfacePrintSettings(all);
            Assert.Equal(new[] { PrintQuality.Fast, PrintQuality.Fast }, new[] { ticket.GetPrintSettings(0).GetPrintQuality(), ticket.GetPrintSettings(1).GetPrintQuality() });
            // Media id was not defined on the applied settings, so surface 1 keeps bond.
            Assert.Equal("bond", ticket.GetPrintSettings(1).GetMediaId());
        }

        [Fact]
        public void RipSettingsOfEachSurfaceAndLinkKeepWhatIsSet()
        {
            IPrintingJobTicket ticket = JobTicketTests.AnalysedTicket().Item2;
            IRipTicketManaged rip = ticket.AddRipProcess();
            ISurfaceTicketManaged surface = ticket.AddSurface();
            // Links page index 1 of document 0 onto the new surface through the rip process.
            ILinkTicketManaged link = rip.CreateLink(surface, ticket.GetDocument(0), 1);
            ISurfaceRipSettingsManaged surfaceSettings = ticket.GetRipSettings(surface);
            surfaceSettings.SetRenderingResolution(RenderingResolution.Res600);
            surfaceSettings.SetCopies(3);
            ILinkRipSettingsManaged linkSettings = ticket.GetRipSettings(link);
            linkSettings.SetContentsBox(new Rect(0, 0, 595, 842));
            linkSettings.SetContentsRotation(Rotation.Rot90);
            linkSettings.SetContentsScaleFactorWidth(0.5);
            linkSettings.SetContentsShift(new Vector(12, -4));
            linkSettings.SetEnableOverprintPreview(BooleanPlusDefault.True);
            linkSettings.SetPantoneEmulation(true);

            // Read back through the rip process by surface index rather than by surface object.
            ISurfaceRipSettingsManaged readSurface = rip.GetSettings(rip.GetSurface(0));
            Assert.Equal(RenderingResolution.Res600, readSurface.GetRenderingResolution());
            // Copies are unsigned, hence the 3u.
            Assert.Equal(3u, readSurface.GetCopies());
            // Surface 0, link 0: the link created above.
            ILinkRipSettingsManaged read = ticket.GetRipSettings(0, 0);
            Assert.Equal(new Rect(0, 0, 595, 842), read.GetContentsBox());
            Assert.Equal(Rotation.Rot90, read.GetContentsRotation());
            Assert.Equal(0.5, read.GetContentsScaleFactorWidth());
            // Only the width scale factor was set, so the length one stays undefined.
            Assert.False(read.IsContentsScaleFactorLengthDefined());
            Assert.Equal(new Vector(12, -4), read.GetContentsShift());
            Assert.Equal(BooleanPlusDefault.True, read.GetEnableOverprintPreview());
            Assert.True(read.GetPantoneEmulation());
        }

        [Fact]
        public void LinkSettingsAppliedToAllReachPageAndMarkLinksAsEachTakesThem()
        {
            IPrintingJobTicket ticket = JobTicketTests.AnalysedTicket().Item2;
            ISurfaceTicketManaged surface = ticket.AddSurface();
            ILinkTicketManaged page = ticket.AddLink(ticket.GetPage(ticket.GetDocument(0), 0), surface);
            // One link shows a page and the other a watermark mark; both sit on the same surface.
            ILinkTicketManaged mark = ticket.AddMarkLink(ticket.AddWatermark(), surface);
            IRipTicketManaged rip = ticket.GetRipTicket();
            ILinkRipSettingsManaged all = rip.CreateLinkRipSettings();
            all.SetRenderIntent(RenderIntent.AbsoluteColorimetric);
            all.SetWatermarkRotation(30);
            // The applied render intent reaches both links, but the watermark rotation reaches
            // only the mark link.
            rip.ApplyToAll(all);
            rip.DeleteLinkRipSettings(all);

            Assert.Equal(RenderIntent.AbsoluteColorimetric, rip.GetSettings(page).GetRenderIntent());
            Assert.False(rip.GetSettings(page).IsWatermarkRotationDefined());
            Assert.Equal(30, rip.GetSettings(mark).GetWatermarkRotation());
        }

        [Fact]
        public void ManagedValuesComeBackThroughTheReverseMappings()
        {
            IPrintingJobTicket ticket = JobTicketTests.AnalysedTicket().Item2;
            ticket.AddPrintProcess();
            ISurfacePrintSettingsManaged print = ticket.GetPrintSettings(ticket.AddSurface());
            // None is written for render mode here and for rasterization mode below, but each
            // reads back as a different value: Color and RasterizationAutomatic.
            print.SetRenderMode(RenderMode.None);
            // The surface added for print settings is also surface 0 of the rip ticket.
            ISurfaceRipSettingsManaged rip = ticket.GetRipSettings(ticket.GetRipTicket().GetSurface(0));
            rip.SetRasterizationMode(RasterizationMode.None);
            IPrintSettingsManaged general = ticket.GetPrintTicket().GetSettings();
            // A combination of alert flags survives the round trip as the same combination.
            general.SetPrintAlerts(PrintAlerts.MediaEstimatedFit | PrintAlerts.FinisherAttendedMode | PrintAlerts.System);

            Assert.Equal(RenderMode.Color, print.GetRenderMode());
            Assert.Equal(RasterizationMode.RasterizationAutomatic, rip.GetRasterizationMode());
            Assert.Equal(PrintAlerts.MediaEstimatedFit | PrintAlerts.FinisherAttendedMode | PrintAlerts.System, general.GetPrintAlerts());
            // The cutter was never set on this ticket, so it reads Default.
            Assert.Equal(BooleanPlusDefault.Default, general.GetCutter());
        }

        [Fact]
        public void ValuesOutOfRangeAreRefusedAndLeaveTheSettingAsItWas()
        {
            IPrintingJobTicket ticket = JobTicketTests.AnalysedTicket().Item2;
            ticket.AddPrintProcess();
            ISurfaceTicketManaged surface = ticket.AddSurface();
            ISurfacePrintSettingsManaged print = ticket.GetPrintSettings(surface);
            IPrintSettingsManaged general = ticket.GetPrintTicket().GetSettings();
            // A valid port is set first so the refused value can be compared against it.
            general.SetPrinterPortNumber(9100);

            // 70000 is above 65535, the largest TCP port number, so it is refused with WrongValue
            // and 9100 is kept.
            Assert.Equal(SettingResult.WrongValue, general.SetPrinterPortNumber(70000));
            // An unknown destination name is refused as well, and the setting stays undefined.
            Assert.Equal(SettingResult.WrongValue, print.SetMediaDestination("moon"));
            Assert.Equal(9100, general.GetPrinterPortNumber());
            Assert.False(print.IsMediaDestinationDefined());
        }
    }
}
