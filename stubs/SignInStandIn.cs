// STAND-IN for the trading site's sign-in page, which is not part of this code.
// An HTTP module (registered in web.config) that signs each new session in as the user that
// web.config describes (the settings "SignIn.*" and the connection strings).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Web;
using LORVETRO;
using LORVETRO.TradingBL;

public class SignInStandIn : IHttpModule
{
    public void Init(HttpApplication application)
    {
        application.PostAcquireRequestState += SignIn;
    }

    public void Dispose()
    {
    }

    private static void SignIn(object sender, EventArgs e)
    {
        HttpContext context = ((HttpApplication)sender).Context;
        if (context.Session == null || SessionManager.GetLoggedinUser != null)
        {
            return;
        }
        NameValueCollection settings = ConfigurationManager.AppSettings;
        User user = new User();
        user.UserInfo = new UserInfo();
        user.UserInfo.OMConString = ConfigurationManager.ConnectionStrings["OMConString"].ConnectionString;
        user.UserInfo.OCTransactionDBConString = ConfigurationManager.ConnectionStrings["OCTransactionDBConString"].ConnectionString;
        user.ExchangesAllowed = settings["SignIn.ExchangesAllowed"];
        user.LoginAllowed = settings["SignIn.LoginAllowed"];
        user.LstMCXSXFIMInstruments = new List<string>(settings["SignIn.MCXSXFIMInstruments"].Split(','));
        SessionManager.GetLoggedinUser = user;
        context.Session["UserId"] = settings["SignIn.UserId"];
        context.Session["StylePath"] = settings["SignIn.StylePath"];
        context.Session["CurrentTheme"] = settings["SignIn.CurrentTheme"];
    }
}
