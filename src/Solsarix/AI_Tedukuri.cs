/*
 * Reads a player's hand for the AI. Tehai_Assessment copies TeHai[pID] into AsTehai, sorts it, and
 * writes a tag for every slot into w_面子_L and w_面子_R. The L split scans from low codes upward and
 * the R split mirrors it from the top down, so the two can read the same tiles differently. Each
 * tag packs a set number (read back with & 0xF00), a shape in bits 4 to 7 (0x10 triplet, 0x20 run,
 * 0x30 adjacent pair, 0x40 gap, 0x50 edge, 0x60 pair) and a position in the low nibble.
 * Get_MentuAtamaInfo and Tedukuri read these tags, so Tehai_Assessment must run first, and
 * Tedukuri also needs Init_TedukuriAddr to have filled Tedukuri_Addr. Select_TenpaiHai works on
 * TeHai and Mati_Agari directly and puts both back before it returns.
 */
namespace Mahjong.Solsarix
{
    public partial class AI
    {
        /// <summary>
        /// Fills Atama with pair candidates and MentuCount with a count of complete sets, both
        /// taken from the tags Tehai_Assessment left in w_面子_L and w_面子_R. pID matters only for
        /// Is_HonPai.
        /// </summary>
        private static void Get_MentuAtamaInfo(int pID)
        {
            // All four lists and Count are rebuilt from empty on each call, so nothing from the
            // previous hand carries over.
            Atama.飜牌 = new pINFO[0];
            Atama.字牌 = new pINFO[0];
            Atama.一九 = new pINFO[0];
            Atama.中張 = new pINFO[0];
            Atama.Count = 0;

            int c;
            int ai;
            c = 0;
            ai = -1;
            // c remembers the last code seen, so each distinct code is looked at once, through its
            // first slot. The loop ends at the first pNULL, which expects empty slots to sort
            // after every tile code.
            for (ai = 0; ai <= 13; ai++)
            {
                if (c != AsTehai[ai])
                {
                    c = AsTehai[ai];
                    if (c == pNULL)
                    {
                        break;
                    }
                    // A slot is a pair candidate only when both splits tagged it with the pair
                    // shape 0x60. A pair that either split used inside a run, triplet or chain is
                    // left out.
                    if ((w_面子_L[ai] & 0xF0) == 0x60 && (w_面子_R[ai] & 0xF0) == 0x60)
                    {
                        // Codes at or above 0x30 go to 飜牌 when Is_HonPai is nonzero for this
                        // player, and to 字牌 otherwise. Codes below 0x30 are sorted by their low
                        // nibble.
                        if (c >= 0x30)
                        {
                            if (Is_HonPai(c, pID) != 0)
                            {
                                // Each append copies the list into an array one entry longer.
                                // Entries therefore stay in ascending code order, and pIDX points
                                // at the first copy in AsTehai. Count is the total across all four
                                // lists.
                                pINFO[] work = new pINFO[Atama.飜牌.Length + 1];
                                if (Atama.飜牌.Length != 0)
                                {
                                    System.Array.Copy(Atama.飜牌, work, Atama.飜牌.Length);
                                }
                                Atama.飜牌 = work;
                                Atama.飜牌[Atama.飜牌.Length - 1].pCODE = c;
                                Atama.飜牌[Atama.飜牌.Length - 1].pIDX = ai;
                                Atama.Count += 1;
                            }
                            else
                            {
                                pINFO[] work = new pINFO[Atama.字牌.Length + 1];
                                if (Atama.字牌.Length != 0)
                                {
                                    System.Array.Copy(Atama.字牌, work, Atama.字牌.Length);
                                }
                                Atama.字牌 = work;
                                Atama.字牌[Atama.字牌.Length - 1].pCODE = c;
                                Atama.字牌[Atama.字牌.Length - 1].pIDX = ai;
                                Atama.Count += 1;
                            }
                        }
                        else if ((c & 0xF) == 1 || (c & 0xF) == 9)
                        {
                            pINFO[] work = new pINFO[Atama.一九.Length + 1];
                            if (Atama.一九.Length != 0)
                            {
                                System.Array.Copy(Atama.一九, work, Atama.一九.Length);
                            }
                            Atama.一九 = work;
                            Atama.一九[Atama.一九.Length - 1].pCODE = c;
                            Atama.一九[Atama.一九.Length - 1].pIDX = ai;
                            Atama.Count += 1;
                        }
                        else
                        {
                            pINFO[] work = new pINFO[Atama.中張.Length + 1];
                            if (Atama.中張.Length != 0)
                            {
                                System.Array.Copy(Atama.中張, work, Atama.中張.Length);
                            }
                            Atama.中張 = work;
                            Atama.中張[Atama.中張.Length - 1].pCODE = c;
                            Atama.中張[Atama.中張.Length - 1].pIDX = ai;
                            Atama.Count += 1;
                        }
                    }
                }
            }

            // The set count uses only the L split. Example: a triplet tagged 0x110, 0x111, 0x112
            // at slots 0 to 2 adds one. A run adds one at its third tile, whose low byte is 0x22.
            MentuCount = 0;
            ai = -1;
            do
            {
                ai += 1;
                c = AsTehai[ai];
                if (c == pNULL)
                {
                    break;
                }
                // Low byte 0x10 is the first tile of a triplet (tag 0x10, position 0), whatever its
                // set number.
                if ((w_面子_L[ai] & 0xFF) == 0x10)
                {
                    MentuCount += 1;
                    // Together with the ai += 1 at the top of the loop, this moves past the whole
                    // triplet. A fourth copy tagged 0x13 matches neither test and adds nothing.
                    ai += 2;
                }
                else
                {
                    // A run is counted once, through its 0x22 tile. A run lengthened to five tiles
                    // by the merge step still holds a single 0x22, so it also counts once.
                    if ((w_面子_L[ai] & 0xFF) == 0x22)
                    {
                        MentuCount += 1;
                    }
                }
            } while (true);
        }
        /// <summary>
        /// Builds both splits of the hand. The passes treat 0 as untagged and mostly act only on
        /// slots still at 0. This method never clears w_面子_L or w_面子_R, so both are expected to
        /// hold zeros on entry. The passes run in a fixed order: runs, triplets, adjacent pairs,
        /// gap chains, gap tiles beside runs, edge tiles, tiles beside triplets, then pairs. A tile
        /// taken by an earlier pass is not offered to later ones, so reordering the passes changes
        /// the reading.
        /// </summary>
        static private void Tehai_Assessment(int pID)
        {
            // Sixteen slots are copied, and the loops read as far as index 15 through ai + 1 and
            // ai + 2. After the ascending sort, equal codes sit side by side. Loops that stop at
            // 0x30 or at pNULL expect those codes to come after the number codes.
            System.Array.Copy(TeHai[pID], AsTehai, 16);
            System.Array.Sort(AsTehai);
            // tripletsAfterRuns is fixed at true, so triplets are found by the pass after the runs,
            // not by the block below it.
            bool tripletsAfterRuns = true;
            int ai, aj, jj;
            // MentuNo is the set number stored in bits 8 and up. It goes up once for each new group.
            int MentuNo = 1;
            int kk;
            bool found = false;
            int c = 0;
            if (!tripletsAfterRuns)
            {
                ai = 0;
                while (ai <= 13)
                {
                    if (c != AsTehai[ai])
                    {
                        c = AsTehai[ai];
                        if (c == pNULL)
                        {
                            break;
                        }
                        if (c == AsTehai[ai + 2])
                        { /* Set From Pair Sequence */
                            w_面子_L[ai] = (MentuNo << 8) + 0x10;
                            w_面子_L[ai + 1] = (MentuNo << 8) + 0x10 + 1;
                            w_面子_L[ai + 2] = (MentuNo << 8) + 0x10 + 2;
                            MentuNo += 1;
                        }
                    }
                    ai += 1;
                }
            }
            // Run pass for the L split. Each free number code c looks forward for a free c+1, then
            // for a free c+2 beyond it. The three are tagged 0x20, 0x21 and 0x22 under a new set
            // number. Example: 2, 3, 3, 4 tags slots 0, 1 and 3, leaving the second 3 free.
            ai = 0;
            while (ai <= 13)
            {
                c = AsTehai[ai];
                if (c >= 0x30)
                {
                    break;
                }
                if (w_面子_L[ai] == 0)
                {
                    // Of several free copies of one code, only the last starts a run, so the
                    // earlier copies stay free for the triplet and pair passes.
                    if (w_面子_L[ai + 1] != 0 || AsTehai[ai + 1] != c)
                    {
                        do
                        {
                            found = false;
                            // Because codes are sorted, each search stops at the first free code
                            // beyond its target. Tagged slots are stepped over, so a tile already
                            // in a set is never used again.
                            aj = ai + 1;
                            while (aj <= 13)
                            {
                                if (w_面子_L[aj] == 0)
                                {
                                    if (AsTehai[aj] > (c + 1))
                                    {
                                        break;
                                    }
                                    if (AsTehai[aj] == (c + 1))
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                aj += 1;
                            }
                            if (found)
                            {
                                found = false;
                                int kk_ = aj + 1;
                                while (kk_ <= 13)
                                {
                                    if (w_面子_L[kk_] == 0)
                                    {
                                        if (AsTehai[kk_] > (c + 2))
                                        {
                                            break;
                                        }
                                        if (AsTehai[kk_] == (c + 2))
                                        {
                                            found = true;
                                            break;
                                        }
                                    }
                                    kk_ += 1;
                                }
                                if (found)
                                {
                                    w_面子_L[ai] = (MentuNo << 8) + 0x20;
                                    w_面子_L[aj] = (MentuNo << 8) + 0x20 + 1;
                                    w_面子_L[kk_] = (MentuNo << 8) + 0x20 + 2;
                                    MentuNo += 1;
                                }
                            }
                        }
                        while (false);
                    }
                }
                ai += 1;
            }

            if (tripletsAfterRuns)
            {
                // k is a byte index. That is enough because indices never go past 13.
                byte k, sameCount = 0;
                int[] aSameIDX = new int[6];
                // Triplet pass. From each free slot, the scan collects later slots holding the
                // same code until it meets pNULL or a tagged slot. Three or four copies become one
                // set with positions 0 to 3. Two copies stay free for the pair passes.
                for (jj = 0; jj <= 13; jj++)
                {
                    c = AsTehai[jj];
                    if (c == pNULL)
                    {
                        break;
                    }
                    if (w_面子_L[jj] == 0)
                    {
                        aSameIDX[0] = jj;
                        sameCount = 1;
                        for (k = (byte)(jj + 1); k <= 13; k += 1)
                        {
                            // The non-short-circuit | evaluates both sides, so w_面子_L[k] is
                            // read even on a pNULL slot.
                            if (AsTehai[k] == pNULL |  w_面子_L[k] != 0)
                            {
                                break;
                            }
                            if (AsTehai[k] == c)
                            {
                                aSameIDX[sameCount] = k;
                                sameCount += 1;
                            }
                        }
                        if (sameCount >= 3)
                        {
                            k = 0;
                            do
                            {
                                w_面子_L[aSameIDX[k]] = (MentuNo << 8) + 0x10 + k;
                                k += 1;
                            } while (k <= (sameCount - 1));
                            MentuNo += 1;
                        }
                    }
                }
            }
            // This pass runs twice because the duplicate rule below skips a copy whose free twin
            // follows it. Example: with 3, 3, 4, 4 the first pass pairs slots 1 and 2. On the
            // second pass, slot 0 sees a tagged twin and pairs with the 4 at slot 3.
            for (jj = 0; jj <= 1; jj++)
            {
                for (ai = 0; ai <= 13; ai++)
                {
                    c = AsTehai[ai];
                    if (c >= 0x30)
                    {
                        break;
                    }
                    // Codes ending 1 or 8 do not start an adjacent pair here. This leaves the 1-2
                    // and 8-9 shapes to the edge pass, which tags them 0x50.
                    if ((c & 15) != 8 && (c & 15) != 1 && w_面子_L[ai] == 0)
                    {
                        if (AsTehai[ai + 1] != c || w_面子_L[ai + 1] != 0)
                        {
                            aj = ai + 1;
                            while (aj <= 13)
                            {
                                if (w_面子_L[aj] == 0)
                                {
                                    if (AsTehai[aj] > (c + 1))
                                    {
                                        break;
                                    }
                                    if (AsTehai[aj] == (c + 1))
                                    {
                                        w_面子_L[ai] = (MentuNo << 8) + 0x30;
                                        w_面子_L[aj] = (MentuNo << 8) + 0x30 + 1;
                                        MentuNo += 1;
                                        // If c-1 is the last tile of a run, the new pair is merged
                                        // into that run's set with positions 3 and 4, and MentuNo is
                                        // given back. For example, 3-4-5 followed by 6-7 becomes
                                        // one five-tile run.
                                        int kk_ = ai - 1;
                                        while (kk_ >= 0)
                                        {
                                            if (AsTehai[kk_] < c - 1)
                                            {
                                                break;
                                            }
                                            if (AsTehai[kk_] == c - 1)
                                            {
                                                if ((w_面子_L[kk_] & 255) != 0x22)
                                                {
                                                    break;
                                                }
                                                MentuNo -= 1;
                                                kk = w_面子_L[kk_] & 0xF00;
                                                w_面子_L[ai] = kk + 0x20 + 3;
                                                w_面子_L[aj] = kk + 0x20 + 4;
                                                break;
                                            }
                                            kk_ -= 1;
                                        }
                                        // Only the first free c+1 is taken, and this break ends
                                        // the forward search once the pair is made.
                                        break;
                                    }
                                }
                                aj += 1;
                            }
                        }
                    }
                }
            }

            // Gap waits: tiles spaced by 2 (for example 3-5-7) are chained under one set number,
            // positions 0, 1, 2 and so on. aChainIDX holds up to six indices.
            int[] aChainIDX = new int[6];
            int chainCount = 0;
            for (ai = 0; ai <= 13; ai++)
            {
                c = AsTehai[ai];
                if (c >= 0x30)
                {
                    break;
                }
                if (w_面子_L[ai] == 0)
                {
                    if (AsTehai[ai + 1] != c || w_面子_L[ai + 1] != 0)
                    {
                        aChainIDX[0] = ai;
                        chainCount = 1;
                        for (aj = ai + 1; aj <= 13; aj += 1)
                        {
                            // The chain grows in exact steps of 2 from its last member and stops
                            // at the first code more than 2 above it. Tagged slots and repeated
                            // codes are stepped over.
                            if (AsTehai[aj] > (AsTehai[aChainIDX[chainCount - 1]] + 2))
                            {
                                break;
                            }
                            if (w_面子_L[aj] == 0 && AsTehai[aj] == (AsTehai[aChainIDX[chainCount - 1]] + 2))
                            {
                                aChainIDX[chainCount] = aj;
                                chainCount += 1;
                            }
                        }

                        if (chainCount > 1)
                        {
                            jj = 0;
                            do
                            {
                                w_面子_L[aChainIDX[jj]] = (MentuNo << 8) + 0x40 + jj;
                                jj += 1;
                            } while (jj <= (chainCount - 1));
                            // If the slot after the last chain member holds the same code, that
                            // slot is tagged 0x60 under the chain's set number. Example: 3, 5, 5
                            // tags the 3 as 0x40, the first 5 as 0x41 and the second 5 as 0x60.
                            if (AsTehai[aChainIDX[chainCount - 1]] == AsTehai[aChainIDX[chainCount - 1] + 1])
                            {
                                w_面子_L[aChainIDX[chainCount - 1] + 1] = (MentuNo << 8) + 0x60;
                            }
                            MentuNo += 1;
                        }
                    }
                }
            }
            // Gap tiles beside runs. A free code joins a run's set as 0x40 when the next slot
            // holds c+2 and opens that run (low byte 0x20). It joins as 0x41 when a lower slot
            // holds c-2 and closes a run (low byte 0x22). Example: a run 3-4-5 with a free 7 after
            // it puts the 7 into the run's set as 0x41.
            for (ai = 0; ai <= 13; ai++)
            {
                c = AsTehai[ai];
                if (c >= 0x30)
                {
                    break;
                }
                if (w_面子_L[ai] == 0)
                {
                    if (AsTehai[ai + 1] == (c + 2) && (w_面子_L[ai + 1] & 0xff) == 0x20)
                    {
                        w_面子_L[ai] = (w_面子_L[ai + 1] & 0xf00) + 0x40;
                    }
                    // The backward scan starts at ai + 1 and skips slots equal to c. It stops at
                    // c-1 or at any code below c-2, so a c-2 counts only when no c-1 lies between.
                    // A match here overrides the 0x40 written just above.
                    for (aj = ai + 1; aj >= 0; aj--)
                    {
                        if (AsTehai[aj] != c)
                        {
                            if (AsTehai[aj] == (c - 1) || AsTehai[aj] < (c - 2))
                            {
                                break;
                            }
                            if (AsTehai[aj] == (c - 2) && (w_面子_L[aj] & 255) == 0x22)
                            {
                                kk = w_面子_L[aj] & 0xf00;
                                w_面子_L[ai] = kk + 0x40 + 1;
                                MentuNo += 1;
                                break;
                            }
                        }
                    }
                }
            }
            // Edge pass; 80 is 0x50, the edge tag. A free code ending 9 looks downward for c-1. A
            // free code ending 1 checks the next slot for c+1.
            for (ai = 0; ai <= 13; ai++)
            {
                c = AsTehai[ai];
                if (c >= 0x30)
                {
                    break;
                }
                if (w_面子_L[ai] == 0)
                {
                    if ((c & 15) == 9)
                    {
                        aj = ai - 1;
                        while (aj >= 0)
                        {
                            if (AsTehai[aj] < (c - 1))
                            {
                                break;
                            }
                            if (AsTehai[aj] == (c - 1))
                            {
                                if (w_面子_L[aj] == 0)
                                {
                                    // When the free c-1 has c-2 directly below it, the two take
                                    // that slot's tag value plus 1 and plus 2, continuing whatever
                                    // set and position it holds.
                                    if (aj != 0 && AsTehai[aj - 1] == (c - 2))
                                    {
                                        w_面子_L[aj] = w_面子_L[aj - 1] + 1;
                                        w_面子_L[ai] = w_面子_L[aj - 1] + 2;
                                    }
                                    else
                                    {
                                        // Otherwise the two form a new edge set, with c-1 as 0x50
                                        // and c as 0x51. The scan is not ended here and carries on
                                        // to lower slots.
                                        w_面子_L[aj] = (MentuNo << 8) + 80;
                                        w_面子_L[ai] = (MentuNo << 8) + 80 + 1;
                                        MentuNo += 1;
                                    }
                                }
                                else
                                {
                                    // A c-1 that is already a gap tile (0x40) takes the 9 into its
                                    // set as 0x51. Example: codes ending 6, 8 and 9 chain the 6
                                    // and 8 as 0x40 and 0x41, and this step adds the 9 as 0x51.
                                    if ((w_面子_L[aj] & 0xf0) == 64)
                                    {
                                        kk = w_面子_L[aj] & 0xf00;
                                        w_面子_L[ai] = kk + 80 + 1;
                                        MentuNo += 1;
                                        break;
                                    }
                                }
                            }
                            aj -= 1;
                        }
                    }
                    else
                    {
                        // For a free code ending 1 with c+1 in the next slot, both start a new
                        // edge set if c+1 is free. Otherwise the 1 joins c+1's set as 0x50.
                        if ((c & 15) == 1 && AsTehai[ai + 1] == (c + 1))
                        {
                            if (w_面子_L[ai + 1] == 0)
                            {
                                w_面子_L[ai] = (MentuNo << 8) + 80;
                                w_面子_L[ai + 1] = (MentuNo << 8) + 80 + 1;
                                MentuNo += 1;
                            }
                            else
                            {
                                kk = w_面子_L[ai + 1] & 0xf00;
                                w_面子_L[ai] = kk + 80;
                            }
                        }
                    }
                }
            }

            // Tiles beside triplets. A free number code next to a triplet tile (tag 0x10) joins
            // that triplet's set at position 0. The slot below is checked first: c-1 gives 0x30,
            // or 0x50 when that code ends in 1, and c-2 gives 0x40. The slot above is checked only
            // when the slot below is not a triplet tile. Example: a free 6 after 5-5-5 becomes
            // 0x30 in that set.
            for (ai = 0; ai <= 13; ai++)
            {
                c = AsTehai[ai];
                if (c >= 0x30)
                {
                    break;
                }
                if (w_面子_L[ai] == 0)
                {
                    if (ai != 0 && (w_面子_L[ai - 1] & 240) == 0x10)
                    {
                        if (AsTehai[ai - 1] == c - 1)
                        {
                            if ((AsTehai[ai - 1] & 15) == 1)
                            {
                                w_面子_L[ai] = (w_面子_L[ai - 1] & 0xf00) + 80;
                            }
                            else
                            {
                                w_面子_L[ai] = (w_面子_L[ai - 1] & 0xf00) + 0x30;
                            }
                        }
                        else
                        {
                            if (AsTehai[ai - 1] == (c - 2))
                            {
                                w_面子_L[ai] = (w_面子_L[ai - 1] & 0xf00) + 0x40;
                            }
                        }
                    }
                    else
                    {
                        if ((w_面子_L[ai + 1] & 240) == 16)
                        {
                            if (AsTehai[ai + 1] == (c + 1))
                            {
                                if ((AsTehai[ai + 1] & 15) == 9)
                                {
                                    w_面子_L[ai] = (w_面子_L[ai + 1] & 0xf00) + 80;
                                }
                                else
                                {
                                    w_面子_L[ai] = (w_面子_L[ai + 1] & 0xf00) + 0x30;
                                }
                            }
                            else
                            {
                                if (AsTehai[ai + 1] == (c + 2))
                                {
                                    w_面子_L[ai] = (w_面子_L[ai + 1] & 0xf00) + 0x40;
                                }
                            }
                        }
                    }
                }
            }

            // Pair pass. It is the only L pass that also covers codes of 0x30 and up, and it stops
            // at pNULL instead. A free slot whose next slot holds the same code either starts a
            // new pair (0x60, 0x61) with it, or joins that slot's set as 0x60 if the slot is
            // tagged.
            for (ai = 0; ai <= 13; ai++)
            {
                if (w_面子_L[ai] == 0)
                {
                    c = AsTehai[ai];
                    if (c == pNULL)
                    {
                        break;
                    }
                    if (c == AsTehai[ai + 1])
                    {
                        if (w_面子_L[ai + 1] == 0)
                        {
                            w_面子_L[ai] = (MentuNo << 8) + 0x60;
                            w_面子_L[ai + 1] = (MentuNo << 8) + 0x60 + 1;
                            MentuNo += 1;
                        }
                        else
                        {
                            w_面子_L[ai] = (w_面子_L[ai + 1] & 0xf00) + 0x60;
                        }
                    }
                    else
                    {
                        if (ai != 0 && c == AsTehai[ai - 1])
                        {
                            if (w_面子_L[ai - 1] == 0)
                            {
                                w_面子_L[ai] = (MentuNo << 8) + 0x60;
                                w_面子_L[ai + 1] = (MentuNo << 8) + 0x60 + 1;
                                MentuNo += 1;
                            }
                            else
                            {
                                // A free copy whose twin below is already tagged takes the twin's
                                // set number with tag 0x60. A leftover copy beside a pair or chain
                                // therefore ends up in the same set.
                                w_面子_L[ai] = (w_面子_L[ai - 1] & 0xf00) + 0x60;
                            }
                        }
                    }
                }
            }
            // The R split numbers its sets again from 1 and mirrors each L pass, scanning from
            // slot 13 downward. Within a set, the highest slot gets position 0, so in R a run's
            // 0x20 is its top tile and 0x22 its bottom tile. Example: 1, 2, 3, 4 reads as run
            // 1-2-3 plus a free 4 in L, but as run 2-3-4 plus a free 1 in R.
            MentuNo = 1;
            if (!tripletsAfterRuns)
            {
                c = 0;
                ai = 13;
                while (ai >= 2)
                {
                    if (AsTehai[ai] != pNULL && c != AsTehai[ai])
                    {
                        c = AsTehai[ai];
                        if (c == AsTehai[ai - 2])
                        {
                            w_面子_R[ai] = (MentuNo << 8) + 0x10;
                            w_面子_R[ai - 1] = (MentuNo << 8) + 0x10 + 1;
                            w_面子_R[ai - 2] = (MentuNo << 8) + 0x10 + 2;
                            MentuNo += 1;
                        }
                    }
                    ai -= 1;
                }
            }
            ai = 13;
            while (ai >= 2)
            {
                c = AsTehai[ai];
                // Scanning from the top meets pNULL and codes of 0x30 or more first, so these are
                // skipped with c < 0x30 rather than ending the loop. The duplicate rule is
                // mirrored: of several free copies, only the lowest starts a run.
                if (c < 0x30 && w_面子_R[ai] == 0)
                {
                    if (w_面子_R[ai - 1] != 0 || AsTehai[ai - 1] != c)
                    {
                        do
                        {
                            found = false;
                            aj = ai - 1;
                            while (aj >= 1)
                            {
                                if (w_面子_R[aj] == 0)
                                {
                                    if (AsTehai[aj] < (c - 1))
                                    {
                                        break;
                                    }
                                    if (AsTehai[aj] == (c - 1))
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                aj -= 1;
                            }
                            if (found)
                            {
                                found = false;
                                int kk_ = aj - 1;
                                while (kk_ >= 0)
                                {
                                    if (w_面子_R[kk_] == 0)
                                    {
                                        if (AsTehai[kk_] < (c - 2))
                                        {
                                            break;
                                        }
                                        if (AsTehai[kk_] == (c - 2))
                                        {
                                            found = true;
                                            break;
                                        }
                                    }
                                    kk_ -= 1;
                                }
                                if (found)
                                {
                                    // The top code c gets 0x20, c-1 gets 0x21 and c-2 gets 0x22.
                                    w_面子_R[ai] = (MentuNo << 8) + 0x20;
                                    w_面子_R[aj] = (MentuNo << 8) + 0x20 + 1;
                                    w_面子_R[kk_] = (MentuNo << 8) + 0x20 + 2;
                                    MentuNo += 1;
                                }
                            }
                        } while (false);
                    }
                }
                ai -= 1;
            }

            aChainIDX = new int[6];
            if (tripletsAfterRuns)
            {
                int sameCount = 0;
                int[] aSameIDX = new int[6];
                for (jj = 0; jj <= 13; jj++)
                {
                    c = AsTehai[jj];
                    if (c == pNULL)
                    {
                        break;
                    }
                    if (w_面子_R[jj] == 0)
                    {
                        aSameIDX[0] = jj;
                        sameCount = 1;
                        for (byte k = (byte)(jj + 1); k <= 13; k += 1)
                        {
                            if (AsTehai[k] == pNULL| w_面子_R[k] != 0)
                            {
                                break;
                            }
                            if (AsTehai[k] == c)
                            {
                                aSameIDX[sameCount] = k;
                                sameCount += 1;
                            }
                        }
                        if (sameCount >= 3)
                        {
                            int k = 0;
                            do
                            {
                                // Positions are counted from the top. Example: three copies at
                                // slots 4 to 6 give slot 6 0x10, slot 5 0x11 and slot 4 0x12.
                                w_面子_R[aSameIDX[k]] = (MentuNo << 8) + 0x10 + (sameCount - 1 - k);
                                k += 1;
                            } while (k <= (sameCount - 1));
                            MentuNo += 1;
                        }
                    }
                }
            }

            for (jj = 0; jj <= 1; jj++)
            {
                for (ai = 13; ai >= 1; ai--)
                {
                    c = AsTehai[ai];
                    // In the mirrored adjacent-pair pass, codes ending 2 or 9 do not start a pair,
                    // which matches the L exclusion of 1 and 8 seen from the top. The higher code
                    // gets 0x30 and the lower gets 0x31.
                    if (c < 0x30 && (c & 15) != 2 && (c & 15) != 9 && w_面子_R[ai] == 0)
                    {
                        if (AsTehai[ai - 1] != c || w_面子_R[ai - 1] != 0)
                        {
                            aj = ai - 1;
                            while (aj >= 0)
                            {
                                if (w_面子_R[aj] == 0)
                                {
                                    if (AsTehai[aj] < (c - 1))
                                    {
                                        break;
                                    }
                                    if (AsTehai[aj] == (c - 1))
                                    {
                                        w_面子_R[ai] = (MentuNo << 8) + 0x30;
                                        w_面子_R[aj] = (MentuNo << 8) + 0x30 + 1;
                                        MentuNo += 1;
                                        for (int kk_ = ai + 1; kk_ <= 13; kk_++)
                                        {
                                            if (AsTehai[kk_] > (c + 1))
                                            {
                                                break;
                                            }
                                            if (AsTehai[kk_] == (c + 1))
                                            {
                                                // The merge looks upward for c+1, which in R is the
                                                // bottom tile (0x22) of a run. Example: a free 4-5
                                                // below a run whose 8, 7, 6 are tagged 0x20, 0x21,
                                                // 0x22 becomes positions 0x23 (the 5) and 0x24 (the
                                                // 4) of that run.
                                                if ((w_面子_R[kk_] & 255) != 0x22)
                                                {
                                                    break;
                                                }
                                                MentuNo -= 1;
                                                kk = w_面子_R[kk_] & 0xf00;
                                                w_面子_R[ai] = kk + 0x20 + 3;
                                                w_面子_R[aj] = kk + 0x20 + 4;
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                                aj -= 1;
                            }
                        }
                    }
                }
            }

            aChainIDX = new int[6];
            chainCount = 0;
            // Mirrored gap chain. From each free code, the chain steps down in exact 2s and the
            // top tile gets position 0. Example: 7, 5, 3 become 0x40, 0x41 and 0x42 reading from
            // the top.
            for (ai = 13; ai >= 1; ai--)
            {
                c = AsTehai[ai];
                if (c < 0x30 && w_面子_R[ai] == 0)
                {
                    if (AsTehai[ai - 1] != c || w_面子_R[ai - 1] != 0)
                    {
                        aChainIDX[0] = ai;
                        chainCount = 1;
                        for (aj = ai - 1; aj >= 0; aj--)
                        {
                            if (AsTehai[aj] < (AsTehai[aChainIDX[chainCount - 1]] - 2))
                            {
                                break;
                            }
                            if (w_面子_R[aj] == 0 && AsTehai[aj] == (AsTehai[aChainIDX[chainCount - 1]] - 2))
                            {
                                aChainIDX[chainCount] = aj;
                                chainCount += 1;
                            }
                        }

                        if (chainCount > 1)
                        {
                            jj = 0;
                            do
                            {
                                w_面子_R[aChainIDX[jj]] = (MentuNo << 8) + 0x40 + jj;
                                jj += 1;
                            } while (jj <= (chainCount - 1));
                            // For the mirrored chain, the highest tile is aChainIDX[0], and a copy
                            // just above it is tagged as a pair.
                            if (AsTehai[aChainIDX[0]] == AsTehai[aChainIDX[0] + 1])
                            {
                                w_面子_R[aChainIDX[0] + 1] = (MentuNo << 8) + 0x60;
                            }
                            MentuNo += 1;
                        }
                    }
                }
            }
            // Mirrored gap tiles beside runs. A free code joins as 0x40 when the slot below holds
            // c-2 and tops a run (0x20 in R). It joins as 0x41 when a higher slot holds c+2 at a
            // run's bottom (0x22 in R). The upward scan stops at c+1 or at anything above c+2.
            for (ai = 13; ai >= 1; ai--)
            {
                c = AsTehai[ai];
                if (c < 0x30 && w_面子_R[ai] == 0)
                {
                    if (ai != 0 && AsTehai[ai - 1] == (c - 2) && (w_面子_R[ai - 1] & 255) == 0x20)
                    {
                        w_面子_R[ai] = (w_面子_R[ai - 1] & 0xf00) + 0x40;
                    }
                    for (aj = ai + 1; aj <= 13; aj++)
                    {
                        if (AsTehai[aj] != c)
                        {
                            if (AsTehai[aj] == (c + 1)  | AsTehai[aj] > (c + 2))
                            {
                                break;
                            }
                            if (AsTehai[aj] == (c + 2) && (w_面子_R[aj] & 255) == 0x22)
                            {
                                kk = w_面子_R[aj] & 0xf00;
                                w_面子_R[ai] = kk + 0x40 + 1;
                                MentuNo += 1;
                                break;
                            }
                        }
                    }
                }
            }
            // Mirrored edge pass. A free code ending 1 looks upward for c+1, and a free code
            // ending 9 checks the slot below for c-1. In a new edge set, the higher code takes
            // 0x50.
            for (ai = 13; ai >= 0; ai--)
            {
                c = AsTehai[ai];
                if (c < 0x30 && w_面子_R[ai] == 0)
                {
                    if ((c & 15) == 1)
                    {
                        aj = ai + 1;
                        while (aj <= 13)
                        {
                            if (AsTehai[aj] > (c + 1))
                            {
                                break;
                            }
                            if (AsTehai[aj] == (c + 1))
                            {
                                if (w_面子_R[aj] == 0)
                                {
                                    // A free c+1 with c+2 directly above it makes c+1 and c take
                                    // that slot's tag value plus 1 and plus 2.
                                    if (AsTehai[aj + 1] == (c + 2))
                                    {
                                        w_面子_R[aj] = w_面子_R[aj + 1] + 1;
                                        w_面子_R[ai] = w_面子_R[aj + 1] + 2;
                                    }
                                    else
                                    {
                                        w_面子_R[aj] = (MentuNo << 8) + 80;
                                        w_面子_R[ai] = (MentuNo << 8) + 80 + 1;
                                        MentuNo += 1;
                                    }
                                }
                                else
                                {
                                    // A c+1 already tagged as a gap tile (0x40) takes the 1 into
                                    // its set as 0x51.
                                    if ((w_面子_R[aj] & 240) == 64)
                                    {
                                        kk = w_面子_R[aj] & 0xf00;
                                        w_面子_R[ai] = kk + 80 + 1;
                                        MentuNo += 1;
                                        break;
                                    }
                                }
                            }
                            aj += 1;
                        }
                    }
                    else
                    {
                        // A free 9 with an 8 in the slot below forms a new edge set (9 as 0x50, 8
                        // as 0x51) if the 8 is free. Otherwise the 9 joins the 8's set as 0x50.
                        if (ai != 0 && (c & 15) == 9 && AsTehai[ai - 1] == (c - 1))
                        {
                            if (w_面子_R[ai - 1] == 0)
                            {
                                w_面子_R[ai] = (MentuNo << 8) + 80;
                                w_面子_R[ai - 1] = (MentuNo << 8) + 80 + 1;
                                MentuNo += 1;
                            }
                            else
                            {
                                kk = w_面子_R[ai - 1] & 0xF00;
                                w_面子_R[ai] = kk + 80;
                            }
                        }
                    }
                }
            }

            // Mirrored triplet-neighbour pass. It checks the slot above first, and the slot below
            // only when the slot above is not a triplet tile. A c+1 ending in 9 or a c-1 ending in
            // 1 gives 0x50, other adjacent codes give 0x30, and a gap of 2 gives 0x40.
            for (ai = 13; ai >= 0; ai--)
            {
                c = AsTehai[ai];
                if (c < 0x30 && w_面子_R[ai] == 0)
                {
                    if ((w_面子_R[ai + 1] & 240) == 0x10)
                    {
                        if (AsTehai[ai + 1] == (c + 1))
                        {
                            if ((AsTehai[ai + 1] & 15) == 9)
                            {
                                w_面子_R[ai] = (w_面子_R[ai + 1] & 0xf00) + 80;
                            }
                            else
                            {
                                w_面子_R[ai] = (w_面子_R[ai + 1] & 0xf00) + 0x30;
                            }
                        }
                        else
                        {
                            if (AsTehai[ai + 1] == (c + 2))
                            {
                                w_面子_R[ai] = (w_面子_R[ai + 1] & 0xf00) + 0x40;
                            }
                        }
                    }
                    else
                    {
                        if (ai != 0 && (w_面子_R[ai - 1] & 240) == 0x10)
                        {
                            if (AsTehai[ai - 1] == (c - 1))
                            {
                                if ((AsTehai[ai - 1] & 15) == 1)
                                {
                                    w_面子_R[ai] = (w_面子_R[ai - 1] & 0xf00) + 80;
                                }
                                else
                                {
                                    w_面子_R[ai] = (w_面子_R[ai - 1] & 0xf00) + 0x30;
                                }
                            }
                            else
                            {
                                if (AsTehai[ai - 1] == (c - 2))
                                {
                                    w_面子_R[ai] = (w_面子_R[ai - 1] & 0xf00) + 0x40;
                                }
                            }
                        }
                    }
                }
            }
            // Mirrored pair pass over every code, with pNULL slots skipped. A free copy pairs with
            // the copy below it, or joins that copy's set when it is tagged. The copy above is
            // tried only when the slot below differs.
            for (ai = 13; ai >= 0; ai--)
            {
                if (w_面子_R[ai] == 0)
                {
                    c = AsTehai[ai];
                    if (c != pNULL)
                    {
                        if (ai != 0 && c == AsTehai[ai - 1])
                        {
                            if (w_面子_R[ai - 1] == 0)
                            {
                                w_面子_R[ai] = (MentuNo << 8) + 0x60;
                                w_面子_R[ai - 1] = (MentuNo << 8) + 0x60 + 1;
                                MentuNo += 1;
                            }
                            else
                            {
                                w_面子_R[ai] = (w_面子_R[ai - 1] & 0xf00) + 0x60;
                            }
                        }
                        else
                        {
                            if (c == AsTehai[ai + 1])
                            {
                                if (w_面子_R[ai + 1] == 0)
                                {
                                    w_面子_R[ai] = (MentuNo << 8) + 0x60;
                                    w_面子_R[ai - 1] = (MentuNo << 8) + 0x60 + 1;
                                    MentuNo += 1;
                                }
                                else
                                {
                                    w_面子_R[ai] = (w_面子_R[ai + 1] & 0xf00) + 0x60;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Tries each distinct code as a discard and records in w_聴牌 those that leave Is_Tenpai
        /// nonzero, together with their waits and remaining counts. Returns true when at least one
        /// discard gives tenpai and, for an AI player, the expected points reach p_最低必要点.
        /// </summary>
        static bool Select_TenpaiHai(int pID)
        {
            // AsTehaiTmp keeps the hand as given and tmpMatiAgari keeps the waits. Both are needed
            // because Is_Tenpai runs on an altered TeHai[pID], and the loop reads Mati_Agari[pID]
            // after each call.
            int[] AsTehaiTmp = new int[TeHai[pID].Length];
            System.Array.Copy(TeHai[pID], AsTehaiTmp, TeHai[pID].Length);

            int[] SortedTehai = new int[TeHai[pID].Length];
            System.Array.Copy(TeHai[pID], SortedTehai, TeHai[pID].Length);
            System.Array.Sort(SortedTehai);
            int[] tmpMatiAgari = new int[Mati_Agari[pID].Length];
            System.Array.Copy(Mati_Agari[pID], tmpMatiAgari, Mati_Agari[pID].Length);

            int pCODE = AI.pNULL, i, j, k;
            bool tenpaiFound = false;

            // Only the first cPINFO[pID].pCOUNT slots of the sorted copy are tried, and each code
            // is passed to Is_Tenpai once.
            for (i = 0; i <= cPINFO[pID].pCOUNT - 1; i++)
            {
                // A repeated code takes the entry of the slot before it, so every copy of a tenpai
                // discard carries the same waits. Entries for discards that do not give tenpai are
                // never written. The Mati != null tests therefore expect w_聴牌 to start cleared.
                if (pCODE == SortedTehai[i])
                {
                    if (w_聴牌[i - 1].Mati != null)
                    {
                        k = w_聴牌[i - 1].Mati.Length;
                        w_聴牌[i].Mati = new int[k];
                        w_聴牌[i] = w_聴牌[i - 1];
                    }
                }
                else
                {
                    pCODE = SortedTehai[i];

                    // Each try starts again from the sorted hand, blanks slot i with pNULL and
                    // re-sorts. The blank is then ordered with the other empty slots before
                    // Is_Tenpai looks at the hand.
                    System.Array.Copy(SortedTehai, TeHai[pID], TeHai[pID].Length);
                    TeHai[pID][i] = pNULL;
                    System.Array.Sort(TeHai[pID]);

                    if (Is_Tenpai(pID) != 0)
                    {
                        w_聴牌[i].pCODE = pCODE;
                        // The waits are the entries of Mati_Agari[pID] before its first pNULL, and
                        // k is their count. Example: two waits followed by pNULL give k = 2 and a
                        // two-entry Mati.
                        k = System.Array.IndexOf<int>(Mati_Agari[pID], pNULL);
                        w_聴牌[i].Mati = new int[k];
                        System.Array.Copy(Mati_Agari[pID], w_聴牌[i].Mati, k);
                        tenpaiFound = true;
                    }
                }
            }

            // The hand is put back before the counts and the point estimate, so the rest of the
            // method runs on the hand as it was passed in.
            System.Array.Copy(AsTehaiTmp, TeHai[pID], TeHai[pID].Length);
            if (tenpaiFound)
            {
                int uCount = 0;
                // For each recorded discard, Zan is the sum of Count_Zan over its waits, with
                // pCODE reused as the running sum. Example: two waits with Count_Zan values 2 and
                // 3 give Zan 5.
                for (i = 0; i <= 13; i++)
                {
                    if (w_聴牌[i].Mati != null)
                    {
                        pCODE = 0;
                        for (j = 0; j <= w_聴牌[i].Mati.Length - 1; j++)
                        {
                            k = Count_Zan(pID, w_聴牌[i].Mati[j]);
                            pCODE += k;
                        }
                        w_聴牌[i].Zan = pCODE;
                        uCount += pCODE;
                    }
                }
                // Slot 15 holds the total over all recorded entries and is not a discard of its
                // own. Copies of one code each add their shared count.
                w_聴牌[15].Zan = uCount;
                // The estimate receives Mati_Agari[pID] by ref, as the loop's Is_Tenpai calls left
                // it. It is overwritten from tmpMatiAgari just below.
                int k_Point = AI.Calc_ExpectedPoint(pID, cPINFO[pID].pCODE, ref Mati_Agari[pID]);
                // Human players keep their tenpai list whatever the points. For an AI player below
                // p_最低必要点, all 16 entries are cleared and the method reports no tenpai.
                if (!Human[pID] && k_Point < pPar[pID].p_最低必要点)
                {
                    System.Array.Clear(w_聴牌, 0, 16);
                    tenpaiFound = false;
                }
            }
            System.Array.Copy(tmpMatiAgari, Mati_Agari[pID], Mati_Agari[pID].Length);
            return tenpaiFound;
        }
        /**
         * 配牌手作り Ver4.0
         */
        private static void Init_TedukuriAddr()
        {
            // The order of this table is the order of discard rules. Tedukuri runs the entries in
            // sequence, and each one raises rPRIO, so the index sets each rule's priority value.
            // Entry 19 is never called: the loop in Tedukuri stops at entry 18, and its yLOCK[21]
            // branch handles that hand by itself.
            TdFunc[] work = new TdFunc[20];
            work[ 0] = 孤立一九字牌;
            work[ 1] = 一捨一二四;
            work[ 2] = 孤立二八;
            work[ 3] = 孤立飜牌;
            work[ 4] = 孤立中張;
            work[ 5] = 四連七連;
            work[ 6] = 暗刻付属辺張;
            work[ 7] = 暗刻付属嵌張;
            work[ 8] = 一九対子落し_頭残;
            work[ 9] = 字牌対子落し_頭残;
            work[10] = 順子付属嵌張;
            work[11] = 辺張落し;
            work[12] = 嵌張落し;
            work[13] = 暗刻付属両面;
            work[14] = 中張対子落し_頭残;
            work[15] = 飜牌対子落し_頭残;
            work[16] = 両面落し;
            work[17] = 順子付属対子;
            work[18] = 不明;
            work[19] = 国士無双;
            // Tedukuri calls through Tedukuri_Addr, so this must run before any Tedukuri call.
            Tedukuri_Addr = work;
        }
        /// <summary>
        /// Ranks the tiles in AsTehai as discard candidates by writing a reason code per slot into
        /// AsKouho, then copies each code and reason into w_手作り. It depends on the tags
        /// Tehai_Assessment left in w_面子_L and w_面子_R, and it always returns 0.
        /// </summary>
        private static int Tedukuri(int pID)
        {
            int i;
            // When yLOCK[21][15] is nonzero, the tags are not read. Every code of 0x30 or more and
            // every code ending 1 or 9 gets priority 18, and every other code gets 253.
            if (yLOCK[21][15] != 0)
            {
                rPRIO = 18;
                int k = 0;
                for (i = 0; i <= 13; i++)
                {
                    int pCODE = AsTehai[i];
                    if (pCODE == pNULL)
                    {
                        break;
                    }
                    if (pCODE >= 0x30)
                    {
                        AsKouho[i] = rPRIO;
                        k += 1;
                    }
                    else
                    {
                        if ((pCODE & 15) == 1 || (pCODE & 15) == 9)
                        {
                            AsKouho[i] = rPRIO;
                            k += 1;
                        }
                        else
                        {
                            AsKouho[i] = 253;
                        }
                    }
                }
                // When all 14 tiles are of that kind, a tile equal to the next one is marked 252
                // instead. Example: with two copies at slots 6 and 7, slot 6 becomes 252 and slot
                // 7 keeps 18.
                if (k == 14)
                {
                    for (i = 0; i <= 12; i++)
                    {
                        int pCODE = AsTehai[i];
                        if (pCODE == AsTehai[i + 1])
                        {
                            AsKouho[i] = 252;
                        }
                    }
                }
                // kCOUNT is set to 1 in this branch. In the other branch, only the rules add to
                // it.
                kCOUNT = 1;
            }
            else
            {
                for (i = 0; i <= 15; i++)
                {
                    // Empty slots and tiles tagged in either split start at 255. Some rules write
                    // only to slots that hold 0, others (such as 一捨一二四) only to slots that
                    // hold 255.
                    if (AsTehai[i] == pNULL || w_面子_L[i] != 0 || w_面子_R[i] != 0)
                    {
                        AsKouho[i] = 255;
                    }
                }
                // Slots not set to 255 keep whatever AsKouho held, so rules that write only to
                // slots holding 0 expect those slots to have been zeroed before the call. Each
                // rule raises rPRIO by one before writing: 孤立一九字牌 writes 1, 一捨一二四 writes 2, 孤立二八
                // writes 3 and 孤立飜牌 writes 4.
                rPRIO = 0;
                for (int k = 0; k <= Tedukuri_Addr.Length - 2; k++)
                {
                    Tedukuri_Addr[k](pID);
                }
            }
            // All 16 slots are copied, empty ones included. In the rule branch, empty slots carry
            // 255.
            for (i = 0; i <= 15; i++)
            {
                w_手作り[i].pCODE = AsTehai[i];
                w_手作り[i].理由 = AsKouho[i];
            }
            return 0;
        }
        /**
         * 孤立した字牌・幺九牌。
         * ・孤立無援と見做せる牌であること。
         * 目的：字牌一索を切り捨てる優位性の高い子牌の選択。
         */
        private static int 孤立一九字牌(int pID)
        {
            // Ranks free tiles, meaning those not at 255 and so untagged in both splits. It takes
            // number codes ending 1 or 9, and codes of 0x30 and up for which Is_HonPai is zero.
            // Only a slot still at 0 takes the priority, so a priority written earlier is kept.
            // kCOUNT counts every match, whether written or not.
            rPRIO += 1;
            for (int i = 0; i <= 13; i++)
            {
                int pCODE = AsTehai[i];
                if (pCODE == pNULL)
                {
                    break;
                }
                else if (AsKouho[i] != 255)
                {
                    if (pCODE < 0x30)
                    {
                        if ((pCODE & 15) != 1 && (pCODE & 15) != 9)
                        {
                            continue;
                        }
                    }
                    else if (Is_HonPai(pCODE, pID) != 0)
                    {
                        continue;
                    }

                    if (AsKouho[i] == 0)
                    {
                        AsKouho[i] = rPRIO;
                    }
                    kCOUNT += 1;
                }
            }
            return 0;
        }
        /**
         * 字牌字牌の隣にある一二四牌
         * ・孤立無援と見做せる牌であること
         * ・且つ、二三で終わる連続性を所持していない事
         * 目的：節約、焼け石に水を防ぐ
         */
        private static int 一捨一二四(int pID)
        {
            int i;
            int pCODE = 0;
            rPRIO += 1;
            // The scan starts at slot 1 because it reads AsTehai[i - 1]. Example: for codes ending
            // 6, 8 and 9 with nothing else nearby, the L split tags 6 and 8 as 0x40, 0x41 and the
            // 9 as 0x51 in one set. At the 8 every test holds, so the 9, which is tagged and
            // therefore at 255, gets priority 2.
            for (i = 1; i <= 13; i++)
            {
                pCODE = AsTehai[i];
                if (pCODE >= 0x30)
                {
                    break;
                }
                // The tile is a gap-wait tile and the tile at i+1 is an edge-wait tile (0x50) of
                // the same set. The code two below is at i-1 but not also at i-2, and i+1 and i+2
                // are not a pair. In that case the tile at i+1 is the candidate.
                if ((w_面子_L[i] & 0xF0) == 0x40 && (w_面子_L[i] & 0xFF0) == (w_面子_L[i + 1] & 0xFF0) - 0x10 && AsTehai[i - 1] == pCODE - 2
                    && (i < 2 || AsTehai[i - 2] != pCODE - 2)
                    && AsTehai[i + 2] != AsTehai[i + 1]
                    )
                {
                    // This rule writes only over slots marked 255.
                    if (AsKouho[i + 1] == 255) AsKouho[i + 1] = rPRIO;
                    kCOUNT += 1;
                }
            }
            // Mirror on the R split. The gap tile is at i and the edge tile at i - 1, and c+2 must
            // be at i+1 but not also at i+2. The i != 1 test keeps the read of slot i - 2 in
            // range. Example: codes ending 1, 2 and 4 make the 1 the candidate.
            for (i = 13; i >= 1; i--)
            {
                pCODE = AsTehai[i];
                if (pCODE < 0x30
                    && (w_面子_R[i] & 0xF0) == 0x40 && (w_面子_R[i] & 0xFF0) == (w_面子_R[i - 1] & 0xFF0) - 0x10 && AsTehai[i + 1] == pCODE + 2
                    && AsTehai[i + 2] != pCODE + 2
                    && i != 1
                    && AsTehai[i - 2] != AsTehai[i - 1]
                    )
                {
                    if (AsKouho[i - 1] == 255) AsKouho[i - 1] = rPRIO;
                    kCOUNT += 1;
                }
            }
            return 0;
        }
        /**
         * 孤立した二索組の牌。
         * 目的：字牌一索を切り捨てる優位性の高い子牌の選択。
         */
        private static int 孤立二八(int pID)
        {
            // Same pattern as 孤立一九字牌 with priority 3, applied to free number codes ending 2 or 8.
            rPRIO += 1;
            for (int i = 0; i <= 13; i++)
            {
                int pCODE = AsTehai[i];
                if (pCODE == pNULL)
                {
                    break;
                }
                else if (AsKouho[i] != 255 && pCODE < 0x30 && ((pCODE & 15) == 2 || (pCODE & 15) == 8))
                {
                    if (AsKouho[i] == 0)
                    {
                        AsKouho[i] = rPRIO;
                    }
                    kCOUNT += 1;
                }
            }
            return 0;
        }
        /**
         * 孤立していて、役牌の可能性がある牌。
         * 目的：手拍子で切られがちな役牌を優位推奨する。
         */
        private static int 孤立飜牌(int pID)
        {
            // Priority 4 goes to free tiles for which Is_HonPai is nonzero. No code-range test is
            // made, so any code Is_HonPai accepts is ranked here.
            rPRIO += 1;
            for (int i = 0; i <= 13; i++)
            {
                int pCODE = AsTehai[i];
                if (pCODE == pNULL)
                {
                    break;
                }
                else
                {
                    if (AsKouho[i] != 255 && Is_HonPai(pCODE, pID) != 0)
                    {
                        if (AsKouho[i] == 0)
                        {
                            AsKouho[i] = rPRIO;
                        }
                        kCOUNT += 1;
                    }
                }
            }
            return 0;
        }
    }
}
