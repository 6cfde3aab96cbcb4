using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BulkEmail.Tests
{
    /// <summary>The HTML editor on the mail forms, and grid printing as ClsPrinter drives it (needs a
    /// default printer: .ci/run adds the stand-in queue).</summary>
    public class ControlsTests
    {
        [Fact]
        public void MailEditorPastesFormatsAndReadsBack()
        {
            Assert.NotNull(Properties.Resources.Remove);
            using (frmemergencyEmail form = new frmemergencyEmail())
            {
                form.Show();
                onlyconnect.HtmlEditor editor = (onlyconnect.HtmlEditor)form.Controls.Find("rtbbody", true)[0];
                TextBox box = (TextBox)editor.Controls[0];
                box.AppendText("Dear friend &amp; all");
                box.Select(0, 0);
                Clipboard.SetText("[UserName] ");
                editor.Paste();
                box.Select(16, 6);
                editor.HtmlDocument2.ExecCommand("bold", false, null);
                Assert.Equal("<HTML><HEAD></HEAD><BODY>[UserName] Dear <B>friend</B> &amp; all</BODY></HTML>", editor.GetDocumentSource());
                Assert.Equal("[UserName] Dear friend & all", editor.HtmlDocument2.GetBody().innerText);

                // An inserted picture, then the HTML tab writing the whole source back (rtbhtml_TextChanged).
                onlyconnect.IHTMLElement body = editor.HtmlDocument2.GetBody();
                body.innerHTML = body.innerHTML + "<DIV><IMG src=\"/tmp/a b.jpg\"/></DIV>";
                body.innerHTML = editor.GetDocumentSource();
                Assert.Equal("[UserName] Dear <B>friend</B> &amp; all<DIV><IMG src=\"file:////tmp/a%20b.jpg\"/></DIV>", body.innerHTML);
                Assert.Equal("\\tmp\\a b.jpg", form.Loadingimages(editor.GetDocumentSource()).Rows[0]["imagepath"]);

                using (Preview preview = new Preview(editor.GetDocumentSource()))
                {
                    Assert.Equal(editor.GetDocumentSource(), preview.rtbbody.GetDocumentSource());
                }
            }
        }

        [Fact]
        public void GridPrinterPagesSixtyRows()
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("Name", "Name");
            grid.Columns.Add("Mail", "Mail");
            for (int i = 0; i < 60; i++)
                grid.Rows.Add("User" + i, "user" + i + "@example.com");
            PrintDocument doc = new PrintDocument();
            doc.PrintController = new PreviewPrintController();
            // SetupThePrinting asks through dialogs; the printer it would make is set directly.
            ClsPrinter printer = new ClsPrinter();
            typeof(ClsPrinter).GetField("MyDataGridViewPrinter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(printer,
                new DataGridViewPrinter(grid, doc, true, true, "Log", new Font("Times New Roman", 18, FontStyle.Bold), Color.Black, true));
            int pages = 0;
            doc.PrintPage += delegate (object s, PrintPageEventArgs e) { pages++; printer.Print(e); };
            doc.Print();
            Assert.True(pages > 1);
        }
    }
}
