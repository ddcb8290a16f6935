namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    //ST_PARAM_WNDINFO_CCIEF_ITEM
    public struct ST_PARAM_WNDINFO_CCIEF_ITEM
    {
  	    // GX Works2 XYアドレス先頭付近独自
        /// <summary>
        /// 占有スロット数
        /// </summary>
	    public uint dwNID_IOL_OccupationSlotCount;
        /// <summary>
        /// 占有点数
        /// </summary>
	    public uint dwNID_IOL_OccupationPoint;
        /// <summary>
        /// ベースNo.(本体または増設)
        /// </summary>
	    public uint dwNID_IOL_BaseNo;
        /// <summary>
        /// スロット位置
        /// </summary>
	    public uint dwNID_IOL_SlotPosition;

        // CCIEF
        /// <summary>
        /// 局種別
        /// </summary>
	    public uint dwNID_MNET_StationKind;
        /// <summary>
        /// ネットワークNo.
        /// </summary>
	    public uint dwNID_MNET_NetworkNo;
        /// <summary>
        /// 自局局番
        /// </summary>
	    public uint dwNID_MNET_StationNo;
        /// <summary>
        /// 自局局番設定
        /// </summary>
	    public uint dwNID_MNET_StationNo_Switch;
        /// <summary>
        /// リンク側リフレッシュ設定
        /// </summary>
        public uint dwNID_MNET_RefleshSettingLink;
        /// <summary>
        /// パラメータ選択
        /// </summary>
	    public uint dwNID_MNET_ParameterSelect;
        /// <summary>
        /// 接続系を構成する
        /// </summary>
	    public uint dwNID_MNET_ConnectionSystemSet;
        /// <summary>
        /// 通信モード
        /// </summary>
	    public uint dwNID_MNET_Communicate_mode;
        /// <summary>
        /// 局動作モード
        /// </summary>
	    public uint dwNID_MNET_UnitActionMode;
        /// <summary>
        /// IO占有スロット
        /// </summary>
	    public uint dwNID_IOL_Address;
        /// <summary>
        /// リンクスキャンモード
        /// </summary>
	    public uint dwNID_MNET_LinkScanMode;
        /// <summary>
        /// リンク走査周期設定
        /// </summary>
	    public uint dwNID_MNET_ConstLinkScanTime;
        /// <summary>
        /// 通信タイムアウト時リトライ回数
        /// </summary>
	    public uint dwNID_MNET_StaUnitSecure;
        /// <summary>
        /// 二重化設定
        /// </summary>
	    public uint dwNID_MNET_DoubleSequenceSettings ;
        /// <summary>
        /// データリンクエラー時の設定
        /// </summary>
	    public uint dwNID_MNET_DatalinkErrorSettings;
        /// <summary>
        /// 割り込み設定
        /// </summary>
	    public uint dwNID_MNET_InterruptSetting;

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            // GX Works2 XYアドレス先頭付近独自流用
            dwNID_IOL_OccupationSlotCount = 0;
            // Clear resets every node ID field to 0. A field that is added to the struct must also
            // be added here, or it keeps its old value after a reset.
            dwNID_IOL_OccupationPoint = 0;
            dwNID_IOL_BaseNo = 0;
            dwNID_IOL_SlotPosition = 0;

	        // CCIEF
            dwNID_MNET_StationKind = 0;
            // The network IDs are reset in the same order as they are declared, which makes it
            // easy to check that none is missing.
            dwNID_MNET_NetworkNo = 0;
            dwNID_MNET_StationNo = 0;
            dwNID_MNET_StationNo_Switch = 0;
            dwNID_MNET_RefleshSettingLink = 0;
            dwNID_MNET_ParameterSelect = 0;
            dwNID_MNET_ConnectionSystemSet = 0;
            dwNID_MNET_Communicate_mode = 0;
            dwNID_MNET_UnitActionMode = 0;
            // dwNID_IOL_Address belongs to the IOL group by name but is declared among the MNET
            // fields, and it is reset in that same position.
            dwNID_IOL_Address = 0;
            dwNID_MNET_LinkScanMode = 0;
            dwNID_MNET_ConstLinkScanTime = 0;
            dwNID_MNET_StaUnitSecure = 0;
            dwNID_MNET_DoubleSequenceSettings = 0;
            dwNID_MNET_DatalinkErrorSettings = 0;
            dwNID_MNET_InterruptSetting = 0;
        }
    }
}
