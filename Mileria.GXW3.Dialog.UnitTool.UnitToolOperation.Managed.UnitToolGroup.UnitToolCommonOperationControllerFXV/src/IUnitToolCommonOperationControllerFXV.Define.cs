using System;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV
{
	// GD2COMUIINTELLITOOL_CNCTDATA
	public struct ST_DATATYPE_CNCTDATA
	{
		/// <summary>
		/// Set this to the size of the struct before passing it on, because the receiver may use it
		/// to tell layouts apart.
		/// </summary>
		public int	lStructSize;						// 構造体自体のサイズ
		public int	lNetworkNumber;						// ネットワーク番号
		public int	lStationNumber;						// 局番
		public int	lUnitNumber;						// ユニット番号
		public int	lConnectUnitNumber;					// ユニット型名取得した接続ユニット番号
		public int	lIONumber;							// IO番号
		public int	lCpuType;							// CPU種別
		public int	lUnitType;							// ユニット種別
		public int	lPacketType;						// パケット種別
		public int	lProtocolType;						// プロトコル種別
		public int	lPortNumber;						// ポート番号
		public int	lBaudRate;							// 通信速度
		public int	lDataBits;							// ビット長
		public int	lParity;							// パリティ
		public int	lStopBits;							// ストップビット
		public int	lControl;							// コントロール
		/// <summary>
		/// This is the only reference-type field, so the struct is not blittable as declared.
		/// </summary>
		public string lpszHostAddress;					// ホストアドレス
		public int	lCpuTimeOut;						// CPU監視タイマ
		public int	lTimeOut;							// 応答待ちタイマ
		public int	lBufferSize;						// バッファサイズ
		public int	lSumCheck;							// サムチェック
		/// <summary>
		/// Holds flags marking which device kinds are present, one per bit.
		/// </summary>
		public UInt32 lpwDeviceSet;						// デバイス種別あり／なし設定
		public int	lSourceNetworkNumber;				// 迂回先ネットワーク番号
		public int	lSourceStationNumber;				// 迂回先ステーション番号
		public int	lDestinationPortNumber;				// 迂回先ポート番号
		public int	lDestinationIONumber;				// 迂回先IO番号
		public int	lConnectChannelNumber;				// 接続チャンネル番号
		public int	lMultiDropChannelNumber;			// マルチドロップ局のチャンネル番号
		public int	lThroughNetworkType;				// 通過ネットワーク設定
		/// <summary>
		/// The three GS fields are bit sets rather than counts.
		/// </summary>
		public int	lIntelligentPreferenceBit;			// GS用 各ビット位置の説明は、GD2CmnUISetGxClass.hを参照。
		public int	lDidPropertyBit;					// GS用 各ビット位置の説明は、GD2CmnUISetGxClass.hを参照。
		public int	lDsidPropertyBit;					// GS用 各ビット位置の説明は、GD2CmnUISetGxClass.hを参照。
	}

	// GD2COMUIINTELLITOOL_UNITCODETYPE
	public struct ST_GD2COMUIINTELLITOOL_UNITCODETYPE
	{
		/// <summary>
		/// UInt32 is used although the names carry a w prefix, so values wider than 16 bits fit.
		/// </summary>
		public UInt32					wProperCode;				// 対象ユニットのコード
		/// <summary>
		/// Only filled in when offline data is generated.
		/// </summary>
		public UInt32					wCorrProperCode;			// オフラインデータ（Gx）生成時の、ポート番号、コネクタ番号が設定される
		/// <summary>
		/// Only meaningful for F&amp;C units. Leave it unset for other units.
		/// </summary>
		public UInt32					wCPUSeries;					// （F&Cユニットのみ有効）
	}
}
