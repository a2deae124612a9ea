/*
 * A WinForms user control that lays borderless text boxes and combo boxes at fixed pixel positions
 * over a background picture, so the form is filled in directly on top of the image. When it loads,
 * some choice lists are fixed in code and the others come from business-layer lookup classes
 * through GetModelList(""); the assessor's name and today's date are also filled in. Three
 * two-item combos rewrite the date box beside them whenever their selection changes. The reset
 * button clears most fields after the user confirms, and the print button copies every field's
 * Text into a PrintJiShuBiao dialog, shows it modally, then disposes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Maticsoft.BLL;
using Maticsoft.Model;
namespace PingGu
{
	public class EditJSZKDialog : UserControl
	{
		/// <summary>
		/// Container checked in Dispose; InitializeComponent never assigns it, so it stays null and
		/// Dispose skips it.
		/// </summary>
		private global::System.ComponentModel.IContainer components = null;

		private Panel panel1;

		private Label label13;

		private PictureBox pictureBox1;

		private TextBox t_XingHao;

		private TextBox t_FDJNumber;

		private TextBox t_DengJiDate;

		private TextBox t_PinPai;

		private TextBox t_PaiZhao;

		private TextBox t_VIN;

		private TextBox t_KM;

		private Label label1;

		private MyComboBox t_Factory;

		private MyComboBox t_NianJian;

		private TextBox t_NianJianDate;

		private TextBox t_CCSDate;

		private MyComboBox t_CCS;

		private TextBox t_JQXDate;

		private MyComboBox t_JQX;

		private MyComboBox t_GZS;

		private TextBox t_OtherPingZheng;

		private TextBox t_Master;

		private TextBox t_Card;

		private MyComboBox t_Color;

		private TextBox t_OtherPeiZhi;

		private MyComboBox t_ShiGu;

		private TextBox t_SuiShangPosition;

		private TextBox t_Score;

		private TextBox t_Level;

		private TextBox t_Body;

		private TextBox t_FDJ;

		private TextBox t_Inside;

		private TextBox t_Bottom;

		private TextBox t_Role;

		private TextBox t_Reset;

		private TextBox t_ScoreBody;

		private TextBox t_ScoreFDJ;

		private TextBox t_ScoreInside;

		private TextBox t_ScoreBottom;

		private TextBox t_ScoreRole;

		private TextBox t_ScoreReset;

		private MyComboBox t_OilNumber;

		private MyComboBox t_GongLv;

		private MyComboBox t_QiNang;

		private MyComboBox t_QvDong;

		private MyComboBox t_PaiFang;

		private MyComboBox t_PaiLiang;

		private MyComboBox t_GangShu;

		private MyComboBox t_BSQ;

		private MyComboBox t_ABS;

		private Button bt_Print;

		private Button bt_Reset;

		private MyComboBox t_UseKind;

		private Label label2;

		private TextBox t_PingGuRen;

		private Label label3;

		private TextBox t_PingGuDate;

		protected override void Dispose(bool disposing)
		{
			// Managed children are released only on an explicit Dispose, not from a finalizer; the
			// base call then disposes the child controls.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds every control, sets its position and size, and wires the event handlers. Tab
		/// indices follow the printed form's reading order rather than the order of creation.
		/// Controls added earlier sit higher in the z-order, so the picture box, added next to
		/// last, stays behind every input. The combos share ValueMember "Value" and DisplayMember
		/// "Text", but the rest of this class reads only their Text.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::PingGu.EditJSZKDialog));
			this.panel1 = new Panel();
			this.label13 = new Label();
			this.pictureBox1 = new PictureBox();
			this.t_XingHao = new TextBox();
			this.t_FDJNumber = new TextBox();
			this.t_DengJiDate = new TextBox();
			this.t_PinPai = new TextBox();
			this.t_PaiZhao = new TextBox();
			this.t_VIN = new TextBox();
			this.t_KM = new TextBox();
			this.label1 = new Label();
			this.t_NianJianDate = new TextBox();
			this.t_CCSDate = new TextBox();
			this.t_JQXDate = new TextBox();
			this.t_OtherPingZheng = new TextBox();
			this.t_Master = new TextBox();
			this.t_Card = new TextBox();
			this.t_OtherPeiZhi = new TextBox();
			this.t_SuiShangPosition = new TextBox();
			this.t_Score = new TextBox();
			this.t_Level = new TextBox();
			this.t_Body = new TextBox();
			this.t_FDJ = new TextBox();
			this.t_Inside = new TextBox();
			this.t_Bottom = new TextBox();
			this.t_Role = new TextBox();
			this.t_Reset = new TextBox();
			this.t_ScoreBody = new TextBox();
			this.t_ScoreFDJ = new TextBox();
			this.t_ScoreInside = new TextBox();
			this.t_ScoreBottom = new TextBox();
			this.t_ScoreRole = new TextBox();
			this.t_ScoreReset = new TextBox();
			this.bt_Print = new Button();
			this.bt_Reset = new Button();
			this.label2 = new Label();
			this.t_PingGuRen = new TextBox();
			this.label3 = new Label();
			this.t_PingGuDate = new TextBox();
			this.t_UseKind = new MyComboBox();
			this.t_ABS = new MyComboBox();
			this.t_BSQ = new MyComboBox();
			this.t_GangShu = new MyComboBox();
			this.t_QvDong = new MyComboBox();
			this.t_PaiFang = new MyComboBox();
			this.t_PaiLiang = new MyComboBox();
			this.t_QiNang = new MyComboBox();
			this.t_GongLv = new MyComboBox();
			this.t_OilNumber = new MyComboBox();
			this.t_ShiGu = new MyComboBox();
			this.t_Color = new MyComboBox();
			this.t_GZS = new MyComboBox();
			this.t_JQX = new MyComboBox();
			this.t_CCS = new MyComboBox();
			this.t_NianJian = new MyComboBox();
			this.t_Factory = new MyComboBox();
			this.panel1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.panel1.BackColor = global::System.Drawing.SystemColors.ActiveCaption;
			this.panel1.Controls.Add(this.label13);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new global::System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new global::System.Drawing.Size(855, 23);
			this.panel1.TabIndex = 50;
			this.label13.AutoSize = true;
			this.label13.ForeColor = global::System.Drawing.Color.Black;
			this.label13.Location = new global::System.Drawing.Point(12, 6);
			this.label13.Name = "label13";
			this.label13.Size = new global::System.Drawing.Size(125, 12);
			this.label13.TabIndex = 49;
			this.label13.Text = "编辑二手车技术状况表";
			this.pictureBox1.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new global::System.Drawing.Point(14, 38);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new global::System.Drawing.Size(819, 678);
			this.pictureBox1.TabIndex = 51;
			this.pictureBox1.TabStop = false;
			this.t_XingHao.BorderStyle = BorderStyle.None;
			this.t_XingHao.Location = new global::System.Drawing.Point(187, 47);
			this.t_XingHao.Name = "t_XingHao";
			this.t_XingHao.Size = new global::System.Drawing.Size(237, 14);
			this.t_XingHao.TabIndex = 1;
			this.t_FDJNumber.BorderStyle = BorderStyle.None;
			this.t_FDJNumber.Location = new global::System.Drawing.Point(187, 77);
			this.t_FDJNumber.Name = "t_FDJNumber";
			this.t_FDJNumber.Size = new global::System.Drawing.Size(237, 14);
			this.t_FDJNumber.TabIndex = 3;
			this.t_DengJiDate.BorderStyle = BorderStyle.None;
			this.t_DengJiDate.Location = new global::System.Drawing.Point(187, 107);
			this.t_DengJiDate.Name = "t_DengJiDate";
			this.t_DengJiDate.Size = new global::System.Drawing.Size(237, 14);
			this.t_DengJiDate.TabIndex = 5;
			this.t_PinPai.BorderStyle = BorderStyle.None;
			this.t_PinPai.Location = new global::System.Drawing.Point(187, 137);
			this.t_PinPai.Name = "t_PinPai";
			this.t_PinPai.Size = new global::System.Drawing.Size(159, 14);
			this.t_PinPai.TabIndex = 7;
			this.t_PaiZhao.BorderStyle = BorderStyle.None;
			this.t_PaiZhao.Location = new global::System.Drawing.Point(542, 47);
			this.t_PaiZhao.Name = "t_PaiZhao";
			this.t_PaiZhao.Size = new global::System.Drawing.Size(285, 14);
			this.t_PaiZhao.TabIndex = 2;
			this.t_VIN.BorderStyle = BorderStyle.None;
			this.t_VIN.Location = new global::System.Drawing.Point(542, 77);
			this.t_VIN.Name = "t_VIN";
			this.t_VIN.Size = new global::System.Drawing.Size(285, 14);
			this.t_VIN.TabIndex = 4;
			this.t_KM.BorderStyle = BorderStyle.None;
			this.t_KM.Location = new global::System.Drawing.Point(542, 107);
			this.t_KM.Name = "t_KM";
			this.t_KM.Size = new global::System.Drawing.Size(236, 14);
			this.t_KM.TabIndex = 6;
			this.label1.AutoSize = true;
			this.label1.BackColor = global::System.Drawing.Color.White;
			this.label1.Location = new global::System.Drawing.Point(784, 106);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(41, 12);
			this.label1.TabIndex = 59;
			this.label1.Text = "万公里";
			this.t_NianJianDate.BorderStyle = BorderStyle.None;
			this.t_NianJianDate.Location = new global::System.Drawing.Point(265, 167);
			this.t_NianJianDate.Name = "t_NianJianDate";
			this.t_NianJianDate.Size = new global::System.Drawing.Size(159, 14);
			this.t_NianJianDate.TabIndex = 11;
			this.t_NianJianDate.Text = "有效期至年月";
			this.t_CCSDate.BorderStyle = BorderStyle.None;
			this.t_CCSDate.Location = new global::System.Drawing.Point(265, 197);
			this.t_CCSDate.Name = "t_CCSDate";
			this.t_CCSDate.Size = new global::System.Drawing.Size(159, 14);
			this.t_CCSDate.TabIndex = 14;
			this.t_CCSDate.Text = "有效期至年月";
			this.t_JQXDate.BorderStyle = BorderStyle.None;
			this.t_JQXDate.Location = new global::System.Drawing.Point(620, 197);
			this.t_JQXDate.Name = "t_JQXDate";
			this.t_JQXDate.Size = new global::System.Drawing.Size(207, 14);
			this.t_JQXDate.TabIndex = 16;
			this.t_JQXDate.Text = "有效期至年月";
			this.t_OtherPingZheng.BorderStyle = BorderStyle.None;
			this.t_OtherPingZheng.Location = new global::System.Drawing.Point(187, 260);
			this.t_OtherPingZheng.Name = "t_OtherPingZheng";
			this.t_OtherPingZheng.Size = new global::System.Drawing.Size(640, 14);
			this.t_OtherPingZheng.TabIndex = 18;
			this.t_OtherPingZheng.Text = "机动车号牌  机动车行驶证  机动车登记证书  第三者强制保险单  车主身份证明";
			this.t_Master.BorderStyle = BorderStyle.None;
			this.t_Master.Location = new global::System.Drawing.Point(187, 295);
			this.t_Master.Name = "t_Master";
			this.t_Master.Size = new global::System.Drawing.Size(237, 14);
			this.t_Master.TabIndex = 19;
			this.t_Card.BorderStyle = BorderStyle.None;
			this.t_Card.Location = new global::System.Drawing.Point(542, 295);
			this.t_Card.Name = "t_Card";
			this.t_Card.Size = new global::System.Drawing.Size(285, 14);
			this.t_Card.TabIndex = 20;
			this.t_OtherPeiZhi.BorderStyle = BorderStyle.None;
			this.t_OtherPeiZhi.Location = new global::System.Drawing.Point(187, 418);
			this.t_OtherPeiZhi.Name = "t_OtherPeiZhi";
			this.t_OtherPeiZhi.Size = new global::System.Drawing.Size(640, 14);
			this.t_OtherPeiZhi.TabIndex = 30;
			this.t_SuiShangPosition.BorderStyle = BorderStyle.None;
			this.t_SuiShangPosition.Location = new global::System.Drawing.Point(352, 450);
			this.t_SuiShangPosition.Name = "t_SuiShangPosition";
			this.t_SuiShangPosition.Size = new global::System.Drawing.Size(475, 14);
			this.t_SuiShangPosition.TabIndex = 32;
			this.t_Score.BorderStyle = BorderStyle.None;
			this.t_Score.Location = new global::System.Drawing.Point(187, 481);
			this.t_Score.Name = "t_Score";
			this.t_Score.Size = new global::System.Drawing.Size(155, 14);
			this.t_Score.TabIndex = 33;
			this.t_Level.BorderStyle = BorderStyle.None;
			this.t_Level.Location = new global::System.Drawing.Point(487, 482);
			this.t_Level.Name = "t_Level";
			this.t_Level.Size = new global::System.Drawing.Size(340, 14);
			this.t_Level.TabIndex = 34;
			this.t_Body.BorderStyle = BorderStyle.None;
			this.t_Body.Location = new global::System.Drawing.Point(352, 542);
			this.t_Body.Name = "t_Body";
			this.t_Body.Size = new global::System.Drawing.Size(475, 14);
			this.t_Body.TabIndex = 36;
			this.t_FDJ.BorderStyle = BorderStyle.None;
			this.t_FDJ.Location = new global::System.Drawing.Point(352, 572);
			this.t_FDJ.Name = "t_FDJ";
			this.t_FDJ.Size = new global::System.Drawing.Size(475, 14);
			this.t_FDJ.TabIndex = 38;
			this.t_Inside.BorderStyle = BorderStyle.None;
			this.t_Inside.Location = new global::System.Drawing.Point(352, 602);
			this.t_Inside.Name = "t_Inside";
			this.t_Inside.Size = new global::System.Drawing.Size(475, 14);
			this.t_Inside.TabIndex = 40;
			this.t_Bottom.BorderStyle = BorderStyle.None;
			this.t_Bottom.Location = new global::System.Drawing.Point(352, 692);
			this.t_Bottom.Name = "t_Bottom";
			this.t_Bottom.Size = new global::System.Drawing.Size(475, 14);
			this.t_Bottom.TabIndex = 46;
			this.t_Role.BorderStyle = BorderStyle.None;
			this.t_Role.Location = new global::System.Drawing.Point(352, 662);
			this.t_Role.Name = "t_Role";
			this.t_Role.Size = new global::System.Drawing.Size(475, 14);
			this.t_Role.TabIndex = 44;
			this.t_Reset.BorderStyle = BorderStyle.None;
			this.t_Reset.Location = new global::System.Drawing.Point(352, 632);
			this.t_Reset.Name = "t_Reset";
			this.t_Reset.Size = new global::System.Drawing.Size(475, 14);
			this.t_Reset.TabIndex = 42;
			this.t_ScoreBody.BorderStyle = BorderStyle.None;
			this.t_ScoreBody.Location = new global::System.Drawing.Point(187, 542);
			this.t_ScoreBody.Name = "t_ScoreBody";
			this.t_ScoreBody.Size = new global::System.Drawing.Size(155, 14);
			this.t_ScoreBody.TabIndex = 35;
			this.t_ScoreFDJ.BorderStyle = BorderStyle.None;
			this.t_ScoreFDJ.Location = new global::System.Drawing.Point(187, 572);
			this.t_ScoreFDJ.Name = "t_ScoreFDJ";
			this.t_ScoreFDJ.Size = new global::System.Drawing.Size(155, 14);
			this.t_ScoreFDJ.TabIndex = 37;
			this.t_ScoreInside.BorderStyle = BorderStyle.None;
			this.t_ScoreInside.Location = new global::System.Drawing.Point(187, 602);
			this.t_ScoreInside.Name = "t_ScoreInside";
			this.t_ScoreInside.Size = new global::System.Drawing.Size(155, 14);
			this.t_ScoreInside.TabIndex = 39;
			this.t_ScoreBottom.BorderStyle = BorderStyle.None;
			this.t_ScoreBottom.Location = new global::System.Drawing.Point(187, 692);
			this.t_ScoreBottom.Name = "t_ScoreBottom";
			this.t_ScoreBottom.Size = new global::System.Drawing.Size(155, 14);
			this.t_ScoreBottom.TabIndex = 45;
			this.t_ScoreRole.BorderStyle = BorderStyle.None;
			this.t_ScoreRole.Location = new global::System.Drawing.Point(187, 662);
			this.t_ScoreRole.Name = "t_ScoreRole";
			this.t_ScoreRole.Size = new global::System.Drawing.Size(155, 14);
			this.t_ScoreRole.TabIndex = 43;
			this.t_ScoreReset.BorderStyle = BorderStyle.None;
			this.t_ScoreReset.Location = new global::System.Drawing.Point(187, 632);
			this.t_ScoreReset.Name = "t_ScoreReset";
			this.t_ScoreReset.Size = new global::System.Drawing.Size(155, 14);
			this.t_ScoreReset.TabIndex = 41;
			this.bt_Print.Location = new global::System.Drawing.Point(669, 722);
			this.bt_Print.Name = "bt_Print";
			this.bt_Print.Size = new global::System.Drawing.Size(75, 23);
			this.bt_Print.TabIndex = 50;
			this.bt_Print.Text = "打印";
			this.bt_Print.UseVisualStyleBackColor = true;
			this.bt_Print.Click += new EventHandler(this.bt_Print_Click);
			this.bt_Reset.Location = new global::System.Drawing.Point(750, 722);
			this.bt_Reset.Name = "bt_Reset";
			this.bt_Reset.Size = new global::System.Drawing.Size(75, 23);
			this.bt_Reset.TabIndex = 51;
			this.bt_Reset.Text = "重填";
			this.bt_Reset.UseVisualStyleBackColor = true;
			this.bt_Reset.Click += new EventHandler(this.bt_Reset_Click);
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(18, 728);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(113, 12);
			this.label2.TabIndex = 60;
			this.label2.Text = "二手车鉴定评估师：";
			this.t_PingGuRen.Location = new global::System.Drawing.Point(137, 723);
			this.t_PingGuRen.Name = "t_PingGuRen";
			this.t_PingGuRen.Size = new global::System.Drawing.Size(122, 21);
			this.t_PingGuRen.TabIndex = 48;
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(281, 728);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(65, 12);
			this.label3.TabIndex = 62;
			this.label3.Text = "鉴定日期：";
			this.t_PingGuDate.Location = new global::System.Drawing.Point(352, 723);
			this.t_PingGuDate.Name = "t_PingGuDate";
			this.t_PingGuDate.Size = new global::System.Drawing.Size(131, 21);
			this.t_PingGuDate.TabIndex = 49;
			this.t_UseKind.DisplayMember = "Text";
			this.t_UseKind.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_UseKind.FlatStyle = FlatStyle.Flat;
			this.t_UseKind.FormattingEnabled = true;
			this.t_UseKind.Location = new global::System.Drawing.Point(187, 222);
			this.t_UseKind.MaxDropDownItems = 20;
			this.t_UseKind.Name = "t_UseKind";
			this.t_UseKind.Size = new global::System.Drawing.Size(640, 22);
			this.t_UseKind.TabIndex = 17;
			this.t_UseKind.ValueMember = "Value";
			this.t_ABS.DisplayMember = "Text";
			this.t_ABS.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_ABS.DropDownStyle = ComboBoxStyle.DropDownList;
			this.t_ABS.FlatStyle = FlatStyle.Flat;
			this.t_ABS.FormattingEnabled = true;
			this.t_ABS.Location = new global::System.Drawing.Point(542, 384);
			this.t_ABS.MaxDropDownItems = 20;
			this.t_ABS.Name = "t_ABS";
			this.t_ABS.Size = new global::System.Drawing.Size(283, 22);
			this.t_ABS.TabIndex = 29;
			this.t_ABS.ValueMember = "Value";
			this.t_BSQ.DisplayMember = "Text";
			this.t_BSQ.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_BSQ.FlatStyle = FlatStyle.Flat;
			this.t_BSQ.FormattingEnabled = true;
			this.t_BSQ.Location = new global::System.Drawing.Point(542, 352);
			this.t_BSQ.MaxDropDownItems = 20;
			this.t_BSQ.Name = "t_BSQ";
			this.t_BSQ.Size = new global::System.Drawing.Size(283, 22);
			this.t_BSQ.TabIndex = 26;
			this.t_BSQ.ValueMember = "Value";
			this.t_GangShu.DisplayMember = "Text";
			this.t_GangShu.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_GangShu.FlatStyle = FlatStyle.Flat;
			this.t_GangShu.FormattingEnabled = true;
			this.t_GangShu.Location = new global::System.Drawing.Point(542, 324);
			this.t_GangShu.MaxDropDownItems = 20;
			this.t_GangShu.Name = "t_GangShu";
			this.t_GangShu.Size = new global::System.Drawing.Size(283, 22);
			this.t_GangShu.TabIndex = 23;
			this.t_GangShu.ValueMember = "Value";
			this.t_QvDong.DisplayMember = "Text";
			this.t_QvDong.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_QvDong.FlatStyle = FlatStyle.Flat;
			this.t_QvDong.FormattingEnabled = true;
			this.t_QvDong.Location = new global::System.Drawing.Point(352, 384);
			this.t_QvDong.MaxDropDownItems = 20;
			this.t_QvDong.Name = "t_QvDong";
			this.t_QvDong.Size = new global::System.Drawing.Size(72, 22);
			this.t_QvDong.TabIndex = 28;
			this.t_QvDong.ValueMember = "Value";
			this.t_PaiFang.DisplayMember = "Text";
			this.t_PaiFang.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_PaiFang.FlatStyle = FlatStyle.Flat;
			this.t_PaiFang.FormattingEnabled = true;
			this.t_PaiFang.Location = new global::System.Drawing.Point(352, 352);
			this.t_PaiFang.MaxDropDownItems = 20;
			this.t_PaiFang.Name = "t_PaiFang";
			this.t_PaiFang.Size = new global::System.Drawing.Size(72, 22);
			this.t_PaiFang.TabIndex = 25;
			this.t_PaiFang.ValueMember = "Value";
			this.t_PaiLiang.DisplayMember = "Text";
			this.t_PaiLiang.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_PaiLiang.FlatStyle = FlatStyle.Flat;
			this.t_PaiLiang.FormattingEnabled = true;
			this.t_PaiLiang.Location = new global::System.Drawing.Point(352, 324);
			this.t_PaiLiang.MaxDropDownItems = 20;
			this.t_PaiLiang.Name = "t_PaiLiang";
			this.t_PaiLiang.Size = new global::System.Drawing.Size(72, 22);
			this.t_PaiLiang.TabIndex = 22;
			this.t_PaiLiang.ValueMember = "Value";
			this.t_QiNang.DisplayMember = "Text";
			this.t_QiNang.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_QiNang.FlatStyle = FlatStyle.Flat;
			this.t_QiNang.FormattingEnabled = true;
			this.t_QiNang.Location = new global::System.Drawing.Point(187, 384);
			this.t_QiNang.MaxDropDownItems = 20;
			this.t_QiNang.Name = "t_QiNang";
			this.t_QiNang.Size = new global::System.Drawing.Size(88, 22);
			this.t_QiNang.TabIndex = 27;
			this.t_QiNang.ValueMember = "Value";
			this.t_GongLv.DisplayMember = "Text";
			this.t_GongLv.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_GongLv.FlatStyle = FlatStyle.Flat;
			this.t_GongLv.FormattingEnabled = true;
			this.t_GongLv.Location = new global::System.Drawing.Point(187, 352);
			this.t_GongLv.MaxDropDownItems = 20;
			this.t_GongLv.Name = "t_GongLv";
			this.t_GongLv.Size = new global::System.Drawing.Size(88, 22);
			this.t_GongLv.TabIndex = 24;
			this.t_GongLv.ValueMember = "Value";
			this.t_OilNumber.DisplayMember = "Text";
			this.t_OilNumber.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_OilNumber.FlatStyle = FlatStyle.Flat;
			this.t_OilNumber.FormattingEnabled = true;
			this.t_OilNumber.Location = new global::System.Drawing.Point(187, 324);
			this.t_OilNumber.MaxDropDownItems = 20;
			this.t_OilNumber.Name = "t_OilNumber";
			this.t_OilNumber.Size = new global::System.Drawing.Size(88, 22);
			this.t_OilNumber.TabIndex = 21;
			this.t_OilNumber.ValueMember = "Value";
			this.t_ShiGu.DisplayMember = "Text";
			this.t_ShiGu.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_ShiGu.DropDownStyle = ComboBoxStyle.DropDownList;
			this.t_ShiGu.FlatStyle = FlatStyle.Flat;
			this.t_ShiGu.FormattingEnabled = true;
			this.t_ShiGu.Location = new global::System.Drawing.Point(85, 445);
			this.t_ShiGu.MaxDropDownItems = 20;
			this.t_ShiGu.Name = "t_ShiGu";
			this.t_ShiGu.Size = new global::System.Drawing.Size(93, 22);
			this.t_ShiGu.TabIndex = 31;
			this.t_ShiGu.ValueMember = "Value";
			this.t_Color.DisplayMember = "Text";
			this.t_Color.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_Color.FlatStyle = FlatStyle.Flat;
			this.t_Color.FormattingEnabled = true;
			this.t_Color.Location = new global::System.Drawing.Point(542, 133);
			this.t_Color.MaxDropDownItems = 20;
			this.t_Color.Name = "t_Color";
			this.t_Color.Size = new global::System.Drawing.Size(285, 22);
			this.t_Color.TabIndex = 9;
			this.t_Color.ValueMember = "Value";
			this.t_GZS.DisplayMember = "Text";
			this.t_GZS.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_GZS.DropDownStyle = ComboBoxStyle.DropDownList;
			this.t_GZS.FlatStyle = FlatStyle.Flat;
			this.t_GZS.FormattingEnabled = true;
			this.t_GZS.Location = new global::System.Drawing.Point(542, 162);
			this.t_GZS.MaxDropDownItems = 20;
			this.t_GZS.Name = "t_GZS";
			this.t_GZS.Size = new global::System.Drawing.Size(285, 22);
			this.t_GZS.TabIndex = 12;
			this.t_GZS.ValueMember = "Value";
			this.t_JQX.DisplayMember = "Text";
			this.t_JQX.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_JQX.DropDownStyle = ComboBoxStyle.DropDownList;
			this.t_JQX.FlatStyle = FlatStyle.Flat;
			this.t_JQX.FormattingEnabled = true;
			this.t_JQX.Location = new global::System.Drawing.Point(542, 192);
			this.t_JQX.MaxDropDownItems = 20;
			this.t_JQX.Name = "t_JQX";
			this.t_JQX.Size = new global::System.Drawing.Size(72, 22);
			this.t_JQX.TabIndex = 15;
			this.t_JQX.ValueMember = "Value";
			this.t_JQX.SelectedIndexChanged += new EventHandler(this.t_JQX_SelectedIndexChanged);
			this.t_CCS.DisplayMember = "Text";
			this.t_CCS.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_CCS.DropDownStyle = ComboBoxStyle.DropDownList;
			this.t_CCS.FlatStyle = FlatStyle.Flat;
			this.t_CCS.FormattingEnabled = true;
			this.t_CCS.Location = new global::System.Drawing.Point(187, 192);
			this.t_CCS.MaxDropDownItems = 20;
			this.t_CCS.Name = "t_CCS";
			this.t_CCS.Size = new global::System.Drawing.Size(72, 22);
			this.t_CCS.TabIndex = 13;
			this.t_CCS.ValueMember = "Value";
			this.t_CCS.SelectedIndexChanged += new EventHandler(this.t_CCS_SelectedIndexChanged);
			this.t_NianJian.DisplayMember = "Text";
			this.t_NianJian.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_NianJian.DropDownStyle = ComboBoxStyle.DropDownList;
			this.t_NianJian.FlatStyle = FlatStyle.Flat;
			this.t_NianJian.FormattingEnabled = true;
			this.t_NianJian.Location = new global::System.Drawing.Point(187, 162);
			this.t_NianJian.MaxDropDownItems = 20;
			this.t_NianJian.Name = "t_NianJian";
			this.t_NianJian.Size = new global::System.Drawing.Size(72, 22);
			this.t_NianJian.TabIndex = 10;
			this.t_NianJian.ValueMember = "Value";
			this.t_NianJian.SelectedIndexChanged += new EventHandler(this.t_NianJian_SelectedIndexChanged);
			this.t_Factory.DisplayMember = "Text";
			this.t_Factory.DrawMode = DrawMode.OwnerDrawVariable;
			this.t_Factory.DropDownStyle = ComboBoxStyle.DropDownList;
			this.t_Factory.FlatStyle = FlatStyle.Flat;
			this.t_Factory.FormattingEnabled = true;
			this.t_Factory.Location = new global::System.Drawing.Point(352, 132);
			this.t_Factory.MaxDropDownItems = 20;
			this.t_Factory.Name = "t_Factory";
			this.t_Factory.Size = new global::System.Drawing.Size(72, 22);
			this.t_Factory.TabIndex = 8;
			this.t_Factory.ValueMember = "Value";
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			base.Controls.Add(this.t_PingGuDate);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.t_PingGuRen);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.t_UseKind);
			base.Controls.Add(this.bt_Reset);
			base.Controls.Add(this.bt_Print);
			base.Controls.Add(this.t_ABS);
			base.Controls.Add(this.t_BSQ);
			base.Controls.Add(this.t_GangShu);
			base.Controls.Add(this.t_QvDong);
			base.Controls.Add(this.t_PaiFang);
			base.Controls.Add(this.t_PaiLiang);
			base.Controls.Add(this.t_QiNang);
			base.Controls.Add(this.t_GongLv);
			base.Controls.Add(this.t_OilNumber);
			base.Controls.Add(this.t_ScoreBottom);
			base.Controls.Add(this.t_ScoreRole);
			base.Controls.Add(this.t_ScoreReset);
			base.Controls.Add(this.t_ScoreInside);
			base.Controls.Add(this.t_ScoreFDJ);
			base.Controls.Add(this.t_ScoreBody);
			base.Controls.Add(this.t_Bottom);
			base.Controls.Add(this.t_Role);
			base.Controls.Add(this.t_Reset);
			base.Controls.Add(this.t_Inside);
			base.Controls.Add(this.t_FDJ);
			base.Controls.Add(this.t_Body);
			base.Controls.Add(this.t_Level);
			base.Controls.Add(this.t_Score);
			base.Controls.Add(this.t_SuiShangPosition);
			base.Controls.Add(this.t_ShiGu);
			base.Controls.Add(this.t_OtherPeiZhi);
			base.Controls.Add(this.t_Color);
			base.Controls.Add(this.t_Card);
			base.Controls.Add(this.t_Master);
			base.Controls.Add(this.t_OtherPingZheng);
			base.Controls.Add(this.t_GZS);
			base.Controls.Add(this.t_JQXDate);
			base.Controls.Add(this.t_JQX);
			base.Controls.Add(this.t_CCSDate);
			base.Controls.Add(this.t_CCS);
			base.Controls.Add(this.t_NianJianDate);
			base.Controls.Add(this.t_NianJian);
			base.Controls.Add(this.t_Factory);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.t_KM);
			base.Controls.Add(this.t_VIN);
			base.Controls.Add(this.t_PaiZhao);
			base.Controls.Add(this.t_PinPai);
			base.Controls.Add(this.t_DengJiDate);
			base.Controls.Add(this.t_FDJNumber);
			base.Controls.Add(this.t_XingHao);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.panel1);
			this.Margin = new Padding(3, 3, 3, 20);
			base.Name = "EditJSZKDialog";
			base.Size = new global::System.Drawing.Size(855, 798);
			base.Load += new EventHandler(this.EditJSZKDialog_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		/// <summary>
		/// Fill docking has to be set after InitializeComponent, which does not set Dock, so the
		/// control stretches to its host and AutoScroll supplies scrollbars when the host is
		/// smaller than 855x798.
		/// </summary>
		public EditJSZKDialog()
		{
			this.InitializeComponent();
			this.Dock = DockStyle.Fill;
		}
		/// <summary>
		/// Returning the current scroll position stops the AutoScroll view from jumping to
		/// whichever input gets focus.
		/// </summary>
		protected override global::System.Drawing.Point ScrollToControl(Control activeControl)
		{
			return this.AutoScrollPosition;
		}
		/// <summary>
		/// Fills every combo and sets its default selection. The handlers on t_NianJian, t_CCS and
		/// t_JQX are already attached, so the SelectedIndex assignments below also run those
		/// handlers.
		/// </summary>
		private void EditJSZKDialog_Load(object sender, EventArgs e)
		{
			// Each ListItem is built from a value string and a display string; only the display
			// text reaches the printout.
			this.t_Factory.Items.Add(new ListItem("1", "国产"));
			this.t_Factory.Items.Add(new ListItem("2", "进口"));
			this.t_Factory.SelectedIndex = 0;
			// Each lookup follows the same pattern: fetch every row with an empty filter, then add
			// one item per row built from its ID and display column.
			global::Maticsoft.BLL.CarColor carColor = new global::Maticsoft.BLL.CarColor();
			List<global::Maticsoft.Model.CarColor> colorList = carColor.GetModelList("");
			for (int i = 0; i < colorList.Count; i++)
			{
				this.t_Color.Items.Add(new ListItem(colorList[i].ID.ToString(), colorList[i].ColorName));
			}
			// Setting SelectedIndex to 0 on an empty list throws ArgumentOutOfRangeException, so a
			// lookup with no rows leaves the combo with no selection.
			if (colorList.Count > 0)
			{
				this.t_Color.SelectedIndex = 0;
			}
			// Selecting index 0 here moves the index from -1, fires
			// t_NianJian_SelectedIndexChanged and writes the designer's default date text into
			// t_NianJianDate again.
			this.t_NianJian.Items.Add(new ListItem("1", "有"));
			this.t_NianJian.Items.Add(new ListItem("2", "无"));
			this.t_NianJian.SelectedIndex = 0;
			this.t_GZS.Items.Add(new ListItem("1", "有"));
			this.t_GZS.Items.Add(new ListItem("2", "无"));
			this.t_GZS.SelectedIndex = 0;
			this.t_CCS.Items.Add(new ListItem("1", "有"));
			this.t_CCS.Items.Add(new ListItem("2", "无"));
			// Same effect as t_NianJian: the handler refills t_CCSDate with the default text.
			this.t_CCS.SelectedIndex = 0;
			this.t_JQX.Items.Add(new ListItem("1", "有"));
			this.t_JQX.Items.Add(new ListItem("2", "无"));
			// The handler refills t_JQXDate in the same way.
			this.t_JQX.SelectedIndex = 0;
			global::Maticsoft.BLL.UseXingZhi useXingZhi = new global::Maticsoft.BLL.UseXingZhi();
			List<global::Maticsoft.Model.UseXingZhi> useXingZhiList = useXingZhi.GetModelList("");
			for (int i = 0; i < useXingZhiList.Count; i++)
			{
				this.t_UseKind.Items.Add(new ListItem(useXingZhiList[i].ID.ToString(), useXingZhiList[i].XingZhiName));
			}
			if (useXingZhiList.Count > 0)
			{
				this.t_UseKind.SelectedIndex = 0;
			}
			global::Maticsoft.BLL.Base_OilNumber base_OilNumber = new global::Maticsoft.BLL.Base_OilNumber();
			List<global::Maticsoft.Model.Base_OilNumber> oilNumberList = base_OilNumber.GetModelList("");
			for (int i = 0; i < oilNumberList.Count; i++)
			{
				this.t_OilNumber.Items.Add(new ListItem(oilNumberList[i].ID.ToString(), oilNumberList[i].Oil));
			}
			if (oilNumberList.Count > 0)
			{
				this.t_OilNumber.SelectedIndex = 0;
			}
			global::Maticsoft.BLL.PaiLiang paiLiang = new global::Maticsoft.BLL.PaiLiang();
			List<global::Maticsoft.Model.PaiLiang> paiLiangList = paiLiang.GetModelList("");
			for (int i = 0; i < paiLiangList.Count; i++)
			{
				this.t_PaiLiang.Items.Add(new ListItem(paiLiangList[i].ID.ToString(), paiLiangList[i].PL));
			}
			if (paiLiangList.Count > 0)
			{
				this.t_PaiLiang.SelectedIndex = 0;
			}
			global::Maticsoft.BLL.Base_GongLv base_GongLv = new global::Maticsoft.BLL.Base_GongLv();
			List<global::Maticsoft.Model.Base_GongLv> gongLvList = base_GongLv.GetModelList("");
			for (int i = 0; i < gongLvList.Count; i++)
			{
				this.t_GongLv.Items.Add(new ListItem(gongLvList[i].ID.ToString(), gongLvList[i].GongLv));
			}
			if (gongLvList.Count > 0)
			{
				this.t_GongLv.SelectedIndex = 0;
			}
			global::Maticsoft.BLL.Base_PaiFang base_PaiFang = new global::Maticsoft.BLL.Base_PaiFang();
			List<global::Maticsoft.Model.Base_PaiFang> paiFangList = base_PaiFang.GetModelList("");
			for (int i = 0; i < paiFangList.Count; i++)
			{
				this.t_PaiFang.Items.Add(new ListItem(paiFangList[i].ID.ToString(), paiFangList[i].PaiFang));
			}
			if (paiFangList.Count > 0)
			{
				this.t_PaiFang.SelectedIndex = 0;
			}
			global::Maticsoft.BLL.Base_QiNang base_QiNang = new global::Maticsoft.BLL.Base_QiNang();
			List<global::Maticsoft.Model.Base_QiNang> qiNangList = base_QiNang.GetModelList("");
			for (int i = 0; i < qiNangList.Count; i++)
			{
				this.t_QiNang.Items.Add(new ListItem(qiNangList[i].ID.ToString(), qiNangList[i].QiNang));
			}
			if (qiNangList.Count > 0)
			{
				this.t_QiNang.SelectedIndex = 0;
			}
			global::Maticsoft.BLL.Base_QvDong base_QvDong = new global::Maticsoft.BLL.Base_QvDong();
			List<global::Maticsoft.Model.Base_QvDong> qvDongList = base_QvDong.GetModelList("");
			for (int i = 0; i < qvDongList.Count; i++)
			{
				this.t_QvDong.Items.Add(new ListItem(qvDongList[i].ID.ToString(), qvDongList[i].QvDong));
			}
			if (qvDongList.Count > 0)
			{
				this.t_QvDong.SelectedIndex = 0;
			}
			// Adds cylinder-count items from 1 to 12 inclusive, each using the number as both
			// value and text.
			for (int i = 1; i < 13; i++)
			{
				this.t_GangShu.Items.Add(new ListItem(i.ToString(), i.ToString()));
			}
			// Index 3 is the fourth item, so the default shown is "4".
			this.t_GangShu.SelectedIndex = 3;
			global::Maticsoft.BLL.Base_BSQ base_BSQ = new global::Maticsoft.BLL.Base_BSQ();
			List<global::Maticsoft.Model.Base_BSQ> bsqList = base_BSQ.GetModelList("");
			for (int i = 0; i < bsqList.Count; i++)
			{
				this.t_BSQ.Items.Add(new ListItem(bsqList[i].ID.ToString(), bsqList[i].BSQ));
			}
			if (bsqList.Count > 0)
			{
				this.t_BSQ.SelectedIndex = 0;
			}
			this.t_ABS.Items.Add(new ListItem("1", "有"));
			this.t_ABS.Items.Add(new ListItem("2", "无"));
			this.t_ABS.SelectedIndex = 0;
			this.t_ShiGu.Items.Add(new ListItem("1", "是"));
			this.t_ShiGu.Items.Add(new ListItem("2", "否"));
			// Index 1 selects the second of the two items, unlike the other fixed lists, which
			// default to the first.
			this.t_ShiGu.SelectedIndex = 1;
			global::Maticsoft.BLL.PingGuUsers pingGuUsers = new global::Maticsoft.BLL.PingGuUsers();
			// The assessor name is looked up from the user name that MainFrame holds in a static
			// member. The field stays editable.
			this.t_PingGuRen.Text = pingGuUsers.GetRealName(MainFrame.UserName);
			// Formats the current local date with a four-digit year and two-digit month and day,
			// joined by the literal characters in the pattern.
			this.t_PingGuDate.Text = DateTime.Now.ToString("yyyy年MM月dd日");
		}
		/// <summary>
		/// Clears fields only after a Yes answer. The combos with DropDownList style (t_Factory,
		/// t_NianJian, t_GZS, t_CCS, t_JQX, t_ABS, t_ShiGu) keep their selections, and the assessor
		/// and date fields keep their values.
		/// </summary>
		private void bt_Reset_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("确实要重填吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				this.t_XingHao.Text = "";
				this.t_PaiZhao.Text = "";
				this.t_FDJNumber.Text = "";
				this.t_VIN.Text = "";
				this.t_DengJiDate.Text = "";
				this.t_KM.Text = "";
				this.t_PinPai.Text = "";
				// On editable combos, clearing Text empties only the edit area; the loaded items
				// stay, so the user can still pick one.
				this.t_Color.Text = "";
				// These date boxes end up empty even when the matching combo still has its first
				// item selected, because no selection change happens to restore the default text.
				this.t_NianJianDate.Text = "";
				this.t_CCSDate.Text = "";
				this.t_JQXDate.Text = "";
				this.t_UseKind.Text = "";
				this.t_OtherPingZheng.Text = "";
				this.t_Master.Text = "";
				this.t_Card.Text = "";
				this.t_OilNumber.Text = "";
				this.t_PaiLiang.Text = "";
				this.t_GangShu.Text = "";
				this.t_GongLv.Text = "";
				this.t_PaiFang.Text = "";
				this.t_BSQ.Text = "";
				this.t_QiNang.Text = "";
				this.t_QvDong.Text = "";
				this.t_OtherPeiZhi.Text = "";
				this.t_SuiShangPosition.Text = "";
				this.t_Score.Text = "";
				this.t_Level.Text = "";
				this.t_ScoreBody.Text = "";
				this.t_Body.Text = "";
				this.t_ScoreFDJ.Text = "";
				this.t_FDJ.Text = "";
				this.t_ScoreInside.Text = "";
				this.t_Inside.Text = "";
				this.t_ScoreReset.Text = "";
				this.t_Reset.Text = "";
				this.t_ScoreRole.Text = "";
				this.t_Role.Text = "";
				this.t_ScoreBottom.Text = "";
				this.t_Bottom.Text = "";
			}
		}
		/// <summary>
		/// Takes a snapshot of the form at the moment of the click. Combos pass their displayed
		/// text, not their ListItem value, so a typed entry in an editable combo prints exactly as
		/// typed.
		/// </summary>
		private void bt_Print_Click(object sender, EventArgs e)
		{
			PrintJiShuBiao printJiShuBiao = new PrintJiShuBiao();
			printJiShuBiao.m_XingHao = this.t_XingHao.Text;
			printJiShuBiao.m_PaiZhao = this.t_PaiZhao.Text;
			printJiShuBiao.m_FDJNumber = this.t_FDJNumber.Text;
			printJiShuBiao.m_VIN = this.t_VIN.Text;
			printJiShuBiao.m_DengJiDate = this.t_DengJiDate.Text;
			printJiShuBiao.m_KM = this.t_KM.Text;
			printJiShuBiao.m_PinPai = this.t_PinPai.Text;
			printJiShuBiao.m_Factory = this.t_Factory.Text;
			printJiShuBiao.m_Color = this.t_Color.Text;
			printJiShuBiao.m_NianJian = this.t_NianJian.Text;
			printJiShuBiao.m_NianJianDate = this.t_NianJianDate.Text;
			printJiShuBiao.m_GZS = this.t_GZS.Text;
			printJiShuBiao.m_CCS = this.t_CCS.Text;
			printJiShuBiao.m_CCSDate = this.t_CCSDate.Text;
			printJiShuBiao.m_JQX = this.t_JQX.Text;
			printJiShuBiao.m_JQXDate = this.t_JQXDate.Text;
			printJiShuBiao.m_UseKind = this.t_UseKind.Text;
			printJiShuBiao.m_OtherPingZheng = this.t_OtherPingZheng.Text;
			printJiShuBiao.m_Master = this.t_Master.Text;
			printJiShuBiao.m_Card = this.t_Card.Text;
			printJiShuBiao.m_OilNumber = this.t_OilNumber.Text;
			printJiShuBiao.m_PaiLiang = this.t_PaiLiang.Text;
			printJiShuBiao.m_GangShu = this.t_GangShu.Text;
			printJiShuBiao.m_GongLv = this.t_GongLv.Text;
			printJiShuBiao.m_PaiFang = this.t_PaiFang.Text;
			printJiShuBiao.m_BSQ = this.t_BSQ.Text;
			printJiShuBiao.m_QiNang = this.t_QiNang.Text;
			printJiShuBiao.m_QvDong = this.t_QvDong.Text;
			printJiShuBiao.m_ABS = this.t_ABS.Text;
			printJiShuBiao.m_OtherPeiZhi = this.t_OtherPeiZhi.Text;
			printJiShuBiao.m_ShiGu = this.t_ShiGu.Text;
			printJiShuBiao.m_SuiShangPosition = this.t_SuiShangPosition.Text;
			printJiShuBiao.m_Score = this.t_Score.Text;
			printJiShuBiao.m_Level = this.t_Level.Text;
			printJiShuBiao.m_ScoreBody = this.t_ScoreBody.Text;
			printJiShuBiao.m_Body = this.t_Body.Text;
			printJiShuBiao.m_ScoreFDJ = this.t_ScoreFDJ.Text;
			printJiShuBiao.m_FDJ = this.t_FDJ.Text;
			printJiShuBiao.m_ScoreInside = this.t_ScoreInside.Text;
			printJiShuBiao.m_Inside = this.t_Inside.Text;
			printJiShuBiao.m_ScoreReset = this.t_ScoreReset.Text;
			printJiShuBiao.m_Reset = this.t_Reset.Text;
			printJiShuBiao.m_ScoreRole = this.t_ScoreRole.Text;
			printJiShuBiao.m_Role = this.t_Role.Text;
			printJiShuBiao.m_ScoreBottom = this.t_ScoreBottom.Text;
			printJiShuBiao.m_Bottom = this.t_Bottom.Text;
			printJiShuBiao.m_PingGuRen = this.t_PingGuRen.Text;
			printJiShuBiao.m_PingGuDate = this.t_PingGuDate.Text;
			// The modal call blocks until the print dialog closes. A form shown with ShowDialog is
			// not disposed when it closes, so the explicit Dispose releases it.
			printJiShuBiao.ShowDialog();
			printJiShuBiao.Dispose();
		}
		/// <summary>
		/// When the first item is selected, the date box gets its default prompt text back; any
		/// other selection empties it. A user's own date is overwritten whenever this selection
		/// changes.
		/// </summary>
		private void t_NianJian_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.t_NianJian.SelectedIndex == 0)
			{
				this.t_NianJianDate.Text = "有效期至年月";
				return;
			}
			this.t_NianJianDate.Text = "";
		}
		/// <summary>
		/// Same rule as t_NianJian_SelectedIndexChanged, applied to t_CCSDate.
		/// </summary>
		private void t_CCS_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.t_CCS.SelectedIndex == 0)
			{
				this.t_CCSDate.Text = "有效期至年月";
				return;
			}
			this.t_CCSDate.Text = "";
		}
		/// <summary>
		/// Same rule again, applied to t_JQXDate.
		/// </summary>
		private void t_JQX_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.t_JQX.SelectedIndex == 0)
			{
				this.t_JQXDate.Text = "有效期至年月";
				return;
			}
			this.t_JQXDate.Text = "";
		}
	}
}
