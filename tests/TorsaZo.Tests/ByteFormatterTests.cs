/*
 * Checks that ByteFormatter writes each byte as a space and two uppercase hex digits, clips a
 * start-and-count range at the array's end, and can reverse byte order.
 */
using TorsaZo.Utils.Helpers;
using Xunit;

namespace TorsaZo.Tests
{
    public class ByteFormatterTests
    {
        [Fact]
        public void Format_WritesEachByteAsSpacedHex_AndClipsAtTheEnd()
        {
            byte[] data = { 0x0A, 0xFF, 0x10 };
            Assert.Equal(" 0A FF 10", ByteFormatter.Format(data));
            Assert.Equal(" FF 10", ByteFormatter.Format(data, 1, 10));
            Assert.Equal("", ByteFormatter.Format(data, 3, 1));
            Assert.Equal(" 10 FF 0A", ByteFormatter.FormatReverse(data));
        }
    }
}
