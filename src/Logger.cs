using System.Diagnostics;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Writes the library's diagnostic messages to the trace, one line each.
    /// </summary>
    public static class Logger
    {
        public static void Log(string category, string message)
        {
            Trace.WriteLine(message, category);
        }
    }
}
