// Stand-in for onlyconnect.HtmlEditor, an editor control over Internet Explorer's MSHTML (which does not
// exist here). It is a text box holding the HTML source of the document's body, with the members
// frmemergencyEmail and Preview use: the designer properties, LoadDocument/GetDocumentSource,
// Cut/Copy/Paste, and HtmlDocument2 whose ExecCommand wraps the selection in tags (bold, italic,
// underline, ForeColor, FontSize, FontName) and whose GetBody() reads and writes the body.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace onlyconnect
{
    public enum EncodingType
    {
        UTF8,
        WindowsCurrent
    }

    public interface IHTMLElement
    {
        /// <summary>The text without tags, entities decoded.</summary>
        string innerText { get; }
        string innerHTML { get; set; }
    }

    public interface IHTMLDocument2
    {
        bool ExecCommand(string command, bool showUI, object value);
        IHTMLElement GetBody();
    }

    /// <summary>How a new document looks: applied to the text box while Enabled.</summary>
    public class ComposeSettings
    {
        private readonly HtmlEditor owner;
        private Color backColor = Color.White;
        private Color foreColor = Color.Black;
        private Font defaultFont;
        private bool enabled;

        internal ComposeSettings(HtmlEditor owner)
        {
            this.owner = owner;
        }

        public Color BackColor { get { return backColor; } set { backColor = value; owner.ApplyCompose(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; owner.ApplyCompose(); } }
        public Font DefaultFont { get { return defaultFont; } set { defaultFont = value; owner.ApplyCompose(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; owner.ApplyCompose(); } }
    }

    public class HtmlEditor : Control, IHTMLDocument2, IHTMLElement
    {
        #region Declarations

        private readonly TextBox box = new TextBox();
        private ContextMenuStrip menu;
        private bool contextMenuEnabled = true;

        #endregion

        #region Constructor

        public HtmlEditor()
        {
            box.Multiline = true;
            box.AutoSize = false;
            box.AcceptsReturn = true;
            box.AcceptsTab = true;
            box.ScrollBars = ScrollBars.Both;
            box.WordWrap = true;
            Controls.Add(box);
            DefaultComposeSettings = new ComposeSettings(this);
        }

        #endregion

        #region Designer properties

        public ComposeSettings DefaultComposeSettings { get; private set; }
        public EncodingType DefaultPreamble { get; set; }
        public EncodingType DocumentEncoding { get; set; }
        public bool IsAutoCompleteEnabled { get; set; }
        public HorizontalAlignment SelectionAlignment { get; set; }
        public Color SelectionBackColor { get; set; }
        public Color SelectionForeColor { get; set; }
        public bool SelectionBullets { get; set; }
        public bool SelectionNumbering { get; set; }
        public Font SelectionFont { get; set; }

        /// <summary>False makes the document read-only.</summary>
        public bool IsDesignMode
        {
            get { return !box.ReadOnly; }
            set { box.ReadOnly = !value; }
        }

        /// <summary>The menu reaches the text box only while IsContextMenuEnabled is true.</summary>
        public bool IsContextMenuEnabled
        {
            get { return contextMenuEnabled; }
            set { contextMenuEnabled = value; box.ContextMenuStrip = value ? menu : null; }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return menu; }
            set { menu = value; box.ContextMenuStrip = contextMenuEnabled ? value : null; }
        }

        /// <summary>The text box fills the control (Mono's docking leaves a multiline box one line high).</summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            box.SetBounds(0, 0, ClientSize.Width, ClientSize.Height);
        }

        internal void ApplyCompose()
        {
            ComposeSettings c = DefaultComposeSettings;
            if (c == null || !c.Enabled)
                return;
            box.BackColor = c.BackColor;
            box.ForeColor = c.ForeColor;
            if (c.DefaultFont != null)
                box.Font = c.DefaultFont;
        }

        #endregion

        #region Document

        /// <summary>Loads a whole document or a fragment; only the body is kept. "" clears.</summary>
        public void LoadDocument(string html)
        {
            box.Text = BodyOf(html);
        }

        public string GetDocumentSource()
        {
            return "<HTML><HEAD></HEAD><BODY>" + box.Text + "</BODY></HTML>";
        }

        public IHTMLDocument2 HtmlDocument2
        {
            get { return this; }
        }

        public void Cut()
        {
            box.Cut();
        }

        public void Copy()
        {
            box.Copy();
        }

        /// <summary>Inserts the clipboard's text at the caret, over the selection.</summary>
        public void Paste()
        {
            if (Clipboard.ContainsText())
                box.SelectedText = Clipboard.GetText();
        }

        IHTMLElement IHTMLDocument2.GetBody()
        {
            return this;
        }

        /// <summary>
        /// Wraps the selection in the command's tags; with nothing selected the caret ends up between
        /// them, so the text typed next takes the format.
        /// </summary>
        bool IHTMLDocument2.ExecCommand(string command, bool showUI, object value)
        {
            string arg = value == null ? "" : value.ToString();
            string open;
            string close = "</FONT>";
            switch (command.ToLowerInvariant())
            {
                case "bold": open = "<B>"; close = "</B>"; break;
                case "italic": open = "<I>"; close = "</I>"; break;
                case "underline": open = "<U>"; close = "</U>"; break;
                case "forecolor": open = "<FONT color=" + HtmlColor(arg) + ">"; break;
                case "fontsize": open = "<FONT size=" + arg + ">"; break;
                case "fontname": open = "<FONT face=\"" + arg + "\">"; break;
                default: return false;
            }
            int start = box.SelectionStart;
            string selected = box.SelectedText;
            box.SelectedText = open + selected + close;
            if (selected.Length == 0)
                box.Select(start + open.Length, 0);
            else
                box.Select(start, open.Length + selected.Length + close.Length);
            return true;
        }

        /// <summary>
        /// A colour name becomes #rrggbb as MSHTML writes it; any other value ("#ff8000", or an ARGB
        /// string such as "ffff8000", which MSHTML does not read) stays as it is.
        /// </summary>
        private static string HtmlColor(string name)
        {
            Color c = Color.FromName(name);
            return c.IsKnownColor ? "#" + c.R.ToString("x2") + c.G.ToString("x2") + c.B.ToString("x2") : name;
        }

        #endregion

        #region Body

        string IHTMLElement.innerHTML
        {
            get { return box.Text; }
            set { box.Text = BodyOf(value); }
        }

        string IHTMLElement.innerText
        {
            get
            {
                string text = Regex.Replace(box.Text, @"\s+", " ");
                text = Regex.Replace(text, @"<BR\s*/?>|</P>|</DIV>|</LI>", "\r\n", RegexOptions.IgnoreCase);
                text = Regex.Replace(text, "<[^>]*>", "");
                text = System.Net.WebUtility.HtmlDecode(text);
                return Regex.Replace(text, @" ?\r\n ?", "\r\n").Trim();
            }
        }

        /// <summary>
        /// The content between BODY tags when there are some, else the whole text. A local image path
        /// becomes a file:/// link as MSHTML writes it ("file:///" + the path with forward slashes).
        /// </summary>
        private static string BodyOf(string html)
        {
            if (html == null)
                return "";
            Match m = Regex.Match(html, @"<BODY[^>]*>(.*)</BODY>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            string body = m.Success ? m.Groups[1].Value : html;
            return Regex.Replace(body, "(<IMG\\b[^>]*?\\bsrc=\")([^\"]+)\"", delegate (Match img)
            {
                string src = img.Groups[2].Value;
                if (Regex.IsMatch(src, "^[A-Za-z][A-Za-z0-9+.-]+:") || !(src.StartsWith("/") || src.StartsWith("\\") || Regex.IsMatch(src, "^[A-Za-z]:")))
                    return img.Value;
                return img.Groups[1].Value + "file:///" + src.Replace('\\', '/').Replace(" ", "%20") + "\"";
            }, RegexOptions.IgnoreCase);
        }

        #endregion
    }
}
