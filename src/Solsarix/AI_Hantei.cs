/*
 * Decides a computer player's mahjong choices and checks hand conditions, working on shared static
 * state of the AI class: hands (TeHai, AsTehai, aTeHai), melds (Kui, aKui), discards (Hou),
 * per-player waiting lists and personality parameters in pPar. Set_PossibleKui and
 * Set_PossibleTumoKan build an ACTIONFLAG mask of what a player may do on another player's discard
 * or on their own draw. Should_EatRon, Do_Tumo, Do_Reach and Do_Kan choose among those options and
 * record why in Reasons. Init_YakuCheckAddress fills the YakuCheck table with the per-yaku checks,
 * which read a hand already split into groups in yTehai/yTLength and aKui. Tile codes keep the
 * number in the low four bits, and codes from 48 up are honour tiles.
 */
using System;
using System.Linq;

namespace Mahjong.Solsarix
{
	/// <summary>
	///  AI処理用クラス
	/// </summary>
	public partial class AI
	{

		/// <summary>
		/// AsTehai で pCODES要素がいくつあるかを数え上げる
		///    AIにおける局面局面での牌の数え上げに使用される
		/// </summary>
		/// <param name="pID">  プレイヤーID </param>
		/// <param name="pCODES"> 対象の牌 </param>
		/// <param name="StartIDX"> 探索開始位置で手牌上の探索終了位置  str - 1 が探索した事を意味する  </param>
		/// <param name="IncludeKui"> 他家の晒した面子も引数として含むか</param>
		/// <returns> 手牌と副露対象の牌の位置 </returns>

		private static int[] asTCount(int pID, ref int[] pCODES, int StartIDX, bool IncludeKui)
		{
			// The result grows by one slot per hit: a new array is made one longer, the old
			// entries are copied in, and the position is stored last.
			int[] r = new int[] { };
			int j;
			int i = 0;
			// Each code in pCODES is looked up from StartIDX onward, and StartIDX moves past every
			// hit, so a code repeated in pCODES, or one lower than a code already found, finds
			// nothing more, and one hand slot is never reported twice.
			for (; i <= (pCODES.Length - 1); i++)
			{
				int p = pCODES[i];
				for (j = StartIDX; j <= (AsTehai.Length - 1); j++)
				{
					if (AsTehai[j] == pNULL)
						break;
					// Only the last slot of a run of equal codes is compared, so each distinct
					// code yields at most one position per pass. This reads AsTehai[j + 1], so
					// AsTehai must end in pNULL before its last slot.
					if (AsTehai[j] != AsTehai[j + 1])
					{
						if (AsTehai[j] > p)
							break;
						if (AsTehai[j] == p)
						{
							int[] tmp = new int[r.Length + 1];
							if (r.Length != 0)
								Array.Copy(r, tmp, r.Length);
							r = tmp;
							r[r.Length - 1] = j;
							StartIDX = j + 1;
						}
					}
				}
			}
			// Without IncludeKui only hand positions are returned. Otherwise each code is also
			// matched against the player's melds.
			if (!IncludeKui)
				return r;
			for (i = 0; i <= (pCODES.Length - 1); i++)
			{
				int p = pCODES[i];
				for (j = 0; j <= (Kui.Length - 1); j++)
				{
					// An empty meld slot marks the end of the melds and returns r at once, ending
					// the whole search.
					if (Kui[pID][j].pCODE == pNULL)
						return r;
					else if (Kui[pID][j].TYPE == TYPENUM.Shuntu)
					{
						// A sequence meld is stored by its lowest code, so it matches p at that
						// code or one of the next two. For example, a meld at code 3 matches 3, 4
						// and 5.
						if ((p == Kui[pID][j].pCODE) | (p == Kui[pID][j].pCODE + 1) | (p == Kui[pID][j].pCODE + 2))
						{
							int[] tmp = new int[r.Length + 1];
							if (r.Length != 0)
								Array.Copy(r, tmp, r.Length);
							r = tmp;
							// Meld hits are stored as 128 plus the meld index, which sets them
							// apart from hand slot indices in the same array.
							r[r.Length - 1] = 128 + j;
						}
					}
					else
					{
						if (p == Kui[pID][j].pCODE)
						{
							int[] tmp = new int[r.Length + 1];
							if (r.Length != 0)
								Array.Copy(r, tmp, r.Length);
							r = tmp;
							r[r.Length - 1] = 128 + j;
						}
					}
				}
			}
			return r;
		}
		/// <summary>
		/// 手牌で指定牌が何個含まれているか数え上げる
		/// </summary>
		/// <param name="pID"></param>
		/// <param name="pCODE"></param>
		/// <param name="StartIDX"></param>
		/// <returns>位置</returns>
		private static int[] asTHowManyOf(int pID, int pCODE, int StartIDX)
		{
			int[] r = new int[] { };
			// The hand must be sorted so that all copies of pCODE are contiguous. The result then
			// runs from the first to the last copy. For example, copies at 4, 5 and 6 give Idx 4,
			// LastIdx 6 and r = {4, 5, 6}.
			int Idx = Array.IndexOf(AsTehai, pCODE);
			if (Idx == -1)
				return r;
			int LastIdx = Array.LastIndexOf(AsTehai, pCODE);
			int[] tmp = new int[LastIdx - Idx + 1];
			if (r.Length != 0)
				Array.Copy(r, tmp, LastIdx - Idx);
			r = tmp;
			for (int j = 0; j <= (LastIdx - Idx); j++)
				r[j] = Idx + j;
			return r;
		}
		/// <summary>
		/// 自摸牌があがり形になっているかを判定する
		/// </summary>
		/// <param name="pID">プレイヤーID</param>
		/// <returns>和了できるなら True でないなら False </returns>

		private static bool Do_Tumo(int pID)
		{
			// TenPaiKuzusi is cleared on every call and set to the scored pair (Atama) only on the
			// two paths that reject a scorable win.
			TenPaiKuzusi = pNULL;
			if (cPINFO[pID].pCODE == pNULL)
				return false;
			// The drawn tile must be one of the player's winning tiles.
			if (Array.IndexOf(Mati_Agari[pID], cPINFO[pID].pCODE) == -1)
				return false;

			// A player in riichi always takes the win, with no point or yaku check.
			if (Reach[pID].FLAG)
				return true;
			// The working hand aTeHai is rebuilt and sorted before scoring, because
			// Get_AgariResult reads it.
			Init_AtehaiAkui(pID);
			Array.Sort(aTeHai);
			// The first scoring pass forces the self-draw to count (FIXTUMOSTAT.Always), so the
			// point check sees the self-draw value.
			Get_AgariResult(pID, cPINFO[pID].pCODE, FIXTUMOSTAT.Always);
			int Point = pResult[0].Point;
			// The hand's points plus the riichi sticks on the table plus 300 per honba must reach
			// the player's minimum. For example, 1000 + 1000 + 2 × 300 = 2600 against a minimum of
			// 3000 rejects the win.
			if (Point + ReachBou + Honba * 300 < pPar[pID].p_最低必要点)
			{
				TenPaiKuzusi = pResult[0].Atama;
				Reasons.Agari = aR.No_最低必要点;
				return false;
			}
			// The yaku are recounted with FIXTUMOSTAT.Depend. Under Depend, Is_h1_ツモ counts
			// self-draw only when pID is the current player.
			Compute_Yaku(pID, cPINFO[pID].pCODE, FIXTUMOSTAT.Depend);
			// At least 1 + Ryansi han is needed. For example, with Ryansi 1 the hand needs 2 han.
			if (pResult[0].Han >= 1 + Ryansi)
			{
				Reasons.Agari = aR.Do_無理由;
				return true;
			}
			TenPaiKuzusi = pResult[0].Atama;
			Reasons.Agari = aR.No_無理由;
			return false;
		}

		/// <summary>
		/// リーチするか判定
		/// </summary>
		/// <param name="pID">対象プレイヤーインデックス</param>
		/// <returns></returns>
		public static bool Do_Reach(int pID)
		{
			// The default reason stays in place for the early exits that do not set their own.
			Reasons.Reach = rR.No_無理由;
			if (!Menzen[pID])
				return false;
			if (Reach[pID].FLAG)
				return false;
			// Riichi needs at least four tiles left in the wall.
			if (NokoriHai < 4)
				return false;
			if (yLOCK[21][15] != 0)
			{
				//国士無双聴牌なら
				Reasons.Reach = rR.No_国士無双;
				return false;
			}
			// The personality reason is set here so that the c_無立直 and c_即立直 exits below report it.
			Reasons.Reach = rR.DN_性格;
			if (pPar[pID].c_立直.Condition == REACHCONDENUM.c_無立直)
				return false;
			if (pPar[pID].c_立直.Condition == REACHCONDENUM.c_即立直)
				return true;
			if (fRPAI.Type == FTYPEENUM.フリテン)
			{
				Reasons.Reach = rR.No_フリテン;
				return false;
			}
			if (fRPAI.Type != FTYPEENUM.聴牌)
			{
				Reasons.Reach = rR.No_無理由;
				return false;
			}
			// A tenpai result with no wait list still refuses, keeping the No_無理由 reason set just
			// above.
			if (fRPAI.Mati == null)
				return false;

			int i;
			if (kFLAG)
			{
				//穴空けに危険な敵がいたらダメ
				for (i = 0; i <= 3; i++)
				{
					// An opponent whose danger entry [15] has dLEVEL 6 or more blocks riichi.
					if (i != pID && w_危険度[i][15].dLEVEL >= 6)
					{
						Reasons.Reach = rR.No_危険敵発見;
						return false;
					}
				}
			}
			if (Rule.Allow_TochuRyukyoku)
			{
				//4人目のリーチなら
				for (i = 0; i <= 3; i++)
				{
					if (i != pID && !Reach[i].FLAG)
						break;
				}
				if (i == 4 && fRPAI.dLEVEL <= (int)pPar[pID].p_勝負度)
				{
					Reasons.Reach = rR.Do_4人目;
					return true;
				}
			}
			//点数チェック
			if (Compute_Point(pID, fRPAI.Hu, fRPAI.MinHan + 2).Total < pPar[pID].p_最低必要点)
			{
				Reasons.Reach = rR.No_最低必要点;
				return false;
			}
			//役チェック
			if ((Ryansi != 0) && fRPAI.MinHan <= 0)
			{
				Reasons.Reach = rR.No_役不足;
				return false;
			}
			//高目チェック
			if (pPar[pID].c_立直.Condition == REACHCONDENUM.c_条件_高目追求)
			{
				if (fRPAI.MinHan == 3 || fRPAI.MinHan == 5 || fRPAI.MinHan == 7)
				{
					Reasons.Reach = rR.Do_次萬狙い;
					return true;
				}
			}
			else if (fRPAI.MinHan >= 4)
			{
				Reasons.Reach = rR.No_十分高い;
				return false;
			}

			//残り巡目チェック
			if (Array_IndexOf_Hou(pID, pNULL, 0, Size_Hou) <= 5)
			{
				Reasons.Reach = rR.Do_早い;
				return true;
			}

			// More than ten live winning tiles count as a many-sided wait.
			if (fRPAI.Zan > 10)
			{
				//多面待ち
				Reasons.Reach = rR.Do_多面待ち;
				return true;
			}
			i = 0;
			int CD;
			// The low four bits of a wait code are its number, so 7–9 and 1–3 need only the one
			// suji tile inward in the player's own discards, and 4–6 need both. For example, a
			// wait on 8 is suji if 5 of that suit was discarded.
			for (; i <= (fRPAI.Mati.Length - 1); i++)
			{
				CD = fRPAI.Mati[i];
				if (CD >= 48)
				{
					//字牌
					Reasons.Reach = rR.Do_字牌待ち;
					return true;
				}
				if ((CD & 15) >= 7)
				{
					//スジ
					if (Array_IndexOf_Hou(pID, CD - 3, 0, Size_Hou) != -1)
					{
						Reasons.Reach = rR.Do_スジ;
						return true;
					}
				}
				else if ((CD & 15) <= 3)
				{

					//スジ
					if (Array_IndexOf_Hou(pID, CD + 3, 0, Size_Hou) != -1)
					{
						Reasons.Reach = rR.Do_スジ;
						return true;
					}
				}
				else if ((Array_IndexOf_Hou(pID, CD + 3, 0, Size_Hou) != -1) & (Array_IndexOf_Hou(pID, CD - 3, 0, Size_Hou) != -1))
				{
					Reasons.Reach = rR.Do_スジ;
					return true;
				}

				//壁
				if ((CD & 15) == 8)
				{
					if (Count_Zan(-1, CD - 1) <= 1)
					{
						Reasons.Reach = rR.Do_壁;
						return true;
					}
				}
				else if ((CD & 15) == 9)
				{
					if (Count_Zan(-1, CD - 1) <= 1 || Count_Zan(pID, CD - 2) <= 1)
					{
						Reasons.Reach = rR.Do_壁;
						return true;
					}
				}
				else if ((CD & 15) == 2)
				{
					if (Count_Zan(-1, CD + 1) <= 1)
					{
						Reasons.Reach = rR.Do_壁;
						return true;
					}
				}
				else if ((CD & 15) == 1)
				{
					if (Count_Zan(-1, CD + 1) <= 1 || Count_Zan(pID, CD + 2) <= 1)
					{
						Reasons.Reach = rR.Do_壁;
						return true;
					}
				}
			}

			// Count −1 means the waiting period has not started. It is set to CountMAX and riichi
			// is refused. Each later call decrements it and declares when it reaches 0. For
			// example, with CountMAX 3, calls two and three refuse and call four declares.
			if (pPar[pID].c_立直.Count == -1)
			{
				//時期待ち
				pPar[pID].c_立直.Count = pPar[pID].c_立直.CountMAX;
				Reasons.Reach = rR.No_時期尚早;
				return false;
			}
			else if (--pPar[pID].c_立直.Count <= 0)
			{
				Reasons.Reach = rR.DN_性格;
				return true;
			}
			Reasons.Reach = rR.No_時期尚早;
			return false;
		}

		/// <summary>
		/// カンの判定
		/// </summary>
		/// <param name="pID">プレイヤーインデックス</param>
		/// <returns>0ならカンしない、1なら暗槓、2なら加槓</returns>

		public static int Do_Kan(int pID)
		{
			// No kan is offered once four kans have been made.
			if (KanCount >= 4)
				return 0;
			ShouldKanFLAG = false;
			if (cPINFO[cPLAYER].pCODE == pNULL)
				return 0;

			bool KakanFLAG = false;
			// A hit in Mati_Kan3 means the drawn tile makes a concealed kan. A matching pon among
			// the melds found below makes it an added kan instead.
			int Idx = Array.IndexOf(Mati_Kan3[pID], cPINFO[pID].pCODE);
			int i;
			for (i = 0; i <= (Kui[pID].Length - 1); i++)
			{
				if (Kui[pID][i].pCODE == pNULL)
					break;
				if ((Kui[pID][i].TYPE == TYPENUM.Koutu) && (Kui[pID][i].pCODE == cPINFO[cPLAYER].pCODE))
				{
					KakanFLAG = true;
					break;
				}
			}

			if ((Idx == -1) && !KakanFLAG)
				return 0;

			int r = 1;
			if (KakanFLAG)
				r = 2;
			// Any opponent whose danger reason is not 不明 blocks the kan. ShouldKanFLAG is cleared
			// on every refusing path and set only on accepting ones.
			for (i = 0; i <= 3; i++)
			{
				if (i != pID && w_危険度[i][15].理由 != dR.不明)
				{
					Reasons.Kan = kR.No_危険;
					ShouldKanFLAG = false;
					return 0;
				}
			}

			if (yLOCK[12][15] != 0)
			{
				Reasons.Kan = kR.Do_N槓子;
				ShouldKanFLAG = true;
				return r;
			}

			if (cPINFO[pID].pCODE >= 48)
			{
				// 字牌
				Reasons.Kan = kR.Do_字牌;
				ShouldKanFLAG = true;
				return r;
			}

			if (KakanFLAG)
			{
				// 既存の刻子への加槓
				Reasons.Kan = kR.Do_既存刻子;
				ShouldKanFLAG = true;
				return r;
			}

			// A concealed kan of a number tile with none of the reasons above is declined.
			Reasons.Kan = kR.No_無理由;
			ShouldKanFLAG = false;
			return 0;
		}

		/// <summary>
		/// コマンドを受けるか返答するかを決めるルーチン
		/// </summary>
		/// <param name="pID">プレイヤーインデックス</param>
		/// <param name="pCODE">牌コード</param>
		/// <param name="ACT">鳴きの種類</param>
		/// <returns></returns>
		public static ACTIONENUM Should_EatRon(int pID, int pCODE, ACTIONFLAG ACT)
		{
			// The checks run in a fixed priority: Ron, then Pon, then Kan, then Chi. The first
			// action whose flag is set and whose list holds pCODE is returned.
			if (ACT == 0)
				return ACTIONENUM.Cancel;

			int i;
			if ((ACT & ACTIONFLAG.Ron) != 0)
			{
				for (i = 0; i <= (RonList[pID].Length - 1); i++)
				{

					if (RonList[pID][i] == pCODE)
						return ACTIONENUM.Ron;
				}
			}
			if ((ACT & ACTIONFLAG.Pon) != 0)
			{
				for (i = 0; i <= (PonList[pID].Length - 1); i++)
				{
					if (PonList[pID][i] == pCODE)
						return ACTIONENUM.Pon;
				}
			}
			if ((ACT & ACTIONFLAG.Kan) != 0)
			{
				for (i = 0; i <= (mKanList[pID].Length - 1); i++)
				{
					if (mKanList[pID][i] == pCODE)
						return ACTIONENUM.Kan;
				}
			}
			if ((ACT & ACTIONFLAG.Chi) != 0)
			{
				for (i = 0; i <= (ChiList[pID].Length - 1); i++)
				{
					if (ChiList[pID][i].pCODE == pCODE)
						return ACTIONENUM.Chi;
				}
			}
			return ACTIONENUM.Cancel;
		}

		/// <summary>
		/// Computer players are checked against the prepared RonList, PonList and ChiList. Humans
		/// are checked against the raw Mati_ waiting lists.
		/// </summary>
		public static ACTIONFLAG Set_PossibleKui(int pID)
		{
			int i;
			ACTIONFLAG r = (ACTIONFLAG)0;
			if (!Human[pID])
			{
				if (Array.IndexOf(RonList[pID], cPINFO[cPLAYER].pCODE) != -1)
				{
					r = r | ACTIONFLAG.Ron;
				}
				// Pon, kan and chi need tiles left in the wall and a player not in riichi. Ron is
				// checked regardless.
				if (NokoriHai > 0 && !Reach[pID].FLAG)
				{
					if (Array.IndexOf(PonList[pID], cPINFO[cPLAYER].pCODE) != -1)
					{
						r = r | ACTIONFLAG.Pon;
					}
					// The kan lists end at the first pNULL entry.
					for (i = 0; i <= (Mati_Kan3[pID].Length - 1); i++)
					{
						if (Mati_Kan3[pID][i] == pNULL)
							break;
						else if (Mati_Kan3[pID][i] == cPINFO[cPLAYER].pCODE)
						{
							r = r | ACTIONFLAG.Kan;
							break;
						}
					}
					// Chi is allowed only to the player after the discarder. For example, a
					// discard by player 3 allows chi for player 0.
					if (pID == ((cPLAYER + 1) & 3))
					{
						i = Array.IndexOf(ChiList[pID], cPINFO[cPLAYER].pCODE, 0, ChiList[pID].Length);
						if (i != -1)
						{
							// The two tiles that complete the chi are kept in cCODE0 and cCODE1
							// for the meld that follows.
							cCODE0 = ChiList[pID][i].cCODE0;
							cCODE1 = ChiList[pID][i].cCODE1;
							r = r | ACTIONFLAG.Chi;
						}
					}
				}
			}
			else
			{
				if (Array.IndexOf(Mati_Agari[pID], cPINFO[cPLAYER].pCODE) != -1)
				{
					r = r | ACTIONFLAG.Ron;
				}
				if (NokoriHai > 0 && !Reach[pID].FLAG)
				{
					if (Array.IndexOf(Mati_Pon[pID], cPINFO[cPLAYER].pCODE) != -1)
						r = r | ACTIONFLAG.Pon;
					for (i = 0; i <= (Mati_Kan3[pID].Length - 1); i++)
					{
						if (Mati_Kan3[pID][i] == pNULL)
							break;
						else if (Mati_Kan3[pID][i] == cPINFO[cPLAYER].pCODE)
						{
							r = r | ACTIONFLAG.Kan;
							break;
						}
					}
					for (i = 0; i <= (Mati_Kan4[pID].Length - 1); i++)
					{
						if (Mati_Kan4[pID][i] == pNULL)
							break;
						else if (Mati_Kan4[pID][i] == cPINFO[cPLAYER].pCODE)
						{
							r = r | ACTIONFLAG.Kan;
							break;
						}
					}

					if (pID == ((cPLAYER + 1) & 3))
					{
						if (Array.IndexOf(Mati_Chi_1_23[pID], cPINFO[cPLAYER].pCODE) != -1)
							r = r | ACTIONFLAG.Chi;
						if (Array.IndexOf(Mati_Chi_9_87[pID], cPINFO[cPLAYER].pCODE) != -1)
							r = r | ACTIONFLAG.Chi;
						if (Array.IndexOf(Mati_Chi_2_13[pID], cPINFO[cPLAYER].pCODE) != -1)
							r = r | ACTIONFLAG.Chi;
					}
				}
			}
			return r;
		}


		/// <summary>
		/// 自摸時に可能な操作(ツモ・カン・リーチ)を求める
		/// </summary>
		/// <param name="pID"></param>
		/// <returns></returns>

		public static ACTIONFLAG Set_PossibleTumoKan(int pID)
		{
			// With no drawn tile, no option applies and 0 is returned.
			if (cPINFO[pID].pCODE == pNULL)
			{
				//パイがない(この後打牌を迫られる)→操作は無し
				return (ACTIONFLAG)0;
			}
			ACTIONFLAG r = (ACTIONFLAG)0;
			int i;

			// ツモ
			for (i = 0; i <= (Mati_Agari[pID].Length - 1); i++)
			{
				if (Mati_Agari[pID][i] == pNULL)
					break;
				if (Mati_Agari[pID][i] == cPINFO[pID].pCODE)
				{
					r = r | ACTIONFLAG.Tumo;
				}
			}

			// カン
			if (NokoriHai > 0)
			{
				// Any entry in Mati_Kan4 is enough to offer a kan.
				if (Mati_Kan4[pID][0] != pNULL)
				{
					r = r | ACTIONFLAG.Kan;
				}
				//手牌で可能なカンを探す
				for (i = 0; i <= (Mati_Kan3[pID].Length - 1); i++)
				{
					if (Mati_Kan3[pID][i] == pNULL)
						break;
					if (Mati_Kan3[pID][i] == cPINFO[pID].pCODE)
					{
						r = r | ACTIONFLAG.Kan;
					}
				}

				// 副露が可能なカンを探す
				int ii;
				// Each hand tile is checked against the pon melds to find an added kan.
				for (ii = 0; ii <= (TeHai[pID].Length - 1); ii++)
				{
					if (TeHai[pID][ii] == pNULL)
						break;
					int CD = TeHai[pID][ii];
					for (i = 0; i <= (Kui[pID].Length - 1); i++)
					{
						if (Kui[pID][i].pCODE == pNULL)
							break;
						if ((Kui[pID][i].TYPE == TYPENUM.Koutu) && (Kui[pID][i].pCODE == CD))
						{
							r = r | ACTIONFLAG.Kan;
							break;
						}
					}
					// The inner loop stops either at the first empty meld slot or at a matching
					// pon. A non-empty slot here therefore means a match was found, and the scan
					// ends.
					if (Kui[pID][i].pCODE != pNULL)
						break;
				}
			}


			// リーチ
			if (NokoriHai >= 4 && !Reach[pID].FLAG)
			{
				// A nonzero tCNT offers open riichi without the tenpai check. Either way,
				// Can_Reach can still withdraw the flag.
				if (tCNT != 0)
				{
					//オープンリーチ
					r = r | ACTIONFLAG.Reach;
				}
				else if (Can_Tenpai(pID))
				{
					//通常のリーチ
					r |= ACTIONFLAG.Reach;
				}
				if (((r & ACTIONFLAG.Reach) != 0) && !Can_Reach(pID))
				{
					//リーチ可能でない
					r &= ~ACTIONFLAG.Reach;
				}
			}
			return r;
		}

		/// <summary>
		/// 各役判定関数で使用される、役判定関数個別呼び出しテーブルの初期化
		/// </summary>
		private static void Init_YakuCheckAddress()
		{
			// Each slot holds a check taking (pID, apCODE) and returning an int. Any code that
			// indexes YakuCheck depends on the order of these 52 entries.
			YakuFunc[] r = new YakuFunc[52];
			r[0] = Is_h1_ツモ;
			r[1] = Is_h1_立直;
			r[2] = Is_h1_立直一発;
			r[3] = Is_h1_ダブル立直;
			r[4] = Is_h1_平和;
			r[5] = Is_h1_断Y九;
			r[6] = Is_h1_飜牌;
			r[7] = Is_h1_ドラ;
			r[8] = Is_h1_裏ドラ;
			r[9] = Is_h1_一盃口;
			r[10] = Is_h1_嶺上開花;
			r[11] = Is_h1_海底摸月;
			r[12] = Is_h1_河底撈魚;
			r[13] = Is_h1_槍槓;
			r[14] = Is_h1_槓ブリ;
			r[15] = Is_h1_七対子;
			r[16] = Is_h2_一気通貫;
			r[17] = Is_h2_三色同順;
			r[18] = Is_h2_二盃口;
			r[19] = Is_h2_混全帯幺九;
			r[20] = Is_h2_対々和;
			r[21] = Is_h2_小三元;
			r[22] = Is_h2_三暗刻;
			r[23] = Is_h2_三連刻;
			r[24] = Is_h2_三槓子;
			r[25] = Is_h2_混一色;
			r[26] = Is_h2_混老頭;
			r[27] = Is_h2_三色同刻;
			r[28] = Is_h3_門前混一色;
			r[29] = Is_h3_純全帯幺九;
			r[30] = Is_h4_清一色;
			r[31] = Is_h5_門前清一色;
			r[32] = Is_h4_流し満貫;
			r[33] = Is_h4_人和;
			r[34] = Is_y1_四暗刻;
			r[35] = Is_y1_四連刻;
			r[36] = Is_y1_大三元;
			r[37] = Is_y1_字一色;
			r[38] = Is_y1_小四喜;
			r[39] = Is_y1_緑一色;
			r[40] = Is_y1_大車輪;
			r[41] = Is_y1_国士無双;
			r[42] = Is_y1_九蓮宝燈;
			r[43] = Is_y1_清老頭;
			r[44] = Is_y1_地和;
			r[45] = Is_y1_天和;
			r[46] = Is_y2_四暗刻単騎;
			r[47] = Is_y2_大四喜;
			r[48] = Is_y2_九蓮宝燈九面待ち;
			r[49] = Is_y2_国士無双十三面待ち;
			r[50] = Is_y2_四槓子;
			r[51] = Is_y1_十三不塔;
			YakuCheck = r;
		}


		private static int Is_h1_立直一発(int pID, int apCODE)
		{
			return 0;
		}

		private static int Is_h1_ダブル立直(int pID, int apCODE)
		{
			return 0;
		}



		private static int Is_h4_流し満貫(int pID, int apCODE)
		{
			return 0;
		}


		/// <summary>
		/// 責任払い
		/// </summary>
		/// <param name="eID"></param>
		/// <param name="ACT"></param>
		/// <returns></returns>

		public static bool Is_責任払い(int eID, ACTIONENUM ACT)
		{
			// Both liability records are reset on every call, so only a liable pon made in this
			// call leaves a winner and loser set.
			DSGSekinin.Winner = -1;
			DSGSekinin.Loser = -1;
			DSSSekinin.Winner = -1;
			DSSSekinin.Loser = -1;
			if (ACT != AI.ACTIONENUM.Pon)
				return false;
			int p = cPINFO[cPLAYER].pCODE;
			// For a wind pon (49–52), eID's melds must contain all four winds. For a dragon pon
			// (53–55), they must contain all three dragons. The discarder cPLAYER is then recorded
			// as liable.
			if ((p >= 49) & (p <= 52))
			{
				//四喜絡みか
				if (Array_IndexOf_Kui(eID, 49, 0) == -1)
					return false;
				if (Array_IndexOf_Kui(eID, 50, 0) == -1)
					return false;
				if (Array_IndexOf_Kui(eID, 51, 0) == -1)
					return false;
				if (Array_IndexOf_Kui(eID, 52, 0) == -1)
					return false;
				DSSSekinin.Winner = eID;
				DSSSekinin.Loser = cPLAYER;
				return true;
			}
			else if ((p >= 53) & (p <= 55))
			{
				if (Array_IndexOf_Kui(eID, 53, 0) == -1)
					return false;
				if (Array_IndexOf_Kui(eID, 54, 0) == -1)
					return false;
				if (Array_IndexOf_Kui(eID, 55, 0) == -1)
					return false;
				DSGSekinin.Winner = eID;
				DSGSekinin.Loser = cPLAYER;
				return true;
			}
			return false;
		}

		/// <summary>
		/// 四風連打であるか
		/// </summary>
		/// <returns></returns>
		public static bool Is_四風連打()
		{
			int i;
			int CD = 0;
			for (i = 0; i <= 3; i++)
			{
				// Each player must have exactly one discard, not called, with the low eight STAT
				// bits clear.
				if (((Hou[i][1].pCODE != pNULL) | (Hou[i][0].pCODE == pNULL)) || ((Hou[i][0].STAT & (PAISTAT)255) != (PAISTAT)0))
					break;

				// The first player's discard must be a wind from 49 to 52, and each later one must
				// be the same code. Any mismatch leaves i below 4.
				if (CD == 0)
				{
					if ((Hou[i][0].pCODE >= 49) && (Hou[i][0].pCODE <= 52))
					{
						CD = Hou[i][0].pCODE;
					}
					else
						return false;
				}
				else if (CD != Hou[i][0].pCODE)
				{
					break;
				}
			}
			if (i != 4)
				return false;
			return true;
		}
		public static bool[] Is_Anyone8shu9hai()
		{
			bool[] result = new bool[4];

			for (int pID = 0; pID <= 3; pID++)
			{
				int SyurCnt = 0, HaiCnt = 0, CD;
				// The hand is read as sorted, so copies of a tile sit next to each other. A triple
				// is tested before a pair, and the index skips the extra copies. This reads up to
				// TeHai[pID][I + 2], so the hand array needs slots past index 12.
				for (int I = 0; I <= 12; I++)
				{
					CD = TeHai[pID][I];
					if (CD == pNULL)
						break;
					if ((CD >= 48) || ((CD & 15) == 1) || (CD & 15) == 9)
					{
						SyurCnt = SyurCnt + 1;
						if (TeHai[pID][I + 2] == CD)
						{
							HaiCnt = HaiCnt + 3;
							I = I + 2;
						}
						else if (TeHai[pID][I + 1] == CD)
						{
							HaiCnt = HaiCnt + 2;
							I = I + 1;
						}
						else
						{
							HaiCnt = HaiCnt + 1;
						}
						// Eight or more kinds of terminal or honour tile with nine or more such
						// tiles qualifies. For example, seven single kinds plus one pair gives 8
						// kinds and 9 tiles. Humans always qualify, and computer players only when
						// p_Satisfied is set.
						if (SyurCnt >= 8 & HaiCnt >= 9)
						{
							result[pID] = Human[pID] || pPar[pID].p_Satisfied;
							break;
						}
					}
				}
			}

			return result;
		}
		public static bool Is_9shu9hai(int pID)
		{
			int I;
			int CD;
			int SyurCnt = 0;
			int HaiCnt = 0;
			if (Hou[pID][0].pCODE != pNULL)
				return false;
			for (I = 0; I <= 3; I++)
			{
				if (Hou[I][0].pCODE != pNULL)
				{
					if (Hou[I][0].STAT == AI.PAISTAT.Eaten)
						break;
				}
			}

			if (I != 4)
				return false;
			for (int J = 0; J <= 12; J++)
			{
				CD = TeHai[pID][J];
				if (CD == pNULL)
					break;
				if ((CD >= 48) || ((CD & 15) == 1) || (CD & 15) == 9)
				{
					SyurCnt = SyurCnt + 1;
					if (TeHai[pID][J + 2] == CD)
					{
						HaiCnt = HaiCnt + 3;
						J = J + 2;
					}
					else if (TeHai[pID][J + 1] == CD)
					{
						HaiCnt = HaiCnt + 2;
						J = J + 1;
					}
					else
					{
						HaiCnt = HaiCnt + 1;
					}
					if (SyurCnt >= 8 & HaiCnt >= 9)
					{
						if (Human[pID])
							return true;
						return pPar[pID].p_Satisfied;
					}
				}
			}
			return false;
		}

		/// <summary>
		///     十三不塔
		/// </summary>
		/// <param name="pID">プレイヤー</param>
		/// <returns></returns>
		public static bool Is_十三不塔(int pID)
		{

			if (!Rule.Allow_Shiisanputou)
				return false;

			if (KokusiTenpai[pID])
			{
				// 国士無双聴牌
				return false;
			}
			if (Hou[pID][0].pCODE != pNULL)
				// 既に打牌している
				return false;

			// The hand is copied to AsTehai and sorted, so pairs sit next to each other. Each
			// comparison with AsTehai[I + 1] reaches the fourteenth tile.
			Array.Copy(TeHai[pID], AsTehai, Size_Te);
			Array.Sort(AsTehai);
			int I = 0;
			int ToituCnt = 0;
			int CD;
			for (I = 0; I <= 12; I++)
			{
				CD = AsTehai[I];
				if (CD == pNULL)
					break;
				// Exactly one pair is allowed. Any number tile whose next tile is within two codes
				// forms a partial sequence and fails the hand. Honour tiles skip that test.
				if (AsTehai[I + 1] == CD)
					// + 1 と同じならば 同じPAI
				{
					ToituCnt = ToituCnt + 1;
				}
				else if ((CD < 48) && (AsTehai[I + 1] <= (CD + 2)))
				{
					// 連続牌が一つでもあっては立たぬ
					return false;
				}
			}
			if (I != 13)
				return false;
			if (ToituCnt != 1)
				return false;

			// The result is set directly as a 13-han hand worth 48000 for the dealer and 32000
			// otherwise.
			pResult = new RESULTSTRUCT[1];
			pResult[0].Yaku = new YAKUSTRUCT[1];
			pResult[0].Yaku[0].YakuName = yN.y1_十三不塔;
			pResult[0].Han = 13;
			if (pID == Oya)
			{
				pResult[0].Point = 48000;
			}
			else
			{
				pResult[0].Point = 32000;
			}
			return true;
		}

		/// <summary>
		/// 門前であるか
		/// </summary>
		/// <param name="pID"></param>
		/// <returns></returns>
		public static bool Is_kui門前(int pID)
		{

			// With no melds the hand is closed. Otherwise every meld up to the first empty slot
			// must be a concealed kan.
			if (Kui[pID][0].pCODE != pNULL)
			{
				for (int i = 0; i <= (aKui.Length - 1); i++)
				{
					if (Kui[pID][i].pCODE == pNULL)
						break;
					if (Kui[pID][i].TYPE != TYPENUM.aKan)
						return false;
				}
			}
			return true;
		}
		/// <summary>
		/// 門前であるか、暗槓でも立つので注意
		/// </summary>
		/// <param name="pID"></param>
		/// <returns></returns>
		public static bool Is_門前(int pID)
		{

			// Uses the same test as Is_kui門前: true with no melds or with only concealed kans.
			if (Kui[pID][0].pCODE != pNULL)
			{
				for (int i = 0; i <= (aKui.Length - 1); i++)
				{
					if (Kui[pID][i].pCODE == pNULL)
						break;

					if (Kui[pID][i].TYPE != TYPENUM.aKan)
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// ツモ
		/// </summary>
		/// <param name="pID">プレイヤー</param>
		/// <param name="apCODE">あがり牌</param>
		/// <returns>役の数</returns>
		private static int Is_h1_ツモ(int pID, int apCODE)
		{
			// A closed hand is required. FixedTumoStat Always or Never decides outright, and
			// otherwise the yaku counts only for the current player.
			if (!Menzen[pID])
				return 0;
			if (AI.FixedTumoStat == FIXTUMOSTAT.Always)
				return 1;
			else if (AI.FixedTumoStat == FIXTUMOSTAT.Never)
				return 0;
			if (pID != cPLAYER)
				return 0;
			return 1;
		}


		/// <summary>
		/// 立直
		/// </summary>
		/// <param name="pID">プレイヤー</param> 
		/// <param name="apCODE">あがり牌</param>
		/// <returns>役数 </returns>
		private static int Is_h1_立直(int pID, int apCODE)
		{
			if (!Reach[pID].FLAG)
				return 0;
			// One han, plus one for double riichi, plus one for ippatsu. For example, double
			// riichi with ippatsu gives 3.
			int r = 1;
			if (Reach[pID].DOUBLEREACH)
				r++;
			if (Reach[pID].IPPATU)
				r++;

			return r;
		}

		/// <summary>
		/// 平和
		/// </summary>
		/// <param name="pID">プレイヤー</param>
		/// <param name="apCODE">あがり牌</param>
		/// <returns>役の数</returns>
		/// <remarks>
		/// ・フリーツモ禁の場合、自分のツモあがりでは平和が立たないのでとめる
		/// </remarks>

		private static int Is_h1_平和(int pID, int apCODE)
		{
			if (!Menzen[pID])
				return 0;
			// A zero aTYPE[0] rules out pinfu before the group checks.
			if ((int)aTYPE[0] == 0)
				return 0;
			if (!Rule.Allow_TumoPinhu & (pID == cPLAYER))
				return 0;

			if (Kui[pID][0].pCODE != pNULL)
				return 0;

			int I = 0;
			for (; I <= (yTLength - 1); I++)
			{
				// The mask 240 keeps the group kind. Any triplet fails pinfu.
				if ((yTehai[I].TYPE & (TYPENUM)240) == TYPENUM.Koutu) return 0;
			}
			if (I != yTLength)
				return 0;
			I = 0;
			while (I <= (yTLength - 1))
			{
				// A pair of a tile that Is_HonPai scores as a value tile also fails pinfu.
				if (((yTehai[I].TYPE & (TYPENUM)240) == TYPENUM.Toitu) && Is_HonPai(yTehai[I].pCODE, pID) != 0)
					// 雀頭が役牌相当である 
					return 0;

				I = I + 1;
			}

			//はたして両面待ちになっているのか
			if (!Is_RyanmenMati(pID, apCODE)) return 0;
			return 1;
		}

		/// <summary>
		/// 両面待ちかどうか判ずる
		/// </summary>
		/// <param name="apCODE"></param>
		/// <returns></returns>
		private static bool Is_RyanmenMati(int pID, int apCODE)
		{
			if (apCODE >= 48)
			{
				return false;
			}
			// A wait on 1–3 must also wait on the tile three above, and a wait on 7–9 on the tile
			// three below. A wait on 4–6 needs either one. For example, winning on 3 needs 6 among
			// the winning tiles.
			if ((apCODE & 15) < 4)
			{
				// 1～3番牌
				if (Array.IndexOf(Mati_Agari[pID], apCODE + 3) == -1)
				{
					return false;
				}
			}
			else if ((apCODE & 15) > 6)
			{
				// 7～9番牌
				if (Array.IndexOf(Mati_Agari[pID], apCODE - 3) == -1)
				{
					return false;
				}
			}
			else if ((Array.IndexOf(Mati_Agari[pID], apCODE - 3) == -1) && (Array.IndexOf(Mati_Agari[pID], apCODE + 3) == -1))
			{
				// 筋のどちらにもあがり牌がなければ両面ではない
				return false;
			}
			// The winning tile must be the low or high end of a sequence. For example, for the
			// sequence 3-4-5, the winning tile must be 3 or 5, not 4.
			for (int I = 0; I <= (yTLength - 1); I++)
			{
				// あがり牌を端に含む順子があるか
				if ((yTehai[I].TYPE & (TYPENUM)240) == TYPENUM.Shuntu)
				{
					if (yTehai[I].pCODE == apCODE)
						return true;
					if (yTehai[I].pCODE + 2 == apCODE)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 断么九
		/// </summary>
		/// <param name="pID">プレイヤー</param>
		/// <param name="apCODE">あがり牌</param>
		/// <returns></returns>
		private static int Is_h1_断Y九(int pID, int apCODE)
		{
			// Without the kuitan rule, an open hand cannot score tanyao.
			if (!Rule.Allow_Kuitan)
			{
				if (!Menzen[pID]) return 0;
			}

			int I = 0;
			for (; I <= (yTLength - 1); I++)
			{
				int pCODE = yTehai[I].pCODE;
				if (pCODE >= 48)
				{
					return 0;
				}
				pCODE = pCODE & 15;
				// A sequence starting at 1 or 7 holds a terminal (1-2-3 or 7-8-9). Any other group
				// fails on a 1 or 9. The meld scan below applies the same test and stops at the
				// first pNULL meld.
				if ((yTehai[I].TYPE & (TYPENUM)240) == TYPENUM.Shuntu)
				{
					if ((pCODE == 1) || (pCODE == 7))
					{
						return 0;
					}
				}
				else if ((pCODE == 1) || (pCODE == 9))
				{
					return 0;
				}
			}
			for (I = 0; I <= (aKLength - 1); I++)
			{
				int pCODE = aKui[I].pCODE;
				if (pCODE == pNULL)
				{
					break;
				}

				if (pCODE >= 48)
				{
					return 0;
				}
				pCODE = pCODE & 15;
				if ((aKui[I].TYPE & (TYPENUM)240) == TYPENUM.Shuntu)
				{
					if ((pCODE == 1) || (pCODE == 7))
					{
						return 0;
					}
				}
				else if ((pCODE == 1) || (pCODE == 9))
				{
					return 0;
				}
			}
			return 1;
		}

	}
}
