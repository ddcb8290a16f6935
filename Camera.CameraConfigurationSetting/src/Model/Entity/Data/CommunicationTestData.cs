/*
 * Holds the data around a communication test with one camera: the connection details, the device's
 * reported identity, On/Off flags for the features it supports, and choice lists for resolution,
 * frame rate and event notification. The choice lists hold ComboBoxItem pairs of an integer value
 * and display text, and the matching Index properties hold a selection as an int.
 */
using System;
using System.Collections.Generic;

namespace Camera.CameraConfigurationSetting.Model.Entity.Data
{
	internal class CommunicationTestData
	{
		public class ComboBoxItem
		{
			/// <summary>
			/// These constants must stay equal to the names of the Value and Display properties,
			/// because they name those members as strings.
			/// </summary>
			public const string ValueMemberName = "Value";
			public const string DisplayMemberName = "Display";

			public int Value { get; set; }

			public String Display { get; set; }

			public ComboBoxItem(int value, String Display)
			{
				this.Value = value;
				this.Display = Display;
			}
		}
		/// <summary>
		/// IPアドレス
		/// </summary>
		public string IPAddress { get; set; }

		/// <summary>
		/// ユーザID
		/// </summary>
		public string UserID { get; set; }

		/// <summary>
		/// パスワード
		/// </summary>
		public string Password { get; set; }

		/// <summary>
		/// TCPポートNo
		/// </summary>
		public int TCPPortNo { get; set; }

		/// <summary>
		/// 解像度
		/// </summary>
		public int ResolutaionIndex { get; set; }

		/// <summary>
		/// フレームレート
		/// </summary>
		public int FrameRateIndex { get; set; }

		/// <summary>
		/// イベント通知
		/// </summary>
		public int EventNotificationIndex { get; set; }

		/// <summary>
		/// メーカー名
		/// </summary>
		public string MakerName { get; set; }

		/// <summary>
		/// モデル名
		/// </summary>
		public string ModelName { get; set; }

		/// <summary>
		/// ファームウェアバージョン
		/// </summary>
		public string FWVersion { get; set; }

		/// <summary>
		/// MACアドレス
		/// </summary>
		public string MacAddress { get; set; }

		/// <summary>
		/// 上下サポート
		/// </summary>
		public OnOff PTSupport { get; set; }

		/// <summary>
		/// ズームサポート
		/// </summary>
		public OnOff ZSupport { get; set; }

		/// <summary>
		/// PTZスピードサポート
		/// </summary>
		public OnOff PTZSpeedSupport { get; set; }

		/// <summary>
		/// 回転サポート
		/// </summary>
		public OnOff RotaionSupport { get; set; }

		/// <summary>
		/// Sntpサポート
		/// </summary>
		public OnOff SntpSupport { get; set; }

		/// <summary>
		/// Off is 0 and On is 1, so a raw int flag of 0 or 1 casts directly to this enum.
		/// </summary>
		public enum OnOff
		{
			Off = 0,
			On = 1,
		}

		public List<ComboBoxItem> ResolutionList { get; set; }

		public List<ComboBoxItem> FramerateList { get; set; }

		public List<ComboBoxItem> EventNotificationList { get; set; }

		/// <summary>
		/// The three lists start empty rather than null, though their public setters still accept
		/// null.
		/// </summary>
		public CommunicationTestData()
		{
			this.ResolutionList = new List<ComboBoxItem>();
			this.FramerateList = new List<ComboBoxItem>();
			this.EventNotificationList = new List<ComboBoxItem>();
		}
	}
}
