/*
 * Shows a print preview of one of three used-car forms for a single consignment record, and sends
 * that form to the printer. Load uses m_PrintTableName to pick the page handler and the page
 * count, and attaches the handler to printDocument1. After that, the toolbar handlers change the
 * shared PageCount and call InvalidatePreview, so the handler redraws that one page. Each handler
 * fetches the record by SelectedConsignNumber and MainFrame.DepartmentMark on every render and
 * draws it at fixed coordinates, using PrintString and PrintRectangleString to wrap long text. The
 * mouse wheel scrolls the preview through a private field and a private method reached by
 * reflection.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Reflection;


using Maticsoft.Model;
using Maticsoft.BLL;

namespace PingGu
{
    /// <summary>
    /// Form whose paging state is the PageCount counter rather than HasMorePages; every PrintPage
    /// handler below reads PageCount to decide which page to draw.
    /// </summary>
    public class PrintConsign : Form
    {
        #region 私有变量
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton Print;
        /// <summary>
        /// Zoom choices; every entry except Auto is a percentage whose last character is stripped
        /// before parsing.
        /// </summary>
        private ToolStripComboBox BiLi;
        /// <summary>
        /// Renders printDocument1 through whichever handler Load attached; it shows a single page
        /// because no handler sets HasMorePages, so the page shown depends only on PageCount.
        /// </summary>
        private PrintPreviewControl printPreviewControl1;
        /// <summary>
        /// Shared by the preview and Print_Click; its PrintPage event receives the handler chosen
        /// in Load.
        /// </summary>
        private PrintDocument printDocument1;
        /// <summary>
        /// Filled with the texts "1" to MaxPageCount in Load; choosing an entry parses its text
        /// into PageCount.
        /// </summary>
        private ToolStripComboBox PageJump;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel3;
        private ToolStripButton FirstPage;
        private ToolStripButton Up;
        private ToolStripButton Down;
        private ToolStripButton EndPage;
        private ToolStripButton CloseButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Index 0 prints all pages and index 1 only the current one; the choice is also kept in
        /// the application settings.
        /// </summary>
        private ToolStripComboBox PrintCurrent;

       

        //标记是否定位鼠标滚轮
        private bool Flags = false;

        //记录当前页存数
        private int PageCount = 1;

        // 总页数
        private int MaxPageCount = 2;

        //是否仅打印当前页
        private bool IsPrintCurrentPage = false;
       
        //委托编号
        public string SelectedConsignNumber = "";

        //选中那个表单进行打印
        public string m_PrintTableName = "";

        // 反射需要的变量
        private Type _t;
        /// <summary>
        /// The private Point field of PrintPreviewControl that holds the current scroll position;
        /// it is read on every wheel step.
        /// </summary>
        private FieldInfo _Position;      // 记录另外一个类中的位置属性
        /// <summary>
        /// Private method that moves the preview to a new position; it is invoked with a
        /// one-element argument array holding the target Point.
        /// </summary>
        private MethodInfo _SetPositionMethod; // 这是该类中的一个方法

        #endregion
        #region 构造函数
        /// <summary>
        /// Creates the controls, looks up the non-public position field and SetPositionNoInvalidate
        /// method of PrintPreviewControl, then hooks the wheel handler; the lookups come before the
        /// hook because the handler uses both.
        /// </summary>
        public PrintConsign()
        {
            // Must run first, because printPreviewControl1 is created here and the wheel hook
            // below needs it.
            this.InitializeComponent();

            // 下面三行是鼠标滚轮的定位问题
            _t = typeof(PrintPreviewControl);
            // NonPublic with Instance limits the lookup to non-public instance members, and
            // ExactBinding asks for an exact match; GetField returns null when no such member
            // exists.
            this._Position = _t.GetField("position", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.ExactBinding);
            // The method takes the new Point as its only argument, which is how the wheel
            // handler's Invoke call passes it.
            this._SetPositionMethod = _t.GetMethod("SetPositionNoInvalidate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.ExactBinding);

            // 注册鼠标滚动事件
            this.printPreviewControl1.MouseWheel += new MouseEventHandler(printPreviewControl1_MouseWheel);
        }
        #endregion

        #region 鼠标滚动
        /// <summary>
        /// Turns one wheel movement into a vertical shift of the preview's scroll position, scaled
        /// by the user's lines-per-notch setting and the current zoom. It applies the shift by
        /// reading the reflected position and calling the reflected setter with a new Y.
        /// </summary>
        private void printPreviewControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Without a wheel the event is ignored.
            if (!SystemInformation.MouseWheelPresent)
            {
                return;
            }

            int offset;

            // Both operands are int, so this divides as integers before the result becomes float.
            // A Delta of ±120 with a scroll delta of 120 gives 1, while a partial delta of 60
            // gives 0 and moves nothing.
            float distance = Math.Abs(e.Delta) / SystemInformation.MouseWheelScrollDelta;
            distance *= SystemInformation.MouseWheelScrollLines;
            // Worked example: 1 notch × 3 lines × 12 = 36, then × Zoom 0.5 gives an offset of 18.
            distance *= 12;
            distance *= ((float)printPreviewControl1.Zoom);

            // A negative Delta is a turn toward the user, so Y grows and the view moves down the
            // page; a positive Delta gives the opposite sign and scrolls up.
            if (e.Delta < 0)
            {
                offset = (int)distance;
            }
            else
            {
                offset = -((int)distance);
            }
            // Keeps X and shifts only Y; the cast expects the reflected field to hold a Point.
            Point p = (Point)_Position.GetValue(printPreviewControl1);
            _SetPositionMethod.Invoke(printPreviewControl1, new object[] { new Point(p.X, p.Y + offset) });
        }
        #endregion

        #region 窗口加载
        /// <summary>
        /// Runs when the form loads, so m_PrintTableName must be set before then, since it alone
        /// decides the handler and MaxPageCount. An unknown name keeps MaxPageCount at its initial
        /// 2 and attaches no handler, so the preview pages come out blank.
        /// </summary>
        private void PrintConsign_Load(object sender, EventArgs e)
        {
            // 初始化显示比例
            BiLi.Text = "1";
            int i=0;
            switch (m_PrintTableName)
            {
                // The consignment form has two pages: the record sheet, then the fixed terms.
                case "Consign":
                    MaxPageCount = 2;
                    printDocument1.PrintPage += new PrintPageEventHandler(this.Print_Consign);
                    break;
                case "JianDing":
                    MaxPageCount = 2;
                    // The assessment report has two pages: findings and valuation, then the
                    // statements, attachments and signatures.
                    printDocument1.PrintPage += new PrintPageEventHandler(this.Print_JianDing);
                    break;
                case "ZhuangKuang":
                    MaxPageCount = 1;
                    // The condition table fits on one page, so the navigation buttons and the page
                    // list allow only page 1.
                    printDocument1.PrintPage += new PrintPageEventHandler(this.Print_ZhuangKuang);
                    break;
                default:
                    break;
            }
            // 初始化页面跳转列表
            for (i = 1; i <= MaxPageCount; i++)
            {
                // Entries are the texts "1" to "N", which PageJump_SelectedIndexChanged parses
                // back into PageCount.
                PageJump.Items.Add(i.ToString());
            }

            // 设定预览控件
            printPreviewControl1.Document = printDocument1;

            // 设置不同下拉框出事没有内容
            PageJump.SelectedIndex = 0;
            // Setting SelectedIndex raises the matching SelectedIndexChanged handler. PageJump
            // index 0 has just set PageCount to 1 and requested a redraw, and BiLi index 3 is the
            // "100%" item, giving Zoom 1.0. The Document is assigned before these lines so that
            // the redraws have something to render.
            BiLi.SelectedIndex = 3;

            //设定是否打印当前页
            if (Properties.Settings.Default.IsPrintCurrentPage)
            {
                // Raises PrintCurrent_SelectedIndexChanged, which copies the choice into
                // IsPrintCurrentPage and saves the same setting back.
                PrintCurrent.SelectedIndex = 1;
            }
            else
            {
                // Index 0 is the print-all-pages item, used whenever the saved setting is false.
                PrintCurrent.SelectedIndex = 0;
            }
        }
        #endregion

        #region 首页
        /// <summary>
        /// Returns to page 1 and redraws only when the preview is not already there, so a click on
        /// page 1 causes no re-render.
        /// </summary>
        private void FirstPage_Click(object sender, EventArgs e)
        {
            Flags = false;
            // 页码定义
            if (PageCount > 1)
            {
                PageCount = 1;
                // InvalidatePreview throws away the rendered page and runs the PrintPage handler
                // again, which reads the new PageCount.
                printPreviewControl1.InvalidatePreview();
            }
        }
        #endregion

        #region 尾页
        /// <summary>
        /// Jumps to MaxPageCount; on a one-page form PageCount already equals it and nothing
        /// happens.
        /// </summary>
        private void EndPage_Click(object sender, EventArgs e)
        {
            Flags = false;
            if (PageCount < MaxPageCount)
            {
                PageCount = MaxPageCount;
                printPreviewControl1.InvalidatePreview();
            }
        }
        #endregion

        #region 上一页
        /// <summary>
        /// Steps back one page and stops at 1.
        /// </summary>
        private void Up_Click(object sender, EventArgs e)
        {
            Flags = false;
            if (PageCount > 1)
            {
                PageCount--;
                printPreviewControl1.InvalidatePreview();
            }
        }
        #endregion

        #region 下一页
        /// <summary>
        /// Steps forward one page and stops at MaxPageCount. On a two-page form it goes from page 1
        /// to 2, and further clicks do nothing.
        /// </summary>
        private void Down_Click(object sender, EventArgs e)
        {
            Flags = false;
            if (PageCount < MaxPageCount)
            {
                PageCount++;
                printPreviewControl1.InvalidatePreview();
            }
        }
        #endregion

        #region 打印
        /// <summary>
        /// Prints either the current page or every page from 1 to MaxPageCount, then restores
        /// PageCount. The handlers never set HasMorePages, so each Print call produces one page,
        /// and printing all pages of a two-page form runs two separate print jobs.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            // Saved so that the loop below, which overwrites PageCount, can be undone afterwards.
            int i = PageCount;
            // Mono's preview leaves its own controller on the document; printing goes to the printer.
            printDocument1.PrintController = new StandardPrintController();
            if (IsPrintCurrentPage)
            {
                // Prints only the page that PageCount points at.
                printDocument1.Print();
            }
            else
            {
                for (int j = 1; j <= MaxPageCount; j++)
                {
                    // The handler picks its page from PageCount, so the counter must be set before
                    // each Print call.
                    PageCount = j;
                    printDocument1.Print();
                }
            }
            // Puts back the page the user was viewing, so later navigation continues from it.
            PageCount = i;
        }
        #endregion

        #region 比例变化事件
        /// <summary>
        /// Maps the zoom choice onto the preview. Auto lets the control choose the zoom; any other
        /// entry loses its last character and is divided by 100, so "75%" becomes 75 and then Zoom
        /// 0.75.
        /// </summary>
        private void BiLi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.BiLi.Text == "Auto")
            {
                printPreviewControl1.AutoZoom = true;
            }
            else
            {
                // Depends on every item other than Auto ending in exactly one % character.
                double zoom = double.Parse(this.BiLi.Text.Substring(0, this.BiLi.Text.Length - 1));
                printPreviewControl1.Zoom = zoom / 100;
            }
        }
        #endregion

        #region 打印页数修改
        /// <summary>
        /// Moves to the chosen page. The text is one of the entries Load added, so it parses to a
        /// number from 1 to MaxPageCount.
        /// </summary>
        private void PageJump_SelectedIndexChanged(object sender, EventArgs e)
        {
            PageCount=int.Parse(PageJump.Text);
            printPreviewControl1.InvalidatePreview();
        }
        #endregion

        #region 焦点适时定位
        /// <summary>
        /// Gives the preview focus when the pointer rests on it, so the wheel events hooked in the
        /// constructor reach the preview instead of another control.
        /// </summary>
        private void printPreviewControl1_MouseHover(object sender, EventArgs e)
        {
            printPreviewControl1.Focus();
        }
        #endregion

        #region 关闭按钮
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 委托书打印
        /// <summary>
        /// PrintPage handler for the consignment form. It reloads the record on every call, which
        /// means on each preview redraw and each Print call. It then draws page 1 (parties,
        /// agreement paragraph, vehicle table, signatures) or page 2 (fixed terms), depending on
        /// PageCount, and any other value draws an empty page.
        /// </summary>
        private void Print_Consign(object sender, PrintPageEventArgs e)
        {
            //实例化对应的业务逻辑层
            Maticsoft.BLL.Consign consignBll = new Maticsoft.BLL.Consign();
            //根据实例化后的业务逻辑层调用相应的方法选出指定的一条记录放在”_Model“
            Maticsoft.Model.Consign _Model;
            // A new query on every render means changes to the record appear on the next redraw;
            // everything below reads _Model, so a record is expected for this number and
            // department.
            _Model = consignBll.GetModelByConsignNumber(SelectedConsignNumber, MainFrame.DepartmentMark);
            
            //设定打印字体
            Font fonttitle = new Font(new FontFamily("黑体"), 18);
            Font font = new Font(new FontFamily("宋体"), 10.5f);
            Brush brush = Brushes.Black;

            //设定打印格式，居中格式，居左格式
            StringFormat sfCenter = new StringFormat();
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.LineAlignment = StringAlignment.Center;

            StringFormat sfNear = new StringFormat();
            sfNear.Alignment = StringAlignment.Near;
            sfNear.LineAlignment = StringAlignment.Near;

            StringFormat sfNearCenter = new StringFormat();
            sfNearCenter.Alignment = StringAlignment.Near;
            sfNearCenter.LineAlignment = StringAlignment.Center;

            //定义并初始化打印原点位置
            int X = 0;
            // Y1 starts 50 below the top edge, and every position on the first page is an offset
            // from X and Y1.
            int Y1 = 0 + 50;
            //X1,Y1基本坐标
            int height = 20;
            //单元格的基本大小高度

            //设定打印页
            Graphics g = e.Graphics;
            // The thick pen draws the table frame and the thin pen draws the inner grid lines.
            Pen pen = new Pen(brush, 2);
            Pen penThin = new Pen(brush, 1);

            
            //第一页
            if (PageCount == 1)
            {
                // The title is centred inside a fixed 827 by 100 rectangle rather than placed at a
                // point, so its length does not change where it sits.
                g.DrawString("二手车鉴定评估委托书", fonttitle, brush, new Rectangle(X, Y1 + 50, 827, 100), sfCenter);

                g.DrawString("委托编号：" + _Model.ConsignNumber, font, brush, X + 110, Y1 + 150, sfNear);
                // y is the top of the next line of the party block; each branch below moves it
                // down by one or two rows of height 20.
                int y = Y1 + 190;
                //一开始就定义绘制两行
                if (GetStringLength(_Model.ConsignName, g, font) > 231 || GetStringLength(_Model.CCardNumber, g, font) > 186)
                {
                    // Two-row layout: when either value is wider than the room after its label
                    // (231 for the name, 186 for the code), the labels are drawn alone and each
                    // value goes into a rectangle two rows high, where DrawString wraps it, and y
                    // moves 40. Otherwise label and value share one line and y moves 20, and that
                    // branch uses the longer label 法人代码证(身份证)号.
                    g.DrawString("委托方名称：", font, brush, X + 110, y, sfNear);
                    g.DrawString("法人代码证：", font, brush, X + 440, y, sfNear);
                    // Each value rectangle starts just after its label and ends before the
                    // right-hand column at X+440; for example X+198 plus width 240 ends at X+438.
                    g.DrawString(_Model.ConsignName, font, brush, new Rectangle(X + 198, y, 240, 2 * height), sfNear);
                    g.DrawString(_Model.CCardNumber, font, brush, new Rectangle(X + 527, y, 200, 2 * height), sfNear);
                    y = y + 2 * height;
                }
                else
                {
                    g.DrawString("委托方名称：" + _Model.ConsignName, font, brush, X + 110, y, sfNear);
                    g.DrawString("法人代码证(身份证)号：" + _Model.CCardNumber, font, brush, X + 440, y, sfNear);
                    y += height;
                }

                // Same rule for the assessor's name and code, with a name limit of 216 because the
                // longer label pushes the value to X+212.
                if (GetStringLength(_Model.PGDepartmentName, g, font) > 216 || GetStringLength(_Model.PGDepartmentCard, g, font) > 186)
                {
                    g.DrawString("评估机构名称：", font, brush, X + 110, y, sfNear);
                    g.DrawString("法人代码证：", font, brush, X + 440, y, sfNear);
                    g.DrawString(_Model.PGDepartmentName, font, brush, new Rectangle(X + 212, y, 220, 2 * height), sfNear);
                    g.DrawString(_Model.PGDepartmentCard, font, brush, new Rectangle(X + 527, y, 200, 2 * height), sfNear);
                    y = y + 2 * height;
                }
                else
                {
                    g.DrawString("评估机构名称：" + _Model.PGDepartmentName, font, brush, X + 110, y, sfNear);
                    g.DrawString("法人代码证：" + _Model.PGDepartmentCard, font, brush, X + 440, y, sfNear);
                    y += height;
                }

                // For the addresses, the right value starts at X+542 after its longer label, so
                // its limit drops to 171 and its rectangle to 185 wide.
                if (GetStringLength(_Model.CAddress, g, font) > 231 || GetStringLength(_Model.PGAddress, g, font) > 171)
                {
                    g.DrawString("委托方地址：", font, brush, X + 110, y, sfNear);
                    g.DrawString("评估机构地址：", font, brush, X + 440, y, sfNear);
                    g.DrawString(_Model.CAddress, font, brush, new Rectangle(X + 198, y, 240, 2 * height), sfNear);
                    g.DrawString(_Model.PGAddress, font, brush, new Rectangle(X + 542, y, 185, 2 * height), sfNear);
                    y = y + 2 * height;
                }
                else
                {
                    g.DrawString("委托方地址：" + _Model.CAddress, font, brush, X + 110, y, sfNear);
                    g.DrawString("评估机构地址：" + _Model.PGAddress, font, brush, X + 440, y, sfNear);
                    y += height;
                }

                // Contact and phone have the shortest labels, so they get the widest limits, 261
                // and 231.
                if (GetStringLength(_Model.ConsignRen, g, font) > 261 || GetStringLength(_Model.ConsignTel, g, font) > 231)
                {
                    g.DrawString("联系人：", font, brush, X + 110, y, sfNear);
                    g.DrawString("电话：", font, brush, X + 440, y, sfNear);
                    g.DrawString(_Model.ConsignRen, font, brush, new Rectangle(X + 168, y, 270, 2 * height), sfNear);
                    g.DrawString(_Model.ConsignTel, font, brush, new Rectangle(X + 483, y, 240, 2 * height), sfNear);
                    y = y + 2 * height;
                }
                else
                {
                    g.DrawString("联系人：" + _Model.ConsignRen, font, brush, X + 110, y, sfNear);
                    g.DrawString("电话：" + _Model.ConsignTel, font, brush, X + 440, y, sfNear);
                    y += height;
                }

                // The paragraph is built from record fields as one string; FinishDate is written
                // as year, month and day in Chinese form, and the two leading ideographic spaces
                // indent the first line.
                string ss = "　　因" + _Model.ConsignKind + "需要，委托人与受委托人达成委托关系，号牌号码为"
            + _Model.CarPai + "，车辆类型为" + _Model.CarKind + "，车架号(VIN码)为" + _Model.CarVIN + "的车辆进行技术状况鉴定并出具评估报告书，"
            + _Model.FinishDate.ToString("yyyy年MM月dd日") + "前完成。";
                string tt = "";
                SizeF size = new SizeF();
                int row = 0;
                // One blank row separates the party block from the paragraph, and row counts the
                // paragraph lines drawn below this y.
                y += height;
                // The prefix grows by one character at a time. The first prefix wider than 600 is
                // drawn as a line, so each drawn line can be one character wider than 600. Once
                // the remaining text measures under 600, or no shorter prefix is wider, it is
                // drawn and the loop ends. An empty paragraph draws nothing.
                for (int i = 0; i <= ss.Length; i++)
                {
                    tt = ss.Substring(0, i);
                    size = g.MeasureString(tt, font);
                    if (size.Width > 600 && i < ss.Length)
                    {
                        // Every wrapped line is drawn at y + row * 20, so when the loop ends, row
                        // is the index of the last line.
                        g.DrawString(tt, font, brush, X + 110, y + row * height, sfNear);
                        row++;
                        ss = ss.Substring(i);
                        i = 0;
                    }
                    else if (i == ss.Length || g.MeasureString(ss, font).Width < 600)
                    {
                        g.DrawString(ss, font, brush, X + 110, y + row * height, sfNear);
                        break;
                    }
                }
                // Adding 2 to the last line's index leaves one blank row before the table heading;
                // a three-line paragraph ends with row 2, so the heading goes on row 4.
                row += 2;
                g.DrawString("　　委托评估车辆基本信息", font, brush, X + 110, y + row * height, sfNear);
                row++;
                // The table starts one row below its heading, lined up with the text column; its
                // width of 600 matches the paragraph's wrap width.
                int x1 = X + 110;
                int y1 = y + row * height;
                int width = 600;
                // Each table row is 30 high, and the frame covers 11 rows: 7 vehicle rows, one
                // value row, and three rows for remarks.
                int sHeight = 30;
                g.DrawRectangle(pen, new Rectangle(x1, y1, width, 11 * sHeight));
                // A strip 30 wide on the left holds the vertical caption for the first seven rows,
                // so those rows' horizontal lines start to its right at x1+30.
                g.DrawLine(penThin, x1 + 30, y1, x1 + 30, y1 + 7 * sHeight);
                for (int i = 1; i <= 6; i++)
                {
                    g.DrawLine(penThin, x1 + 30, y1 + i * sHeight, x1 + width, y1 + i * sHeight);
                }

                // These two lines cross the full width, closing the vehicle block under row 7 and
                // the value row under row 8.
                g.DrawLine(penThin, x1, y1 + 7 * sHeight, x1 + width, y1 + 7 * sHeight);
                g.DrawLine(penThin, x1, y1 + 8 * sHeight, x1 + width, y1 + 8 * sHeight);

                // Vertical lines cover only the rows whose cells they split, counting rows from 0.
                // x1+300 splits rows 3 and 4, and x1+400 splits rows 0 to 2 and row 4, leaving row
                // 3 open for the mileage label that spans x1+300 to x1+500.
                g.DrawLine(penThin, x1 + 100, y1 + 7 * sHeight, x1 + 100, y1 + 8 * sHeight);

                g.DrawLine(penThin, x1 + 200, y1, x1 + 200, y1 + 8 * sHeight);

                g.DrawLine(penThin, x1 + 300, y1 + 3 * sHeight, x1 + 300, y1 + 5 * sHeight);

                g.DrawLine(penThin, x1 + 400, y1, x1 + 400, y1 + 3 * sHeight);
                g.DrawLine(penThin, x1 + 400, y1 + 4 * sHeight, x1 + 400, y1 + 5 * sHeight);

                g.DrawLine(penThin, x1 + 350, y1 + 7 * sHeight, x1 + 350, y1 + 8 * sHeight);

                g.DrawLine(penThin, x1 + 500, y1, x1 + 500, y1 + 5 * sHeight);
                g.DrawLine(penThin, x1 + 450, y1 + 7 * sHeight, x1 + 450, y1 + 8 * sHeight);

                // Newlines with blank lines between them stack the caption one character at a time
                // down the 30-wide strip, centred over the seven rows.
                g.DrawString("车\n\n辆\n\n情\n\n况", font, brush, new Rectangle(x1, y1, 30, 7 * sHeight), sfCenter);
                // Row captions begin with two ideographic spaces and are left-aligned and
                // vertically centred in cells 170 by 30.
                g.DrawString("　　厂牌型号", font, brush, new Rectangle(x1 + 30, y1, 170, sHeight), sfNearCenter);
                g.DrawString("　　总质量/座位/排量", font, brush, new Rectangle(x1 + 30, y1 + sHeight, 170, sHeight), sfNearCenter);
                g.DrawString("　　初次登记日期", font, brush, new Rectangle(x1 + 30, y1 + 2 * sHeight, 170, sHeight), sfNearCenter);
                g.DrawString("　　已使用年限", font, brush, new Rectangle(x1 + 30, y1 + 3 * sHeight, 170, sHeight), sfNearCenter);
                g.DrawString("　　大修次数", font, brush, new Rectangle(x1 + 30, y1 + 4 * sHeight, 170, sHeight), sfNearCenter);
                g.DrawString("　　维修情况", font, brush, new Rectangle(x1 + 30, y1 + 5 * sHeight, 170, sHeight), sfNearCenter);
                g.DrawString("　　事故情况", font, brush, new Rectangle(x1 + 30, y1 + 6 * sHeight, 170, sHeight), sfNearCenter);
                g.DrawString("使用用途", font, brush, new Rectangle(x1 + 400, y1, 100, sHeight), sfCenter);
                g.DrawString("燃料种类", font, brush, new Rectangle(x1 + 400, y1 + sHeight, 100, sHeight), sfCenter);
                g.DrawString("车身颜色", font, brush, new Rectangle(x1 + 400, y1 + 2 * sHeight, 100, sHeight), sfCenter);
                g.DrawString("累计行驶里程(万公里)", font, brush, new Rectangle(x1 + 300, y1 + 3 * sHeight, 200, sHeight), sfCenter);
                g.DrawString("发动机(次)", font, brush, new Rectangle(x1 + 200, y1 + 4 * sHeight, 100, sHeight), sfCenter);
                g.DrawString("整车(次)", font, brush, new Rectangle(x1 + 400, y1 + 4 * sHeight, 100, sHeight), sfCenter);
                g.DrawString("价值反映", font, brush, new Rectangle(x1, y1 + 7 * sHeight, 100, sHeight), sfCenter);
                g.DrawString("购置日期", font, brush, new Rectangle(x1 + 100, y1 + 7 * sHeight, 100, sHeight), sfCenter);
                g.DrawString("原始价格(元)", font, brush, new Rectangle(x1 + 350, y1 + 7 * sHeight, 100, sHeight), sfCenter);

                // bpgu is used below only to format UseTime for the years-in-use cell.
                Maticsoft.BLL.PingGuCUntily bpgu = new Maticsoft.BLL.PingGuCUntily();
                // The model name may be long, so it goes through PrintRectangleString. It is
                // centred if narrower than 200; otherwise it wraps at 200 with 14 between lines,
                // so two lines fit in the 30-high cell.
                PrintRectangleString(_Model.CarXingHao, g, brush, font, new Rectangle(x1 + 200, y1, 200, sHeight), 14, 200);
                // Mass, seats and displacement share one cell, joined by kg/ and 座/.
                g.DrawString(_Model.CarQuality + "kg/" + _Model.CarSit + "座/" + _Model.CarPaiLiang, font, brush, new Rectangle(x1 + 200, y1 + sHeight, 200, sHeight), sfCenter);

                g.DrawString(_Model.DengJiDate.ToString("yyyy年MM月dd日"), font, brush, new Rectangle(x1 + 200, y1 + 2 * sHeight, 200, sHeight), sfCenter);
                g.DrawString(bpgu.MakeYearMonth(_Model.UseTime), font, brush, new Rectangle(x1 + 200, y1 + 3 * sHeight, 100, sHeight), sfCenter);
                g.DrawString(_Model.CarUse, font, brush, new Rectangle(x1 + 500, y1, 100, sHeight), sfCenter);
                g.DrawString(_Model.CarOil, font, brush, new Rectangle(x1 + 500, y1 + sHeight, 100, sHeight), sfCenter);
                g.DrawString(_Model.CarColor, font, brush, new Rectangle(x1 + 500, y1 + 2 * sHeight, 100, sHeight), sfCenter);
                g.DrawString(_Model.CarKm.ToString(), font, brush, new Rectangle(x1 + 500, y1 + 3 * sHeight, 100, sHeight), sfCenter);
                g.DrawString(_Model.RepairFDJ.ToString(), font, brush, new Rectangle(x1 + 300, y1 + 4 * sHeight, 100, sHeight), sfCenter);
                g.DrawString(_Model.RepairCar.ToString(), font, brush, new Rectangle(x1 + 500, y1 + 4 * sHeight, 100, sHeight), sfCenter);
                // Repair and accident text starts 5 right of the column line, ends 5 before the
                // frame, and is left-aligned.
                g.DrawString(_Model.RepairInformation, font, brush, new Rectangle(x1 + 205, y1 + 5 * sHeight, 390, sHeight), sfNearCenter);
                g.DrawString(_Model.TroubleInormation, font, brush, new Rectangle(x1 + 205, y1 + 6 * sHeight, 390, sHeight), sfNearCenter);
                g.DrawString(_Model.BuyDate.ToString("yyyy年MM月dd日"), font, brush, new Rectangle(x1 + 200, y1 + 7 * sHeight, 150, sHeight), sfCenter);
                // The N2 pattern adds group separators and two decimals, so 123456.5 becomes
                // 123,456.50 in a culture that uses commas.
                g.DrawString("￥" + string.Format("{0:N2}", _Model.BuyPrice), font, brush, new Rectangle(x1 + 450, y1 + 7 * sHeight, 150, sHeight), sfCenter);
                // Remarks fill the three bottom rows; drawing into a rectangle lets DrawString
                // wrap the text and clip whatever does not fit.
                g.DrawString("备注：" + _Model.Memo, font, brush, new Rectangle(x1 + 5, y1 + 8 * sHeight + 5, 590, 3 * sHeight), sfNear);


                // The signature lines sit below the table, 13, 16 and 18 table rows from its top,
                // while the frame itself ends at 11 rows.
                g.DrawString("　　委托方：(签字、盖章)                     受托方：(签字、盖章)", font, brush, x1, y1 + 13 * sHeight, sfNear);
                g.DrawString("(二手车鉴定评估机构盖章)", font, brush, x1 + 320, y1 + 16 * sHeight, sfNear);
                // ConsignDate is printed twice, once under each party, separated by a fixed run of
                // spaces.
                g.DrawString(_Model.ConsignDate.ToString("yyyy年MM月dd日")
                    + "                                    "
                    + _Model.ConsignDate.ToString("yyyy年MM月dd日"), font, brush, x1 + 100, y1 + 18 * sHeight, sfNear);
            }

            //第二页
            if (PageCount == 2)
            {
                // Page 2 draws only fixed text, one line every 20 down from Y1+100.
                int x1 = X + 110;
                int y1 = Y1 + 100;
                g.DrawString("1．委托方保证所提供的资料客观真实，并负法律责任。", font, brush, x1, y1, sfNear);
                g.DrawString("2．仅对车辆进行鉴定评估。", font, brush, x1, y1 + height, sfNear);
                g.DrawString("3．评估依据：《机动车运行安全技术条件》、《二手车鉴定评估技术规范》等。", font, brush, x1, y1 + 2 * height, sfNear);
                g.DrawString("4．评估结论仅对本次委托有效，不做它用。", font, brush, x1, y1 + 3 * height, sfNear);
                g.DrawString("5．鉴定评估人员与有关当事人没有利害关系。", font, brush, x1, y1 + 4 * height, sfNear);
                // Item 6 is split over two lines by hand, and the second line starts with an
                // ideographic space so it lines up under the text.
                g.DrawString("6．委托方如对评估结论有异议，可于收到《二手车鉴定评估报告》之日起10日内向受托方提", font, brush, x1, y1 + 5 * height, sfNear);
                g.DrawString("　 出，受托方应给予解释。", font, brush, x1, y1 + 6 * height, sfNear);

            }
        }
        #endregion

        #region 二手车鉴定评估报告
        /// <summary>
        /// PrintPage handler for the assessment report: page 1 covers sections one to six, and page
        /// 2 covers sections seven to nine, attachments and signatures. Each position is Y1 + y +
        /// e1 * height, where e1 counts rows and y adds a 10-unit gap per section, so a wrapped
        /// block pushes everything after it down.
        /// </summary>
        private void Print_JianDing(object sender, PrintPageEventArgs e)
        {
            //实例化对应的业务逻辑层
            Maticsoft.BLL.Consign consignBll = new Maticsoft.BLL.Consign();
            //根据实例化后的业务逻辑层调用相应的方法选出指定的一条记录放在”_Model“
            Maticsoft.Model.Consign _Model;
            _Model = consignBll.GetModelByConsignNumber(SelectedConsignNumber, MainFrame.DepartmentMark);

            //设定打印字体
            Font fonttitle = new Font(new FontFamily("黑体"), 18);
            Font font = new Font(new FontFamily("宋体"), 10.5f);
            // Section headings use 黑体, bold 宋体 marks labels, and plain 宋体 carries the values.
            Font fontBody = new Font(new FontFamily("黑体"), 10.5f);
            Font fontBodyBold=new Font(new FontFamily("宋体"), 10.5f,FontStyle.Bold);
            Brush brush = Brushes.Black;

            //设定打印格式，居中格式，居左格式
            StringFormat sfCenter = new StringFormat();
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.LineAlignment = StringAlignment.Center;

            StringFormat sfNear = new StringFormat();
            sfNear.Alignment = StringAlignment.Near;
            sfNear.LineAlignment = StringAlignment.Near;

            StringFormat sfNearCenter = new StringFormat();
            sfNearCenter.Alignment = StringAlignment.Near;
            sfNearCenter.LineAlignment = StringAlignment.Center;

            //定义并初始化打印原点位置
            int X = 0 - 20;
            // X sits 20 left of the consignment form's origin, so the text column at X+110 starts
            // at 90.
            int Y1 = 0 + 0;
            //X1,Y1基本坐标
            int height = 25;
            //单元格的基本大小高度

            //设定打印页
            Graphics g = e.Graphics;
            Pen pen = new Pen(brush, 2);
            Pen penThin = new Pen(brush, 1);

            //第一页
            if (PageCount == 1)
            {
                // Rows are 25 high on page 1; page 2 sets its own height of 24.
                height = 25;
                int e1 = 0;//记录行数
                // y starts at 210, so the title at y-130 lands at 80 and the number line at y-70
                // lands at 140.
                int y = Y1 + 210;//y坐标
                g.DrawString("二手车鉴定评估报告", fonttitle, brush, new Rectangle(X, Y1 + y - 130, 867, 100), sfCenter);
                // The report number line is the assessor name, then the record's PingGuNumber
                // inside 第…号.
                g.DrawString(_Model.PGDepartmentName + "评报字 第" + _Model.PingGuNumber + "号", fontBodyBold, brush, new Rectangle(X, Y1 + y - 70, 867, 50), sfCenter);
                g.DrawString("一、绪言", fontBody, brush, X + 110, Y1 + y + e1 * height, sfNear);
                // The gap is added after the heading, so it widens the space between the heading
                // and the paragraph under it.
                y += 10;//每一项结束空13个字符
                e1++;//换行
                
  // PingGuDate may be null, and then it is left out; otherwise it is turned into a DateTime
  // through its string form and printed as a Chinese year-month-day.
  string str = "　　" + _Model.PGDepartmentName + "（鉴定评估机构）接受" + _Model.ConsignName
      + "的委托，根据国家有关评估及《二手车流通管理办法》和《二手车鉴定评估技术规范》的规定，"
      + "本着客观、独立、公正、科学的原则，按照公认的评估方法，对牌号为" 
      + _Model.CarPai + "的车辆进行了鉴定。本机构鉴定评估人员按照必要的程序，对委托鉴定评估的车辆进行了实地"
      + "查勘与市场调查，并对其在" 
      + ((_Model.PingGuDate == null) ? "" : System.DateTime.Parse(_Model.PingGuDate.ToString()).ToString("yyyy年MM月dd日")) 
      +"所表现的市场价值作出了公允反映。现将该车辆鉴定评估结果报告如下：";

                // PrintString draws from row e1 and returns the row after its last line; with e1 =
                // 1, a three-line paragraph returns 4.
                e1 = PrintString(X + 110,Y1+y,str,g,brush,font,sfNear,height,e1);

                y += 10;
                g.DrawString("二、委托方信息", fontBody, brush, X + 110, Y1 + y + e1 * height, sfNear);
                e1++;
                y += 10;
                // Same one-or-two-row choice as on the consignment form, with limits 276 and 246
                // suited to these labels; the two-row branch advances e1 by 2.
                if (GetStringLength(_Model.ConsignName,g,font)>276||GetStringLength(_Model.ConsignRen,g,font)>246)
                {
                    g.DrawString("委托方：", font, brush, X + 110, Y1 + e1 * height + y, sfNear);
                    g.DrawString("委托方联系人：", font, brush, X + 440, Y1 + e1 * height + y, sfNear);
                    g.DrawString(_Model.ConsignName, font, brush, new Rectangle(X + 170, Y1 + e1 * height + y, 266, 2 * height), sfNear);
                    g.DrawString(_Model.ConsignRen, font, brush, new Rectangle(X + 542, Y1 + e1 * height + y, 240, 2 * height), sfNear);
                    e1 = e1 + 2;
                }
                else
                {
                    g.DrawString("委托方："+_Model.ConsignName, font, brush, X + 110, Y1 + e1 * height + y, sfNear);
                    g.DrawString("委托方联系人："+_Model.ConsignRen, font, brush, X + 440, Y1 + e1 * height + y, sfNear);
                    e1++;
                }
                // Phone and owner always share one row, whatever their length.
                g.DrawString("联系电话：" + _Model.ConsignTel, font, brush, X + 110, Y1 + e1 * height + y, sfNear);
                g.DrawString("车主姓名/名称：" + _Model.CarMaster, font, brush, X + 440, Y1 + e1 * height + y, sfNear);
                e1++;
                y += 10;
                g.DrawString("三、鉴定评估基准日：", fontBody, brush, X + 110, Y1 + e1 * height + y, sfNear);
                // The date starts at X+258, just after the heading text on the same line.
                g.DrawString(_Model.ConsignDate.ToString("yyyy年MM月dd日"), font, brush, X + 258, Y1 + e1 * height + y, sfNear);
                e1++;
                y += 10;
                g.DrawString("四、鉴定评估车辆信息", fontBody, brush, X + 110, Y1 + e1 * height + y, sfNear);
                e1++;
                y += 10;
                // Model and plate switch to two rows when the model is wider than 261 or the plate
                // wider than 276.
                if (GetStringLength(_Model.CarXingHao,g,font)>261||GetStringLength(_Model.CarPai,g,font)>276)
                {
                    g.DrawString("厂牌型号：", font, brush, X + 110, Y1 + e1 * height + y, sfNear);
                    g.DrawString("牌照号码：", font, brush, X + 440, Y1 + e1 * height + y, sfNear);
                    g.DrawString(_Model.CarXingHao, font, brush, new Rectangle(X + 183, Y1 + e1 * height + y, 240, 2 * height), sfNear);
                    g.DrawString(_Model.CarPai, font, brush, new Rectangle(X + 512, Y1 + e1 * height + y, 266, 2 * height), sfNear);
                    e1 = e1 + 2;
                }
                else
                {
                    g.DrawString("厂牌型号：" + _Model.CarXingHao, font, brush, X + 110, Y1 + e1 * height + y, sfNear);
                    g.DrawString("牌照号码：" + _Model.CarPai, font, brush, X + 440, Y1 + e1 * height + y, sfNear);
                    e1++;
                }

                // From here on, each pair of facts shares one row, the left one at X+110 and the
                // right one at X+440.
                g.DrawString("发动机号：" + _Model.FDJNumber, font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                g.DrawString("车辆VIN码：" + _Model.CarVIN, font, brush, X + 440, Y1 + y + e1 * height, sfNear);
                e1++;
                g.DrawString("车身颜色：" + _Model.CarColor, font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                g.DrawString("表征里程：" + _Model.CarKm.ToString()+"万公里", font, brush, X + 440, Y1 + y + e1 * height, sfNear);
                e1++;
                g.DrawString("初次登记日期：" + _Model.DengJiDate.ToString("yyyy年MM月dd日"), font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                // The inspection date prints only year and month, while the insurance and tax
                // dates below include the day.
                g.DrawString("年检合格至：" + ((_Model.NSDate==null)?"":System.DateTime.Parse(_Model.NSDate.ToString()).ToString("yyyy年MM月") ), font, brush, X + 440, Y1 + y + e1 * height, sfNear);
                e1++;
                g.DrawString("交强险截至日期：" + ((_Model.BXDate==null)?"":System.DateTime.Parse(_Model.BXDate.ToString()).ToString("yyyy年MM月dd日")), font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                g.DrawString("车船税截至日期：" + ((_Model.CCDate==null)?"":System.DateTime.Parse(_Model.CCDate.ToString()).ToString("yyyy年MM月dd日")), font, brush, X + 440, Y1 + y + e1 * height, sfNear);
                e1++;
                // A flag equal to 1 prints 是 or 有; any other value, including 0, prints 否 or 无.
                g.DrawString("是否查封、抵押车辆：" + ((_Model.CFDY==1)?"是":"否") , font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                g.DrawString("车辆购置税(费)证：" + ((_Model.GZS==1)?"有":"无"), font, brush, X + 440, Y1 + y + e1 * height, sfNear);
                e1++;
                g.DrawString("机动车登记证书：" + ((_Model.DJZS==1)?"有":"无"), font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                g.DrawString("机动车行驶证：" + ((_Model.XSZ==1)?"有" : "无"), font, brush, X + 440, Y1 + y + e1 * height, sfNear);
                e1++;
                g.DrawString("未接受处理的交通违法记录：" + ((_Model.WFRecord==1)?"有" : "无"), font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                g.DrawString("使用性质：" + _Model.CarUse, font, brush, X + 440, Y1 + y + e1 * height, sfNear);
                e1++;
                y += 10;
                g.DrawString("五、技术鉴定结果", fontBody, brush, X + 110, Y1 + y + e1 * height, sfNear);
                e1++;
                y += 10;

                // Each wrapped block starts at the row PrintString returned for the previous one,
                // plus the 10 added to y in between.
                e1 = PrintString(X + 110, Y1 + y, "技术状况缺陷描述：" + _Model.QXMS, g, brush, font, sfNear, height, e1);
                y += 10;
                e1 = PrintString(X + 110, Y1 + y, "重要配置及参数信息：" + _Model.ImportantPZCX, g, brush, font, sfNear, height, e1);
                y += 10;
                // The level and its description are joined into one string separated by spaces, so
                // they wrap together.
                e1 = PrintString(X + 110, Y1 + y , "技术状况鉴定等级：" + _Model.CarLevel + "         等级描述：" + _Model.LevelComment, g, brush, font, sfNear, height, e1);
                y += 10;
                g.DrawString("六、价值评估", fontBody, brush, X + 110, Y1 + y + e1 * height, sfNear);
                e1++;
                y += 10;
                g.DrawString("价值估算方法：", fontBodyBold, brush, X + 110, Y1 + y + e1 * height, sfNear);
                g.DrawString(_Model.PingGuMethod, font, brush, X + 215, Y1 + y + e1 * height, sfNear);
                e1++;
                y += 10;
                // Money.ConvertSum receives the price as its ToString text, and its result is
                // drawn after the 金额大写 label.
                Maticsoft.BLL.Money m = new Maticsoft.BLL.Money();
                g.DrawString("价值估算结果：", fontBodyBold, brush, X + 110, Y1 + y + e1 * height, sfNear);
                // The price again uses N2 formatting, so 56000 becomes 56,000.00.
                g.DrawString("车辆鉴定评估价值为人民币￥" + string.Format("{0:N2}", _Model.PingGuPrice)
                    + "元，金额大写：币" + m.ConvertSum(_Model.PingGuPrice.ToString()) , font, brush, X +215, Y1 + y + e1 * height, sfNear);

            }

            //第二页
            if (PageCount == 2)
            {
                // Page 2 restarts the row counter and the gap: y starts at 100 and rows are 24
                // high.
                int e1 = 0;//记录行数
                int y = 100;
                height = 24;
                g.DrawString("七、特别事项说明", fontBody, brush, X + 110, Y1 + y + e1 * height, sfNear);
                e1++;
                // The special-matters paragraph is skipped when the comment is blank or only
                // whitespace, so section eight follows the heading directly.
                if (_Model.SpecialComment.Trim() != "")
                {
                    y += 10;
                    e1 = PrintString(X + 110, Y1 + y, "\u3000\u3000" + _Model.SpecialComment, g, brush, font, sfNear, height, e1);
                }
                y += 10;
                g.DrawString("八、鉴定评估报告法律效力", fontBody, brush, X + 110, Y1 + y + e1 * height, sfNear);
                e1++;
                y += 10;
                string StrYXQ = "";
                // The end of the validity period is PingGuDate plus YXQ days; a YXQ of 90 gives
                // the date 90 days later, and without a PingGuDate the end date stays empty.
                if (_Model.PingGuDate != null)
                {
                    DateTime YXQ = System.DateTime.Parse(_Model.PingGuDate.ToString());
                    StrYXQ = YXQ.AddDays(_Model.YXQ).ToString("yyyy年MM月dd日");
                }
                e1=PrintString(X + 110,Y1+y,"　　本鉴定评估结果可以作为作价参考依据。本项鉴定评估结论有效期为" + _Model.YXQ + "天，自鉴定评估基准日至" + StrYXQ + "止；",g,brush,font,sfNear,height,e1);
                y += 10;
                g.DrawString("九、声明：", fontBody, brush, X + 110, Y1 + y + e1 * height, sfNear);
                e1++;
                y += 10;
                g.DrawString("　　⑴本鉴定评估机构对该鉴定评估报告承担法律责任；", font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                e1++;
                g.DrawString("　　⑵本报告所提供的车辆评估价值为评估基准日的价值；", font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                e1++;
                // Statements ⑶ and ⑷ are long enough to wrap, so they go through PrintString,
                // while ⑴ and ⑵ are drawn as single lines; all four share the same y base and
                // stack on e1 alone.
                e1 = PrintString(X + 110, Y1 + y, "　　⑶该鉴定评估报告的使用权归委托方所有，其鉴定评估结论仅供委托方为本项目鉴定评估目的使用和送交二手车鉴定评估主管机关审查使用，"
                +"不适用于其他目的，否则本鉴定评估机构不承担相应法律责任；因使用本报告不当而产生的任何后果与签署本报告书的鉴定评估人员无关；", g, brush, font, sfNear, height, e1);
                e1 = PrintString(X + 110, Y1 + y, "　　⑷本鉴定评估机构承诺，未经委托方许可，不将本报告的内容向他人提供或公开，否则本鉴定评估机构将承担相应法律责任。", g, brush, font, sfNear, height, e1);
                y += 10;
                g.DrawString("附件：", fontBodyBold, brush, X + 110, Y1 + y + e1 * height, sfNear);
                e1++;
                y += 10;
                g.DrawString("一、二手车鉴定评估委托书", font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                e1++;
                y += 10;
                g.DrawString("二、二手车技术状况鉴定作业表", font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                e1++;
                y += 10;
                g.DrawString("三、车辆行驶证、机动车登记证书证复印件", font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                e1++;
                y += 10;
                g.DrawString("四、被鉴定评估二手车照片（要求外观清晰，车辆牌照能够辨认）", font, brush, X + 110, Y1 + y + e1 * height, sfNear);
                // Two rows of space come before the signature line and four after it, leaving room
                // to sign.
                e1+=2;
                g.DrawString("二手车鉴定评估师（签字、盖章）                  复核人（签字、盖章）",fontBodyBold, brush, X + 110, Y1 + y + e1*height, sfNear);
                e1+=4;
                // The date-and-seal line and the second date appear only when PingGuDate exists,
                // but e1 still advances, so the footnotes keep their place either way.
                if (_Model.PingGuDate != null)
                {
                    g.DrawString("     " + System.DateTime.Parse(_Model.PingGuDate.ToString()).ToString("yyyy年MM月dd日")
                        + "                            （二手车鉴定评估机构盖章）"
                        , fontBodyBold, brush, X + 110, Y1 +  y + e1 * height, sfNear);
                }
                e1 += 2;
                if (_Model.PingGuDate != null)
                {
                    // The second date is drawn at X+475, under the seal text.
                    g.DrawString(System.DateTime.Parse(_Model.PingGuDate.ToString()).ToString("yyyy年MM月dd日")
                        , fontBodyBold, brush, X + 475, Y1 + y + e1 * height, sfNear);
                }
                e1+=2;
                // Footnotes and remarks each wrap at 670 and follow one another through the
                // returned row.
                e1 = PrintString(X + 110, Y1 + y, "　　[1]特别事项是指在已确定鉴定评估结果的前提下，鉴定评估人员认为需要说明在鉴定过程中已发现可能影响鉴定评估结论，但非鉴定评估人员执业水平和能力所能鉴定评定估算的有关事项以及其他问题。", g, brush, font, sfNear, height, e1);
                e1 = PrintString(X + 110, Y1 + y, "　　[2]复核人是指具有高级二手车鉴定评估师资格的人员", g, brush, font, sfNear, height, e1);
                e1 = PrintString(X + 110, Y1 + y, "　　备注：1、本报告书和作业表一式三份，委托方二份，受托方一份；", g, brush, font, sfNear, height, e1);
                e1 = PrintString(X + 110, Y1 + y, "　　      2、鉴定评估基准日即为《二手车鉴定评估委托书》签订的日期。", g, brush, font, sfNear, height, e1);
            }
        }
        #endregion

        #region 二手车技术状况表打印
        /// <summary>
        /// PrintPage handler for the one-page vehicle condition table. It draws a grid of 7 columns
        /// by 25 rows whose cells merge where line segments are left out, fills captions and record
        /// values into computed cells, then adds signature lines and two wrapped notes below. Only
        /// PageCount 1 draws anything.
        /// </summary>
        private void Print_ZhuangKuang(object sender, PrintPageEventArgs e)
        {
            //实例化对应的业务逻辑层
            Maticsoft.BLL.Consign consignBll = new Maticsoft.BLL.Consign();
            //根据实例化后的业务逻辑层调用相应的方法选出指定的一条记录放在”_Model“
            Maticsoft.Model.Consign _Model;
            _Model = consignBll.GetModelByConsignNumber(SelectedConsignNumber, MainFrame.DepartmentMark);
            
            //设定打印字体
            Font fonttitle = new Font(new FontFamily("黑体"), 18);
            Font font = new Font(new FontFamily("宋体"), 10.5f);
            Brush brush = Brushes.Black;

            //设定打印格式，居中格式，居左格式
            StringFormat sfCenter = new StringFormat();
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.LineAlignment = StringAlignment.Center;

            StringFormat sfNear = new StringFormat();
            sfNear.Alignment = StringAlignment.Near;
            sfNear.LineAlignment = StringAlignment.Near;

            StringFormat sfNearCenter = new StringFormat();
            sfNearCenter.Alignment = StringAlignment.Near;
            sfNearCenter.LineAlignment = StringAlignment.Center;

            //定义并初始化打印原点位置
            int X = 0+5;
            // Height (23) spaces the notes under the table, while height (27) further down is the
            // table's row height.
            int Y1 = 0+60;
            //X1,Y1基本坐标
            int Height = 23;
            //单元格的基本大小高度

            //设定打印
            Graphics g = e.Graphics;
            Pen pen = new Pen(brush, 2);
            Pen penThin = new Pen(brush, 1);

            // The table starts 75 right of X and 60 below the title band; 672 is seven columns of
            // unitWidth 96.
            int x1 = X + 75;
            int y1 = Y1 + 60;
            int width = 672;
            int height = 27;
            int unitWidth = 96;

            //二手车技术状况表在这页显示
            if (PageCount == 1)
            {
                /////////////////////////////////////////////////////////////////////////
                /////画表格
                ////大标题
                g.DrawString("二手车技术状况表", fonttitle, brush, new Rectangle(x1, Y1, width, 60), sfCenter);
                //外框线
                g.DrawRectangle(pen,new Rectangle(x1,y1,width,25*height));

                //////////////////////////////////行线
                for (int i = 1; i <= 25; i++)
                {
                    if (i != 8 && i != 10 && i != 16 && i != 11 && i != 15 && i != 16 && i != 17)
                    {
                        g.DrawLine(penThin, x1 + unitWidth, y1 + i * height, x1 + width, y1 + i * height);
                    }
                    if (i == 11 || i == 15 || i == 17 || i == 18)
                    {
                        g.DrawLine(penThin,x1,y1+i*height,x1+width,y1+i*height);
                    }
                }

                ////////////////////////////////////////////竖线
                g.DrawLine(penThin,x1+unitWidth,y1,x1+unitWidth,y1+25*height);
                g.DrawLine(penThin,x1+2*unitWidth,y1,x1+2*unitWidth,y1+25*height);

                g.DrawLine(penThin,x1+3*unitWidth,y1+11*height,x1+3*unitWidth,y1+14*height);
                g.DrawLine(penThin,x1+3*unitWidth,y1+18*height,x1+3*unitWidth,y1+25*height);

                g.DrawLine(penThin, x1 + 4 * unitWidth, y1, x1 + 4 * unitWidth, y1 + 6 * height);
                g.DrawLine(penThin, x1 + 4 * unitWidth, y1 + 9 * height, x1 + 4 * unitWidth, y1 + 14 * height);
                g.DrawLine(penThin, x1 + 4 * unitWidth, y1 + 15 * height, x1 + 4 * unitWidth, y1 + 18 * height);

                g.DrawLine(penThin, x1 + 5 * unitWidth, y1, x1 + 5 * unitWidth, y1 + 6 * height);
                g.DrawLine(penThin, x1 + 5 * unitWidth, y1 + 9 * height, x1 + 5 * unitWidth, y1 + 14 * height);
                g.DrawLine(penThin, x1 + 5 * unitWidth, y1 + 17 * height, x1 + 5 * unitWidth, y1 + 18 * height);

                g.DrawLine(penThin, x1 + 6 * unitWidth, y1 + 11 * height, x1 + 6 * unitWidth, y1 + 14 * height);

                //////////////////////
                //表格的竖线终止
                /////////////////////////////////////////////////////////////////////////
                //////////填内容
                //列一
                y1 = y1+1;
                // y1 was moved down by 1 just above, so all text sits one unit below its grid
                // line; this also shifts the signatures and notes measured from y1.
                g.DrawString("车辆基本\n信息", font, brush, new Rectangle(x1, y1, unitWidth, 11 * height), sfCenter);
                g.DrawString("重要配置", font, brush, new Rectangle(x1, y1+11*height, unitWidth, 4 * height), sfCenter);
                g.DrawString("是否为事\n故车", font, brush, new Rectangle(x1, y1+15*height, unitWidth, 2 * height), sfCenter);
                g.DrawString("鉴定结果", font, brush, new Rectangle(x1, y1 + 17 * height, unitWidth, height), sfCenter);
                g.DrawString("车辆技术\n状况鉴定\n缺陷描述", font, brush, new Rectangle(x1, y1 + 18 * height, unitWidth, 7 * height), sfCenter);
                //列二
                g.DrawString("厂牌型号", font, brush, new Rectangle(x1 + unitWidth, y1, unitWidth, height), sfCenter);
                g.DrawString("发动机号", font, brush, new Rectangle(x1+unitWidth, y1 + height, unitWidth, height), sfCenter);
                g.DrawString("初次登记日期", font, brush, new Rectangle(x1+unitWidth, y1 + 2 * height, unitWidth, height), sfCenter);
                g.DrawString("品牌名称", font, brush, new Rectangle(x1 + unitWidth, y1 + 3 * height, unitWidth, height), sfCenter);
                g.DrawString("年检证明", font, brush, new Rectangle(x1 + unitWidth, y1 + 4 * height, unitWidth, height), sfCenter);
                g.DrawString("车船税证明", font, brush, new Rectangle(x1 + unitWidth, y1 + 5 * height, unitWidth, height), sfCenter);
                g.DrawString("使用性质", font, brush, new Rectangle(x1 + unitWidth, y1 + 6 * height, unitWidth, height), sfCenter);
                // Captions of merged rows use a rectangle two rows high and a newline to break the
                // label.
                g.DrawString("其他法定凭\n证、证明", font, brush, new Rectangle(x1 + unitWidth, y1 + 7 * height, unitWidth, 2*height), sfCenter);
                g.DrawString("车主\n名称/姓名", font, brush, new Rectangle(x1 + unitWidth, y1 + 9 * height, unitWidth, 2 * height), sfCenter);
                g.DrawString("燃料标号", font, brush, new Rectangle(x1 + unitWidth, y1 + 11 * height, unitWidth, height), sfCenter);
                g.DrawString("发动机功率", font, brush, new Rectangle(x1 + unitWidth, y1 + 12 * height, unitWidth, height), sfCenter);
                g.DrawString("气囊", font, brush, new Rectangle(x1 + unitWidth, y1 + 13 * height, unitWidth, height), sfCenter);
                g.DrawString("其他重要配置", font, brush, new Rectangle(x1 + unitWidth, y1 + 14 * height, unitWidth, height), sfCenter);
                //测绘分值所在行仅有标题
                g.DrawString("分值", font, brush, new Rectangle(x1 + unitWidth, y1 + 17 * height, unitWidth, height), sfCenter);

                g.DrawString("鉴定科目", font, brush, new Rectangle(x1 + unitWidth, y1 + 18 * height, unitWidth, height), sfCenter);
                g.DrawString("车身检查", font, brush, new Rectangle(x1 + unitWidth, y1 + 19 * height, unitWidth, height), sfCenter);
                g.DrawString("发动机检查", font, brush, new Rectangle(x1 + unitWidth, y1 + 20 * height, unitWidth, height), sfCenter);
                g.DrawString("车内检查", font, brush, new Rectangle(x1 + unitWidth, y1 + 21 * height, unitWidth, height), sfCenter);
                g.DrawString("启动检查", font, brush, new Rectangle(x1 + unitWidth, y1 + 22 * height, unitWidth, height), sfCenter);
                g.DrawString("路试检查", font, brush, new Rectangle(x1 + unitWidth, y1 + 23 * height, unitWidth, height), sfCenter);
                g.DrawString("底盘检查", font, brush, new Rectangle(x1 + unitWidth, y1 + 24 * height, unitWidth, height), sfCenter);
                //列四
                g.DrawString("牌照号码", font, brush, new Rectangle(x1 + 4 * unitWidth, y1, unitWidth, height), sfCenter);
                g.DrawString("VIN码", font, brush, new Rectangle(x1 + 4 * unitWidth, y1 + height, unitWidth, height), sfCenter);
                g.DrawString("VIN表征里程", font, brush, new Rectangle(x1 + 4 * unitWidth, y1 + 2 * height, unitWidth, height), sfCenter);
                g.DrawString("车身颜色", font, brush, new Rectangle(x1 + 4 * unitWidth, y1 + 3 * height, unitWidth, height), sfCenter);
                g.DrawString("购置税证书", font, brush, new Rectangle(x1 + 4 * unitWidth, y1 + 4 * height, unitWidth, height), sfCenter);
                g.DrawString("交强险", font, brush, new Rectangle(x1 + 4 * unitWidth, y1 + 5 * height, unitWidth, height), sfCenter);
                g.DrawString("企业法人证书\n代码/身份证", font, brush, new Rectangle(x1 + 4 * unitWidth, y1 + 9 * height, unitWidth, 2 * height), sfCenter);


                //列三
                g.DrawString("排量", font, brush, new Rectangle(x1 + 3 * unitWidth, y1 + 11 * height, unitWidth, height), sfCenter);
                g.DrawString("排放标准", font, brush, new Rectangle(x1 + 3 * unitWidth, y1 + 12 * height, unitWidth, height), sfCenter);
                g.DrawString("驱动方式", font, brush, new Rectangle(x1 + 3 * unitWidth, y1 + 13 * height, unitWidth, height), sfCenter);
                //列五
                g.DrawString("缸数", font, brush, new Rectangle(x1 + 5 * unitWidth, y1 + 11 * height, unitWidth, height), sfCenter);
                g.DrawString("变速器形式", font, brush, new Rectangle(x1 + 5 * unitWidth, y1 + 12 * height, unitWidth, height), sfCenter);
                g.DrawString("ABS", font, brush, new Rectangle(x1 + 5 * unitWidth, y1 + 13 * height, unitWidth, height), sfCenter);
                //测绘区域显示损伤位置及损伤状况数据
                g.DrawString("损伤位置及损伤状况", font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 15 * height, 2 * unitWidth, 2 * height), sfCenter);

                g.DrawString("技术状况等级", font, brush, new Rectangle(x1 + 4 * unitWidth, y1 + 17 * height, unitWidth, height), sfCenter);

                g.DrawString("鉴定得分", font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 18 * height, unitWidth, height), sfCenter);
                // The defect description heading spans four columns, matching the comment cells in
                // rows 19-24.
                g.DrawString("缺陷描述", font, brush, new Rectangle(x1 + 3 * unitWidth, y1 + 18 * height, 4 * unitWidth, height), sfCenter);

                // The accident answer fills the merged rows 15-16 of column 1, and its description
                // goes into columns 4-6 of the same rows.
                g.DrawString(((_Model.ShiGuYesOrNo==1)?"是":"否"), font, brush, new Rectangle(x1 + unitWidth, y1 + 15 *height, unitWidth, 2 * height), sfCenter);
                // The model wraps at 190 with 13 between lines, so two lines fit in the 27-high
                // cell.
                PrintRectangleString(_Model.CarXingHao, g, brush, font, new Rectangle(x1 + 2 * unitWidth, y1, 200, height), 13, 190);
                g.DrawString(_Model.FDJNumber, font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + height, 2 * unitWidth, height), sfCenter);
                g.DrawString(_Model.DengJiDate.ToString("yyyy年MM月dd日"), font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 2 * height, 2 * unitWidth, height), sfCenter);
                g.DrawString(_Model.CarPingPai, font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 3 * height, 2 * unitWidth, height), sfCenter);
                // The inspection, tax and insurance cells show 无 unless the flag is 1. With the
                // flag at 1 they show 有, plus the validity year and month when a date exists. The
                // rectangles start 2 right of the line so that left-aligned text does not touch
                // it.
                g.DrawString(((_Model.NSYesOrNo == 1)?("有"+((_Model.NSDate==null)?"":("  有效期至"+System.DateTime.Parse(_Model.NSDate.ToString()).ToString("yyyy年MM月")))):"无"), font, brush, new Rectangle(x1 + 2 * unitWidth+2, y1 + 4 * height, 2 * unitWidth, height), sfNearCenter);
                g.DrawString(((_Model.CCYesOrNo == 1) ? ("有" + ((_Model.CCDate == null) ? "" : ("  有效期至" + System.DateTime.Parse(_Model.CCDate.ToString()).ToString("yyyy年MM月")))) : "无"), font, brush, new Rectangle(x1 + 2 * unitWidth+2, y1 + 5 * height, 2 * unitWidth, height), sfNearCenter);
                g.DrawString(_Model.CarPai, font, brush, new Rectangle(x1 + 5 * unitWidth, y1, 2 * unitWidth, height), sfCenter);
                g.DrawString(_Model.CarVIN, font, brush, new Rectangle(x1 + 5 * unitWidth, y1 + height, 2 * unitWidth, height), sfCenter);
                g.DrawString(_Model.CarKm.ToString()+"万公里", font, brush, new Rectangle(x1 + 5 * unitWidth, y1 + 2 * height, 2 * unitWidth, height), sfCenter);
                g.DrawString(_Model.CarColor, font, brush, new Rectangle(x1 + 5 * unitWidth, y1 + 3 * height, 2 * unitWidth, height), sfCenter);
                g.DrawString(((_Model.GZS==1)?"有":"无"), font, brush, new Rectangle(x1 + 5 * unitWidth, y1 + 4 * height, 2 * unitWidth, height), sfCenter);
                g.DrawString(((_Model.BXYesOrNo == 1) ? ("有" + ((_Model.BXDate == null) ? "" : ("  有效期至" + System.DateTime.Parse(_Model.BXDate.ToString()).ToString("yyyy年MM月")))) : "无"), font, brush, new Rectangle(x1 + 5 * unitWidth + 2, y1+5 * height, 2 * unitWidth, height), sfNearCenter);
                // Use spans columns 2-6, inset 2 on the left and 4 narrower overall.
                g.DrawString(_Model.CarUse, font, brush, new Rectangle(x1 + 2 * unitWidth + 2, y1 + 6 * height, 5 * unitWidth - 4, height), sfNearCenter);
                // ss lists the documents present, each followed by spacing, with 车主身份证明 always
                // last.
                string ss = "";
                if (_Model.CarPai != "")
                {
                    ss = ss + "机动车号牌　";
                }
                if (_Model.XSZ == 1)
                {
                    ss = ss + "机动车行驶证　";
                }
                if (_Model.DJZS == 1)
                {
                    ss = ss + "机动车登记证书　";
                }
                if (_Model.BXYesOrNo == 1)
                {
                    ss = ss + "第三者强制保险单  ";
                }
                // The list breaks once it exceeds 26 characters: all four items give 6+7+8+10 =
                // 31, so 车主身份证明 moves to a second line, while the 21 characters without the
                // insurance item stay on one line.
                if (ss.Length > 26)
                {
                    ss = ss + "\n";
                }
                ss = ss + "车主身份证明";
                // The two-row rectangle holds both lines of the list in the merged rows 7-8.
                g.DrawString(ss, font, brush, new Rectangle(x1 + 2 * unitWidth+2,y1+7*height,5*unitWidth,2*height), sfNearCenter);
                
                g.DrawString(_Model.CarMaster, font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 9 * height, 2 * unitWidth, 2 * height), sfCenter);
                g.DrawString(_Model.CCardNumber, font, brush, new Rectangle(x1 + 5 * unitWidth, y1 + 9 * height, 2 * unitWidth, 2 * height), sfCenter);

                g.DrawString(_Model.CarOil, font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 11 * height, unitWidth, height), sfCenter);
                g.DrawString(_Model.GongLv, font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 12 * height, unitWidth, height), sfCenter);
                g.DrawString(_Model.QiNang, font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 13 * height, unitWidth, height), sfCenter);
                g.DrawString(_Model.OtherPeiZhi, font, brush, new Rectangle(x1 + 2 * unitWidth+2, y1 + 14 * height, 5 * unitWidth, height), sfNearCenter);

                g.DrawString(_Model.CarPaiLiang, font, brush, new Rectangle(x1 + 4 * unitWidth, y1 + 11 * height, unitWidth, height), sfCenter);
                g.DrawString(_Model.PaiFang, font, brush, new Rectangle(x1 + 4 * unitWidth, y1 + 12 * height, unitWidth, height), sfCenter);
                g.DrawString(_Model.QvDong, font, brush, new Rectangle(x1 + 4 * unitWidth, y1 + 13 * height, unitWidth, height), sfCenter);

                g.DrawString(_Model.GangShu, font, brush, new Rectangle(x1 + 6 * unitWidth, y1 + 11 * height, unitWidth, height), sfCenter);
                g.DrawString(_Model.BSQ, font, brush, new Rectangle(x1 + 6 * unitWidth, y1 + 12 * height, unitWidth, height), sfCenter);
                g.DrawString(((_Model.ABS == 1) ? "有" : "无"), font, brush, new Rectangle(x1 + 6 * unitWidth, y1 + 13 * height, unitWidth, height), sfCenter);

                g.DrawString(_Model.ShiGuComment, font, brush, new Rectangle(x1 + 4 * unitWidth, y1 + 15 * height, 3 * unitWidth, 2 * height), sfNearCenter);
                // The score spans columns 2-3 and the level spans columns 5-6 of row 17.
                g.DrawString(_Model.Score.ToString(), font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 17 * height, 2 * unitWidth, height), sfCenter);
                g.DrawString(_Model.CarLevel, font, brush, new Rectangle(x1 + 5 * unitWidth, y1 + 17 * height, 2 * unitWidth, height), sfCenter);

                g.DrawString(_Model.ScoreBody.ToString(), font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 19 * height, unitWidth, height), sfCenter);
                g.DrawString(_Model.ScoreFDJ.ToString(), font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 20 * height, unitWidth, height), sfCenter);
                g.DrawString(_Model.ScoreInside.ToString(), font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 21 * height, unitWidth, height), sfCenter);
                g.DrawString(_Model.ScoreReset.ToString(), font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 22 * height, unitWidth, height), sfCenter);
                g.DrawString(_Model.ScoreRole.ToString(), font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 23 * height, unitWidth, height), sfCenter);
                g.DrawString(_Model.ScoreBottom.ToString(), font, brush, new Rectangle(x1 + 2 * unitWidth, y1 + 24 * height, unitWidth, height), sfCenter);

                // Each comment cell joins the two parts of its comment with no separator.
                g.DrawString(_Model.CommentBody+_Model.CommentBody1, font, brush, new Rectangle(x1 + 3 * unitWidth+2, y1 + 19 * height, 4 * unitWidth, height), sfNearCenter);
                g.DrawString(_Model.CommentFDJ+_Model.CommentFDJ1, font, brush, new Rectangle(x1 + 3 * unitWidth+2, y1 + 20 * height, 4 * unitWidth, height), sfNearCenter);
                g.DrawString(_Model.CommentInside+_Model.CommentInside1, font, brush, new Rectangle(x1 + 3 * unitWidth+2, y1 + 21 * height, 4 * unitWidth, height), sfNearCenter);
                g.DrawString(_Model.CommentReset+_Model.CommentReset1, font, brush, new Rectangle(x1 + 3 * unitWidth+2, y1 + 22 * height, 4 * unitWidth, height), sfNearCenter);
                g.DrawString(_Model.CommentRole+_Model.CommentRole1, font, brush, new Rectangle(x1 + 3 * unitWidth+2, y1 + 23 * height, 4 * unitWidth, height), sfNearCenter);
                g.DrawString(_Model.CommentBottom+_Model.CommentBottom1, font, brush, new Rectangle(x1 + 3 * unitWidth+2, y1 + 24 * height, 4 * unitWidth, height), sfNearCenter);
                // The assessor name is looked up through PingGuUsers.GetRealName for
                // MainFrame.UserName, not taken from the record.
                Maticsoft.BLL.PingGuUsers bpgu = new Maticsoft.BLL.PingGuUsers();
                // Signatures start one row below the table, which ends at 25 rows.
                g.DrawString("二手车鉴定评估师：" + bpgu.GetRealName(MainFrame.UserName), font, brush, x1, y1 + 26 * height, sfNear);
                g.DrawString("鉴定单位：(盖章)", font, brush, x1 + 400, y1 + 26 * height, sfNear);
                if (_Model.PingGuDate != null)
                {
                    // The date line sits three rows lower, one unit right of the seal label.
                    g.DrawString("鉴定日期：" + System.DateTime.Parse(_Model.PingGuDate.ToString()).ToString("yyyy年MM月dd日"), font, brush, x1 + 401, y1 + 29 * height, sfNear);
                }
                else
                {
                    g.DrawString("鉴定日期：", font, brush, x1 + 401, y1 + 29 * height, sfNear);
                }
                //声明、说明
                int y = y1 + 30 * height;
                // The notes start five rows below the table and are spaced by Height 23; e1 counts
                // their lines.
                int e1 = 0;
                g.DrawString("声明：", font, brush, x1, y + e1 * Height, sfNear);
                e1++;
                // Each note wraps at 670 through PrintString, and the next heading follows on the
                // returned row.
                e1 = PrintString(x1, y, "　　本二手车技术状况表所体现的鉴定结果仅为鉴定日期当日被鉴定车辆的技术状况表现与描述，若在当日内被鉴定"+
                    "车辆的市场价值或因交通事故等原因导致车辆的价值发生变化，对车辆鉴定结果产生明显影响时，本技术状况鉴定说明书不作为参考依据。", g, brush, font, sfNear, Height, e1);
                g.DrawString("说明：", font, brush, x1, y + e1 * Height, sfNear);
                e1++;
                e1 = PrintString(x1, y, "　　本二手车技术状况表由二手车经销企业、拍卖企业、经纪企业使用，作为二手车交易合同的附件。车辆展卖期间，放置在驾驶室前风"+
                    "挡玻璃左下方，供消费者参阅。", g, brush, font, sfNear, Height, e1);
            }
        }
        #endregion

        #region 打印并记录函数
        /// <summary>
        ///,X：打印原点横坐标，Y：打印原点纵坐标，ss：需要打印的内容
        ///g：画图纸，sf：打印格式，row：一行高度，lines是打印行数
        ///返回行数
        /// </summary>
        private int PrintString(int X,int Y,string ss,Graphics g,Brush brush,Font font,StringFormat sf, int row,int lines)
        {
            string temp = "";
            SizeF size = new SizeF();

            // On the first pass the prefix is empty. If the whole string already measures under
            // 670, it is drawn right away and the loop ends. When no shorter prefix is wider than
            // 670, the last pass draws the whole string.
            for (int i = 0; i <= ss.Length; i++)
            {
                temp = ss.Substring(0, i);
                size = g.MeasureString(temp, font);

                if (size.Width > 670 && i < ss.Length)
                {
                    g.DrawString(temp, font, brush, X, Y + lines * row, sf);
                    lines++;
                    ss = ss.Substring(i);
                    // Setting i back to 0 lets the loop increment restart at a prefix of length 1
                    // of the remainder.
                    i = 0;
                }
                else if (i == ss.Length || g.MeasureString(ss,font).Width<670)
                {
                    g.DrawString(ss,font,brush,X,Y+lines*row,sf);
                    break;
                }
            }
            // This final increment makes the result the row below the last line; an empty string
            // draws nothing visible but still takes up one row.
            lines++;
            return lines;
        }
        /// <summary>
        /// Draws text into a table cell. Text narrower than length is centred in rect; otherwise it
        /// is broken into lines by the same grow-until-too-wide rule and drawn left-aligned from
        /// rect.X+2, rowHeight apart. In the wrapped case only rect.X and rect.Y are used, so the
        /// lines are not confined to the cell.
        /// </summary>
        private void PrintRectangleString(string ss, Graphics g, Brush brush, Font font, Rectangle rect,int rowHeight,int length)
        {
            //小格子打印格式，居中格式，居左格式
            StringFormat sfCenter = new StringFormat();
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.LineAlignment = StringAlignment.Center;
            StringFormat sfNear = new StringFormat();
            sfNear.Alignment = StringAlignment.Near;
            sfNear.LineAlignment = StringAlignment.Near;

            string temp = "";
            int i = 0;
            SizeF size = new SizeF();
            // The test is strictly less than, so a string exactly length wide takes the wrapping
            // path.
            if (g.MeasureString(ss, font).Width < length)
            {
                g.DrawString(ss, font, brush, rect, sfCenter);
                return;
            }
            for (int j = 0; j <= ss.Length; j++)
            {
                temp = ss.Substring(0, j);
                size = g.MeasureString(temp, font);
                // There is no end-of-string guard here, so an over-wide remainder is drawn whole
                // in this branch; ss then becomes empty and the loop ends.
                if (size.Width > length)
                {
                    g.DrawString(temp, font, brush, rect.X+2, rect.Y + i * rowHeight, sfNear);
                    i++;
                    ss = ss.Substring(j);
                    j = 0;
                }
                else if (g.MeasureString(ss, font).Width <= length)
                {
                    // The remainder fits, so it is drawn as the last line.
                    g.DrawString(ss, font, brush, rect.X+2, rect.Y + i * rowHeight, sfNear);
                    break;
                }
            }
        }
        #endregion

        #region 打印当前页选择
        //打印当前页
        private void PrintCurrent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the print-all-pages item and index 1 is print-current-page. Both the
            // field Print_Click reads and the stored setting are updated, and Save persists the
            // setting for later forms.
            if (PrintCurrent.SelectedIndex == 0)
            {
                Properties.Settings.Default.IsPrintCurrentPage = false;
                IsPrintCurrentPage = false;
            }
            else
            {
                Properties.Settings.Default.IsPrintCurrentPage = true;
                IsPrintCurrentPage = true;
            }
            Properties.Settings.Default.Save();
        }
        #endregion

        #region 量字符长函数
        /// <summary>
        /// Width in the page units of the Graphics passed in, which the layout compares with its
        /// fixed limits; preview and printer each measure with their own Graphics.
        /// </summary>
        private float GetStringLength(string sss,Graphics g,Font font)
        {
            return g.MeasureString(sss, font).Width;
        }
        #endregion

        #region 设计控件
        /// <summary>
        /// Disposes the components container when called with disposing true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the tool strip items in the order given to AddRange, and fills the BiLi and
        /// PrintCurrent lists whose indexes Load and the handlers rely on (BiLi 3 is 100%,
        /// PrintCurrent 1 is current page). It wires the click, selection, hover and Load events.
        /// printPreviewControl1 is added before the tool strip so its Fill docking takes the space
        /// left below the strip.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintConsign));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Print = new System.Windows.Forms.ToolStripButton();
            this.PrintCurrent = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.FirstPage = new System.Windows.Forms.ToolStripButton();
            this.Up = new System.Windows.Forms.ToolStripButton();
            this.Down = new System.Windows.Forms.ToolStripButton();
            this.EndPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.BiLi = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.PageJump = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.CloseButton = new System.Windows.Forms.ToolStripButton();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Print,
            this.PrintCurrent,
            this.toolStripSeparator2,
            this.FirstPage,
            this.Up,
            this.Down,
            this.EndPage,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.BiLi,
            this.toolStripSeparator3,
            this.toolStripLabel3,
            this.PageJump,
            this.toolStripSeparator4,
            this.CloseButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(741, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Print
            // 
            this.Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Print.Image = ((System.Drawing.Image)(resources.GetObject("Print.Image")));
            this.Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(23, 22);
            this.Print.Text = "打印";
            this.Print.Click += new System.EventHandler(this.Print_Click);
            // 
            // PrintCurrent
            // 
            this.PrintCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrintCurrent.Items.AddRange(new object[] {
            "打印所有页",
            "打印当前页"});
            this.PrintCurrent.Name = "PrintCurrent";
            this.PrintCurrent.Size = new System.Drawing.Size(90, 25);
            this.PrintCurrent.SelectedIndexChanged += new System.EventHandler(this.PrintCurrent_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // FirstPage
            // 
            this.FirstPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FirstPage.Image = ((System.Drawing.Image)(resources.GetObject("FirstPage.Image")));
            this.FirstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FirstPage.Name = "FirstPage";
            this.FirstPage.Size = new System.Drawing.Size(23, 22);
            this.FirstPage.Text = "首页";
            this.FirstPage.Click += new System.EventHandler(this.FirstPage_Click);
            // 
            // Up
            // 
            this.Up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Up.Image = ((System.Drawing.Image)(resources.GetObject("Up.Image")));
            this.Up.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Up.Name = "Up";
            this.Up.Size = new System.Drawing.Size(23, 22);
            this.Up.Text = "上一页";
            this.Up.Click += new System.EventHandler(this.Up_Click);
            // 
            // Down
            // 
            this.Down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Down.Image = ((System.Drawing.Image)(resources.GetObject("Down.Image")));
            this.Down.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Down.Name = "Down";
            this.Down.Size = new System.Drawing.Size(23, 22);
            this.Down.Text = "下一页";
            this.Down.Click += new System.EventHandler(this.Down_Click);
            // 
            // EndPage
            // 
            this.EndPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EndPage.Image = ((System.Drawing.Image)(resources.GetObject("EndPage.Image")));
            this.EndPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EndPage.Name = "EndPage";
            this.EndPage.Size = new System.Drawing.Size(23, 22);
            this.EndPage.Text = "末页";
            this.EndPage.Click += new System.EventHandler(this.EndPage_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(68, 22);
            this.toolStripLabel1.Text = "显示比例：";
            // 
            // BiLi
            // 
            this.BiLi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BiLi.DropDownWidth = 60;
            this.BiLi.Items.AddRange(new object[] {
            "Auto",
            "200%",
            "150%",
            "100%",
            "75%",
            "50%",
            "25%"});
            this.BiLi.Name = "BiLi";
            this.BiLi.Size = new System.Drawing.Size(75, 25);
            this.BiLi.SelectedIndexChanged += new System.EventHandler(this.BiLi_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel3.Text = "跳转到：";
            // 
            // PageJump
            // 
            this.PageJump.AutoSize = false;
            this.PageJump.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PageJump.DropDownWidth = 40;
            this.PageJump.IntegralHeight = false;
            this.PageJump.Name = "PageJump";
            this.PageJump.Size = new System.Drawing.Size(40, 25);
            this.PageJump.SelectedIndexChanged += new System.EventHandler(this.PageJump_SelectedIndexChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // CloseButton
            // 
            this.CloseButton.Image = ((System.Drawing.Image)(resources.GetObject("CloseButton.Image")));
            this.CloseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(52, 22);
            this.CloseButton.Text = "关闭";
            this.CloseButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl1.Location = new System.Drawing.Point(0, 25);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(741, 416);
            this.printPreviewControl1.TabIndex = 1;
            this.printPreviewControl1.MouseHover += new System.EventHandler(this.printPreviewControl1_MouseHover);
            // 
            // PrintConsign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 441);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrintConsign";
            this.Text = "打印委托单";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PrintConsign_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
