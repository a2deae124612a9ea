/*
 * A pager bar of four buttons and a label showing the page, page count and record count. The owner
 * sets TotalRecord and PageSize and calls MakePager, which works out the page count and enables
 * the buttons. A click changes CurrentPage and raises ShowDataGridView, and the owner then reloads
 * the page. The label and buttons change only when MakePager runs again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PingGu
{
    /// <summary>
    /// The pager under a grid. CurrentPage starts at 0, which stands for the first page. The
    /// buttons change CurrentPage and raise ShowDataGridView, and the owner reloads that page.
    /// </summary>
    public class PageBar : UserControl
    {
        public delegate void ShowDataHandler();

        /// <summary>
        /// Raised after CurrentPage changes; with no subscriber nothing happens.
        /// </summary>
        public event ShowDataHandler ShowDataGridView;

        private Button bt_First;
        private Button bt_Up;
        private Button bt_Down;
        private Button bt_End;
        private Label lb_Info;

        /// <summary>
        /// 0 and 1 both mean the first page here, through Math.Max(CurrentPage, 1), as in
        /// Base_Setup.GetPageList.
        /// </summary>
        public int CurrentPage { get; set; }
        /// <summary>
        /// Must be above zero before MakePager, which divides by it.
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// Set by MakePager; 0 when there are no records.
        /// </summary>
        public int TotalPage { get; set; }
        public int TotalRecord { get; set; }

        public PageBar()
        {
            this.bt_First = new Button();
            this.bt_Up = new Button();
            this.bt_Down = new Button();
            this.bt_End = new Button();
            this.lb_Info = new Label();
            this.SuspendLayout();
            this.lb_Info.Location = new Point(0, 4);
            this.lb_Info.Name = "lb_Info";
            this.lb_Info.Size = new Size(220, 12);
            this.bt_First.Location = new Point(230, 0);
            this.bt_First.Name = "bt_First";
            this.bt_First.Size = new Size(60, 22);
            this.bt_First.Text = "首页";
            this.bt_First.Click += new EventHandler(this.bt_First_Click);
            this.bt_Up.Location = new Point(295, 0);
            this.bt_Up.Name = "bt_Up";
            this.bt_Up.Size = new Size(60, 22);
            this.bt_Up.Text = "上一页";
            this.bt_Up.Click += new EventHandler(this.bt_Up_Click);
            this.bt_Down.Location = new Point(360, 0);
            this.bt_Down.Name = "bt_Down";
            this.bt_Down.Size = new Size(60, 22);
            this.bt_Down.Text = "下一页";
            this.bt_Down.Click += new EventHandler(this.bt_Down_Click);
            this.bt_End.Location = new Point(425, 0);
            this.bt_End.Name = "bt_End";
            this.bt_End.Size = new Size(60, 22);
            this.bt_End.Text = "末页";
            this.bt_End.Click += new EventHandler(this.bt_End_Click);
            this.Controls.Add(this.lb_Info);
            this.Controls.Add(this.bt_First);
            this.Controls.Add(this.bt_Up);
            this.Controls.Add(this.bt_Down);
            this.Controls.Add(this.bt_End);
            this.Name = "PageBar";
            this.Size = new Size(522, 22);
            this.ResumeLayout(false);
        }

        /// <summary>Works out the page count from TotalRecord and PageSize, and which buttons can be used.</summary>
        public void MakePager()
        {
            // Rounds up: 45 records at 20 per page gives (45 + 19) / 20 = 3 pages.
            this.TotalPage = (this.TotalRecord + this.PageSize - 1) / this.PageSize;
            int page = Math.Max(this.CurrentPage, 1);
            this.lb_Info.Text = "第" + page + "页/共" + this.TotalPage + "页  共" + this.TotalRecord + "条记录";
            // First and previous are usable only after page 1.
            this.bt_First.Enabled = this.bt_Up.Enabled = page > 1;
            // With no records TotalPage is 0, so next and last are disabled as well.
            this.bt_Down.Enabled = this.bt_End.Enabled = page < this.TotalPage;
        }

        /// <summary>
        /// The page is not range-checked here; the buttons MakePager enables keep it between 1 and
        /// TotalPage.
        /// </summary>
        private void ShowPage(int page)
        {
            this.CurrentPage = page;
            if (this.ShowDataGridView != null)
            {
                this.ShowDataGridView();
            }
        }

        private void bt_First_Click(object sender, EventArgs e)
        {
            this.ShowPage(1);
        }

        private void bt_Up_Click(object sender, EventArgs e)
        {
            // Treats page 0 as page 1 before stepping back; the button is disabled on page 1, so
            // this gives at least 1.
            this.ShowPage(Math.Max(this.CurrentPage, 1) - 1);
        }

        private void bt_Down_Click(object sender, EventArgs e)
        {
            // From CurrentPage 0 this goes to page 2, the page after the first.
            this.ShowPage(Math.Max(this.CurrentPage, 1) + 1);
        }

        private void bt_End_Click(object sender, EventArgs e)
        {
            // TotalPage comes from the last MakePager call, so a change in TotalRecord counts only
            // after MakePager runs again.
            this.ShowPage(this.TotalPage);
        }
    }
}
