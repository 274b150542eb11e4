/*
 * Declares a disposable holder that takes and returns a raw JobManagerCallbackII pointer for
 * unsafe callers.
 */
using System;
namespace IXVEVO.Interop {
public interface IPrintingJobManagerCallback
: IDisposable
{
  unsafe void AssignCallbackUM(JobManagerCallbackII* callbackUM);

  unsafe JobManagerCallbackII* RetrieveCallbackUM();
}
}
