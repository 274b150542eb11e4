/*
 * Each test registers an Agent.Record under a name and opens a Printer on that name with a
 * Recorder callback. It then changes the record through Agent.SetStatus and Agent.Rename and
 * checks what the Printer reports. Events and callback calls go into lists, so the tests can
 * assert their order: a status change raises StatusChanged before PropertyChanged "Status", and a
 * rename raises NameChanged before "Name". Registration must come before opening, since an unknown
 * name throws, and after Dispose further agent changes raise nothing.
 */
using System.Collections.Generic;
using System.Printing;
using System.Windows;
using IXVEVO.Interop.WinspoolerAgent;
using Xunit;
using Agent = WinspoolerAgent.PrinterCapabilities;

namespace IXVEVO.Interop.Tests
{
    public class SpoolerPrinterTests
    {
        /// <summary>
        /// Logs each callback the Printer makes as text, so a test can compare the sequence of
        /// calls; the status goes through the enum's ToString, as in "status PaperOut".
        /// </summary>
        private sealed class Recorder : IPrinterAgentCallback
        {
            public readonly List<string> Calls = new List<string>();
            public void OnStatusChanged(PrintQueueStatus status) => Calls.Add("status " + status);
            public void OnNameChanged(string name) => Calls.Add("name " + name);
        }

        /// <summary>
        /// The name is set on the record before it is registered, so the Printer constructor finds
        /// it under the same name; creating the Printer before Register would throw.
        /// </summary>
        private static Printer Open(string name, Recorder recorder, Agent.Record record)
        {
            record.Name = name;
            Agent.Register(record);
            return new Printer(name, recorder);
        }

        [Fact]
        public void OpensAPrinterReadsItsCapabilitiesAndFollowsItsStatusAndName()
        {
            var recorder = new Recorder();
            var events = new List<string>();
            // Record tuples map onto the Printer's types: each (id, name) becomes a NamedItem,
            // each (id, name, width, height) a SizedItem with a Size, and each (x, y) resolution a
            // Size.
            var printer = Open("Office", recorder, new Agent.Record
            {
                Status = (int)PrintQueueStatus.Paused, MediaReady = new[] { "Tray 1" },
                MediaSources = new[] { (7u, "Auto") }, MediaTypes = new[] { (1u, "Plain") },
                PaperSizes = new[] { (9u, "A4", 21.0, 29.7) }, Resolutions = new[] { (600.0, 600.0) },
                SupportsColor = true, LandscapeRotationAngle = 270,
            });
            // All three handlers append to one list, so the assertion below checks the order
            // across event kinds.
            printer.StatusChanged += (s, e) => events.Add(e.OriginalStatus + ">" + e.NewStatus);
            printer.NameChanged += (s, e) => events.Add(e.OriginalName + ">" + e.NewName);
            printer.PropertyChanged += (s, e) => events.Add(e.PropertyName);

            Assert.Equal(("Office", PrintQueueStatus.Paused), (printer.Name, printer.Status));
            Assert.Equal(new[] { "Tray 1" }, printer.MediaReady);
            Assert.Equal(new[] { new NamedItem(7, "Auto") }, printer.MediaSources);
            Assert.Equal(new[] { new NamedItem(1, "Plain") }, printer.MediaTypes);
            Assert.Equal(new[] { new SizedItem(9, "A4", new Size(21.0, 29.7)) }, printer.PaperSizes);
            Assert.Equal(new[] { new Size(600, 600) }, printer.Resolutions);
            // An item without a name hashes like any other, as equality accepts it.
            Assert.Equal(2, new HashSet<NamedItem>(printer.MediaSources) { new NamedItem(8, null) }.Count);
            Assert.Equal(2, new HashSet<SizedItem>(printer.PaperSizes) { new SizedItem(10, null, new Size(1, 1)) }.Count);
            // SupportsCollation is never set in the record, so it reads back as false.
            Assert.Equal((false, true, 270u), (printer.SupportsCollation, printer.SupportsColor, printer.LandscapeRotationAngle));

            // Each change should report old and new values, as in Paused>PaperOut, before the
            // matching PropertyChanged, and the rename follows the same pattern.
            Agent.SetStatus("Office", (int)PrintQueueStatus.PaperOut);
            Agent.Rename("Office", "Office 2");
            Assert.Equal(new[] { "Paused>PaperOut", "Status", "Office>Office 2", "Name" }, events);
            // The callback gets only the new values, one call per change.
            Assert.Equal(new[] { "status PaperOut", "name Office 2" }, recorder.Calls);
            Assert.Equal(("Office 2", PrintQueueStatus.PaperOut), (printer.Name, printer.Status));

            // After Dispose the printer no longer follows the agent, so this change leaves the
            // list at the four events from before. It targets the record by its new name.
            printer.Dispose();
            Agent.SetStatus("Office 2", (int)PrintQueueStatus.None);
            Assert.Equal(4, events.Count);
        }

        [Fact]
        public void AnUnchangedStatusRaisesNothing()
        {
            var recorder = new Recorder();
            // The record already holds Busy, so setting Busy again is no change.
            using (var printer = Open("Idle", recorder, new Agent.Record { Status = (int)PrintQueueStatus.Busy }))
            {
                var raised = 0;
                printer.StatusChanged += (s, e) => raised++;
                printer.PropertyChanged += (s, e) => raised++;
                Agent.SetStatus("Idle", (int)PrintQueueStatus.Busy);
                Assert.Equal(0, raised);
                Assert.Empty(recorder.Calls);
            }
        }

        [Fact]
        public void OpeningAPrinterTheAgentDoesNotKnowThrows()
        {
            // No record is registered under this name, so the constructor throws
            // ArgumentException.
            Assert.Throws<System.ArgumentException>(() => new Printer("Nowhere", new Recorder()));
        }

        [Fact]
        public void ExtentsAreReadInHundredthsOfTheAgentsUnit()
        {
            // A null callback is passed here, and no status or name change is driven.
            using (var printer = Open("Wide", null, new Agent.Record { MinExtent = (3.5, 5), MaxExtent = (8.5, 11) }))
            {
                // Extents are scaled by 100: (3.5, 5) reads as 350 x 500 and (8.5, 11) as 850 x
                // 1100.
                Assert.Equal(new Size(350, 500), printer.MinExtents);
                Assert.Equal(new Size(850, 1100), printer.MaxExtents);
            }
        }
    }
}
