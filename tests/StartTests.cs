/*
 * Logs in, registers and opens the main window through the program's real forms against an emptied
 * test database. Each test shows a form and fills its text boxes through reflection, then clicks
 * its buttons and checks the answer in the TiShi box or in the message boxes that Ui.Answering
 * collects. Update.xml and database tables are moved aside for some steps and put back in finally
 * blocks, so later steps and tests find them again.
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
    public class StartTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from empty tables.
        /// </summary>
        public StartTests()
        {
            Db.Reset();
        }

        /// <summary>
        /// Passwords made by Db.User equal the user name, so "zhang" with "zhang" is the right
        /// pair.
        /// </summary>
        private static string LogIn(LoginDialog dialog, string userName, string password)
        {
            Ui.Field<TextBox>(dialog, "UserName").Text = userName;
            Ui.Field<TextBox>(dialog, "Password").Text = password;
            Ui.Field<Button>(dialog, "Login").PerformClick();
            return Ui.Field<TextBox>(dialog, "TiShi").Text;
        }

        /// <summary>Runs action while Update.xml is away from the program's folder, and gives the dialog's answer.</summary>
        private static string WithoutUpdateFile(LoginDialog dialog, Action action)
        {
            string update = Path.Combine(Application.StartupPath, "Update.xml");
            // The file is renamed rather than deleted, so it can be restored unchanged.
            File.Move(update, update + ".away");
            try
            {
                action();
            }
            finally
            {
                // Restoring in finally keeps later logins from failing even when action throws.
                File.Move(update + ".away", update);
            }
            return Ui.Field<TextBox>(dialog, "TiShi").Text;
        }

        [Fact]
        public void LoginAnswersWhatTheServerSays()
        {
            Db.User("expired", "D1");
            // Yesterday's EndDate makes this account's paid period already over.
            DbHelper.Execute("update PingGuUsers set EndDate=@Past where UserName='expired'", new MySqlConnector.MySqlParameter("@Past", DateTime.Today.AddDays(-1)));
            Db.User("zhang", "D1");
            // A Versioning row makes the next login attempt ask about a new version. That first
            // attempt is answered No.
            DbHelper.Execute("insert into Versioning (Version) values ('9.5')");
            // News.Txt is read when the dialog is shown, so it can be deleted right after Show.
            string news = Path.Combine(Application.StartupPath, "News.Txt");
            File.WriteAllText(news, "今日通知");
            LoginDialog dialog = new LoginDialog();
            dialog.Show();
            File.Delete(news);
            Assert.Equal("今日通知", Ui.Field<TextBox>(dialog, "TiShi").Text);

            string answer = null;
            // A user name of only spaces counts as empty.
            Assert.Equal(new[] { "软件有新版本，是否马上升级？" }, Ui.Answering(() => answer = LogIn(dialog, "  ", ""), reply: DialogResult.No));
            Assert.Equal("用户名不能为空！", answer);
            // Without this, every later login would open the version question again.
            DbHelper.Execute("delete from Versioning");
            Assert.Equal("没有这个用户！", LogIn(dialog, "nobody", "x"));
            Assert.Equal("密码错误！", LogIn(dialog, "zhang", "wrong"));
            // The message goes on after this text, so only its start is compared.
            Assert.StartsWith("您的使用截止日期已到，请续费！", LogIn(dialog, "expired", "expired"));
            Assert.Equal("找不到升级文件Update.xml，请重新安装本软件！", WithoutUpdateFile(dialog, () => LogIn(dialog, "zhang", "zhang")));
            // isExit is set when Update.xml is missing.
            Assert.True(dialog.isExit);

            Ui.Field<CheckBox>(dialog, "Remember").Checked = true;
            Assert.Equal("登陆成功！", LogIn(dialog, "zhang", "zhang"));
            Assert.False(dialog.isExit);
            Assert.Equal("zhang", MainFrame.UserName);
            Assert.Equal("zhang", Properties.Settings.Default.UserName);
            // With Remember checked, the user name is saved as typed, but the saved password
            // differs from the plain password.
            Assert.NotEqual("zhang", Properties.Settings.Default.Password);

            LoginDialog again = new LoginDialog();
            again.Show();
            // A new dialog fills itself from the saved settings.
            Assert.True(Ui.Field<CheckBox>(again, "Remember").Checked);
            // The first login in this test is still counted, so logging in again with the
            // remembered values is refused.
            Assert.Equal("该用户已经登陆！", LogIn(again, Ui.Field<TextBox>(again, "UserName").Text, Ui.Field<TextBox>(again, "Password").Text));
            again.Close();
        }

        [Fact]
        public void TrialLoginNeedsATrialAccount()
        {
            LoginDialog dialog = new LoginDialog();
            dialog.Show();
            LinkLabel trial = Ui.Field<LinkLabel>(dialog, "bt_TiYan");
            List<string> messages = Ui.Answering(() => Ui.Invoke(dialog, "bt_TiYan_LinkClicked", trial, null));
            // The trailing spaces belong to the program's message.
            Assert.Equal(new[] { "暂时没有体验用户，请您注册后登录。     " }, messages);
            Assert.True(dialog.isExit);

            // userKind 0 makes this a trial account.
            Db.User("trial", "T", userKind: 0);
            Assert.Equal("找不到升级文件Update.xml，请重新安装本软件！", WithoutUpdateFile(dialog, () => Ui.Invoke(dialog, "bt_TiYan_LinkClicked", trial, null)));
            // With the users table renamed, the trial lookup fails, and the dialog reports a lost
            // connection.
            DbHelper.Execute("rename table PingGuUsers to PingGuUsersAway");
            try
            {
                Ui.Invoke(dialog, "bt_TiYan_LinkClicked", trial, null);
            }
            finally
            {
                DbHelper.Execute("rename table PingGuUsersAway to PingGuUsers");
            }
            Assert.Equal("数据库连接失败！", Ui.Field<TextBox>(dialog, "TiShi").Text);
            // Any message box this opens is answered Yes, and its text is dropped.
            Ui.Answering(() => Ui.Invoke(dialog, "bt_TiYan_LinkClicked", trial, null));
            Assert.Equal("登陆成功！", Ui.Field<TextBox>(dialog, "TiShi").Text);
            Assert.Equal("trial", MainFrame.UserName);
        }

        [Fact]
        public void RegisterMakesAnAccountWithoutPaidTime()
        {
            LoginDialog login = new LoginDialog();
            login.Show();
            LinkLabel link = Ui.Field<LinkLabel>(login, "Registe");
            // The registration form is modal, so Answering's handler fills it in. If Register
            // leaves it open, Cancel closes it, because the handler must close every window it
            // gets.
            Func<string, List<string>> open = name => Ui.Answering(() => Ui.Invoke(login, "Registe_LinkClicked", link, null), form =>
            {
                Ui.Field<TextBox>(form, "UserName").Text = name;
                Ui.Field<TextBox>(form, "Password").Text = "secret";
                Ui.Field<TextBox>(form, "Password2").Text = "secret";
                Ui.Field<TextBox>(form, "RealName").Text = "王五";
                Ui.Field<Button>(form, "Register").PerformClick();
                if (form.Visible)
                {
                    Ui.Field<Button>(form, "Cancel").PerformClick();
                }
            });

            Assert.Equal(new[] { "帐户注册成功！" }, open("wangwu"));
            Maticsoft.Model.PingGuUsers user = new PingGuUsers().GetModel("wangwu");
            // A new account gets UserKind 1, its user name as DepartmentMark and no EndDate.
            Assert.Equal(new object[] { "secret", "王五", 1, "wangwu", null }, new object[] { user.Password, user.RealName, user.UserKind, user.DepartmentMark, user.EndDate });
            Assert.Equal(new[] { "该用户名已被注册！" }, open("wangwu"));
            // The refused duplicate added no row.
            Assert.Equal(1L, DbHelper.GetSingle("select count(*) from PingGuUsers"));
            // With the right password, this account with a null EndDate gets "5" from Login.
            Assert.Equal("5", new PingGuUsers().Login("wangwu", "secret"));
        }

        [Fact]
        public void MainFrameOpensEveryScreenForTheUsersDepartment()
        {
            Db.User("li", "D2");
            DbHelper.Insert(new Maticsoft.Model.Consign { ConsignNumber = "W-1", DepartmentMark = "D2" });
            DbHelper.Insert(new Maticsoft.Model.Consign { ConsignNumber = "X-9", DepartmentMark = "D3" });
            DbHelper.Execute("update PingGuUsers set IsLogin=1");
            MainFrame frame = Ui.OpenMainFrame("li");
            Assert.Equal("D2", MainFrame.DepartmentMark);
            // Only the consign of the user's department D2 is listed.
            Assert.Equal(new object[] { "W-1" }, Ui.Field<ToolStripComboBox>(frame, "ConsignNumber").Items.Cast<object>());

            Ui.Menu(frame, "m_BaseSetup");
            // Screen needs exactly one control in panel1. Each menu item's screen replaces the one
            // before.
            Assert.IsType<BaseSetupDialog>(Ui.Screen(frame));
            Ui.Menu(frame, "m_EditJSZK");
            Assert.IsType<EditJSZKDialog>(Ui.Screen(frame));

            List<Form> opened = new List<Form>();
            // These menu items open modal windows, which are recorded and closed so that each call
            // returns.
            Action<Form> close = form => { opened.Add(form); form.Close(); };
            Ui.Answering(() => Ui.Menu(frame, "m_Report"), close);
            Ui.Answering(() => Ui.Menu(frame, "m_PrintConsign"), close);
            Ui.Answering(() => Ui.Menu(frame, "m_PrintJianDing"), close);
            Ui.Answering(() => Ui.Menu(frame, "m_PrintZhuangKuang"), close);
            Assert.IsType<ReportDialog>(opened[0]);
            Assert.Equal(new[] { "Consign", "JianDing", "ZhuangKuang" }, opened.Skip(1).Select(f => Ui.Field<string>(f, "m_PrintTableName")));
            // Each print window gets the consign that is selected in the frame's combo box.
            Assert.All(opened.Skip(1), f => Assert.Equal("W-1", Ui.Field<string>(f, "SelectedConsignNumber")));

            frame.Close();
            Assert.Equal(0, DbHelper.GetSingle("select IsLogin from PingGuUsers"));
        }
    }
}
