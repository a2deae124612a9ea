/*
 * Exercises PingGu's entry screens through MainFrame as li of D1. It covers the Base_Setup
 * screen's add, pick, edit, delete and paging, the condition sheet's lookup boxes, date
 * placeholders and reset, and the report dialog's two period reports. Tests set controls directly
 * and check the grids, the messages Ui.Answering collects, and the text files the report's Excel
 * sheets are written to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Maticsoft.BLL;
using Xunit;

namespace PingGu.Tests
{
    public class ScreenTests
    {
        public ScreenTests()
        {
            Db.Reset();
            Db.User("li", "D1", "李四");
        }

        private static void Setup(string department, int nianXian)
        {
            // Only department and NianXian vary between rows; the paging test uses NianXian to
            // tell rows apart.
            DbHelper.Insert(new Maticsoft.Model.Base_Setup { DepartmentMark = department, UseKind = "营运", CarKind = "轿车", NianXian = nianXian, LvA = 0.6, LvB = 0.4, YouXiaoQi = 30 });
        }

        private static string[] Row(DataGridView grid, int row)
        {
            // The first cell is skipped, so the array starts at the use kind, as the expected rows
            // show.
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => (string)c.Value).ToArray();
        }

        [Fact]
        public void BaseSetupAddsPicksEditsAndDeletesThisDepartmentsRows()
        {
            DbHelper.Execute("insert into UseXingZhi (XingZhiName) values ('营运'), ('非营运')");
            DbHelper.Execute("insert into CarKind (KindName) values ('轿车'), ('货车')");
            // This D9 row makes the empty grid below show that other departments' rows are left
            // out.
            Setup("D9", 8);
            MainFrame frame = Ui.OpenMainFrame("li");
            Ui.Menu(frame, "m_BaseSetup");
            Control screen = Ui.Screen(frame);
            DataGridView grid = Ui.Field<DataGridView>(screen, "dataGridView1");
            Assert.Equal(0, grid.Rows.Count);

            Ui.Field<MyComboBox>(screen, "txt_CarUse").SelectedIndex = 1;
            Ui.Field<TextBox>(screen, "NianXian").Text = "10";
            Ui.Field<TextBox>(screen, "X1").Text = "0.7";
            Ui.Field<TextBox>(screen, "X2").Text = "0.3";
            Ui.Field<TextBox>(screen, "YouXiaoQi").Text = "90";
            Button add = Ui.Field<Button>(screen, "bt_Add");
            // An empty list means Add showed no message; the row is stored under the logged-in
            // department D1.
            Assert.Empty(Ui.Answering(add.PerformClick));
            Assert.Equal(new[] { "非营运", "轿车", "10", "0.7", "0.3", "90" }, Row(grid, 0));
            Assert.Equal("D1", DbHelper.GetSingle("select DepartmentMark from Base_Setup where NianXian=10"));

            Ui.Field<TextBox>(screen, "X2").Text = "0.2";
            // 0.7 + 0.2 is 0.9, not 1, so Add refuses and the grid keeps one row.
            Assert.Equal(new[] { "技术鉴定成新率系数与年限成新率系数之和不等于1。" }, Ui.Answering(add.PerformClick));
            Assert.Equal(1, grid.Rows.Count);
            Ui.Field<TextBox>(screen, "X2").Text = "0.3";
            Ui.Field<TextBox>(screen, "YouXiaoQi").Text = "９０";
            // Full-width digits are refused with the half-width hint; a count of 2 is the D9 row
            // plus one D1 row.
            Assert.Equal(new[] { "添加错误，请检查输入的数据是否有误。\n数字只能是半角字符。" }, Ui.Answering(add.PerformClick));
            Assert.Equal(2L, DbHelper.GetSingle("select count(*) from Base_Setup"));

            grid.CurrentCell = grid.Rows[0].Cells[1];
            // Setting CurrentCell does not raise a click, so OnCellClick is invoked to load row 0
            // into the edit fields.
            Ui.Invoke(grid, "OnCellClick", new DataGridViewCellEventArgs(1, 0));
            Assert.Equal("非营运", Ui.Field<MyComboBox>(screen, "txt_CarUse").Text);
            Assert.Equal("0.3", Ui.Field<TextBox>(screen, "X2").Text);
            Ui.Field<MyComboBox>(screen, "txt_CarKind").SelectedIndex = 1;
            Ui.Field<TextBox>(screen, "NianXian").Text = "12";
            // Only car kind and NianXian change; the rates and YouXiaoQi loaded from the row are
            // kept.
            Assert.Empty(Ui.Answering(Ui.Field<Button>(screen, "bt_Update").PerformClick));
            Assert.Equal(new[] { "非营运", "货车", "12", "0.7", "0.3", "90" }, Row(grid, 0));
            Assert.False(Ui.Field<Button>(screen, "bt_Update").Enabled);

            grid.CurrentCell = grid.Rows[0].Cells[1];
            Ui.Invoke(grid, "OnCellClick", new DataGridViewCellEventArgs(1, 0));
            // Deleting the picked row leaves only D9's row in the table.
            Ui.Field<Button>(screen, "bt_Delete").PerformClick();
            Assert.Equal(0, grid.Rows.Count);
            Assert.Equal(1L, DbHelper.GetSingle("select count(*) from Base_Setup"));
            frame.Close();
        }

        [Fact]
        public void BaseSetupPagesSixteenRowsAtATime()
        {
            // 17 rows at 16 a page make two pages, the second holding only NianXian 17.
            for (int i = 1; i <= 17; i++)
            {
                Setup("D1", i);
            }
            MainFrame frame = Ui.OpenMainFrame("li");
            Ui.Menu(frame, "m_BaseSetup");
            Control screen = Ui.Screen(frame);
            DataGridView grid = Ui.Field<DataGridView>(screen, "dataGridView1");
            PageBar pager = Ui.Field<PageBar>(screen, "pageBar1");
            Assert.Equal(16, grid.Rows.Count);
            Assert.Equal(2, pager.TotalPage);

            Ui.Field<Button>(pager, "bt_Down").PerformClick();
            // Cells[3] is NianXian; bt_Down is disabled on the last page, and bt_Up on the first.
            Assert.Equal(new[] { "17" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[3].Value));
            Assert.False(Ui.Field<Button>(pager, "bt_Down").Enabled);
            Ui.Field<Button>(pager, "bt_First").PerformClick();
            Assert.Equal("1", grid.Rows[0].Cells[3].Value);
            Assert.False(Ui.Field<Button>(pager, "bt_Up").Enabled);
            frame.Close();
        }

        [Fact]
        public void ConditionSheetOffersTheLookupsAndFollowsYouWu()
        {
            string[] tables = { "CarColor", "UseXingZhi", "Base_OilNumber", "PaiLiang", "Base_GongLv", "Base_PaiFang", "Base_QiNang", "Base_QvDong", "Base_BSQ" };
            string[] columns = { "ColorName", "XingZhiName", "Oil", "PL", "GongLv", "PaiFang", "QiNang", "QvDong", "BSQ" };
            string[] boxes = { "t_Color", "t_UseKind", "t_OilNumber", "t_PaiLiang", "t_GongLv", "t_PaiFang", "t_QiNang", "t_QvDong", "t_BSQ" };
            for (int i = 0; i < tables.Length; i++)
            {
                // Each table gets two values named after it, so every box is checked against its
                // own table: both items in insert order, the first one shown.
                DbHelper.Execute("insert into " + tables[i] + " (" + columns[i] + ") values ('" + tables[i] + "1'), ('" + tables[i] + "2')");
            }
            MainFrame frame = Ui.OpenMainFrame("li");
            Ui.Menu(frame, "m_EditJSZK");
            Control sheet = Ui.Screen(frame);
            for (int i = 0; i < tables.Length; i++)
            {
                MyComboBox box = Ui.Field<MyComboBox>(sheet, boxes[i]);
                Assert.Equal(new[] { tables[i] + "1", tables[i] + "2" }, box.Items.Cast<ListItem>().Select(item => item.Text));
                Assert.Equal(tables[i] + "1", box.Text);
            }
            Assert.Equal("李四", Ui.Field<TextBox>(sheet, "t_PingGuRen").Text);

            // For each box, index 0 shows the placeholder in its date box and index 1 empties it;
            // going back to 0 restores it.
            foreach (string name in new[] { "NianJian", "CCS", "JQX" })
            {
                TextBox date = Ui.Field<TextBox>(sheet, "t_" + name + "Date");
                Assert.Equal("有效期至年月", date.Text);
                Ui.Field<MyComboBox>(sheet, "t_" + name).SelectedIndex = 1;
                Assert.Equal("", date.Text);
                Ui.Field<MyComboBox>(sheet, "t_" + name).SelectedIndex = 0;
                Assert.Equal("有效期至年月", date.Text);
            }

            Ui.Field<TextBox>(sheet, "t_XingHao").Text = "桑塔纳";
            // Reset asks for confirmation; afterwards the model and NianJian date are empty,
            // placeholder included, while the appraiser stays.
            Assert.Equal(new[] { "确实要重填吗？" }, Ui.Answering(Ui.Field<Button>(sheet, "bt_Reset").PerformClick));
            Assert.Equal("", Ui.Field<TextBox>(sheet, "t_XingHao").Text);
            Assert.Equal("", Ui.Field<TextBox>(sheet, "t_NianJianDate").Text);
            Assert.Equal("李四", Ui.Field<TextBox>(sheet, "t_PingGuRen").Text);
            frame.Close();
        }

        [Fact]
        public void ReportsListTheDepartmentsCasesOfThePeriod()
        {
            // Factory 2 must print as 进口, and UseTime 14 as 1年2个月 (12 months plus 2); PingGuDate
            // is the consign date plus 3 days.
            Func<string, string, int, DateTime, Maticsoft.Model.Consign> consign = (number, department, state, date) => new Maticsoft.Model.Consign
            {
                ConsignNumber = number, DepartmentMark = department, ConsignState = state, ConsignDate = date, ConsignName = "委托" + number,
                CarPingPai = "大众", CarXingHao = "桑塔纳", Factory = 2, UseTime = 14, DengJiDate = new DateTime(2020, 1, 2),
                PingGuNumber = "P" + number, PingGuDate = date.AddDays(3), PingGuPrice = 5000m
            };
            // A and B fall on both ends of March, C on April 1, and D in D2; only A has
            // ConsignState 1.
            DbHelper.Insert(consign("A", "D1", 1, new DateTime(2026, 3, 1)));
            DbHelper.Insert(consign("B", "D1", 4, new DateTime(2026, 3, 31)));
            DbHelper.Insert(consign("C", "D1", 4, new DateTime(2026, 4, 1)));
            DbHelper.Insert(consign("D", "D2", 4, new DateTime(2026, 3, 15)));
            // Old files are deleted so output from an earlier run cannot satisfy the assertions.
            File.Delete("二手车鉴定评估委托报表.txt");
            File.Delete("二手车鉴定评估报表.txt");

            MainFrame frame = Ui.OpenMainFrame("li");
            Ui.Answering(() => Ui.Menu(frame, "m_Report"), form =>
            {
                // The first OK writes the consign report; ReportKind 1 and the second OK write the
                // appraisal report.
                Ui.Field<DateTimePicker>(form, "StartDate").Value = new DateTime(2026, 3, 1);
                Ui.Field<DateTimePicker>(form, "EndDate").Value = new DateTime(2026, 3, 31);
                Ui.Field<Button>(form, "OK").PerformClick();
                Ui.Field<MyComboBox>(form, "ReportKind").SelectedIndex = 1;
                Ui.Field<Button>(form, "OK").PerformClick();
                Ui.Field<Button>(form, "Cancel").PerformClick();
            });
            frame.Close();

            string[] consigns = File.ReadAllLines("二手车鉴定评估委托报表.txt");
            // Every line has as many cells as the sheet's widest row, so short title lines end in
            // tabs that are trimmed here.
            Assert.Equal("二手车鉴定评估委托报表", consigns[0].TrimEnd('\t'));
            Assert.Equal("日期：2026年03月01日—2026年03月31日             记录总数：2", consigns[1].TrimEnd('\t'));
            Assert.StartsWith("委托编号\t委托方名称\t车主姓名\t车辆情况", consigns[2]);
            // Both ends of the period count, while C and D fall outside the date range or the
            // department.
            Assert.Equal(new[] { "A", "B" }, consigns.Skip(3).Select(line => line.Split('\t')[0]));
            Assert.Equal(new[] { "A", "委托A", "", "大众桑塔纳", "", "", "进口", "2020-01-02", "1年2个月" }, consigns[3].Split('\t').Take(9));

            string[] appraised = File.ReadAllLines("二手车鉴定评估报表.txt");
            Assert.Equal("二手车鉴定评估报表", appraised[0].TrimEnd('\t'));
            // Only B has state 4 within the period, so the appraisal report counts one row.
            Assert.EndsWith("记录总数：1", appraised[1].TrimEnd('\t'));
            Assert.StartsWith("评估编号\t委托编号", appraised[2]);
            Assert.Equal(new[] { "PB\tB" }, appraised.Skip(3).Select(line => string.Join("\t", line.Split('\t').Take(2))));
            // The price prints with two decimals, and the last column is B's PingGuDate, March 31
            // plus 3 days.
            Assert.EndsWith("5000.00\t2026-04-03", appraised[3]);
        }
    }
}
