// Stand-in for Microsoft Excel, which is a host program and is not to be had here. It holds only
// what ReportDialog calls. Each sheet keeps its cell values; while the application is Visible the
// active sheet is written after each change as tab-separated text, one line per row, to
// "<sheet name>.txt" in the working folder: that file is what a user would see in Excel. The
// formatting members only hold their values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum Constants { xlCenter = -4108 }

    public enum XlBorderWeight { xlThin = 2, xlMedium = -4138 }

    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }

    public class Application
    {
        private bool visible;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        internal Worksheet ActiveSheet
        {
            get { return Workbooks.Count == 0 ? null : Workbooks.Last().ActiveSheet as Worksheet; }
        }

        /// <summary>Every cell of the active sheet.</summary>
        public Range Cells
        {
            get { return new Range(ActiveSheet, 1, 1, int.MaxValue, int.MaxValue); }
        }

        /// <summary>Every column of the active sheet, indexed by column letter.</summary>
        public Range Columns
        {
            get { return Cells; }
        }

        internal void Changed()
        {
            Worksheet sheet = ActiveSheet;
            if (!visible || sheet == null)
            {
                return;
            }
            StringBuilder text = new StringBuilder();
            int rows = sheet.Values.Keys.Select(k => k.Item1).DefaultIfEmpty(0).Max();
            int columns = sheet.Values.Keys.Select(k => k.Item2).DefaultIfEmpty(0).Max();
            for (int row = 1; row <= rows; row++)
            {
                string[] line = new string[columns];
                for (int column = 1; column <= columns; column++)
                {
                    object value;
                    line[column - 1] = sheet.Values.TryGetValue(Tuple.Create(row, column), out value) ? Convert.ToString(value) : "";
                }
                text.Append(string.Join("\t", line)).Append('\n');
            }
            File.WriteAllText(sheet.Name + ".txt", text.ToString(), Encoding.UTF8);
        }
    }

    public class Workbooks : List<Workbook>
    {
        private readonly Application application;

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public Workbook Add(object template)
        {
            Workbook book = new Workbook(new Worksheet(application, "Sheet1"));
            base.Add(book);
            application.Changed();
            return book;
        }
    }

    public class Workbook
    {
        internal Workbook(Worksheet sheet)
        {
            ActiveSheet = sheet;
        }

        public object ActiveSheet { get; private set; }
    }

    public class Worksheet
    {
        private string name;
        internal readonly Application Application;
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();

        internal Worksheet(Application application, string name)
        {
            Application = application;
            this.name = name;
        }

        public string Name
        {
            get { return name; }
            set { name = value; Application.Changed(); }
        }

        /// <summary>The block between two cells, each given as a one-cell Range.</summary>
        public Range get_Range(object cell1, object cell2)
        {
            Range first = (Range)cell1, last = (Range)cell2;
            return new Range(this, first.Row, first.Column, last.Row, last.Column);
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        internal readonly int Row, Column, LastRow, LastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
            Font = new Font();
            Borders = new Borders();
        }

        /// <summary>
        /// The cell at row and column, counted from this range's first cell; on Columns, the
        /// column named by its letter. Setting it writes the cell's value.
        /// </summary>
        public object this[object row, object column]
        {
            get
            {
                string letter = row as string;
                if (letter != null)
                {
                    int index = letter.ToUpperInvariant().Aggregate(0, (n, c) => n * 26 + c - 'A' + 1);
                    return new Range(sheet, 1, index, int.MaxValue, index);
                }
                int r = Row + Convert.ToInt32(row) - 1, c2 = Column + Convert.ToInt32(column) - 1;
                return new Range(sheet, r, c2, r, c2);
            }
            set
            {
                sheet.Values[Tuple.Create(Row + Convert.ToInt32(row) - 1, Column + Convert.ToInt32(column) - 1)] = value;
                sheet.Application.Changed();
            }
        }

        public void Merge(object across)
        {
        }

        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }
        public object RowHeight { get; set; }
        public object NumberFormat { get; set; }
        public object ColumnWidth { get; set; }
        public Font Font { get; private set; }
        public Borders Borders { get; private set; }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object ColorIndex { get; set; }
        public object Size { get; set; }
        public object Name { get; set; }
    }

    public class Borders
    {
        private readonly Dictionary<XlBordersIndex, Border> edges = new Dictionary<XlBordersIndex, Border>();

        public object Weight { get; set; }

        public Border this[XlBordersIndex index]
        {
            get
            {
                Border border;
                if (!edges.TryGetValue(index, out border))
                {
                    edges[index] = border = new Border();
                }
                return border;
            }
        }
    }

    public class Border
    {
        public object Weight { get; set; }
    }
}
