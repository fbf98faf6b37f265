using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Mahjong
{
    public partial class Chara : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Its Text is also the page state; it must match the literals in But_ChangeGender_Click.
        /// </summary>
        internal Button But_ChangeGender;
        /// <summary>
        /// Starts disabled until three opponents are picked.
        /// </summary>
        internal Button But_Close;
        private Label label2;
        private Label label3;
        internal Button But_Auto;
        private Panel Panel_Selected;
        internal Button But_Return;
        private PictureBox pictureBox1;
        private Panel panel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Chara));
            this.But_ChangeGender = new System.Windows.Forms.Button();
            this.But_Close = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.But_Auto = new System.Windows.Forms.Button();
            this.Panel_Selected = new System.Windows.Forms.Panel();
            this.But_Return = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel = new System.Windows.Forms.Panel();
            this.Panel_Selected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // But_ChangeGender
            // 
            this.But_ChangeGender.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.But_ChangeGender.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.But_ChangeGender.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.But_ChangeGender.ForeColor = System.Drawing.Color.White;
            this.But_ChangeGender.Location = new System.Drawing.Point(322, 579);
            this.But_ChangeGender.Name = "But_ChangeGender";
            this.But_ChangeGender.Size = new System.Drawing.Size(149, 52);
            this.But_ChangeGender.TabIndex = 7;
            this.But_ChangeGender.Text = "女性→";
            this.But_ChangeGender.UseVisualStyleBackColor = false;
            this.But_ChangeGender.Click += new System.EventHandler(this.But_ChangeGender_Click);
            // 
            // But_Close
            // 
            this.But_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.But_Close.Enabled = false;
            this.But_Close.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.But_Close.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.But_Close.ForeColor = System.Drawing.Color.White;
            this.But_Close.Location = new System.Drawing.Point(363, 20);
            this.But_Close.Name = "But_Close";
            this.But_Close.Size = new System.Drawing.Size(109, 37);
            this.But_Close.TabIndex = 5;
            this.But_Close.Text = "開始";
            this.But_Close.UseVisualStyleBackColor = false;
            this.But_Close.Click += new System.EventHandler(this.But_Close_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(148, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "(画面タップで選択/解除）";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(6, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 22);
            this.label3.TabIndex = 1;
            this.label3.Text = "選択された相手";
            // 
            // But_Auto
            // 
            this.But_Auto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.But_Auto.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.But_Auto.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.But_Auto.ForeColor = System.Drawing.Color.White;
            this.But_Auto.Location = new System.Drawing.Point(322, 520);
            this.But_Auto.Name = "But_Auto";
            this.But_Auto.Size = new System.Drawing.Size(148, 52);
            this.But_Auto.TabIndex = 6;
            this.But_Auto.Text = "おまかせ";
            this.But_Auto.UseVisualStyleBackColor = false;
            this.But_Auto.Click += new System.EventHandler(this.But_Auto_Click);
            // 
            // Panel_Selected
            // 
            this.Panel_Selected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Panel_Selected.Controls.Add(this.label2);
            this.Panel_Selected.Controls.Add(this.label3);
            this.Panel_Selected.Location = new System.Drawing.Point(8, 521);
            this.Panel_Selected.Name = "Panel_Selected";
            this.Panel_Selected.Size = new System.Drawing.Size(308, 114);
            this.Panel_Selected.TabIndex = 8;
            this.Panel_Selected.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Selected_Paint);
            // 
            // But_Return
            // 
            this.But_Return.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.But_Return.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.But_Return.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.But_Return.ForeColor = System.Drawing.Color.White;
            this.But_Return.Location = new System.Drawing.Point(8, 20);
            this.But_Return.Name = "But_Return";
            this.But_Return.Size = new System.Drawing.Size(109, 37);
            this.But_Return.TabIndex = 10;
            this.But_Return.Text = "戻る";
            this.But_Return.UseVisualStyleBackColor = false;
            this.But_Return.Click += new System.EventHandler(this.But_Return_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(480, 640);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(16)))), ((int)(((byte)(20)))));
            this.panel.Location = new System.Drawing.Point(6, 60);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(467, 457);
            this.panel.TabIndex = 12;
            // 
            // Chara
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(478, 639);
            this.ControlBox = false;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.But_Return);
            this.Controls.Add(this.But_ChangeGender);
            this.Controls.Add(this.But_Close);
            this.Controls.Add(this.But_Auto);
            this.Controls.Add(this.Panel_Selected);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Chara";
            this.Text = "キャラ選択";
            this.Load += new System.EventHandler(this.Chara_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Chara_FormClosing);
            this.Panel_Selected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
