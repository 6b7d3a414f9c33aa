// Stand-in for FarPoint.Web.Spread, FarPoint Spread for ASP.NET (a commercial control that no registry serves).
// It holds only the members that Vehicle_Details.aspx, its code and PrintMaster use. FpSpread renders its first
// sheet as a plain HTML table (the column-header rows, then the rows, leaving out hidden columns) and keeps that
// sheet in view state. Its indexers take any index, as the page passes -1 and indexes past the count.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FarPoint.Web.Spread
{
    [ParseChildren(true)]
    public class FpSpread : WebControl
    {
        List<SheetView> sheets = new List<SheetView>();
        CommandBarInfo commandBar = new CommandBarInfo();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<SheetView> Sheets { get { return sheets; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public CommandBarInfo CommandBar { get { return commandBar; } }

        /// <summary>
        /// This always returns the first sheet; the real FpSpread returns the sheet that
        /// ActiveSheetViewIndex selects.
        /// </summary>
        public SheetView ActiveSheetView { get { return sheets[0]; } }

        // Commits the edits made in the browser; this table takes none.
        public void SaveChanges() { }

        protected override object SaveViewState()
        {
            SheetView sheet = sheets[0];
            ArrayList hidden = new ArrayList();
            for (int c = 0; c < sheet.ColumnCount; c++)
                if (!sheet.Columns[c].Visible)
                    hidden.Add(c);
            ViewState["sheet"] = new object[] { sheet.RowCount, sheet.ColumnCount, sheet.ColumnHeader.RowCount,
                sheet.Cells.Texts, sheet.ColumnHeader.Cells.Texts, hidden };
            return base.SaveViewState();
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            object[] state = (object[])ViewState["sheet"];
            SheetView sheet = sheets[0];
            sheet.RowCount = (int)state[0];
            sheet.ColumnCount = (int)state[1];
            sheet.ColumnHeader.RowCount = (int)state[2];
            sheet.Cells.Texts = (Hashtable)state[3];
            sheet.ColumnHeader.Cells.Texts = (Hashtable)state[4];
            foreach (int c in (ArrayList)state[5])
                sheet.Columns[c].Visible = false;
        }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
        }

        /// <summary>
        /// Only cell and column-header texts are drawn here; the real control also renders row
        /// headers, the command bar, styles and column widths.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            SheetView sheet = sheets[0];
            writer.Write("<table border=\"1\" cellspacing=\"0\">");
            RenderRows(writer, sheet, sheet.ColumnHeader.Cells, sheet.ColumnHeader.RowCount, "th");
            RenderRows(writer, sheet, sheet.Cells, sheet.RowCount, "td");
            writer.Write("</table>");
        }

        static void RenderRows(HtmlTextWriter writer, SheetView sheet, CellGrid cells, int rowCount, string tag)
        {
            for (int r = 0; r < rowCount; r++)
            {
                writer.Write("<tr>");
                for (int c = 0; c < sheet.ColumnCount; c++)
                    if (sheet.Columns[c].Visible)
                        writer.Write("<" + tag + ">" + HttpUtility.HtmlEncode(cells[r, c].Text) + "</" + tag + ">");
                writer.Write("</tr>");
            }
        }
    }

    public class SheetView : Grid
    {
        public SheetView()
        {
            ColumnHeader = new Grid();
            RowHeader = new Grid();
            SheetCorner = new Grid();
        }

        public string SheetName { get; set; }
        public bool AutoPostBack { get; set; }
        public int PageSize { get; set; }
        public Grid ColumnHeader { get; private set; }
        public Grid RowHeader { get; private set; }
        public Grid SheetCorner { get; private set; }

        public override int ColumnCount
        {
            get { return base.ColumnCount; }
            set { base.ColumnCount = ColumnHeader.ColumnCount = value; }
        }
    }

    // Rows, columns and their cells: a sheet, its column header, row header or corner.
    public class Grid
    {
        int rowCount;

        public Grid()
        {
            Visible = true;
            Columns = new Bands();
            Rows = new Bands();
            Cells = new CellGrid();
            DefaultStyle = new StyleInfo();
        }

        public bool Visible { get; set; }
        public Bands Columns { get; private set; }
        public Bands Rows { get; private set; }
        public CellGrid Cells { get; private set; }
        public StyleInfo DefaultStyle { get; private set; }

        // Fewer rows or columns drop the cells that fall outside them, as in a real sheet.
        public int RowCount
        {
            get { return rowCount; }
            set { rowCount = value; Cells.Trim(value, ColumnCount); }
        }

        public virtual int ColumnCount
        {
            get { return Columns.Count; }
            set { Columns.Count = value; Cells.Trim(rowCount, value); }
        }

        public HeaderWidth PreferredWidth { get { return new HeaderWidth(Columns.Count * 40); } }
    }

    // A header's width in pixels, which can be taken from the spread's Unit width.
    public struct HeaderWidth
    {
        int pixels;

        public HeaderWidth(int pixels) { this.pixels = pixels; }

        public static Unit operator -(Unit width, HeaderWidth header)
        {
            return Unit.Pixel((int)width.Value - header.pixels);
        }
    }

    // The rows or columns of a sheet or header.
    public class Bands
    {
        Dictionary<int, Band> bands = new Dictionary<int, Band>();
        int count;

        public Band this[int index]
        {
            get
            {
                if (!bands.ContainsKey(index))
                    bands[index] = new Band();
                return bands[index];
            }
        }

        public int Count
        {
            get { return count; }
            set
            {
                count = value;
                foreach (int index in new List<int>(bands.Keys))
                    if (index >= value)
                        bands.Remove(index);
            }
        }
    }

    public class Band
    {
        public Band()
        {
            Visible = true;
            Border = new BorderInfo();
        }

        public int Width { get; set; }
        public bool Locked { get; set; }
        public bool Visible { get; set; }
        public HorizontalAlign HorizontalAlign { get; set; }
        public Color BackColor { get; set; }
        public BorderInfo Border { get; private set; }
    }

    public class BorderInfo
    {
        public Color BorderColorRight { get; set; }
        public Color BorderColorBottom { get; set; }
    }

    // The cell texts, keyed "row,column".
    public class CellGrid
    {
        public CellGrid() { Texts = new Hashtable(); }

        public Hashtable Texts { get; set; }

        public Cell this[int row, int column] { get { return new Cell(Texts, row + "," + column); } }

        public void Trim(int rowCount, int columnCount)
        {
            foreach (string key in new ArrayList(Texts.Keys))
            {
                string[] at = key.Split(',');
                if (int.Parse(at[0]) >= rowCount || int.Parse(at[1]) >= columnCount)
                    Texts.Remove(key);
            }
        }
    }

    public class Cell
    {
        Hashtable texts;
        string key;

        public Cell(Hashtable texts, string key)
        {
            this.texts = texts;
            this.key = key;
        }

        public string Text
        {
            get { return (string)texts[key]; }
            set { texts[key] = value; }
        }

        public BaseCellType CellType { get; set; }
    }

    public class BaseCellType { }

    public class TextCellType : BaseCellType { }

    public class StyleInfo : Style
    {
        public HorizontalAlign HorizontalAlign { get; set; }
        public bool Locked { get; set; }
    }

    public class CommandBarInfo
    {
        public CommandBarInfo() { ButtonConfiguration = new ButtonConfiguration(); }

        public bool Visible { get; set; }
        public string BackColor { get; set; }
        public string ButtonFaceColor { get; set; }
        public string ButtonHighlightColor { get; set; }
        public string ButtonShadowColor { get; set; }
        public string ButtonType { get; set; }
        public ButtonConfiguration ButtonConfiguration { get; private set; }
    }

    public enum ButtonPosition { Left }

    public class ButtonConfiguration
    {
        public ButtonConfiguration() { CustomItems = new List<CustomCommandBarItem>(); }

        public ButtonPosition CustomPosition { get; set; }
        public List<CustomCommandBarItem> CustomItems { get; private set; }
    }

    public class CustomCommandBarItem
    {
        public CustomCommandBarItem(Control control) { Control = control; }

        public Control Control { get; private set; }
    }
}
