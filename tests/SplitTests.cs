using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    /// <summary>
    /// The hand split that AI_SetWaitHaiList builds first: the tags in w_面子_L and w_面子_R and
    /// the set count in MentuCount.
    /// </summary>
    [Collection("Engine")]
    public class SplitTests
    {
        [Fact]
        public void SplitTagsSetsAndWaits()
        {
            // 111m 456p 234s 89s 東東; sorted, 8s and 9s sit at indices 9 and 10.
            StrategyTests.Aim(new[] { 0x01, 0x01, 0x01, 0x14, 0x15, 0x16, 0x22, 0x23, 0x24, 0x28, 0x29, 0x31, 0x31 }, null);
            // The 1m triplet is a complete set along with the two runs.
            Assert.Equal(3, AI.MentuCount);
            // Right split: the lone 8s and 9s form one edge wait, 9s at position 0 and 8s at 1.
            Assert.Equal(0x50, AI.w_面子_R[10] & 0xFF);
            Assert.NotEqual(0, AI.w_面子_R[10] & 0xF00);
            Assert.Equal(AI.w_面子_R[10] + 1, AI.w_面子_R[9]);

            // 123m 456p 55677s 東東; sorted, the spare 5s and 7s sit at indices 6 and 10.
            StrategyTests.Aim(new[] { 0x01, 0x02, 0x03, 0x14, 0x15, 0x16, 0x25, 0x25, 0x26, 0x27, 0x27, 0x31, 0x31 }, null);
            // Right split: past the run 7-6-5s the spare 7s and 5s still make a gap wait, as in
            // the left split.
            Assert.Equal(0x40, AI.w_面子_R[10] & 0xFF);
            Assert.Equal(AI.w_面子_R[10] + 1, AI.w_面子_R[6]);
            Assert.Equal(0x40, AI.w_面子_L[6] & 0xFF);
        }
    }
}
