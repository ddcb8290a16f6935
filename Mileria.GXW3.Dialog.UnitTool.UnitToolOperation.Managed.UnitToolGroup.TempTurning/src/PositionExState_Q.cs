using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// Extends State for the position-ex mode; the constructor passes CONTROL_MODE_POSITION_EX to
    /// the base. Most fields are public Data objects whose types are nested in State. The
    /// proportional band and the four transistor fields are private and typed by the nested classes
    /// at the bottom of this class, so only this class and its overrides can reach them.
    /// CHList_ATPID, CHList_Position_1 and CHList_Position_2 start as {0,1,2,3}. They are public
    /// and mutable, so a caller that replaces them changes the channel indexes that the control
    /// order and registration lists pass for each item.
    /// </summary>
    class PositionExState_Q : State
    {


        #region メンバ変数

        #region Chのリスト
        /** 自動調整、PID演算ストップのChリスト*/
        public int[] CHList_ATPID = new int[] { 0, 1, 2, 3 };
        /** Grid１列目のIndex*/
        public int[] CHList_Position_1 = new int[] { 0, 1, 2, 3 };
        /** Grid２列目のIndex*/
        public int[] CHList_Position_2 = new int[] { 0, 1, 2, 3 };
        #endregion

        #region 制御パラメータ
        /** 現在値*/
        public State.TempMeasure m_tempMeasure = new TempMeasure();
        /** 目標設定値*/
        public State.TargetVal m_targetVal = new TargetVal();
        /** 目標値モニター*/
        public State.TargetValMonitor m_targetvalMonitor = new TargetValMonitor();
        /** 比例帯*/
        private PositionExState_Q.ProportionalBand m_ProportionalBand = new ProportionalBand();
        /** 積分時間*/
        public State.IntegrationTime m_IntegrationTime = new IntegrationTime();
        /** 微分時間*/
        public State.DerivativeTime m_DerivativeTime = new DerivativeTime();
        /** 調整感度*/
        public State.AdjustSensitivity m_AdjustSensitivity = new AdjustSensitivity();
        /** 制御対象パラメータ*/
        public State.ControlledParameter m_ControlledParameter = new ControlledParameter();
        /** 温コンパイラフラグ*/
        public State.TempCompileFlag m_TempCompileFlag = new TempCompileFlag();
        /** TRオープン手動設定*/
        private PositionExState_Q.TransistorOpenFlg m_TransistorOpenFlg = new TransistorOpenFlg();
        /** TRオープンON遅延時間*/
        private PositionExState_Q.TransistorOpenOnDelay m_TransistorOpenOnDelay = new TransistorOpenOnDelay();
        /** TRクローズ手動設定*/
        private PositionExState_Q.TransistorCloseFlg m_TransistorCloseFlg = new TransistorCloseFlg();
        /** TRクローズON遅延時間*/
        private PositionExState_Q.TransistorCloseOnDelay m_TransistorCloseOnDelay = new TransistorCloseOnDelay();
        #endregion

        #region 入力信号
        /** 自動調整実行中*/
        public State.ATState m_ATState = new ATState();
        /** 警報出力フラグ*/
        public State.AlarmFlag m_AlarmFlag = new AlarmFlag();
        #endregion

        #region 制御動作目標リミット
        /**出力上限値*/
        public State.UpperLimiter m_UpperLimiter = new UpperLimiter();
        /**出力下限値*/
        public State.LowerLimiter m_LowerLimiter = new LowerLimiter();
        /**設定変化率リミッタ上昇*/
        public State.SetLimiter_Rise m_SetLimiter_Rise = new SetLimiter_Rise();
        /**設定変化率リミッタ下降*/
        public State.SetLimiter_Down m_SetLimiter_Down = new SetLimiter_Down();
        #endregion

        #region 警報設定、異常時出力
        /**警報設定値１*/
        public State.AlarmSetVal1 m_AlarmSetVal1 = new AlarmSetVal1();
        /**警報設定値２*/
        public State.AlarmSetVal2 m_AlarmSetVal2 = new AlarmSetVal2();
        /**警報設定値３*/
        public State.AlarmSetVal3 m_AlarmSetVal3 = new AlarmSetVal3();
        /**警報設定値４*/
        public State.AlarmSetVal4 m_AlarmSetVal4 = new AlarmSetVal4();
        /**警報不感帯*/
        public State.AlarmDeadZone m_AlarmDeadZone = new AlarmDeadZone();
        /**警報出力遅延回数*/
        public State.AlarmDelayTimes m_AlarmDelayTimes = new AlarmDelayTimes();
        #endregion

        #region 昇温
        /**昇温検出幅*/
        public State.TempRiseRange m_TempRiseRange = new TempRiseRange();
        /**昇温確認時間*/
        public State.TempRiseSoak m_TempRiseSoak = new TempRiseSoak();
        /**昇温確認出力*/
        public State.TempRiseFlag m_TempRiseFlag = new TempRiseFlag();
        #endregion

        #region 自動調整
        /**温度バイアス*/
        public State.ATBias m_ATBias = new ATBias();
        /**自動調整モード*/
        public State.ATMode m_ATMode = new ATMode();
        /**超過時間*/
        public State.ATErrTime m_ATErrTime = new ATErrTime();
        /**退避パラメタ設定*/
        public State.PIDATBackUp m_PIDATBackUp = new PIDATBackUp();
        /**オーバーシュート変位量*/
        public State.OverShootStrength m_OverShootStrength = new OverShootStrength();
        #endregion

        #region 制御指令
        /** 動作モード設定指令*/
        public State.MoveMode_Order m_MoveMode_Order = new MoveMode_Order();
        /** 動作モード設定状態*/
        public State.MoveMode_Status m_MoveMode_Status = new MoveMode_Status();
        /** 自動調整指令*/
        public State.AT_Order m_AT_Order = new AT_Order();
        /** 自動調整中指令*/
        public State.AT_Status m_AT_Status = new AT_Status();
        /** PID演算ストップ指令*/
        public State.PIDStop_Order m_PIDStop_Order = new PIDStop_Order();
        /** パラメータ退避指令*/
        public State.BackUp_Order m_BackUp_Order = new BackUp_Order();
        /** パラメータ退避中指令*/
        public State.BackUp_Status m_BackUp_Status = new BackUp_Status();
        #endregion

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PositionExState_Q(int iCH)
            : base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_POSITION_EX)
        {


            // CreateStringTable(this) returns the table that supplies every szParamName and combo
            // text below. The using block disposes it when the constructor ends, or when any Add
            // below throws. Every GetString call must therefore stay inside these braces, and the
            // strings are fetched once here, not later. If an Add throws a duplicate-key or null
            // error, construction fails and no PositionExState_Q is returned.
            using( StringTable stringTable = StringTable.CreateStringTable( this ) )
            {
                // Copies the channel argument into the base field m_iCH. No value set later in
                // this constructor depends on iCH, so every instance gets the same addresses,
                // channel arrays and combo entries whatever channel it is built for.
                m_iCH = iCH;
                #region プロパティ初期
                /* Grid１列目のIndex */
                int[] CHList_Position_1 = new int[] { 0, 1, 2, 3 };
                // This local array is a separate object from the field of the same name, which
                // keeps its own {0,1,2,3}. Only CHList_TempMeasure receives the local.
                // GetDefaultParamList reads CHList_TempMeasure, while GetRegistDefaultDataList
                // reads the field, so replacing one of them later does not affect the other list.
                CHList_TempMeasure = CHList_Position_1;
                /* Grid２列目のIndex */
                int[] CHList_Position_2 = new int[] { 0, 1, 2, 3 };
                // The same separation applies here: CHList_TargetVal gets this new four-entry
                // array, and the CHList_Position_2 field stays a different {0,1,2,3} object. The
                // target value therefore reaches the parameter list through CHList_TargetVal and
                // the registration list through the field. The next two assignments give the mode
                // and backup signals a one-entry {0} list, so each gets a single channel index
                // instead of four.
                CHList_TargetVal = CHList_Position_2;
                /* Chのリスト */
                CHList_MoveMode = new int[] { 0 };
                /* Chのリスト */
                CHList_BackUp = new int[] { 0 };


                #region 制御指令
                #region 動作モード設定指令
                // Mode command: a read/write bit on the Y device at address 1, with its common
                // flag set. GetDefaultControlOrderList passes it with CHList_MoveMode, the
                // one-entry {0} array, so MakeGridData receives only channel index 0 for it,
                // matching its common-data flag. Its status counterpart uses the same address
                // number on the X device and is read-only. The registration list includes only
                // that status, not this command.
                this.m_MoveMode_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                /**　パラメータ名*/
                this.m_MoveMode_Order.szParamName = stringTable.GetString(GXW3StringID.STRID_2003001);
                /**　データ型*/
                this.m_MoveMode_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                /**　デバイスタイプ*/
                this.m_MoveMode_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                /**　アドレス*/
                this.m_MoveMode_Order.dAddress = 1;
                /**　エンジニアリング単位*/
                this.m_MoveMode_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_MoveMode_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_MoveMode_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値 */
                this.m_MoveMode_Order.Dictionary_ComboVal.Add( 0 , stringTable.GetString( GXW3StringID.STRID_2001022 ));  // STRID_2001022 = ＰＩＤ制御
                // Dictionary.Add throws on a repeated key, so keys 0 and 1 must stay distinct.
                // Adding a choice means using a new key. This line also relies on the Data object
                // already holding a dictionary, because Add on a null Dictionary_ComboVal would
                // throw a NullReferenceException.
                this.m_MoveMode_Order.Dictionary_ComboVal.Add( 1 , stringTable.GetString( GXW3StringID.STRID_2001023 ));  // STRID_2001023 = ポジション制御
                /**　共通データフラグ */
                this.m_MoveMode_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                /**　チャートタイプ*/
                this.m_MoveMode_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_MoveMode_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_MoveMode_Order.szVariableName = "MoveMode_Order";
                #endregion

                #region 動作モード設定状態
                // Mode status: a read-only bit on the X device at address 1, also flagged common
                // and listed with the one-entry CHList_MoveMode. Unlike the command, it is added
                // both to the control order list and to the registration list. In each method it
                // is the second of the two calls that use CHList_MoveMode.
                this.m_MoveMode_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                /**　パラメータ名*/
                this.m_MoveMode_Status.szParamName = stringTable.GetString(GXW3StringID.STRID_2003010);
                /**　データ型*/
                this.m_MoveMode_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                /**　デバイスタイプ*/
                this.m_MoveMode_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                /**　アドレス*/
                this.m_MoveMode_Status.dAddress = 1;
                /**　エンジニアリング単位*/
                this.m_MoveMode_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_MoveMode_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_MoveMode_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値 */
                this.m_MoveMode_Status.Dictionary_ComboVal.Add( 0 , stringTable.GetString( GXW3StringID.STRID_2001013 ));
                // The status labels its two values with STRID_2001013 and STRID_2001014, not with
                // the command's STRID_2001022 and STRID_2001023 pair. A change to how a mode is
                // worded must therefore be made in both dictionaries, or the command and status
                // combos will describe the same mode differently.
                this.m_MoveMode_Status.Dictionary_ComboVal.Add( 1 , stringTable.GetString( GXW3StringID.STRID_2001014 ));
                /**　共通データフラグ */
                this.m_MoveMode_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                /**　チャートタイプ*/
                this.m_MoveMode_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_MoveMode_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_MoveMode_Status.szVariableName = "MoveMode_Status";
                #endregion

                #region 自動調整指令
                // Auto-tuning command: a read/write bit on Y at address 4 with the common flag
                // false. It is per channel, so GetDefaultControlOrderList passes CHList_ATPID,
                // which has four entries. The mode and backup commands use one-entry lists
                // instead. This command does not appear in GetRegistDefaultDataList.
                this.m_AT_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                /**　パラメータ名*/
                this.m_AT_Order.szParamName = stringTable.GetString( GXW3StringID.STRID_2003002);
                /**　データ型*/
                this.m_AT_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                /**　デバイスタイプ*/
                this.m_AT_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                /**　アドレス*/
                this.m_AT_Order.dAddress = 4;
                /**　エンジニアリング単位*/
                this.m_AT_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_AT_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_AT_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値 */
                this.m_AT_Order.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // Uses the STRID_2001004 and STRID_2001005 pair for keys 0 and 1. Most two-state
                // items in this class use this pair; the mode signals and the auto-tuning mode are
                // the exceptions. Rewording the pair in the string table changes every item that
                // shares it.
                this.m_AT_Order.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_AT_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_AT_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_AT_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_AT_Order.szVariableName = "AT_Order";
                #endregion

                #region 自動調整中指令
                // Auto-tuning status: a read-only item on X at address 4, per channel, with the
                // common flag false. It is the only DATATYPE_BIT item here whose chart type is
                // PROT_TYPE_MONITOR rather than PROT_TYPE_IOSIGNAL, and the only bit item with
                // three combo keys. m_ATState, set later, uses the same X device and address 4. It
                // is listed in the control order list with CHList_ATPID but is not added to the
                // registration list.
                this.m_AT_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                /**　パラメータ名*/
                this.m_AT_Status.szParamName = stringTable.GetString( GXW3StringID.STRID_2003011);
                /**　データ型*/
                this.m_AT_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                /**　デバイスタイプ*/
                this.m_AT_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                /**　アドレス*/
                this.m_AT_Status.dAddress = 4;
                /**　エンジニアリング単位*/
                this.m_AT_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_AT_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_AT_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値 */
                this.m_AT_Status.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001015 ));
                // Key 1 is paired with STRID_2001017, which does not follow the ID order. The
                // label shown for a value comes from this key-to-ID pairing, not from the sequence
                // of IDs, so reordering these lines without swapping the IDs would relabel the
                // states.
                this.m_AT_Status.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001017 ));
                // Key 2 is paired with STRID_2001016. Because the data type is a bit, a value of 2
                // only finds this entry if the status word reaches the combo as 2. The dictionary
                // maps whatever integer it is given, and a value outside 0 to 2 has no entry.
                this.m_AT_Status.Dictionary_ComboVal.Add( 2 ,  stringTable.GetString(  GXW3StringID.STRID_2001016 ));
                /**　共通データフラグ */
                this.m_AT_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_AT_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_AT_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_AT_Status.szVariableName = "AT_Status";
                #endregion

                #region PID演算ストップ指令
                // PID-stop command: a read/write bit on Y at address 12, per channel, with the
                // common flag false, listed with CHList_ATPID alongside the auto-tuning command
                // and status. m_AlarmFlag uses address 12 on the X device. Like the auto-tuning
                // command, it is shown in the control order list but not registered.
                this.m_PIDStop_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                /**　パラメータ名*/
                this.m_PIDStop_Order.szParamName = stringTable.GetString( GXW3StringID.STRID_2003003);
                /**　データ型*/
                this.m_PIDStop_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                /**　デバイスタイプ*/
                this.m_PIDStop_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                /**　アドレス*/
                this.m_PIDStop_Order.dAddress = 12;
                /**　エンジニアリング単位*/
                this.m_PIDStop_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_PIDStop_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_PIDStop_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値 */
                this.m_PIDStop_Order.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // Same 0/1 pair as the auto-tuning command. Both keys must be present for the
                // combo to label each state of this bit.
                this.m_PIDStop_Order.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_PIDStop_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_PIDStop_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_PIDStop_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_PIDStop_Order.szVariableName = "PIDStop_Order";
                #endregion

                #region パラメータ退避指令
                // Backup command: a read/write bit on Y at address 8 with the common flag true.
                // Like the mode command, it is listed with a one-entry array (CHList_BackUp, {0}).
                // It is therefore listed for channel index 0 only, and it is left out of the
                // registration list.
                this.m_BackUp_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                /**　パラメータ名*/
                this.m_BackUp_Order.szParamName = stringTable.GetString( GXW3StringID.STRID_2003004);
                /**　データ型*/
                this.m_BackUp_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                /**　デバイスタイプ*/
                this.m_BackUp_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                /**　アドレス*/
                this.m_BackUp_Order.dAddress = 8;
                /**　エンジニアリング単位*/
                this.m_BackUp_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_BackUp_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_BackUp_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値 */
                this.m_BackUp_Order.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // Same 0/1 label pair as the other per-item switches. Add throws on a repeated
                // key, so each state must keep a unique key.
                this.m_BackUp_Order.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_BackUp_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                /**　チャートタイプ*/
                this.m_BackUp_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_BackUp_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_BackUp_Order.szVariableName = "BackUp_Order";
                #endregion

                #region パラメータ退避中指令
                // Backup status: a read-only bit on X at address 8, common-flagged, listed with
                // CHList_BackUp in both the control order list and the registration list. Together
                // with the mode status, it is one of two control-order entries that the
                // registration method adds.
                this.m_BackUp_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                /**　パラメータ名*/
                this.m_BackUp_Status.szParamName = stringTable.GetString( GXW3StringID.STRID_2003012);
                /**　データ型*/
                this.m_BackUp_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                /**　デバイスタイプ*/
                this.m_BackUp_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                /**　アドレス*/
                this.m_BackUp_Status.dAddress = 8;
                /**　エンジニアリング単位*/
                this.m_BackUp_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_BackUp_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_BackUp_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値 */
                this.m_BackUp_Status.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // The backup status reuses the command's STRID_2001004 and STRID_2001005 labels,
                // unlike the mode pair, which has separate command and status texts. Here one
                // string change rewords both the command and the status together.
                this.m_BackUp_Status.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_BackUp_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                /**　チャートタイプ*/
                this.m_BackUp_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_BackUp_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_BackUp_Status.szVariableName = "BackUp_Status";
                #endregion
                #endregion


                #region 警報設定、異常時出力
                #region 警報設定値１
                /**　パラメータグループ*/
                this.m_AlarmSetVal1.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                /**　パラメータ名*/
                this.m_AlarmSetVal1.szParamName = stringTable.GetString(GXW3StringID.STRID_2002012);
                /**　データ型*/
                this.m_AlarmSetVal1.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_AlarmSetVal1.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_AlarmSetVal1.dAddress = 38;
                /**　エンジニアリング単位*/
                this.m_AlarmSetVal1.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                /**　最小検知入力単位*/
                this.m_AlarmSetVal1.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                /**　データアクセス種別*/
                this.m_AlarmSetVal1.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_AlarmSetVal1.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_AlarmSetVal1.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_AlarmSetVal1.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_AlarmSetVal1.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                /**　プログラム名称*/
                this.m_AlarmSetVal1.szVariableName = "AlarmSetVal1";
                #endregion

                #region 警報設定値２
                /**　パラメータグループ*/
                this.m_AlarmSetVal2.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                /**　パラメータ名*/
                this.m_AlarmSetVal2.szParamName = stringTable.GetString(GXW3StringID.STRID_2002013);
                /**　データ型*/
                this.m_AlarmSetVal2.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_AlarmSetVal2.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_AlarmSetVal2.dAddress = 39;
                /**　エンジニアリング単位*/
                this.m_AlarmSetVal2.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                /**　最小検知入力単位*/
                this.m_AlarmSetVal2.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                /**　データアクセス種別*/
                this.m_AlarmSetVal2.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_AlarmSetVal2.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_AlarmSetVal2.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_AlarmSetVal2.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_AlarmSetVal2.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                /**　プログラム名称*/
                this.m_AlarmSetVal2.szVariableName = "AlarmSetVal2";
                #endregion

                #region 警報設定値３
                /**　パラメータグループ*/
                this.m_AlarmSetVal3.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                /**　パラメータ名*/
                this.m_AlarmSetVal3.szParamName = stringTable.GetString(GXW3StringID.STRID_2002014);
                /**　データ型*/
                this.m_AlarmSetVal3.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_AlarmSetVal3.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_AlarmSetVal3.dAddress = 40;
                /**　エンジニアリング単位*/
                this.m_AlarmSetVal3.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                /**　最小検知入力単位*/
                this.m_AlarmSetVal3.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                /**　データアクセス種別*/
                this.m_AlarmSetVal3.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_AlarmSetVal3.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_AlarmSetVal3.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_AlarmSetVal3.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_AlarmSetVal3.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                /**　プログラム名称*/
                this.m_AlarmSetVal3.szVariableName = "AlarmSetVal3";
                #endregion

                #region 警報設定値４
                /**　パラメータグループ*/
                this.m_AlarmSetVal4.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                /**　パラメータ名*/
                this.m_AlarmSetVal4.szParamName = stringTable.GetString(GXW3StringID.STRID_2002015);
                /**　データ型*/
                this.m_AlarmSetVal4.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_AlarmSetVal4.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_AlarmSetVal4.dAddress = 41;
                /**　エンジニアリング単位*/
                this.m_AlarmSetVal4.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                /**　最小検知入力単位*/
                this.m_AlarmSetVal4.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                /**　データアクセス種別*/
                this.m_AlarmSetVal4.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_AlarmSetVal4.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_AlarmSetVal4.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_AlarmSetVal4.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_AlarmSetVal4.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                /**　プログラム名称*/
                this.m_AlarmSetVal4.szVariableName = "AlarmSetVal4";
                #endregion

                #region 警報不感帯
                /**　パラメータグループ*/
                this.m_AlarmDeadZone.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                /**　パラメータ名*/
                this.m_AlarmDeadZone.szParamName = stringTable.GetString(GXW3StringID.STRID_2002016);
                /**　データ型*/
                this.m_AlarmDeadZone.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_AlarmDeadZone.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_AlarmDeadZone.dAddress = 164;
                /**　エンジニアリング単位*/
                this.m_AlarmDeadZone.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                /**　最小検知入力単位*/
                this.m_AlarmDeadZone.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                /**　データアクセス種別*/
                this.m_AlarmDeadZone.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_AlarmDeadZone.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_AlarmDeadZone.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                /**　チャートタイプ*/
                this.m_AlarmDeadZone.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_AlarmDeadZone.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;
                /**　プログラム名称*/
                this.m_AlarmDeadZone.szVariableName = "AlarmDeadZone";
                #endregion

                #region 警報出力遅延回数
                /**　パラメータグループ*/
                this.m_AlarmDelayTimes.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                /**　パラメータ名*/
                this.m_AlarmDelayTimes.szParamName = stringTable.GetString(GXW3StringID.STRID_2002017);
                /**　データ型*/
                this.m_AlarmDelayTimes.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_AlarmDelayTimes.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_AlarmDelayTimes.dAddress = 165;
                /**　エンジニアリング単位*/
                this.m_AlarmDelayTimes.engUnit = ENUM_ENG_UNIT.ENG_UNIT_TIMES;
                /**　最小検知入力単位*/
                this.m_AlarmDelayTimes.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_AlarmDelayTimes.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_AlarmDelayTimes.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_AlarmDelayTimes.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                /**　チャートタイプ*/
                this.m_AlarmDelayTimes.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_AlarmDelayTimes.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_AlarmDelayTimes.szVariableName = "AlarmDelayTimes";
                #endregion
                #endregion

                #region 昇温
                #region 昇温検出幅
                /**　パラメータグループ*/
                this.m_TempRiseRange.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                /**　パラメータ名*/
                this.m_TempRiseRange.szParamName = stringTable.GetString(GXW3StringID.STRID_2002018);
                /**　データ型*/
                this.m_TempRiseRange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_TempRiseRange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_TempRiseRange.dAddress = 167;
                /**　エンジニアリング単位*/
                this.m_TempRiseRange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_TempRiseRange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_TempRiseRange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_TempRiseRange.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_TempRiseRange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                /**　チャートタイプ*/
                this.m_TempRiseRange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_TempRiseRange.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
                /**　プログラム名称*/
                this.m_TempRiseRange.szVariableName = "TempRiseRange";
                #endregion

                #region 昇温確認時間
                /**　パラメータグループ*/
                this.m_TempRiseSoak.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                /**　パラメータ名*/
                this.m_TempRiseSoak.szParamName = stringTable.GetString(GXW3StringID.STRID_2002019);
                /**　データ型*/
                this.m_TempRiseSoak.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_TempRiseSoak.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_TempRiseSoak.dAddress = 168;
                /**　エンジニアリング単位*/
                this.m_TempRiseSoak.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                /**　最小検知入力単位*/
                this.m_TempRiseSoak.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_TempRiseSoak.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_TempRiseSoak.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_TempRiseSoak.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                /**　チャートタイプ*/
                this.m_TempRiseSoak.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_TempRiseSoak.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_TempRiseSoak.szVariableName = "TempRiseSoak";
                #endregion
                #endregion



                #region 制御パラメータ
                #region 現在値
                /**　パラメータグループ*/
                m_tempMeasure.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_tempMeasure.szParamName = stringTable.GetString(GXW3StringID.STRID_2002001);
                /**　データ型*/
                this.m_tempMeasure.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_tempMeasure.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_tempMeasure.dAddress = 9;
                /**　エンジニアリング単位*/
                this.m_tempMeasure.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                /**　最小検知入力単位*/
                this.m_tempMeasure.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                /**　データアクセス種別*/
                this.m_tempMeasure.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値*/
                this.m_tempMeasure.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_tempMeasure.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_tempMeasure.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_tempMeasure.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_tempMeasure.szVariableName = "tempMeasure";
                #endregion


                #region 目標設定値
                /**　パラメータグループ*/
                m_targetVal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_targetVal.szParamName = stringTable.GetString(GXW3StringID.STRID_2002002);
                /**　データ型*/
                this.m_targetVal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_targetVal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_targetVal.dAddress = 34;
                /**　エンジニアリング単位*/
                this.m_targetVal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                /**　最小検知入力単位*/
                this.m_targetVal.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                /**　データアクセス種別*/
                this.m_targetVal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_targetVal.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_targetVal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_targetVal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_targetVal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_targetVal.szVariableName = "targetVal";
                #endregion

                #region 目標値モニター
                /**　パラメータグループ*/
                m_targetvalMonitor.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_targetvalMonitor.szParamName = stringTable.GetString(GXW3StringID.STRID_2002003);
                /**　データ型*/
                this.m_targetvalMonitor.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_targetvalMonitor.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_targetvalMonitor.dAddress = 25;
                /**　エンジニアリング単位*/
                this.m_targetvalMonitor.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                /**　最小検知入力単位*/
                this.m_targetvalMonitor.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                /**　データアクセス種別*/
                this.m_targetvalMonitor.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値*/
                this.m_targetvalMonitor.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_targetvalMonitor.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_targetvalMonitor.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_targetvalMonitor.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_targetvalMonitor.szVariableName = "targetvalMonitor";
                #endregion

                #region 比例帯
                /**　パラメータグループ*/
                m_ProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_ProportionalBand.szParamName = stringTable.GetString(GXW3StringID.STRID_2002026);
                /**　データ型*/
                this.m_ProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                /**　デバイスタイプ*/
                this.m_ProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_ProportionalBand.dAddress = 35;
                /**　エンジニアリング単位*/
                this.m_ProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                /**　最小検知入力単位*/
                this.m_ProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                /**　データアクセス種別*/
                this.m_ProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_ProportionalBand.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_ProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_ProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_ProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_ProportionalBand.szVariableName = "ProportionalBand";
                #endregion

                #region 積分時間
                /**　パラメータグループ*/
                this.m_IntegrationTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_IntegrationTime.szParamName = stringTable.GetString(GXW3StringID.STRID_2002004);
                /**　データ型*/
                this.m_IntegrationTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                /**　デバイスタイプ*/
                this.m_IntegrationTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_IntegrationTime.dAddress = 36;
                /**　エンジニアリング単位*/
                this.m_IntegrationTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                /**　最小検知入力単位*/
                this.m_IntegrationTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_IntegrationTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_IntegrationTime.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_IntegrationTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_IntegrationTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_IntegrationTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_IntegrationTime.szVariableName = "IntegrationTime";
                #endregion

                #region 微分時間
                /**　パラメータグループ*/
                this.m_DerivativeTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_DerivativeTime.szParamName = stringTable.GetString(GXW3StringID.STRID_2002005);
                /**　データ型*/
                this.m_DerivativeTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                /**　デバイスタイプ*/
                this.m_DerivativeTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_DerivativeTime.dAddress = 37;
                /**　エンジニアリング単位*/
                this.m_DerivativeTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                /**　最小検知入力単位*/
                this.m_DerivativeTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_DerivativeTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_DerivativeTime.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_DerivativeTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_DerivativeTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_DerivativeTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_DerivativeTime.szVariableName = "DerivativeTime";
                #endregion

                #region 調整感度
                /**　パラメータグループ*/
                this.m_AdjustSensitivity.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_AdjustSensitivity.szParamName = stringTable.GetString(GXW3StringID.STRID_2002006);
                /**　データ型*/
                this.m_AdjustSensitivity.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_AdjustSensitivity.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_AdjustSensitivity.dAddress = 78;
                /**　エンジニアリング単位*/
                this.m_AdjustSensitivity.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                /**　最小検知入力単位*/
                this.m_AdjustSensitivity.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                /**　データアクセス種別*/
                this.m_AdjustSensitivity.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_AdjustSensitivity.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_AdjustSensitivity.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_AdjustSensitivity.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_AdjustSensitivity.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                /**　プログラム名称*/
                this.m_AdjustSensitivity.szVariableName = "AdjustSensitivity";
                #endregion

                #region 制御対象パラメータ
                /**　パラメータグループ*/
                this.m_ControlledParameter.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_ControlledParameter.szParamName = stringTable.GetString(GXW3StringID.STRID_2002032);
                /**　データ型*/
                this.m_ControlledParameter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                /**　デバイスタイプ*/
                this.m_ControlledParameter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_ControlledParameter.dAddress = 49;
                /**　エンジニアリング単位*/
                this.m_ControlledParameter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_ControlledParameter.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_ControlledParameter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値 */
                this.m_ControlledParameter.Dictionary_ComboVal.Add( 0 , stringTable.GetString( GXW3StringID.STRID_2001001) );
                // Controlled-parameter selector: an unsigned word on U at address 49, read/write,
                // per channel. It offers a three-way combo instead of a bit. Keys 0, 1 and 2 are
                // the word values that get text; any other value read from the device has no label
                // in this dictionary.
                this.m_ControlledParameter.Dictionary_ComboVal.Add( 1 , stringTable.GetString( GXW3StringID.STRID_2001002) );
                // Key 2 completes the three choices. Adding a fourth choice means adding key 3
                // with its own string ID here, since the dictionary is the only list of valid
                // values this class defines for the selector.
                this.m_ControlledParameter.Dictionary_ComboVal.Add( 2 , stringTable.GetString( GXW3StringID.STRID_2001003) );
                /**　共通データフラグ */
                this.m_ControlledParameter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_ControlledParameter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_ControlledParameter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_ControlledParameter.szVariableName = "ControlledParameter";
                #endregion

                #region 温コンパイラフラグ
                /**　パラメータグループ*/
                this.m_TempCompileFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_TempCompileFlag.szParamName = stringTable.GetString(GXW3StringID.STRID_2002007);
                /**　データ型*/
                this.m_TempCompileFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                /**　デバイスタイプ*/
                this.m_TempCompileFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_TempCompileFlag.dAddress = 786;
                /**　エンジニアリング単位*/
                this.m_TempCompileFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_TempCompileFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_TempCompileFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値 */
                this.m_TempCompileFlag.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // Read-only word on U at address 786 with data type DATATYPE_WORD_SEPALATE_BIT,
                // shown as an I/O signal with the 0/1 pair. It is registered with
                // CHList_Position_1, one of three items that use that field (with the current
                // value and the alarm flag); everything else per-channel uses CHList_Position_2.
                this.m_TempCompileFlag.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_TempCompileFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_TempCompileFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_TempCompileFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_TempCompileFlag.szVariableName = "TempCompileFlag";
                #endregion

                #region TRオープン手動設定
                /**　パラメータグループ*/
                this.m_TransistorOpenFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_TransistorOpenFlg.szParamName = stringTable.GetString(GXW3StringID.STRID_2002071);
                /**　データ型*/
                this.m_TransistorOpenFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                /**　デバイスタイプ*/
                this.m_TransistorOpenFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_TransistorOpenFlg.dAddress = 21;
                /**　エンジニアリング単位*/
                this.m_TransistorOpenFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_TransistorOpenFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_TransistorOpenFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値 */
                this.m_TransistorOpenFlg.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // Transistor open flag: a read-only DATATYPE_WORD_SELECT_BIT item at U address 21,
                // typed by the nested TransistorOpenFlg class and held in a private field. Only
                // GetRegistDefaultDataList passes it on, with CHList_Position_2. The parameter
                // list and control order list never include the four transistor items.
                this.m_TransistorOpenFlg.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_TransistorOpenFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_TransistorOpenFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_TransistorOpenFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_TransistorOpenFlg.szVariableName = "TransistorOpenFlg";
                #endregion

                #region TRオープンON遅延時間
                /**　パラメータグループ*/
                this.m_TransistorOpenOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_TransistorOpenOnDelay.szParamName = stringTable.GetString(GXW3StringID.STRID_2002072);
                /**　データ型*/
                this.m_TransistorOpenOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                /**　デバイスタイプ*/
                this.m_TransistorOpenOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_TransistorOpenOnDelay.dAddress = 21.8;
                /**　エンジニアリング単位*/
                this.m_TransistorOpenOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_TransistorOpenOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_TransistorOpenOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値 */
                this.m_TransistorOpenOnDelay.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // The on-delay item uses address 21.8 under the same word as the open flag and has
                // the same data type. Because this literal is a double, dAddress holds
                // floating-point values, and the fractional part must be kept as written when the
                // address is changed. Rounding it to 21 would make this item use the same address
                // value as the open flag.
                this.m_TransistorOpenOnDelay.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_TransistorOpenOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_TransistorOpenOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_TransistorOpenOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_TransistorOpenOnDelay.szVariableName = "TransistorOpenOnDelay";
                #endregion

                #region TRクローズ手動設定
                /**　パラメータグループ*/
                this.m_TransistorCloseFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_TransistorCloseFlg.szParamName = stringTable.GetString(GXW3StringID.STRID_2002073);
                /**　データ型*/
                this.m_TransistorCloseFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                /**　デバイスタイプ*/
                this.m_TransistorCloseFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_TransistorCloseFlg.dAddress = 712;
                /**　エンジニアリング単位*/
                this.m_TransistorCloseFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_TransistorCloseFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_TransistorCloseFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値 */
                this.m_TransistorCloseFlg.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // Transistor close flag: read-only, DATATYPE_WORD_SELECT_BIT, at U address 712,
                // per channel with the common flag false, and registered with CHList_Position_2.
                // Its settings mirror the open flag except for the address and name.
                this.m_TransistorCloseFlg.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_TransistorCloseFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_TransistorCloseFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_TransistorCloseFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_TransistorCloseFlg.szVariableName = "TransistorCloseFlg";
                #endregion

                #region TRクローズON遅延時間
                /**　パラメータグループ*/
                this.m_TransistorCloseOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                /**　パラメータ名*/
                this.m_TransistorCloseOnDelay.szParamName = stringTable.GetString(GXW3StringID.STRID_2002074);
                /**　データ型*/
                this.m_TransistorCloseOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                /**　デバイスタイプ*/
                this.m_TransistorCloseOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_TransistorCloseOnDelay.dAddress = 712.8;
                /**　エンジニアリング単位*/
                this.m_TransistorCloseOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_TransistorCloseOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_TransistorCloseOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値 */
                this.m_TransistorCloseOnDelay.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // The close on-delay uses address 712.8 under the close flag's word, as the open
                // pair does with 21 and 21.8. The two pairs are only kept consistent by hand:
                // moving one flag's word means moving its delay's integer part too.
                this.m_TransistorCloseOnDelay.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_TransistorCloseOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_TransistorCloseOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_TransistorCloseOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_TransistorCloseOnDelay.szVariableName = "TransistorCloseOnDelay";
                #endregion
                #endregion

                #region 入力信号
                #region 制御状態
                // Auto-tuning input signal: a read-only bit in the input-signal group on the X
                // device at address 4, the same device and address as m_AT_Status. Editing either
                // address alone makes the two items point at different locations. It is registered
                // with CHList_Position_2, while the other input signal uses CHList_Position_1.
                this.m_ATState.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                /**　パラメータ名*/
                this.m_ATState.szParamName = stringTable.GetString(GXW3StringID.STRID_2003008);
                /**　データ型*/
                this.m_ATState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                /**　デバイスタイプ*/
                this.m_ATState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                /**　アドレス*/
                this.m_ATState.dAddress = 4;
                /**　エンジニアリング単位*/
                this.m_ATState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_ATState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_ATState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値 */
                this.m_ATState.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // A plain 0/1 pair for the input bit. Both keys are needed so that either state
                // read from X has a label.
                this.m_ATState.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_ATState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_ATState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_ATState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_ATState.szVariableName = "ATState";
                #endregion

                #region 警報出力
                // Alarm output signal: a read-only bit on X at address 12, per channel, with the
                // common flag false. In the registration list it is passed with CHList_Position_1,
                // like the current value and the compile flag.
                this.m_AlarmFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                /**　パラメータ名*/
                this.m_AlarmFlag.szParamName = stringTable.GetString(GXW3StringID.STRID_2003009);
                /**　データ型*/
                this.m_AlarmFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                /**　デバイスタイプ*/
                this.m_AlarmFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                /**　アドレス*/
                this.m_AlarmFlag.dAddress = 12;
                /**　エンジニアリング単位*/
                this.m_AlarmFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_AlarmFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_AlarmFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値 */
                this.m_AlarmFlag.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // Same shared two-state labels. Changing them in the string table affects this
                // item and every other item that uses the pair.
                this.m_AlarmFlag.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_AlarmFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_AlarmFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_AlarmFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_AlarmFlag.szVariableName = "AlarmFlag";
                #endregion
                #endregion

                #region 制御動作目標リミット
                #region 出力上限値
                /**　パラメータグループ*/
                this.m_UpperLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                /**　パラメータ名*/
                this.m_UpperLimiter.szParamName = stringTable.GetString(GXW3StringID.STRID_2002008);
                /**　データ型*/
                this.m_UpperLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_UpperLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_UpperLimiter.dAddress = 55;
                /**　エンジニアリング単位*/
                this.m_UpperLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                /**　最小検知入力単位*/
                this.m_UpperLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                /**　データアクセス種別*/
                this.m_UpperLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_UpperLimiter.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_UpperLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_UpperLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_UpperLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_UpperLimiter.szVariableName = "UpperLimiter";
                #endregion

                #region 出力下限値
                /**　パラメータグループ*/
                this.m_LowerLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                /**　パラメータ名*/
                this.m_LowerLimiter.szParamName = stringTable.GetString(GXW3StringID.STRID_2002009); ;
                /**　データ型*/
                this.m_LowerLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED; ;
                /**　デバイスタイプ*/
                this.m_LowerLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_LowerLimiter.dAddress = 56;
                /**　エンジニアリング単位*/
                this.m_LowerLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                /**　最小検知入力単位*/
                this.m_LowerLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                /**　データアクセス種別*/
                this.m_LowerLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_LowerLimiter.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_LowerLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_LowerLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_LowerLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_LowerLimiter.szVariableName = "LowerLimiter";
                #endregion

                #region 設定値変化率リミッタ 上昇
                /**　パラメータグループ*/
                this.m_SetLimiter_Rise.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                /**　パラメータ名*/
                this.m_SetLimiter_Rise.szParamName = stringTable.GetString(GXW3StringID.STRID_2002010);
                /**　データ型*/
                this.m_SetLimiter_Rise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_SetLimiter_Rise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_SetLimiter_Rise.dAddress = 52;
                /**　エンジニアリング単位*/
                this.m_SetLimiter_Rise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                /**　最小検知入力単位*/
                this.m_SetLimiter_Rise.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                /**　データアクセス種別*/
                this.m_SetLimiter_Rise.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_SetLimiter_Rise.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_SetLimiter_Rise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_SetLimiter_Rise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_SetLimiter_Rise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_SetLimiter_Rise.szVariableName = "SetLimiter_Rise";
                #endregion

                #region 設定値変化率リミッタ 下降
                /**　パラメータグループ*/
                this.m_SetLimiter_Down.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                /**　パラメータ名*/
                this.m_SetLimiter_Down.szParamName = stringTable.GetString(GXW3StringID.STRID_2002011);
                /**　データ型*/
                this.m_SetLimiter_Down.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_SetLimiter_Down.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_SetLimiter_Down.dAddress = 564;
                /**　エンジニアリング単位*/
                this.m_SetLimiter_Down.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                /**　最小検知入力単位*/
                this.m_SetLimiter_Down.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                /**　データアクセス種別*/
                this.m_SetLimiter_Down.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_SetLimiter_Down.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_SetLimiter_Down.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_SetLimiter_Down.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_SetLimiter_Down.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_SetLimiter_Down.szVariableName = "SetLimiter_Down";
                #endregion
                #endregion


                #region 昇温
                #region 昇温確認出力
                /**　パラメータグループ*/
                this.m_TempRiseFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                /**　パラメータ名*/
                this.m_TempRiseFlag.szParamName = stringTable.GetString(GXW3StringID.STRID_2002020);
                /**　データ型*/
                this.m_TempRiseFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                /**　デバイスタイプ*/
                this.m_TempRiseFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_TempRiseFlag.dAddress = 17;
                /**　エンジニアリング単位*/
                this.m_TempRiseFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_TempRiseFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_TempRiseFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                /**　コンボボックス値 */
                this.m_TempRiseFlag.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // Rise-confirm output: an unsigned word on U at address 17, read-only, yet shown
                // as an I/O signal with only keys 0 and 1. A word value other than 0 or 1 has no
                // combo text. This block sits after the limiter group, but each block writes only
                // its own object, so the order of blocks in the constructor does not matter.
                this.m_TempRiseFlag.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_TempRiseFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_TempRiseFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_TempRiseFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_TempRiseFlag.szVariableName = "TempRiseFlag";
                #endregion
                #endregion


                #region 自動調整
                #region 温度バイアス
                /**　パラメータグループ*/
                this.m_ATBias.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                /**　パラメータ名*/
                this.m_ATBias.szParamName = stringTable.GetString(GXW3StringID.STRID_2002021);
                /**　データ型*/
                this.m_ATBias.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_ATBias.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_ATBias.dAddress = 53;
                /**　エンジニアリング単位*/
                this.m_ATBias.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                /**　最小検知入力単位*/
                this.m_ATBias.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                /**　データアクセス種別*/
                this.m_ATBias.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_ATBias.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_ATBias.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_ATBias.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_ATBias.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                /**　プログラム名称*/
                this.m_ATBias.szVariableName = "ATBias";
                #endregion

                #region 自動調整モード
                /**　パラメータグループ*/
                this.m_ATMode.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                /**　パラメータ名*/
                this.m_ATMode.szParamName = stringTable.GetString(GXW3StringID.STRID_2002022);
                /**　データ型*/
                this.m_ATMode.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_ATMode.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_ATMode.dAddress = 184;
                /**　エンジニアリング単位*/
                this.m_ATMode.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_ATMode.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_ATMode.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値 */
                this.m_ATMode.Dictionary_ComboVal.Add( 0 , stringTable.GetString( GXW3StringID.STRID_2001006) );
                // Auto-tuning mode: a signed word on U at address 184, read/write, per channel,
                // charted as a monitor value. It has its own two labels, STRID_2001006 and
                // STRID_2001007, instead of the shared pair. Keys 0 and 1 are the only values this
                // dictionary labels.
                this.m_ATMode.Dictionary_ComboVal.Add( 1 , stringTable.GetString( GXW3StringID.STRID_2001007) );
                /**　共通データフラグ */
                this.m_ATMode.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_ATMode.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_ATMode.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_ATMode.szVariableName = "ATMode";
                #endregion

                #region 超過時間
                /**　パラメータグループ*/
                this.m_ATErrTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                /**　パラメータ名*/
                this.m_ATErrTime.szParamName = stringTable.GetString(GXW3StringID.STRID_2002023);
                /**　データ型*/
                this.m_ATErrTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                /**　デバイスタイプ*/
                this.m_ATErrTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_ATErrTime.dAddress = 1049;
                /**　エンジニアリング単位*/
                this.m_ATErrTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                /**　最小検知入力単位*/
                this.m_ATErrTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_ATErrTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値*/
                this.m_ATErrTime.Dictionary_ComboVal = null;
                /**　共通データフラグ */
                this.m_ATErrTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_ATErrTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_ATErrTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_ATErrTime.szVariableName = "ATErrTime";
                #endregion

                #region 退避パラメタ設定
                /**　パラメータグループ*/
                this.m_PIDATBackUp.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                /**　パラメータ名*/
                this.m_PIDATBackUp.szParamName = stringTable.GetString(GXW3StringID.STRID_2002024);
                /**　データ型*/
                this.m_PIDATBackUp.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                /**　デバイスタイプ*/
                this.m_PIDATBackUp.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_PIDATBackUp.dAddress = 63;
                /**　エンジニアリング単位*/
                this.m_PIDATBackUp.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_PIDATBackUp.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_PIDATBackUp.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値 */
                this.m_PIDATBackUp.Dictionary_ComboVal.Add( 0 ,  stringTable.GetString(  GXW3StringID.STRID_2001004 ));
                // Saved-parameter setting: an unsigned word on U at address 63, read/write, shown
                // as an I/O signal with the shared 0/1 labels. It is registered per channel with
                // CHList_Position_2, last among the auto-tuning items.
                this.m_PIDATBackUp.Dictionary_ComboVal.Add( 1 ,  stringTable.GetString(  GXW3StringID.STRID_2001005 ));
                /**　共通データフラグ */
                this.m_PIDATBackUp.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_PIDATBackUp.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                /**　通信方式*/
                this.m_PIDATBackUp.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_PIDATBackUp.szVariableName = "PIDATBackUp";
                #endregion
                #endregion


                #region オーバーシュート
                #region オーバーシュート変位量
                /**　パラメータグループ*/
                this.m_OverShootStrength.category = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
                /**　パラメータ名*/
                this.m_OverShootStrength.szParamName = stringTable.GetString(GXW3StringID.STRID_2002025);
                /**　データ型*/
                this.m_OverShootStrength.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                /**　デバイスタイプ*/
                this.m_OverShootStrength.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                /**　アドレス*/
                this.m_OverShootStrength.dAddress = 1050;
                /**　エンジニアリング単位*/
                this.m_OverShootStrength.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                /**　最小検知入力単位*/
                this.m_OverShootStrength.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                /**　データアクセス種別*/
                this.m_OverShootStrength.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                /**　コンボボックス値 */
                this.m_OverShootStrength.Dictionary_ComboVal.Add( 0 , stringTable.GetString( GXW3StringID.STRID_2001008) );
                // Overshoot setting: an unsigned word on U at address 1050, read/write, per
                // channel, with five choices keyed 0 to 4 and labelled by consecutive string IDs
                // from STRID_2001008 to STRID_2001012. Here keys and IDs rise together, so key n
                // takes STRID_2001008 plus n.
                this.m_OverShootStrength.Dictionary_ComboVal.Add( 1 , stringTable.GetString( GXW3StringID.STRID_2001009) );
                this.m_OverShootStrength.Dictionary_ComboVal.Add( 2 , stringTable.GetString( GXW3StringID.STRID_2001010) );
                this.m_OverShootStrength.Dictionary_ComboVal.Add( 3 , stringTable.GetString( GXW3StringID.STRID_2001011) );
                // Key 4 is the last choice, so a device value of 5 or more has no label. The keys
                // must stay unique, because Dictionary.Add throws on a repeat and constructing the
                // object would fail.
                this.m_OverShootStrength.Dictionary_ComboVal.Add( 4 , stringTable.GetString( GXW3StringID.STRID_2001012) );
                /**　共通データフラグ */
                this.m_OverShootStrength.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                /**　チャートタイプ*/
                this.m_OverShootStrength.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                /**　通信方式*/
                this.m_OverShootStrength.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                /**　プログラム名称*/
                this.m_OverShootStrength.szVariableName = "OverShootStrength";
                #endregion
                #endregion
                #endregion
            }
        }
        #endregion

        #region メソッド
        #region オーバーライド
        /// <summary>
        /// 1行で構成されるパラメータリストを取得
        /// </summary>
        /// <param name="defaultDataList">パラメータ一覧用データ構造</param>
        public override void GetDefaultParamList( ref List<Dictionary<int, Data>> defaultDataList )
        {
            // This starting array is replaced before each MakeGridData call, so its four entries
            // never reach the grid. The arrays that matter are the ones set in the constructor.
            int[] CHList_Position = new int[] { 0, 1, 2, 3 };


            #region 制御パラメータ
            {
                #region 現在値
                // Reads the array the constructor assigned to CHList_TempMeasure (a separate
                // {0,1,2,3}), so the current value is passed with channel indexes 0 to 3.
                // Replacing CHList_TempMeasure later changes this list only, not the registration
                // list.
                CHList_Position = this.CHList_TempMeasure;
                // Only the current value and the target value reach the parameter list. Every
                // other control parameter set up in the constructor is added only by
                // GetRegistDefaultDataList, so a new parameter meant for this list needs its own
                // call here.
                MakeGridData(ref defaultDataList, CHList_Position, m_tempMeasure);
                #endregion

                #region 目標値
                // CHList_TargetVal also comes from the constructor with four entries. Changing it
                // affects the target row of this list but not the registration, which passes the
                // CHList_Position_2 field instead.
                CHList_Position = this.CHList_TargetVal;
                // The target value is appended after the current value. The list is passed by ref
                // on each call, so the order of these calls is the order in which the two items
                // reach MakeGridData.
                MakeGridData(ref defaultDataList, CHList_Position, m_targetVal);
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// 入力指令、制御指令を取得
        /// </summary>
        /// <param name="defaultDataList">パラメータ一覧用データ構造</param>
        public override void GetDefaultControlOrderList( ref List<Dictionary<int, Data>> defaultDataList )
        {
            // As in the parameter list, this starting array is replaced before every call, so only
            // the constructor-set channel arrays decide which indexes each control order is listed
            // for.
            int[] CHList_Position = new int[] { 0, 1, 2, 3 };

            #region 制御指令
            #region 動作モード設定指令
            // The mode command uses the one-entry CHList_MoveMode ({0}), so it is listed for
            // channel index 0 alone, matching its common-data flag.
            CHList_Position = this.CHList_MoveMode;
            // The mode command is the first of seven control-order items appended in this fixed
            // order: mode command, mode status, auto-tuning command, auto-tuning status, PID stop,
            // backup command, backup status.
            this.MakeGridData( ref defaultDataList , CHList_Position , this.m_MoveMode_Order );
            #endregion

            #region 動作モード設定状態
            // The mode status reuses the same one-entry array as its command, so the two stay
            // aligned on channel index 0.
            CHList_Position = this.CHList_MoveMode;
            // Appends the read-only X status directly after the Y command, so each command is
            // followed by its status.
            this.MakeGridData( ref defaultDataList , CHList_Position , this.m_MoveMode_Status );
            #endregion

            #region 自動調整指令
            // The auto-tuning items switch to CHList_ATPID, the four-entry field, because they are
            // per channel. Replacing that public field changes the channels of all three items
            // that use it.
            CHList_Position = this.CHList_ATPID;
            // Appends the auto-tuning command with channel indexes 0 to 3.
            this.MakeGridData( ref defaultDataList , CHList_Position , this.m_AT_Order );
            #endregion

            #region 自動調整中指令
            // The auto-tuning status shares CHList_ATPID with its command, so the two are listed
            // for the same channels.
            CHList_Position = this.CHList_ATPID;
            // Appends the three-state auto-tuning status, the only monitor-chart bit in this list.
            this.MakeGridData( ref defaultDataList , CHList_Position , this.m_AT_Status );
            #endregion

            #region PID演算ストップ指令
            // The PID stop command also uses CHList_ATPID. It has no separate status entry here,
            // so it is the only command in this list with no status counterpart.
            CHList_Position = this.CHList_ATPID;
            // Appends the PID stop command per channel, after the auto-tuning pair.
            this.MakeGridData( ref defaultDataList , CHList_Position , this.m_PIDStop_Order );
            #endregion

            #region パラメータ退避指令
            // The backup items use the one-entry CHList_BackUp, matching the common-data flag the
            // constructor set on both.
            CHList_Position = this.CHList_BackUp;
            // Appends the backup command for channel index 0 only.
            this.MakeGridData( ref defaultDataList , CHList_Position , this.m_BackUp_Order );
            #endregion

            #region パラメータ退避中指令
            // The status reuses CHList_BackUp, so it is listed for the same single channel index
            // as its command.
            CHList_Position = this.CHList_BackUp;
            // Appends the backup status last, which ends the control order list.
            this.MakeGridData( ref defaultDataList , CHList_Position , this.m_BackUp_Status );
            #endregion
            #endregion
        }

        /// <summary>
        /// 本体メモリ登録リストを取得
        /// </summary>
        /// <param name="defaultDataList">本体メモリ登録リストデータ構造</param>
        public override void GetRegistDefaultDataList( ref List<Dictionary<int, Data>> defaultDataList )
        {
            int[] CHList_Position = new int[] { 0, 1, 2, 3 };

            #region 制御パラメータ
            // Registration reads the fields CHList_Position_1 and CHList_Position_2, not
            // CHList_TempMeasure or CHList_TargetVal. A caller that replaces those base arrays
            // changes the parameter list but not this list. Only the current value, the compile
            // flag and the alarm flag use CHList_Position_1.
            MakeGridData(ref defaultDataList, CHList_Position_1, m_tempMeasure);
            // The target value is registered with CHList_Position_2, while the parameter list
            // passes CHList_TargetVal. Both start as {0,1,2,3} but are different arrays.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_targetVal);
            // The target monitor (read-only, U address 25) appears only in this list. No other
            // method in this class passes it to MakeGridData.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_targetvalMonitor);
            // The proportional band is a private field of the nested ProportionalBand type: an
            // unsigned word at U address 35 with an input-range unit. This call is the only place
            // it is passed on.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_ProportionalBand);
            // Integration time: an unsigned word at U address 36 in seconds, registered per
            // channel.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_IntegrationTime);
            // Derivative time: an unsigned word at U address 37 in seconds, next to the
            // integration time.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_DerivativeTime);
            // Adjust sensitivity: a signed word at U address 78 in percent with one decimal place,
            // sent with PROT_WAY_ADJUST_SENSITIVITY. The auto-tuning bias uses the same transfer
            // way.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_AdjustSensitivity);
            // Registers the three-way controlled-parameter selector per channel.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_ControlledParameter);
            // The compile flag uses CHList_Position_1 rather than CHList_Position_2. Both hold
            // {0,1,2,3} by default, so the choice only matters once one of the public fields is
            // replaced.
            MakeGridData(ref defaultDataList, CHList_Position_1, m_TempCompileFlag);
            // The four transistor items that follow are private fields, passed on only here, each
            // with CHList_Position_2.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_TransistorOpenFlg);
            // The open on-delay at fractional address 21.8 follows its flag at 21.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_TransistorOpenOnDelay);
            // The close flag at U address 712 is registered after the open pair.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_TransistorCloseFlg);
            // The close on-delay at 712.8 ends the control-parameter group in this list.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_TransistorCloseOnDelay);
            #endregion

            #region  入力信号
            // The auto-tuning input signal is registered with CHList_Position_2. It shares X
            // address 4 with the auto-tuning status, which this method does not register.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_ATState);
            // The alarm output signal is registered with CHList_Position_1.
            MakeGridData(ref defaultDataList, CHList_Position_1, m_AlarmFlag);
            #endregion

            #region  制御動作目標リミット
            // The limiters that follow are signed and per channel. Upper and lower use the
            // input-range unit at U addresses 55 and 56.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_UpperLimiter);//出力上限値
            MakeGridData(ref defaultDataList, CHList_Position_2, m_LowerLimiter);//出力下限値
            // The rise limiter at U address 52 and the fall limiter at 564 are in percent with one
            // decimal place, unlike the upper and lower limits.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_SetLimiter_Rise);//設定値変化率リミッタ 上昇
            MakeGridData(ref defaultDataList, CHList_Position_2, m_SetLimiter_Down);//設定値変化率リミッタ 下降
            #endregion

            #region  警報設定、異常時出力
            // The four alarm set values at U addresses 38 to 41 are signed, in the input-range
            // unit, sent with PROT_WAY_ALARM, and per channel with the common flag false.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmSetVal1);//警報設定値１
            MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmSetVal2);//警報設定値２
            MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmSetVal3);//警報設定値３
            // The fourth alarm value completes the set. The alarm dead band and delay count belong
            // to the same constructor group but are registered with the common data at the end.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmSetVal4);//警報設定値４
            #endregion

            #region  昇温
            // The rise-confirm output is the only rise item registered per channel. The rise
            // detection range and confirm time are common and come later with CHList_Common.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_TempRiseFlag);
            #endregion

            #region  自動調整
            // The auto-tuning bias is a signed word at U address 53 in the input-range unit, sent
            // with the same transfer way as the adjust sensitivity.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_ATBias);
            // Registers the two-choice auto-tuning mode at U address 184.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_ATMode);
            // The auto-tuning time at U address 1049 is counted in minutes.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_ATErrTime);
            // Registers the saved-parameter setting at U address 63 per channel.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_PIDATBackUp);
            #endregion

            #region  オーバーシュート
            // Registers the five-choice overshoot setting at U address 1050, the last per-channel
            // parameter in this list.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_OverShootStrength);
            #endregion


            #region　制御指令

            #region 動作モード設定状態
            // Only the status halves of the control orders are registered; none of the Y commands
            // are. The mode status keeps its one-entry CHList_MoveMode here as well.
            MakeGridData(ref defaultDataList, this.CHList_MoveMode, m_MoveMode_Status);
            #endregion

            #region パラメータ退避中指令
            // The backup status closes the control-order part with the one-entry CHList_BackUp.
            MakeGridData(ref defaultDataList, this.CHList_BackUp, m_BackUp_Status);
            #endregion
            #endregion

            #region 共通データ
            // The four items here carry the common-data flag and use the base CHList_Common
            // instead of a per-channel array. The alarm dead band at U address 164 is in percent
            // and uses PROT_WAY_ALARM_DEADZONE.
            MakeGridData(ref defaultDataList, CHList_Common, m_AlarmDeadZone);//警報不感帯
            // The alarm delay count at U address 165 is measured in times and sent the normal way.
            MakeGridData(ref defaultDataList, CHList_Common, m_AlarmDelayTimes);//警報出力遅延回数
            // The rise confirm time at U address 168 is in minutes. It is passed before the range
            // at 167, so this list does not follow address order.
            MakeGridData(ref defaultDataList, CHList_Common, m_TempRiseSoak);//昇温確認時間
            // The rise detection range at U address 167 is sent with
            // PROT_WAY_ROOP_DISCONNECT_DEAD_BAND and ends the registration list.
            MakeGridData(ref defaultDataList, CHList_Common, m_TempRiseRange);//昇温検出幅
            #endregion
        }

        #endregion //オーバーライド

        #endregion //メソッド

        #region サブクラス
        /// <summary>
        /// サブクラス  比例帯
        /// </summary>
        public class ProportionalBand : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ProportionalBand()
            {
            }
        }

        /// <summary>
        /// サブクラス  手動リセット範囲値
        /// </summary>
        public class ManualReset : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ManualReset()
            {
            }
        }

        /// <summary>
        /// サブクラス  制御周期
        /// </summary>
        public class ControlCycle : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ControlCycle()
            {
            }
        }

        /// <summary>
        /// サブクラス  TR オープン手動設定
        /// </summary>
        public class TransistorOpenFlg : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TransistorOpenFlg()
            {
            }
        }

        /// <summary>
        /// サブクラス  TRオープンON遅延時間
        /// </summary>
        public class TransistorOpenOnDelay : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TransistorOpenOnDelay()
            {
            }
        }

        /// <summary>
        /// サブクラス  TRクローズ手動設定
        /// </summary>
        public class TransistorCloseFlg : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TransistorCloseFlg()
            {
            }
        }

        /// <summary>
        /// サブクラス  TRクローズON遅延時間
        /// </summary>
        public class TransistorCloseOnDelay : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TransistorCloseOnDelay()
            {
            }
        }
        #endregion //サブクラス
    }
}
