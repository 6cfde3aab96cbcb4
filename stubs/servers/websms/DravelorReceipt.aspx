<%@ Page Language="C#" %>
<%-- Stand-in of the web site's read-receipt page (not part of the product): the image that
     ClsSiteUI.FixQueryString puts in a mail body. Opening it records a read receipt of the mail
     (username, from, to, mailid, reply) in WebSmsStore and answers a 1x1 GIF. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        string user = Request["username"];
        long mailId;
        long.TryParse(Request["mailid"], out mailId);
        WebSmsStore.Use(true, delegate(System.Data.DataSet ds)
        {
            if (ds.Tables["Account"].Select("UserName=" + WebSmsStore.Q(user)).Length > 0)
                ds.Tables["ReadReceipt"].Rows.Add(user, Request["from"], Request["to"], mailId, ("" + Request["reply"]).StartsWith("True"), DateTime.Now);
            return 0;
        });
        Response.ContentType = "image/gif";
        Response.BinaryWrite(Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7"));
        Response.End();
    }
</script>
