using System;

namespace IXVEVO.Interop
{
    // GENERATED CLASS. DO NOT MODIFY!
    /// <summary>
    /// Callback to manage media type retrieval.
    /// </summary>
    public unsafe interface IMediaTypeCallbackManaged : IDisposable
    {
        /// <summary>
        /// Retrieves the native MediaTypesCallbackII 
        /// </summary>
        /// <returns></returns>
        MediaTypesCallbackII* RetrieveCallbackUM();

    }
}
