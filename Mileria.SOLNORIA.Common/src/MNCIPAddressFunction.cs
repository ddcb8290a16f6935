using System;
using System.Linq;
using Mileria.SOLNORIA.Utility;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Mileria.SOLNORIA.Common
{
	/// <summary>
	/// This class is used for IP Address manipulation.
	/// </summary>
	public class MNCIPAddressFunction
	{
		// IP Address octet separator
		public static readonly char PERIOD = '.';

		/// <summary>
		/// Check input string is valid IP Address string or not.
		/// </summary>
		/// <param name="strIPAddress">String of IP Address</param>
		/// <param name="bAdjust">Check input string is valid IP Address string or not.</param>
		/// <returns>Return Code</returns>
		public static uint AdjustIPAddress(String strIPAddress, out bool bAdjust)
		{
			bAdjust = false;

			try
			{
				// Accepts partial addresses as typed: up to four octets of 0-255, empty octets,
				// and an empty string, e.g. "192.168." matches while "256" does not.
				Regex rx = new Regex("^(([0-9]?[0-9]?|0[0-9]{2}|1[0-9]{2}|2[0-4][0-9]|25[0-5])\\.){0,3}([0-9]?[0-9]?|0[0-9]{2}|1[0-9]{2}|2[0-4][0-9]|25[0-5]){0,1}$");

				// A null input throws here and comes back as SYSTEM_ERROR.
				bAdjust = rx.IsMatch(strIPAddress);
			}
			catch (Exception)
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// Convert the IP Address string to byte array.
		/// </summary>
		/// <param name="strIPAddress">String of IP Address</param>
		/// <param name="IPbytes">Byte array of IP Address</param>
		/// <returns>Return Code</returns>
		public static uint StrToIPByte(String strIPAddress, out byte[] IPbytes)
		{
			IPbytes = null;

			try
			{
				if (string.IsNullOrEmpty(strIPAddress))
					return SOLNORIAReturnCode.INVALID_ARGS;

				byte[] byteIPValue = new byte[4];
				// Splits on '.', so "10.0" gives two parts and the rest become 0.
				String[] arStrIPValues = strIPAddress.Split(PERIOD);

				// Parts after the fourth are ignored, so "1.2.3.4.5" yields 1.2.3.4.
				for (int i = 0; i < 4; i++)
				{
					if (i < arStrIPValues.Length)
					{
						try
						{
							if (string.IsNullOrEmpty(arStrIPValues[i]))
							{
								// An empty octet such as in "10..1" is read as 0.
								byteIPValue[i] = 0x00;
							}
							else
							{
								// Values outside 0-255 or non-digits throw and give INVALID_ARGS.
								byteIPValue[i] = Convert.ToByte(arStrIPValues[i], SOLNORIACultureInfo.CurrentCulture);
							}
						}
						catch (Exception)
						{
							return SOLNORIAReturnCode.INVALID_ARGS;
						}
					}
					else
					{
						byteIPValue[i] = 0x00;
					}
				}
				IPbytes = byteIPValue;
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// Check input IP Address is in IP Address range or not.
		/// </summary>
		/// <param name="StartIP">Start IP Address</param>
		/// <param name="EndIP">End IP Address</param>
		/// <param name="address">Input IP Address</param>
		/// <param name="bIN">Check input string is IN IP Address range or not</param>
		/// <returns>Return Code</returns>
		public static uint IsInRange(IPAddress StartIP, IPAddress EndIP, IPAddress address, out bool bIN)
		{
			bIN = false;

			try
			{
				if (null == StartIP || null == EndIP || null == address)
					return SOLNORIAReturnCode.INVALID_ARGS;

				uint uiStartIP = BitConverter.ToUInt32(StartIP.GetAddressBytes().Reverse().ToArray(), 0);

				uint uiEndIP = BitConverter.ToUInt32(EndIP.GetAddressBytes().Reverse().ToArray(), 0);

				uint uiAddress = BitConverter.ToUInt32(address.GetAddressBytes().Reverse().ToArray(), 0);

				// Both ends are inclusive; a start above the end makes every address out of range.
				bIN = ((uiStartIP <= uiAddress) && (uiAddress <= uiEndIP));
			}
			catch (Exception)
			{
				// IPv6 inputs fail here, since ToUInt32 reads only the first four of sixteen
				// bytes, or an empty array throws.
				return SOLNORIAReturnCode.INVALID_ARGS;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// Convert the IP Address string to IPAddress. 
		/// </summary>
		/// <param name="strIPAddress">String of IP Address</param>
		/// <param name="RetIPAddress">IPAddress</param>
		/// <returns>Return Code</returns>
		public static uint StrToIPAddress(string strIPAddress, out IPAddress RetIPAddress)
		{
            RetIPAddress = null;

            try
            {
                byte[] IPbytes;
                uint uiRetVal = StrToIPByte(strIPAddress, out IPbytes);
                if (uiRetVal == SOLNORIAReturnCode.SUCCESS)
                {
                    RetIPAddress = new IPAddress(IPbytes);
                }
                else
                {
                    // Any conversion failure, including INVALID_ARGS, is reported as SYSTEM_ERROR.
                    uiRetVal = SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                return uiRetVal;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
		}
	}
}
