using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Maticsoft.BLL;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PingGu.Tests
{
    /// <summary>Drives the program's windows as a user would, and answers the modal windows they open.</summary>
    internal static class Ui
    {
        static Ui()
        {
            // The program reads Update.xml beside the running program, which here is the test host.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update.xml"), Path.Combine(Application.StartupPath, "Update.xml"), true);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Invoke(object owner, string method, params object[] arguments)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);
        }

        /// <summary>
        /// Runs action. Each message box that it opens is given reply and its text kept; any other
        /// modal window is handed to answer, which must close it. Returns the message texts in order.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer = null, DialogResult reply = DialogResult.Yes)
        {
            List<string> messages = new List<string>();
            HashSet<Form> handed = new HashSet<Form>();
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(form));
                        form.DialogResult = reply;
                    }
                    else if (handed.Add(form))
                    {
                        form.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                answer(form);
                            }
                            catch (Exception e)
                            {
                                failure = failure ?? e;
                                form.Close();
                            }
                        }));
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new InvalidOperationException("answering " + failure.Message, failure);
            }
            return messages;
        }

        /// <summary>MainFrame as the program opens it once the user has logged in.</summary>
        public static MainFrame OpenMainFrame(string userName)
        {
            MainFrame.UserName = userName;
            MainFrame frame = new MainFrame();
            frame.Show();
            Application.DoEvents();
            return frame;
        }

        public static void Menu(MainFrame frame, string item)
        {
            Field<ToolStripMenuItem>(frame, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>The screen that MainFrame shows.</summary>
        public static Control Screen(MainFrame frame)
        {
            return Field<Panel>(frame, "panel1").Controls.Cast<Control>().Single();
        }
    }

    /// <summary>The tests' own database: emptied before each test, filled with what it needs.</summary>
    internal static class Db
    {
        private static readonly string[] Tables = { "UseXingZhi", "CarKind", "CarColor", "Base_OilNumber", "PaiLiang", "Base_GongLv",
            "Base_PaiFang", "Base_QiNang", "Base_QvDong", "Base_BSQ", "Base_Setup", "PingGuUsers", "Versioning", "News", "Consign" };

        public static void Reset()
        {
            foreach (string table in Tables)
            {
                DbHelper.Execute("delete from " + table);
            }
        }

        /// <summary>An account whose paid period runs until next year.</summary>
        public static void User(string userName, string departmentMark, string realName = "", int userKind = 1)
        {
            DbHelper.Insert(new Maticsoft.Model.PingGuUsers
            {
                UserName = userName, Password = userName, RealName = realName, DepartmentMark = departmentMark,
                UserKind = userKind, EndDate = DateTime.Today.AddYears(1)
            });
        }
    }

    /// <summary>The PDFs that the CUPS-PDF printer writes to ~/PDF.</summary>
    internal static class Pdf
    {
        private static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");

        public static void Clear()
        {
            if (Directory.Exists(Folder))
            {
                foreach (string file in Directory.GetFiles(Folder))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>Waits for count print jobs, and gives each one's text in the order they were printed.</summary>
        public static List<string> Read(int count)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!Directory.Exists(Folder) || Directory.GetFiles(Folder, "*.pdf").Length < count)
            {
                if (clock.Elapsed.TotalSeconds > 60)
                {
                    throw new TimeoutException("printed " + (Directory.Exists(Folder) ? Directory.GetFiles(Folder, "*.pdf").Length : 0) + " of " + count);
                }
                Thread.Sleep(500);
            }
            Thread.Sleep(2000);
            return Directory.GetFiles(Folder, "*.pdf").OrderBy(f => int.Parse(Regex.Match(f, @"job_(\d+)").Groups[1].Value)).Select(Text).ToList();
        }

        private static string Text(string file)
        {
            Process process = Process.Start(new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return text;
        }
    }
}
