/*
 * Holds one camera entry with its address, model, maker and TCP port, plus a flag recording
 * whether the entry came from the ini, from the firmware search, or from both.
 */
using Camera.CameraConfigurationSetting.ViewController.CustomControls;

namespace Camera.CameraConfigurationSetting.Model.Entity.Data
{
	internal class NetworkCameraSearchData
	{
		/// <summary>
		/// IPアドレス
		/// </summary>
		public IPAddress IPAddress { get; set; }
		/// <summary>
		/// 型式
		/// </summary>
		public string Model { get; set; }
		/// <summary>
		/// メーカー
		/// </summary>
		public string Maker { get; set; }
		/// <summary>
		/// ポート番号
		/// </summary>
		public int TCPPortNo { get; set; }

		/// <summary>
		/// 重複フラグ; XX.XX.XX.3 iniのみ存在する場合→iniフラグ, XX.XX.XX.3 FW検索のみの場合→FW検索, XX.XX.XX.3 iniとFW検索両方の場合 → iniフラグ FW検索
		/// </summary>
		public int DuplicateFlag { get; set; }
		/// <summary>
		/// Values are stored exactly as given, with no checks, so a null address or an out-of-range
		/// port passes through unchanged.
		/// </summary>
		public NetworkCameraSearchData(IPAddress ipAddr, string model, string maker, int tcpPortNo, int duplicateFlag)
		{
			this.IPAddress = ipAddr;
			this.Model = model;
			this.Maker = maker;
			this.TCPPortNo = tcpPortNo;
			this.DuplicateFlag = duplicateFlag;
		}
	}
}
