/*
 * Opens a connection to the demo printer and builds printer, media and ink objects on it, each
 * with a callback that prints what it reports; it also adds status and alert callbacks to the
 * connection. The code then acts as the device: it sets identification values, a status, alerts,
 * an ink level and a paper. Finally it reads the licence flag, the first ink group's slots and the
 * media list back through the wrappers. The using chain disposes everything in reverse order, with
 * the connection last.
 */
using System;
using IXVEVO.Interop;
using PrinterInterface;

namespace IXVEVO.Interop.Example
{
    internal static unsafe class Printer
    {
        /// <summary>
        /// Connects to the demo printer, follows its identification, status, alerts, ink and media, and
        /// prints what it is told. The demo device's side is played by the lines on connection.Device.
        /// </summary>
        internal static void Run()
        {
            using (var connection = new PrinterConnectionMN("fake://demo"))
            using (var identification = new PrinterIdentificationCallback(id => Console.WriteLine("printer: " + id.Name + ", serial " + id.SerialNumber)))
            using (var printer = new PrinterMN(connection, identification))
            using (var status = new DeviceStatusCallbackManaged((s, a, v) => Console.WriteLine("printer status: " + s + ", " + a + ", " + v)))
            using (var alerts = new AlertSystemCallbackManaged((v, a) => Console.WriteLine("printer alerts: " + v + ", " + a)))
            using (var mediaCallback = new MediaTypeCallback(() => Console.WriteLine("printer media changed")))
            using (var media = new MediaTypesMN(connection, mediaCallback, "en"))
            using (var inkCallback = new InkSlotCallback(null, (g, s, level) => Console.WriteLine("printer ink slot " + g + "." + s + ": " + level + "%"), null, null))
            using (var ink = new InkSystemMN(connection, inkCallback))
            {
                // Makes an ink group with one slot and keeps the slot's pointer so its level can
                // be set further down.
                IInkSystemStatus.ISlot* cyan = connection.Device->GetInkSystemStatus()->AddGroup("Head 1")->AddSlot("C");
                // The connection's callbacks are added before the device values are changed below.
                connection.AddDeviceStatusCallback(status);
                connection.AddAlertCallback(alerts);

                connection.Device->GetIdentification()->SetValues(new IIdentification.Values { Name = "Demo Z9", SerialNumber = "DEMO-1" });
                connection.Device->SetStatus(IDeviceStatusTypes.StatusType.enum_name.WITHACTIVITIES, IDeviceStatusTypes.ActivityName.enum_name.PRINTING,
                    IDeviceStatusTypes.StatusSeverity.enum_name.OK, IDeviceStatusTypes.LegacyUserReportedCategory.enum_name.BUSY);
                connection.Device->SetAlerts(1, 8);
                // InkSlotSystem reads its level from the device on each access, so the ink loop
                // below reports the current value rather than one captured earlier.
                cyan->SetLevel(35);
                connection.Device->GetPaperListStatus()->AddCategory(1, "Paper");
                connection.Device->GetPaperListStatus()->AddPaper(10, "Bond", 1);

                Console.WriteLine("printer base licence: " + printer.Identification.HasBaseLicense);
                // Only the first ink group is read; its slot list was fixed when that group object
                // was made, while each slot's name, level and status are read live.
                foreach (InkSlotSystem slot in ink.InkGroupSlots[0].SlotCollection)
                    Console.WriteLine("printer ink " + slot.Name + ": " + slot.Level + "%, " + slot.Status);
                foreach (MediaPaper paper in media.MediaTypes)
                    Console.WriteLine("printer media: " + paper.Name + " in category " + paper.CategoryId);
            }
        }
    }
}
