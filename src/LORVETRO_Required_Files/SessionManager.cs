using System.Web;
using LORVETRO.TradingBL;

namespace LORVETRO
{
    public class SessionManager
    {
        /// <summary>
        /// The signed-in user of the session, null when there is none.
        /// </summary>
        public static User GetLoggedinUser
        {
            get { return HttpContext.Current.Session["LoggedinUser"] as User; }
            set { HttpContext.Current.Session["LoggedinUser"] = value; }
        }
    }
}
