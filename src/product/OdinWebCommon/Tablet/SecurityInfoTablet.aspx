<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SecurityInfoTablet.aspx.cs" Inherits="Tablet_SecurityInfoTablet"
    ValidateRequest="false" EnableEventValidation="false" %>

<%@ Register Src="~/UserControls/PageMenuMUC.ascx" TagPrefix="UC1" TagName="PageMenuMUC" %>
<%@ Register Src="~/UserControls/PopupHeaderTablet.ascx" TagName="PopupHeaderTablet"
    TagPrefix="uc4" %>
<%@ Register Src="~/UserControls/LookupUCTablet.ascx" TagPrefix="uc1" TagName="LookupUC" %>
<%@ Register Src="../UserControls/PageMenuMUC.ascx" TagName="PageMenuUC" TagPrefix="uc2" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="hdSecurityInfo" runat="server">
    <base target="_self" />
    <title></title>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <%=strCSS%>
</head>
<script src="<%=FT.BasePage.JSFolder %>jquery.min.js" type="text/javascript"></script>
<script type="text/javascript" language="javascript" src="<%=FT.BasePage.JSFolder %>jquery.simplemodal.js"></script>
<script language="javascript" type="text/javascript" src="<%=FT.BasePage.JSFolder %>Constants.js"></script>
<script language="javascript" type="text/javascript" src="<%=FT.BasePage.JSFolder %>Global.js"></script>
<script language="javascript" type="text/javascript" src="<%=FT.BasePage.JSFolder %>Function.js"></script>
<script type="text/javascript" language="javascript" src="<%=FT.BasePage.JSFolder %>Lookup.js"></script>
<script src="<%=FT.BasePage.JSFolder %>jquery-ui-custom.min.js" type="text/javascript"></script>
<script src="<%=FT.BasePage.JSFolder %>all-in-one.js" type="text/javascript"></script>
<script src="<%=FT.BasePage.JSFolder %>main.js" type="text/javascript"></script>
<body>
    <form id="frmSecurityInfo" runat="server">
    <input type="hidden" runat="server" id="hidSelToken" />
    <input type="hidden" id="hidSelSegId" runat="server" />
	
            <div class="clear"></div> 
    
        <div>&nbsp;</div>
           
        <div class="toogle_box">
            <div class="toggle opened_toggle">
                <div class="icon">
                    <span>&nbsp; </span> 
                </div>
            </div>
            <div class="toggle_container">
                <div id="divLookup" class="bc11">
                    <uc1:LookupUC runat="server" ID="LookupUC" EnableViewState="True" />
                </div>
                  <asp:ValidationSummary ID="vsLookup" runat="Server" EnableClientScript="True" />
            </div>
        </div>
  
         <div>
            <UC1:PageMenuMUC runat="server" ID="PMUC" Visible="false" />
        </div>
  
    <div id="divResize">
        <div id="contractInfo">
            <div id="divPopupHdr" style="display: none">
                <uc4:PopupHeaderTablet runat="server" ID="PopupHeader1" Visible="false" />
            </div>
            <div id="ocDiv" runat="server" class="subscriber ocResponse" style="overflow-y: auto;
                overflow-x: hidden; width: 100%;">
                <div>
                    <div id="divDetails" runat="server" visible="false">
                    </div>
                </div>
                <div>
                    <FTWC:FTWebLabel ID="lblErrMsg" runat="server"></FTWC:FTWebLabel>
                </div>
                <div id="mwGrid" class="clear mT05">
                    <table class="w100 fs12" cellspacing="0">
                        <tr class="bc6 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral6" runat="server" Text="Security Name:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdSecurityName" runat="server">
                            </td>
                        </tr>
                        <tr class="bc7 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral1" runat="server" Text="Instrument Type:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdInstrumentType" runat="server">
                            </td>
                        </tr>
                        <tr class="bc6 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral2" runat="server" Text="ISIN:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdISIN" runat="server">
                            </td>
                        </tr>
                        <tr class="bc7 h25">
                            <td class="h25" colspan=2>
                                <FTWC:FTWebLiteral ID="FTWebLiteral3" runat="server" Text="Security Details:"></FTWC:FTWebLiteral>
                            </td>
                          
                        </tr>
                        <tr class="bc6 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral4" runat="server" Text="Market Lot:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdMarketLot" runat="server">
                            </td>
                        </tr>
                        <tr class="bc7 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral5" runat="server" Text="Price Tick (Rs.):"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdPriceTick" runat="server">
                            </td>
                        </tr>
                        <tr class="bc6 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral7" runat="server" Text="Issued Capital:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdIssuedCapital" runat="server">
                                &nbsp;
                            </td>
                        </tr>
                        <tr class="bc7 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral8" runat="server" Text="Face Value:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdFaceValue" runat="server">
                            </td>
                        </tr>
                        <tr class="bc6 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral9" runat="server" Text="Qty Freeze:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdQtyFreeze" runat="server">
                            </td>
                        </tr>
                        <tr class="bc7 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral10" runat="server" Text="Margin %:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdMargin" runat="server">
                            </td>
                        </tr>
                        <tr class="bc6 h25">
                            <td class="w30 taL">
                                <FTWC:FTWebLiteral ID="FTWebLiteral11" runat="server" Text="Ex. Multiplier:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdExMultiplier" runat="server">
                            </td>
                        </tr>
                        <tr class="bc7 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral12" runat="server" Text="Pre Open:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdPreOpen" runat="server">
                            </td>
                        </tr>
                        <tr class="bc6 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral18" runat="server" Text="Special Pre Open:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdSPreOpen" runat="server">
                            </td>
                        </tr>
                        <tr id="trAuction" class="bc7 h25">
                            <!-- <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral19" runat="server" Text="Call Auction:"></FTWC:FTWebLiteral>
                                                            
                            </td>-->
                            <td id="tdAuctionCaption" runat="server">
                                <FTWC:FTWebLiteral ID="litAuctionCaption" runat="server" Text="Call Auction"></FTWC:FTWebLiteral>:
                            </td>
                            <td id="tdAuction" runat="server">
                            </td>
                        </tr>
                         <tr class="grdAltRows" id="trPCA">                                                      
                            <td id="tdPCACaption" runat="server"><FTWC:FTWebLiteral ID="litPCA" runat="server" Text="Periodic Call Auction"></FTWC:FTWebLiteral>:</td>
                            <td id="tdPCA" runat="server"></td>
                        </tr>
                        <tr class="bc6 h25">
                            <td colspan="2">
                                <FTWC:FTWebLiteral ID="FTWebLiteral13" runat="server" Text="Book Closure/Record Date"></FTWC:FTWebLiteral>
                            </td>
                        </tr>
                        <tr class="bc7 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral14" runat="server" Text="Start Date:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdStartDate" runat="server">
                            </td>
                        </tr>
                        <tr class="bc6 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral15" runat="server" Text="End Date:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdEndDate" runat="server">
                            </td>
                        </tr>
                        <tr class="bc7 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral16" runat="server" Text="Ex. Date:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdExDate" runat="server">
                            </td>
                        </tr>
                        <tr class="bc6 h25">
                            <td>
                                <FTWC:FTWebLiteral ID="FTWebLiteral17" runat="server" Text="Purpose:"></FTWC:FTWebLiteral>
                            </td>
                            <td id="tdPurpose" runat="server">
                            </td>
                        </tr>
               

                         <tr class="bc7 h25" id="trInstrumentCode">                                                      
                            <td id="tdInstrumentCodeCaption" runat="server"><FTWC:FTWebLiteral ID="litInsCode" runat="server" Text="InstrumentCode"></FTWC:FTWebLiteral>:</td>
                            <td id="tdInstrumentCode" runat="server"></td>
                        </tr>
                         <tr class="bc6 h25" id="trStatus">                                                      
                            <td id="tdStatusCaption" runat="server"><FTWC:FTWebLiteral ID="litStatus" runat="server" Text="Status"></FTWC:FTWebLiteral>:</td>
                            <td id="tdStatus" runat="server"></td>
                        </tr>
                         <tr class="bc7 h25" id="trValueMethod">                                                      
                            <td id="tdValueMethodCaption" runat="server"><FTWC:FTWebLiteral ID="litValueMethod" runat="server" Text="Value Method"></FTWC:FTWebLiteral>:</td>
                            <td id="tdValueMethod" runat="server"></td>
                        </tr>

                         <tr class="bc6 h25" id="trMathingType">                                                      
                            <td id="tdMathcingTypeCaption" runat="server"><FTWC:FTWebLiteral ID="litMatchingType" runat="server" Text="Mathcing Type"></FTWC:FTWebLiteral>:</td>
                            <td id="tdMathcingType" runat="server"></td>
                        </tr>

                         <tr class="bc7 h25" id="trSettlementType">                                                      
                            <td id="tdSettlementTypeCaption" runat="server"><FTWC:FTWebLiteral ID="litSettlementType" runat="server" Text="Settlement Type"></FTWC:FTWebLiteral>:</td>
                            <td id="tdSettlementType" runat="server"></td>
                        </tr>

                         <tr class="bc6 h25" id="trCreditRating">                                                      
                            <td id="tdCreditRatingCaption" runat="server"><FTWC:FTWebLiteral ID="litCreditRating" runat="server" Text="Credit Rating"></FTWC:FTWebLiteral>:</td>
                            <td id="tdCreditRating" runat="server"></td>
                        </tr>

                         <tr class="bc7 h25" id="trCouponRate">                                                      
                            <td id="tdCouponRateCaption" runat="server"><FTWC:FTWebLiteral ID="litCouponRate" runat="server" Text="Coupon Rate"></FTWC:FTWebLiteral>:</td>
                            <td id="tdCouponRate" runat="server"></td>
                        </tr>

                         <tr class="bc6 h25" id="trCouponFrequency">                                                      
                            <td id="tdCouponFrequencyCaption" runat="server"><FTWC:FTWebLiteral ID="litCouponFrequency" runat="server" Text="Coupon Frequency"></FTWC:FTWebLiteral>:</td>
                            <td id="tdCouponFrequency" runat="server"></td>
                        </tr>


                         <tr class="bc7 h25" id="trLastIntPayDate">                                                      
                            <td id="tdLastIntPayDateCaption" runat="server"><FTWC:FTWebLiteral ID="litLastIntPayDate" runat="server" Text="Last Interest Payment Date"></FTWC:FTWebLiteral>:</td>
                            <td id="tdLastIntPayDate" runat="server"></td>
                        </tr>


                         <tr class="bc6 h25" id="trNextIntPayDate">                                                      
                            <td id="tdNextIntPayDateCaption" runat="server"><FTWC:FTWebLiteral ID="litNextIntPayDate" runat="server" Text="Next Interest Payment Date"></FTWC:FTWebLiteral>:</td>
                            <td id="tdNextIntPayDate" runat="server"></td>
                        </tr>


                         <tr class="bc7 h25" id="trDaysInYear">                                                      
                            <td id="tdDaysInYearCaption" runat="server"><FTWC:FTWebLiteral ID="litDaysInYear" runat="server" Text="Days In Year"></FTWC:FTWebLiteral>:</td>
                            <td id="tdDaysInYear" runat="server"></td>
                        </tr>


                         <tr class="bc6 h25" id="trDaysInMonth">                                                      
                            <td id="tdDaysInMonthCaption" runat="server"><FTWC:FTWebLiteral ID="litDaysInMonth" runat="server" Text="Days In Month"></FTWC:FTWebLiteral>:</td>
                            <td id="tdDaysInMonth" runat="server"></td>
                        </tr>
                        <tr class="bc7 h25" id="trMaturityDate">                                                      
                            <td id="tdMaturityDateCaption" runat="server"><FTWC:FTWebLiteral ID="litMaturityDate" runat="server" Text="MaturityDate"></FTWC:FTWebLiteral>:</td>
                            <td id="tdMaturityDate" runat="server"></td>
                        </tr>

                         <tr class="bc7 h25" id="tr1">                                                      
                            <td id="td1" >&nbsp;</td>
                            <td id="td2" >&nbsp;</td>
                        </tr>
                    </table>
                </div>
            </div>
            <input type="hidden" id="hdnConcatValues" runat="server" />
            <input type="hidden" id="hidPageName" value="SecurityInfoTablet" runat="server" />
            <uc2:PageMenuUC ID="PageMenuUC1" runat="server" Visible="false" />
            <FTWC:FTWebButton ID="btnSubmit" runat="server" CssClass="btn1" Width="0px" Height="0px"
                OnClick="btnSubmit_Click" />
        </div>
    </div>
    </form>
</body>
</html>
<script language="javascript" type="text/javascript">
CONST_EX_ALLOWED='<%=strExAllowed%>';
strImgUrl='<%=FT.BasePage.IMAGESFolder%>';

LoadExchInstrument('LookupUC_DDLMarket', 'LookupUC_DDLInstrument');
</script>
