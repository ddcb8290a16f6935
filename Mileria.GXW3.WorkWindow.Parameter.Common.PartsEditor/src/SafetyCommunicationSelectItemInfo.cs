#region Copyright
//*********************************************************************************
//
// システム名： [共通]安全通信機能のパラメーター設定画面 
//
// ファイル名： SafetyCommunicationSelectItemInfo.cs
//
// 概　要　　： 安全通信機能 共有する情報 
//
//*********************************************************************************
#endregion

using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 安全通信機能 共有する情報クラス 
    /// </summary>
    public partial class SafetyCommunicationSelectItemInfo
    {
        /// <summary>
        /// 選択フラグ
        /// </summary>
        public bool m_IsSelect;
        /// <summary>
        /// 局番
        /// </summary>
        public uint m_StationNo;
        /// <summary>
        /// 局種別
        /// </summary>
        public ushort m_StationType;
        /// <summary>
        /// 機種名 
        /// </summary>
        public string m_UnitName;
        /// <summary>
        /// ベンダコード
        /// </summary>
        public ushort m_wVendorCode;
        /// <summary>
        /// ベンダ定義の機種名コード
        /// </summary>
        public uint m_dwVendorUnitNameCode;
        /// <summary>
        /// 機種テクニカル版数
        /// </summary>
        public ushort m_wUnitTechnicalVersion;
        /// <summary>
        /// オープン形態
        /// </summary>
        public ushort m_OpenType;
        /// <summary>
        /// 伝送間隔監視時間
        /// </summary>
        public uint m_TransmissionIntervalMonitoringTime;
        /// <summary>
        /// CRC
        /// </summary>
        public string m_CRC;

        /// <summary>
        /// 局種別コンボボックス
        /// </summary>
        protected Dictionary<ushort, string> m_StationTypeDictionary;
                
        /// <summary>
        /// セル情報
        /// </summary>
        public int DispRow { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SafetyCommunicationSelectItemInfo()
        {
            // Clear runs before the station-type dictionary is built. Because Clear is virtual, a
            // derived override executes here before the derived constructor body has run.
            Clear();
            CreateStationTypeList();
        }

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        protected virtual void Clear()
        {
            m_IsSelect = false;
            // MaxValue works as the "not set" marker for the numeric fields. GetStationNo and
            // GetStationType turn it into an empty string instead of showing the number.
            m_StationNo = uint.MaxValue;
            m_StationType = ushort.MaxValue;
            m_UnitName = string.Empty;
            // DispRow is reset together with the data fields, so a cleared item has no row
            // assigned and falls back to 0.
            DispRow = 0;

            m_wVendorCode = ushort.MaxValue;
            m_dwVendorUnitNameCode = uint.MaxValue;
            m_wUnitTechnicalVersion = ushort.MaxValue;
            m_OpenType = ushort.MaxValue;
            m_TransmissionIntervalMonitoringTime = uint.MaxValue;
            // Vendor, unit code, version, open type and monitoring time all start at their type's
            // MaxValue, and the CRC starts as an empty string.
            m_CRC = string.Empty;
        }

        /// <summary>
        /// カラム毎の入力タイプを取得
        /// </summary>
        /// <param name="col">カラム</param>
        /// <returns>入力タイプ</returns>
        public virtual int GetInputType(int col)
        {
            // Only the check, station number, station type and unit name columns get a nonzero
            // input type; any other column index falls through and returns 0.
            ushort retInputType = 0;

            switch (col)
            {
                case (int)SafetyCommunicationSelectItemColumnIndex.CheckIndex:
                    retInputType = 4;
                    break;
                case (int)SafetyCommunicationSelectItemColumnIndex.StationNoIndex:
                    retInputType = 2;
                    break;
                case (int)SafetyCommunicationSelectItemColumnIndex.StationTypeIndex:
                case (int)SafetyCommunicationSelectItemColumnIndex.UnitNameIndex:
                    retInputType = 3;
                    break;
                default:
                    break;
            }

            return retInputType;
        }

        /// <summary>
        /// 編集不可を判定する 
        /// </summary>
        /// <param name="col">カラム</param>
        /// <returns>編集可否 true:不可, false:可能</returns>
        public virtual bool IsReadOnlyCol(int col)
        {
            // Starting at true makes every unlisted column read-only. Of all columns, only
            // CheckIndex can be edited.
            bool retReadOnly = true;

            switch (col)
            {
                case (int)SafetyCommunicationSelectItemColumnIndex.CheckIndex:
                    retReadOnly = false;
                    break;
                case (int)SafetyCommunicationSelectItemColumnIndex.StationNoIndex:
                case (int)SafetyCommunicationSelectItemColumnIndex.StationTypeIndex:
                case (int)SafetyCommunicationSelectItemColumnIndex.UnitNameIndex:
                    retReadOnly = true;
                    break;
                default:
                    break;
            }

            return retReadOnly;
        }

        /// <summary>
        /// 選択フラグを取得する
        /// </summary>
        /// <param name="disp">画面表示用</param>
        public void GetIsSelect(ref bool disp)
        {
            disp = m_IsSelect;
        }

        /// <summary>
        /// 局番を取得する
        /// </summary>
        /// <param name="dispStr">画面表示用</param>
        public void GetStationNo(ref string dispStr)
        {
            // For example, m_StationNo 12 is shown as "12", while the MaxValue marker set by Clear
            // is shown as "".
            if (uint.MaxValue == m_StationNo)
            {
                dispStr = string.Empty;
            }
            else
            {
                dispStr = m_StationNo.ToString();
            }
        }

        /// <summary>
        /// 局種別を取得する
        /// </summary>
        /// <param name="dispStr">画面表示用</param>
        public void GetStationType(ref string dispStr)
        {
            if (ushort.MaxValue == m_StationType)
            {
                dispStr = string.Empty;
            }
            else
            {
                // The dictionary indexer throws KeyNotFoundException for a station type that is
                // not master, slave, repeat or MaxValue. Callers must therefore store only those
                // values in m_StationType.
                dispStr = m_StationTypeDictionary[m_StationType];
            }
        }

        /// <summary>
        /// 機種名を取得する
        /// </summary>
        /// <param name="dispStr">画面表示用</param>
        public void GetUnitName(ref string dispStr)
        {
            // The unit name is passed through as stored, so a cleared item shows an empty string.
            dispStr = m_UnitName;
        }

        /// <summary>
        /// 選択フラグを設定する
        /// </summary>
        public void SetIsSelect()
        {
            // This toggles rather than sets the flag: two calls bring it back to its earlier
            // state.
            m_IsSelect = !m_IsSelect;
        }

        /// <summary>
        /// 局種別コンボボックス作成
        /// </summary>
        private void CreateStationTypeList()
        {
            // A new dictionary is built for each instance, with display strings read from the
            // string resources at construction time. The MaxValue entry maps the "not set" marker
            // to an empty string, although GetStationType already handles MaxValue before doing
            // the lookup.
            m_StationTypeDictionary = new Dictionary<ushort, string>()
            {
                { (ushort)SafetyCommunicationControllerSettingsStationType.Master, StringResource.Instance.GetString(GXW3StringID.SID_10050_088_0035)}
                , { (ushort)SafetyCommunicationControllerSettingsStationType.Slave, StringResource.Instance.GetString(GXW3StringID.SID_10050_088_0037)}
                , { (ushort)SafetyCommunicationControllerSettingsStationType.Repeat, StringResource.Instance.GetString(GXW3StringID.SID_10050_088_0036)}
                , { ushort.MaxValue, ""}
            };
        }
    }
}
