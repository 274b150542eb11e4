using System;
using System.Collections.Generic;
using System.Threading;
using PrinterInterface;
using Xunit;
using Activity = PrinterInterface.IDeviceStatusTypes.ActivityName.enum_name;
using Category = PrinterInterface.IDeviceStatusTypes.LegacyUserReportedCategory.enum_name;
using Severity = PrinterInterface.IDeviceStatusTypes.StatusSeverity.enum_name;
using Status = PrinterInterface.IDeviceStatusTypes.StatusType.enum_name;

namespace IXVEVO.Interop.Tests
{
    /// <summary>
    /// unsafe because the device and its status objects are reached through pointers; the using
    /// aliases above shorten the device's nested enum names in the theory data.
    /// </summary>
    public unsafe class PrinterTests
    {
        [Fact]
        public void IdentificationIsReadAndToldWhenItChanges_WithNoLicence()
        {
            using (var connection = new PrinterConnectionMN("fake://demo"))
            {
                var told = new List<PrinterIdentificationSingle>();
                using (var callback = new PrinterIdentificationCallback(told.Add))
                using (var printer = new PrinterMN(connection, callback))
                {
                    // Setting identification values on the device tells the callback once, with
                    // the new values.
                    connection.Device->GetIdentification()->SetValues(new IIdentification.Values { Name = "Z9", SerialNumber = "SN1", PlatenWidth = 1118, ColorSupported = true });

                    Assert.Equal("SN1", Assert.Single(told).SerialNumber);
                    PrinterIdentificationSingle id = printer.Identification;
                    Assert.Equal("Z9", id.Name);
                    Assert.Equal(1118, id.PlatenWidth);
                    Assert.True(id.ColorSupported);
                    // No licence was set on the device, so every licence flag is false and the
                    // expiry is null.
                    Assert.False(id.HasBaseLicense || id.HasPrinterLicense || id.HasDemoLicense || id.HasPostscriptLicense);
                    Assert.Null(id.LicenseExpirationSeconds);
                }
            }
        }

        /// <summary>
        /// Each row gives device-side values and the managed status, activity and severity expected
        /// from them. In the second row an OK severity with the ATTENTION_READY category comes back
        /// as Error. The last row's cast values come back as Unknown, NoActivity and Unknown.
        /// </summary>
        [Theory]
        [InlineData(Status.WITHACTIVITIES, Activity.PRINTING, Severity.OK, Category.BUSY, PrinterDeviceStatus.WithActivities, PrinterDeviceActivity.Printing, PrinterDeviceSeverity.Ok)]
        [InlineData(Status.LEGACYTOPLEVEL, Activity.NO_ACTIVITY, Severity.OK, Category.ATTENTION_READY, PrinterDeviceStatus.LegacyTopLevelStatus, PrinterDeviceActivity.NoActivity, PrinterDeviceSeverity.Error)]
        [InlineData(Status.WITHSYSTEMERRORS, Activity.UNKNOWN, Severity.TEMPORARY, Category.NONE, PrinterDeviceStatus.WithSystemErrors, PrinterDeviceActivity.Unknown, PrinterDeviceSeverity.Error)]
        [InlineData((Status)42, (Activity)42, (Severity)42, Category.ATTENTION, PrinterDeviceStatus.Unknown, PrinterDeviceActivity.NoActivity, PrinterDeviceSeverity.Unknown)]
        public void DeviceStatusConversion(Status status, Activity activity, Severity severity, Category category,
            PrinterDeviceStatus expectedStatus, PrinterDeviceActivity expectedActivity, PrinterDeviceSeverity expectedSeverity)
        {
            using (var connection = new PrinterConnectionMN("fake://demo"))
            {
                var told = new List<(PrinterDeviceStatus, PrinterDeviceActivity, PrinterDeviceSeverity)>();
                using (var callback = new DeviceStatusCallbackManaged((s, a, v) => told.Add((s, a, v))))
                {
                    connection.AddDeviceStatusCallback(callback);
                    // Each status change reaches the registered callback exactly once.
                    connection.Device->SetStatus(status, activity, severity, category);
                    Assert.Equal((expectedStatus, expectedActivity, expectedSeverity), Assert.Single(told));
                }
            }
        }

        [Fact]
        public void AlertsReachTheCallbackWithSeverityAndFlags()
        {
            using (var connection = new PrinterConnectionMN("fake://demo"))
            {
                var told = new List<(AlertSeverity, PrintAlerts)>();
                using (var callback = new AlertSystemCallbackManaged((s, a) => told.Add((s, a))))
                {
                    connection.AddAlertCallback(callback);
                    // The first argument maps to the alert severity and the second to alert flags:
                    // 1 with 8 | 512 is expected as Warning with InkSystem and MediaType. The next
                    // call's 7 is expected as Unknown, with System and PrinterPaused.
                    connection.Device->SetAlerts(1, 8 | 512);
                    connection.Device->SetAlerts(7, 1 | 0x10000000);
                    Assert.Equal(new[] {
                        (AlertSeverity.Warning, PrintAlerts.InkSystem | PrintAlerts.MediaType),
                        (AlertSeverity.Unknown, PrintAlerts.System | PrintAlerts.PrinterPaused) }, told);
                }
            }
        }

        [Fact]
        public void CallbackHoldersHandedToTheEngineStayPutThroughACollection()
        {
            // Made and read on another thread, so no reference on this thread's stack pins them
            // while the collection moves young objects.
            var callbacks = new IDisposable[5];
            // Assigned on the worker thread; Join makes the value visible here before it is
            // compared.
            IntPtr[] handedOut = null;
            var thread = new Thread(() =>
            {
                AnalysisCallbackII analysis = default(AnalysisCallbackII);
                callbacks[0] = new AnalysisCallbackManaged(&analysis);
                callbacks[1] = new DeviceStatusCallbackManaged((s, a, v) => { });
                callbacks[2] = new AlertSystemCallbackManaged((s, a) => { });
                callbacks[3] = new JobQueueSnapshotCallbackManaged((s, ids) => { });
                callbacks[4] = new JobQueueChangesCallbackManaged((c, id) => { });
                // The holder addresses as first handed out, read while still on the thread that
                // made the callbacks.
                handedOut = Holders(callbacks);
            });
            thread.Start();
            thread.Join();
            // Forces a collection; the holder addresses must be unchanged afterwards.
            GC.Collect();
            Assert.Equal(handedOut, Holders(callbacks));
            foreach (IDisposable callback in callbacks) callback.Dispose();
        }

        /// <summary>
        /// Reads the unmanaged holder address of each of the five callbacks, in the order of the
        /// array, casting each array entry to its known type.
        /// </summary>
        private static IntPtr[] Holders(IDisposable[] callbacks)
        {
            return new[] {
                (IntPtr)((AnalysisCallbackManaged)callbacks[0]).RetrieveCallbackUM(),
                (IntPtr)((DeviceStatusCallbackManaged)callbacks[1]).RetrieveStatusCallbackUM(),
                (IntPtr)((AlertSystemCallbackManaged)callbacks[2]).RetrieveCallbackUM(),
                (IntPtr)((JobQueueSnapshotCallbackManaged)callbacks[3]).RetrieveCallbackUM(),
                (IntPtr)((JobQueueChangesCallbackManaged)callbacks[4]).RetrieveCallbackUM() };
        }

        [Fact]
        public void InkGroupsAndSlotsAreReadAndEachChangeIsTold()
        {
            using (var connection = new PrinterConnectionMN("fake://demo"))
            {
                // One group, Head 1, with slots C and M, made on the device before the wrapper is
                // created.
                IInkSystemStatus.ISlotGroup* head = connection.Device->GetInkSystemStatus()->AddGroup("Head 1");
                IInkSystemStatus.ISlot* cyan = head->AddSlot("C");
                head->AddSlot("M");
                var told = new List<string>();
                // Four delegates: slot status, slot level, group status and group level, each
                // recording the group and slot index it is given.
                using (var callback = new InkSlotCallback((g, s, status) => told.Add($"slot {g}.{s} {status}"),
                    (g, s, level) => told.Add($"slot {g}.{s} {level}%"),
                    (g, status) => told.Add($"group {g} {status}"),
                    (g, level) => told.Add($"group {g} {level}%")))
                using (var ink = new InkSystemMN(connection, callback))
                {
                    cyan->SetLevel(40);
                    cyan->SetStatus((int)InkSupplyStatus.LowLevel);
                    head->SetLevel(55);
                    head->SetStatus((int)InkSupplyStatus.Warning);

                    Assert.True(ink.IsConnected());
                    // Each device change is told once, in the order made, with Head 1 as group 0
                    // and C as slot 0.
                    Assert.Equal(new[] { "slot 0.0 40%", "slot 0.0 LowLevel", "group 0 55%", "group 0 Warning" }, told);
                    InkGroupSlotSystem group = Assert.Single(ink.InkGroupSlots);
                    Assert.Equal(("Head 1", 55, InkSupplyStatus.Warning), (group.Name, group.Level, group.Status));
                    Assert.Equal(new[] { "C", "M" }, new[] { group.SlotCollection[0].Name, group.SlotCollection[1].Name });
                    Assert.Equal((40, InkSupplyStatus.LowLevel), (group.SlotCollection[0].Level, group.SlotCollection[0].Status));
                }
            }
        }

        [Fact]
        public void InkCallbackWithoutDelegatesIgnoresChanges_AndASecondDisposeIsHarmless()
        {
            using (var connection = new PrinterConnectionMN("fake://demo"))
            {
                IInkSystemStatus.ISlotGroup* head = connection.Device->GetInkSystemStatus()->AddGroup("Head 1");
                // Made without any delegates, so changes are not reported, yet the wrapper still
                // reads the new values.
                var callback = new InkSlotCallback();
                using (var ink = new InkSystemMN(connection, callback))
                {
                    head->AddSlot("K")->SetLevel(3);
                    head->SetStatus((int)InkSupplyStatus.Empty);
                    Assert.Equal(3, ink.InkGroupSlots[0].SlotCollection[0].Level);
                }
                // Disposed after the wrapper that uses it; the second Dispose must not throw.
                callback.Dispose();
                callback.Dispose();
            }
        }

        [Fact]
        public void MediaTypesAndCategoriesAreReadAndToldWhenTheListChanges()
        {
            using (var connection = new PrinterConnectionMN("fake://demo"))
            {
                int told = 0;
                // Counts list-change notifications.
                using (var callback = new MediaTypeCallback(() => told++))
                using (var media = new MediaTypesMN(connection, callback, "en"))
                {
                    IPaperListStatus* papers = connection.Device->GetPaperListStatus();
                    papers->AddCategory(1, "Paper");
                    papers->AddPaper(10, "Bond", 1);

                    Assert.True(media.IsConnected());
                    // One notification each for the added category and the added paper.
                    Assert.Equal(2, told);
                    MediaTypesCategoriesMN lists = media.MediaTypesCategories;
                    Assert.Equal("Paper", Assert.Single(lists.CategoryList).Name);
                    MediaPaper bond = Assert.Single(lists.MediaTypes);
                    Assert.Equal((10, "Bond", 1), (bond.Id, bond.Name, bond.CategoryId));
                }
            }
        }

        [Fact]
        public void MediaTypesAreReadAgainOnlyAfterTheListChanged()
        {
            using (var connection = new PrinterConnectionMN("fake://demo"))
            using (var callback = new MediaTypeCallback(() => { }))
            using (var media = new MediaTypesMN(connection, callback, "en"))
            {
                connection.Device->GetPaperListStatus()->AddPaper(10, "Bond", 1);
                var first = media.MediaTypes;
                // Reading twice with no change in between returns the same list object.
                Assert.Same(first, media.MediaTypes);

                connection.Device->GetPaperListStatus()->AddPaper(11, "Film", 2);
                // Adding a paper makes the next read build a new list holding both papers.
                Assert.NotSame(first, media.MediaTypes);
                Assert.Equal(new[] { "Bond", "Film" }, new[] { media.MediaTypes[0].Name, media.MediaTypes[1].Name });
            }
        }

        [Fact]
        public void OnlyAFakeAddressReachesAPrinter_ElseNothingIsConnected()
        {
            // printer-7 reaches no device; a PrinterMN built with a null callback is still
            // accepted.
            using (var connection = new PrinterConnectionMN("printer-7"))
            using (var callback = new MediaTypeCallback(() => { }))
            using (var media = new MediaTypesMN(connection, callback, "en"))
            using (var printer = new PrinterMN(connection, null))
            using (var inkCallback = new InkSlotCallback())
            using (var ink = new InkSystemMN(connection, inkCallback))
            {
                Assert.False(ink.IsConnected());
                // Without a connection, the lists and the identification read as null rather than
                // empty.
                Assert.Null(ink.InkGroupSlots);
                Assert.False(connection.IsConnected());
                Assert.False(media.IsConnected());
                Assert.Null(media.MediaTypes);
                Assert.Null(printer.Identification);
            }
        }
    }
}
