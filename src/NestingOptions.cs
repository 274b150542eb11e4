namespace IXVEVO.Interop
{
    /// <summary>
    /// Options of a nesting run, passed by value to NestingCalculatorMN.CalculateNesting. The
    /// library reads none of its members yet.
    /// </summary>
    public struct NestingOptions
    {
    }
}
