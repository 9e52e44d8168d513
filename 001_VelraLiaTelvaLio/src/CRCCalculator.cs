namespace VelraLia.TelvaLio
{
	/// <summary>
	/// Calculates the CRC-8 of the eBus (polynomial 0x9B, start value 0)
	/// </summary>
	public static class CRCCalculator
	{
		private const byte EBUS_CRC_POLYNOMIAL = 0x9B;

		/// <summary>
		/// Method <c>eBus_crc8</c> takes one (escaped) telegram byte into the running CRC crc.
		/// </summary>
		public static byte eBus_crc8(byte data, byte crc)
		{
			for (int i = 7; i >= 0; i--)
			{
				byte polynomial = ((crc & 0x80) != 0) ? EBUS_CRC_POLYNOMIAL : (byte)0x00;
				crc = (byte)((crc << 1) | ((data >> i) & 0x01));
				crc ^= polynomial;
			}
			return crc;
		}
	}
}
