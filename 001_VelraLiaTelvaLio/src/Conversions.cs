using System;
using System.Text;

namespace VelraLia.TelvaLio
{
	/// <summary>
	/// Contains the bit and byteconverions for the use in communication and mapping
	/// </summary>
	public static class Conversions
	{
		/// <summary>
		/// Method <c>StringTobyteArray</c> converts a string str to a byte array.
		/// </summary>
		public static byte[] StringToByteArray(string str)
		{
			return Encoding.UTF8.GetBytes(str);
		}

		/// <summary>
		/// Method <c>ByteArrayToString</c> converts a byte array byteArray to a string.
		/// </summary>
		public static string ByteArrayToString(byte[] byteArray)
		{
			return Encoding.UTF8.GetString(byteArray);
		}

		/// <summary>
		/// Method <c>HexStringToBytearray</c> converts a string (containing hex values) to a byte array.
		/// </summary>
		public static byte[] HexStringToByteArray(string hex)
		{
			if (hex.Length % 2 > 0)
			{
				hex = "0" + hex;
			}
			int strLength = hex.Length;
			byte[] outputBytes = new byte[strLength / 2];

			for (int i = 0; i < strLength; i += 2)
			{
				outputBytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
			}

			return outputBytes;
		}

		/// <summary>
		/// Method <c>ByteArrayToHexString</c> converts a byte array to a string (containing hex values)
		/// </summary>
		public static string ByteArrayToHexString(byte[] ba)
		{
			var hex = new StringBuilder(ba.Length * 2);
			foreach (var b in ba)
				hex.AppendFormat("{0:X2} ", b);
			return hex.ToString();
		}

		/// <summary>
		/// Method <c>HexStringToByte</c> converts a string (containing a hex value) to a single byte value.
		/// An empty string becomes 0x00.
		/// </summary>
		public static byte HexStringToByte(string hex)
		{
			byte outputByte;

			if (hex.Length == 0)
			{
				outputByte = 0;
			}
			else
			{
				if (hex.Length == 1)
				{
					hex = "0" + hex;
				}

				outputByte = Convert.ToByte(hex.Substring(0, 2), 16);
			}

			return outputByte;
		}

		/// <summary>
		/// Method <c>HexByteToString</c> converts a single byte value to a string value.
		/// 0x00 becomes "00 "
		/// </summary>
		public static string HexByteToString(byte ba)
		{
			var hex = new StringBuilder(2);
			hex.AppendFormat("{0:X2} ", ba);
			return hex.ToString();
		}

		/// <summary>
		/// Method <c>HexByteToSmallString</c> converts a single byte value to a string value.
		/// 0x00 becomes "00"
		/// </summary>
		public static string HexByteToSmallString(byte ba)
		{
			var hex = new StringBuilder(2);
			hex.AppendFormat("{0:X2}", ba);
			return hex.ToString();
		}

		/// <summary>
		/// Method <c>HexBytesToSmallString</c> converts a byte array to a
		/// string value, with no divider between bytes
		/// </summary>
		public static string HexBytesToSmallString(byte[] ba)
		{
			var hex = new StringBuilder(2 * ba.Length);
			for (int i = 0; i < ba.Length; i++)
			{
				hex.AppendFormat("{0:X2}", ba[i]);
			}
			return hex.ToString();
		}
	}
}
