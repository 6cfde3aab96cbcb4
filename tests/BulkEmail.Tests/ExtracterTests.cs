/*
 * Runs the e-mail extractor form end to end against a local site and checks the results in its
 * grid, its labels and the database. The test first empties the stored search data so rows from
 * earlier runs cannot show up. It then starts a crawl with sub-links, stops it, and resumes it,
 * each time waiting on the form's status timer, which it reads by reflection. Afterwards it checks
 * the five addresses found, the count label against the global counter, that no pending links
 * remain, and that removing the URL empties the grid. Last, it checks the lookup by search text
 * directly through the database class.
 */
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using BulkEmail.EmailExtracter;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// The e-mail extractor over the local pages of stubs/servers/web (served on 127.0.0.1:8090 by .ci/run).
    /// </summary>
    [Collection("Database")]
    public class ExtracterTests
    {
        /// <summary>Waits until the status timer has seen the crawl end and shown its result (it stops itself then).</summary>
        static void WaitForCrawl(frmEmailExtracter form)
        {
            // The timer is a private field, so reflection is used to reach it. The end of the
            // crawl is visible only as the timer turning itself off.
            Timer status = (Timer)typeof(frmEmailExtracter).GetField("tmrStatus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // WaitFor pumps the message loop while it polls, so the timer keeps ticking during the
            // wait of up to 30 seconds.
            Assert.True(WaitFor(() => !status.Enabled, 30), "the crawl did not finish");
        }

        [Fact]
        public void CrawlStoresEachAddressOfTheSiteOnceResumesAndRemoves()
        {
            ClsXtracterDB.ConnString = Login.ConnString;
            new ClsXtracterDB().RemoveALLSearchInfo();
            new ClsXtracterDB().RemoveAllSearchLink("http://127.0.0.1:8090/index.html", "", "");
            using (frmEmailExtracter form = new frmEmailExtracter())
            {
                form.Show();
                // With the URL box still empty, Start only shows a message asking for a URL.
                Assert.Contains("Enter a URL", Click(Ctl<Button>(form, "btnStart")));

                Ctl<TextBox>(form, "txtURL").Text = "http://127.0.0.1:8090/index.html";
                Ctl<CheckBox>(form, "chkSubLinks").Checked = true;
                Click(Ctl<Button>(form, "btnStart"));
                // Stop comes straight after Start, so Resume has to carry the crawl to the end.
                // The pending-link check below must then find no rows.
                Click(Ctl<Button>(form, "btnStop"));
                WaitForCrawl(form);
                Click(Ctl<Button>(form, "btnResume"));
                WaitForCrawl(form);

                DataGridView grid = Ctl<DataGridView>(form, "dgvExtracted");
                // The addresses are sorted so the comparison does not depend on the order in which
                // pages were crawled.
                string[] found = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["EmailID"].Value.ToString()).OrderBy(a => a).ToArray();
                Assert.Equal(new[] { "asha@example.org", "info@example.org", "meena@example.org", "ravi@example.org", "sales@example.org" }, found);
                Assert.Equal("New addresses: " + ClsGlobalExtracter.NewMailCount, Ctl<Label>(form, "lblCount").Text);
                Assert.Equal("Completed", Ctl<Label>(form, "lblStatus").Text);
                Assert.Equal(0, new ClsXtracterDB().getPendingLinks("IsLinks", "Y").Rows.Count);

                ListBox urls = Ctl<ListBox>(form, "lstUrl");
                Assert.Equal(new object[] { "http://127.0.0.1:8090/index.html" }, urls.Items.Cast<object>().ToArray());
                urls.SelectedIndex = 0;
                Click(Ctl<Button>(form, "btnRemove"));
                Assert.Equal(0, grid.Rows.Count);
            }
            // With a search text, an address stored for that search is found whatever page it was on.
            ClsXtracterDB db = new ClsXtracterDB();
            // The address is stored under contact.html but looked up under team.html. Getting one
            // row back shows that the page takes no part in the match when a search text is given.
            db.insertExtractedEmails("asha@example.org", "http://127.0.0.1:8090/contact.html", System.DateTime.Now, "shoes");
            Assert.Equal(1, db.getExtractedEmails("http://127.0.0.1:8090/team.html", "asha@example.org", "shoes").Rows.Count);
        }
    }
}
