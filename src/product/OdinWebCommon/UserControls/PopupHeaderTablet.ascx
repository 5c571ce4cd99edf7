<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="PopupHeaderTablet.ascx.cs" Inherits="UserControls_PopupHeaderTablet" %>
<div id="PopupHeader" runat="server" class="popupHeader"></div>
