// Own replacement for the DataGridViewPrinter helper class clsPrinter uses (no registry serves it):
// draws a DataGridView on the pages of a PrintDocument - an optional title, the column headers and
// as many rows as fit - and reports whether rows are left for another page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

public class DataGridViewPrinter
{
    #region Fields

    private readonly DataGridView grid;
    private readonly PrintDocument document;
    private readonly bool centerOnPage;
    private readonly bool withTitle;
    private readonly string title;
    private readonly Font titleFont;
    private readonly Color titleColor;
    private readonly bool withPaging;
    private int nextRow;
    private int pageNumber;

    #endregion

    #region Constructor

    public DataGridViewPrinter(DataGridView grid, PrintDocument document, bool centerOnPage, bool withTitle, string title, Font titleFont, Color titleColor, bool withPaging)
    {
        this.grid = grid;
        this.document = document;
        this.centerOnPage = centerOnPage;
        this.withTitle = withTitle;
        this.title = title;
        this.titleFont = titleFont;
        this.titleColor = titleColor;
        this.withPaging = withPaging;
        document.BeginPrint += delegate { nextRow = 0; pageNumber = 0; };
    }

    #endregion

    #region Drawing

    /// <summary>
    /// Draws the next page. Returns true while rows remain for a further page.
    /// </summary>
    public bool DrawDataGridView(Graphics g)
    {
        PageSettings page = document.DefaultPageSettings;
        Rectangle bounds = page.Bounds;
        if (page.Landscape)
            bounds = new Rectangle(bounds.X, bounds.Y, bounds.Height, bounds.Width);
        float left = bounds.Left + page.Margins.Left;
        float top = bounds.Top + page.Margins.Top;
        float width = bounds.Width - page.Margins.Left - page.Margins.Right;
        float bottom = bounds.Bottom - page.Margins.Bottom;

        List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
        float total = 0;
        foreach (DataGridViewColumn column in grid.Columns)
        {
            if (column.Visible)
            {
                columns.Add(column);
                total += column.Width;
            }
        }
        // Columns wider than the page are shrunk together to fit it.
        float scale = total > width ? width / total : 1f;
        if (centerOnPage)
            left += (width - total * scale) / 2;

        Font font = grid.Font;
        Font headerFont = grid.ColumnHeadersDefaultCellStyle.Font ?? font;
        float rowHeight = Math.Max(font.GetHeight(g), 10f) + 6;
        float headerHeight = Math.Max(headerFont.GetHeight(g), 10f) + 6;
        float footerHeight = withPaging ? font.GetHeight(g) + 4 : 0;
        StringFormat cellFormat = new StringFormat(StringFormatFlags.NoWrap);
        cellFormat.Trimming = StringTrimming.EllipsisCharacter;
        cellFormat.LineAlignment = StringAlignment.Center;
        pageNumber++;

        float y = top;
        if (withTitle && !string.IsNullOrEmpty(title))
        {
            SizeF size = g.MeasureString(title, titleFont, (int)width);
            using (SolidBrush brush = new SolidBrush(titleColor))
                g.DrawString(title, titleFont, brush, new RectangleF(centerOnPage ? bounds.Left + page.Margins.Left + (width - size.Width) / 2 : left, y, size.Width + 1, size.Height));
            y += size.Height + 6;
        }

        float x = left;
        foreach (DataGridViewColumn column in columns)
        {
            RectangleF cell = new RectangleF(x, y, column.Width * scale, headerHeight);
            g.FillRectangle(Brushes.LightGray, cell);
            g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
            g.DrawString(column.HeaderText, headerFont, Brushes.Black, cell, cellFormat);
            x += cell.Width;
        }
        y += headerHeight;

        int rowsOnPage = 0;
        while (nextRow < grid.Rows.Count)
        {
            DataGridViewRow row = grid.Rows[nextRow];
            if (row.IsNewRow || !row.Visible)
            {
                nextRow++;
                continue;
            }
            // At least one row goes on each page, so a tiny page cannot loop for ever.
            if (y + rowHeight > bottom - footerHeight && rowsOnPage > 0)
                break;
            x = left;
            foreach (DataGridViewColumn column in columns)
            {
                RectangleF cell = new RectangleF(x, y, column.Width * scale, rowHeight);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                object value = row.Cells[column.Index].FormattedValue;
                g.DrawString(value == null ? "" : value.ToString(), font, Brushes.Black, cell, cellFormat);
                x += cell.Width;
            }
            y += rowHeight;
            rowsOnPage++;
            nextRow++;
        }

        if (withPaging)
        {
            string text = "Page " + pageNumber;
            SizeF size = g.MeasureString(text, font);
            g.DrawString(text, font, Brushes.Black, bounds.Left + page.Margins.Left + (width - size.Width) / 2, bottom - size.Height);
        }

        bool more = false;
        for (int i = nextRow; i < grid.Rows.Count; i++)
            more |= !grid.Rows[i].IsNewRow && grid.Rows[i].Visible;
        return more;
    }

    #endregion
}
