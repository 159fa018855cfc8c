/*
 * Checks BitUtils.IsSet against 5 (binary 101), where bits 0 and 2 are set and bit 1 is not, and
 * against bit 15 at the 16-bit boundary.
 */
using GetDocText.Doc;
using Xunit;

namespace GalsaNex.Tests
{
    public class BitUtilsTests
    {
        [Fact]
        public void IsSetTellsSetFromUnsetBits()
        {
            Assert.True(BitUtils.IsSet(5, 0));
            Assert.False(BitUtils.IsSet(5, 1));
            Assert.True(BitUtils.IsSet(5, 2));
            Assert.True(BitUtils.IsSet(0x8000, 15));
            Assert.False(BitUtils.IsSet(0x7FFF, 15));
        }
    }
}
