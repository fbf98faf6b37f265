/*
 * Scores a finished hand. It runs a set of double-yakuman checks, computes fu, and provides search
 * and count helpers over three shared views of the hand: the parsed groups in yTehai, the per-tile
 * codes in aTeHai with each tile's group type in aTYPE, and the called groups in aKui. Every
 * routine reads these static arrays rather than taking them as parameters, so they must already
 * describe the hand under test. Group kinds are read from the high nibble of a TYPE (mask 240).
 * Codes of 48 or above, and lower codes whose low nibble is 1 or 9, take the higher fu amounts. A
 * pID equal to cPLAYER gets the self-draw treatment (base 20, 2 for the draw), and any other pID
 * is handled as winning on another player's tile.
 */
using System;

namespace Mahjong.Solsarix
{
    public partial class AI
    {
        /// <summary>
        /// Detects a four-concealed-triplets hand waiting on a single tile. Returns 0 when the hand
        /// is open or the first parsed group's type is TYPENUM.pNULL.
        /// </summary>
        private static int Is_y2_四暗刻単騎(int pID, int apCODE)
        {
            if (!Menzen[pID]) return 0;
            if (aTYPE[0] == TYPENUM.pNULL) return 0;

            // iCNT counts concealed triplets and closed quads. Flag records whether a pair of the
            // winning tile exists, which is the single-tile wait.
            int i, iCNT = 0;
            bool Flag = false;
            for (i = 0; i <= yTLength - 1; i++)
            {
                if (((int)yTehai[i].TYPE & 240) == (int)TYPENUM.Koutu)
                {
                    // For a pID other than cPLAYER, a triplet of apCODE is not counted, since the
                    // winning tile completed it. For cPLAYER every triplet counts.
                    if (pID != cPLAYER)
                    {
                        if (yTehai[i].pCODE != apCODE) iCNT++;
                    }
                    else
                    {
                        iCNT++;
                    }
                }

                if (((int)yTehai[i].TYPE & 240) == (int)TYPENUM.Toitu && yTehai[i].pCODE == apCODE)
                {
                    Flag = true;
                }
            }

            // Only closed quads from aKui are added. Called triplets and open quads leave iCNT
            // short of 4.
            for (i = 0; i <= aKLength - 1; i++)
            {
                if (aKui[i].TYPE == TYPENUM.aKan) { iCNT++; }
            }

            // Example: three concealed triplets, one aKan and a pair of apCODE give iCNT 4 with
            // Flag true, which scores DoubleYakumanHan. If apCODE instead completes a triplet,
            // there is no apCODE pair, so Flag stays false and the result is 0.
            if (iCNT == 4)
            {
                if (Flag)
                {
                    return DoubleYakumanHan;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses yTCount over both the parsed groups and the called groups to count tiles of the
        /// four listed codes. A sequence adds 1 per code it covers, a pair adds 2, and a triplet or
        /// quad adds 3.
        /// </summary>
        private static int Is_y2_大四喜(int pID, int apCODE)
        {
            if (aTYPE[0] == TYPENUM.pNULL) return 0;
            int[] SearchCode = { 49, 50, 51, 52 };

            int iCNT = yTCount(ref SearchCode, true);
            // 12 needs all four codes as triplets or quads (4 × 3). Three triplets plus a pair of
            // the fourth code give 11, which scores nothing here.
            if (iCNT == 12) return DoubleYakumanHan;
            return 0;
        }

        /// <summary>
        /// Grants double yakuman on three tests only: the hand is closed, parsed groups are
        /// present, and Get_MatiCount returns exactly nine.
        /// </summary>
        private static int Is_y2_九蓮宝燈九面待ち(int pID, int apCODE)
        {

            if (!Menzen[pID]) return 0;
            if (aTYPE[0] == TYPENUM.pNULL) return 0;

            if (Get_MatiCount(pID) != 9) return 0;

            return DoubleYakumanHan;
        }

        /// <summary>
        /// Thirteen-orphans hand with a thirteen-way wait. The aTYPE[0] == TYPENUM.pNULL gate is the
        /// reverse of the one in the other checks.
        /// </summary>
        private static int Is_y2_国士無双十三面待ち(int pID, int apCODE)
        {
            if (!Menzen[pID]) return 0;
            if (aTYPE[0] != TYPENUM.pNULL) return 0;

            int[] SearchCode = {1, 9, 17, 25, 33, 41, 49, 50, 51, 52, 53, 54, 55};
            // pTYPE pNULL lets any group type match, and IncludeKui false limits the search to the
            // concealed tiles. All thirteen codes must appear in the sorted aTeHai, in ascending
            // order as aTExist requires.
            if (!aTExist(ref SearchCode, TYPENUM.pNULL, 0, false)) return 0;

            for (int i = 0; i <= aTLength - 1; i++)
            {
                // Only a pair of the winning tile means all thirteen kinds were waited on.
                if (aTeHai[i] == apCODE && aTeHai[i + 1] == apCODE)
                {
                    // Returns the literal 13, not DoubleYakumanHan as the sibling checks do.
                    return 13;
                }
            }

            return 0;
        }

        private static int Is_y2_四槓子(int pID, int apCODE)
        {
            if (aTYPE[0] == TYPENUM.pNULL) return 0;

            int iCNT = 0;
            // Any group among the first aKLength slots that is neither aKan nor mKan rejects the
            // hand at once.
            for (iCNT = 0; iCNT <= aKLength - 1; iCNT++)
            {
                if (aKui[iCNT].TYPE != TYPENUM.aKan && aKui[iCNT].TYPE != TYPENUM.mKan) return 0;
            }

            // After the loop iCNT equals aKLength, so this test passes only when every slot of
            // aKui is filled. Example: if aKui had four slots, three quads would stop at iCNT 3
            // and return 0.
            if (iCNT != aKui.Length) return 0;

            return DoubleYakumanHan;

        }

        /// <summary>
        /// Returns the number of leading entries in Mati_Agari[pID] before the first pNULL. A list
        /// with no pNULL returns its full length.
        /// </summary>
        private static int Get_MatiCount(int pID)
        {
            int index = 0;
            for (index = 0; index <= Mati_Agari[pID].Length - 1; index++)
            {
                if (Mati_Agari[pID][index] == pNULL) break;
            }
            return index;
        }

        /// <summary>
        /// Computes fu for the winning hand. Yaku shortcuts in pResult[AFC] are checked first. Then
        /// fixed amounts are added for the called groups, the base, the concealed groups in
        /// aTeHai/aTYPE and the wait, and the sum is rounded up to a multiple of 10.
        /// </summary>
        private static int Compute_Hu(int pID, int apCODE)
        {
            int i;
            var Flag_ツモ = false;
            var Flag_平和 = false;

            if (pResult[AFC].Yaku != null)
            {
                for (i = 0; i <= pResult[AFC].Yaku.Length - 1; i++)
                {
                    // Seven pairs returns 25 at once, before any group is examined.
                    if (pResult[AFC].Yaku[i].YakuName == AI.yN.h1_七対子) return 25;
                    if (pResult[AFC].Yaku[i].YakuName == AI.yN.h1_ツモ) Flag_ツモ = true;
                    if (pResult[AFC].Yaku[i].YakuName == AI.yN.h1_平和) Flag_平和 = true;
                }
                // An all-sequences hand won by self-draw scores a fixed 20.
                if (Flag_ツモ && Flag_平和) return 20;
            }

            // The part totals are shared fields, reset on every call. After the call returns, they
            // hold this hand's breakdown.
            aKanHu = 0; mKanhu = 0; KoutuHu = 0; ToituHu = 0; MatiHu = 0; TumoHu = 0;

            // Called groups are scanned until the first pNULL code. Higher codes score closed quad
            // 32 (else 16), open quad 16 (else 8) and called triplet 4 (else 2).
            for (i = 0; i <= aKui.Length - 1; i++)
            {
                var key = aKui[i].pCODE;
                if (key == pNULL) break;
                switch (aKui[i].TYPE)
                {
                    case TYPENUM.aKan:
                        if (key >= 48)
                        {
                            aKanHu += 32;
                        }
                        else if ((key & 15) == 1 || (key & 15) == 9)
                        {
                            aKanHu += 32;
                        }
                        else
                        {
                            aKanHu += 16;
                        }

                        break;

                    case TYPENUM.mKan:
                        if (key >= 48)
                        {
                            mKanhu += 16;
                        }
                        else if ((key & 15) == 1 || (key & 15) == 9)
                        {
                            mKanhu += 16;
                        }
                        else
                        {
                            mKanhu += 8;
                        }

                        break;

                    case TYPENUM.Koutu:
                        if (key >= 48)
                        {
                            KoutuHu += 4;
                        }
                        else if ((key & 15) == 1 || (key & 15) == 9)
                        {
                            KoutuHu += 4;
                        }
                        else
                        {
                            KoutuHu += 2;
                        }

                        break;

                    case TYPENUM.Toitu:
                        // A pair earns 2 for each Is_HonPai hit, so 0 to 6.
                        ToituHu += Is_HonPai(key, pID) * 2;
                        break;
                }
            }

            // Base is 30 only for a concealed hand of a pID other than cPLAYER. cPLAYER, or any
            // open hand, starts at 20.
            int Base; if (pID == cPLAYER) { Base = 20; } else { Base = 30; }
            if (!Menzen[pID]) { Base = 20; }

            if (pID == cPLAYER)
            {
                TumoHu = 2;
            }

            // aTeHai holds one entry per tile, with its group kind in aTYPE. A group is scored
            // only on its first tile, detected by a change of code or kind from the previous
            // entry, so the three tiles of a triplet add fu once.
            int oldkey = 0, oldTK = 0;
            for (i = 0; i <= aTeHai.Length - 1; i++)
            {
                var key = aTeHai[i];
                var TK = (int)aTYPE[i] & 240;

                if (key != oldkey || TK != oldTK)
                {
                    if (TK == (int)TYPENUM.Toitu)
                    {
                        ToituHu += Is_HonPai(key, pID) * 2;
                    }
                    else if (TK == (int)TYPENUM.Koutu)
                    {
                        // A concealed triplet scores 8 for the higher codes and 4 otherwise, twice
                        // the called-triplet amounts.
                        int tKoutuHu = 0;
                        if (key >= 48)
                        {
                            tKoutuHu += 8;
                        }
                        else if ((key & 15) == 1 || (key & 15) == 9)
                        {
                            tKoutuHu += 8;
                        }
                        else
                        {
                            tKoutuHu += 4;
                        }

                        // Halved when a pID other than cPLAYER wins on this very code, which
                        // scores it like a called triplet; for example, 8 becomes 4.
                        if (pID != cPLAYER && apCODE == key)
                        {
                            tKoutuHu /= 2;
                        }

                        KoutuHu += tKoutuHu;
                    }
                }

                oldkey = key; oldTK = TK;

            }

            if (pID == cPLAYER) { TumoHu = 2; }
            // A two-sided wait and a double-pair wait, where the winning tile makes a triplet, add
            // nothing. Every other wait shape adds 2.
            int[] MatiCode = { apCODE };
            // With Koutu as pTYPE, yTExist matches triplets and quads among the parsed groups
            // only, since IncludeKui is false.
            if (Is_RyanmenMati(pID, apCODE) || yTExist(ref MatiCode, TYPENUM.Koutu, 0, false)) { MatiHu = 0; } else { MatiHu = 2; }

            // Rounds up to the next multiple of 10. Example: base 20 + TumoHu 2 + a 4-fu triplet +
            // MatiHu 2 = 28, which becomes 30. Base 30 + an 8-fu triplet + MatiHu 2 = 40, which
            // stays 40.
            i = (int)(Math.Ceiling((Base + aKanHu + mKanhu + KoutuHu + ToituHu + TumoHu + MatiHu) / 10.0d) * 10.0d);
            // An open hand never scores below 30.
            if (!Menzen[pID] && i < 30) { i = 30; }
            return i;
        }

        public static int yNToInt(AI.yN yType)
        {
            return (int)yType;
        }

        /// <summary>
        /// Counts how many of three tests pCODE meets: code 53 or above, equal to BaKaze, equal to
        /// JiKaze[pID]. Example: a code below 53 that matches both BaKaze and JiKaze[pID] returns
        /// 2, which is 4 fu as a pair in Compute_Hu.
        /// </summary>
        public static int Is_HonPai(int pCODE, int pID)
        {
            int iRet = 0;

            if (pCODE >= 53) iRet += 1;
            if (pCODE == BaKaze) iRet += 1;
            if (pCODE == JiKaze[pID]) iRet += 1;
            return iRet;
        }

        /// <summary>
        /// Returns the first index at or after StartIDX that holds pCODE, or -1. The first pNULL
        /// ends the search, and a StartIDX past the end returns -1 without scanning.
        /// </summary>
        private static int aTIndexOf(int pCODE, int StartIDX)
        {
            if (StartIDX >= aTeHai.Length) return -1;

            for (int i = StartIDX; i <= aTeHai.Length - 1; i++)
            {
                if (aTeHai[i] == pNULL) return -1;
                if (aTeHai[i] == pCODE)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Tells whether every code in pCODES appears as a group in yTehai from StartIDX on, and
        /// also in aKui when IncludeKui is set. A pTYPE of Shuntu matches only sequences; any other
        /// pTYPE matches triplets and quads alike.
        /// </summary>
        private static Boolean yTExist(ref int[] pCODES, AI.TYPENUM pTYPE, int StartIDX, Boolean IncludeKui)
        {
            int i, ii;
            bool Flag = false;
            AI.TYPENUM pTTYPE;
            for (i = 0; i <= pCODES.Length - 1; i++)
            {
                Flag = false;
                for (ii = StartIDX; ii <= yTLength - 1; ii++)
                {
                    // Only the high nibble, the group kind, is compared. The low bits are dropped.
                    pTTYPE = (AI.TYPENUM)((int)yTehai[ii].TYPE & 240);
                    if (pTYPE == TYPENUM.Shuntu)
                    {
                        if (pTTYPE != pTYPE) continue;
                    }
                    else
                    {
                        switch (pTTYPE)
                        {
                            case TYPENUM.Koutu:
                            case TYPENUM.mKan:
                            case TYPENUM.aKan:
                                break; //OK

                            default:
                                continue;
                        }
                    }


                    // The match compares the group's pCODE with the code, so only a sequence that
                    // starts at the code matches, not one that merely contains it.
                    if (pCODES[i] == yTehai[ii].pCODE)
                    {
                        Flag = true;
                        break;
                    }
                }

                // The called groups are searched only when the parsed hand lacks the code. A code
                // found in neither ends the search with false.
                if (!Flag)
                {
                    if (IncludeKui)
                    {
                        Flag = false;
                        for (ii = 0; ii <= aKLength - 1; ii++)
                        {
                            pTTYPE = aKui[ii].TYPE;
                            if (pTYPE == TYPENUM.Shuntu)
                            {
                                if (pTTYPE != pTYPE) continue;
                            }
                            else
                            {
                                switch (pTTYPE)
                                {
                                    case TYPENUM.Koutu:
                                    case TYPENUM.mKan:
                                    case TYPENUM.aKan:
                                        break; //OK

                                    default:
                                        continue;
                                }
                            }

                            if (pCODES[i] == aKui[ii].pCODE)
                            {
                                Flag = true;
                                break;
                            }
                        }
                    }
                    if (!Flag) return false;
                }
            }
            // Every code was found. An empty pCODES returns false.
            return Flag;
        }

        /// <summary>
        /// Counts tiles of the listed codes over every slot of yTehai and, with IncludeKui, over
        /// the first aKLength called groups. A code listed twice in pCODES is counted twice.
        /// </summary>
        private static int yTCount(ref int[] pCODES, Boolean IncludeKui)
        {
            int i, ii;
            int Ret = 0;
            for (i = 0; i <= pCODES.Length - 1; i++)
            {
                for (ii = 0; ii <= yTehai.Length - 1; ii++)
                {
                    var key = yTehai[ii].pCODE;
                    var TK = (int)yTehai[ii].TYPE & 240;
                    // A sequence group's pCODE is its lowest tile.
                    if (TK == (int)TYPENUM.Shuntu)
                    {
                        if (pCODES[i] == key) Ret += 1;
                        if (pCODES[i] == key + 1) Ret += 1;
                        if (pCODES[i] == key + 2) Ret += 1;
                    }
                    else if (pCODES[i] == key)
                    {
                        // A pair adds 2. Triplets and quads both add 3, so a quad counts the same
                        // as a triplet.
                        if (TK == (int)TYPENUM.Toitu)
                        {
                            Ret += 2;
                        }
                        else
                        {
                            Ret += 3;
                        }
                    }
                }
            }
            if (IncludeKui)
            {
                for (i = 0; i <= pCODES.Length - 1; i++)
                {
                    for (ii = 0; ii <= aKLength - 1; ii++)
                    {
                        var key = aKui[ii].pCODE;
                        // A called sequence adds 1 for each code it covers. Any other called group
                        // adds 3, quads included.
                        if (aKui[ii].TYPE == TYPENUM.Shuntu)
                        {
                            if (pCODES[i] == key) Ret += 1;
                            if (pCODES[i] == key + 1) Ret += 1;
                            if (pCODES[i] == key + 2) Ret += 1;
                        }
                        else if (pCODES[i] == key)
                        {
                            Ret += 3;
                        }
                    }
                }
            }

            return Ret;
        }

        /// <summary>
        /// Requires aTeHai to be sorted ascending and pCODES to be ascending too. Each code is
        /// searched from just past the previous match. Once the hand passes the code, only the
        /// called groups can hold it, and those are searched only with IncludeKui.
        /// </summary>
        private static Boolean aTExist(ref int[] pCODES, AI.TYPENUM pTYPE, int StartIDX, Boolean IncludeKui)
        {
            int i, ii;
            // Example: hand 1,1,9,17,… with codes {1,9,17}. 1 is found at index 0, 9 is searched
            // from index 1 and found at 2, and 17 is searched from 3.
            for (i = 0; i <= pCODES.Length - 1; i++)
            {
                for (ii = StartIDX; ii <= aTeHai.Length - 1; ii++)
                {
                    // The first pNULL ends the concealed part. ii then points at that pNULL, so
                    // the code does not match and the called groups are tried.
                    if (aTeHai[ii] == pNULL) break;

                    AI.TYPENUM pTTYPE = (AI.TYPENUM)((int)aTYPE[ii] & 240);

                    // A pTYPE of pNULL skips the kind filter, so any group kind matches.
                    if (pTYPE != TYPENUM.pNULL)
                    {
                        if (pTYPE == TYPENUM.Shuntu)
                        {
                            if (pTTYPE != pTYPE) continue;
                        }
                        else
                        {
                            switch (pTTYPE)
                            {
                                case TYPENUM.Koutu:
                                case TYPENUM.mKan:
                                case TYPENUM.aKan:
                                    break; //OK

                                default:
                                    continue;
                            }
                        }
                    }

                    // Sorted order means a larger tile shows the code is absent from the hand
                    // part, so only the called groups can still hold it.
                    if (aTeHai[ii] > pCODES[i])
                    {
                        break;
                    }
                    else if (aTeHai[ii] == pCODES[i])
                    {
                        break;
                    }
                }

                // The next code resumes just past this stop, which is why pCODES must be
                // ascending.
                StartIDX = ii + 1;

                // This fails only when the scan ran past the last slot without meeting pNULL or a
                // larger tile. A stop at pNULL falls through to the called-group search.
                if (ii == aTeHai.Length) return false;

                if (aTeHai[ii] != pCODES[i])
                {
                    if (!IncludeKui) return false;
                    // The next code is searched from the tile that stopped this scan.
                    StartIDX = ii;

                    for (ii = 0; ii <= Kui.Length - 1; ii++)
                    {
                        // The called groups end at the first empty slot, and reaching it fails the
                        // code.
                        if (aKui[ii].pCODE == pNULL) return false;

                        {
                            AI.TYPENUM pTTYPE = (AI.TYPENUM)((int)aKui[ii].TYPE & 240);

                            if (pTYPE != TYPENUM.pNULL)
                            {
                                if (pTYPE == TYPENUM.Shuntu)
                                {
                                    if (pTTYPE != pTYPE) continue;
                                }
                                else
                                {
                                    switch (pTTYPE)
                                    {
                                        case TYPENUM.Koutu:
                                        case TYPENUM.mKan:
                                        case TYPENUM.aKan:
                                            break; //OK

                                        default:
                                            continue;
                                    }
                                }
                            }
                        }

                        if (aKui[ii].pCODE == pCODES[i])
                        {
                            break;
                        }
                    }
                    // A scan through all of Kui without a match fails as well.
                    if (ii == aKui.Length) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Tile count over the sorted hand. Only the first tile of each group of a code is weighed,
        /// by its group kind, so a triplet counts 3 once and two equal sequences count 1 each.
        /// </summary>
        private static int aTCount(ref int[] pCODES, Boolean IncludeKui)
        {
            int i, ii;
            int Ret = 0, StartIDX = 0;
            for (i = 0; i <= pCODES.Length - 1; i++)
            {
                int yComp = pNULL;
                for (ii = StartIDX; ii <= aTeHai.Length - 1; ii++)
                {
                    if (aTeHai[ii] == pNULL) break;
                    {
                        var key = aTeHai[ii];
                        // yComp starts at pNULL, and the scan breaks before a pNULL at index 0. So
                        // at index 0 the first test is true, and aTYPE[ii - 1] is never read
                        // there.
                        if (key != yComp || aTYPE[ii] != aTYPE[ii - 1])
                        {
                            yComp = key;
                            // Passing the code ends the scan. StartIDX keeps this stop as the next
                            // code's start, so codes must be ascending.
                            if (key > pCODES[i])
                            {
                                break;
                            }
                            else if (key == pCODES[i])
                            {
                                // Every tile of a sequence has its own entry in aTeHai, so a
                                // sequence adds 1 for the code itself. A pair adds 2 and any other
                                // kind adds 3; for example, a triplet of the code adds 3 on its
                                // first tile only.
                                if (((int)aTYPE[ii] & 240) == (int)TYPENUM.Shuntu)
                                {
                                    Ret += 1;
                                }
                                else if (((int)aTYPE[ii] & 240) == (int)TYPENUM.Toitu)
                                {
                                    Ret += 2;
                                }
                                else
                                {
                                    Ret += 3;
                                }
                            }
                        }
                    }
                }
                StartIDX = ii;
            }

            if (IncludeKui)
            {
                for (i = 0; i <= pCODES.Length - 1; i++)
                {
                    for (ii = 0; ii <= Kui.Length - 1; ii++)
                    {
                        if (aKui[ii].pCODE == pNULL) break;
                        {
                            // Called groups hold one pCODE each, so a sequence checks the code and
                            // the two codes after it. Any other called group adds 3.
                            if (aKui[ii].TYPE == TYPENUM.Shuntu)
                            {
                                if (pCODES[i] == aKui[ii].pCODE) Ret += 1;
                                if (pCODES[i] == aKui[ii].pCODE + 1) Ret += 1;
                                if (pCODES[i] == aKui[ii].pCODE + 2) Ret += 1;
                            }
                            else if (pCODES[i] == aKui[ii].pCODE)
                            {
                                Ret += 3;
                            }
                        }
                    }
                }
            }

            return Ret;
        }

    }
}
