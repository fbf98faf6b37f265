using System.Linq;
using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    /// <summary>How the computer reads its opponents' hands and its own waits.</summary>
    [Collection("Engine")]
    public class ReadingTests
    {
        // 123m 456m 789p 123s and 東; player 0 draws next.
        static readonly int[] Mine = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x17, 0x18, 0x19, 0x21, 0x22, 0x23, 0x31 };

        static void Deal(int oya, int[] mine, int draw)
        {
            EngineTests.NewHand(oya);
            AI.Tumikomi(0, mine, null, draw, AI.pNULL);
            // The 8s indicator makes 9s the only dora, so no honour is counted as shown.
            AI.Yama[AI.Yama.Length - 1] = 0x28;
            AI.DoraCount = 1;
            AI.Set_Dora();
        }

        static void Pile(int p, params int[] tiles)
        {
            for (int i = 0; i < tiles.Length; i++) { AI.Hou[p][i].pCODE = tiles[i]; }
            AI.Hou[p][tiles.Length].pCODE = AI.pNULL;
        }

        // Player 0 rates its 13 tiles against the others, as after a draw.
        static AI.KIKENSTRUCT Summary(int eID)
        {
            AI.Set_cPINFO(0);
            AI.AI_SetWaitHaiList(0, false, false);
            return AI.w_危険度[eID][15];
        }

        [Fact]
        public void OpponentsHandsAreRead()
        {
            // A closed hand with only 東 among its first 8 discards and 一索九中 after them reads as thirteen orphans.
            Deal(0, Mine, AI.pNULL);
            Pile(1, 0x31, 0x05, 0x15, 0x25, 0x06, 0x16, 0x26, 0x04, 0x01, 0x19, 0x37);
            Assert.Equal(AI.dR.国士無双, Summary(1).理由);

            // 白 東 南 called reads as all honors.
            Deal(0, Mine, AI.pNULL);
            AI.Tumikomi(1, new[] { 0x33, 0x34, 0x36, 0x37 }, new[] { 0x20, 0x35, 0x20, 0x31, 0x20, 0x32 }, AI.pNULL, AI.pNULL);
            AI.Menzen[1] = false;
            Pile(1, 0x05);
            Assert.Equal(AI.dR.字一色四喜, Summary(1).理由);
            Assert.Equal(AI.DTYPEENUM.字一色, AI.DangerousPlayer[1]);

            // All four winds called gives the top level 7.
            Deal(0, Mine, AI.pNULL);
            AI.Tumikomi(1, new[] { 0x36 }, new[] { 0x20, 0x31, 0x20, 0x32, 0x20, 0x33, 0x20, 0x34 }, AI.pNULL, AI.pNULL);
            AI.Menzen[1] = false;
            Pile(1, 0x05);
            Assert.Equal(7, Summary(1).dLEVEL);

            // Seat 1 riichis on its 6th discard with 3m among them, so the early-3m hint must not lower 2m,
            // although seat 2 had already made 6 discards.
            Deal(2, new[] { 0x02, 0x07, 0x08, 0x09, 0x14, 0x15, 0x16, 0x24, 0x25, 0x26, 0x33, 0x33, 0x35 }, AI.pNULL);
            Pile(2, 0x17, 0x18, 0x27, 0x28, 0x32, 0x34);
            Pile(1, 0x03, 0x31, 0x19, 0x11, 0x36, 0x29);
            AI.Hou[1][5].STAT = AI.PAISTAT.ReachedFLAG;
            AI.Set_Reach(1);
            Summary(1);
            Assert.Equal(4, AI.w_危険度[1].First(k => k.pCODE == 0x02).dLEVEL);
        }

        [Fact]
        public void HellWaitIsMarkedOnItsOwnCandidate()
        {
            // Discarding 東 waits on 南, discarding 南 waits on the last unseen 東: only the 南 discard is a hell wait.
            Deal(0, Mine, 0x32);
            Pile(2, 0x31);
            Pile(3, 0x31);
            AI.cPLAYER = 0;
            AI.pTumo(0);
            AI.Consider(0);
            Assert.Equal(AI.FTYPEENUM.地獄待, AI.fResult.First(f => f.pCODE == 0x32).Type);
            Assert.Equal(AI.FTYPEENUM.聴牌, AI.fResult.First(f => f.pCODE == 0x31).Type);
        }
    }
}
