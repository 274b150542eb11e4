using System;

namespace IXVEVO.Interop
{
    // GENERATED CLASS. DO NOT MODIFY!
    /// <summary>
    /// Callback to manage device status change.
    /// </summary>
    public unsafe interface IDeviceStatusCallbackManaged : IDisposable
    {
        /// <summary>
        /// Retrieves the native DeviceStatusCallbackII 
        /// </summary>
        /// <returns></returns>
        DeviceStatusCallbackII* RetrieveStatusCallbackUM();

    }
}
