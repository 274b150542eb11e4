using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// GENERATED CLASS. DO NOT MODIFY!
    /// </summary>
    public unsafe interface IInputDeviceCallbackManaged : IDisposable
    {
        /// <summary>
        /// Retrieves the native MediaSystemCallbackII 
        /// </summary>
        /// <returns></returns>
        MediaSystemCallbackII* RetrieveCallbackUM();
    }
}
