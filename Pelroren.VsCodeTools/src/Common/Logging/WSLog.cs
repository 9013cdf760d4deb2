using System.Diagnostics;

namespace Pelroren.Generator.Common.Logging
{
    /// <summary>
    /// The generator's log: each line goes to the trace listeners.
    /// </summary>
    public static class WSLog
    {
        public static void LogAlways(string message)
        {
            Trace.WriteLine(message);
        }
    }
}
