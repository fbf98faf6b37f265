/*
 * Scores which tiles of a player's hand are worth keeping, with one scorer per hand target, and
 * holds the static state shared by the AI. NeraiLock runs each Nerai_Addr scorer, then
 * uLock_ContradictedNerai, then each Lock_Addr entry with LVALUE reset to 1. It then sums columns
 * 0–13 of yLOCK rows 0–22 into w_必要度 for each occupied slot of AsTehai, and last runs uLock_Addr.
 * Most scorers find tile patterns with asFindPattern or count pairs and triplets, then compare a
 * weight with a per-player threshold in pPar. They write per-slot weights into their yLOCK row, or
 * a value into column 15 of it. Init_NeraiAddr must run before NeraiLock, and N_N一色 must run
 * before the scorers that read yLOCK[13][15].
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Mahjong.Solsarix
{
    public partial class AI
    {
        public const string tVER = "012";
        /// <summary>
        /// Sentinel for an empty slot: the scans over AsTehai and Kui stop at the first entry
        /// holding it. Because it is 64, it also fails every "below 48" suited-code test.
        /// </summary>
        public const int pNULL = 64;

        public const int Size_Te = 16;
        public const int Size_Hou = 24;
        public const int Size_Mati = 16;
        public const int Size_Kui = 8;
        public const int Size_ChiList = 16;
        public const int Size_aTeHai = 16;

        /// <summary>
        /// Multiplier applied to a match count before it is compared with a threshold, so 5 matched
        /// tiles count as 15. N_九蓮宝燈 compares against a fixed 30, which needs 10 of its 13 codes.
        /// </summary>
        public const int P係数 = 3;

        public const int EndOfKyoku = 122;

        static YakuFunc[] YakuCheck;
        public static Random Rnd;
        public static int cPLAYER;
        public static int Winner;
        public static int Honba;
        public static int KanCount;
        public static RULESTRUCT Rule;
        public static KYOKUENUM KyokuEndStat;
        public static bool ChankanFlag;
        public static int Kuikae0;
        public static int Kuikae1;
        public static SEKININSTRUCT DSGSekinin;
        public static SEKININSTRUCT DSSSekinin;
        public static int AgariPoint;
        public static int[] gLIST;
        public static APLISTSTRUCT[] pResultList;
        public static RESULTSTRUCT[] pResult;
        public static int yTLength;
        public static int aTLength;
        public static int aKLength;
        public static int cAnko;
        public static int cToitu;
        public static FIXTUMOSTAT FixedTumoStat;
        public static int yC;
        public static int NokoriHai;
        /// <summary>
        /// Indexed [row][hand slot]. Columns 0–13 hold per-tile weights that NeraiLock sums into
        /// w_必要度. Column 15 holds a per-row flag or grade that is left out of that sum. The scorers
        /// here write rows 0, 2–8, 11, 13, 14, 16–19, 21 and 22.
        /// </summary>
        public static int[][] yLOCK;
        /// <summary>
        /// Base added to the weights some scorers write. NL_盃口, NL_一通 and NL_三色 set it to 0 before
        /// use, NeraiLock sets it to 1 before each Lock_Addr call, and NL_飜牌 uses whatever value it
        /// holds when called.
        /// </summary>
        public static int LVALUE;
        public static int UVALUE;
        public static int cCODE0;
        public static int cCODE1;
        public static int MentuCount;
        public static ATAMASTRUCT Atama;
        public static FINALSTRUCT fRPAI;
        public static FINALSTRUCT[] fResult;
        public static fR fRID;
        public static REAZONSTRUCT Reasons;
        public static int ShoubuStat;
        static int Chi0;
        public static TdFunc[] Tedukuri_Addr;
        static int rPRIO;
        static int AvoidCODE;

        /// <summary>
        /// Linear scan of Hou[pID] from sIDX up to, but not including, the absolute index Count. It
        /// returns the first index whose pCODE matches, or -1 when none does or when sIDX is not
        /// below Count.
        /// </summary>
        public static int Array_IndexOf_Hou(int pID, int pCODE, int sIDX, int Count)
        {
            for (int i = sIDX; i < Count; i++)
            {
                if (Hou[pID][i].pCODE == pCODE) return i;
            }
            return -1;
        }

        /// <summary>
        /// Scans backwards from sIDX down to 0, so it returns the match nearest to sIDX. sIDX must
        /// be a valid index into Hou[pID].
        /// </summary>
        public static int Array_LastIndexOf_Hou(int pID, int pCODE, int sIDX)
        {
            for (int i = sIDX; i >= 0; i--)
            {
                if (Hou[pID][i].pCODE == pCODE) return i;
            }
            return -1;
        }

        /// <summary>
        /// The bound is the fixed Size_Kui (8), not Kui[pID].Length, so each Kui row needs at least
        /// eight entries. Entries holding pNULL are compared like any other.
        /// </summary>
        public static int Array_IndexOf_Kui(int pID, int pCODE, int sIDX)
        {
            for (int i = sIDX; i < Size_Kui; i++)
            {
                if (Kui[pID][i].pCODE == pCODE) return i;
            }
            return -1;
        }

        /// <summary>
        /// A null ChiList row gives -1 instead of an exception. Otherwise the scan runs to the
        /// row's own length.
        /// </summary>
        public static int Array_IndexOf_ChiList(int pID, int pCODE, int sIDX)
        {
            if (ChiList[pID] == null) return -1;

            for (int i = sIDX; i < ChiList[pID].Length; i++)
            {
                if (ChiList[pID][i].pCODE == pCODE) return i;
            }
            return -1;
        }

        /// <summary>
        /// Matches on kCODE rather than pCODE, over the whole of pResultList from sIDX.
        /// </summary>
        public static int Array_IndexOf_pResultList(int pCODE, int sIDX)
        {
            for (int i = sIDX; i < pResultList.Length; i++)
            {
                if (pResultList[i].kCODE == pCODE) return i;
            }
            return -1;
        }

        /// <summary>
        /// Unlike Array_IndexOf_Hou, Count is a length here: the scan covers Count entries starting
        /// at sIDX. For example, sIDX 4 and Count 3 check indices 4, 5 and 6.
        /// </summary>
        public static int Array_IndexOf_fResult(int pCODE, int sIDX, int Count)
        {
            for (int i = sIDX; i < Count + sIDX; i++)
            {
                if (fResult[i].pCODE == pCODE) return i;
            }
            return -1;
        }

        #region Nerai処理
        /// <summary>
        /// Shared by the three scorer tables. NeraiLock calls each entry with the player index and
        /// ignores the returned value.
        /// </summary>
        delegate int NeraiFunc(int pID);
        static NeraiFunc[] Nerai_Addr;
        static NeraiFunc[] Lock_Addr;
        static NeraiFunc[] uLock_Addr;

        /// <summary>
        /// Fills only Nerai_Addr, and must run before NeraiLock iterates it. N_N一色 precedes N_九蓮宝燈,
        /// N_緑一色 and NL_ドラ because those read the yLOCK[13][15] value it writes.
        /// </summary>
        static void Init_NeraiAddr()
        {
            Nerai_Addr = new NeraiFunc[]{
                N_国士無双, N_N一色, N_九蓮宝燈, N_緑一色, N_大車輪, N_N四喜, N_N連刻,
                N_N暗刻, N_N老頭, N_N三元, N_七対, N_三色同刻, N_対々,
                NL_飜牌, N_断Y全帯, NL_盃口, NL_一通, NL_三色, NL_ドラ
                };
        }
        /// <summary>
        /// Runs the three scorer tables in a fixed order and builds w_必要度 between the second and
        /// third. Every step writes shared static arrays, so the order of the passes decides what
        /// each later step sees. It always returns 0.
        /// </summary>
        static int NeraiLock(int pID)
        {
            for (int i = 0; i <= Nerai_Addr.Length - 1; i++)
            {
                Nerai_Addr[i](pID);
            }

            // Runs after every Nerai_Addr scorer has written its rows and before any lock function
            // runs.
            uLock_ContradictedNerai(pID);

            for (int i = 0; i <= Lock_Addr.Length - 1; i++)
            {
                // Set before each call because scorers such as NL_盃口 overwrite LVALUE with 0.
                LVALUE = 1;

                Lock_Addr[i](pID);
            }

            // Only slots before the first pNULL are summed, and column 15 is never included.
            // Example: a slot weighted 2 in row 2 and 3 in row 7 gets a w_必要度 of 5.
            for (int i = 0; i <= 13; i++)
            {
                if (AsTehai[i] == pNULL)
                {
                    break;
                }

                int c = 0;


                for (int N = 0; N <= 22; N++)
                {
                    c += yLOCK[N][i];
                }

                w_必要度[i] = c;

            }

            // Runs only after w_必要度 has been filled for the occupied slots.
            for (int i = 0; i <= uLock_Addr.Length - 1; i++)
            {
                uLock_Addr[i](pID);
            }

            return 0;
        }

        #region Nerai#
        /// <summary>
        /// Looks for up to three groups that hold two copies each of three consecutive suited
        /// codes, recording them in rows 3, 4 and 5. It does nothing unless Menzen[pID] is set.
        /// Each later block resumes where the previous one stopped.
        /// </summary>
        static int NL_盃口(int pID)
        {
            if (!Menzen[pID]) return 0;

            //変数宣言
            int sTile, i, j;
            int[] Olist;

            // sTile holds the code last tried, so each run of equal codes is tried only once as a
            // starting tile.
            sTile = 0;
            LVALUE = 0;

            //Nerai
            for (i = 0; i <= AsTehai.Length - 1; i++)
            {
                if (sTile != AsTehai[i])
                {
                    sTile = AsTehai[i];
                    if (sTile < 48)
                    {
                        if (sTile == pNULL) break;
                        // For example, sTile 3 gives {3,3,4,4,5,5}, searched from slot i onward.
                        int[] @as = {sTile, sTile, sTile + 1, sTile + 1, sTile + 2, sTile + 2 };
                        Olist = asFindPattern(pID, ref @as, i, false);
                        if (Olist.Length * P係数 >= pPar[pID].n_N盃口)
                        {
                            int rToitu = 0;
                            // rToitu grades completeness: 6 found gives 3, 5 gives 2, 4 gives 1,
                            // and fewer gives 0. Example: with 5 found, 5*3=15 is checked against
                            // n_N盃口, and each found slot plus column 15 gets LVALUE+2.
                            if ((6 - Olist.Length) == 0) { rToitu = 3; }
                            else if ((6 - Olist.Length) == 1) { rToitu = 2; }
                            else if ((6 - Olist.Length) == 2) { rToitu = 1; }
                            for (j = 0; j <= Olist.Length - 1; j++)
                            {
                                yLOCK[3][Olist[j]] = LVALUE + rToitu;
                            }
                            yLOCK[3][15] = LVALUE + rToitu;
                            // Stops at the first qualifying start, leaving i on that slot for the
                            // next block.
                            break;
                        }
                    }
                }
            }

            // Starts one slot past where row 3's group began. If the first loop ran off the end of
            // AsTehai, this loop and the next do not run at all.
            for (++i; i <= AsTehai.Length - 1; i++)
            {
                if (sTile != AsTehai[i])
                {
                    sTile = AsTehai[i];
                    if (sTile < 48)
                    {
                        if (sTile == pNULL) break;
                        int[] @as = {sTile, sTile, sTile + 1, sTile + 1, sTile + 2, sTile + 2 };
                        Olist = asFindPattern(pID, ref @as, i, false);
                        if (Olist.Length * P係数 >= pPar[pID].n_N盃口)
                        {
                            int rToitu = 0;
                            if ((6 - Olist.Length) == 0) { rToitu = 3; }
                            else if ((6 - Olist.Length) == 1) { rToitu = 2; }
                            else if ((6 - Olist.Length) == 2) { rToitu = 1; }
                            for (j = 0; j <= Olist.Length - 1; j++)
                            {
                                yLOCK[4][Olist[j]] = LVALUE + rToitu;
                            }
                            yLOCK[4][15] = LVALUE + rToitu;
                            break;
                        }
                    }
                }
            }

            // Starts at the slot where row 4's group began. sTile still equals that code, so the
            // slot is skipped and the search moves to the next distinct code.
            for (; i <= AsTehai.Length - 1; i++)
            {
                if (sTile != AsTehai[i])
                {
                    sTile = AsTehai[i];
                    if (sTile < 48)
                    {
                        if (sTile == pNULL) break;
                        int[] @as = {sTile, sTile, sTile + 1,  
                            sTile + 1, sTile + 2, sTile + 2 };
                        // Like the first two, this third block marks a match only when it meets the
                        // threshold.
                        Olist = asFindPattern(pID, ref @as,i,false);
                        if (Olist.Length * P係数 >= pPar[pID].n_N盃口)
                        {
                            int rToitu = 0;
                            if ((6 - Olist.Length) == 0) { rToitu = 3; }
                            else if ((6 - Olist.Length) == 1) { rToitu = 2; }
                            else if ((6 - Olist.Length) == 2) { rToitu = 1; }
                            for (j = 0; j <= Olist.Length - 1; j++)
                            {
                                yLOCK[5][Olist[j]] = LVALUE + rToitu;
                            }
                            yLOCK[5][15] = LVALUE + rToitu;
                            break;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Checks each suit for a run of all nine ranks, writing graded weights into row 7 for the
        /// matched slots. It does not touch column 15 of row 7.
        /// </summary>
        static int NL_一通(int pID)
        {
            LVALUE = 0;

            int i, j;
            int[] Olist;

            // The nine codes of the suit coded 1–9. The next two blocks repeat the test for 17–25
            // and 33–41.
            int[] t1 = { 1, 2, 3, 4, 5, 6, 7, 8, 9};
            Olist = asFindPattern(pID, ref t1, 0, true);
            // The threshold here is read from this player's pPar entry, as in the doubled-run
            // check above.
            if (Olist.Length * P係数 >= pPar[pID].n_一気通貫)
            {
                bool flg = true;

                // Any called sequence that does not start at 1, 4 or 7 cannot be one of this
                // suit's three runs, so it cancels the suit.
                for (i = 0; i <= Kui[pID].Length - 1; i++)
                {
                    j = Kui[pID][i].pCODE;
                    if (j == pNULL) break;
                    if (Kui[pID][i].TYPE == TYPENUM.Shuntu)
                    {
                        if (j != 1 && j != 4 && j != 7) flg = false;
                    }
                }

                if (flg)
                {
                    int q_s = 0;
                    // q_s grades the matches: 9 gives 4, 8 gives 3, 7 gives 2, 6 gives 1, and
                    // fewer give 0. Olist entries of 128 or more are not written into yLOCK.
                    if (Olist.Length >= 9) { q_s = 4; }
                    else if (Olist.Length >= 8) { q_s = 3; }
                    else if (Olist.Length >= 7) { q_s = 2; }
                    else if (Olist.Length >= 6) { q_s = 1; }
                    for (i = 0; i <= Olist.Length - 1; i++)
                    {
                        if (Olist[i] < 128) yLOCK[7][Olist[i]] = LVALUE + q_s;
                    }

                }
            }

            // Same test for the suit coded 17–25, where a called sequence must start at 17, 20 or
            // 23.
            int[] t2 = { 17, 18, 19, 20, 21, 22, 23, 24, 25};
            Olist = asFindPattern(pID, ref t2, 0, true);
            if (Olist.Length * P係数 >= pPar[pID].n_一気通貫)
            {
                bool flg = true;

                for (i = 0; i <= Kui[pID].Length - 1; i++)
                {
                    j = Kui[pID][i].pCODE;
                    if (j == pNULL) break;
                    if (Kui[pID][i].TYPE == TYPENUM.Shuntu)
                    {
                        if (j != 17 && j != 20 && j != 23) flg = false;
                    }
                }

                if (flg)
                {
                    int q_s = 0;
                    if (Olist.Length >= 9) { q_s = 4; }
                    else if (Olist.Length >= 8) { q_s = 3; }
                    else if (Olist.Length >= 7) { q_s = 2; }
                    else if (Olist.Length >= 6) { q_s = 1; }
                    for (i = 0; i <= Olist.Length - 1; i++)
                    {
                        if (Olist[i] < 128) yLOCK[7][Olist[i]] = LVALUE + q_s;
                    }

                }
            }

            // Same test for the suit coded 33–41, where a called sequence must start at 33, 36 or
            // 39.
            int[] t3= { 33, 34, 35, 36, 37, 38, 39, 40, 41};
            Olist = asFindPattern(pID, ref t3, 0, true);
            if (Olist.Length * P係数 >= pPar[pID].n_一気通貫)
            {
                bool flg = true;

                for (i = 0; i <= Kui[pID].Length - 1; i++)
                {
                    j = Kui[pID][i].pCODE;
                    if (j == pNULL) break;
                    if (Kui[pID][i].TYPE == TYPENUM.Shuntu)
                    {
                        if (j != 33 && j != 36 && j != 39) flg = false;
                    }
                }

                if (flg)
                {
                    int q_s = 0;
                    if (Olist.Length >= 9) { q_s = 4; }
                    else if (Olist.Length >= 8) { q_s = 3; }
                    else if (Olist.Length >= 7) { q_s = 2; }
                    else if (Olist.Length >= 6) { q_s = 1; }
                    for (i = 0; i <= Olist.Length - 1; i++)
                    {
                        if (Olist[i] < 128) yLOCK[7][Olist[i]] = LVALUE + q_s;
                    }

                }

            }

            return 0;
        }

        /// <summary>
        /// For each distinct suited code in the hand, tries the same three-rank run in all three
        /// suits and writes graded weights to row 8.
        /// </summary>
        static int NL_三色(int pID)
        {
            int i, j;
            int[] Olist;

            int sTile = 0;
            LVALUE = 0;
            for (i = 0; i <= aTeHai.Length - 1; i++)
            {
                if (sTile != AsTehai[i])
                {
                    sTile = AsTehai[i];
                    // Stops at the first pNULL or code of 48 or more.
                    if (sTile == pNULL || sTile >= 48) break;

                    // Keeps only the rank, so any suit's copy of a rank builds the same cross-suit
                    // pattern.
                    sTile &= 15;

                    if (sTile <= 7)
                    {
                        // For example, rank 3 gives {3,4,5, 19,20,21, 35,36,37}. Starting ranks
                        // above 7 are skipped because the run would pass rank 9.
                        int[] a = { sTile, sTile + 1, sTile + 2,
                         sTile + 16, sTile + 17, sTile + 18,
                         sTile + 32, sTile + 33, sTile + 34};
                        Olist = asFindPattern(pID, ref a, 0, true);

                        // Uses the same 9/8/7/6 to 4/3/2/1 grading as NL_一通, and again skips Olist
                        // entries of 128 or more.
                        if (Olist.Length * P係数 >= pPar[pID].n_三色同順)
                        {
                            int sho = 0;
                            if (Olist.Length >= 9) { sho = 4; }
                            else if (Olist.Length >= 8) { sho = 3; }
                            else if (Olist.Length >= 7) { sho = 2; }
                            else if (Olist.Length >= 6) { sho = 1; }
                            for (j = 0; j <= Olist.Length - 1; j++)
                            {
                                if (Olist[j] < 128) yLOCK[8][Olist[j]] = LVALUE + sho;
                            }
                        }

                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Weights hand slots near each of the first DoraCount entries of Dora in row 2. Copies of
        /// the code itself get the larger weight, and adjacent ranks get 1.
        /// </summary>
        static int NL_ドラ(int pID)
        {
                for (int i = 0; i <= DoraCount - 1; i++)
                {
                    // A Dora entry is used when N_N一色 chose no suit (column 15 still 0) or when
                    // its suit bits equal the chosen suit. The & 255 strips the 0x100 marker N_N一色
                    // adds.
                    if ((yLOCK[13][15] == 0) || ((yLOCK[13][15] & 255) == (Dora[i] & 240)))
                    {
                        int j, f, k;
                        bool flg = false;

                        //対子
                        f =System.Array.IndexOf(AsTehai, Dora[i]);
                        if (f != -1)
                        {
                            k =System.Array.LastIndexOf(AsTehai, Dora[i]);
                            // Slots f through k get one more than their span. One copy gives 2,
                            // two adjacent copies give 3, and three give 4.
                            int qs = k - f + 2;
                            for (j = f; j <= k; j++)
                            {
                                yLOCK[2][j] = qs;
                            }
                            // Only two or more copies count as a pair. With a single copy, the
                            // neighbour search below still runs.
                            if (f != k) flg = true;
                        }

                        //両面
                        if (!flg && Dora[i] <= 48)
                        {
                            // Rank 1 has no lower neighbour and rank 9 no upper one, so those
                            // lookups are skipped.
                            int i1 = -1;
                            int i2 = -1;
                            if ((Dora[i] & 15) != 1) i1 = System.Array.IndexOf(AsTehai, Dora[i] - 1);
                            if ((Dora[i] & 15) != 9) i2 = System.Array.IndexOf(AsTehai, Dora[i] + 1);
                            if (i1 != -1 || i2 != -1)
                            {
                                // When both neighbours are present, each one is marked only if
                                // w_面子_L or w_面子_R is non-zero at its slot. A single neighbour is
                                // marked regardless.
                                if (i1 != -1 && i2 != -1)
                                {
                                    if (w_面子_L[i1] != 0) yLOCK[2][i1] = 1;
                                    if (w_面子_L[i2] != 0) yLOCK[2][i2] = 1;
                                    if (w_面子_R[i1] != 0) yLOCK[2][i1] = 1;
                                    if (w_面子_R[i2] != 0) yLOCK[2][i2] = 1;
                                }
                                else
                                {
                                    if (i1 != -1) yLOCK[2][i1] = 1;
                                    if (i2 != -1) yLOCK[2][i2] = 1;
                                }
                            }
                        }

                    }
                }
            return 0;
        }

        /// <summary>
        /// Weights pairs and triplets of codes for which Is_HonPai returns non-zero, writing row 0
        /// and setting its column 15 to 1.
        /// </summary>
        static int NL_飜牌(int pID)
        {
            for (int i = 0; i <= AsTehai.Length - 1; i++)
            {
                // Slots already holding a non-zero weight are skipped, such as the second and
                // third copies of a group just written.
                if (yLOCK[0][i] == 0)
                {
                    int j;
                    int sTile = AsTehai[i];
                    if (sTile == pNULL) break;
                    // Is_HonPai's result both selects the code and is added into the weight.
                    j = Is_HonPai(sTile, pID);
                    if (j != 0)
                    {
                        // The i+1 and i+2 lookahead finds groups only when equal codes sit next to
                        // each other. Example: with LVALUE 1 and j 1, each triplet slot gets 3 and
                        // each pair slot gets 2.
                        if (AsTehai[i + 2] == sTile)
                        {
                            yLOCK[0][i] = LVALUE + 1 + j;
                            yLOCK[0][i + 1] = LVALUE + 1 + j;
                            yLOCK[0][i + 2] = LVALUE + 1 + j;
                            if (j != 0) yLOCK[0][15] = 1;

                        }
                        else if (AsTehai[i + 1] == sTile)
                        {
                            yLOCK[0][i] = LVALUE + j;
                            yLOCK[0][i + 1] = LVALUE + j;
                            if (j != 0) yLOCK[0][15] = 1;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Tests the 13-code terminal-and-high-code set for a Menzen hand and sets yLOCK[21][15] to
        /// 1 when it qualifies. It always returns 0.
        /// </summary>
        static int N_国士無双(int pID)
        {
            //国士無双
            if (!Menzen[pID]) return 0;
            int[] Olist;
             int[] t1 = { 1, 9, 17, 25, 33, 41, 49, 50, 51, 52, 53, 54, 55};
            Olist = asFindPattern(pID, ref t1, 0, false);

            // The match count times 3 must reach n_国士無双 before any code is examined one by one.
            if (Olist.Length * P係数 >= pPar[pID].n_国士無双)
            {
                for (int i = 0; i <= t1.Length - 1; i++)
                {
                    // A code that is neither held nor has any Zan left abandons the target without
                    // setting the flag.
                    FPSTRUCT e = asTehaiKuiIndexof(pID, t1[i], FPTYPE.単騎, FPPLACE.手牌);
                    //'見つからなければ
                    if (e.Exist == false && e.Zan == 0) return 0;
                }
                // Reached only when every one of the 13 codes passed the check above.
                yLOCK[21][15] = 1;
            }
            return 0;
        }

        /// <summary>
        /// Looks for the 1112345678999 shape in the suit chosen by N_N一色, for Menzen hands only. It
        /// sets yLOCK[22][15] to 1 and returns 1 on success.
        /// </summary>
        static int N_九蓮宝燈(int pID)
        {
            int[] Olist;

            if (!Menzen[pID]) return 0;

            // Requires N_N一色 to have chosen a suit. Its 0x100 marker keeps this value non-zero
            // even for suit 0.
            if (yLOCK[13][15] == 0) return 0;

            // Isolates the suit bits: 0x00, 0x10 or 0x20.
            int b = yLOCK[13][15] & 0xF0;

            if (b == 0x00)      // S
            {
                int[] t1 = { 1, 1, 1, 2, 3, 4, 5, 6, 7, 8, 9, 9, 9};
                Olist = asFindPattern(pID, ref t1, 0, false);
                // The fixed 30 means at least 10 of the 13 codes must be found.
                if (Olist.Length * P係数 >= 30)
                {
                    yLOCK[22][15] = 1;
                    return 1;
                }
            }
            else if (b == 0x10)      // P
            {
                int[] t1 = { 17, 17, 17, 18, 19, 20, 21, 22, 23, 24, 25, 25, 25};
                Olist = asFindPattern(pID, ref t1, 0, false);
                if (Olist.Length * P係数 >= 30)
                {
                    yLOCK[22][15] = 1;
                    return 1;
                }
            }
            else if (b == 0x20)      // M
            {
                int[] t1 = { 33, 33, 33, 34, 35, 36, 37, 38, 39, 40, 41, 41, 41};
                Olist = asFindPattern(pID, ref t1, 0, false);
                if (Olist.Length * P係数 >= 30)
                {
                    yLOCK[22][15] = 1;
                    return 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Runs only when N_N一色 chose suit 0x20. It counts code 54 together with codes 34, 35, 36,
        /// 38 and 40 to decide row 19's flag.
        /// </summary>
        static int N_緑一色(int pID)
        {
            if (yLOCK[13][15] != 0x120) return 0;

            int i = 0, j = 0;
            int[] Olist;

            int[] t1 = { 54 };
            Olist = asTCount(pID, ref t1, 0, true);
            i = Olist.Length;
            // At least two copies of 54, held or still in Zan, are required.
            if (i + Count_Zan(pID, 54) < 2) return 0;

            int[] t2= { 34, 35, 36, 38, 40 };
            Olist = asTCount(pID, ref t2, 0, true);
            // Example: two 54s and six of the listed codes give (6+2)*3 = 24 against n_緑一色.
            j = (Olist.Length + i) * P係数;

            if (j >= pPar[pID].n_緑一色) yLOCK[19][15] = 1;

            return 0;
        }

        static int N_大車輪(int pID)
        {
            return 0;
        }

        /// <summary>
        /// Scores triplets of the four codes 49–52, requiring at least three of them to be a group
        /// or reachable as one. It sets yLOCK[18][15] to 1 and returns 1 on success.
        /// </summary>
        static int N_N四喜(int pID)
        {
            int[] Olist;
            {
                int[] t1 = { 49, 49, 49, 50, 50, 50, 51, 51, 51, 52, 52, 52, };
                Olist = asFindPattern(pID, ref t1, 0, true);
            }
            if (Olist.Length * P係数 >= pPar[pID].n_N四喜)
            {
                // Each code is looked up as a triplet in either the hand or the called sets.
                FPSTRUCT f1 = asTehaiKuiIndexof(pID, 49, FPTYPE.刻子, FPPLACE.両方);
                FPSTRUCT f2 = asTehaiKuiIndexof(pID, 50, FPTYPE.刻子, FPPLACE.両方);
                FPSTRUCT f3 = asTehaiKuiIndexof(pID, 51, FPTYPE.刻子, FPPLACE.両方);
                FPSTRUCT f4 = asTehaiKuiIndexof(pID, 52, FPTYPE.刻子, FPPLACE.両方);

                int i;
                int cc_karinari = 0;
                for (i = 0; i <= 3; i++)
                {
                    FPSTRUCT pos=new FPSTRUCT();
                    switch (i)
                    {
                        case (0):
                            pos = f1;

                            break;
                        case (1):
                            pos = f2;
                            break;
                        case (2):
                            pos = f3;
                            break;
                        case (3):
                            pos = f4;
                            break;
                    }
                    // An existing group counts directly. Otherwise held plus remaining copies
                    // decide the outcome: fewer than 2 abandons, 3 or more counts, and exactly 2
                    // neither counts nor abandons.
                    if (pos.Exist == true)
                    {
                        cc_karinari++;
                    }
                    else
                    {
                        if (pos.Zan + pos.Count < 2)
                        {
                            return 0;
                        }
                        else if (pos.Zan + pos.Count >= 3)
                        {
                            cc_karinari += 1;
                        }
                    }
                }
                // Example: three codes already grouped and the fourth with Count 1 and Zan 1 give
                // a total of 3, so the flag is set.
                if (cc_karinari < 3)
                {
                    //仮なりがなかったら
                    return 0;
                }
                yLOCK[18][15] = 1;

                return 1;

            }
            return 0;
        }

        /// <summary>
        /// Tries four consecutive triplets starting from each non-sequence called set, then from
        /// each distinct suited hand code. It writes 4 or 1 into yLOCK[17][15].
        /// </summary>
        static int N_N連刻(int pID)
        {
            int i;
            int[] Olist;
            int s_tile = 0;

            for (i = 0; i <= Kui[pID].Length - 1; i++)
            {
                if (Kui[pID][i].pCODE == pNULL) break;

                // Only called triplets and kans can begin the pattern.
                if (Kui[pID][i].TYPE != TYPENUM.Shuntu)
                {
                    // The pattern is built from the full code, so it stays in the called set's own
                    // suit.
                    s_tile = Kui[pID][i].pCODE;
                        // For example, s_tile 5 asks for three each of 5, 6, 7 and 8.
                        int[] t2 = { s_tile, s_tile, s_tile,
                        s_tile + 1, s_tile + 1, s_tile + 1,
                        s_tile + 2, s_tile + 2, s_tile + 2,
                        s_tile + 3, s_tile + 3, s_tile + 3};
                    Olist = asFindPattern(pID, ref t2, 0, true);
                    // Meeting n_四連刻 gives 4. Otherwise, when Rule.Allow_Sanrenkou is set, meeting
                    // n_三連刻 gives 1.
                    if (Olist.Length * P係数 >= pPar[pID].n_四連刻)
                    {
                        yLOCK[17][15] = 4;

                    }
                    else if (Rule.Allow_Sanrenkou == true)
                    {

                        if (Olist.Length * P係数 >= pPar[pID].n_三連刻)
                        {
                            yLOCK[17][15] = 1;
                        }
                    }

                }

            }

            // s_tile still holds the last called code, so a hand code equal to it is skipped as
            // already tried. The loop stops at pNULL or at codes of 48 or more.
            for (i = 0; i <= aTeHai.Length - 1; i++)
            {
                if (s_tile != AsTehai[i])
                {
                    s_tile = AsTehai[i];
                    if (s_tile == pNULL || s_tile >= 48) break;

                        int[] t2 = { s_tile, s_tile, s_tile,
                    s_tile + 1, s_tile + 1, s_tile + 1,
                    s_tile + 2, s_tile + 2, s_tile + 2,
                    s_tile + 3, s_tile + 3, s_tile + 3};
                    Olist = asFindPattern(pID, ref t2, 0, true);
                    if (Olist.Length * P係数 >= pPar[pID].n_四連刻)
                    {
                        yLOCK[17][15] = 4;
                    }
                    else if (Rule.Allow_Sanrenkou == true)
                    {
                        if (Olist.Length * P係数 >= pPar[pID].n_三連刻)
                        {
                            yLOCK[17][15] = 1;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Weights concealed triplets and pairs and sets yLOCK[16][15] to 4 for the strongest
        /// hands, or to 1 at the player threshold.
        /// </summary>
        static int N_N暗刻(int pID)
        {
            int i, j;
            int cc_kazu_kui = 0;
            int cc_kazu_an = 0;
            for (i = 0; i <= Kui[pID].Length - 1; i++)
            {
                j = Kui[pID][i].pCODE;
                if (j == pNULL)
                {
                    break;
                }
                else
                {
                    // Each open sequence, triplet or mKan adds 1 to the open count. An aKan
                    // instead adds 9 to the concealed weight, the same as a held triplet.
                    if (Kui[pID][i].TYPE == TYPENUM.Shuntu)
                    {
                        cc_kazu_kui += 1;
                    }
                    if (Kui[pID][i].TYPE == TYPENUM.Koutu || Kui[pID][i].TYPE == TYPENUM.mKan)
                    {
                        cc_kazu_kui += 1;
                    }
                    if (Kui[pID][i].TYPE == TYPENUM.aKan)
                    {
                        cc_kazu_an += 9;
                    }
                }
            }
            // Two or more open sets abandon the target.
            if (cc_kazu_kui >= 2)
            {
                return 0;
            }

            for (i = 0; i <= 13; i++)
            {
                j = AsTehai[i];
                if (j == pNULL)
                {
                    break;
                }
                else
                {
                    // A held triplet adds 9 and skips its other two slots. A pair adds 4 and skips
                    // one slot.
                    if (AsTehai[i + 2] == j)
                    {
                        cc_kazu_an += 9;
                        i += 2;
                    }
                    else if (AsTehai[i + 1] == j)
                    {
                        cc_kazu_an += 4;
                        i += 1;
                    }
                }
            }
            // Example: three triplets and a pair give 27+4 = 31, which reaches 30 and gives 4. Two
            // triplets and two pairs give 26 and are checked against n_N暗刻.
            if (cc_kazu_an >= 30)
            {
                yLOCK[16][15] = 4;
            }
            else
            {
                if (cc_kazu_an >= pPar[pID].n_N暗刻)
                {
                    yLOCK[16][15] = 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Weights codes 53, 54 and 55 from calls and hand, then grades row 11's column 15. It
        /// returns 1 only for the two top tiers.
        /// </summary>
        static int N_N三元(int pID)
        {
            int i, j;
            int kazu = 0;
            int haku = 0;
            int hatu = 0;
            int tyun = 0;
            // A called 53, 54 or 55 counts as a full group: its variable becomes 3 and it adds 9.
            for (i = 0; i <= Kui[pID].Length - 1; i++)
            {
                j = Kui[pID][i].pCODE;
                if (j == pNULL)
                {
                    break;
                }
                else
                {
                    if (j == 53)
                    {
                        haku = 3;
                        kazu += 9;
                    }
                    if (j == 54)
                    {
                        hatu = 3;
                        kazu += 9;
                    }
                    if (j == 55)
                    {
                        tyun = 3;
                        kazu += 9;
                    }
                }
            }
            int ar;
            for (i = 0; i <= 13; i++)
            {
                j = AsTehai[i];
                if (j == pNULL)
                {
                    break;
                }
                else
                {
                    // Codes from 53 up add 9 for a triplet, 6 for a pair and 1 for a single. The
                    // group size is kept in haku, hatu or tyun.
                    if (j >= 53)
                    {
                        if (AsTehai[i + 2] == j)
                        {
                            kazu += 9;
                            i += 2;
                            ar = 3;
                        }
                        else if (AsTehai[i + 1] == j)
                        {
                            kazu += 6;
                            i += 1;
                            ar = 2;
                        }
                        else
                        {
                            kazu += 1;
                            ar = 1;
                        }
                        if (j == 53)
                        {
                            haku = ar;
                        }
                        if (j == 54)
                        {
                            hatu = ar;
                        }
                        if (j == 55)
                        {
                            tyun = ar;
                        }
                    }
                }
            }
            bool bFlag = true;
            int acount;
            // For each code not yet a triplet, held plus Count_Zan must exceed 1 or the method
            // returns 0. Exactly 2 clears bFlag. Example: a held pair with one copy left gives 3
            // and keeps bFlag.
            if (haku != 3)
            {
                acount = Count_Zan(pID, 53) + haku;
                if (acount <= 1)
                {
                    return 0;
                }
                else if (acount <= 2)
                {
                    bFlag = false;
                }
            }
            if (hatu != 3)
            {
                acount = Count_Zan(pID, 54) + hatu;
                if (acount <= 1)
                {
                    return 0;
                }
                else if (acount <= 2)
                {
                    bFlag = false;
                }
            }
            if (tyun != 3)
            {
                acount = Count_Zan(pID, 55) + tyun;
                if (acount <= 1)
                {
                    return 0;
                }
                else if (acount <= 2)
                {
                    bFlag = false;
                }
            }
            // The thresholds are 24 and then 21. For example, two triplets and a pair
            // total 9+9+6=24.
            if (kazu >= 24)
            {
                // A clear bFlag drops the grade to 2 even when kazu is high.
                if (bFlag)
                {
                    yLOCK[11][15] = 7;
                }
                else
                {
                    yLOCK[11][15] = 2;
                }
                return 1;
            }
            else if (kazu >= 21)
            {
                if (bFlag)
                {
                    yLOCK[11][15] = 6;
                }
                else
                {
                    yLOCK[11][15] = 2;
                }
                return 1;
            }
            else if (kazu >= 19)
            {
                // Example: two triplets and a single give 19. This tier gives 2 whatever bFlag is,
                // and the method returns 0.
                yLOCK[11][15] = 2;
                return 0;
            }
            else if (kazu >= 13)
            {
                // Only written when the three group sizes add up to exactly 3.
                if ((haku + hatu + tyun) == 3)
                {
                    yLOCK[11][15] = 1;
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Weights groups of rank-1/rank-9 and high codes, and sets yLOCK[14][15] to 1 at n_N老頭.
        /// Any called sequence, or a called suited set of another rank, abandons the target.
        /// </summary>
        static int N_N老頭(int pID)
        {
            int i;
            int j;
            int cc_kazu = 0;
            for (i = 0; i <= Kui[pID].Length - 1; i++)
            {
                if (Kui[pID][i].pCODE == pNULL)
                {
                    break;
                }
                else
                {
                    if (Kui[pID][i].TYPE == TYPENUM.Shuntu)
                    {
                        return 0;
                    }
                    // Called suited sets must be rank 1 or 9 and add 9. Called high-code sets also
                    // add 9.
                    if (Kui[pID][i].pCODE < 48)
                    {
                        j = Kui[pID][i].pCODE & 15;
                        switch (j)
                        {
                            case (1):
                            case (9):
                                cc_kazu += 9;
                                break;
                            default:
                                return 0;
                        }
                    }
                    else
                    {
                        cc_kazu += 9;
                    }
                }
            }
            for (i = 0; i <= AsTehai.Length - 1; i++)
            {
                j = AsTehai[i];
                if (j == pNULL)
                {
                    break;
                }
                else
                {
                    // Hand codes above 48 add 9 for a triplet and 6 for a pair. Rank 1 or 9 suited
                    // codes add 12 and 8. Example: a called 1-triplet, a held 9-triplet and a
                    // high-code pair give 9+12+6 = 27.
                    if (j > 48)
                    {
                        if (AsTehai[i + 2] == j)
                        {
                            cc_kazu += 9;
                            i += 2;
                        }
                        else if (AsTehai[i + 1] == j)
                        {
                            cc_kazu += 6;
                            i += 1;
                        }
                    }
                    else if ((j & 15) == 1 || (j & 15) == 9)
                    {
                        if (AsTehai[i + 2] == j)
                        {
                            cc_kazu += 12;
                            i += 2;
                        }
                        else if (AsTehai[i + 1] == j)
                        {
                            cc_kazu += 8;
                            i += 1;
                        }
                    }
                }
            }
            if (cc_kazu >= pPar[pID].n_N老頭)
            {
                yLOCK[14][15] = 1;
            }
            return 0;
        }

        /// <summary>
        /// Picks a target suit, then weights the hand toward it. When the total reaches n_N一色, it
        /// writes 0x100 plus the suit into yLOCK[13][15] for the later scorers.
        /// </summary>
        static int N_N一色(int pID)
        {
            int i;
            int j;
            int kind = -1;
            bool flag = true;
            int cc_kazu = 0;
            int cc_honpai = 0;
            for (i = 0; i <= Kui[pID].Length - 1; i++)
            {
                j = Kui[pID][i].pCODE;
                if (j == pNULL)
                {
                    break;
                }
                else
                {
                    // Each called set of code 48 or more adds 9, whatever the suit outcome.
                    if (j >= 48)
                    {
                        cc_honpai += 9;
                    }
                    else
                    {
                        // The first suited call fixes the suit and starts the weight at 12. Each
                        // later call adds 12, and a call in another suit abandons the target.
                        if (kind == -1)
                        {
                            kind = j & 240;
                            cc_kazu = 12;
                        }
                        else
                        {
                            if (kind != (j & 240))
                            {
                                flag = false;
                            }
                            cc_kazu += 12;
                        }
                    }
                }
            }
            if (flag == false)
            {
                return 0;
            }
            cc_kazu += cc_honpai;
            // With no suited call, the suit holding the most hand tiles is chosen. Ties go to
            // 0x00, then to 0x10.
            if (kind == -1)
            {
                int cc_kind0 = 0;
                int cc_kind1 = 0;
                int cc_kind2 = 0;
                for (i = 0; i <= 13; i++)
                {
                    j = AsTehai[i];
                    if (j == pNULL)
                    {
                        break;
                    }
                    else
                    {
                        if (j < 48)
                        {
                            j &= 240;
                            if (j == 0)
                            {
                                cc_kind0 += 3;
                            }
                            else if (j == 0x10)
                            {
                                cc_kind1 += 3;
                            }
                            else if (j == 0x20)
                            {
                                cc_kind2 += 3;
                            }
                        }
                    }
                }
                if (cc_kind0 >= cc_kind1 && cc_kind0 >= cc_kind2)
                {
                    kind = 0;
                }
                else if (cc_kind1 >= cc_kind0 && cc_kind1 >= cc_kind2)
                {
                    kind = 0x10;
                }
                else
                {
                    kind = 0x20;
                }
            }
            // Hand codes of 48 or more add 2 and tiles of the chosen suit add 3.
            for (i = 0; i <= 13; i++)
            {
                j = AsTehai[i];
                if (j == pNULL)
                {
                    break;
                }
                else
                {
                    if (j >= 48)
                    {
                        cc_kazu += 2;
                    }
                    else
                    {
                        if (kind == (j & 240))
                        {
                            cc_kazu += 3;
                        }
                        else if (kind != (j & 240))
                        {
                            // An off-suit tile loses 3 when the high nibble of either w_面子 entry
                            // is 0x10, 2 when it is 0x20, and 1 for any other non-zero entry.
                            if (((w_面子_L[i] & 240) == 0x10) || ((w_面子_R[i] & 240) == 0x10))
                            {
                                cc_kazu -= 3;
                            }
                            else if (((w_面子_L[i] & 240) == 0x20) || ((w_面子_R[i] & 240) == 0x20))
                            {
                                cc_kazu -= 2;
                            }
                            else if (w_面子_L[i] != 0 || w_面子_R[i] != 0)
                            {
                                cc_kazu -= 1;
                            }
                        }
                    }
                }
            }
            if (cc_kazu >= pPar[pID].n_N一色)
            {
                // The 0x100 marker keeps the value non-zero when suit 0x00 is chosen. For example,
                // suit 0x10 gives 0x110.
                yLOCK[13][15] = 0x100 + kind;
            }
            return 0;
        }

        /// <summary>
        /// Weights pairs for a Menzen hand and sets yLOCK[6][15] to 1 at the threshold. It returns
        /// 1 on every path past the Menzen test.
        /// </summary>
        static int N_七対(int pID)
        {
            //七対

            if (!Menzen[pID]) return 0;

            int i;
            int cc_kazu = 0;
            int cc_kazu2 = 0;
            for (i = 0; i <= 13; i++)
            {
                int j = AsTehai[i];
                if (j == pNULL)
                {
                    break;
                }
                else
                {
                    // A third equal copy at i+2 marks a triplet, which blocks the target.
                    if (j == AsTehai[i + 2])
                    {
                        cc_kazu += 1;
                    }

                    //刻子候補アイテム数を数える
                    if ((w_面子_L[i] & 240) == 32)
                    {
                        cc_kazu += 1;
                    }

                    // Each pair adds 6 and skips its second slot. Example: five pairs give 30.
                    if (j == AsTehai[i + 1])
                    {
                        cc_kazu2 += 6;
                        i += 1;
                    }
                }
            }
            // Any triplet, or any slot whose w_面子_L high nibble is 0x20, returns 1 without setting
            // the flag.
            if (cc_kazu != 0)
                return 1;

            // The pair weight is compared against the seven-pairs threshold n_七対子.
            if (cc_kazu2 >= pPar[pID].n_七対子)
            {
                yLOCK[6][15] = 1;
            }
            return 1;
        }
        #endregion
        #endregion
    }
}
