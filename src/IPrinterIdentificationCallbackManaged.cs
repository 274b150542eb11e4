/*
 * Declares a disposable holder that yields a raw PrinterIdentificationCallbackII pointer to unsafe
 * callers.
 */
using System;
namespace IXVEVO.Interop {
public interface IPrinterIdentificationCallbackManaged
: IDisposable
{
  unsafe PrinterIdentificationCallbackII* RetrieveCallbackUM();
}
}
