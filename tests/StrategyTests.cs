using System;
using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    /// <summary>
    /// The computer's aims (yLOCK rows) and unneeded tiles, set up through AI_SetWaitHaiList as
    /// the program calls it after each change of hand.
    /// </summary>
    [Collection("Engine")]
    public class StrategyTests
    {
        // Deals a hand, stacks player 1's tiles and calls, and runs the aim logic on it.
        internal static void Aim(int[] tiles, int[] kui)
        {
            EngineTests.NewHand(0);
            AI.Tumikomi(1, tiles, kui, AI.pNULL, AI.pNULL);
            AI.Set_cPINFO(1);
            AI.AI_SetWaitHaiList(1, false, false);
        }

        [Fact]
        public void CalledSetsKeepTheirSuitAndHonours()
        {
            // Pon of white dragon, 123m 789p 999s 1s: all-terminal-sets aim (row 9) is chosen.
            Aim(new[] { 0x01, 0x02, 0x03, 0x17, 0x18, 0x19, 0x29, 0x29, 0x29, 0x21 }, new[] { (int)AI.TYPENUM.Koutu, 0x35 });
            Assert.Equal(1, AI.yLOCK[9][15]);

            // Pon of 3p, 1m 9m 44p 55p 6p 1s 9s E: rising triplets in circles are aimed at and locked.
            Aim(new[] { 0x01, 0x09, 0x14, 0x14, 0x15, 0x15, 0x16, 0x21, 0x29, 0x31 }, new[] { (int)AI.TYPENUM.Koutu, 0x13 });
            Assert.Equal(1, AI.yLOCK[17][15]);
            Assert.Equal(0x14, AI.AsTehai[2]);
            Assert.Equal(1, AI.yLOCK[17][2]);
        }

        [Fact]
        public void NoTerminalsAimMarksTerminalsUnneeded()
        {
            // 234m 9m 1p 567p 345s 66s after a one-away turn: the loose 9m and 1p are marked (reason 23).
            EngineTests.NewHand(0);
            AI.iCNT = 1;
            AI.Tumikomi(1, new[] { 0x02, 0x03, 0x04, 0x09, 0x11, 0x15, 0x16, 0x17, 0x23, 0x24, 0x25, 0x26, 0x26 }, null, AI.pNULL, AI.pNULL);
            AI.Set_cPINFO(1);
            AI.AI_SetWaitHaiList(1, false, false);
            Assert.NotEqual(0, AI.yLOCK[1][15]);
            foreach (int code in new[] { 0x09, 0x11 })
            {
                int i = Array.IndexOf(AI.AsTehai, code);
                Assert.Equal(code, AI.w_不要度[i].pCODE);
                Assert.Equal(23, AI.w_不要度[i].理由);
            }
        }
    }
}
