/*
 * Reads chosen columns of one table through OLE DB into a DataTable, using a connection string
 * supplied by the caller. Errors are not caught here: a bad connection string, column or table
 * name reaches the caller as an exception, though an opened connection is still closed after Fill.
 */
using System.Linq;
using System.Data;
using System.Data.OleDb;

namespace AccessData
{
    public class ClsData
    {

        /// <summary>
        /// get data from database
        /// </summary>
        /// <param name="constr"></param>
        /// <param name="tablename"></param>
        /// <param name="columnlist"></param>
        /// <returns></returns>
        public DataTable Data(string constr, string tablename, string[] columnlist)
        {
            string str = "";
            // Joins the names with commas, e.g. {"Name","PhoneNo"} gives "Name,PhoneNo";
            // GetUpperBound(0) is the last index, so no comma follows it.
            for (int i = 0; i <= columnlist.GetUpperBound(0); i++)
            {

                if (i == columnlist.GetUpperBound(0))
                {
                    str = str + columnlist[i];
                }
                else
                {
                    str = str + columnlist[i] + ",";
                }

            }
            OleDbConnection con = new OleDbConnection(constr);
            con.Open();
            string sqlstr = "select " + str + " from " + tablename;
            OleDbCommand cmd = new OleDbCommand(sqlstr, con);
            OleDbDataAdapter ad = new OleDbDataAdapter(cmd);
            DataTable dt = new DataTable();
            try
            {
                ad.Fill(dt);
            }
            finally
            {
                con.Close();
            }
            return dt;
        }
    }
}
