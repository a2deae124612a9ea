/*
 * Shows a sign-in window that checks for a newer version, verifies credentials through the
 * PingGuUsers business object, and can remember them in per-user settings. A Login click reads the
 * Num attribute from Update.xml and compares it with the server version, offering to start
 * PingGuUpgrade.exe. It then checks connectivity through wininet and turns the string code
 * returned by Login into a message in TiShi. On code "1" it sets MainFrame.UserName, saves or
 * clears the remembered fields, clears isExit and closes. The bt_TiYan link runs the same sequence
 * using the first account whose UserKind is 0.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;

namespace PingGu
{
	/// <summary>
	/// Every handler reports its outcome by writing to TiShi instead of throwing, so the dialog
	/// stays open after any failed step.
	/// </summary>
	public class LoginDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button Login;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox UserName;
        private TextBox Password;
        private LinkLabel Registe;
        private PictureBox pictureBox1;
        /// <summary>
        /// Load ticks this from RememberLogin; at a successful login its state decides whether the
        /// name and protected password are saved or blanked.
        /// </summary>
        private CheckBox Remember;
        private LinkLabel bt_TiYan;
        private TextBox TiShi;
        /// <summary>
        /// Starts true, and only a reply of "1" from Login sets it false, so after the form closes
        /// it tells whether a login succeeded.
        /// </summary>
        public bool isExit = true;

        /// <summary>
        /// 需要判断网络是否连通在方法声明之前添加此语句
        /// </summary>
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(int Description, int ReservedValue);

		public LoginDialog()
		{
			InitializeComponent();
        }

        /// <summary>
        /// The remembered password is kept in the user settings encrypted for this user (DPAPI),
        /// never as plain text.
        /// </summary>
        private static string Protect(string password)
        {
            // The encrypted bytes are Base64-encoded so they fit in a string setting; CurrentUser
            // scope means only the same Windows account can decrypt them, and the null argument
            // adds no extra entropy.
            return Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(password), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
        }

        /// <summary>A value that can't be decrypted, such as one saved as plain text, gives an empty password.</summary>
        private static string Unprotect(string stored)
        {
            try
            {
                return System.Text.Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(Convert.FromBase64String(stored), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The order is update check, blank-name check, connectivity check, then server login; the
        /// upgrade prompt is only an offer and never stops the login.
        /// </summary>
        private void Login_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //升级程序
            if (!System.IO.File.Exists(Application.StartupPath + @"\Update.xml"))
            {
                TiShi.Text = "找不到升级文件Update.xml，请重新安装本软件！";
                Cursor.Current = Cursors.Default;
                return;
            }
            // Closing the XmlTextReader below also releases this stream.
            System.IO.FileStream fs = new System.IO.FileStream(Application.StartupPath + @"\Update.xml", System.IO.FileMode.Open);
            System.Xml.XmlTextReader xr = new System.Xml.XmlTextReader(fs);
            string VersionLocal = "0";
            // Stops at the first node named Version and takes its Num attribute; if there is none,
            // VersionLocal stays "0", so any numeric server version above 0 triggers the prompt.
            while (xr.Read())
            {
                if (xr.Name == "Version")
                {
                    VersionLocal = xr.GetAttribute("Num");
                    break;
                }
            }
            xr.Close();

            try
            {
                Maticsoft.BLL.Versioning bll = new Maticsoft.BLL.Versioning();
                Maticsoft.Model.Versioning model = bll.GetModel();
                // For example, a server version of 1.3 against a local 1.2 prompts, while equal
                // values do not. A value such as "1.2.3" or a missing attribute makes double.Parse
                // throw; the empty catch swallows it and the update offer is skipped.
                if (double.Parse(model.Version) > double.Parse(VersionLocal))
                {
                    if (MessageBox.Show("软件有新版本，是否马上升级？","升级提示",MessageBoxButtons.YesNo) == DialogResult.Yes)
                        Process.Start("PingGuUpgrade.exe");
                }
            }
            catch
            {
            }
            //升级程序结束

            TiShi.Text = "正在登陆，请等待...";
            string username = UserName.Text;
            string password = Password.Text;
            // A name of only spaces counts as empty; an empty password is still sent.
            if (username.Trim() == "")
            {
                TiShi.Text = "用户名不能为空！";
                return;
            }

            // This runs after the version lookup, so when offline that lookup fails first and is
            // swallowed silently.
            if (!InternetGetConnectedState(0, 0))
            {
                TiShi.Text = "连接服务器失败，请检查网络是否畅通！";
                return;
            }

            try
            {
                Maticsoft.BLL.PingGuUsers bll = new Maticsoft.BLL.PingGuUsers();
                string reStr = bll.Login(username, password);

                string text = "";
                // Any reply other than "1" to "6" leaves text empty, which blanks the status box.
                switch (reStr)
                {
                    case "1":
                        text = "登陆成功！";
                        this.isExit = false;
                        MainFrame.UserName = username;
                        if (Remember.Checked)
                        {
                            PingGu.Properties.Settings.Default.RememberLogin = true;
                            PingGu.Properties.Settings.Default.UserName = UserName.Text;
                            PingGu.Properties.Settings.Default.Password = Protect(Password.Text);
                        }
                        else
                        {
                            PingGu.Properties.Settings.Default.RememberLogin = false;
                            PingGu.Properties.Settings.Default.UserName = "";
                            PingGu.Properties.Settings.Default.Password = "";
                        }
                        // When Remember is unchecked, the cleared values are saved, so the next
                        // Load leaves the fields empty.
                        PingGu.Properties.Settings.Default.Save();
                        this.Close();
                        break;
                    case "2":
                        text = "没有这个用户！";
                        break;
                    case "3":
                        text = "密码错误！";
                        break;
                    case "4":
                        text = "该用户已经登陆！";
                        break;
                    case "5":
                        text = "您的使用截止日期已到，请续费！\n\n官网：www.vendor.example\n联系电话：000-00000000\n联系人：客服";
                        break;
                    case "6":
                        text = "已到管理员为您设置的使用期限，请与管理员联系。";
                        break;
                }

                TiShi.Text = text;
            }
            catch
            {
                // Covers any exception from creating the business object, from Login, or from
                // saving settings in the success branch.
                TiShi.Text = "数据库连接失败！";
            }

            Cursor.Current = Cursors.Default;
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        {
            // Resetting isExit here means a cancelled dialog reports no login, even after earlier
            // failed attempts.
            this.isExit = true;
            this.Close();
        }

        /// <summary>
        /// Lists the accounts of kind 0 in one message, one line per account, after the same
        /// connectivity check used by Login.
        /// </summary>
        private void CeShi_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (!InternetGetConnectedState(0, 0))
            {
                TiShi.Text = "连接服务器失败，请检查网络是否畅通！";
                return;
            }

            Maticsoft.BLL.PingGuUsers bll = new Maticsoft.BLL.PingGuUsers();
            List<Maticsoft.Model.PingGuUsers> list;
            try
            {
                list = bll.GetModelList("UserKind=0");
            }
            catch
            {
                TiShi.Text = "数据库连接失败！";
                Cursor.Current = Cursors.Default;
                return;
            }
            string strInfo = "";
            for (int i = 0; i < list.Count; i++)
            {
                strInfo += "用户名：" + list[i].UserName + "    密码：" + list[i].UserName + "\n";
            }

            // An empty list leaves strInfo empty, so a fixed text replaces the account lines.
            if (strInfo == "")
            {
                strInfo = "暂无体验帐户。";
            }
            MessageBox.Show("使用体验帐户可以体验系统的所有功能。\n" + strInfo,"提示");

            Cursor.Current = Cursors.Default;
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true; the base form always
			// runs its own cleanup.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Form Designer support.  
		/// Do not change the contents of this method.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// AcceptButton makes Enter trigger Login_Click. Load is wired to LoginDialog_Load. TiShi
        /// is a borderless, read-only, multi-line box used as the status area.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginDialog));
            this.Login = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.UserName = new System.Windows.Forms.TextBox();
            this.Password = new System.Windows.Forms.TextBox();
            this.Registe = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Remember = new System.Windows.Forms.CheckBox();
            this.bt_TiYan = new System.Windows.Forms.LinkLabel();
            this.TiShi = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Login
            // 
            this.Login.Location = new System.Drawing.Point(140, 242);
            this.Login.Name = "Login";
            this.Login.Size = new System.Drawing.Size(75, 23);
            this.Login.TabIndex = 4;
            this.Login.Text = "登陆";
            this.Login.UseVisualStyleBackColor = true;
            this.Login.Click += new System.EventHandler(this.Login_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(221, 242);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 5;
            this.Cancel.Text = "退出";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(103, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "用户名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(103, 183);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "密  码：";
            // 
            // UserName
            // 
            this.UserName.Location = new System.Drawing.Point(153, 153);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(131, 21);
            this.UserName.TabIndex = 1;
            // 
            // Password
            // 
            this.Password.Location = new System.Drawing.Point(153, 180);
            this.Password.Name = "Password";
            this.Password.PasswordChar = '*';
            this.Password.Size = new System.Drawing.Size(131, 21);
            this.Password.TabIndex = 2;
            // 
            // Registe
            // 
            this.Registe.AutoSize = true;
            this.Registe.Location = new System.Drawing.Point(290, 156);
            this.Registe.Name = "Registe";
            this.Registe.Size = new System.Drawing.Size(65, 12);
            this.Registe.TabIndex = 6;
            this.Registe.TabStop = true;
            this.Registe.Text = "注册新帐户";
            this.Registe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Registe_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, -1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(446, 125);
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.TabStop = false;
            // 
            // Remember
            // 
            this.Remember.AutoSize = true;
            this.Remember.Location = new System.Drawing.Point(153, 210);
            this.Remember.Name = "Remember";
            this.Remember.Size = new System.Drawing.Size(72, 16);
            this.Remember.TabIndex = 3;
            this.Remember.Text = "记住密码";
            this.Remember.UseVisualStyleBackColor = true;
            // 
            // bt_TiYan
            // 
            this.bt_TiYan.AutoSize = true;
            this.bt_TiYan.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_TiYan.LinkColor = System.Drawing.Color.Red;
            this.bt_TiYan.Location = new System.Drawing.Point(288, 180);
            this.bt_TiYan.Name = "bt_TiYan";
            this.bt_TiYan.Size = new System.Drawing.Size(89, 19);
            this.bt_TiYan.TabIndex = 35;
            this.bt_TiYan.TabStop = true;
            this.bt_TiYan.Text = "立即体验";
            this.bt_TiYan.VisitedLinkColor = System.Drawing.Color.Red;
            this.bt_TiYan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bt_TiYan_LinkClicked);
            // 
            // TiShi
            // 
            this.TiShi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TiShi.Location = new System.Drawing.Point(12, 281);
            this.TiShi.Multiline = true;
            this.TiShi.Name = "TiShi";
            this.TiShi.ReadOnly = true;
            this.TiShi.Size = new System.Drawing.Size(421, 43);
            this.TiShi.TabIndex = 36;
            // 
            // LoginDialog
            // 
            this.AcceptButton = this.Login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 327);
            this.Controls.Add(this.TiShi);
            this.Controls.Add(this.bt_TiYan);
            this.Controls.Add(this.Remember);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Registe);
            this.Controls.Add(this.Password);
            this.Controls.Add(this.UserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Login);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "二手车鉴定评估登录";
            this.Load += new System.EventHandler(this.LoginDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The registration dialog is modal, so this form waits until it closes; nothing from it is
        /// read back.
        /// </summary>
        private void Registe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!InternetGetConnectedState(0, 0))
            {
                TiShi.Text = "连接服务器失败，请检查网络是否畅通！";
                return;
            }

            RegisterDialog dialog = new RegisterDialog();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Restores remembered credentials first, then fills TiShi from News.Txt when that file
        /// exists.
        /// </summary>
        private void LoginDialog_Load(object sender, EventArgs e)
        {
            if (PingGu.Properties.Settings.Default.RememberLogin)
            {
                Remember.Checked = true;
                UserName.Text = PingGu.Properties.Settings.Default.UserName;
                // A stored value that cannot be decrypted comes back empty, leaving the password
                // box blank while the name is filled.
                Password.Text = Unprotect(PingGu.Properties.Settings.Default.Password);
            }

            //读取滚动消息显示
            if (System.IO.File.Exists(Application.StartupPath + @"\News.Txt"))
            {
                System.IO.FileStream fs = new System.IO.FileStream(Application.StartupPath + @"\News.Txt", System.IO.FileMode.OpenOrCreate);
                System.IO.StreamReader Sr = new System.IO.StreamReader(fs);
                string strContent = "";
                string strTemp = Sr.ReadLine();
                strContent = strTemp;
                // Lines are joined with no separator; for example, lines "ab" and "cd" give
                // "abcd". The final null read adds nothing, and an empty file leaves TiShi empty.
                while (strTemp != null)
                {
                    strTemp = Sr.ReadLine();
                    strContent += strTemp;
                }
                TiShi.Text = strContent;
                Sr.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// Shows the NewsContent of the record returned by GetModel; no handler here catches an
        /// exception from that call.
        /// </summary>
        private void bt_Message_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Maticsoft.BLL.News bll = new Maticsoft.BLL.News();
            Maticsoft.Model.News model = bll.GetModel();
            MessageBox.Show(model.NewsContent, "最新消息");

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the address through the shell, which hands it to the default handler for http
        /// links.
        /// </summary>
        private void bt_Url_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// Logs in as the first account of kind 0. When the query fails, it returns before any
        /// cursor or update work; when there are no such accounts, it only shows a notice.
        /// </summary>
        private void bt_TiYan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Maticsoft.BLL.PingGuUsers bll = new Maticsoft.BLL.PingGuUsers();
            List<Maticsoft.Model.PingGuUsers> list;
            try
            {
                list = bll.GetModelList("UserKind=0");
            }
            catch
            {
                TiShi.Text = "数据库连接失败！";
                return;
            }
            if (list.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                //升级程序
                if (!System.IO.File.Exists(Application.StartupPath + @"\Update.xml"))
                {
                    TiShi.Text = "找不到升级文件Update.xml，请重新安装本软件！";
                    Cursor.Current = Cursors.Default;
                    return;
                }
                System.IO.FileStream fs = new System.IO.FileStream(Application.StartupPath + @"\Update.xml", System.IO.FileMode.Open);
                System.Xml.XmlTextReader xr = new System.Xml.XmlTextReader(fs);
                string VersionLocal = "0";
                while (xr.Read())
                {
                    if (xr.Name == "Version")
                    {
                        VersionLocal = xr.GetAttribute("Num");
                        break;
                    }
                }
                xr.Close();

                try
                {
                    Maticsoft.BLL.Versioning versioningBll = new Maticsoft.BLL.Versioning();
                    Maticsoft.Model.Versioning model = versioningBll.GetModel();
                    if (double.Parse(model.Version) > double.Parse(VersionLocal))
                    {
                        if (MessageBox.Show("软件有新版本，是否马上升级？", "升级提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            Process.Start("PingGuUpgrade.exe");
                    }
                }
                catch(Exception ex)
                {

                    // A failed version check shows the full exception text, and the login still
                    // continues afterwards.
                    MessageBox.Show(ex.ToString());
                }
                //升级程序结束

                TiShi.Text = "正在登陆，请等待...";
                // Only list[0] is used; its UserName goes into both the name and the password
                // passed to Login.
                string username = list[0].UserName;
                string password = list[0].UserName;
                if (username.Trim() == "")
                {
                    TiShi.Text = "用户名不能为空！";
                    return;
                }

                if (!InternetGetConnectedState(0, 0))
                {
                    TiShi.Text = "连接服务器失败，请检查网络是否畅通！";
                    return;
                }

                try
                {
                    Maticsoft.BLL.PingGuUsers userBll = new Maticsoft.BLL.PingGuUsers();
                    string reStr = userBll.Login(username, password);

                    string text = "";
                    switch (reStr)
                    {
                        case "1":
                            text = "登陆成功！";
                            this.isExit = false;
                            MainFrame.UserName = username;
                            // With Remember ticked, this account's name and protected password are
                            // saved, so the next Load fills them in.
                            if (Remember.Checked)
                            {
                                PingGu.Properties.Settings.Default.RememberLogin = true;
                                PingGu.Properties.Settings.Default.UserName = username;
                                PingGu.Properties.Settings.Default.Password = Protect(password);
                            }
                            else
                            {
                                PingGu.Properties.Settings.Default.RememberLogin = false;
                                PingGu.Properties.Settings.Default.UserName = "";
                                PingGu.Properties.Settings.Default.Password = "";
                            }
                            PingGu.Properties.Settings.Default.Save();
                            this.Close();
                            break;
                        case "2":
                            text = "没有这个用户！";
                            break;
                        case "3":
                            text = "密码错误！";
                            break;
                        case "4":
                            text = "该用户已经登陆！";
                            break;
                        case "5":
                            text = "您的使用截止日期已到，请续费！\n\n官网：www.vendor.example\n联系电话：000-00000000\n联系人：客服";
                            break;
                        case "6":
                            text = "已到管理员为您设置的使用期限，请与管理员联系。";
                            break;
                    }

                    TiShi.Text = text;
                }
                catch
                {
                    TiShi.Text = "数据库连接失败！";
                }

                Cursor.Current = Cursors.Default;
            }
            else
            { 
                MessageBox.Show("暂时没有体验用户，请您注册后登录。     ", "提示");
            }
        }
        #endregion
    }
}
