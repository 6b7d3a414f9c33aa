<%@ Application Language="C#" %>
<%-- Sign-in stand-in: the ERP's sign-in, which is not part of this module, sets Session["collegecode"];
     here each new session takes the college code of web.config's appSetting "collegecode". --%>
<script runat="server">
    void Session_Start(object sender, EventArgs e)
    {
        Session["collegecode"] = System.Configuration.ConfigurationManager.AppSettings["collegecode"];
    }
</script>
