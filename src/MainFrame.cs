/*
 * Holds the logged-in user and department as static fields for the other screens to read. On load
 * it looks the user up, takes the user's department, fills the consign-number drop-down with that
 * department's consigns in ID order and selects the first one. Menu items either swap a screen
 * into the fill panel or open a modal dialog. The print items pass a document name and the
 * selected consign number to the print preview. Closing the window clears the user's logged-in
 * mark.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySqlConnector;

namespace PingGu
{
    /// <summary>
    /// The main window: it holds the logged-in user and department, which every screen reads, and
    /// its menu opens every screen.
    /// </summary>
    public class MainFrame : Form
    {
        /// <summary>
        /// Static so any screen can read it without a reference to this window; it must be set
        /// before the window loads, because Load looks the user up by it.
        /// </summary>
        public static string UserName = "";
        /// <summary>
        /// Set in Load from the user's row; if no user of that name exists it keeps whatever value
        /// it held before.
        /// </summary>
        public static string DepartmentMark = "";

        private MenuStrip menuStrip1;
        private ToolStripMenuItem m_BaseSetup;
        private ToolStripMenuItem m_EditJSZK;
        private ToolStripMenuItem m_Report;
        private ToolStripMenuItem m_Print;
        private ToolStripMenuItem m_PrintConsign;
        private ToolStripMenuItem m_PrintJianDing;
        private ToolStripMenuItem m_PrintZhuangKuang;
        private ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Holds plain ConsignNumber strings, not ListItems; DropDownList keeps the text equal to a
        /// listed number, which PrintTable relies on.
        /// </summary>
        private ToolStripComboBox ConsignNumber;
        /// <summary>
        /// Docked to fill the window under the menu; ShowScreen puts each screen here.
        /// </summary>
        private Panel panel1;

        public MainFrame()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.m_BaseSetup = new ToolStripMenuItem();
            this.m_EditJSZK = new ToolStripMenuItem();
            this.m_Report = new ToolStripMenuItem();
            this.m_Print = new ToolStripMenuItem();
            this.m_PrintConsign = new ToolStripMenuItem();
            this.m_PrintJianDing = new ToolStripMenuItem();
            this.m_PrintZhuangKuang = new ToolStripMenuItem();
            this.toolStripLabel1 = new ToolStripLabel();
            this.ConsignNumber = new ToolStripComboBox();
            this.panel1 = new Panel();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.m_BaseSetup, this.m_EditJSZK, this.m_Report, this.m_Print, this.toolStripLabel1, this.ConsignNumber });
            this.menuStrip1.Name = "menuStrip1";
            this.m_BaseSetup.Name = "m_BaseSetup";
            this.m_BaseSetup.Text = "评估参数设置";
            this.m_BaseSetup.Click += new EventHandler(this.m_BaseSetup_Click);
            this.m_EditJSZK.Name = "m_EditJSZK";
            this.m_EditJSZK.Text = "编辑技术状况表";
            this.m_EditJSZK.Click += new EventHandler(this.m_EditJSZK_Click);
            this.m_Report.Name = "m_Report";
            this.m_Report.Text = "输出报表";
            this.m_Report.Click += new EventHandler(this.m_Report_Click);
            this.m_Print.DropDownItems.AddRange(new ToolStripItem[] { this.m_PrintConsign, this.m_PrintJianDing, this.m_PrintZhuangKuang });
            this.m_Print.Name = "m_Print";
            this.m_Print.Text = "打印";
            this.m_PrintConsign.Name = "m_PrintConsign";
            this.m_PrintConsign.Text = "委托书";
            this.m_PrintConsign.Click += new EventHandler(this.m_PrintConsign_Click);
            this.m_PrintJianDing.Name = "m_PrintJianDing";
            this.m_PrintJianDing.Text = "鉴定评估报告";
            this.m_PrintJianDing.Click += new EventHandler(this.m_PrintJianDing_Click);
            this.m_PrintZhuangKuang.Name = "m_PrintZhuangKuang";
            this.m_PrintZhuangKuang.Text = "技术状况表";
            this.m_PrintZhuangKuang.Click += new EventHandler(this.m_PrintZhuangKuang_Click);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "委托编号：";
            this.ConsignNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ConsignNumber.Name = "ConsignNumber";
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 700);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainFrame";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "二手车鉴定评估";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.MainFrame_Load);
            this.FormClosed += new FormClosedEventHandler(this.MainFrame_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void MainFrame_Load(object sender, EventArgs e)
        {
            // GetModel returns null when no row has this user name.
            Maticsoft.Model.PingGuUsers user = new Maticsoft.BLL.PingGuUsers().GetModel(UserName);
            if (user != null)
            {
                DepartmentMark = user.DepartmentMark;
            }
            // The department goes in as a parameter; ordering by ID makes the first entry the
            // lowest ID.
            List<Maticsoft.Model.Consign> list = new Maticsoft.BLL.Consign().GetModelList("DepartmentMark=@DepartmentMark order by ID",
                new MySqlParameter("@DepartmentMark", DepartmentMark));
            for (int i = 0; i < list.Count; i++)
            {
                this.ConsignNumber.Items.Add(list[i].ConsignNumber);
            }
            // Setting SelectedIndex to 0 on an empty list would throw, so the first item is
            // selected only when there is one.
            if (list.Count > 0)
            {
                this.ConsignNumber.SelectedIndex = 0;
            }
        }

        /// <summary>Puts a screen in the window, in place of the one shown before.</summary>
        private void ShowScreen(Control screen)
        {
            // Removes the previous screen before adding the new one, so only one screen is in the
            // panel at a time.
            this.panel1.Controls.Clear();
            this.panel1.Controls.Add(screen);
        }

        private void m_BaseSetup_Click(object sender, EventArgs e)
        {
            this.ShowScreen(new BaseSetupDialog());
        }

        private void m_EditJSZK_Click(object sender, EventArgs e)
        {
            this.ShowScreen(new EditJSZKDialog());
        }

        private void m_Report_Click(object sender, EventArgs e)
        {
            // Opens as a modal window of its own, apart from the panel.
            new ReportDialog().ShowDialog();
        }

        /// <summary>Opens the print preview of the chosen consign for one of its documents.</summary>
        private void PrintTable(string tableName)
        {
            // Nothing is selected when the department has no consigns, so the preview would have
            // no case to show.
            if (this.ConsignNumber.SelectedItem == null)
            {
                MessageBox.Show("请先选择委托编号。", "提示");
                return;
            }
            PrintConsign print = new PrintConsign();
            print.m_PrintTableName = tableName;
            // In DropDownList mode Text is the selected consign number.
            print.SelectedConsignNumber = this.ConsignNumber.Text;
            print.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            print.Dispose();
        }

        private void m_PrintConsign_Click(object sender, EventArgs e)
        {
            this.PrintTable("Consign");
        }

        private void m_PrintJianDing_Click(object sender, EventArgs e)
        {
            this.PrintTable("JianDing");
        }

        private void m_PrintZhuangKuang_Click(object sender, EventArgs e)
        {
            this.PrintTable("ZhuangKuang");
        }

        private void MainFrame_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears IsLogin; while it is 1, Login answers "4" for this user.
            new Maticsoft.BLL.PingGuUsers().Logout(UserName);
        }
    }
}
