namespace IXVEVO.Interop
{
    /// <summary>
    /// Kind of folding style.
    /// </summary>
    public enum FoldingStyleType
    {
        /// <summary>
        /// Zero and the enum default; a new style type therefore defaults to Custom.
        /// </summary>
        Custom,

        /// <summary>
        /// Folding style taken from the standard set.
        /// </summary>
        Standard,

        /// <summary>
        /// Letter folding style; the ticket maps it to the native F25 style.
        /// </summary>
        Letter
    }
}
