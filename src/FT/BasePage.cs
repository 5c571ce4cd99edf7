namespace FT
{
    /// <summary>
    /// The site's base page: the FT and LORVETRO code of a page both derive from it.
    /// </summary>
    public class BasePage : System.Web.UI.Page
    {
        protected ADO objADO;

        // Relative to the pages under Tablet/.
        public static string JSFolder = "../JS/";
        public static string IMAGESFolder = "../Images/";
    }
}
