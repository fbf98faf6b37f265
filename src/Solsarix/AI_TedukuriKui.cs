/*
 * Scores discard candidates and builds the lists of tiles a player may claim for ron, pon, chi or
 * open kan. Most discard rules take a fresh level from rPRIO, walk the 14-slot hand in AsTehai
 * alongside the shape words in w_面子_L and w_面子_R, write that level into AsKouho for matching slots
 * and bump kCOUNT once per match. Tile codes keep the rank in the low four bits and the suit in
 * bits 4-7, and codes of 48 and above are handled as honours. AI_SetWaitHaiList reruns the hand
 * analysis and fills RonList. Only when yLOCK[21][15] is zero does it also fill PonList, ChiList
 * and mKanList, each with a parallel reason array.
 */
using System;

namespace Mahjong.Solsarix {
    public partial class AI {
        /// <summary>
        /// Marks number tiles of rank 3 to 7 anywhere in the hand, with no test of their shape
        /// words.
        /// </summary>
        private static int 孤立中張(int pID) {
            int PRIORITY, j;

            // The level is taken before the scan, so rPRIO advances even when no slot matches.
            PRIORITY = ++rPRIO;

            for (j = 0; j <= 13; j++) {
                int pCODE = AI.AsTehai[j];

                // The hand is packed from slot 0, and the first pNULL ends the scan.
                if (pCODE == AI.pNULL) {
                    break;
                }

                // Codes below 48 with rank 3 to 7 qualify; for example 37 has rank 5 and passes,
                // while 41 has rank 9 and fails. Slots holding 255 are skipped here, and only
                // slots still at 0 receive the level.
                if ((AI.AsKouho[j] != 255) && (pCODE < 48) && ((pCODE & 15) > 2 & (pCODE & 15) < 8)) {
                    if (AI.AsKouho[j] == 0) {
                        AI.AsKouho[j] = PRIORITY;
                    }
                    // kCOUNT grows for every qualifying tile, even when its slot already held an
                    // earlier level.
                    kCOUNT++;
                }
            }
            return 0;
        }

        /// <summary>
        /// Pairs a tile that has only a left-split shape with a tile three or six slots away that
        /// has only a right-split shape and whose code is exactly 3 or 6 apart.
        /// </summary>
        private static int 四連七連(int pID) {
            int PRIORITY, i;

            PRIORITY = ++rPRIO;

            for (i = 0; i <= 13; i++) {
                int pCODE = AI.AsTehai[i];

                if (pCODE == AI.pNULL) {
                    break;
                }

                if ((AI.w_面子_L[i] != 0) && (AI.w_面子_R[i] == 0)) {
                    // i < 10 keeps i + 3 within slot 13. For example, with slot 2 holding code 19,
                    // slot 5 must hold 22 and carry only a right-split shape.
                    if ((i < 10) && (AI.w_面子_L[i + 3] == 0) && (AI.w_面子_R[i + 3] != 0)
                        && (AI.AsTehai[i + 3] == pCODE + 3)) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }
                        kCOUNT++;
                    }

                    // i < 7 keeps i + 6 within slot 13; the code must be exactly pCODE + 6.
                    if ((i < 7) && (AI.w_面子_L[i + 6] == 0) && (AI.w_面子_R[i + 6] != 0)
                        && (AI.AsTehai[i + 6] == pCODE + 6)) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }
                        kCOUNT++;
                    }

                } else if ((AI.w_面子_L[i] == 0) && (AI.w_面子_R[i] != 0)) {
                    // This is the mirror case for a right-only tile: it looks back three or six
                    // slots for a left-only tile whose code is lower by the same amount. The i > 3
                    // and i > 6 guards keep the backward index at 1 or higher.
                    if ((i > 3) && (AI.w_面子_L[i - 3] != 0) && (AI.w_面子_R[i - 3] == 0) &&
                        (AI.AsTehai[i - 3] == pCODE - 3)) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }
                        kCOUNT++;
                    }

                    if ((i > 6) && (AI.w_面子_L[i - 6] != 0) && (AI.w_面子_R[i - 6] == 0) &&
                        (AI.AsTehai[i - 6] == pCODE - 6)) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }
                        kCOUNT++;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Marks a tile whose left-split shape is 辺張 when a neighbouring slot is an 暗刻 of the same
        /// left-split group.
        /// </summary>
        private static int 暗刻付属辺張(int pID) {
            int PRIORITY, i;

            PRIORITY = ++rPRIO;

            for (i = 0; i <= 13; i++) {
                int pCODE = AI.AsTehai[i];

                // The scan stops at the first code above 48; code 48 itself is still examined.
                if (pCODE > 48) {
                    break;
                }

                // Only the low byte of the shape word is compared with the type here.
                if ((AI.w_面子_L[i] & 255) == (int)MENTUTYPE.辺張)
                {
                    // Bits 4-7 (mask 240) of the neighbour give its category, and bits 8-11 (mask
                    // 3840) give the group id. Both tiles must share that group id, and the left
                    // neighbour is tried first.
                    if ((i != 0) && ((AI.w_面子_L[i - 1] & 240) == (int)MENTUTYPE.暗刻) &&
                       ((AI.w_面子_L[i - 1] & 3840) == (AI.w_面子_L[i] & 3840))) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }
                        kCOUNT++;
                    } else if (((AI.w_面子_L[i + 1] & 240) == (int)MENTUTYPE.暗刻) && ((AI.w_面子_L[i + 1] & 3840) == (AI.w_面子_L[i] & 3840))) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }
                        kCOUNT++;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same neighbour test as 暗刻付属辺張, applied to tiles whose left-split type is 嵌張.
        /// </summary>
        private static int 暗刻付属嵌張(int pID) {
            int PRIORITY, i;

            PRIORITY = ++rPRIO;

            for (i = 0; i <= 13; i++) {
                int pCODE = AI.AsTehai[i];

                if (pCODE > 48) {
                    break;
                }

                if ((AI.w_面子_L[i] & 255) == (int)MENTUTYPE.嵌張) {
                    if ((i != 0) && ((AI.w_面子_L[i - 1] & 240) == (int)MENTUTYPE.暗刻)
                        && ((AI.w_面子_L[i - 1] & 3840) == (AI.w_面子_L[i] & 3840))) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }
                        kCOUNT++;
                    } else if (((AI.w_面子_L[i + 1] & 240) == (int)MENTUTYPE.暗刻) && ((AI.w_面子_L[i + 1] & 3840) == (AI.w_面子_L[i] & 3840))) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }
                        kCOUNT++;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Marks every terminal pair listed in Atama.一九 by its hand index.
        /// </summary>
        private static int 一九対子落し_頭残(int pID) {
            int PRIORITY, j;

            PRIORITY = ++rPRIO;

            // The rule needs at least two pairs in total across 字牌, 一九 and 中張. For example, one 一九
            // pair plus one 字牌 pair gives 2, so the 一九 pair is marked; a lone 一九 pair gives 1, and
            // nothing is marked.
            if (Atama.字牌.Length + Atama.一九.Length + Atama.中張.Length < 2) {
                return 0;
            }

            for (j = 0; j <= Atama.一九.Length - 1; j++) {
                if (AI.AsKouho[Atama.一九[j].pIDX] == 255) {
                    AI.AsKouho[Atama.一九[j].pIDX] = PRIORITY;
                }
                kCOUNT++;
            }

            return 0;
        }

        /// <summary>
        /// Uses the same two-pair guard as 一九対子落し_頭残, but marks the pairs listed in Atama.字牌.
        /// </summary>
        private static int 字牌対子落し_頭残(int pID) {
            int PRIORITY, i;

            PRIORITY = ++rPRIO;

            if (Atama.字牌.Length + Atama.一九.Length + Atama.中張.Length < 2) {
                return 0;
            }

            for (i = 0; i <= Atama.字牌.Length - 1; i++) {
                if (AI.AsKouho[Atama.字牌[i].pIDX] == 255) {
                    AI.AsKouho[Atama.字牌[i].pIDX] = PRIORITY;
                }
                kCOUNT++;

            }

            return 0;
        }

        /// <summary>
        /// Marks tiles held as a single copy whose left or right split classifies them as 辺張.
        /// </summary>
        private static int 辺張落し(int pID) {
            int PRIORITY, i;

            PRIORITY = ++rPRIO;

            for (i = 0; i <= 13; i++) {
                int pCODE = AI.AsTehai[i];

                if (pCODE > 48) {
                    break;
                }
                // A tile counts as a single copy when neither neighbouring slot holds the same
                // code. Slot 0 has no left neighbour, so only its right neighbour is compared.
                if (AI.AsTehai[i + 1] != pCODE && (i == 0 || AI.AsTehai[i - 1] != pCODE)) {

                    // Either split is enough here. This rule and 嵌張落し compare the 240 category
                    // bits, not the low byte.
                    if ((AI.w_面子_L[i] & 240) == (int)MENTUTYPE.辺張 || (AI.w_面子_R[i] & 240) == (int)MENTUTYPE.辺張) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }
                        kCOUNT++;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same single-copy test as 辺張落し, with 嵌張 in place of 辺張.
        /// </summary>
        private static int 嵌張落し(int pID) {
            int PRIORITY, i;

            PRIORITY = ++rPRIO;
            for (i = 0; i <= 13; i++) {
                int pCODE = AI.AsTehai[i];

                if (pCODE > 48) {
                    break;
                }

                if (AI.AsTehai[i + 1] != pCODE && (i == 0 || AI.AsTehai[i - 1] != pCODE)) {
                    // A single tile is marked when both splits flag it as part of a closed wait.
                    if ((AI.w_面子_L[i] & 240) == (int)MENTUTYPE.嵌張 && (AI.w_面子_R[i] & 240) == (int)MENTUTYPE.嵌張) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }
                        kCOUNT++;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same neighbour-triplet test as 暗刻付属辺張, applied to tiles whose left-split type
        /// is 両面.
        /// </summary>
        private static int 暗刻付属両面(int pID) {
            int PRIORITY, i;

            PRIORITY = ++rPRIO;
            for (i = 0; i <= 13; i++) {
                int pCODE = AI.AsTehai[i];

                if (pCODE > 48) {
                    break;
                }

                if ((AI.w_面子_L[i] & 255) == (int)MENTUTYPE.両面) {
                    if ((i != 0) && ((AI.w_面子_L[i - 1] & 240) == (int)MENTUTYPE.暗刻) &&
                       ((AI.w_面子_L[i - 1] & 3840) == (AI.w_面子_L[i] & 3840))) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }
                        kCOUNT++;
                    } else if (((AI.w_面子_L[i + 1] & 240) == (int)MENTUTYPE.暗刻) && ((AI.w_面子_L[i + 1] & 3840) == (AI.w_面子_L[i] & 3840))) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }
                        kCOUNT++;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same two-pair guard, and marks the pairs listed in Atama.中張.
        /// </summary>
        private static int 中張対子落し_頭残(int pID) {
            int PRIORITY, i;

            PRIORITY = ++rPRIO;

            if (Atama.字牌.Length + Atama.一九.Length + Atama.中張.Length < 2) {
                return 0;
            }

            for (i = 0; i <= Atama.中張.Length - 1; i++) {
                if (AI.AsKouho[Atama.中張[i].pIDX] == 255) {
                    AI.AsKouho[Atama.中張[i].pIDX] = PRIORITY;
                }
                kCOUNT++;
            }
            return 0;
        }

        /// <summary>
        /// The guard counts 字牌, 一九 and 中張 pairs, while the loop marks the entries of Atama.飜牌.
        /// </summary>
        private static int 飜牌対子落し_頭残(int pID) {
            int PRIORITY, i;

            PRIORITY = ++rPRIO;

            if (Atama.字牌.Length + Atama.一九.Length + Atama.中張.Length < 2) {
                return 0;
            }

            for (i = 0; i <= Atama.飜牌.Length - 1; i++) {
                if (AI.AsKouho[Atama.飜牌[i].pIDX] == 255) {
                    AI.AsKouho[Atama.飜牌[i].pIDX] = PRIORITY;
                }
                kCOUNT++;
            }
            return 0;
        }

        /// <summary>
        /// Marks single-copy tiles whose left or right split gives type 両面. It also marks
        /// single-copy tiles of rank 1 or 9 whose left-split low byte is 36.
        /// </summary>
        private static int 両面落し(int pID) {
            int PRIORITY, j;

            PRIORITY = ++rPRIO;

            for (j = 0; j <= 13; j++) {
                int pCODE = AI.AsTehai[j];

                if (pCODE > 48) {
                    break;
                }

                if (AI.AsTehai[j + 1] != pCODE && (j == 0 || AI.AsTehai[j - 1] != pCODE)) {
                    if ((AI.w_面子_L[j] & 255) == (int)MENTUTYPE.両面 || (AI.w_面子_R[j] & 255) == (int)MENTUTYPE.両面) {
                        if (AI.AsKouho[j] == 255) {
                            AI.AsKouho[j] = PRIORITY;
                        }
                        kCOUNT++;
                    }

                    // This second test runs independently of the first, so one tile can add 2 to
                    // kCOUNT.
                    if ((AI.w_面子_L[j] & 255) == 36) {
                        if ((pCODE & 15) == 9 || (pCODE & 15) == 1) {
                            if (AI.AsKouho[j] == 255) {
                                AI.AsKouho[j] = PRIORITY;
                            }
                            kCOUNT++;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Walks the hand from the left with the left-split shapes, then from the right with the
        /// right-split shapes, looking for 順子 slots.
        /// </summary>
        private static int 順子付属嵌張(int pID) {
            int PRIORITY, i, group;
            int j, pCODE, shape;

            PRIORITY = ++rPRIO;

            // The forward pass stops at slot 10 and at the first code above 48.
            for (i = 0; i <= 10; i++) {
                pCODE = AI.AsTehai[i];
                if (pCODE > 48) {
                    break;
                }
                shape = AI.w_面子_L[i];
                if ((shape & 255) == (int)MENTUTYPE.順子) {
                    group = shape & 3840;
                    // The matching 嵌張 entry of the same group is marked, so a rule can
                    // mark a slot other than i.
                    j = Array.IndexOf<int>(AI.w_面子_L, group + (int)MENTUTYPE.嵌張);
                    // Array.IndexOf returns the first slot anywhere whose whole shape word equals
                    // group plus 嵌張, or -1. Whether slot j is written depends on slot i still
                    // being 255, not on slot j.
                    if (j != -1) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[j] = PRIORITY;
                        }
                        kCOUNT++;
                    }
                }
            }

            // The backward pass skips honour slots with continue instead of stopping, because
            // honours come after number tiles in the hand.
            for (i = 13; i >= 3; i--) {
                pCODE = AI.AsTehai[i];
                if (pCODE > 48) {
                    continue;
                }
                shape = AI.w_面子_R[i];
                if ((shape & 255) == (int)MENTUTYPE.順子) {
                    group = shape & 3840;
                    j = Array.IndexOf<int>(AI.w_面子_R, group + (int)MENTUTYPE.嵌張);

                    if (j != -1) {
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[j] = PRIORITY;
                        }
                        kCOUNT++;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Looks at four consecutive slots of one left-split group whose low bytes form one of
        /// three patterns built from 32, 33, 34 and 96. It marks the slot that holds 96.
        /// </summary>
        private static int 順子付属対子(int pID) {
            int PRIORITY, i;
            PRIORITY = ++rPRIO;

            for (i = 0; i <= 10; i++) {
                int pCODE = AI.AsTehai[i];

                if (pCODE > 48) {
                    break;
                }
                // The group id (mask 3840) of slot i must equal that of slots i+1, i+2 and i+3; i
                // stops at 10 so that i+3 stays within 13.
                if (((AI.w_面子_L[i] & 3840) == (AI.w_面子_L[i + 1] & 3840)) && ((AI.w_面子_L[i] & 3840) == (AI.w_面子_L[i + 2] & 3840))
                    && ((AI.w_面子_L[i] & 3840) == (AI.w_面子_L[i + 3] & 3840))) {
                    // Pattern 32, 33, 34, 96 marks slot i+3. The next branch, 32, 33, 96, 34,
                    // marks slot i+2.
                    if (((AI.w_面子_L[i] & 255) == 32) && ((AI.w_面子_L[i + 1] & 255) == 33) &&
                       ((AI.w_面子_L[i + 2] & 255) == 34) && ((AI.w_面子_L[i + 3] & 255) == 96)) {
                        if (AI.AsKouho[i + 3] == 255) {
                            AI.AsKouho[i + 3] = PRIORITY;
                        }
                        kCOUNT++;
                    } else if (((AI.w_面子_L[i] & 255) == 32) && ((AI.w_面子_L[i + 1] & 255) == 33) &&
                              ((AI.w_面子_L[i + 2] & 255) == 96) && ((AI.w_面子_L[i + 3] & 255) == 34)) {
                        if (AI.AsKouho[i + 2] == 255) {
                            AI.AsKouho[i + 2] = PRIORITY;
                        }

                        kCOUNT++;
                    } else if (((AI.w_面子_L[i] & 255) == 96) && ((AI.w_面子_L[i + 1] & 255) == 32) &&
                              ((AI.w_面子_L[i + 2] & 255) == 33) && ((AI.w_面子_L[i + 3] & 255) == 34) &&
                              ((AI.w_面子_L[i] & 3840) == (AI.w_面子_L[i + 3] & 3840)) &&
                              ((AI.w_面子_R[i] & 3840) == (AI.w_面子_L[i + 3] & 3840))) {
                        // This third pattern is 96, 32, 33, 34. It also needs the right-split
                        // group of slot i to equal the left-split group of slot i+3, and it marks
                        // slot i.
                        if (AI.AsKouho[i] == 255) {
                            AI.AsKouho[i] = PRIORITY;
                        }

                        kCOUNT++;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Marks nothing, but still uses up one priority level, so later rules receive the next
        /// number.
        /// </summary>
        private static int 不明(int pID) {
            rPRIO++;
            return 0;
        }

        /// <summary>
        /// Touches no state, not even rPRIO.
        /// </summary>
        private static int 国士無双(int pID) {
            return 0;
        }

        /// <summary>
        /// Rebuilds the per-player wait and claim lists. Reached and FirstTime steer the early exit
        /// and the fRPAI refresh.
        /// </summary>
        public static int AI_SetWaitHaiList(int pID, bool Reached, bool FirstTime) {
            int i, j;
            if (!Reached && Reach[pID].FLAG) {
                return 0; //リーチ後（宣言牌以降）でうまく言ってないので再入して失敗するのを抑止
            }

            // These steps run in a fixed order. They reset the work areas, assess the hand, gather
            // set and pair info, apply the danger and aim locks, and then derive the Mati_* wait
            // lists that every Make_* call below reads.
            Clear_Considerwork();
            Tehai_Assessment(pID);
            Get_MentuAtamaInfo(pID);
            KikenLock(pID);
            NeraiLock(pID);
            Set_Mati(pID);

            if (FirstTime) {
                // The scan looks for a tile code, searching downward from 55, that is not among
                // the player's winning tiles. When the rank bits reach 0, the code jumps into the
                // next suit down; for example 48 becomes 41.
                j = 55;
                for (; j >= 1; j--) {
                    if ((j & 15) == 0) {
                        // If every code is a winning tile, the loop runs out and leaves j at 0.
                        j = j - 16 + 9;
                    }
                    if (Array.IndexOf<int>(Mati_Agari[pID], j) == -1) {
                        break;
                    }
                }

                // i is the first empty slot of the hand, and the probe tile is placed there.
                i = Array.IndexOf<int>(TeHai[pID], pNULL);

                cPINFO[pID].pCODE = j;
                cPINFO[pID].pIDX = i;
                cPINFO[pID].pCOUNT = i + 1;

                TeHai[pID][i] = j;
                // Consider runs with the probe tile in the hand. Its result in fRPAI supplies Hu,
                // MaxHan and MinHan for Make_RonList. Without FirstTime, fRPAI keeps its earlier
                // value.
                fRPAI = Consider(pID);
                TeHai[pID][i] = pNULL;

                // The slot is reset to pNULL before the copy, so AsTehai gets the hand without the
                // probe tile.
                Array.Copy(TeHai[pID], AsTehai, 14);
            }

            // All lists restart empty; each Make_* grows its list one element at a time from
            // these.
            RonList[pID] = new int[0];
            PonList[pID] = new int[0];
            mKanList[pID] = new int[0];
            ChiList[pID] = new AI.CHILISTSTRUCT[0];
            PonReason[pID] = new AI.KUIREASON[0];
            ChiReason[pID] = new AI.KUIREASON[0];
            HonpaiAnko = false;

            // HonpaiAnko is set when any code from 49 to 55 that Is_HonPai accepts has its first
            // copy and the slot two places later holding the same code.
            for (j = 49; j <= 55; j++) {
                if (Is_HonPai(j, pID) != 0) {
                    i = Array.IndexOf<int>(AsTehai, j);

                    if ((i != -1) && (AsTehai[i + 2] == j)) {
                        HonpaiAnko = true;
                    }
                }
            }

            // Ron is always evaluated, even when the claim locks are set.
            Make_RonList(pID);
            // When yLOCK[21][15] is set, no pon, chi or open kan lists are built; only ron is
            // considered.
            if (yLOCK[21][15] == 0) {
                Make_PonList(pID);
                Make_ChiList(pID);
                Make_mKanList(pID);
            }
            return 0;

        }

        /// <summary>
        /// Lists every winning tile that clears both the point and the han threshold. The list is
        /// cleared when any winning tile shows up in the player's discards.
        /// </summary>
        private static int Make_RonList(int pID) {
            int i, j;
            int RonCount = 0;

            bool w_Furi = false;
            for (i = 0; i <= Mati_Agari[pID].Length - 1; i++) {
                j = Mati_Agari[pID][i];
                if (j == pNULL) {
                    break;
                }
                // A winning tile found in the discards stops the scan, and the whole list,
                // including earlier entries, is dropped after the loop.
                if (Array_IndexOf_Hou(pID, j, 0, Size_Hou) != -1) {
                    w_Furi = true;
                    break;
                }
                // Reach and double reach each add one han to the count.
                int w_宣言牌数 = 0;
                if (Reach[pID].FLAG) {
                    w_宣言牌数++;
                }
                if (Reach[pID].DOUBLEREACH) {
                    w_宣言牌数++;
                }
                // None of the inputs to this test involves j, so in one call it gives the same
                // verdict for each wait. For example, with Reach only, MinHan 0 and Ryansi 0, the
                // han test gives 0 + 1 >= 1 and passes.
                if (Compute_Point(pID, fRPAI.Hu, fRPAI.MaxHan + w_宣言牌数).Total + ReachBou + Honba * 300 >= pPar[pID].p_最低必要点
                   && fRPAI.MinHan + w_宣言牌数 >= 1 + Ryansi) {
                    int[] w_RonList;
                    // The array is grown by one element, and the old entries are copied in.
                    w_RonList = new int[RonCount + 1];
                    if (RonCount != 0) {
                        Array.Copy(RonList[pID], w_RonList, RonCount);
                    }
                    RonList[pID] = w_RonList;
                    RonList[pID][RonCount] = j;
                    RonCount++;
                }
            }
            if (w_Furi) {
                RonList[pID] = new int[0];
            }
            return 0;
        }

        /// <summary>
        /// Offers open kan only to a closed hand, and only when no other player has a danger reason
        /// at index 15.
        /// </summary>
        private static int Make_mKanList(int pID) {
            // Once four quads are out, no open kan is offered.
            if (KanCount >= 4) {
                return 0;
            }
            if (!Menzen[pID]) {
                return 0;
            }
            int i = 0;
            // A nonzero danger reason for any opponent breaks the loop early, leaving i below 4,
            // and the method returns.
            for (; i <= 3; i++) {
                if (i != pID) {
                    if (w_危険度[i][15].理由 != 0) {
                        break;
                    }
                }
            }
            if (i != 4) {
                return 0;
            } else {
                i = 0;
                // The melds are walked in order. An empty slot reached before any non-aKan meld
                // ends the method with nothing offered. The first non-aKan meld must pass
                // Is_HonPai; if it does not, nothing is offered.
                for (; i < Size_Kui; i++) {
                    if (Kui[pID][i].pCODE == pNULL) {
                        return 0;
                    } else if (Kui[pID][i].TYPE != TYPENUM.aKan) {
                        if (Is_HonPai(Kui[pID][i].pCODE, pID) == 0) {
                            return 0;
                        } else {
                            break;
                        }
                    }
                }
                int self;
                int j;

                int m = 0;
                // Candidates come from Mati_Kan3, and the first code with rank bits 0 ends the
                // list.
                for (i = 0; i <= Mati_Kan3[pID].Length - 1; i++) {
                    j = Mati_Kan3[pID][i];
                    if ((j & 15) == 0) {
                        break;
                    }
                    // A number tile is skipped when the tile just below its first copy, or just
                    // above its last copy, lies within 2 ranks. For example, 21 is skipped when
                    // the tile before it is 19 or higher. Honour codes skip this check.
                    if (j < 48) {
                        self = Array.IndexOf<int>(AsTehai, j);
                        if (self != 0 && AsTehai[self - 1] >= j - 2) {
                            continue;
                        }
                        self = Array.LastIndexOf<int>(AsTehai, j);
                        if (AsTehai[self + 1] <= j + 2) {
                            continue;
                        }
                    }
                    // The list is grown by one element, and the old entries are copied in.
                    int[] ToKan;
                    ToKan = new int[m + 1];
                    if (m != 0) {
                        Array.Copy(mKanList[pID], ToKan, m);
                    }
                    mKanList[pID] = ToKan;
                    mKanList[pID][m] = j;
                    m++;
                }
                return 0;
            }
        }

        /// <summary>
        /// Builds PonList together with PonReason. Each accepted tile carries the reason that was
        /// in force when it was accepted.
        /// </summary>
        private static int Make_PonList(int pID) {
            int i, j, self;
            int PonCount = 0;
            bool flg;
            KUIREASON Reason = KUIREASON.役確定;
            for (i = 0; i <= Mati_Pon[pID].Length - 1; i++) {
                j = Mati_Pon[pID][i];
                if ((j & 15) == 0) {
                    break;
                }
                // self is the first slot of the tile. The pon is considered only when the hand
                // does not already hold three copies.
                self = Array.IndexOf<int>(AsTehai, j);

                if (AsTehai[self + 2] != j) {
                    flg = true;
                    // When the aim setting is 0 or higher and the tile is a yaku honour, it is
                    // accepted at once only when Count_Zan returns 1. Otherwise evaluation
                    // continues below.
                    if ((int)pPar[pID].p_高目狙い度 >= 0 && Ryansi == 0 && Is_HonPai(j, pID) != 0) {
                        Reason = KUIREASON.役確定;
                        if (Count_Zan(pID, j) == 1) {
                            goto Limit;
                        }
                    }
                    if ((int)pPar[pID].p_高目狙い度 <= 0 && yLOCK[13][15] != 0) {
                        Reason = KUIREASON.混一;
                        // Honours qualify. A number tile qualifies only when it matches the suit
                        // in yLOCK[13][15] and neither its first nor its second copy has a
                        // left-split 順子 shape.
                        if (j >= 48 || ((j & 240) == (yLOCK[13][15] & 240)) && ((w_面子_L[self] & 240) != (int)MENTUTYPE.順子) && ((w_面子_L[self + 1] & 240) != (int)MENTUTYPE.順子)) {
                            goto Limit;
                        }
                    }
                    // More negative aim settings unlock further reasons. Settings of -1 or lower
                    // allow yaku-honour and 全帯 claims, and -2 or lower allows 断么 claims of ranks 2
                    // to 8.
                    if ((int)pPar[pID].p_高目狙い度 <= -1) {
                        Reason = KUIREASON.役確定;
                        if (Ryansi == 0 && Is_HonPai(j, pID) != 0 || (HonpaiAnko && Atama.Count >= 2 && ((w_面子_L[self] & 240) != (int)MENTUTYPE.順子) && ((w_面子_L[self + 1] & 240) != (int)MENTUTYPE.順子))) {
                            goto Limit;
                        }
                        if (w_一向聴[15].Zan != 0 && yLOCK[9][15] != 0) {
                            Reason = KUIREASON.全帯;
                            if (j >= 48 || ((j & 15) == 1 || (j & 15) == 9)) {
                                goto Limit;
                            }
                        }
                    }
                    if ((int)pPar[pID].p_高目狙い度 <= -2 && yLOCK[1][15] != 0 && MentuCount >= 2 && j < 48) {
                        Reason = KUIREASON.断么;
                        if ((j & 15) >= 2 && (j & 15) <= 8) {
                            goto Limit;
                        }
                    }
                    // In the nested chain below, each failed test ends evaluation with flg still
                    // true. The tile is then accepted with the reason assigned last. Only reaching
                    // the innermost block can clear flg.
                    Reason = KUIREASON.役確定;
                    if (yLOCK[11][15] == 0 || j < 53) {
                        Reason = KUIREASON.混一;
                        if (yLOCK[19][15] == 0 || Mati_Agari[pID][0] != pNULL || ((w_面子_L[self] & 240) == (int)MENTUTYPE.順子) || ((w_面子_L[self + 1] & 240) == (int)MENTUTYPE.順子) || (j != 34 && j != 35 && j != 36 && j != 38 && j != 40)) {
                            Reason = KUIREASON.対々;
                            if (yLOCK[10][15] == 0) {
                                if (yLOCK[18][15] == 0 || j < 49 || j >= 52) {
                                    if (yLOCK[14][15] == 0 || ((j & 15) != 1 && (j & 15) != 9)) {
                                        if (iCNT == 0 || ((yLOCK[17][15] == 0 || yLOCK[17][self] == 0) && (yLOCK[14][15] == 0 || yLOCK[14][self] == 0))) {
                                            if (Menzen[pID] == false && Atama.Count >= 2) {
                                                Reason = KUIREASON.既喰;
                                                bool flg2 = true;
                                                if (Reason == KUIREASON.全帯) {
                                                    if (j < 48 && (j & 15) != 1 && (j & 15) != 9) {
                                                        flg2 = false;
                                                    }
                                                } else if (Reason == KUIREASON.断么) {
                                                    if (j > 48 || (j & 15) == 1 || (j & 15) == 9) {
                                                        flg2 = false;
                                                    }
                                                } else if (Reason == KUIREASON.混一 && (Kui[pID][0].pCODE & 240) != (j & 15)) {
                                                    flg2 = false;
                                                }
                                                if (flg2 && ((w_面子_L[self] & 240) != (int)MENTUTYPE.順子) && ((w_面子_L[self + 1] & 240) != (int)MENTUTYPE.順子)) {
                                                    goto Limit;
                                                }
                                            }
                                            Reason = KUIREASON.役確定;
                                            // The innermost block rejects the pon when Ryansi is
                                            // nonzero, or when neither of the yLOCK[7] or yLOCK[8]
                                            // index-15 values is 4 with a zero entry at this slot.
                                            if (Ryansi != 0 || ((yLOCK[8][15] != 4 || yLOCK[8][self] != 0) && (yLOCK[7][15] != 4 || yLOCK[7][self] != 0))) {
                                                flg = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // PonList and PonReason grow together, so the same index pairs a tile with its
                    // reason.
                    Limit:
                    if (flg) {
                        int[] w_PonList;
                        w_PonList = new int[PonCount + 1];
                        Array.Copy(PonList[pID], w_PonList, PonCount);
                        PonList[pID] = w_PonList;
                        PonList[pID][PonCount] = j;

                        KUIREASON[] Reasn;
                        Reasn = new KUIREASON[PonCount + 1];
                        Array.Copy(PonReason[pID], Reasn, PonCount);
                        PonReason[pID] = Reasn;
                        PonReason[pID][PonCount] = Reason;
                        PonCount++;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Three passes cover the called tile as the lowest, the highest and the middle of the run.
        /// ChiCount is shared across all three through ref.
        /// </summary>
        private static int Make_ChiList(int pID) {
            int i, j;
            int ChiCount = 0;

            for (i = 0; i <= Mati_Chi_1_23[pID].Length - 1; i++) {
                j = Mati_Chi_1_23[pID][i];
                if (j == pNULL) {
                    break;
                }
                // Tiles from this list are called as the lowest of the run, so the hand must
                // supply j+1 and j+2.
                Chi_Do_Or_No(pID, j, j + 1, j + 2, ref ChiCount);
            }
            for (i = 0; i <= Mati_Chi_9_87[pID].Length - 1; i++) {
                j = Mati_Chi_9_87[pID][i];
                if (j == pNULL) {
                    break;
                }
                // Here the called tile is the highest of the run, with j-1 and j-2 taken from the
                // hand.
                Chi_Do_Or_No(pID, j, j - 1, j - 2, ref ChiCount);
            }
            for (i = 0; i <= Mati_Chi_2_13[pID].Length - 1; i++) {
                j = Mati_Chi_2_13[pID][i];
                if (j == pNULL) {
                    break;
                }
                // Here the called tile sits in the middle, between j-1 and j+1.
                Chi_Do_Or_No(pID, j, j - 1, j + 1, ref ChiCount);
            }
            return 0;
        }

        /// <summary>
        /// Decides whether one chi shape is offered. Each path either returns with nothing added or
        /// jumps to Make with a reason. Limit is not an exit; it is the start of the next stage of
        /// checks.
        /// </summary>
        private static void Chi_Do_Or_No(int pID, int pCODE, int cCODE0, int cCODE1, ref int ChiCount) {
            // Honour codes and code 0 cannot be used in a chi.
            if (pCODE >= 48) {
                return;
            }
            if (pCODE == 0) {
                return;
            }

            int[] w_CODE = { pCODE, cCODE0, cCODE1 };

            // After sorting, w_CODE[0] is the lowest tile of the run, and the rank checks below
            // read it.
            Array.Sort<int>(w_CODE);

            // When Array_IndexOf_ChiList reports pCODE already listed, this shape is dropped. The
            // shape from the earlier pass in Make_ChiList then stands.
            if (ChiList[pID].Length != 0 && Array_IndexOf_ChiList(pID, pCODE, 0) != -1) {
                return;
            }

            // This counts the copies of each hand tile from the distance between its first and
            // last slot, which works when copies sit next to each other.
            int cCOUNT0 = Array.LastIndexOf<int>(AsTehai, cCODE0) - Array.IndexOf<int>(AsTehai, cCODE0) + 1;
            int cCOUNT1 = Array.LastIndexOf<int>(AsTehai, cCODE1) - Array.IndexOf<int>(AsTehai, cCODE1) + 1;
            KUIREASON Reason = KUIREASON.役確定;

            // This is the 混一 route, used only when the called tile's suit matches the suit in
            // yLOCK[13][15].
            if (iCNT != 0 && (int)pPar[pID].p_高目狙い度 <= 0 && yLOCK[13][15] != 0 && (pCODE & 240) == (yLOCK[13][15] & 240)) {
                Reason = KUIREASON.混一;
                // The melds are scanned for the first number-suit meld. If every meld is an honour
                // meld, AnkoShuntu alone decides. Otherwise a meld of another suit sends the check
                // on to Limit.
                if (Kui[pID][0].pCODE != pNULL) {
                    int m = 0;
                    for (; m < Size_Kui; m++) {
                        if (Kui[pID][m].pCODE < 48 || Kui[pID][m].pCODE == pNULL) {
                            break;
                        }
                    }
                    if (Kui[pID][m].pCODE == pNULL) {
                        if (AnkoShuntu(pCODE, cCODE0, cCODE1, cCOUNT0, cCOUNT1) == true) {
                            goto Limit;
                        } else {
                            goto Make;
                        }
                    } else if ((Kui[pID][m].pCODE & 240) != (pCODE & 240) || (AnkoShuntu(pCODE, cCODE0, cCODE1, cCOUNT0, cCOUNT1) == true)) {
                        goto Limit;
                    } else {
                        goto Make;
                    }
                } else if (AnkoShuntu(pCODE, cCODE0, cCODE1, cCOUNT0, cCOUNT1) == false) {
                    goto Make;
                }
            }
            // When AnkoShuntu is true on the route without melds, control also arrives here.
            Limit:
            if ((int)pPar[pID].p_高目狙い度 <= -1) {
                if (HonpaiAnko == true) {
                    Reason = KUIREASON.役確定;
                    if (AnkoShuntu(pCODE, cCODE0, cCODE1, cCOUNT0, cCOUNT1) == false) {
                        goto Make;
                    }
                }
                if (w_一向聴[15].Zan != 0 && yLOCK[9][15] != 0) {
                    Reason = KUIREASON.全帯;
                    bool flg = true;
                    int k;
                    // For 全帯, each number meld must touch a terminal: sequences must start at rank
                    // 1 or 7, and other melds must be rank 1 or 9. The new run must also start at
                    // 1 or 7, as 7-8-9 does.
                    for (k = 0; k < Size_Kui; k++) {
                        if (Kui[pID][k].pCODE == pNULL) {
                            break;
                        }
                        if (Kui[pID][k].pCODE < 48) {
                            if (Kui[pID][k].TYPE == TYPENUM.Shuntu) {
                                if ((Kui[pID][k].pCODE & 15) == 1 || (Kui[pID][k].pCODE & 15) == 7) {
                                    continue;
                                } else {
                                    flg = false;
                                    break;
                                }
                            } else if ((Kui[pID][k].pCODE & 15) != 1 && (Kui[pID][k].pCODE & 15) != 9) {
                                flg = false;
                                break;
                            }
                        }
                    }
                    if (flg == true && ((w_CODE[0] & 15) == 1 || (w_CODE[0] & 15) == 7)) {
                        goto Make;
                    }
                }
            }
            // For 断么 at aim -2 or lower, the melds must hold no honours, no sequence may start at
            // rank 1 or 7, and no other meld may be rank 1 or 9.
            if ((int)pPar[pID].p_高目狙い度 <= -2 && yLOCK[1][15] != 0 && MentuCount >= 2) {
                Reason = KUIREASON.断么;
                bool flg = true;
                int m;
                for (m = 0; m < Size_Kui; m++) {
                    if (Kui[pID][m].pCODE == pNULL) {
                        break;
                    }
                    if (Kui[pID][m].pCODE >= 48) {
                        flg = false;
                        break;
                    } else if (Kui[pID][m].TYPE == TYPENUM.Shuntu) {
                        if ((Kui[pID][m].pCODE & 15) != 1 && (Kui[pID][m].pCODE & 15) != 7) {
                            continue;
                        } else {
                            flg = false;
                            break;
                        }
                    } else if ((Kui[pID][m].pCODE & 15) == 1 || (Kui[pID][m].pCODE & 15) == 9) {
                        flg = false;
                        break;
                    }
                }
                // The lowest rank must be 2 to 6. For example, 6-7-8 passes, while 7-8-9 fails
                // because its lowest rank is 7.
                if (flg == true && (w_CODE[0] & 15) >= 2 && (w_CODE[0] & 15) <= 6) {
                    goto Make;
                }
            }
            // An already open hand accepts any chi that AnkoShuntu does not flag.
            if (Menzen[pID] == false) {
                Reason = KUIREASON.既喰;
                bool flg2 = true;
                if (Reason == KUIREASON.対々) {
                    flg2 = false;
                } else if (Reason == KUIREASON.全帯) {
                    if ((pCODE & 15) != 1 && (pCODE & 15) != 7) {
                        flg2 = false;
                    }
                } else if (Reason == KUIREASON.断么) {
                    if ((pCODE & 15) == 1 || (pCODE & 15) == 7) {
                        flg2 = false;
                    }
                } else if (Reason == KUIREASON.混一 && (Kui[pID][0].pCODE & 240) != (pCODE & 240)) {
                    flg2 = false;
                }
                if (flg2 == true && (AnkoShuntu(pCODE, cCODE0, cCODE1, cCOUNT0, cCOUNT1) == false)) {
                    goto Make;
                }
            }
            // When yLOCK[19][15] is set and no winning tile is listed, only the run whose lowest
            // code is 34 is offered.
            if (yLOCK[19][15] != 0 && Mati_Agari[pID][0] == pNULL && (AnkoShuntu(pCODE, cCODE0, cCODE1, cCOUNT0, cCOUNT1) == false)) {
                Reason = KUIREASON.混一;
                if (w_CODE[0] == 34) {
                    goto Make;
                }
            }
            // Reaching here means no rule accepted the shape.
            return;

            // ChiList and ChiReason grow together at index ChiCount, which the caller keeps
            // through ref.
            Make:
            CHILISTSTRUCT[] w_Chi;
            w_Chi = new CHILISTSTRUCT[ChiCount + 1];
            if (ChiCount != 0) {
                Array.Copy(ChiList[pID], w_Chi, ChiCount);
            }
            ChiList[pID] = w_Chi;
            ChiList[pID][ChiCount].pCODE = pCODE;
            ChiList[pID][ChiCount].cCODE0 = cCODE0;
            ChiList[pID][ChiCount].cCODE1 = cCODE1;
            KUIREASON[] wRea;
            wRea = new KUIREASON[ChiCount + 1];
            if (ChiCount != 0) {
                Array.Copy(ChiReason[pID], wRea, ChiCount);
            }
            ChiReason[pID] = wRea;
            ChiReason[pID][ChiCount] = Reason;
            ChiCount++;
        }

        /// <summary>
        /// Returns true when the called tile is already in the hand, when either companion tile is
        /// held three times, or when any copy of either companion has 順子 in either split.
        /// </summary>
        private static bool AnkoShuntu(int pCODE, int cCODE0, int cCODE1, int cCOUNT0, int cCOUNT1) {
            if (Array.IndexOf<int>(AsTehai, pCODE) != -1) {
                return true;
            }

            int basetop0 = Array.IndexOf<int>(AsTehai, cCODE0);
            int basetop1 = Array.IndexOf<int>(AsTehai, cCODE1);

            // The slot two past the first copy holding the same code means there are three copies.
            if (AsTehai[basetop0 + 2] == cCODE0) {
                return true;
            }
            if (AsTehai[basetop1 + 2] == cCODE1) {
                return true;
            }

            // The cCOUNT values give how many consecutive slots from each first copy are checked.
            int j = 0;
            for (; j < cCOUNT0; j++) {
                if ((w_面子_L[basetop0 + j] & 240) == (int)MENTUTYPE.順子) {
                    return true;
                }
                if ((w_面子_R[basetop0 + j] & 240) == (int)MENTUTYPE.順子) {
                    return true;
                }
            }

            j = 0;
            for (; j < cCOUNT1; j++) {
                if ((w_面子_L[basetop1 + j] & 240) == (int)MENTUTYPE.順子) {
                    return true;
                }
                if ((w_面子_R[basetop1 + j] & 240) == (int)MENTUTYPE.順子) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reach needs a closed hand and at least 4 tiles left in NokoriHai.
        /// </summary>
        private static bool Can_Reach(int pID) {
            if (!Menzen[pID]) {
                return false;
            }
            if (NokoriHai < 4) {
                return false;
            }
            return true;
        }
    }
}
