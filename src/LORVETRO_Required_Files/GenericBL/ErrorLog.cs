/*
 * Appends one entry per error to the file named by the ErrorLogFile setting, mapped from a virtual
 * path to disk. The entry holds the local time, page, method, exception type and message, then the
 * stack trace on its own line when asked for.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web.Hosting;

namespace LORVETRO.GenericBL
{
    public class ErrorLog
    {
        /// <summary>
        /// Appends the error to the site's error log (setting ErrorLogFile).
        /// </summary>
        public static void WriteLog(string page, string method, bool includeStackTrace, Exception ex)
        {
            string strEntry = DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + " " + page + " " + method + ": " + ex.GetType().FullName + ": " + ex.Message + Environment.NewLine;
            if (includeStackTrace)
            {
                strEntry += ex.StackTrace + Environment.NewLine;
            }
            File.AppendAllText(HostingEnvironment.MapPath(ConfigurationManager.AppSettings["ErrorLogFile"]), strEntry);
        }
    }
}
