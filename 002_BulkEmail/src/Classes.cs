/*
 * Builds BackgroundWorker objects through a lazily created shared factory, and fills a one-column
 * DataTable with a run of numbers. ClsWorkers keeps one instance that the Instance getter creates
 * on first read. Each GetNewWorker call returns a new worker with only the handlers it was given
 * attached. ClsNumbergeneration joins the number parts into one string and parses it as a decimal.
 * It then writes one row per step, moving the value up or down by a fixed amount or leaving it
 * unchanged, with an optional "+" prefix. ClsService has no members.
 */
using System.ComponentModel;
using System.Net.Mail;
using System.Management;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
namespace BulkEmail
{
    class ClsWorkers
    {
        public static ClsWorkers _Instance;

        public static ClsWorkers Instance
        {
            get
            {
                // On first read, SetObject calls GetObject and stores the result through the
                // Instance setter into _Instance. Later reads return that same object until
                // someone assigns a different value, or null, to the setter.
                if ((_Instance == null))
                {
                    SetObject();
                }
                return _Instance;
            }
            set { _Instance = value; }
        }

        private static ClsWorkers GetObject()
        {
            return new ClsWorkers();
        }

        private static void SetObject()
        {
            Instance = GetObject();
        }

        /// <summary>
        /// Get a New worker with params
        /// </summary>
        /// <param name="WorkerReportsProgress">Set if worker reports progress</param>
        /// <param name="WorkerSupportsCancellation">Set if Worker supports Cancellation</param>
        /// <param name="DoWork">Work To be done</param>
        /// <param name="ProgressChanged">Optional.. to pass method to report progress else Null</param>
        /// <param name="RunWorkCompleted">Optional.. to pass method to perform work afte the job is finished</param>
        /// <returns>Backgroundworker</returns>
        public System.ComponentModel.BackgroundWorker GetNewWorker(
            bool WorkerReportsProgress, 
            bool WorkerSupportsCancellation, 
            DoWorkEventHandler DoWork, 
            ProgressChangedEventHandler ProgressChanged,
            RunWorkerCompletedEventHandler RunWorkCompleted)
        {
            // The worker is not started here: the caller must call RunWorkerAsync. Each call
            // returns a separate worker, so handlers never leak between workers.
            System.ComponentModel.BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = WorkerReportsProgress;
            worker.WorkerSupportsCancellation = WorkerSupportsCancellation;
            // Any of the three handlers may be null and is then skipped. Without DoWork the worker
            // starts, does nothing and completes.
            if ((DoWork != null))
            {
                worker.DoWork += DoWork;
            }
            // ProgressChanged fires only if WorkerReportsProgress was passed as true and the
            // DoWork code calls ReportProgress.
            if ((ProgressChanged != null))
            {
                worker.ProgressChanged += ProgressChanged;
            }
            if ((RunWorkCompleted != null))
            {
                worker.RunWorkerCompleted += RunWorkCompleted;
            }
            return worker;
        }

    }


    class ClsService
    {
    }
   
   
    class ClsNumbergeneration
    {
        private System.Data.DataTable dtGenNumber;

        /// <summary>
        /// Returns a new table with one "Number" column holding NoOfCount rows. Zero or a negative
        /// count gives the column with no rows. If the joined parts are not a valid decimal,
        /// decimal.Parse throws before any row is added.
        /// </summary>
        public System.Data.DataTable GenerateNumbers(string strCountryCode, string strStartingNo,string strMobileNo,string strOperator,int AddBy, int NoOfCount, bool AddCountryCode)
        {
            decimal i;
            int pos;
            if (AddCountryCode == true)
            {
                // The table is recreated on every call, so the column check always passes and the
                // single "Number" column is added.
                dtGenNumber = new System.Data.DataTable();


                if (dtGenNumber.Columns.Count == 0)
                {
                    dtGenNumber.Columns.Add("Number");
                }
                // Leading zeros are lost in parsing. Example: "91"+"98"+"100" gives 9198100. With
                // "Increment", AddBy 5 and count 3 the rows are "+9198100", "+9198105" and
                // "+9198110".
                i = decimal.Parse(strCountryCode + strStartingNo +strMobileNo );
                // Operator names match only in this exact case. Any other value, including null,
                // falls to default, which writes the same number NoOfCount times.
                switch (strOperator)
                {
                    case "Increment":

                        for (pos = 0; pos < NoOfCount; pos++)
                        {

                            DataRow dr = dtGenNumber.NewRow();
                            dr["Number"] = "+"+i.ToString();

                            dtGenNumber.Rows.Add(dr);
                            i += AddBy;
                        }
                        break;

                    case "Decrement":
                        for (pos = 0; pos < NoOfCount; pos++)
                        {
                            DataRow dr = dtGenNumber.NewRow();
                            dr["Number"] = "+"+i.ToString();

                            dtGenNumber.Rows.Add(dr);
                            i -= AddBy;
                        }
                        break;


                    default:
                        for (pos = 0; pos < NoOfCount; pos++)
                        {
                            DataRow dr = dtGenNumber.NewRow();
                            dr["Number"] = "+"+i.ToString();

                            dtGenNumber.Rows.Add(dr);
                        }
                        break;
                }
                return dtGenNumber;

            }
            else
            {
                // Same sequence without the country code and without the "+". Example: "98"+"100"
                // with "Decrement", AddBy 2 and count 3 gives "98100", "98098" and "98096".
                dtGenNumber = new System.Data.DataTable();


                if (dtGenNumber.Columns.Count == 0)
                {
                    dtGenNumber.Columns.Add("Number");
                }
                i = decimal.Parse(strStartingNo + strMobileNo);
                switch (strOperator)
                {
                    case "Increment":

                        for (pos = 0; pos < NoOfCount; pos++)
                        {

                            DataRow dr = dtGenNumber.NewRow();
                            dr["Number"] = i.ToString();

                            dtGenNumber.Rows.Add(dr);
                            i += AddBy;
                        }
                        break;

                    case "Decrement":
                        for (pos = 0; pos < NoOfCount; pos++)
                        {
                            DataRow dr = dtGenNumber.NewRow();
                            dr["Number"] = i.ToString();

                            dtGenNumber.Rows.Add(dr);
                            i -= AddBy;
                        }
                        break;


                    default:
                        for (pos = 0; pos < NoOfCount; pos++)
                        {
                            DataRow dr = dtGenNumber.NewRow();
                            dr["Number"] = i.ToString();

                            dtGenNumber.Rows.Add(dr);
                        }
                        break;
                }
                return dtGenNumber;
            }
        }

    }
}
