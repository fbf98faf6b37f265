namespace Mahjong
{
	partial class MF
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Panel_Title = new System.Windows.Forms.Panel();
			this.Lab_Title = new System.Windows.Forms.Label();
			this.But_HanChan = new System.Windows.Forms.Button();
			this.But_Tounament = new System.Windows.Forms.Button();
			this.But_Rule = new System.Windows.Forms.Button();
			this.But_Exit = new System.Windows.Forms.Button();
			this.Panel_Command = new System.Windows.Forms.FlowLayoutPanel();
			this.But_Ron = new System.Windows.Forms.Button();
			this.But_Tumo = new System.Windows.Forms.Button();
			this.But_Pon = new System.Windows.Forms.Button();
			this.But_Chi = new System.Windows.Forms.Button();
			this.But_Kan = new System.Windows.Forms.Button();
			this.But_Reach = new System.Windows.Forms.Button();
			this.But_Ryukyoku = new System.Windows.Forms.Button();
			this.But_Pass = new System.Windows.Forms.Button();
			this.Timer_Scan = new System.Windows.Forms.Timer(this.components);
			this.mMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mMenu_Deb = new System.Windows.Forms.ToolStripMenuItem();
			this.Panel_Title.SuspendLayout();
			this.Panel_Command.SuspendLayout();
			this.mMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel_Title
			// 
			this.Panel_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(16)))), ((int)(((byte)(20)))));
			this.Panel_Title.Controls.Add(this.Lab_Title);
			this.Panel_Title.Controls.Add(this.But_HanChan);
			this.Panel_Title.Controls.Add(this.But_Tounament);
			this.Panel_Title.Controls.Add(this.But_Rule);
			this.Panel_Title.Controls.Add(this.But_Exit);
			this.Panel_Title.Location = new System.Drawing.Point(0, 0);
			this.Panel_Title.Name = "Panel_Title";
			this.Panel_Title.Size = new System.Drawing.Size(480, 640);
			this.Panel_Title.TabIndex = 0;
			// 
			// Lab_Title
			// 
			this.Lab_Title.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold);
			this.Lab_Title.ForeColor = System.Drawing.Color.White;
			this.Lab_Title.Location = new System.Drawing.Point(0, 60);
			this.Lab_Title.Name = "Lab_Title";
			this.Lab_Title.Size = new System.Drawing.Size(480, 80);
			this.Lab_Title.TabIndex = 0;
			this.Lab_Title.Text = "麻雀";
			this.Lab_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// But_HanChan
			// 
			this.But_HanChan.BackColor = System.Drawing.SystemColors.Control;
			this.But_HanChan.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.But_HanChan.Location = new System.Drawing.Point(140, 200);
			this.But_HanChan.Name = "But_HanChan";
			this.But_HanChan.Size = new System.Drawing.Size(200, 44);
			this.But_HanChan.TabIndex = 1;
			this.But_HanChan.Text = "半荘戦";
			this.But_HanChan.UseVisualStyleBackColor = true;
			this.But_HanChan.Click += new System.EventHandler(this.But_HanChan_Click);
			// 
			// But_Tounament
			// 
			this.But_Tounament.BackColor = System.Drawing.SystemColors.Control;
			this.But_Tounament.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.But_Tounament.Location = new System.Drawing.Point(140, 260);
			this.But_Tounament.Name = "But_Tounament";
			this.But_Tounament.Size = new System.Drawing.Size(200, 44);
			this.But_Tounament.TabIndex = 2;
			this.But_Tounament.Text = "トーナメント戦";
			this.But_Tounament.UseVisualStyleBackColor = true;
			this.But_Tounament.Click += new System.EventHandler(this.But_Tounament_Click);
			// 
			// But_Rule
			// 
			this.But_Rule.BackColor = System.Drawing.SystemColors.Control;
			this.But_Rule.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.But_Rule.Location = new System.Drawing.Point(140, 320);
			this.But_Rule.Name = "But_Rule";
			this.But_Rule.Size = new System.Drawing.Size(200, 44);
			this.But_Rule.TabIndex = 3;
			this.But_Rule.Text = "ルール設定";
			this.But_Rule.UseVisualStyleBackColor = true;
			this.But_Rule.Click += new System.EventHandler(this.But_Rule_Click);
			// 
			// But_Exit
			// 
			this.But_Exit.BackColor = System.Drawing.SystemColors.Control;
			this.But_Exit.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.But_Exit.Location = new System.Drawing.Point(140, 380);
			this.But_Exit.Name = "But_Exit";
			this.But_Exit.Size = new System.Drawing.Size(200, 44);
			this.But_Exit.TabIndex = 4;
			this.But_Exit.Text = "終了";
			this.But_Exit.UseVisualStyleBackColor = true;
			this.But_Exit.Click += new System.EventHandler(this.But_Exit_Click);
			// 
			// Panel_Command
			// 
			this.Panel_Command.Controls.Add(this.But_Ron);
			this.Panel_Command.Controls.Add(this.But_Tumo);
			this.Panel_Command.Controls.Add(this.But_Pon);
			this.Panel_Command.Controls.Add(this.But_Chi);
			this.Panel_Command.Controls.Add(this.But_Kan);
			this.Panel_Command.Controls.Add(this.But_Reach);
			this.Panel_Command.Controls.Add(this.But_Ryukyoku);
			this.Panel_Command.Controls.Add(this.But_Pass);
			this.Panel_Command.Location = new System.Drawing.Point(4, 452);
			this.Panel_Command.Name = "Panel_Command";
			this.Panel_Command.Size = new System.Drawing.Size(472, 32);
			this.Panel_Command.TabIndex = 1;
			this.Panel_Command.Visible = false;
			// 
			// But_Ron
			// 
			this.But_Ron.BackColor = System.Drawing.SystemColors.Control;
			this.But_Ron.Name = "But_Ron";
			this.But_Ron.Size = new System.Drawing.Size(54, 26);
			this.But_Ron.TabIndex = 0;
			this.But_Ron.Text = "ロン";
			this.But_Ron.UseVisualStyleBackColor = true;
			this.But_Ron.Visible = false;
			this.But_Ron.Click += new System.EventHandler(this.But_Ron_Click);
			// 
			// But_Tumo
			// 
			this.But_Tumo.BackColor = System.Drawing.SystemColors.Control;
			this.But_Tumo.Name = "But_Tumo";
			this.But_Tumo.Size = new System.Drawing.Size(54, 26);
			this.But_Tumo.TabIndex = 1;
			this.But_Tumo.Text = "ツモ";
			this.But_Tumo.UseVisualStyleBackColor = true;
			this.But_Tumo.Visible = false;
			this.But_Tumo.Click += new System.EventHandler(this.But_Tumo_Click);
			// 
			// But_Pon
			// 
			this.But_Pon.BackColor = System.Drawing.SystemColors.Control;
			this.But_Pon.Name = "But_Pon";
			this.But_Pon.Size = new System.Drawing.Size(54, 26);
			this.But_Pon.TabIndex = 2;
			this.But_Pon.Text = "ポン";
			this.But_Pon.UseVisualStyleBackColor = true;
			this.But_Pon.Visible = false;
			this.But_Pon.Click += new System.EventHandler(this.But_Pon_Click);
			// 
			// But_Chi
			// 
			this.But_Chi.BackColor = System.Drawing.SystemColors.Control;
			this.But_Chi.Name = "But_Chi";
			this.But_Chi.Size = new System.Drawing.Size(54, 26);
			this.But_Chi.TabIndex = 3;
			this.But_Chi.Text = "チー";
			this.But_Chi.UseVisualStyleBackColor = true;
			this.But_Chi.Visible = false;
			this.But_Chi.Click += new System.EventHandler(this.But_Chi_Click);
			// 
			// But_Kan
			// 
			this.But_Kan.BackColor = System.Drawing.SystemColors.Control;
			this.But_Kan.Name = "But_Kan";
			this.But_Kan.Size = new System.Drawing.Size(54, 26);
			this.But_Kan.TabIndex = 4;
			this.But_Kan.Text = "カン";
			this.But_Kan.UseVisualStyleBackColor = true;
			this.But_Kan.Visible = false;
			this.But_Kan.Click += new System.EventHandler(this.But_Kan_Click);
			// 
			// But_Reach
			// 
			this.But_Reach.BackColor = System.Drawing.SystemColors.Control;
			this.But_Reach.Name = "But_Reach";
			this.But_Reach.Size = new System.Drawing.Size(54, 26);
			this.But_Reach.TabIndex = 5;
			this.But_Reach.Text = "リーチ";
			this.But_Reach.UseVisualStyleBackColor = true;
			this.But_Reach.Visible = false;
			this.But_Reach.Click += new System.EventHandler(this.But_Reach_Click);
			// 
			// But_Ryukyoku
			// 
			this.But_Ryukyoku.BackColor = System.Drawing.SystemColors.Control;
			this.But_Ryukyoku.Name = "But_Ryukyoku";
			this.But_Ryukyoku.Size = new System.Drawing.Size(54, 26);
			this.But_Ryukyoku.TabIndex = 6;
			this.But_Ryukyoku.Text = "流局";
			this.But_Ryukyoku.UseVisualStyleBackColor = true;
			this.But_Ryukyoku.Visible = false;
			this.But_Ryukyoku.Click += new System.EventHandler(this.But_Ryukyoku_Click);
			// 
			// But_Pass
			// 
			this.But_Pass.BackColor = System.Drawing.SystemColors.Control;
			this.But_Pass.Name = "But_Pass";
			this.But_Pass.Size = new System.Drawing.Size(54, 26);
			this.But_Pass.TabIndex = 7;
			this.But_Pass.Text = "パス";
			this.But_Pass.UseVisualStyleBackColor = true;
			this.But_Pass.Visible = false;
			this.But_Pass.Click += new System.EventHandler(this.But_Pass_Click);
			// 
			// Timer_Scan
			// 
			this.Timer_Scan.Interval = 100;
			this.Timer_Scan.Tick += new System.EventHandler(this.Timer_Scan_Tick);
			// 
			// mMenu
			// 
			this.mMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMenu_Deb});
			this.mMenu.Name = "mMenu";
			this.mMenu.Size = new System.Drawing.Size(120, 26);
			this.mMenu.Opening += new System.ComponentModel.CancelEventHandler(this.mMenu_Opening);
			// 
			// mMenu_Deb
			// 
			this.mMenu_Deb.Name = "mMenu_Deb";
			this.mMenu_Deb.Size = new System.Drawing.Size(119, 22);
			this.mMenu_Deb.Text = "デバッグ";
			this.mMenu_Deb.Click += new System.EventHandler(this.mMenu_Deb_Click);
			// 
			// MF
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.DarkGreen;
			this.ClientSize = new System.Drawing.Size(480, 640);
			this.Controls.Add(this.Panel_Title);
			this.Controls.Add(this.Panel_Command);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "MF";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "麻雀";
			this.Load += new System.EventHandler(this.MF_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MF_FormClosing);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MF_Paint);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MF_MouseClick);
			this.Panel_Title.ResumeLayout(false);
			this.Panel_Command.ResumeLayout(false);
			this.mMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel Panel_Title;
		private System.Windows.Forms.Label Lab_Title;
		private System.Windows.Forms.Button But_HanChan;
		private System.Windows.Forms.Button But_Tounament;
		private System.Windows.Forms.Button But_Rule;
		private System.Windows.Forms.Button But_Exit;
		private System.Windows.Forms.FlowLayoutPanel Panel_Command;
		private System.Windows.Forms.Button But_Ron;
		private System.Windows.Forms.Button But_Tumo;
		private System.Windows.Forms.Button But_Pon;
		private System.Windows.Forms.Button But_Chi;
		private System.Windows.Forms.Button But_Kan;
		private System.Windows.Forms.Button But_Reach;
		private System.Windows.Forms.Button But_Ryukyoku;
		private System.Windows.Forms.Button But_Pass;
		private System.Windows.Forms.Timer Timer_Scan;
		private System.Windows.Forms.ContextMenuStrip mMenu;
		private System.Windows.Forms.ToolStripMenuItem mMenu_Deb;
	}
}
