<%@ Page Title="" Language="C#" MasterPageFile="~/TransportMod/TransportSubSiteMaster.master" AutoEventWireup="true"
    CodeFile="map.aspx.cs" Inherits="map" EnableEventValidation="false" MaintainScrollPositionOnPostBack="true" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
    <script type="text/javascript" src="<%= System.Configuration.ConfigurationManager.AppSettings["MapsScriptUrl"] %>"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="Server">
<script type="text/javascript">
    var markers = <%= ConvertDataTabletoString() %>;
    function initialize() {
        var map = new google.maps.Map(document.getElementById("map_canvas"), {
            center: markers.length > 0 ? { lat: markers[0].lat, lng: markers[0].lng } : { lat: 0, lng: 0 },
            zoom: 10
        });
        var infoWindow = new google.maps.InfoWindow();
        markers.forEach(function (data) {
            var marker = new google.maps.Marker({ position: { lat: data.lat, lng: data.lng }, map: map, title: data.title });
            marker.addListener("click", function () {
                infoWindow.setContent(data.description);
                infoWindow.open(map, marker);
            });
        });
    }
</script>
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
                            <div id="map_canvas" style="width: 1000px; height: 500px;"></div>
                        </td>
                    </tr>
                </table>
            </body>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
