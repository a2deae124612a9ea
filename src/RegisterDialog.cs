/*
 * Collects a new account's name, password (typed twice) and real name, and checks them in order:
 * non-blank name, matching passwords, unused name. On success it adds one PingGuUsers row through
 * the business layer and closes. The first failing check shows a message and leaves the dialog
 * open.
 */
using System;
using System.Windows.Forms;

namespace PingGu
{
    /// <summary>
    /// Registers a new account, which opens its own office: its department mark is its user
    /// name. It gets no paid period, so logging in with it answers 续费 until one is set.
    /// </summary>
    public class RegisterDialog : System.Windows.Forms.Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox UserName;
        private TextBox Password;
        private TextBox Password2;
        private TextBox RealName;
        private Button Register;
        private Button Cancel;

        public RegisterDialog()
        {
            InitializeComponent();
        }

        private void Register_Click(object sender, EventArgs e)
        {
            // Only blankness is judged on the trimmed name; the lookup and the stored row below
            // use the text as typed.
            if (UserName.Text.Trim() == "")
            {
                MessageBox.Show("用户名不能为空！", "提示");
                return;
            }
            if (Password.Text != Password2.Text)
            {
                MessageBox.Show("两次输入的密码不一致！", "提示");
                return;
            }
            Maticsoft.BLL.PingGuUsers bll = new Maticsoft.BLL.PingGuUsers();
            // A non-null model for this name means it is taken, so no second row is added.
            if (bll.GetModel(UserName.Text) != null)
            {
                MessageBox.Show("该用户名已被注册！", "提示");
                return;
            }
            Maticsoft.Model.PingGuUsers model = new Maticsoft.Model.PingGuUsers();
            model.UserName = UserName.Text;
            model.Password = Password.Text;
            model.RealName = RealName.Text;
            model.UserKind = 1;
            model.DepartmentMark = UserName.Text;
            bll.Add(model);
            MessageBox.Show("帐户注册成功！", "提示");
            // Nothing is written unless Add ran; Cancel and the Esc key, wired through
            // CancelButton, close without writing.
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.UserName = new System.Windows.Forms.TextBox();
            this.Password = new System.Windows.Forms.TextBox();
            this.Password2 = new System.Windows.Forms.TextBox();
            this.RealName = new System.Windows.Forms.TextBox();
            this.Register = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 28);
            this.label1.Name = "label1";
            this.label1.Text = "用户名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 58);
            this.label2.Name = "label2";
            this.label2.Text = "密码：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 88);
            this.label3.Name = "label3";
            this.label3.Text = "确认密码：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 118);
            this.label4.Name = "label4";
            this.label4.Text = "真实姓名：";
            // 
            // UserName
            // 
            this.UserName.Location = new System.Drawing.Point(115, 25);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(150, 21);
            this.UserName.TabIndex = 1;
            // 
            // Password
            // 
            this.Password.Location = new System.Drawing.Point(115, 55);
            this.Password.Name = "Password";
            this.Password.PasswordChar = '*';
            this.Password.Size = new System.Drawing.Size(150, 21);
            this.Password.TabIndex = 2;
            // 
            // Password2
            // 
            this.Password2.Location = new System.Drawing.Point(115, 85);
            this.Password2.Name = "Password2";
            this.Password2.PasswordChar = '*';
            this.Password2.Size = new System.Drawing.Size(150, 21);
            this.Password2.TabIndex = 3;
            // 
            // RealName
            // 
            this.RealName.Location = new System.Drawing.Point(115, 115);
            this.RealName.Name = "RealName";
            this.RealName.Size = new System.Drawing.Size(150, 21);
            this.RealName.TabIndex = 4;
            // 
            // Register
            // 
            this.Register.Location = new System.Drawing.Point(75, 155);
            this.Register.Name = "Register";
            this.Register.Size = new System.Drawing.Size(75, 23);
            this.Register.TabIndex = 5;
            this.Register.Text = "注册";
            this.Register.UseVisualStyleBackColor = true;
            this.Register.Click += new System.EventHandler(this.Register_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(165, 155);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 6;
            this.Cancel.Text = "取消";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // RegisterDialog
            // 
            this.AcceptButton = this.Register;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(320, 200);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Register);
            this.Controls.Add(this.RealName);
            this.Controls.Add(this.Password2);
            this.Controls.Add(this.Password);
            this.Controls.Add(this.UserName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册新帐户";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
