//------------------------------------------------------------------------------
// The page's controls that its code uses (SecurityInfoTablet.aspx).
//------------------------------------------------------------------------------

public partial class Tablet_SecurityInfoTablet
{
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidSelToken;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidSelSegId;
    protected global::UserControls_LookupUCTablet LookupUC;
    protected global::UserControls_PageMenuMUC PMUC;
    protected global::UserControls_PopupHeaderTablet PopupHeader1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDetails;
    protected global::FT.WebControls.FTWebLabel lblErrMsg;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSecurityName;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdInstrumentType;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdISIN;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdMarketLot;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdPriceTick;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdIssuedCapital;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdFaceValue;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdQtyFreeze;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdMargin;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdExMultiplier;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdPreOpen;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSPreOpen;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdAuctionCaption;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdAuction;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdPCACaption;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdPCA;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdStartDate;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdEndDate;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdExDate;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdPurpose;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdInstrumentCode;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdStatus;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValueMethod;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdMathcingType;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSettlementType;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCreditRating;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCouponRate;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCouponFrequency;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLastIntPayDate;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdNextIntPayDate;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdDaysInYear;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdDaysInMonth;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdMaturityDate;
    protected global::FT.WebControls.FTWebLiteral litAuctionCaption;
    protected global::FT.WebControls.FTWebLiteral litInsCode;
    protected global::FT.WebControls.FTWebLiteral litStatus;
    protected global::FT.WebControls.FTWebLiteral litValueMethod;
    protected global::FT.WebControls.FTWebLiteral litMatchingType;
    protected global::FT.WebControls.FTWebLiteral litSettlementType;
    protected global::FT.WebControls.FTWebLiteral litCreditRating;
    protected global::FT.WebControls.FTWebLiteral litCouponRate;
    protected global::FT.WebControls.FTWebLiteral litCouponFrequency;
    protected global::FT.WebControls.FTWebLiteral litLastIntPayDate;
    protected global::FT.WebControls.FTWebLiteral litNextIntPayDate;
    protected global::FT.WebControls.FTWebLiteral litDaysInYear;
    protected global::FT.WebControls.FTWebLiteral litDaysInMonth;
    protected global::FT.WebControls.FTWebLiteral litMaturityDate;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnConcatValues;
}
