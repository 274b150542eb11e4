namespace IXVEVO.Interop
{
    /// <summary>
    /// Horizontal alignment used by the layout.
    /// </summary>
    public enum HorizontalAlignmentMN
    {
        /// <summary>
        /// Zero, so an unset horizontal alignment means centered, not NoHAlignment.
        /// </summary>
        AlignHCenter,

        AlignLeft,

        AlignRight,

        /// <summary>
        /// The only member meaning that no horizontal alignment is applied.
        /// </summary>
        NoHAlignment
    }
}
