<%@ Page Language="C#" %>
<%-- Stand-in of the web site's unsubscribe page (not part of the product): the link that
     ClsSiteUI.FixQueryString puts in a mail body. Opening it records the reader's address (toid)
     as blocked for the sender (fromid) of the account (userid) in WebSmsStore, once. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        string user = Request["userid"], from = Request["fromid"], to = Request["toid"];
        bool known = WebSmsStore.Use(true, delegate(System.Data.DataSet ds)
        {
            if (ds.Tables["Account"].Select("UserName=" + WebSmsStore.Q(user)).Length == 0)
                return false;
            if (ds.Tables["Blocked"].Select("UserName=" + WebSmsStore.Q(user) + " AND FromAddress=" + WebSmsStore.Q(from) + " AND BlockedAdress=" + WebSmsStore.Q(to)).Length == 0)
                ds.Tables["Blocked"].Rows.Add(user, from, to, DateTime.Now);
            return true;
        });
        Response.ContentType = "text/plain";
        Response.Write(known ? to + " will get no more mail from " + from + "." : "Unknown account.");
        Response.End();
    }
</script>
