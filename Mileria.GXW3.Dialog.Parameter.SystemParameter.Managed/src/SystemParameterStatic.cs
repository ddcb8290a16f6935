/*
 * Holds the constants and static helpers behind the system parameter dialogs. It maps profile
 * series, category IDs and module types onto parameter series, code and unit-kind values. It
 * builds combo box and name lists either from string resources or by filtering a profile unit
 * list, and it parses or formats the slot, CPU and power-name strings shown in the editors. List
 * builders append to lists the caller owns, and the combo converters rebuild their table on every
 * call, so display text and stored value stay tied to one table per ComboBoxKind. The base-unit
 * and cable checks reuse the profile list builders, and one converter reads
 * SystemParameterForm.m_iPattern.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Parameter.Common;

using C1.Win.C1FlexGrid;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// Every member is static. The public static readonly strings are read from StringResource
    /// once, when the type is first initialized, and later uses read those cached values instead of
    /// querying the resource again.
    /// </summary>
    public static class SystemParameterStatic
    {
        #region フィールド

        /// <summary>
        /// GXW3タイトル
        /// </summary>
        public static readonly string GXW3_TITLE = StringResource.Instance.GetString(GXW3StringID.ID_GXW3_TITLE);


        /// <summary>
        /// スロット種別：CPU
        /// </summary>
        public static readonly string CPU_SLOT = "CPU";

        /// <summary>
        /// スロット種別：既定値以外
        /// </summary>
        public static readonly string NOT_DEFAULT_SLOT = "(*)";

        /// <summary>
        /// スロット種別：ユニット
        /// </summary>
        public static readonly string UNIT_SLOT = StringResource.Instance.GetString(GXW3StringID.ID_SLOT_UNIT);

        /// <summary>
        /// スロット種別：アダプタ
        /// </summary>
        public static readonly string ADPT_SLOT = StringResource.Instance.GetString(GXW3StringID.ID_SLOT_ADAPTER);

        #endregion

        #region 定数

        // FXVベース
        public const int FXV_UNIT_BASE_NO = 0;      // ユニットベース
        /// <summary>
        /// Base numbers used for FXV layouts: 0 for the unit base and 1 for the adapter base.
        /// </summary>
        public const int FXV_ADPT_BASE_NO = 1;      // アダプタベース

        // 最大スロット数
        public const uint BASE_SLOT_MAX = 12;

        // パラメータカテゴリの状態 (the values IconIndex shares) and the display check's results
        public const ushort ST_COMPLETE = 1;
        /// <summary>
        /// The two status values are 1 and 2, so a zero-initialized status field equals neither of
        /// them.
        /// </summary>
        public const ushort ST_NOT_EXECUTED = 2;
        /// <summary>
        /// Check results use their own uint scale, separate from the ushort status values: 0 for a
        /// passing check and 3 for no setting.
        /// </summary>
        public const uint PARAM_CHK_RESULT_OK = 0;
        public const uint PARAM_CHK_RESULT_NO_SETTING = 3;

        // プロファイルのシリーズ情報 350Byteの14～15Byte
        public const uint PROFILE_R_SERIES = 121;
        /// <summary>
        /// These profile series values are the switch keys of the three Convert*PCSeries methods
        /// and the iSeries filters in the profile list builders. For example, 122 becomes parameter
        /// series 2 and code series 1.
        /// </summary>
        public const uint PROFILE_Q_SERIES = 122;
        /// <summary>
        /// RnⅡ (127) maps to parameter series 3, the same value as R, so after conversion the two
        /// cannot be told apart by series alone.
        /// </summary>
        public const uint PROFILE_RM2_SERIES = 127;
        /// <summary>
        /// 131 is the only profile series that maps to the FXV parameter series (5) and the FXV
        /// code series (3).
        /// </summary>
        public const uint PROFILE_FXV_SERIES = 131;
        public const uint PROFILE_LH_SERIES = 151;
        /// <summary>
        /// L (152) and LH (151) map to different parameter series (4 and 6) and also to different
        /// code series: L gives 1 and LH gives 0, the same code as R.
        /// </summary>
        public const uint PROFILE_L_SERIES = 152;

        /// <summary>
        /// プロファイルのカウンタゴリID情報
        /// </summary>
        /// <value>4096</value>
        public const uint PROFILE_CATEGORY_BASE = 0x1000;
        /// <value>4352</value>
        public const uint PROFILE_CATEGORY_EXBASE = 0x1100;
        /// <value>4608</value>
        public const uint PROFILE_CATEGORY_RQEXBASE = 0x1200;
        /// <value>4864</value>
        public const uint PROFILE_CATEGORY_OTHERBASE = 0x1300;
        /// <value>8192</value>
        public const uint PROFILE_CATEGORY_CPU = 0x2000;
        /// <value>8448</value>
        public const uint PROFILE_CATEGORY_OTHERCPU = 0x2100;
        /// <value>12288</value>
        public const uint PROFILE_CATEGORY_MOTIONCPU = 0x3000;
        /// <value>12544</value>
        public const uint PROFILE_CATEGORY_OTHERMULTICPU = 0x3100;
        /// <value>16384</value>
        public const uint PROFILE_CATEGORY_POWER = 0x4000;
        /// <value>20480</value>
        public const uint PROFILE_CATEGORY_INPUT = 0x5000;
        /// <value>20736</value>
        public const uint PROFILE_CATEGORY_OUTPUT = 0x5100;
        /// <value>20992</value>
        public const uint PROFILE_CATEGORY_INPUTOUTPUT = 0x5200;
        /// <value>24576</value>
        public const uint PROFILE_CATEGORY_INTERUPT = 0x6000;
        /// <value>32768</value>
        public const uint PROFILE_CATEGORY_BLANK = 0x8000;
        /// <value>33024</value>
        public const uint PROFILE_CATEGORY_BASEATTACH = 0x8100;
        /// <value>40960</value>
        public const uint PROFILE_CATEGORY_PARTNER = 0xA000;
        /// <value>57344</value>
        public const uint PROFILE_CATEGORY_OTHER = 0xE000;
        /// <summary>
        /// インテリ開始値
        /// <value>24576</value>
        /// </summary>
        public const uint PROFILE_CATEGORY_INTELLI_START = 0x6000;
        /// <summary>
        /// インテリ終了値
        /// <value>29952</value>
        /// </summary>
        public const uint PROFILE_CATEGORY_INTELLI_END = 0x7500;
        /// <value>65535</value>
        public const uint BUSCABLE_CATEGORY = 0xFFFF;
        /// <value>10</value>
        public const int PROFILE_CATEGORY_CONV = 10;

        /// <summary>
        /// パラメータのシリーズ判定：A
        /// </summary>
        /// <value>0</value>
        public const uint PARAM_SLOT_A_SERIES = 0x0000;
        /// <summary>
        /// パラメータのシリーズ判定：QnA
        /// </summary>
        /// <value>1</value>
        public const uint PARAM_SLOT_QnA_SERIES = 0x0001;
        /// <summary>
        /// パラメータのシリーズ判定：Qn
        /// </summary>
        /// <value>2</value>
        public const uint PARAM_SLOT_Qn_SERIES = 0x0002;
        /// <summary>
        /// パラメータのシリーズ判定：R
        /// </summary>
        /// <value>3</value>
        public const uint PARAM_SLOT_R_SERIES = 0x0003;
        /// <summary>
        /// パラメータのシリーズ判定：RnⅡ
        /// </summary>
        /// <value>3</value>
        public const uint PARAM_SLOT_RM2_SERIES = 0x0003;
        /// <summary>
        /// パラメータのシリーズ判定：L
        /// </summary>
        /// <value>4</value>
        public const uint PARAM_SLOT_L_SERIES = 0x0004;

        // <summary>
        // パラメータのシリーズ判定：不明
        // </summary>
        // <value>7</value>
        public const uint PARAM_SLOT_UNKNOWN_SERIES = 0x0007;
        /// <summary>
        /// パラメータのシリーズ判定：FXV
        /// </summary>
        /// <value>5</value>
        public const uint PARAM_SLOT_FXV_SERIES = 0x0005;
        /// <summary>
        /// パラメータのシリーズ判定：LH
        /// </summary>
        /// <value>6</value>
        public const uint PARAM_SLOT_LH_SERIES = 0x0006;

        /// <summary>
        /// パラメータのユニット種別：入力
        /// </summary>
        /// <value>0</value>
        public const uint PARAM_UNITKIND_INPUT = 0x0000;
        /// <summary>
        /// パラメータのユニット種別：出力
        /// </summary>
        /// <value>2</value>
        public const uint PARAM_UNITKIND_OUTPUT = 0x0002;
        /// <summary>
        /// パラメータのユニット種別：入出力混合
        /// </summary>
        /// <value>4</value>
        public const uint PARAM_UNITKIND_INPUTOUTPUT_MIX = 0x0004;
        /// <summary>
        /// パラメータのユニット種別：入出力両面
        /// </summary>
        /// <value>6</value>
        public const uint PARAM_UNITKIND_INPUTOUTPUT_BOTH = 0x0006;
        /// <summary>
        /// パラメータのユニット種別：CPU内蔵ＩＯ
        /// </summary>
        /// <value>7</value>
        public const uint PARAM_UNITKIND_CPUBUILTINIO = 0x0007;
        /// <summary>
        /// パラメータのユニット種別：インテリジェント
        /// </summary>
        /// <value>8</value>
        public const uint PARAM_UNITKIND_INTELLI = 0x0008;
        /// <summary>
        /// パラメータのユニット種別：CPU
        /// </summary>
        /// <value>9</value>
        public const uint PARAM_UNITKIND_CPU = 0x0009;
        /// <summary>
        /// パラメータのユニット種別：通信アダプタ
        /// </summary>
        /// <value>10</value>
        public const uint PARAM_UNITKIND_COMM_ADP = 0x000A;

        /// <summary>
        /// パラメータのユニット種別：FXV入力
        /// </summary>
        /// <value>0</value>
        public const uint PARAM_UNITKIND_FXV_INPUT = 0x0000;
        /// <summary>
        /// パラメータのユニット種別：FXV出力
        /// </summary>
        /// <value>2</value>
        public const uint PARAM_UNITKIND_FXV_OUTPUT = 0x0002;
        /// <summary>
        /// パラメータのユニット種別：FXV入出力混合
        /// </summary>
        /// <value>4</value>
        public const uint PARAM_UNITKIND_FXV_INPUTOUTPUT_MIX = 0x0004;
        /// <summary>
        /// パラメータのユニット種別：対象なし
        /// </summary>
        /// <value>15</value>
        public const uint PARAM_UNITKIND_NONE = 0x000F;

        /// <summary>
        /// パラメータのユニット詳細種別：通常
        /// </summary>
        /// <value>0</value>
        public const uint PARAM_UNITKINDDETAIL_NORMAL = 0x0000;
        /// <summary>
        /// パラメータのユニット詳細種別：高速入力
        /// </summary>
        /// <value>1</value>
        public const uint PARAM_UNITKINDDETAIL_HIGHSPEED_INPUT = 0x0001;
        /// <summary>
        /// パラメータのユニット詳細種別：割込み
        /// </summary>
        /// <value>1</value>
        public const uint PARAM_UNITKINDDETAIL_INTERRUPT = 0x0001;
        /// <summary>
        /// パラメータのユニット詳細種別：対象なし
        /// </summary>
        /// <value>15</value>
        public const uint PARAM_UNITKINDDETAIL_NONE = 0x000F;

        /// <summary>
        /// パラメータのコード判別：R
        /// </summary>
        /// <value>0</value>
        public const uint PARAM_CODE_R_SERIES = 0x0000;
        /// <summary>
        /// パラメータのコード判別：LH
        /// </summary>
        /// <value>0</value>
        public const uint PARAM_CODE_LH_SERIES = 0x0000;
        /// <summary>
        /// パラメータのコード判別：RnⅡ
        /// </summary>
        /// <value>0</value>
        public const uint PARAM_CODE_RM2_SERIES = 0x0000;
        /// <summary>
        /// パラメータのコード判別：Qn
        /// </summary>
        /// <value>1</value>
        public const uint PARAM_CODE_Q_SERIES = 0x0001;
        /// <summary>
        /// パラメータのコード判別：L
        /// </summary>
        /// <value>1</value>
        public const uint PARAM_CODE_L_SERIES = 0x0001;
        /// <summary>
        /// パラメータのコード判別：ユニット型格
        /// </summary>
        /// <value>2</value>
        public const uint PARAM_CODE_UNIT_SERIES = 0x0002;
        /// <summary>
        /// パラメータのコード判別：FXV
        /// </summary>
        /// <value>3</value>
        public const uint PARAM_CODE_FXV_SERIES = 0x0003;

        /// <summary>
        /// プロファイルモジュール種別（qxストレージ準拠）：入力
        /// </summary>
        /// <value>0</value>
        public const uint PROFILESPEC_QX_MODULETYPE_INPUT = 0x00;
        /// <summary>
        /// プロファイルモジュール種別（qxストレージ準拠）：高速入力
        /// </summary>
        /// <value>1</value>
        public const uint PROFILESPEC_QX_MODULETYPE_HIGHSPEEDINPUT = 0x01;
        /// <summary>
        /// プロファイルモジュール種別（qxストレージ準拠）：出力
        /// </summary>
        /// <value>32</value>
        public const uint PROFILESPEC_QX_MODULETYPE_OUTPUT = 0x20;
        /// <summary>
        /// プロファイルモジュール種別（qxストレージ準拠）：入出力混合
        /// </summary>
        /// <value>64</value>
        public const uint PROFILESPEC_QX_MODULETYPE_INOUT_MIX = 0x40;
        /// <summary>
        /// プロファイルモジュール種別（qxストレージ準拠）：入出力両面
        /// </summary>
        /// <value>96</value>
        public const uint PROFILESPEC_QX_MODULETYPE_INOUT_BOTHSIDE = 0x60;
        /// <summary>
        /// プロファイルモジュール種別（qxストレージ準拠）：CPU内蔵ＩＯ
        /// </summary>
        /// <value>112</value>
        public const uint PROFILESPEC_QX_MODULETYPE_CPUBUILTINIO = 0x70;
        /// <summary>
        /// プロファイルモジュール種別（qxストレージ準拠）：インテリジェント
        /// </summary>
        /// <value>128</value>
        public const uint PROFILESPEC_QX_MODULETYPE_INTELLIGENT = 0x80;
        /// <summary>
        /// プロファイルモジュール種別（qxストレージ準拠）：割込
        /// </summary>
        /// <value>129</value>
        public const uint PROFILESPEC_QX_MODULETYPE_INTERRUPT = 0x81;
        /// <summary>
        /// プロファイルモジュール種別（qxストレージ準拠）：CPUモジュール呼び出し処理
        /// </summary>
        /// <value>144</value>
        public const uint PROFILESPEC_QX_MODULETYPE_CPU = 0x90;
        /// <summary>
        /// プロファイルモジュール種別（qxストレージ準拠）：指定なし（ブランク等）
        /// </summary>
        /// <value>255</value>
        public const uint PROFILESPEC_QX_MODULETYPE_NONE = 0xFF;

        /// <summary>
        /// 種別（ユニット):一般IO機能_降リレーIO
        /// </summary>
        /// <value>1</value>
        public const uint STATIONKIND_GENERIC_IO_IN = 0x01;
        /// <summary>
        /// 種別（ユニット):一般IO機能_昇リレーIO
        /// </summary>
        /// <value>2</value>
        public const uint STATIONKIND_GENERIC_IO_OUT = 0x02;
        /// <summary>
        /// 種別（ユニット):一般IO機能_高速リレー入力
        /// </summary>
        /// <value>3</value>
        public const uint STATIONKIND_GENERIC_IO_FASTIN = 0x03;
        /// <summary>
        /// 種別（ユニット):一般IO機能_割込リレー入力
        /// </summary>
        /// <value>5</value>
        public const uint STATIONKIND_GENERIC_IO_INTERRUPT = 0x05;
        /// <summary>
        /// 種別（ユニット):一般IO機能_入力出力リレー混合
        /// </summary>
        /// <value>6</value>
        public const uint STATIONKIND_GENERIC_IO_INOUT_MIXED = 0x06;
        /// <summary>
        /// 種別（ユニット):一般IO機能_入力出力リレー両面
        /// </summary>
        /// <value>7</value>
        public const uint STATIONKIND_GENERIC_IO_INOUT_BOTH = 0x07;

        /// <summary>
        /// ユニット種別:一般IO
        /// </summary>
        public const uint UNITCODE_FXV_GENERIC_IO = 50192;

        /// <summary>
        ///  ユニット種別:一般インテリ
        /// </summary>
        public const uint UNITCODE_FXV_GENERIC_INTELLI = 50208;

        /// <summary>
        ///  ユニット種別:一般パワー
        /// </summary>
        public const uint UNITCODE_FXV_GENERIC_POWER = 50240;

        /// <summary>
        ///  ユニット種別:一般アダプタ
        /// </summary>
        public const uint UNITCODE_FXV_GENERIC_ADP = 50256;

        #endregion

        #region // データ変換系 -------------------------------------------
        /// <summary>
        /// PCシリーズ変換
        /// </summary>
        /// <param name="uiProfileSeries">プロファイルのシリーズ</param>
        /// <returns>パラメータのシリーズ</returns>
        public static uint ConvertProfilePCSeriesToParamPCSeries(uint uiProfileSeries)
        {
            // Any profile series not listed below leaves the result at PARAM_SLOT_UNKNOWN_SERIES
            // (7). This includes A and QnA, which have no profile constant in this class.
            uint ret = PARAM_SLOT_UNKNOWN_SERIES;

            switch (uiProfileSeries)
            {
                case PROFILE_R_SERIES:
                    ret = PARAM_SLOT_R_SERIES;
                    break;

                case PROFILE_Q_SERIES:
                    ret = PARAM_SLOT_Qn_SERIES;
                    break;

                case PROFILE_FXV_SERIES:
                    ret = PARAM_SLOT_FXV_SERIES;
                    break;

                case PROFILE_LH_SERIES:
                    ret = PARAM_SLOT_LH_SERIES;
                    break;

                case PROFILE_L_SERIES:
                    ret = PARAM_SLOT_L_SERIES;
                    break;

                // R (121) and RnⅡ (127) both yield 3, so a round trip through
                // ConvertParamPCSeriesToProfilePCSeries turns 127 into 121.
                case PROFILE_RM2_SERIES:
                    ret = PARAM_SLOT_RM2_SERIES;
                    break;

                default:
                    //ベースモード編集画面に情報はない。
                    break;
            }

            return ret;
        }

        /// <summary>
        /// PCシリーズ変換
        /// </summary>
        /// <param name="uiParamSeries">パラメータのシリーズ</param>
        /// <returns>プロファイルのシリーズ</returns>
        public static uint ConvertParamPCSeriesToProfilePCSeries(uint uiParamSeries)
        {
            // Starts at 0, which is none of the PROFILE_*_SERIES values, so a zero result means
            // the series had no profile counterpart.
            uint ret = 0;

            // Only Qn (2) and R (3) have a profile counterpart. A, QnA, L, FXV, LH and the unknown
            // value 7 all return 0; for example, 5 gives 0, not 131.
            switch (uiParamSeries)
            {
                case PARAM_SLOT_Qn_SERIES:
                    ret = PROFILE_Q_SERIES;
                    break;

                case PARAM_SLOT_R_SERIES:
                    ret = PROFILE_R_SERIES;
                    break;

                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// PCシリーズ変換
        /// </summary>
        /// <param name="uiProfileSeries">プロファイルのシリーズ</param>
        /// <returns>パラメータのシリーズ</returns>
        public static uint ConvertProfilePCSeriesToCodePCSeries(uint uiProfileSeries)
        {
            // Unlisted profile series fall back to PARAM_CODE_UNIT_SERIES (2) instead of an
            // unknown marker.
            uint ret = PARAM_CODE_UNIT_SERIES;

            switch (uiProfileSeries)
            {
                // Several series share a code: R, LH and RnⅡ give 0, Q and L give 1, and FXV gives
                // 3. For example, 151 yields 0.
                case PROFILE_R_SERIES:
                    ret = PARAM_CODE_R_SERIES;
                    break;

                case PROFILE_Q_SERIES:
                    ret = PARAM_CODE_Q_SERIES;
                    break;

                case PROFILE_FXV_SERIES:
                    ret = PARAM_CODE_FXV_SERIES;
                    break;

                case PROFILE_LH_SERIES:
                    ret = PARAM_CODE_LH_SERIES;
                    break;

                case PROFILE_L_SERIES:
                    ret = PARAM_CODE_L_SERIES;
                    break;

                case PROFILE_RM2_SERIES:
                    ret = PARAM_CODE_RM2_SERIES;
                    break;

                default:
                    //ベースモード編集画面に情報はない。
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ユニット種別変換
        /// </summary>
        /// <param name="uiProfileCategoryID">プロファイルのカウンタゴリID</param>
        /// <returns>パラメータのユニット種別</returns>
        public static uint ConvertProfileCategoryIDToParamUnitKind(uint uiProfileCategoryID)
        {
            // The initial PARAM_UNITKIND_NONE is always overwritten. The range test returns early,
            // and every switch branch, default included, assigns a kind.
            uint ret = PARAM_UNITKIND_NONE;

            // R系とQ系とFXVで値が異なるものがある
            if (uiProfileCategoryID >= PROFILE_CATEGORY_INTELLI_START && uiProfileCategoryID <= PROFILE_CATEGORY_INTELLI_END)
            {// 24576～29952
                // The inclusive range 0x6000 to 0x7500 (24576 to 29952) is tested before the
                // switch. So the interrupt category 0x6000 also yields PARAM_UNITKIND_INTELLI (8),
                // and its interrupt nature is reported only by
                // ConvertProfileCategoryIDToParamUnitKindDetail.
                return PARAM_UNITKIND_INTELLI;
            }

            // All four CPU categories, including motion and other multi-CPU, collapse to
            // PARAM_UNITKIND_CPU (9). For example, 0x3100 gives 9.
            switch (uiProfileCategoryID)
            {
                case PROFILE_CATEGORY_CPU:						//0x2000:8192
                case PROFILE_CATEGORY_OTHERCPU:					//0x2100:8448
                case PROFILE_CATEGORY_MOTIONCPU:				//0x3000:12288
                case PROFILE_CATEGORY_OTHERMULTICPU:	//0x3100:12544
                    ret = PARAM_UNITKIND_CPU;
                    break;

                // Input, output and mixed categories map one to one. No category yields
                // PARAM_UNITKIND_INPUTOUTPUT_BOTH or CPU built-in I/O; those come only from
                // ConvertProfileModuleTypeToParamUnitKind.
                case PROFILE_CATEGORY_INPUT:						//0x5000:20480
                    ret = PARAM_UNITKIND_INPUT;
                    break;

                case PROFILE_CATEGORY_OUTPUT:						//0x5100:20736
                    ret = PARAM_UNITKIND_OUTPUT;
                    break;

                case PROFILE_CATEGORY_INPUTOUTPUT:			//0x5200:20992
                    ret = PARAM_UNITKIND_INPUTOUTPUT_MIX;
                    break;

                default:
                    // Every other category is reported as intelligent (8). This covers base
                    // (0x1000), power (0x4000), blank (0x8000) and the bus cable value 0xFFFF.
                    ret = PARAM_UNITKIND_INTELLI;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ユニット詳細種別変換
        /// </summary>
        /// <param name="uiProfileCategoryID">プロファイルのカウンタゴリID</param>
        /// <returns>パラメータのユニット詳細種別</returns>
        public static uint ConvertProfileCategoryIDToParamUnitKindDetail(uint uiProfileCategoryID)
        {
            // Only an exact 0x6000 gives PARAM_UNITKINDDETAIL_INTERRUPT (1). Every other ID,
            // including the rest of the intelligent range such as 0x6001, gives NORMAL (0).
            // Combined with the kind converter, 0x6000 becomes kind 8 with detail 1.
            uint ret = PARAM_UNITKINDDETAIL_NORMAL;

            if (uiProfileCategoryID == PROFILE_CATEGORY_INTERUPT)			//0x6000
            {
                ret = PARAM_UNITKINDDETAIL_INTERRUPT;
            }

            return ret;
        }

        /// <summary>
        /// ユニット種別変換
        /// </summary>
        /// <param name="uiModuleType">プロファイルのモジュール種別</param>
        /// <returns>パラメータのユニット種別</returns>
        public static uint ConvertProfileModuleTypeToParamUnitKind(uint uiModuleType)
        {
            // Maps qx-storage module types onto unit kinds. Unlike the category converter, an
            // unknown value here does return PARAM_UNITKIND_NONE (15); for example, 0xFF or 0x10.
            uint ret = PARAM_UNITKIND_NONE;

            switch (uiModuleType)
            {
                case PROFILESPEC_QX_MODULETYPE_INPUT:							// 0x0
                // High-speed input (0x01) is folded into plain input (0), so the high-speed
                // distinction is not carried past this step.
                case PROFILESPEC_QX_MODULETYPE_HIGHSPEEDINPUT:		// 0x1
                    ret = PARAM_UNITKIND_INPUT;
                    break;

                case PROFILESPEC_QX_MODULETYPE_OUTPUT:						// 0x20
                    ret = PARAM_UNITKIND_OUTPUT;
                    break;

                case PROFILESPEC_QX_MODULETYPE_INOUT_MIX:					// 0x40
                    ret = PARAM_UNITKIND_INPUTOUTPUT_MIX;
                    break;

                // Both-sides I/O (0x60) and CPU built-in I/O (0x70) map to 6 and 7, values the
                // category converter never produces.
                case PROFILESPEC_QX_MODULETYPE_INOUT_BOTHSIDE:		// 0x60
                    ret = PARAM_UNITKIND_INPUTOUTPUT_BOTH;
                    break;

                case PROFILESPEC_QX_MODULETYPE_CPUBUILTINIO:			// 0x70
                    ret = PARAM_UNITKIND_CPUBUILTINIO;
                    break;

                case PROFILESPEC_QX_MODULETYPE_INTELLIGENT:				// 0x80
                // Interrupt modules (0x81) are treated as intelligent (8), the same way the
                // category converter handles 0x6000.
                case PROFILESPEC_QX_MODULETYPE_INTERRUPT:					// 0x81
                    ret = PARAM_UNITKIND_INTELLI;
                    break;

                case PROFILESPEC_QX_MODULETYPE_CPU:								// 0x90
                    ret = PARAM_UNITKIND_CPU;
                    break;

                default:
                    ret = PARAM_UNITKIND_NONE;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// システムモニタ→パラメータ変換
        /// </summary>
        /// <param name="uiPoint">pointの配列番号</param>
        /// <returns>パラメータのpointの配列番号</returns>
        public static uint ConvertSystemMonPointToParamPoint(uint uiPoint)
        {
            // Values not listed keep uiRet at 0, the same result as an I/O module. For example,
            // 0x50 returns 0.
            uint uiRet = 0;

            switch (uiPoint)
            {
                // Each system monitor code maps to a consecutive array index, from 0 to 0 up to
                // 0x800 to 9. The codes step by 0x10 up to 0x40 and then double, so 0x80 becomes 5
                // and 0x400 becomes 8.
                case 0://I/Oモジュール
                    uiRet = 0;
                    break;
                case 0x10://インテリジェント機能ユニット
                    uiRet = 1;
                    break;
                case 0x20://CPUモジュール
                    uiRet = 2;
                    break;
                case 0x30://モーションモジュール
                    uiRet = 3;
                    break;
                case 0x40://ネットワークユニット
                    uiRet = 4;
                    break;
                case 0x80://その他特殊機能ユニット
                    uiRet = 5;
                    break;
                case 0x100://ブランクカバー
                    uiRet = 6;
                    break;
                case 0x200://その他CPU
                    uiRet = 7;
                    break;
                case 0x400://Web
                    uiRet = 8;
                    break;//other
                case 0x800://マルチドロップ伝送
                    uiRet = 9;
                    break;//other
            }

            return uiRet;
        }
        #endregion

        #region // プルダウン系 -------------------------------------------
        /// <summary>
        /// Looks up the display text in the table for the given kind and writes that entry's
        /// numeric value into uiIndex. If the kind is not handled, the list stays empty; if no
        /// entry matches, the loop ends without a hit. In both cases uiIndex keeps the value the
        /// caller passed in. Example: Kind_EmptySlotNum with the GAP_2 text gives 48, while
        /// Kind_SlotNum with the same text gives 3.
        /// </summary>
        public static void ConvertStringDataToComboItemValue(ComboBoxKind uiComboKind, string szStringData, ref uint uiIndex)
        {
            List<ST_COMBOBOX> lpstList = new List<ST_COMBOBOX>();

            // The table is rebuilt from resources on every call, so the mapping matches what the
            // CreateComboData_* builders put into the combo box. Kind_MasterCpu here always uses
            // the non-FXV table, without the dialog pattern check that the reverse conversion
            // applies.
            switch (uiComboKind)
            {
                case ComboBoxKind.Kind_SlotNum:
                    lpstList = CreateComboData_SlotNum();
                    break;

                case ComboBoxKind.Kind_EmptySlotNum:
                    lpstList = CreateComboData_EmptySlotNum();
                    break;

                case ComboBoxKind.Kind_BaseSlotNum:
                    lpstList = CreateComboData_BaseSlotNum();
                    break;

                case ComboBoxKind.Kind_UnitResearve:
                    lpstList = CreateComboData_UnitResearve();
                    break;

                case ComboBoxKind.Kind_MasterCpu:
                    lpstList = CreateComboData_MasterCpu();
                    break;

                case ComboBoxKind.Kind_DetailSetting:
                    lpstList = CreateComboData_ErrorMode();
                    break;

                case ComboBoxKind.Kind_RedundantGroup:
                    lpstList = CreateComboData_RedundantGroup();
                    break;
                default:
                    break;
            }
            // Texts are compared with exact string equality, so the text must match the resource
            // string, including case and spacing. The first matching entry wins.
            foreach (ST_COMBOBOX stRecord in lpstList)
            {
                if (szStringData == stRecord.szComboBox)
                {
                    // TryParse writes its out argument even when parsing fails (0 in that case).
                    // Every value string in these tables is made of decimal digits.
                    uint.TryParse(stRecord.szValue, out uiIndex);
                    break;
                }
            }
        }

        /// <summary>
        /// Reverse of ConvertStringDataToComboItemValue: finds the entry whose parsed value equals
        /// uiValue and returns its display text. szData is cleared first, so an unhandled kind or
        /// an unmatched value yields an empty string rather than the caller's previous text.
        /// Example: Kind_BaseSlotNum with 0 gives "1", and Kind_DetailSetting with 2 gives the
        /// continue-whole error text.
        /// </summary>
        public static void ConvertComboItemValueToStringData(ComboBoxKind uiComboKind, uint uiValue, ref string szData)
        {
            List<ST_COMBOBOX> lpstList = new List<ST_COMBOBOX>();

            szData = "";
            switch (uiComboKind)
            {
                case ComboBoxKind.Kind_SlotNum:
                    lpstList = CreateComboData_SlotNum();
                    break;

                case ComboBoxKind.Kind_EmptySlotNum:
                    lpstList = CreateComboData_EmptySlotNum();
                    break;

                case ComboBoxKind.Kind_BaseSlotNum:
                    lpstList = CreateComboData_BaseSlotNum();
                    break;

                case ComboBoxKind.Kind_UnitResearve:
                    lpstList = CreateComboData_UnitResearve();
                    break;

                case ComboBoxKind.Kind_MasterCpu:

                    // For Kind_MasterCpu the table is built only when
                    // SystemParameterForm.m_iPattern is neither the system parameter pattern nor
                    // the base parameter pattern. In those two patterns the list stays empty and
                    // the result is an empty string. This reads shared static form state, so the
                    // result depends on which dialog set the pattern.
                    if (SystemParameterForm.m_iPattern != (int)PARAM_PATERN_DIALOG.PATERN_SYSTEM_PARAMETER && SystemParameterForm.m_iPattern != (int)PARAM_PATERN_DIALOG.PATERN_BASE_PARAMETER)
                    {
                        lpstList = CreateComboData_MasterCpu();
                    }
                    break;

                case ComboBoxKind.Kind_DetailSetting:
                    lpstList = CreateComboData_ErrorMode();
                    break;

                case ComboBoxKind.Kind_RedundantGroup:
                    lpstList = CreateComboData_RedundantGroup();
                    break;

                default:
                    break;
            }

            UInt32 uiValueWork = 0;

            foreach (ST_COMBOBOX stRecord in lpstList)
            {
                // Each record's value string is parsed and compared numerically, so uiValue 16
                // matches the entry whose value text is "16". The loop stops at the first match.
                UInt32.TryParse(stRecord.szValue, out uiValueWork);

                if (uiValue == uiValueWork)
                {
                    szData = stRecord.szComboBox;
                    break;
                }
            }
        }

        /// <summary>
        /// プルダウンの中身を区分数分作る(冗長化グループ)
        /// </summary>
        /// <returns>コンボリスト</returns>
        public static List<ST_COMBOBOX> CreateComboData_RedundantGroup()
        {
            List<ST_COMBOBOX> lpstList = new List<ST_COMBOBOX>();
            ST_COMBOBOX stBox = new ST_COMBOBOX();

            // Two choices, separate and shared, stored as values 0 and 1. Every builder in this
            // class leaves the third Set argument empty.
            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_REDUNDANT_GROUP_SEPARATE), "0", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_REDUNDANT_GROUP_SHARE), "1", "");
            lpstList.Add(stBox);

            return lpstList;
        }

        /// <summary>
        /// プルダウンの中身を区分数分作る(拡張用)
        /// </summary>
        /// <returns>コンボリスト</returns>
        public static List<ST_COMBOBOX> CreateComboData_EmptySlotNum()
        {
            List<ST_COMBOBOX> lpstList = new List<ST_COMBOBOX>();
            ST_COMBOBOX stBox = new ST_COMBOBOX();

            // Uses the same nine display texts as CreateComboData_SlotNum but with the values 0,
            // 16, 32, 48, 64, 128, 256, 512 and 1024. The same text therefore converts to a
            // different number depending on the ComboBoxKind: the GAP_3 text is 64 here and 4 in
            // the slot-count table.
            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_NO_EMPTY_SLOT_SPECIFIED), "0", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_0), "16", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_1), "32", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_2), "48", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_3), "64", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_4), "128", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_5), "256", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_6), "512", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_7), "1024", "");
            lpstList.Add(stBox);

            return lpstList;
        }

        /// <summary>
        /// プルダウンの中身を区分数分作る(拡張ベースNo.)
        /// </summary>
        /// <returns>コンボリスト</returns>
        public static List<ST_COMBOBOX> CreateComboData_BaseSlotNum()
        {
            List<ST_COMBOBOX> lpstList = new List<ST_COMBOBOX>();
            ST_COMBOBOX stBox = new ST_COMBOBOX();
            String szComboString = string.Empty;
            String szComboValue = string.Empty;

            // Produces BASE_SLOT_MAX (12) entries whose shown text is one more than the stored
            // value: shown "1" stores "0", and shown "12" stores "11".
            for (int iLoop = 0; iLoop < BASE_SLOT_MAX; iLoop++)
            {
                // A single placeholder yields the plain decimal number, and the combo converters
                // then match these exact texts.
                szComboString = string.Format("{0}", iLoop + 1);
                szComboValue = string.Format("{0}", iLoop);
                stBox.Set(szComboString, szComboValue, "");
                lpstList.Add(stBox);
            }

            return lpstList;
        }

        /// <summary>
        /// プルダウンの中身を区分数分作る(予約領域)
        /// </summary>
        /// <returns>コンボリスト</returns>
        public static List<ST_COMBOBOX> CreateComboData_UnitResearve()
        {
            List<ST_COMBOBOX> lpstList = new List<ST_COMBOBOX>();
            ST_COMBOBOX stBox = new ST_COMBOBOX();

            // Reserve off is value 0 and reserve on is value 1.
            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_PARTNER_UNIT_RESERVE_OF), "0", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_PARTNER_UNIT_RESERVE_ON), "1", "");
            lpstList.Add(stBox);

            return lpstList;
        }

        /// <summary>
        /// プルダウンの中身を区分数分作る(スロット数)
        /// </summary>
        /// <returns>コンボリスト</returns>
        public static List<ST_COMBOBOX> CreateComboData_SlotNum()
        {
            List<ST_COMBOBOX> lpstList = new List<ST_COMBOBOX>();
            ST_COMBOBOX stBox = new ST_COMBOBOX();

            // Values run 0 to 8 in insertion order, so each entry's value equals its position in
            // the returned list.
            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_NO_EMPTY_SLOT_SPECIFIED), "0", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_0), "1", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_1), "2", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_2), "3", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_3), "4", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_4), "5", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_5), "6", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_6), "7", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_EMPTY_SLOT_GAP_7), "8", "");
            lpstList.Add(stBox);

            return lpstList;
        }

        /// <summary>
        /// プルダウンの中身を区分数分作る(マスターCPUスロット)
        /// </summary>
        /// <returns>コンボリスト</returns>
        public static List<ST_COMBOBOX> CreateComboData_MasterCpu()
        {
            List<ST_COMBOBOX> lpstList = new List<ST_COMBOBOX>();
            ST_COMBOBOX stBox = new ST_COMBOBOX();

            // The none entry is value 0, and the three slot entries follow as 1 to 3. SLOT_0
            // stores 1, SLOT_1 stores 2 and SLOT_2 stores 3.
            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_MASTER_CPU_SLOT_NONE), "0", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_MASTER_CPU_SLOT_0), "1", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_MASTER_CPU_SLOT_1), "2", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_MASTER_CPU_SLOT_2), "3", "");
            lpstList.Add(stBox);

            return lpstList;
        }

        /// <summary>
        /// プルダウンの中身を区分数分作る(マスターCPUスロット)(FXV)
        /// </summary>
        /// <returns>コンボリスト</returns>
        public static List<ST_COMBOBOX> CreateComboData_MasterCpu_Fxv()
        {
            List<ST_COMBOBOX> lpstList = new List<ST_COMBOBOX>();
            ST_COMBOBOX stBox = new ST_COMBOBOX();

            // The FXV table has four slot entries with values 0 to 3 and no none entry. The two
            // combo converters do not select this table; GetGenericUnitInfoByName_Fxv compares
            // names against the same four resource strings.
            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_MASTER_CPU_SLOT_FXV_0), "0", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_MASTER_CPU_SLOT_FXV_1), "1", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_MASTER_CPU_SLOT_FXV_2), "2", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_MASTER_CPU_SLOT_FXV_3), "3", "");
            lpstList.Add(stBox);

            return lpstList;
        }

        /// <summary>
        /// プルダウンの中身を区分数分作る(エラー詳細)
        /// </summary>
        /// <returns>コンボリスト</returns>
        public static List<ST_COMBOBOX> CreateComboData_ErrorMode()
        {
            List<ST_COMBOBOX> lpstList = new List<ST_COMBOBOX>();
            ST_COMBOBOX stBox = new ST_COMBOBOX();

            // Backs Kind_DetailSetting: stop is 0, continue for the module is 1, and continue as a
            // whole is 2.
            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_ERROR_STOP), "0", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_ERROR_CONTINUE_MODULE), "1", "");
            lpstList.Add(stBox);

            stBox.Set(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_ERROR_CONTINUE_WHOLE), "2", "");
            lpstList.Add(stBox);

            return lpstList;
        }

        /// <summary>
        /// プルダウンの中身を区分数分作る(システムパラメータリスト表示シリーズ)（FXV）
        /// </summary>
        /// <returns>コンボリスト</returns>
        public static void CreateComboData_SystemConfig_Fxv(ref ComboBox combo)
        {
            // Clears the combo box and adds two plain strings without values, so the choice is
            // identified by item index: 0 for standard and 1 for special.
            combo.Items.Clear();
            combo.Items.Add(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_PC_STANDARD));
            combo.Items.Add(StringResource.Instance.GetString(GXW3StringID.ID_COMBO_PC_SPECIAL));
        }

        /// <summary>
        /// コンボボックスの中身を区分数分作る(表示一覧)
        /// </summary>
        /// <param name="lpstList"></param>
        /// <returns></returns>
        public static void CreateVisibleStringList(ref List<ST_TYPE_NAME> lpstList)
        {
            // 実行対象CPU
            ST_TYPE_NAME stName = new ST_TYPE_NAME();
            // Appends to the caller's list without clearing it, so calling twice yields four
            // entries. Only szName is set on each entry, with target CPU first and system monitor
            // second.
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_VISIBLE_TARGET_CPU);
            lpstList.Add(stName);

            // システムモニタの指定数のスロット
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_VISIBLE_SYSTEM_MONITOR);
            lpstList.Add(stName);
        }


        /// <summary>
        /// パラメータ各編集画面(ベースモード編集)のコンボBoxの名前のリストを作る
        /// </summary>
        /// <param name="lpstList"></param>
        /// <returns></returns>
        public static void CreateBaseModeStringList(ref List<ST_TYPE_NAME> lpstList)
        {
            // 標準ベースモード
            ST_TYPE_NAME stName = new ST_TYPE_NAME();
            // Appends standard first and extension second. The entries carry only a name, so list
            // position and text are the only things that distinguish them.
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_BASEMODE_STANDARD);
            lpstList.Add(stName);

            // 増設ベースモード
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_BASEMODE_EXTENSION);
            lpstList.Add(stName);
        }

        /// <summary>
        /// パラメータ各編集画面(ベースNo.)のコンボBoxの名前のリストを作る
        /// </summary>
        /// <param name="lpstBaseNoList"></param>
        /// <returns></returns>
        public static void CreateBaseNoStringList(ref List<ST_TYPE_NAME> lpstBaseNoList)
        {

            // Appends nine names, base 0 to 8, in ascending order. Like the other name builders,
            // it sets only szName and never clears the list first.
            ST_TYPE_NAME stName = new ST_TYPE_NAME();

            // 0
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_BASENO_0);
            lpstBaseNoList.Add(stName);

            // 1
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_BASENO_1);
            lpstBaseNoList.Add(stName);

            // 2
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_BASENO_2);
            lpstBaseNoList.Add(stName);

            // 3
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_BASENO_3);
            lpstBaseNoList.Add(stName);

            // 4
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_BASENO_4);
            lpstBaseNoList.Add(stName);

            // 5
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_BASENO_5);
            lpstBaseNoList.Add(stName);

            // 6
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_BASENO_6);
            lpstBaseNoList.Add(stName);

            // 7
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_BASENO_7);
            lpstBaseNoList.Add(stName);

            // 8
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_BASENO_8);
            lpstBaseNoList.Add(stName);
        }

        /// <summary>
        /// 基本/増設/増設リモートI/O選択ポップアップの名前リストを作る
        /// </summary>
        /// <param name="uiPCSeries">PCシリーズ種別</param>
        /// <param name="lpstNameList">ベースポップアップ用リスト</param>
        /// <returns></returns>
        public static void CreateBaseKindList(uint uiPCSeries, ref List<ST_TYPE_NAME> lpstNameList)
        {
            // The case values 2 and 3 are the same numbers as PARAM_SLOT_Qn_SERIES and
            // PARAM_SLOT_R_SERIES. Any other series adds nothing and leaves the list unchanged.
            ST_TYPE_NAME stName = new ST_TYPE_NAME();

            switch (uiPCSeries)
            {
                // Qシリーズ
                case 0x0002:
                    // 増設ベース
                    stName.uiPCSeries = 0x0002;
                    // Q offers only an extension base, kind 2.
                    stName.uiKind = 0x0002;
                    stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_LIST_ADD_BASE);
                    lpstNameList.Add(stName);
                    break;

                // Rシリーズ
                case 0x0003:
                    // 標準ベース
                    stName.uiPCSeries = 0x0003;
                    // R adds three entries in this order: standard base (kind 0), extension base
                    // (kind 2) and remote I/O extension base (kind 1). uiPCSeries stays 3 for all
                    // three, because only uiKind and szName change between the adds.
                    stName.uiKind = 0x0000;
                    stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_LIST_ORIGINAL_BASE);
                    lpstNameList.Add(stName);

                    // 増設ベース(R)
                    stName.uiKind = 0x0002;
                    stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_LIST_ADD_BASE);
                    lpstNameList.Add(stName);

                    // 増設ベース(R)リモートI/O
                    stName.uiKind = 0x0001;
                    stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_LIST_ADD_BASE_RQ_REMOTEIO);
                    lpstNameList.Add(stName);
                    break;
            }
        }

        /// <summary>
        /// PCシリーズポップアップ用リストを作る
        /// </summary>
        /// <param name="lpstNameList">コンボボックス用リスト</param>
        /// <returns></returns>
        public static void CreatePCSeriesList(ref List<ST_TYPE_NAME> lpstNameList)
        {
            // R (3) is added before Q (2). uiKind and uiCode are not set, so the entries differ
            // only in series and name.
            ST_TYPE_NAME stName = new ST_TYPE_NAME();

            // Rシリーズ
            stName.uiPCSeries = 0x0003;
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_LIST_R_SERIES);
            lpstNameList.Add(stName);

            // Qシリーズ
            stName.uiPCSeries = 0x0002;
            stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_LIST_Q_SERIES);
            lpstNameList.Add(stName);
        }

        /// <summary>
        /// Appends base units taken from the profile list. An entry is taken when its
        /// szDeviceCategoryId equals the decimal text of a base category constant and its iSeries
        /// equals the wanted profile series. For each hit, uiCode comes from the hex unit code and
        /// szName from the type name, while series, kind and code kind come from the branch.
        /// Kind_All ignores uiPCSeries and runs four fixed passes; any other kind runs one pass
        /// chosen by uiPCSeries and uiBaseKind.
        /// </summary>
        public static void CreateBaseNameListFromProfile(List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList, uint uiPCSeries, BaseKind uiBaseKind, ref List<ST_TYPE_NAME> lpstBaseNameList)
        {
            string szCategory = "";
            int iSeries = 0;
            ST_TYPE_NAME stName = new ST_TYPE_NAME();

            //全取得
            if (BaseKind.Kind_All == uiBaseKind)
            {
                // Kind_All pass 1 collects Q extension bases (category 0x1100, series 122), tagged
                // as Q series and Kind_Extension. Here the code kind comes from
                // PCSeriesKind.Kind_Q, whereas the R passes use CodeKind.Kind_R.
                stName.uiPCSeries = (uint)PCSeriesKind.Kind_Q;
                stName.uiKind = (uint)BaseKind.Kind_Extension;
                stName.uiCodeKind = (uint)PCSeriesKind.Kind_Q;

                // Convert.ToString with base 10 turns 0x1100 into "4352". Category IDs in the
                // profile must be stored as that exact decimal text to match.
                szCategory = Convert.ToString(PROFILE_CATEGORY_EXBASE, PROFILE_CATEGORY_CONV);
                foreach (ST_PARAM_PROFILE_UNIT_INFO stProfile in stProfileList)
                {
                    if ((szCategory == stProfile.szDeviceCategoryId) && (PROFILE_Q_SERIES == stProfile.iSeries))
                    {
                        // The unit code text is read as hexadecimal, so "1A0" becomes 416. If
                        // parsing fails, TryParse sets uiCode to 0 and the entry is still added.
                        UInt32.TryParse(stProfile.szUnitCode, System.Globalization.NumberStyles.HexNumber, null, out stName.uiCode);
                        stName.szName = stProfile.szTypeName;
                        lpstBaseNameList.Add(stName);
                    }
                }

                // Pass 2 collects R standard bases, category 0x1000 ("4096"). It is the only pass
                // that produces Kind_Basic, which IsBasicBaseUnit looks for.
                stName.uiPCSeries = (uint)PCSeriesKind.Kind_R;
                stName.uiKind = (uint)BaseKind.Kind_Basic;
                stName.uiCodeKind = (uint)CodeKind.Kind_R;

                szCategory = Convert.ToString(PROFILE_CATEGORY_BASE, PROFILE_CATEGORY_CONV);
                foreach (ST_PARAM_PROFILE_UNIT_INFO stProfile in stProfileList)
                {
                    if ((szCategory == stProfile.szDeviceCategoryId) && (PROFILE_R_SERIES == stProfile.iSeries))
                    {
                        UInt32.TryParse(stProfile.szUnitCode, System.Globalization.NumberStyles.HexNumber, null, out stName.uiCode);
                        stName.szName = stProfile.szTypeName;
                        lpstBaseNameList.Add(stName);
                    }
                }

                // Pass 3 collects R extension bases: category 0x1100 again, but series 121. The
                // same category text therefore yields Q and R entries that are told apart only by
                // uiPCSeries.
                stName.uiPCSeries = (uint)PCSeriesKind.Kind_R;
                stName.uiKind = (uint)BaseKind.Kind_Extension;
                stName.uiCodeKind = (uint)CodeKind.Kind_R;

                szCategory = Convert.ToString(PROFILE_CATEGORY_EXBASE, PROFILE_CATEGORY_CONV);
                foreach (ST_PARAM_PROFILE_UNIT_INFO stProfile in stProfileList)
                {
                    if ((szCategory == stProfile.szDeviceCategoryId) && (PROFILE_R_SERIES == stProfile.iSeries))
                    {
                        UInt32.TryParse(stProfile.szUnitCode, System.Globalization.NumberStyles.HexNumber, null, out stName.uiCode);
                        stName.szName = stProfile.szTypeName;
                        lpstBaseNameList.Add(stName);
                    }
                }

                // Pass 4 collects R remote I/O extension bases, category 0x1200 ("4608"), tagged
                // Kind_RQExtension.
                stName.uiPCSeries = (uint)PCSeriesKind.Kind_R;
                stName.uiKind = (uint)BaseKind.Kind_RQExtension;
                stName.uiCodeKind = (uint)CodeKind.Kind_R;

                szCategory = Convert.ToString(PROFILE_CATEGORY_RQEXBASE, PROFILE_CATEGORY_CONV);
                foreach (ST_PARAM_PROFILE_UNIT_INFO stProfile in stProfileList)
                {
                    if ((szCategory == stProfile.szDeviceCategoryId) && (PROFILE_R_SERIES == stProfile.iSeries))
                    {
                        UInt32.TryParse(stProfile.szUnitCode, System.Globalization.NumberStyles.HexNumber, null, out stName.uiCode);
                        stName.szName = stProfile.szTypeName;
                        lpstBaseNameList.Add(stName);
                    }
                }
            }
            else
            {
                // 指定PCのベース展開
                switch (uiPCSeries)
                {
                    // Q
                    case 0x0002:
                        // For Q, only Kind_Extension sets the category, series and code kind.
                        // uiKind is not assigned anywhere in this single-pass branch.
                        iSeries = (int)PROFILE_Q_SERIES;
                        if (BaseKind.Kind_Extension == uiBaseKind)
                        {
                            szCategory = Convert.ToString(PROFILE_CATEGORY_EXBASE, PROFILE_CATEGORY_CONV);
                            stName.uiPCSeries = uiPCSeries;
                            stName.uiCodeKind = (uint)PCSeriesKind.Kind_Q;
                        }
                        break;

                    // R
                    case 0x0003:
                        // For R, the three base kinds pick the categories 0x1000, 0x1100 and
                        // 0x1200. Kind_All never reaches this switch because the branch above
                        // handles it.
                        iSeries = (int)PROFILE_R_SERIES;

                        switch (uiBaseKind)
                        {
                            case BaseKind.Kind_Basic:
                                szCategory = Convert.ToString(PROFILE_CATEGORY_BASE, PROFILE_CATEGORY_CONV);
                                stName.uiPCSeries = uiPCSeries;
                                stName.uiCodeKind = (uint)CodeKind.Kind_R;
                                break;

                            case BaseKind.Kind_Extension:
                                szCategory = Convert.ToString(PROFILE_CATEGORY_EXBASE, PROFILE_CATEGORY_CONV);
                                stName.uiPCSeries = uiPCSeries;
                                stName.uiCodeKind = (uint)CodeKind.Kind_R;
                                break;

                            case BaseKind.Kind_RQExtension:
                                szCategory = Convert.ToString(PROFILE_CATEGORY_RQEXBASE, PROFILE_CATEGORY_CONV);
                                stName.uiPCSeries = uiPCSeries;
                                stName.uiCodeKind = (uint)CodeKind.Kind_R;
                                break;
                        }
                        break;
                }

                // With an unhandled uiPCSeries, iSeries stays 0, which is none of the profile
                // series values, so no entry carrying a real series is added.
                foreach (ST_PARAM_PROFILE_UNIT_INFO stProfile in stProfileList)
                {
                    if ((szCategory == stProfile.szDeviceCategoryId) && (iSeries == stProfile.iSeries))
                    {
                        UInt32.TryParse(stProfile.szUnitCode, System.Globalization.NumberStyles.HexNumber, null, out stName.uiCode);
                        stName.szName = stProfile.szTypeName;
                        lpstBaseNameList.Add(stName);
                    }
                }
            }

            return;

        }

        /// <summary>
        /// Uses the same filtering scheme as CreateBaseNameListFromProfile, but with the single
        /// category 0x4000, whose decimal text is "16384". A uiPowerKind equal to
        /// PowerKind.Kind_All collects Q and R power units; otherwise uiPCSeries selects one
        /// series.
        /// </summary>
        public static void CreatePowerNameListFromProfile(List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList, uint uiPCSeries, uint uiPowerKind, ref List<ST_TYPE_NAME> lpstPowerNameList)
        {
            string szCategory = "";
            int iSeries = 0;
            ST_TYPE_NAME stName = new ST_TYPE_NAME();

            szCategory = Convert.ToString(PROFILE_CATEGORY_POWER, PROFILE_CATEGORY_CONV);

            // 全取得
            if ((uint)PowerKind.Kind_All == uiPowerKind)
            {
                // uiKind is set to Kind_Second_Power once and is not reassigned before the R pass,
                // so both passes tag their entries with it.
                stName.uiPCSeries = (uint)PCSeriesKind.Kind_Q;
                stName.uiCodeKind = (uint)PCSeriesKind.Kind_Q;
                stName.uiKind = (uint)PowerKind.Kind_Second_Power;
                foreach (ST_PARAM_PROFILE_UNIT_INFO stProfile in stProfileList)
                {
                    if ((szCategory == stProfile.szDeviceCategoryId) && (PROFILE_Q_SERIES == stProfile.iSeries))
                    {
                        UInt32.TryParse(stProfile.szUnitCode, System.Globalization.NumberStyles.HexNumber, null, out stName.uiCode);
                        stName.szName = stProfile.szTypeName;
                        lpstPowerNameList.Add(stName);
                    }
                }

                // In the R pass only series and code kind change; the category text stays the
                // same.
                stName.uiPCSeries = (uint)PCSeriesKind.Kind_R;
                stName.uiCodeKind = (uint)CodeKind.Kind_R;
                foreach (ST_PARAM_PROFILE_UNIT_INFO stProfile in stProfileList)
                {
                    if ((szCategory == stProfile.szDeviceCategoryId) && (PROFILE_R_SERIES == stProfile.iSeries))
                    {
                        UInt32.TryParse(stProfile.szUnitCode, System.Globalization.NumberStyles.HexNumber, null, out stName.uiCode);
                        stName.szName = stProfile.szTypeName;
                        lpstPowerNameList.Add(stName);
                    }
                }
            }
            else
            {
                // 指定PCのベース展開
                switch (uiPCSeries)
                {
                    // Q
                    case 0x0002:
                        // The two series cases set the same kind value and differ only in series,
                        // code kind and the profile series filter. Any other series leaves iSeries
                        // at 0.
                        iSeries = (int)PROFILE_Q_SERIES;
                        stName.uiPCSeries = uiPCSeries;
                        stName.uiCodeKind = (uint)PCSeriesKind.Kind_Q;
                        stName.uiKind = (uint)PowerKind.Kind_Second_Power;
                        break;

                    // R
                    case 0x0003:
                        iSeries = (int)PROFILE_R_SERIES;
                        stName.uiPCSeries = uiPCSeries;
                        stName.uiCodeKind = (uint)CodeKind.Kind_R;
                        stName.uiKind = (uint)PowerKind.Kind_Second_Power;
                        break;
                }

                foreach (ST_PARAM_PROFILE_UNIT_INFO stProfile in stProfileList)
                {
                    if ((szCategory == stProfile.szDeviceCategoryId) && (iSeries == stProfile.iSeries))
                    {
                        UInt32.TryParse(stProfile.szUnitCode, System.Globalization.NumberStyles.HexNumber, null, out stName.uiCode);
                        stName.szName = stProfile.szTypeName;
                        lpstPowerNameList.Add(stName);
                    }
                }
            }

            return;

        }

        // 増設ケーブル名称リストをプロファイルから作る
        public static void CreateExtensionCableNameListFromProfile(List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList, uint uiPCSeries, ref List<ST_TYPE_NAME> lpstExtensionCableNameList)
        {
            // Collects extension cable units from category 0xFFFF ("65535"). A uiPCSeries of 0
            // selects all series; the base builder instead uses BaseKind.Kind_All for that.
            string szCategory = "";
            int iSeries = 0;
            ST_TYPE_NAME stName = new ST_TYPE_NAME();

            szCategory = Convert.ToString(BUSCABLE_CATEGORY, PROFILE_CATEGORY_CONV);

            // 全取得
            if (0 == uiPCSeries)
            {
                // Q cables are tagged Kind_Extension and R cables Kind_RQExtension.
                // IsQnExtensionCable and IsRExtensionCable tell the two apart only by this tag.
                stName.uiPCSeries = (uint)PCSeriesKind.Kind_Q;
                stName.uiKind = (uint)BaseKind.Kind_Extension;
                stName.uiCodeKind = (uint)PCSeriesKind.Kind_Q;
                foreach (ST_PARAM_PROFILE_UNIT_INFO stProfile in stProfileList)
                {
                    if ((szCategory == stProfile.szDeviceCategoryId) && (PROFILE_Q_SERIES == stProfile.iSeries))
                    {
                        UInt32.TryParse(stProfile.szUnitCode, System.Globalization.NumberStyles.HexNumber, null, out stName.uiCode);
                        stName.szName = stProfile.szTypeName;
                        lpstExtensionCableNameList.Add(stName);
                    }
                }

                stName.uiPCSeries = (uint)PCSeriesKind.Kind_R;
                stName.uiKind = (uint)BaseKind.Kind_RQExtension;
                stName.uiCodeKind = (uint)CodeKind.Kind_R;
                foreach (ST_PARAM_PROFILE_UNIT_INFO stProfile in stProfileList)
                {
                    if ((szCategory == stProfile.szDeviceCategoryId) && (PROFILE_R_SERIES == stProfile.iSeries))
                    {
                        UInt32.TryParse(stProfile.szUnitCode, System.Globalization.NumberStyles.HexNumber, null, out stName.uiCode);
                        stName.szName = stProfile.szTypeName;
                        lpstExtensionCableNameList.Add(stName);
                    }
                }
            }
            else
            {
                // 指定PCのベース展開
                switch (uiPCSeries)
                {
                    // Q
                    case 0x0002:
                        // The single-series branch uses the same tagging as the all-series passes,
                        // so either route gives a cable the same uiKind.
                        iSeries = (int)PROFILE_Q_SERIES;
                        stName.uiPCSeries = uiPCSeries;
                        stName.uiKind = (uint)BaseKind.Kind_Extension;
                        stName.uiCodeKind = (uint)PCSeriesKind.Kind_Q;
                        break;

                    // R
                    case 0x0003:
                        iSeries = (int)PROFILE_R_SERIES;
                        stName.uiPCSeries = uiPCSeries;
                        stName.uiKind = (uint)BaseKind.Kind_RQExtension;
                        stName.uiCodeKind = (uint)CodeKind.Kind_R;
                        break;
                }

                foreach (ST_PARAM_PROFILE_UNIT_INFO stProfile in stProfileList)
                {
                    if ((szCategory == stProfile.szDeviceCategoryId) && (iSeries == stProfile.iSeries))
                    {
                        UInt32.TryParse(stProfile.szUnitCode, System.Globalization.NumberStyles.HexNumber, null, out stName.uiCode);
                        stName.szName = stProfile.szTypeName;
                        lpstExtensionCableNameList.Add(stName);
                    }
                }
            }

            return;

        }

        /// <summary>
        /// Appends BASE_SLOT_MAX (12) entries whose uiCode and szName both hold the 1-based number;
        /// the first entry is code 1, named "1". Unlike CreateComboData_BaseSlotNum, there is no
        /// separate 0-based stored value.
        /// </summary>
        public static void CreateBaseSlotNum(ref List<ST_TYPE_NAME> lpstList)
        {
            ST_TYPE_NAME stName = new ST_TYPE_NAME();

            // 0～11
            for (int iLoop = 0; iLoop < BASE_SLOT_MAX; iLoop++)
            {
                stName.uiCode = (uint)iLoop + 1;
                stName.szName = string.Format("{0}", stName.uiCode);
                lpstList.Add(stName);
            }
        }
        /// <summary>
        /// Q and R each yield one entry, the second power supply kind, tagged with the given
        /// series. Other series append nothing.
        /// </summary>
        public static void CreatePowerKindList(uint uiPCSeries, ref List<ST_TYPE_NAME> lpstList)
        {
            ST_TYPE_NAME stName = new ST_TYPE_NAME();

            switch (uiPCSeries)
            {
                // Q
                case (uint)PCSeriesKind.Kind_Q:
                case (uint)PCSeriesKind.Kind_R:
                    stName.uiPCSeries = uiPCSeries;
                    stName.uiKind = (uint)PowerKind.Kind_Second_Power;
                    stName.szName = StringResource.Instance.GetString(GXW3StringID.ID_POWER_KIND_SECOND);
                    lpstList.Add(stName);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 入力した名称からユニットアイコンに表示する名称を作る
        /// </summary>
        /// <param name="stSlotInfo">ベースデータ</param>
        /// <param name="szUnitName">表示名称</param>
        public static void CreateGeneralUnitName(ST_PARAM_SLOTINFO stSlotInfo, ref string szUnitName)
        {

            // szUnitName is replaced only when the slot has no name of its own. It then gets the
            // generic name that IParameterData returns for the slot's unit code. When the slot
            // already has a name, szUnitName keeps whatever the caller passed in.
            if ("" == stSlotInfo.szUnitName)
            {
                // ユニット名の編集
                IParameterData iData;
                // The parameter data service is obtained from a new ServiceProvider on each call,
                // through its out parameter.
                ServiceProvider cSP = new ServiceProvider();
                cSP.ProvideService(out iData);

                // Only the unit code is passed; the slot's kind and detail kind play no part in
                // choosing the name.
                szUnitName = iData.GetGenericUnitName(stSlotInfo.dwUnitCode);
            }

        }

        /// <summary>
        /// 入力した名称からユニットアイコンに表示する名称を作る(FXV)
        /// </summary>
        /// <param name="stSlotInfo">ベースデータ</param>
        /// <param name="szUnitName">表示名称</param>
        public static void CreateGeneralUnitName_Fxv(ST_PARAM_SLOTINFO stSlotInfo, ref string szUnitName)
        {
            // Unlike CreateGeneralUnitName, this writes the chosen resource name into
            // stSlotInfo.szUnitName, not into the ref szUnitName. It picks the name from the four
            // FXV generic unit codes; other codes, or a slot that already has a name, leave
            // everything as it was.
            if ("" == stSlotInfo.szUnitName)
            {
                // ユニット名の編集
                switch (stSlotInfo.dwUnitCode)
                {

                    // 入力ユニット
                    case UNITCODE_FXV_GENERIC_IO:
                        // The generic I/O code 50192 receives the input unit text.
                        stSlotInfo.szUnitName = StringResource.Instance.GetString(GXW3StringID.ID_INPUT_UNIT);
                        break;

                    // インテリジェントファンクションユニット
                    case UNITCODE_FXV_GENERIC_INTELLI:
                        stSlotInfo.szUnitName = StringResource.Instance.GetString(GXW3StringID.ID_INTELLIGENT_UNIT);
                        break;

                    // パワーサプライユニット
                    case UNITCODE_FXV_GENERIC_POWER:
                        stSlotInfo.szUnitName = StringResource.Instance.GetString(GXW3StringID.ID_POWER_UNIT);
                        break;

                    // 通信アダプタ
                    case UNITCODE_FXV_GENERIC_ADP:
                        stSlotInfo.szUnitName = StringResource.Instance.GetString(GXW3StringID.ID_COM_ADT_UNIT);
                        break;

                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// Data部からBaseNoを取得する
        /// </summary>
        /// <param name="szData">"1(0-1)"</param>
        /// <returns>1</returns>
        public static int GetBaseNoFromStringData(string szData)
        {
            // Reads the base number between '(' and '-'. For "2(3-4)" the indexes are 1 and 3, so
            // Substring(2, 1) gives "3" and the result is 3. A string without '(' or one that
            // starts with '(' gives 0. If '-' is missing or comes before '(', the length is
            // negative and Substring throws ArgumentOutOfRangeException.
            int iBaseNo = 0;
            string szBaseNo = "";
            int iStartIndex = szData.IndexOf('(');
            int iEndIndex = szData.IndexOf('-');

            if (iStartIndex > 0)
            {
                szBaseNo = szData.Substring(iStartIndex + 1, iEndIndex - iStartIndex - 1);
                // An asterisk is not parsed, so the result stays 0. Any other non-numeric text
                // also gives 0 through TryParse.
                if ("*" != szBaseNo)
                {
                    int.TryParse(szBaseNo, out iBaseNo);
                }
            }

            return iBaseNo;
        }

        /// <summary>
        /// Data部からBaseNoを取得する
        /// </summary>
        /// <param name="szData">"1(0-1)"</param>
        /// <returns>1</returns>
        public static int GetBaseSlotNoFromStringData(string szData)
        {
            // Reads the slot within the base between '-' and ')'. For "2(3-4)", '-' is at 3 and
            // ')' at 5, so Substring(4, 1) is "4". No '-', or '-' at index 0, returns 0; a missing
            // ')' makes the length negative and Substring throws.
            int iBaseSlotNo = 0;
            int iStartIndex = szData.IndexOf('-');
            int iEndIndex = szData.IndexOf(')');

            if (iStartIndex > 0)
            {
                int.TryParse(szData.Substring(iStartIndex + 1, iEndIndex - iStartIndex - 1), out iBaseSlotNo);
            }
            return iBaseSlotNo;
        }

        /// <summary>
        /// Data部からスロットNoを取得する
        /// </summary>
        /// <param name="szData">"1(0-1)"</param>
        /// <returns>1</returns>
        public static int GetSlotNoFromStringData(string szData)
        {
            // Reads the text before '(': "12(3-4)" gives "12", which parses to 12. Without '(', or
            // with '(' first, the result is 0.
            int iSlotNo = 0;
            int iStartIndex = szData.IndexOf('(');

            if (iStartIndex > 0)
            {
                int.TryParse(szData.Substring(0, iStartIndex), out iSlotNo);
            }
            return iSlotNo;
        }

        /// <summary>
        /// Data部からスロットNoを取得する
        /// </summary>
        /// <param name="szData">"0"</param>
        /// <returns>0</returns>
        public static UInt32 GetSlotNumFromStringData(string szData)
        {
            // Drops the last character and parses the rest, so "16x" gives 16. A one-character
            // string leaves an empty text that fails to parse and returns 0. An empty string makes
            // the length -1, and Substring throws.
            UInt32 uiSlotNum = 0;
            int iLength = 0;
            iLength = szData.Length;

            UInt32.TryParse(szData.Substring(0, iLength - 1), out uiSlotNum);

            return uiSlotNum;
        }

        /// <summary>
        /// Data部からスロットNoを取得する
        /// </summary>
        /// <param name="szData">"0"　"1"</param>
        /// <returns>string  000 001</returns>
        public static String GetHexStringData(String szData, uint uiMaxLen)
        {
            string szRet = "";

            // Left-pads with zeros to uiMaxLen characters, so "1a" with 3 gives "01A". When the
            // text is already that long or longer, the loop does not run and nothing is cut off.
            int iMaxLoop = (int)uiMaxLen - szData.Length;

            for (int iLoop = 0; iLoop < iMaxLoop; iLoop++)
            {
                szRet = szRet + "0";
            }
            // Only the original characters are upper-cased, using GXW3CultureInfo.CurrentCulture;
            // the added zeros are digits and unaffected.
            szRet = szRet + szData.ToUpper(GXW3CultureInfo.CurrentCulture);

            return szRet;
        }

        /// <summary>
        /// ユニット名からCPU名の取得
        /// </summary>
        /// <param name="szData">"IO(1:I/O)"</param>
        /// <returns>"IO"</returns>
        public static string GetCpuNameFromString(string szData)
        {
            // Returns the text before the first '(', so "ABC(2)" gives "ABC". With no '(', or a
            // '(' at index 0, the whole string is returned.
            string szCpuName = "";
            int iStartIndex = szData.IndexOf('(');

            if (iStartIndex > 0)
            {
                szCpuName = szData.Substring(0, iStartIndex);
            }
            else
            {
                szCpuName = szData;
            }

            return szCpuName;
        }

        /// <summary>
        /// ユニット名に自CPU名が含まれるかを判定する
        /// </summary>
        /// <param name="szData">"IO"</param>
        /// <returns>true</returns>
        public static bool IsOwnCpuName(string szData)
        {
            // Returns true only when the CPU resource text appears after the first character; a
            // name that starts with it (index 0) or lacks it returns false. For example, if the
            // resource text were "CPU", "MyCPU" would return true and "CPU1" false.
            string szCpuName = "";
            szCpuName = StringResource.Instance.GetString(GXW3StringID.ID_CPU);
            int iIdex = szData.IndexOf(szCpuName);

            if (iIdex > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    /// <summary>
    /// ユニット名から一般ユニットの種別、詳細、コードを返す
    /// </summary>
    /// <param name="szUnitName"></param>
    /// <param name="ostInfo"></param>
    public static void GetGenericUnitInfoByName(string szUnitName, ref ST_UNIT_NAME stUnitInfo)
      {

      // Fills the kind, detail and code of stUnitInfo for a generic unit found by name, using the
      // caller-set uiStationKind as an input. A null or empty name returns with stUnitInfo
      // unchanged.
      if (string.IsNullOrEmpty(szUnitName))
        {
        return;
        }

      // The parameter data service is initialized with the current project's CPU information
      // before it is queried, so the project lookup below comes first.
      IParameterData iData;
      ServiceProvider cSP = new ServiceProvider();
      cSP.ProvideService(out iData);

      ST_PARAM_SLOTINFO stSlotInfo;

      // The EntityProvider is needed only to read PCType and ExecMode from the project element,
      // and it is disposed at the end of the using block, before the service query. If the lookup
      // does not produce an IProject, the as-cast gives null and reading PCType throws.
      using (EntityProvider cEP = new EntityProvider())
        {
        // Projectストレージからプロジェクトファイル情報を取得する
        IProject cProject = ((IElement)cEP.FindRoot("Project"))
          .FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;

        // プロジェクトファイルの最小バージョン情報から
        // プロファイルから取得したい情報
        // <ハードウェア構成情報>
        // (1)  PC種別
        // (2)  PCバージョン
        // <ソフトウェア構成情報>
        // (3)  オプションIDの情報

        ST_PARAM_CPU_INFO stCpuInfo = new ST_PARAM_CPU_INFO(cProject.PCType, cProject.ExecMode);
        // プロファイルに対する情報アクセスの命令を先に発行する
        iData.Initialize(stCpuInfo);
        }

      // The three fields are copied only when the lookup reports success; on false, stUnitInfo
      // keeps its previous values.
      if (iData.GetDefaultParameter_GenericUnitSlotInfo(szUnitName, stUnitInfo.uiStationKind, out stSlotInfo))
        {
        stUnitInfo.uiUnitKind = stSlotInfo.dwUnitKind;
        stUnitInfo.uiDetailKind = stSlotInfo.dwUnitKindDetail;
        stUnitInfo.uiCode = stSlotInfo.dwUnitCode;
        }
    }
    /// <summary>
    /// ユニット名から一般ユニットの種別、詳細、コードを返す(FXV)
    /// </summary>
    /// <param name="szUnitName"></param>
    /// <param name="ostInfo"></param>
    public static void GetGenericUnitInfoByName_Fxv(string szUnitName, ref ST_UNIT_NAME stUnitInfo)
    {
        // The FXV variant queries no service. Any non-empty name gets kind CPU (9) and detail
        // normal (0), even when it matches none of the names below.
        if (string.IsNullOrEmpty(szUnitName))
        {
            return;
        }

        stUnitInfo.uiUnitKind = PARAM_UNITKIND_CPU;
        stUnitInfo.uiDetailKind = PARAM_UNITKINDDETAIL_NORMAL;

        // Each of the four FXV master CPU resource texts, the same ones
        // CreateComboData_MasterCpu_Fxv lists, selects a fixed unit code. A name that matches none
        // of them keeps the caller's uiCode.
        if (StringResource.Instance.GetString(GXW3StringID.ID_COMBO_MASTER_CPU_SLOT_FXV_0) == szUnitName)
        {
            stUnitInfo.uiCode = 18944;
        }
        else if (StringResource.Instance.GetString(GXW3StringID.ID_COMBO_MASTER_CPU_SLOT_FXV_1) == szUnitName)
        {
            stUnitInfo.uiCode = 18945;
        }
        else if (StringResource.Instance.GetString(GXW3StringID.ID_COMBO_MASTER_CPU_SLOT_FXV_2) == szUnitName)
        {
            stUnitInfo.uiCode = 18953;
        }
        else if (StringResource.Instance.GetString(GXW3StringID.ID_COMBO_MASTER_CPU_SLOT_FXV_3) == szUnitName)
        {
            stUnitInfo.uiCode = 18961;
        }
    }
      /// <summary>
      /// 渡した名称がCCIEFブリッジCPU用かどうかを判定する
      /// </summary>
      /// <param name="szName"></param>
      /// <returns></returns>
      public static bool IsGeneralCPUByName(string szName)
        {
          // Any occurrence of the CCIEF bridge module text counts, including one at index 0. This
          // differs from IsOwnCpuName, which needs an index greater than 0. A null name throws.
          if ((0 <= szName.IndexOf(StringResource.Instance.GetString(GXW3StringID.ID_CCIEFBR_MODULE))))
          {
            return true;
          }

          return false;
        }
      /// <summary>
      /// 渡した名称がI/O一般ユニットかどうかを判定する
      /// </summary>
      /// <param name="szName"></param>
      /// <returns></returns>
        public static bool IsGeneralIOUnitByName(string szName)
        {
            // True when the general I/O unit text occurs anywhere in the name.
            if ((0 <= szName.IndexOf(StringResource.Instance.GetString(GXW3StringID.ID_GENERAL_IO_UNIT))))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 渡した名称がインテリ一般ユニットかどうかを判定する
        /// </summary>
        /// <param name="szName"></param>
        /// <returns></returns>
        public static bool IsGeneralIntelliUnitByName(string szName)
        {
            // True when the ID_GENELAL_INTELLI text occurs anywhere in the name.
            if ((0 <= szName.IndexOf(StringResource.Instance.GetString(GXW3StringID.ID_GENELAL_INTELLI))))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 渡した名称が一般ユニットかどうかを判定する
        /// </summary>
        /// <param name="szName"></param>
        /// <returns></returns>
        public static bool IsGeneralUnitByName(string szName)
        {
            // Combines the three checks above: a name containing the general I/O text, the CCIEF
            // bridge module text or the ID_GENELAL_INTELLI text counts as a general unit.
            if ((0 <= szName.IndexOf(StringResource.Instance.GetString(GXW3StringID.ID_GENERAL_IO_UNIT)))
                || (0 <= szName.IndexOf(StringResource.Instance.GetString(GXW3StringID.ID_CCIEFBR_MODULE)))
                || (0 <= szName.IndexOf(StringResource.Instance.GetString(GXW3StringID.ID_GENELAL_INTELLI))))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 渡したユニット名が占有ユニットかどうか調べる
        /// </summary>
        /// <param name="szName">ユニット名</param>
        /// <returns>boolean true = 占有ユニット false = そのほか</returns>
        public static bool IsOccupationSlotUnit(string szName)
        {
            // Substring test against the second occupation text; IsMainSlotUnit uses it to rule a
            // name out as a main unit.
            if (0 <= szName.IndexOf(StringResource.Instance.GetString(GXW3StringID.ID_UNIT_OCCUPATION_SECOND)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 渡したユニット名がCPU内蔵占有ユニットかどうか調べる
        /// </summary>
        /// <param name="szName">ユニット名</param>
        /// <returns>boolean true = 内蔵占有ユニット false = そのほか</returns>
        public static bool IsBuiltInOccupationSlotUnit(string szName)
        {
            // Substring test against the built-in occupation text, the second exclusion
            // IsMainSlotUnit applies.
            if (0 <= szName.IndexOf(StringResource.Instance.GetString(GXW3StringID.ID_UNIT_OCCUPATION_BUILTIN)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 渡したユニット名がメインユニットかどうか調べる
        /// </summary>
        /// <param name="szName">ユニット名</param>
        /// <returns>boolean true = メインユニット false = そのほか</returns>
        public static bool IsMainSlotUnit(string szName)
        {
            // A name is a main unit exactly when neither occupation check matches it.
            if (true == IsOccupationSlotUnit(szName))
            {
                return false;
            }
            if (true == IsBuiltInOccupationSlotUnit(szName))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// CPU内蔵I/O占有ユニットのI/O点数はプロファイルの値から取得する
        /// </summary>
        /// <param name="szName">CPU内蔵I/O占有ユニットのアイコン名</param>
        /// <param name="IIOEditor">ユーザインターフェイス</param>
        /// <returns>I/O点数</returns>
        public static uint GetIOPointBuiltInFunction(string szName, IOAssignmentEditorControl iIOEditor)
        {
            // Finds the first profile entry whose type name equals the icon name with any
            // parenthesized suffix removed, so "ABC(1)" matches "ABC". Returns that entry's
            // built-in function I/O points, or 0 when nothing matches.
            ST_PARAM_PROFILE_UNIT_INFO stFound = null;
            // 名前からプロファイルのユニット情報を検索する
            stFound = iIOEditor.ProfileList.Find(delegate(ST_PARAM_PROFILE_UNIT_INFO stProfile)
            {
                return SystemParameterStatic.GetCpuNameFromString(szName) == stProfile.szTypeName;
            });
            if (stFound == null)
            {
                return 0;
            }

            // 機能をキー値にしてI/O点数が格納されている配列から値を取り出す
            return (uint)stFound.iIOPointBuiltInFunction;
        }

        /// <summary>
        /// 基本ベースユニット判定
        /// </summary>
        /// <param name="stProfileList">プロファイルデータ</param>
        /// <param name="szName">アイコン名</param>
        /// <returns>boolean true = 基本ベース false = 基本ベース以外</returns>
        public static bool IsBasicBaseUnit(List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList, string szName)
        {
            // A null or empty name counts as a basic base and returns true. Otherwise the full
            // Kind_All list is rebuilt from the profile on every call and searched for a
            // Kind_Basic entry with the same name; only the R standard base pass produces such
            // entries.
            if (string.IsNullOrEmpty(szName))
            {
                return true;
            }
            List<ST_TYPE_NAME> lpstBaseNameList = new List<ST_TYPE_NAME>();
            CreateBaseNameListFromProfile(stProfileList, 0, BaseKind.Kind_All, ref lpstBaseNameList);
            foreach (ST_TYPE_NAME stRecord in lpstBaseNameList)
            {
                if (stRecord.szName == szName && stRecord.uiKind == (uint)BaseKind.Kind_Basic)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 増設ベースユニット判定
        /// </summary>
        /// <param name="stProfileList">プロファイルデータ</param>
        /// <param name="szName">アイコン名</param>
        /// <returns>boolean true = 増設ベース false = 増設ベース以外</returns>
        public static bool IsExtensionBaseUnit(List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList, string szName)
        {
            if (string.IsNullOrEmpty(szName))
            {
                return true;
            }
            List<ST_TYPE_NAME> lpstBaseNameList = new List<ST_TYPE_NAME>();
            CreateBaseNameListFromProfile(stProfileList, 0, BaseKind.Kind_All, ref lpstBaseNameList);
            foreach (ST_TYPE_NAME stRecord in lpstBaseNameList)
            {
                // The series check separates R extension bases from Q extension bases, which share
                // Kind_Extension in the Kind_All list.
                if (stRecord.szName == szName && stRecord.uiKind == (uint)BaseKind.Kind_Extension && stRecord.uiPCSeries == (uint)PCSeriesKind.Kind_R)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 増設リモートI/Oベースユニットかどうかを判定する
        /// </summary>
        /// <param name="stProfileList"></param>
        /// <param name="szName"></param>
        /// <returns></returns>
        public static bool IsRQExtensionBaseUnit(List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList, string szName)
        {
            // Same empty-name rule as above. Kind_RQExtension entries come only from the R remote
            // I/O pass.
            if (string.IsNullOrEmpty(szName))
            {
                return true;
            }
            List<ST_TYPE_NAME> lpstBaseNameList = new List<ST_TYPE_NAME>();
            CreateBaseNameListFromProfile(stProfileList, 0, BaseKind.Kind_All, ref lpstBaseNameList);
            foreach (ST_TYPE_NAME stRecord in lpstBaseNameList)
            {
                if (stRecord.szName == szName && stRecord.uiKind == (uint)BaseKind.Kind_RQExtension)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// QnA用増設ベースユニットかどうかを判定する
        /// </summary>
        /// <param name="stProfileList"></param>
        /// <param name="szName"></param>
        /// <returns></returns>
        public static bool IsQnExtensionBaseUnit(List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList, string szName)
        {
            if (string.IsNullOrEmpty(szName))
            {
                return true;
            }
            List<ST_TYPE_NAME> lpstBaseNameList = new List<ST_TYPE_NAME>();
            CreateBaseNameListFromProfile(stProfileList, 0, BaseKind.Kind_All, ref lpstBaseNameList);
            foreach (ST_TYPE_NAME stRecord in lpstBaseNameList)
            {
                // Counterpart of IsExtensionBaseUnit for Q: the kind is the same, but the series
                // must be Q.
                if (stRecord.szName == szName && stRecord.uiKind == (uint)BaseKind.Kind_Extension && stRecord.uiPCSeries == (uint)PCSeriesKind.Kind_Q)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// リモートI/O用増設ベースケーブル（CC-Link IE Field ネットワーク マスタ・ローカルユニット、リモートローカルI/O局のみ）ユニットかどうかを判定する
        /// </summary>
        /// <param name="stProfileList"></param>
        /// <param name="szName"></param>
        /// <returns></returns>
        public static bool IsRExtensionCable(List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList, string szCableName)
        {
            // An empty cable name returns true. Otherwise the all-series cable list is built
            // (uiPCSeries 0), and the name must appear tagged Kind_RQExtension, which only R
            // cables carry.
            if (string.IsNullOrEmpty(szCableName))
            {
                return true;
            }
            List<ST_TYPE_NAME> lpstExtensionCableNameList = new List<ST_TYPE_NAME>();
            CreateExtensionCableNameListFromProfile(stProfileList, 0, ref lpstExtensionCableNameList);
            foreach (ST_TYPE_NAME stRecord in lpstExtensionCableNameList)
            {
                if (stRecord.szName == szCableName && stRecord.uiKind == (uint)BaseKind.Kind_RQExtension)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// QnA用増設ケーブルユニットかどうかを判定する
        /// </summary>
        /// <param name="stProfileList"></param>
        /// <param name="szName"></param>
        /// <returns></returns>
        public static bool IsQnExtensionCable(ref List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList, string szCableName)
        {
            // The profile list is passed by ref but only read. A match needs Kind_Extension, which
            // only Q cables carry in the all-series list.
            if (string.IsNullOrEmpty(szCableName))
            {
                return true;
            }
            List<ST_TYPE_NAME> lpstExtensionCableNameList = new List<ST_TYPE_NAME>();
            CreateExtensionCableNameListFromProfile(stProfileList, 0, ref lpstExtensionCableNameList);
            foreach (ST_TYPE_NAME stRecord in lpstExtensionCableNameList)
            {
                if (stRecord.szName == szCableName && stRecord.uiKind == (uint)BaseKind.Kind_Extension)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// I/O点数の最大値を返す
        /// </summary>
        /// <returns></returns>
        public static uint GetIOMax()
        {
            // Returns 4096, reusing the numeric value of PROFILE_CATEGORY_BASE (0x1000).
            return SystemParameterStatic.PROFILE_CATEGORY_BASE;
        }

        /// <summary>
        /// コード種別をPCシリーズに変換する
        /// </summary>
        /// <param name="uiCodeKind"></param>
        /// <returns></returns>
        public static uint ConvertCodeKindToPCSeries(uint uiCodeKind)
        {
            // Only CodeKind.Kind_Qn maps to the Q series. R and every other code kind, unknown
            // values included, map to R.
            uint uiRet = (uint)PCSeriesKind.Kind_R;


            switch (uiCodeKind)
            {
                case (uint)CodeKind.Kind_R:
                    uiRet = (uint)PCSeriesKind.Kind_R;
                    break;
                case (uint)CodeKind.Kind_Qn:
                    uiRet = (uint)PCSeriesKind.Kind_Q;
                    break;
                default:
                    uiRet = (uint)PCSeriesKind.Kind_R;
                    break;
            }

            return uiRet;
        }

        /// <summary>
        /// 電源名称、または電源二重の名称から表示用の名称を作る
        /// </summary>
        /// <param name="szPowerName">電源名称リスト</param>
        /// <param name="szPower2Name">電源二重名称リスト</param>
        /// <param name="szPowerNameDis">表示用の名称</param>
        public static void JoinPowerName(string szPowerName, string szPower2Name, ref string szPowerNameDis)
        {
            // Builds the display text from the main and second power names. When a second name
            // exists, a blank main name is replaced by the second-notation text, so the separator
            // never starts the result. SplitPowerName depends on this, because it splits only when
            // the separator sits after index 0. Example: "" and "P2" give notation, separator,
            // "P2"; "P1" and " " give "P1". szPower2Name must not be null, since it is trimmed.
            string szSeparate = StringResource.Instance.GetString(GXW3StringID.ID_SEPARATOR_POWER);		// 電源区切り文字
            string szSecond = StringResource.Instance.GetString(GXW3StringID.ID_POWER_SECOND_NOTATION);		// 電源二重表記
            // 電源二重化有り
            if (string.IsNullOrEmpty(szPower2Name.Trim()) != true)
            {
                // 電源名が無し
                if (string.IsNullOrEmpty(szPowerName.Trim()) == true)
                {
                    szPowerName = szSecond;
                }

                // 表示文字 電源名 区切り文字 電源二重名(電源二重)
                szPowerNameDis = szPowerName + szSeparate + szPower2Name;
            }
            else	// 電源二重化無し
            {
                // 表示文字 電源名(電源二重)
                szPowerNameDis = szPowerName;
            }
        }

        /// <summary>
        /// 表示用の名称から電源名称、または電源二重の名称を作る
        /// </summary>
        /// <param name="szPowerNameDis">表示用の名称</param>
        /// <param name="szPowerName">電源名称リスト</param>
        /// <param name="szPower2Name">電源二重名称リスト</param>
        public static void SplitPowerName(string szPowerNameDis, ref string szPowerName, ref string szPower2Name)
        {
            // A null display text clears both outputs instead of throwing.
            if (szPowerNameDis == null)
            {
                szPowerName = "";
                szPower2Name = "";
                return;
            }

            string szSeparate = StringResource.Instance.GetString(GXW3StringID.ID_SEPARATOR_POWER);		// 電源区切り文字
            string szSecond = StringResource.Instance.GetString(GXW3StringID.ID_POWER_SECOND_NOTATION);		// 電源二重表記

            // IndexOf finds the first occurrence of the separator. A separator at index 0, or none
            // at all, means no second power supply, and the whole text becomes the main name.
            int iSeparate = szPowerNameDis.IndexOf(szSeparate);

            // 二重化電源有り
            if (0 < iSeparate)
            {
                szPowerName = szPowerNameDis.Substring(0, iSeparate);
                // The second name starts one character after the separator's start, so the split
                // mirrors JoinPowerName exactly only when the separator text is a single
                // character.
                szPower2Name = szPowerNameDis.Substring(iSeparate + 1);

                // If the main part is the second-notation text that JoinPowerName inserts for a
                // blank name, it is turned back into an empty main name.
                if (szPowerName.Trim().CompareTo(szSecond) == 0)
                {
                    szPowerName = "";
                }
            }
            else	// 二重化電源無し
            {
                szPowerName = szPowerNameDis;
                szPower2Name = "";
            }
        }

        /// <summary>
        /// ユーザデータから指定した番地のデータを取得する
        /// ユーザデータが設定されていない時はIPに登録されている名称を返す
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="grid">対象のC1FlexGridEX</param>
        /// <returns>値 / existがfalseの時はnull</returns>
        public static string GetUserDataValue(int row, int col, C1FlexGridEx grid)
        {
            // Cell user data is read as a string array of at least two items, with the value at
            // index 0. Missing, non-array or one-item user data falls back to the cell's data, and
            // the result is null when that is null too.
            string[] stuData = grid.GetUserData(row, col) as string[];
            if (stuData == null || stuData.Length <= 1)
            {
                // ユーザーデータがない場合はGetDataで返す
                object obj = grid.GetData(row, col);
                return (obj != null) ? obj.ToString() : null;
            }

            return stuData[0];
        }

        /// <summary>
        /// UserDataにデータがない場合にはnullを返す
        /// ユーザデータから指定した番地のデータを取得する
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="grid">対象のC1FlexGridEX</param>
        /// <returns>値</returns>
        public static string GetUserDataText(int row, int col, C1FlexGridEx grid)
        {
            // Same fallback as GetUserDataValue, but this returns index 1 of the user data array:
            // a two-item array holds the value first and the text second.
            string[] stuData = grid.GetUserData(row, col) as string[];
            if (stuData == null || stuData.Length <= 1)
            {
                // ユーザーデータがない場合はGetDataで返す
                object obj = grid.GetData(row, col);
                return (obj != null) ? obj.ToString() : null;
            }

            return stuData[1];
        }

        #endregion


    }
}
