/*
 * Drives PingGu's print forms end to end as user li. Each test opens a print choice from
 * MainFrame's menus, prints on the A3 sheet that Print sets, and checks the page text Pdf.Read
 * returns. Some tests instead draw pages straight onto bitmaps and compare pixels. The constructor
 * resets the database and Pdf, clears the saved one-page choice, and inserts the single consign
 * W-7 whose fields the assertions quote.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Maticsoft.BLL;
using Xunit;

namespace PingGu.Tests
{
    public class PrintTests
    {
        public PrintTests()
        {
            Db.Reset();
            Pdf.Clear();
            // This is a saved user setting, so a test that kept the one-page choice would
            // otherwise make later tests print one page.
            Properties.Settings.Default.IsPrintCurrentPage = false;
            Db.User("li", "D1", "李四");
            DbHelper.Insert(new Maticsoft.Model.Consign
            {
                DepartmentMark = "D1", ConsignState = 4, ConsignNumber = "W-7", ConsignName = "顺达公司", CarPai = "京A12345",
                CarKind = "轿车", CarUse = "非营运", CarVIN = "LVSHCAMB1CE012345", CarXingHao = "桑塔纳", CarMaster = "赵六",
                ConsignDate = new DateTime(2026, 5, 1), FinishDate = new DateTime(2026, 5, 10), DengJiDate = new DateTime(2020, 3, 1),
                BuyDate = new DateTime(2020, 2, 1), UseTime = 27, PGDepartmentName = "诚信评估", PingGuNumber = "P-7",
                PingGuDate = new DateTime(2026, 5, 6), PingGuPrice = 12345.67m, YXQ = 90, SpecialComment = ""
            });
        }

        /// <summary>
        /// Clicks the form's print button. Mono's printing puts text at 100/72 of its place while
        /// lines stay right, so the text of an A4 page lands on paper only on an A3 sheet: the
        /// printer is given one, and the program's drawing is left as it is.
        /// </summary>
        private static void Print(Form form)
        {
            PrintDocument document = Ui.Field<PrintDocument>(form, "printDocument1");
            // First throws when the printer lists no paper named A3, failing the test before
            // anything prints.
            document.DefaultPageSettings.PaperSize = document.PrinterSettings.PaperSizes.Cast<PaperSize>().First(p => p.PaperName == "A3");
            Ui.Field<ToolStripButton>(form, "Print").PerformClick();
        }

        /// <summary>Opens PrintConsign from MainFrame's 打印 menu, hands it to use, and closes it.</summary>
        private static void OpenPrint(string menuItem, Action<Form> use)
        {
            MainFrame frame = Ui.OpenMainFrame("li");
            Ui.Answering(() => Ui.Menu(frame, menuItem), form =>
            {
                use(form);
                Ui.Field<ToolStripButton>(form, "CloseButton").PerformClick();
            });
            frame.Close();
        }

        /// <summary>What draw puts on a blank bitmap of the given size, as bytes.</summary>
        private static byte[] Pixels(int width, int height, Action<Graphics> draw)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            using (MemoryStream bytes = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // The white fill gives every drawing the same background, so two byte arrays
                    // differ only where draw put something.
                    g.Clear(Color.White);
                    draw(g);
                }
                // BMP stores every pixel uncompressed, so equal arrays mean equal drawings.
                bitmap.Save(bytes, ImageFormat.Bmp);
                return bytes.ToArray();
            }
        }

        /// <summary>The top half of page 1 of W-7's document, drawn as the preview draws it.</summary>
        private static byte[] Draw(string table)
        {
            // W-7 is stored under D1, and consign numbers are looked up within a department, so
            // the static mark is set without opening MainFrame.
            MainFrame.DepartmentMark = "D1";
            Rectangle page = new Rectangle(0, 0, 850, 1200);
            using (PrintConsign form = new PrintConsign { SelectedConsignNumber = "W-7" })
            {
                // The page is 850 by 1200, but the bitmap is only 600 high, so only the upper half
                // is captured.
                return Pixels(850, 600, g => Ui.Invoke(form, "Print_" + table, null, new PrintPageEventArgs(g, page, page, new PageSettings())));
            }
        }

        /// <summary>
        /// Each text ends in a run of k digits and then 甲 or 乙, which are as wide as each other,
        /// so the two drawings differ only when the text's last character reaches the page.
        /// </summary>
        [Fact]
        public void LongTextIsDrawnToItsLastCharacter()
        {
            Font font = new Font(new FontFamily("宋体"), 10.5f);
            using (PrintConsign form = new PrintConsign())
            {
                // k from 0 to 99 moves the last character further along, from one short line to
                // text long enough to wrap or fill the cell.
                for (int k = 0; k < 100; k++)
                {
                    string run = new string('1', k);
                    Func<string, byte[]> text = last => Pixels(850, 100, g => Ui.Invoke(form, "PrintString", 0, 0, run + last, g, Brushes.Black, font, new StringFormat(), 25, 0));
                    Assert.False(text("甲").SequenceEqual(text("乙")), "wrapped text, " + k);
                    Func<string, byte[]> cell = last => Pixels(250, 100, g => Ui.Invoke(form, "PrintRectangleString", run + last, g, Brushes.Black, font, new Rectangle(0, 0, 200, 30), 14, 200));
                    Assert.False(cell("甲").SequenceEqual(cell("乙")), "model cell, " + k);
                }
            }
            for (int k = 0; k <= 50; k++)
            {
                // Each pass sets a VIN of k ones and a known FinishDate. Changing only FinishDate
                // must change the drawing, so the date is still drawn for every VIN length up to
                // 50.
                DbHelper.Execute("update Consign set CarVIN=@Run, FinishDate='2026-05-10'", new MySqlConnector.MySqlParameter("@Run", new string('1', k)));
                byte[] before = Draw("Consign");
                DbHelper.Execute("update Consign set FinishDate='2026-05-11'");
                Assert.False(before.SequenceEqual(Draw("Consign")), "commission paragraph, " + k);
            }
        }

        [Fact]
        public void ConsignLetterPrintsBothPages()
        {
            OpenPrint("m_PrintConsign", Print);
            List<string> pages = Pdf.Read(2);
            Assert.Contains("委托方名称：顺达公司", pages[0]);
            Assert.Contains("号牌号码为京A12345", pages[0]);
            Assert.Contains("2．仅对车辆进行鉴定评估。", pages[1]);
        }

        [Fact]
        public void AppraisalReportPrintsTheAmountInCapitals()
        {
            OpenPrint("m_PrintJianDing", Print);
            List<string> pages = Pdf.Read(2);
            Assert.Contains("委托方：顺达公司", pages[0]);
            // 12345.67 gives the same capitals as ConvertSum's first case in DataTests.
            Assert.Contains("金额大写：币壹万贰仟叁佰肆拾伍元陆角柒分", pages[0]);
            // YXQ is 90 days from PingGuDate 2026-05-06: 25 days to May 31, plus 30 in June and 31
            // in July, leaves 4 in August, giving 2026-08-04. Line breaks are removed because the
            // sentence spans lines.
            Assert.Contains("有效期为90天，自鉴定评估基准日至2026年08月04日止", pages[1].Replace("\n", ""));
            DbHelper.Execute("update Consign set PingGuDate=null");
            // With no PingGuDate the report must still draw; the test passes if Draw returns
            // without throwing.
            Draw("JianDing");
        }

        [Fact]
        public void ConditionSheetOfACasePrintsTheAppraiserAndDate()
        {
            OpenPrint("m_PrintZhuangKuang", Print);
            string page = Pdf.Read(1).Single();
            // The appraiser is li's real name, and the date is W-7's PingGuDate.
            Assert.Contains("二手车鉴定评估师：李四", page);
            Assert.Contains("鉴定日期：2026年05月06日", page);
        }

        [Fact]
        public void EnteredConditionSheetPrintsWhatWasEntered()
        {
            MainFrame frame = Ui.OpenMainFrame("li");
            Ui.Menu(frame, "m_EditJSZK");
            Control sheet = Ui.Screen(frame);
            // Values typed into the entry screen, not W-7's record, must reach the sheet, with the
            // date printed as typed.
            Ui.Field<TextBox>(sheet, "t_XingHao").Text = "桑塔纳3000";
            Ui.Field<TextBox>(sheet, "t_PaiZhao").Text = "京B54321";
            Ui.Field<TextBox>(sheet, "t_PingGuDate").Text = "2026年06月01日";
            Ui.Answering(() => Ui.Field<Button>(sheet, "bt_Print").PerformClick(), form =>
            {
                Print(form);
                form.Close();
            });
            frame.Close();
            string page = Pdf.Read(1).Single();
            Assert.Contains("二手车技术状况表", page);
            Assert.Contains("二手车鉴定评估师：李四", page);
            Assert.Contains("鉴定日期：2026年06月01日", page);
        }

        [Fact]
        public void CurrentPageChoicePrintsOnePageAndIsKept()
        {
            OpenPrint("m_PrintConsign", form =>
            {
                // Index 1 picks printing the current page, and EndPage moves to the last page, so
                // the one printed page is page 2.
                Ui.Field<ToolStripComboBox>(form, "PrintCurrent").SelectedIndex = 1;
                Ui.Field<ToolStripButton>(form, "EndPage").PerformClick();
                Print(form);
            });
            Assert.Contains("2．仅对车辆进行鉴定评估。", Pdf.Read(1).Single());
            // Reload rereads the stored settings and drops anything held only in memory, so
            // finding 1 again shows the choice was saved.
            Properties.Settings.Default.Reload();
            // -1 makes the assertion fail if the callback never ran.
            int kept = -1;
            OpenPrint("m_PrintConsign", form => kept = Ui.Field<ToolStripComboBox>(form, "PrintCurrent").SelectedIndex);
            Assert.Equal(1, kept);
        }
    }
}
