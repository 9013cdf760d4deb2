using System;
using Pelroren.Generator.Common.Logging;

namespace Pelroren.Generator.Common
{
    public static class GlobalHelper
    {
        /// <summary>
        /// Reports an error through the log, without showing anything to the user.
        /// </summary>
        public static void SetErr(Exception ex)
        {
            WSLog.LogAlways(ex.ToString());
        }
    }
}
