/*
 * Runs the main window. MF_Load starts the engine, sound and character table, restores saved rules
 * and any unfinished tournament, shows Activate and then enables Timer_Scan. Each tick branches on
 * the static gModeID, and within a mode on HanChanTaisenJobID or TounamentJobID. Other forms can
 * therefore steer play by writing these statics and RetVal. The wait states CharaWait and
 * PanelShown have no branch, so ticks do nothing until another form moves the job ID on.
 * SaveAllWork and LoadAllWork keep the rules and tournament state in one text file of name=value
 * lines.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Mahjong.Solsarix;

namespace Mahjong
{
	/// <summary>
	/// メインウィンドウ。タイトル画面、半荘戦、トーナメント戦の進行を受け持ち、各画面をつなぐ。
	/// Timer_Scan が gModeID と各ジョブIDを見て処理を進める。
	/// </summary>
	public partial class MF : Form
	{
		#region 画面間の共有情報
		//ダイアログの戻り値 (Activate: -1 で終了、Chara・Tounament: 1 で続行)
		public static int RetVal = 0;
		/// <summary>
		/// When true, the HJOBS.Init step starts play without closing the open Chara form.
		/// </summary>
		public static bool CharaLoaded = false;
		//高さ640未満の画面
		public static bool NetBook = false;
		/// <summary>
		/// Set once the main window begins closing; nothing in this class clears it.
		/// </summary>
		public static bool MfClosing = false;

		//トーナメントの進行 (0-3 予選、4-5 準決勝、6 決勝、7 終了)
		public static int TnmCount = 0;
		//1 勝ち残り、0 敗退、-1 中止または結果表示済み
		public static int CanContinue = 1;
		/// <summary>
		/// One tournament seat; SaveAllWork and LoadAllWork store both fields for each of the 6×4
		/// entries.
		/// </summary>
		public struct TNMPLAYERSTRUCT : IComparable
		{
			public int pID;
			public int Point;
			// Negated so that Array.Sort puts the higher Point first.
			public int CompareTo(object obj) { return -1 * this.Point.CompareTo(((TNMPLAYERSTRUCT)obj).Point); }
		}
		//行 0-3 は卓、行 4・5 は自分の卓の控え
		public static TNMPLAYERSTRUCT[][] TnmPlayers = new TNMPLAYERSTRUCT[6][];

		public struct CHARAINFOSTRUCT
		{
			public Image IMG_Face;
			public string cName;
		}
		/// <summary>
		/// One entry per name in Set_CharaInfo, index 0-15, each with a plain 80×80 bitmap.
		/// </summary>
		public static CHARAINFOSTRUCT[] CharaInfo = new CHARAINFOSTRUCT[16];
		public static ImageAttributes iAttr;

		public enum GMIDS { Title_ScanMode, HanChanTaisen, Tounament }
		public static GMIDS gModeID = GMIDS.Title_ScanMode;
		/// <summary>
		/// CharaWait has no branch in Scan_HanChanTaisen, so the scan idles there until another
		/// form sets Init.
		/// </summary>
		public enum HJOBS { CharaSelect, CharaWait, Init, Playing }
		public static HJOBS HanChanTaisenJobID = HJOBS.CharaSelect;
		/// <summary>
		/// PanelShown likewise has no branch; Scan_Tounament acts only once something sets
		/// PanelClosed.
		/// </summary>
		public enum TJOBS { PanelShown, PanelClosed, Playing }
		public static TJOBS TounamentJobID = TJOBS.PanelShown;
		#endregion

		//保存ファイル
		static String fNSave = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Mahjong.sav");
		//保存されたトーナメントを再開できる
		static bool TnmSaved = false;

		Sounds Snd;
		Chara fChara;
		Tounament fTnm;

		/// <summary>
		/// Allocates the four seats of all six rows before any instance exists, so LoadAllWork and
		/// SaveAllWork can index [i][j] without null rows.
		/// </summary>
		static MF()
		{
			for (int i = 0; i < TnmPlayers.Length; i++)
			{
				TnmPlayers[i] = new TNMPLAYERSTRUCT[4];
			}
		}

		public MF()
		{
			InitializeComponent();
		}

		#region Load / Closing
		/// <summary>
		/// Order matters: Init_Rule sets the rules that LoadAllWork then overwrites name by name,
		/// so a rule missing from the save file keeps that value.
		/// </summary>
		private void MF_Load(object sender, EventArgs e)
		{
			AI.Init_Solsarix();
			AI.Init_Rule(-1);
			Snd = new Sounds();
			Set_CharaInfo();
			iAttr = new ImageAttributes();
			NetBook = Screen.PrimaryScreen.Bounds.Height < 640;
			TnmSaved = LoadAllWork();

			using (Activate f = new Activate())
			{
				f.ShowDialog(this);
			}
			if (RetVal == -1)
			{
				// The close is queued to run after Load returns, and on this path the timer is
				// never enabled.
				BeginInvoke(new MethodInvoker(Close));
				return;
			}
			Show_Title();
			Timer_Scan.Enabled = true;
		}

		/// <summary>
		/// Stops the timer so no later tick dispatches into play, then releases the sound object;
		/// the null check and reset make a second call harmless.
		/// </summary>
		private void MF_FormClosing(object sender, FormClosingEventArgs e)
		{
			MfClosing = true;
			Timer_Scan.Enabled = false;
			if (Snd != null)
			{
				Snd.Dispose();
				Snd = null;
			}
		}
		#endregion

		#region キャラクター
		/// <summary>
		/// 顔画像は無地の代用品(元の絵は無い)。7 はプレイヤー。
		/// </summary>
		private void Set_CharaInfo()
		{
			string[] Names = { "源三", "鉄男", "教授", "八兵衛", "李", "大樹", "貞幸", "あなた",
				"お竜", "マリ", "麗子", "八重", "鈴鈴", "ゆかり", "京子", "トメ" };
			// Names and CharaInfo both have 16 entries, so index i names the same character in
			// both.
			for (int i = 0; i < 16; i++)
			{
				Bitmap bmp = new Bitmap(80, 80);
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.FromArgb(64, 64, 64));
				}
				CharaInfo[i].IMG_Face = bmp;
				CharaInfo[i].cName = Names[i];
			}
		}
		#endregion

		#region タイトル
		private void Show_Title()
		{
			gModeID = GMIDS.Title_ScanMode;
			Panel_Command.Visible = false;
			Panel_Title.Visible = true;
			Panel_Title.BringToFront();
		}

		/// <summary>
		/// Only switches mode; because the job ID is reset to CharaSelect, the next tick builds the
		/// Chara form.
		/// </summary>
		private void But_HanChan_Click(object sender, EventArgs e)
		{
			Panel_Title.Visible = false;
			HanChanTaisenJobID = HJOBS.CharaSelect;
			gModeID = GMIDS.HanChanTaisen;
		}

		private void But_Tounament_Click(object sender, EventArgs e)
		{
			Panel_Title.Visible = false;
			fTnm = new Tounament();
			// A tournament restored by LoadAllWork keeps its TnmCount, CanContinue and TnmPlayers;
			// otherwise the counters reset and Init_Members refills the seats.
			if (!TnmSaved)
			{
				TnmCount = 0;
				CanContinue = 1;
				fTnm.Init_Members();
			}
			// Clearing the flag makes a tournament started again from the title begin fresh
			// instead of reusing the loaded state.
			TnmSaved = false;
			gModeID = GMIDS.Tounament;
			Show_Panel();
		}

		private void But_Rule_Click(object sender, EventArgs e)
		{
			using (Rule f = new Rule())
			{
				f.ShowDialog(this);
			}
		}

		private void But_Exit_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region Scan
		private void Timer_Scan_Tick(object sender, EventArgs e)
		{
			switch (gModeID)
			{
				// Covers returns that only reset gModeID, such as leaving character select: the
				// first tick shows the title panel again.
				case GMIDS.Title_ScanMode:
					if (!Panel_Title.Visible)
					{
						Show_Title();
					}
					break;
				case GMIDS.HanChanTaisen:
					Scan_HanChanTaisen();
					break;
				case GMIDS.Tounament:
					Scan_Tounament();
					break;
			}
		}

		/// <summary>
		/// 半荘戦: キャラ選択を開き、開始(RetVal 1, HJOBS.Init)で閉じて対局を始める。
		/// 戻る は Chara 自身が閉じて gModeID をタイトルに戻す。
		/// </summary>
		private void Scan_HanChanTaisen()
		{
			switch (HanChanTaisenJobID)
			{
				case HJOBS.CharaSelect:
					// The job ID moves to CharaWait before Show so the next tick cannot build a
					// second form, and the FormClosed handler clears fChara so Init skips Close on
					// a form already gone.
					fChara = new Chara();
					fChara.StartPosition = FormStartPosition.Manual;
					fChara.Location = this.Location;
					fChara.FormClosed += delegate { fChara = null; };
					HanChanTaisenJobID = HJOBS.CharaWait;
					fChara.Show(this);
					break;
				case HJOBS.Init:
					if (fChara != null && !CharaLoaded)
					{
						// Chara_FormClosing writes AI.ChanPlayers.
						fChara.Close();
					}
					// Playing is set before Start_Chan so every later tick goes to Scan_Taku.
					HanChanTaisenJobID = HJOBS.Playing;
					Start_Chan();
					break;
				case HJOBS.Playing:
					Scan_Taku();
					break;
			}
		}

		/// <summary>
		/// トーナメント: パネルの開始で卓を打ち、終わったら順位を整理してパネルに戻る。
		/// 閉じる・中止 (CanContinue -1) でタイトルへ。
		/// </summary>
		private void Scan_Tounament()
		{
			switch (TounamentJobID)
			{
				case TJOBS.PanelClosed:
					// Show_Panel reset RetVal to 0, so only a 1 written while the panel was up
					// continues; anything else, or CanContinue -1, closes the panel and returns to
					// the title.
					if (CanContinue == -1 || RetVal != 1)
					{
						fTnm.Close();
						fTnm = null;
						Show_Title();
						return;
					}
					// Hidden rather than closed, so fTnm stays usable for a later Show_Panel.
					fTnm.Hide();
					TounamentJobID = TJOBS.Playing;
					Start_Chan();
					break;
				case TJOBS.Playing:
					Scan_Taku();
					break;
			}
		}

		/// <summary>
		/// トーナメントのパネルを表示する。Activated で内容が更新される。
		/// </summary>
		private void Show_Panel()
		{
			// Clearing RetVal makes the PanelClosed check depend only on this showing of the
			// panel.
			RetVal = 0;
			TounamentJobID = TJOBS.PanelShown;
			fTnm.StartPosition = FormStartPosition.Manual;
			fTnm.Location = this.Location;
			fTnm.Show(this);
			fTnm.Activate();
			// Without a window manager (Mono under Xvfb) no activation comes, and Tounament_Activated
			// is what fills the panel.
			if (Form.ActiveForm != fTnm)
			{
				typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fTnm, new object[] { EventArgs.Empty });
			}
		}
		#endregion

		#region 保存
		/// <summary>
		/// ルールと、Tnm が真ならトーナメントの進行を、ドキュメントフォルダの一つのファイルに書く。
		/// 一行に 名前=値。
		/// </summary>
		public static void SaveAllWork(bool Tnm)
		{
			// Passing false overwrites the file, so each save replaces the last; with Tnm false it
			// holds only Rule lines and LoadAllWork then reports no tournament.
			using (StreamWriter sw = new StreamWriter(fNSave, false, Encoding.UTF8))
			{
				object r = AI.Rule;
				// Each public field of the rule type becomes a line Rule.<field>=<value>; enum
				// values are written by name, which LoadAllWork reads back with Enum.Parse.
				foreach (FieldInfo f in typeof(AI.RULESTRUCT).GetFields())
				{
					sw.WriteLine("Rule." + f.Name + "=" + f.GetValue(r));
				}
				if (!Tnm)
				{
					return;
				}
				sw.WriteLine("TnmCount=" + TnmCount);
				sw.WriteLine("CanContinue=" + CanContinue);
				// 6 rows × 4 seats give 24 lines; seat [2][1] with pID 7 and Point 31000 is
				// written TnmPlayers=2,1,7,31000.
				for (int i = 0; i < TnmPlayers.Length; i++)
				{
					for (int j = 0; j < 4; j++)
					{
						sw.WriteLine(String.Format("TnmPlayers={0},{1},{2},{3}", i, j, TnmPlayers[i][j].pID, TnmPlayers[i][j].Point));
					}
				}
			}
		}

		/// <summary>
		/// SaveAllWork のファイルを読み戻す。続きのあるトーナメントが読めたら真。
		/// </summary>
		static bool LoadAllWork()
		{
			// With no file the engine keeps the rules it has and no tournament can be resumed.
			if (!File.Exists(fNSave))
			{
				return false;
			}
			bool Tnm = false;
			object r = AI.Rule;
			foreach (string Line in File.ReadAllLines(fNSave, Encoding.UTF8))
			{
				// Splitting at the first '=' keeps any later '=' in the value; lines with none,
				// such as blank lines, are skipped.
				int eq = Line.IndexOf('=');
				if (eq < 0)
				{
					continue;
				}
				string Key = Line.Substring(0, eq);
				string Val = Line.Substring(eq + 1);
				if (Key.StartsWith("Rule."))
				{
					// Names with no matching field are ignored, while a value that does not parse
					// throws out of the loop.
					FieldInfo f = typeof(AI.RULESTRUCT).GetField(Key.Substring(5));
					if (f != null)
					{
						f.SetValue(r, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, Val) : Convert.ChangeType(Val, f.FieldType));
					}
				}
				else if (Key == "TnmCount")
				{
					TnmCount = Convert.ToInt32(Val);
					// Only a TnmCount line marks the file as holding a tournament.
					Tnm = true;
				}
				else if (Key == "CanContinue")
				{
					CanContinue = Convert.ToInt32(Val);
				}
				else if (Key == "TnmPlayers")
				{
					string[] v = Val.Split(',');
					int i = Convert.ToInt32(v[0]);
					int j = Convert.ToInt32(v[1]);
					TnmPlayers[i][j].pID = Convert.ToInt32(v[2]);
					TnmPlayers[i][j].Point = Convert.ToInt32(v[3]);
				}
			}
			// If RULESTRUCT is a value type, SetValue changed only the boxed copy r, and this
			// write-back is what makes the loaded rules take effect.
			AI.Rule = (AI.RULESTRUCT)r;
			// With TnmCount 3 and CanContinue 1 the result is true; TnmCount 7, CanContinue 0 or
			// -1, or a rules-only file all give false.
			return Tnm && TnmCount < 7 && CanContinue != 0 && CanContinue != -1;
		}
		#endregion
	}
}
