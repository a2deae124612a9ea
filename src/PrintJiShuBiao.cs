/*
 * Shows a used-car technical condition form in a print preview window and sends it to the printer.
 * The caller fills the public m_ string fields, then shows the form. On load, the print-page
 * handler is wired to the document, and the document is bound to the preview control. The handler
 * draws the fixed table and the field values for the page in PageCount. The toolbar buttons and
 * combos change PageCount, the zoom and the print-all/current-page choice, and that choice is
 * saved in application settings. A mouse-wheel handler scrolls the preview by reaching into
 * non-public members of PrintPreviewControl through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PingGu
{
    public class PrintJiShuBiao : Form
    {
        private bool Flags = false;           
        /// <summary>
        /// 1-based number of the page being previewed or printed; Print_ZhuangKuang reads it on
        /// every render to decide what to draw.
        /// </summary>
        private int PageCount = 1;                        
        /// <summary>
        /// Upper bound used by the next/last-page buttons and by the print-all loop; no shown code
        /// changes it from 1.
        /// </summary>
        private int MaxPageCount = 1;                        
        /// <summary>
        /// Mirrors the PrintCurrent combo: true prints only PageCount, false loops over pages
        /// 1..MaxPageCount.
        /// </summary>
        private bool IsPrintCurrentPage;                     

        /// <summary>
        /// Reflection handles onto PrintPreviewControl's private scroll position, looked up once in
        /// the constructor and used by the wheel handler.
        /// </summary>
        private Type _t;
        private System.Reflection.FieldInfo _Position;
        private System.Reflection.MethodInfo _SetPositionMethod;
        /// <summary>
        /// Each m_ value is drawn verbatim into its cell, so an empty string leaves the cell blank;
        /// the drawing code only concatenates and never checks or formats these values.
        /// </summary>
        public string m_XingHao = "";
        public string m_PaiZhao = "";
        public string m_FDJNumber = "";
        public string m_VIN = "";
        public string m_DengJiDate = "";
        /// <summary>
        /// Printed with "万公里" appended, so it should hold only the number, e.g. "3.5" prints as
        /// "3.5万公里".
        /// </summary>
        public string m_KM = "";
        public string m_PinPai = "";
        public string m_Factory = "";
        public string m_Color = "";
        /// <summary>
        /// Several of these come in status/date pairs (NianJian, CCS, JQX) that are joined with two
        /// spaces into one left-aligned cell.
        /// </summary>
        public string m_NianJian = "";
        public string m_NianJianDate = "";
        public string m_GZS = "";
        public string m_CCS = "";
        public string m_CCSDate = "";
        public string m_JQX = "";
        public string m_JQXDate = "";
        public string m_UseKind = "";
        public string m_OtherPingZheng = "";
        public string m_Master = "";//业主
        public string m_Card = "";
        public string m_OilNumber = "";
        public string m_PaiLiang = "";
        public string m_GangShu = "";
        public string m_GongLv = "";
        public string m_PaiFang = "";
        public string m_BSQ = "";
        public string m_QiNang = "";
        public string m_QvDong = "";
        public string m_ABS = "";
        public string m_OtherPeiZhi = "";
        public string m_ShiGu = "";
        public string m_SuiShangPosition = "";
        public string m_Score = "";
        public string m_Level = "";
        public string m_ScoreBody = "";
        public string m_Body = "";
        public string m_ScoreFDJ = "";
        public string m_FDJ = "";
        public string m_ScoreInside = "";
        public string m_Inside = "";
        public string m_ScoreReset = "";
        public string m_Reset = "";
        public string m_ScoreRole = "";
        public string m_Role = "";
        public string m_ScoreBottom = "";
        public string m_Bottom = "";
        public string m_PingGuRen = "";
        public string m_PingGuDate = "";

        private System.ComponentModel.IContainer components;
        private ToolStripLabel toolStripLabel3;
        private ToolStrip toolStrip1;
        private ToolStripButton Print;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton FirstPage;
        private ToolStripButton Up;
        private ToolStripButton Down;
        private ToolStripButton EndPage;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox BiLi;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripComboBox PageJump;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton CloseButton;
        private PrintPreviewControl printPreviewControl1;
        private PrintDocument printDocument1;
        private ToolStripComboBox PrintCurrent;
        /// <summary>
        /// The private member names "position" and "SetPositionNoInvalidate" are bound with exact
        /// non-public instance lookup; if either is absent the fields hold null. MouseWheel is not
        /// exposed in the designer, so it is subscribed here instead.
        /// </summary>
        public PrintJiShuBiao()
        {
            this.InitializeComponent();
            this._t = typeof(PrintPreviewControl);
            this._Position = this._t.GetField("position",
                            System.Reflection.BindingFlags.Instance
                            | System.Reflection.BindingFlags.NonPublic
                            | System.Reflection.BindingFlags.ExactBinding);
            this._SetPositionMethod = this._t.GetMethod("SetPositionNoInvalidate",
                             System.Reflection.BindingFlags.Instance
                             | System.Reflection.BindingFlags.NonPublic
                             | System.Reflection.BindingFlags.ExactBinding);
            this.printPreviewControl1.MouseWheel += new MouseEventHandler(this.printPreviewControl1_MouseWheel);  
        }


        /// <summary>
        /// Scrolls the preview vertically by a distance that scales with wheel notches, the system
        /// scroll-line setting and the current zoom.
        /// </summary>
        private void printPreviewControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!SystemInformation.MouseWheelPresent)
                return;
            int nMove;
            // The division is integer division before conversion to float. For example, Delta =
            // -120 with a 120 scroll delta, 3 scroll lines and zoom 1.0 gives 1 × 3 × 12 × 1 = 36,
            // so nMove = +36, which moves the view down. A partial notch such as Delta = 60 gives
            // 0.
            float distance = Math.Abs(e.Delta) / SystemInformation.MouseWheelScrollDelta;
            distance *= SystemInformation.MouseWheelScrollLines;
            distance *= 12.0f;
            distance *= (float)this.printPreviewControl1.Zoom;
            // A negative Delta (wheel toward the user) gives a positive offset, so the view moves
            // down the page.
            if (e.Delta < 0)
                nMove = (int)distance;
            else nMove = -(int)distance;
            // Reads the control's current scroll offset so the new position is relative to it;
            // only Y is changed, X is kept.
            Point position = (Point)this._Position.GetValue(this.printPreviewControl1);

            // Invokes the private setter so the offset changes without a full preview
            // invalidation, which would re-run the print-page handler.
            this._SetPositionMethod.Invoke(this.printPreviewControl1, new object[] { new Point(position.X, position.Y + nMove) });
        }



        /// <summary>
        /// Wiring order matters: the PrintPage handler is attached before the document is assigned,
        /// so the control's first render already calls Print_ZhuangKuang. Setting SelectedIndex on
        /// each combo raises its SelectedIndexChanged handler.
        /// </summary>
        private void PrintJiShuBiao_Load(object sender, EventArgs e)
        {
            BiLi.Text = "1";
            printDocument1.PrintPage += new PrintPageEventHandler(Print_ZhuangKuang);//用户自定义函数绘图
            printPreviewControl1.Document = printDocument1;//与预览控件建立联系
            // Index 0 is "1", so this sets PageCount to 1 through PageJump_SelectedIndexChanged.
            PageJump.SelectedIndex = 0;//跳转到
            // Index 3 is "100%", which the zoom handler turns into Zoom = 1.0.
            BiLi.SelectedIndex = 3;//设置比例
            // Restores the saved print mode. The resulting SelectedIndexChanged sets
            // IsPrintCurrentPage and also writes the same value back to settings.
            if (Properties.Settings.Default.IsPrintCurrentPage)//设置打印当前页还是打印所有页
            {
                PrintCurrent.SelectedIndex = 1;
            }
            else
                PrintCurrent.SelectedIndex = 0;


        }

        //首页
        private void FirstPage_Click(object sender, EventArgs e)
        {
            Flags = false;
            if (PageCount > 1)//跳当第一页
            {
                PageCount = 1;
                // InvalidatePreview makes the control regenerate its pages, calling
                // Print_ZhuangKuang again with the new PageCount; the other navigation handlers
                // rely on the same mechanism.
                printPreviewControl1.InvalidatePreview();
            }
        }
        //上一页
        private void Up_Click(object sender, EventArgs e)
        {
            Flags = false;
            if (PageCount > 1)//上一页
            {
                PageCount--;
                printPreviewControl1.InvalidatePreview();
            }
        }
        //下一页
        private void Down_Click(object sender, EventArgs e)
        {
            Flags = false;
            if (PageCount < MaxPageCount)//下一页
            {
                PageCount++;
                printPreviewControl1.InvalidatePreview();
            }
        }
        //末页
        private void EndPage_Click(object sender, EventArgs e)
        {
            Flags = false;
            if (PageCount < MaxPageCount)//调到末页
            {
                PageCount = MaxPageCount;
                printPreviewControl1.InvalidatePreview();
            }
        }
        //打印文件
        private void Print_Click(object sender, EventArgs e)
        {
            // PageCount is both the preview's page and the page the print handler draws, so it is
            // saved here and restored after printing.
            int CurrentPage = this.PageCount;
            // Mono's preview leaves its own controller on the document; printing goes to the printer.
            printDocument1.PrintController = new StandardPrintController();
            if (IsPrintCurrentPage)
            {
                printDocument1.Print();//打印当前页
            }
            else
            {
                // Each page is a separate Print() call, i.e. its own print job, with PageCount set
                // first. With MaxPageCount = 3, jobs are sent for pages 1, 2 and 3 in that order.
                for (int i = 1; i <= MaxPageCount; i++)
                {
                    this.PageCount = i;
                    printDocument1.Print();//打印全文
                }
            }
            // Only the field is restored; the preview is not invalidated, which it does not need
            // since it was rendered for this same page.
            this.PageCount = CurrentPage;
            
        }
        //改变放大比例
        private void BiLi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Auto" lets the control choose the zoom to fit the page into the window.
            if (BiLi.Text == "Auto")
            {
                printPreviewControl1.AutoZoom = true;
            }
            else
            {
                // Other items must have the form "<number>%": the last character is cut and the
                // rest parsed, e.g. "75%" gives 75, so Zoom = 0.75.
                double mBI = double.Parse(BiLi.Text.Substring(0, BiLi.Text.Length - 1));
                printPreviewControl1.Zoom = mBI / 100;
            }

        }

        //页面跳转
        private void PageJump_SelectedIndexChanged(object sender, EventArgs e)
        {
            // PageJump only lists "1" in the designer, so the parsed value is 1 unless items are
            // added.
            PageCount = int.Parse(PageJump.Text);
            printPreviewControl1.InvalidatePreview();
        }

        private void printPreviewControl1_MouseHover(object sender, EventArgs e)
        {
            // Focusing on hover lets the control receive mouse-wheel messages, which go to the
            // focused control.
            printPreviewControl1.Focus();
        }

        //关闭
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        //打印状况
        private void Print_ZhuangKuang(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            // PrintPage handler: lays out the whole form with absolute coordinates in the print
            // Graphics' default units (hundredths of an inch). Only PageCount == 1 has drawing
            // code; any other page value yields a blank page.
            Font FontTitle = new Font(new FontFamily("黑体"), 18);//标题字体
            Font FontBody = new Font(new FontFamily("宋体"), 10.5f);//正文字体
            Brush Bru = Brushes.Black;//画刷
            StringFormat SF1 = new StringFormat();
            SF1.Alignment = StringAlignment.Center;//文字居中，位于Rectangle中心
            SF1.LineAlignment = StringAlignment.Center;//文字居中，位于Rectangle中心

            StringFormat SF2 = new StringFormat();//里面的文字默认靠近左边，而且是靠近左上边
            SF2.Alignment = StringAlignment.Near;//横向靠近Rectangle左边
            SF2.LineAlignment = StringAlignment.Near;//纵向靠近Rectangle上边

            StringFormat SF3 = new StringFormat();//里面的文字靠近左边，纵向居中
            SF3.Alignment = StringAlignment.Near;//横向靠近Rectangle左边
            SF3.LineAlignment = StringAlignment.Center;//纵向居中

            // row is the line spacing for the free-text paragraphs at the bottom, which is
            // separate from the table's 27-unit row height.
            int x = 0, y = 60, row = 23;//x是左边距，y是上边距
            Graphics g = e.Graphics;
            Pen OuterPen = new Pen(Bru, 2);//外边框粗
            Pen InnerPen = new Pen(Bru, 1);//里面细

            // Left margin of 75 units; with the 672-wide table the right edge lands at 747.
            x += 75;//居中打印




            // The table is 7 columns of 96 (7 × 96 = 672) by 25 rows of 27, i.e. 675 units tall,
            // starting 60 units below y under the title band.
            int m_width = 672;
            int m_height = 27;
            int unit_width = 96;
            if (PageCount == 1)
            {
                #region 打印事项一
                    g.DrawString("二手车技术状况表", FontTitle, Bru, new Rectangle(x, y, m_width, 60), SF1);
                    // Thick outer frame; the thinner inner lines below are drawn over its
                    // interior.
                    g.DrawRectangle(OuterPen, new Rectangle(x, y + 60, m_width, m_height * 25));
                    for (int i = 1; i <= 25; i++)
                    {
                        // Interior row boundaries start after column 0 so the left-hand category
                        // labels span several rows. The boundaries at 8, 10 and 16 are skipped
                        // entirely, which merges rows 7–8, 9–10 and 15–16 into two-row cells.
                        if (i != 8 && i != 10 && i != 16 && i != 11 && i != 15 && i != 17)
                            g.DrawLine(InnerPen, x + unit_width, y + 60 + i * m_height, x + m_width, y + 60 + i * m_height);
                        // These boundaries run across the full width and close the category
                        // blocks: rows 0–10, 11–14, 15–16, 17 and 18–24. Boundary 18 is also drawn
                        // by the previous statement.
                        if (i == 11 || i == 15 || i == 17 || i == 18)
                            g.DrawLine(InnerPen, x, y + 60 + i * m_height, x + m_width, y + 60 + i * m_height);
                    }

                    // Column dividers 1 and 2 run the full height. The later ones cover only the
                    // row ranges where those cells are split, e.g. divider 3 covers only rows
                    // 11–13 and 18–24.
                    g.DrawLine(InnerPen, x + unit_width, y + 60, x + unit_width, y + 60 + 25 * m_height);
                    g.DrawLine(InnerPen, x + 2 * unit_width, y + 60, x + 2 * unit_width, y + 60 + 25 * m_height);
                    g.DrawLine(InnerPen, x + 3 * unit_width, y + 60 + 11 * m_height, x + 3 * unit_width, y + 60 + 14 * m_height);
                    g.DrawLine(InnerPen, x + 3 * unit_width, y + 60 + 18 * m_height, x + 3 * unit_width, y + 60 + 25 * m_height);
                    g.DrawLine(InnerPen, x + 4 * unit_width, y + 60, x + 4 * unit_width, y + 60 + 6 * m_height);
                    g.DrawLine(InnerPen, x + 4 * unit_width, y + 60 + 9 * m_height, x + 4 * unit_width, y + 60 + 14 * m_height);
                    g.DrawLine(InnerPen, x + 4 * unit_width, y + 60 + 15 * m_height, x + 4 * unit_width, y + 60 + 18 * m_height);
                    g.DrawLine(InnerPen, x + 5 * unit_width, y + 60, x + 5 * unit_width, y + 60 + 6 * m_height);
                    g.DrawLine(InnerPen, x + 5 * unit_width, y + 60 + 9 * m_height, x + 5 * unit_width, y + 60 + 14 * m_height);
                    g.DrawLine(InnerPen, x + 5 * unit_width, y + 60 + 17 * m_height, x + 5 * unit_width, y + 60 + 18 * m_height);
                    g.DrawLine(InnerPen, x + 6 * unit_width, y + 60 + 11 * m_height, x + 6 * unit_width, y + 60 + 14 * m_height);


                    // From here on, y is the top of the table plus 1, so every cell below is
                    // positioned as y + rowIndex × m_height.
                    y += 60 + 1;
                    // Column 0: category labels centred across the row span of each block,
                    // matching the full-width boundaries drawn above.
                    g.DrawString("车辆基本\n信息", FontBody, Bru, new Rectangle(x, y, unit_width, 11 * m_height), SF1);
                    g.DrawString("重要配置", FontBody, Bru, new Rectangle(x, y + 11 * m_height, unit_width, 4 * m_height), SF1);
                    g.DrawString("是否为事\n故车", FontBody, Bru, new Rectangle(x, y + 15 * m_height, unit_width, 2 * m_height), SF1);
                    g.DrawString("鉴定结果", FontBody, Bru, new Rectangle(x, y + 17 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("车辆技术\n状况鉴定\n缺陷描述", FontBody, Bru, new Rectangle(x, y + 18 * m_height, unit_width, 7 * m_height), SF1);

                    // Column 1: item labels, one per row, with two-row cells for rows 7 and 9 to
                    // match the merged boundaries.
                    g.DrawString("厂牌型号", FontBody, Bru, new Rectangle(x + unit_width, y, unit_width, 1 * m_height), SF1);
                    g.DrawString("发动机号", FontBody, Bru, new Rectangle(x + unit_width, y + 1 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("初次登记日期", FontBody, Bru, new Rectangle(x + unit_width, y + 2 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("品牌名称", FontBody, Bru, new Rectangle(x + unit_width, y + 3 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("年检证明", FontBody, Bru, new Rectangle(x + unit_width, y + 4 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("车船税证明", FontBody, Bru, new Rectangle(x + unit_width, y + 5 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("使用性质", FontBody, Bru, new Rectangle(x + unit_width, y + 6 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("其他法定凭\n证、证明", FontBody, Bru, new Rectangle(x + unit_width, y + 7 * m_height, unit_width, 2 * m_height), SF1);
                    g.DrawString("车主\n名称/姓名", FontBody, Bru, new Rectangle(x + unit_width, y + 9 * m_height, unit_width, 2 * m_height), SF1);
                    g.DrawString("燃料标号", FontBody, Bru, new Rectangle(x + unit_width, y + 11 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("发动机功率", FontBody, Bru, new Rectangle(x + unit_width, y + 12 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("气囊", FontBody, Bru, new Rectangle(x + unit_width, y + 13 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("其他重要配置", FontBody, Bru, new Rectangle(x + unit_width, y + 14 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("分值", FontBody, Bru, new Rectangle(x + unit_width, y + 17 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("鉴定科目", FontBody, Bru, new Rectangle(x + unit_width, y + 18 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("车身检查", FontBody, Bru, new Rectangle(x + unit_width, y + 19 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("发动机检查", FontBody, Bru, new Rectangle(x + unit_width, y + 20 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("车内检查", FontBody, Bru, new Rectangle(x + unit_width, y + 21 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("启动检查", FontBody, Bru, new Rectangle(x + unit_width, y + 22 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("路试检查", FontBody, Bru, new Rectangle(x + unit_width, y + 23 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("底盘检查", FontBody, Bru, new Rectangle(x + unit_width, y + 24 * m_height, unit_width, 1 * m_height), SF1);

                    // Column 4 holds the second label of each row pair in the top block; rows 6–8
                    // have no divider there, so their value cells span columns 2–6.
                    g.DrawString("牌照号码", FontBody, Bru, new Rectangle(x + 4 * unit_width, y + 0 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("VIN码", FontBody, Bru, new Rectangle(x + 4 * unit_width, y + 1 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("VIN表征里程", FontBody, Bru, new Rectangle(x + 4 * unit_width, y + 2 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("车身颜色", FontBody, Bru, new Rectangle(x + 4 * unit_width, y + 3 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("购置税证书", FontBody, Bru, new Rectangle(x + 4 * unit_width, y + 4 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("交强险", FontBody, Bru, new Rectangle(x + 4 * unit_width, y + 5 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("企业法人证书\n代码/身份证", FontBody, Bru, new Rectangle(x + 4 * unit_width, y + 9 * m_height, unit_width, 2 * m_height), SF1);
                    // In rows 11–13 the labels move to columns 3 and 5, leaving columns 2, 4 and 6
                    // for the values.
                    g.DrawString("排量", FontBody, Bru, new Rectangle(x + 3 * unit_width, y + 11 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("排放标准", FontBody, Bru, new Rectangle(x + 3 * unit_width, y + 12 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("驱动方式", FontBody, Bru, new Rectangle(x + 3 * unit_width, y + 13 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("缸数", FontBody, Bru, new Rectangle(x + 5 * unit_width, y + 11 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("变速器形式", FontBody, Bru, new Rectangle(x + 5 * unit_width, y + 12 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("ABS", FontBody, Bru, new Rectangle(x + 5 * unit_width, y + 13 * m_height, unit_width, 1 * m_height), SF1);

                    g.DrawString("损伤位置及损伤状况", FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 15 * m_height, 2 * unit_width, 2 * m_height), SF1);
                    g.DrawString("技术状况等级", FontBody, Bru, new Rectangle(x + 4 * unit_width, y + 17 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("鉴定得分", FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 18 * m_height, unit_width, 1 * m_height), SF1);
                    g.DrawString("缺陷描述", FontBody, Bru, new Rectangle(x + 3 * unit_width, y + 18 * m_height, 4 * unit_width, 1 * m_height), SF1);

                    // Values start here. Most are centred with SF1 in the cells beside their
                    // labels, spanning two columns in the top block and one column in the
                    // configuration block.
                    g.DrawString(m_ShiGu, FontBody, Bru, new Rectangle(x + 1 * unit_width, y + 15 * m_height, unit_width, 2 * m_height), SF1);
                    g.DrawString(m_XingHao, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 0 * m_height, 2 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_FDJNumber, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 1 * m_height, 2 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_DengJiDate, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 2 * m_height, 2 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_PinPai, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 3 * m_height, 2 * unit_width, 1 * m_height), SF1);
                    // Combined fields use SF3 (left, vertically centred) with a 2-unit inset so
                    // the text does not touch the divider line.
                    g.DrawString(m_NianJian + "  " + m_NianJianDate, FontBody, Bru, new Rectangle(x + 2 * unit_width + 2, y + 4 * m_height, 2 * unit_width, 1 * m_height), SF3);
                    g.DrawString(m_CCS + "  " + m_CCSDate, FontBody, Bru, new Rectangle(x + 2 * unit_width + 2, y + 5 * m_height, 2 * unit_width, 1 * m_height), SF3);
                    g.DrawString(m_PaiZhao, FontBody, Bru, new Rectangle(x + 5 * unit_width, y + 0 * m_height, 2 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_VIN, FontBody, Bru, new Rectangle(x + 5 * unit_width, y + 1 * m_height, 2 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_KM + "万公里", FontBody, Bru, new Rectangle(x + 5 * unit_width, y + 2 * m_height, 2 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_Color, FontBody, Bru, new Rectangle(x + 5 * unit_width, y + 3 * m_height, 2 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_GZS, FontBody, Bru, new Rectangle(x + 5 * unit_width, y + 4 * m_height, 2 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_JQX + "  " + m_JQXDate, FontBody, Bru, new Rectangle(x + 5 * unit_width + 2, y + 5 * m_height, 2 * unit_width, 1 * m_height), SF3);
                    g.DrawString(m_UseKind, FontBody, Bru, new Rectangle(x + 2 * unit_width + 2, y + 6 * m_height, 5 * unit_width, 1 * m_height), SF3);
                    // Two rows tall and 15 units narrower than the five-column span, so longer
                    // text wraps within the cell.
                    g.DrawString(m_OtherPingZheng, FontBody, Bru, new Rectangle(x + 2 * unit_width + 2, y + 7 * m_height, 5 * unit_width - 15, 2 * m_height), SF3);
                    g.DrawString(m_Master, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 9 * m_height, 2 * unit_width, 2 * m_height), SF1);
                    g.DrawString(m_Card, FontBody, Bru, new Rectangle(x + 5 * unit_width, y + 9 * m_height, 2 * unit_width, 2 * m_height), SF1);
                    g.DrawString(m_OilNumber, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 11 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_GongLv, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 12 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_QiNang, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 13 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_OtherPeiZhi, FontBody, Bru, new Rectangle(x + 2 * unit_width + 2, y + 14 * m_height, 5 * unit_width, 1 * m_height), SF3);
                    g.DrawString(m_PaiLiang, FontBody, Bru, new Rectangle(x + 4 * unit_width, y + 11 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_PaiFang, FontBody, Bru, new Rectangle(x + 4 * unit_width, y + 12 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_QvDong, FontBody, Bru, new Rectangle(x + 4 * unit_width, y + 13 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_GangShu, FontBody, Bru, new Rectangle(x + 6 * unit_width, y + 11 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_BSQ, FontBody, Bru, new Rectangle(x + 6 * unit_width, y + 12 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_ABS, FontBody, Bru, new Rectangle(x + 6 * unit_width, y + 13 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    // Damage description occupies columns 4–6 of the merged rows 15–16.
                    g.DrawString(m_SuiShangPosition, FontBody, Bru, new Rectangle(x + 4 * unit_width, y + 15 * m_height, 3 * unit_width, 2 * m_height), SF3);
                    g.DrawString(m_Score, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 17 * m_height, 2 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_Level, FontBody, Bru, new Rectangle(x + 5 * unit_width, y + 17 * m_height, 2 * unit_width, 1 * m_height), SF1);
                    // Rows 19–24 pair each inspection area's score (column 2) with its defect text
                    // (columns 3–6, left aligned).
                    g.DrawString(m_ScoreBody, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 19 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_ScoreFDJ, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 20 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_ScoreInside, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 21 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_ScoreReset, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 22 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_ScoreRole, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 23 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_ScoreBottom, FontBody, Bru, new Rectangle(x + 2 * unit_width, y + 24 * m_height, 1 * unit_width, 1 * m_height), SF1);
                    g.DrawString(m_Body, FontBody, Bru, new Rectangle(x + 3 * unit_width + 2, y + 19 * m_height, 4 * unit_width, 1 * m_height), SF3);
                    g.DrawString(m_FDJ, FontBody, Bru, new Rectangle(x + 3 * unit_width + 2, y + 20 * m_height, 4 * unit_width, 1 * m_height), SF3);
                    g.DrawString(m_Inside, FontBody, Bru, new Rectangle(x + 3 * unit_width + 2, y + 21 * m_height, 4 * unit_width, 1 * m_height), SF3);
                    g.DrawString(m_Reset, FontBody, Bru, new Rectangle(x + 3 * unit_width + 2, y + 22 * m_height, 4 * unit_width, 1 * m_height), SF3);
                    g.DrawString(m_Role, FontBody, Bru, new Rectangle(x + 3 * unit_width + 2, y + 23 * m_height, 4 * unit_width, 1 * m_height), SF3);
                    g.DrawString(m_Bottom, FontBody, Bru, new Rectangle(x + 3 * unit_width + 2, y + 24 * m_height, 4 * unit_width, 1 * m_height), SF3);

                    // Signature lines sit one row below the table (row 26) and at row 29, outside
                    // the frame; the unit and date entries are 400 and 401 units from the left
                    // margin.
                    g.DrawString("二手车鉴定评估师：" + m_PingGuRen, FontBody, Bru, x, y + 26 * m_height, SF2);
                    g.DrawString("鉴定单位：(盖章)", FontBody, Bru, x + 400, y + 26 * m_height, SF2);
                    g.DrawString("鉴定日期：" + m_PingGuDate, FontBody, Bru, x + 401, y + 29 * m_height, SF2);


                    // Start of the statement and note paragraphs, 30 rows below the table top.
                    // lines counts text lines of height row from here.
                    int y_ = y + 30 * m_height;
                    int lines = 0;
                    g.DrawString("声明：", FontBody, Bru, x, y_ + lines * row, SF2);
                    lines++;
                    // PrintString returns the line count after the paragraph plus one, so the
                    // following heading is placed directly below the wrapped text.
                    lines = PrintString(x, y_, "　　本二手车技术状况表所体现的鉴定结果仅为鉴定日期当日被鉴定车辆的技术状况表现与描述，若在当日内被鉴定车辆的市场价值或因交通事故等原因导致车辆的价值发生变化，对车辆鉴定结果产生明显影响时，本技术状况鉴定说明书不作为参考依据。", g, Bru, FontBody, SF2, row, lines);
                    g.DrawString("说明：", FontBody, Bru, x, y_ + lines * row, SF2);
                    lines++;
                    lines = PrintString(x, y_, "　　本二手车技术状况表由二手车经销企业、拍卖企业、经纪企业使用，作为二手车交易合同的附件。车辆展卖期间，放置在驾驶室前风挡玻璃左下方，供消费者参阅。", g, Bru, FontBody, SF2, row, lines);
                #endregion
            }
        }

        /// <summary>
        /// Draws ss as word-unaware wrapped lines at X, starting at line index lines. It returns
        /// the next free line index, which is one past the last line drawn. For empty ss it draws
        /// nothing visible and still returns lines + 1.
        /// </summary>
        private int PrintString(int X, int Y, string ss,
            System.Drawing.Graphics g, Brush brush, Font font, StringFormat sf, int row, int lines)
        {
            string s_temp = "";
            SizeF sizef = new SizeF();
            // Grows a prefix one character at a time and measures it; the loop ends through the
            // break once the rest of the text fits.
            for (int i = 0; i <= ss.Length; i++)
            {
                s_temp = ss.Substring(0, i);
                sizef = g.MeasureString(s_temp, font);
                // The 670 limit is fixed here and does not depend on X. The drawn line is the
                // first prefix wider than 670, so it includes the character that crossed the
                // limit.
                if (sizef.Width > 670f && i < ss.Length)
                {
                    g.DrawString(s_temp, font, brush, X, Y + lines * row, sf);
                    lines++;
                    // Continues with the remaining text. Setting i to 0 makes the next iteration
                    // start at a one-character prefix after the loop's increment.
                    ss = ss.Substring(i);
                    i = 0;
                }
                else
                {
                    // Whenever the whole remaining text fits, or no shorter prefix is wider, it is
                    // drawn in one go and the loop ends.
                    if (i == ss.Length || g.MeasureString(ss, font).Width < 670f)
                    {
                        g.DrawString(ss, font, brush, X, Y + lines * row, sf);
                        break;
                    }
                }
            }
            // Advances past the final line drawn, so the caller's next output starts on a fresh
            // line.
            lines++;
            return lines;
        }

        /// <summary>
        /// Index 0 is "打印所有页" (all pages) and index 1 is "打印当前页" (current page); the choice updates
        /// the field used by Print_Click.
        /// </summary>
        private void PrintCurrent_SelectedIndexChanged(object sender, EventArgs e)
        {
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
            // Persists immediately, so the next time the form opens, Load restores this choice.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Disposes designer-managed components when disposing explicitly, then lets the base Form
        /// release the rest.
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
        /// Builds the toolbar, the preview control and the print document. The BiLi items must keep
        /// the "&lt;number&gt;%" form, apart from "Auto", because the zoom handler strips the last
        /// character before parsing. PageJump items must be integers for int.Parse.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintJiShuBiao));
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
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
            this.PageJump = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.CloseButton = new System.Windows.Forms.ToolStripButton();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.printDocument1 = new PrintDocument();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel3.Text = "跳转到：";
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
            this.toolStrip1.Size = new System.Drawing.Size(722, 25);
            this.toolStrip1.TabIndex = 2;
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
            // PageJump
            // 
            this.PageJump.AutoSize = false;
            this.PageJump.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PageJump.DropDownWidth = 40;
            this.PageJump.IntegralHeight = false;
            this.PageJump.Items.AddRange(new object[] {
            "1"});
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
            this.printPreviewControl1.Location = new System.Drawing.Point(0, 0);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(722, 503);
            this.printPreviewControl1.TabIndex = 3;
            this.printPreviewControl1.MouseHover += new System.EventHandler(this.printPreviewControl1_MouseHover);
            // 
            // PrintJiShuBiao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 503);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.printPreviewControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrintJiShuBiao";
            this.Text = "打印二手车技术状况表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PrintJiShuBiao_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
