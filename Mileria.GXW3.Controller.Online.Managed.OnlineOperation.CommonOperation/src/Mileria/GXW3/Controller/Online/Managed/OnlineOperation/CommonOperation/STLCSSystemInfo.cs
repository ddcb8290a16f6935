using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public class _stLCSSystemInfo
    {
        public bool     bIsBaseLess;                            // ベースレス判定
        public string   szSystemName;                           // システム名
        public ushort   usSystemID;                             // システムID
        public _stLCSUnitInfo[] stUnitInfo;                     // ユニットの接続状況(スロット位置順）

        /// <summary>
        /// The unit array always holds 128 distinct non-null entries in slot order, so callers can
        /// index any slot from 0 to 127 without a null check. The other classes in this file have
        /// no constructor, so their lists stay null until a caller creates them.
        /// </summary>
        public _stLCSSystemInfo()
        {
            this.stUnitInfo = new _stLCSUnitInfo[128];

            // i is a byte, and the last value it reaches is 128, which fits within the byte
            // maximum of 255. A slot count above 255 would wrap the counter and break the loop.
            byte i = 0;
            do
            {
                // A new object is made for each slot so that no two slots share one instance.
                // Changing one slot's data never affects another slot.
                _stLCSUnitInfo stTemp = new _stLCSUnitInfo();
                this.stUnitInfo[i] = stTemp;
                i++;
            } while (i < 128);
        }
    }

    /// <summary>
    /// ラベル情報保存用構造体
    /// </summary>
    /// 【新規作成】[1.01.02]①ラベル情報保存処理
    public class ST_LABEL_RESTORE_INFO_MNG
    {
        /// <summary>
        /// トレーサビリティID
        /// </summary>
        public UInt64 ullTraceabilityId;

        /// <summary>
        /// 最大多次元配列数
        /// </summary>
        public byte ucArrayIndexCount;

        /// <summary>
        /// デバイスの添字
        /// </summary>
        public Int64 llFirstArrayIndex;

        /// <summary>
        /// ラベルの変数情報ID
        /// </summary>
        public Int32 lRowId;

        /// <summary>
        /// 第二配列要素数
        /// </summary>
        public Int64 llSecondArrayIndex;

        /// <summary>
        /// 第三配列要素数
        /// </summary>
        public Int64 llThirdArrayIndex;

        /// <summary>
        /// ビット桁数
        /// </summary>
        public byte ucBitDigit;

        /// <summary>
        /// ビット指定
        /// </summary>
        public SByte cBitSpecific;
    }

    /// <summary>
    /// 登録デバイス情報保存用構造体
    /// </summary>
    /// 【新規作成】[1.02.04]①登録デバイス情報保存処理
    public class ST_CONDDEVICETEST_INFO_MNG
    {
        /// <summary>
        /// プロジェクトファイルバス名
        /// </summary>
        public String szFileName;

        /// <summary>
        /// 端子指定
        /// </summary>
        public byte ucDeviceFlg;

        /// <summary>
        /// 処理実行タイミング
        /// </summary>
        public byte ucOperationTiming;

        /// <summary>
        /// ステップNO
        /// </summary>
        public UInt32 dwStepNo;

        /// <summary>
        /// device名
        /// </summary>
        public String szDeviceName;

        /// <summary>
        /// 基数表記区分
        /// </summary>
        public byte ucRadixType;

        /// <summary>
        /// データ形式
        /// </summary>
        public byte ucDataType;

        /// <summary>
        /// デバイス値
        /// </summary>
        public UInt64 ullDeviceValue;

        /// <summary>
        /// ラベルの情報保存用構造体のリスト
        /// </summary>
        public List<ST_LABEL_RESTORE_INFO_MNG> stLabelRestoreInfoList;
    }

    /// <summary>
    /// Word[Hex]設定登録データ(Label設定含む)管理用クラスを表す
    /// </summary>
    /// 【新規作成】[1.02.06]D_条件付デバイス試験_登録情報保存処理
    public class ST_COND_DEVICE_TEST_REGISTER_DATA_MNG
    {
        /// <summary>
        /// 受信したラベルデバイス設定記録
        /// </summary>
        public List<String> strLabelDeviceList;

        /// <summary>
        /// 監視試験用
        /// 条件付きデバイス監視試験登録情報保存/復元
        /// </summary>
        public String strCurrentLabelDevice;

        /// <summary>
        /// 登録時の設定データ種別
        /// </summary>
        public Int32 iDataType;

        /// <summary>
        /// PRG文書名格納メンバ変数
        /// </summary>
        public String strPouName;

        /// <summary>
        /// ST PRGステップ番号格納メンバ変数
        /// </summary>
        public Int32 iStepNo;

        /// <summary>
        /// 設定した処理実行タイミング
        /// </summary>
        public Int32 iOperationTiming;
    }
}
