using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// GENERATED CLASS. DO NOT MODIFY!
    /// </summary>
    public unsafe interface IExtractCallbackIIManaged : IDisposable
    {
        /// <summary>
        /// Retrieves the native ExtractCallbackII 
        /// </summary>
        /// <returns></returns>
        ExtractCallbackII* RetrieveCallbackUM();
    }
}
