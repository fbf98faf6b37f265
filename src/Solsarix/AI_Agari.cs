/*
 * Decides whether a player's hand is one step from ready, ready (tenpai) or complete, and scores a
 * completed hand. Each shape test copies TeHai[pID] into the shared work arrays aTeHai and aTYPE
 * and sorts them. It then calls Search_ToituAnko to fill cToitu, cAnko and aToitu. For each choice
 * of pair and each triplet bitmask it marks tiles with Lock_Anko and Lock_Shuntu and counts the
 * tiles left unmarked. Is_Iishanten and Can_Tenpai try draws and discards by writing into
 * TeHai[pID] itself, then restore the hand and Mati_Agari[pID] from backups before returning.
 * Get_AgariResult builds pResult through Calc_YakuHu, which scores each split with Compute_Point.
 */
using System;
using System.Windows.Forms;

namespace Mahjong.Solsarix
{
	public partial class AI
	{
		// 一向聴の判定（打牌ごとの待ちと残り枚数を w_一向聴 に記録する）
		private static bool Is_Iishanten(int pID) {
			// The hand and the wait list are both saved because the loops below overwrite
			// TeHai[pID] and the helpers reset Mati_Agari[pID]; both are copied back just before
			// returning.
			int[] backupTehai = new int[TeHai[pID].Length];
			int[] sorted = new int[TeHai[pID].Length];
			System.Array.Copy(TeHai[pID], backupTehai, TeHai[pID].Length);
			System.Array.Copy(TeHai[pID], sorted, TeHai[pID].Length);
			int[] backupMati = new int[Mati_Agari[pID].Length];
			System.Array.Copy(Mati_Agari[pID], backupMati, Mati_Agari[pID].Length);
			int count = 0;
			Array.Sort<int>(sorted);
			// iKouho collects candidate draws; it is zeroed so that a zero in iKouho[0] later
			// means no candidate was gathered.
			Array.Clear(iKouho, 0, iKouho.Length);

			// 么九牌の種類を数える
			foreach (int code in YaochuCodes) {
				if (Array.IndexOf<int>(sorted, code) != -1) {
					count++;
				}
			}

			// With 11 or more distinct kinds, every YaochuCodes tile becomes a candidate; with 8
			// to 10 neither branch runs, iKouho stays zero and no waits are recorded.
			if (count >= 11) {
				Array.Copy(YaochuCodes, iKouho, YaochuCodes.Length);
			} else if (count <= 7) {
				// count is reused here as the number of candidates written into iKouho.
				count = 0;
				for (int i = 0; i <= 13; i++) {
					int code = sorted[i];
					if (code == pNULL) {
						break;
					}
					// A code of 48 or above with the same code two places later is a complete
					// triplet, so all three copies are skipped without adding a candidate.
					if (code >= 48 && code == sorted[i + 2]) {
						i += 2;
						continue;
					}
					// Every held tile is itself a candidate, since drawing another copy can make a
					// pair or triplet.
					if (Array.IndexOf<int>(iKouho, code) == -1) {
						iKouho[count++] = code;
					}
					if (code >= 48) {
						continue;
					}
					// For adjacent codes such as 3 and 4, both ends 5 and 2 become candidates.
					// Code+2 is skipped when the low four bits of the code are 8, and code-1 when
					// they are 1. For a gap such as 3 and 5, only 4 is added.
					if (sorted[i + 1] == code + 1) {
						if ((code & 15) != 8 && Array.IndexOf<int>(iKouho, code + 2) == -1) {
							iKouho[count++] = code + 2;
						}
						if ((code & 15) != 1 && Array.IndexOf<int>(iKouho, code - 1) == -1) {
							iKouho[count++] = code - 1;
						}
					} else if (sorted[i + 1] == code + 2 && Array.IndexOf<int>(iKouho, code + 1) == -1) {
						iKouho[count++] = code + 1;
					}
				}
				// Each candidate is written into slot pCOUNT of a fresh copy of the sorted hand
				// and re-sorted before Is_IishantenHS tests it. A candidate that fails becomes
				// pNULL, so the loop below skips it.
				int drawIndex = cPINFO[pID].pCOUNT;
				for (int i = 0; i <= count - 1; i++) {
					System.Array.Copy(sorted, TeHai[pID], TeHai[pID].Length);
					TeHai[pID][drawIndex] = iKouho[i];
					Array.Sort<int>(TeHai[pID]);
					if (!Is_IishantenHS(pID, iKouho[i])) {
						iKouho[i] = pNULL;
					}
				}
			}

			// For each distinct tile, the tile is removed and each surviving candidate is put in
			// its place. The candidate is kept as a wait for that discard when Can_Tenpai finds a
			// ready shape.
			if (iKouho[0] != 0) {
				AvoidCODE = 0;
				for (int i = 0; i <= 13; i++) {
					if (AvoidCODE == sorted[i]) {
						// A repeated code gives the same discard, so it copies the previous
						// entry's result instead of testing again.
						w_一向聴[i] = w_一向聴[i - 1];
						continue;
					}
					AvoidCODE = sorted[i];
					if (AvoidCODE == pNULL) {
						break;
					}
					System.Array.Copy(sorted, TeHai[pID], TeHai[pID].Length);
					TeHai[pID][i] = pNULL;
					Array.Sort<int>(TeHai[pID]);
					int matiCount = 0;
					for (int j = 0; j <= count - 1; j++) {
						// A candidate equal to the discarded tile is not tried, so the discard is
						// never simply drawn back.
						if (iKouho[j] == pNULL || AvoidCODE == iKouho[j]) {
							continue;
						}
						TeHai[pID][cPINFO[pID].pCOUNT - 1] = iKouho[j];
						if (!Can_Tenpai(pID)) {
							continue;
						}
						w_一向聴[i].pCODE = AvoidCODE;
						// Mati grows by one slot per accepted wait, keeping the earlier waits in
						// order.
						int[] newMati = new int[matiCount + 1];
						if (matiCount != 0) {
							System.Array.Copy(w_一向聴[i].Mati, newMati, matiCount);
						}
						w_一向聴[i].Mati = newMati;
						w_一向聴[i].Mati[matiCount] = iKouho[j];
						// Each wait adds Count_Zan plus one both to this discard's entry and to
						// entry 15. For example, two waits for which Count_Zan gives 3 add 8 to
						// each.
						int zan = Count_Zan(pID, iKouho[j]) + 1;
						w_一向聴[i].Zan += zan;
						w_一向聴[15].Zan += zan;
						matiCount++;
					}
				}
			}

			System.Array.Copy(backupTehai, TeHai[pID], TeHai[pID].Length);
			System.Array.Copy(backupMati, Mati_Agari[pID], Mati_Agari[pID].Length);
			// Entry 15 is only added to here, never reset, so the result reflects whatever it
			// already held plus this call's waits.
			return w_一向聴[15].Zan != 0;
		}

		/// <summary>
		/// Succeeds on six pairs, or when some pair choice and triplet mask leaves between one and
		/// four unmarked tiles. free starts at -1, so free 3 means four tiles.
		/// </summary>
		public static bool Is_IishantenHS(int pID, int drawnCODE) {
			Mati_Agari[pID][0] = pNULL;
			int i;
			// Tiles are copied up to the first pNULL; aTLength becomes the tile count and the
			// remaining slots are blanked.
			for (i = 0; i <= aTeHai.Length - 1; i++) {
				aTeHai[i] = TeHai[pID][i];
				aTYPE[i] = TYPENUM.pNULL;
				if (aTeHai[i] == pNULL) {
					break;
				}
			}
			aTLength = i;
			for (; i <= aTeHai.Length - 1; i++) {
				aTeHai[i] = pNULL;
				aTYPE[i] = TYPENUM.pNULL;
			}
			Array.Sort<int>(aTeHai);
			Search_ToituAnko();
			// Six pairs are accepted at once, after yLOCK[6][15] is set to 1.
			if (cToitu == 6) {
				yLOCK[6][15] = 1;
				return true;
			}
			// t = -1 tries the split with no pair. Otherwise the first two copies of aToitu[t] are
			// marked Toitu.
			for (int t = -1; t < cToitu; t++) {
				Array.Clear(aTYPE, 0, aTYPE.Length);
				if (t != -1) {
					int pair = aToitu[t];
					for (int k = 0; k <= aTLength - 2; k++) {
						if (aTeHai[k] == pair) {
							aTYPE[k] = TYPENUM.Toitu;
							aTYPE[k + 1] = TYPENUM.Toitu;
							break;
						}
					}
				}
				// Masks run from 2^cAnko - 1 down to 0 and are passed to Lock_Anko; with cAnko = 2
				// the values are 3, 2, 1, 0.
				for (int mask = (int)Math.Pow(2d, cAnko) - 1; mask >= 0; mask--) {
					// Marks other than the chosen pair are cleared before each mask, so earlier
					// triplet and run marks do not carry over.
					for (int k = 0; k < 16; k++) {
						if (aTYPE[k] != TYPENUM.Toitu) {
							aTYPE[k] = TYPENUM.pNULL;
						}
					}
					Lock_Anko(mask);
					Lock_Shuntu();
					int free = -1;
					for (int k = 0; k < aTLength; k++) {
						if (aTYPE[k] == TYPENUM.pNULL) {
							free++;
							if (free >= 6) {
								break;
							}
						}
					}
					if (free != -1 && free <= 3) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Tries removing each code in turn, skipping a code equal to the one just tried. Returns
		/// true when Is_TenpaiHS succeeds for some removal, because the loop then stops before
		/// reaching pCOUNT.
		/// </summary>
		private static bool Can_Tenpai(int pID) {
			int[] backupTehai = new int[TeHai[pID].Length];
			System.Array.Copy(TeHai[pID], backupTehai, TeHai[pID].Length);
			int[] backupMati = new int[Mati_Agari[pID].Length];
			System.Array.Copy(Mati_Agari[pID], backupMati, Mati_Agari[pID].Length);
			int lastCode = pNULL;
			int i;
			for (i = 0; i <= cPINFO[pID].pCOUNT - 1; i++) {
				// The hand is restored before every try because the previous removal re-sorted it.
				System.Array.Copy(backupTehai, TeHai[pID], TeHai[pID].Length);
				if (lastCode == TeHai[pID][i]) {
					continue;
				}
				lastCode = TeHai[pID][i];
				TeHai[pID][i] = pNULL;
				Array.Sort<int>(TeHai[pID]);
				if (Is_TenpaiHS(pID)) {
					break;
				}
			}
			System.Array.Copy(backupTehai, TeHai[pID], TeHai[pID].Length);
			System.Array.Copy(backupMati, Mati_Agari[pID], Mati_Agari[pID].Length);
			return i != cPINFO[pID].pCOUNT;
		}

		public static bool Is_TenpaiHS(int pID) {
			// The old checker is used only when AIMODE is 2 and pID is not a human-controlled seat
			// 0.
			if (AIMODE != 2 || (Human[0] && pID == 0)) {
				return Is_TenpaiHS_new(pID);
			}
			return Is_TenpaiHS_old(pID);
		}

		private static bool Is_TenpaiHS_new(int pID) {
			Mati_Agari[pID][0] = pNULL;
			int i;
			for (i = 0; i <= aTeHai.Length - 1; i++) {
				aTeHai[i] = TeHai[pID][i];
				aTYPE[i] = TYPENUM.pNULL;
				if (aTeHai[i] == pNULL) {
					break;
				}
			}
			aTLength = i;
			for (; i <= aTeHai.Length - 1; i++) {
				aTeHai[i] = pNULL;
				aTYPE[i] = TYPENUM.pNULL;
			}
			Array.Sort<int>(aTeHai);
			// A thirteen-orphans wait returns before any pair or triplet search.
			if (Is_国士TenpaiHS(pID) != 0) {
				return true;
			}
			Search_ToituAnko();
			if (cToitu == 6) {
				yLOCK[6][15] = 1;
				return true;
			}
			// rest holds the unmarked tiles in sorted order; the count loop stops before writing a
			// fourth.
			int[] rest = new int[3];
			for (int t = -1; t < cToitu; t++) {
				Array.Clear(aTYPE, 0, aTYPE.Length);
				if (t != -1) {
					int pair = aToitu[t];
					for (int k = 0; k <= aTLength - 2; k++) {
						if (aTeHai[k] == pair) {
							aTYPE[k] = TYPENUM.Toitu;
							aTYPE[k + 1] = TYPENUM.Toitu;
							break;
						}
					}
				}
				for (int mask = (int)Math.Pow(2d, cAnko) - 1; mask >= 0; mask--) {
					for (int k = 0; k < 14; k++) {
						if (aTYPE[k] != TYPENUM.Toitu) {
							aTYPE[k] = TYPENUM.pNULL;
						}
					}
					Lock_Anko(mask);
					Lock_Shuntu();
					int free = -1;
					for (int k = 0; k < aTLength; k++) {
						if (aTYPE[k] == TYPENUM.pNULL) {
							free++;
							if (free >= 3) {
								break;
							}
							rest[free] = aTeHai[k];
						}
					}
					// Ready when one tile is left, when two remain that match or lie fewer than
					// three codes apart with the lower at most 48, or when three remain and some
					// neighbouring two meet either test. For example, leftovers 3 and 5 are ready,
					// while 3 and 6 are not.
					if (free == 0) {
						return true;
					}
					if (free == 1) {
						if (rest[0] == rest[1]) {
							return true;
						}
						if (rest[0] <= 48 && rest[1] - rest[0] < 3) {
							return true;
						}
					} else if (free == 2) {
						if (rest[0] == rest[1] || rest[1] == rest[2]) {
							return true;
						}
						if (rest[0] <= 48 && rest[1] - rest[0] < 3) {
							return true;
						}
						if (rest[1] <= 48 && rest[2] - rest[1] < 3) {
							return true;
						}
					}
				}
			}
			return false;
		}

		private static bool Is_TenpaiHS_old(int pID) {
			Mati_Agari[pID][0] = pNULL;
			// Unlike the new checker, this one also loads the called melds through
			// Init_AtehaiAkui, writes thirteen-orphans waits into Mati_Agari, and does not set
			// yLOCK on six pairs.
			Init_AtehaiAkui(pID);
			Array.Sort<int>(aTeHai);
			if (Is_国士Tenpai(pID, ref Mati_Agari[pID]) != 0) {
				return true;
			}
			Search_ToituAnko();
			if (cToitu == 6) {
				return true;
			}
			int[] rest = new int[2];
			for (int t = -1; t < cToitu; t++) {
				Array.Clear(aTYPE, 0, aTYPE.Length);
				if (t != -1) {
					int pair = aToitu[t];
					for (int k = 0; k <= aTLength - 2; k++) {
						if (aTeHai[k] == pair) {
							aTYPE[k] = TYPENUM.Toitu;
							aTYPE[k + 1] = TYPENUM.Toitu;
							break;
						}
					}
				}
				for (int mask = (int)Math.Pow(2d, cAnko) - 1; mask >= 0; mask--) {
					for (int k = 0; k < 14; k++) {
						if (aTYPE[k] != TYPENUM.Toitu) {
							aTYPE[k] = TYPENUM.pNULL;
						}
					}
					Lock_Anko(mask);
					Lock_Shuntu();
					int free = -1;
					for (int k = 0; k < aTLength; k++) {
						if (aTYPE[k] == TYPENUM.pNULL) {
							free++;
							if (free >= 2) {
								break;
							}
							rest[free] = aTeHai[k];
						}
					}
					if (free == 0) {
						return true;
					}
					// With two leftover tiles, the hand is accepted when they match, or when the
					// lower code is strictly below 48 and they lie fewer than three codes apart.
					if (free < 2) {
						if (rest[0] == rest[1]) {
							return true;
						}
						if (rest[0] < 48 && rest[1] - rest[0] < 3) {
							return true;
						}
					}
				}
			}
			return false;
		}

		// 聴牌なら待ちを Mati_Agari に入れ、待ちの種類数を返す
		public static int Is_Tenpai(int pID) {
			Mati_Agari[pID][0] = pNULL;
			int kokushi = Is_国士Tenpai(pID, ref Mati_Agari[pID]);
			if (kokushi != 0) {
				return kokushi;
			}
			// Candidate waits are gathered as in Is_Iishanten. A code whose first and last
			// positions in the hand are three apart, meaning four held copies, is not added.
			Array.Clear(MatiKouho, 0, MatiKouho.Length);
			int kouhoCount = 0;
			for (int i = 0; i <= 15; i++) {
				int code = TeHai[pID][i];
				if (code == pNULL) {
					break;
				}
				if (code >= 48 && code == TeHai[pID][i + 2]) {
					i += 2;
					continue;
				}
				if (Array.IndexOf<int>(MatiKouho, code) == -1
					&& Array.LastIndexOf<int>(TeHai[pID], code) - Array.IndexOf<int>(TeHai[pID], code) != 3) {
					MatiKouho[kouhoCount++] = code;
				}
				if (code >= 48) {
					continue;
				}
				if (TeHai[pID][i + 1] == code + 1) {
					if ((code & 15) != 8 && Array.IndexOf<int>(MatiKouho, code + 2) == -1) {
						MatiKouho[kouhoCount++] = code + 2;
					}
					if ((code & 15) != 1 && Array.IndexOf<int>(MatiKouho, code - 1) == -1) {
						MatiKouho[kouhoCount++] = code - 1;
					}
				} else if (TeHai[pID][i + 1] == code + 2 && Array.IndexOf<int>(MatiKouho, code + 1) == -1) {
					MatiKouho[kouhoCount++] = code + 1;
				}
			}
			// Each candidate is placed in the first empty slot and kept when Is_Agari accepts the
			// full hand; the slot is cleared afterwards, so the hand is left unchanged.
			int emptyIndex = Array.IndexOf<int>(TeHai[pID], pNULL);
			int matiCount = 0;
			for (int i = 0; i <= kouhoCount - 1; i++) {
				TeHai[pID][emptyIndex] = MatiKouho[i];
				if (Is_Agari(pID, MatiKouho[i])) {
					Mati_Agari[pID][matiCount++] = MatiKouho[i];
				}
			}
			// The waits are terminated and padded with pNULL before sorting. The return value is
			// the wait count, or 0 when no candidate completes the hand.
			Mati_Agari[pID][matiCount] = pNULL;
			for (int i = matiCount + 1; i <= Mati_Agari[pID].Length - 1; i++) {
				Mati_Agari[pID][i] = pNULL;
			}
			Array.Sort<int>(Mati_Agari[pID]);
			TeHai[pID][emptyIndex] = pNULL;
			return matiCount;
		}

		public static bool Is_Agari(int pID, int apCODE) {
			int i;
			for (i = 0; i < aTeHai.Length; i++) {
				aTeHai[i] = TeHai[pID][i];
				aTYPE[i] = TYPENUM.pNULL;
				if (aTeHai[i] == pNULL) {
					break;
				}
			}
			aTLength = i;
			for (; i <= aTeHai.Length - 1; i++) {
				aTeHai[i] = pNULL;
				aTYPE[i] = TYPENUM.pNULL;
			}
			Array.Sort<int>(aTeHai);
			if (Is_y1_国士無双(pID, apCODE) != 0) {
				return true;
			}
			// 孤立した牌があれば和了形ではない
			for (int j = 1; j <= aTLength - 2; j++) {
				int code = aTeHai[j];
				if (code == pNULL) {
					break;
				}
				// A tile with no equal neighbour fails if its code is 48 or above, or if neither
				// neighbour is one code away. In 2,2,5,7,7 the 5 ends the test.
				if (aTeHai[j - 1] != code && aTeHai[j + 1] != code) {
					if (code >= 48) {
						return false;
					}
					if (aTeHai[j - 1] != code - 1 && aTeHai[j + 1] != code + 1) {
						return false;
					}
				}
			}
			if (Search_ToituAnko() == 0) {
				return false;
			}
			// Seven pairs complete the hand with no further split.
			if (cToitu == 7) {
				return true;
			}
			for (int p = 0; p < cToitu; p++) {
				Array.Clear(aTYPE, 0, aTYPE.Length);
				int pair = aToitu[p];
				for (int j = 0; j <= aTLength - 2; j++) {
					if (aTeHai[j] == pair) {
						aTYPE[j] = TYPENUM.Toitu;
						aTYPE[j + 1] = TYPENUM.Toitu;
						break;
					}
				}
				for (int mask = (int)Math.Pow(2d, cAnko); mask >= 0; mask--) {
					for (int k = 0; k < 14; k++) {
						// The k++ steps over the pair's second tile so that both copies keep their
						// Toitu mark.
						if (aTYPE[k] == TYPENUM.Toitu) {
							k++;
						} else {
							aTYPE[k] = TYPENUM.pNULL;
						}
					}
					Lock_Anko(mask);
					Lock_Shuntu();
					int k2;
					for (k2 = 0; k2 < aTLength; k2++) {
						if (aTYPE[k2] == TYPENUM.pNULL) {
							break;
						}
					}
					// The hand is complete only when every tile was marked by the pair, a triplet
					// or a run.
					if (k2 == aTLength) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Returns 0 on every path; results are left in pResult with AFC entries. cPLAYER is set
		/// from FixTumo (Never gives the next seat, e.g. 3 to 0; Always gives pID) and restored
		/// before each return.
		/// </summary>
		private static int Get_AgariResult(int pID, int apCODE, FIXTUMOSTAT FixTumo) {
			int savedPlayer = cPLAYER;
			FixedTumoStat = FixTumo;
			if (FixTumo == FIXTUMOSTAT.Never) {
				cPLAYER = (cPLAYER + 1) & 3;
			} else if (FixTumo == FIXTUMOSTAT.Always) {
				cPLAYER = pID;
			}
			AFC = 0;
			pResult = new RESULTSTRUCT[0];
			bool found = false;
			if (Search_ToituAnko() == 0) {
				cPLAYER = savedPlayer;
				return 0;
			}
			// 七対子
			if (cToitu == 7) {
				for (int i = 0; i <= 6; i++) {
					// Each of the seven pairs gets its own type, 16 through 22, so Calc_YakuHu
					// groups them as separate units.
					aTYPE[i * 2] = (TYPENUM)(16 + i);
					aTYPE[i * 2 + 1] = (TYPENUM)(16 + i);
				}
				Calc_YakuHu(pID, apCODE);
				pResult[0].Atama = aTeHai[13];
				found = true;
			}
			Array.Clear(aTYPE, 0, 14);
			// 国士無双
			if (Is_y1_国士無双(pID, apCODE) != 0) {
				// A thirteen-orphans hand replaces every earlier entry, including a seven-pairs
				// result, with one fixed 32000-point entry; the thirteen-wait form scores 26 han
				// when double yakuman is allowed.
				pResult = new RESULTSTRUCT[1];
				pResult[0].Yaku = new YAKUSTRUCT[1];
				if (Get_MatiCount(pID) == 13) {
					pResult[0].Yaku[0].YakuName = yN.y2_国士無双十三面待ち;
					pResult[0].Yaku[0].Han = Rule.Allow_DoubleYakuman ? 26 : 13;
				} else {
					pResult[0].Yaku[0].YakuName = yN.y1_国士無双;
					pResult[0].Yaku[0].Han = 13;
				}
				pResult[0].Hu = 0;
				pResult[0].Point = 32000;
				pResult[0].Han = pResult[0].Yaku[0].Han;
				AFC++;
				cPLAYER = savedPlayer;
				return 0;
			}
			// 面子手：雀頭と暗刻の組み合わせを全て試す
			for (int p = 0; p <= cToitu - 1; p++) {
				Array.Clear(aTYPE, 0, aTYPE.Length);
				Lock_Atama(p);
				for (int mask = 0; mask <= (int)Math.Pow(2d, cAnko) - 1; mask++) {
					for (int k = 0; k <= 13; k++) {
						if (aTYPE[k] != TYPENUM.Toitu) {
							aTYPE[k] = TYPENUM.pNULL;
						}
					}
					Lock_Anko(mask);
					Lock_Shuntu();
					int k2;
					for (k2 = 0; k2 <= aTLength - 1; k2++) {
						if (aTYPE[k2] == TYPENUM.pNULL) {
							break;
						}
					}
					if (k2 == aTLength) {
						Calc_YakuHu(pID, apCODE);
						// AFC - 1 is the entry Calc_YakuHu has just appended.
						pResult[AFC - 1].Atama = aToitu[p];
						found = true;
					}
				}
			}
			// With no valid split, pResult stays empty and a beep sounds.
			if (!found) {
				Sounds.Beep();
				cPLAYER = savedPlayer;
				return 0;
			}
			// When no entry has a yaku, or only dora and ura-dora were found, everything collapses
			// into one no-yaku entry using the first entry's pair and fu; otherwise the entries
			// are sorted.
			if (Array.TrueForAll(pResult, r => r.Yaku == null)) {
				SetNoYakuResult(pResult[0].Atama, pResult[0].Hu);
			} else {
				// ドラ以外の役が一つも無ければ役ナシ
				int yakuCount = 0;
				for (int r = 0; r <= pResult.Length - 1; r++) {
					if (pResult[r].Yaku == null) {
						continue;
					}
					for (int y = 0; y <= pResult[r].Yaku.Length - 1; y++) {
						if (pResult[r].Yaku[y].YakuName != yN.h1_ドラ && pResult[r].Yaku[y].YakuName != yN.h1_裏ドラ) {
							yakuCount++;
						}
					}
				}
				if (yakuCount == 0) {
					SetNoYakuResult(pResult[0].Atama, pResult[0].Hu);
				} else {
					Array.Sort<RESULTSTRUCT>(pResult);
				}
			}
			cPLAYER = savedPlayer;
			return 0;
		}

		private static void SetNoYakuResult(int atama, int hu) {
			pResult = new RESULTSTRUCT[1];
			pResult[0].Atama = atama;
			pResult[0].Yaku = new YAKUSTRUCT[1];
			// A no-yaku result is a single entry worth -8000 with 0 han.
			pResult[0].Point = -8000;
			pResult[0].Han = 0;
			pResult[0].Hu = hu;
			pResult[0].Yaku[0].YakuName = yN.b_役ナシ;
		}

		private static void Calc_YakuHu(int pID, int apCODE) {
			int totalHan = 0;
			// pResult grows by one slot; the new entry is at index AFC, and AFC is only
			// incremented at the end, so the yaku checks fill that slot.
			RESULTSTRUCT[] grown = new RESULTSTRUCT[AFC + 1];
			if (AFC != 0) {
				System.Array.Copy(pResult, grown, AFC);
			}
			pResult = grown;
			for (int i = 0; i <= yTehai.Length - 1; i++) {
				yTehai[i].pCODE = pNULL;
				yTehai[i].TYPE = TYPENUM.pNULL;
			}
			// 面子ごとに先頭の牌をまとめる
			yTLength = 1;
			yTehai[0].pCODE = aTeHai[0];
			yTehai[0].TYPE = aTYPE[0];
			for (int i = 1; i <= aTLength - 1; i++) {
				TYPENUM type = aTYPE[i];
				int j;
				for (j = 0; j <= yTLength - 1; j++) {
					if (type == yTehai[j].TYPE) {
						break;
					}
				}
				if (j == yTLength) {
					yTehai[yTLength].pCODE = aTeHai[i];
					yTehai[yTLength].TYPE = aTYPE[i];
					yTLength++;
					if (yTLength == 7) {
						break;
					}
				}
			}
			DoubleYakumanHan = Rule.Allow_DoubleYakuman ? 26 : 13;
			int yakuCount = 0;
			// Every YakuCheck delegate runs in index order; its index, cast to yN, names the yaku.
			// Once any yaku is found, checking stops after index 50.
			for (int i = 0; i <= YakuCheck.Length - 1; i++) {
				int han = YakuCheck[i](pID, apCODE);
				if (han != 0) {
					totalHan += han;
					YAKUSTRUCT[] yaku = new YAKUSTRUCT[yakuCount + 1];
					if (yakuCount != 0) {
						System.Array.Copy(pResult[AFC].Yaku, yaku, yakuCount);
					}
					pResult[AFC].Yaku = yaku;
					pResult[AFC].Yaku[yakuCount].YakuName = (yN)i;
					pResult[AFC].Yaku[yakuCount].Han = han;
					yakuCount++;
				}
				if (yakuCount != 0 && i == 50) {
					break;
				}
			}
			pResult[AFC].Han = totalHan;
			int hu = Compute_Hu(pID, apCODE);
			pResult[AFC].Hu = hu;
			APOINTSTRUCT point = Compute_Point(pID, hu, totalHan);
			pResult[AFC].Point = point.Total;
			AFC++;
		}

		public static APOINTSTRUCT Compute_Point(int pID, int Hu, int Han) {
			APOINTSTRUCT point = default(APOINTSTRUCT);
			// Zero or negative han gives a fixed penalty: -12000 for the dealer (4000 from each
			// player) and -8000 otherwise (4000 and 2000).
			if (Han <= 0) {
				if (pID == Oya) {
					point.Agari = -12000;
					point.Total = -12000;
					point.Tumo0 = -4000;
					point.Tumo1 = -4000;
				} else {
					point.Agari = -8000;
					point.Total = -8000;
					point.Tumo0 = -4000;
					point.Tumo1 = -2000;
				}
				return point;
			}
			double basePoint;
			// The base is fu times 2^(han+4), capped at 8000 below 4 han. At 4 han it stays
			// uncapped when fu is at most 30 (30 fu gives 7680). Higher han use fixed steps, and
			// 13 or more gives 32000 per whole 13 (26 gives 64000).
			if (Han == 4 && Hu <= 30) {
				basePoint = Hu * Math.Pow(2d, Han + 4);
			} else if (Han < 4) {
				basePoint = Math.Min(Hu * Math.Pow(2d, Han + 4), 8000d);
			} else if (Han < 6) {
				basePoint = 8000d;
			} else if (Han < 8) {
				basePoint = 12000d;
			} else if (Han < 11) {
				basePoint = 16000d;
			} else if (Han < 13) {
				basePoint = 24000d;
			} else {
				basePoint = 32000 * (Han / 13);
			}
			// Values round up to 100. For 30 fu and 3 han the base is 3840: a non-dealer gets
			// 3900, with 2000 and 1000 per payer (total 4000). A dealer base of 5760 gives 5800,
			// with 2000 per payer (total 6000); Tumo1 stays 0.
			if (pID == Oya) {
				basePoint *= 1.5;
				point.Agari = (int)(Math.Ceiling(basePoint / 100d) * 100d);
				point.Tumo0 = (int)(Math.Ceiling(basePoint / 3d / 100d) * 100d);
				point.Total = point.Tumo0 * 3;
			} else {
				point.Agari = (int)(Math.Ceiling(basePoint / 100d) * 100d);
				point.Tumo0 = (int)(Math.Ceiling(basePoint / 2d / 100d) * 100d);
				point.Tumo1 = (int)(Math.Ceiling(basePoint / 4d / 100d) * 100d);
				point.Total = point.Tumo0 + point.Tumo1 * 2;
			}
			return point;
		}

		private static void Adjust_Max_PointAndHu(int pID) {
			for (int i = 0; i <= pResultList.Length - 1; i++) {
				int han = pResultList[i].MaxHan;
				// A closed hand scores one extra han. For example, MaxHan 3 is priced as 4 han,
				// using the fu of the entry's first kRESULT.
				if (Menzen[pID]) {
					han++;
				}
				pResultList[i].MaxPoint = Compute_Point(pID, pResultList[i].kRESULT[0].Hu, han).Total;
			}
		}

		private static void Init_AtehaiAkui(int pID) {
			for (int i = 0; i <= aKui.Length - 1; i++) {
				aKui[i].pCODE = pNULL;
				aKui[i].TYPE = TYPENUM.pNULL;
			}
			int k;
			// Called melds are copied up to and including the first entry whose code is pNULL;
			// aKLength is the number of melds before it.
			for (k = 0; k <= aKui.Length - 1; k++) {
				aKui[k] = Kui[pID][k];
				if (aKui[k].pCODE == pNULL) {
					break;
				}
			}
			aKLength = k;
			// The whole hand is copied unsorted, and aTLength is the position of the first pNULL;
			// Is_TenpaiHS_old sorts afterwards.
			for (int i = 0; i <= aTeHai.Length - 1; i++) {
				aTeHai[i] = TeHai[pID][i];
				aTYPE[i] = TYPENUM.pNULL;
			}
			int t;
			for (t = 0; t <= aTeHai.Length - 1; t++) {
				if (aTeHai[t] == pNULL) {
					break;
				}
			}
			aTLength = t;
		}
	}
}
