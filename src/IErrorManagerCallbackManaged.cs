using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Managed wrapper of the native error manager callback.
    /// </summary>
    public unsafe interface IErrorManagerCallbackManaged : IDisposable
    {
        /// <summary>
        /// Retrieves the native ErrorManagerCallbackII
        /// </summary>
        /// <returns></returns>
        ErrorManagerCallbackII* RetrieveCallbackUM();
    }
}
