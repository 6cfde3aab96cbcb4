/*
 * Reads and writes two tables, PendingLinks and ExtractedEmails, in an Access database through the
 * Jet OLE DB provider. Each public method writes its SQL into the shared Query field and hands it,
 * with positional values, to one of three helpers. ReturnQuery fills a DataTable for selects.
 * ExecuteQuery runs writes inside a transaction, and ExecuteQuerys runs them without one.
 * AddParameters binds the values in order for all three. Several methods choose their WHERE clause
 * by which arguments are non-empty: the lookups and updates put search info ahead of URL, while
 * the removals put URL first. Every public method but one catches and logs exceptions, returning
 * null or doing nothing.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using LumiSoft.Net.IMAP.Server;
namespace  BulkEmail.EmailExtracter
{
	internal class ClsXtracterDB
	{
		/// <summary>
		/// Every exception caught in this class is written through this logger. The 0 argument is
		/// passed as it stands.
		/// </summary>
		clsLog ObjLog =new clsLog(Application.StartupPath+"\\Log.txt",0);
		/// <summary>
		/// The database file is found relative to the application base directory, under
		/// WindowsService\DataBase. Each helper opens a fresh connection with this string, so no
		/// connection outlives a single call.
		/// </summary>
		public static string ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
			"Data Source="+AppDomain.CurrentDomain.BaseDirectory+"WindowsService\\DataBase\\BulkEmail.mdb;"+
			"persist security Info=false ;Jet OLEDB:Database Locking Mode=1;";

		/// <summary>
		/// Every method overwrites this before running, so its value only means something during
		/// the call that set it.
		/// </summary>
		string Query = "";
		public ClsXtracterDB()
		{
		}
		#region Select
         

    /// <summary>
    /// FieldName names the column to filter on, and Ispending is bound as its value. Stripping ']'
    /// stops the name from closing the bracketed identifier early. For example, "IsLinks" produces
    /// "where [IsLinks]=?".
    /// </summary>
    public DataTable getPendingLinks(string FieldName, string Ispending)
    {
        DataTable dtGetPendingLinks = null;
        try
        {

            Query = "select LinkName,IsLinks,FromURL,DateTime,[SearchInfo] from PendingLinks where [" + FieldName.Replace("]", "") + "]=?";
            dtGetPendingLinks = ReturnQuery(Query, Ispending);
        }
        catch (Exception x)
        {
            ObjLog.Write(x);
        }
        return dtGetPendingLinks;
    }
    /// <summary>
    /// IsLink must be non-empty in every filtering branch. For example, ("a", null, "1") takes the
    /// second branch and binds {"a","1"}.
    /// </summary>
    public DataTable getPendingLinks(string strUrl, string strSearchInfo,string IsLink)
    {
        DataTable dtGetPendingLinks = null;
        try
        {
            object[] values;
            if ((strUrl != "" && strUrl != null) && (strSearchInfo != "" && strSearchInfo!=null) && (IsLink!="" && IsLink!=null))
            {
                Query = "select LinkName,FromURL,DateTime,[SearchInfo],IsLinks from PendingLinks where FromURL=? And SearchInfo=? And IsLinks=?";
                values = new object[] { strUrl, strSearchInfo, IsLink };
            }
            else if ((strUrl != "" && strUrl != null) && (strSearchInfo == "" || strSearchInfo == null) && (IsLink != "" && IsLink != null))
            {
                Query = "select LinkName,FromURL,DateTime,SearchInfo,IsLinks from PendingLinks where FromURL=? And IsLinks=?";
                values = new object[] { strUrl, IsLink };
            }
            else if ((strUrl == "" || strUrl == null) && (strSearchInfo != "" && strSearchInfo!=null) && (IsLink != "" && IsLink != null))
            {
                Query = "select LinkName,FromURL,DateTime,[SearchInfo],IsLinks from PendingLinks where SearchInfo=? And IsLinks=?";
                values = new object[] { strSearchInfo, IsLink };
            }
            else
            {
                // This branch is reached when IsLink is empty or both other filters are empty. It
                // matches only rows whose FromURL is a single space and binds no values.
                Query = "select LinkName,FromURL,DateTime,[SearchInfo],IsLinks from PendingLinks where FromURL=' '";
                values = new object[0];
            }

            // values is already an object[], so it is passed as the params array itself rather
            // than wrapped in another array.
            dtGetPendingLinks = ReturnQuery(Query, values);
        }
        catch (Exception x)
        {
            ObjLog.Write(x);
        }
        return dtGetPendingLinks;
    }
    /// <summary>
    /// This mirrors the three-argument getPendingLinks, but filters on and returns IsMailID instead
    /// of IsLinks.
    /// </summary>
    public DataTable getPendingID(string strUrl, string strSearchInfo, string IsMailId)
    {
        DataTable dtGetPendingLinks = null;
        try
        {
            object[] values;
            if ((strUrl != "" && strUrl != null) && (strSearchInfo != "" && strSearchInfo != null) && (IsMailId != "" && IsMailId != null))
            {
                Query = "select LinkName,IsMailID,FromURL,DateTime,[SearchInfo] from PendingLinks where FromURL=? And SearchInfo=? And IsMailID=?";
                values = new object[] { strUrl, strSearchInfo, IsMailId };
            }
            else if ((strUrl != "" && strUrl != null) && (strSearchInfo == "" || strSearchInfo == null) && (IsMailId != "" && IsMailId != null))
            {
                Query = "select LinkName,IsMailID,FromURL,DateTime,[SearchInfo] from PendingLinks where FromURL=? And IsMailID=?";
                values = new object[] { strUrl, IsMailId };
            }
            else if ((strUrl == "" || strUrl == null) && (strSearchInfo != "" && strSearchInfo != null) && (IsMailId != "" && IsMailId != null))
            {
                Query = "select LinkName,IsMailID,FromURL,DateTime,[SearchInfo] from PendingLinks where SearchInfo=? And IsMailID=?";
                values = new object[] { strSearchInfo, IsMailId };
            }
            else
            {
                Query = "select LinkName,IsMailID,FromURL,DateTime,[SearchInfo] from PendingLinks where FromURL=' '";
                values = new object[0];
            }

            dtGetPendingLinks = ReturnQuery(Query, values);
        }
        catch (Exception x)
        {
            ObjLog.Write(x);
        }
        return dtGetPendingLinks;
    }

    /// <summary>
    /// Only "" counts as absent here. A null strSearchInfo takes the first branch, and
    /// AddParameters binds it as "", so that query matches rows whose SearchInfo is empty.
    /// </summary>
    public DataTable getPendingLink(string strFromURL, string strSearchInfo)
    {
        DataTable dtPendingLinks = null;
        try
        {
            object value;
            if (strSearchInfo != "")
            {
                Query = "select [LinkName],[IsLinks],[FromURL],[DateTime],[SearchInfo] from PendingLinks where [SearchInfo]=?";
                value = strSearchInfo;
            }
            else
            {
                Query = "select [LinkName],[IsLinks],[FromURL],[DateTime],[SearchInfo] from PendingLinks where [FromURL]=?";
                value = strFromURL;
            }

            dtPendingLinks = ReturnQuery(Query, value);
        }
        catch (Exception x)
        {
            ObjLog.Write(x);
        }
        return dtPendingLinks;
    }

    /// <summary>
    /// This returns every row's FromURL and SearchInfo with no filtering or de-duplication, so a
    /// URL appears once per stored email.
    /// </summary>
    public DataTable ReadAllUrl()
    {
        DataTable dt = null;
        try
        {
            Query = "select FromURL,SearchInfo from ExtractedEmails";
            dt = ReturnQuery(Query);
        }
        catch (Exception x)
        {
            ObjLog.Write(x);
        }
        return dt;
    }
    #region Search Between Dates
    /// <summary>
    /// BETWEEN includes both endpoints. Both dates are bound as OleDbType.Date by AddParameters,
    /// and rows come back oldest first.
    /// </summary>
    public DataTable getExtractedEmails(DateTime fromdate,DateTime todate)
		{
			DataTable dt=null;
			try
			{
                Query = "select EmailID,FromURL,DateTime from ExtractedEmails where DateTime between ? AND ? Order by DateTime";
				dt=ReturnQuery(Query, fromdate, todate);
			}
			catch(Exception x)
			{
                ObjLog.Write(x);
			}
			return dt;
		}
	
    #endregion Search Between Dates

    /// <summary>
    /// Both branches also require an exact EmailID match. Unlike the two-argument overload, null
    /// search info is treated as absent here.
    /// </summary>
    public DataTable getExtractedEmails(string FromURL, string EmailId, string strSearchInfo)
    {
        DataTable dtGetExtractEmails = null;
        try
        {
            // The search info, when given, is bound in place of FromURL.
            if (strSearchInfo != "" && strSearchInfo != null)
            {
                Query = "select EmailID,FromURL,DateTime from ExtractedEmails where SearchInfo=? AND EmailID=?";
                FromURL = strSearchInfo;
            }
            else
            {
                Query = "select EmailID,FromURL,DateTime from ExtractedEmails where FromURL=? AND EmailID=?";
            }

            dtGetExtractEmails = ReturnQuery(Query, FromURL, EmailId);
        }
        catch (Exception x)
        {
            ObjLog.Write(x);
        }
        return dtGetExtractEmails;
    }
    /// <summary>
    /// As in getPendingLink, only "" selects the FromURL branch. A null strSearchInfo queries
    /// SearchInfo = "".
    /// </summary>
    public DataTable getExtractedEmails(string strFromURL, string strSearchInfo)
    {
        DataTable dtExtractedEmails = null;
        try
        {
            object value;
            if (strSearchInfo != "")
            {
                Query = "select EmailID,FromURL,DateTime,SearchInfo from ExtractedEmails where SearchInfo=?";
                value = strSearchInfo;
            }
            else
            {
                Query = "select EmailID,FromURL,DateTime,SearchInfo from ExtractedEmails where FromURL=?";
                value = strFromURL;
            }

            dtExtractedEmails = ReturnQuery(Query, value);
        }
        catch (Exception x)
        {
            ObjLog.Write(x);
        }
        return dtExtractedEmails;
    }
		#endregion 

		#region Insert
        /// <summary>
        /// Failures inside the command are rolled back in ExecuteQuery and logged here, as is a
        /// failure to open the connection.
        /// </summary>
        public void insertExtractedEmails(string EmailId, string fromurl,DateTime dtime, string SearchInfo)
        {
            try
            {

                // OLE DB binds '?' markers by position, so the argument order in the call must
                // follow this column list.
                Query = "insert into ExtractedEmails([EmailID],[FromURL],[DateTime],[SearchInfo]) values(?,?,?,?)";
                ExecuteQuery(Query, EmailId, fromurl, dtime, SearchInfo);
            }
            catch (Exception x)
            {
                ObjLog.Write(x);
            }
        }

        /// <summary>
        /// The parameter order differs from the column order, so the call below reorders the values
        /// to match the INSERT list. A null flag is stored as "".
        /// </summary>
        public void insertPendingLinks(string LinkName, string FromURL, string isLink, string isMailId, DateTime dtime, string SearchInfo)
        {
            try
            {
                Query = "insert into PendingLinks([LinkName],[FromURL],[DateTime],[SearchInfo],[IsLinks],[IsMailID]) values(?,?,?,?,?,?)";
                ExecuteQuery(Query, LinkName, FromURL, dtime, SearchInfo, isLink, isMailId);
            }
            catch (Exception x)
            {
                ObjLog.Write(x);
            }
        }
		#endregion Insert

		#region Update
        /// <summary>
        /// The link name is matched alongside either the search info, when it is non-empty and
        /// non-null, or the URL. The value bound first always belongs to the first '?'.
        /// </summary>
        public DataTable CheckPendingLinks(string FromURL, string linkname, string strSearchInfo)
        {
            DataTable dtCheckPendingLinks = null;
            try
            {
                object value;
                if (strSearchInfo != "" && strSearchInfo != null)
                {
                    Query = "select LinkName,IsLinks,FromURL,DateTime from PendingLinks where SearchInfo=? AND LinkName=?";
                    value = strSearchInfo;
                }
                else
                {
                    Query = "select LinkName,IsLinks,FromURL,DateTime from PendingLinks where FromURL=? AND LinkName=?";
                    value = FromURL;
                }

                dtCheckPendingLinks = ReturnQuery(Query, value, linkname);
            }
            catch (Exception x)
            {
                ObjLog.Write(x);
            }
            return dtCheckPendingLinks;
        }
        /// <summary>
        /// The new IsLinks value is bound first because the SET marker precedes the WHERE markers.
        /// A null strSearchinfo is not "", so it filters on SearchInfo = "".
        /// </summary>
        public void UpdatePendingLinks(string strLinkName, string strFromURL, string ispending, string strSearchinfo)
        {
            try
            {
                object value;
                if (strSearchinfo != "")
                {
                    Query = "update  PendingLinks set [IsLinks]=? where [LinkName]=? AND [SearchInfo]=?";
                    value = strSearchinfo;
                }
                else
                {
                    Query = "update  PendingLinks set [IsLinks]=? where [LinkName]=? AND [FromURL]=?";
                    value = strFromURL;
                }

                ExecuteQuery(Query, ispending, strLinkName, value);
            }
            catch (Exception x)
            {
                ObjLog.Write(x);
            }
        }
        /// <summary>
        /// This is the same pattern as UpdatePendingLinks, but it writes IsMailID.
        /// </summary>
        public void UpdatePendingID(string strLinkName, string strFromURL, string isMailID, string strSearchinfo)
        {
            try
            {
                object value;
                if (strSearchinfo != "")
                {
                    Query = "update  PendingLinks set [IsMailID]=? where [LinkName]=? AND [SearchInfo]=?";
                    value = strSearchinfo;
                }
                else
                {
                    Query = "update  PendingLinks set [IsMailID]=? where [LinkName]=? AND [FromURL]=?";
                    value = strFromURL;
                }

                ExecuteQuery(Query, isMailID, strLinkName, value);
            }
            catch (Exception x)
            {
                ObjLog.Write(x);
            }
        }
		#endregion Update

		#region Remove
        /// <summary>
        /// A non-empty URL wins over search info. For example, ("", "x") deletes rows whose
        /// SearchInfo is "x". When both are "", no statement runs. A null URL is not "", so it
        /// deletes rows whose FromURL is "".
        /// </summary>
        public void RemoveSearchInfo(string strFromURL, string strSearchInfo)
        {
            try
            {
                bool hasCondition = true;
                object value = null;
                if (strFromURL != "")
                {
                    Query = "delete * from ExtractedEmails where FromURL=?";
                    value = strFromURL;
                }
                else if (strSearchInfo != "")
                {
                    Query = "delete * from ExtractedEmails where SearchInfo=?";
                    value = strSearchInfo;
                }
                else
                {
                    hasCondition = false;
                }

                if (hasCondition)
                {
                    ExecuteQuery(Query, value);
                }
            }
            catch (Exception x)
            {
                ObjLog.Write(x);
            }
        }

        /// <summary>
        /// The same flag is bound to both columns, so only rows where IsMailID and IsLinks both
        /// equal it are removed. There is no try here, so a failure to open the connection or of the
        /// delete reaches the caller.
        /// </summary>
        public void RemoveAllSearchLink(string Ispending)
        {
            Query = "delete from PendingLinks where IsMailID=? And IsLinks=?";
            ExecuteQuery(Query, Ispending, Ispending);
        }
        /// <summary>
        /// If strFromUrl is null, ToString throws, the catch logs it and nothing is deleted. The
        /// delete goes through ExecuteQuerys, so errors after the connection opens are logged there
        /// and never reach this catch.
        /// </summary>
        public void RemoveAllSearchLink(string strFromUrl, string strSearchInfo, string Ispending)
        {
            try
            {
                bool hasCondition = true;
                object value = null;
                if (strFromUrl.ToString() != "")
                {
                    Query = "delete from PendingLinks where FromURL=?";
                    value = strFromUrl;
                }
                else if (strSearchInfo != "")
                {
                    Query = "delete from PendingLinks where SearchInfo=?";
                    value = strSearchInfo;
                }
                else
                {
                    hasCondition = false;
                }

                if (hasCondition)
                {
                    ExecuteQuerys(Query, value);
                }
            }
            catch (Exception x)
            {
                ObjLog.Write(x);
            }
        }
		
		#region RemoveSearchBetweenDates
        /// <summary>
        /// Both dates are inclusive. Each removal is committed in ExecuteQuery's transaction or
        /// rolled back as a whole.
        /// </summary>
        public void RemoveALLSearchInfo(DateTime fromdate, DateTime todate)
        {
            try
            {
                Query = "delete from ExtractedEmails where DateTime between ? AND ?";
                ExecuteQuery(Query, fromdate, todate);
            }
            catch (Exception x)
            {
                ObjLog.Write(x);
            }
        }
		#endregion

        /// <summary>
        /// With no values, the params array is empty and AddParameters adds nothing. Every row of
        /// ExtractedEmails is removed.
        /// </summary>
        public void RemoveALLSearchInfo()
        {
            try
            {
                Query = "delete from ExtractedEmails";
                ExecuteQuery(Query);

            }
            catch (Exception x)
            {
                ObjLog.Write(x);
            }
        }  
		#endregion Remove

		#region ExecuteQuery
        /// <summary>
        /// Parameters carry no names because OLE DB matches them to '?' markers by order alone.
        /// </summary>
        private void AddParameters(OleDbCommand command, object[] values)
        {
            if (values == null)
            {
                return;
            }
            foreach (object value in values)
            {
                OleDbParameter parameter = new OleDbParameter();
                // A null value becomes "", so DBNull is never sent. A null filter therefore
                // compares against an empty string instead of matching nothing.
                parameter.Value = value ?? "";
                // DateTime values are typed explicitly as Date. Other values keep the type
                // OleDbParameter infers from the value.
                if (value is DateTime)
                {
                    parameter.OleDbType = OleDbType.Date;
                }
                command.Parameters.Add(parameter);
            }
        }
        /// <summary>
        /// The statement runs on its own connection and transaction, and is committed only after
        /// ExecuteNonQuery returns. The finally block and the using both close the connection.
        /// </summary>
        private void ExecuteQuery(string Query, params object[] values)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnString))
            {

                connection.Open();
                // Open sits outside the try, so a connection failure propagates. Any failure after
                // this point is rolled back and then propagates too, to the caller's catch.
                OleDbTransaction transaction = connection.BeginTransaction();
                try
                {
                    using (OleDbCommand command = new OleDbCommand(Query, connection, transaction))
                    {
                        AddParameters(command, values);
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }

                }
                catch (Exception)
                {
                    transaction.Rollback();
                    throw;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Unlike ExecuteQuery, this uses no transaction and swallows errors after Open by logging
        /// them. A failure to open still propagates to the caller.
        /// </summary>
        private void ExecuteQuerys(string Query, params object[] values)
        {
            using (OleDbConnection conn = new OleDbConnection(ConnString))
            {

                conn.Open();
                try
                {
                    using (OleDbCommand cmd = new OleDbCommand(Query, conn))
                    {
                        AddParameters(cmd, values);
                        cmd.ExecuteNonQuery();

                    }

                }
                catch (Exception x)
                {
                   ObjLog.Write(x);
                }
                finally
                {
                    conn.Close();
                }
            }
        }
		#endregion ExecuteQuery

		#region ReturnWuery
        /// <summary>
        /// A failure to open or fill propagates to the calling method, which logs it and returns
        /// null. A query that matches nothing still returns a table, with zero rows.
        /// </summary>
        private DataTable ReturnQuery(string Query, params object[] values)
        {
            using (DataTable dt = new DataTable())
            {
                using (OleDbConnection conn = new OleDbConnection(ConnString))
                {
                    conn.Open();
                    using (OleDbDataAdapter da = new OleDbDataAdapter(Query, conn))
                    {
                        AddParameters(da.SelectCommand, values);
                        // Fill runs the SELECT and builds the table's columns from the result set.
                        da.Fill(dt);
                    }
                    conn.Close();
                }
                return dt;
            }
        } 
		#endregion ReturnWuery
	}
}
