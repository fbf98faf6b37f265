/*
 * Presents a fixed-size tool window whose checkboxes and radio buttons edit the shared AI.Rule
 * settings directly. Each control's CheckedChanged handler writes its value into AI.Rule the
 * moment it changes, so there is no apply or cancel step. On load, and after either preset button
 * calls AI.Init_Rule, Set_ValueToControls copies AI.Rule back into the controls with every handler
 * detached, then reattaches them, so refreshing the display does not write back into the rule.
 * Each radio group maps a few fixed values, and a stored value outside those choices selects a
 * fallback button without changing AI.Rule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Mahjong.Solsarix;

namespace Mahjong
{
	/// <summary>
	/// Holds no rule state of its own: AI.Rule is both the source the controls display and the
	/// target every handler writes to.
	/// </summary>
	public class Rule : Form
	{
		/// <summary>
		/// Never assigned in InitializeComponent, so it stays null and the null check in Dispose
		/// skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created with Visible false, as is But_GeneralRule; its click handler loads preset 1 into
		/// AI.Rule.
		/// </summary>
		internal System.Windows.Forms.Button But_CompeRule;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.RadioButton RBut_30000;
		internal System.Windows.Forms.RadioButton RBut_25000;
		internal System.Windows.Forms.Button But_Close;
		/// <summary>
		/// Hidden by its designer settings, yet still kept in sync with AI.Rule.Allow_TochuRyukyoku
		/// by both its handler and Set_ValueToControls.
		/// </summary>
		internal System.Windows.Forms.CheckBox Chk_Allow_Tochuryukyoku;
		internal System.Windows.Forms.GroupBox GroupBox4;
		internal System.Windows.Forms.RadioButton RBut_Uma20000;
		internal System.Windows.Forms.RadioButton RBut_Uma12000;
		internal System.Windows.Forms.RadioButton RBut_Uma10000;
		internal System.Windows.Forms.RadioButton RBut_Uma0;
		internal System.Windows.Forms.CheckBox Chk_Allow_Sanrenkou;
		internal System.Windows.Forms.CheckBox Chk_Allow_Daisharin;
		internal System.Windows.Forms.CheckBox Chk_Allow_Shiisanputou;
		internal System.Windows.Forms.CheckBox Chk_Allow_Renhou;
		internal System.Windows.Forms.CheckBox Chk_Allow_NagasiMangan;
		internal System.Windows.Forms.Button But_GeneralRule;
		internal System.Windows.Forms.CheckBox Chk_Allow_KokusiAnkanChankan;
		internal System.Windows.Forms.GroupBox GroupBox3;
		internal System.Windows.Forms.CheckBox Chk_Allow_DoubleYakuman;
		internal System.Windows.Forms.CheckBox Chk_Allow_Ryansi;
		internal System.Windows.Forms.CheckBox Chk_Allow_Kanburi;
		internal System.Windows.Forms.CheckBox Chk_AllLas_ReachbouNagare;
		internal System.Windows.Forms.CheckBox Chk_Allow_HuritenReach;
		internal System.Windows.Forms.CheckBox Chk_Allow_TumoPinhu;
		internal System.Windows.Forms.CheckBox Chk_Allow_Atoduke;
		internal System.Windows.Forms.CheckBox Chk_Allow_Kuitan;
		internal System.Windows.Forms.RadioButton RBut_TonPuSen;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.RadioButton RBut_TonNanSen;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each control's default Checked value is assigned before its CheckedChanged handler is
		/// attached, so these defaults do not reach AI.Rule. Rule_Load later replaces them with the
		/// stored values. SuspendLayout on the form and the group boxes defers layout until the
		/// matching ResumeLayout calls at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.But_CompeRule = new System.Windows.Forms.Button();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.RBut_30000 = new System.Windows.Forms.RadioButton();
			this.RBut_25000 = new System.Windows.Forms.RadioButton();
			this.But_Close = new System.Windows.Forms.Button();
			this.Chk_Allow_Tochuryukyoku = new System.Windows.Forms.CheckBox();
			this.GroupBox4 = new System.Windows.Forms.GroupBox();
			this.RBut_Uma20000 = new System.Windows.Forms.RadioButton();
			this.RBut_Uma12000 = new System.Windows.Forms.RadioButton();
			this.RBut_Uma10000 = new System.Windows.Forms.RadioButton();
			this.RBut_Uma0 = new System.Windows.Forms.RadioButton();
			this.Chk_Allow_Sanrenkou = new System.Windows.Forms.CheckBox();
			this.Chk_Allow_Daisharin = new System.Windows.Forms.CheckBox();
			this.Chk_Allow_Shiisanputou = new System.Windows.Forms.CheckBox();
			this.Chk_Allow_Renhou = new System.Windows.Forms.CheckBox();
			this.Chk_Allow_NagasiMangan = new System.Windows.Forms.CheckBox();
			this.But_GeneralRule = new System.Windows.Forms.Button();
			this.Chk_Allow_KokusiAnkanChankan = new System.Windows.Forms.CheckBox();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.Chk_Allow_DoubleYakuman = new System.Windows.Forms.CheckBox();
			this.Chk_Allow_Ryansi = new System.Windows.Forms.CheckBox();
			this.Chk_Allow_Kanburi = new System.Windows.Forms.CheckBox();
			this.Chk_AllLas_ReachbouNagare = new System.Windows.Forms.CheckBox();
			this.Chk_Allow_HuritenReach = new System.Windows.Forms.CheckBox();
			this.Chk_Allow_TumoPinhu = new System.Windows.Forms.CheckBox();
			this.Chk_Allow_Atoduke = new System.Windows.Forms.CheckBox();
			this.Chk_Allow_Kuitan = new System.Windows.Forms.CheckBox();
			this.RBut_TonPuSen = new System.Windows.Forms.RadioButton();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.RBut_TonNanSen = new System.Windows.Forms.RadioButton();
			this.GroupBox1.SuspendLayout();
			this.GroupBox4.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.SuspendLayout();
			//
			// But_CompeRule
			//
			this.But_CompeRule.Location = new System.Drawing.Point(7, 262);
			this.But_CompeRule.Name = "But_CompeRule";
			this.But_CompeRule.Size = new System.Drawing.Size(139, 30);
			this.But_CompeRule.TabIndex = 25;
			this.But_CompeRule.Text = "競技ルール";
			this.But_CompeRule.UseVisualStyleBackColor = true;
			this.But_CompeRule.Visible = false;
			this.But_CompeRule.Click += new System.EventHandler(this.But_CompeRule_Click);
			//
			// GroupBox1
			//
			this.GroupBox1.Controls.Add(this.RBut_30000);
			this.GroupBox1.Controls.Add(this.RBut_25000);
			this.GroupBox1.Location = new System.Drawing.Point(7, 75);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(139, 62);
			this.GroupBox1.TabIndex = 21;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "配給点";
			//
			// RBut_30000
			//
			this.RBut_30000.AutoSize = true;
			this.RBut_30000.Location = new System.Drawing.Point(6, 40);
			this.RBut_30000.Name = "RBut_30000";
			this.RBut_30000.Size = new System.Drawing.Size(100, 16);
			this.RBut_30000.TabIndex = 1;
			this.RBut_30000.Text = "30000点スタート";
			this.RBut_30000.UseVisualStyleBackColor = true;
			this.RBut_30000.CheckedChanged += new System.EventHandler(this.RBut_30000_CheckedChanged);
			//
			// RBut_25000
			//
			this.RBut_25000.AutoSize = true;
			this.RBut_25000.Checked = true;
			this.RBut_25000.Location = new System.Drawing.Point(6, 18);
			this.RBut_25000.Name = "RBut_25000";
			this.RBut_25000.Size = new System.Drawing.Size(100, 16);
			this.RBut_25000.TabIndex = 0;
			this.RBut_25000.TabStop = true;
			this.RBut_25000.Text = "25000点スタート";
			this.RBut_25000.UseVisualStyleBackColor = true;
			this.RBut_25000.CheckedChanged += new System.EventHandler(this.RBut_25000_CheckedChanged);
			//
			// But_Close
			//
			this.But_Close.Location = new System.Drawing.Point(202, 341);
			this.But_Close.Name = "But_Close";
			this.But_Close.Size = new System.Drawing.Size(95, 30);
			this.But_Close.TabIndex = 26;
			this.But_Close.Text = "閉じる";
			this.But_Close.UseVisualStyleBackColor = true;
			this.But_Close.Click += new System.EventHandler(this.But_Close_Click);
			//
			// Chk_Allow_Tochuryukyoku
			//
			this.Chk_Allow_Tochuryukyoku.AutoSize = true;
			this.Chk_Allow_Tochuryukyoku.Checked = true;
			this.Chk_Allow_Tochuryukyoku.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_Allow_Tochuryukyoku.Location = new System.Drawing.Point(123, 107);
			this.Chk_Allow_Tochuryukyoku.Name = "Chk_Allow_Tochuryukyoku";
			this.Chk_Allow_Tochuryukyoku.Size = new System.Drawing.Size(72, 16);
			this.Chk_Allow_Tochuryukyoku.TabIndex = 28;
			this.Chk_Allow_Tochuryukyoku.Text = "途中流局";
			this.Chk_Allow_Tochuryukyoku.UseVisualStyleBackColor = true;
			this.Chk_Allow_Tochuryukyoku.Visible = false;
			this.Chk_Allow_Tochuryukyoku.CheckedChanged += new System.EventHandler(this.Chk_Allow_Tochuryukyoku_CheckedChanged);
			//
			// GroupBox4
			//
			this.GroupBox4.Controls.Add(this.RBut_Uma20000);
			this.GroupBox4.Controls.Add(this.RBut_Uma12000);
			this.GroupBox4.Controls.Add(this.RBut_Uma10000);
			this.GroupBox4.Controls.Add(this.RBut_Uma0);
			this.GroupBox4.Location = new System.Drawing.Point(7, 143);
			this.GroupBox4.Name = "GroupBox4";
			this.GroupBox4.Size = new System.Drawing.Size(139, 97);
			this.GroupBox4.TabIndex = 27;
			this.GroupBox4.TabStop = false;
			this.GroupBox4.Text = "ウマ";
			//
			// RBut_Uma20000
			//
			this.RBut_Uma20000.AutoSize = true;
			this.RBut_Uma20000.Location = new System.Drawing.Point(6, 72);
			this.RBut_Uma20000.Name = "RBut_Uma20000";
			this.RBut_Uma20000.Size = new System.Drawing.Size(89, 16);
			this.RBut_Uma20000.TabIndex = 3;
			this.RBut_Uma20000.Text = "20000, 10000";
			this.RBut_Uma20000.UseVisualStyleBackColor = true;
			this.RBut_Uma20000.CheckedChanged += new System.EventHandler(this.RBut_Uma20000_CheckedChanged);
			//
			// RBut_Uma12000
			//
			this.RBut_Uma12000.AutoSize = true;
			this.RBut_Uma12000.Location = new System.Drawing.Point(6, 54);
			this.RBut_Uma12000.Name = "RBut_Uma12000";
			this.RBut_Uma12000.Size = new System.Drawing.Size(83, 16);
			this.RBut_Uma12000.TabIndex = 2;
			this.RBut_Uma12000.Text = "12000, 4000";
			this.RBut_Uma12000.UseVisualStyleBackColor = true;
			this.RBut_Uma12000.CheckedChanged += new System.EventHandler(this.RBut_Uma12000_CheckedChanged);
			//
			// RBut_Uma10000
			//
			this.RBut_Uma10000.AutoSize = true;
			this.RBut_Uma10000.Checked = true;
			this.RBut_Uma10000.Location = new System.Drawing.Point(6, 36);
			this.RBut_Uma10000.Name = "RBut_Uma10000";
			this.RBut_Uma10000.Size = new System.Drawing.Size(83, 16);
			this.RBut_Uma10000.TabIndex = 1;
			this.RBut_Uma10000.TabStop = true;
			this.RBut_Uma10000.Text = "10000, 5000";
			this.RBut_Uma10000.UseVisualStyleBackColor = true;
			this.RBut_Uma10000.CheckedChanged += new System.EventHandler(this.RBut_Uma10000_CheckedChanged);
			//
			// RBut_Uma0
			//
			this.RBut_Uma0.AutoSize = true;
			this.RBut_Uma0.Location = new System.Drawing.Point(6, 18);
			this.RBut_Uma0.Name = "RBut_Uma0";
			this.RBut_Uma0.Size = new System.Drawing.Size(43, 16);
			this.RBut_Uma0.TabIndex = 0;
			this.RBut_Uma0.Text = "ナシ";
			this.RBut_Uma0.UseVisualStyleBackColor = true;
			this.RBut_Uma0.CheckedChanged += new System.EventHandler(this.RBut_Uma0_CheckedChanged);
			//
			// Chk_Allow_Sanrenkou
			//
			this.Chk_Allow_Sanrenkou.AutoSize = true;
			this.Chk_Allow_Sanrenkou.Checked = true;
			this.Chk_Allow_Sanrenkou.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_Allow_Sanrenkou.Location = new System.Drawing.Point(6, 283);
			this.Chk_Allow_Sanrenkou.Name = "Chk_Allow_Sanrenkou";
			this.Chk_Allow_Sanrenkou.Size = new System.Drawing.Size(60, 16);
			this.Chk_Allow_Sanrenkou.TabIndex = 27;
			this.Chk_Allow_Sanrenkou.Text = "三連刻";
			this.Chk_Allow_Sanrenkou.UseVisualStyleBackColor = true;
			this.Chk_Allow_Sanrenkou.CheckedChanged += new System.EventHandler(this.Chk_Allow_Sanrenkou_CheckedChanged);
			//
			// Chk_Allow_Daisharin
			//
			this.Chk_Allow_Daisharin.AutoSize = true;
			this.Chk_Allow_Daisharin.Checked = true;
			this.Chk_Allow_Daisharin.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_Allow_Daisharin.Location = new System.Drawing.Point(6, 261);
			this.Chk_Allow_Daisharin.Name = "Chk_Allow_Daisharin";
			this.Chk_Allow_Daisharin.Size = new System.Drawing.Size(60, 16);
			this.Chk_Allow_Daisharin.TabIndex = 26;
			this.Chk_Allow_Daisharin.Text = "大車輪";
			this.Chk_Allow_Daisharin.UseVisualStyleBackColor = true;
			this.Chk_Allow_Daisharin.CheckedChanged += new System.EventHandler(this.Chk_Allow_Daisharin_CheckedChanged);
			//
			// Chk_Allow_Shiisanputou
			//
			this.Chk_Allow_Shiisanputou.AutoSize = true;
			this.Chk_Allow_Shiisanputou.Checked = true;
			this.Chk_Allow_Shiisanputou.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_Allow_Shiisanputou.Location = new System.Drawing.Point(6, 239);
			this.Chk_Allow_Shiisanputou.Name = "Chk_Allow_Shiisanputou";
			this.Chk_Allow_Shiisanputou.Size = new System.Drawing.Size(72, 16);
			this.Chk_Allow_Shiisanputou.TabIndex = 25;
			this.Chk_Allow_Shiisanputou.Text = "十三不塔";
			this.Chk_Allow_Shiisanputou.UseVisualStyleBackColor = true;
			this.Chk_Allow_Shiisanputou.CheckedChanged += new System.EventHandler(this.Chk_Allow_Shiisanputou_CheckedChanged);
			//
			// Chk_Allow_Renhou
			//
			this.Chk_Allow_Renhou.AutoSize = true;
			this.Chk_Allow_Renhou.Checked = true;
			this.Chk_Allow_Renhou.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_Allow_Renhou.Location = new System.Drawing.Point(6, 217);
			this.Chk_Allow_Renhou.Name = "Chk_Allow_Renhou";
			this.Chk_Allow_Renhou.Size = new System.Drawing.Size(48, 16);
			this.Chk_Allow_Renhou.TabIndex = 24;
			this.Chk_Allow_Renhou.Text = "人和";
			this.Chk_Allow_Renhou.UseVisualStyleBackColor = true;
			this.Chk_Allow_Renhou.CheckedChanged += new System.EventHandler(this.Chk_Allow_Renhou_CheckedChanged);
			//
			// Chk_Allow_NagasiMangan
			//
			this.Chk_Allow_NagasiMangan.AutoSize = true;
			this.Chk_Allow_NagasiMangan.Checked = true;
			this.Chk_Allow_NagasiMangan.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_Allow_NagasiMangan.Location = new System.Drawing.Point(6, 195);
			this.Chk_Allow_NagasiMangan.Name = "Chk_Allow_NagasiMangan";
			this.Chk_Allow_NagasiMangan.Size = new System.Drawing.Size(69, 16);
			this.Chk_Allow_NagasiMangan.TabIndex = 23;
			this.Chk_Allow_NagasiMangan.Text = "流し満貫";
			this.Chk_Allow_NagasiMangan.UseVisualStyleBackColor = true;
			this.Chk_Allow_NagasiMangan.CheckedChanged += new System.EventHandler(this.Chk_Allow_NagasiMangan_CheckedChanged);
			//
			// But_GeneralRule
			//
			this.But_GeneralRule.Location = new System.Drawing.Point(7, 298);
			this.But_GeneralRule.Name = "But_GeneralRule";
			this.But_GeneralRule.Size = new System.Drawing.Size(139, 30);
			this.But_GeneralRule.TabIndex = 24;
			this.But_GeneralRule.Text = "一般ルール";
			this.But_GeneralRule.UseVisualStyleBackColor = true;
			this.But_GeneralRule.Visible = false;
			this.But_GeneralRule.Click += new System.EventHandler(this.But_GeneralRule_Click);
			//
			// Chk_Allow_KokusiAnkanChankan
			//
			this.Chk_Allow_KokusiAnkanChankan.AutoSize = true;
			this.Chk_Allow_KokusiAnkanChankan.Checked = true;
			this.Chk_Allow_KokusiAnkanChankan.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_Allow_KokusiAnkanChankan.Location = new System.Drawing.Point(6, 173);
			this.Chk_Allow_KokusiAnkanChankan.Name = "Chk_Allow_KokusiAnkanChankan";
			this.Chk_Allow_KokusiAnkanChankan.Size = new System.Drawing.Size(130, 16);
			this.Chk_Allow_KokusiAnkanChankan.TabIndex = 22;
			this.Chk_Allow_KokusiAnkanChankan.Text = "国士無双の暗槓槍槓";
			this.Chk_Allow_KokusiAnkanChankan.UseVisualStyleBackColor = true;
			this.Chk_Allow_KokusiAnkanChankan.CheckedChanged += new System.EventHandler(this.Chk_Allow_KokusiAnkanChankan_CheckedChanged);
			//
			// GroupBox3
			//
			this.GroupBox3.Controls.Add(this.Chk_Allow_Tochuryukyoku);
			this.GroupBox3.Controls.Add(this.Chk_Allow_Sanrenkou);
			this.GroupBox3.Controls.Add(this.Chk_Allow_Daisharin);
			this.GroupBox3.Controls.Add(this.Chk_Allow_Shiisanputou);
			this.GroupBox3.Controls.Add(this.Chk_Allow_Renhou);
			this.GroupBox3.Controls.Add(this.Chk_Allow_NagasiMangan);
			this.GroupBox3.Controls.Add(this.Chk_Allow_KokusiAnkanChankan);
			this.GroupBox3.Controls.Add(this.Chk_Allow_DoubleYakuman);
			this.GroupBox3.Controls.Add(this.Chk_Allow_Ryansi);
			this.GroupBox3.Controls.Add(this.Chk_Allow_Kanburi);
			this.GroupBox3.Controls.Add(this.Chk_AllLas_ReachbouNagare);
			this.GroupBox3.Controls.Add(this.Chk_Allow_HuritenReach);
			this.GroupBox3.Controls.Add(this.Chk_Allow_TumoPinhu);
			this.GroupBox3.Controls.Add(this.Chk_Allow_Atoduke);
			this.GroupBox3.Controls.Add(this.Chk_Allow_Kuitan);
			this.GroupBox3.Location = new System.Drawing.Point(152, 8);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(145, 327);
			this.GroupBox3.TabIndex = 23;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "詳細";
			//
			// Chk_Allow_DoubleYakuman
			//
			this.Chk_Allow_DoubleYakuman.AutoSize = true;
			this.Chk_Allow_DoubleYakuman.Location = new System.Drawing.Point(6, 305);
			this.Chk_Allow_DoubleYakuman.Name = "Chk_Allow_DoubleYakuman";
			this.Chk_Allow_DoubleYakuman.Size = new System.Drawing.Size(76, 16);
			this.Chk_Allow_DoubleYakuman.TabIndex = 21;
			this.Chk_Allow_DoubleYakuman.Text = "ダブル役満";
			this.Chk_Allow_DoubleYakuman.UseVisualStyleBackColor = true;
			this.Chk_Allow_DoubleYakuman.CheckedChanged += new System.EventHandler(this.Chk_Allow_DoubleYakuman_CheckedChanged);
			//
			// Chk_Allow_Ryansi
			//
			this.Chk_Allow_Ryansi.AutoSize = true;
			this.Chk_Allow_Ryansi.Location = new System.Drawing.Point(6, 107);
			this.Chk_Allow_Ryansi.Name = "Chk_Allow_Ryansi";
			this.Chk_Allow_Ryansi.Size = new System.Drawing.Size(68, 16);
			this.Chk_Allow_Ryansi.TabIndex = 20;
			this.Chk_Allow_Ryansi.Text = "二飜縛り";
			this.Chk_Allow_Ryansi.UseVisualStyleBackColor = true;
			this.Chk_Allow_Ryansi.CheckedChanged += new System.EventHandler(this.Chk_Allow_Ryansi_CheckedChanged);
			//
			// Chk_Allow_Kanburi
			//
			this.Chk_Allow_Kanburi.AutoSize = true;
			this.Chk_Allow_Kanburi.Checked = true;
			this.Chk_Allow_Kanburi.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_Allow_Kanburi.Location = new System.Drawing.Point(6, 129);
			this.Chk_Allow_Kanburi.Name = "Chk_Allow_Kanburi";
			this.Chk_Allow_Kanburi.Size = new System.Drawing.Size(52, 16);
			this.Chk_Allow_Kanburi.TabIndex = 19;
			this.Chk_Allow_Kanburi.Text = "槓ブリ";
			this.Chk_Allow_Kanburi.UseVisualStyleBackColor = true;
			this.Chk_Allow_Kanburi.CheckedChanged += new System.EventHandler(this.Chk_Allow_Kanburi_CheckedChanged);
			//
			// Chk_AllLas_ReachbouNagare
			//
			this.Chk_AllLas_ReachbouNagare.AutoSize = true;
			this.Chk_AllLas_ReachbouNagare.Location = new System.Drawing.Point(6, 151);
			this.Chk_AllLas_ReachbouNagare.Name = "Chk_AllLas_ReachbouNagare";
			this.Chk_AllLas_ReachbouNagare.Size = new System.Drawing.Size(132, 16);
			this.Chk_AllLas_ReachbouNagare.TabIndex = 18;
			this.Chk_AllLas_ReachbouNagare.Text = "終局時のリーチ棒供託";
			this.Chk_AllLas_ReachbouNagare.UseVisualStyleBackColor = true;
			this.Chk_AllLas_ReachbouNagare.CheckedChanged += new System.EventHandler(this.Chk_AllLas_ReachbouNagare_CheckedChanged);
			//
			// Chk_Allow_HuritenReach
			//
			this.Chk_Allow_HuritenReach.AutoSize = true;
			this.Chk_Allow_HuritenReach.Checked = true;
			this.Chk_Allow_HuritenReach.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_Allow_HuritenReach.Location = new System.Drawing.Point(6, 84);
			this.Chk_Allow_HuritenReach.Name = "Chk_Allow_HuritenReach";
			this.Chk_Allow_HuritenReach.Size = new System.Drawing.Size(83, 16);
			this.Chk_Allow_HuritenReach.TabIndex = 17;
			this.Chk_Allow_HuritenReach.Text = "フリテンリーチ";
			this.Chk_Allow_HuritenReach.UseVisualStyleBackColor = true;
			this.Chk_Allow_HuritenReach.CheckedChanged += new System.EventHandler(this.Chk_Allow_HuritenReach_CheckedChanged);
			//
			// Chk_Allow_TumoPinhu
			//
			this.Chk_Allow_TumoPinhu.AutoSize = true;
			this.Chk_Allow_TumoPinhu.Checked = true;
			this.Chk_Allow_TumoPinhu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_Allow_TumoPinhu.Location = new System.Drawing.Point(6, 62);
			this.Chk_Allow_TumoPinhu.Name = "Chk_Allow_TumoPinhu";
			this.Chk_Allow_TumoPinhu.Size = new System.Drawing.Size(66, 16);
			this.Chk_Allow_TumoPinhu.TabIndex = 16;
			this.Chk_Allow_TumoPinhu.Text = "ツモ平和";
			this.Chk_Allow_TumoPinhu.UseVisualStyleBackColor = true;
			this.Chk_Allow_TumoPinhu.CheckedChanged += new System.EventHandler(this.Chk_Allow_TumoPinhu_CheckedChanged);
			//
			// Chk_Allow_Atoduke
			//
			this.Chk_Allow_Atoduke.AutoSize = true;
			this.Chk_Allow_Atoduke.Checked = true;
			this.Chk_Allow_Atoduke.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_Allow_Atoduke.Location = new System.Drawing.Point(6, 40);
			this.Chk_Allow_Atoduke.Name = "Chk_Allow_Atoduke";
			this.Chk_Allow_Atoduke.Size = new System.Drawing.Size(58, 16);
			this.Chk_Allow_Atoduke.TabIndex = 15;
			this.Chk_Allow_Atoduke.Text = "後付け";
			this.Chk_Allow_Atoduke.UseVisualStyleBackColor = true;
			this.Chk_Allow_Atoduke.CheckedChanged += new System.EventHandler(this.Chk_Allow_Atoduke_CheckedChanged);
			//
			// Chk_Allow_Kuitan
			//
			this.Chk_Allow_Kuitan.AutoSize = true;
			this.Chk_Allow_Kuitan.Checked = true;
			this.Chk_Allow_Kuitan.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_Allow_Kuitan.Location = new System.Drawing.Point(6, 18);
			this.Chk_Allow_Kuitan.Name = "Chk_Allow_Kuitan";
			this.Chk_Allow_Kuitan.Size = new System.Drawing.Size(63, 16);
			this.Chk_Allow_Kuitan.TabIndex = 14;
			this.Chk_Allow_Kuitan.Text = "喰いタン";
			this.Chk_Allow_Kuitan.UseVisualStyleBackColor = true;
			this.Chk_Allow_Kuitan.CheckedChanged += new System.EventHandler(this.Chk_Allow_Kuitan_CheckedChanged);
			//
			// RBut_TonPuSen
			//
			this.RBut_TonPuSen.AutoSize = true;
			this.RBut_TonPuSen.Location = new System.Drawing.Point(7, 38);
			this.RBut_TonPuSen.Name = "RBut_TonPuSen";
			this.RBut_TonPuSen.Size = new System.Drawing.Size(59, 16);
			this.RBut_TonPuSen.TabIndex = 1;
			this.RBut_TonPuSen.Text = "東風戦";
			this.RBut_TonPuSen.UseVisualStyleBackColor = true;
			this.RBut_TonPuSen.CheckedChanged += new System.EventHandler(this.RBut_TonPuSen_CheckedChanged);
			//
			// GroupBox2
			//
			this.GroupBox2.Controls.Add(this.RBut_TonPuSen);
			this.GroupBox2.Controls.Add(this.RBut_TonNanSen);
			this.GroupBox2.Location = new System.Drawing.Point(7, 8);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(139, 60);
			this.GroupBox2.TabIndex = 22;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "荘スタイル";
			//
			// RBut_TonNanSen
			//
			this.RBut_TonNanSen.AutoSize = true;
			this.RBut_TonNanSen.Checked = true;
			this.RBut_TonNanSen.Location = new System.Drawing.Point(7, 16);
			this.RBut_TonNanSen.Name = "RBut_TonNanSen";
			this.RBut_TonNanSen.Size = new System.Drawing.Size(59, 16);
			this.RBut_TonNanSen.TabIndex = 0;
			this.RBut_TonNanSen.TabStop = true;
			this.RBut_TonNanSen.Text = "東南戦";
			this.RBut_TonNanSen.UseVisualStyleBackColor = true;
			this.RBut_TonNanSen.CheckedChanged += new System.EventHandler(this.RBut_TonNanSen_CheckedChanged);
			//
			// Rule
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(304, 377);
			this.Controls.Add(this.But_CompeRule);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.But_Close);
			this.Controls.Add(this.GroupBox4);
			this.Controls.Add(this.But_GeneralRule);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.GroupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Rule";
			this.Text = "ルール設定";
			this.Load += new System.EventHandler(this.Rule_Load);
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.GroupBox4.ResumeLayout(false);
			this.GroupBox4.PerformLayout();
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.ResumeLayout(false);
		}

		public Rule()
		{
			// Only builds the controls; the values from AI.Rule are loaded on the Load event, not
			// here.
			InitializeComponent();
		}
		//フォームがロードされるときの処理
		private void Rule_Load(Object sender, System.EventArgs e)
		{
			// Overwrites the designer defaults with the current AI.Rule, so the dialog opens
			// showing the live settings.
			Set_ValueToControls();
		}

		//閉じるときの処理
		private void But_Close_Click(Object sender, System.EventArgs e)
		{
			// No save step is needed, because each handler has already written its change into
			// AI.Rule.
			this.Close();
		}

		private void But_CompeRule_Click(Object sender, System.EventArgs e)
		{
			// Resets AI.Rule from preset 1 first, then refreshes the controls, so the display
			// matches the new preset without the handlers firing.
			AI.Init_Rule(1);
			Set_ValueToControls();

			// Set after the refresh; the general preset path through But_GeneralRule_Click does
			// not touch PointEnabled.
			AI.Rule.PointEnabled = true;
		}

		private void But_GeneralRule_Click(Object sender, System.EventArgs e)
		{
			// Same order as the competition preset: reset AI.Rule with preset 0, then redisplay
			// it.
			AI.Init_Rule(0);
			Set_ValueToControls();
		}

		private void RBut_TonNanSen_CheckedChanged(Object sender, System.EventArgs e)
		{
			// Writes without checking Checked, so it also runs when this button is cleared; the
			// final ChanStyle relies on the newly checked button's handler running after the
			// cleared one's.
			AI.Rule.ChanStyle = AI.CHANSTYLEENUM.TonNan;
		}

		private void RBut_TonPuSen_CheckedChanged(Object sender, System.EventArgs e)
		{
			AI.Rule.ChanStyle = AI.CHANSTYLEENUM.TonPu;
		}

		private void RBut_25000_CheckedChanged(Object sender, System.EventArgs e)
		{
			if (RBut_TonPuSen.Checked) {
				AI.Rule.ChanStyle = AI.CHANSTYLEENUM.TonPu;
			} else {
				AI.Rule.ChanStyle = AI.CHANSTYLEENUM.TonNan;
			}
		}

		private void RBut_30000_CheckedChanged(Object sender, EventArgs e)
		{
			// One handler covers both choices because RadioButton raises CheckedChanged on the
			// button being cleared as well. Selecting 25000 clears RBut_30000, and this branch
			// then stores 25000.
			if (RBut_30000.Checked) {
				AI.Rule.InitialPoint = 30000;
			} else {
				AI.Rule.InitialPoint = 25000;
			}
		}

		private void RBut_Uma0_CheckedChanged(Object sender, EventArgs e)
		{
			// Like the ChanStyle handlers, the four Uma handlers write without checking Checked.
			// The stored pair therefore relies on the newly checked button's handler running last.
			AI.Rule.Uma0 = 0;
			AI.Rule.Uma1 = 0;
		}

		private void RBut_Uma10000_CheckedChanged(Object sender, EventArgs e)
		{
			// Uma0 and Uma1 are always set together, matching the two numbers in each button's
			// label; here 10000 and 5000.
			AI.Rule.Uma0 = 10000;
			AI.Rule.Uma1 = 5000;
		}

		private void RBut_Uma12000_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Uma0 = 12000;
			AI.Rule.Uma1 = 4000;
		}

		private void RBut_Uma20000_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Uma0 = 20000;
			AI.Rule.Uma1 = 10000;
		}

		private void Chk_Allow_Kuitan_CheckedChanged(Object sender, EventArgs e)
		{
			// Each checkbox handler copies its control's current state, so every toggle maps one
			// to one onto the matching AI.Rule flag.
			AI.Rule.Allow_Kuitan = Chk_Allow_Kuitan.Checked;
		}

		private void Chk_Allow_Atoduke_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_Atoduke = Chk_Allow_Atoduke.Checked;
		}

		private void Chk_Allow_TumoPinhu_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_TumoPinhu = Chk_Allow_TumoPinhu.Checked;
		}

		private void Chk_Allow_HuritenReach_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_HuritenReach = Chk_Allow_HuritenReach.Checked;
		}

		private void Chk_Allow_Tochuryukyoku_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_TochuRyukyoku = Chk_Allow_Tochuryukyoku.Checked;
		}

		private void Chk_Allow_Ryansi_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_Ryansi = Chk_Allow_Ryansi.Checked;
		}

		private void Chk_Allow_Kanburi_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_Kanburi = Chk_Allow_Kanburi.Checked;
		}

		private void Chk_AllLas_ReachbouNagare_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.AllLas_ReachbouNagare = Chk_AllLas_ReachbouNagare.Checked;
		}

		private void Chk_Allow_KokusiAnkanChankan_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_KokusiAnkanChankan = Chk_Allow_KokusiAnkanChankan.Checked;
		}

		private void Chk_Allow_NagasiMangan_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_NagasiMangan = Chk_Allow_NagasiMangan.Checked;
		}

		private void Chk_Allow_Renhou_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_Renhou = Chk_Allow_Renhou.Checked;
		}

		private void Chk_Allow_Shiisanputou_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_Shiisanputou = Chk_Allow_Shiisanputou.Checked;
		}

		private void Chk_Allow_Daisharin_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_Daisharin = Chk_Allow_Daisharin.Checked;
		}
		private void Chk_Allow_Sanrenkou_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_Sanrenkou = Chk_Allow_Sanrenkou.Checked;
		}

		private void Chk_Allow_DoubleYakuman_CheckedChanged(Object sender, EventArgs e)
		{
			AI.Rule.Allow_DoubleYakuman = Chk_Allow_DoubleYakuman.Checked;
		}

		/// <summary>
		/// Copies AI.Rule into the controls. Handlers are detached first so these assignments do
		/// not write straight back into AI.Rule.
		/// </summary>
		private void Set_ValueToControls()
		{
			// All handlers are removed before any Checked is assigned. For radio groups this also
			// covers the sibling that gets cleared, whose handler would otherwise fire and
			// overwrite AI.Rule partway through the copy.
			Chk_Allow_DoubleYakuman.CheckedChanged -= this.Chk_Allow_DoubleYakuman_CheckedChanged;
			Chk_Allow_DoubleYakuman.CheckedChanged -= this.Chk_Allow_DoubleYakuman_CheckedChanged;
			Chk_Allow_Sanrenkou.CheckedChanged -= this.Chk_Allow_Sanrenkou_CheckedChanged;
			Chk_Allow_Daisharin.CheckedChanged -= this.Chk_Allow_Daisharin_CheckedChanged;
			Chk_Allow_Shiisanputou.CheckedChanged -= this.Chk_Allow_Shiisanputou_CheckedChanged;
			Chk_Allow_Renhou.CheckedChanged -= this.Chk_Allow_Renhou_CheckedChanged;
			Chk_Allow_NagasiMangan.CheckedChanged -= this.Chk_Allow_NagasiMangan_CheckedChanged;
			Chk_Allow_KokusiAnkanChankan.CheckedChanged -= this.Chk_Allow_KokusiAnkanChankan_CheckedChanged;
			Chk_AllLas_ReachbouNagare.CheckedChanged -= this.Chk_AllLas_ReachbouNagare_CheckedChanged;
			Chk_Allow_Kanburi.CheckedChanged -= this.Chk_Allow_Kanburi_CheckedChanged;
			Chk_Allow_Ryansi.CheckedChanged -= this.Chk_Allow_Ryansi_CheckedChanged;
			Chk_Allow_HuritenReach.CheckedChanged -= this.Chk_Allow_HuritenReach_CheckedChanged;
			Chk_Allow_Tochuryukyoku.CheckedChanged -= this.Chk_Allow_Tochuryukyoku_CheckedChanged;
			Chk_Allow_TumoPinhu.CheckedChanged -= this.Chk_Allow_TumoPinhu_CheckedChanged;
			Chk_Allow_Atoduke.CheckedChanged -= this.Chk_Allow_Atoduke_CheckedChanged;
			Chk_Allow_Kuitan.CheckedChanged -= this.Chk_Allow_Kuitan_CheckedChanged;
			RBut_Uma0.CheckedChanged -= this.RBut_Uma0_CheckedChanged;
			RBut_Uma10000.CheckedChanged -= this.RBut_Uma10000_CheckedChanged;
			RBut_Uma12000.CheckedChanged -= this.RBut_Uma12000_CheckedChanged;
			RBut_Uma20000.CheckedChanged -= this.RBut_Uma20000_CheckedChanged;
			RBut_30000.CheckedChanged -= this.RBut_30000_CheckedChanged;
			RBut_25000.CheckedChanged -= this.RBut_25000_CheckedChanged;
			RBut_TonPuSen.CheckedChanged -= this.RBut_TonPuSen_CheckedChanged;
			RBut_TonNanSen.CheckedChanged -= this.RBut_TonNanSen_CheckedChanged;
			Chk_Allow_DoubleYakuman.Checked = AI.Rule.Allow_DoubleYakuman;
			Chk_Allow_Sanrenkou.Checked = AI.Rule.Allow_Sanrenkou;
			Chk_Allow_Daisharin.Checked = AI.Rule.Allow_Daisharin;
			Chk_Allow_Shiisanputou.Checked = AI.Rule.Allow_Shiisanputou;
			Chk_Allow_Renhou.Checked = AI.Rule.Allow_Renhou;
			Chk_Allow_NagasiMangan.Checked = AI.Rule.Allow_NagasiMangan;
			Chk_Allow_Kanburi.Checked = AI.Rule.Allow_Kanburi;
			Chk_Allow_Ryansi.Checked = AI.Rule.Allow_Ryansi;
			Chk_Allow_TumoPinhu.Checked = AI.Rule.Allow_TumoPinhu;
			Chk_Allow_Tochuryukyoku.Checked = AI.Rule.Allow_TochuRyukyoku;
			Chk_Allow_KokusiAnkanChankan.Checked = AI.Rule.Allow_KokusiAnkanChankan;
			Chk_AllLas_ReachbouNagare.Checked = AI.Rule.AllLas_ReachbouNagare;
			Chk_Allow_HuritenReach.Checked = AI.Rule.Allow_HuritenReach;
			Chk_Allow_Atoduke.Checked = AI.Rule.Allow_Atoduke;
			Chk_Allow_Kuitan.Checked = AI.Rule.Allow_Kuitan;
			// Only Uma0 chooses the button; Uma1 is not compared. Any Uma0 other than 0, 10000 or
			// 12000 selects RBut_Uma20000. For example, Uma0 = 15000 shows the 20000 button while
			// AI.Rule keeps 15000, because no handler runs here.
			if (AI.Rule.Uma0 == 0) {
				RBut_Uma0.Checked = true;
			} else if (AI.Rule.Uma0 == 10000) {
				RBut_Uma10000.Checked = true;
			} else if (AI.Rule.Uma0 == 12000) {
				RBut_Uma12000.Checked = true;
			} else {
				RBut_Uma20000.Checked = true;
			}

			// Any InitialPoint other than 25000 is shown as 30000, again without changing the
			// stored value.
			if (AI.Rule.InitialPoint == 25000) {
				RBut_25000.Checked = true;
			} else {
				RBut_30000.Checked = true;
			}

			// Any ChanStyle other than TonPu selects the TonNanSen button.
			if (AI.Rule.ChanStyle == AI.CHANSTYLEENUM.TonPu) {
				RBut_TonPuSen.Checked = true;
			} else {
				RBut_TonNanSen.Checked = true;
			}
			// Handlers are reattached only after every assignment, so later user clicks write to
			// AI.Rule again. Each += here follows a removal above, which leaves a single
			// subscription per control across repeated calls.
			Chk_Allow_DoubleYakuman.CheckedChanged += this.Chk_Allow_DoubleYakuman_CheckedChanged;
			Chk_Allow_Sanrenkou.CheckedChanged += this.Chk_Allow_Sanrenkou_CheckedChanged;
			Chk_Allow_Daisharin.CheckedChanged += this.Chk_Allow_Daisharin_CheckedChanged;
			Chk_Allow_Shiisanputou.CheckedChanged += this.Chk_Allow_Shiisanputou_CheckedChanged;
			Chk_Allow_Renhou.CheckedChanged += this.Chk_Allow_Renhou_CheckedChanged;
			Chk_Allow_NagasiMangan.CheckedChanged += this.Chk_Allow_NagasiMangan_CheckedChanged;
			Chk_Allow_KokusiAnkanChankan.CheckedChanged += this.Chk_Allow_KokusiAnkanChankan_CheckedChanged;
			Chk_AllLas_ReachbouNagare.CheckedChanged += this.Chk_AllLas_ReachbouNagare_CheckedChanged;
			Chk_Allow_Kanburi.CheckedChanged += this.Chk_Allow_Kanburi_CheckedChanged;
			Chk_Allow_Ryansi.CheckedChanged += this.Chk_Allow_Ryansi_CheckedChanged;
			Chk_Allow_HuritenReach.CheckedChanged += this.Chk_Allow_HuritenReach_CheckedChanged;
			Chk_Allow_TumoPinhu.CheckedChanged += this.Chk_Allow_TumoPinhu_CheckedChanged;
			Chk_Allow_Tochuryukyoku.CheckedChanged += this.Chk_Allow_Tochuryukyoku_CheckedChanged;
			Chk_Allow_Atoduke.CheckedChanged += this.Chk_Allow_Atoduke_CheckedChanged;
			Chk_Allow_Kuitan.CheckedChanged += this.Chk_Allow_Kuitan_CheckedChanged;
			RBut_Uma0.CheckedChanged += this.RBut_Uma0_CheckedChanged;
			RBut_Uma10000.CheckedChanged += this.RBut_Uma10000_CheckedChanged;
			RBut_Uma12000.CheckedChanged += this.RBut_Uma12000_CheckedChanged;
			RBut_Uma20000.CheckedChanged += this.RBut_Uma20000_CheckedChanged;
			RBut_30000.CheckedChanged += this.RBut_30000_CheckedChanged;
			RBut_25000.CheckedChanged += this.RBut_25000_CheckedChanged;
			RBut_TonPuSen.CheckedChanged += this.RBut_TonPuSen_CheckedChanged;
			RBut_TonNanSen.CheckedChanged += this.RBut_TonNanSen_CheckedChanged;
		}
	}
}
