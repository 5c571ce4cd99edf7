using System;
using System.Configuration;

namespace LORVETRO.GenericBL
{
    public class GenericConfigManager
    {
        /// <summary>
        /// Whether logged errors carry their stack trace (setting EXCEPTION_STACKTRACE_STATUS).
        /// </summary>
        public static bool EXCEPTION_STACKTRACE_STATUS = Convert.ToBoolean(ConfigurationManager.AppSettings["EXCEPTION_STACKTRACE_STATUS"]);
    }
}
