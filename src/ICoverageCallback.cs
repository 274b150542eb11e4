using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Exposes the native coverage callback.
    /// </summary>
    public unsafe interface ICoverageCallback : IDisposable
    {
        /// <summary>
        /// Retrieves the native CoverageCallbackII
        /// </summary>
        CoverageCallbackII* RetrieveCallbackUM();
    }
}
