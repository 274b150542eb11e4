namespace IXVEVO.Interop
{
    public partial class AnalysisCallbackManaged
    {
        /// <summary>
        /// The caller's native callback structure, copied when constructed
        /// </summary>
        internal AnalysisCallbackII nativeCallbackUM;
    }
}
