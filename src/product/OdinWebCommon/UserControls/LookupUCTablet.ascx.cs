using System;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LORVETRO;
using LORVETRO.TradingBL;

/// <summary>
/// The symbol lookup of tablet pages: a market, an instrument and a symbol to search, and the scrips found,
/// each picked with SelectScrip of JS/Lookup.js.
/// </summary>
public partial class UserControls_LookupUCTablet : System.Web.UI.UserControl
{
    protected HtmlGenericControl divLookupTitle;
    protected Label lblReqPage;
    protected DropDownList DDLMarket;
    protected DropDownList DDLInstrument;
    protected TextBox txtSymbol;
    protected Button btnSearch;
    protected Label lblNoResult;
    protected Repeater rptScrips;

    public bool IsMobileDevice { get; set; }
    public string RequestingPage { get; set; }
    public string RequestingPageDetails { get; set; }
    /// <summary>
    /// The one market to offer, when given.
    /// </summary>
    public string RequestMarketSegment { get; set; }

    public void RegisterEvents()
    {
        btnSearch.Click += new EventHandler(btnSearch_Click);
    }

    /// <summary>
    /// Fills the market list with the exchanges that the signed-in user may use.
    /// </summary>
    public void PopulateExchInst()
    {
        User objUser = SessionManager.GetLoggedinUser;
        DDLMarket.Items.Clear();
        if (string.IsNullOrEmpty(RequestMarketSegment))
        {
            DDLMarket.Items.Add(new ListItem("All", string.Empty));
        }
        foreach (string strExchange in CommonMethods.AllowedExchInst(true, true, true, true, objUser.ExchangesAllowed, objUser.LstMCXSXFIMInstruments, true, false).Split('|'))
        {
            string strMarket = strExchange.Split(':')[0];
            if (string.IsNullOrEmpty(RequestMarketSegment) || strMarket == RequestMarketSegment)
            {
                DDLMarket.Items.Add(strMarket);
            }
        }
    }

    public void DisplayControls()
    {
        divLookupTitle.Visible = !IsMobileDevice;
        lblReqPage.Visible = !string.IsNullOrEmpty(RequestingPage);
        lblReqPage.Text = HttpUtility.HtmlEncode(RequestingPageDetails);
    }

    /// <summary>
    /// Lists the scrips whose symbol starts with the one given, within the chosen market and instrument.
    /// </summary>
    public void GetQuotes(string symbol)
    {
        txtSymbol.Text = symbol;
        Scrip filter = new Scrip();
        filter.Symbol = symbol;
        filter.ExchangeName = DDLMarket.SelectedValue;
        filter.InstrumentName = Request.Form[DDLInstrument.UniqueID];
        Collection<Scrip> scrips = Scrip.GetLookupFromDb(SessionManager.GetLoggedinUser.UserInfo.OMConString, filter);
        lblNoResult.Visible = scrips == null;
        rptScrips.DataSource = scrips;
        rptScrips.DataBind();
    }

    /// <summary>
    /// Marks the listed scrips of those tokens and segments as picked.
    /// </summary>
    public void SetSelScripList(string[] tokens, string[] segmentIds)
    {
        foreach (RepeaterItem item in rptScrips.Items)
        {
            HtmlAnchor lnkScrip = (HtmlAnchor)item.FindControl("lnkScrip");
            for (int i = 0; i < tokens.Length && i < segmentIds.Length; i++)
            {
                if (lnkScrip.Attributes["token"] == tokens[i] && lnkScrip.Attributes["segid"] == segmentIds[i])
                {
                    lnkScrip.Attributes["class"] = "selected";
                }
            }
        }
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
        GetQuotes(txtSymbol.Text.Trim().ToUpper());
    }
}
