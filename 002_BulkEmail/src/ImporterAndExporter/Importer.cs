/*
 * Loads recipient lists of name, email address and mobile number into WinForms controls, from
 * Excel or Access files through OLE DB, from delimited text files, or from XML. Each spreadsheet
 * or text row is checked with the valid object: good addresses are lowercased, numbers go through
 * MobileNo, and rejected values are added to a caller-supplied ListBox. A spreadsheet import into
 * a grid may be blocked when an account from objaccounts has IsWithName set and too few points.
 * Grid imports and the spreadsheet ListBox import log errors through ObjLog and return false,
 * while ImportXML and the ListBox text import let exceptions reach the caller. The dt, oleConnObj
 * and oleAdpObj fields are shared by the spreadsheet methods and replaced on each call.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ImporterAndExporter
{
    class Importer
    {
        /// <summary>
        /// Last table filled by any spreadsheet read. ImportMe and ReadContextMenu each replace it
        /// with a new table, and ReadContextMenu first clears the previous one.
        /// </summary>
        private DataTable dt = new DataTable();
        BulkEmail.ExportImport.ClsValidation valid = new BulkEmail.ExportImport.ClsValidation();
        /// <summary>
        /// Every catch block in this class writes the exception here, to Log.txt beside the running
        /// executable.
        /// </summary>
        BulkEmail.clsLog ObjLog = new BulkEmail.clsLog(Application.StartupPath + @"\Log.txt", 0);
        BulkEmail.ClsAccounts objaccounts = new BulkEmail.ClsAccounts();
        BulkEmail.SiteIntegration.ClsSiteAccount ObjSiteAccount = new BulkEmail.SiteIntegration.ClsSiteAccount();
        /// <summary>
        /// Connection and adapter are rebuilt on each spreadsheet read and never opened here;
        /// DbDataAdapter.Fill opens a closed connection itself and closes it again afterwards.
        /// </summary>
        System.Data.OleDb.OleDbConnection oleConnObj;
        System.Data.OleDb.OleDbDataAdapter oleAdpObj;

        /// <summary>
        /// Binds the contents contained in
        /// Excel or Access file to the
        /// DataGridView.
        /// </summary>
        /// <param name="dgview">
        /// TheDataGridView to which the sheet or
        /// table data is to be loaded.
        /// </param>
        /// <param name="SourceFile">
        /// the complete path to the source file
        /// can be Excel or Access file.Eg: "d:\Employee.xls"
        /// </param>
        /// <param name="TableName">
        /// The table name can be fetched from
        /// FetchTableNames() method in this same class.
        /// </param>
        /// <param name="ColumnNames">
        /// A String that represents the actual names of the
        /// columns in the corresponding Excel sheet or Access table.
        /// Each column names supplied should be in Microsoft
        /// Access query syntax.
        /// Eg: columns Code and Name can be supplied as [Code] & [Name]
        ///     or Name, Address
        ///     O/W Select name, address from table is the query formed internally which
        ///     obviously seems to be bad sql syntax.
        /// </param>
        public bool ImportMe(DataGridView dgview, ListBox lstInvalid, string SourceFile, string TableName, params string[] ColumnNames)
        {
            // Starts true, so the method still returns true when GlobalClass.Count is neither 0
            // nor 1, even though the grid is then left untouched.
            bool flag = true;
            try
            {

                // A null grid or table name, or a missing file, throws below. The catch logs it
                // and returns false.
                if (dgview != null && System.IO.File.Exists(SourceFile) && TableName != null)
                {

                    // getConnection throws ArgumentException for any extension other than .mdb,
                    // .xls or .xlsx, and the catch below turns that into false.
                    oleConnObj = getConnection(SourceFile);
                    // CheckColumnNames throws on a null array and returns false on an empty one; a
                    // blank table name also gives false. In these cases the grid is not changed.
                    if (CheckColumnNames(ColumnNames) && TableName.Trim().Length > 0)
                    {
                        string SelectQry = getSelectQry(ColumnNames, TableName, SourceFile);
                        oleAdpObj = new System.Data.OleDb.OleDbDataAdapter(SelectQry, oleConnObj);
                        dt = new System.Data.DataTable();
                        // The source table keeps whatever columns the query selected. Only its
                        // column count is used below to decide which cell is name, address or
                        // mobile.
                        oleAdpObj.Fill(dt);
                        // The grid always receives these three string columns, whatever the shape
                        // of the source.
                        using (DataTable Dtemp = new DataTable("ToAddressList"))
                        {
                            Dtemp.Columns.Add("Name", typeof(String));
                            Dtemp.Columns.Add("Address", typeof(String));
                            Dtemp.Columns.Add("MobileNo", typeof(String));
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // A DBNull cell converts to "", so rows whose first cell is blank
                                // are skipped entirely. Every other row is added at the end, even
                                // when no field passed validation.
                                if (dt.Rows[i][0].ToString() != "")
                                {
                                    DataRow NewRow = Dtemp.NewRow();
                                    // A single column may hold an address or a mobile number, so
                                    // the same cell is tried both ways.
                                    if (dt.Columns.Count == 1)
                                    {
                                        string AddressTemp = dt.Rows[i][0].ToString();
                                        string Mobileno = dt.Rows[i][0].ToString();

                                        if (AddressSplite(AddressTemp) == 2)
                                        {

                                            if (valid.isEmail(AddressTemp.ToLower()))
                                            {
                                                NewRow[1] = AddressTemp.ToLower();
                                            }
                                            else
                                            {
                                                lstInvalid.Items.Add(AddressTemp);
                                            }
                                        }

                                        // The same cell goes to MobileNo, which fills MobileNo
                                        // when the number rules accept it. A rejected number is
                                        // added to lstInvalid.
                                        MobileNo(lstInvalid, Mobileno, AddressTemp, NewRow);
                                    }

                                    // Two columns are read as name then contact, where the contact
                                    // may be an address or a number.
                                    if (dt.Columns.Count == 2)
                                    {
                                        string AddressTemp = dt.Rows[i][1].ToString();
                                        string Mobileno = dt.Rows[i][1].ToString();
                                        string nametemp = dt.Rows[i][0].ToString();
                                        // If either cell is blank, nothing is set and the row is
                                        // added with all three fields empty.
                                        if (nametemp != "" && AddressTemp != "")
                                        {
                                            if (valid.isEmail(AddressTemp))
                                            {
                                                if (valid.isEmail(AddressTemp.ToLower()))
                                                {
                                                    NewRow[0] = nametemp;
                                                    NewRow[1] = AddressTemp.ToLower();

                                                }
                                                else
                                                {

                                                    // A rejected address is listed as "name : address"
                                                    // so the user can see which recipient it belongs to.
                                                    lstInvalid.Items.Add(nametemp + " : " + AddressTemp);

                                                }
                                            }
                                            else
                                            {
                                                if (nametemp != "" && AddressTemp != "")
                                                {
                                                    if (valid.isEmail(AddressTemp))
                                                    {


                                                        NewRow[1] = nametemp;
                                                        MobileNo(lstInvalid, AddressTemp, Mobileno, NewRow);


                                                    }
                                                    else
                                                    {
                                                        // A contact cell not accepted as an address is kept
                                                        // with its name and passed to MobileNo as a number.
                                                        // A rejected number is listed using that same cell
                                                        // text.
                                                        NewRow[0] = nametemp;
                                                        MobileNo(lstInvalid, AddressTemp, Mobileno, NewRow);
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    // Three columns are read as name, address and mobile. A source
                                    // with more than three columns matches none of these branches
                                    // and yields an empty row.
                                    if (dt.Columns.Count == 3)
                                    {
                                        string nametemp = dt.Rows[i][0].ToString();
                                        string AddressTemp = dt.Rows[i][1].ToString();
                                        string mobilenotemp = dt.Rows[i][2].ToString();
                                        string Mobileno = dt.Rows[i][2].ToString();

                                        // A row with a blank name or address is added with no
                                        // fields set, and its mobile cell is not examined.
                                        if (nametemp != "" && AddressTemp != "")
                                        {
                                            if (valid.isEmail(AddressTemp.ToLower()))
                                            {
                                                NewRow[0] = nametemp;
                                                NewRow[1] = AddressTemp.ToLower();
                                                MobileNo(lstInvalid, mobilenotemp, Mobileno, NewRow);

                                            }
                                            else
                                            {

                                                // The name and mobile are kept even though the
                                                // address is rejected, so the row can still be used
                                                // for SMS.
                                                NewRow[0] = nametemp;
                                                MobileNo(lstInvalid, mobilenotemp, Mobileno, NewRow);
                                                lstInvalid.Items.Add(nametemp + " : " + AddressTemp);
                                            }
                                        }
                                    }
                                    // The row count here, blank rows included, is what gets
                                    // compared against the account points below.
                                    Dtemp.Rows.Add(NewRow);
                                }

                            }

                            // Stays 0 unless the account check below fetches a value.
                            long point = 0;

                            // Points are checked only when the account table has a row and its
                            // IsWithName column is true. Otherwise the import proceeds straight to
                            // the grid.
                            DataTable dtaccount = objaccounts.GetSmsterAccount();
                            if (dtaccount.Rows.Count > 0)
                            {
                                if (Convert.ToBoolean(dtaccount.Rows[0]["IsWithName"]) == true)
                                {
                                    point = ObjSiteAccount.GetWithNamePoints(dtaccount.Rows[0]["SmsterUserName"].ToString(), dtaccount.Rows[0]["SmsterPassword"].ToString(), dtaccount.Rows[0]["SenderId"].ToString());
                                    // Example: 120 imported rows against 100 points shows the
                                    // message, returns false and leaves the grid unchanged.
                                    if (Dtemp.Rows.Count > point)
                                    {
                                        MessageBox.Show("SMS Credit limit insufficient");
                                        flag = false;
                                    }
                                    else
                                    {
                                        // GlobalClass.Count picks the mode: 0 replaces the grid
                                        // contents with the new rows, and 1 appends them to the
                                        // rows already bound.
                                        if (GlobalClass.Count == 0)
                                        {
                                            ClearDataSourceAndRows(dgview);
                                            dgview.DataSource = Dtemp;

                                            flag = true;
                                        }
                                        if (GlobalClass.Count == 1)
                                        {
                                            // The current DataSource must be read before
                                            // ClearDataSourceAndRows sets it to null. If it is not
                                            // a DataTable the cast throws, and the catch returns
                                            // false.
                                            DataTable dtorginal = (DataTable)dgview.DataSource;
                                            ClearDataSourceAndRows(dgview);
                                            dgview.DataSource = AddValuetogrid(dtorginal, Dtemp);

                                            flag = true;
                                        }
                                    }
                                }
                                else
                                {

                                    if (GlobalClass.Count == 0)
                                    {
                                        ClearDataSourceAndRows(dgview);
                                        dgview.DataSource = Dtemp;

                                        flag = true;
                                    }
                                    if (GlobalClass.Count == 1)
                                    {
                                        DataTable dtorginal = (DataTable)dgview.DataSource;
                                        ClearDataSourceAndRows(dgview);
                                        dgview.DataSource = AddValuetogrid(dtorginal, Dtemp);

                                        flag = true;
                                    }

                                }
                            }
                            else
                            {
                                if (GlobalClass.Count == 0)
                                {
                                    ClearDataSourceAndRows(dgview);
                                    dgview.DataSource = Dtemp;

                                    flag = true;
                                }
                                if (GlobalClass.Count == 1)
                                {
                                    DataTable dtorginal = (DataTable)dgview.DataSource;
                                    ClearDataSourceAndRows(dgview);
                                    dgview.DataSource = AddValuetogrid(dtorginal, Dtemp);

                                    flag = true;
                                }
                            }
                        }
                    }
                    else
                        flag = false;

                }
                else
                    throw (new ArgumentNullException("Parameter values cannot be null or empty."));
            }
            catch (Exception ex)
            {
                // Any failure, including the ArgumentNullException thrown above for missing
                // inputs, ends here; the grid keeps whatever state it reached.
                ObjLog.Write(ex);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Returns a new table with Name, Address and MobileNo holding the existing rows followed
        /// by the new ones. Only rows with both a name and an address, or with a mobile number,
        /// are kept, with all three fields. Example: 3 existing rows, one with neither a name nor a
        /// number, plus 2 valid new rows give 4 rows.
        /// </summary>
        public DataTable AddValuetogrid(DataTable dtOriginal, DataTable dtTemp)
        {
            DataTable TempDT = new DataTable();
            TempDT.Columns.Add("Name", typeof(String));
            TempDT.Columns.Add("Address", typeof(String));
            TempDT.Columns.Add("MobileNo", typeof(String));
            if (dtOriginal != null)
            {
                for (int i = 0; i < dtOriginal.Rows.Count; i++)
                {
                    // A grid table of two columns has no mobile number.
                    string mobile = dtOriginal.Columns.Count > 2 ? dtOriginal.Rows[i][2].ToString() : "";
                    if ((dtOriginal.Rows[i][0].ToString() != "" && dtOriginal.Rows[i][1].ToString() != "") || mobile != "")
                    {
                        DataRow NewRow = TempDT.NewRow();
                        NewRow[0] = dtOriginal.Rows[i][0].ToString();
                        NewRow[1] = dtOriginal.Rows[i][1].ToString();
                        NewRow[2] = mobile;
                        TempDT.Rows.Add(NewRow);
                    }
                }
                // The caller's original table is emptied once its kept rows are copied, so its old
                // rows exist afterwards only in the returned table.
                dtOriginal.Rows.Clear();
            }
            dtOriginal = TempDT;

            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                // dtTemp must have at least three columns because index 2 is read. DBNull mobile
                // cells convert to "" and do not keep a row on their own.
                if ((dtTemp.Rows[i][0].ToString() != "" && dtTemp.Rows[i][1].ToString() != "") || dtTemp.Rows[i][2].ToString() != "")
                {
                    DataRow NewRow = dtOriginal.NewRow();
                    NewRow[0] = dtTemp.Rows[i][0].ToString();
                    NewRow[1] = dtTemp.Rows[i][1].ToString();
                    NewRow[2] = dtTemp.Rows[i][2].ToString();
                    dtOriginal.Rows.Add(NewRow);
                }
            }
            return dtOriginal;
        }

        private int AddressSplite(string Str)
        {
            return Str.Split('@').Length;
        }

        /// <summary>
        /// Allows to import the specified
        /// file into the DataGridView.
        /// Make sure that NoOfColumns value is
        /// corresponding to the amount of data
        /// present in the file.
        /// </summary>
        /// <param name="dgview">
        /// The DataGridView to be bound with
        /// the input file
        /// </param>
        /// <param name="SourceFile">
        /// Full path of the input file.
        /// </param>
        /// <param name="RowSeperator">
        /// A type of seperator that uniquely identify
        /// and seperates each row in the file specified.
        /// Normaly it is "\r\n" or ""
        /// </param>
        /// <param name="NoOfColumns">
        /// No of columns to be loaded into the DataGridview
        /// </param>
        /// <returns>
        /// Boolean.True if no error.
        /// </returns>
        public bool ImportTextFile(DataGridView dgview, string SourceFile, string RowSeperator, object ColumnSeperator, int NoOfColumns, ListBox lstInvalit)
        {
            try
            {
                // The file is opened before any argument check, so a missing file throws here and
                // is caught by the outer catch.
                System.IO.FileStream fileStream = new System.IO.FileStream(SourceFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.StreamReader strmreader = new System.IO.StreamReader(fileStream);
                try
                {

                    // Requires a grid, an existing file, a non-empty row separator and NoOfColumns
                    // of at least 1. Otherwise it throws into the same catch.
                    if (CheckNullValues(dgview, SourceFile, RowSeperator, NoOfColumns))
                    {
                        ClearDataSourceAndRows(dgview);
                        dgview.Columns.Add("columnname", "Name");
                        dgview.Columns.Add("columnemail", "Email");
                        dgview.Columns.Add("colMobile", "MobileNo");
                        // Three fixed columns come first, then NoOfColumns − 3 extra ones named by
                        // index. For example, NoOfColumns = 5 adds columns "0" and "1", while 1 to
                        // 3 add none.
                        for (int j = 0; j < NoOfColumns - 3; j++)
                        {
                            dgview.Columns.Add(j.ToString(), j.ToString());

                        }

                        string fileContent = strmreader.ReadToEnd();
                        // Empty entries are dropped, so blank lines never become rows. For
                        // example, "a\r\n\r\nb" split on "\r\n" gives two rows.
                        string[] RowArray = fileContent.Split(new string[] { RowSeperator }, StringSplitOptions.RemoveEmptyEntries);
                        for (int j = 0; j <= RowArray.GetUpperBound(0); j++)
                        {
                            if ((ColumnSeperator) != null)
                            {
                                // Tabs are turned into spaces before the split, so tab characters
                                // never survive into a cell value.
                                RowArray[j] = RowArray[j].Replace("\t", " ");
                                string[] ColumnData = RowArray[j].Split(new string[] { ColumnSeperator.ToString() }, StringSplitOptions.RemoveEmptyEntries);
                                // One slot per grid column, always at least three. Slots that are
                                // not assigned stay null and show as empty cells.
                                string[] rowValues = new string[dgview.Columns.Count];
                                if (NoOfColumns == 1)
                                {

                                    // A single value is taken as an address if valid.isEmail
                                    // accepts it. Otherwise it is handled as a mobile number.
                                    if (valid.isEmail(ColumnData[0].ToLower()))
                                    {
                                        rowValues[1] = ColumnData[0].ToLower();
                                    }
                                    else
                                    {
                                        MobileNo(lstInvalit, ColumnData[0].ToString(), ColumnData[0].ToString(), rowValues);
                                    }
                                }
                                if (NoOfColumns == 2)
                                {
                                    // Exactly one '@' in the first cell means the row has no name:
                                    // that cell is the contact, and a second cell, if present, is
                                    // the mobile.
                                    string[] array = ColumnData[0].ToString().Split('@');
                                    if (array.Length == 2)
                                    {
                                        rowValues[0] = "";
                                        if (valid.isEmail(ColumnData[0].ToLower()))
                                        {
                                            rowValues[1] = ColumnData[0].ToLower();
                                        }
                                        else
                                        {
                                            MobileNo(lstInvalit, ColumnData[0].ToString(), ColumnData[0].ToString(), rowValues);
                                        }

                                        // A second cell goes to MobileNo, which clears index 2
                                        // first, so any number set from the first cell is
                                        // replaced.
                                        if (ColumnData.GetLength(0) == 2)
                                        {
                                            MobileNo(lstInvalit, ColumnData[1].ToString(), ColumnData[1].ToString(), rowValues);
                                        }
                                    }
                                    else
                                    {
                                        // Without an '@' the first cell becomes the lowercased
                                        // name. The second cell must then exist, or
                                        // IndexOutOfRangeException ends the import.
                                        rowValues[0] = ColumnData[0].ToLower();
                                        if (valid.isEmail(ColumnData[1].ToLower()))
                                        {
                                            rowValues[1] = ColumnData[1].ToLower();
                                        }
                                        else
                                        {
                                            MobileNo(lstInvalit, ColumnData[1].ToString(), ColumnData[1].ToString(), rowValues);
                                        }
                                    }
                                }
                                // Cell 0 is the name and cell 1 the address. Cell 2 is read as the
                                // mobile only when the row has exactly three cells, and further
                                // cells are never copied.
                                if (NoOfColumns > 2)
                                {
                                    rowValues[0] = ColumnData[0].ToLower();
                                    if (valid.isEmail(ColumnData[1].ToLower()))
                                    {
                                        rowValues[1] = ColumnData[1].ToLower();
                                    }
                                    else
                                    {
                                        lstInvalit.Items.Add(ColumnData[1].ToString());
                                    }
                                    if (ColumnData.GetLength(0) == 3)
                                    {
                                        MobileNo(lstInvalit, ColumnData[2].ToString(), ColumnData[2].ToString(), rowValues);
                                    }
                                }
                                dgview.Rows.Add(rowValues);
                            }
                            else
                            {
                                // With no column separator, each whole row is one address, added
                                // with an empty name or listed as invalid.
                                if (valid.isEmail(RowArray[j].ToLower()))
                                {
                                    dgview.Rows.Add("", RowArray[j].ToLower());
                                }
                                else
                                {
                                    lstInvalit.Items.Add(RowArray[j].ToString());
                                }

                            }

                        }
                        // Only the three fixed columns are auto-sized; any extra index columns
                        // keep the default width.
                        dgview.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        dgview.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        dgview.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                    else
                        throw (new ArgumentNullException("Parameter values cannot be null or empty."));

                }
                finally
                {
                    // Runs before the outer catch, so the file is released on every path,
                    // including failures.
                    strmreader.Close();
                    fileStream.Close();
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                // Errors, including a missing file or a short row, are logged and return false.
                // Rows added before the failure stay in the grid.
                return false;
            }
            return true;
        }


        /// <summary>
        /// Import XML Data in datagrid
        /// </summary>
        /// <param name="filename">Filename</param>
        public void ImportXML(string filename, DataGridView dgvlist)
        {
            // Columns and DataSource are cleared first, so a failed read still leaves an empty
            // grid.
            dgvlist.Columns.Clear();
            dgvlist.DataSource = null;
            DataSet ds = new DataSet("readfile");
            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
            // DTDs are skipped and, with a null resolver, no external resources are fetched while
            // reading.
            settings.DtdProcessing = System.Xml.DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(filename, settings))
            {
                // ReadSchema applies any inline schema in the file, so column types come from the
                // XML when present.
                ds.ReadXml(reader, System.Data.XmlReadMode.ReadSchema);
            }
            // Only the first table is shown. A file yielding no tables throws here, and because
            // this method has no catch the exception reaches the caller.
            dgvlist.DataSource = ds.Tables[0];
        }

        private void ClearDataSourceAndRows(DataGridView dgview)
        {
            // Unbinds the grid before removing rows and columns, leaving it empty for either a new
            // DataSource or manually added columns.
            dgview.DataSource = null;
            dgview.Rows.Clear();
            dgview.Columns.Clear();
        }

        /// <summary>
        /// Grid text-import precondition: grid present, file exists, row separator non-empty and at
        /// least one column.
        /// </summary>
        private bool CheckNullValues(DataGridView dgview, string SourceFile, string RowSeperator, int NoOfColumns)
        {
            if (dgview != null && System.IO.File.Exists(SourceFile) && RowSeperator != null)
            {
                if (RowSeperator.Length > 0 && NoOfColumns > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Spreadsheet ListBox precondition. Blank column or table names pass here and are rejected
        /// later in ImportMe.
        /// </summary>
        private bool CheckNullValues(ListBox lstbox, string ColumnName, string SourceFile, string TableName)
        {
            return (lstbox != null && ColumnName != null && System.IO.File.Exists(SourceFile) && TableName != null);
        }

        /// <summary>
        /// ListBox text-import precondition; the column separator may be null and is not checked.
        /// </summary>
        private bool CheckNullValues2TextFile(ListBox lstbox, string SourceFile, string RowSeperator)
        {
            if (lstbox != null && System.IO.File.Exists(SourceFile) && RowSeperator != null)
            {
                if (RowSeperator.Length > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Allows to bind the data available in Excel or
        /// Access files to the specified ListBox object.
        /// </summary>
        /// <param name="lstbox">
        /// A ListBox object to which source
        /// has to be bound.
        /// </param>
        ///
        /// <param name="SourceFile">
        /// Absolute path of the Excel or
        /// Access file.
        /// </param>
        /// <param name="TableName">
        /// Table name in Access file ,which can be
        /// obtained from FetchTableNames() in this same
        /// calss.If the Source file is excel,then
        /// the Table Name would be the sheet
        /// name.
        /// </param>
        /// <param name="ColumnName">
        /// Name of the column which is needed.
        /// </param>
        /// <returns>
        /// Boolean value.
        /// True on absence of errors.
        /// </returns>
        public bool ImportMe(ListBox lstbox, string SourceFile, string TableName, string ColumnName)
        {
            // Starts false, so both a logged error and a blank column or table name return false.
            bool flag = false;
            try
            {
                if (CheckNullValues(lstbox, ColumnName, SourceFile, TableName))
                {
                    // The list is emptied before the spreadsheet is read, so it stays empty on any
                    // later failure.
                    ClearDataSourceAndRows(lstbox);
                    oleConnObj = getConnection(SourceFile);
                    if (ColumnName.Trim().Length > 0 && TableName.Trim().Length > 0)
                    {
                        string SelectQry = getSelectQry(SourceFile, ColumnName, TableName);
                        oleAdpObj = new System.Data.OleDb.OleDbDataAdapter(SelectQry, oleConnObj);
                        dt = new System.Data.DataTable();
                        oleAdpObj.Fill(dt);
                        // The DataTable column carries the name without brackets, so "[Email]" is
                        // trimmed to "Email" before binding.
                        ColumnName = ColumnName.TrimStart('[');
                        ColumnName = ColumnName.TrimEnd(']');
                        lstbox.ValueMember = ColumnName;
                        lstbox.DisplayMember = ColumnName;
                        // ValueMember and DisplayMember are set before DataSource, so binding uses
                        // the named column from the start.
                        lstbox.DataSource = dt;
                        flag = true;
                    }
                    else
                        flag = false;
                }
                else
                    throw (new ArgumentNullException("Parameter values cannot be null or empty."));
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

            return flag;
        }



        private void ClearDataSourceAndRows(ListBox lstbox)
        {
            // DataSource must be null before Items.Clear, because a ListBox with a DataSource does
            // not allow its Items to be changed directly.
            lstbox.DataSource = null;
            lstbox.Items.Clear();
        }

        public bool ImportTextFile(ListBox lstbox, string SourceFile, string RowSeperator, object ColumnSeperator, int TargetColumnPosition)
        {
            // Opened outside the try, so a missing or locked file throws straight to the caller,
            // and the stream is not closed by the finally.
            System.IO.FileStream fileStream = new System.IO.FileStream(SourceFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.StreamReader strmreader = new System.IO.StreamReader(fileStream);
            try
            {
                if (CheckNullValues2TextFile(lstbox, SourceFile, RowSeperator))
                {

                    ClearDataSourceAndRows(lstbox);
                    string fileContent = strmreader.ReadToEnd();
                    // Blank entries are removed, so the loop sees only non-empty rows.
                    string[] RowArray = fileContent.Split(new string[] { RowSeperator }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i <= RowArray.GetUpperBound(0); i++)
                    {
                        if ((ColumnSeperator) != null)
                        {
                            string[] ColumnData = RowArray[i].Split(new string[] { ColumnSeperator.ToString() }, StringSplitOptions.RemoveEmptyEntries);
                            // TargetColumnPosition is zero-based. For example, position 2 on row
                            // "a,b" finds 2 cells and shows "No such target column : 3", and this
                            // repeats for every short row.
                            if (TargetColumnPosition < ColumnData.Length)
                                lstbox.Items.Add(ColumnData[TargetColumnPosition]);
                            else
                                MessageBox.Show("No such target column : " + (TargetColumnPosition + 1).ToString() + "\r\nGive lesser value." + "\r\nThis error might be caused by empty elements", Application.ProductName);
                        }
                        else
                        {
                            // With no column separator, each whole row becomes one list item.
                            lstbox.Items.Add(RowArray[i]);
                        }
                    }

                }
                else
                    throw (new ArgumentNullException("Parameter values cannot be null or empty."));
            }
            catch
            {
                // Exceptions are passed on unchanged; the finally still closes the reader and the
                // stream.
                throw;
            }
            finally
            {
                strmreader.Close();
                fileStream.Close();
            }


            return true;
        }

        private System.Data.OleDb.OleDbConnection getConnection(string SourceFile)
        {
            // This initial value is always replaced by one of the branches or discarded when the
            // method throws.
            string conStr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
            // ".xlsx" does not end with ".xls", so the two Excel formats get separate providers:
            // Jet 4.0 with Excel 8.0 for .xls and ACE 12.0 with Excel 12.0 for .xlsx. Matching
            // ignores case.
            if (SourceFile.EndsWith(".mdb", true, System.Threading.Thread.CurrentThread.CurrentCulture))
                conStr = "Provider=Microsoft.jet.oledb.4.0;data source=" + SourceFile;
            else if (SourceFile.EndsWith(".xls", true, System.Threading.Thread.CurrentThread.CurrentCulture))
                conStr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + SourceFile + ";Extended Properties=Excel 8.0;";
            else if (SourceFile.EndsWith(".xlsx", true, System.Threading.Thread.CurrentThread.CurrentCulture))
                conStr = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + SourceFile + ";Extended Properties=Excel 12.0;";
            else
                throw (new ArgumentException("Invalid File Format.\nIt must be Excel or Access"));

            // Returned unopened; the caller's adapter Fill opens it when needed.
            return new System.Data.OleDb.OleDbConnection(conStr);
        }



        private bool CheckColumnNames(string[] ColumnNames)
        {
            if (ColumnNames != null)
            {
                // A string[] always has rank 1, so in practice this returns true exactly when the
                // array has at least one element.
                if (ColumnNames.Rank > 0)
                    if (ColumnNames.GetUpperBound(0) >= 0)
                    {
                        return true;
                    }
            }
            else
                throw (new ArgumentNullException("Argument ColumnNames cannot be null"));
            return false;
        }

        private string getSelectQry(string[] ColumnNames, string TableName, string SourceFile)
        {
            // Joins the usable column names with commas. Null, empty and "[----]" entries are
            // skipped, so selecting none leaves the query without a column list.
            string SelectQry = "Select ";
            bool isExcelFile = SourceFile.EndsWith(".xls", StringComparison.OrdinalIgnoreCase);
            foreach (string strColName in ColumnNames)
            {
                if (strColName != null && (strColName != "" && strColName.Trim() != "[----]"))
                    SelectQry = SelectQry + strColName + ",";
            }

            // Drops the comma left after the last column name.
            SelectQry = SelectQry.TrimEnd(',');
            SelectQry += " from ";
            if (isExcelFile)
            {
                // For .xls only, the sheet name is stripped and rewrapped. For example, columns
                // "[Name]", "[Email]" with table "[Sheet1$]" become "Select `Name`,`Email` from
                // `Sheet1$`".
                TableName = TableName.TrimEnd(']', '$', '`');
                TableName = TableName.TrimStart('[', '`');
                SelectQry = SelectQry + "`" + TableName + "$`";
                // The replace runs after the table name is appended, so every bracket in the whole
                // query, column names included, becomes a backtick.
                SelectQry = SelectQry.Replace('[', '`');
                SelectQry = SelectQry.Replace(']', '`');
            }

            else
                SelectQry += TableName;
            return SelectQry;
        }

        private string getSelectQry(string SourceFile, string ColumnName, string TableName)
        {
            // Single-column form with the file path first; its parameter order differs from the
            // array overload. .xls sheet names get the same backtick rewrite.
            bool isExcelFile = SourceFile.EndsWith(".xls", StringComparison.OrdinalIgnoreCase);
            string SelectQry;
            if (isExcelFile)
            {
                TableName = TableName.TrimEnd(']', '$', '`');
                TableName = TableName.TrimStart('[', '`');
                SelectQry = "Select " + ColumnName + "  from  " + "`" + TableName + "$`";
                SelectQry = SelectQry.Replace('[', '`');
                SelectQry = SelectQry.Replace(']', '`');
            }
            else
                SelectQry = "Select " + ColumnName + "  from  " + TableName;
            return SelectQry;
        }

        public DataTable ReadContextMenu(string SourceFile, string TableName)
        {
            try
            {
                // Empties the previous table first; a new one replaces it below once the query is
                // built.
                dt.Clear();
                oleConnObj = getConnection(SourceFile);
                // "*" selects every column of the sheet or table.
                string SelectQry = getSelectQry(SourceFile, "*", TableName);
                oleAdpObj = new System.Data.OleDb.OleDbDataAdapter(SelectQry, oleConnObj);
                dt = new DataTable();
                oleAdpObj.Fill(dt);
                // Rows whose first cell is blank are removed before the table is returned.
                dt = RemoveWhitespace(dt);
            }
            catch (Exception ex)
            {
                // After an error the method returns whatever dt holds: the cleared previous table
                // if the failure came before the new one was created, otherwise the new, possibly
                // partly filled table.
                ObjLog.Write(ex);
            }

            return dt;
        }
        /// <summary>
        /// Checks three prefix cases in order, so IsStartPlus91 wins over IsStart91. In each case
        /// the remaining digits must pass valid.IsWholeNumber and be exactly 10 long before
        /// valid.AddPlus91 writes the result into column 2.
        /// </summary>
        public void MobileNo(ListBox lstInvalid, string Mobileno, string AddressTemp, DataRow NewRow)
        {
            if (valid.IsStartPlus91(Mobileno))
            {
                Mobileno = valid.RemovePlus91(Mobileno);
                if (valid.IsWholeNumber(Mobileno))
                {
                    if (Mobileno.Length == 10)
                    {
                        NewRow[2] = valid.AddPlus91(Mobileno);
                    }
                    else
                    {
                        // A stripped number of the wrong length lists AddressTemp, but a stripped
                        // value that fails IsWholeNumber is neither stored nor listed.
                        lstInvalid.Items.Add(AddressTemp);
                    }
                }
            }
            else if (valid.IsStart91(Mobileno))
            {
                Mobileno = valid.Remove91(Mobileno);
                if (valid.IsWholeNumber(Mobileno))
                {
                    if (Mobileno.Length == 10)
                    {
                        NewRow[2] = valid.AddPlus91(Mobileno);
                    }
                    else
                    {
                        lstInvalid.Items.Add(AddressTemp);
                    }
                }
            }
            else if (valid.IsWholeNumber(Mobileno))
            {
                if (Mobileno.Length == 10)
                {
                    NewRow[2] = valid.AddPlus91(Mobileno);
                }
                else
                {
                    // In this unprefixed case the number itself is listed, not AddressTemp. A
                    // value matching none of the three cases is silently ignored.
                    lstInvalid.Items.Add(Mobileno);
                }
            }

        }



        public void MobileNo(ListBox lstInvalid, string Mobileno, string AddressTemp, string[] NewRow)
        {
            // Unlike the DataRow version, this one clears index 2 first, so a rejected number
            // leaves "" rather than any earlier value. The array must have at least three slots.
            NewRow[2] = "";
            if (valid.IsStartPlus91(Mobileno))
            {
                Mobileno = valid.RemovePlus91(Mobileno);
                if (valid.IsWholeNumber(Mobileno))
                {
                    if (Mobileno.Length == 10)
                    {
                        NewRow[2] = valid.AddPlus91(Mobileno);
                    }
                    else
                    {
                        lstInvalid.Items.Add(AddressTemp);
                    }
                }
            }
            else if (valid.IsStart91(Mobileno))
            {
                Mobileno = valid.Remove91(Mobileno);
                if (valid.IsWholeNumber(Mobileno))
                {
                    if (Mobileno.Length == 10)
                    {
                        NewRow[2] = valid.AddPlus91(Mobileno);
                    }
                    else
                    {
                        lstInvalid.Items.Add(AddressTemp);
                    }
                }
            }
            else if (valid.IsWholeNumber(Mobileno))
            {
                if (Mobileno.Length == 10)
                {
                    NewRow[2] = valid.AddPlus91(Mobileno);
                }
                else
                {
                    lstInvalid.Items.Add(Mobileno);
                }
            }

        }


        /// Delete first row of the Excel data
        public DataTable deleteExcelRow(DataTable dts)
        {
            try
            {
                // Removes the first row in place. On an empty table RemoveAt throws, the error is
                // logged and the table is returned unchanged.
                dts.Rows.RemoveAt(0);
                dts.AcceptChanges();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dts;
        }
        public DataTable RemoveWhitespace(DataTable dt)
        {
            // Same object as dt, not a copy, so rows are removed from the caller's table.
            DataTable dtTemp = dt;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][0].ToString().Trim() == "" || dt.Rows[i][0].ToString().Trim() == null)
                {
                    dtTemp.Rows.RemoveAt(i);
                    dtTemp.AcceptChanges();
                    // Steps back so the row that moved into slot i is checked next. For example,
                    // first cells "", "", "a" remove two rows and keep "a".
                    i--;
                }
            }
            return dtTemp;

        }


    }
}
