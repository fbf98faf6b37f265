/*
 * Scores the hand against scoring aims and turns the results into per-tile keep and discard marks.
 * The N_ routines score called sets in Kui[pID] and hand codes in AsTehai and set a flag in column
 * 15 of a yLOCK row. The L_ routines act only when their row's flag is already set, writing keep
 * values into columns 0–13 of that row. The U_ routines write discard marks into w_不要度 with reason
 * codes. Tile codes keep the number in the low nibble and the suit in bits 16 and 32, with 48 and
 * above used as honours. Hand slots are plain indices, while asFindPattern and asTehaiKuiIndexof
 * report a called set as 128 plus its Kui index.
 */
using System;
using System.Windows.Forms;
using Mahjong;

namespace Mahjong.Solsarix
{
    public partial class AI
    {
        //'==============================================================================
        //' 三色同刻
        //'==============================================================================
        static int N_三色同刻(int pID)
        {
            // Sets yLOCK[15][15] to 256 plus a number 1–9 when that number, taken as a triplet in
            // all three suits, already has enough tiles; the 256 keeps the flag non-zero while
            // L_三刻 reads the number back with & 255. Candidates come first from called non-run
            // sets, then from hand codes. Each qualifying candidate overwrites the flag, so the
            // last one wins.
            int i = 0;
            int pCODE = 0;
            int[] aIDX;
            int[] aHAVE;

            // 手牌にある最初の刻子コードを取得
            pCODE = 0;
            for (i = 0; i <= Kui[pID].Length - 1; i++)
            {
                if (Kui[pID][i].pCODE == pNULL) { break; }
                if (Kui[pID][i].TYPE != TYPENUM.Shuntu)
                {
                    // Masking with 15 drops the suit bits, so a called set of code 19 (number 3)
                    // builds the pattern 3,3,3,19,19,19,35,35,35.
                    pCODE = Kui[pID][i].pCODE & 15;
                    aHAVE = new int[9] {
    pCODE,
    pCODE,
    pCODE,
    pCODE + 16,
    pCODE + 16,
    pCODE + 16,
    pCODE + 32,
    pCODE + 32,
    pCODE + 32
};
                    aIDX = asFindPattern(pID, ref aHAVE);
                    // asFindPattern returns one entry per matched hand slot plus three per
                    // matching called set, and the length times three is compared with the
                    // player's threshold; for example, a called triplet plus two hand tiles gives
                    // 5 × 3 = 15.
                    if (aIDX.Length * 3 >= pPar[pID].n_三色同刻)
                    {
                        yLOCK[15][15] = 256 + pCODE;
                    }
                }
            }
            // 手牌にある最初の刻子コードを取得
            for (i = 0; i <= aTeHai.Length - 1; i++)
            {
                if (pCODE != AsTehai[i])
                {
                    pCODE = AsTehai[i];
                    // The scan treats honours as coming after all number tiles, so the first
                    // honour ends it as pNULL does; only number tiles can form the pattern.
                    if (pCODE == pNULL || pCODE >= 48) { break; }

                    pCODE = pCODE & 15;
                    aHAVE = new int[9] {
    pCODE,
    pCODE,
    pCODE,
    pCODE + 16,
    pCODE + 16,
    pCODE + 16,
    pCODE + 32,
    pCODE + 32,
    pCODE + 32
};
                    aIDX = asFindPattern(pID, ref aHAVE);
                    if (aIDX.Length * 3 >= pPar[pID].n_三色同刻)
                    {
                        yLOCK[15][15] = 256 + pCODE;
                    }
                }
            }

            // Every path returns 0; the result is left in yLOCK[15][15].
            return 0;
        }

        //'==============================================================================
        //' 対々和
        //'==============================================================================
        static int N_対々(int pID)
        {
            // Scores progress toward an all-triplets hand and sets yLOCK[10][15] to 1 when the
            // score reaches pPar[pID].n_対々和. Any called run returns at once with the flag left as
            // it was. Called non-run sets and hand triplets add 9 each, and hand pairs add 3; for
            // example, two called triplets, one hand triplet and two pairs give 18 + 9 + 6 = 33.
            int i = 0;
            int pCODE = 0;
            int tCNT = 0;

            // 喰いを含んだ対子面子数を取得
            for (i = 0; i <= Kui[pID].Length - 1; i++)
            {
                pCODE = Kui[pID][i].pCODE;
                if (pCODE == pNULL) { break; }
                if (Kui[pID][i].TYPE == TYPENUM.Shuntu) { return 0; }
                tCNT += 9;
            }

            // 対子面子数を取得
            for (i = 0; i <= 13; i++)
            {
                pCODE = AsTehai[i];
                if (pCODE == pNULL) { break; }
                // Testing slot i against i + 2 first finds a triplet only because equal codes sit
                // next to each other in AsTehai, and the skip that follows stops a triplet from
                // also counting as a pair.
                if (pCODE == AsTehai[i + 2])
                {
                    tCNT += 9;
                    //'赤５を考慮して、同一カウント分、ループカウンタを増やす
                    i += 2;
                }
                else if (pCODE == AsTehai[i + 1])
                {
                    tCNT += 3;
                    //'赤５を考慮して、同一カウント分、ループカウンタを増やす
                    i += 1;
                }
            }

            if (tCNT >= pPar[pID].n_対々和)
            {
                yLOCK[10][15] = 1;
            }

            return 0;
        }

        //'==============================================================================
        //' 断Y全帯
        //'==============================================================================
        static int N_断Y全帯(int pID)
        {
            // Runs two checks over the called sets and the hand. Chun, which stays true only while
            // no called set uses middle-only tiles, gates a score for the terminal-and-honour aim
            // and sets yLOCK[9][15]. Yao, checked only when iCNT is non-zero, decides the
            // all-simples flag yLOCK[1][15].
            int i = 0;
            int pCODE = 0;

            // Yao stays true only while no called set holds a terminal or honour, as 断Y needs;
            // Chun stays true only while no called set uses middle tiles.
            Boolean Yao = true;
            //'幺九牌はありえない
            Boolean Chun = true;
            //'断Y牌はありえない

            // 喰いを含んだ?断Y全帯判定
            for (i = 0; i <= Kui[pID].Length - 1; i++)
            {
                pCODE = Kui[pID][i].pCODE;
                if (pCODE == pNULL) { break; }

                if (Kui[pID][i].TYPE == TYPENUM.Shuntu)
                {
                    pCODE = pCODE & 15;

                    // A called run is stored by its lowest tile, so a start of 1 (1-2-3) or 7
                    // (7-8-9) holds a terminal, while starts 2 through 6 hold only middle tiles.
                    if (pCODE == 1 | pCODE == 7) { Yao = false; }
                    if (pCODE >= 2 & pCODE <= 6) { Chun = false; }
                }
                else
                {
                    // Honour codes are left unmasked, so they fail both number tests below and
                    // only clear Yao here.
                    if (pCODE >= 48) { Yao = false; }
                    //'鳴いている牌に字牌を含まない事を検出
                    if (pCODE < 48) { pCODE = pCODE & 15; }

                    if (pCODE == 1 | pCODE == 9) { Yao = false; }
                    //'鳴いている牌に老頭牌を含まない事を検出
                    if (pCODE >= 2 & pCODE <= 8) { Chun = false; }
                    //'鳴いている牌に中張牌を含まない事を検出
                }
            }

            // 一気通貫、三色同順などあるのでそれらを除去
            if (yLOCK[0][15] != 0) { Yao = false; }
            //'役牌、一色、混老などの除外
            if (Chun == true)
            {
                // Called sets with a terminal or honour add 9, and hand tiles add 1 for an honour,
                // 3 for a terminal, 1 for a 2, 3, 7 or 8, and −2 for a 4–6. Example: a called
                // 7-8-9 run gives 9, and a hand of 1,1,9, one honour and a 5 adds 3+3+3+1−2 = 8,
                // for 17 in total.
                int tCNT = 0;
                // 断Y全帯の点数を算出
                for (i = 0; i <= Kui[pID].Length - 1; i++)
                {
                    pCODE = Kui[pID][i].pCODE;
                    if (pCODE == pNULL) { break; }

                    if (Kui[pID][i].TYPE == TYPENUM.Shuntu)
                    {
                        pCODE = pCODE & 15;
                        if (pCODE == 1 | pCODE == 7) { tCNT += 9; }
                        //'両面、両嵌張モノ
                    }
                    else
                    {
                        if (pCODE >= 48) { tCNT += 9; }

                        //'字牌刻子
                        if (pCODE < 48) { pCODE = pCODE & 15; }
                        if (pCODE == 1 | pCODE == 9) { tCNT += 9; }
                        //'幺九刻子
                    }
                }

                for (i = 0; i <= 13; i++)
                {
                    pCODE = AsTehai[i];
                    if (pCODE == pNULL) { break; }
                    // Honours are tested first because their masked number can pass the number
                    // tests; for example, 49 & 15 is 1.
                    int tNUM = pCODE & 15;
                    //'モノ

                    if (pCODE >= 48) { tCNT += 1; }
                    //'完成された字牌対子
                    else if (tNUM == 1 | tNUM == 9) { tCNT += 3; }
                    //'完成された幺九対子
                    else if (tNUM == 2 | tNUM == 8) { tCNT += 1; }
                    //'リャンメン、ペンチャン
                    else if (tNUM == 3 | tNUM == 7) { tCNT += 1; }
                    //'カンチャン、両嵌張
                    else { tCNT -= 2; }
                    // 愚形のペナルティ
                }

                if (tCNT >= pPar[pID].n_全帯幺九)
                {
                    yLOCK[9][15] = 1;
                }
            }

            // 混全帯の懸賞面子絡みの判定
            if (iCNT != 0)
            {
                if (Yao == true)
                {
                    // tLOCK starts at 1 and is cleared when any honour or terminal already sits in
                    // a formed shape, or when four or more loose ones remain. The result becomes
                    // yLOCK[1][15], which L_断Y and U_一九 read.
                    int tLOCK = 1;
                    int tCNT = 0;
                    for (i = 0; i <= 13; i++)
                    {
                        pCODE = AsTehai[i];
                        if (pCODE == pNULL) { break; }

                        if (pCODE >= 48)
                        {
                            // The upper four bits of w_面子_L and w_面子_R code how the tile joins its
                            // neighbours; any of the listed shapes (triplet, pair, run, edge or gap
                            // wait) cancels the lock.
                            if ((w_面子_L[i] & 240) == 16) { tLOCK = 0; break; }
                            tCNT += 1;
                        }
                        else if ((pCODE & 15) == 1 | (pCODE & 15) == 9)
                        {
                            // Terminals are tested on both the left and right shape bytes, while
                            // honours above test only the left byte, and only for 16; 48 + 32 is
                            // the value 80.
                            if ((w_面子_L[i] & 240) == 16) { tLOCK = 0; break; }
                            if ((w_面子_L[i] & 240) == 96) { tLOCK = 0; break; }
                            if ((w_面子_L[i] & 240) == 32) { tLOCK = 0; break; }
                            if ((w_面子_L[i] & 240) == 48 + 32) { tLOCK = 0; break; }
                            if ((w_面子_L[i] & 240) == 64) { tLOCK = 0; break; }

                            if ((w_面子_R[i] & 240) == 16) { tLOCK = 0; break; }
                            if ((w_面子_R[i] & 240) == 96) { tLOCK = 0; break; }
                            if ((w_面子_R[i] & 240) == 32) { tLOCK = 0; break; }
                            if ((w_面子_R[i] & 240) == 48 + 32) { tLOCK = 0; break; }
                            if ((w_面子_R[i] & 240) == 64) { tLOCK = 0; break; }

                            tCNT += 1;
                        }
                    }

                    // Four or more loose terminals and honours also clear the lock, for example a
                    // 1, a 9 and two single honours.
                    if (tCNT >= 4) { tLOCK = 0; }
                    yLOCK[1][15] = tLOCK;
                }
            }

            return 0;
        }
        //'==============================================================================
        //' Lockロジック用アドレスの設定
        //'==============================================================================
        static void Init_LockAddr()
        {
            // Fills both delegate tables: Lock_Addr gets sixteen lock routines followed by
            // L_Nothing, and uLock_Addr gets three discard routines followed by L_Nothing.
            Lock_Addr = new NeraiFunc[] {
    L_国士,
    L_断Y,
    L_全帯,
    L_七対,
    L_対々,
    L_三元,
    L_槓子,
    L_一色,
    L_老頭,
    L_三刻,
    L_暗刻,
    L_連刻,
    L_四喜,
    L_緑一,
    L_車輪,
    L_九蓮,
    L_Nothing
};
            uLock_Addr = new NeraiFunc[] {
    U_字牌,
    U_一九,
    U_一色,
    L_Nothing
};

        }
        static void DoraValueAdjust(int pID, int V)
        {
            //'宝牌は４枚しかないから、数字牌４枚を厚くする
            int i = 0;
            // Adds V to the need value and to the yLOCK[2] entry of every hand slot whose yLOCK[2]
            // entry is non-zero, stopping at the first pNULL, and floors both at zero. Example:
            // w_必要度[i] = 5, yLOCK[2][i] = 2 and V = −3 give 2 and 0, and a slot that has reached 0
            // is skipped on later calls.
            for (i = 0; i <= 13; i++)
            {
                if (AsTehai[i] == pNULL) { return; }

                if (yLOCK[2][i] != 0)
                {
                    // 要素値修正
                    w_必要度[i] += V;
                    if (w_必要度[i] < 0) { w_必要度[i] = 0; }
                    yLOCK[2][i] += V;
                    if (yLOCK[2][i] < 0) { yLOCK[2][i] = 0; }
                }
            }
        }
        static void uLock_ContradictedNerai(int pID)
        {
            // When the 国士 flag yLOCK[21][15] is set, every other aim is dropped: all rows are
            // cleared and only that flag is put back, as 1. Its per-slot locks are cleared as
            // well, so L_国士 has to run after this to refill them.
            if (yLOCK[21][15] != 0)
            {
                uLock_All();
                yLOCK[21][15] = 1;
            }
        }
        static void uLock_All()
        {
            int i = 0;
            // Clears entries 0–15 of rows 0 through 22, which needs each row to hold at least 16
            // entries; the column-15 flags are cleared along with the per-slot values.
            for (i = 0; i <= 22; i++)
            {
                Array.Clear(yLOCK[i], 0, 16);
            }

        }
        //'==============================================================================
        //' 一色絡みの不要牌ロジック
        //'==============================================================================
        static int U_一色(int pID)
        {
            if (yLOCK[13][15] == 0) { return 0; }
            int i = 0;
            // ic is the suit bits held in the low byte of the 一色 flag. Every number tile of
            // another suit is marked with reason 21, overwriting any earlier mark, while honours
            // are kept; with ic = 16, codes 17–25 and the honours stay, and code 3 is marked.
            int ic = yLOCK[13][15] & 255;
            for (i = 0; i <= 13; i++)
            {
                int pCODE = AsTehai[i];
                if (pCODE == pNULL) { break; }

                //'一色絡みの除去対象牌を決定
                if (pCODE < 48 && (pCODE & 240) != ic)
                {
                    w_不要度[i].pCODE = pCODE;
                    w_不要度[i].理由 = 21;
                }
            }

            return 0;
        }
        //'==============================================================================
        //' 字牌絡みの不要牌ロジック
        //'==============================================================================
        static int U_字牌(int pID)
        {
            if (yLOCK[13][15] != 0) { return 0; }
            //'一色絡みは棄てない
            if (yLOCK[21][15] != 0) { return 0; }
            //'国士絡みは棄てない
            UVALUE = 2;

            int i = 0;
            int pCODE = 0;
            // Marks one slot per honour code with reason 22 when its left shape byte is neither 16
            // nor 96, Count_Zan reports fewer than two, and the slot carries no earlier mark. The
            // change test skips repeats of the same code, and the shared UVALUE is left at 2.
            for (i = 0; i <= AsTehai.Length - 1; i++)
            {
                if (pCODE != AsTehai[i])
                {
                    pCODE = AsTehai[i];
                    if (pCODE == pNULL) { break; }
                    if (pCODE >= 48 && (w_面子_L[i] & 240) != 16 && (w_面子_L[i] & 240) != 96 && Count_Zan(pID, pCODE) < 2 && w_不要度[i].pCODE == 0)
                    {
                        // ２枚以上潰れてた字牌は落とす
                        w_不要度[i].pCODE = pCODE;
                        w_不要度[i].理由 = 22;
                    }
                }
            }

            return 0;
        }
        //'==============================================================================
        //' 一九牌絡みの不要牌ロジック
        //'==============================================================================
        static int U_一九(int pID)
        {

            // Runs only under the all-simples flag written by N_断Y全帯, and leaves the shared UVALUE
            // at 1.
            if (yLOCK[1][15] == 0) { return 0; }
            //'断Y絡み
            UVALUE = 1;

            int i = 0;
            int pCODE = 0;
            // For each distinct code whose left shape byte is neither 16 nor 96 and that has no
            // mark yet, honours and terminals get reason 23 and 2s and 8s get reason 24; tiles 3–7
            // stay unmarked.
            for (i = 0; i <= AsTehai.Length - 1; i++)
            {
                if (pCODE != AsTehai[i])
                {
                    pCODE = AsTehai[i];
                    if (pCODE == pNULL) { break; }

                    //'字牌（幺九牌として処理）
                    if ((w_面子_L[i] & 240) != 16 & (w_面子_L[i] & 240) != 96 & w_不要度[i].pCODE == 0)
                    {
                        // 不要牌の決定
                        if (pCODE >= 48)
                        {
                            if (w_不要度[i].pCODE == 0)
                            {
                                w_不要度[i].pCODE = pCODE;
                                w_不要度[i].理由 = 23;
                            }
                            // 一九ライン上の牌
                        }
                        else if ((pCODE & 15) == 1 | (pCODE & 15) == 9)
                        {
                            w_不要度[i].pCODE = pCODE;
                            w_不要度[i].理由 = 23;
                            // 一九ライン上の牌
                        }
                        else if ((pCODE & 15) == 2 | (pCODE & 15) == 8)
                        {
                            w_不要度[i].pCODE = pCODE;
                            w_不要度[i].理由 = 24;
                            // ２,８ライン上の牌
                        }
                    }
                }
            }

            return 0;

        }

        static int L_Nothing(int pID)
        {
            //'ロジックの追加は、ロジックの関数内に論理式を作成必要はなく、
            //'Lock_Addr配列に関数値を追加し、Initializeで関数を追加する形にする
            //' このロジックではNothingは行わないが
            //' Lock_AddrとuLock_Addrに空きがあるとうまくいかないのでダミーを入れるためのもの。
            return 0;
        }
        static int L_国士(int pID)
        {
            if (yLOCK[21][15] == 0) { return 0; }

            int i = 0;
            // The thirteen codes are the 1 and 9 of each suit (0, 16 and 32) and the honours
            // 49–55.
            int[] tCODE = new int[] {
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
            for (i = 0; i <= tCODE.Length - 1; i++)
            {
                int j = Array.IndexOf(AsTehai, tCODE[i]);
                if (j != -1)
                {
                    // Every slot from the first copy to the last gets LVALUE, which covers all
                    // copies because equal codes are adjacent in AsTehai.
                    for (; j <= Array.LastIndexOf(AsTehai, tCODE[i]); j++)
                    {
                        yLOCK[21][j] = LVALUE;
                    }
                }
            }

            return 0;
        }
        static int L_断Y(int pID)
        {
            if (yLOCK[1][15] == 0) { return 0; }

            int i = 0;
            int pCODE = 0;
            // Gives LVALUE to each slot holding a number tile 2 through 8; terminals are skipped,
            // honours never reach the switch, and the loop covers the whole array with no pNULL
            // stop.
            for (i = 0; i <= AsTehai.Length - 1; i++)
            {
                pCODE = AsTehai[i];
                if (pCODE < 48)
                {
                    pCODE = pCODE & 15;
                    switch (pCODE)
                    {
                        case 1:
                        case 9:
                            continue;
                        case 2:
                        case 8:
                            yLOCK[1][i] = LVALUE;
                            break;
                        default:
                            if (pCODE >= 3 & pCODE <= 7)
                            {
                                yLOCK[1][i] = LVALUE;
                            }
                            break;
                    }
                }
            }
            return 0;
        }
        static int L_全帯(int pID)
        {
            // Writes keep levels 1–3 in row 9 for tiles that fit the terminal-and-honour aim: 3
            // for a complete set, 2 for a pair or half-formed shape and 1 for a loose tile. Only
            // the 2 and 8 branches merely raise earlier values; every other branch overwrites
            // them.
            if (yLOCK[9][15] == 0) { return 0; }
            int i = 0;
            int pCODE = 0;
            int j = 0;

            for (i = 0; i <= AsTehai.Length - 1; i++)
            {
                pCODE = AsTehai[i];
                if (pCODE == pNULL) { break; }
                if (AsTehai[i] >= 48)
                {
                    // An honour triplet locks three slots at 3 and a pair two slots at 2, and the
                    // loop skips past the group so its later copies are not re-scored as singles.
                    if (AsTehai[i + 2] == pCODE)
                    {
                        yLOCK[9][i] = 3;
                        yLOCK[9][i + 1] = 3;
                        yLOCK[9][i + 2] = 3;
                        i += 2;
                    }
                    else if (AsTehai[i + 1] == pCODE)
                    {
                        yLOCK[9][i] = 2;
                        //'対子を鳴けているので{lock=2}
                        yLOCK[9][i + 1] = 2;
                        i += 1;
                    }
                    else
                    {
                        yLOCK[9][i] = 1;
                    }
                }
                else
                {
                    if ((pCODE & 15) == 1 | (pCODE & 15) == 9)
                    {
                        // An upper nibble of 16 on the left byte treats this terminal and the next
                        // two slots as one set, locks all three at 3 and skips past them.
                        if ((w_面子_L[i] & 240) == 16)
                        {
                            yLOCK[9][i] = 3;
                            yLOCK[9][i + 1] = 3;
                            yLOCK[9][i + 2] = 3;
                            i += 2;
                            //'シュンツがある場合は+2としている
                        }
                        else
                        {
                            int j1 = 0;
                            // A left byte of exactly 32 on a 1, or a right byte of 32 on a 9,
                            // locks this tile and the first slots whose byte equals 33 and 34,
                            // searched over the whole w_面子_L or w_面子_R array.
                            if ((pCODE & 15) == 1 && (w_面子_L[i] & 255) == 32)
                            {
                                yLOCK[9][i] = 3;
                                j1 = w_面子_L[i];
                                if ((pCODE & 15) == 1)
                                {
                                    j = Array.IndexOf(w_面子_L, j1 + 1);
                                    if (j != -1)
                                    {
                                        yLOCK[9][j] = 3;
                                    }
                                    j = Array.IndexOf(w_面子_L, j1 + 2);
                                    if (j != -1)
                                    {
                                        yLOCK[9][j] = 3;
                                    }
                                }
                            }
                            else if ((pCODE & 15) == 9 && (w_面子_R[i] & 255) == 32)
                            {
                                yLOCK[9][i] = 3;
                                j1 = w_面子_R[i];
                                j = Array.IndexOf(w_面子_R, j1 + 1);
                                if (j != -1)
                                {
                                    yLOCK[9][j] = 3;
                                }
                                j = Array.IndexOf(w_面子_R, j1 + 2);
                                if (j != -1)
                                {
                                    yLOCK[9][j] = 3;
                                }
                            }
                            else if (w_面子_L[i] != 0 | w_面子_R[i] != 0)
                            {
                                //'片方が崩れている場合、１を加算
                                yLOCK[9][i] = 2;
                            }
                            else
                            {
                                yLOCK[9][i] = 1;
                            }
                        }
                    }
                    else if ((pCODE & 15) == 2)
                    {
                        //'２コードの場合、一つ下も刻子だったら３
                        int[] aHAVE = asTHowManyOf(pID, pCODE, 0);
                        // Both lists are used as slot indices: copies of the 2 and copies of the
                        // code one below. Entries are paired in order up to the shorter list, and
                        // both slots of each pair are raised to at least 2; pairing with the code
                        // one above then raises slots to at least 1. Example: two 2s and one 1
                        // raise the first 2 and the 1 to 2.
                        int[] aHAVE2 = asTHowManyOf(pID, pCODE - 1, 0);
                        j = 0;
                        for (j = 0; j <= aHAVE.Length - 1; j++)
                        {
                            if (j >= aHAVE2.Length) { break; }
                            if (yLOCK[9][aHAVE[j]] < 2)
                            {
                                yLOCK[9][aHAVE[j]] = 2;
                            }
                            if (yLOCK[9][aHAVE2[j]] < 2)
                            {
                                yLOCK[9][aHAVE2[j]] = 2;
                            }
                        }
                        aHAVE2 = asTHowManyOf(pID, pCODE + 1, 0);
                        j = 0;
                        for (j = 0; j <= aHAVE.Length - 1; j++)
                        {
                            if (j >= aHAVE2.Length) { break; }
                            if (yLOCK[9][aHAVE[j]] < 1)
                            {
                                yLOCK[9][aHAVE[j]] = 1;
                            }
                            if (yLOCK[9][aHAVE2[j]] < 1)
                            {
                                yLOCK[9][aHAVE2[j]] = 1;
                            }
                        }
                    }
                    else if ((pCODE & 15) == 8)
                    {
                        //'８コードの場合、一つ上も刻子だったら３
                        int[] aHAVE = asTHowManyOf(pID, pCODE, 0);
                        // This mirrors the 2 case: the code one above pairs at level 2 and the
                        // code one below at level 1, and values are only ever raised.
                        int[] aHAVE2 = asTHowManyOf(pID, pCODE + 1, 0);
                        j = 0;
                        for (j = 0; j <= aHAVE.Length - 1; j++)
                        {
                            if (j >= aHAVE2.Length) { break; }
                            if (yLOCK[9][aHAVE[j]] < 2)
                            {
                                yLOCK[9][aHAVE[j]] = 2;
                            }
                            if (yLOCK[9][aHAVE2[j]] < 2)
                            {
                                yLOCK[9][aHAVE2[j]] = 2;
                            }
                        }
                        aHAVE2 = asTHowManyOf(pID, pCODE - 1, 0);
                        j = 0;
                        for (j = 0; j <= aHAVE.Length - 1; j++)
                        {
                            if (j >= aHAVE2.Length) { break; }
                            if (yLOCK[9][aHAVE[j]] < 1)
                            {
                                yLOCK[9][aHAVE[j]] = 1;
                            }
                            if (yLOCK[9][aHAVE2[j]] < 1)
                            {
                                yLOCK[9][aHAVE2[j]] = 1;
                            }
                        }
                    }
                }
            }
            return 0;
        }
        //'==============================================================================
        //' 七対絡みの強め加算ロジック
        //'==============================================================================
        static int L_七対(int pID)
        {
            if (yLOCK[6][15] == 0) return 0;

            int i = 0;
            int pCODE = 0;
            // Every adjacent equal pair gets LVALUE on both slots, and the loop never skips ahead,
            // so a triplet locks all three slots through its first and second pairs.
            for (i = 0; i <= 13; i++)
            {
                pCODE = AsTehai[i];
                if (pCODE == pNULL) { break; }
                if (pCODE == AsTehai[i + 1])
                {
                    yLOCK[6][i] = LVALUE;
                    yLOCK[6][i + 1] = LVALUE;
                }
            }
            return 0;
        }
        //'==============================================================================
        //' 対々和絡みの強め加算ロジック
        //'==============================================================================
        static int L_対々(int pID)
        {
            if (yLOCK[10][15] == 0) { return 0; }

            int i = 0;
            int pCODE = 0;
            // Triplets get LVALUE + 1 and pairs LVALUE, and each matched group is skipped whole so
            // a triplet is not also scored as a pair.
            for (i = 0; i <= AsTehai.Length - 2; i++)
            {
                pCODE = AsTehai[i];
                if (pCODE == pNULL) { break; }

                if (pCODE == AsTehai[i + 2])
                {
                    yLOCK[10][i] = LVALUE + 1;
                    yLOCK[10][i + 1] = LVALUE + 1;
                    yLOCK[10][i + 2] = LVALUE + 1;
                    i += 2;
                }
                else if (pCODE == AsTehai[i + 1])
                {
                    yLOCK[10][i] = LVALUE;
                    yLOCK[10][i + 1] = LVALUE;
                    i += 1;
                }
            }
            return 0;
        }
        //'==============================================================================
        //' 三元牌絡みのロジック
        //'==============================================================================
        static int L_三元(int pID)
        {
            if (yLOCK[11][15] == 0) { return 0; }
            // LVALUE is a shared field, so the flag value stored here stays in it for anything
            // that reads LVALUE afterwards.
            LVALUE = yLOCK[11][15];

            int i = 0;
            int[] aIDX;
            int[] aHAVE;
            aHAVE = new int[9] {
    53,
    53,
    53,
    54,
    54,
    54,
    55,
    55,
    55
};
            {
                // Only hand slots are searched, and each found tile weighs 3 against
                // pPar[pID].n_N三元; for example, a hand holding 53, 54, 54 and 55 matches four
                // slots, giving 12.
                aIDX = asFindPattern(pID, ref aHAVE, 0, false);
                if (aIDX.Length * 3 >= pPar[pID].n_N三元)
                {
                    for (i = 0; i <= aIDX.Length - 1; i++)
                    {
                        if (aIDX[i] < 128)
                        {
                            yLOCK[11][aIDX[i]] = LVALUE;
                        }
                    }
                }
            }
            return 0;
        }
        //'==============================================================================
        //' 槓子絡みの強め加算ロジック
        //'==============================================================================
        static int L_槓子(int pID)
        {
            if (yLOCK[12][15] == 0) { return 0; }
            int i = 0;
            int uCOUNT = 0;
            // Counts called kans of either type. Two or more replace the flag yLOCK[12][15] with
            // LVALUE; otherwise the flag stays as it was, and no slot is locked either way.
            for (i = 0; i <= Kui[pID].Length - 1; i++)
            {
                if (Kui[pID][i].pCODE == pNULL) { break; }
                if (Kui[pID][i].TYPE == TYPENUM.aKan || Kui[pID][i].TYPE == TYPENUM.mKan)
                {
                    uCOUNT += 1;
                }
            }

            if (uCOUNT >= 2)
            {
                yLOCK[12][15] = LVALUE;
            }
            return 0;
        }
        //'==============================================================================
        //' 一色絡みの強め加算ロジック
        //'==============================================================================
        static int L_一色(int pID)
        {
            if (yLOCK[13][15] == 0) return 0;

            int i = 0;
            // Honours get LVALUE and tiles of the flagged suit get LVALUE + 1, so suit tiles rank
            // above honours; tiles of other suits are left for U_一色 to mark.
            int ic = yLOCK[13][15] & 255;
            for (i = 0; i <= 13; i++)
            {
                int pCODE = AsTehai[i];
                if (pCODE == pNULL) { break; }

                // 字牌を含む一色の場合、１枚はかえてあげる。
                if (pCODE >= 48)
                {
                    yLOCK[13][i] = LVALUE;
                }
                else if ((pCODE & 240) == ic)
                {
                    yLOCK[13][i] = LVALUE + 1;
                }
            }

            return 0;
        }
        //'==============================================================================
        //' 老頭絡みの強め加算ロジック
        //'==============================================================================
        static int L_老頭(int pID)
        {
            if (yLOCK[14][15] == 0) return 0;

            int i = 0;
            int pCODE = 0;
            // Honours and terminals get levels by group size, single tiles getting LVALUE; middle
            // tiles are left untouched.
            for (i = 0; i <= AsTehai.Length - 1; i++)
            {
                pCODE = AsTehai[i];
                if (AsTehai[i] == pNULL) { break; }

                // The test is strictly above 48, so code 48 falls through to the number branch,
                // where its low nibble 0 matches neither 1 nor 9.
                if (pCODE > 48)
                {
                    if (AsTehai[i + 2] == pCODE)
                    {
                        yLOCK[14][i] = LVALUE + 3;
                        yLOCK[14][i + 1] = LVALUE + 3;
                        yLOCK[14][i + 2] = LVALUE + 3;
                        i += 2;
                    }
                    else if (AsTehai[i + 1] == pCODE)
                    {
                        yLOCK[14][i] = LVALUE + 2;
                        yLOCK[14][i + 1] = LVALUE + 2;
                        i += 1;
                    }
                    else
                    {
                        yLOCK[14][i] = LVALUE;
                    }
                }
                else if ((pCODE & 15) == 1 | (pCODE & 15) == 9)
                {
                    if (AsTehai[i + 2] == pCODE)
                    {
                        // Terminal pairs and triplets score one above honour ones: single LVALUE,
                        // pair +3, triplet +4.
                        yLOCK[14][i] = LVALUE + 4;
                        yLOCK[14][i + 1] = LVALUE + 4;
                        yLOCK[14][i + 2] = LVALUE + 4;
                        i += 2;
                    }
                    else if (AsTehai[i + 1] == pCODE)
                    {
                        yLOCK[14][i] = LVALUE + 3;
                        yLOCK[14][i + 1] = LVALUE + 3;
                        i += 1;
                    }
                    else
                    {
                        yLOCK[14][i] = LVALUE;
                    }
                }
            }
            return 0;
        }
        //'==============================================================================
        //' 三刻絡みの強め加算ロジック
        //'==============================================================================
        static int L_三刻(int pID)
        {
            if (yLOCK[15][15] == 0) { return 0; }

            int i = 0;
            // ic is the number stored by N_三色同刻 as 256 plus the number. Example: flag 259 gives 3,
            // so slots holding 3, 19 and 35 get LVALUE; the scan stops at the first honour or
            // pNULL.
            int ic = yLOCK[15][15] & 255;
            for (i = 0; i <= aTeHai.Length - 1; i++)
            {
                int pCODE = AsTehai[i];
                if (pCODE == pNULL || pCODE >= 48) { break; }
                pCODE = pCODE & 15;
                if (pCODE == ic)
                {
                    yLOCK[15][i] = LVALUE;
                }
            }
            return 0;
        }
        //'==============================================================================
        //' 暗刻絡みの強め加算ロジック
        //'==============================================================================
        static int L_暗刻(int pID)
        {
            if (yLOCK[16][15] == 0) { return 0; }

            int i = 0;
            int pCODE = 0;
            // Uses the same grouping as L_対々, written to row 16: triplets get LVALUE + 1 and pairs
            // LVALUE.
            for (i = 0; i <= AsTehai.Length - 2; i++)
            {
                pCODE = AsTehai[i];
                if (pCODE == pNULL) { break; }

                if (pCODE == AsTehai[i + 2])
                {
                    yLOCK[16][i] = LVALUE + 1;
                    yLOCK[16][i + 1] = LVALUE + 1;
                    yLOCK[16][i + 2] = LVALUE + 1;
                    i += 2;
                }
                else if (pCODE == AsTehai[i + 1])
                {
                    yLOCK[16][i] = LVALUE;
                    yLOCK[16][i + 1] = LVALUE;
                    i += 1;
                }
            }
            return 0;
        }
        //'==============================================================================
        //' 三連刻絡みの強め加算ロジック
        //'==============================================================================
        static int L_連刻(int pID)
        {
            if (yLOCK[17][15] == 0) { return 0; }
            // LVALUE takes this flag's value and keeps it after the call.
            LVALUE = yLOCK[17][15];
            int i = 0;
            int[] aHAVE;
            int[] aIDX;
            int s = 0;
            int pCODE = 0;

            // Starting points are each called non-run set first, then each distinct number code in
            // the hand, the hand scan stopping at pNULL or the first honour. Only hand slots are
            // locked: IncludeKui is false, and entries of 128 and up would be filtered anyway.
            for (i = 0; i <= Kui[pID].Length - 1; i++)
            {
                if (Kui[pID][i].pCODE == pNULL) { break; }
                if (Kui[pID][i].TYPE != TYPENUM.Shuntu)
                {
                    pCODE = Kui[pID][i].pCODE;
                    // Four sets in a row starting from this tile in its own suit; for example 0x13
                    // gives 0x13,0x13,0x13,0x14,0x14,0x14,0x15,0x15,0x15,0x16,0x16,0x16.
                    aHAVE = new int[12] {
    pCODE,
    pCODE,
    pCODE,
    pCODE + 1,
    pCODE + 1,
    pCODE + 1,
    pCODE + 2,
    pCODE + 2,
    pCODE + 2,
    pCODE + 3,
    pCODE + 3,
    pCODE + 3
};
                    aIDX = asFindPattern(pID, ref aHAVE, 0, false);
                    s = 0;
                    for (s = 0; s <= aIDX.Length - 1; s++)
                    {
                        if (aIDX[s] < 128) { yLOCK[17][aIDX[s]] = LVALUE; }
                    }
                }
            }
            for (i = 0; i <= aTeHai.Length - 1; i++)
            {
                if (pCODE != AsTehai[i])
                {
                    pCODE = AsTehai[i];
                    if (pCODE == pNULL || pCODE >= 48) { break; }

                    aHAVE = new int[12] {
    pCODE,
    pCODE,
    pCODE,
    pCODE + 1,
    pCODE + 1,
    pCODE + 1,
    pCODE + 2,
    pCODE + 2,
    pCODE + 2,
    pCODE + 3,
    pCODE + 3,
    pCODE + 3
};
                    aIDX = asFindPattern(pID, ref aHAVE, 0, false);
                    s = 0;
                    for (s = 0; s <= aIDX.Length - 1; s++)
                    {
                        if (aIDX[s] < 128) { yLOCK[17][aIDX[s]] = LVALUE; }
                    }
                }
            }
            return 0;
        }
        //'==============================================================================
        //' 四喜絡みの強め加算ロジック
        //'==============================================================================
        static int L_四喜(int pID)
        {
            if (yLOCK[18][15] == 0) { return 0; }

            int[] aIDX;
            int[] aHAVE;
            aHAVE = new int[12] {
    49,
    49,
    49,
    50,
    50,
    50,
    51,
    51,
    51,
    52,
    52,
    52
};
            // Looks for triplets of the four codes 49–52 in the hand only; each found slot gets
            // the fixed value 4 rather than LVALUE.
            aIDX = asFindPattern(pID, ref aHAVE, 0, false);
            for (int i = 0; i <= aIDX.Length - 1; i++)
            {
                if (aIDX[i] < 128)
                {
                    yLOCK[18][aIDX[i]] = 4;
                }
            }
            return 0;
        }
        //'==============================================================================
        //' 緑一色絡みのロジック
        //'==============================================================================
        static int L_緑一(int pID)
        {
            if (yLOCK[19][15] == 0) { return 0; }

            int[] aHAVE;
            int[] cHAVE;
            aHAVE = new int[6] {
    34,
    35,
    36,
    38,
    40,
    54
};
            // The result of asTCount is used directly as hand slot indices for the six listed
            // codes, and each such slot gets LVALUE.
            cHAVE = asTCount(pID, ref aHAVE, 0, false);
            for (int i = 0; i <= cHAVE.Length - 1; i++)
            {
                yLOCK[19][cHAVE[i]] = LVALUE;
            }
            return 0;
        }
        //'==============================================================================
        //' 車輪絡みのロジック
        //'==============================================================================
        static int L_車輪(int pID)
        {
            return 0;
        }
        //'==============================================================================
        //' 九蓮宝燈絡みのロジック
        //'==============================================================================
        static int L_九蓮(int pID)
        {
            if (yLOCK[22][15] == 0) { return 0; }

            // The suit comes from the upper nibble of the 一色 flag's low byte: 0, 16 and 32 each
            // select the 1-1-1-2…8-9-9-9 pattern of that suit, and any other value does nothing. A
            // zero 一色 flag also yields 0 and so selects the first pattern.
            int uCODE = yLOCK[13][15] & 240;
            int[] aIDX;
            int[] aHAVE;
            if (uCODE == 0)
            {
                aHAVE = new int[13] {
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
                {
                    // Every hand slot found for the pattern gets LVALUE; with IncludeKui false, no
                    // called-set entries appear, so no filter at 128 is needed.
                    aIDX = asFindPattern(pID, ref aHAVE, 0, false);
                    for (int i = 0; i <= aIDX.Length - 1; i++)
                    {
                        yLOCK[22][aIDX[i]] = LVALUE;
                    }
                }
            }
            else if (uCODE == 16)
            {
                aHAVE = new int[13] {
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
                {
                    aIDX = asFindPattern(pID, ref aHAVE, 0, false);
                    for (int i = 0; i <= aIDX.Length - 1; i++)
                    {
                        yLOCK[22][aIDX[i]] = LVALUE;
                    }
                }
            }
            else if (uCODE == 32)
            {
                aHAVE = new int[13] {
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
                {
                    aIDX = asFindPattern(pID, ref aHAVE, 0, false);
                    for (int i = 0; i <= aIDX.Length - 1; i++)
                    {
                        yLOCK[22][aIDX[i]] = LVALUE;
                    }
                }
            }
            return 0;

        }
        //'==============================================================================
        //' 形進行ユーティリティ
        //' 配牌の中からpCODE種がHave枚欲しい場合の該当牌indexを返す
        //'==============================================================================
        static int[] asFindPattern(int pID, ref int[] pCODES, int StartIDX = 0, Boolean IncludeKui = true)
        {
            // Matches the pattern in order: each code is searched from just past the previous hit,
            // so with an ascending pattern and equal codes adjacent it finds one distinct slot per
            // matched element, and unmatched elements don't move the start. Example: a hand
            // 53,54,54,55 against 53×3, 54×3, 55×3 gives slots 0,1,2,3.
            var aIDX = new Int32[0];
            int COUNT = 0;
            int idx = 0;

            int i;

            int oIDX = StartIDX;
            for (i = 0; i <= pCODES.Length - 1; i++)
            {
                int pCODE = pCODES[i];
                idx = Array.IndexOf(AsTehai, pCODE, oIDX);
                if (idx != -1)
                {
                    var aIDX2 = new Int32[COUNT + 1];
                    if (COUNT != 0)
                    {
                        Array.Copy(aIDX, aIDX2, COUNT);
                    }
                    aIDX = aIDX2;
                    aIDX[COUNT] = idx;
                    COUNT += 1;
                    oIDX = idx + 1;
                }
            }

            if (IncludeKui == false)
            {
                return aIDX;
            }
            int ShunCount = 0;
            Array.Clear(Shun, 0, 3);
            int KouCount = 0;
            Array.Clear(Kou, 0, 4);
            // With called sets included, the pattern is read in groups of three: a group whose
            // first two codes differ is a run keyed by its first code, and any other group is a
            // triplet. The pattern length must be a multiple of three, with no more run groups or
            // triplet groups than the three and four entries cleared in Shun and Kou.
            for (i = 0; i < pCODES.Length; i += 3)
            {
                if (pCODES[i] != pCODES[i + 1])
                {
                    Shun[ShunCount++] = pCODES[i];
                }
                else
                {
                    Kou[KouCount++] = pCODES[i];
                }
            }
            // Each called set whose type and code match a group adds three entries of 128 plus its
            // Kui index, so it weighs as three tiles, and callers tell it from a hand slot by
            // testing against 128.
            for (i = 0; i < Kui.Length; i++)
            {
                int pCODE = 0;
                if (Kui[pID][i].pCODE == pNULL) { break; }
                pCODE = Kui[pID][i].pCODE;
                if (Kui[pID][i].TYPE == TYPENUM.Shuntu)
                {
                    if (Array.IndexOf(Shun, pCODE) != -1)
                    {
                        var aIDX2 = new Int32[COUNT + 3];
                        if (COUNT != 0)
                        {
                            Array.Copy(aIDX, aIDX2, COUNT);
                        }
                        aIDX = aIDX2;
                        aIDX[COUNT++] = 128 + i;
                        aIDX[COUNT++] = 128 + i;
                        aIDX[COUNT++] = 128 + i;
                    }
                }
                else
                {
                    if (Array.IndexOf(Kou, pCODE) != -1)
                    {
                        var aIDX2 = new Int32[COUNT + 3];
                        if (COUNT != 0)
                        {
                            Array.Copy(aIDX, aIDX2, COUNT);
                        }
                        aIDX = aIDX2;
                        aIDX[COUNT++] = 128 + i;
                        aIDX[COUNT++] = 128 + i;
                        aIDX[COUNT++] = 128 + i;
                    }
                }
            }
            return aIDX;
        }
        //'==============================================================================
        //' 形進行用　手牌&鳴牌から欲しい牌のうち何枚あるかをカウント
        //'==============================================================================
        static FPSTRUCT asTehaiKuiIndexof(int pID, int pCODE, FPTYPE fTYPE, FPPLACE Place)
        {
            // Reports where a wanted shape of pCODE exists through pIDX (a hand slot, or 128 plus
            // a called-set index), Count, Exist and Zan. Called sets are checked first when Place
            // allows it and the player is not Menzen, and a match returns at once. Otherwise the
            // hand is searched when Place allows it.
            FPSTRUCT tReturn;
            int i1 = 0;
            int tCOUNT = 0;
            int idx = 0;
            tReturn.Exist = false;
            tReturn.pIDX = -1;
            tReturn.Count = 0;
            tReturn.Zan = 0;

            if (Place == FPPLACE.喰牌 || Place == FPPLACE.両方)
            {
                if (Menzen[pID] != true)
                {
                    // Array_IndexOf_Kui gives one called set holding this code, and its type must
                    // also match fTYPE. A run found while asking for a triplet leaves Exist false,
                    // and with 両方 the search falls through to the hand.
                    i1 = Array_IndexOf_Kui(pID, pCODE, 0);
                    if (i1 != -1)
                    {
                        switch (fTYPE)
                        {
                            case FPTYPE.刻子:
                                if (Kui[pID][i1].TYPE == TYPENUM.Koutu)
                                {
                                    tReturn.pIDX = 128 + i1;
                                    tReturn.Count = 3;
                                    tReturn.Exist = true;
                                }
                                break;
                            case FPTYPE.槓子:
                                if (Kui[pID][i1].TYPE == TYPENUM.aKan || Kui[pID][i1].TYPE == TYPENUM.mKan)
                                {
                                    tReturn.pIDX = 128 + i1;
                                    tReturn.Count = 4;
                                    tReturn.Exist = true;
                                }
                                break;
                            case FPTYPE.順子:
                                if (Kui[pID][i1].TYPE == TYPENUM.Shuntu)
                                {
                                    tReturn.pIDX = 128 + i1;
                                    tReturn.Count = 3;
                                    tReturn.Exist = true;
                                }
                                break;
                        }
                    }
                    if (tReturn.Exist == true)
                    {
                        // 残り牌のチェック
                        tReturn.Zan = Count_Zan(pID, pCODE);
                        // 残り牌数と面子数を返して終わる
                        return tReturn;
                    }
                }
            }

            if (Place == FPPLACE.手牌 || Place == FPPLACE.両方)
            {
                // 残り牌のチェック
                tReturn.Zan = Count_Zan(pID, pCODE);
                // 自分の手牌から検索
                idx = Array.IndexOf(AsTehai, pCODE);
                if (idx != -1)
                {
                    // 位置とIDXを取得
                    int i2 = Array.LastIndexOf(AsTehai, pCODE);
                    tReturn.pIDX = idx;
                    tReturn.Exist = false;
                    // The span from the first copy to the last equals the number of copies,
                    // because equal codes are adjacent.
                    tCOUNT = i2 - idx + 1;
                    tReturn.Count = tCOUNT;
                    switch (fTYPE)
                    {
                        case FPTYPE.単騎:
                            if (tCOUNT >= 1) { tReturn.Exist = true; }
                            break;

                        case FPTYPE.対子:
                            // The idx bounds keep idx + 1, + 2 and + 3 inside the fourteen hand
                            // slots 0–13.
                            if (idx <= 12 && AsTehai[idx + 1] == pCODE && tCOUNT >= 2) { tReturn.Exist = true; }
                            break;

                        case FPTYPE.刻子:
                            if (idx <= 11 && AsTehai[idx + 2] == pCODE && tCOUNT >= 3) { tReturn.Exist = true; }
                            break;

                        case FPTYPE.槓子:
                            if (idx <= 10 && AsTehai[idx + 3] == pCODE && tCOUNT >= 4) { tReturn.Exist = true; }
                            break;

                        case FPTYPE.順子:
                            // For a run, Zan is reset to 1 and the next two codes are searched
                            // after idx. If pCODE + 1 is missing and none remain, Count 1 is
                            // returned; if some remain, Zan holds that number and Count stays the
                            // copies of pCODE. pCODE + 2 is handled the same way with Count 2, and
                            // all three present give Count 3 and Exist; for example, a hand
                            // holding 4 and 5 with no 6 left returns Count 2.
                            tReturn.Zan = 1;
                            idx = Array.IndexOf(AsTehai, pCODE + 1, idx + 1);
                            if (idx == -1)
                            {
                                tReturn.Zan = Count_Zan(pID, pCODE + 1);
                                if (tReturn.Zan == 0)
                                {
                                    tReturn.Count = 1;
                                    return tReturn;
                                }
                            }
                            else
                            {
                                idx = Array.IndexOf(AsTehai, pCODE + 2, idx + 1);
                                if (idx == -1)
                                {
                                    tReturn.Zan = Count_Zan(pID, pCODE + 2);
                                    if (tReturn.Zan == 0)
                                    {
                                        tReturn.Count = 2;
                                        return tReturn;
                                    }
                                }
                                else
                                {
                                    tReturn.Count = 3;
                                    tReturn.Exist = true;
                                }
                            }
                            break;
                    }
                }
            }
            return tReturn;
        }
    }
}
