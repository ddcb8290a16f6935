/*
 * Holds the device-name strings as public static fields for matching device strings; they are not
 * readonly, so an assignment anywhere changes what every reader sees.
 */
using System;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
	/// <summary>
	/// Device names (symbols) the device analyzer knows, as they stand in a device string.
	/// </summary>
	public class CDeviceSymbol
	{
		public static string DeviceSymbolX = "X";
		public static string DeviceSymbolY = "Y";
		public static string DeviceSymbolM = "M";
		public static string DeviceSymbolL = "L";
		public static string DeviceSymbolB = "B";
		public static string DeviceSymbolSB = "SB";
		public static string DeviceSymbolD = "D";
		public static string DeviceSymbolW = "W";
		public static string DeviceSymbolSW = "SW";
		public static string DeviceSymbolR = "R";
		public static string DeviceSymbolZR = "ZR";
		/// <summary>
		/// T is a prefix of TN, ST of STN and C of CN, so a match by leading characters must test
		/// the longer symbol first.
		/// </summary>
		public static string DeviceSymbolT = "T";
		public static string DeviceSymbolTN = "TN";
		public static string DeviceSymbolST = "ST";
		public static string DeviceSymbolSTN = "STN";
		public static string DeviceSymbolC = "C";
		public static string DeviceSymbolCN = "CN";
	}
}
