/*
 * A WinForms control for viewing and editing one department's assessment parameter rows, loaded
 * and saved through Maticsoft.BLL.Base_Setup. On load it fills the car-use and car-kind combo
 * boxes, sets the page size and draws the first page of the grid. Clicking a grid row loads that
 * record into the inputs, stores its ID in CurrentID and enables Update and Delete. Add, Update,
 * Delete and page changes all end in FillDataGrid, which reloads the page, resets CurrentID to 0
 * and disables those two buttons again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PingGu
{
    public class BaseSetupDialog : UserControl
    {
        private IContainer components;
        private Label label1;
        private Panel panel1;
        private Label label13;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox NianXian;
        private TextBox X1;
        private TextBox X2;
        private TextBox YouXiaoQi;
        private Button bt_Add;
        private MyComboBox txt_CarKind;
        private Label label5;
        private Label label6;
        private MyComboBox txt_CarUse;
        private DataGridView dataGridView1;
        private PageBar pageBar1;
        private Button bt_Update;
        private Button bt_Delete;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private Label label7;
        private Label label8;
        /// <summary>
        /// ID of the record picked in the grid. Zero means nothing is selected, and Update and
        /// Delete do nothing while it is zero.
        /// </summary>
        private int CurrentID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.label13 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.NianXian = new TextBox();
            this.X1 = new TextBox();
            this.X2 = new TextBox();
            this.YouXiaoQi = new TextBox();
            this.bt_Add = new Button();
            this.label5 = new Label();
            this.label6 = new Label();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.bt_Update = new Button();
            this.bt_Delete = new Button();
            this.label7 = new Label();
            this.label8 = new Label();
            this.pageBar1 = new PageBar();
            this.txt_CarUse = new MyComboBox();
            this.txt_CarKind = new MyComboBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(27, 131);
            this.label1.Name = "label1";
            this.label1.Size = new Size(137, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "车辆规定使用年限(年)：";
            this.panel1.BackColor = SystemColors.ActiveCaption;
            this.panel1.Controls.Add(this.label13);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(784, 23);
            this.panel1.TabIndex = 49;
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(12, 6);
            this.label13.Name = "label13";
            this.label13.Size = new Size(77, 12);
            this.label13.TabIndex = 49;
            this.label13.Text = "评估参数设置";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(286, 83);
            this.label2.Name = "label2";
            this.label2.Size = new Size(125, 12);
            this.label2.TabIndex = 50;
            this.label2.Text = "技术鉴定成新率系数：";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(310, 107);
            this.label3.Name = "label3";
            this.label3.Size = new Size(101, 12);
            this.label3.TabIndex = 51;
            this.label3.Text = "年限成新率系数：";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(286, 131);
            this.label4.Name = "label4";
            this.label4.Size = new Size(125, 12);
            this.label4.TabIndex = 52;
            this.label4.Text = "鉴定评估有效期(天)：";
            this.NianXian.Location = new Point(170, 128);
            this.NianXian.Name = "NianXian";
            this.NianXian.Size = new Size(100, 21);
            this.NianXian.TabIndex = 3;
            this.X1.Location = new Point(417, 80);
            this.X1.Name = "X1";
            this.X1.Size = new Size(100, 21);
            this.X1.TabIndex = 4;
            this.X2.Location = new Point(417, 104);
            this.X2.Name = "X2";
            this.X2.Size = new Size(100, 21);
            this.X2.TabIndex = 5;
            this.YouXiaoQi.Location = new Point(417, 128);
            this.YouXiaoQi.Name = "YouXiaoQi";
            this.YouXiaoQi.Size = new Size(100, 21);
            this.YouXiaoQi.TabIndex = 6;
            this.bt_Add.Location = new Point(544, 79);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new Size(75, 23);
            this.bt_Add.TabIndex = 7;
            this.bt_Add.Text = "添加";
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new EventHandler(this.bt_Add_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(104, 106);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 59;
            this.label5.Text = "车辆类型：";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(104, 82);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 61;
            this.label6.Text = "车辆用途：";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6, this.Column7 });
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new Point(14, 160);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 20;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.RowsDefaultCellStyle = rowsStyle;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(634, 394);
            this.dataGridView1.TabIndex = 87;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.Column1.FillWeight = 6.42039f;
            this.Column1.HeaderText = "编号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Visible = false;
            this.Column1.Width = 60;
            this.Column2.FillWeight = 11.75527f;
            this.Column2.HeaderText = "车辆用途";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 80;
            this.Column3.FillWeight = 22.59003f;
            this.Column3.HeaderText = "车辆类型";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 80;
            this.Column4.FillWeight = 44.59464f;
            this.Column4.HeaderText = "规定使用年限(年)";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 120;
            this.Column5.FillWeight = 89.28442f;
            this.Column5.HeaderText = "技术鉴定成新率系数";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 130;
            this.Column6.FillWeight = 180.0462f;
            this.Column6.HeaderText = "年限成新率系数";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column7.HeaderText = "评估有效期(天)";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.bt_Update.Enabled = false;
            this.bt_Update.Location = new Point(544, 103);
            this.bt_Update.Name = "bt_Update";
            this.bt_Update.Size = new Size(75, 23);
            this.bt_Update.TabIndex = 89;
            this.bt_Update.Text = "修改";
            this.bt_Update.UseVisualStyleBackColor = true;
            this.bt_Update.Click += new EventHandler(this.bt_Update_Click);
            this.bt_Delete.Enabled = false;
            this.bt_Delete.Location = new Point(544, 127);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new Size(75, 23);
            this.bt_Delete.TabIndex = 90;
            this.bt_Delete.Text = "删除";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new EventHandler(this.bt_Delete_Click);
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(12, 36);
            this.label7.Name = "label7";
            this.label7.Size = new Size(605, 12);
            this.label7.TabIndex = 91;
            this.label7.Text = "说明：评估时若用重置成本法，此设置有用。系统会根据委托车辆的信息自动从下表中选择相应的参数进行计算，";
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Red;
            this.label8.Location = new Point(49, 55);
            this.label8.Name = "label8";
            this.label8.Size = new Size(419, 12);
            this.label8.TabIndex = 92;
            this.label8.Text = "所以各种用途和类型都要进行设置。技术鉴定成新率系数+年限成新率系数=1。";
            this.pageBar1.CurrentPage = 0;
            this.pageBar1.Location = new Point(64, 560);
            this.pageBar1.Name = "pageBar1";
            this.pageBar1.PageSize = 10;
            this.pageBar1.Size = new Size(522, 22);
            this.pageBar1.TabIndex = 88;
            this.pageBar1.TotalPage = 0;
            this.pageBar1.TotalRecord = 0;
            this.pageBar1.ShowDataGridView += new PageBar.ShowDataHandler(this.pageBar1_ShowDataGridView);
            this.txt_CarUse.DisplayMember = "Text";
            this.txt_CarUse.DrawMode = DrawMode.OwnerDrawVariable;
            this.txt_CarUse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txt_CarUse.FormattingEnabled = true;
            this.txt_CarUse.Location = new Point(170, 79);
            this.txt_CarUse.MaxDropDownItems = 20;
            this.txt_CarUse.Name = "txt_CarUse";
            this.txt_CarUse.Size = new Size(100, 22);
            this.txt_CarUse.TabIndex = 1;
            this.txt_CarUse.ValueMember = "Value";
            this.txt_CarKind.DisplayMember = "Text";
            this.txt_CarKind.DrawMode = DrawMode.OwnerDrawVariable;
            this.txt_CarKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txt_CarKind.FormattingEnabled = true;
            this.txt_CarKind.Location = new Point(170, 103);
            this.txt_CarKind.MaxDropDownItems = 20;
            this.txt_CarKind.Name = "txt_CarKind";
            this.txt_CarKind.Size = new Size(100, 22);
            this.txt_CarKind.TabIndex = 2;
            this.txt_CarKind.ValueMember = "Value";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.bt_Delete);
            base.Controls.Add(this.bt_Update);
            base.Controls.Add(this.pageBar1);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.txt_CarUse);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.txt_CarKind);
            base.Controls.Add(this.bt_Add);
            base.Controls.Add(this.YouXiaoQi);
            base.Controls.Add(this.X2);
            base.Controls.Add(this.X1);
            base.Controls.Add(this.NianXian);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.label1);
            base.Name = "BaseSetupDialog";
            base.Size = new Size(784, 640);
            base.Load += new EventHandler(this.BaseSetupDialog_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public BaseSetupDialog()
        {
            this.InitializeComponent();
            // Set after InitializeComponent so the control fills whatever container hosts it.
            this.Dock = DockStyle.Fill;
        }

        private void BaseSetupDialog_Load(object sender, EventArgs e)
        {
            Maticsoft.BLL.UseXingZhi useXingZhi = new Maticsoft.BLL.UseXingZhi();
            List<Maticsoft.Model.UseXingZhi> useXingZhiList = useXingZhi.GetModelList("");
            for (int i = 0; i < useXingZhiList.Count; i++)
            {
                // Each item keeps the ID as its value and the name as its text. Add and Update
                // save the combo's Text, so records store the name, not the ID.
                this.txt_CarUse.Items.Add(new ListItem(useXingZhiList[i].ID.ToString(), useXingZhiList[i].XingZhiName));
            }
            if (useXingZhiList.Count > 0)
            {
                // Selecting the first entry keeps Text non-empty whenever the list has items, so
                // an Add without touching the combo still saves a real name.
                this.txt_CarUse.SelectedIndex = 0;
            }
            Maticsoft.BLL.CarKind carKind = new Maticsoft.BLL.CarKind();
            List<Maticsoft.Model.CarKind> carKindList = carKind.GetModelList("");
            for (int j = 0; j < carKindList.Count; j++)
            {
                this.txt_CarKind.Items.Add(new ListItem(carKindList[j].ID.ToString(), carKindList[j].KindName));
                this.txt_CarKind.DisplayMember = "Text";
                this.txt_CarKind.ValueMember = "Value";
            }
            if (carKindList.Count > 0)
            {
                this.txt_CarKind.SelectedIndex = 0;
            }
            Maticsoft.BLL.Base_Setup setup = new Maticsoft.BLL.Base_Setup();
            // Overrides the designer's page size of 10. FillDataGrid reads PageSize when it asks
            // for a page.
            this.pageBar1.PageSize = 16;
            // DepartmentMark is placed inside a quoted filter string with each single quote
            // doubled, so "a'b" becomes "a''b" and stays inside the literal. A null mark is
            // treated as an empty string.
            this.pageBar1.TotalRecord = setup.GetRecordCount("DepartmentMark='" + (MainFrame.DepartmentMark ?? "").Replace("'", "''") + "'");
            this.FillDataGrid();
        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            Maticsoft.BLL.Base_Setup setup = new Maticsoft.BLL.Base_Setup();
            Maticsoft.Model.Base_Setup model = new Maticsoft.Model.Base_Setup();
            try
            {
                model.DepartmentMark = MainFrame.DepartmentMark;
                model.UseKind = this.txt_CarUse.Text;
                model.CarKind = this.txt_CarKind.Text;
                model.NianXian = int.Parse(this.NianXian.Text);
                model.LvA = double.Parse(this.X1.Text);
                model.LvB = double.Parse(this.X2.Text);
                // The sum is compared by exact double equality, so the two parsed coefficients
                // must add to exactly 1.0. Otherwise nothing is saved and the method returns
                // before the validity period is parsed.
                if ((model.LvA + model.LvB) != 1.0)
                {
                    MessageBox.Show("技术鉴定成新率系数与年限成新率系数之和不等于1。", "提示");
                    return;
                }
                model.YouXiaoQi = int.Parse(this.YouXiaoQi.Text);
                setup.Add(model);
                this.FillDataGrid();
            }
            catch
            {
                // Any exception lands here, whether a number fails to parse or the save fails, and
                // the user gets one generic message.
                MessageBox.Show("添加错误，请检查输入的数据是否有误。\n数字只能是半角字符。", "提示");
            }
        }

        private void FillDataGrid()
        {
            // The rows are rebuilt, so the old selection no longer applies. Only a new cell click
            // turns these buttons back on.
            this.bt_Update.Enabled = false;
            this.bt_Delete.Enabled = false;
            this.CurrentID = 0;
            this.dataGridView1.Rows.Clear();
            Maticsoft.BLL.Base_Setup setup = new Maticsoft.BLL.Base_Setup();
            List<Maticsoft.Model.Base_Setup> list = new List<Maticsoft.Model.Base_Setup>();
            string strWhere = "DepartmentMark='" + (MainFrame.DepartmentMark ?? "").Replace("'", "''") + "'";
            // The count is refreshed on every fill so the pager reflects records just added or
            // deleted.
            this.pageBar1.TotalRecord = setup.GetRecordCount(strWhere);
            list = setup.GetPageList(this.pageBar1.PageSize, this.pageBar1.CurrentPage, strWhere);
            for (int i = 0; i < list.Count; i++)
            {
                // The grid was cleared and users cannot add rows, so the new row's index is always
                // i.
                this.dataGridView1.Rows.Add();
                // This value goes into the hidden first column. dataGridView1_CellClick reads the
                // ID back from it.
                this.dataGridView1.Rows[i].Cells[0].Value = list[i].ID.ToString();
                this.dataGridView1.Rows[i].Cells[1].Value = list[i].UseKind;
                this.dataGridView1.Rows[i].Cells[2].Value = list[i].CarKind;
                this.dataGridView1.Rows[i].Cells[3].Value = list[i].NianXian.ToString();
                this.dataGridView1.Rows[i].Cells[4].Value = list[i].LvA.ToString();
                this.dataGridView1.Rows[i].Cells[5].Value = list[i].LvB.ToString();
                this.dataGridView1.Rows[i].Cells[6].Value = list[i].YouXiaoQi.ToString();
            }
            this.pageBar1.MakePager();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentRow is null when the grid has no rows.
            if (this.dataGridView1.CurrentRow == null)
            {
                return;
            }
            this.CurrentID = int.Parse(this.dataGridView1.CurrentRow.Cells[0].Value.ToString());
            Maticsoft.BLL.Base_Setup setup = new Maticsoft.BLL.Base_Setup();
            // The record is reloaded from storage by ID rather than read from the grid cells. If
            // no record is found, the inputs and buttons stay as they were.
            Maticsoft.Model.Base_Setup model = setup.GetModel(this.CurrentID);
            if (model != null)
            {
                this.txt_CarUse.Text = model.UseKind;
                this.txt_CarKind.Text = model.CarKind;
                this.NianXian.Text = model.NianXian.ToString();
                this.YouXiaoQi.Text = model.YouXiaoQi.ToString();
                this.X1.Text = model.LvA.ToString();
                this.X2.Text = model.LvB.ToString();
                this.bt_Update.Enabled = true;
                this.bt_Delete.Enabled = true;
            }
        }

        private void bt_Update_Click(object sender, EventArgs e)
        {
            if (this.CurrentID != 0)
            {
                Maticsoft.BLL.Base_Setup setup = new Maticsoft.BLL.Base_Setup();
                // The stored record is fetched again, so the ID and DepartmentMark it already
                // carries are kept, and only the edited fields are overwritten.
                Maticsoft.Model.Base_Setup model = setup.GetModel(this.CurrentID);
                if (model != null)
                {
                    try
                    {
                        model.UseKind = this.txt_CarUse.Text;
                        model.CarKind = this.txt_CarKind.Text;
                        model.NianXian = int.Parse(this.NianXian.Text);
                        model.LvA = double.Parse(this.X1.Text);
                        model.LvB = double.Parse(this.X2.Text);
                        model.YouXiaoQi = int.Parse(this.YouXiaoQi.Text);
                        setup.Update(model);
                        // The refresh clears the selection, so a second update needs another row
                        // click.
                        this.FillDataGrid();
                    }
                    catch
                    {
                        MessageBox.Show("修改错误，请检查输入的数据是否有误。\n数字只能是半角字符。", "提示");
                    }
                }
            }
        }

        private void bt_Delete_Click(object sender, EventArgs e)
        {
            if (this.CurrentID != 0)
            {
                Maticsoft.BLL.Base_Setup setup = new Maticsoft.BLL.Base_Setup();
                try
                {
                    // If the delete throws, the grid is not refreshed and CurrentID keeps its
                    // value.
                    setup.Delete(this.CurrentID);
                    this.FillDataGrid();
                }
                catch
                {
                    MessageBox.Show("删除错误。", "提示");
                }
            }
        }

        /// <summary>
        /// The page bar raises this event when the page changes. FillDataGrid then loads the page
        /// given by pageBar1.CurrentPage.
        /// </summary>
        private void pageBar1_ShowDataGridView()
        {
            this.FillDataGrid();
        }
    }
}
