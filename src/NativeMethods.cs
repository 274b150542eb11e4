namespace IXVEVO.Interop
{
    /// <summary>
    /// The analysis engine's library entry points, reached through the engine's statics.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Loads the engine's library; CreateInstance answers null until it is loaded.
        /// </summary>
        internal static void LoadLib()
        {
            IAnalysisManager.LoadLibrary();
        }

        internal static unsafe IAnalysisManager* CreateInstance()
        {
            return IAnalysisManager.CreateInstance();
        }

        internal static void Terminate(bool forceDestroy)
        {
            IAnalysisManager.Terminate(forceDestroy);
        }
    }
}
