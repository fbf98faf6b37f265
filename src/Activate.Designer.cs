namespace Mahjong
{
	partial class Activate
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Activate));
			this.Lab_Mes0 = new System.Windows.Forms.Label();
			this.Lab_Mes1 = new System.Windows.Forms.Label();
			this.tBOX = new System.Windows.Forms.TextBox();
			this.button00 = new System.Windows.Forms.Button();
			this.button01 = new System.Windows.Forms.Button();
			this.button02 = new System.Windows.Forms.Button();
			this.button03 = new System.Windows.Forms.Button();
			this.button04 = new System.Windows.Forms.Button();
			this.button09 = new System.Windows.Forms.Button();
			this.button08 = new System.Windows.Forms.Button();
			this.button07 = new System.Windows.Forms.Button();
			this.button06 = new System.Windows.Forms.Button();
			this.button05 = new System.Windows.Forms.Button();
			this.button14 = new System.Windows.Forms.Button();
			this.button13 = new System.Windows.Forms.Button();
			this.button12 = new System.Windows.Forms.Button();
			this.button11 = new System.Windows.Forms.Button();
			this.button10 = new System.Windows.Forms.Button();
			this.but_BS = new System.Windows.Forms.Button();
			this.but_GameStart = new System.Windows.Forms.Button();
			this.but_Exit = new System.Windows.Forms.Button();
			this.linkUpdate = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// Lab_Mes0
			// 
			this.Lab_Mes0.Font = new System.Drawing.Font("Tahoma", 12F);
			this.Lab_Mes0.Location = new System.Drawing.Point(2, 5);
			this.Lab_Mes0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Lab_Mes0.Name = "Lab_Mes0";
			this.Lab_Mes0.Size = new System.Drawing.Size(238, 18);
			this.Lab_Mes0.TabIndex = 30;
			this.Lab_Mes0.Text = "ライセンスキーを入力して下さい。";
			this.Lab_Mes0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_Mes1
			// 
			this.Lab_Mes1.Font = new System.Drawing.Font("Tahoma", 12F);
			this.Lab_Mes1.Location = new System.Drawing.Point(137, 252);
			this.Lab_Mes1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Lab_Mes1.Name = "Lab_Mes1";
			this.Lab_Mes1.Size = new System.Drawing.Size(87, 22);
			this.Lab_Mes1.TabIndex = 29;
			this.Lab_Mes1.Text = "あと20回";
			// 
			// tBOX
			// 
			this.tBOX.Font = new System.Drawing.Font("Tahoma", 12F);
			this.tBOX.Location = new System.Drawing.Point(13, 28);
			this.tBOX.Margin = new System.Windows.Forms.Padding(2);
			this.tBOX.Name = "tBOX";
			this.tBOX.Size = new System.Drawing.Size(213, 27);
			this.tBOX.TabIndex = 4;
			this.tBOX.TextChanged += new System.EventHandler(this.tBOX_TextChanged);
			// 
			// button00
			// 
			this.button00.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button00.Location = new System.Drawing.Point(15, 64);
			this.button00.Margin = new System.Windows.Forms.Padding(2);
			this.button00.Name = "button00";
			this.button00.Size = new System.Drawing.Size(30, 30);
			this.button00.TabIndex = 7;
			this.button00.Text = "A";
			// 
			// button01
			// 
			this.button01.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button01.Location = new System.Drawing.Point(59, 64);
			this.button01.Margin = new System.Windows.Forms.Padding(2);
			this.button01.Name = "button01";
			this.button01.Size = new System.Drawing.Size(30, 30);
			this.button01.TabIndex = 8;
			this.button01.Text = "B";
			// 
			// button02
			// 
			this.button02.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button02.Location = new System.Drawing.Point(104, 64);
			this.button02.Margin = new System.Windows.Forms.Padding(2);
			this.button02.Name = "button02";
			this.button02.Size = new System.Drawing.Size(30, 30);
			this.button02.TabIndex = 9;
			this.button02.Text = "C";
			// 
			// button03
			// 
			this.button03.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button03.Location = new System.Drawing.Point(149, 64);
			this.button03.Margin = new System.Windows.Forms.Padding(2);
			this.button03.Name = "button03";
			this.button03.Size = new System.Drawing.Size(30, 30);
			this.button03.TabIndex = 10;
			this.button03.Text = "D";
			// 
			// button04
			// 
			this.button04.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button04.Location = new System.Drawing.Point(194, 64);
			this.button04.Margin = new System.Windows.Forms.Padding(2);
			this.button04.Name = "button04";
			this.button04.Size = new System.Drawing.Size(30, 30);
			this.button04.TabIndex = 11;
			this.button04.Text = "E";
			// 
			// button09
			// 
			this.button09.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button09.Location = new System.Drawing.Point(15, 132);
			this.button09.Margin = new System.Windows.Forms.Padding(2);
			this.button09.Name = "button09";
			this.button09.Size = new System.Drawing.Size(30, 30);
			this.button09.TabIndex = 16;
			this.button09.Text = "4";
			// 
			// button08
			// 
			this.button08.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button08.Location = new System.Drawing.Point(104, 166);
			this.button08.Margin = new System.Windows.Forms.Padding(2);
			this.button08.Name = "button08";
			this.button08.Size = new System.Drawing.Size(30, 30);
			this.button08.TabIndex = 15;
			this.button08.Text = "3";
			// 
			// button07
			// 
			this.button07.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button07.Location = new System.Drawing.Point(59, 166);
			this.button07.Margin = new System.Windows.Forms.Padding(2);
			this.button07.Name = "button07";
			this.button07.Size = new System.Drawing.Size(30, 30);
			this.button07.TabIndex = 14;
			this.button07.Text = "2";
			// 
			// button06
			// 
			this.button06.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button06.Location = new System.Drawing.Point(15, 166);
			this.button06.Margin = new System.Windows.Forms.Padding(2);
			this.button06.Name = "button06";
			this.button06.Size = new System.Drawing.Size(30, 30);
			this.button06.TabIndex = 13;
			this.button06.Text = "1";
			// 
			// button05
			// 
			this.button05.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button05.Location = new System.Drawing.Point(15, 200);
			this.button05.Margin = new System.Windows.Forms.Padding(2);
			this.button05.Name = "button05";
			this.button05.Size = new System.Drawing.Size(30, 30);
			this.button05.TabIndex = 12;
			this.button05.Text = "0";
			// 
			// button14
			// 
			this.button14.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button14.Location = new System.Drawing.Point(104, 98);
			this.button14.Margin = new System.Windows.Forms.Padding(2);
			this.button14.Name = "button14";
			this.button14.Size = new System.Drawing.Size(30, 30);
			this.button14.TabIndex = 21;
			this.button14.Text = "9";
			// 
			// button13
			// 
			this.button13.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button13.Location = new System.Drawing.Point(59, 98);
			this.button13.Margin = new System.Windows.Forms.Padding(2);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(30, 30);
			this.button13.TabIndex = 20;
			this.button13.Text = "8";
			// 
			// button12
			// 
			this.button12.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button12.Location = new System.Drawing.Point(15, 98);
			this.button12.Margin = new System.Windows.Forms.Padding(2);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(30, 30);
			this.button12.TabIndex = 19;
			this.button12.Text = "7";
			// 
			// button11
			// 
			this.button11.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button11.Location = new System.Drawing.Point(104, 132);
			this.button11.Margin = new System.Windows.Forms.Padding(2);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(30, 30);
			this.button11.TabIndex = 18;
			this.button11.Text = "6";
			// 
			// button10
			// 
			this.button10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.button10.Location = new System.Drawing.Point(59, 132);
			this.button10.Margin = new System.Windows.Forms.Padding(2);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(30, 30);
			this.button10.TabIndex = 17;
			this.button10.Text = "5";
			// 
			// but_BS
			// 
			this.but_BS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.but_BS.Location = new System.Drawing.Point(149, 200);
			this.but_BS.Margin = new System.Windows.Forms.Padding(2);
			this.but_BS.Name = "but_BS";
			this.but_BS.Size = new System.Drawing.Size(75, 30);
			this.but_BS.TabIndex = 22;
			this.but_BS.Text = "BS";
			this.but_BS.Click += new System.EventHandler(this.but_BS_Click);
			// 
			// but_GameStart
			// 
			this.but_GameStart.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.but_GameStart.Location = new System.Drawing.Point(14, 244);
			this.but_GameStart.Margin = new System.Windows.Forms.Padding(2);
			this.but_GameStart.Name = "but_GameStart";
			this.but_GameStart.Size = new System.Drawing.Size(120, 30);
			this.but_GameStart.TabIndex = 23;
			this.but_GameStart.Text = "試用する";
			this.but_GameStart.Click += new System.EventHandler(this.but_GameStart_Click);
			// 
			// but_Exit
			// 
			this.but_Exit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.but_Exit.Location = new System.Drawing.Point(14, 282);
			this.but_Exit.Margin = new System.Windows.Forms.Padding(2);
			this.but_Exit.Name = "but_Exit";
			this.but_Exit.Size = new System.Drawing.Size(120, 30);
			this.but_Exit.TabIndex = 27;
			this.but_Exit.Text = "終了する";
			this.but_Exit.Click += new System.EventHandler(this.but_Exit_Click);
			// 
			// linkUpdate
			// 
			this.linkUpdate.AutoSize = true;
			this.linkUpdate.Location = new System.Drawing.Point(13, 322);
			this.linkUpdate.Name = "linkUpdate";
			this.linkUpdate.Size = new System.Drawing.Size(82, 12);
			this.linkUpdate.TabIndex = 32;
			this.linkUpdate.TabStop = true;
			this.linkUpdate.Text = "アップデート確認";
			this.linkUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUpdate_LinkClicked);
			// 
			// Activate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(240, 342);
			this.ControlBox = false;
			this.Controls.Add(this.linkUpdate);
			this.Controls.Add(this.but_Exit);
			this.Controls.Add(this.but_GameStart);
			this.Controls.Add(this.but_BS);
			this.Controls.Add(this.button14);
			this.Controls.Add(this.button13);
			this.Controls.Add(this.button12);
			this.Controls.Add(this.button11);
			this.Controls.Add(this.button10);
			this.Controls.Add(this.button09);
			this.Controls.Add(this.button08);
			this.Controls.Add(this.button07);
			this.Controls.Add(this.button06);
			this.Controls.Add(this.button05);
			this.Controls.Add(this.button04);
			this.Controls.Add(this.button03);
			this.Controls.Add(this.button02);
			this.Controls.Add(this.button01);
			this.Controls.Add(this.button00);
			this.Controls.Add(this.tBOX);
			this.Controls.Add(this.Lab_Mes1);
			this.Controls.Add(this.Lab_Mes0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "Activate";
			this.Text = "Activate";
			this.Load += new System.EventHandler(this.Activate_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Activate_Closing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label Lab_Mes0;
		private System.Windows.Forms.Label Lab_Mes1;
		private System.Windows.Forms.TextBox tBOX;
		private System.Windows.Forms.Button button00;
		private System.Windows.Forms.Button button01;
		private System.Windows.Forms.Button button02;
		private System.Windows.Forms.Button button03;
		private System.Windows.Forms.Button button04;
		private System.Windows.Forms.Button button09;
		private System.Windows.Forms.Button button08;
		private System.Windows.Forms.Button button07;
		private System.Windows.Forms.Button button06;
		private System.Windows.Forms.Button button05;
		private System.Windows.Forms.Button button14;
		private System.Windows.Forms.Button button13;
		private System.Windows.Forms.Button button12;
		private System.Windows.Forms.Button button11;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.Button but_BS;
		private System.Windows.Forms.Button but_GameStart;
		private System.Windows.Forms.Button but_Exit;
		private System.Windows.Forms.LinkLabel linkUpdate;
	}
}
