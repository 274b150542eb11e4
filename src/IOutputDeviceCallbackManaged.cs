using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// GENERATED CLASS. DO NOT MODIFY!
    /// </summary>
    public unsafe interface IOutputDeviceCallbackManaged : IDisposable
    {
        /// <summary>
        /// Retrieves the native MediaSystemCallbackII 
        /// </summary>
        /// <returns></returns>
        MediaSystemCallbackII* RetrieveCallbackUM();

    }
}
