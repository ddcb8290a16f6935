/*
 * Holds one row of the SIL2 selection grid: the base selection item plus head network number, base
 * number, base slot number, unit code and head I/O address. The dialog asks it for each column's
 * input type to style cells and for read-only flags, which leave only the selection check box
 * editable. GetBaseNo and GetBaseSlotNo turn the stored numbers into display text, using
 * UInt16.MaxValue as the unset marker shown as "-". Each instance builds its own base-number
 * lookup in the constructor.
 */
using Mileria.GXW3.WorkWindow.Parameter.Common;
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class SafetyCommunicationSIL2SelectItemInfo : SafetyCommunicationSelectItemInfo
    {
        /// <summary>
        /// Maps base numbers 0 to 7 to display strings from the resource table; built once per
        /// instance.
        /// </summary>
        private Dictionary<ushort, string> m_BaseNoDictionary;

        /// <summary>
        /// ヘッドユニットのネットワーク
        /// </summary>
        public UInt32 m_NetworkNo = UInt32.MaxValue;
        /// <summary>
        /// ベースNo
        /// </summary>
        public UInt16 m_BaseNo = UInt16.MaxValue;
        /// <summary>
        /// ベースのスロットNo
        /// </summary>
        public UInt16 m_BaseSlotNo = UInt16.MaxValue;
        /// <summary>
        /// ユニットコード
        /// </summary>
        public UInt16 m_wUnitCode = UInt16.MaxValue;
        /// <summary>
        /// ユニット先頭データアドレス
        /// </summary>
        public UInt16 m_wHeadIO;

        /// <summary>
        /// The lookup is built here so that GetBaseNo works on any instance, including the
        /// placeholders the dialog creates for new rows.
        /// </summary>
        public SafetyCommunicationSIL2SelectItemInfo()
        {
            this.CreateBaseNoList();
        }

        /// <summary>
        /// Puts base number, slot number and unit code back to the unset marker. m_NetworkNo and
        /// m_wHeadIO are left as they are.
        /// </summary>
        protected override void Clear()
        {
            base.Clear();
            this.m_BaseNo = UInt16.MaxValue;
            this.m_BaseSlotNo = UInt16.MaxValue;
            this.m_wUnitCode = UInt16.MaxValue;
        }

        /// <summary>
        /// 入力タイプを取得
        /// </summary>
        public override int GetInputType(int col)
        {
            // Column 0 is a check box, column 1 a number, and columns 2 to 5 are text. Any other
            // column index reports Header, which the dialog's style switch does not handle.
            switch (col)
            {
                case (int)SafetyCommunicationSIL2SelectColType.IsSelect://選択
                    return (int)SafetyCommunicationInputType.CheckBox;
                case (int)SafetyCommunicationSIL2SelectColType.StationNo://装置NO.
                    return (int)SafetyCommunicationInputType.Number;
                case (int)SafetyCommunicationSIL2SelectColType.StationType://装置種別
                case (int)SafetyCommunicationSIL2SelectColType.BaseNo://ベースNo.
                case (int)SafetyCommunicationSIL2SelectColType.BaseSlotNo://ベーススロットNo.
                case (int)SafetyCommunicationSIL2SelectColType.UnitName://ユニット名称
                    return (int)SafetyCommunicationInputType.String;
                default:
                    return (int)SafetyCommunicationInputType.Header;
            }
        }

        /// <summary>
        /// Only the selection column returns false. Every other column, including unknown indexes,
        /// is read-only.
        /// </summary>
        public override bool IsReadOnlyCol(int col)
        {
            bool isReadOnly = true;

            switch (col)
            {
                // 選択する
                case (int)SafetyCommunicationSIL2SelectColType.IsSelect:
                    isReadOnly = false;
                    break;
                // 装置NO.
                case (int)SafetyCommunicationSIL2SelectColType.StationNo:
                // 装置種別
                case (int)SafetyCommunicationSIL2SelectColType.StationType:
                // ベースNo.
                case (int)SafetyCommunicationSIL2SelectColType.BaseNo:
                // ベーススロットNo.
                case (int)SafetyCommunicationSIL2SelectColType.BaseSlotNo:
                // ユニット名称
                case (int)SafetyCommunicationSIL2SelectColType.UnitName:
                    isReadOnly = true;
                    break;
                default:
                    isReadOnly = true;
                    break;
            }
            return isReadOnly;
        }

        /// <summary>
        /// ベースNo..を取得
        /// </summary>
        public void GetBaseNo(ref string dispStr)
        {
            // The unset marker shows "-". A base number outside the lookup's 0 to 7 also shows
            // "-", so a value of 8 displays "-", while 3 displays the string stored under key 3.
            if (UInt16.MaxValue == m_BaseNo)
            {
                dispStr = "-";
                return;
            }

            if (!m_BaseNoDictionary.ContainsKey(m_BaseNo))
            {
                dispStr = "-";
                return;
            }

            dispStr = m_BaseNoDictionary[m_BaseNo];
        }

        /// <summary>
        /// ベースNO.リストの作成
        /// </summary>
        private void CreateBaseNoList()
        {
            m_BaseNoDictionary = new Dictionary<ushort, string>
            {
                {0,StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_71113) },
                {1,StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_71114) },
                {2,StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_71115) },
                {3,StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_71116) },
                {4,StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_71117) },
                {5,StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_71118) },
                {6,StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_71119) },
                {7,StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_71120) }
            };
        }

        /// <summary>
        /// ベーススロットNo.を取得
        /// </summary>
        public void GetBaseSlotNo(ref string dispStr)
        {
            // Only the unset marker shows "-". Any other value is shown in decimal with no range
            // check, so 2 displays "2".
            if (UInt16.MaxValue == m_BaseSlotNo)
            {
                dispStr = "-";
                return;
            }
            dispStr = m_BaseSlotNo.ToString();
        }
    }
}
