/*
 * Scores winning patterns for one player from static state shared across AI. Each Is_ method reads
 * up to three views of the hand: the grouped hand in yTehai/yTLength, the raw tiles in
 * aTeHai/aTLength, and the called melds in aKui/aKLength. It returns a count, 0 when the pattern
 * is absent and 13 for the largest ones. Tile codes keep a suit in the high four bits (0, 16 or
 * 32) and a rank in the low four, and codes from 48 up are treated as honours. Several checks call
 * a larger or overlapping check first, or split on Menzen, so overlapping patterns are not both
 * counted. Is_AnyoneNagasiMangan works on the four discard piles and writes pResult and PW itself.
 */
using System;

namespace Mahjong.Solsarix
{
    public partial class AI
    {
        /// <summary>
        /// Adds whatever Is_HonPai returns, for this pID, for each concealed triplet group and for
        /// each called meld whose code is 48 or above.
        /// </summary>
        private static int Is_h1_飜牌(int pID, int apCODE)
        {  //風牌、三元牌
            // A pNULL in aTYPE[0] makes this, and most grouped checks below, return 0. Is_y1_国士無双
            // requires exactly that state, so it never scores alongside them.
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i, k;
            int pc = 0;

            for (i = 0; i <= yTLength - 1; i++) {
                k = yTehai[i].pCODE;
                // TYPE is masked to its high four bits, so every variant in the triplet class
                // matches Koutu.
                if ((yTehai[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Koutu) {
                    pc = pc + Is_HonPai(k, pID);
                }
            }
            // Called melds are not filtered by type here; any with code 48 or above goes to
            // Is_HonPai.
            for (i = 0; i <= aKLength - 1; i++) {
                k = aKui[i].pCODE;
                if (k >= 48) {
                    pc = pc + Is_HonPai(k, pID);
                }
            }
            return pc;
        }
        /// <summary>
        /// Runs once per entry in Dora, so a code listed twice counts twice. Concealed tiles are
        /// matched one by one, while called melds are matched through their pCODE and type.
        /// </summary>
        private static int Is_h1_ドラ(int pID, int apCODE)
        {     //ドラ
            int i, j, k;
            int pc = 0;
            for (i = 0; i <= DoraCount - 1; i++)
            {
                j = 0;
                while (j <= aTLength - 1)
                {
                    k = aTeHai[j];
                    // The scan stops at the first pNULL even if aTLength is larger.
                    if (k == pNULL) { break;}
                    if (k == Dora[i])
                    {
                        pc = pc + 1;
                    }
                    j = j + 1;
                }
                j = 0;
                // Called melds are walked over the whole aKui array up to the first pNULL code,
                // not up to aKLength.
                while (j <= aKui.Length - 1)
                {
                    k = aKui[j].pCODE;
                    if (k == pNULL) { break;}
                    if (aKui[j].TYPE == TYPENUM.Shuntu)
                    { //順子
                        // Taking a run's pCODE as its lowest tile, the run holds the dora when
                        // pCODE is the dora code or one or two below it. For example, Dora[i] = 5
                        // matches runs at 3, 4 and 5, each adding one.
                        if (k == Dora[i] || k == Dora[i] - 1 || k == Dora[i] - 2)
                        {
                            pc = pc + 1;
                        }
                    }
                    else if (aKui[j].TYPE == TYPENUM.Koutu)
                    { //刻子
                        if (k == Dora[i])
                        {
                            pc = pc + 3;
                        }
                    }
                    else //槓子
                    {
                        // Every meld type other than Shuntu and Koutu lands here and adds four for
                        // a matching code.
                        if (k == Dora[i])
                        {
                            pc = pc + 4;
                        }
                    }
                    j = j + 1;
                }
            }
            return pc;
        }
        /// <summary>
        /// Counts the same way as Is_h1_ドラ but against uDora, and only while Reach[pID].FLAG is
        /// set.
        /// </summary>
        private static int Is_h1_裏ドラ(int pID, int apCODE)
        {     //裏ドラ
            if (!Reach[pID].FLAG)
            {
                return 0;
            }
            int pc = 0;
            for (int i = 0; i <= DoraCount - 1; i++)
            {
                int j = 0;
                while (j <= aTLength - 1)
                {
                    int k = aTeHai[j];
                    if (k == pNULL)
                    {
                        break;
                    }
                    if (k == uDora[i])
                    {
                        pc = pc + 1;
                    }
                    j = j + 1;
                }
                j = 0;
                while (j <= aKui.Length - 1)
                {
                    int k = aKui[j].pCODE;
                    if (k == pNULL)
                    {
                        break;
                    }
                    if (aKui[j].TYPE == TYPENUM.Shuntu)
                    {
                        if (k == uDora[i] || k == uDora[i] - 1 || k == uDora[i] - 2)
                        {
                            pc = pc + 1;
                        }
                    }
                    else if (aKui[j].TYPE == TYPENUM.Koutu)
                    {
                        if (k == uDora[i])
                        {
                            pc = pc + 3;
                        }
                    }
                    else
                    {
                        if (k == uDora[i])
                        {
                            pc = pc + 4;
                        }
                    }
                    j = j + 1;
                }
            }
            return pc;
        }
        /// <summary>
        /// Closed hands only. Returns 0 whenever Is_h2_二盃口 scores, so the two are never both
        /// counted.
        /// </summary>
        private static int Is_h1_一盃口(int pID, int apCODE)
        {
            if (!Menzen[pID])
            {
                return 0;
            }
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            if (Is_h2_二盃口(pID, apCODE) != 0)
            {
                return 0;
            }
            // Looks for a concealed run whose pCODE appears again as a run in a later group.
            // Searching from i+1 stops a group from matching itself.
            for (int i = 0; i<=yTLength-1; i = i + 1) {
                int n = yTehai[i].pCODE;
                if (((int)yTehai[i].TYPE & 0xf0) == (int)TYPENUM.Shuntu)
                {
                    int[] i2 = new int[]
                    {
                        n
                    };
                    if (AI.yTExist(ref i2, TYPENUM.Shuntu, i + 1, false))
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Needs pID equal to cPLAYER and NokoriHai at or below zero. Is_h1_河底撈魚 uses the opposite
        /// pID test, so for a given pID at most one of the two scores.
        /// </summary>
        private static int Is_h1_海底摸月(int pID, int apCODE)
        {
            if (pID != cPLAYER)
            {
                return 0;
            }
            if (NokoriHai <= 0)
            {
                return 1;
            }
            return 0;
        }
        private static int Is_h1_河底撈魚(int pID, int apCODE)
        {
            if (pID == cPLAYER)
            {
                return 0;
            }
            if (NokoriHai <= 0)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// With ChankanFlag set, this and Is_h1_槓ブリ return 0 while Is_h1_槍槓 returns 1. Otherwise
        /// any kTYPE other than None scores, here for cPLAYER and in 槓ブリ for everyone else.
        /// </summary>
        private static int Is_h1_嶺上開花(int pID, int apCODE)
        {
            if (AI.ChankanFlag)
            {
                return 0;
            }
            if (pID != cPLAYER)
            {
                return 0;
            }
            if (AI.kTYPE != KANTYPEENUM.None)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Depends only on ChankanFlag; neither pID nor apCODE is read.
        /// </summary>
        private static int Is_h1_槍槓(int pID, int apCODE)
        {
            if (AI.ChankanFlag)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Rule-gated mirror of Is_h1_嶺上開花 for a pID other than cPLAYER.
        /// </summary>
        private static int Is_h1_槓ブリ(int pID, int apCODE)
        {
            if (!Rule.Allow_Kanburi)
            {
                return 0;
            }
            if (AI.ChankanFlag)
            {
                return 0;
            }
            if (pID == cPLAYER)
            {
                return 0;
            }
            if (AI.kTYPE != KANTYPEENUM.None)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Closed hands only. Only the seventh entry of yTehai is inspected: its TYPE must equal
        /// 22, and the other six entries are not checked.
        /// </summary>
        private static int Is_h1_七対子(int pID, int apCODE)
        {
            if (!Menzen[pID])
            {
                return 0;
            }
            if (yTehai[6].TYPE == (TYPENUM)22)
            {
                return 2;
            }
            return 0;
        }
        /// <summary>
        /// Searches for three runs whose codes sit three apart in one suit: 1, 4, 7, then the same
        /// shifted by 16 and by 32. Scores 2 when closed and 1 when open.
        /// </summary>
        private static int Is_h2_一気通貫(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int[] i2 = new int[]
            {
                1,
                4,
                7
            };
            // Each miss moves on to the next suit, overwriting the same array in place before the
            // next search.
            if (!AI.yTExist(ref i2, TYPENUM.Shuntu, 0, true))
            {
                i2[0] = 17;
                i2[1] = 20;
                i2[2] = 23;
                if (!AI.yTExist(ref i2, TYPENUM.Shuntu, 0, true))
                {
                    i2[0] = 33;
                    i2[1] = 36;
                    i2[2] = 39;
                    if (!AI.yTExist(ref i2, TYPENUM.Shuntu, 0, true))
                    {
                        return 0;
                    }
                }
            }
            if (Menzen[pID])
            {
                return 2;
            }
            return 1;
        }
        /// <summary>
        /// Works in two passes. First, each called run seeds a search for its rank in all three
        /// suits. If none matches, each concealed run seeds a search instead.
        /// </summary>
        private static int Is_h2_三色同順(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i, n;
            bool f = false;
            for (i = 0; i <= aKui.Length - 1; i++) {
                n = aKui[i].pCODE;
                if (n == pNULL) {
                    break;
                }
                if (aKui[i].TYPE == TYPENUM.Shuntu) {
                    // Masking keeps only the rank, so n, n+16 and n+32 are that rank in each suit.
                    // For example, a called run at 19 gives 3, 19 and 35.
                    n = n & 0xf;
                    int[] i2 = new int[]
                    {
                        n,
                        n + 16,
                        n + 32
                    };
                    // On the first match the loop stops, and the score then depends only on
                    // Menzen.
                    if (AI.yTExist(ref i2, TYPENUM.Shuntu, 0, true))
                    {
                        f = true;
                        break;
                    }
                }
            }
            if (f)
            {
                if (Menzen[pID])
                {
                    return 2;
                }
                return 1;
            }
            else
            {
                // This pass uses the concealed run's full code, so the seed must be the
                // lowest-coded run of the three; the other two are sought at +16 and +32 in later
                // groups.
                for (i = 0; i <= yTLength - 1; i = i + 1) {
                    if ((yTehai[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Shuntu) {
                        n = yTehai[i].pCODE;
                        int[] i2 = new int[2];
                        i2[0] = n + 16;
                        i2[1] = n + 32;
                        if (AI.yTExist(ref i2, TYPENUM.Shuntu, i + 1, true))
                        {
                            break;
                        }
                    }
                }
                // i equals yTLength only when the loop ran to the end without a break, meaning no
                // match was found.
                if (i == yTLength)
                {
                    return 0;
                }
                if (Menzen[pID])
                {
                    return 2;
                }
                return 1;
            }
        }
        /// <summary>
        /// Closed hands only. Finds a first duplicated run, steps past it, then looks for a second
        /// duplicated run among the remaining groups.
        /// </summary>
        private static int Is_h2_二盃口(int pID, int apCODE)
        {
            if (!Menzen[pID])
            {
                return 0;
            }
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i;
            int n = 0;
            for (i = 0; i <= yTLength - 1; i++) {
                n = yTehai[i].pCODE;
                if (((int)yTehai[i].TYPE & 0xf0) == (int)TYPENUM.Shuntu) {
                    int[] i2 = new int[]
                    {
                        n
                    };
                    if (AI.yTExist(ref i2, TYPENUM.Shuntu, i + 1, false)) {
                        break;
                    }
                }
            }
            if (i == yTLength) {
                return 0;
            }
            // After the break, n still holds the matched code. This moves two entries past the
            // first run of the pair, then skips any further entry with that same code, so a third
            // or fourth copy of one run cannot form the second pair. For example, runs 2, 2, 5, 5:
            // i lands on the first 5, finds its match, and returns 2. Four runs all at 2 are all
            // skipped and give 0.
            i += 2;
            while (i <= yTLength - 1 && n == yTehai[i].pCODE) {
                i = i + 1;
            }
            while (i <= yTLength - 1) {
                n = yTehai[i].pCODE;
                if (((int)yTehai[i].TYPE & 0xf0) == (int)TYPENUM.Shuntu) {
                    int[] i2 = new int[]
                    {
                        n
                    };
                    if (AI.yTExist(ref i2, TYPENUM.Shuntu, i + 1, false)) {
                        return 2;
                    }
                }
                i = i + 1;
            }
            return 0;
        }
        /// <summary>
        /// Every group must reach a terminal or honour: a run must start at rank 1 or 7, and any
        /// other suited group must be rank 1 or 9. At least one run and one honour are required.
        /// Is_h3_純全帯幺九 rejects every honour, so the two never both score.
        /// </summary>
        private static int Is_h2_混全帯幺九(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i;
            bool JihaiFlag = false;
            bool NoShuntuFlag = true;
            for (i = 0; i <= yTLength - 1; i++) {
                if (yTehai[i].pCODE >= 48)
                {
                    JihaiFlag = true;
                }
                else if ((yTehai[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Shuntu)
                {
                    NoShuntuFlag = false;
                    if ((yTehai[i].pCODE & 15) != 1 && (yTehai[i].pCODE & 15) != 7)
                    {
                        return 0;
                    }
                }
                else if ((yTehai[i].pCODE & 15) != 1 && (yTehai[i].pCODE & 15) != 9)
                {
                    return 0;
                }
            }
            for (i = 0; i <= aKLength - 1; i++) {
                if (aKui[i].pCODE >= 48) {
                    JihaiFlag = true;
                } else if ((aKui[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Shuntu) {
                    NoShuntuFlag = false;
                    if ((aKui[i].pCODE & 15) != 1 && (aKui[i].pCODE & 15) != 7) {
                        return 0;
                    }
                } else if ((aKui[i].pCODE & 15) != 1 && (aKui[i].pCODE & 15) != 9) {
                    return 0;
                }
            }
            if (NoShuntuFlag) {
                return 0;
            }
            if (!JihaiFlag) {
                return 0;
            }
            if (Menzen[pID]) {
                return 2;
            }
            return 1;
        }
        /// <summary>
        /// Scores 2, open or closed, when there is no run among concealed groups or called melds.
        /// Returns 0 first when Is_y1_四暗刻 scores.
        /// </summary>
        private static int Is_h2_対々和(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            if (Is_y1_四暗刻(pID, apCODE) != 0) {
                return 0;
            }
            // Any code in the seventh slot of yTehai rejects the hand.
            if (yTehai[6].pCODE != pNULL) {
                return 0;
            }
            int i = 0;
            while (i <= yTLength - 1) {
                if ((yTehai[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Shuntu) {
                    return 0;
                }
                i = i + 1;
            }
            i = 0;
            while (i <= aKLength - 1) {
                if (aKui[i].TYPE == TYPENUM.Shuntu) {
                    return 0;
                }
                i = i + 1;
            }
            return 2;
        }
        /// <summary>
        /// Sums yTCount over codes 53, 54 and 55. A total of 8 scores here and 9 scores in
        /// Is_y1_大三元, so the two cannot overlap.
        /// </summary>
        private static int Is_h2_小三元(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int[] i2 = new int[]
            {
                53,
                54,
                55
            };
            if (AI.yTCount(ref i2, true) == 8)
            {
                return 2;
            }
            return 0;
        }
        /// <summary>
        /// Counts concealed triplets plus closed kans (aKan). Exactly 3 scores 2, so a count of
        /// four scores nothing here.
        /// </summary>
        private static int Is_h2_三暗刻(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i;
            int AnkouCount = 0;
            i = 0;
            while (i <= yTLength - 1) {
                // When pID is not cPLAYER, a triplet whose code equals apCODE is left out. For
                // example, three concealed triplets with one on apCODE count only 2 and score
                // nothing.
                if ((yTehai[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Koutu && (pID == cPLAYER || yTehai[i].pCODE != apCODE)) {
                    AnkouCount++;
                }
                i = i + 1;
            }
            i = 0;
            while (i <= aKLength - 1) {
                if (aKui[i].TYPE == TYPENUM.aKan) {
                    AnkouCount++;
                }
                i = i + 1;
            }
            if (AnkouCount == 3) {
                return 2;
            }
            return 0;
        }
        /// <summary>
        /// Rule-gated, and returns 0 first when Is_y1_四連刻 scores. Looks for triplets at three
        /// consecutive codes.
        /// </summary>
        private static int Is_h2_三連刻(int pID, int apCODE)
        {
            if (!Rule.Allow_Sanrenkou)
            {
                return 0;
            }
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            if (Is_y1_四連刻(pID, apCODE) != 0)
            {
                return 0;
            }
            int i = 0;
            while (i <= yTLength - 1)
            {
                if ((yTehai[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Koutu)
                {
                    int n = yTehai[i].pCODE;
                    // Codes of 48 and above are skipped. Searching from i+1 means only later
                    // groups can supply n+1 and n+2.
                    if (n < 48)
                    {
                        int[] i2 = new int[2];
                        i2[0] = n + 1;
                        i2[1] = n + 2;
                        if (AI.yTExist(ref i2, TYPENUM.Koutu, i + 1, true))
                        {
                            return 2;
                        }
                    }
                }
                i = i + 1;
            }
            i = 0;
            while (i <= aKLength - 1)
            {
                // Any called meld that is not a run is treated as a triplet or kan; honours are
                // skipped as above. Its two successors are searched from the start of the
                // concealed groups.
                if (aKui[i].TYPE != TYPENUM.Shuntu && aKui[i].pCODE < 48)
                {
                    int n = aKui[i].pCODE;
                    int[] i2 = new int[2];
                    i2[0] = n + 1;
                    i2[1] = n + 2;
                    if (AI.yTExist(ref i2, TYPENUM.Koutu, 0, true))
                    {
                        return 2;
                    }
                }
                i = i + 1;
            }
            return 0;
        }
        /// <summary>
        /// Counts aKan and mKan entries among the called melds; exactly 3 scores 2. A 四槓子 result is
        /// checked first and gives 0.
        /// </summary>
        private static int Is_h2_三槓子(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            if (Is_y2_四槓子(pID, apCODE) != 0)
            {
                return 0;
            }
            int KantuCount = 0;
            for (int i = 0; i <= aKLength - 1; i++)
            {
                if (aKui[i].TYPE == TYPENUM.aKan || aKui[i].TYPE == TYPENUM.mKan)
                {
                    KantuCount++;
                }
            }
            if (KantuCount == 3)
            {
                return 2;
            }
            return 0;
        }
        /// <summary>
        /// Open hands only; the closed case is Is_h3_門前混一色, which scores 3. n starts at -1 because
        /// 0 is a real suit value, so the first suited group in yTehai or aKui fixes the suit.
        /// Every later suited group must match it, and at least one honour must appear.
        /// </summary>
        private static int Is_h2_混一色(int pID, int apCODE)
        {
            if (Menzen[pID])
            {
                return 0;
            }
            int i;
            bool f = false;
            int n = -1;
            for (i = 0; i <= yTLength - 1; i = i + 1) {
                if (yTehai[i].pCODE >= 48) {
                    f = true;
                } else if (n == -1) {
                    n = yTehai[i].pCODE & 0xf0;
                } else if ((yTehai[i].pCODE & 0xf0) != n) {
                    return 0;
                }
            }
            for (i = 0; i <= aKLength - 1; i = i + 1) {
                if (aKui[i].pCODE >= 48) {
                    f = true;
                } else if (n == -1) {
                    n = aKui[i].pCODE & 0xf0;
                } else if ((aKui[i].pCODE & 0xf0) != n) {
                    return 0;
                }
            }
            if (f) {
                return 2;
            }
            return 0;
        }
        /// <summary>
        /// Needs no run anywhere, every suited group at rank 1 or 9, and at least one honour.
        /// Scores 2 regardless of Menzen and, unlike most grouped checks, has no aTYPE guard.
        /// </summary>
        private static int Is_h2_混老頭(int pID, int apCODE)
        {
            int i;
            bool f = false;
            for (i = 0; i <= yTLength - 1; i = i + 1) {
                if ((yTehai[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Shuntu) {
                    return 0;
                }
                if (yTehai[i].pCODE >= 48) {
                    f = true;
                } else if ((yTehai[i].pCODE & 15) != 1 && (yTehai[i].pCODE & 15) != 9) {
                    return 0;
                }
            }
            for (i = 0; i <= aKLength - 1; i = i + 1) {
                if (aKui[i].TYPE == TYPENUM.Shuntu) {
                    return 0;
                }
                if (aKui[i].pCODE >= 48) {
                    f = true;
                } else if ((aKui[i].pCODE & 15) != 1 && (aKui[i].pCODE & 15) != 9) {
                    return 0;
                }
            }
            if (f) {
                return 2;
            }
            return 0;
        }
        /// <summary>
        /// For each triplet, or each called meld that is not a run, sums yTCount over that rank in
        /// the three suits; a total of 9 scores. For example, a triplet at 21 has rank 5 and checks
        /// 5, 21 and 37.
        /// </summary>
        private static int Is_h2_三色同刻(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i = 0;
            while (i <= yTLength - 1) {
                if ((yTehai[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Koutu) {
                    int n = yTehai[i].pCODE;
                    n = n & 0xf;
                    int[] i2 = new int[]
                    {
                        n,
                        n + 16,
                        n + 32
                    };
                    if (AI.yTCount(ref i2, true) == 9) {
                        return 2;
                    }
                }
                i = i + 1;
            }
            i = 0;
            while (i <= aKLength - 1) {
                if (aKui[i].TYPE != TYPENUM.Shuntu) {
                    int n = aKui[i].pCODE;
                    n = n & 0xf;
                    int[] i2 = new int[]
                    {
                        n,
                        n + 16,
                        n + 32
                    };
                    if (AI.yTCount(ref i2, true) == 9) {
                        return 2;
                    }
                }
                i = i + 1;
            }
            return 0;
        }
        /// <summary>
        /// Closed counterpart of Is_h2_混一色. The suit comes from yTehai[0], every other suited group
        /// must share it, and at least one honour is required.
        /// </summary>
        private static int Is_h3_門前混一色(int pID, int apCODE)
        {
            if (!Menzen[pID])
            {
                return 0;
            }
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i;
            bool f = false;
            int n = yTehai[0].pCODE & 0xf0;
            for (i = 0; i <= yTLength - 1; i++) {
                if (yTehai[i].pCODE >= 48) {
                    f = true;
                } else if ((yTehai[i].pCODE & 0xf0) != n) {
                    return 0;
                }
            }
            if (f) {
                return 3;
            }
            return 0;
        }
        /// <summary>
        /// Works like Is_h2_混全帯幺九, but any honour, or a yTehai slot whose TYPE is pNULL, gives 0.
        /// Scores 3 when closed and 2 when open.
        /// </summary>
        private static int Is_h3_純全帯幺九(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i;
            bool NoShuntuFlag = true;
            i = 0;
            while (i <= yTLength - 1)
            {
                if (yTehai[i].TYPE == TYPENUM.pNULL)
                {
                    return 0;
                }
                if (yTehai[i].pCODE >= 48)
                {
                    return 0;
                }
                if ((yTehai[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Shuntu)
                {
                    NoShuntuFlag = false;
                    if ((yTehai[i].pCODE & 15) != 1 && (yTehai[i].pCODE & 15) != 7)
                    {
                        return 0; 
                    }
                }
                else if ((yTehai[i].pCODE & 15) != 1 && (yTehai[i].pCODE & 15) != 9)
                {
                    return 0;
                }
                i = i + 1;
            }
            i = 0;
            while (i <= aKLength - 1)
            {
                if (aKui[i].pCODE >= 48)
                {
                    return 0;
                }
                if ((aKui[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Shuntu)
                {
                    NoShuntuFlag = false;
                    if ((aKui[i].pCODE & 15) != 1 && (aKui[i].pCODE & 15) != 7)
                    {
                        return 0;
                    }
                }
                else if ((aKui[i].pCODE & 15) != 1 && (aKui[i].pCODE & 15) != 9)
                {
                    return 0;
                }
                i = i + 1;
            }
            if (NoShuntuFlag)
            {
                return 0;
            }
            if (Menzen[pID])
            {
                return 3;
            }
            return 2;
        }
        /// <summary>
        /// Checks the four discard piles in seat order starting at Oya. The first pile qualifies
        /// if, up to its first empty slot, it holds only rank-1, rank-9 or honour tiles and none
        /// was Eaten. On a hit it builds pResult, fills PW and returns that seat; otherwise, or
        /// with the rule off, it returns -1.
        /// </summary>
        public static int Is_AnyoneNagasiMangan()
        {
            if (!Rule.Allow_NagasiMangan)
            {
                return -1;
            }
            for (int k = 0; k <= 3; k = k + 1) {
                int kk;
                // Addition binds tighter than &, so this is (Oya + k) & 3, which wraps past seat
                // 3. For example, Oya 2 gives seats 2, 3, 0, 1.
                int n = Oya + k & 3;
                int j = 0;
                kk = 0;
                while(kk <= Hou[k].Length - 1) {
                    j = Hou[n][kk].pCODE;
                    // Stops at an empty slot, at a taken tile, or at a suited tile whose rank is
                    // not 1 or 9; only an empty slot leaves j at pNULL. A pile whose first slot is
                    // empty qualifies at once. A pile filled to the end of its array leaves j on a
                    // real code and does not qualify.
                    if (j == pNULL || Hou[n][kk].STAT == PAISTAT.Eaten || (j <= 48 && (j & 15) != 1 && (j & 15) != 9)) {
                        break;
                    }
                    kk = kk + 1;
                }
                if (j == pNULL) {
                    // Replaces pResult with a single result: one yaku at 4 han, 0 fu, 8000 points.
                    pResult = new RESULTSTRUCT[1];
                    pResult[0].Yaku = new YAKUSTRUCT[1];
                    pResult[0].Yaku[0].YakuName = AI.yN.h4_流し満貫;
                    pResult[0].Yaku[0].Han = 4;
                    pResult[0].Han = 4;
                    pResult[0].Hu = 0;
                    pResult[0].Point = 8000;
                    Renew_PW();
                    // When the winner is not the dealer, the dealer pays 4000 and the other two
                    // pay 2000 each, matching the 8000 received.
                    if (n != Oya) {
                        kk = 0;
                        while (kk <= 3) {
                            if (kk != n) {
                                if (kk == Oya) {
                                    PW[kk].bPoint = -4000;
                                    // Each payer loses 100 per Honba and the winner gains 300, so
                                    // the bonus also nets to zero. For example, Honba 2 means
                                    // payers -200 each and the winner +600.
                                    PW[kk].Honba = -Honba * 100;
                                } else {
                                    PW[kk].bPoint = -2000;
                                    PW[kk].Honba = -Honba * 100;
                                }
                            }
                            kk = kk + 1;
                        }
                        PW[n].bPoint = 8000;
                        PW[n].Honba = Honba * 300;
                    } else {
                        kk = 0;
                        while (kk <= 3) {
                            if (kk != n) {
                                PW[kk].bPoint = -4000;
                                PW[kk].Honba = -Honba * 100;
                            }
                            kk = kk + 1;
                        }
                        PW[n].bPoint = 12000;
                        PW[n].Honba = Honba * 300;
                    }
                    kk = 0;
                    while (kk <= 3) {
                        // Adds bPoint, Reach and Honba into each seat's cPoint. Reach is not
                        // written in this method, so it carries whatever value PW held after
                        // Renew_PW.
                        PW[kk].cPoint = PW[kk].cPoint + (PW[kk].bPoint + PW[kk].Reach + PW[kk].Honba);
                        kk = kk + 1;
                    }
                    // Only the first qualifying seat in dealer order is scored, even if a later
                    // pile would also qualify.
                    return n;
                }
            }
            return -1;
        }
        /// <summary>
        /// Open hands only; the closed case is Is_h5_門前清一色. Every group in yTehai and aKui must
        /// share the high bits of yTehai[0], so in a suited hand any honour group fails the
        /// comparison.
        /// </summary>
        private static int Is_h4_清一色(int pID, int apCODE)
        {
            if (Menzen[pID]) {
                return 0;
            }
            int i;
            int n = yTehai[0].pCODE & 0xf0;
            for (i = 1; i <= yTLength - 1; i++) {
                if ((yTehai[i].pCODE & 0xf0) != n) {
                    return 0;
                }
            }
            for (i = 0; i <= aKLength - 1; i++) {
                if ((aKui[i].pCODE & 0xf0) != n) {
                    return 0;
                }
            }
            return 5;
        }
        /// <summary>
        /// Needs the rule, pID other than cPLAYER with an empty discard pile, and a first go-around
        /// in which no discard was taken and no one has a second discard yet.
        /// </summary>
        private static int Is_h4_人和(int pID, int apCODE)
        {
            if (TumikomiFLAG)
            {
                return 0;
            }
            if (!Rule.Allow_Renhou)
            {
                return 0;
            }
            if (pID == cPLAYER)
            {
                return 0;
            }
            if (Hou[pID][0].pCODE != pNULL)
            {
                return 0;
            }
            for (int i = 0; i <= 3; i++)
            {
                // The 0xff mask compares only the low byte of STAT with Eaten, so other bits set
                // on a tile cannot hide a taken discard.
                if ((Hou[i][0].STAT & (PAISTAT)0xff) == PAISTAT.Eaten)
                {
                    return 0;
                }
                if (Hou[i][1].pCODE != pNULL)
                {
                    return 0;
                }
            }
            return 4;
        }
        /// <summary>
        /// Returns 0 when the hand matches the 1-1-1-2…8-9-9-9 shape in its suit, so that shape is left
        /// to 九蓮宝燈 and not scored twice.
        /// </summary>
        private static int Is_h5_門前清一色(int pID, int apCODE)
        {
            if (!Menzen[pID])
            {
                return 0;
            }
            int[] i2 = new int[]
            {
                1,
                1,
                1,
                2,
                3,
                4,
                5,
                6,
                7,
                8,
                9,
                9,
                9
            };
            for (int i = 0; i <= i2.Length - 1; i++)
            {
                // Shifts the pattern into the suit of aTeHai[0]. For example, aTeHai[0] = 18 adds
                // 16, giving 17, 17, 17, 18 … 25, 25, 25.
                i2[i] = i2[i] + (aTeHai[0] & 0xf0);
            }
            if (AI.aTExist(ref i2, TYPENUM.pNULL, 0, false))
            {
                return 0;
            }
            // Same one-suit test as Is_h4_清一色, but scoring 6 against 5 there; Menzen decides which
            // of the two can apply.
            int n = yTehai[0].pCODE & 0xf0;
            for (int i = 1; i <= yTLength - 1; i++)
            {
                if ((yTehai[i].pCODE & 0xf0) != n)
                {
                    return 0;
                }
            }
            for (int i = 0; i <= aKLength - 1; i++)
            {
                if ((aKui[i].pCODE & 0xf0) != n)
                {
                    return 0;
                }
            }
            return 6;
        }
        /// <summary>
        /// Closed hands only. Counts concealed triplets, leaving out one on apCODE when pID is not
        /// cPLAYER, plus closed kans; a count of exactly four scores 13.
        /// </summary>
        private static int Is_y1_四暗刻(int pID, int apCODE)
        {
            if (!Menzen[pID])
            {
                return 0;
            }
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i;
            int AnkouCount = 0;
            bool TankiFlag = false;
            for (i = 0; i <= yTLength - 1; i = i + 1) {
                if ((yTehai[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Koutu) {
                    if (pID == cPLAYER || yTehai[i].pCODE != apCODE) {
                        AnkouCount++;
                    }
                }
                // A pair whose code equals apCODE sets TankiFlag, and the method then returns 0
                // even with four triplets counted.
                if ((yTehai[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Toitu && yTehai[i].pCODE == apCODE) {
                    TankiFlag = true;
                }
            }
            for (i = 0; i <= aKLength - 1; i = i + 1) {
                if (aKui[i].TYPE == TYPENUM.aKan) {
                    AnkouCount++;
                }
            }
            if (AnkouCount == 4 && !TankiFlag) {
                return 13;
            }
            return 0;
        }
        /// <summary>
        /// Works like Is_h2_三連刻 with one more successor: a triplet at n needs triplets at n+1, n+2
        /// and n+3. For a concealed triplet these must be in later groups; for a called meld they
        /// may be anywhere among the concealed groups.
        /// </summary>
        private static int Is_y1_四連刻(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i = 0;
            while (i <= yTLength - 1)
            {
                if ((yTehai[i].TYPE & (TYPENUM)0xf0) == TYPENUM.Koutu)
                {
                    int n = yTehai[i].pCODE;
                    if (n < 48)
                    {
                        int[] i2 = new int[3];
                        i2[0] = n + 1;
                        i2[1] = n + 2;
                        i2[2] = n + 3;
                        if (AI.yTExist(ref i2, TYPENUM.Koutu, i + 1, true))
                        {
                            return 13;
                        }
                    }
                }
                i = i + 1;
            }
            i = 0;
            while (i <= aKLength - 1)
            {
                if (aKui[i].TYPE != TYPENUM.Shuntu && aKui[i].pCODE < 48)
                {
                    int n = aKui[i].pCODE;
                    int[] i2 = new int[3];
                    i2[0] = n + 1;
                    i2[1] = n + 2;
                    i2[2] = n + 3;
                    if (AI.yTExist(ref i2, TYPENUM.Koutu, 0, true))
                    {
                        return 13;
                    }
                }
                i = i + 1;
            }
            return 0;
        }
        private static int Is_y1_大三元(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int[] i2 = new int[]
            {
                53,
                54,
                55
            };
            if (AI.yTCount(ref i2, true) == 9)
            {
                return 13;
            }
            return 0;
        }
        /// <summary>
        /// Reads raw tiles rather than groups. Every concealed tile up to the first pNULL must be
        /// 48 or above, and every called meld code must be above 48.
        /// </summary>
        private static int Is_y1_字一色(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i = 0;
            while (i <= aTeHai.Length - 1)
            {
                int n = aTeHai[i];
                if (n == pNULL)
                {
                    break;
                }
                if (n < 48)
                {
                    return 0;
                }
                i = i + 1;
            }
            i = 0;
            while (i <= aKui.Length - 1)
            {
                int n = aKui[i].pCODE;
                if (n == pNULL)
                {
                    break;
                }
                if (n <= 48)
                {
                    return 0;
                }
                i = i + 1;
            }
            return 13;
        }
        private static int Is_y1_小四喜(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int[] i2 = new int[]
            {
                49,
                50,
                51,
                52
            };
            if (AI.yTCount(ref i2, true) == 11)
            {
                return 13;
            }
            return 0;
        }
        /// <summary>
        /// Concealed tiles and called melds that are not runs may only be 54 or one of 34, 35, 36,
        /// 38 and 40. A called run must start at 34, so all three of its tiles fall in that set. At
        /// least one 54 is required.
        /// </summary>
        private static int Is_y1_緑一色(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i;
            bool HatuFlag = false;
            for (i = 0; i <= aTLength - 1; i = i + 1) {
                int n = aTeHai[i];
                if (n == 54) {
                    HatuFlag = true;
                } else if (n != 34 && n != 35 && n != 36 && n != 38 && n != 40) {
                    return 0;
                }
            }
            for (i = 0; i <= aKLength - 1; i = i + 1) {
                int n = aKui[i].pCODE;
                if (n == 54) {
                    HatuFlag = true;
                } else if (aKui[i].TYPE == TYPENUM.Shuntu) {
                    if (n != 34) {
                        return 0;
                    }
                } else if (n != 34 && n != 35 && n != 36 && n != 38 && n != 40) {
                    return 0;
                }
            }
            if (!HatuFlag) {
                return 0;
            }
            return 13;
        }
        /// <summary>
        /// Needs seven pairs, with every tile a 2 to 8 in the suit whose high bits are 16.
        /// </summary>
        private static int Is_y1_大車輪(int pID, int apCODE)
        {
            if (!Rule.Allow_Daisharin)
            {
                return 0;
            }
            // Reuses the 七対子 check, which also enforces Menzen. Then every raw tile must have high
            // bits 16 and a rank other than 1 or 9.
            if (Is_h1_七対子(pID, apCODE) == 0)
            {
                return 0;
            }
            for (int i = 0; i <= aTLength - 1; i++)
            {
                if ((aTeHai[i] & 240) != 16 || (aTeHai[i] & 15) == 1 || (aTeHai[i] & 15) == 9)
                {
                    return 0;
                }
            }
            return 13;
        }
        /// <summary>
        /// Needs a closed hand with aTYPE[0] at pNULL, all thirteen listed codes present in aTeHai,
        /// and one tile equal to its neighbour to supply the duplicate.
        /// </summary>
        private static int Is_y1_国士無双(int pID, int apCODE)
        {
            if (!Menzen[pID])
            {
                return 0;
            }
            if (AI.aTYPE[0] != TYPENUM.pNULL) { return 0; }
            int[] i2 = new int[]
            {
                1,
                9,
                17,
                25,
                33,
                41,
                49,
                50,
                51,
                52,
                53,
                54,
                55
            };
            if (!AI.aTExist(ref i2, TYPENUM.pNULL, 0, false))
            {
                return 0;
            }
            // Stops one short of aTLength so that aTeHai[i + 1] stays within the used tiles.
            for (int i = 0; i <= aTLength - 2; i++)
            {
                if (aTeHai[i] == aTeHai[i + 1])
                {
                    return 13;
                }
            }
            return 0;
        }
        private static int Is_y1_九蓮宝燈(int pID, int apCODE)
        {
            if (!Menzen[pID])
            {
                return 0;
            }
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            // A result of 9 from Get_MatiCount makes this return 0, so that case is not scored
            // here. Otherwise the raw tiles must hold 1-1-1-2 … 8-9-9-9 in one suit, tried at
            // offsets 0, 16 and 32.
            if (AI.Get_MatiCount(pID) == 9)
            {
                return 0;
            }
            int[] i2 = new int[]
            {
                1,
                1,
                1,
                2,
                3,
                4,
                5,
                6,
                7,
                8,
                9,
                9,
                9
            };
            if (AI.aTExist(ref i2, TYPENUM.pNULL, 0, false))
            {
                return 13;
            }
            i2 = new int[]
            {
                17,
                17,
                17,
                18,
                19,
                20,
                21,
                22,
                23,
                24,
                25,
                25,
                25
            };
            if (AI.aTExist(ref i2, TYPENUM.pNULL, 0, false))
            {
                return 13;
            }
            i2 = new int[]
            {
                33,
                33,
                33,
                34,
                35,
                36,
                37,
                38,
                39,
                40,
                41,
                41,
                41
            };
            if (AI.aTExist(ref i2, TYPENUM.pNULL, 0, false))
            {
                return 13;
            }
            return 0;
        }
        /// <summary>
        /// Every concealed tile must be a suited rank 1 or 9. Every called meld must be a non-run
        /// with a code not above 48 and a rank of 1 or 9.
        /// </summary>
        private static int Is_y1_清老頭(int pID, int apCODE)
        {
            if (AI.aTYPE[0] == TYPENUM.pNULL) { return 0; }
            int i = 0;
            while (i <= aTLength - 1)
            {
                if (aTeHai[i] >= 48)
                {
                    return 0;
                }
                if ((aTeHai[i] & 15) != 1 && (aTeHai[i] & 15) != 9)
                {
                    return 0;
                }
                i = i + 1;
            }
            i = 0;
            while (i <= aKLength - 1)
            {
                if (aKui[i].pCODE == pNULL)
                {
                    break;
                }
                if (aKui[i].TYPE == TYPENUM.Shuntu)
                {
                    return 0;
                }
                if (aKui[i].pCODE > 48)
                {
                    return 0;
                }
                if ((aKui[i].pCODE & 15) != 1 && (aKui[i].pCODE & 15) != 9)
                {
                    return 0;
                }
                i = i + 1;
            }
            return 13;
        }
        /// <summary>
        /// Needs pID to be cPLAYER but not the dealer, an empty discard pile for this
        /// player, and an untouched first go-around.
        /// </summary>
        private static int Is_y1_地和(int pID, int apCODE)
        {
            if (TumikomiFLAG)
            {
                return 0;
            }
            if (pID != cPLAYER)
            {
                return 0;
            }
            if (Hou[pID][0].pCODE != pNULL)
            {
                return 0;
            }
            // Oya is excluded here, and Oya is the only pID that Is_y1_天和 accepts.
            if (pID == Oya)
            {
                return 0;
            }
            for (int i = 0; i <= 3; i++)
            {
                if ((Hou[i][0].STAT & (PAISTAT)0xff) == PAISTAT.Eaten)
                {
                    return 0;
                }
                if (Hou[i][1].pCODE != pNULL)
                {
                    return 0;
                }
            }
            return 13;
        }
        /// <summary>
        /// Needs TumikomiFLAG clear, pID equal to Oya, and an empty discard pile for pID. Unlike
        /// Is_y1_地和, it does not scan the other piles.
        /// </summary>
        private static int Is_y1_天和(int pID, int apCODE)
        {
            if (TumikomiFLAG)
            {
                return 0;
            }
            if (pID != Oya)
            {
                return 0;
            }
            if (Hou[pID][0].pCODE != pNULL)
            {
                return 0;
            }
            return 13;
        }
        /// <summary>
        /// Needs pID's discard pile to be empty; it looks only at raw tiles, with no Rule or Menzen
        /// test.
        /// </summary>
        private static int Is_y1_十三不塔(int pID, int apCODE)
        {
            if (Hou[pID][0].pCODE != pNULL)
            {
                return 0;
            }
            // Sorts a copy, so aTeHai keeps its order for the other checks.
            int[] a = (int[])aTeHai.Clone();
            System.Array.Sort<int>(a);
            bool AtamaFlag = false;
            // Neighbouring sorted tiles must differ by at least 3, except that the first equal
            // pair is allowed once; a second pair differs by 0 and fails. For example, 1, 4, 4, 7
            // passes, while 1, 3 fails because 3 - 1 = 2.
            for (int i = 0; i <= a.Length - 2; i++)
            {
                if (!AtamaFlag && a[i+1] == a[i])
                {
                    AtamaFlag = true;
                }
                else if (a[i+1] - a[i] < 3)
                {
                    return 0;
                }
            }
            return 13;
        }
    }
}
