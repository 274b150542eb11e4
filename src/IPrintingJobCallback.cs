/*
 * Declares a disposable holder that takes and returns a raw JobCallbackII pointer for unsafe
 * callers.
 */
using System;
namespace IXVEVO.Interop {
public interface IPrintingJobCallback
: IDisposable
{
  unsafe void AssignCallbackUM(JobCallbackII* callbackUM);

  unsafe JobCallbackII* RetrieveCallbackUM();
}
}
