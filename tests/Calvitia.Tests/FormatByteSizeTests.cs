/*
 * Checks how FormatByteSize.Format shows a byte count: plain bytes below 1024, otherwise three
 * significant digits in the largest unit whose value stays under 1000, with extra digits cut off
 * rather than rounded.
 */
using Utils;
using Xunit;

namespace Calvitia.Tests
{
    // Attachment sizes in messages are shown through FormatByteSize.Format.
    public class FormatByteSizeTests
    {
        [Fact]
        public void SizesShowInBytesUnder1024AndOtherwiseInThreeDigitsCutOff()
        {
            Assert.Equal("532 bytes", FormatByteSize.Format(532));
            Assert.Equal("1023 bytes", FormatByteSize.Format(1023));
            // 1024 is the first count shown in kilobytes.
            Assert.Equal("1.00 KB", FormatByteSize.Format(1024));
            // 1340 / 1024 = 1.3086, cut to 1.30 rather than rounded to 1.31.
            Assert.Equal("1.30 KB", FormatByteSize.Format(1340));
            Assert.Equal("22.9 KB", FormatByteSize.Format(23506));
            // 1023999 / 1024 = 999.999, still under 1000 KB, so it is cut to 999.
            Assert.Equal("999 KB", FormatByteSize.Format(1023999));
            // 1024000 / 1024 = 1000 KB, which no longer fits three digits: 1024000 / 1048576 =
            // 0.9766, cut to 0.97 MB.
            Assert.Equal("0.97 MB", FormatByteSize.Format(1024000));
            Assert.Equal("2.28 MB", FormatByteSize.Format(2400016));
            // 2400000000 / 1073741824 = 2.235, cut to 2.23 GB; the count is beyond an int's range.
            Assert.Equal("2.23 GB", FormatByteSize.Format(2400000000));
        }
    }
}
