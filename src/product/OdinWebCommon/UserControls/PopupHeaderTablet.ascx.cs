using System.Web.UI.HtmlControls;

/// <summary>
/// The header of a tablet popup page: the page sets its content.
/// </summary>
public partial class UserControls_PopupHeaderTablet : System.Web.UI.UserControl
{
    /// <summary>
    /// Public so the page holding the header can fill it.
    /// </summary>
    public HtmlGenericControl PopupHeader;
}
