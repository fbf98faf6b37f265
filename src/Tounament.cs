/*
 * Runs a 16-player tournament screen with tables of four: four preliminary tables, two semifinal
 * tables and one final, with the stage kept in MF.TnmCount and the seating and scores in the
 * shared MF.TnmPlayers rows. Init_Members deals player IDs 0–15 into rows 0–3 at random and saves
 * the table holding ID 7 into row 4. Each time the form is activated it redraws the boards for the
 * current stage and enables only the start button of the table due to play. A start click copies
 * that table's seating into AI.ChanPlayers and sets MF.TounamentJobID to PanelClosed. After the
 * game, Arrange_Order writes the scores back, sets MF.CanContinue and, after the last table of a
 * round, builds the next round's rows. When the run ends, activation draws the saved tables from
 * rows 4, 5 and 0 on the result panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mahjong.Solsarix;

namespace Mahjong {
	/// <summary>
	/// トーナメント画面
	/// </summary>
	public class Tounament : System.Windows.Forms.Form {
		#region デザイナ定義のコンポーネント
		private System.ComponentModel.IContainer components;
		#endregion
		#region デザイナ定義のコントロール
		/// <summary>
		/// The four Panel_Board panels are the preliminary tables A–D; in later rounds only the
		/// first two or the first one stays visible.
		/// </summary>
		private System.Windows.Forms.Panel Panel_Board0;
		private System.Windows.Forms.Label Lab_pName03;
		private System.Windows.Forms.PictureBox Pic_c03;
		private System.Windows.Forms.Label Lab_pName02;
		private System.Windows.Forms.PictureBox Pic_c02;
		private System.Windows.Forms.Label Lab_pName01;
		private System.Windows.Forms.PictureBox Pic_c01;
		private System.Windows.Forms.Label Lab_pName00;
		private System.Windows.Forms.PictureBox Pic_c00;
		private System.Windows.Forms.Panel Panel_Board1;
		private System.Windows.Forms.Label Lab_pName13;
		private System.Windows.Forms.PictureBox Pic_c13;
		private System.Windows.Forms.Label Lab_pName12;
		private System.Windows.Forms.PictureBox Pic_c12;
		private System.Windows.Forms.Label Lab_pName11;
		private System.Windows.Forms.PictureBox Pic_c11;
		private System.Windows.Forms.Label Lab_pName10;
		private System.Windows.Forms.PictureBox Pic_c10;
		private System.Windows.Forms.Panel Panel_Board2;
		private System.Windows.Forms.Label Lab_pName23;
		private System.Windows.Forms.PictureBox Pic_c23;
		private System.Windows.Forms.Label Lab_pName22;
		private System.Windows.Forms.PictureBox Pic_c22;
		private System.Windows.Forms.Label Lab_pName21;
		private System.Windows.Forms.PictureBox Pic_c21;
		private System.Windows.Forms.Label Lab_pName20;
		private System.Windows.Forms.PictureBox Pic_c20;
		private System.Windows.Forms.Panel Panel_Board3;
		private System.Windows.Forms.Label Lab_pName33;
		private System.Windows.Forms.PictureBox Pic_c33;
		private System.Windows.Forms.Label Lab_pName32;
		private System.Windows.Forms.PictureBox Pic_c32;
		private System.Windows.Forms.Label Lab_pName31;
		private System.Windows.Forms.PictureBox Pic_c31;
		private System.Windows.Forms.Label Lab_pName30;
		private System.Windows.Forms.PictureBox Pic_c30;
		private System.Windows.Forms.Label Lab_Explanation;
		private System.Windows.Forms.Label Lab_TitleA;
		private System.Windows.Forms.Label Lab_TitleB;
		private System.Windows.Forms.Label Lab_TitleC;
		private System.Windows.Forms.Label Lab_TitleD;
		private System.Windows.Forms.Label Lab_Oder1;
		private System.Windows.Forms.Label Lab_Oder2;
		private System.Windows.Forms.Label Lab_Oder3;
		private System.Windows.Forms.Label Lab_Oder4;
		internal System.Windows.Forms.Button But_Start0;
		internal System.Windows.Forms.Button But_Start1;
		internal System.Windows.Forms.Button But_Start2;
		internal System.Windows.Forms.Button But_Start3;
		private System.Windows.Forms.Label Lab_Point03;
		private System.Windows.Forms.Label Lab_Point02;
		private System.Windows.Forms.Label Lab_Point01;
		private System.Windows.Forms.Label Lab_Point00;
		private System.Windows.Forms.Label Lab_Point13;
		private System.Windows.Forms.Label Lab_Point12;
		private System.Windows.Forms.Label Lab_Point11;
		private System.Windows.Forms.Label Lab_Point10;
		private System.Windows.Forms.Label Lab_Point23;
		private System.Windows.Forms.Label Lab_Point22;
		private System.Windows.Forms.Label Lab_Point21;
		private System.Windows.Forms.Label Lab_Point20;
		private System.Windows.Forms.Label Lab_Point32;
		private System.Windows.Forms.Label Lab_Point31;
		private System.Windows.Forms.Label Lab_Point30;
		private System.Windows.Forms.Label Lab_Point33;
		internal System.Windows.Forms.Button But_Close;
		private System.Windows.Forms.ContextMenuStrip mMenu;
		private System.Windows.Forms.ToolStripMenuItem Menu_Save;
		private System.Windows.Forms.ToolStripMenuItem Menu_Exit;
		internal System.Windows.Forms.Button But_Abort;
		/// <summary>
		/// panel_tResult is designed off the form's bottom edge (top 610) and is moved into view by
		/// Tounament_Activated only when the tournament ends.
		/// </summary>
		private System.Windows.Forms.Panel panel_tResult;
		private System.Windows.Forms.Label Lab_TnmResult;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label lab_rPoint23;
		private System.Windows.Forms.Label lab_rPoint22;
		private System.Windows.Forms.Label lab_rPoint21;
		private System.Windows.Forms.Label lab_rPoint20;
		private System.Windows.Forms.Label lab_Battle2;
		private System.Windows.Forms.Label lab_rName23;
		private System.Windows.Forms.Label lab_rName22;
		private System.Windows.Forms.Label lab_rName21;
		private System.Windows.Forms.Label lab_rName20;
		private System.Windows.Forms.PictureBox pBox23;
		private System.Windows.Forms.PictureBox pBox22;
		private System.Windows.Forms.PictureBox pBox21;
		private System.Windows.Forms.PictureBox pBox20;
		private System.Windows.Forms.Label lab_rPoint13;
		private System.Windows.Forms.Label lab_rPoint12;
		private System.Windows.Forms.Label lab_rPoint11;
		private System.Windows.Forms.Label lab_rPoint10;
		private System.Windows.Forms.Label lab_Battle1;
		private System.Windows.Forms.Label lab_rName13;
		private System.Windows.Forms.Label lab_rName12;
		private System.Windows.Forms.Label lab_rName11;
		private System.Windows.Forms.Label lab_rName10;
		private System.Windows.Forms.PictureBox pBox13;
		private System.Windows.Forms.PictureBox pBox12;
		private System.Windows.Forms.PictureBox pBox11;
		private System.Windows.Forms.PictureBox pBox10;
		private System.Windows.Forms.Label lab_rPoint03;
		private System.Windows.Forms.Label lab_rPoint02;
		private System.Windows.Forms.Label lab_rPoint01;
		private System.Windows.Forms.Label lab_rPoint00;
		private System.Windows.Forms.Label lab_Battle0;
		private System.Windows.Forms.Label lab_rName03;
		private System.Windows.Forms.Label lab_rName02;
		private System.Windows.Forms.Label lab_rName01;
		private System.Windows.Forms.Label lab_rName00;
		private System.Windows.Forms.PictureBox pBox03;
		private System.Windows.Forms.PictureBox pBox02;
		private System.Windows.Forms.PictureBox pBox01;
		private System.Windows.Forms.PictureBox pBox00;
		private System.Windows.Forms.PictureBox pictureBox1;
		#endregion

		/// <summary>
		/// Indexed as [table, seat]. Tounament_Load fills all 16 cells from the board controls;
		/// Draw_ResultItems later rebinds rows 0–2 to the result panel's controls, so what these
		/// arrays reach depends on which of the two ran last.
		/// </summary>
		private System.Windows.Forms.Label[,] Lab_Names = new System.Windows.Forms.Label[4,4];
		private System.Windows.Forms.Label[,] Lab_Points = new System.Windows.Forms.Label[4,4];
		/// <summary>
		/// Pic_c follows the same [table, seat] layout as Lab_Names and Lab_Points and is rebound
		/// in step with them.
		/// </summary>
		private System.Windows.Forms.PictureBox[,] Pic_c = new System.Windows.Forms.PictureBox[4,4];
		/// <summary>
		/// Holds the four start buttons so a table index can pick a button, e.g.
		/// But_Start[MF.TnmCount - 4] in the semifinal round.
		/// </summary>
		private System.Windows.Forms.Button[] But_Start = new System.Windows.Forms.Button[4];

		public Tounament() {
			InitializeComponent();
		}

		/// <summary>
		/// Load runs before the first Activated event, so the control arrays are filled before any
		/// redraw reads them. The start buttons' Click events are wired here, not in
		/// InitializeComponent, so all four share But_Start_Click, which works out the table from
		/// MF.TnmCount rather than from the sender.
		/// </summary>
		private void Tounament_Load(object sender, System.EventArgs e) {
			But_Start[0] = But_Start0;
			But_Start[1] = But_Start1;
			But_Start[2] = But_Start2;
			But_Start[3] = But_Start3;			
			But_Start[0].Click += But_Start_Click;
			But_Start[1].Click += But_Start_Click;
			But_Start[2].Click += But_Start_Click;
			But_Start[3].Click += But_Start_Click;
			
			Lab_Names[0,0] = Lab_pName00;
			Lab_Names[0,1] = Lab_pName01;
			Lab_Names[0,2] = Lab_pName02;
			Lab_Names[0,3] = Lab_pName03;
			Lab_Names[1,0] = Lab_pName10;
			Lab_Names[1,1] = Lab_pName11;
			Lab_Names[1,2] = Lab_pName12;
			Lab_Names[1,3] = Lab_pName13;
			Lab_Names[2,0] = Lab_pName20;
			Lab_Names[2,1] = Lab_pName21;
			Lab_Names[2,2] = Lab_pName22;
			Lab_Names[2,3] = Lab_pName23;
			Lab_Names[3,0] = Lab_pName30;			
			Lab_Names[3,1] = Lab_pName31;
			Lab_Names[3,2] = Lab_pName32;
			Lab_Names[3,3] = Lab_pName33;

			Lab_Points[0,0] = Lab_Point00;
			Lab_Points[0,1] = Lab_Point01;
			Lab_Points[0,2] = Lab_Point02;
			Lab_Points[0,3] = Lab_Point03;
			Lab_Points[1,0] = Lab_Point10;
			Lab_Points[1,1] = Lab_Point11;
			Lab_Points[1,2] = Lab_Point12;
			Lab_Points[1,3] = Lab_Point13;
			Lab_Points[2,0] = Lab_Point20;
			Lab_Points[2,1] = Lab_Point21;
			Lab_Points[2,2] = Lab_Point22;
			Lab_Points[2,3] = Lab_Point23;
			Lab_Points[3,0] = Lab_Point30;			
			Lab_Points[3,1] = Lab_Point31;
			Lab_Points[3,2] = Lab_Point32;
			Lab_Points[3,3] = Lab_Point33;

			Pic_c[0,0] = Pic_c00;
			Pic_c[0,1] = Pic_c01;
			Pic_c[0,2] = Pic_c02;
			Pic_c[0,3] = Pic_c03;
			Pic_c[1,0] = Pic_c10;
			Pic_c[1,1] = Pic_c11;
			Pic_c[1,2] = Pic_c12;
			Pic_c[1,3] = Pic_c13;
			Pic_c[2,0] = Pic_c20;
			Pic_c[2,1] = Pic_c21;
			Pic_c[2,2] = Pic_c22;
			Pic_c[2,3] = Pic_c23;
			Pic_c[3,0] = Pic_c30;			
			Pic_c[3,1] = Pic_c31;
			Pic_c[3,2] = Pic_c32;
			Pic_c[3,3] = Pic_c33;		
		
		}
		/// <summary>
		/// フォームがアクティブになるたびに、表示物の状況を調整する。
		/// </summary>
		private void Tounament_Activated(object sender, System.EventArgs e) {
			// CanContinue -1 marks a tournament that was aborted or whose result is already on
			// screen; in both cases nothing is redrawn.
			if(MF.CanContinue == -1) return;
			if(MF.MfClosing == true) return;

			// TnmCount 7 is the stage after the final has been played.
			if(MF.TnmCount == 7) {
				Items_Invisible();

				//結果表示用パネルの表示設定
				this.panel_tResult.Left = 10;
				this.panel_tResult.Top = 59;
				this.panel_tResult.Visible = true;

				//対戦結果の選手並び順を並べ替える。
				this.Arrange_OrderForDrawResult();
				//結果を表示する。
				Draw_ResultItems();

				string Msg = "";
				But_Abort.Visible = false;
				// CanContinue is 1 here only if Arrange_Order found player ID 7 in first place at
				// the final table.
				if(MF.CanContinue == 1) {
					Sounds.Congraturations();
					Msg += "おめでとうございます。\r\n";
					Msg += "あなたは本大会において見事に優勝しました。";
				} else {
					Sounds.Sorry();
					Msg += "残念でした。お疲れ様です。\r\n";
					Msg += "またの挑戦をお待ちしております。";
				}
				this.Lab_TnmResult.Text = Msg;

				// Setting -1 makes every later activation stop at the first check. This keeps the
				// board branches below from writing through the arrays that Draw_ResultItems has
				// just rebound to the result panel.
				MF.CanContinue = -1;
				return;
			}

			// CanContinue 0 means Arrange_Order placed the player below the cut in an earlier
			// round, so the result is shown before the final.
			if(MF.CanContinue == 0) {
				Items_Invisible();

				//結果表示用パネルの表示設定
				this.panel_tResult.Left = 10;
				this.panel_tResult.Top = 59;
				this.panel_tResult.Visible = true;

				//対戦結果の選手並び順を並べ替える。
				this.Arrange_OrderForDrawResult();

				//結果を表示する。
				Draw_ResultItems();

				Sounds.Sorry();
				string Msg = "";
				But_Abort.Visible = false;
				Msg += "残念でした。お疲れ様です。\r\n";
				Msg += "またの挑戦をお待ちしております。";
				this.Lab_TnmResult.Text = Msg;

				MF.CanContinue = -1;
				return;
			}

			// Preliminary round: TnmCount 0–3 is also the index of the next table, e.g. TnmCount 2
			// enables only But_Start[2], table C.
			if(MF.TnmCount < 4) {
				But_Abort.Visible = true;
				Panel_Board0.Visible = true;
				Panel_Board1.Visible = true;
				Panel_Board2.Visible = true;
				Panel_Board3.Visible = true;
				But_Start[0].Visible = true;
				But_Start[1].Visible = true;
				But_Start[2].Visible = true;
				But_Start[3].Visible = true;
				for(int i=0;i<4;i++) {
					But_Start[i].Enabled = false;
				}
				But_Start[MF.TnmCount].Enabled = true;
				for(int a=0;a<4;a++) {
					for(int b=0;b<4;b++) {
						Lab_Names[a,b].Text = MF.CharaInfo[MF.TnmPlayers[a][b].pID].cName;
						Pic_c[a,b].Image = MF.CharaInfo[MF.TnmPlayers[a][b].pID].IMG_Face;
						// Point -1 means the table has not been played yet (Init_Members and
						// Arrange_Order reset it), so the score label stays hidden.
						if(MF.TnmPlayers[a][b].Point == -1) {
							Lab_Points[a,b].Visible = false;
						} else {
							Lab_Points[a,b].Text = MF.TnmPlayers[a][b].Point.ToString();
							// Seats 0 and 1 are drawn in blue because Arrange_Order treats the
							// first two places after sorting as qualifying; seats 2 and 3 are
							// drawn in red.
							if(b < 2) {
								Lab_Points[a,b].ForeColor = Color.Blue;
							} else {
								Lab_Points[a,b].ForeColor = Color.Red;
							}
							Lab_Points[a,b].Visible = true;
						}
					}
				}
			} else if(MF.TnmCount < 6) {
				But_Abort.Visible = true;
				Panel_Board0.Visible = true;
				Panel_Board1.Visible = true;
				Panel_Board2.Visible = false;
				Panel_Board3.Visible = false;
				But_Start[0].Visible = true;
				But_Start[1].Visible = true;
				But_Start[2].Visible = false;
				But_Start[3].Visible = false;
				for(int i=0;i<4;i++) {
					But_Start[i].Enabled = false;
				}
				But_Start[MF.TnmCount - 4].Enabled = true;
				for(int a=0;a<2;a++) {
					for(int b=0;b<4;b++) {
						Lab_Names[a,b].Text = MF.CharaInfo[MF.TnmPlayers[a][b].pID].cName;
						Pic_c[a,b].Image = MF.CharaInfo[MF.TnmPlayers[a][b].pID].IMG_Face;
						if(MF.TnmPlayers[a][b].Point == -1) {
							Lab_Points[a,b].Visible = false;
						} else {
							Lab_Points[a,b].Text = MF.TnmPlayers[a][b].Point.ToString();
							if(b < 2) {
								Lab_Points[a,b].ForeColor = Color.Blue;
							} else {
								Lab_Points[a,b].ForeColor = Color.Red;
							}
							Lab_Points[a,b].Visible = true;
						}
					}
				}
			} else {
				But_Abort.Visible = true;
				Panel_Board0.Visible = true;
				Panel_Board1.Visible = false;
				Panel_Board2.Visible = false;
				Panel_Board3.Visible = false;
				But_Start[0].Visible = true;
				But_Start[1].Visible = false;
				But_Start[2].Visible = false;
				But_Start[3].Visible = false;
				Lab_Explanation.Visible = false;
				for(int i=0;i<4;i++) {
					But_Start[i].Enabled = false;
				}
				But_Start[0].Enabled = true;
				for(int a=0;a<2;a++) {
					for(int b=0;b<4;b++) {
						Lab_Names[a,b].Text = MF.CharaInfo[MF.TnmPlayers[a][b].pID].cName;
						Pic_c[a,b].Image = MF.CharaInfo[MF.TnmPlayers[a][b].pID].IMG_Face;
						if(MF.TnmPlayers[a][b].Point == -1) {
							Lab_Points[a,b].Visible = false;
						} else {
							Lab_Points[a,b].Text = MF.TnmPlayers[a][b].Point.ToString();
							if(b < 2) {
								Lab_Points[a,b].ForeColor = Color.Blue;
							} else {
								Lab_Points[a,b].ForeColor = Color.Red;
							}
							Lab_Points[a,b].Visible = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// 試合終了時に、表示物を不可視状態にする。
		/// </summary>
		private void Items_Invisible() {
			// The result label and close button are turned on here, and the boards, rank labels
			// and start buttons are hidden, so the result panel stands alone.
			Lab_TnmResult.Visible = true;
			But_Close.Visible = true;
			Lab_Explanation.Visible = false;
			Lab_Oder1.Visible = false;
			Lab_Oder2.Visible = false;
			Lab_Oder3.Visible = false;
			Lab_Oder4.Visible = false;
			Panel_Board0.Visible = false;
			Panel_Board1.Visible = false;
			Panel_Board2.Visible = false;
			Panel_Board3.Visible = false;
			But_Start[0].Visible = false;
			But_Start[1].Visible = false;
			But_Start[2].Visible = false;
			But_Start[3].Visible = false;
			// Refresh repaints at once, so the hidden boards disappear before the caller goes on
			// to the sounds and the result drawing.
			this.Refresh();
		}

		/// <summary>
		/// 卓を開始する。
		/// </summary>
		private void But_Start_Click(object sender, System.EventArgs e) {
			// This must match the index mapping in Arrange_Order, because the seating sent to AI
			// here is written back to that same row after the game. For example, TnmCount 5 gives
			// row 1.
			int Index;
			if(MF.TnmCount < 4) {
				Index = MF.TnmCount;
			} else if(MF.TnmCount < 6) {
				Index = MF.TnmCount - 4;
			} else {
				Index = MF.TnmCount - 6;
			}

			//選手の並び順を設定する
			Solsarix.AI.ChanPlayers[0] = MF.TnmPlayers[Index][0].pID;
			Solsarix.AI.ChanPlayers[1] = MF.TnmPlayers[Index][1].pID;
			Solsarix.AI.ChanPlayers[2] = MF.TnmPlayers[Index][2].pID;
			Solsarix.AI.ChanPlayers[3] = MF.TnmPlayers[Index][3].pID;
			// RetVal 1 together with the PanelClosed job tells the code driving this form, through
			// MF, to close the panel and start the game.
			MF.RetVal = 1;
			MF.TounamentJobID = MF.TJOBS.PanelClosed;
		}
		/// <summary>
		/// パネルを閉じる。
		/// </summary>
		private void But_Close_Click(object sender, System.EventArgs e) {
			MF.RetVal = 1;
			MF.TounamentJobID = MF.TJOBS.PanelClosed;		
		}
		/// <summary>
		/// トーナメント戦を中止する。
		/// </summary>
		private void But_Abort_Click(object sender, System.EventArgs e) {
			DialogResult Ret = MessageBox.Show("トーナメント戦を中止してよろしいですか",
				"確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			// Choosing No leaves all state untouched. Choosing Yes ends the tournament through
			// CanContinue -1 but, unlike the close and start buttons, does not set RetVal.
			if(Ret == DialogResult.No) return;
			MF.CanContinue = -1;
			MF.TounamentJobID = MF.TJOBS.PanelClosed;
		}

		
		#region ContextMenuStrip
		/// <summary>
		/// Opening the context menu only plays a sound; e.Cancel is left alone, so the menu always
		/// opens.
		/// </summary>
		private void mMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			Sounds.cMenuOpen();
		}
		/// <summary>
		/// 保存をクリックした時のイベントハンドラ
		/// </summary>
		private void mMenu_Save_Click(object sender, System.EventArgs e) {
			// Saving is handed entirely to MF.SaveAllWork.
			MF.SaveAllWork(true);
		}
		/// <summary>
		/// 終了をクリックした時のイベントハンドラ
		/// </summary>
		private void mMenu_Exit_Click(object sender, System.EventArgs e) {
			// Application.Exit closes the application straight away, with no confirmation on this
			// screen.
			Application.Exit();
		}
		#endregion

		/// <summary>
		/// トーナメントでのメンバ変数を初期化する。
		/// </summary>
		public void Init_Members() {
			int i, j;
			//対戦者等の情報を初期化する。
			for(i=0;i<MF.TnmPlayers.Length;i++) {
				for(j=0;j<4;j++) {
					MF.TnmPlayers[i][j].pID = -1;
					MF.TnmPlayers[i][j].Point = -1;
				}
			}
			//選手IDで選手をシャッフルして雑多に並ばせる
			for(j=0;j<16;j++) {
				int WK;
				// Draws a slot 0–15 until it finds an empty one (pID -1), e.g. WK 9 is row 2, seat
				// 1. The loop always ends because 16 IDs fill exactly 16 slots.
				do {
					WK = AI.Rnd.Next(16);
				} while(MF.TnmPlayers[WK / 4][WK % 4].pID != -1);
				MF.TnmPlayers[WK / 4][WK % 4].pID = j;
			}
			//自分(君)のいる卓の並び順を設定する
			Copy_MyGroup(4,4);
		}
		/// <summary>
		/// 選手の並び順を並べ替える。  	
		/// </summary>
		private void Arrange_OrderForDrawResult() {
			// Chooses the history row for the table just played: TnmCount up to 4 uses row 4
			// (preliminary), up to 6 uses row 5 (semifinal), and higher uses row 0 (the final).
			// The row is then overwritten with AI's seating and scores.
			int Index = 0;
			if(MF.TnmCount <= 4) {
				Index=4;
			} else if(MF.TnmCount <= 6) {
				Index=5;
			} else {
				Index=0;
			}
			MF.TnmPlayers[Index][0].pID = AI.ChanPlayers[0];
			MF.TnmPlayers[Index][1].pID = AI.ChanPlayers[1];
			MF.TnmPlayers[Index][2].pID = AI.ChanPlayers[2];
			MF.TnmPlayers[Index][3].pID = AI.ChanPlayers[3];
			
			MF.TnmPlayers[Index][0].Point = AI.PW[0].cPoint;
			MF.TnmPlayers[Index][1].Point = AI.PW[1].cPoint;
			MF.TnmPlayers[Index][2].Point = AI.PW[2].cPoint;
			MF.TnmPlayers[Index][3].Point = AI.PW[3].cPoint;
			// Array.Sort orders the row by the element type's own comparison; the rest of this
			// class reads position 0 as first place.
			Array.Sort(MF.TnmPlayers[Index]);
		}
		/// <summary>
		/// 選手の並び順を並べ替える。  
		/// 引き分けの場合は、所持点の大きさで順位を決定する。  	
		/// </summary>
		public void Arrange_Order() {
			int i;
			int Index;
			// TnmCount -1 means no tournament is running, so the game result is not recorded here.
			if(MF.TnmCount == -1) return;
			if(MF.TnmCount < 4) {
				Index = MF.TnmCount;
			} else if(MF.TnmCount < 6) {
				Index = MF.TnmCount - 4;
			} else {
				Index = MF.TnmCount - 6;
			}
			MF.TnmPlayers[Index][0].pID = AI.ChanPlayers[0];
			MF.TnmPlayers[Index][1].pID = AI.ChanPlayers[1];
			MF.TnmPlayers[Index][2].pID = AI.ChanPlayers[2];
			MF.TnmPlayers[Index][3].pID = AI.ChanPlayers[3];

			MF.TnmPlayers[Index][0].Point = AI.PW[0].cPoint;
			MF.TnmPlayers[Index][1].Point = AI.PW[1].cPoint;
			MF.TnmPlayers[Index][2].Point = AI.PW[2].cPoint;
			MF.TnmPlayers[Index][3].Point = AI.PW[3].cPoint;
			Array.Sort(MF.TnmPlayers[Index]);
			// pID 7 is the player's character (MF.Set_CharaInfo); i ends at 4 when the player did
			// not sit at this table.
			for(i=0;i<4;i++) {
				if(MF.TnmPlayers[Index][i].pID == 7) break;
			}
			// In rounds before the final, CanContinue is set only when the player sat at this
			// table: places 0–1 give 1 and places 2–3 give 0. At the final (TnmCount 6), only
			// place 0 gives 1, and an absent player gives 0.
			if(MF.TnmCount != 6) {
				if(i != 4) {
					if(i < 2) {
						MF.CanContinue = 1;
					} else {
						MF.CanContinue = 0;
					}
				}
			} else {
				if(i == 0) {
					MF.CanContinue = 1;
				} else {
					MF.CanContinue = 0;
				}
			}
			// TnmCount 3 means table D, the last preliminary, has just finished. Row 4 is saved
			// again, now with scores. Then the semifinals are built: row 0 becomes A1, A2, B1, B2
			// and row 1 becomes C1, C2, D1, D2. Row 0 is written first so that row 1's top two are
			// read before row 1 is overwritten.
			if(MF.TnmCount == 3) {
				Copy_MyGroup(4,4);
				MF.TnmPlayers[0][0].pID = MF.TnmPlayers[0][0].pID;
				MF.TnmPlayers[0][1].pID = MF.TnmPlayers[0][1].pID;
				MF.TnmPlayers[0][2].pID = MF.TnmPlayers[1][0].pID;
				MF.TnmPlayers[0][3].pID = MF.TnmPlayers[1][1].pID;
				MF.TnmPlayers[1][0].pID = MF.TnmPlayers[2][0].pID;
				MF.TnmPlayers[1][1].pID = MF.TnmPlayers[2][1].pID;
				MF.TnmPlayers[1][2].pID = MF.TnmPlayers[3][0].pID;
				MF.TnmPlayers[1][3].pID = MF.TnmPlayers[3][1].pID;
				// Saves the player's new semifinal row into row 5 before the scores are cleared;
				// the clearing loop below covers rows 0–3 only.
				Copy_MyGroup(2,5);
				for(i=0;i<4;i++) {
					for(int j=0;j<4;j++) {
						MF.TnmPlayers[i][j].Point = -1;
					}
				}
			} else if(MF.TnmCount == 5) {
				Copy_MyGroup(2,5);
				MF.TnmPlayers[0][0].pID = MF.TnmPlayers[0][0].pID;
				MF.TnmPlayers[0][1].pID = MF.TnmPlayers[0][1].pID;
				MF.TnmPlayers[0][2].pID = MF.TnmPlayers[1][0].pID;
				MF.TnmPlayers[0][3].pID = MF.TnmPlayers[1][1].pID;
				for(int j=0;j<4;j++) {
					MF.TnmPlayers[0][j].Point = -1;
				}
			}
		}
		/// <summary>
		/// 自分(君)のいる卓の並び順を設定する
		/// </summary>
		private void Copy_MyGroup(int gMax,int Destin) {
			// Scans rows 0 to gMax-1 for player ID 7 and copies that row's four entries into row
			// Destin. If the player is not found, Destin is left as it was.
			int i,j=0;
			for(i=0;i<gMax;i++) {   	//自分のいる組を探す
				for(j=0;j<4;j++) {
					if(MF.TnmPlayers[i][j].pID == 7) break;
				}
				// j is 4 only when the inner loop finished without a match, so any other value
				// means row i holds the player.
				if(j != 4) break;	//みつかったら抜ける
			}
			if(j != 4) {
				Array.Copy(MF.TnmPlayers[i],0,MF.TnmPlayers[Destin],0,4);
			}
		}
		/// <summary>
		/// Shows one row per round reached, with up to three rows. Only rows 0–2 of the control
		/// arrays are rebound, so row 3 still refers to the Panel_Board3 controls.
		/// </summary>
		private void Draw_ResultItems() {
			//ラベル、PictureBoxの配列にトーナメントの結果表示用のコントロールをセットする。
			Lab_Names[0,0] = lab_rName00;
			Lab_Names[0,1] = lab_rName01;
			Lab_Names[0,2] = lab_rName02;
			Lab_Names[0,3] = lab_rName03;
			Lab_Names[1,0] = lab_rName10;
			Lab_Names[1,1] = lab_rName11;
			Lab_Names[1,2] = lab_rName12;
			Lab_Names[1,3] = lab_rName13;
			Lab_Names[2,0] = lab_rName20;
			Lab_Names[2,1] = lab_rName21;
			Lab_Names[2,2] = lab_rName22;
			Lab_Names[2,3] = lab_rName23;

			Lab_Points[0,0] = lab_rPoint00;
			Lab_Points[0,1] = lab_rPoint01;
			Lab_Points[0,2] = lab_rPoint02;
			Lab_Points[0,3] = lab_rPoint03;
			Lab_Points[1,0] = lab_rPoint10;
			Lab_Points[1,1] = lab_rPoint11;
			Lab_Points[1,2] = lab_rPoint12;
			Lab_Points[1,3] = lab_rPoint13;
			Lab_Points[2,0] = lab_rPoint20;
			Lab_Points[2,1] = lab_rPoint21;
			Lab_Points[2,2] = lab_rPoint22;
			Lab_Points[2,3] = lab_rPoint23;

			Pic_c[0,0] = pBox00;
			Pic_c[0,1] = pBox01;
			Pic_c[0,2] = pBox02;
			Pic_c[0,3] = pBox03;
			Pic_c[1,0] = pBox10;
			Pic_c[1,1] = pBox11;
			Pic_c[1,2] = pBox12;
			Pic_c[1,3] = pBox13;
			Pic_c[2,0] = pBox20;
			Pic_c[2,1] = pBox21;
			Pic_c[2,2] = pBox22;
			Pic_c[2,3] = pBox23;

			// Play_Battle is the number of rounds to show, e.g. TnmCount 5 gives 2 (preliminary
			// and semifinal), and the final result (7) gives 3.
			int Play_Battle = 0;
			lab_Battle0.Visible = true;
			if(MF.TnmCount <= 4) {
				Play_Battle=1;
				lab_Battle1.Visible = false;
				lab_Battle2.Visible = false;
			} else if(MF.TnmCount <= 6) {
				Play_Battle = 2;
				lab_Battle1.Visible = true;
				lab_Battle2.Visible = false;
			} else {
				Play_Battle = 3;
				lab_Battle1.Visible = true;
				lab_Battle2.Visible = true;
			}

			// Maps each result row to its history row: 4 is the preliminary table, 5 is the
			// semifinal table and 0 is the final table.
			int[] Groupes = new int[]{4,5,0};
			for(int i=0;i<Play_Battle;i++) {
				for(int j=0;j<4;j++) {
					Lab_Names[i,j].Visible = true;
					Pic_c[i,j].Visible = true;
					Lab_Points[i,j].Visible = true;

					Lab_Names[i,j].Text = MF.CharaInfo[MF.TnmPlayers[Groupes[i]][j].pID].cName;
					Pic_c[i,j].Image = MF.CharaInfo[MF.TnmPlayers[Groupes[i]][j].pID].IMG_Face;
					if(MF.TnmPlayers[Groupes[i]][j].Point == -1) {
						Lab_Points[i,j].Visible = false;
					} else {
						Lab_Points[i,j].Text = MF.TnmPlayers[Groupes[i]][j].Point.ToString();
						if(j < 2) {
							Lab_Points[i,j].ForeColor = Color.Blue;
						} else {
							Lab_Points[i,j].ForeColor = Color.Red;
						}
						Lab_Points[i,j].Visible = true;
					}
				}
			}
			// Rows for rounds not reached are hidden completely, including name and face.
			for(int i=Play_Battle;i<3;i++) {
				for(int j=0;j<4;j++) {
					Lab_Names[i,j].Visible = false;
					Pic_c[i,j].Visible = false;
					Lab_Points[i,j].Visible = false;
				}
			}

		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing) {
			// components holds the designer's non-control components, such as the context menu;
			// the controls themselves are disposed by base.Dispose.
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tounament));
			this.Panel_Board0 = new System.Windows.Forms.Panel();
			this.Lab_Point03 = new System.Windows.Forms.Label();
			this.Lab_Point02 = new System.Windows.Forms.Label();
			this.Lab_Point01 = new System.Windows.Forms.Label();
			this.Lab_Point00 = new System.Windows.Forms.Label();
			this.Lab_TitleA = new System.Windows.Forms.Label();
			this.Lab_pName03 = new System.Windows.Forms.Label();
			this.Lab_pName02 = new System.Windows.Forms.Label();
			this.Lab_pName01 = new System.Windows.Forms.Label();
			this.Lab_pName00 = new System.Windows.Forms.Label();
			this.Pic_c03 = new System.Windows.Forms.PictureBox();
			this.Pic_c02 = new System.Windows.Forms.PictureBox();
			this.Pic_c01 = new System.Windows.Forms.PictureBox();
			this.Pic_c00 = new System.Windows.Forms.PictureBox();
			this.Panel_Board1 = new System.Windows.Forms.Panel();
			this.Lab_Point13 = new System.Windows.Forms.Label();
			this.Lab_Point12 = new System.Windows.Forms.Label();
			this.Lab_Point11 = new System.Windows.Forms.Label();
			this.Lab_Point10 = new System.Windows.Forms.Label();
			this.Lab_TitleB = new System.Windows.Forms.Label();
			this.Lab_pName13 = new System.Windows.Forms.Label();
			this.Lab_pName12 = new System.Windows.Forms.Label();
			this.Lab_pName11 = new System.Windows.Forms.Label();
			this.Lab_pName10 = new System.Windows.Forms.Label();
			this.Pic_c13 = new System.Windows.Forms.PictureBox();
			this.Pic_c12 = new System.Windows.Forms.PictureBox();
			this.Pic_c11 = new System.Windows.Forms.PictureBox();
			this.Pic_c10 = new System.Windows.Forms.PictureBox();
			this.Panel_Board2 = new System.Windows.Forms.Panel();
			this.Lab_Point23 = new System.Windows.Forms.Label();
			this.Lab_Point22 = new System.Windows.Forms.Label();
			this.Lab_Point21 = new System.Windows.Forms.Label();
			this.Lab_Point20 = new System.Windows.Forms.Label();
			this.Lab_TitleC = new System.Windows.Forms.Label();
			this.Lab_pName23 = new System.Windows.Forms.Label();
			this.Lab_pName22 = new System.Windows.Forms.Label();
			this.Lab_pName21 = new System.Windows.Forms.Label();
			this.Lab_pName20 = new System.Windows.Forms.Label();
			this.Pic_c23 = new System.Windows.Forms.PictureBox();
			this.Pic_c22 = new System.Windows.Forms.PictureBox();
			this.Pic_c21 = new System.Windows.Forms.PictureBox();
			this.Pic_c20 = new System.Windows.Forms.PictureBox();
			this.Panel_Board3 = new System.Windows.Forms.Panel();
			this.Lab_Point33 = new System.Windows.Forms.Label();
			this.Lab_Point32 = new System.Windows.Forms.Label();
			this.Lab_Point31 = new System.Windows.Forms.Label();
			this.Lab_Point30 = new System.Windows.Forms.Label();
			this.Lab_TitleD = new System.Windows.Forms.Label();
			this.Lab_pName33 = new System.Windows.Forms.Label();
			this.Lab_pName32 = new System.Windows.Forms.Label();
			this.Lab_pName31 = new System.Windows.Forms.Label();
			this.Lab_pName30 = new System.Windows.Forms.Label();
			this.Pic_c33 = new System.Windows.Forms.PictureBox();
			this.Pic_c32 = new System.Windows.Forms.PictureBox();
			this.Pic_c31 = new System.Windows.Forms.PictureBox();
			this.Pic_c30 = new System.Windows.Forms.PictureBox();
			this.Lab_Explanation = new System.Windows.Forms.Label();
			this.Lab_Oder1 = new System.Windows.Forms.Label();
			this.Lab_Oder2 = new System.Windows.Forms.Label();
			this.Lab_Oder3 = new System.Windows.Forms.Label();
			this.Lab_Oder4 = new System.Windows.Forms.Label();
			this.But_Start0 = new System.Windows.Forms.Button();
			this.But_Start1 = new System.Windows.Forms.Button();
			this.But_Start2 = new System.Windows.Forms.Button();
			this.But_Start3 = new System.Windows.Forms.Button();
			this.But_Close = new System.Windows.Forms.Button();
			this.mMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Menu_Save = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Exit = new System.Windows.Forms.ToolStripMenuItem();
			this.But_Abort = new System.Windows.Forms.Button();
			this.panel_tResult = new System.Windows.Forms.Panel();
			this.Lab_TnmResult = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.lab_rPoint23 = new System.Windows.Forms.Label();
			this.lab_rPoint22 = new System.Windows.Forms.Label();
			this.lab_rPoint21 = new System.Windows.Forms.Label();
			this.lab_rPoint20 = new System.Windows.Forms.Label();
			this.lab_Battle2 = new System.Windows.Forms.Label();
			this.lab_rName23 = new System.Windows.Forms.Label();
			this.lab_rName22 = new System.Windows.Forms.Label();
			this.lab_rName21 = new System.Windows.Forms.Label();
			this.lab_rName20 = new System.Windows.Forms.Label();
			this.pBox23 = new System.Windows.Forms.PictureBox();
			this.pBox22 = new System.Windows.Forms.PictureBox();
			this.pBox21 = new System.Windows.Forms.PictureBox();
			this.pBox20 = new System.Windows.Forms.PictureBox();
			this.lab_rPoint13 = new System.Windows.Forms.Label();
			this.lab_rPoint12 = new System.Windows.Forms.Label();
			this.lab_rPoint11 = new System.Windows.Forms.Label();
			this.lab_rPoint10 = new System.Windows.Forms.Label();
			this.lab_Battle1 = new System.Windows.Forms.Label();
			this.lab_rName13 = new System.Windows.Forms.Label();
			this.lab_rName12 = new System.Windows.Forms.Label();
			this.lab_rName11 = new System.Windows.Forms.Label();
			this.lab_rName10 = new System.Windows.Forms.Label();
			this.pBox13 = new System.Windows.Forms.PictureBox();
			this.pBox12 = new System.Windows.Forms.PictureBox();
			this.pBox11 = new System.Windows.Forms.PictureBox();
			this.pBox10 = new System.Windows.Forms.PictureBox();
			this.lab_rPoint03 = new System.Windows.Forms.Label();
			this.lab_rPoint02 = new System.Windows.Forms.Label();
			this.lab_rPoint01 = new System.Windows.Forms.Label();
			this.lab_rPoint00 = new System.Windows.Forms.Label();
			this.lab_Battle0 = new System.Windows.Forms.Label();
			this.lab_rName03 = new System.Windows.Forms.Label();
			this.lab_rName02 = new System.Windows.Forms.Label();
			this.lab_rName01 = new System.Windows.Forms.Label();
			this.lab_rName00 = new System.Windows.Forms.Label();
			this.pBox03 = new System.Windows.Forms.PictureBox();
			this.pBox02 = new System.Windows.Forms.PictureBox();
			this.pBox01 = new System.Windows.Forms.PictureBox();
			this.pBox00 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.Panel_Board0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c03)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c02)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c00)).BeginInit();
			this.Panel_Board1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c10)).BeginInit();
			this.Panel_Board2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c20)).BeginInit();
			this.Panel_Board3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c30)).BeginInit();
			this.mMenu.SuspendLayout();
			this.panel_tResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox03)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox02)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox00)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel_Board0
			// 
			this.Panel_Board0.BackColor = System.Drawing.Color.Gray;
			this.Panel_Board0.Controls.Add(this.Lab_Point03);
			this.Panel_Board0.Controls.Add(this.Lab_Point02);
			this.Panel_Board0.Controls.Add(this.Lab_Point01);
			this.Panel_Board0.Controls.Add(this.Lab_Point00);
			this.Panel_Board0.Controls.Add(this.Lab_TitleA);
			this.Panel_Board0.Controls.Add(this.Lab_pName03);
			this.Panel_Board0.Controls.Add(this.Lab_pName02);
			this.Panel_Board0.Controls.Add(this.Lab_pName01);
			this.Panel_Board0.Controls.Add(this.Lab_pName00);
			this.Panel_Board0.Controls.Add(this.Pic_c03);
			this.Panel_Board0.Controls.Add(this.Pic_c02);
			this.Panel_Board0.Controls.Add(this.Pic_c01);
			this.Panel_Board0.Controls.Add(this.Pic_c00);
			this.Panel_Board0.Location = new System.Drawing.Point(39, 82);
			this.Panel_Board0.Name = "Panel_Board0";
			this.Panel_Board0.Size = new System.Drawing.Size(100, 479);
			this.Panel_Board0.TabIndex = 10;
			// 
			// Lab_Point03
			// 
			this.Lab_Point03.BackColor = System.Drawing.Color.White;
			this.Lab_Point03.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point03.Location = new System.Drawing.Point(6, 423);
			this.Lab_Point03.Name = "Lab_Point03";
			this.Lab_Point03.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point03.TabIndex = 23;
			this.Lab_Point03.Text = "源さん";
			this.Lab_Point03.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point03.Visible = false;
			// 
			// Lab_Point02
			// 
			this.Lab_Point02.BackColor = System.Drawing.Color.White;
			this.Lab_Point02.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point02.Location = new System.Drawing.Point(6, 310);
			this.Lab_Point02.Name = "Lab_Point02";
			this.Lab_Point02.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point02.TabIndex = 22;
			this.Lab_Point02.Text = "源さん";
			this.Lab_Point02.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point02.Visible = false;
			// 
			// Lab_Point01
			// 
			this.Lab_Point01.BackColor = System.Drawing.Color.White;
			this.Lab_Point01.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point01.Location = new System.Drawing.Point(6, 197);
			this.Lab_Point01.Name = "Lab_Point01";
			this.Lab_Point01.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point01.TabIndex = 21;
			this.Lab_Point01.Text = "源さん";
			this.Lab_Point01.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point01.Visible = false;
			// 
			// Lab_Point00
			// 
			this.Lab_Point00.BackColor = System.Drawing.Color.White;
			this.Lab_Point00.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point00.Location = new System.Drawing.Point(6, 84);
			this.Lab_Point00.Name = "Lab_Point00";
			this.Lab_Point00.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point00.TabIndex = 19;
			this.Lab_Point00.Text = "源さん";
			this.Lab_Point00.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point00.Visible = false;
			// 
			// Lab_TitleA
			// 
			this.Lab_TitleA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_TitleA.ForeColor = System.Drawing.Color.White;
			this.Lab_TitleA.Location = new System.Drawing.Point(2, 3);
			this.Lab_TitleA.Name = "Lab_TitleA";
			this.Lab_TitleA.Size = new System.Drawing.Size(80, 19);
			this.Lab_TitleA.TabIndex = 18;
			this.Lab_TitleA.Text = "予選A";
			this.Lab_TitleA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName03
			// 
			this.Lab_pName03.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName03.ForeColor = System.Drawing.Color.White;
			this.Lab_pName03.Location = new System.Drawing.Point(2, 448);
			this.Lab_pName03.Name = "Lab_pName03";
			this.Lab_pName03.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName03.TabIndex = 17;
			this.Lab_pName03.Text = "源さん";
			this.Lab_pName03.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName02
			// 
			this.Lab_pName02.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName02.ForeColor = System.Drawing.Color.White;
			this.Lab_pName02.Location = new System.Drawing.Point(2, 335);
			this.Lab_pName02.Name = "Lab_pName02";
			this.Lab_pName02.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName02.TabIndex = 15;
			this.Lab_pName02.Text = "源さん";
			this.Lab_pName02.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName01
			// 
			this.Lab_pName01.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName01.ForeColor = System.Drawing.Color.White;
			this.Lab_pName01.Location = new System.Drawing.Point(2, 222);
			this.Lab_pName01.Name = "Lab_pName01";
			this.Lab_pName01.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName01.TabIndex = 13;
			this.Lab_pName01.Text = "源さん";
			this.Lab_pName01.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName00
			// 
			this.Lab_pName00.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName00.ForeColor = System.Drawing.Color.White;
			this.Lab_pName00.Location = new System.Drawing.Point(2, 109);
			this.Lab_pName00.Name = "Lab_pName00";
			this.Lab_pName00.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName00.TabIndex = 11;
			this.Lab_pName00.Text = "源さん";
			this.Lab_pName00.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Pic_c03
			// 
			this.Pic_c03.Location = new System.Drawing.Point(6, 369);
			this.Pic_c03.Name = "Pic_c03";
			this.Pic_c03.Size = new System.Drawing.Size(80, 80);
			this.Pic_c03.TabIndex = 16;
			this.Pic_c03.TabStop = false;
			// 
			// Pic_c02
			// 
			this.Pic_c02.Location = new System.Drawing.Point(6, 256);
			this.Pic_c02.Name = "Pic_c02";
			this.Pic_c02.Size = new System.Drawing.Size(80, 80);
			this.Pic_c02.TabIndex = 14;
			this.Pic_c02.TabStop = false;
			// 
			// Pic_c01
			// 
			this.Pic_c01.Location = new System.Drawing.Point(6, 143);
			this.Pic_c01.Name = "Pic_c01";
			this.Pic_c01.Size = new System.Drawing.Size(80, 80);
			this.Pic_c01.TabIndex = 12;
			this.Pic_c01.TabStop = false;
			// 
			// Pic_c00
			// 
			this.Pic_c00.Location = new System.Drawing.Point(6, 30);
			this.Pic_c00.Name = "Pic_c00";
			this.Pic_c00.Size = new System.Drawing.Size(80, 80);
			this.Pic_c00.TabIndex = 10;
			this.Pic_c00.TabStop = false;
			// 
			// Panel_Board1
			// 
			this.Panel_Board1.BackColor = System.Drawing.Color.Gray;
			this.Panel_Board1.Controls.Add(this.Lab_Point13);
			this.Panel_Board1.Controls.Add(this.Lab_Point12);
			this.Panel_Board1.Controls.Add(this.Lab_Point11);
			this.Panel_Board1.Controls.Add(this.Lab_Point10);
			this.Panel_Board1.Controls.Add(this.Lab_TitleB);
			this.Panel_Board1.Controls.Add(this.Lab_pName13);
			this.Panel_Board1.Controls.Add(this.Lab_pName12);
			this.Panel_Board1.Controls.Add(this.Lab_pName11);
			this.Panel_Board1.Controls.Add(this.Lab_pName10);
			this.Panel_Board1.Controls.Add(this.Pic_c13);
			this.Panel_Board1.Controls.Add(this.Pic_c12);
			this.Panel_Board1.Controls.Add(this.Pic_c11);
			this.Panel_Board1.Controls.Add(this.Pic_c10);
			this.Panel_Board1.Location = new System.Drawing.Point(147, 82);
			this.Panel_Board1.Name = "Panel_Board1";
			this.Panel_Board1.Size = new System.Drawing.Size(100, 479);
			this.Panel_Board1.TabIndex = 11;
			// 
			// Lab_Point13
			// 
			this.Lab_Point13.BackColor = System.Drawing.Color.White;
			this.Lab_Point13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point13.Location = new System.Drawing.Point(6, 423);
			this.Lab_Point13.Name = "Lab_Point13";
			this.Lab_Point13.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point13.TabIndex = 24;
			this.Lab_Point13.Text = "源さん";
			this.Lab_Point13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point13.Visible = false;
			// 
			// Lab_Point12
			// 
			this.Lab_Point12.BackColor = System.Drawing.Color.White;
			this.Lab_Point12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point12.Location = new System.Drawing.Point(6, 310);
			this.Lab_Point12.Name = "Lab_Point12";
			this.Lab_Point12.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point12.TabIndex = 23;
			this.Lab_Point12.Text = "源さん";
			this.Lab_Point12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point12.Visible = false;
			// 
			// Lab_Point11
			// 
			this.Lab_Point11.BackColor = System.Drawing.Color.White;
			this.Lab_Point11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point11.Location = new System.Drawing.Point(6, 197);
			this.Lab_Point11.Name = "Lab_Point11";
			this.Lab_Point11.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point11.TabIndex = 22;
			this.Lab_Point11.Text = "源さん";
			this.Lab_Point11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point11.Visible = false;
			// 
			// Lab_Point10
			// 
			this.Lab_Point10.BackColor = System.Drawing.Color.White;
			this.Lab_Point10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point10.Location = new System.Drawing.Point(6, 84);
			this.Lab_Point10.Name = "Lab_Point10";
			this.Lab_Point10.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point10.TabIndex = 20;
			this.Lab_Point10.Text = "源さん";
			this.Lab_Point10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point10.Visible = false;
			// 
			// Lab_TitleB
			// 
			this.Lab_TitleB.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_TitleB.ForeColor = System.Drawing.Color.White;
			this.Lab_TitleB.Location = new System.Drawing.Point(2, 3);
			this.Lab_TitleB.Name = "Lab_TitleB";
			this.Lab_TitleB.Size = new System.Drawing.Size(80, 19);
			this.Lab_TitleB.TabIndex = 19;
			this.Lab_TitleB.Text = "予選B";
			this.Lab_TitleB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName13
			// 
			this.Lab_pName13.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName13.ForeColor = System.Drawing.Color.White;
			this.Lab_pName13.Location = new System.Drawing.Point(2, 448);
			this.Lab_pName13.Name = "Lab_pName13";
			this.Lab_pName13.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName13.TabIndex = 17;
			this.Lab_pName13.Text = "源さん";
			this.Lab_pName13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName12
			// 
			this.Lab_pName12.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName12.ForeColor = System.Drawing.Color.White;
			this.Lab_pName12.Location = new System.Drawing.Point(2, 335);
			this.Lab_pName12.Name = "Lab_pName12";
			this.Lab_pName12.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName12.TabIndex = 15;
			this.Lab_pName12.Text = "源さん";
			this.Lab_pName12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName11
			// 
			this.Lab_pName11.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName11.ForeColor = System.Drawing.Color.White;
			this.Lab_pName11.Location = new System.Drawing.Point(2, 222);
			this.Lab_pName11.Name = "Lab_pName11";
			this.Lab_pName11.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName11.TabIndex = 13;
			this.Lab_pName11.Text = "源さん";
			this.Lab_pName11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName10
			// 
			this.Lab_pName10.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName10.ForeColor = System.Drawing.Color.White;
			this.Lab_pName10.Location = new System.Drawing.Point(2, 109);
			this.Lab_pName10.Name = "Lab_pName10";
			this.Lab_pName10.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName10.TabIndex = 11;
			this.Lab_pName10.Text = "源さん";
			this.Lab_pName10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Pic_c13
			// 
			this.Pic_c13.Location = new System.Drawing.Point(6, 369);
			this.Pic_c13.Name = "Pic_c13";
			this.Pic_c13.Size = new System.Drawing.Size(80, 80);
			this.Pic_c13.TabIndex = 16;
			this.Pic_c13.TabStop = false;
			// 
			// Pic_c12
			// 
			this.Pic_c12.Location = new System.Drawing.Point(6, 256);
			this.Pic_c12.Name = "Pic_c12";
			this.Pic_c12.Size = new System.Drawing.Size(80, 80);
			this.Pic_c12.TabIndex = 14;
			this.Pic_c12.TabStop = false;
			// 
			// Pic_c11
			// 
			this.Pic_c11.Location = new System.Drawing.Point(6, 143);
			this.Pic_c11.Name = "Pic_c11";
			this.Pic_c11.Size = new System.Drawing.Size(80, 80);
			this.Pic_c11.TabIndex = 12;
			this.Pic_c11.TabStop = false;
			// 
			// Pic_c10
			// 
			this.Pic_c10.Location = new System.Drawing.Point(6, 30);
			this.Pic_c10.Name = "Pic_c10";
			this.Pic_c10.Size = new System.Drawing.Size(80, 80);
			this.Pic_c10.TabIndex = 10;
			this.Pic_c10.TabStop = false;
			// 
			// Panel_Board2
			// 
			this.Panel_Board2.BackColor = System.Drawing.Color.Gray;
			this.Panel_Board2.Controls.Add(this.Lab_Point23);
			this.Panel_Board2.Controls.Add(this.Lab_Point22);
			this.Panel_Board2.Controls.Add(this.Lab_Point21);
			this.Panel_Board2.Controls.Add(this.Lab_Point20);
			this.Panel_Board2.Controls.Add(this.Lab_TitleC);
			this.Panel_Board2.Controls.Add(this.Lab_pName23);
			this.Panel_Board2.Controls.Add(this.Lab_pName22);
			this.Panel_Board2.Controls.Add(this.Lab_pName21);
			this.Panel_Board2.Controls.Add(this.Lab_pName20);
			this.Panel_Board2.Controls.Add(this.Pic_c23);
			this.Panel_Board2.Controls.Add(this.Pic_c22);
			this.Panel_Board2.Controls.Add(this.Pic_c21);
			this.Panel_Board2.Controls.Add(this.Pic_c20);
			this.Panel_Board2.Location = new System.Drawing.Point(255, 82);
			this.Panel_Board2.Name = "Panel_Board2";
			this.Panel_Board2.Size = new System.Drawing.Size(100, 479);
			this.Panel_Board2.TabIndex = 12;
			// 
			// Lab_Point23
			// 
			this.Lab_Point23.BackColor = System.Drawing.Color.White;
			this.Lab_Point23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point23.Location = new System.Drawing.Point(6, 423);
			this.Lab_Point23.Name = "Lab_Point23";
			this.Lab_Point23.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point23.TabIndex = 24;
			this.Lab_Point23.Text = "源さん";
			this.Lab_Point23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point23.Visible = false;
			// 
			// Lab_Point22
			// 
			this.Lab_Point22.BackColor = System.Drawing.Color.White;
			this.Lab_Point22.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point22.Location = new System.Drawing.Point(6, 310);
			this.Lab_Point22.Name = "Lab_Point22";
			this.Lab_Point22.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point22.TabIndex = 23;
			this.Lab_Point22.Text = "源さん";
			this.Lab_Point22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point22.Visible = false;
			// 
			// Lab_Point21
			// 
			this.Lab_Point21.BackColor = System.Drawing.Color.White;
			this.Lab_Point21.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point21.Location = new System.Drawing.Point(6, 197);
			this.Lab_Point21.Name = "Lab_Point21";
			this.Lab_Point21.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point21.TabIndex = 22;
			this.Lab_Point21.Text = "源さん";
			this.Lab_Point21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point21.Visible = false;
			// 
			// Lab_Point20
			// 
			this.Lab_Point20.BackColor = System.Drawing.Color.White;
			this.Lab_Point20.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point20.Location = new System.Drawing.Point(6, 84);
			this.Lab_Point20.Name = "Lab_Point20";
			this.Lab_Point20.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point20.TabIndex = 21;
			this.Lab_Point20.Text = "源さん";
			this.Lab_Point20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point20.Visible = false;
			// 
			// Lab_TitleC
			// 
			this.Lab_TitleC.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_TitleC.ForeColor = System.Drawing.Color.White;
			this.Lab_TitleC.Location = new System.Drawing.Point(2, 3);
			this.Lab_TitleC.Name = "Lab_TitleC";
			this.Lab_TitleC.Size = new System.Drawing.Size(80, 19);
			this.Lab_TitleC.TabIndex = 20;
			this.Lab_TitleC.Text = "予選C";
			this.Lab_TitleC.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName23
			// 
			this.Lab_pName23.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName23.ForeColor = System.Drawing.Color.White;
			this.Lab_pName23.Location = new System.Drawing.Point(2, 448);
			this.Lab_pName23.Name = "Lab_pName23";
			this.Lab_pName23.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName23.TabIndex = 17;
			this.Lab_pName23.Text = "源さん";
			this.Lab_pName23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName22
			// 
			this.Lab_pName22.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName22.ForeColor = System.Drawing.Color.White;
			this.Lab_pName22.Location = new System.Drawing.Point(2, 335);
			this.Lab_pName22.Name = "Lab_pName22";
			this.Lab_pName22.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName22.TabIndex = 15;
			this.Lab_pName22.Text = "源さん";
			this.Lab_pName22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName21
			// 
			this.Lab_pName21.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName21.ForeColor = System.Drawing.Color.White;
			this.Lab_pName21.Location = new System.Drawing.Point(2, 222);
			this.Lab_pName21.Name = "Lab_pName21";
			this.Lab_pName21.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName21.TabIndex = 13;
			this.Lab_pName21.Text = "源さん";
			this.Lab_pName21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName20
			// 
			this.Lab_pName20.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName20.ForeColor = System.Drawing.Color.White;
			this.Lab_pName20.Location = new System.Drawing.Point(2, 109);
			this.Lab_pName20.Name = "Lab_pName20";
			this.Lab_pName20.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName20.TabIndex = 11;
			this.Lab_pName20.Text = "源さん";
			this.Lab_pName20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Pic_c23
			// 
			this.Pic_c23.Location = new System.Drawing.Point(6, 369);
			this.Pic_c23.Name = "Pic_c23";
			this.Pic_c23.Size = new System.Drawing.Size(80, 80);
			this.Pic_c23.TabIndex = 16;
			this.Pic_c23.TabStop = false;
			// 
			// Pic_c22
			// 
			this.Pic_c22.Location = new System.Drawing.Point(6, 256);
			this.Pic_c22.Name = "Pic_c22";
			this.Pic_c22.Size = new System.Drawing.Size(80, 80);
			this.Pic_c22.TabIndex = 14;
			this.Pic_c22.TabStop = false;
			// 
			// Pic_c21
			// 
			this.Pic_c21.Location = new System.Drawing.Point(6, 143);
			this.Pic_c21.Name = "Pic_c21";
			this.Pic_c21.Size = new System.Drawing.Size(80, 80);
			this.Pic_c21.TabIndex = 12;
			this.Pic_c21.TabStop = false;
			// 
			// Pic_c20
			// 
			this.Pic_c20.Location = new System.Drawing.Point(6, 30);
			this.Pic_c20.Name = "Pic_c20";
			this.Pic_c20.Size = new System.Drawing.Size(80, 80);
			this.Pic_c20.TabIndex = 10;
			this.Pic_c20.TabStop = false;
			// 
			// Panel_Board3
			// 
			this.Panel_Board3.BackColor = System.Drawing.Color.Gray;
			this.Panel_Board3.Controls.Add(this.Lab_Point33);
			this.Panel_Board3.Controls.Add(this.Lab_Point32);
			this.Panel_Board3.Controls.Add(this.Lab_Point31);
			this.Panel_Board3.Controls.Add(this.Lab_Point30);
			this.Panel_Board3.Controls.Add(this.Lab_TitleD);
			this.Panel_Board3.Controls.Add(this.Lab_pName33);
			this.Panel_Board3.Controls.Add(this.Lab_pName32);
			this.Panel_Board3.Controls.Add(this.Lab_pName31);
			this.Panel_Board3.Controls.Add(this.Lab_pName30);
			this.Panel_Board3.Controls.Add(this.Pic_c33);
			this.Panel_Board3.Controls.Add(this.Pic_c32);
			this.Panel_Board3.Controls.Add(this.Pic_c31);
			this.Panel_Board3.Controls.Add(this.Pic_c30);
			this.Panel_Board3.Location = new System.Drawing.Point(363, 82);
			this.Panel_Board3.Name = "Panel_Board3";
			this.Panel_Board3.Size = new System.Drawing.Size(100, 479);
			this.Panel_Board3.TabIndex = 13;
			// 
			// Lab_Point33
			// 
			this.Lab_Point33.BackColor = System.Drawing.Color.White;
			this.Lab_Point33.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point33.Location = new System.Drawing.Point(6, 423);
			this.Lab_Point33.Name = "Lab_Point33";
			this.Lab_Point33.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point33.TabIndex = 24;
			this.Lab_Point33.Text = "源さん";
			this.Lab_Point33.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point33.Visible = false;
			// 
			// Lab_Point32
			// 
			this.Lab_Point32.BackColor = System.Drawing.Color.White;
			this.Lab_Point32.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point32.Location = new System.Drawing.Point(6, 310);
			this.Lab_Point32.Name = "Lab_Point32";
			this.Lab_Point32.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point32.TabIndex = 23;
			this.Lab_Point32.Text = "源さん";
			this.Lab_Point32.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point32.Visible = false;
			// 
			// Lab_Point31
			// 
			this.Lab_Point31.BackColor = System.Drawing.Color.White;
			this.Lab_Point31.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point31.Location = new System.Drawing.Point(6, 197);
			this.Lab_Point31.Name = "Lab_Point31";
			this.Lab_Point31.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point31.TabIndex = 22;
			this.Lab_Point31.Text = "源さん";
			this.Lab_Point31.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point31.Visible = false;
			// 
			// Lab_Point30
			// 
			this.Lab_Point30.BackColor = System.Drawing.Color.White;
			this.Lab_Point30.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Point30.Location = new System.Drawing.Point(6, 84);
			this.Lab_Point30.Name = "Lab_Point30";
			this.Lab_Point30.Size = new System.Drawing.Size(80, 16);
			this.Lab_Point30.TabIndex = 21;
			this.Lab_Point30.Text = "源さん";
			this.Lab_Point30.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Lab_Point30.Visible = false;
			// 
			// Lab_TitleD
			// 
			this.Lab_TitleD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_TitleD.ForeColor = System.Drawing.Color.White;
			this.Lab_TitleD.Location = new System.Drawing.Point(2, 3);
			this.Lab_TitleD.Name = "Lab_TitleD";
			this.Lab_TitleD.Size = new System.Drawing.Size(80, 19);
			this.Lab_TitleD.TabIndex = 20;
			this.Lab_TitleD.Text = "予選D";
			this.Lab_TitleD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName33
			// 
			this.Lab_pName33.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName33.ForeColor = System.Drawing.Color.White;
			this.Lab_pName33.Location = new System.Drawing.Point(2, 448);
			this.Lab_pName33.Name = "Lab_pName33";
			this.Lab_pName33.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName33.TabIndex = 17;
			this.Lab_pName33.Text = "源さん";
			this.Lab_pName33.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName32
			// 
			this.Lab_pName32.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName32.ForeColor = System.Drawing.Color.White;
			this.Lab_pName32.Location = new System.Drawing.Point(2, 335);
			this.Lab_pName32.Name = "Lab_pName32";
			this.Lab_pName32.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName32.TabIndex = 15;
			this.Lab_pName32.Text = "源さん";
			this.Lab_pName32.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName31
			// 
			this.Lab_pName31.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName31.ForeColor = System.Drawing.Color.White;
			this.Lab_pName31.Location = new System.Drawing.Point(2, 222);
			this.Lab_pName31.Name = "Lab_pName31";
			this.Lab_pName31.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName31.TabIndex = 13;
			this.Lab_pName31.Text = "源さん";
			this.Lab_pName31.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_pName30
			// 
			this.Lab_pName30.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_pName30.ForeColor = System.Drawing.Color.White;
			this.Lab_pName30.Location = new System.Drawing.Point(2, 109);
			this.Lab_pName30.Name = "Lab_pName30";
			this.Lab_pName30.Size = new System.Drawing.Size(80, 22);
			this.Lab_pName30.TabIndex = 11;
			this.Lab_pName30.Text = "源さん";
			this.Lab_pName30.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Pic_c33
			// 
			this.Pic_c33.Location = new System.Drawing.Point(6, 369);
			this.Pic_c33.Name = "Pic_c33";
			this.Pic_c33.Size = new System.Drawing.Size(80, 80);
			this.Pic_c33.TabIndex = 16;
			this.Pic_c33.TabStop = false;
			// 
			// Pic_c32
			// 
			this.Pic_c32.Location = new System.Drawing.Point(6, 256);
			this.Pic_c32.Name = "Pic_c32";
			this.Pic_c32.Size = new System.Drawing.Size(80, 80);
			this.Pic_c32.TabIndex = 14;
			this.Pic_c32.TabStop = false;
			// 
			// Pic_c31
			// 
			this.Pic_c31.Location = new System.Drawing.Point(6, 143);
			this.Pic_c31.Name = "Pic_c31";
			this.Pic_c31.Size = new System.Drawing.Size(80, 80);
			this.Pic_c31.TabIndex = 12;
			this.Pic_c31.TabStop = false;
			// 
			// Pic_c30
			// 
			this.Pic_c30.Location = new System.Drawing.Point(6, 30);
			this.Pic_c30.Name = "Pic_c30";
			this.Pic_c30.Size = new System.Drawing.Size(80, 80);
			this.Pic_c30.TabIndex = 10;
			this.Pic_c30.TabStop = false;
			// 
			// Lab_Explanation
			// 
			this.Lab_Explanation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(16)))), ((int)(((byte)(20)))));
			this.Lab_Explanation.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Lab_Explanation.ForeColor = System.Drawing.Color.White;
			this.Lab_Explanation.Location = new System.Drawing.Point(135, 60);
			this.Lab_Explanation.Name = "Lab_Explanation";
			this.Lab_Explanation.Size = new System.Drawing.Size(338, 19);
			this.Lab_Explanation.TabIndex = 15;
			this.Lab_Explanation.Text = "それぞれの卓の1，2位が準決勝に進出できます。";
			// 
			// Lab_Oder1
			// 
			this.Lab_Oder1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(16)))), ((int)(((byte)(20)))));
			this.Lab_Oder1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Oder1.ForeColor = System.Drawing.Color.White;
			this.Lab_Oder1.Location = new System.Drawing.Point(2, 140);
			this.Lab_Oder1.Name = "Lab_Oder1";
			this.Lab_Oder1.Size = new System.Drawing.Size(40, 19);
			this.Lab_Oder1.TabIndex = 19;
			this.Lab_Oder1.Text = "1位";
			this.Lab_Oder1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_Oder2
			// 
			this.Lab_Oder2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(16)))), ((int)(((byte)(20)))));
			this.Lab_Oder2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Oder2.ForeColor = System.Drawing.Color.White;
			this.Lab_Oder2.Location = new System.Drawing.Point(2, 253);
			this.Lab_Oder2.Name = "Lab_Oder2";
			this.Lab_Oder2.Size = new System.Drawing.Size(40, 19);
			this.Lab_Oder2.TabIndex = 20;
			this.Lab_Oder2.Text = "2位";
			this.Lab_Oder2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_Oder3
			// 
			this.Lab_Oder3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(16)))), ((int)(((byte)(20)))));
			this.Lab_Oder3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Oder3.ForeColor = System.Drawing.Color.White;
			this.Lab_Oder3.Location = new System.Drawing.Point(2, 366);
			this.Lab_Oder3.Name = "Lab_Oder3";
			this.Lab_Oder3.Size = new System.Drawing.Size(40, 19);
			this.Lab_Oder3.TabIndex = 21;
			this.Lab_Oder3.Text = "3位";
			this.Lab_Oder3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Lab_Oder4
			// 
			this.Lab_Oder4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(16)))), ((int)(((byte)(20)))));
			this.Lab_Oder4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_Oder4.ForeColor = System.Drawing.Color.White;
			this.Lab_Oder4.Location = new System.Drawing.Point(2, 479);
			this.Lab_Oder4.Name = "Lab_Oder4";
			this.Lab_Oder4.Size = new System.Drawing.Size(40, 19);
			this.Lab_Oder4.TabIndex = 22;
			this.Lab_Oder4.Text = "4位";
			this.Lab_Oder4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// But_Start0
			// 
			this.But_Start0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.But_Start0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.But_Start0.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.But_Start0.ForeColor = System.Drawing.Color.White;
			this.But_Start0.Location = new System.Drawing.Point(39, 566);
			this.But_Start0.Name = "But_Start0";
			this.But_Start0.Size = new System.Drawing.Size(100, 37);
			this.But_Start0.TabIndex = 0;
			this.But_Start0.Text = "開始";
			this.But_Start0.UseVisualStyleBackColor = false;
			// 
			// But_Start1
			// 
			this.But_Start1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.But_Start1.Enabled = false;
			this.But_Start1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.But_Start1.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.But_Start1.ForeColor = System.Drawing.Color.White;
			this.But_Start1.Location = new System.Drawing.Point(147, 567);
			this.But_Start1.Name = "But_Start1";
			this.But_Start1.Size = new System.Drawing.Size(100, 37);
			this.But_Start1.TabIndex = 1;
			this.But_Start1.Text = "開始";
			this.But_Start1.UseVisualStyleBackColor = false;
			// 
			// But_Start2
			// 
			this.But_Start2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.But_Start2.Enabled = false;
			this.But_Start2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.But_Start2.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.But_Start2.ForeColor = System.Drawing.Color.White;
			this.But_Start2.Location = new System.Drawing.Point(255, 566);
			this.But_Start2.Name = "But_Start2";
			this.But_Start2.Size = new System.Drawing.Size(100, 37);
			this.But_Start2.TabIndex = 2;
			this.But_Start2.Text = "開始";
			this.But_Start2.UseVisualStyleBackColor = false;
			// 
			// But_Start3
			// 
			this.But_Start3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.But_Start3.Enabled = false;
			this.But_Start3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.But_Start3.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.But_Start3.ForeColor = System.Drawing.Color.White;
			this.But_Start3.Location = new System.Drawing.Point(363, 566);
			this.But_Start3.Name = "But_Start3";
			this.But_Start3.Size = new System.Drawing.Size(100, 37);
			this.But_Start3.TabIndex = 3;
			this.But_Start3.Text = "開始";
			this.But_Start3.UseVisualStyleBackColor = false;
			// 
			// But_Close
			// 
			this.But_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.But_Close.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.But_Close.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.But_Close.ForeColor = System.Drawing.Color.White;
			this.But_Close.Location = new System.Drawing.Point(331, 580);
			this.But_Close.Name = "But_Close";
			this.But_Close.Size = new System.Drawing.Size(132, 47);
			this.But_Close.TabIndex = 5;
			this.But_Close.Text = "閉じる";
			this.But_Close.UseVisualStyleBackColor = false;
			this.But_Close.Visible = false;
			this.But_Close.Click += new System.EventHandler(this.But_Close_Click);
			// 
			// mMenu
			// 
			this.mMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Save,
            this.Menu_Exit});
			this.mMenu.Name = "mMenu";
			this.mMenu.Size = new System.Drawing.Size(95, 48);
			this.mMenu.Opening += new System.ComponentModel.CancelEventHandler(this.mMenu_Opening);
			// 
			// Menu_Save
			// 
			this.Menu_Save.Name = "Menu_Save";
			this.Menu_Save.Size = new System.Drawing.Size(94, 22);
			this.Menu_Save.Text = "保存";
			this.Menu_Save.Click += new System.EventHandler(this.mMenu_Save_Click);
			// 
			// Menu_Exit
			// 
			this.Menu_Exit.Name = "Menu_Exit";
			this.Menu_Exit.Size = new System.Drawing.Size(94, 22);
			this.Menu_Exit.Text = "終了";
			this.Menu_Exit.Click += new System.EventHandler(this.mMenu_Exit_Click);
			// 
			// But_Abort
			// 
			this.But_Abort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.But_Abort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.But_Abort.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.But_Abort.ForeColor = System.Drawing.Color.White;
			this.But_Abort.Location = new System.Drawing.Point(6, 19);
			this.But_Abort.Name = "But_Abort";
			this.But_Abort.Size = new System.Drawing.Size(106, 37);
			this.But_Abort.TabIndex = 31;
			this.But_Abort.TabStop = false;
			this.But_Abort.Text = "中止";
			this.But_Abort.UseVisualStyleBackColor = false;
			this.But_Abort.Click += new System.EventHandler(this.But_Abort_Click);
			// 
			// panel_tResult
			// 
			this.panel_tResult.BackColor = System.Drawing.Color.LightGray;
			this.panel_tResult.Controls.Add(this.Lab_TnmResult);
			this.panel_tResult.Controls.Add(this.label31);
			this.panel_tResult.Controls.Add(this.label30);
			this.panel_tResult.Controls.Add(this.label29);
			this.panel_tResult.Controls.Add(this.label28);
			this.panel_tResult.Controls.Add(this.lab_rPoint23);
			this.panel_tResult.Controls.Add(this.lab_rPoint22);
			this.panel_tResult.Controls.Add(this.lab_rPoint21);
			this.panel_tResult.Controls.Add(this.lab_rPoint20);
			this.panel_tResult.Controls.Add(this.lab_Battle2);
			this.panel_tResult.Controls.Add(this.lab_rName23);
			this.panel_tResult.Controls.Add(this.lab_rName22);
			this.panel_tResult.Controls.Add(this.lab_rName21);
			this.panel_tResult.Controls.Add(this.lab_rName20);
			this.panel_tResult.Controls.Add(this.pBox23);
			this.panel_tResult.Controls.Add(this.pBox22);
			this.panel_tResult.Controls.Add(this.pBox21);
			this.panel_tResult.Controls.Add(this.pBox20);
			this.panel_tResult.Controls.Add(this.lab_rPoint13);
			this.panel_tResult.Controls.Add(this.lab_rPoint12);
			this.panel_tResult.Controls.Add(this.lab_rPoint11);
			this.panel_tResult.Controls.Add(this.lab_rPoint10);
			this.panel_tResult.Controls.Add(this.lab_Battle1);
			this.panel_tResult.Controls.Add(this.lab_rName13);
			this.panel_tResult.Controls.Add(this.lab_rName12);
			this.panel_tResult.Controls.Add(this.lab_rName11);
			this.panel_tResult.Controls.Add(this.lab_rName10);
			this.panel_tResult.Controls.Add(this.pBox13);
			this.panel_tResult.Controls.Add(this.pBox12);
			this.panel_tResult.Controls.Add(this.pBox11);
			this.panel_tResult.Controls.Add(this.pBox10);
			this.panel_tResult.Controls.Add(this.lab_rPoint03);
			this.panel_tResult.Controls.Add(this.lab_rPoint02);
			this.panel_tResult.Controls.Add(this.lab_rPoint01);
			this.panel_tResult.Controls.Add(this.lab_rPoint00);
			this.panel_tResult.Controls.Add(this.lab_Battle0);
			this.panel_tResult.Controls.Add(this.lab_rName03);
			this.panel_tResult.Controls.Add(this.lab_rName02);
			this.panel_tResult.Controls.Add(this.lab_rName01);
			this.panel_tResult.Controls.Add(this.lab_rName00);
			this.panel_tResult.Controls.Add(this.pBox03);
			this.panel_tResult.Controls.Add(this.pBox02);
			this.panel_tResult.Controls.Add(this.pBox01);
			this.panel_tResult.Controls.Add(this.pBox00);
			this.panel_tResult.Location = new System.Drawing.Point(29, 610);
			this.panel_tResult.Name = "panel_tResult";
			this.panel_tResult.Size = new System.Drawing.Size(460, 514);
			this.panel_tResult.TabIndex = 34;
			this.panel_tResult.Visible = false;
			// 
			// Lab_TnmResult
			// 
			this.Lab_TnmResult.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lab_TnmResult.Location = new System.Drawing.Point(15, 14);
			this.Lab_TnmResult.Name = "Lab_TnmResult";
			this.Lab_TnmResult.Size = new System.Drawing.Size(431, 116);
			this.Lab_TnmResult.TabIndex = 54;
			this.Lab_TnmResult.Text = "結果aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
			this.Lab_TnmResult.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label31
			// 
			this.label31.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label31.Location = new System.Drawing.Point(366, 148);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(76, 19);
			this.label31.TabIndex = 53;
			this.label31.Text = "4位";
			this.label31.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label30
			// 
			this.label30.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label30.Location = new System.Drawing.Point(272, 148);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(76, 19);
			this.label30.TabIndex = 52;
			this.label30.Text = "3位";
			this.label30.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label29
			// 
			this.label29.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label29.Location = new System.Drawing.Point(178, 148);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(76, 19);
			this.label29.TabIndex = 51;
			this.label29.Text = "2位";
			this.label29.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label28
			// 
			this.label28.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label28.Location = new System.Drawing.Point(85, 148);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(76, 19);
			this.label28.TabIndex = 50;
			this.label28.Text = "トップ";
			this.label28.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rPoint23
			// 
			this.lab_rPoint23.BackColor = System.Drawing.Color.White;
			this.lab_rPoint23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rPoint23.Location = new System.Drawing.Point(366, 448);
			this.lab_rPoint23.Name = "lab_rPoint23";
			this.lab_rPoint23.Size = new System.Drawing.Size(80, 16);
			this.lab_rPoint23.TabIndex = 49;
			this.lab_rPoint23.Text = "源さん";
			this.lab_rPoint23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lab_rPoint23.Visible = false;
			// 
			// lab_rPoint22
			// 
			this.lab_rPoint22.BackColor = System.Drawing.Color.White;
			this.lab_rPoint22.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rPoint22.Location = new System.Drawing.Point(272, 448);
			this.lab_rPoint22.Name = "lab_rPoint22";
			this.lab_rPoint22.Size = new System.Drawing.Size(80, 16);
			this.lab_rPoint22.TabIndex = 48;
			this.lab_rPoint22.Text = "源さん";
			this.lab_rPoint22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lab_rPoint22.Visible = false;
			// 
			// lab_rPoint21
			// 
			this.lab_rPoint21.BackColor = System.Drawing.Color.White;
			this.lab_rPoint21.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rPoint21.Location = new System.Drawing.Point(178, 448);
			this.lab_rPoint21.Name = "lab_rPoint21";
			this.lab_rPoint21.Size = new System.Drawing.Size(80, 16);
			this.lab_rPoint21.TabIndex = 47;
			this.lab_rPoint21.Text = "源さん";
			this.lab_rPoint21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lab_rPoint21.Visible = false;
			// 
			// lab_rPoint20
			// 
			this.lab_rPoint20.BackColor = System.Drawing.Color.White;
			this.lab_rPoint20.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rPoint20.Location = new System.Drawing.Point(84, 448);
			this.lab_rPoint20.Name = "lab_rPoint20";
			this.lab_rPoint20.Size = new System.Drawing.Size(80, 16);
			this.lab_rPoint20.TabIndex = 46;
			this.lab_rPoint20.Text = "源さん";
			this.lab_rPoint20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lab_rPoint20.Visible = false;
			// 
			// lab_Battle2
			// 
			this.lab_Battle2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_Battle2.Location = new System.Drawing.Point(7, 423);
			this.lab_Battle2.Name = "lab_Battle2";
			this.lab_Battle2.Size = new System.Drawing.Size(62, 19);
			this.lab_Battle2.TabIndex = 45;
			this.lab_Battle2.Text = "決勝戦";
			this.lab_Battle2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rName23
			// 
			this.lab_rName23.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rName23.Location = new System.Drawing.Point(368, 474);
			this.lab_rName23.Name = "lab_rName23";
			this.lab_rName23.Size = new System.Drawing.Size(76, 22);
			this.lab_rName23.TabIndex = 44;
			this.lab_rName23.Text = "源さん";
			this.lab_rName23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rName22
			// 
			this.lab_rName22.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rName22.Location = new System.Drawing.Point(274, 474);
			this.lab_rName22.Name = "lab_rName22";
			this.lab_rName22.Size = new System.Drawing.Size(76, 22);
			this.lab_rName22.TabIndex = 42;
			this.lab_rName22.Text = "源さん";
			this.lab_rName22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rName21
			// 
			this.lab_rName21.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rName21.Location = new System.Drawing.Point(180, 474);
			this.lab_rName21.Name = "lab_rName21";
			this.lab_rName21.Size = new System.Drawing.Size(76, 22);
			this.lab_rName21.TabIndex = 40;
			this.lab_rName21.Text = "源さん";
			this.lab_rName21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rName20
			// 
			this.lab_rName20.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rName20.Location = new System.Drawing.Point(86, 474);
			this.lab_rName20.Name = "lab_rName20";
			this.lab_rName20.Size = new System.Drawing.Size(76, 22);
			this.lab_rName20.TabIndex = 38;
			this.lab_rName20.Text = "源さん";
			this.lab_rName20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pBox23
			// 
			this.pBox23.Location = new System.Drawing.Point(366, 394);
			this.pBox23.Name = "pBox23";
			this.pBox23.Size = new System.Drawing.Size(80, 80);
			this.pBox23.TabIndex = 43;
			this.pBox23.TabStop = false;
			// 
			// pBox22
			// 
			this.pBox22.Location = new System.Drawing.Point(272, 394);
			this.pBox22.Name = "pBox22";
			this.pBox22.Size = new System.Drawing.Size(80, 80);
			this.pBox22.TabIndex = 41;
			this.pBox22.TabStop = false;
			// 
			// pBox21
			// 
			this.pBox21.Location = new System.Drawing.Point(178, 394);
			this.pBox21.Name = "pBox21";
			this.pBox21.Size = new System.Drawing.Size(80, 80);
			this.pBox21.TabIndex = 39;
			this.pBox21.TabStop = false;
			// 
			// pBox20
			// 
			this.pBox20.Location = new System.Drawing.Point(84, 394);
			this.pBox20.Name = "pBox20";
			this.pBox20.Size = new System.Drawing.Size(80, 80);
			this.pBox20.TabIndex = 37;
			this.pBox20.TabStop = false;
			// 
			// lab_rPoint13
			// 
			this.lab_rPoint13.BackColor = System.Drawing.Color.White;
			this.lab_rPoint13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rPoint13.Location = new System.Drawing.Point(366, 336);
			this.lab_rPoint13.Name = "lab_rPoint13";
			this.lab_rPoint13.Size = new System.Drawing.Size(80, 16);
			this.lab_rPoint13.TabIndex = 36;
			this.lab_rPoint13.Text = "源さん";
			this.lab_rPoint13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lab_rPoint13.Visible = false;
			// 
			// lab_rPoint12
			// 
			this.lab_rPoint12.BackColor = System.Drawing.Color.White;
			this.lab_rPoint12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rPoint12.Location = new System.Drawing.Point(272, 336);
			this.lab_rPoint12.Name = "lab_rPoint12";
			this.lab_rPoint12.Size = new System.Drawing.Size(80, 16);
			this.lab_rPoint12.TabIndex = 35;
			this.lab_rPoint12.Text = "源さん";
			this.lab_rPoint12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lab_rPoint12.Visible = false;
			// 
			// lab_rPoint11
			// 
			this.lab_rPoint11.BackColor = System.Drawing.Color.White;
			this.lab_rPoint11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rPoint11.Location = new System.Drawing.Point(178, 336);
			this.lab_rPoint11.Name = "lab_rPoint11";
			this.lab_rPoint11.Size = new System.Drawing.Size(80, 16);
			this.lab_rPoint11.TabIndex = 34;
			this.lab_rPoint11.Text = "源さん";
			this.lab_rPoint11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lab_rPoint11.Visible = false;
			// 
			// lab_rPoint10
			// 
			this.lab_rPoint10.BackColor = System.Drawing.Color.White;
			this.lab_rPoint10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rPoint10.Location = new System.Drawing.Point(84, 336);
			this.lab_rPoint10.Name = "lab_rPoint10";
			this.lab_rPoint10.Size = new System.Drawing.Size(80, 16);
			this.lab_rPoint10.TabIndex = 33;
			this.lab_rPoint10.Text = "源さん";
			this.lab_rPoint10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lab_rPoint10.Visible = false;
			// 
			// lab_Battle1
			// 
			this.lab_Battle1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_Battle1.Location = new System.Drawing.Point(7, 311);
			this.lab_Battle1.Name = "lab_Battle1";
			this.lab_Battle1.Size = new System.Drawing.Size(62, 19);
			this.lab_Battle1.TabIndex = 32;
			this.lab_Battle1.Text = "準決勝";
			this.lab_Battle1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rName13
			// 
			this.lab_rName13.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rName13.Location = new System.Drawing.Point(368, 362);
			this.lab_rName13.Name = "lab_rName13";
			this.lab_rName13.Size = new System.Drawing.Size(76, 22);
			this.lab_rName13.TabIndex = 31;
			this.lab_rName13.Text = "源さん";
			this.lab_rName13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rName12
			// 
			this.lab_rName12.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rName12.Location = new System.Drawing.Point(274, 362);
			this.lab_rName12.Name = "lab_rName12";
			this.lab_rName12.Size = new System.Drawing.Size(76, 22);
			this.lab_rName12.TabIndex = 29;
			this.lab_rName12.Text = "源さん";
			this.lab_rName12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rName11
			// 
			this.lab_rName11.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rName11.Location = new System.Drawing.Point(180, 362);
			this.lab_rName11.Name = "lab_rName11";
			this.lab_rName11.Size = new System.Drawing.Size(76, 22);
			this.lab_rName11.TabIndex = 27;
			this.lab_rName11.Text = "源さん";
			this.lab_rName11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rName10
			// 
			this.lab_rName10.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rName10.Location = new System.Drawing.Point(86, 362);
			this.lab_rName10.Name = "lab_rName10";
			this.lab_rName10.Size = new System.Drawing.Size(76, 22);
			this.lab_rName10.TabIndex = 25;
			this.lab_rName10.Text = "源さん";
			this.lab_rName10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pBox13
			// 
			this.pBox13.Location = new System.Drawing.Point(366, 282);
			this.pBox13.Name = "pBox13";
			this.pBox13.Size = new System.Drawing.Size(80, 80);
			this.pBox13.TabIndex = 30;
			this.pBox13.TabStop = false;
			// 
			// pBox12
			// 
			this.pBox12.Location = new System.Drawing.Point(272, 282);
			this.pBox12.Name = "pBox12";
			this.pBox12.Size = new System.Drawing.Size(80, 80);
			this.pBox12.TabIndex = 28;
			this.pBox12.TabStop = false;
			// 
			// pBox11
			// 
			this.pBox11.Location = new System.Drawing.Point(178, 282);
			this.pBox11.Name = "pBox11";
			this.pBox11.Size = new System.Drawing.Size(80, 80);
			this.pBox11.TabIndex = 26;
			this.pBox11.TabStop = false;
			// 
			// pBox10
			// 
			this.pBox10.Location = new System.Drawing.Point(84, 282);
			this.pBox10.Name = "pBox10";
			this.pBox10.Size = new System.Drawing.Size(80, 80);
			this.pBox10.TabIndex = 24;
			this.pBox10.TabStop = false;
			// 
			// lab_rPoint03
			// 
			this.lab_rPoint03.BackColor = System.Drawing.Color.White;
			this.lab_rPoint03.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rPoint03.Location = new System.Drawing.Point(365, 224);
			this.lab_rPoint03.Name = "lab_rPoint03";
			this.lab_rPoint03.Size = new System.Drawing.Size(80, 16);
			this.lab_rPoint03.TabIndex = 23;
			this.lab_rPoint03.Text = "源さん";
			this.lab_rPoint03.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lab_rPoint03.Visible = false;
			// 
			// lab_rPoint02
			// 
			this.lab_rPoint02.BackColor = System.Drawing.Color.White;
			this.lab_rPoint02.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rPoint02.Location = new System.Drawing.Point(271, 224);
			this.lab_rPoint02.Name = "lab_rPoint02";
			this.lab_rPoint02.Size = new System.Drawing.Size(80, 16);
			this.lab_rPoint02.TabIndex = 22;
			this.lab_rPoint02.Text = "源さん";
			this.lab_rPoint02.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lab_rPoint02.Visible = false;
			// 
			// lab_rPoint01
			// 
			this.lab_rPoint01.BackColor = System.Drawing.Color.White;
			this.lab_rPoint01.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rPoint01.Location = new System.Drawing.Point(177, 224);
			this.lab_rPoint01.Name = "lab_rPoint01";
			this.lab_rPoint01.Size = new System.Drawing.Size(80, 16);
			this.lab_rPoint01.TabIndex = 21;
			this.lab_rPoint01.Text = "源さん";
			this.lab_rPoint01.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lab_rPoint01.Visible = false;
			// 
			// lab_rPoint00
			// 
			this.lab_rPoint00.BackColor = System.Drawing.Color.White;
			this.lab_rPoint00.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rPoint00.Location = new System.Drawing.Point(83, 224);
			this.lab_rPoint00.Name = "lab_rPoint00";
			this.lab_rPoint00.Size = new System.Drawing.Size(80, 16);
			this.lab_rPoint00.TabIndex = 19;
			this.lab_rPoint00.Text = "源さん";
			this.lab_rPoint00.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lab_rPoint00.Visible = false;
			// 
			// lab_Battle0
			// 
			this.lab_Battle0.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_Battle0.Location = new System.Drawing.Point(6, 199);
			this.lab_Battle0.Name = "lab_Battle0";
			this.lab_Battle0.Size = new System.Drawing.Size(62, 19);
			this.lab_Battle0.TabIndex = 18;
			this.lab_Battle0.Text = "予選";
			this.lab_Battle0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rName03
			// 
			this.lab_rName03.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rName03.Location = new System.Drawing.Point(367, 250);
			this.lab_rName03.Name = "lab_rName03";
			this.lab_rName03.Size = new System.Drawing.Size(76, 22);
			this.lab_rName03.TabIndex = 17;
			this.lab_rName03.Text = "源さん";
			this.lab_rName03.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rName02
			// 
			this.lab_rName02.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rName02.Location = new System.Drawing.Point(273, 250);
			this.lab_rName02.Name = "lab_rName02";
			this.lab_rName02.Size = new System.Drawing.Size(76, 22);
			this.lab_rName02.TabIndex = 15;
			this.lab_rName02.Text = "源さん";
			this.lab_rName02.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rName01
			// 
			this.lab_rName01.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rName01.Location = new System.Drawing.Point(179, 250);
			this.lab_rName01.Name = "lab_rName01";
			this.lab_rName01.Size = new System.Drawing.Size(76, 22);
			this.lab_rName01.TabIndex = 13;
			this.lab_rName01.Text = "源さん";
			this.lab_rName01.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lab_rName00
			// 
			this.lab_rName00.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_rName00.Location = new System.Drawing.Point(85, 250);
			this.lab_rName00.Name = "lab_rName00";
			this.lab_rName00.Size = new System.Drawing.Size(76, 22);
			this.lab_rName00.TabIndex = 11;
			this.lab_rName00.Text = "源さん";
			this.lab_rName00.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pBox03
			// 
			this.pBox03.Location = new System.Drawing.Point(365, 170);
			this.pBox03.Name = "pBox03";
			this.pBox03.Size = new System.Drawing.Size(80, 80);
			this.pBox03.TabIndex = 16;
			this.pBox03.TabStop = false;
			// 
			// pBox02
			// 
			this.pBox02.Location = new System.Drawing.Point(271, 170);
			this.pBox02.Name = "pBox02";
			this.pBox02.Size = new System.Drawing.Size(80, 80);
			this.pBox02.TabIndex = 14;
			this.pBox02.TabStop = false;
			// 
			// pBox01
			// 
			this.pBox01.Location = new System.Drawing.Point(177, 170);
			this.pBox01.Name = "pBox01";
			this.pBox01.Size = new System.Drawing.Size(80, 80);
			this.pBox01.TabIndex = 12;
			this.pBox01.TabStop = false;
			// 
			// pBox00
			// 
			this.pBox00.Location = new System.Drawing.Point(83, 170);
			this.pBox00.Name = "pBox00";
			this.pBox00.Size = new System.Drawing.Size(80, 80);
			this.pBox00.TabIndex = 10;
			this.pBox00.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(480, 640);
			this.pictureBox1.TabIndex = 35;
			this.pictureBox1.TabStop = false;
			// 
			// Tounament
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(480, 642);
			this.ContextMenuStrip = this.mMenu;
			this.ControlBox = false;
			this.Controls.Add(this.But_Abort);
			this.Controls.Add(this.But_Close);
			this.Controls.Add(this.But_Start3);
			this.Controls.Add(this.panel_tResult);
			this.Controls.Add(this.But_Start2);
			this.Controls.Add(this.But_Start1);
			this.Controls.Add(this.But_Start0);
			this.Controls.Add(this.Lab_Explanation);
			this.Controls.Add(this.Panel_Board3);
			this.Controls.Add(this.Panel_Board2);
			this.Controls.Add(this.Panel_Board1);
			this.Controls.Add(this.Panel_Board0);
			this.Controls.Add(this.Lab_Oder4);
			this.Controls.Add(this.Lab_Oder3);
			this.Controls.Add(this.Lab_Oder2);
			this.Controls.Add(this.Lab_Oder1);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Tounament";
			this.Text = "トーナメント";
			this.Load += new System.EventHandler(this.Tounament_Load);
			this.Activated += new System.EventHandler(this.Tounament_Activated);
			this.Panel_Board0.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Pic_c03)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c02)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c00)).EndInit();
			this.Panel_Board1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Pic_c13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c10)).EndInit();
			this.Panel_Board2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Pic_c23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c20)).EndInit();
			this.Panel_Board3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Pic_c33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_c30)).EndInit();
			this.mMenu.ResumeLayout(false);
			this.panel_tResult.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox03)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox02)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox00)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}		
		#endregion
	}
}
