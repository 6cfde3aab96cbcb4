// Stand-in for System.Data.OleDb.OleDbDataAdapter (the Jet provider does not exist under Mono):
// Fill runs the select command through the OleDbCommand stand-in and copies the rows into a
// DataTable, opening and closing the connection itself when it was closed, as the real adapter
// does. A statement that returns no rows (the code runs a DELETE through Fill) just runs.
namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter() { }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            OleDbConnection con = SelectCommand.Connection;
            bool opened = false;
            if (con != null && con.State == ConnectionState.Closed)
            {
                con.Open();
                opened = true;
            }
            try
            {
                using (OleDbDataReader reader = SelectCommand.ExecuteReader())
                {
                    int[] map = new int[reader.FieldCount];
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        if (name == "")
                            name = "Expr" + (1000 + i);
                        int at = dataTable.Columns.IndexOf(name);
                        if (at < 0 || Array.IndexOf(map, at, 0, i) >= 0)
                        {
                            string unique = name;
                            for (int n = 1; dataTable.Columns.Contains(unique); n++)
                                unique = name + n;
                            at = dataTable.Columns.Add(unique, reader.GetFieldType(i)).Ordinal;
                        }
                        map[i] = at;
                    }
                    int count = 0;
                    dataTable.BeginLoadData();
                    while (reader.Read())
                    {
                        DataRow row = dataTable.NewRow();
                        for (int i = 0; i < map.Length; i++)
                            row[map[i]] = reader.GetValue(i);
                        dataTable.Rows.Add(row);
                        count++;
                    }
                    dataTable.EndLoadData();
                    return count;
                }
            }
            finally
            {
                if (opened)
                    con.Close();
            }
        }

        public void Dispose() { }
    }
}
