/*
 * Declares a disposable holder that takes and returns a raw ThumbnailCallbackII pointer.
 */
using System;
namespace IXVEVO.Interop {
public interface IThumbnailCallbackManaged
: IDisposable
{
  unsafe void AssignCallbackUM(ThumbnailCallbackII* callback);

  unsafe ThumbnailCallbackII* RetrieveCallbackUM();
}
}
