/*
 * Declares a disposable contract around a raw JobTicket.IPrintSettings pointer for job-wide print
 * settings: maximum media length and width, printer address and port, print alerts, cutter state
 * and a print ticket string. Most settings follow one pattern: a setter returning SettingResult, a
 * getter, and a one-byte bool query for whether the setting is defined.
 */
using System;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
public interface IPrintSettingsManaged
: IDisposable
{
  unsafe JobTicket.IPrintSettings* RetrievePrintSettingsUM();

  unsafe void AssignPrintSettingsUM(JobTicket.IPrintSettings* printSettingsUM);

  SettingResult SetMaxMediaLength(double maxMediaLength);

  double GetMaxMediaLength();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMaxMediaLengthDefined();

  SettingResult SetMaxMediaWidth(double maxMediaWidth);

  double GetMaxMediaWidth();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMaxMediaWidthDefined();

  SettingResult SetPrinterIPAddress(string printerIPAddressMN);

  string GetPrinterIPAddress();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsPrinterIPAddressDefined();

  /// <summary>
  /// The port is passed as a signed 32-bit int.
  /// </summary>
  SettingResult SetPrinterPortNumber(int printerPort);

  int GetPrinterPortNumber();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsPrinterPortNumberDefined();

  SettingResult SetPrintAlerts(PrintAlerts printAlertsMN);

  PrintAlerts GetPrintAlerts();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsPrintAlertsDefined();

  /// <summary>
  /// Takes a one-byte bool, while GetCutter reports the value as BooleanPlusDefault rather than as
  /// bool.
  /// </summary>
  SettingResult DisableCutter([MarshalAs(UnmanagedType.U1)]bool setCutter);

  BooleanPlusDefault GetCutter();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsCutterDefined();

  SettingResult SetPrintTicket(string printTicket);

  string GetPrintTicket();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsPrintTicketDefined();
}
}
