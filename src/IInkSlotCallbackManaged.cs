using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// GENERATED CLASS. DO NOT MODIFY!
    /// </summary>
    public unsafe interface IInkSlotCallbackManaged : IDisposable
    {
        /// <summary>
        /// Retrieves the native InkSlotStatusCallbackII 
        /// </summary>
        /// <returns></returns>
        InkSlotStatusCallbackII* RetrieveStatusCallbackUM();

        /// <summary>
        /// Hands out the native callback for ink level updates, the counterpart of the status
        /// callback above.
        /// </summary>
        InkSlotLevelCallbackII* RetrieveLevelCallbackUM();

        /// <summary>
        /// Hands out the native callback for status updates at ink group level.
        /// </summary>
        InkGroupSlotStatusCallbackII* RetrieveGroupStatusCallbackUM();

        /// <summary>
        /// Hands out the native callback for level updates at ink group level.
        /// </summary>
        InkGroupSlotLevelCallbackII* RetrieveGroupLevelCallbackUM();

    }
}
