<%@ Control Language="C#" AutoEventWireup="true" CodeFile="PrintMaster.ascx.cs" Inherits="Usercontrols_PrintMaster" %>
<%@ Register Assembly="FarPoint.Web.Spread" Namespace="FarPoint.Web.Spread" TagPrefix="FarPoint" %>
<style type="text/css" media="print">
    body * { visibility: hidden; }
    .printcopy, .printcopy * { visibility: visible; }
    .printcopy { position: absolute; left: 0px; top: 0px; }
</style>
<div class="printcopy">
    <asp:Label ID="lblheader" runat="server" Font-Bold="True" Font-Names="Book Antiqua" Font-Size="Medium"></asp:Label>
    <FarPoint:FpSpread ID="Fp_Print" runat="server" BorderColor="Black" BorderStyle="Solid" BorderWidth="1px">
        <Sheets>
            <FarPoint:SheetView SheetName="Sheet1">
            </FarPoint:SheetView>
        </Sheets>
    </FarPoint:FpSpread>
</div>
