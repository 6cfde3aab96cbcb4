/*
 * Button handlers copy the form's input into static fields of ClsGlobalExtracter, and StartCrawl
 * then starts Crawl on a background thread and the status timer. The worker and the UI thread
 * share nothing but those static fields: the worker writes StatusMessage, NewMailCount and
 * IsSearchComplete, and the UI writes IsStop. tmrStatus polls those fields every 500 ms on the UI
 * thread and stops itself once IsSearchComplete is set. The grid and the URL list are filled only
 * by ShowExtracted, from the stored addresses in the chosen date range.
 */
using System;
using System.Data;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace BulkEmail.EmailExtracter
{
    /// <summary>
    /// Extracts e-mail addresses from a web site (a start URL) or from the pages a search engine
    /// gives for a text, following the links from page to page. The crawl runs on a worker thread
    /// over the PendingLinks table, so a stopped crawl resumes where it stopped; the addresses
    /// found go to ExtractedEmails, each once per URL or search.
    /// </summary>
    public partial class frmEmailExtracter : Form, ICommonForm
    {
        #region Declaration Section

        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        /// <summary>
        /// Used only by the UI-thread handlers; Crawl builds its own ClsXtracterDB, so the worker
        /// never uses this instance.
        /// </summary>
        ClsXtracterDB ObjDb = new ClsXtracterDB();
        MemoryManagement ObjMemory = new MemoryManagement();
        /// <summary>
        /// The last crawl thread; Start and Resume check IsAlive so that only one crawl runs at a
        /// time.
        /// </summary>
        Thread thrCrawl;
        static Regex RegMail = new Regex(@"[A-Za-z0-9._%+-]+@[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*\.[A-Za-z]{2,}");
        /// <summary>
        /// Captures the href value up to a quote, space, '&gt;' or '#', so href="page.html#top"
        /// yields "page.html"; quotes around the value are optional.
        /// </summary>
        static Regex RegLink = new Regex("href\\s*=\\s*[\"']?([^\"' >#]+)", RegexOptions.IgnoreCase);

        #endregion Declaration Section

        #region Constructor

        public frmEmailExtracter()
        {
            InitializeComponent();
            // The search-engine prefix is read once per form; btnStart_Click appends the escaped
            // search text to it.
            ClsGlobalExtracter.SearchEngin = Properties.Settings.Default.SearchEngin;
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpExtracter; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Crawl

        /// <summary>
        /// Takes the next pending link of the current URL or search until none is left or the
        /// crawl is stopped: stores the new addresses of its page, queues its links (the start
        /// site's only, with sub-links only) and marks it done. A finished crawl drops its links.
        /// </summary>
        void Crawl()
        {
            string url = ClsGlobalExtracter.StrSearchURL, search = ClsGlobalExtracter.StrSearchInfo;
            ClsXtracterDB db = new ClsXtracterDB();
            try
            {
                // A URL without a scheme, such as "example.com", makes new Uri throw; the outer
                // catch then shows the message as the status.
                string site = new Uri(url).Host;
                // Seeds the start URL as its own first pending link, unless this is a resumed
                // crawl; the check keeps the seed from being stored twice.
                if (!ClsGlobalExtracter.IsPendingSearch && db.CheckPendingLinks(url, url, search).Rows.Count == 0)
                    db.insertPendingLinks(url, url, "Y", "Y", DateTime.Now, search);
                DataTable dt;
                // IsStop is tested once per page, so a stop takes effect only after the current
                // page is finished.
                while (!ClsGlobalExtracter.IsStop && (dt = db.getPendingLinks(url, search, "Y")).Rows.Count > 0)
                {
                    string link = dt.Rows[0]["LinkName"].ToString();
                    ClsGlobalExtracter.StatusMessage = "Reading " + link;
                    string page = "";
                    try
                    {
                        // If the download fails, page stays empty, so no addresses or links are
                        // found, but the link is still marked done below and is not retried.
                        page = new WebClient().DownloadString(link);
                    }
                    catch (Exception ex)
                    {
                        ObjLog.Write(ex);
                    }
                    foreach (Match m in RegMail.Matches(page))
                    {
                        // An address is stored and counted only once per URL and search pair.
                        if (db.getExtractedEmails(url, m.Value, search).Rows.Count == 0)
                        {
                            db.insertExtractedEmails(m.Value, url, DateTime.Now, search);
                            ClsGlobalExtracter.NewMailCount++;
                        }
                    }
                    foreach (Match m in RegLink.Matches(page))
                    {
                        Uri next;
                        // Relative links are resolved against the current page, and any scheme not
                        // starting with "http" (mailto:, javascript:) is skipped.
                        if (!Uri.TryCreate(new Uri(link), m.Groups[1].Value, out next) || !next.Scheme.StartsWith("http"))
                            continue;
                        if (ClsGlobalExtracter.IsSublinks && next.Host != site)
                            continue;
                        if (db.CheckPendingLinks(url, next.AbsoluteUri, search).Rows.Count == 0)
                            db.insertPendingLinks(next.AbsoluteUri, url, "Y", "Y", DateTime.Now, search);
                    }
                    // Flag "N" takes the link out of the set that getPendingLinks returns, which
                    // is what moves the loop forward.
                    db.UpdatePendingLinks(link, url, "N", search);
                    ObjMemory.FlushMemory();
                }
                // A stopped crawl keeps its rows in PendingLinks, and Resume continues from them.
                if (ClsGlobalExtracter.IsStop)
                {
                    ClsGlobalExtracter.StatusMessage = "Stopped";
                }
                else
                {
                    db.RemoveAllSearchLink(url, search, "N");
                    ClsGlobalExtracter.StatusMessage = "Completed";
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                ClsGlobalExtracter.StatusMessage = ex.Message;
            }
            // Set on every path, including after an exception, so the timer always stops and
            // refreshes the grid.
            ClsGlobalExtracter.IsSearchComplete = true;
        }

        void StartCrawl()
        {
            // These flags are reset before the thread starts; otherwise the timer could see
            // IsSearchComplete left true by the last crawl and stop at once.
            ClsGlobalExtracter.IsStop = false;
            ClsGlobalExtracter.IsSearchComplete = false;
            ClsGlobalExtracter.NewMailCount = 0;
            thrCrawl = new Thread(Crawl);
            thrCrawl.IsBackground = true;
            thrCrawl.Start();
            tmrStatus.Start();
        }

        #endregion Crawl

        #region Events

        private void frmEmailExtracter_Activated(object sender, EventArgs e)
        {
            ImporterAndExporter.GlobalClass.TargetControl = dgvExtracted;
        }

        private void frmEmailExtracter_Load(object sender, EventArgs e)
        {
            ShowExtracted();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (txtURL.Text.Trim() == "" && txtSearch.Text.Trim() == "")
            {
                MessageBox.Show("Enter a URL or a text to search for.", clssoftwarename.softwarename);
                return;
            }
            if (thrCrawl != null && thrCrawl.IsAlive)
                return;
            // When both boxes are filled, the URL wins and the search info is left empty.
            ClsGlobalExtracter.StrSearchInfo = txtURL.Text.Trim() != "" ? "" : txtSearch.Text.Trim();
            // For a search, the text is escaped and appended to the engine prefix, so "bulk mail"
            // becomes "bulk%20mail".
            ClsGlobalExtracter.StrSearchURL = txtURL.Text.Trim() != "" ? txtURL.Text.Trim() : ClsGlobalExtracter.SearchEngin + Uri.EscapeDataString(txtSearch.Text.Trim());
            ClsGlobalExtracter.IsSublinks = chkSubLinks.Checked;
            ClsGlobalExtracter.IsPendingSearch = false;
            StartCrawl();
        }

        /// <summary>
        /// Resumes the crawl a stop left in PendingLinks.
        /// </summary>
        private void btnResume_Click(object sender, EventArgs e)
        {
            // Only the first pending row's crawl is resumed, using its FromURL and SearchInfo.
            DataTable dt = ObjDb.getPendingLinks("IsLinks", "Y");
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("No search is pending.", clssoftwarename.softwarename);
                return;
            }
            if (thrCrawl != null && thrCrawl.IsAlive)
                return;
            ClsGlobalExtracter.StrSearchInfo = dt.Rows[0]["SearchInfo"].ToString();
            ClsGlobalExtracter.StrSearchURL = dt.Rows[0]["FromURL"].ToString();
            // The sub-links choice comes from the checkbox now, not from the stopped crawl.
            ClsGlobalExtracter.IsSublinks = chkSubLinks.Checked;
            // This tells Crawl not to seed the start URL again.
            ClsGlobalExtracter.IsPendingSearch = true;
            StartCrawl();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            ClsGlobalExtracter.IsStop = true;
        }

        /// <summary>
        /// The only place where the worker's status reaches the controls.
        /// </summary>
        private void tmrStatus_Tick(object sender, EventArgs e)
        {
            lblStatus.Text = ClsGlobalExtracter.StatusMessage;
            lblCount.Text = "New addresses: " + ClsGlobalExtracter.NewMailCount;
            if (ClsGlobalExtracter.IsSearchComplete)
            {
                tmrStatus.Stop();
                ShowExtracted();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            ShowExtracted();
        }

        private void ShowExtracted()
        {
            try
            {
                // One day is added to the To date, so addresses stored at any time on that day
                // fall below the upper bound.
                dgvExtracted.DataSource = ObjDb.getExtractedEmails(dtpFrom.Value.Date, dtpTo.Value.Date.AddDays(1));
                DataTable dt = ObjDb.ReadAllUrl();
                lstUrl.Items.Clear();
                // ToTable(true, ...) keeps distinct FromURL values, so each URL or search is
                // listed once.
                foreach (DataRow dr in dt.DefaultView.ToTable(true, "FromURL").Rows)
                    lstUrl.Items.Add(dr["FromURL"].ToString());
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        /// <summary>
        /// Removes the addresses (and any pending links) of the URL chosen in the list.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstUrl.SelectedItem == null)
            {
                MessageBox.Show("Choose a URL or search in the list.", clssoftwarename.softwarename);
                return;
            }
            // The search info is passed as "", and the pending links of the chosen URL are removed
            // next.
            ObjDb.RemoveSearchInfo(lstUrl.SelectedItem.ToString(), "");
            ObjDb.RemoveAllSearchLink(lstUrl.SelectedItem.ToString(), "", "");
            ShowExtracted();
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            // Uses the same date window as the grid, so it removes what is shown.
            ObjDb.RemoveALLSearchInfo(dtpFrom.Value.Date, dtpTo.Value.Date.AddDays(1));
            ShowExtracted();
        }

        #endregion Events
    }
}
