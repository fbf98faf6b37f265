/*
 * Chooses a computer player's turn action and discard, and scores player 0's discards against the
 * same evaluation. AI_SelectSutehai tries a self-draw win, then a quad from Do_Kan or from four
 * equal high-coded tiles, and otherwise discards, calling Consider unless the player is in Reach.
 * Consider clears the shared work arrays (w_聴牌, w_一向聴, w_必要度, w_不要度, yLOCK and others), runs
 * assessment and lock passes that fill them, and tunes need values. It then hands off to
 * Set_FinalDecision, which lists candidates in fResult. Check_Bul and Check_Matigai read those
 * arrays and fRPAI as they were last left, and adjust BulLevel and MatigaiCounter for player 0.
 */
using System;

namespace Mahjong.Solsarix
{
    public partial class AI
    {
        /// <summary>
        /// Creates the shared Random and runs four setup routines.
        /// </summary>
        public static void Init_Solsarix()
        {
            Rnd = new Random();
            Init_YakuCheckAddress();
            Init_TedukuriAddr();
            Init_NeraiAddr();
            Init_LockAddr();
        }

        /// <summary>
        /// Returns the action for pID's turn and records it in cPINFO[pID]. When a quad is chosen,
        /// it is applied to TeHai and Kui here before returning.
        /// </summary>
        public static ACTIONENUM AI_SelectSutehai(int pID)
        {
            if (Do_Tumo(pID))
            {
                cPINFO[pID].aTYPE = ACTIONENUM.Tumo;
                return ACTIONENUM.Tumo;
            }
            else
            {
                // A result of 1 is handled as a closed quad of cPINFO[pID].pCODE and 2 as adding
                // to a called triplet. Any other value falls through to the discard path.
                var iRet = Do_Kan(pID);
                if (iRet == 1)
                {
                    cPINFO[pID].aTYPE = ACTIONENUM.Kan;
                    // pIDX is taken before the tiles are removed, so it indexes TeHai as it was
                    // before the quad.
                    cPINFO[pID].pIDX = System.Array.IndexOf(TeHai[pID], cPINFO[pID].pCODE);
                    Sounds.Kui();
                    // The quad is written into the first empty Kui slot.
                    int iKanIDX = Array_IndexOf_Kui(pID, pNULL, 0);
                    Kui[pID][iKanIDX].TYPE = AI.TYPENUM.aKan;
                    Kui[pID][iKanIDX].pCODE = cPINFO[pID].pCODE;

                    // Every copy of the code in the first 14 slots is cleared to pNULL, and the
                    // hand is then re-sorted.
                    for (var i = 0; i <= 13; i++)
                    {
                        var key = TeHai[pID][i];
                        if (key == pNULL) break;
                        if (key == cPINFO[pID].pCODE)
                        {
                            TeHai[pID][i] = pNULL;
                        }
                    }
                    Array.Sort(TeHai[pID]);
                    kTYPE = KANTYPEENUM.aKan;
                    return ACTIONENUM.Kan;
                }
                else if (iRet == 2)
                {
                    cPINFO[pID].aTYPE = ACTIONENUM.Kan;
                    cPINFO[pID].pIDX = System.Array.IndexOf(TeHai[pID], cPINFO[pID].pCODE);
                    Sounds.Kui();

                    // An added quad upgrades an existing called triplet. The scan stops at the
                    // first free slot.
                    for (int i = 0; i <= Size_Kui - 1; i++)
                    {
                        if (Kui[pID][i].pCODE == pNULL) break;
                        if (Kui[pID][i].TYPE == TYPENUM.Koutu && Kui[pID][i].pCODE == cPINFO[pID].pCODE)
                        {
                            Kui[pID][i].TYPE = TYPENUM.mKan;
                            kTYPE = KANTYPEENUM.kKan;
                            break;
                        }
                    }

                    {
                        // Only one tile leaves the hand here, because the other three are already
                        // in the called triplet.
                        var i = System.Array.IndexOf(TeHai[pID], cPINFO[pID].pCODE);
                        TeHai[pID][i] = pNULL;
                    }
                    System.Array.Sort(TeHai[pID]);
                    return ACTIONENUM.Kan;
                }
                else
                {
                    // Works on a sorted copy so that equal tiles sit side by side, while TeHai
                    // keeps its order.
                    System.Array.Copy(TeHai[pID], AsTehai, Size_Te);
                    System.Array.Sort(AsTehai);

                    // i stops at 10 so that AsTehai[i + 3] stays within index 13. Only codes of 48
                    // or above are checked, and the same code three places on means four copies.
                    // Example: four equal tiles at indexes 5 to 8 trigger at i = 5.
                    for (int i = 0; i <= 10; i++)
                    {
                        var key = AsTehai[i];
                        if (key >= 48)
                        {
                            if (key == pNULL)
                            {
                                break;
                            }
                            if (key == AsTehai[i + 3])
                            {
                                cPINFO[pID].aTYPE = ACTIONENUM.Kan;
                                cPINFO[pID].pCODE = key;
                                cPINFO[pID].pIDX = System.Array.IndexOf(TeHai[pID], cPINFO[pID].pCODE);
                                Sounds.Kui();
                                int iKanIDX = Array_IndexOf_Kui(pID, pNULL, 0);
                                Kui[pID][iKanIDX].TYPE = AI.TYPENUM.aKan;
                                Kui[pID][iKanIDX].pCODE = key;

                                // Same removal and re-sort as the closed quad from Do_Kan.
                                for (i = 0; i <= 13; i++)
                                {
                                    if (TeHai[pID][i] == pNULL) break;
                                    if (TeHai[pID][i] == key)
                                    {
                                        TeHai[pID][i] = pNULL;
                                    }
                                }

                                Array.Sort(TeHai[pID]);
                                kTYPE = KANTYPEENUM.aKan;
                                return ACTIONENUM.Kan;
                            }
                        }
                    }


                    // In Reach, the tile at index pCOUNT - 1 is discarded without calling
                    // Consider.
                    if (Reach[pID].FLAG)
                    {
                        cPINFO[pID].aTYPE = ACTIONENUM.Sute;
                        cPINFO[pID].pIDX = cPINFO[pID].pCOUNT - 1;
                        cPINFO[pID].pCODE = TeHai[pID][cPINFO[pID].pIDX];

                    }
                    else
                    {
                        // fRPAI keeps the chosen result in a shared field, which Check_Bul and
                        // Check_Matigai read.
                        fRPAI = Consider(pID);
                        cPINFO[pID].aTYPE = ACTIONENUM.Sute;
                        cPINFO[pID].pIDX = System.Array.IndexOf<int>(TeHai[pID], fRPAI.pCODE);
                        cPINFO[pID].pCODE = fRPAI.pCODE;

                        // Reach is offered only when the chosen discard is a tenpai candidate. If
                        // Do_Reach declines, the action stays a plain Sute with the same tile.
                        if (fRPAI.Type == FTYPEENUM.聴牌)
                        {
                            if (Do_Reach(pID))
                            {
                                cPINFO[pID].aTYPE = ACTIONENUM.Reach;
                                return ACTIONENUM.Reach;
                            }
                        }

                    }
                }
                return ACTIONENUM.Sute;

            }
        }

        /// <summary>
        /// Adjusts BulLevel after a discard by player 0, only when kFLAG is set and player 0 is not
        /// in Reach. It drops by 1 when the discard matched fRPAI, had a w_危険度[4] level of 2 or
        /// less, or fRPAI.MaxPoint was 7700 or more. Otherwise it rises, unless fRID is 無安牌ベタ下り or
        /// 無安牌遺憾勝負.
        /// </summary>
        public static void Check_Bul(int pID)
        {
            //副露は求めるものの　プレイヤーのみ

            if (pID != 0) return;
            if (!kFLAG) return;
            if (Reach[pID].FLAG) return;

            int key = cPINFO[pID].pCODE;
            // i locates the discarded code in the sorted AsTehai, whose positions index the
            // per-tile work arrays.
            var i = System.Array.IndexOf(AsTehai, key);

            if (fRPAI.pCODE == key)
            {
                BulLevel -= 1;
            }
            else if (w_危険度[4][i].dLEVEL <= 2)
            {
                BulLevel -= 1;
            }
            else if (fRPAI.MaxPoint >= 7700)
            {
                BulLevel -= 1;
            }
            else if (fRID != fR.無安牌ベタ下り && fRID != fR.無安牌遺憾勝負)
            {
                // Rises by 2 when fRID is 無安牌ポン仕掛け, by 4 when the tile had a tenpai entry in w_聴牌,
                // and by 6 when it had none.
                if (fRID == fR.無安牌ポン仕掛け)
                {
                    BulLevel += 2;
                }
                else if (w_聴牌[i].pCODE != 0)
                {
                    BulLevel += 4;
                }
                else if (w_聴牌[i].pCODE == 0)
                {
                    BulLevel += 6;
                }
            }

            // The score never drops below 0. It marks the player as aggressive once it reaches
            // 24.
            if (BulLevel < 0) { BulLevel = 0; }
            // Example: four discards worth +6 each take BulLevel from 0 to 24 and set
            // PlayerIsBull. A later -1 drops it to 23 and clears the flag.
            if (BulLevel >= 24)
            {
                PlayerIsBull = true;
            }
            else
            {
                PlayerIsBull = false;
            }
        }

        /// <summary>
        /// Uses the same gating and lowering tests as Check_Bul, minus the fRPAI-match test, and
        /// clamps at 0 with no threshold flag. MatigaiCounter rises by 1 for 無安牌ポン仕掛け, and
        /// otherwise by a penalty chosen from the other seats' danger types.
        /// </summary>
        public static void Check_Matigai(int pID)
        {


            //副露は求めるものの　プレイヤーのみ

            if (pID != 0) return;
            if (!kFLAG) return;
            if (Reach[pID].FLAG) return;

            int key = cPINFO[pID].pCODE;
            var i = System.Array.IndexOf(AsTehai, key);

            if (w_危険度[4][i].dLEVEL <= 2)
            {
                MatigaiCounter -= 1;
            }
            else if (fRPAI.MaxPoint >= 7700)
            {
                MatigaiCounter -= 1;
            }
            else if (fRID != fR.無安牌ベタ下り && fRID != fR.無安牌遺憾勝負)
            {

                if (fRID == fR.無安牌ポン仕掛け)
                {
                    MatigaiCounter += 1;
                }
                else
                {
                    int ii; int Penalty_聴牌 = 3; int Penalty_不聴 = 5;
                    int SometeID = -1;
                    // Seats 1 to 3 are scanned. Any danger type other than the flush hunt clears
                    // SometeID, so the reduced penalty applies only when that flush hunt is the only
                    // danger.
                    for (ii = 1; ii < 4; ii++)
                    {
                        if (DangerousPlayer[ii] != DTYPEENUM.安全)
                        {
                            if (DangerousPlayer[ii] == DTYPEENUM.染め)
                            {
                                SometeID = ii;
                            }
                            else
                            {
                                SometeID = -1;
                                break;
                            }
                        }
                    }
                    // With a single flush-hunting seat, its call count lowers the penalty. No
                    // calls gives 0 when tenpai and 1 when not, one call gives 1 and 2, and two or
                    // more calls keep 3 and 5. Example: seat 2 is 染め with one called group, so a
                    // discard with no tenpai entry adds 2.
                    if (SometeID != -1)
                    {
                        if (Kui[SometeID][0].pCODE == pNULL)
                        {
                            Penalty_聴牌 = 0;
                            Penalty_不聴 = 1;
                        }
                        else if (Kui[SometeID][1].pCODE == pNULL)
                        {
                            Penalty_聴牌 = 1;
                            Penalty_不聴 = 2;
                        }
                    }

                    if (w_聴牌[i].pCODE != 0)
                    {
                        MatigaiCounter += Penalty_聴牌;
                    }
                    else if (w_聴牌[i].pCODE == 0)
                    {
                        MatigaiCounter += Penalty_不聴;
                    }
                }
            }

            if (MatigaiCounter < 0) MatigaiCounter = 0;
        }

        /// <summary>
        /// Clears the first 16 entries of each listed work array and every yLOCK row, indexes 0 to
        /// 22, before a new evaluation. Consider later reads index 15 of these arrays as a
        /// whole-hand slot, for example w_聴牌[15].Zan and yLOCK[6][15].
        /// </summary>
        private static void Clear_Considerwork()
        {
            System.Array.Clear(w_聴牌, 0, 16);
            System.Array.Clear(w_一向聴, 0, 16);
            System.Array.Clear(w_危険度[0], 0, 16);
            System.Array.Clear(w_危険度[1], 0, 16);
            System.Array.Clear(w_危険度[2], 0, 16);
            System.Array.Clear(w_危険度[3], 0, 16);
            System.Array.Clear(w_不要度, 0, 16);
            System.Array.Clear(w_必要度, 0, 16);
            System.Array.Clear(AsKouho, 0, 16);
            System.Array.Clear(w_面子_L, 0, 16);
            System.Array.Clear(w_面子_R, 0, 16);

            for (int i = 0; i <= 22; i++)
            {
                System.Array.Clear(yLOCK[i], 0, yLOCK[i].Length);
            }
        }

        public static FINALSTRUCT Consider(int pID)
        {
            FINALSTRUCT ret = new FINALSTRUCT();

            // Before player 0 is dealt a hand (slot 0 still 0, which is no tile code) a blank
            // result is returned.
            if (TeHai[0][0] == 0) return ret;

            // Runs the passes in order: clear, assess, mentu and atama info, the two lock passes,
            // then tenpai selection. Is_Iishanten runs only when Select_TenpaiHai returns false,
            // and Tedukuri runs after both.
            Clear_Considerwork();
            Tehai_Assessment(pID);
            Get_MentuAtamaInfo(pID);

            KikenLock(pID);
            NeraiLock(pID);

            if (Select_TenpaiHai(pID) == false)
            {
                Is_Iishanten(pID);
            }

            Tedukuri(pID);


            // With a tenpai result, DoraValueAdjust gets -3 when yLOCK[6][15] is 0 and Count_Zan
            // finds no copies of the first wait tile, and -2 when copies remain. It gets -1 when
            // yLOCK[6][15] is set.
            if (w_聴牌[15].Zan != 0)
            {//聴牌
                if (yLOCK[6][15] == 0)
                {
                    if (Count_Zan(pID, Mati_Agari[pID][0]) == 0)
                    {
                        DoraValueAdjust(pID, -3);
                    }
                    else
                    {
                        DoraValueAdjust(pID, -2);
                    }
                }
                else
                {
                    DoraValueAdjust(pID, -1);
                }

            }
            else if (w_一向聴[15].Zan != 0)
            {//一向聴

                if (yLOCK[6][15] == 0)
                {
                    DoraValueAdjust(pID, -1);
                }
                else
                {
                    // Finds the first locked tile (yLOCK[2]) whose code repeats two places on,
                    // meaning three copies, and zeroes the need of the third copy only. Example:
                    // locked 7,7,7 at indexes 3 to 5 zeroes w_必要度[5].
                    for (int i = 0; i < 12; i++)
                    {
                        var key = AsTehai[i];
                        if (key == pNULL) break;
                        if (yLOCK[2][i] != 0)
                        {
                            if (key == AsTehai[i + 2])
                            {
                                w_必要度[i + 2] = 0;
                                break;
                            }
                        }
                    }
                }

                // A locked tile with no neighbour on either side (w_面子_L + w_面子_R == 0) loses 1
                // need.
                for (int i = 0; i < 14; i++)
                {
                    var key = AsTehai[i];
                    if (key == pNULL) break;

                    if (w_面子_L[i] + w_面子_R[i] == 0)
                    {
                        if (yLOCK[2][i] != 0)
                        {
                            w_必要度[i] -= 1;
                        }
                    }
                }
            }

            // A locked tile already found by Array_IndexOf_Hou in pID's Hou loses 1 need. A need
            // that is already 0 is left as it is.
            for (int i = 0; i < 14; i++)
            {
                var key = AsTehai[i];
                if (key == pNULL) break;
                if (yLOCK[2][i] != 0)
                {
                    if (Array_IndexOf_Hou(pID, key, 0, Size_Hou) != -1)
                    {
                        if (w_必要度[i] != 0)
                        {
                            w_必要度[i] -= 1;
                        }
                    }
                }
            }


            if (w_一向聴[15].Zan != 0)
            {//一向聴

                int i; int KoritsuCNT = 0;
                for (i = 0; i < 14; i++)
                {
                    // KoritsuCNT counts slots that have no neighbours and zero need, over all 14
                    // slots.
                    if (w_面子_L[i] + w_面子_R[i] + w_必要度[i] == 0)
                    {
                        KoritsuCNT += 1;
                    }
                }

                // With exactly two such slots, every neighbourless tile gets reason 鍵兼用 in w_不要度.
                // Its w_手作り reason depends on the code: 48 or above, low nibble 1 or 9, or any
                // other.
                if (KoritsuCNT == 2)
                {
                    for (i = 0; i < 14; i++)
                    {
                        var key = AsTehai[i];
                        if (key == pNULL) break;

                        if (w_面子_L[i] + w_面子_R[i] == 0)
                        {
                            w_不要度[i].理由 = (int)理由Enume.鍵兼用;
                            if (key >= 48)
                            {
                                w_手作り[i].理由 = (int)理由Enume.鍵字牌安牌;
                            }
                            else if ((key & 15) == 1 || (key & 15) == 9)
                            {
                                w_手作り[i].理由 = (int)理由Enume.鍵断_面子不足;
                            }
                            else
                            {
                                w_手作り[i].理由 = (int)理由Enume.鍵片_面子不足;
                            }
                        }
                    }
                }
            }

            ret = Set_FinalDecision(pID);
            // A pCODE of 0 is no tile code. It only sounds a beep, and the result is still
            // returned.
            if (ret.pCODE == 0) Sounds.Beep();

            return ret;
        }

        /// <summary>
        /// For a CPU player, a tenpai result is dropped when yLOCK[16][15] is 4 or more and
        /// fRPAI.MinPoint is under 8000. pPar[0].p_勝負度 then sets dLEVELPOINT. Final_Step1 lists
        /// candidates, Final_Step2 runs on them, and Final_Step3 returns the index of the chosen
        /// entry, whose code is also stored in fPAI.
        /// </summary>
        private static FINALSTRUCT Set_FinalDecision(int pID)
        {
            
            if (!Human[pID])
            {//CPUのみ
                if (w_聴牌[15].Zan != 0)
                {
                    if (yLOCK[16][15] >= 4 && fRPAI.MinPoint < 8000)
                    {//超ベタオリかつ、8000pt満たしていない場合！
                        w_聴牌[15].Zan = 0;
                    }
                }
            }

            // The five settings map to 0, 1, 2, 3 and 100. A value outside them leaves dLEVELPOINT
            // as it was.
            switch (pPar[0].p_勝負度)
            {
                case SHOUBUENUM.常に下りる:
                    dLEVELPOINT = 0;
                    break;

                case SHOUBUENUM.条件_弱気:
                    dLEVELPOINT = 1;
                    break;

                case SHOUBUENUM.条件_標準:
                    dLEVELPOINT = 2;
                    break;

                case SHOUBUENUM.条件_強気:
                    dLEVELPOINT = 3;
                    break;

                case SHOUBUENUM.常に勝負:
                    dLEVELPOINT = 100;
                    break;
            }

            Final_Step1(pID);
            Final_Step2(pID);

            int fIDX = Final_Step3(pID);

            fPAI = fResult[fIDX].pCODE;
            return fResult[fIDX];

        }

        /// <summary>
        /// Rebuilds fResult as sections in a fixed order. First comes one フリテン頭落し entry, or else
        /// the tenpai candidates, or else the 一向聴 candidates. Then come the 不要牌 entries, then a 手作り
        /// entry for each tile. tST, iST, hST and nST mark where sections start, and tCNT, iCNT,
        /// hCNT and nCNT count their entries.
        /// </summary>
        private static void Final_Step1(int pID)
        {
            int i;
            int rIDX = 0;

            tCNT = 0; iCNT = 0; nCNT = 0; hCNT = 0;

            fResult = new FINALSTRUCT[0];

            // When TenPaiKuzusi is set, its single entry replaces both candidate sections.
            if (TenPaiKuzusi != pNULL)
            {
                fResult = new FINALSTRUCT[rIDX + 1];
                fResult[rIDX].Type = FTYPEENUM.フリテン頭落し;
                fResult[rIDX].pCODE = TenPaiKuzusi;

                i = System.Array.IndexOf(AsTehai, TenPaiKuzusi);
                fResult[rIDX].理由 = w_手作り[i].理由;
                fResult[rIDX].dLEVEL = w_危険度[4][i].dLEVEL;

                tCNT += 1;
                rIDX += 1;
            }
            else if (w_聴牌[15].Zan != 0)
            {
                tST = 0;
                for (i = 0; i <= 13; i++)
                {
                    if (w_聴牌[i].pCODE != 0)
                    {
                        // Each entry grows fResult by one, copying the earlier entries into a new
                        // array.
                        var ff = new FINALSTRUCT[rIDX + 1];
                        if (rIDX != 0)
                        {
                            System.Array.Copy(fResult, ff, rIDX);
                        }
                        fResult = ff;

                        fResult[rIDX].Type = FTYPEENUM.聴牌;
                        fResult[rIDX].Zan = w_聴牌[i].Zan;

                        // Points are filled only for candidates with a nonzero Zan, from the
                        // pResultList entry for that code. If no entry is found, a beep sounds and
                        // the points stay 0.
                        if (fResult[rIDX].Zan != 0)
                        {
                            var k = Array_IndexOf_pResultList(w_聴牌[i].pCODE, 0);

                            if (k == -1)
                            {
                                Sounds.Beep();
                            }
                            else
                            {
                                fResult[rIDX].MaxPoint = pResultList[k].MaxPoint;
                                fResult[rIDX].MinPoint = pResultList[k].MinPoint;
                                fResult[rIDX].MaxHan = pResultList[k].MaxHan;
                                fResult[rIDX].MinHan = pResultList[k].MinHan;
                                fResult[rIDX].Hu = pResultList[k].Hu;

                                if (fResult[rIDX].MaxPoint < 0) fResult[rIDX].MaxPoint = 0;
                            }
                        }

                        fResult[rIDX].pCODE = w_聴牌[i].pCODE;
                        fResult[rIDX].Mati = w_聴牌[i].Mati;
                        fResult[rIDX].理由 = w_手作り[i].理由;
                        fResult[rIDX].dLEVEL = w_危険度[4][i].dLEVEL;

                        tCNT += 1;
                        rIDX += 1;
                    }
                }
            }
            else if (w_一向聴[15].Zan != 0)
            {
                iST = rIDX;

                for (i = 0; i <= 13; i++)
                {
                    if (w_一向聴[i].pCODE != 0)
                    {
                        var ff = new FINALSTRUCT[rIDX + 1];

                        if (rIDX != 0)
                        {
                            System.Array.Copy(fResult, ff, rIDX);
                        }
                        fResult = ff;

                        fResult[rIDX].Type = FTYPEENUM.一向聴;
                        fResult[rIDX].pCODE = w_一向聴[i].pCODE;
                        fResult[rIDX].Zan = w_一向聴[i].Zan;
                        fResult[rIDX].Mati = w_一向聴[i].Mati;
                        fResult[rIDX].必要度 = w_必要度[i];
                        fResult[rIDX].理由 = w_手作り[i].理由;
                        fResult[rIDX].dLEVEL = w_危険度[4][i].dLEVEL;

                        iCNT += 1;
                        rIDX += 1;
                    }
                }
            }



            hST = rIDX;
            // The 不要牌 section takes each of the first pCOUNT slots with a nonzero w_不要度 code. Its
            // reason is written to both 不要度 and 理由.
            for (i = 0; i <= cPINFO[pID].pCOUNT - 1; i++)
            {
                var key = w_不要度[i].pCODE;
                if (key != 0)
                {
                    var ff = new FINALSTRUCT[rIDX + 1];
                    if (rIDX != 0)
                    {
                        Array.Copy(fResult, ff, rIDX);
                    }
                    fResult = ff;

                    fResult[rIDX].Type = FTYPEENUM.不要牌;
                    fResult[rIDX].pCODE = key;
                    fResult[rIDX].不要度 = w_不要度[i].理由;
                    fResult[rIDX].理由 = w_不要度[i].理由;
                    fResult[rIDX].dLEVEL = w_危険度[4][i].dLEVEL;

                    hCNT += 1;
                    rIDX += 1;
                }
            }


            nST = rIDX;

            // Every non-empty tile of the sorted AsTehai gets a 手作り entry, with SelfZan taken from
            // Count_Zan.
            for (i = 0; i <= cPINFO[pID].pCOUNT - 1; i++)
            {
                var key = AsTehai[i];
                if (key != pNULL)
                {
                    var ff = new FINALSTRUCT[rIDX + 1];
                    if (rIDX != 0)
                    {
                        Array.Copy(fResult, ff, rIDX);
                    }
                    fResult = ff;

                    fResult[rIDX].Type = FTYPEENUM.手作り;
                    fResult[rIDX].pCODE = key;
                    fResult[rIDX].理由 = w_手作り[i].理由;
                    fResult[rIDX].必要度 = w_必要度[i];
                    fResult[rIDX].dLEVEL = w_危険度[4][i].dLEVEL;
                    fResult[rIDX].SelfZan = Count_Zan(pID, key);

                    nCNT += 1;
                    rIDX += 1;
                }
            }

            // FLAG ends true only when every tile whose 理由 is not 255 has the same nonzero need. A
            // zero need, or two different needs, clears it.
            int iComp = -1; bool FLAG = false;
            for (i = 0; i <= 13; i++)
            {
                if (AsTehai[i] == pNULL) break;
                if (w_手作り[i].理由 != 255)
                {
                    if (w_必要度[i] == 0)
                    {
                        FLAG = false; break;
                    }
                    if (iComp == -1)
                    {
                        iComp = w_必要度[i];
                        FLAG = true;
                    }
                    else
                    {
                        if (iComp != w_必要度[i])
                        {
                            FLAG = false;
                            break;
                        }
                    }

                }
            }

            // In that case need cannot tell the 手作り entries apart, so it is zeroed in all of them.
            // Example: needs 2, 2, 2 become 0, while 2, 3 or any 0 leave them unchanged.
            if (FLAG)
            {
                for (i = 0; i <= fResult.Length - 1; i++)
                {
                    if (fResult[i].Type == FTYPEENUM.手作り)
                    {
                        fResult[i].必要度 = 0;
                    }
                }
            }

        }
    }
}
