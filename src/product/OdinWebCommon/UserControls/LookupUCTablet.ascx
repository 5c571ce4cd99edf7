<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LookupUCTablet.ascx.cs" Inherits="UserControls_LookupUCTablet" %>
<div id="divLookupTitle" runat="server" class="lookupTitle">Symbol Lookup</div>
<asp:Label ID="lblReqPage" runat="server" Visible="false" />
<div class="lookup">
    <asp:DropDownList ID="DDLMarket" runat="server" />
    <asp:DropDownList ID="DDLInstrument" runat="server" />
    <asp:TextBox ID="txtSymbol" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="Search" />
</div>
<asp:Label ID="lblErrMsg" runat="server" CssClass="error" />
<asp:Label ID="lblNoResult" runat="server" Text="No scrip found" Visible="false" />
<asp:Repeater ID="rptScrips" runat="server">
    <HeaderTemplate>
        <table id="tblScrips" class="w100 fs12">
            <tr><th>Symbol</th><th>Exchange</th><th>Instrument</th><th>Series</th><th>Expiry</th><th>Strike</th><th>Option</th></tr>
    </HeaderTemplate>
    <ItemTemplate>
            <tr>
                <td><a id="lnkScrip" runat="server" href="javascript:void(0)" token='<%# Eval("TokenNo") %>' segid='<%# Eval("MarketSegmentId") %>'
                    onclick='<%# "SelectScrip(" + Eval("TokenNo") + ", " + Eval("MarketSegmentId") + "); return false;" %>'><%# Eval("Symbol") %></a></td>
                <td><%# Eval("ExchangeName") %></td>
                <td><%# Eval("InstrumentName") %></td>
                <td><%# Eval("Series") %></td>
                <td><%# Eval("ExpiryDate") %></td>
                <td><%# Eval("StrikePrice") %></td>
                <td><%# Eval("OptionType") %></td>
            </tr>
    </ItemTemplate>
    <FooterTemplate>
        </table>
    </FooterTemplate>
</asp:Repeater>
