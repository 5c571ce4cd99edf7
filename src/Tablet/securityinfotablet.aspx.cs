/*
 * Shows a tablet page with details for one security. When the user submits, it reads a security
 * code and market from a hidden field, looks up the instrument through the data-access object, and
 * writes each column of the first row returned into the matching table cell. The data-access
 * object is created in Page_Init, used by the submit handler and closed in Page_PreRender, so
 * every query on this page must run between those two events. Init also hides the page menu and
 * puts a back link in the popup header.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class Tablet_SecurityInfoTablet : FT.BasePage
{
    #region Class/Global Level Variable/Declarations
    /// <summary>
    /// Helper object for shared routines; on this page it is used only for token validation.
    /// </summary>
    SharedFunctions objSharedFun = new SharedFunctions();

    #endregion

    /********************************************Page Level Events  -  START  ********************************************/

    #region Page Life Cycle:  PreInit , init,  InitComplete , PreLoad, Load, LoadComplete, PreRender, PreRenderComplete

    protected void Page_Init(object sender, EventArgs e)
    {
        // A new ADO is created for each request, and the handlers use it before Page_PreRender
        // closes it.
        objADO = new ADO();
        HidePageMenu();
        SetBackButtonContent();
    }

    protected void Page_PreRender(object sender, EventArgs e)
    {
        // This runs after the click handler, so the connection is closed here even if
        // SecurityInfoDT has already closed it.
        objADO.CloseConnection(ref objADO);
    }
    #endregion

    #region UI Events: Button Click, ItemDataBound , RowDataBound, SelectedIndexChange, TextChanged, CheckChanged

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        SecurityInfoDT();
    }
    #endregion

    /********************************************Page Level Events  -  END  ********************************************/
    #region Methods

    #region Security Inforamtion
    private void SecurityInfoDT()
    {
        int intToken = 0;
        DataTable dt;

        // An empty or non-numeric hidden token makes Convert.ToInt32 throw FormatException, while
        // a null Session["UserId"] converts to 0.
        intToken = objSharedFun.ValidateToken_New(Convert.ToInt32(hidSelToken.Value), Convert.ToInt32(Session["UserId"]), Session.SessionID, objADO);
        string strConcatValues = hdnConcatValues.Value;
        // The hidden field holds "code$market", so "ABC$REG" gives code "ABC" and market "REG"; a
        // value with no '$' makes the index 1 split throw IndexOutOfRangeException.
        string strSecCode = strConcatValues.Split('$')[0];
        string strMkt = strConcatValues.Split('$')[1];
         // If the style path is "/css" and the theme is "Blue", the href becomes
         // '/css/StyleTablet_Blue.css'; a missing session value throws NullReferenceException.
         strCSS = "<link id=\"css\" rel=\"stylesheet\" type=\"text/css\" href='" + Session["StylePath"].ToString() + "/StyleTablet_" + Session["CurrentTheme"].ToString() + ".css' />";




        // The market is passed as the second argument and the security code as the fifth, with "0"
        // in the rest; success is judged by errorText being empty, not by an exception.
        dt = objADO.GetDataTable(ref objADO, "selExchInstrSecID", "0", strMkt, "0", "0", strSecCode);
        if (objADO.errorText.Length == 0)
        {

            if (dt.Rows.Count > 0)
            {

                // Only the first row is read, and any further rows are ignored.
                tdSecurityName.InnerHtml = dt.Rows[0]["DefaultDesc"].ToString();
                tdInstrumentType.InnerHtml = dt.Rows[0]["Type_Code"].ToString();
                tdISIN.InnerHtml = dt.Rows[0]["ISIN"].ToString();
                tdMarketLot.InnerHtml = dt.Rows[0]["size_"].ToString();
                tdPriceTick.InnerHtml = dt.Rows[0]["PriceTick"].ToString();
                tdIssuedCapital.InnerHtml = dt.Rows[0]["TOTALLISTEDSHARES"].ToString();
                tdFaceValue.InnerHtml = dt.Rows[0]["FACEVALUE"].ToString();
                tdQtyFreeze.InnerHtml = dt.Rows[0]["QUANTITYFREEZE"].ToString();
                tdMargin.InnerHtml = dt.Rows[0]["MARGIN"].ToString();
                tdExMultiplier.InnerHtml = dt.Rows[0]["EXMULTIPLIER"].ToString();
                tdPreOpen.InnerHtml = dt.Rows[0]["PREOPENINGSTATUS_"].ToString();
                tdSPreOpen.InnerHtml = dt.Rows[0]["SPECIALPREOPENINGSTATUS_"].ToString();
                // The comparison is exact and case-sensitive, so any value other than "Enable"
                // hides both auction cells and their captions instead of filling them.
                if (dt.Rows[0]["PREOPENINGSTATUS_"].ToString() == "Enable")
                {
                    tdAuction.InnerHtml = dt.Rows[0]["AUCTIONSTATUS"].ToString();
                    tdPCA.InnerHtml = dt.Rows[0]["pcauction"].ToString();
                }
                else
                {
                    tdAuction.Visible = false;
                    tdPCA.Visible = false;
                    
                    tdAuctionCaption.Visible = false;
                    tdPCACaption.Visible = false;

                }
                // The auction start and end dates are filled whichever branch ran above.
                tdStartDate.InnerHtml = dt.Rows[0]["AUCTIONSTARTDATE"].ToString();
                tdEndDate.InnerHtml = dt.Rows[0]["AUCTIONENDDATE"].ToString();
                tdExDate.InnerHtml = dt.Rows[0]["EXCDATE_"].ToString();
                tdPurpose.InnerHtml = dt.Rows[0]["Purpose_"].ToString();
                tdInstrumentCode.InnerHtml = dt.Rows[0]["InstrumentCode"].ToString();
                tdStatus.InnerHtml = dt.Rows[0]["Status_"].ToString();
                tdValueMethod.InnerHtml = dt.Rows[0]["ValueMethodology"].ToString();
                tdMathcingType.InnerHtml = dt.Rows[0]["MatchingType"].ToString();
                tdSettlementType.InnerHtml = dt.Rows[0]["SettlementType"].ToString();
                tdCreditRating.InnerHtml = dt.Rows[0]["CreditRating"].ToString();
                tdCouponRate.InnerHtml = dt.Rows[0]["InterestRate"].ToString();
                tdCouponFrequency.InnerHtml = dt.Rows[0]["InterestFrequency"].ToString();
                tdLastIntPayDate.InnerHtml = dt.Rows[0]["LastInterestPaymentDate"].ToString();
                tdNextIntPayDate.InnerHtml = dt.Rows[0]["NextInterestPaymentDate"].ToString();
                tdDaysInYear.InnerHtml = dt.Rows[0]["DaysInYear"].ToString();
                tdDaysInMonth.InnerHtml = dt.Rows[0]["DaysInMonth"].ToString();
                tdMaturityDate.InnerHtml = dt.Rows[0]["MaturityDate"].ToString();
            }
            else
            {
                // When no rows come back, every detail cell keeps its markup default and only this
                // message shows.
                lblErrMsg.Visible = true;
                lblErrMsg.Text = "Result Not Available";
            }
            objADO.CloseConnection(ref objADO);


        }
        else
        {

            // This branch covers any failure the data layer reported through errorText.
            lblErrMsg.Visible = true;
            lblErrMsg.Text = "Unable to proceed your request, please contact system administrator!";
        }
        // The connection is closed on both paths, including the error path, which skips the close
        // inside the success branch.
        objADO.CloseConnection(ref objADO);
    }
    #endregion





    /// <summary>
    /// This function hides page menu and pannel master pages
    /// </summary>
    private void HidePageMenu()
    {
        PMUC.Visible = false;
    }

    private void SetBackButtonContent()
    {
        PopupHeader1.Visible = true;
        // Returning false stops the '#' href from navigating, so only history.back() takes effect.
        PopupHeader1.PopupHeader.InnerHtml = "<a class=\"back\" href=\"#\" onclick=\"javascript:history.back(); return false;\">Back</a>Security Info";
    }
    #endregion
}
