using System.Web.UI.WebControls;

// The FTWC controls of the markup (tag prefix FTWC, registered in web.config).
namespace FT.WebControls
{
    public class FTWebLabel : Label
    {
    }

    public class FTWebLiteral : Literal
    {
    }

    public class FTWebButton : Button
    {
    }
}
