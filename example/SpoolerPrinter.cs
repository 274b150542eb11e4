/*
 * Registers a demo record with the agent and opens the printer of that name, printing its
 * properties. While the printer is still open, it changes the printer's status and name through
 * the agent, so the two event handlers can print those changes.
 */
using System;
using System.Printing;
using IXVEVO.Interop.WinspoolerAgent;
using Agent = WinspoolerAgent.PrinterCapabilities;

namespace IXVEVO.Interop.Example
{
    internal static class SpoolerPrinter
    {
        /// <summary>Opens a spooler printer the stand-in agent knows, reads it and follows a change.</summary>
        internal static void Run()
        {
            // The record is registered first, so the name passed to Printer below matches it.
            Agent.Register(new Agent.Record
            {
                Name = "Demo spooler", MediaReady = new[] { "Roll 1" }, PaperSizes = new[] { (1u, "Letter", 8.5, 11.0) },
                MinExtent = (1, 1), MaxExtent = (8.5, 11), SupportsColor = true, LandscapeRotationAngle = 90,
            });
            using (var printer = new IXVEVO.Interop.WinspoolerAgent.Printer("Demo spooler", null))
            {
                // Both handlers are attached before the agent's changes at the end of the block.
                printer.StatusChanged += (s, e) => Console.WriteLine("  status " + e.OriginalStatus + " -> " + e.NewStatus);
                printer.NameChanged += (s, e) => Console.WriteLine("  name " + e.OriginalName + " -> " + e.NewName);
                Console.WriteLine("Spooler printer " + printer.Name + ": " + printer.Status + ", trays " + string.Join(", ", printer.MediaReady)
                    + ", papers " + string.Join(", ", printer.PaperSizes) + ", extents " + printer.MinExtents + " to " + printer.MaxExtents
                    + ", colour " + printer.SupportsColor + ", landscape " + printer.LandscapeRotationAngle);
                // The status is passed as the int value of PrintQueueStatus.Paused.
                Agent.SetStatus("Demo spooler", (int)PrintQueueStatus.Paused);
                Agent.Rename("Demo spooler", "Demo spooler (renamed)");
            }
        }
    }
}
