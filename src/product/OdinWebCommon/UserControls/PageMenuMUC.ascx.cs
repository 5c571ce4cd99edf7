using System.Web;
using System.Web.UI.HtmlControls;

/// <summary>
/// The page menu of mobile and tablet pages.
/// </summary>
public partial class UserControls_PageMenuMUC : System.Web.UI.UserControl
{
    protected HtmlGenericControl divPageMenu;

    /// <summary>
    /// Builds the menu of the page: its one item, selected.
    /// </summary>
    public void CreatePageMenu(string pageName)
    {
        divPageMenu.InnerHtml = "<ul><li class=\"selected\">" + HttpUtility.HtmlEncode(pageName) + "</li></ul>";
    }
}
