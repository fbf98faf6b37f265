/*
 * Runs a hanchan as a state machine held in kStat. Scan_Taku calls Step, and Step dispatches on
 * kStat to Start_Kyoku, Do_Tumo, Do_Act, Do_Naki or Next; each of these sets the next kStat. When
 * seat 0 is human, the ActWait, NakiWait and ChiWait states make Step return false. The button and
 * mouse handlers then set Answer or kStat and call the same routines to resume play. All table
 * data (TeHai, Hou, Kui, cPINFO, PW) lives in AI's static fields, and each change to a hand is
 * followed by Set_cPINFO so AI's view stays current. MF_Paint draws from those fields and from
 * ResultText.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mahjong.Solsarix;

namespace Mahjong
{
	/// <summary>
	/// 卓: 半荘の進行(配牌、自摸、打牌、鳴き、和了、流局、精算)と描画、プレイヤーの操作。
	/// 規則と思考は AI が持ち、ここはそれを順に呼ぶだけ。
	/// </summary>
	public partial class MF
	{
		#region 卓の状態
		//Kyoku 配牌 / Tumo 自摸 / Act 自摸後の行動 / Naki 打牌への鳴き / ～Wait プレイヤー待ち
		public enum KSTAT { Kyoku, Tumo, Act, ActWait, Naki, NakiWait, ChiWait, Result, ChanEnd, End }
		/// <summary>
		/// End means no hanchan is running. In this state MF_Paint draws nothing and Step returns
		/// false.
		/// </summary>
		public KSTAT kStat = KSTAT.End;
		//嶺上牌を自摸る
		bool Rinshan = false;
		//プレイヤーの応答 (鳴き)
		AI.ACTIONENUM Answer = AI.ACTIONENUM.None;
		//槍槓の応答待ち
		bool ChanKanWait = false;
		//リーチ宣言して打牌待ち
		bool ReachMode = false;
		//チー牌の選択
		int ChiCount = 0;
		/// <summary>
		/// First tile picked for a chi while ChiCount is 1; MF_Paint highlights it.
		/// </summary>
		int ChiCODE0 = 0;
		//配牌直後の十三不塔・九種九牌
		bool Can13 = false;
		//結果表示
		string ResultText = "";

		/// <summary>
		/// Player hand row: tile i starts at x = 8 + 32·i, 30 wide and 42 high at y 500 (tile 3
		/// starts at x 104). HandRect and HandIndexAt share these values.
		/// </summary>
		const int HandTop = 500;
		const int HandLeft = 8;
		const int HandPitch = 32;
		#endregion

		#region 半荘の開始と終了
		/// <summary>
		/// AI.ChanPlayers の 4 人で半荘を始める。7 が居ればプレイヤーが 0 番に座る。
		/// </summary>
		public void Start_Chan()
		{
			// kStat Kyoku makes the next Step deal the first hand. The debug context menu is
			// attached only while a hanchan runs, and End_Chan detaches it.
			AI.Init_Game();
			AI.Init_Chan();
			AI.KyokuEndStat = AI.KYOKUENUM.None;
			kStat = KSTAT.Kyoku;
			Panel_Title.Visible = false;
			this.ContextMenuStrip = mMenu;
			Invalidate();
		}

		/// <summary>
		/// 局数 (東風戦 4、東南戦 8)
		/// </summary>
		static int ChanLength()
		{
			// Next compares AI.Kyoku against this value. TonPu gives 4, TonNanShaPe gives 16, and
			// any other style gives 8, so with 8 the game ends once Kyoku reaches 8.
			switch (AI.Rule.ChanStyle)
			{
				case AI.CHANSTYLEENUM.TonPu:
					return 4;
				case AI.CHANSTYLEENUM.TonNanShaPe:
					return 16;
			}
			return 8;
		}

		/// <summary>
		/// 最終結果を閉じた後。トーナメントなら順位を整理してパネルへ、でなければタイトルへ。
		/// </summary>
		private void End_Chan()
		{
			kStat = KSTAT.End;
			this.ContextMenuStrip = null;
			Panel_Command.Visible = false;
			// With a null fTnm, a tournament game also returns to the title.
			if (gModeID == GMIDS.Tounament && fTnm != null)
			{
				fTnm.Arrange_Order();
				TnmCount++;
				Show_Panel();
				return;
			}
			Show_Title();
		}
		#endregion

		#region 進行
		/// <summary>
		/// Timer_Scan から。プレイヤーの居ない卓は一度に何手も進める。
		/// </summary>
		private void Scan_Taku()
		{
			// With a human in seat 0 the table advances one step per tick so each move is seen.
			// With no human it takes up to 40 steps, stopping early when Step returns false.
			int n = AI.Human[0] ? 1 : 40;
			for (int i = 0; i < n; i++)
			{
				if (!Step())
				{
					break;
				}
			}
			Invalidate();
		}

		/// <summary>
		/// 卓を一手進める。プレイヤーの操作を待つ間と半荘の後は偽。
		/// </summary>
		public bool Step()
		{
			// The three wait states and End fall through to false. On a result screen with a
			// human, play waits for a click (MF_MouseClick calls Next); without one, Next runs at
			// once.
			switch (kStat)
			{
				case KSTAT.Kyoku:
					Start_Kyoku();
					return true;
				case KSTAT.Tumo:
					Do_Tumo();
					return true;
				case KSTAT.Act:
					Do_Act();
					return true;
				case KSTAT.Naki:
					Do_Naki();
					return true;
				case KSTAT.Result:
				case KSTAT.ChanEnd:
					if (AI.Human[0])
					{
						return false;
					}
					Next();
					return true;
			}
			return false;
		}

		/// <summary>
		/// 一局の初期化と配牌。親から始める。
		/// </summary>
		private void Start_Kyoku()
		{
			// After the deal, every seat gets Set_cPINFO and AI_SetWaitHaiList so its info and
			// waits match the dealt hand. Ryansi is 1 when Allow_Ryansi is set, else 0.
			AI.Init_Kyoku();
			AI.SenPai();
			AI.HaiPai();
			AI.Set_KazeHai();
			AI.Set_Dora();
			AI.Set_TaikyokuParameta();
			AI.Ryansi = AI.Rule.Allow_Ryansi ? 1 : 0;
			// Called with no pon, this only clears the liability of the last hand.
			AI.Is_責任払い(0, AI.ACTIONENUM.None);
			for (int p = 0; p < 4; p++)
			{
				AI.Set_cPINFO(p);
				AI.AI_SetWaitHaiList(p, false, true);
			}
			// The dealer draws first. Winner -1 means no winner yet.
			AI.cPLAYER = AI.Oya;
			AI.Winner = -1;
			AI.KyokuEndStat = AI.KYOKUENUM.None;
			Rinshan = false;
			ReachMode = false;
			kStat = KSTAT.Tumo;
			// Only computer seats are checked here, and the first one found ends the hand before
			// any draw.
			if (AI.Rule.Allow_TochuRyukyoku)
			{
				bool[] r = AI.Is_Anyone8shu9hai();
				for (int p = 0; p < 4; p++)
				{
					// The player is asked at the first draw instead (九種九牌).
					if (r[p] && !AI.Human[p])
					{
						End_Abort(AI.KYOKUENUM.八種九牌);
						return;
					}
				}
			}
		}

		/// <summary>
		/// cPLAYER が自摸る。牌が尽きていれば流局。
		/// </summary>
		private void Do_Tumo()
		{
			int p = AI.cPLAYER;
			// An empty wall ends the hand as an exhaustive draw before anything is drawn.
			if (AI.NokoriHai <= 0)
			{
				Ryukyoku();
				return;
			}
			// After a kan, Rinshan keeps kTYPE and ChankanFlag for the replacement draw and its
			// scoring; only a normal draw clears them.
			if (!Rinshan)
			{
				AI.kTYPE = AI.KANTYPEENUM.None;
				AI.ChankanFlag = false;
			}
			AI.pTumo(p);
			// pTumo shows the new dora of a closed kan; an open kan shows it here.
			if (Rinshan && AI.kTYPE != AI.KANTYPEENUM.aKan)
			{
				AI.DoraCount++;
				AI.Set_Dora();
			}
			// Cleared after the replacement draw so the next draw is a normal one.
			Rinshan = false;
			kStat = KSTAT.Act;
		}

		/// <summary>
		/// 自摸の後(鳴きの後は牌無し)の行動。コンピュータは AI_SelectSutehai、プレイヤーはボタンと牌。
		/// </summary>
		private void Do_Act()
		{
			int p = AI.cPLAYER;
			// First is true when the seat holds a drawn tile, has discarded nothing and has no
			// meld in Kui.
			bool First = AI.cPINFO[p].pCODE != AI.pNULL && AI.Hou[p][0].pCODE == AI.pNULL && AI.Kui[p][0].pCODE == AI.pNULL;
			if (p == 0 && AI.Human[0])
			{
				Player_Act(First);
				return;
			}
			// Computer seats test 十三不塔 and then 九種九牌 only on that first turn, before choosing a
			// discard.
			if (First && AI.Is_十三不塔(p))
			{
				Agari(p, -1, true);
				return;
			}
			if (First && AI.Rule.Allow_TochuRyukyoku && AI.Is_9shu9hai(p))
			{
				End_Abort(AI.KYOKUENUM.九種九牌);
				return;
			}
			// Sute takes the tile from cPINFO[p].pIDX and aTYPE, so every branch that discards
			// uses what AI_SelectSutehai left there.
			switch (AI.AI_SelectSutehai(p))
			{
				case AI.ACTIONENUM.Tumo:
					Agari(p, -1, false);
					break;
				case AI.ACTIONENUM.Kan:
					After_Kan(p);
					break;
				case AI.ACTIONENUM.Reach:
					Sounds.Reach();
					Sute(p);
					break;
				default:
					Sute(p);
					break;
			}
		}

		/// <summary>
		/// プレイヤーの番: できる操作のボタンを出して待つ。リーチ後は和了・カンが無ければ自摸切り。
		/// </summary>
		private void Player_Act(bool First)
		{
			// Button order for Show_Commands is Tumo, Ron, Pon, Chi, Kan, Reach, Ryukyoku, Pass.
			// Tumo also appears for 十三不塔 and Ryukyoku for 九種九牌. No Pass is offered, so the player
			// ends the turn by clicking a tile.
			AI.ACTIONFLAG f = AI.Set_PossibleTumoKan(0);
			Can13 = First && AI.Is_十三不塔(0);
			bool Can9 = First && AI.Rule.Allow_TochuRyukyoku && AI.Is_9shu9hai(0);
			if (AI.Reach[0].FLAG && (f & (AI.ACTIONFLAG.Tumo | AI.ACTIONFLAG.Kan)) == 0)
			{
				// Index pCOUNT-1 is the drawn tile. After riichi it is discarded at once when no
				// win or kan is possible.
				AI.cPINFO[0].pIDX = AI.cPINFO[0].pCOUNT - 1;
				AI.cPINFO[0].aTYPE = AI.ACTIONENUM.Sute;
				Sute(0);
				return;
			}
			if (!AI.Reach[0].FLAG)
			{
				// The advice that Check_Bul and Check_Matigai compare the discard with.
				AI.fRPAI = AI.Consider(0);
			}
			ReachMode = false;
			Show_Commands((f & AI.ACTIONFLAG.Tumo) != 0 || Can13, false, false, false, (f & AI.ACTIONFLAG.Kan) != 0, (f & AI.ACTIONFLAG.Reach) != 0, Can9, false);
			kStat = KSTAT.ActWait;
		}

		/// <summary>
		/// 打牌。cPINFO[p].pIDX の牌を河に出し、待ちを作り直して鳴きの確認へ。
		/// </summary>
		private void Sute(int p)
		{
			// True only for the riichi declaration tile. It drives the one-shot check, Set_Reach
			// and the rebuilt wait list below.
			bool Reached = AI.cPINFO[p].aTYPE == AI.ACTIONENUM.Reach;
			// Do_Naki and Agari read cPINFO[cPLAYER].pCODE as the tile being claimed.
			AI.cPINFO[p].pCODE = AI.TeHai[p][AI.cPINFO[p].pIDX];
			if (p == 0 && AI.Human[0])
			{
				// Runs before pSute, while the hand still holds the tile, and compares it with the
				// fRPAI advice set in Player_Act.
				AI.Check_Bul(0);
				AI.Check_Matigai(0);
			}
			// The discard after the riichi tile ends the declarer's one-shot.
			if (AI.Reach[p].FLAG && !Reached)
			{
				AI.Delete_ReachIppatu(p);
			}
			AI.pSute(p);
			// Set_Reach counts the riichi tile as already in the pile.
			if (Reached)
			{
				AI.Set_Reach(p);
			}
			AI.Set_cPINFO(p);
			AI.AI_SetWaitHaiList(p, Reached, false);
			// Answer is reset so Do_Naki asks the human afresh about this discard.
			Answer = AI.ACTIONENUM.None;
			kStat = KSTAT.Naki;
		}

		/// <summary>
		/// カンの後: 槍槓を確かめ、一発を消して嶺上牌を自摸る。
		/// </summary>
		private void After_Kan(int p)
		{
			AI.Delete_ReachIppatu(-1);
			// Is_ChanKan returns the robbing seat, or -1. A human seat 0 gets Ron and Pass with
			// ChanKanWait set. A computer wins at once, with the kan declarer as the dealer-in.
			// With no robber, the flow goes to the replacement draw.
			int r = AI.Is_ChanKan(p);
			if (r != -1)
			{
				if (r == 0 && AI.Human[0])
				{
					ChanKanWait = true;
					Show_Commands(false, true, false, false, false, false, false, true);
					kStat = KSTAT.NakiWait;
					return;
				}
				Agari(r, p, false);
				return;
			}
			Rinshan = true;
			kStat = KSTAT.Tumo;
		}

		/// <summary>
		/// 打牌に対する鳴き。ロン、ポン・カン、チーの順に、打牌者の次から順番に聞く。
		/// </summary>
		private void Do_Naki()
		{
			// The seats after discarder d are (d+i)&3, so d = 2 asks seats 3, 0 and 1 in that
			// order.
			int d = AI.cPLAYER;
			int t = AI.cPINFO[d].pCODE;
			AI.ACTIONFLAG[] f = new AI.ACTIONFLAG[4];
			for (int i = 1; i <= 3; i++)
			{
				int s = (d + i) & 3;
				f[s] = AI.Set_PossibleKui(s);
			}
			// Answer None means the human has not answered yet. After Answer_Naki sets Answer and
			// returns to Naki, this block is skipped and the answer is used below.
			if (d != 0 && AI.Human[0] && f[0] != 0 && Answer == AI.ACTIONENUM.None)
			{
				Show_Commands(false, (f[0] & AI.ACTIONFLAG.Ron) != 0, (f[0] & AI.ACTIONFLAG.Pon) != 0, (f[0] & AI.ACTIONFLAG.Chi) != 0, (f[0] & AI.ACTIONFLAG.Kan) != 0, false, false, true);
				kStat = KSTAT.NakiWait;
				return;
			}
			AI.ACTIONENUM[] a = new AI.ACTIONENUM[4];
			for (int i = 1; i <= 3; i++)
			{
				int s = (d + i) & 3;
				a[s] = (s == 0 && AI.Human[0]) ? Answer : AI.Should_EatRon(s, t, f[s] & AI.ACTIONFLAG.Ron);
			}
			// Rons are collected in turn order from the discarder. If all three call and 三家和
			// applies, the hand is aborted; otherwise only the first wins, so with d = 1 and rons
			// from seats 2 and 3, seat 2 wins.
			List<int> Ron = new List<int>();
			for (int i = 1; i <= 3; i++)
			{
				if (a[(d + i) & 3] == AI.ACTIONENUM.Ron)
				{
					Ron.Add((d + i) & 3);
				}
			}
			if (Ron.Count == 3 && AI.Rule.Allow_TochuRyukyoku && AI.Is_三家和())
			{
				End_Abort(AI.KYOKUENUM.三家和);
				return;
			}
			if (Ron.Count != 0)
			{
				Agari(Ron[0], d, false);
				return;
			}
			// The first seat in turn order that pons or kans takes the tile. For a kan, all three
			// hand tiles equal t.
			for (int i = 1; i <= 3; i++)
			{
				int s = (d + i) & 3;
				AI.ACTIONENUM e = (s == 0 && AI.Human[0]) ? Answer : AI.Should_EatRon(s, t, f[s] & (AI.ACTIONFLAG.Pon | AI.ACTIONFLAG.Kan));
				if (e == AI.ACTIONENUM.Pon || e == AI.ACTIONENUM.Kan)
				{
					Naki(s, d, t, e, t, t);
					return;
				}
			}
			// Only the next seat may chi. When that is the human, ChiWait lets them pick two hand
			// tiles unless they answered otherwise, in which case play falls through to the checks
			// below.
			int c = (d + 1) & 3;
			if (c == 0 && AI.Human[0])
			{
				if (Answer == AI.ACTIONENUM.Chi)
				{
					ChiCount = 0;
					Show_Commands(false, false, false, false, false, false, false, true);
					kStat = KSTAT.ChiWait;
					return;
				}
			}
			else if ((f[c] & AI.ACTIONFLAG.Chi) != 0)
			{
				// Set_PossibleKui(c) above left the two tiles of the chosen chi in cCODE0 and cCODE1;
				// it sets them only for the next seat.
				if (AI.Should_EatRon(c, t, AI.ACTIONFLAG.Chi) == AI.ACTIONENUM.Chi)
				{
					Naki(c, d, t, AI.ACTIONENUM.Chi, AI.cCODE0, AI.cCODE1);
					return;
				}
			}
			// Nobody calls: the abortive draws, the end of the wall, or the next draw.
			if (AI.Rule.Allow_TochuRyukyoku && AI.Is_四風連打())
			{
				End_Abort(AI.KYOKUENUM.四風連打);
				return;
			}
			if (AI.YonKanNagare)
			{
				End_Abort(AI.KYOKUENUM.四槓算了);
				return;
			}
			if (AI.Is_4Reach())
			{
				End_Abort(AI.KYOKUENUM.四人立直);
				return;
			}
			AI.cPLAYER = (d + 1) & 3;
			kStat = KSTAT.Tumo;
		}

		/// <summary>
		/// s が d の打牌 t をポン・カン・チーする。c0, c1 は手牌から出す牌 (ポン・カンは t)。
		/// </summary>
		private void Naki(int s, int d, int t, AI.ACTIONENUM e, int c0, int c1)
		{
			Sounds.Kui();
			// A kan removes three copies of t, since each IndexOf finds the next copy after the
			// previous one was nulled. Pon and chi remove only c0 and c1.
			int n = e == AI.ACTIONENUM.Kan ? 3 : 2;
			int[] Out = { c0, c1, t };
			for (int i = 0; i < n; i++)
			{
				AI.TeHai[s][Array.IndexOf(AI.TeHai[s], Out[i])] = AI.pNULL;
			}
			Array.Sort(AI.TeHai[s]);
			int k = AI.Array_IndexOf_Kui(s, AI.pNULL, 0);
			AI.Kui[s][k].TYPE = e == AI.ACTIONENUM.Pon ? AI.TYPENUM.Koutu : (e == AI.ACTIONENUM.Kan ? AI.TYPENUM.mKan : AI.TYPENUM.Shuntu);
			AI.Kui[s][k].From = d;
			// The meld stores its lowest tile: a 3-4-5 chi stores 3, and MF_Paint draws pCODE+m.
			// For pon and kan all three tiles are equal.
			AI.Kui[s][k].pCODE = Math.Min(t, Math.Min(c0, c1));
			// The discarder's last filled discard is the claimed tile; it is flagged Eaten so it
			// is drawn grey.
			int h = AI.Array_IndexOf_Hou(d, AI.pNULL, 0, AI.Size_Hou) - 1;
			AI.Hou[d][h].STAT |= AI.PAISTAT.Eaten;
			AI.Delete_ReachIppatu(-1);
			AI.Menzen[s] = false;
			if (e == AI.ACTIONENUM.Pon)
			{
				// Keeps a liability already found when this pon completes none.
				AI.SEKININSTRUCT g = AI.DSGSekinin, w = AI.DSSSekinin;
				if (!AI.Is_責任払い(s, AI.ACTIONENUM.Pon))
				{
					AI.DSGSekinin = g;
					AI.DSSSekinin = w;
				}
			}
			// The caller takes the turn with no drawn tile (pCODE pNULL), so Do_Act's First is
			// false. A kan goes to the replacement draw, where Do_Tumo adds a dora because kTYPE
			// is not aKan.
			AI.cPLAYER = s;
			AI.Set_cPINFO(s);
			AI.cPINFO[s].pCODE = AI.pNULL;
			Hide_Commands();
			if (e == AI.ACTIONENUM.Kan)
			{
				AI.kTYPE = AI.KANTYPEENUM.mKan;
				Rinshan = true;
				kStat = KSTAT.Tumo;
				return;
			}
			kStat = KSTAT.Act;
		}

		/// <summary>
		/// 和了。d は放銃者 (-1 はツモ)。pResult を作り、責任払いを含めて精算する。
		/// </summary>
		private void Agari(int w, int d, bool Thirteen)
		{
			Hide_Commands();
			AI.Winner = w;
			// On tsumo this is the drawn tile. On ron cPLAYER is still the discarder, so it is the
			// discard. On chankan it is the kan tile.
			int t = AI.cPINFO[AI.cPLAYER].pCODE;
			if (d == -1)
			{
				AI.KyokuEndStat = Thirteen ? AI.KYOKUENUM.十三不塔 : AI.KYOKUENUM.ツモ;
				Sounds.Tumo();
			}
			else
			{
				AI.KyokuEndStat = AI.KYOKUENUM.ロン;
				Sounds.Ron();
			}
			// For 十三不塔, Compute_Yaku is not called; Is_十三不塔 runs again and its return value is
			// unused. A riichi hand in furiten also skips Compute_Yaku, leaving pResult[0] to
			// decide below.
			if (Thirteen)
			{
				AI.Is_十三不塔(w);
			}
			else if (!(AI.Reach[w].FLAG && AI.Is_HuritenReach(w)))
			{
				AI.Compute_Yaku(w, t, AI.FIXTUMOSTAT.Depend);
			}
			if (AI.Reach[w].FLAG)
			{
				AI.ShowuDora = true;
			}
			// A non-positive point total turns the hand into チョンボ, settled by Calc_ChanPoint with
			// -1 as the dealer-in.
			if (AI.pResult[0].Point <= 0)
			{
				// A penalty (furiten, missed win, no yaku) is paid as a negative self-draw.
				AI.KyokuEndStat = AI.KYOKUENUM.チョンボ;
				AI.Calc_ChanPoint(w, -1);
			}
			else
			{
				AI.Calc_ChanPoint(w, d);
			}
			// The riichi deposit is cleared after every win or penalty.
			AI.ReachBou = 0;
			ResultText = Agari_Text(w, d);
			kStat = KSTAT.Result;
		}

		/// <summary>
		/// 荒牌流局: 流し満貫、無ければ聴牌料。
		/// </summary>
		private void Ryukyoku()
		{
			Hide_Commands();
			AI.KyokuEndStat = AI.KYOKUENUM.流局;
			Sounds.Nagare();
			// Returns a seat or -1. Calc_ChanPoint runs only when nobody has 流し満貫. Each line shows
			// tenpai from Mati_Agari and signs the change, e.g. +1500, -1000 or 0.
			int n = AI.Is_AnyoneNagasiMangan();
			if (n == -1)
			{
				AI.Calc_ChanPoint(-1, -1);
			}
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(n == -1 ? "流局" : "流局　流し満貫 " + SeatName(n));
			for (int p = 0; p < 4; p++)
			{
				sb.AppendLine(String.Format("{0} {1} {2:+0;-0;0} → {3}", SeatName(p), AI.Mati_Agari[p][0] != AI.pNULL ? "聴牌" : "不聴",
					AI.PW[p].bPoint + AI.PW[p].Honba, AI.PW[p].cPoint));
			}
			ResultText = sb.ToString();
			kStat = KSTAT.Result;
		}

		/// <summary>
		/// 途中流局
		/// </summary>
		private void End_Abort(AI.KYOKUENUM k)
		{
			Hide_Commands();
			AI.KyokuEndStat = k;
			Sounds.Nagare();
			// Only the enum name is shown; no points move on an abortive draw.
			ResultText = "途中流局　" + k.ToString();
			kStat = KSTAT.Result;
		}

		/// <summary>
		/// 結果の後: 連荘か親流れ。オーラスの後は最終結果。最終結果の後は半荘の終わり。
		/// </summary>
		private void Next()
		{
			if (kStat == KSTAT.ChanEnd)
			{
				End_Chan();
				return;
			}
			// The dealer keeps the seat after a dealer win or an exhaustive draw with the dealer
			// tenpai. Abortive draws and チョンボ count as neither, so honba rises and the deal
			// passes. A non-dealer win resets honba to 0.
			bool Won = AI.KyokuEndStat == AI.KYOKUENUM.ロン || AI.KyokuEndStat == AI.KYOKUENUM.ツモ || AI.KyokuEndStat == AI.KYOKUENUM.十三不塔;
			bool Renchan = Won ? AI.Winner == AI.Oya : (AI.KyokuEndStat == AI.KYOKUENUM.流局 && AI.Mati_Agari[AI.Oya][0] != AI.pNULL);
			if (Won && !Renchan)
			{
				AI.Honba = 0;
			}
			else
			{
				AI.Honba++;
			}
			if (!Renchan)
			{
				AI.Oya = (AI.Oya + 1) & 3;
				AI.Kyoku++;
			}
			// Hands continue while Kyoku is below ChanLength; afterwards the final scores are
			// settled.
			if (AI.Kyoku < ChanLength())
			{
				kStat = KSTAT.Kyoku;
				return;
			}
			AI.Calc_ChanResult(AI.KyokuEndStat);
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("最終結果");
			AI.RPOINTSTRUCT[] r = new AI.RPOINTSTRUCT[4];
			// PW is copied so seats keep their order. Sorting the copy follows RPOINTSTRUCT's own
			// comparison, and IDX recovers each seat.
			Array.Copy(AI.PW, r, 4);
			Array.Sort(r);
			for (int i = 0; i < 4; i++)
			{
				sb.AppendLine(String.Format("{0}位 {1} {2} (素点 {3} トップ {4} ウマ {5})", i + 1, SeatName(r[i].IDX), r[i].cPoint, r[i].pPoint, r[i].Top, r[i].Uma));
			}
			ResultText = sb.ToString();
			kStat = KSTAT.ChanEnd;
		}
		#endregion

		#region プレイヤーの操作
		/// <summary>
		/// FlowLayoutPanel packs only the visible buttons left to right, so the shown buttons sit
		/// together.
		/// </summary>
		private void Show_Commands(bool Tumo, bool Ron, bool Pon, bool Chi, bool Kan, bool Reach, bool Ryukyoku, bool Pass)
		{
			But_Tumo.Visible = Tumo;
			But_Ron.Visible = Ron;
			But_Pon.Visible = Pon;
			But_Chi.Visible = Chi;
			But_Kan.Visible = Kan;
			But_Reach.Visible = Reach;
			But_Ryukyoku.Visible = Ryukyoku;
			But_Pass.Visible = Pass;
			Panel_Command.Visible = true;
		}

		private void Hide_Commands()
		{
			Panel_Command.Visible = false;
		}

		private void But_Tumo_Click(object sender, EventArgs e)
		{
			if (kStat != KSTAT.ActWait)
			{
				return;
			}
			// Can13 from Player_Act tells Agari whether this is a 十三不塔 win.
			Agari(0, -1, Can13);
			Invalidate();
		}

		private void But_Ron_Click(object sender, EventArgs e)
		{
			if (kStat != KSTAT.NakiWait)
			{
				return;
			}
			// A ron during chankan wins directly, with the kan declarer cPLAYER as the dealer-in.
			if (ChanKanWait)
			{
				ChanKanWait = false;
				Agari(0, AI.cPLAYER, false);
			}
			else
			{
				Answer_Naki(AI.ACTIONENUM.Ron);
			}
			Invalidate();
		}

		private void But_Pon_Click(object sender, EventArgs e)
		{
			Answer_Naki(AI.ACTIONENUM.Pon);
		}

		private void But_Chi_Click(object sender, EventArgs e)
		{
			Answer_Naki(AI.ACTIONENUM.Chi);
		}

		private void But_Pass_Click(object sender, EventArgs e)
		{
			// Declining chankan clears ChankanFlag and lets the kan declarer's replacement draw go
			// ahead.
			if (kStat == KSTAT.NakiWait && ChanKanWait)
			{
				ChanKanWait = false;
				AI.ChankanFlag = false;
				Hide_Commands();
				Rinshan = true;
				kStat = KSTAT.Tumo;
				return;
			}
			// Cancelling the tile choice sets Answer to Cancel, so the rerun Do_Naki does not
			// re-enter ChiWait and moves on to the next draw.
			if (kStat == KSTAT.ChiWait)
			{
				Answer = AI.ACTIONENUM.Cancel;
				Hide_Commands();
				kStat = KSTAT.Naki;
				return;
			}
			Answer_Naki(AI.ACTIONENUM.Cancel);
		}

		private void Answer_Naki(AI.ACTIONENUM a)
		{
			// Clicks outside NakiWait or during a chankan wait are ignored; Ron and Pass handle
			// chankan themselves.
			if (kStat != KSTAT.NakiWait || ChanKanWait)
			{
				return;
			}
			Answer = a;
			Hide_Commands();
			kStat = KSTAT.Naki;
		}

		/// <summary>
		/// カン: 自分の番なら暗槓か加槓、鳴きなら大明槓。
		/// </summary>
		private void But_Kan_Click(object sender, EventArgs e)
		{
			if (kStat == KSTAT.NakiWait)
			{
				Answer_Naki(AI.ACTIONENUM.Kan);
				return;
			}
			if (kStat != KSTAT.ActWait)
			{
				return;
			}
			Hide_Commands();
			int t = AI.cPINFO[0].pCODE;
			// A closed kan is preferred: first the Mati_Kan4 entry, else the drawn tile when it is
			// in Mati_Kan3. With neither, it becomes an added kan on a called pon.
			int code = AI.Mati_Kan4[0][0] != AI.pNULL ? AI.Mati_Kan4[0][0] : (Array.IndexOf(AI.Mati_Kan3[0], t) != -1 ? t : AI.pNULL);
			Sounds.Kui();
			if (code != AI.pNULL)
			{
				// Every copy of code is removed, including the drawn tile when it completes the
				// four.
				for (int i = 0; i < AI.TeHai[0].Length; i++)
				{
					if (AI.TeHai[0][i] == code)
					{
						AI.TeHai[0][i] = AI.pNULL;
					}
				}
				int k = AI.Array_IndexOf_Kui(0, AI.pNULL, 0);
				AI.Kui[0][k].TYPE = AI.TYPENUM.aKan;
				AI.Kui[0][k].From = 0;
				AI.Kui[0][k].pCODE = code;
				AI.kTYPE = AI.KANTYPEENUM.aKan;
			}
			else
			{
				// 加槓: the first hand tile that matches a called pon.
				for (int i = 0; i < AI.TeHai[0].Length && code == AI.pNULL; i++)
				{
					int k = AI.Array_IndexOf_Kui(0, AI.TeHai[0][i], 0);
					if (AI.TeHai[0][i] != AI.pNULL && k != -1 && AI.Kui[0][k].TYPE == AI.TYPENUM.Koutu)
					{
						code = AI.TeHai[0][i];
						AI.TeHai[0][i] = AI.pNULL;
						AI.Kui[0][k].TYPE = AI.TYPENUM.mKan;
					}
				}
				AI.kTYPE = AI.KANTYPEENUM.kKan;
			}
			Array.Sort(AI.TeHai[0]);
			// The kan tile becomes pCODE so After_Kan's chankan test and any win read it.
			AI.cPINFO[0].pCODE = code;
			AI.Set_cPINFO(0);
			After_Kan(0);
			Invalidate();
		}

		private void But_Reach_Click(object sender, EventArgs e)
		{
			if (kStat != KSTAT.ActWait)
			{
				return;
			}
			// The next tile click discards the riichi tile; the buttons stay until then.
			ReachMode = true;
			Sounds.Reach();
		}

		private void But_Ryukyoku_Click(object sender, EventArgs e)
		{
			if (kStat != KSTAT.ActWait)
			{
				return;
			}
			// The button is shown only when Player_Act found 九種九牌.
			End_Abort(AI.KYOKUENUM.九種九牌);
			Invalidate();
		}

		/// <summary>
		/// 手牌をクリック: 打牌 (リーチ宣言中ならリーチ打牌) か、チーの牌選び。結果表示中は次へ。
		/// </summary>
		private void MF_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			// On a result screen any left click advances: Result moves to the next hand or final
			// result, and ChanEnd ends the game.
			if (kStat == KSTAT.Result || kStat == KSTAT.ChanEnd)
			{
				Next();
				Invalidate();
				return;
			}
			int i = HandIndexAt(e.Location);
			if (i != -1)
			{
				Click_Hai(i);
			}
		}

		/// <summary>
		/// 手牌の i 番目を選ぶ (ボタンと同じくテストからも呼ぶ)。
		/// </summary>
		public void Click_Hai(int i)
		{
			if (i < 0 || i >= AI.TeHai[0].Length || AI.TeHai[0][i] == AI.pNULL)
			{
				return;
			}
			// Check_ChiHai returns nonzero for a tile that cannot form the chi at this step. The
			// first valid pick is stored, and the second completes the call.
			if (kStat == KSTAT.ChiWait)
			{
				AI.CURRENTINFO c = AI.cPINFO[0];
				c.pCODE = AI.TeHai[0][i];
				int t = AI.cPINFO[AI.cPLAYER].pCODE;
				if (AI.Check_ChiHai(ChiCount, t, c) != 0)
				{
					Sounds.Beep();
					return;
				}
				if (ChiCount == 0)
				{
					ChiCODE0 = c.pCODE;
					ChiCount = 1;
					return;
				}
				Naki(0, AI.cPLAYER, t, AI.ACTIONENUM.Chi, ChiCODE0, c.pCODE);
				Invalidate();
				return;
			}
			// After riichi, only the drawn tile at pCOUNT-1 can be discarded.
			if (kStat != KSTAT.ActWait || (AI.Reach[0].FLAG && i != AI.cPINFO[0].pCOUNT - 1))
			{
				return;
			}
			Hide_Commands();
			AI.cPINFO[0].pIDX = i;
			// Sute reads aTYPE to treat this discard as the riichi tile.
			AI.cPINFO[0].aTYPE = ReachMode ? AI.ACTIONENUM.Reach : AI.ACTIONENUM.Sute;
			ReachMode = false;
			Sute(0);
			Invalidate();
		}

		private int HandIndexAt(Point pt)
		{
			// Only clicks between y 500 and 542 are tested, and the first matching rectangle wins.
			if (gModeID == GMIDS.Title_ScanMode || pt.Y < HandTop || pt.Y > HandTop + 42)
			{
				return -1;
			}
			for (int i = 0; i < AI.TeHai[0].Length; i++)
			{
				if (HandRect(i).Contains(pt))
				{
					return i;
				}
			}
			return -1;
		}

		private Rectangle HandRect(int i)
		{
			// The drawn tile stands a little apart from the rest.
			int gap = (kStat == KSTAT.ActWait && AI.cPINFO[0].pCODE != AI.pNULL && i == AI.cPINFO[0].pCOUNT - 1) ? 8 : 0;
			return new Rectangle(HandLeft + i * HandPitch + gap, HandTop, HandPitch - 2, 42);
		}
		#endregion

		#region デバッグ
		private void mMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Sounds.cMenuOpen();
		}

		private void mMenu_Deb_Click(object sender, EventArgs e)
		{
			// 手牌保存 writes to the desktop folder, which a new home may not have.
			System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
			Deb f = new Deb();
			f.Show(this);
			f.Assess();
		}
		#endregion

		#region 描画
		static string SeatName(int p)
		{
			return MF.CharaInfo[AI.ChanPlayers[p]].cName;
		}

		/// <summary>
		/// 和了の結果: 役と飜、符、点、裏ドラ、各家の収支。
		/// </summary>
		private string Agari_Text(int w, int d)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(SeatName(w) + (AI.KyokuEndStat == AI.KYOKUENUM.チョンボ ? " チョンボ" : (d == -1 ? " ツモ" : " ロン ← " + SeatName(d))));
			foreach (AI.YAKUSTRUCT y in AI.pResult[0].Yaku)
			{
				string n = y.YakuName.ToString();
				// Text up to the first underscore of the enum name is dropped, so "A_B" prints as
				// "B"; a name without one prints whole.
				sb.AppendLine("  " + n.Substring(n.IndexOf('_') + 1) + " " + y.Han + "飜");
			}
			sb.AppendLine(String.Format("{0}符 {1}飜", AI.pResult[0].Hu, AI.pResult[0].Han));
			if (AI.ShowuDora)
			{
				sb.Append("裏ドラ");
				for (int i = 0; i < AI.DoraCount; i++)
				{
					sb.Append(" " + AI.ToPaiStr(AI.uDora[i]));
				}
				sb.AppendLine();
			}
			for (int p = 0; p < 4; p++)
			{
				// Each seat's change includes the riichi deposit and honba.
				sb.AppendLine(String.Format("{0} {1:+0;-0;0} → {2}", SeatName(p), AI.PW[p].bPoint + AI.PW[p].Reach + AI.PW[p].Honba, AI.PW[p].cPoint));
			}
			return sb.ToString();
		}

		/// <summary>
		/// 牌の名前 (ToPaiStr の括弧を除いたもの)
		/// </summary>
		static string PaiName(int c)
		{
			// Only brackets and spaces at the ends are removed.
			return AI.ToPaiStr(c).Trim('[', ']', ' ');
		}

		static readonly StringFormat Centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

		static void DrawPai(Graphics g, int c, Rectangle r, bool Open, Brush Back, Font f)
		{
			// Face-down tiles are drawn as plain steel blue with no text. Codes of 0x30 and above
			// are written in dark red.
			g.FillRectangle(Open ? Back : Brushes.SteelBlue, r);
			g.DrawRectangle(Pens.Black, r);
			if (Open)
			{
				g.DrawString(PaiName(c), f, (c >= 0x30) ? Brushes.DarkRed : Brushes.Black, r, Centered);
			}
		}

		private void MF_Paint(object sender, PaintEventArgs e)
		{
			// Skipped during the title scan, after a game, or before any hand exists.
			if (gModeID == GMIDS.Title_ScanMode || kStat == KSTAT.End || AI.TeHai[0] == null)
			{
				return;
			}
			Graphics g = e.Graphics;
			using (Font fs = new Font("Tahoma", 7F))
			using (Font fm = new Font("Tahoma", 9F))
			using (Font fl = new Font("Tahoma", 10F, FontStyle.Bold))
			{
				string[] Kaze = { "東", "南", "西", "北" };
				// Kyoku 5 gives wind index 1 and hand number 2, i.e. 南2局.
				string Info = String.Format("{0}{1}局 {2}本場 供託{3} 残り{4} ドラ", Kaze[(AI.Kyoku / 4) & 3], AI.Kyoku % 4 + 1, AI.Honba, AI.ReachBou, AI.NokoriHai);
				g.DrawString(Info, fm, Brushes.White, 4, 4);
				// At most four indicators are drawn, read backward from the last wall slot.
				for (int i = 0; i < AI.DoraCount && i < 4; i++)
				{
					// The indicator is the wall tile before the dora.
					DrawPai(g, AI.Yama[AI.Yama.Length - 1 - i], new Rectangle(300 + i * 20, 2, 18, 24), true, Brushes.Ivory, fs);
				}
				// Seat 2 across at the top, 3 on the left, 1 on the right, the player at the bottom.
				Point[] Org = { new Point(4, 340), new Point(244, 130), new Point(4, 30), new Point(4, 130) };
				int[] Width = { 472, 232, 472, 232 };
				for (int p = 0; p < 4; p++)
				{
					int x = Org[p].X, y = Org[p].Y;
					// JiKaze is offset by 0x31 and masked to index Kaze. The current player's line
					// is drawn yellow.
					string Head = String.Format("{0} {1} {2}{3}", Kaze[(AI.JiKaze[p] - 0x31) & 3], SeatName(p), AI.PW[p].cPoint, AI.Reach[p].FLAG ? " リーチ" : "");
					g.DrawString(Head, fl, p == AI.cPLAYER ? Brushes.Yellow : Brushes.White, x, y);
					int mx = x + Width[p];
					// 鳴いた面子 (右詰め)
					for (int k = 0; k < AI.Kui[p].Length && AI.Kui[p][k].pCODE != AI.pNULL; k++)
					{
						int n = (AI.Kui[p][k].TYPE == AI.TYPENUM.mKan || AI.Kui[p][k].TYPE == AI.TYPENUM.aKan) ? 4 : 3;
						mx -= n * 18 + 4;
						for (int m = 0; m < n; m++)
						{
							int c = AI.Kui[p][k].TYPE == AI.TYPENUM.Shuntu ? AI.Kui[p][k].pCODE + m : AI.Kui[p][k].pCODE;
							DrawPai(g, c, new Rectangle(mx + m * 18, y + 18, 17, 23), true, Brushes.Khaki, fs);
						}
					}
					// Computer hands are drawn face down, 10 px apart. A human seat 0 hand is
					// drawn separately below, face up at HandRect.
					if (p != 0 || !AI.Human[0])
					{
						for (int i = 0; i < AI.TeHai[p].Length && AI.TeHai[p][i] != AI.pNULL; i++)
						{
							DrawPai(g, AI.TeHai[p][i], new Rectangle(x + i * 10, y + 20, 9, 20), false, Brushes.Ivory, fs);
						}
					}
					// 河 (12 枚で改行、リーチ宣言牌は赤、鳴かれた牌は灰色)
					for (int i = 0; i < AI.Hou[p].Length && AI.Hou[p][i].pCODE != AI.pNULL; i++)
					{
						// Twelve discards per row; i = 12 starts the second row, 25 px lower.
						Rectangle r = new Rectangle(x + (i % 12) * 19, y + 46 + (i / 12) * 25, 18, 24);
						Brush b = ((AI.Hou[p][i].STAT & AI.PAISTAT.Eaten) != 0) ? Brushes.Gray : Brushes.Ivory;
						DrawPai(g, AI.Hou[p][i].pCODE, r, true, b, fs);
						if ((AI.Hou[p][i].STAT & AI.PAISTAT.ReachedFLAG) != 0)
						{
							g.DrawRectangle(Pens.Red, r.X + 1, r.Y + 1, r.Width - 2, r.Height - 2);
						}
					}
				}
				if (AI.Human[0])
				{
					using (Font fh = new Font("Tahoma", 10F))
					{
						for (int i = 0; i < AI.TeHai[0].Length && AI.TeHai[0][i] != AI.pNULL; i++)
						{
							// Highlights the first chi pick while the second is awaited.
							Brush b = (kStat == KSTAT.ChiWait && ChiCount == 1 && AI.TeHai[0][i] == ChiCODE0) ? Brushes.LightGreen : Brushes.Ivory;
							DrawPai(g, AI.TeHai[0][i], HandRect(i), true, b, fh);
						}
					}
				}
				if (kStat == KSTAT.Result || kStat == KSTAT.ChanEnd)
				{
					Rectangle r = new Rectangle(40, 120, 400, 300);
					using (Brush b = new SolidBrush(Color.FromArgb(230, 20, 20, 40)))
					{
						g.FillRectangle(b, r);
					}
					g.DrawRectangle(Pens.White, r);
					g.DrawString(ResultText + "\r\n(クリックで次へ)", fm, Brushes.White, new RectangleF(50, 130, 380, 280));
				}
			}
		}
		#endregion
	}
}
