/*
 * Rates how dangerous each tile of AsTehai is to discard against each opponent, and counts how
 * many copies of a tile are still unseen. KikenLock drives it: for every other player it builds
 * gLIST with Generate_gLIST, lets kLock_General or the hand readers fill that player's row of
 * w_危険度, then merges the rows into row 4. The readers share gLIST, DoraFLAG and SobatenFLAG as
 * static state, so a tile's flags must be set before Set_dCODE or Get_dLEVEL_From_Zan runs for it.
 * Count_Zan, KabeCheck and Get_dLEVEL_From_Zan turn visible tiles into levels, while Tumikomi and
 * ToPaiStr stand apart, rearranging the wall and hand and formatting a tile.
 */
using System;

namespace Mahjong.Solsarix
{
    //「危険な牌続き」

    public partial class AI
    {
        #region 残数カウント

        /// <summary>
        /// Counts copies of pCODE that pID cannot see. It starts from 4 and subtracts pID's own
        /// hand, the melds and discards of all four players, and the dora indicators. Passing -1
        /// skips the hand, which kLock_Daisangen uses to tell whether pID holds the tile. Example:
        /// one copy in hand and one in a river gives 4 - 1 - 1 = 2.
        /// </summary>
        public static int Count_Zan(int pID, int pCODE)
        {
            int i;
            int j;
            int tZan = 4;

            //手牌
            if (pID != -1)
            {
                for (i = 0; i <= TeHai[pID].Length - 1; i++)
                {
                    // Hands are filled from the front and ended by pNULL, so the scan stops at the
                    // first empty slot.
                    if (TeHai[pID][i] == pNULL)
                    {
                        break;
                    }

                    if (TeHai[pID][i] == pCODE)
                    {
                        tZan--;
                    }
                }
            }

            
            //副露牌
            for (j = 0; j <= 3; j++)
            {
                 // Each meld costs the copies it holds. A triplet costs 3. A run costs 1 when
                 // pCODE is its code or one of the next two. Any other type costs 4, as a quad.
                 for (i = 0; i <= Kui[j].Length - 1; i++)
                    {
                        if (Kui[j][i].pCODE == pNULL)
                        {
                            break;
                        }

                        //刻子
                        if (Kui[j][i].TYPE == TYPENUM.Koutu)
                        {
                            if (Kui[j][i].pCODE == pCODE)
                            {
                                tZan -= 3;
                            }
                        }
                        //順子
                        else if (Kui[j][i].TYPE == TYPENUM.Shuntu)
                        {
                            if (Kui[j][i].pCODE == pCODE || Kui[j][i].pCODE + 1 == pCODE || Kui[j][i].pCODE + 2 == pCODE)
                            {
                                tZan -= 1;
                            }
                        }
                        //槓子
                        else
                        {
                            if (Kui[j][i].pCODE == pCODE)
                            {
                                tZan -= 4;
                            }
                        }
                    }

                    for (i = 0; i <= Hou[j].Length - 1; i++)
                    {
                        if (Hou[j][i].pCODE == pNULL)
                        {
                            break;
                        }

                        // Discards whose low status byte marks them Eaten are skipped, because the
                        // called tile is already counted through the caller's meld.
                        if ((Hou[j][i].STAT & (PAISTAT)0xFF) != PAISTAT.Eaten)
                        {
                            if (Hou[j][i].pCODE == pCODE)
                            {
                                tZan--;
                            }
                        }
                    }
            }
                


            //ドラ表示牌
            for (i = 0; i <= DoraCount - 1; i++)
            {
                // The dora indicators are read from the end of the wall, the i-th at Yama.Length -
                // 1 - i, for DoraCount entries.
                if (pCODE == Yama[Yama.Length - 1 - i])
                {
                    tZan--;
                }
            }
            // Subtractions from several sources can pass 4, so the result is clamped to the range
            // 0 to 4.
            if (tZan < 0)
            {
                tZan = 0;
            }

            return tZan;
        }
        #endregion

        #region 積み込み

        /// <summary>
        /// Stacks pID's hand and sets TumikomiFLAG. Each tile in Tumi is pulled from the undrawn
        /// wall, or failing that from another player's hand, and written in order at the front of
        /// pID's hand, swapping out what was there. tpCODE and npCODE, when not pNULL, go into wall
        /// slots picked by pID's seat distance from Oya. tKui, read as (type, code) pairs, replaces
        /// pID's melds. Tumi must not be longer than pID's hand array.
        /// </summary>
        public static void Tumikomi(int pID, int[] Tumi, int[] tKui, int tpCODE, int npCODE)
        {
            // @積み込み

            TumikomiFLAG = true;

            int i;
            int j;
            int k = 0;

            for (i = 0; i <= Tumi.Length - 1; i++)
            {
                int tPai = Tumi[i];

                // The wall is searched from its last index 135 down to yC, and only the first
                // match is taken.
                for (j = 135; j >= yC; j -= 1)
                {
                    if (Yama[j] == tPai)
                    {
                        // The tile leaves the wall and the hand tile at slot i takes its place.
                        // The new tile is written at slot k, and k keeps step with i because tiles
                        // that are not found are also appended at k.
                        Yama[j] = TeHai[pID][i];
                        TeHai[pID][k] = tPai;
                        k++;
                        break;
                    }
                }

                //見つからなかったら他家の手牌
                if (j == yC - 1)
                {
                    // When the wall loop runs out, j ends at yC - 1, which is how a miss is
                    // detected. Other players are then tried in seat order after pID, tp = (pID +
                    // j) & 3, and a tile found there is swapped with hand slot i.
                    for (j = 0; j <= 3; j++)
                    {
                        int tp = (pID + j) & 3;
                        if (tp != pID)
                        {
                            int n;
                            for (n = 0; n <= TeHai[j].Length - 1; n++)
                            {
                                if (TeHai[tp][n] == tPai)
                                {
                                    TeHai[tp][n] = TeHai[pID][i];
                                    TeHai[pID][k] = tPai;
                                    k++;
                                    break;
                                }
                            }

                            if (n != TeHai[j].Length)
                            {
                                break;
                            }
                        }
                    }

                    // j reaches 4 only when no other hand gave up the tile. The tile is still
                    // appended, so pID receives it even though nothing was removed elsewhere.
                    if (j == 4)
                    {
                        TeHai[pID][k] = tPai;
                        k++;
                    }
                }
            }

            // Slots after the last written tile are cleared to pNULL, so pID's hand ends right
            // after the tiles placed from Tumi.
            for (i = k; i <= TeHai[pID].Length - 1; i++)
            {
                TeHai[pID][i] = pNULL;
            }

            if (tpCODE != pNULL)
            {
                // The offset is (4 + pID - Oya) % 4, from 0 to 3. For example, pID 1 with Oya 3
                // gives 2, so tpCODE goes to Yama[yC + 2] and npCODE to Yama[yC + 6].
                Yama[yC + ((4 + pID - Oya) % 4)] = tpCODE;
            }
            if (npCODE != pNULL)
            {
                Yama[4 + yC + ((4 + pID - Oya) % 4)] = npCODE;
            }


            // A null or empty tKui leaves pID's melds as they were.
            if (tKui == null)
            {
                return;
            }

            if (tKui.Length == 0)
            {
                return;
            }

            k = 0;

            // Even indices hold the TYPENUM value and odd indices the tile code, one meld per
            // pair. An odd trailing entry is dropped by the integer division.
            for (i = 0; i <= (tKui.Length / 2) - 1; i++)
            {
                Kui[pID][k].TYPE = (TYPENUM)tKui[i * 2];
                Kui[pID][k].pCODE = tKui[(i * 2) + 1];
                k += 1;
            }

            // A pNULL code ends the meld list, which Count_Zan and the readers rely on to stop
            // scanning. Kui[pID] needs room for one more entry than the pairs given.
            Kui[pID][k].pCODE = pNULL;
        }
        #endregion

        #region パイ文字列
        /// <summary>
        /// Formats a tile code as text. The high nibble picks the suit (0x00, 0x10, 0x20) and the
        /// low nibble the number, while codes from 0x30 up are honors indexed by the low nibble.
        /// Example: 0x15 gives "[伍筒]" and 0x31 gives "[ 東 ]".
        /// </summary>
        public static string ToPaiStr(int pCODE)
        {
            string tStr = "";

            if (pCODE >= 0x30)
            {
                //"虚東南西北白撥中"
                tStr += "[ " + "虚東南西北白撥中".Substring(pCODE & 15, 1) + " ]";
            }
            else
            {
                tStr += "[" + "零一二三四伍六七八九".Substring(pCODE & 15, 1);
                tStr += "萬筒索".Substring(pCODE >> 4, 1) + "]";
            }

            return tStr;


        }

        #endregion

        #region 危険な牌特定
        /// <summary>
        /// Rebuilds DangerousPlayer and w_危険度 for every opponent of pID, then merges them. Riichi
        /// players are rated by kLock_General alone. Other players start as 安全 and pass through the
        /// five readers in order, and a later reader that matches rewrites the row and type left by
        /// an earlier one. Nothing here clears the row of an opponent that no reader matches. The
        /// method always returns 0.
        /// </summary>
        static int KikenLock(int pID)
        {
            int p;

            for (p = 0; p <= 3; p++)
            {
                if (p != pID)
                {
                    Generate_gLIST(p);

                    // An empty safe-tile list means that opponent has made no discards yet, so
                    // they are skipped and their previous ratings are kept.
                    if (gLIST.Length == 0)
                    {
                        continue;
                    }

                    // The type is reset before the readers run, so it stays 安全 unless one of them
                    // matches.
                    DangerousPlayer[p] = DTYPEENUM.安全;

                    //立直
                    if (Reach[p].FLAG)
                    {
                        // Riichi uses ADJ 0 with cap 5, so the rating rests only on visible tiles.
                        kLock_General(pID, p, 0, 5);
                        DangerousPlayer[p] = DTYPEENUM.立直;
                    }
                    else
                    {
                        kLock_Some(pID, p);
                        kLock_Morethan3Kui(pID, p);
                        kLock_Kokusi(pID, p);
                        kLock_Daisangen(pID, p);
                        kLock_Tuuiisou(pID, p);
                    }

                    int pLevelMax = 0;
                    for (int tIDX = 0; tIDX <= 13; tIDX++)
                    {
                        if (AsTehai[tIDX] == pNULL)
                        {
                            break;
                        }
                        if (w_危険度[p][tIDX].dLEVEL > pLevelMax)
                        {
                            pLevelMax = w_危険度[p][tIDX].dLEVEL;
                        }
                    }
                }
            }

            kFLAG = false;
            // Slots 0 to 15 are merged into row 4: one slot per hand position, plus the summary at
            // 15. Each slot takes the highest level among rows 0 to 3, together with that row's
            // reason. kFLAG ends true only if some slot has a level above 0.
            for (int tIDX = 0; tIDX <= 15; tIDX++)
            {
                int pLevelMax = 0;
                int pLevelMaxIDX = 0;
                int pLevelMaxEID = 0;

                for (p = 0; p <= 3; p++)
                {
                    // The comparison is strict, so on a tie the lowest-numbered opponent is kept.
                    // A level of 0 leaves the reason taken from player 0's slot 0.
                    if (pLevelMax < w_危険度[p][tIDX].dLEVEL)
                    {
                        pLevelMax = w_危険度[p][tIDX].dLEVEL;
                        pLevelMaxIDX = tIDX;
                        pLevelMaxEID = p;
                        kFLAG = true;//危険度の高い牌が見つかった
                    }
                }

                w_危険度[4][tIDX].dLEVEL = pLevelMax;//プレイヤー
                w_危険度[4][tIDX].pCODE = AsTehai[tIDX];
                w_危険度[4][tIDX].理由 = w_危険度[pLevelMaxEID][pLevelMaxIDX].理由;
            }

            return 0;
        }
        #endregion

        #region 一般的な危険牌
        /// <summary>
        /// Rates each tile of AsTehai against eID from visible information, in this order of
        /// priority: safe discard, honor count, wall with none left, suji, wall with one left,
        /// early-discard and suit-area reads, and finally unknown. ADJ is added to every level
        /// except the safe one, and Limit caps each level through Set_dCODE. When Limit is 5, the
        /// two wall checks use their own caps of 2 and 3 instead. Slot 15 gets reason 立直 and level
        /// Limit.
        /// </summary>
        private static int kLock_General(int pID, int eID, int ADJ, int Limit)
        {
            int j;
            int tPAI = 0;
            for (j = 0; j <= 13; j++)
            {
                if (AsTehai[j] == pNULL)
                {
                    break;
                }

                w_危険度[eID][j].pCODE = AsTehai[j];


                // Equal tiles are only recognised when adjacent, so AsTehai must keep copies
                // together. A repeat copies the previous slot's whole rating.
                if (tPAI == AsTehai[j])//2枚目以降
                {
                    w_危険度[eID][j] = w_危険度[eID][j - 1];
                    continue;
                }

                tPAI = AsTehai[j];

                DoraFLAG = false;
                if (Array.IndexOf<int>(Dora, tPAI) != -1)
                {
                    DoraFLAG = true;
                }

                SobatenFLAG = false;
                // SobatenFLAG marks a suited tile within 2 of, but not equal to, eID's discard at
                // index Reach[eID].HouCount[eID]. For example, with 0x14 there, 0x12, 0x13, 0x15
                // and 0x16 qualify.
                if (tPAI < 0x30 && tPAI != Hou[eID][Reach[eID].HouCount[eID]].pCODE && Math.Abs(tPAI - Hou[eID][Reach[eID].HouCount[eID]].pCODE) <= 2)
                {
                    SobatenFLAG = true;
                }


                //現物チェック
                if (Array.IndexOf<int>(gLIST, tPAI) != -1)
                {
                    // A tile in gLIST gets level 0 with a cap of 0, so no dora or sobaten bump can
                    // raise it.
                    Set_dCODE(eID, j, ADJ, dR.現物, 0);
                    continue;
                }

                if (tPAI >= 0x30)
                {
                    // Honors are rated only by unseen copies, capped at 3 before ADJ. When
                    // Get_dLEVEL_From_Zan returns 0 (none unseen and not dora), the slot keeps its
                    // old level and reason, and only pCODE is updated.
                    int gLEVEL = Get_dLEVEL_From_Zan(pID, tPAI, 3);

                    if (gLEVEL != 0)
                    {
                        Set_dCODE(eID, j, ADJ + gLEVEL, dR.残数, Limit);
                        // A result of exactly 4 is pulled back to 3, while 5 and above are kept.
                        if (w_危険度[eID][j].dLEVEL == 4)
                        {
                            w_危険度[eID][j].dLEVEL = 3;
                        }                       

                    }
                    continue;
                }

                // The first wall check needs every neighbour copy seen (tZan 0). With Limit 5 its
                // level is capped at 2, otherwise at Limit.
                if (Limit == 5)//和了牌
                {
                    if (KabeCheck(j, pID, tPAI, eID, ADJ, 0, dR.壁4, 2))
                    {
                        continue;
                    }
                }
                else
                {
                    if (KabeCheck(j, pID, tPAI, eID, ADJ, 0, dR.壁4, Limit))
                    {
                        continue;
                    }
                }
                

                // Suji: a tile numbered 1 to 3 is covered by the discard three above it, 7 to 9 by
                // the one three below, and 4 to 6 only by both. For example, 0x15 needs both 0x12
                // and 0x18 in gLIST. A covered tile gets level ADJ + 2.
                if ((tPAI & 15) <= 3)
                {
                    if (Array.IndexOf<int>(gLIST, tPAI + 3) != -1)
                    {
                        Set_dCODE(eID, j, ADJ + 2, dR.スジ, Limit);
                        continue;
                    }
                }
                else if ((tPAI & 15) >= 7)
                {
                    if (Array.IndexOf<int>(gLIST, tPAI - 3) != -1)
                    {
                        Set_dCODE(eID, j, ADJ + 2, dR.スジ, Limit);
                        continue;
                    }
                }
                else
                {
                    if (Array.IndexOf<int>(gLIST, tPAI - 3) != -1 && Array.IndexOf<int>(gLIST, tPAI + 3) != -1)
                    {
                        Set_dCODE(eID, j, ADJ + 2, dR.スジ, Limit);
                        continue;
                    }
                }

                // The second wall check accepts one unseen neighbour copy (tZan 1), which
                // KabeCheck adds to the level. With Limit 5 it is capped at 3.
                if (Limit == 5)//和了牌
                {
                    if (KabeCheck(j, pID, tPAI, eID, ADJ, 1, dR.壁3, 3))
                    {
                        continue;
                    }
                }
                else
                {
                    if (KabeCheck(j, pID, tPAI, eID, ADJ, 1, dR.壁3, Limit))
                    {
                        continue;
                    }
                }

                //--------------------危険度--------------------

                //Ⅲ 部分的見えやすさ

                if (Reach[eID].HouCount[eID] >= 6)
                {
                    // These reads apply only once Reach[eID].HouCount[eID] is at least 6. A 2 gets
                    // ADJ + 3 when its 3 is among eID's discards searched with the range 0 to 6,
                    // and a 1 when its 2 or 3 is. The 8 and 9 follow the same rule looking
                    // downward.
                    if ((tPAI & 15) == 2)
                    {
                        if (Array_IndexOf_Hou(eID, tPAI + 1, 0, 6) != -1)
                        {
                            Set_dCODE(eID, j, ADJ + 3, dR.早期78通る12, Limit);
                            continue;
                        }
                    }
                    else if ((tPAI & 15) == 1)
                    {
                        if (Array_IndexOf_Hou(eID, tPAI + 1, 0, 6) != -1 || Array_IndexOf_Hou(eID, tPAI + 2, 0, 6) != -1)
                        {
                            Set_dCODE(eID, j, ADJ + 3, dR.早期78通る12, Limit);
                            continue;
                        }
                    }
                    else if ((tPAI & 15) == 8)
                    {
                        if (Array_IndexOf_Hou(eID, tPAI - 1, 0, 6) != -1)
                        {
                            Set_dCODE(eID, j, ADJ + 3, dR.早期78通る12, Limit);
                            continue;
                        }
                    }
                    else if ((tPAI & 15) == 9)
                    {
                        if (Array_IndexOf_Hou(eID, tPAI - 1, 0, 6) != -1 || Array_IndexOf_Hou(eID, tPAI - 2, 0, 6) != -1)
                        {
                            Set_dCODE(eID, j, ADJ + 3, dR.早期78通る12, Limit);
                            continue;
                        }
                    }
                    //タンヤオ二↓
                    if ((tPAI & 15) >= 7)
                    {
                        // A tile of 7 to 9 gets ADJ + 3 when eID has five or more discards of the
                        // same suit numbered 6 and up. A tile of 1 to 3 gets the same when there
                        // are five or more numbered 4 and under. Tiles 4 to 6 skip this test.
                        // Anything still unrated falls to ADJ + 4.
                        if (Find_AtLeast6(eID, tPAI & 0xF0).Length >= 5)
                        {
                            Set_dCODE(eID, j, ADJ + 3, dR.特定エリア牌多数, Limit);
                            continue;
                        }
                    }
                    else if ((tPAI & 15) <= 3)
                    {
                        if (Find_AtMost4(eID, tPAI & 0xF0).Length >= 5)
                        {
                            Set_dCODE(eID, j, ADJ + 3, dR.特定エリア牌多数, Limit);
                            continue;
                        }
                    }
                    //タンヤオ二↑

                }

                //Ⅳ　不明
                Set_dCODE(eID, j, ADJ + 4, dR.不明, Limit);
            }

            // kLock_Morethan3Kui, kLock_Daisangen and kLock_Tuuiisou each replace this reason and
            // level after calling here.
            w_危険度[eID][15].理由 = dR.立直;
            w_危険度[eID][15].dLEVEL = Limit;
            return 0;
        }
        #endregion

        #region 特定の牌を読む

        #region 混一色
        /// <summary>
        /// Reads a one-suit hand from eID's melds and discards. Suited melds must all share one
        /// suit, and eID needs at least seven discards. The first six must hold no tile of the meld
        /// suit, not all three suits, and at most one honor. The read goes ahead only with 12 or
        /// more discards or with c at 3 or 4. Tiles of suit pCID are then rated by wall check or at
        /// level 3, honors by unseen count with a floor of 3, and other suits at 0.
        /// </summary>
        private static int kLock_Some(int pID, int eID)
        {
            int i;
            int j;

            int pCID = -1;
            int c = 0;//染めを疑う牌の数

            for (i = 0; i <= Kui[eID].Length - 1; i++)
            {
                j = Kui[eID][i].pCODE;

                if (j == pNULL)//副露牌なし
                {
                    break;
                }

                // An honor meld sets c to 1 rather than adding one, which also drops any count
                // gathered from earlier suited melds.
                if (j >= 0x30)
                {
                    c = 1;//染めに関連しない
                    continue;
                }

                if (pCID == -1)//最初の牌なのでチェックはしない
                {
                    pCID = j & 0xF0;
                    c++;
                    continue;
                }

                if ((j & 0xF0) != pCID)//混一色のチェックに引っかかった場合
                {
                    return 0;
                }

                c++;
            }

            int cJihai = 0;
            int t = 0;
            int p = 0;
            int m = 0;
            // jCount is the result of searching eID's river for pNULL, and it must exceed 6 for
            // the read to continue.
            int jCount = Array_IndexOf_Hou(eID, pNULL, 0, Size_Hou);
            if (jCount <= 6)
            {
                return 0;
            }

            for (i = 0; i <= 5; i++)
            {
                j = Hou[eID][i].pCODE;

                if (j == pNULL)//中断
                {
                    break;
                }

                // Honor codes have high nibble 0x30, so apart from cJihai they touch no suit
                // counter.
                if (j >= 0x30)//字牌
                {
                    cJihai++;
                }

                //チェック
                if ((j & 0xF0) == pCID)//次の種類に移ったら問答無用でストップ
                {
                    break;
                }

                switch (j & 0xF0)
                {
                    case 0://▲萬
                        m++;
                        break;

                    case 0x10://◆筒
                        p++;
                        break;

                    case 0x20://●索
                        t++;
                        break;
                }

                // Seeing all three suits breaks the loop before i reaches 6, and so does a discard
                // of the meld suit or an empty slot; the next test rejects all these cases.
                if (m * p * t != 0)
                {
                    break;
                }

            }

            if (i != 6)//6巡目まで見ても3色出てこない
            {
                return 0;
            }

            if (cJihai >= 2)//6巡目までに字牌が2枚以上なら別種類の混一である可能性が高いので戻る
            {
                return 0;
            }

            // With fewer than three suited melds, the suit comes from the discards. Any two zero
            // counts return, so the single suit never discarded in the first six becomes pCID. For
            // example, m 2, p 3 and t 0 set pCID to 0x20.
            if (c < 3)
            {
                if (m == 0 && p == 0)
                {
                    return 0;
                }

                if (m == 0 && t == 0)
                {
                    return 0;
                }

                if (p == 0 && t == 0)
                {
                    return 0;
                }

                if (p == 0 && m == 0)
                {
                    return 0;
                }

                if (t == 0 && m == 0)
                {
                    return 0;
                }

                if (t == 0 && p == 0)
                {
                    return 0;
                }

                if (m == 0)
                {
                    pCID = 0;
                }

                if (p == 0)
                {
                    pCID = 0x10;
                }

                if (t == 0)
                {
                    pCID = 0x20;
                }

            }

            // r grades the read: 2 when a pCID tile appears from discard 6 on, 3 with 12 or more
            // discards, and 4 or 5 with c at 3 or 4. Later tests overwrite earlier ones, and only
            // 3 and above go on.
            int r = 1;
            for (i = 6; i <= Hou[eID].Length - 1; i++)
            {
                j = Hou[eID][i].pCODE;

                if (j == pNULL)
                {
                    break;
                }

                if ((j & 0xF0) == pCID)
                {
                    r = 2;
                    break;
                }
            }

            if (jCount >= 12)
            {
                r = 3;
            }

            if (c == 3)
            {
                r = 4;
            }
            if (c == 4)
            {
                r = 5;
            }

            if (r <= 2)
            {
                return 0;
            }

            DangerousPlayer[eID] = DTYPEENUM.染め;

            int tPAI = 0;
            // Unlike kLock_General, this loop always covers slots 0 to 13 without stopping at
            // pNULL.
            for (i = 0; i <= 13; i++)
            {
                if (tPAI == AsTehai[i])
                {
                    w_危険度[eID][i] = w_危険度[eID][i - 1];
                    continue;
                }

                tPAI = AsTehai[i];

                if (Array.IndexOf<int>(gLIST, tPAI) != -1)
                {
                    Set_dCODE(eID, i, 0, dR.現物, 5);
                    continue;
                }

                DoraFLAG = false;
                if (Array.IndexOf<int>(Dora, tPAI) != -1)
                {
                    DoraFLAG = true;
                }

                // Honors are raised to at least level 3 here. A result of 0 from
                // Get_dLEVEL_From_Zan leaves the slot untouched.
                if (tPAI >= 0x30)
                {
                    r = Get_dLEVEL_From_Zan(pID, tPAI, 4);

                    if (r != 0)
                    {
                        Set_dCODE(eID, i, r, dR.残数, 5);

                        if (w_危険度[eID][i].dLEVEL < 3)
                        {
                            w_危険度[eID][i].dLEVEL = 3;
                        }
                    }
                    continue;
                }

                // Tiles of the read suit get the wall level when every neighbour copy is seen, and
                // level 3 otherwise.
                if ((tPAI & 0xF0) == pCID)
                {
                    if (KabeCheck(i, pID, tPAI, eID, 0, 0, dR.壁4, 5))
                    {
                        continue;
                    }

                    Set_dCODE(eID, i, 3, dR.不明, 5);
                    continue;
                }

                // Other suits are written directly as level 0 with reason 混一別種類. Because Set_dCODE
                // is bypassed, no dora or sobaten bits are added.
                w_危険度[eID][i].dLEVEL = 0;
                w_危険度[eID][i].理由 = dR.混一別種類;

            }

            w_危険度[eID][15].理由 = dR.混一;
            w_危険度[eID][15].dLEVEL = 5;
            //染め確定
            return 0;
        }

        #endregion

        #region 清老頭、四槓子、組子三個以上、その他いろいろ

        /// <summary>
        /// Reads hands of three or four melds. LevelIn starts at 4 for four melds and adds dora
        /// weight: 3 for a dora triplet, 4 for a dora quad, and for any other meld 1 per dora among
        /// its code and the next two. Three or four quads, or counts of terminal and honor melds,
        /// may then replace LevelIn. Levels of 3 or less end the read; otherwise kLock_General runs
        /// with ADJ LevelIn and a cap of 7 from level 6 up, else 5.
        /// </summary>
        private static int kLock_Morethan3Kui(int pID, int eID)
        {
            int i;

            int cKui = Array_IndexOf_Kui(eID, pNULL, 0);
            if (cKui < 3)//二副露以下なら終了
            {
                return 0;
            }

            int LevelIn = 0;
            if (cKui == 4)
            {
                LevelIn = 4;
            }


            int j = 0;
            int cKan = 0;//槓子
            int cRoutou = 0;//数牌1、9
            int cJihai = 0;//字牌

            for (i = 0; i <= Kui[eID].Length - 1; i++)
            {
                j = Kui[eID][i].pCODE;

                if (j == pNULL)
                {
                    break;
                }

                if (j >= 0x30)
                {
                    cJihai++;
                }
                else
                {
                    // Only the meld's own code is checked, so a meld counts here when that code is
                    // a 1 or 9.
                    if ((j & 0xF) == 1 || (j & 0xF) == 9)
                    {
                        cRoutou++;
                    }
                }

                if (Kui[eID][i].TYPE == TYPENUM.Koutu)
                {
                    if (Array.IndexOf<int>(Dora, j) != -1)
                    {
                        LevelIn += 3;
                    }
                }
                else if (Kui[eID][i].TYPE == TYPENUM.mKan || Kui[eID][i].TYPE == TYPENUM.aKan)
                {
                    cKan++;
                    if (Array.IndexOf<int>(Dora, j) != -1)
                    {
                        LevelIn += 4;
                    }
                }
                else
                {
                    if (Array.IndexOf<int>(Dora, j) != -1)
                    {
                        LevelIn += 1;
                    }

                    if (Array.IndexOf<int>(Dora, j + 1) != -1)
                    {
                        LevelIn += 1;
                    }

                    if (Array.IndexOf<int>(Dora, j + 2) != -1)
                    {
                        LevelIn += 1;
                    }
                }
            }

            dR Reason = dR.不明;

            // Four quads set LevelIn to 7, which also skips the terminal reads below. Three quads
            // only set the type and reason and keep the summed LevelIn.
            if (cKan == 4)
            {
                DangerousPlayer[eID] = DTYPEENUM.四槓子;
                LevelIn = 7;
                Reason = dR.四槓子;
            }
            else if (cKan >= 3)
            {
                DangerousPlayer[eID] = DTYPEENUM.三槓子;
                Reason = dR.三槓子;
            }

            //警戒度が7以上なら清老頭は関係ない
            if (LevelIn < 7)
            {
                // These branches replace LevelIn instead of adding to it, dropping any dora weight
                // and replacing a 三槓子 reason. For example, three melds of 1s and 9s give 4 even
                // when one is a dora triplet.
                if (cRoutou == 3)
                {
                    DangerousPlayer[eID] = DTYPEENUM.清老頭;
                    LevelIn = 4;
                    Reason = dR.清老頭;
                }
                else if (cRoutou == 4)
                {
                    DangerousPlayer[eID] = DTYPEENUM.清老頭;
                    LevelIn = 6;
                    Reason = dR.清老頭;
                }
                else if (cRoutou + cJihai == 3)
                {
                    DangerousPlayer[eID] = DTYPEENUM.混老頭;
                    LevelIn = 4;
                    Reason = dR.混老頭;
                }
                else if (cRoutou + cJihai == 4)
                {
                    DangerousPlayer[eID] = DTYPEENUM.混老頭;
                    LevelIn = 5;
                    Reason = dR.混老頭;
                }
            }

            // Example: three melds made of a dora triplet and a run holding one dora sum to 4.
            // They pass this test and become 三個以上喰い, so kLock_General runs with ADJ 4 and cap 5,
            // putting suji and unknown tiles at 5.
            if (LevelIn <= 3)
            {
                return 0;
            }

            if (Reason == dR.不明)
            {
                DangerousPlayer[eID] = DTYPEENUM.三個以上喰い;
                Reason = dR.三個以上喰い;
            }

            //一般的な危険牌（現物・筋）を基準に危険度を設定する
            if (LevelIn >= 6)
            {
                // From level 6 up the cap is 7, so the row and its summary can go above the riichi
                // cap of 5.
                kLock_General(pID, eID, LevelIn, 7);
                w_危険度[eID][15].dLEVEL = 7;
            }
            else
            {
                kLock_General(pID, eID, LevelIn, 5);
                w_危険度[eID][15].dLEVEL = 5;
            }

            w_危険度[eID][15].理由 = Reason;

            return 0;
        }

        #endregion

        #region 国士無双
        /// <summary>
        /// Reads a hand of terminals and honors, and only when Menzen[eID] is set. It needs at
        /// least eight discards, fewer than two terminals or honors among the first Size_Hou / 3,
        /// at least three among the rest, and an unseen copy of every honor and terminal from pID's
        /// view. Unsafe terminals and honors are then rated 6 with cap 10, and every other tile 1
        /// with cap 5.
        /// </summary>
        private static int kLock_Kokusi(int pID, int eID)
        {
            if (Menzen[eID] == false)
            {
                return 0;
            }

            int i;
            int j;
            int cYaochu = 0;

            int jCount = Array_IndexOf_Hou(eID, pNULL, 0, Size_Hou);
            if (jCount < 8)
            {
                return 0;
            }

            //最初の1〜8巡
            for (i = 0; i < Size_Hou / 3; i++)
            {
                j = Hou[eID][i].pCODE;

                if (j == pNULL)
                {
                    break;
                }

                if (j >= 0x30)
                {
                    cYaochu++;
                }
                else if ((j & 0xF) == 1 || (j & 0xF) == 9)
                {
                    cYaochu++;
                }

                // Two early terminals or honors break the loop, and so does an empty slot. Either
                // leaves i short of Size_Hou / 3 and ends the read, so this part also needs that
                // many discards.
                if (cYaochu >= 2)
                {
                    break;
                }
            }

            if (i != Size_Hou / 3)
            {
                return 0;
            }

            //9巡目以降
            cYaochu = 0;
            for (i = Size_Hou / 3; i <= Hou[eID].Length - 1; i++)
            {
                j = Hou[eID][i].pCODE;

                if (j == pNULL)
                {
                    break;
                }

                if (j >= 0x30)
                {
                    cYaochu++;
                }
                else if ((j & 0xF) == 1 || (j & 0xF) == 9)
                {
                    cYaochu++;
                }
            }

            if (cYaochu <= 2)
            {
                return 0;
            }

            // j stops at 0x38 only when every honor from 0x31 to 0x37 still has an unseen copy.
            for (j = 0x31; j <= 0x37; j++)
            {
                if (Count_Zan(pID, j) == 0)
                {
                    break;
                }
            }

            if (j != 0x38)
            {
                return 0;
            }

            // The same must hold for the 1 and 9 of each suit: 0x01, 0x09, 0x11, 0x19, 0x21 and
            // 0x29.
            if (Count_Zan(pID, 1) == 0)
            {
                return 0;
            }

            if (Count_Zan(pID, 9) == 0)
            {
                return 0;
            }

            if (Count_Zan(pID, 0x11) == 0)
            {
                return 0;
            }

            if (Count_Zan(pID, 0x19) == 0)
            {
                return 0;
            }

            if (Count_Zan(pID, 0x21) == 0)
            {
                return 0;
            }

            if (Count_Zan(pID, 0x29) == 0)
            {
                return 0;
            }

            DangerousPlayer[eID] = DTYPEENUM.国士無双;

            j = 0;

            for (i = 0; i <= 13; i++)
            {
                if (j == AsTehai[i])
                {
                    w_危険度[eID][i] = w_危険度[eID][i - 1];
                    continue;
                }

                j = AsTehai[i];


                // Honors are tested with > 0x30, which matches the codes 0x31 to 0x37 checked
                // above.
                if (j > 0x30)
                {
                    if (Array.IndexOf<int>(gLIST, j) == -1)
                    {
                        Set_dCODE(eID, i, 6, dR.国士無双, 10);
                        continue;
                    }
                }
                else if ((j & 0xF) == 1 || (j & 0xF) == 9)
                {
                    if (Array.IndexOf<int>(gLIST, j) == -1)
                    {
                        Set_dCODE(eID, i, 6, dR.国士無双, 10);
                        continue;
                    }
                }

                // Safe terminals and honors also fall through to here, and get level 1 rather than
                // 0.
                Set_dCODE(eID, i, 1, dR.国士無双, 5);
            }

            w_危険度[eID][15].理由 = dR.国士無双;
            w_危険度[eID][15].dLEVEL = 5;

            //国士無双確定
            return 0;
        }

        #endregion

        #region 大三元
        /// <summary>
        /// Reads a three-dragon hand (0x35 to 0x37) from at least two melds. All three dragons
        /// called gives 7. With two called, the third must not be in gLIST and must have an unseen
        /// copy, giving 6 with two or more copies and 5 with one. From level 6 up, kLock_General
        /// runs with ADJ and cap both equal to the level; otherwise it runs with ADJ 2 and cap 5.
        /// </summary>
        private static int kLock_Daisangen(int pID, int eID)
        {
            if (Array_IndexOf_Kui(eID, pNULL, 0) < 2)//副露牌がない、又は一副露
            {
                return 0;
            }

            int i;
            int j = 0;
            int cHaku = 0;
            int cHatu = 0;
            int cChun = 0;
            int LevelIn = 0;

            for (i = 0; i <= Kui[eID].Length - 1; i++)
            {
                j = Kui[eID][i].pCODE;

                if (j == pNULL)
                {
                    break;
                }

                // Each dragon counts at most once, however many melds of it there are.
                if (j == 0x35)
                {
                    cHaku = 1;
                }
                if (j == 0x36)
                {
                    cHatu = 1;
                }
                if (j == 0x37)
                {
                    cChun = 1;
                }
            }

            if (cHaku + cHatu + cChun < 2)//2種類以上鳴いていないとチェック終了
            {
                return 0;
            }

            if (cHaku + cHatu + cChun == 3)
            {
                LevelIn = 7;
            }

            if (cHaku + cHatu + cChun == 2)
            {
                if (cHaku == 0)
                {
                    j = 0x35;
                }
                if (cHatu == 0)
                {
                    j = 0x36;
                }
                if (cChun == 0)
                {
                    j = 0x37;
                }

                if (Array.IndexOf<int>(gLIST, j) != -1)
                {
                    return 0;
                }

                // Count_Zan with -1 leaves out pID's hand, so the two counts match only when pID
                // holds no copy; then a count of 2 or less drops by one. Example: 2 unseen and
                // none held gives 1, so level 5.
                i = Count_Zan(pID, j);
                if (i <= 2 && Count_Zan(-1, j) == i)
                {
                    i -= 1;
                }

                if (i >= 2)
                {
                    LevelIn = 6;
                }
                else if (i >= 1)
                {
                    LevelIn = 5;
                }
                else
                {
                    return 0;
                }
            }

            if (LevelIn >= 6)
            {
                // Here ADJ equals the cap, so every tile not in gLIST ends at the cap. The
                // exception is an honor with no unseen copy and no dora, which is left as it was.
                kLock_General(pID, eID, LevelIn, LevelIn);
                w_危険度[eID][15].dLEVEL = LevelIn;
            }
            else
            {
                // Below level 6 the read only adds 2 to the general rating, capped at 5.
                kLock_General(pID, eID, 2, 5);
                w_危険度[eID][15].dLEVEL = 5;
            }

            w_危険度[eID][15].理由 = dR.大三元;
            DangerousPlayer[eID] = DTYPEENUM.大三元;
            return 0;
        }
        #endregion

        #region 字一色四喜

        /// <summary>
        /// Reads all honors and the four winds from three or more called honors. The dragons, 0x35
        /// and up, are counted apart from the winds.
        /// </summary>
        private static int kLock_Tuuiisou(int pID, int eID)
        {
            //副露牌があるか
            if (Array_IndexOf_Kui(eID, pNULL, 0) < 3)//二副露以下
            {
                return 0;
            }

            int i;
            int j = 0;

            int cTon = 0;
            int cNan = 0;
            int cSha = 0;
            int cPe = 0;
            int cSangen = 0;
            int LevelIn = 0;

            for (i = 0; i <= Kui[eID].Length - 1; i++)
            {
                j = Kui[eID][i].pCODE;

                if (j == pNULL)
                {
                    break;
                }

                if (j == 0x31)
                {
                    cTon++;
                }
                else if (j == 0x32)
                {
                    cNan++;
                }
                else if (j == 0x33)
                {
                    cSha++;
                }
                else if (j == 0x34)
                {
                    cPe++;
                }
                else if (j >= 0x35)
                {
                    cSangen++;
                }
            }

            // Fewer than three honor melds end the read; from here on the level is at least 5.
            if (cTon + cNan + cSha + cPe + cSangen < 3)
            {
                return 0;
            }

            LevelIn = 5;

            // Four winds are tested first, so they get 7 and not the 6 of any four honors.
            if (cTon + cNan + cSha + cPe == 4)
            {
                LevelIn = 7;
            }
            else if (cTon + cNan + cSha + cPe + cSangen >= 4)
            {
                // Four or more honor melds that are not all winds give 6, and so do exactly three
                // winds.
                LevelIn = 6;
            }
            else if (cTon + cNan + cSha + cPe == 3)
            {
                LevelIn = 6;
            }

            // The type is set to 字一色 at every level, including the four-winds case.
            DangerousPlayer[eID] = DTYPEENUM.字一色;

            if (LevelIn >= 6)
            {
                // As in kLock_Daisangen, ADJ equals the cap from level 6 up, so tiles not in gLIST
                // end at the cap.
                kLock_General(pID, eID, LevelIn, LevelIn);
                w_危険度[eID][15].dLEVEL = LevelIn;
            }
            else
            {
                kLock_General(pID, eID, 2, 5);
                w_危険度[eID][15].dLEVEL = 5;
            }
            w_危険度[eID][15].理由 = dR.字一色四喜;
            return 0;
        }

        #endregion

        #endregion

        #region 配列メソッド

        /// <summary>
        /// Returns the river positions, not the codes, of eID's discards in suit pTYPE numbered 6
        /// or higher. The scan runs up to Size_Hou or the first pNULL. The array grows by one per
        /// hit, so its Length is the hit count that kLock_General compares with 5.
        /// </summary>
        private static int[] Find_AtLeast6(int eID, int pTYPE)
        {
            int[] T = new int[0];
            int j = 0;

            for (int i = 0; i <= Size_Hou - 1; i++)
            {
                int tPAI = Hou[eID][i].pCODE;

                if (tPAI == pNULL)
                {
                    break;
                }

                if ((tPAI & 0xF0) == pTYPE && (tPAI & 0xF) >= 6)
                {
                    int[] u = new int[j + 1];
                    if (j != 0)
                    {
                        Array.Copy(T, u, j);
                    }

                    T = u;

                    T[j] = i;
                    j++;
                }
            }

            return T;
        }

        /// <summary>
        /// Same as Find_AtLeast6 but for numbers 4 and lower. For example, eID's discards 0x02,
        /// 0x14, 0x04 with pTYPE 0 give positions {0, 2}.
        /// </summary>
        private static int[] Find_AtMost4(int eID, int pTYPE)
        {
            int[] T = new int[0];
            int j = 0;

            for (int i = 0; i <= Size_Hou - 1; i++)
            {
                int tPAI = Hou[eID][i].pCODE;

                if (tPAI == pNULL)
                {
                    break;
                }

                if ((tPAI & 0xF0) == pTYPE && (tPAI & 0xF) <= 4)
                {
                    int[] u = new int[j + 1];
                    if (j != 0)
                    {
                        Array.Copy(T, u, j);
                    }

                    T = u;

                    T[j] = i;
                    j++;
                }
            }

            return T;
        }

        #endregion

        #region メソッドいろいろ

        /// <summary>
        /// Writes level and reason for one slot and returns the stored level. A nonzero level is
        /// raised by one each for DoraFLAG and SobatenFLAG, then capped at Limit. The reason gets
        /// the F_ドラ and F_ソバテン bits by bitwise or, even when the level is 0. Example: level 4 with
        /// both flags and Limit 5 becomes 6, stored as 5.
        /// </summary>
        private static int Set_dCODE(int eID, int IDX, int dLEVEL, dR Reason, int Limit)
        {
            //ドラとソバテンで危険度を上げる
            if (dLEVEL != 0)
            {
                if (DoraFLAG)
                {
                    dLEVEL++;
                }

                if (SobatenFLAG)
                {
                    dLEVEL++;
                }
            }


            if (dLEVEL > Limit)
            {
                dLEVEL = Limit;
            }

            w_危険度[eID][IDX].dLEVEL = dLEVEL;

            if (DoraFLAG)
            {
                Reason = Reason | dR.F_ドラ;
            }

            if (SobatenFLAG)
            {
                Reason = Reason | dR.F_ソバテン;
            }

            w_危険度[eID][IDX].理由 = Reason;

            return dLEVEL;
        }

        /// <summary>
        /// ある牌に対して壁を判定する
        /// </summary>
        /// <param name="pIDX">手牌の添え字（ドラチェックのため）</param>
        /// <param name="pID">見ているプレイヤー</param>
        /// <param name="pCODE">調べる牌</param>
        /// <param name="eID">対象プレイヤー</param>
        /// <param name="ADJ">危険度add</param>
        /// <param name="tZan">見えない理由となる牌の残り枚数</param>
        /// <param name="dREASON">理由</param>
        private static bool KabeCheck(int pIDX, int pID, int pCODE, int eID, int ADJ, int tZan, dR dREASON, int Limit)
        {
            // Wall test on the tile's neighbours as seen by pID. A 1 passes if its 2 or 3 has
            // exactly tZan unseen, and a 2 if its 3 does; 9 and 8 work the same way downward. A 3
            // to 7 passes only if both neighbours have tZan or fewer. On a pass the level is
            // Get_dLEVEL_From_Zan with cap 2, plus tZan and ADJ.
            if ((pCODE & 15) == 1)
            {
                if (Count_Zan(pID, pCODE + 1) == tZan || Count_Zan(pID, pCODE + 2) == tZan)
                {
                    Set_dCODE(eID, pIDX, Get_dLEVEL_From_Zan(pID, pCODE, 2) + tZan + ADJ, dREASON, Limit);
                    return true;
                }
            }
            else if ((pCODE & 15) == 2)
            {
                if (Count_Zan(pID, pCODE + 1) == tZan)
                {
                    // Example: a 2 whose 3 is all seen, with one copy of itself unseen, no dora,
                    // tZan 0 and ADJ 0, gets 1 + 0 + 0 = 1.
                    Set_dCODE(eID, pIDX, Get_dLEVEL_From_Zan(pID, pCODE, 2) + tZan + ADJ, dREASON, Limit);
                    return true;
                }
            }
            else if ((pCODE & 15) == 9)
            {
                if (Count_Zan(pID, pCODE - 1) == tZan || Count_Zan(pID, pCODE - 2) == tZan)
                {
                    Set_dCODE(eID, pIDX, Get_dLEVEL_From_Zan(pID, pCODE, 2) + tZan + ADJ, dREASON, Limit);
                    return true;
                }
            }
            else if ((pCODE & 15) == 8)
            {
                if (Count_Zan(pID, pCODE - 1) == tZan)
                {
                    Set_dCODE(eID, pIDX, Get_dLEVEL_From_Zan(pID, pCODE, 2) + tZan + ADJ, dREASON, Limit);
                    return true;
                }
            }
            else
            {
                // The middle range uses <=, so a neighbour with fewer copies than tZan still
                // passes, unlike the exact match at the edges.
                if (Count_Zan(pID, pCODE - 1) <= tZan && Count_Zan(pID, pCODE + 1) <= tZan)
                {
                    Set_dCODE(eID, pIDX, Get_dLEVEL_From_Zan(pID, pCODE, 2) + tZan + ADJ, dREASON, Limit);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Turns pID's unseen count of pCODE into a level. A count of 3 is raised to 4, the result
        /// is capped at Limit, and 1 is added when DoraFLAG is set, so the return can exceed Limit
        /// by one. Example: Limit 2 and 3 unseen give 2, or 3 with dora. Set_dCODE adds the dora
        /// bump again when it stores this level.
        /// </summary>
        private static int Get_dLEVEL_From_Zan(int pID, int pCODE, int Limit)
        {
            int dLEVEL = 0;

            if (DoraFLAG)
            {
                dLEVEL++;
            }

            int tZan = Count_Zan(pID, pCODE);

            // With 3 unseen, the count is treated as a full 4, so it reaches the cap for every
            // Limit of 4 or less.
            if (tZan == 3)
            {
                tZan = 4;
            }

            if (tZan > Limit)
            {
                tZan = Limit;
            }

            tZan += dLEVEL;

            return tZan;
        }

        /// <summary>
        /// Builds gLIST, the set of tiles treated as safe against eID: every tile eID has
        /// discarded, without repeats. When eID is in riichi, it also includes each other player's
        /// discards from HouCount[j] onward, which the riichi player let pass and so cannot win on.
        /// </summary>
        private static void Generate_gLIST(int eID)
        {
            //現物リスト
            gLIST = new int[0];

            // The list stays empty when no player has discarded yet. It can also end empty when
            // eID has no discards and no riichi additions apply.
            if (Hou[0][0].pCODE == pNULL && Hou[1][0].pCODE == pNULL && Hou[2][0].pCODE == pNULL && Hou[3][0].pCODE == pNULL)
            {
                return;
            }

            //対象プレイヤーの河

            int pIDX = 0;
            int i;
            int pPai;


            for (i = 0; i <= Hou[eID].Length - 1; i++)
            {
                pPai = Hou[eID][i].pCODE;

                if (pPai == pNULL)
                {
                    break;
                }

                // Tiles are kept once each, in the order first seen, and the array grows by one
                // slot per new tile.
                if (Array.IndexOf<int>(gLIST, pPai) == -1)
                {
                    int[] Work = new int[pIDX + 1];
                    if (pIDX != 0)
                    {
                        Array.Copy(gLIST, Work, pIDX);
                    }
                    gLIST = Work;

                    gLIST[pIDX] = pPai;
                    pIDX++;
                }

            }

            if (Reach[eID].FLAG == false)//立直ではない
            {
                return;
            }

            int j;

            for (j = 0; j <= 3; j++)
            {
                if (j != eID)//対象プレイヤーでない
                {
                    for (i = Reach[eID].HouCount[j]; i <= Hou[j].Length - 1; i++)
                    {
                        pPai = Hou[j][i].pCODE;

                        if (pPai == pNULL)
                        {
                            break;
                        }

                        if (Array.IndexOf<int>(gLIST, pPai) == -1)
                        {
                            int[] Work = new int[pIDX + 1];
                            if (pIDX != 0)
                            {
                                Array.Copy(gLIST, Work, pIDX);
                            }
                            gLIST = Work;

                            gLIST[pIDX] = pPai;
                            pIDX++;
                        }
                    }
                }
            }
        }

        #endregion

    }
}
