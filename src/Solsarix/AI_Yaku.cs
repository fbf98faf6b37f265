/*
 * Runs the game state of a four-player tile game held in static AI fields. SenPai fills the
 * 136-slot wall Yama at random, and HaiPai deals thirteen tiles per seat from its start. pTumo and
 * pSute then move tiles from Yama into TeHai and from TeHai into the Hou piles, while Set_Dora and
 * Set_uDora read indicator tiles from the end of Yama. Calc_ChanPoint settles each hand and
 * Calc_ChanResult settles the match, and both begin with Renew_PW. Search_ToituAnko fills aToitu
 * and aAnko, which Lock_Atama and Lock_Anko then read, all working over the shared aTeHai and
 * aTYPE arrays.
 */
namespace Mahjong.Solsarix
{
    using System;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using Microsoft.VisualBasic;

    public partial class AI
    {
        /// <summary>
        /// Resets each seat's tactics to defaults and then adjusts them by phase. Below Kyoku 4
        /// only the dealer is marked 安目. From Kyoku 4 on, when Kyoku % 4 is not 3, each seat is
        /// compared with its p_目標結果 and any shortfall is spread over the hands left. When Kyoku % 4
        /// is 3, the full shortfall is required. A last block then overrides p_高目狙い度 for Ryansi and
        /// p_基本性格. Always returns 0.
        /// </summary>
        public static int Set_TaikyokuParameta()
        {
            // Every rank test below compares against ranked[0], the first entry after Array.Sort on
            // the copy, so the comparison defined by RPOINTSTRUCT decides who counts as the
            // leader. Sorting a copy leaves PW in seat order.
            AI.RPOINTSTRUCT[] ranked = new RPOINTSTRUCT[4];
            Array.Copy(PW, ranked, PW.Length);
            Array.Sort(ranked);
            for (int i = 0; i <= 3; i++)
            {
                // These are the defaults for every seat, and a branch that sets nothing keeps
                // them. So Kyoku below 4, the dealer in the middle hands, and any seat whose
                // p_目標結果 is neither 原点 nor 一位 in the last hand all end with p_最低必要点 at 50.
                pPar[i].p_最低必要点 = 50;
                pPar[i].p_Satisfied = false;
                pPar[i].p_高目狙い度 = MOODENUM.通常;
                pPar[i].p_Taikyoku = tR.通常;
                // Kyoku below 4 covers the first group of four hands. Only the dealer's mood
                // changes there, and nothing is judged against a target.
                if (Kyoku < 4)
                {
                    if (i == Oya)
                    {
                        pPar[i].p_高目狙い度 = MOODENUM.安目;
                    }
                }
                else if ((Kyoku % 4) != 3)
                {
                    // The dealer gets 安目 and a result here, but no per-hand target, so its p_最低必要点
                    // stays at 50.
                    if (i == Oya)
                    {
                        pPar[i].p_高目狙い度 = MOODENUM.安目;
                        // A 原点 target is judged against a fixed 30000. An 一位 target is judged
                        // against the leader in the sorted copy, and the dealer meets it by tying
                        // the leader.
                        if (pPar[i].p_目標結果 == TARGETRESULT.原点)
                        {
                            if (PW[i].cPoint >= 30000)
                            {
                                pPar[i].p_Taikyoku = tR.南戦原点目標達成;
                                pPar[i].p_Satisfied = true;
                            }
                            else
                            {
                                pPar[i].p_Taikyoku = tR.南戦目標不達成;
                            }
                        }
                        else if (PW[i].cPoint >= ranked[0].cPoint)
                        {
                            pPar[i].p_Taikyoku = tR.南戦一位目標達成;
                            pPar[i].p_Satisfied = true;
                        }
                        else
                        {
                            pPar[i].p_Taikyoku = tR.南戦目標不達成;
                        }
                    }
                    else if (pPar[i].p_目標結果 == TARGETRESULT.原点)
                    {
                        // A non-dealer at or above 30000 counts as satisfied and switches to 安目.
                        // Below that it gets a per-hand target.
                        if (PW[i].cPoint >= 30000)
                        {
                            pPar[i].p_Taikyoku = tR.南戦原点目標達成;
                            pPar[i].p_Satisfied = true;
                            pPar[i].p_高目狙い度 = MOODENUM.安目;
                        }
                        else
                        {
                            pPar[i].p_Taikyoku = tR.南戦目標不達成;
                            pPar[i].p_高目狙い度 = MOODENUM.通常;
                            // The shortfall to 30000 is spread over the hands left in this group of
                            // four. For example, 22000 points at Kyoku 5 gives (30000 - 22000) / 3 =
                            // 2666 per hand.
                            int perHandTarget = (30000 - PW[i].cPoint) / (4 - (Kyoku % 4));
                            // The per-hand target is capped at 3900, and the division truncates.
                            // For example, 18000 at Kyoku 4 gives 12000 / 4 = 3000, which is kept,
                            // while 10000 at Kyoku 6 gives 20000 / 2 = 10000, which is capped to
                            // 3900. Kyoku % 4 is only 0, 1 or 2 here, so the divisor is 4, 3 or 2.
                            if (perHandTarget >= 3900)
                            {
                                perHandTarget = 3900;
                            }
                            pPar[i].p_最低必要点 = perHandTarget;
                        }
                    }
                    else if (PW[i].cPoint >= ranked[0].cPoint)
                    {
                        pPar[i].p_高目狙い度 = MOODENUM.安目;
                        pPar[i].p_Satisfied = true;
                        pPar[i].p_Taikyoku = tR.南戦一位目標達成;
                    }
                    else
                    {
                        pPar[i].p_Taikyoku = tR.南戦目標不達成;
                        pPar[i].p_高目狙い度 = MOODENUM.通常;
                        // This uses the same spread, but measured to the leader's score. For
                        // example, a leader on 35000 and this seat on 27000 at Kyoku 4 give 8000 /
                        // 4 = 2000.
                        int perHandTarget = (ranked[0].cPoint - PW[i].cPoint) / (4 - (Kyoku % 4));
                        if (perHandTarget >= 3900)
                        {
                            perHandTarget = 3900;
                        }
                        pPar[i].p_最低必要点 = perHandTarget;
                    }
                }
                else
                {
                    // This is the last hand of a group from Kyoku 7 on. The 原点 threshold drops to
                    // 29000, the whole shortfall is required without division, and p_Satisfied
                    // stays false even when the target is met.
                    if (pPar[i].p_目標結果 == TARGETRESULT.原点)
                    {
                        if (PW[i].cPoint >= 29000)
                        {
                            pPar[i].p_高目狙い度 = MOODENUM.安目;
                            pPar[i].p_Taikyoku = tR.オーラス原点目標達成;
                        }
                        else
                        {
                            pPar[i].p_高目狙い度 = MOODENUM.通常;
                            pPar[i].p_Taikyoku = tR.オーラス目標不達成;
                            // For example, 21000 points gives 8000 here, which the cap below
                            // lowers to 7708.
                            pPar[i].p_最低必要点 = 29000 - PW[i].cPoint;
                        }
                    }
                    else if (pPar[i].p_目標結果 == TARGETRESULT.一位)
                    {
                        if (PW[i].cPoint >= ranked[0].cPoint)
                        {
                            pPar[i].p_高目狙い度 = MOODENUM.安目;
                            pPar[i].p_Taikyoku = tR.オーラス一位目標達成;
                        }
                        else
                        {
                            pPar[i].p_高目狙い度 = MOODENUM.通常;
                            pPar[i].p_Taikyoku = tR.オーラス目標不達成;
                            pPar[i].p_最低必要点 = ranked[0].cPoint - PW[i].cPoint;
                        }
                    }
                    // The cap applies to whatever this block left, including an untouched default
                    // of 50, which stays unchanged.
                    if (pPar[i].p_最低必要点 >= 7708)
                    {
                        pPar[i].p_最低必要点 = 7708;
                    }
                }
                // These overrides run after every phase, so they win over any mood set above. A
                // nonzero Ryansi forces 通常 first; otherwise p_基本性格 can force either mood.
                if (Ryansi != 0)
                {
                    pPar[i].p_高目狙い度 = MOODENUM.通常;
                }
                else if (pPar[i].p_基本性格 == TAKAMEENUM.常に高い手)
                {
                    pPar[i].p_高目狙い度 = MOODENUM.通常;
                }
                else if (pPar[i].p_基本性格 == TAKAMEENUM.常に安目で)
                {
                    pPar[i].p_高目狙い度 = MOODENUM.安目;
                }
            }
            return 0;
        }

        /// <summary>
        /// Takes the next wall tile Yama[yC] and writes it into the first pNULL slot of the seat's
        /// hand, then writes pNULL into the following slot so the hand stays terminated. TeHai[pID]
        /// therefore needs a spare slot past the new tile. Afterwards cPINFO.pIDX and pCODE name
        /// the drawn tile, which pSute discards unless they are changed first, and pCOUNT holds the
        /// hand length including the draw. Returns true in every case.
        /// </summary>
        public static bool pTumo(int pID)
        {
            cPINFO[pID].pCODE = Yama[yC];
            yC++;
            cPINFO[pID].pIDX = Array.IndexOf<int>(TeHai[pID], pNULL);
            cPINFO[pID].pCOUNT = cPINFO[pID].pIDX + 1;
            TeHai[pID][cPINFO[pID].pIDX] = cPINFO[pID].pCODE;
            TeHai[pID][cPINFO[pID].pCOUNT] = pNULL;
            NokoriHai--;
            // After an aKan draw, one more indicator is counted. Set_Dora rebuilds the whole Dora
            // list from DoraCount.
            if (kTYPE == KANTYPEENUM.aKan)
            {
                DoraCount++;
                Set_Dora();
            }
            return true;
        }

        /// <summary>
        /// Removes the tile at cPINFO.pIDX from the hand, re-sorts the hand, and appends
        /// cPINFO.pCODE at the first pNULL slot of the seat's pile Hou. The entry is marked
        /// ReachedFLAG when the seat's action is Reach. The slot after it is set to pNULL so the
        /// next Array_IndexOf_Hou call finds the end. Returns the pile's new length, for example 6
        /// when five tiles were already there.
        /// </summary>
        public static int pSute(int pID)
        {
            TeHai[pID][cPINFO[pID].pIDX] = pNULL;
            // The hand is re-sorted after the slot is cleared because other readers, such as
            // Set_Mati, expect equal codes next to each other in TeHai.
            Array.Sort(TeHai[pID]);
            int SutehaiCount = Array_IndexOf_Hou(pID, pNULL, 0, Size_Hou);
            Hou[pID][SutehaiCount].pCODE = cPINFO[pID].pCODE;
            if (cPINFO[pID].aTYPE == ACTIONENUM.Reach)
            {
                Hou[pID][SutehaiCount].STAT = PAISTAT.ReachedFLAG;
            }
            Hou[pID][SutehaiCount + 1].pCODE = pNULL;
            // A refused self-draw's pair to drop belongs to this discard only; the next player's
            // Consider must not read it.
            TenPaiKuzusi = pNULL;
            Sounds.pSute();
            return (SutehaiCount + 1);
        }

        /// <summary>
        /// pCOUNT becomes the index of the first pNULL, which is the number of tiles held before
        /// it.
        /// </summary>
        public static void Set_cPINFO(int pID)
        {
            cPINFO[pID].pCOUNT = Array.IndexOf<int>(TeHai[pID], pNULL);
        }

        /// <summary>
        /// Returns false with no change if the seat has already reached. Otherwise it replaces the
        /// seat's PonList, mKanList, ChiList and their reason lists with empty arrays, so readers
        /// find no entries for this seat. It then moves 1000 points from the seat into ReachBou,
        /// sets IPPATU, decides DOUBLEREACH and records every pile's length.
        /// </summary>
        public static bool Set_Reach(int pID)
        {
            if (Reach[pID].FLAG)
            {
                return false;
            }
            PonList[pID] = new int[0];
            mKanList[pID] = new int[0];
            ChiList[pID] = new CHILISTSTRUCT[0];
            PonReason[pID] = new KUIREASON[0];
            ChiReason[pID] = new KUIREASON[0];
            Reach[pID].FLAG = true;
            Reach[pID].IPPATU = true;
            ReachBou += 1000;
            PW[pID].cPoint -= 1000;
            int p = 0;
            // Double riichi needs no meld by any player (every Kui[n][0] is empty) and no more
            // than one tile in the declarer's own pile. The loop exits early on the first failure,
            // so p reaches 4 only if every seat passes.
            while (p <= 3)
            {
                if (Kui[p][0].pCODE != pNULL || ((p == pID) && (Hou[pID][1].pCODE != pNULL)))
                {
                    break;
                }
                p++;
            }
            if (p == 4)
            {
                Reach[pID].DOUBLEREACH = true;
            }
            else
            {
                Reach[pID].DOUBLEREACH = false;
            }
            // HouCount takes a snapshot of each pile's length at the declaration, and the
            // declarer's own count is one less. For example, piles of 5, 6, 6 and 5 with the
            // declarer in seat 1 give 5, 5, 6 and 5.
            for (p = 0; p <= 3; p++)
            {
                Reach[pID].HouCount[p] = Array_IndexOf_Hou(p, pNULL, 0, Size_Hou);
                if (p == pID)
                {
                    Reach[pID].HouCount[p]--;
                }
            }
            return true;
        }

        /// <summary>
        /// Settles the end of a match. Renew_PW saves the scores, and the seats are ranked in a
        /// sorted copy. When Rule.PointEnabled is false, the method adds a top bonus to one leader
        /// and uma to each rank into cPoint. When it is true, it returns after Renew_PW with cPoint
        /// unchanged. Returns 0 in both cases.
        /// </summary>
        public static int Calc_ChanResult(KYOKUENUM KyokuEndStat)
        {
            Renew_PW();
            AI.RPOINTSTRUCT[] ranked = new RPOINTSTRUCT[4];
            Array.Copy(PW, ranked, 4);
            Array.Sort(ranked);
            int cPoint = ranked[0].cPoint;
            int p = 0;
            int topID = 0;
            if (!AI.Rule.PointEnabled)
            {
                // Seats are scanned in turn order from Chicha, so when two seats tie for the top
                // score, the first one reached gets the bonus. For example, with Chicha 2 and
                // seats 0 and 3 tied, the scan checks 2, then 3, and picks 3.
                p = 0;
                while (p <= 3)
                {
                    topID = (Chicha + p) & 3;
                    if (PW[topID].cPoint == cPoint)
                    {
                        break;
                    }
                    p++;
                }
                int topBonus = 0;
                p = 0;
                while (p <= 3)
                {
                    PW[p].Top = 0;
                    // Top collects every player's distance from 30000, including its own. For
                    // 40000/30000/20000/10000 the sum is 20000. A negative distance lowers the
                    // bonus. Points still in the pot are missing from the scores, so they are in
                    // the sum too.
                    topBonus += 30000 - PW[p].cPoint;
                    p++;
                }
                PW[topID].Top += topBonus;
                // When the hand ends in an exhaustive draw, the pot goes to the leader unless the
                // preset lets it lapse, and then it is taken back out of the top bonus.
                if ((KyokuEndStat == KYOKUENUM.流局) && Rule.AllLas_ReachbouNagare)
                {
                    PW[topID].Top -= ReachBou;
                }
                // Each rank goes to the first seat, counting from Chicha, that has that rank's
                // score and whose Uma is still 0. Tied seats therefore take consecutive ranks in
                // turn order. With Uma0 of 10000 and Uma1 of 5000, the four ranks get +10000,
                // +5000, -5000 and -10000, which sum to zero. When Uma0 is 0, no uma is given.
                if (Rule.Uma0 != 0)
                {
                    p = 0;
                    while (p <= 3)
                    {
                        if (PW[(Chicha + p) & 3].cPoint == ranked[0].cPoint)
                        {
                            PW[(Chicha + p) & 3].Uma = Rule.Uma0;
                            break;
                        }
                        p++;
                    }
                    p = 0;
                    while (p <= 3)
                    {
                        if ((PW[(Chicha + p) & 3].Uma == 0) && (PW[(Chicha + p) & 3].cPoint == ranked[1].cPoint))
                        {
                            PW[(Chicha + p) & 3].Uma = Rule.Uma1;
                            break;
                        }
                        p++;
                    }
                    p = 0;
                    while (p <= 3)
                    {
                        if ((PW[(Chicha + p) & 3].Uma == 0) && (PW[(Chicha + p) & 3].cPoint == ranked[2].cPoint))
                        {
                            PW[(Chicha + p) & 3].Uma = -Rule.Uma1;
                            break;
                        }
                        p++;
                    }
                    p = 0;
                    while (p <= 3)
                    {
                        if ((PW[(Chicha + p) & 3].Uma == 0) && (PW[(Chicha + p) & 3].cPoint == ranked[3].cPoint))
                        {
                            PW[(Chicha + p) & 3].Uma = -Rule.Uma0;
                            break;
                        }
                        p++;
                    }
                }
                // Renew_PW zeroes Top and Uma, so only the seats set above change here.
                for (p = 0; p <= 3; p++)
                {
                    PW[p].cPoint += (PW[p].Top + PW[p].Uma);
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Settles one hand. pID is the winner, or -1 for a drawn hand; eID is the seat that dealt
        /// in, or -1 for a self-draw. Amounts go first into PW's bPoint, Reach and Honba fields and
        /// are then added to cPoint, so the split stays readable until the next Renew_PW. A
        /// responsibility record, with DSSSekinin checked before DSGSekinin, changes who pays when
        /// it applies.
        /// </summary>
        public static void Calc_ChanPoint(int pID, int eID)
        {
            Renew_PW();

            AI.SEKININSTRUCT ssku;
            ssku.Winner = -1;
            ssku.Loser = -1;
            AI.yN ynum = AI.yN.Count;
            // Only one record is used, so a set DSSSekinin hides DSGSekinin.
            if (DSSSekinin.Winner != -1)
            {
                ynum = AI.yN.y2_大四喜;
                ssku = DSSSekinin;
            }
            else if (DSGSekinin.Winner != -1)
            {
                ynum = AI.yN.y1_大三元;
                ssku = DSGSekinin;
            }
            // The record stays in force only when three tests pass: its Winner is pID,
            // pResult[0].Yaku names the matching yaku, and the dealing-in seat is not its Loser.
            // Any failed test sets Winner to -1, and the hand falls back to ordinary payment.
            if (ynum != AI.yN.Count)
            {
                if (ssku.Winner == pID)
                {
                    int i;
                    for (i = 0; i <= (pResult[0].Yaku.Length - 1); i++)
                    {
                        if (pResult[0].Yaku[i].YakuName == ynum)
                        {
                            break;
                        }
                    }
                    if (i == pResult[0].Yaku.Length)
                    {
                        ssku.Winner = -1;
                    }
                }
                else
                {
                    ssku.Winner = -1;
                }
                if (eID == ssku.Loser)
                {
                    ssku.Winner = -1;
                }
            }
            if (ssku.Winner == -1)
            {
                if (pID != -1)
                {
                    int hu = pResult[0].Hu;
                    int han = pResult[0].Han;
                    AI.APOINTSTRUCT point = Compute_Point(pID, hu, han);
                    // On a ron, the winner receives Agari, the whole ReachBou and Honba * 300,
                    // while only the discarder pays Agari and Honba * 300. For example, Honba 2
                    // moves 600. The pot is credited without being charged to anyone here because
                    // Set_Reach already took those points.
                    if (eID != -1)
                    {
                        PW[pID].bPoint = point.Agari;
                        PW[pID].Reach = ReachBou;
                        PW[pID].Honba = Honba * 300;
                        PW[eID].bPoint = -point.Agari;
                        PW[eID].Honba = -(Honba * 300);
                    }
                    else
                    {
                        int p;
                        // On a non-dealer self-draw, the dealer pays Tumo0 and each other loser
                        // pays Tumo1, each also paying Honba * 100. With Honba 1, three losers pay
                        // 100 each and the winner gets 300.
                        if (pID != Oya)
                        {
                            for (p = 0; p <= 3; p++)
                            {
                                if (p != pID)
                                {
                                    if (p == Oya)
                                    {
                                        PW[p].bPoint = -point.Tumo0;
                                        PW[p].Honba = -(Honba * 100);
                                    }
                                    else
                                    {
                                        PW[p].bPoint = -point.Tumo1;
                                        PW[p].Honba = -(Honba * 100);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // On a dealer self-draw, each of the three others pays Tumo0.
                            for (p = 0; p <= 3; p++)
                            {
                                if (p != pID)
                                {
                                    PW[p].bPoint = -point.Tumo0;
                                    PW[p].Honba = -(Honba * 100);
                                }
                            }
                        }
                        PW[pID].bPoint = point.Total;
                        PW[pID].Reach = ReachBou;
                        PW[pID].Honba = Honba * 300;
                    }
                }
                else
                {
                    // In a drawn hand, seats with a nonempty Mati_Agari count as waiting. One
                    // waiting seat gets 3000 while each of the other three pays 1000. Two waiting
                    // seats get 1500 each against two payments of 1500. Three waiting seats get
                    // 1000 each against one payer of 3000. With none or four, nothing moves and
                    // the method returns before cPoint is touched.
                    int p;
                    int tenpaiCount = 0;
                    for (p = 0; p <= 3; p++)
                    {
                        if (Mati_Agari[p][0] != pNULL)
                        {
                            tenpaiCount++;
                        }
                    }
                    int tenpaiPay = 0;
                    int notenPay = 0;
                    switch (tenpaiCount)
                    {
                        case 0:
                        case 4:
                            return;

                        case 1:
                            tenpaiPay = 3000;
                            notenPay = -1000;
                            break;

                        case 2:
                            tenpaiPay = 1500;
                            notenPay = -1500;
                            break;

                        case 3:
                            tenpaiPay = 1000;
                            notenPay = -3000;
                            break;
                    }
                    for (p = 0; p <= 3; p++)
                    {
                        if (Mati_Agari[p][0] != pNULL)
                        {
                            PW[p].bPoint = tenpaiPay;
                        }
                    }
                    for (p = 0; p <= 3; p++)
                    {
                        if (Mati_Agari[p][0] == pNULL)
                        {
                            PW[p].bPoint = notenPay;
                        }
                    }
                }
                // Seats not written above keep the zeros from Renew_PW, so adding all three fields
                // for every seat is harmless.
                for (int i = 0; i <= 3; i++)
                {
                    PW[i].cPoint += (PW[i].bPoint + PW[i].Reach) + PW[i].Honba;
                }
            }
            else
            {
                int p;
                if (pID != -1)
                {
                    AI.APOINTSTRUCT point = Compute_Point(pID, pResult[0].Hu, pResult[0].Han);
                    // Under responsibility on a ron, Agari is split in halves between the
                    // discarder and the responsible seat, with integer division dropping an odd
                    // point. Honba falls only on the discarder. For example, Agari 48000 costs
                    // each of them 24000.
                    if (eID != -1)
                    {
                        PW[pID].bPoint = point.Agari;
                        PW[pID].Reach = ReachBou;
                        PW[pID].Honba = Honba * 300;
                        PW[eID].bPoint = -point.Agari / 2;
                        PW[eID].Honba = -(Honba * 300);
                        PW[ssku.Loser].bPoint = -point.Agari / 2;
                    }
                    else
                    {
                        // Under responsibility on a self-draw, the responsible seat alone pays
                        // Total and Honba * 300.
                        PW[pID].bPoint = point.Total;
                        PW[pID].Reach = ReachBou;
                        PW[pID].Honba = Honba * 300;
                        PW[ssku.Loser].bPoint = -point.Total;
                        PW[ssku.Loser].Honba = -(Honba * 300);
                    }
                }
                for (p = 0; p <= 3; p++)
                {
                    PW[p].cPoint += (PW[p].bPoint + PW[p].Reach) + PW[p].Honba;
                }
            }
        }

        /// <summary>
        /// Saves each cPoint into pPoint and zeroes the per-hand fields. Both settlement methods
        /// call it first so that amounts from an earlier settlement are not added again.
        /// </summary>
        private static void Renew_PW()
        {
            for (int i = 0; i <= 3; i++)
            {
                PW[i].pPoint = PW[i].cPoint;
                PW[i].bPoint = 0;
                PW[i].Honba = 0;
                PW[i].Reach = 0;
                PW[i].Top = 0;
                PW[i].Uma = 0;
            }
        }

        /// <summary>
        /// Sets shared defaults and then one of three presets: rID -1, rID 0, or any other value.
        /// Only the last preset sets PointEnabled, which makes Calc_ChanResult skip the top bonus
        /// and uma. That preset also sets both uma values to 0, InitialPoint to 30000 and
        /// AllLas_ReachbouNagare to true.
        /// </summary>
        public static void Init_Rule(int rID)
        {
            Rule.Allow_Atoduke = true;
            Rule.Allow_Kuitan = true;
            Rule.Allow_HuritenReach = true;
            Rule.Allow_TumoPinhu = true;
            Rule.Allow_Daisharin = true;
            Rule.Allow_DoubleYakuman = false;
            Rule.Allow_Ryansi = false;
            Rule.Allow_Sanrenkou = true;
            Rule.ChanStyle = CHANSTYLEENUM.TonNan;
            Rule.Uradora = URADORATYPEENUM.NextP;
            Rule.PointEnabled = false;
            if (rID == -1)
            {
                Rule.Allow_Shiisanputou = true;
                Rule.Allow_Renhou = true;
                Rule.Allow_NagasiMangan = true;
                Rule.Allow_Kanburi = true;
                Rule.Allow_KokusiAnkanChankan = true;
                Rule.Allow_TochuRyukyoku = true;
                Rule.AllLas_ReachbouNagare = false;
                Rule.InitialPoint = 25000;
                Rule.PointEnabled = false;
                Rule.Uma0 = 10000;
                Rule.Uma1 = 5000;
            }
            else if (rID == 0)
            {
                Rule.Allow_Shiisanputou = false;
                Rule.Allow_Renhou = false;
                Rule.Allow_NagasiMangan = false;
                Rule.Allow_Kanburi = false;
                Rule.Allow_KokusiAnkanChankan = false;
                Rule.Allow_TochuRyukyoku = false;
                Rule.AllLas_ReachbouNagare = false;
                Rule.InitialPoint = 25000;
                Rule.PointEnabled = false;
                Rule.Uma0 = 12000;
                Rule.Uma1 = 4000;
            }
            else
            {
                Rule.Allow_Shiisanputou = true;
                Rule.Allow_Renhou = true;
                Rule.Allow_NagasiMangan = true;
                Rule.Allow_Kanburi = false;
                Rule.Allow_KokusiAnkanChankan = true;
                Rule.Allow_TochuRyukyoku = true;
                Rule.AllLas_ReachbouNagare = true;
                Rule.InitialPoint = 30000;
                Rule.PointEnabled = true;
                Rule.Uma0 = 0;
                Rule.Uma1 = 0;
            }
        }

        /// <summary>
        /// Clears Yama so that 0 marks an empty slot; no placed code is 0. It then places four
        /// copies of each code from 1 to 9, 0x11 to 0x19, 0x21 to 0x29 and 0x31 to 0x36 at random
        /// empty slots, 132 tiles in all. Requires a Yama of 136 slots.
        /// </summary>
        public static void SenPai()
        {
            Array.Clear(Yama, 0, 136);
            int pCODE = 1;
            while (pCODE <= 9)
            {
                int i = 0;
                while (i < 4)
                {
                    int slot;
                    do
                    {
                        // Rnd.Next is retried until it hits an empty slot, so placements take more
                        // tries as Yama fills. Empty slots remain until all 132 are placed, so the
                        // loop always ends.
                        slot = Rnd.Next(136);
                    }
                    while (Yama[slot] != 0);
                    Yama[slot] = pCODE;
                    i++;
                }
                pCODE++;
            }
            pCODE = 0x11;
            while (pCODE <= 0x19)
            {
                int i = 0;
                while (i < 4)
                {
                    int slot;
                    do
                    {
                        slot = Rnd.Next(136);
                    }
                    while (Yama[slot] != 0);
                    Yama[slot] = pCODE;
                    i++;
                }
                pCODE++;
            }
            pCODE = 0x21;
            while (pCODE <= 0x29)
            {
                int i = 0;
                while (i < 4)
                {
                    int slot;
                    do
                    {
                        slot = Rnd.Next(136);
                    }
                    while (Yama[slot] != 0);
                    Yama[slot] = pCODE;
                    i++;
                }
                pCODE++;
            }
            pCODE = 0x31;
            while (pCODE <= 0x36)
            {
                int i = 0;
                while (i < 4)
                {
                    int slot;
                    do
                    {
                        slot = Rnd.Next(136);
                    }
                    while (Yama[slot] != 0);
                    Yama[slot] = pCODE;
                    i++;
                }
                pCODE++;
            }
            // After the 132 placements exactly four zero slots remain, so this fill places four
            // 0x37 tiles at positions left by the random placement.
            for (int i = 0; i <= (Yama.Length - 1); i++)
            {
                if (Yama[i] == 0)
                {
                    Yama[i] = 0x37;
                }
            }
        }

        /// <summary>
        /// Resets every seat's hand, melds, waits and pile to pNULL, then deals 13 consecutive
        /// tiles per seat from the start of Yama, seat 0 first, sorting each hand. yC ends at 52.
        /// </summary>
        public static void HaiPai()
        {
            for (int p = 0; p <= 3; p++)
            {
                for (int i = 0; i <= (TeHai[p].Length - 1); i++)
                {
                    TeHai[p][i] = pNULL;
                }
                for (int j = 0; j <= (Kui[p].Length - 1); j++)
                {
                    Kui[p][j].pCODE = pNULL;
                    Kui[p][j].TYPE = TYPENUM.pNULL;
                }
                for (int k = 0; k <= (Mati_Agari[p].Length - 1); k++)
                {
                    Mati_Agari[p][k] = pNULL;
                }
                for (int m = 0; m <= (Hou[p].Length - 1); m++)
                {
                    Hou[p][m].pCODE = pNULL;
                    Hou[p][m].STAT = PAISTAT.pNULL;
                }
            }
            yC = 0;
            for (int n = 0; n <= 3; n++)
            {
                for (int i = 0; i <= 12; i++)
                {
                    TeHai[n][i] = Yama[yC];
                    yC++;
                }
                Array.Sort(TeHai[n]);
            }
            // 70 is fewer than the 136 - 52 = 84 tiles left after dealing. The indicator reads in
            // Set_Dora and Set_uDora use the last slots of Yama.
            NokoriHai = 70;
        }

        public static void Set_KazeHai()
        {
            int[] baKazeList = new int[0];
            switch (Rule.ChanStyle)
            {
                case CHANSTYLEENUM.TonNan:
                    baKazeList = new int[] { 0x31, 50 };
                    break;

                case CHANSTYLEENUM.TonNanShaPe:
                    baKazeList = new int[] { 0x31, 50, 0x33, 0x34 };
                    break;

                case CHANSTYLEENUM.TonPu:
                    baKazeList = new int[] { 0x31 };
                    break;
            }
            // The round index is Kyoku / 4. For example, TonNan with Kyoku 5 gives round 1 and
            // BaKaze 50, while TonPu with Kyoku 5 is past its one-entry list and takes 0x31 + 1.
            int round = Kyoku / 4;
            if (round < baKazeList.Length)
            {
                BaKaze = baKazeList[round];
            }
            else if (round < 7)
            {
                BaKaze = 0x31 + round;
            }
            else
            {
                round -= 7;
                round /= 9;
                round++;
            }
            // The dealer's seat gets 0x31 and each following seat gets the next code. For example,
            // Oya 2 sets seats 2, 3, 0 and 1 to 0x31, 0x32, 0x33 and 0x34.
            for (int i = 0; i <= 3; i++)
            {
                JiKaze[(i + Oya) & 3] = 0x31 + i;
            }
        }

        /// <summary>
        /// Rebuilds Dora from DoraCount. Indicator i is Yama[length - 1 - i], and the listed tile
        /// is the code after it. Also sets KanCount and, on a fifth indicator, may raise
        /// YonKanNagare.
        /// </summary>
        public static void Set_Dora()
        {
            // At most five indicators are counted, one for each of four kans, and the first four
            // are used. KanCount is derived from the capped count.
            if (DoraCount > 5)
            {
                DoraCount = 5;
            }
            Dora[0] = pNULL;
            Dora[1] = pNULL;
            Dora[2] = pNULL;
            Dora[3] = pNULL;
            int i = 0;
            while (i <= (DoraCount - 1))
            {
                if (i < 4)
                {
                    int pCODE = Yama[(Yama.Length - 1) - i];
                    // Codes below 0x30 step within their high nibble, with low digit 9 wrapping to
                    // 1: 0x19 gives 0x11, and 0x05 gives 0x06. Codes from 0x31 step by one in two
                    // cycles: 0x34 gives 0x31, 0x36 gives 0x37, and 0x37 gives 0x35.
                    if (pCODE < 0x30)
                    {
                        if ((pCODE & 15) == 9)
                        {
                            pCODE = (pCODE & 240) + 1;
                        }
                        else
                        {
                            pCODE++;
                        }
                    }
                    else
                    {
                        pCODE++;
                        if (pCODE == 0x35)
                        {
                            pCODE = 0x31;
                        }
                        if (pCODE == 0x38)
                        {
                            pCODE = 0x35;
                        }
                    }
                    Dora[i] = pCODE;
                }
                i++;
            }
            // i ends at the capped DoraCount, so KanCount is DoraCount - 1. With DoraCount 0 it is
            // -1.
            KanCount = i - 1;
            // On a fifth indicator, the search looks for one seat whose first four Kui slots are
            // all aKan or mKan. An i of 4 means no single seat holds them, and only then, with
            // Allow_TochuRyukyoku set, is YonKanNagare raised. Four kans by one seat leave it
            // unset.
            if (i > 4)
            {
                for (i = 0; i <= 3; i++)
                {
                    if ((Kui[i][0].pCODE != pNULL) && (((Kui[i][0].TYPE == AI.TYPENUM.aKan) || (Kui[i][0].TYPE == AI.TYPENUM.mKan)) && (((Kui[i][1].TYPE == AI.TYPENUM.aKan) || (Kui[i][1].TYPE == AI.TYPENUM.mKan)) && ((Kui[i][2].TYPE == AI.TYPENUM.aKan) || (Kui[i][2].TYPE == AI.TYPENUM.mKan)))) && ((Kui[i][3].TYPE == AI.TYPENUM.aKan) || (Kui[i][3].TYPE == AI.TYPENUM.mKan)))
                    {
                        break;
                    }
                }
                if ((i == 4) && Rule.Allow_TochuRyukyoku)
                {
                    YonKanNagare = true;
                }
            }
        }

        /// <summary>
        /// Uses the same next-code rule as Set_Dora, but reads four slots further in: indicator i
        /// is Yama[length - 5 - i], so the first is the fifth slot from the end. The count comes
        /// from DoraCount as Set_Dora left it.
        /// </summary>
        public static void Set_uDora()
        {
            uDora[0] = pNULL;
            uDora[1] = pNULL;
            uDora[2] = pNULL;
            uDora[3] = pNULL;
            int i = 0;
            while (i <= (DoraCount - 1))
            {
                int pCODE = Yama[((Yama.Length - 1) - 4) - i];
                if (pCODE < 0x30)
                {
                    if ((pCODE & 15) == 9)
                    {
                        pCODE = (pCODE & 240) + 1;
                    }
                    else
                    {
                        pCODE++;
                    }
                }
                else
                {
                    pCODE++;
                    if (pCODE == 0x35)
                    {
                        pCODE = 0x31;
                    }
                    if (pCODE == 0x38)
                    {
                        pCODE = 0x35;
                    }
                }
                uDora[i] = pCODE;
                i++;
            }
        }

        /// <summary>
        /// Asks Set_PossibleKui, for each seat other than cPLAYER in turn order from cPLAYER + 1,
        /// whether it can ron. For kKan every other seat is tried. For aKan a seat is tried only
        /// when Allow_KokusiAnkanChankan is set and its KokusiTenpai is true. The first seat
        /// answering Ron sets ChankanFlag and is returned. Other kan types, or no such seat, return
        /// -1.
        /// </summary>
        public static int Is_ChanKan(int cPLAYER)
        {
            if (kTYPE == KANTYPEENUM.kKan)
            {
                int i = 0;
                while (i <= 3)
                {
                    int eID = (cPLAYER + i) & 3;
                    if (eID != cPLAYER)
                    {
                        if (Set_PossibleKui(eID) == ACTIONFLAG.Ron)
                        {
                            ChankanFlag = true;
                            return eID;
                        }
                    }
                    i++;
                }
                return -1;
            }
            if (kTYPE != KANTYPEENUM.aKan)
            {
                return -1;
            }
            if (!Rule.Allow_KokusiAnkanChankan)
            {
                return -1;
            }
            int j = 0;
            while (j <= 3)
            {
                int eID = (cPLAYER + j) & 3;
                if ((eID != cPLAYER) && KokusiTenpai[eID])
                {
                    if (Set_PossibleKui(eID) == ACTIONFLAG.Ron)
                    {
                        ChankanFlag = true;
                        return eID;
                    }
                }
                j++;
            }
            return -1;
        }

        /// <summary>
        /// Returns true only when Allow_TochuRyukyoku is set and all four Reach flags are set; the
        /// loop breaks at the first seat that has not reached.
        /// </summary>
        public static bool Is_4Reach()
        {
            if (!Rule.Allow_TochuRyukyoku)
            {
                return false;
            }
            int p = 0;
            while (p <= 3)
            {
                if (!Reach[p].FLAG)
                {
                    break;
                }
                p++;
            }
            if (p == 4)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts the seats other than cPLAYER whose RonList contains cPINFO[cPLAYER].pCODE, and
        /// returns true only when all three do.
        /// </summary>
        public static bool Is_三家和()
        {
            int RonCount = 0;
            for (int i = 0; i <= 3; i++)
            {
                if ((i != cPLAYER) && (Array.IndexOf<int>(RonList[i], cPINFO[cPLAYER].pCODE) != -1))
                {
                    RonCount++;
                }
            }
            if (RonCount == 3)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs Is_Tenpai, then rebuilds the seat's candidate lists, each cleared to pNULL and
        /// filled from index 0. Mati_Pon gets codes with an adjacent pair in AsTehai. Mati_Kan4 and
        /// Mati_Kan3 get codes held four or three times in TeHai. The three chi lists get codes
        /// that would complete a run with tiles held. Returns 0.
        /// </summary>
        public static int Set_Mati(int pID)
        {
            int i;
            int c;
            int Kan3Count;
            int Kan4Count;
            Is_Tenpai(pID);
            for (c = 0; c <= 7; c++)
            {
                Mati_Pon[pID][c] = pNULL;
            }
            int PonCount = 0;
            i = 0;
            c = pNULL;
            // Reads AsTehai[i + 1] up to i = 13, so AsTehai needs at least 15 entries. Each
            // distinct tile with a pair is recorded once as a pon candidate.
            while (i <= 13)
            {
                if (AsTehai[i] != c)
                {
                    c = AsTehai[i];
                    if (AsTehai[i + 1] == c)
                    {
                        Mati_Pon[pID][PonCount] = c;
                        PonCount++;
                    }
                }
                i++;
            }
            Kan3Count = 0;
            Kan4Count = 0;
            for (c = 0; c < 8; c++)
            {
                Mati_Kan3[pID][c] = pNULL;
                Mati_Kan4[pID][c] = pNULL;
            }
            c = 0;
            i = 0;
            // TeHai must be sorted so that copies are adjacent. A code at i that reappears at i +
            // 3 has four copies; otherwise, a match at i + 2 means three. The scan stops at the
            // first pNULL.
            while (i <= 11)
            {
                if (c != TeHai[pID][i])
                {
                    c = TeHai[pID][i];
                    if (c == pNULL)
                    {
                        break;
                    }
                    if ((i < (TeHai[pID].Length - 3)) && (TeHai[pID][i + 3] == c))
                    {
                        Mati_Kan4[pID][Kan4Count] = c;
                        Kan4Count++;
                    }
                    else if (TeHai[pID][i + 2] == c)
                    {
                        Mati_Kan3[pID][Kan3Count] = c;
                        Kan3Count++;
                    }
                }
                i++;
            }
            int Chi123Count = 0;
            int Chi987Count = 0;
            int Chi213Count = 0;
            for (c = 0; c < 0x10; c++)
            {
                Mati_Chi_1_23[pID][c] = pNULL;
                Mati_Chi_9_87[pID][c] = pNULL;
                Mati_Chi_2_13[pID][c] = pNULL;
            }
            // The chi scan stops at the first code at or above 0x30, so those codes must sort
            // after the others. Each distinct code is handled once, at its last copy. For a hand
            // holding 0x04, 0x05 and 0x07, it records 0x03 in Mati_Chi_1_23, 0x06 in Mati_Chi_9_87
            // and 0x06 in Mati_Chi_2_13.
            i = 0;
            while (i <= 12)
            {
                c = TeHai[pID][i];
                if (c >= 0x30)
                {
                    break;
                }
                if (TeHai[pID][i + 1] != c)
                {
                    // Skipping low digits 1 and 9 for the two edge lists keeps either list from
                    // getting a code with low digit 0 or 0xA.
                    if (((c & 15) != 1) && ((c & 15) != 9))
                    {
                        if (Array.IndexOf<int>(TeHai[pID], c + 1) != -1)
                        {
                            Mati_Chi_1_23[pID][Chi123Count] = c - 1;
                            Chi123Count++;
                        }
                        if (Array.IndexOf<int>(TeHai[pID], c - 1) != -1)
                        {
                            Mati_Chi_9_87[pID][Chi987Count] = c + 1;
                            Chi987Count++;
                        }
                    }
                    // A low digit of at most 7 keeps both c + 2 and the recorded c + 1 within 1 to
                    // 9 of the same nibble.
                    if (((c & 15) <= 7) && (Array.IndexOf<int>(TeHai[pID], c + 2) != -1))
                    {
                        Mati_Chi_2_13[pID][Chi213Count] = c + 1;
                        Chi213Count++;
                    }
                }
                i++;
            }
            return 0;
        }

        /// <summary>
        /// Checks the two hand tiles chosen for a chi around pCODE, one per call. Count 0 stores
        /// the first tile in Chi0 and accepts it if it lies within two of pCODE. Count 1 accepts
        /// the second only if it forms a run of three with pCODE and Chi0. Returns 0 when accepted
        /// and -1 otherwise; codes at or above 0x30 never pass. The Count 0 call must come first
        /// because Count 1 reads Chi0.
        /// </summary>
        public static int Check_ChiHai(int Count, int pCODE, CURRENTINFO pACT)
        {
            if (pCODE >= 0x30)
            {
                return -1;
            }
            switch (Count)
            {
                case 0:
                    Chi0 = pACT.pCODE;
                    // Chi0 is stored even when the first tile is rejected.
                    if ((pACT.pCODE == (pCODE + 1)) || (pACT.pCODE == (pCODE + 2)) || (pACT.pCODE == (pCODE - 1)) || (pACT.pCODE == (pCODE - 2)))
                    {
                        return 0;
                    }
                    return -1;

                case 1:
                    if (pCODE == Chi0)
                    {
                        return -1;
                    }
                    // For example, with pCODE 0x15, a Chi0 of 0x14 accepts 0x13 or 0x16, and a
                    // Chi0 of 0x13 accepts only 0x14.
                    if (Chi0 == (pCODE - 1))
                    {
                        if ((pACT.pCODE == (pCODE - 2)) || (pACT.pCODE == (pCODE + 1)))
                        {
                            return 0;
                        }
                        return -1;
                    }
                    if (Chi0 == (pCODE - 2))
                    {
                        if (pACT.pCODE == (pCODE - 1))
                        {
                            return 0;
                        }
                        return -1;
                    }
                    if (Chi0 == (pCODE + 1))
                    {
                        if ((pACT.pCODE == (pCODE + 2)) || (pACT.pCODE == (pCODE - 1)))
                        {
                            return 0;
                        }
                        return -1;
                    }
                    if (Chi0 == (pCODE + 2))
                    {
                        if (pACT.pCODE == (pCODE + 1))
                        {
                            return 0;
                        }
                        return -1;
                    }
                    break;
            }
            return -1;
        }

        /// <summary>
        /// Marks the first two adjacent slots holding aToitu[t] as Toitu. aTeHai must be sorted so
        /// that copies sit together. Nothing changes if the code is absent.
        /// </summary>
        private static void Lock_Atama(int t)
        {
            int pCODE = aToitu[t];
            for (int i = 0; i <= (aTLength - 2); i++)
            {
                if (aTeHai[i] == pCODE)
                {
                    aTYPE[i] = AI.TYPENUM.Toitu;
                    aTYPE[i + 1] = AI.TYPENUM.Toitu;
                    return;
                }
            }
        }

        /// <summary>
        /// Bit i of a selects aAnko[i]; for example, a = 5 locks aAnko[0] and aAnko[2], and a = 0
        /// does nothing. For each selected code, the method finds the first unassigned slot holding
        /// that code with the same code two places later. It marks those three slots Koutu +
        /// AnkoNo, numbering groups from 0 so that each triplet gets its own TYPENUM.
        /// </summary>
        private static void Lock_Anko(int a)
        {
            if (a != 0)
            {
                int pCODE;
                int i;
                int j;
                int bit = 1;
                int AnkoNo = 0;
                for (i = 0; i < cAnko; i++)
                {
                    if ((a & bit) != 0)
                    {
                        pCODE = aAnko[i];
                        j = 0;
                        while (j <= (aTLength - 3))
                        {
                            if (aTYPE[j] == TYPENUM.pNULL)
                            {
                                // The search stops at the first unassigned slot holding a higher
                                // code, since sorted order means the code cannot appear later. It
                                // also stops after one triplet per selected code.
                                if (aTeHai[j] <= pCODE)
                                {
                                    if ((aTeHai[j] < pCODE) || (aTeHai[j + 2] != pCODE))
                                    {
                                        j++;
                                        continue;
                                    }
                                    aTYPE[j++] = TYPENUM.Koutu + AnkoNo;
                                    aTYPE[j++] = TYPENUM.Koutu + AnkoNo;
                                    aTYPE[j++] = TYPENUM.Koutu + AnkoNo;
                                    AnkoNo++;
                                }
                                break;
                            }
                            j++;
                        }
                    }
                    bit = bit << 1;
                }
            }
        }

        /// <summary>
        /// Greedily joins each unassigned tile, lowest first, with the next unassigned tiles
        /// holding code + 1 and code + 2, marking the three slots Shuntu + ShuntuNo. Slots already
        /// marked by the other Lock_ methods are skipped, and a tile that cannot start a run stays
        /// pNULL. The method stops at the first unassigned code at or above 0x30. For example,
        /// 0x12, 0x12, 0x13, 0x13, 0x14, 0x14 gives two runs, numbered 0 and 1.
        /// </summary>
        private static void Lock_Shuntu()
        {
            int ShuntuNo = 0;
            for (int j = 0; j <= (aTLength - 3); j++)
            {
                if (aTYPE[j] == TYPENUM.pNULL)
                {
                    if (aTeHai[j] >= 0x30)
                    {
                        return;
                    }
                    int pCODE = aTeHai[j];
                    for (int k = j + 1; k < aTLength; k++)
                    {
                        if ((aTYPE[k] == TYPENUM.pNULL) && (aTeHai[k] >= (pCODE + 1)))
                        {
                            // Sorted order lets each inner scan stop as soon as a higher code
                            // appears.
                            if (aTeHai[k] > (pCODE + 1))
                            {
                                break;
                            }
                            bool found = false;
                            for (int m = k + 1; m < aTLength; m++)
                            {
                                if ((aTYPE[m] == TYPENUM.pNULL) && (aTeHai[m] >= (pCODE + 2)))
                                {
                                    if (aTeHai[m] > (pCODE + 2))
                                    {
                                        break;
                                    }
                                    aTYPE[j] = TYPENUM.Shuntu + ShuntuNo;
                                    aTYPE[k] = TYPENUM.Shuntu + ShuntuNo;
                                    aTYPE[m] = TYPENUM.Shuntu + ShuntuNo;
                                    ShuntuNo++;
                                    found = true;
                                    break;
                                }
                            }
                            if (found)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans sorted aTeHai for codes with at least two adjacent copies, stored in aToitu, and
        /// at least three, stored in aAnko, with one entry per distinct code. Each list ends with
        /// pNULL, so it needs one slot more than its count. A code with three or four copies
        /// appears in both lists. Returns cToitu.
        /// </summary>
        private static int Search_ToituAnko()
        {
            int pCODE = 0xff;
            cToitu = 0;
            for (int i = 0; i <= (aTLength - 2); i++)
            {
                if (aTeHai[i] != pCODE)
                {
                    pCODE = aTeHai[i];
                    if (aTeHai[i + 1] == pCODE)
                    {
                        aToitu[cToitu++] = pCODE;
                    }
                }
            }
            aToitu[cToitu] = pNULL;
            pCODE = 0xff;
            cAnko = 0;
            for (int j = 0; j <= (aTLength - 3); j++)
            {
                if (aTeHai[j] != pCODE)
                {
                    pCODE = aTeHai[j];
                    if ((aTeHai[j + 1] == pCODE) && (aTeHai[j + 2] == pCODE))
                    {
                        aAnko[cAnko++] = pCODE;
                    }
                }
            }
            aAnko[cAnko] = pNULL;
            return cToitu;
        }

        /// <summary>
        /// A pID of -1 clears IPPATU for all four seats; any other value clears it only for that
        /// seat.
        /// </summary>
        public static void Delete_ReachIppatu(int pID)
        {
            if (pID == -1)
            {
                int p = 0;
                while (p <= 3)
                {
                    Reach[p].IPPATU = false;
                    p++;
                }
            }
            else
            {
                Reach[pID].IPPATU = false;
            }
        }
    }
}
