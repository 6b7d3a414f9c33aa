<%@ Page Title="" Language="C#" MasterPageFile="~/TransportMod/TransportSubSiteMaster.master" AutoEventWireup="true"
    CodeFile="map.aspx.cs" Inherits="map" EnableEventValidation="false" MaintainScrollPositionOnPostBack="true" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="Server">
<%= ConvertDataTabletoString() %>
<%= ConvertDataTabletoString() %>
<asp:ScriptManager ID="ScriptManager1" runat="server">
    </asp:ScriptManager>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <body onload="initialize()">
                <table style="margin-top: 187px;">
                    <tr>
                        <td>
                            <asp:Label ID="errmsg" runat="server" Style="margin-top: 250px; font-family: Book Antiqua;
                                color: Red; font-weight: bold; font-size: medium"></asp:Label>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
