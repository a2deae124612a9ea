/*
 * Builds a Chinese used-car report as a new, visible Excel workbook from the consign records of
 * the current department within a chosen date range. When the dialog loads, ReportKind is filled
 * with two entries, and OK_Click branches on the selected value. Each branch queries the Consign
 * BLL with a filter string built from MainFrame.DepartmentMark and the two picker dates. It then
 * writes a merged title row, a merged summary row, a bordered header row, and one row per record,
 * using the Excel interop API. The second branch adds ConsignState=4 and ID ordering and writes 18
 * columns instead of 17. The code leaves the workbook open in Excel and never saves it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Maticsoft.BLL;
using Excel = Microsoft.Office.Interop.Excel;
namespace PingGu
{
    public partial class ReportDialog : Form
    {
        public ReportDialog()
        {
            // Creates the designer controls and wires OK to OK_Click, Cancel to Close_Click and
            // the form's Load event to ReportDialog_Load.
            InitializeComponent();
        }

        /// <summary>
        /// OK_Click branches on ReportKind.GetValue() being "1" or "2", so the keys given to these
        /// ListItems must stay in step with those literals.
        /// </summary>
        private void ReportDialog_Load(object sender, EventArgs e)
        {
            ReportKind.Items.Add(new ListItem("1", "委托报表"));
            ReportKind.Items.Add(new ListItem("2", "评估报表"));
            // ReportKind uses the DropDownList style, so the user can only pick one of these two
            // items; selecting index 0 here means a kind is already chosen if OK is clicked at
            // once.
            ReportKind.SelectedIndex = 0;
        }

        // 转义SQL字符串中的单引号
        private static string EscapeSql(string value)
        {
            // Doubles every single quote so the value can sit inside a '...' literal in the filter
            // text; for example, O'Neil becomes O''Neil. A null input is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads the picker dates, then runs the branch for the selected report kind. A value other
        /// than "1" or "2" matches neither branch, so nothing is produced.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            // Only the date part is used later, through "yyyy-MM-dd", so the time of day held by
            // the pickers does not affect the query.
            DateTime start = StartDate.Value;
            DateTime end = EndDate.Value;

            string ManageID = ReportKind.GetValue();
            if (ManageID == "1")
            {
                Maticsoft.BLL.Consign myConsign = new Consign();
                // Keeps records of the current department whose ConsignDate lies between the two
                // dates, with both ends included through >= and <=. No ordering is given here, so
                // the rows appear in whatever order GetModelList returns.
                List<Maticsoft.Model.Consign> consignList = myConsign.GetModelList("DepartmentMark='" + EscapeSql(MainFrame.DepartmentMark)
                    + "' and ConsignDate>='" + start.ToString("yyyy-MM-dd")
                    + "' and ConsignDate<='" + end.ToString("yyyy-MM-dd") + "'");     // 符合条件的委托单列表

                // Starts an Excel instance through COM interop, so Excel must be installed on the
                // machine.
                Excel.Application myXls = new Excel.Application();     // excel程序
                if (myXls == null)
                {
                    MessageBox.Show("无法启动Excel！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Excel.Workbook wk = myXls.Workbooks.Add(true);             // 创建一个新的文件
                Excel.Worksheet myWorksheet = (Excel.Worksheet)wk.ActiveSheet;     // 当前工作表
                myWorksheet.Name = "二手车鉴定评估委托报表";                       // 工作表名称
                // Excel is made visible before any cells are filled, so the sheet fills in front
                // of the user and stays open after this method returns.
                myXls.Visible = true;

                // The title spans columns 1 to 17, the same width as the 17 header columns written
                // below.
                Excel.Range range = (Excel.Range)myWorksheet.get_Range(myXls.Cells[1, 1], myXls.Cells[1, 17]);    // 合并第一行的单元格
                range.Merge(0);
                range.HorizontalAlignment = Excel.Constants.xlCenter;       // 水平居中
                range.VerticalAlignment = Excel.Constants.xlCenter;         // 垂直居中
                range.Font.Bold = true;                                     // 粗体
                range.Font.ColorIndex = 3;                                  // 红色
                range.Font.Size = 15;                                       // 大小
                range.RowHeight = 40;														// 修改行高
                range.Font.Name = "黑体";
                // The text goes into cell A1, the top-left cell of the merged range, which is the
                // cell whose value a merged area displays.
                myXls.Cells[1, 1] = "二手车鉴定评估委托报表";
                range = (Excel.Range)myWorksheet.get_Range(myXls.Cells[2, 1], myXls.Cells[2, 17]);     // 合并第二行的单元格
                range.Merge(0);
                range.Font.Size = 10;                                       // 大小
                range.RowHeight = 20;
                range.Font.Name = "宋体";
                // The summary line shows the date range and the number of records returned by the
                // query.
                myXls.Cells[2, 1] = "日期：" + start.ToString("yyy年MM月dd日") + "—" + end.ToString("yyyy年MM月dd日")
                       + "             记录总数：" + consignList.Count.ToString(); //设置值

                // Covers the header at row 3 plus one row per record. For example, 5 records give
                // rows 3 to 8, and 0 records give only the header row 3.
                range = (Excel.Range)myWorksheet.get_Range(myXls.Cells[3, 1], myXls.Cells[consignList.Count + 3, 17]);   // 表格区域
                range.Font.Size = 10;                                       // 大小
                range.Font.Name = "宋体";
                range.RowHeight = 17;
                range.Borders.Weight = Excel.XlBorderWeight.xlThin;         // 边框粗细
                range.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlMedium;     // 左边框
                range.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = Excel.XlBorderWeight.xlMedium;    // 右边框
                range.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;   // 下边框
                range.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlMedium;      // 上边框
                // The text format is applied before any values are written, so dates, mileage and
                // prices are stored as the strings the loop writes instead of being converted by
                // Excel.
                range.NumberFormat = "@";                                   // 数据格式为文本
                range.HorizontalAlignment = Excel.Constants.xlCenter;       // 水平居中
                range.VerticalAlignment = Excel.Constants.xlCenter;         // 垂直居中

                // 设置标题
                myXls.Cells[3, 1] = "委托编号";
                // The column order here must match the cell indexes in the record loop and the 17
                // widths set for columns A to Q.
                myXls.Cells[3, 2] = "委托方名称";
                myXls.Cells[3, 3] = "车主姓名";
                myXls.Cells[3, 4] = "车辆情况";
                myXls.Cells[3, 5] = "车牌号";
                myXls.Cells[3, 6] = "车架号(VIN码)";
                myXls.Cells[3, 7] = "厂家";
                myXls.Cells[3, 8] = "初次登记日期";
                myXls.Cells[3, 9] = "已使用年限";
                myXls.Cells[3, 10] = "行驶里程";
                myXls.Cells[3, 11] = "车辆类型";
                myXls.Cells[3, 12] = "车辆用途";
                myXls.Cells[3, 13] = "排量";
                myXls.Cells[3, 14] = "车身颜色";
                myXls.Cells[3, 15] = "原始价格";
                myXls.Cells[3, 16] = "委托原因";
                myXls.Cells[3, 17] = "委托日期";

                //设置每列宽度
                ((Excel.Range)myXls.Columns["A", Type.Missing]).ColumnWidth = 10;
                ((Excel.Range)myXls.Columns["B", Type.Missing]).ColumnWidth = 20;
                ((Excel.Range)myXls.Columns["C", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["D", Type.Missing]).ColumnWidth = 18;
                ((Excel.Range)myXls.Columns["E", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["F", Type.Missing]).ColumnWidth = 16;
                ((Excel.Range)myXls.Columns["G", Type.Missing]).ColumnWidth = 6;
                ((Excel.Range)myXls.Columns["H", Type.Missing]).ColumnWidth = 10;
                ((Excel.Range)myXls.Columns["I", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["J", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["K", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["L", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["M", Type.Missing]).ColumnWidth = 6;
                ((Excel.Range)myXls.Columns["N", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["O", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["P", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["Q", Type.Missing]).ColumnWidth = 10;

                // 设置记录内容
                PingGuCUntily myPinggu = new PingGuCUntily();
                // Record i goes to sheet row i + 4 because rows 1 to 3 hold the title, the summary
                // and the header, so the first record lands on row 4.
                for (int i = 0; i < consignList.Count; i++)
                {
                    myXls.Cells[i + 4, 1] = consignList[i].ConsignNumber;
                    myXls.Cells[i + 4, 2] = consignList[i].ConsignName;
                    myXls.Cells[i + 4, 3] = consignList[i].CarMaster;
                    // Brand and model are joined with no separator into the single vehicle column.
                    myXls.Cells[i + 4, 4] = consignList[i].CarPingPai + consignList[i].CarXingHao;
                    myXls.Cells[i + 4, 5] = consignList[i].CarPai;
                    myXls.Cells[i + 4, 6] = consignList[i].CarVIN;
                    // A Factory value of 1 is written as 国产, and any other value is written as 进口.
                    myXls.Cells[i + 4, 7] = consignList[i].Factory == 1 ? "国产" : "进口";
                    myXls.Cells[i + 4, 8] = consignList[i].DengJiDate.ToString("yyyy-MM-dd");
                    // The usage time is written in the text form that MakeYearMonth returns for
                    // UseTime.
                    myXls.Cells[i + 4, 9] = myPinggu.MakeYearMonth(consignList[i].UseTime);
                    // Numbers are converted to strings so that they match the text format set on
                    // the table range.
                    myXls.Cells[i + 4, 10] = consignList[i].CarKm.ToString();
                    myXls.Cells[i + 4, 11] = consignList[i].CarKind;
                    myXls.Cells[i + 4, 12] = consignList[i].CarUse;
                    myXls.Cells[i + 4, 13] = consignList[i].CarPaiLiang;
                    myXls.Cells[i + 4, 14] = consignList[i].CarColor;
                    myXls.Cells[i + 4, 15] = consignList[i].BuyPrice.ToString();
                    myXls.Cells[i + 4, 16] = consignList[i].ConsignKind;
                    myXls.Cells[i + 4, 17] = consignList[i].ConsignDate.ToString("yyyy-MM-dd");
                }
                // Only the local references are cleared here. The visible Excel window keeps the
                // finished report open.
                myWorksheet = null;     //释放
                wk = null;
                myXls = null;
            }
            else if (ManageID == "2")
            {
                // This branch uses the same Consign query as the first, with two more conditions.
                Maticsoft.BLL.Consign myConsign = new Consign();
                //符合条件的评估单列表
                List<Maticsoft.Model.Consign> consignList = myConsign.GetModelList("DepartmentMark='" + EscapeSql(MainFrame.DepartmentMark)
                    + "' and ConsignDate>='" + start.ToString("yyyy-MM-dd")
                    + "' and ConsignDate<='" + end.ToString("yyyy-MM-dd")
                    + "' and ConsignState=4 order by ID asc");

                Excel.Application myXls = new Excel.Application();      // excel程序
                if (myXls == null)
                {
                    MessageBox.Show("无法启动Excel！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Excel.Workbook wk = myXls.Workbooks.Add(true);             // 创建一个新的文件
                Excel.Worksheet myWorksheet = (Excel.Worksheet)wk.ActiveSheet;     // 当前工作表
                myWorksheet.Name = "二手车鉴定评估报表";                              // 工作表名称
                myXls.Visible = true;

                // The title spans 18 columns, one more than the first report, because the
                // appraisal number comes first and the last three columns hold the level, the
                // result and the appraisal date.
                Excel.Range range = (Excel.Range)myWorksheet.get_Range(myXls.Cells[1, 1], myXls.Cells[1, 18]);    // 合并第一行的单元格
                range.Merge(0);
                range.HorizontalAlignment = Excel.Constants.xlCenter;       // 水平居中
                range.VerticalAlignment = Excel.Constants.xlCenter;         // 垂直居中
                range.Font.Bold = true;                                     // 粗体
                range.Font.ColorIndex = 3;                                  // 红色
                range.Font.Size = 15;                                       // 大小
                range.RowHeight = 40;														// 修改行高
                range.Font.Name = "黑体";
                myXls.Cells[1, 1] = "二手车鉴定评估报表";
                range = (Excel.Range)myWorksheet.get_Range(myXls.Cells[2, 1], myXls.Cells[2, 18]);     // 合并第二行的单元格
                range.Merge(0);
                range.Font.Size = 10;                                       // 大小
                range.RowHeight = 20;
                range.Font.Name = "宋体";
                myXls.Cells[2, 1] = "日期：" + start.ToString("yyy年MM月dd日") + "—" + end.ToString("yyyy年MM月dd日")
                       + "             记录总数：" + consignList.Count.ToString(); //设置值

                // Uses the same row arithmetic as the first report: header on row 3 and records on
                // rows 4 to Count + 3, now across 18 columns.
                range = (Excel.Range)myWorksheet.get_Range(myXls.Cells[3, 1], myXls.Cells[consignList.Count + 3, 18]);//表格区域
                range.Font.Size = 10;                                       // 大小
                range.Font.Name = "宋体";
                range.RowHeight = 17;
                range.Borders.Weight = Excel.XlBorderWeight.xlThin;         // 边框粗细
                range.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlMedium;     // 左边框
                range.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = Excel.XlBorderWeight.xlMedium;    // 右边框
                range.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;   // 下边框
                range.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlMedium;      // 上边框
                range.NumberFormat = "@";                                   // 数据格式为文本
                range.HorizontalAlignment = Excel.Constants.xlCenter;       // 水平居中
                range.VerticalAlignment = Excel.Constants.xlCenter;         // 垂直居中

                // 设置标题
                myXls.Cells[3, 1] = "评估编号";
                // The header order must match the cell indexes in the record loop below and the 18
                // widths set for columns A to R.
                myXls.Cells[3, 2] = "委托编号";
                myXls.Cells[3, 3] = "委托方名称";
                myXls.Cells[3, 4] = "车主姓名";
                myXls.Cells[3, 5] = "车辆情况";
                myXls.Cells[3, 6] = "车牌号";
                myXls.Cells[3, 7] = "车架号(VIN码)";
                myXls.Cells[3, 8] = "厂家";
                myXls.Cells[3, 9] = "初次登记日期";
                myXls.Cells[3, 10] = "已使用年限";
                myXls.Cells[3, 11] = "行驶里程";
                myXls.Cells[3, 12] = "车辆类型";
                myXls.Cells[3, 13] = "车辆用途";
                myXls.Cells[3, 14] = "排量";
                myXls.Cells[3, 15] = "车身颜色";
                myXls.Cells[3, 16] = "鉴定等级";
                myXls.Cells[3, 17] = "评估结果";
                myXls.Cells[3, 18] = "评估日期";

                //设置每列宽度
                ((Excel.Range)myXls.Columns["A", Type.Missing]).ColumnWidth = 10;
                ((Excel.Range)myXls.Columns["B", Type.Missing]).ColumnWidth = 10;
                ((Excel.Range)myXls.Columns["C", Type.Missing]).ColumnWidth = 20;
                ((Excel.Range)myXls.Columns["D", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["E", Type.Missing]).ColumnWidth = 18;
                ((Excel.Range)myXls.Columns["F", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["G", Type.Missing]).ColumnWidth = 16;
                ((Excel.Range)myXls.Columns["H", Type.Missing]).ColumnWidth = 6;
                ((Excel.Range)myXls.Columns["I", Type.Missing]).ColumnWidth = 10;
                ((Excel.Range)myXls.Columns["J", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["K", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["L", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["M", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["N", Type.Missing]).ColumnWidth = 6;
                ((Excel.Range)myXls.Columns["O", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["P", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["Q", Type.Missing]).ColumnWidth = 8;
                ((Excel.Range)myXls.Columns["R", Type.Missing]).ColumnWidth = 10;
    
                // 设置记录内容
                PingGuCUntily myPinggu = new PingGuCUntily();
                // As in the first report, record i is written to row i + 4. Every column index is
                // one higher because the appraisal number comes first.
                for (int i = 0; i < consignList.Count; i++)
                {
                    myXls.Cells[i + 4, 1] = consignList[i].PingGuNumber;
                    myXls.Cells[i + 4, 2] = consignList[i].ConsignNumber;
                    myXls.Cells[i + 4, 3] = consignList[i].ConsignName;
                    myXls.Cells[i + 4, 4] = consignList[i].CarMaster;
                    myXls.Cells[i + 4, 5] = consignList[i].CarPingPai + consignList[i].CarXingHao;
                    myXls.Cells[i + 4, 6] = consignList[i].CarPai;
                    myXls.Cells[i + 4, 7] = consignList[i].CarVIN;
                    myXls.Cells[i + 4, 8] = consignList[i].Factory == 1 ? "国产" : "进口";
                    myXls.Cells[i + 4, 9] = consignList[i].DengJiDate.ToString("yyyy-MM-dd");
                    myXls.Cells[i + 4, 10] = myPinggu.MakeYearMonth(consignList[i].UseTime);
                    myXls.Cells[i + 4, 11] = consignList[i].CarKm.ToString();
                    myXls.Cells[i + 4, 12] = consignList[i].CarKind;
                    myXls.Cells[i + 4, 13] = consignList[i].CarUse;
                    myXls.Cells[i + 4, 14] = consignList[i].CarPaiLiang;
                    myXls.Cells[i + 4, 15] = consignList[i].CarColor;
                    // Column 16 holds CarLevel and column 17 holds PingGuPrice as text, in place
                    // of the first report's price and consign reason columns.
                    myXls.Cells[i + 4, 16] = consignList[i].CarLevel;
                    myXls.Cells[i + 4, 17] = consignList[i].PingGuPrice.ToString();
                    myXls.Cells[i + 4, 18] = DateTime.Parse(consignList[i].PingGuDate.ToString()).ToString("yyyy-MM-dd");
                }
                // The references are cleared just as in the first branch, and Excel stays open
                // showing the report.
                myWorksheet = null;     //释放
                wk = null;
                myXls = null;
            }
        }

        /// <summary>
        /// Runs when Cancel is clicked and closes the dialog without exporting. An Excel window
        /// already opened by OK_Click is left running.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
