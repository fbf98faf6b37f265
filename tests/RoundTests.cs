using System.Linq;
using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    /// <summary>Riichi, per-hand targets and the final settlement of a half-game.</summary>
    [Collection("Engine")]
    public class RoundTests
    {
        [Fact]
        public void DoubleRiichiNeedsNoCallByAnyone()
        {
            // A first-turn riichi with no call at the table is a double riichi.
            EngineTests.NewHand(0);
            AI.Hou[2][0].pCODE = 0x31;
            Assert.True(AI.Set_Reach(2));
            Assert.True(AI.Reach[2].DOUBLEREACH);

            // After seat 1 has ponned, seat 2's first-turn riichi is a plain riichi.
            EngineTests.NewHand(0);
            AI.Kui[1][0].pCODE = 0x35;
            AI.Kui[1][0].TYPE = AI.TYPENUM.Koutu;
            AI.Hou[2][0].pCODE = 0x31;
            Assert.True(AI.Set_Reach(2));
            Assert.False(AI.Reach[2].DOUBLEREACH);
        }

        [Fact]
        public void TargetsAreSpreadOverTheHandsLeftInTheRound()
        {
            // In the west round (hand index 8 and 9) of a four-round game the targets stay
            // positive: the gap is spread over the 4, then 3, hands left in that round.
            int[][] cases = { new[] { 8, 2000, 3500 }, new[] { 9, 2666, 3900 } };
            foreach (int[] c in cases)
            {
                EngineTests.NewHand(0);
                AI.Rule.ChanStyle = AI.CHANSTYLEENUM.TonNanShaPe;
                AI.Kyoku = c[0];
                int[] points = { 36000, 22000, 22000, 20000 };
                for (int p = 0; p < 4; p++) { AI.PW[p].cPoint = points[p]; }
                AI.pPar[1].p_目標結果 = AI.TARGETRESULT.原点;
                AI.pPar[2].p_目標結果 = AI.TARGETRESULT.一位;
                AI.Set_TaikyokuParameta();
                Assert.Equal(c[1], AI.pPar[1].p_最低必要点);
                Assert.Equal(c[2], AI.pPar[2].p_最低必要点);
            }
        }

        [Fact]
        public void FinalSettlementCountsThePotOnce()
        {
            // Last hand drawn with 1000 in the pot: the leader's top is 20000 plus the pot and
            // the totals come to 4 x 30000; when the preset lets the pot lapse, it is not paid.
            foreach (bool lapse in new[] { false, true })
            {
                EngineTests.NewHand(0);
                AI.Rule.AllLas_ReachbouNagare = lapse;
                int[] points = { 24000, 25000, 27000, 23000 };
                for (int p = 0; p < 4; p++) { AI.PW[p].cPoint = points[p]; }
                AI.ReachBou = 1000;
                AI.Calc_ChanResult(AI.KYOKUENUM.流局);
                Assert.Equal(lapse ? 20000 : 21000, AI.PW[2].Top);
                Assert.Equal(lapse ? 119000 : 120000, AI.PW.Sum(p => p.cPoint));
            }
        }
    }
}
