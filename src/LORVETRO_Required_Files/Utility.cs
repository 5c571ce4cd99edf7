using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;

namespace LORVETRO
{
    public class Utility
    {
        /// <summary>
        /// A phone: a mobile user agent that is not a tablet's.
        /// </summary>
        public static bool IsMobileDevice()
        {
            return !IsTabletDevice() && Regex.IsMatch(UserAgent, "Mobile|iPhone|iPod|Android|BlackBerry|Windows Phone", RegexOptions.IgnoreCase);
        }

        public static bool IsTabletDevice()
        {
            return Regex.IsMatch(UserAgent, "iPad|Tablet|Android(?!.*Mobile)", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// The stylesheet link of a page, for the session's style path and theme.
        /// </summary>
        public static string IncludeCSS(string pageName)
        {
            HttpSessionState session = HttpContext.Current.Session;
            return "<link id=\"css\" rel=\"stylesheet\" type=\"text/css\" href='" + session["StylePath"] + "/" + pageName + "_" + session["CurrentTheme"] + ".css' />";
        }

        private static string UserAgent
        {
            get { return HttpContext.Current.Request.UserAgent ?? string.Empty; }
        }
    }
}
