/*
 * Checks that CRCCalculator.eBus_crc8, folded byte by byte from a zero start value over a whole
 * telegram, gives the expected eBus checksum for each listed telegram.
 */
using VelraLia.TelvaLio;
using Xunit;

namespace VelraLia.Tests
{
    public class CRCCalculatorTests
    {
        [Theory]
        [InlineData(new byte[] { 0x00, 0x08, 0x07, 0x04, 0x00 }, 0xFE)]
        [InlineData(new byte[] { 0x00, 0x00, 0x40, 0x22, 0x01, 0x01 }, 0x9E)]
        public void CrcOfEBusTelegrams(byte[] telegram, byte expectedCrc)
        {
            byte crc = 0;
            foreach (byte b in telegram)
            {
                crc = CRCCalculator.eBus_crc8(b, crc);
            }
            Assert.Equal(expectedCrc, crc);
        }
    }
}
