/// <summary>
/// GRID_DATA
/// </summary>
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// Gridにデータセット
    /// </summary>
    public class GRID_DATA
    {
        /// <summary>
        /// CH番号
        /// </summary>
        public int iCH;

        /// <summary>
        /// ﾊﾟﾗﾒｰﾀ情報
        /// </summary>
        public PARAM_DATA ParamData = new PARAM_DATA();

        /// <summary>
        /// ﾊﾟﾗﾒｰﾀ情報
        /// </summary>
        public class PARAM_DATA
        {

            /// <summary>
            /// No PARAM_DATA field gets a default here, so szParamName, ParamValue and
            /// Dictionary_ComboVal are null until the caller assigns them. Numeric fields start at
            /// 0.
            /// </summary>
            public CATEGORY Param_Category;

            /// <summary>
            /// パラメータ名称
            /// </summary>
            public string szParamName;

            /// <summary>
            /// モニタ線色
            /// </summary>
            public Color monitorColor;

            /// <summary>
            /// データ型
            /// </summary>
            public DATATYPE Data_Type;

            /// <summary>
            /// データ 現在の設定値
            /// </summary>
            public object ParamValue;

            /// <summary>
            /// デバイス区分
            /// </summary>
            public DEVICE_TYPE DeviceType;

            /// <summary>
            /// チャート表示種別
            /// </summary>
            public CHART_TYPE chart_Type;

            /// <summary>
            /// デバイスアドレスもしくはメモリアドレス
            /// </summary>
            public int iAddress;

            /// <summary>
            /// MCDeviceの場合のビット位置
            /// </summary>
            public int iBitPos;

            /// <summary>
            /// 単位
            /// </summary>
            public ENG_UNIT Data_EngUnit;

            /// <summary>
            /// 分解能
            /// </summary>
            public MIN_INC Data_MinInc;

            /// <summary>
            /// アクセス(ParamIO.dllへのアクセス付加情報)
            /// </summary>
            public ACCESS Data_Access;

            /// <summary>
            /// 行ｲﾝﾃﾞｯｸｽ
            /// </summary>
            public int iRowIndex;

            /// <summary>
            /// 列ｲﾝﾃﾞｯｸｽ
            /// </summary>
            public int iColIndex;

            /// <summary>
            /// コンボボックス(list)データ
            /// </summary>
            public Dictionary<int, string> Dictionary_ComboVal;

            /// <summary>
            /// 共通ﾃﾞｰﾀﾌﾗｸﾞ
            /// </summary>
            public COMMON_DATA_FLG CHCommflg;

            /// <summary>
            /// 通信方式切り替え
            /// </summary>
            public PROT_WAY ProtWay;

            /// <summary>
            /// グラフ表示フラグ(チャート表示対象であればtrue)
            /// </summary>
            public bool Dispgraph;

            /// <summary>
            /// 項目
            /// </summary>
            public INDEX item;

            /// <summary>
            /// FXV対応 = true 非対応 = false 
            /// </summary>
            /// <returns></returns>
            public bool IsSupportItem()
            {
                // Defaults to supported. Any INDEX value not named in the condition below is
                // reported as supported, including values added to INDEX later.
                bool blRet = true;

                // FXV非対応
                if (((INDEX.AS_DeadBand == item) || 
                    (INDEX.AS_DelayNumber == item) ||
                    (INDEX.RT_SoakTimeSetting == item) ||
                    (INDEX.CP_P == item) ||
                    (INDEX.CP_Ph == item) ||
                    (INDEX.CP_Pc == item) ||
                    (INDEX.CP_I == item) ||
                    (INDEX.CP_D == item) ||
                    (INDEX.CP_CtrlOutputCycle == item) ||
                    (INDEX.CP_ResponseParameter == item) ||
                    (INDEX.LD_JudgmentTime == item) ||
                    (INDEX.AT_BiasSetting == item)))
                {

                    // Only the dead band, delay number, soak time, control parameter (P, Ph, Pc,
                    // I, D, output cycle, response), judgment time and bias setting items are
                    // unsupported on FXV. To drop support for another item, add it to this
                    // condition.
                    blRet = false;
                }

                return blRet;
            }
        }
    }
}
