/*
 * Renders a tablet page that shows reference data for one traded security and also hosts a symbol
 * lookup control. Page_Load runs two independent try blocks, so a failure in one does not stop the
 * other. The first reads a pipe-delimited scrip string (from the SD query value on first load, or
 * from a hidden field on postback) and takes the market segment and token from it. It gets the
 * exchange name and description either from that string or, on mobile, from a database lookup, and
 * PopulateSecurityInfo then maps the segment, queries the database and fills the table cells. The
 * second block configures LookupUC from query values, Session and ViewState, computes the allowed
 * exchanges and restores the selected tokens, overwriting strCSS and the device flags set by the
 * first block.
 */
using System;
using System.Data;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LORVETRO.GenericBL;
using LORVETRO.TradingBL;
using TradingConstants = LORVETRO.TradingBL.TradingConstants;
using LORVETRO;

public partial class Tablet_SecurityInfoTablet : FT.BasePage
{
    /// <summary>
    /// Raw pipe-delimited scrip string, taken from the SD query value on first load and from
    /// hdnConcatValues on postback; an empty value means no security details are shown.
    /// </summary>
    string strScripDetails = string.Empty;
    /// <summary>
    /// Starts as "Security Information" in Page_Load and gets " - " plus the description appended
    /// once a supported exchange is found.
    /// </summary>
    protected string strPageTitle = string.Empty;
    /// <summary>
    /// Filled by SetAllowedExchange on every request; it stays empty if that method throws or if
    /// Module is present but is not "OE".
    /// </summary>
    protected string strExAllowed = string.Empty;
    /// <summary>
    /// Copied from the ReqMktSeg query value and also kept in ViewState so it can be restored on a
    /// later request that has no ReqMktSeg.
    /// </summary>
    protected string strMarketType = string.Empty;
    /// <summary>
    /// Upper-cased and HTML-decoded quoteSymbol query value, read only on first load and passed to
    /// LookupUC.GetQuotes.
    /// </summary>
    public string strQuoteSymbol = string.Empty;
    /// <summary>
    /// Assigned in both blocks of Page_Load; when both run, the "MarketWatch" value set later
    /// replaces the "Info" value.
    /// </summary>
    protected string strCSS = string.Empty;

    private string[] arrScripDetails;
    protected bool IsMobileRequest;
    protected bool IsTabletRequest;
    /// <summary>
    /// Loaded lazily from the session by SetAllowedExchange the first time it is needed.
    /// </summary>
    private LORVETRO.TradingBL.User objUser;

    /// <summary>
    /// Static, so it is read once when the class is initialised and is then shared by all requests.
    /// </summary>
    private static bool bIncludeStackTrace = LORVETRO.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        try
        {
            // Clears the key at the start of every request, so it only holds the value set later
            // in this same request for mobile or tablet callers that pass ReqPageId.
            if (Session["ReqPageName"] != null)
            {
                Session.Remove("ReqPageName");
            }
            // Without a logged-in user the whole security-info block is skipped, but the lookup
            // block below still runs.
            if (LORVETRO.SessionManager.GetLoggedinUser != null)
            {
                IsMobileRequest = LORVETRO.Utility.IsMobileDevice();
                IsTabletRequest = LORVETRO.Utility.IsTabletDevice();
                
                strCSS = LORVETRO.Utility.IncludeCSS("Info");

                if (!this.Page.IsPostBack)
                {
                    if (Request.QueryString["SD"] != null)
                    {
                        strScripDetails = Request.QueryString["SD"].ToString();
                    }
                }
                else
                {
                    strScripDetails = this.hdnConcatValues.Value;
                }

                // Puts back the ampersands encoded as "AMP;" in the incoming string, e.g. "MAMP;M"
                // becomes "M&M" before the string is split.
                if (strScripDetails.IndexOf("AMP;") != -1)
                {
                    strScripDetails = strScripDetails.Replace("AMP;", "&");
                }

                strPageTitle = "Security Information";
                if (strScripDetails.Length > 0)
                {
                    // Fields are separated by '|', and each value is looked up by FindValue using
                    // the numeric value of a TWConnector member as its key.
                    arrScripDetails = strScripDetails.Split(Convert.ToChar("|"));

                    if (arrScripDetails != null)
                    {
                        string strMarketSegmentID = CommonMethods.FindValue(arrScripDetails, ((int)TWConnector.PQ_Market).ToString());
                        string strScripTokenID = CommonMethods.FindValue(arrScripDetails, ((int)TWConnector.PQ_Token).ToString());
                        string strExchangeName = string.Empty;
                        string strScripDescription = string.Empty;

                        // Desktop and tablet callers carry the exchange and description in the
                        // string itself, while mobile callers carry only segment and token, so the
                        // rest is rebuilt from the scrip lookup.
                        if (!IsMobileRequest)
                        {
                            strExchangeName = CommonMethods.FindValue(arrScripDetails, ((int)TWConnector.PQ_Exchange).ToString());
                            strScripDescription = CommonMethods.FindValue(arrScripDetails, ((int)TWConnector.PQ_Description).ToString());
                        }
                        else
                        {
                            Scrip objScrip = new Scrip();
                            // A non-numeric or empty token or segment throws a FormatException
                            // here, which the catch below turns into the SI1 message.
                            objScrip.TokenNo = Convert.ToInt32(strScripTokenID);
                            objScrip.MarketSegmentId = Convert.ToInt32(strMarketSegmentID);
                            Collection<Scrip> scrip = Scrip.GetLookupFromDb(LORVETRO.SessionManager.GetLoggedinUser.UserInfo.OMConString, objScrip);
                            // Only null is tested, so an empty collection makes scrip[0] throw,
                            // which is handled by the same catch.
                            if (scrip != null)
                            {
                                strExchangeName = scrip[0].ExchangeName;
                                // The description joins the scrip fields with single spaces,
                                // except for two spaces on each side of OptionType.
                                strScripDescription = scrip[0].ExchangeName + " " + scrip[0].InstrumentName + " " + scrip[0].Symbol + " " + scrip[0].Series + " " + scrip[0].ExpiryDate + " " + scrip[0].StrikePrice + "  " + scrip[0].OptionType + "  " + scrip[0].TokenNo;
                            }
                        }
                        PopulateSecurityInfo(strMarketSegmentID, strScripTokenID, strExchangeName, strScripDescription);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Shows the SI1 message text and logs the exception under "SecurityInfo.aspx".
            lblErrMsg.Text = MsgManager.GetMsgCodeValue("SI1");
            ErrorLog.WriteLog("SecurityInfo.aspx", "Page_Load", bIncludeStackTrace, ex);
        }
        // Runs whether or not the block above succeeded, and recomputes the device flags because
        // the first block may have been skipped.
        try
        {
            IsMobileRequest = LORVETRO.Utility.IsMobileDevice();
            IsTabletRequest = LORVETRO.Utility.IsTabletDevice();

            strCSS = LORVETRO.Utility.IncludeCSS("MarketWatch");

            LookupUC.IsMobileDevice = IsMobileRequest;
            // Only mobile and tablet requests forward the calling page's query values to the
            // lookup control and remember the requesting page in Session.
            if (IsMobileRequest || IsTabletRequest)
            {
                if (Request.QueryString["ReqPageId"] != null)
                {
                    LookupUC.RequestingPage = Request.QueryString["ReqPageId"].ToString();
                    Session["ReqPageName"] = Request.QueryString["ReqPageId"].ToString();
                }

                if (Request.QueryString["Desc"] != null)
                {
                    LookupUC.RequestingPageDetails = Request.QueryString["Desc"].ToString();
                }

                if (Request.QueryString["ReqMktSeg"] != null)
                {
                    strMarketType = Request.QueryString["ReqMktSeg"].ToString();
                    LookupUC.RequestMarketSegment = strMarketType;
                    ViewState.Add("MarketType", strMarketType);
                }

                // If the control has no lblErrMsg child, errorMsg is null, and the assignments
                // below throw into the catch at the end of this block.
                Label errorMsg = (Label)LookupUC.FindControl("lblErrMsg");
                if (Request["LOGINALLOWEDERROR"] != null)
                {
                    // The request text is HTML-encoded before it is placed in the label.
                    errorMsg.Text = HttpUtility.HtmlEncode(Request["LOGINALLOWEDERROR"].ToString());

                    LookupUC.RequestMarketSegment = Convert.ToString(ViewState["MarketType"]);
                }
                else
                {
                    errorMsg.Text = string.Empty;
                }
               
                PMUC.CreatePageMenu("SymbolLookup");
            }

            // Called on every request, postbacks included, before the first-load-only setup below.
            LookupUC.RegisterEvents();
            this.SetAllowedExchange();
            // Exchange and instrument lists and the initial quote lookup are only prepared on
            // first load, so on a postback their existing values are left in place.
            if (!this.Page.IsPostBack)
            {
                LookupUC.PopulateExchInst();
                LookupUC.DisplayControls();

                if (Request.QueryString.Count > 0 && Request.QueryString["quoteSymbol"] != null)
                {
                    // The value is upper-cased before it is HTML-decoded, so any entity names in
                    // it are decoded in their upper-case form.
                    this.strQuoteSymbol = HttpUtility.HtmlDecode(Request.QueryString["quoteSymbol"].ToString().ToUpper());
                    LookupUC.GetQuotes(this.strQuoteSymbol);
                }
            }
            // Both hidden fields must be non-empty; each is split on '|', so "101|202" and "1|1"
            // give two two-element arrays handed over together.
            if (hidSelToken.Value.Length > 0 && hidSelSegId.Value.Length > 0)
            {
                string[] strTokenIDs = hidSelToken.Value.Split("|".ToCharArray());
                string[] strSegIds = hidSelSegId.Value.Split("|".ToCharArray());
                LookupUC.SetSelScripList(strTokenIDs, strSegIds);
            }

        }
        catch (Exception ex)
        {
            // Logs under "Lookup.cs" and sets no user message, so lookup failures are silent on
            // the page.
            ErrorLog.WriteLog("Lookup.cs", "Page_Load", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }


    }



    /// <summary>
    /// Writes the description, then fills the security table only when segment and token are both
    /// non-blank and not "-1". The database is queried only for the exchanges listed below, and any
    /// exception is reported with the SI1 message.
    /// </summary>
    private void PopulateSecurityInfo(string strMarketSegmentID, string strScripTokenID, string strExchangeName, string strScripDescription)
    {
        try
        {
            // Set before validation, so the description appears even when the ids are rejected.
            this.divDetails.InnerText = strScripDescription;
            // Values are trimmed before the checks, so " -1 " or "  " are rejected the same as
            // "-1" or "".
            if (strMarketSegmentID.Trim().Length > 0 && (!strMarketSegmentID.Trim().Equals("-1")) && strScripTokenID.Trim().Length > 0 && (!strScripTokenID.Trim().Equals("-1")))
            {
                if (strExchangeName.Equals("NSE"))
                {
                    litAuctionCaption.Visible = true;
                }

                // The 13 fixed-income literals stay visible only for MSE-FIM; every other exchange
                // name hides them.
                if (!(strExchangeName.Equals("MSE-FIM")))
                {
                    this.litCouponFrequency.Visible = false;
                    this.litCouponRate.Visible = false;
                    this.litCreditRating.Visible = false;
                    this.litDaysInMonth.Visible = false;
                    this.litDaysInYear.Visible = false;
                    this.litLastIntPayDate.Visible = false;
                    this.litNextIntPayDate.Visible = false;
                    this.litSettlementType.Visible = false;
                    this.litStatus.Visible = false;
                    this.litValueMethod.Visible = false;
                    this.litInsCode.Visible = false;
                    this.litMatchingType.Visible = false;
                    this.litMaturityDate.Visible = false;
                }
                // The comparison is case-sensitive; any other exchange, such as MCX or NCDEX,
                // skips the query and leaves every cell as it is.
                if (strExchangeName.Equals("BSE") || strExchangeName.Equals("NSE") || strExchangeName.Equals("NSEL") || strExchangeName.Equals("MSE") || strExchangeName.Equals("DSE") || strExchangeName.Equals("NSE-OTS") || strExchangeName.Equals("MSE-FIM"))
                {
                    this.strPageTitle = this.strPageTitle + " - " + strScripDescription;
                    // An unmapped segment gives -1, which is still passed to the query.
                    int mappedExchSegId = GetMappedMarketSegmentId(Convert.ToInt32(strMarketSegmentID));

                    DataSet dSet = Scrip.GetSecurityInfoData(LORVETRO.SessionManager.GetLoggedinUser.UserInfo.OMConString, mappedExchSegId, Convert.ToInt32(strScripTokenID));
                    // Only the first table is read; a DataSet with no tables makes Tables[0] throw
                    // into the catch.
                    if (dSet.Tables[0] != null)
                    {
                        // With no row, 15 cells are cleared, but tdPreOpen, tdSPreOpen, tdPCA and
                        // the fixed-income cells keep their markup values.
                        if (dSet.Tables[0].Rows.Count == 0)
                        {
                            this.tdSecurityName.InnerText = string.Empty;
                            this.tdISIN.InnerText = string.Empty;
                            this.tdInstrumentType.InnerText = string.Empty;
                            this.tdMarketLot.InnerText = string.Empty;
                            this.tdPriceTick.InnerText = string.Empty;
                            this.tdIssuedCapital.InnerText = string.Empty;
                            this.tdQtyFreeze.InnerText = string.Empty;
                            this.tdFaceValue.InnerText = string.Empty;
                            this.tdStartDate.InnerText = string.Empty;
                            this.tdEndDate.InnerText = string.Empty;
                            this.tdExDate.InnerText = string.Empty;
                            this.tdMargin.InnerText = string.Empty;
                            this.tdExMultiplier.InnerText = string.Empty;
                            this.tdPurpose.InnerText = string.Empty;
                            this.tdAuction.InnerText = string.Empty;
                        }
                        else
                        {
                            // Only the first row is used if the query returns several.
                            DataRow dRow = dSet.Tables[0].Rows[0];

                            this.tdSecurityName.InnerText = dRow["sSecurityDesc"].ToString().Trim();
                            this.tdInstrumentType.InnerText = dRow["nInstrumentType"].ToString().Trim();
                            // For the MCXSXCM segment the instrument text "EQUITY" is shown as
                            // "EQUITIES".
                            if (strMarketSegmentID == ((int)TradingConstants.MarketSegment.MCXSXCM).ToString() && tdInstrumentType.InnerText == "EQUITY")
                            {
                                tdInstrumentType.InnerText = "EQUITIES";
                            }

                            if (dRow["sISINCode"].ToString().Trim().Length == 0)
                            {
                                this.tdISIN.InnerText = "N.A";
                            }
                            else
                            {
                                this.tdISIN.InnerText = dRow["sISINCode"].ToString().Trim();
                            }
                            this.tdMarketLot.InnerText = dRow["nRegularLot"].ToString().Trim();
                            // Stored in hundredths and printed with default formatting, e.g. 5
                            // shows as "0.05" and 100 as "1".
                            this.tdPriceTick.InnerText = ((Convert.ToDouble(dRow["nPriceTick"])) / 100).ToString();
                            this.tdIssuedCapital.InnerText = CommonMethods.FormatNumber(Convert.ToDouble(dRow["nIssuedCapital"]), 2);
                            // Also stored in hundredths but fixed to two decimals, e.g. 1000 shows
                            // as "10.00".
                            this.tdFaceValue.InnerText = ((Convert.ToDouble(dRow["nFaceValue"]) / 100).ToString("0.00").Trim());
                            // A stored value of 2000 shows as "20.00%".
                            this.tdQtyFreeze.InnerText = ((Convert.ToDouble(dRow["nFreezePercent"]) / 100).ToString("0.00").Trim()) + "%";
                            if (Convert.ToString(dRow["nMarginMultiplier"]) == "")
                            {
                                this.tdMargin.InnerText = "";
                            }
                            else
                            {
                                this.tdMargin.InnerText = ((Convert.ToDouble(dRow["nMarginMultiplier"]) / 100).ToString("0.00").Trim());
                            }
                            this.tdExMultiplier.InnerText = dRow["nIntrinsicValue"].ToString().Trim();

                            // Dates are stored as seconds from 1 Jan 1980, with "0" meaning no
                            // date.
                            if (dRow["nBookClosureStartDate"].ToString().Trim().Equals("0"))
                            {
                                this.tdStartDate.InnerText = string.Empty;
                            }
                            else
                            {
                                this.tdStartDate.InnerText = ConvertToDate(Convert.ToDouble(dRow["nBookClosureStartDate"]), "ddMMMyyyy").Trim();
                            }
                            if (dRow["nBookClosureEndDate"].ToString().Trim().Equals("0"))
                            {
                                this.tdEndDate.InnerText = string.Empty;
                            }
                            else
                            {
                                this.tdEndDate.InnerText = ConvertToDate(Convert.ToDouble(dRow["nBookClosureEndDate"]), "ddMMMyyyy").Trim();
                            }

                            this.tdPreOpen.InnerText = dRow["nNormal_SecurityStatus"].ToString().Trim();
                            if (dRow["SPOS"].ToString().Trim() == "12" && dRow["SPOSTYPE"].ToString().Trim() == "12")
                            {
                                this.tdSPreOpen.InnerText = "Yes";
                            }
                            else
                            {
                                this.tdSPreOpen.InnerText = "No";
                            }
                            // PCA is "Yes" only when SPOS and SPOSTYPE are both "2".
                            if (dRow["SPOS"].ToString().Trim() == "2" && dRow["SPOSTYPE"].ToString().Trim() == "2")
                            {
                                this.tdPCA.InnerText = "Yes";
                            }
                            else
                            {
                                this.tdPCA.InnerText = "No";
                            }

                            if (dRow["nExDate"].ToString().Trim().Equals("0"))
                            {
                                this.tdExDate.InnerText = string.Empty;
                            }
                            else
                            {
                                // Not trimmed here, but ConvertToDate already trims its result.
                                this.tdExDate.InnerText = ConvertToDate(Convert.ToDouble(dRow["nExDate"]), "ddMMMyyyy");
                            }
                            this.tdPurpose.InnerText = dRow["sRemarks"].ToString().Trim();

                            // The auction flag is set only for the CM segment (price quote factor
                            // "5" or SPOSTYPE "12"); for other segments tdAuction keeps its markup
                            // text.
                            if (strMarketSegmentID == ((int)TradingConstants.MarketSegment.CM).ToString())
                            {
                                if ((dRow["nPriceQuotFactor"].ToString().Trim().Equals("5")) || (dRow["SPOSTYPE"].ToString().Trim() == "12"))
                                {
                                    this.tdAuction.InnerText = "Yes";
                                }
                                else
                                {
                                    this.tdAuction.InnerText = "No";
                                }
                            }
                            if (strMarketSegmentID == ((int)TradingConstants.MarketSegment.MCXSXCM).ToString())
                            {
                                // For MCXSXCM the pre-open flag comes from a separate query on the
                                // transaction database; any result other than -1 means "Yes".
                                int statusInMCXSX = Scrip.GetMCXSXSPOSStatus(LORVETRO.SessionManager.GetLoggedinUser.UserInfo.OCTransactionDBConString, mappedExchSegId, Convert.ToInt32(strScripTokenID));
                                if (statusInMCXSX != -1)
                                {
                                    this.tdSPreOpen.InnerText = "Yes";
                                }
                                else
                                {
                                    this.tdSPreOpen.InnerText = "No";
                                }
                                // The purpose text read earlier is cleared for this segment.
                                this.tdPurpose.InnerText = string.Empty;
                            }

                            // Debt fields are copied as raw ToString values; unlike the
                            // book-closure dates, their dates are not converted from seconds.
                            if (strMarketSegmentID == ((int)TradingConstants.MarketSegment.MSEFIMDEBT).ToString())
                            {
                                this.tdCouponFrequency.InnerText = dRow["CouponFrequency"].ToString();
                                this.tdCouponRate.InnerText = dRow["CouponRate"].ToString();
                                this.tdDaysInYear.InnerText = dRow["DaysInYear"].ToString();
                                this.tdDaysInMonth.InnerText = dRow["DaysInMonth"].ToString();
                                this.tdMathcingType.InnerText = dRow["MathcingType"].ToString();
                                this.tdValueMethod.InnerText = dRow["ValueMethod"].ToString();
                                this.tdLastIntPayDate.InnerText = dRow["LastInterestPaymentDate"].ToString();
                                this.tdNextIntPayDate.InnerText = dRow["NextInterestPaymentDate"].ToString();
                                this.tdMaturityDate.InnerText = dRow["MaturityDate"].ToString();
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            lblErrMsg.Text = MsgManager.GetMsgCodeValue("SI1");
            ErrorLog.WriteLog("SecurityInfo.aspx", "PopulateSecurityInfo", bIncludeStackTrace, ex);
        }
    }

    #region Methods

    /// <summary>
    /// Returns the ExchangeSegment value for an exchange name and instrument code, or -1 when
    /// nothing matches. The first matching branch wins, so e.g. ("BSE","OPTSTK") gives
    /// BSEDERIVATIVE, ("BSE","CUR") gives -1, and null arguments also give -1.
    /// </summary>
    public static int GetExchangeId(string sExchange, string sInstrument)
    {
        int iRet = -1;
        try
        {
            // NSE is matched on the exchange alone, so any instrument, EQUITIES included, gives
            // NSEFNO; MSE-FIM likewise ignores the instrument.
            if (sExchange == "NSE")
            {
                iRet = (int)TradingConstants.ExchangeSegment.NSEFNO;
            }
            else if (sExchange == "BSE" && sInstrument == "EQUITIES")
            {
                iRet = (int)TradingConstants.ExchangeSegment.BSECM;
            }
            else if (sExchange == "BSE" && sInstrument == "FUTIDX")
            {
                iRet = (int)TradingConstants.ExchangeSegment.BSEDERIVATIVE;
            }
            else if (sExchange == "BSE" && sInstrument == "FUTSTK")
            {
                iRet = (int)TradingConstants.ExchangeSegment.BSEDERIVATIVE;
            }
            else if (sExchange == "BSE" && sInstrument == "OPTIDX")
            {
                iRet = (int)TradingConstants.ExchangeSegment.BSEDERIVATIVE;
            }
            else if (sExchange == "BSE" && sInstrument == "OPTSTK")
            {
                iRet = (int)TradingConstants.ExchangeSegment.BSEDERIVATIVE;
            }
            else if (sExchange == "MCX" && (sInstrument == "FUTCOM" || sInstrument == "OPTFUT"))
            {
                iRet = (int)TradingConstants.ExchangeSegment.MCXFNO;
            }
            else if (sExchange == "MCX" && (sInstrument == "SPOT" || sInstrument == "COM"))
            {
                iRet = (int)TradingConstants.ExchangeSegment.MCXSX;
            }
            else if (sExchange == "NCDEX" && (sInstrument == "FUTCOM" || sInstrument == "COMMODITIES" || sInstrument == "COMDTY"))
            {
                iRet = (int)TradingConstants.ExchangeSegment.NCDEXFO;
            }
            else if (sExchange == "NCDEX" && (sInstrument == "SPOT" || sInstrument == "COM"))
            {
                iRet = (int)TradingConstants.ExchangeSegment.NCDEX;
            }
            else if (sExchange == "NSEL" && sInstrument == "SPTCOM")
            {
                iRet = (int)TradingConstants.ExchangeSegment.NSEL;
            }
            else if (sExchange == "NSEL" && sInstrument == "COM")
            {
                iRet = (int)TradingConstants.ExchangeSegment.NSELSPOT;
            }
            else if (sExchange == "MSE" && (sInstrument == "FUTCUR" || sInstrument == "FUTINT" || sInstrument == "OPTCUR"))
            {
                iRet = (int)TradingConstants.ExchangeSegment.MSEFO;
            }
            else if (sExchange == "MSE" && sInstrument == "CUR")
            {
                iRet = (int)TradingConstants.ExchangeSegment.MSECM;
            }
            else if (sExchange == "NSECDS" && sInstrument == "FUTCUR")
            {
                iRet = (int)TradingConstants.ExchangeSegment.NSECDSFO;
            }
            else if (sExchange == "NSECDS" && sInstrument == "CUR")
            {
                iRet = (int)TradingConstants.ExchangeSegment.NSECDSCM;
            }
            else if (sExchange == "BSECDS" && sInstrument == "FUTCUR")
            {
                iRet = (int)TradingConstants.ExchangeSegment.BSECDSFO;
            }
            else if (sExchange == "BSECDS" && sInstrument == "CUR")
            {
                iRet = (int)TradingConstants.ExchangeSegment.BSECDSCM;
            }
            else if (sExchange == "MSE-FIM")
            {
                iRet = (int)TradingConstants.ExchangeSegment.MSEFIMDEBT;
            }
        }
        catch
        {
            iRet = -1;
        }
        return iRet;
    }

    /// <summary>
    /// Translates a MarketSegment value into the ExchangeSegment used by the security-info query,
    /// returning -1 for any other value. Most members map to the member of the same name; CM maps
    /// to NSECM, FO to NSEFNO and MCX to MCXFNO.
    /// </summary>
    public static int GetMappedMarketSegmentId(int iMarketSegmentId)
    {
        int iRet = -1;
        try
        {
            if (iMarketSegmentId == (int)TradingConstants.MarketSegment.CM)
            {
                iRet = (int)TradingConstants.ExchangeSegment.NSECM;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.FO)
            {
                iRet = (int)TradingConstants.ExchangeSegment.NSEFNO;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.BSECM)
            {
                iRet = (int)TradingConstants.ExchangeSegment.BSECM;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.BSEDERIVATIVE)
            {
                iRet = (int)TradingConstants.ExchangeSegment.BSEDERIVATIVE;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.MCX)
            {
                iRet = (int)TradingConstants.ExchangeSegment.MCXFNO;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.MCXSX)
            {
                iRet = (int)TradingConstants.ExchangeSegment.MCXSX;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.NCDEXFO)
            {
                iRet = (int)TradingConstants.ExchangeSegment.NCDEXFO;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.NCDEX)
            {
                iRet = (int)TradingConstants.ExchangeSegment.NCDEX;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.NSEL)
            {
                iRet = (int)TradingConstants.ExchangeSegment.NSEL;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.NSELSPOT)
            {
                iRet = (int)TradingConstants.ExchangeSegment.NSELSPOT;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.MSEFO)
            {
                iRet = (int)TradingConstants.ExchangeSegment.MSEFO;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.MSECM)
            {
                iRet = (int)TradingConstants.ExchangeSegment.MSECM;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.NSECDSFO)
            {
                iRet = (int)TradingConstants.ExchangeSegment.NSECDSFO;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.NSECDSCM)
            {
                iRet = (int)TradingConstants.ExchangeSegment.NSECDSCM;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.BSECDSFO)
            {
                iRet = (int)TradingConstants.ExchangeSegment.BSECDSFO;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.BSECDSCM)
            {
                iRet = (int)TradingConstants.ExchangeSegment.BSECDSCM;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.MCXSXCM)
            {
                iRet = (int)TradingConstants.ExchangeSegment.MCXSXCM;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.MCDXCD)
            {
                iRet = (int)TradingConstants.ExchangeSegment.MCDXCD;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.MCXCDS)
            {
                iRet = (int)TradingConstants.ExchangeSegment.MCXCDS;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.NCDEXCDS)
            {
                iRet = (int)TradingConstants.ExchangeSegment.NCDEXCDS;
            }
            else if (iMarketSegmentId == (int)TradingConstants.MarketSegment.MSEFIMDEBT)
            {
                iRet = (int)TradingConstants.ExchangeSegment.MSEFIMDEBT;
            }
        }
        catch
        {
            iRet = -1;
        }
        return iRet;
    }
    /// <summary>
    /// Treats the input as seconds from midnight on 1 Jan 1980 and formats the result with the
    /// given pattern and the current culture. For example, 86400 with "ddMMMyyyy" gives "02Jan1980"
    /// in an English culture.
    /// </summary>
    public static string ConvertToDate(double seconds, string strFormat)
    {
        string retVal = "01/01/1980 00:00:00";
        // "01/01/1980" reads as 1 January whether the culture puts day or month first, so the base
        // date does not depend on the culture.
        DateTime dt = DateTime.Parse(retVal);
        // Fractional seconds are rounded to the nearest millisecond, and negative values give
        // dates before 1980. A result outside the DateTime range throws, and the exception goes to
        // the caller's catch.
        string strRet = dt.AddSeconds(seconds).ToString(strFormat);

        return strRet.Trim();
    }

    /// <summary>
    /// True only when the trimmed input is non-empty and not exactly "0": " 0 " gives false, "00"
    /// gives true, and null throws inside the try and gives false.
    /// </summary>
    public static bool CheckNonBlankNonZero(string strInput)
    {
        bool bRet = false;
        try
        {
            if (strInput.Trim().Length > 0 && !strInput.Trim().Equals("0"))
            {
                bRet = true;
            }
        }
        catch
        {
            bRet = false;
        }
        return bRet;
    }

    public static void GetScriptData()
    {

    }
    #endregion

    /// <summary>
    /// Computes strExAllowed for the current user. When a Module value is present anywhere in the
    /// request, only a query-string value of "OE" produces a list, using LoginAllowed; otherwise
    /// the list is built from ExchangesAllowed and the MCXSX FIM instruments.
    /// </summary>
    private void SetAllowedExchange()
    {
        try
        {
            // If there is no user in the session, objUser stays null and the property reads below
            // throw into the catch, leaving strExAllowed empty.
            if (this.objUser == null) this.objUser = LORVETRO.SessionManager.GetLoggedinUser;

            // The Request indexer also checks form fields, cookies and server variables, while the
            // inner test reads the query string only, so a Module sent any other way leaves
            // strExAllowed unchanged.
            if (Request["Module"] != null)
            {
                if (Request.QueryString["Module"] == "OE")
                    strExAllowed = CommonMethods.AllowedExchInstForOE(true, true, true, true, objUser.LoginAllowed, null, true);
            }
            else
                strExAllowed = CommonMethods.AllowedExchInst(true, true, true, true, objUser.ExchangesAllowed
                    , this.objUser.LstMCXSXFIMInstruments, true, false);
        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("SecurityInfo", "SetAllowedExchange", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }
}
