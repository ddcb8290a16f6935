/*
 * Holds one external-device row of a grid editor as an array of display strings indexed by column,
 * plus a TCP/IP protocol list, per-column error flags, a modified flag, a setting flag and the
 * radix used to show the IP address. InitializeItem turns a device entity into these strings and
 * TransToEntityData turns them back, so the two conversions must stay in step. User edits go
 * through SetValueString: TryParse cleans the text, ExternalDevDataComplement works out the other
 * columns, and before/after records are returned for each changed column.
 * RestoreDefaultValue_Range and SetProtocolSettingData follow the same snapshot-then-compare
 * pattern, while RestoreEditValue and RestoreEditProtocolSetting write values back directly.
 * IsReadOnlyCol, GetInputType and RestoreDefaultValue all switch on the same columns, and most of
 * their answers depend on the validity and setting-method columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 外部機器情報アイテム格納クラス
    /// </summary>
    partial class SimpleDevCommExtDevItemInfo : SimpleDevCommExtDevAttribute
    {
        #region インスタンス変数

        /// <summary>変更されたかどうか</summary>
        private bool m_bModified;

        /// <summary>データインデックス</summary>
        private uint m_dwDataIndex;

        /// <summary> 表示している行</summary>
        private int m_iDispRow;

        /// <summary>編集値</summary>
        private string[] m_szEditValue;

        /// <summary>アイテムのエラー状態</summary>
        private bool[] m_bItemError;

        /// <summary>基数</summary>
        private BaseNumber m_BaseNumber;

        /// <summary>IPアドレスプロトコルリスト</summary>
        private List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> m_stProtocolSetting;

        /// 入力済みフラグ
        private bool m_bIsSetting;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SimpleDevCommExtDevItemInfo()
        {
            m_bModified = false;

            // Every column starts as an empty string rather than null, so the string comparisons
            // in IsDefaultValue and GetTargetLibrary have a value to work on before InitializeItem
            // fills the row.
            m_szEditValue = new string[_iExtDevCommItemTotalNum];
            for (int i = 0; i < _iExtDevCommItemTotalNum; i++)
            {
                m_szEditValue[i] = string.Empty;
            }

            // The error flags use the same column count as the strings; SetError(false) with its
            // default -1 clears every column.
            m_bItemError = new bool[_iExtDevCommItemTotalNum];
            SetError(false);

            // IP text is rendered in decimal until IPAddressBaseNumber changes; its setter
            // converts the stored text at that point.
            m_BaseNumber = BaseNumber.Decimal;

            m_bIsSetting = false;

            // The list starts empty so that the loops and the Count check in IsDefaultValue work
            // before InitializeItem runs.
            this.m_stProtocolSetting = new List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// edited getter
        /// </summary>
        public bool Modified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }

        /// <summary>
        /// Returns the dispRow.
        /// </summary>
        public int DispRow
        {
            get { return m_iDispRow; }
            set { m_iDispRow = value; }
        }

        /// <summary>
        /// データインデックスゲッター
        /// </summary>
        public uint DataIndex
        {
            get { return m_dwDataIndex; }
            set { m_dwDataIndex = value; }
        }

        /// <summary>
        /// 編集済みプロパティ
        /// </summary>
        public bool IsSetting
        {
            get { return m_bIsSetting; }
            set { m_bIsSetting = value; }
        }

        /// <summary>
        /// 設定方法がライブラリであるかのプロパティ
        /// </summary>
        public bool IsSelectFromLibrary
        {
            get
            {
                var bResult = false;
                // Compares the numeric value behind the setting-method column's combo text; when
                // that column is blank, GetSettingMethodValue yields 0 and this is false.
                if ((uint)SimpleDevCommSettingMethod.COMM_SETTING_METHOD_FROM_LIBRARY == GetSettingMethodValue())
                {
                    bResult = true;
                }
                return bResult;
            }
        }

        /// <summary>
        /// 設定方法内ゲッタ　コンボボックスの選択値ではない
        /// </summary>
        public bool Validity
        {
            get
            {
                var bValidity = false;
                // The flag is kept as bool.ToString text such as "True". Empty or unparsable text
                // reads as false, because bool.TryParse leaves false on failure.
                var strValidity = m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Validity];
                if (!string.IsNullOrEmpty(strValidity))
                {
                    bool.TryParse(strValidity, out bValidity);
                    return bValidity;
                }

                return bValidity;
            }

            set
            {
                // Writes the text directly, without setting Modified and without an undo record.
                m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Validity] = value.ToString();
            }
        }

        /// <summary>
        /// IPアドレスの基数
        /// </summary>
        public BaseNumber IPAddressBaseNumber
        {
            get
            {
                return this.m_BaseNumber;
            }

            set
            {
                if (value != m_BaseNumber)
                {
                    // The stored IP text must be re-rendered before m_BaseNumber changes, so that
                    // the text always matches the radix used to parse it later.
                    string strDispIPAddress = m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR];

                    if (!string.IsNullOrEmpty(strDispIPAddress) && IPAddressControl.EmptyIPAddress != strDispIPAddress)
                    {
                        // The text is parsed with the old radix and written out with the new one.
                        // Swapping this with the assignment below would parse the text in the
                        // wrong base.
                        string strTemp = IPAddress.Parse(strDispIPAddress, m_BaseNumber).ToString(value);
                        m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR] = strTemp;
                    }

                    m_BaseNumber = value;
                }
            }
        }

        /// <summary>
        /// IPアドレスプロトコルリストゲッター
        /// </summary>
        public List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> GetProtocolSetting
        {
            get
            {
                // Returns a new list holding the same entries, so adding to or removing from the
                // result leaves this item's list unchanged.
                List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stProtocolList = new List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>();

                if (m_stProtocolSetting != null)
                {
                    for (int i = 0; i < m_stProtocolSetting.Count; i++)
                    {
                        stProtocolList.Add(m_stProtocolSetting[i]);
                    }
                }

                return stProtocolList;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// アイテムの初期化処理
        /// </summary>
        /// <param name="stExternalDevSetting">外部機器情報エンティティ</param>
        /// <param name="dwRegIndex">登録No</param>
        /// <returns></returns>
        public bool InitializeItem(ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDevSetting, uint dwRegIndex)
        {
            // The shown number is one-based: registration index 0 is displayed as "1".
            this.m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_ExtDevNumber] = (dwRegIndex + 1).ToString();
            this.m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Validity] = stExternalDevSetting.bValidity.ToString();
            // The setting method is filled first because IsSelectFromLibrary, which the next three
            // blocks test, reads this column.
            this.m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod] = this.GetComboSettingString((int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod, stExternalDevSetting.byteSettingMethod);

            // In library mode an empty name becomes a single space, which the whitespace checks
            // elsewhere still treat as unset. In other modes the entity string is kept as given.
            if (this.IsSelectFromLibrary && string.IsNullOrEmpty(stExternalDevSetting.szManufacture))
            {
                m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer] = " ";
            }
            else
            {
                m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer] = stExternalDevSetting.szManufacture;
            }

            if (this.IsSelectFromLibrary && string.IsNullOrEmpty(stExternalDevSetting.szCategory))
            {
                m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category] = " ";
            }
            else
            {
                m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category] = stExternalDevSetting.szCategory;
            }

            if (this.IsSelectFromLibrary && string.IsNullOrEmpty(stExternalDevSetting.szProductName))
            {
                m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product] = " ";
            }
            else
            {
                m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product] = stExternalDevSetting.szProductName;
            }

            // IPアドレスを入力されているか
            if (IPAddress.Parse(stExternalDevSetting.wIPAddress).ToUInt32() == 0u)
            {
                // 空白を表示する
                this.m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR] = IPAddressControl.EmptyIPAddress;
            }
            else
            {
                // 入力されている場合は通常通り値を表示する
                this.m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR] = IPAddress.Parse(stExternalDevSetting.wIPAddress).ToString(m_BaseNumber);
            }

            // A port of 0 is shown as an empty cell; for example 0 gives "" and 502 gives "502".
            if (0 == stExternalDevSetting.wLocalPortNumber)
            {
                this.m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber] = string.Empty;
            }
            else
            {
                this.m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber] = stExternalDevSetting.wLocalPortNumber.ToString();
            }

            if (0 == stExternalDevSetting.wRemotePortNumber)
            {
                this.m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_RemotePortNumber] = string.Empty;
            }
            else
            {
                this.m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_RemotePortNumber] = stExternalDevSetting.wRemotePortNumber.ToString();
            }
            // The transport protocol byte is shown as its combo item text, which TransToEntityData
            // later maps back with GetComboSettingValue.
            this.m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol] = this.GetComboSettingString((int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol, stExternalDevSetting.byteTransportProtocol);

            //プロトコル
            m_stProtocolSetting.Clear();

            // The entries are copied into the existing list rather than keeping the entity's list,
            // so later edits here do not reach the entity's collection.
            foreach (var protocol in stExternalDevSetting.stProtocolArray)
            {
                m_stProtocolSetting.Add(protocol);
            }

            m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note] = stExternalDevSetting.szComment;

            //メーカ情報設定
            string strProductID = string.Empty;
            // The stored product ID bytes are turned into text for the snapshot below.
            TransProductIDByteToString(stExternalDevSetting.byteProductID, out strProductID);
            // This snapshot lets GetTargetLibrary return the stored product ID without a lookup,
            // as long as manufacturer, category and product still match it.
            this.UserSettingProductInfo = new Tuple<string, string, string, string>(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer],
                                            m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category],
                                            m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product],
                                            strProductID);

            // There is no failure path, so the method always returns true.
            return true;
        }

        /// <summary>
        /// 表示文字列ゲッター
        /// </summary>
        /// <param name="szString">表示文字列</param>
        /// <param name="iCol">列番号</param>
        public void GetValueString(ref string szString, int iCol)
        {
            // Returns the raw stored text; iCol must be a valid column index, since there is no
            // bounds check.
            szString = m_szEditValue[iCol];
        }

        /// <summary>
        /// 表示文字列セッター
        /// </summary>
        /// <param name="szString">表示文字列</param>
        /// <param name="iCol">列番号</param>
        /// <param name="bPaste">ペーストによる設定か</param>
        /// <returns></returns>
        public List<EdittingData> SetValueString(string szString, int iCol, bool bPaste)
        {
            List<EdittingData> editDataList = new List<EdittingData>();

            // A copy of every column taken before the edit; CreateUndoList compares it against the
            // values after the complement has run.
            string[] szOldEditValue = new string[_iExtDevCommItemTotalNum];
            m_szEditValue.CopyTo(szOldEditValue, 0);

            string szReviceString = string.Empty;
            // The returned error code is not used here. Whitespace input to a digit or label
            // column leaves szReviceString empty, so that input clears the cell.
            this.TryParse(szString, iCol, ref szReviceString, bPaste);

            // When the cleaned text equals what is stored, nothing changes: Modified is left as is
            // and the returned list is empty.
            if (szReviceString != m_szEditValue[iCol])
            {
                m_szEditValue[iCol] = szReviceString;

                this.Modified = true;

                // 無効情報リスト
                List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> oldTargetNoEnalbeDataList = new List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>();

                // A separate copy of the protocol entries, kept for the undo comparison because
                // the live list is handed to the complement below.
                foreach (var item in m_stProtocolSetting)
                {
                    // 無効情報の格納
                    oldTargetNoEnalbeDataList.Add(item);
                }

                // The complement receives the live string array and protocol list, then applies
                // the new value of iCol to them.
                ExternalDevDataComplement externalDevDataComplement = new ExternalDevDataComplement(this, m_szEditValue, m_stProtocolSetting);
                externalDevDataComplement.SetData(szReviceString, iCol, oldTargetNoEnalbeDataList);

                // Copies columns 0 through Note back from the complement. At the TCP/IP protocol
                // column it also replaces m_stProtocolSetting through the ref parameter.
                for (int i = 0; i <= (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note; i++)
                {
                    if ((int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TCP_IP_Protocol == i)
                    {
                        externalDevDataComplement.GetProtocolDataList(ref m_stProtocolSetting);
                    }

                    m_szEditValue[i] = externalDevDataComplement.GetCompliteString(i);
                }

                // Adds one record for each string column that differs from the snapshot, plus one
                // for the protocol list if its entries changed.
                this.CreateUndoList(oldTargetNoEnalbeDataList, szOldEditValue, editDataList);
            }

            return editDataList;
        }

        /// <summary>
        /// プロトコル設定情報の設定
        /// </summary>
        /// <param name="stProtocolSettingList"></param>
        /// <returns>Undo/Redo操作対応のためにlistで返却</returns>
        public List<EdittingData> SetProtocolSettingData(List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stProtocolSettingList)
        {
            //ret
            List<EdittingData> editDataList = new List<EdittingData>();

            string[] szOldEditValue = new string[_iExtDevCommItemTotalNum];
            m_szEditValue.CopyTo(szOldEditValue, 0);

            //OldSetData
            List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> oldTargetNoEnalbeDataList = this.m_stProtocolSetting;

            // The comparison is made entry by entry; a null argument always counts as different.
            if (!this.CompareProtocolList(m_stProtocolSetting, stProtocolSettingList))
            {
                // Stores the caller's list itself, so any later change the caller makes to that
                // list shows up in this item. The string columns are unchanged, so CreateUndoList
                // produces at most the protocol record.
                this.m_stProtocolSetting = stProtocolSettingList;
                this.Modified = true;

                this.CreateUndoList(oldTargetNoEnalbeDataList, szOldEditValue, editDataList);
            }

            return editDataList;
        }

        /// <summary>
        /// ライブラリ取得
        /// </summary>
        /// <returns></returns>
        public string GetTargetLibrary()
        {
            // Only library mode has a product ID; every other setting method gives an empty
            // string.
            if (!IsSelectFromLibrary)
            {
                return string.Empty;
            }
            string targetProductID = m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product];
            // A blank or single-space product means nothing is chosen yet.
            if (string.IsNullOrWhiteSpace(targetProductID))
            {
                return string.Empty;
            }
            // If the three names still equal the snapshot taken in InitializeItem, the ID read
            // from the entity is reused.
            if (m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer].Equals(UserSettingProductInfo.Item1)
                && m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category].Equals(UserSettingProductInfo.Item2)
                && m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product].Equals(UserSettingProductInfo.Item3))
            {
                return UserSettingProductInfo.Item4;
            }
            ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO prayproductInfo = new ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO();
            // Otherwise the ID is looked up from the current manufacturer, category and product;
            // when the lookup fails, the result is empty.
            if (GetProductInfo(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer], m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category], targetProductID, ref prayproductInfo))
            {
                return prayproductInfo.szProductID;
            }
            return string.Empty;
        }

        /// <summary>
        /// デフォルトリストア
        /// </summary>
        /// <param name="iBeginCol">開始列</param>
        /// <param name="iLastCol">終了列</param>
        /// <param name="bDefaultButton">デフォルトボタンによるリストアか</param>
        /// <returns></returns>
        public List<EdittingData> RestoreDefaultValue_Range(int iBeginCol, int iLastCol, bool bDefaultButton = false)
        {
            List<EdittingData> editDataList = new List<EdittingData>();

            // The protocol entries are copied before any restore, because restoring the protocol
            // column clears the live list.
            List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> noEnabledTargetData = new List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>();
            foreach (var data in m_stProtocolSetting)
            {
                noEnabledTargetData.Add(data);
            }

            string[] szOldEditValue = new string[_iExtDevCommItemTotalNum];
            m_szEditValue.CopyTo(szOldEditValue, 0);

            // One complement is created before the loop, so every restored column is applied to it
            // in turn.
            ExternalDevDataComplement externalDevDataComplement = new ExternalDevDataComplement(this, m_szEditValue, m_stProtocolSetting);

            for (int i = iBeginCol; i <= iLastCol; i++)
            {
                // The default-button path skips only the number column and can reset cells that
                // are read-only. The other path skips every read-only column.
                if (bDefaultButton)
                {
                    if ((int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_ExtDevNumber == i)
                    {
                        continue;
                    }
                }
                else if (IsReadOnlyCol(i))
                {
                    // IsReadOnlyCol is evaluated after the earlier columns in the range have been
                    // restored. Resetting Validity or the setting method can therefore make the
                    // columns handled after it read-only, and they are skipped.
                    continue;
                }

                // Only columns that are not already default are touched, and Modified is set only
                // then.
                if (!IsDefaultValue(i))
                {
                    this.Modified = true;

                    RestoreDefaultValue(i, bDefaultButton);
                    // The restored value is passed to the complement together with the protocol
                    // list as it now stands.
                    externalDevDataComplement.SetData(m_szEditValue[i], i, m_stProtocolSetting);
                }
            }

            // Copies every column back, just as SetValueString does, so that values the complement
            // derives also land in the array.
            for (int i = 0; i <= (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note; i++)
            {
                if ((int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TCP_IP_Protocol == i)
                {
                    externalDevDataComplement.GetProtocolDataList(ref m_stProtocolSetting);
                }

                m_szEditValue[i] = externalDevDataComplement.GetCompliteString(i);
            }

            // Records are made against the snapshot and the copied protocol entries; a range that
            // was already default yields an empty list.
            this.CreateUndoList(noEnabledTargetData, szOldEditValue, editDataList);

            return editDataList;
        }

        /// <summary>
        /// 編集値の復元
        /// </summary>
        /// <param name="szString">文字列</param>
        /// <param name="iCol">列</param>
        public void RestoreEditValue(string szString, int iCol)
        {
            // Writes the text without validation and without the complement, and marks the item
            // modified.
            this.m_szEditValue[iCol] = szString;
            this.Modified = true;
        }

        /// <summary>
        /// プロトコル編集値の復元
        /// </summary>
        /// <param name="stProtocolSetting">プロトコル情報</param>
        public void RestoreEditProtocolSetting(List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stProtocolSetting)
        {
            // Copies into a new list, so later changes to the argument do not reach this item.
            List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stList = new List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>();

            foreach (ST_PARAM_SIM_DEV_COMM_PROTOCOL data in stProtocolSetting)
            {
                stList.Add(data);
            }

            this.m_stProtocolSetting = stList;
            this.Modified = true;
        }

        /// <summary>
        /// デフォルト値のリストア
        /// </summary>
        /// <param name="iCol">column</param>
        /// <param name="bDefaultButton">デフォルトボタンによるリストアか</param>
        private void RestoreDefaultValue(int iCol, bool bDefaultButton = false)
        {
            // Each case here must give a value that IsDefaultValue accepts for the same column;
            // columns without a case are left untouched.
            switch (iCol)
            {
                /***** IsReadOnlyCol()の中身と整合性合わせておく事 *****/

                // 有効/無効
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Validity:
                    m_szEditValue[iCol] = false.ToString();
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR:
                    // The default button empties the cell, while other restores store the IP
                    // placeholder. IsDefaultValue treats both as default.
                    if (bDefaultButton)
                    {
                        m_szEditValue[iCol] = string.Empty;
                    }
                    else
                    {
                        m_szEditValue[iCol] = IPAddressControl.EmptyIPAddress;
                    }
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_RemotePortNumber:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note:
                    m_szEditValue[iCol] = string.Empty;
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TCP_IP_Protocol:
                    // The protocol list is always cleared; the column text is emptied only for the
                    // default button.
                    this.m_stProtocolSetting.Clear();

                    if (bDefaultButton)
                    {
                        m_szEditValue[iCol] = string.Empty;
                    }

                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod:
                    // The first combo entry is used as the restored item.
                    m_szEditValue[iCol] = WndInfo.stSettingMethodCombo[0].szItemName;
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol:
                    m_szEditValue[iCol] = WndInfo.stTransportProtocolCombo[0].szItemName;
                    break;

                // 製造者/分類/名称
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product:
                    // Library mode uses a single space and other modes use an empty string; both
                    // pass the whitespace test in IsDefaultValue.
                    if (this.IsSelectFromLibrary)
                    {
                        m_szEditValue[iCol] = " ";
                    }
                    else
                    {
                        m_szEditValue[iCol] = string.Empty;
                    }
                    break;
            }
        }

        /// <summary>
        /// 指定のセルがデフォルト値であるか判定する
        /// </summary>
        /// <param name="iCol">判定する列</param>
        /// <returns>比較した結果 - true:デフォルト値、 false:ユーザーが設定した値</returns>
        public bool IsDefaultValue(int iCol = -1)
        {
            bool result = true;
            string szDefaultValue = string.Empty;

            // With -1, columns 0 through Note are checked one at a time, stopping at the first one
            // that is not default.
            if (-1 == iCol)
            {
                // 引数が指定されていない場合は項目全部の判定
                for (int i = 0; i <= (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note; i++)
                {
                    if (!this.IsDefaultValue(i))
                    {
                        result = false;
                        break;
                    }
                }
            }
            else
            {
                // 引数が指定されている場合は指定項目のみの判定
                switch (iCol)
                {
                    // 有効/無効
                    case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Validity:
                        // An unchecked validity box is the default.
                        if (Validity)
                        {
                            result = false;
                        }
                        break;

                    case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod:
                        // The default combo text is derived from WndInfo's default value, so it
                        // follows whatever item that value maps to.
                        szDefaultValue = GetComboSettingString(iCol, WndInfo.dwDefaultSettingMethod);
                        result = m_szEditValue[iCol].Equals(szDefaultValue);

                        break;

                    case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol:
                        szDefaultValue = GetComboSettingString(iCol, WndInfo.dwDefaultTransportProtocol);
                        result = m_szEditValue[iCol].Equals(szDefaultValue);
                        break;

                    // 製造者/分類/名称
                    case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer:
                    case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category:
                    case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product:
                        // Whitespace counts as default, so the single-space library placeholder is
                        // default too.
                        result = string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
                        break;

                    case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber:
                    case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_RemotePortNumber:
                    case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note:
                        result = string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
                        break;

                    case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR:
                        // Both an empty string and the IP placeholder count as an unset address.
                        if (string.IsNullOrWhiteSpace(m_szEditValue[iCol]) || IPAddressControl.EmptyIPAddress == m_szEditValue[iCol])
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TCP_IP_Protocol:
                        // The protocol column is default only when the list has no entries.
                        // Columns without a case, such as the number column, stay true.
                        if (this.m_stProtocolSetting.Count != 0)
                        {
                            result = false;
                        }

                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// 文字列の解析処理
        /// </summary>
        /// <param name="szString">設定値</param>
        /// <param name="iCol">列</param>
        /// <param name="szReviceString">解析結果</param>
        /// <param name="bPaste">ペーストによる設定か</param>
        /// <returns>解析メッセージ ID参照</returns>
        public uint TryParse(string szString, int iCol, ref string szReviceString, bool bPaste)
        {
            //入力値判定
            uint dwErrorID = 0u;    //returnmesse
            // The input type depends on the column, and for the three name columns also on whether
            // library mode is selected.
            uint dwInputType = GetInputType(iCol);

            switch (dwInputType)
            {
                // 数値入力
                case (int)WidgetType.WDT_TEXTBOX_DIGIT:
                    // Blank numeric input returns 0 without setting szReviceString, so the caller
                    // keeps whatever value it passed in.
                    if (string.IsNullOrWhiteSpace(szString))
                    {
                        return dwErrorID;
                    }

                    uint dwValue = 0;
                    // Text such as "-1" or "abc" fails uint parsing and gives error 2.
                    if (!uint.TryParse(szString, out dwValue))
                    {
                        dwErrorID = 2u;
                    }
                    else if (uint.MaxValue <= dwValue)
                    {
                        // The value 4294967295 is also rejected here. After that, the value must
                        // fall in one of the configured ranges for the column.
                        dwErrorID = 2u;
                    }
                    else if (!CheckInputValueRange(iCol, dwValue))
                    {
                        dwErrorID = 2u;
                    }
                    else
                    {
                        // The original text is stored, not a normalised number.
                        szReviceString = szString;
                    }
                    break;

                // IPAddress
                // IPAddressの空白表示を考慮して実装されてる
                case (int)WidgetType.WDT_TEXTBOX_IP:
                    // Empty IP input becomes the placeholder text, which counts as unset.
                    if (string.IsNullOrEmpty(szString))
                    {
                        szReviceString = IPAddressControl.EmptyIPAddress;
                    }
                    else
                    {
                        // Text that IPAddress.EmptyParse accepts is stored unchanged, without
                        // parsing the octets.
                        if (IPAddress.EmptyParse(szString, 1u))
                        {
                            szReviceString = szString;
                        }
                        else
                        {
                            IPAddress _szIPAddress = new IPAddress();
                            // ペースト
                            if (bPaste)
                            {
                                // Pasted text is always read as decimal, while typed text is read
                                // in the current radix. Either way, the stored text below is
                                // rendered in the current radix.
                                _szIPAddress = IPAddress.Parse(szString, BaseNumber.Decimal);
                            }
                            else
                            {
                                _szIPAddress = IPAddress.Parse(szString, m_BaseNumber);
                            }

                            // The address must parse, have valid octets and, as a 32-bit value,
                            // fall within a configured IP range.
                            if (_szIPAddress != null && _szIPAddress.CheckOctetValue() && CheckInputValueRange(iCol, _szIPAddress.ToUInt32()))
                            {
                                szReviceString = _szIPAddress.ToString(m_BaseNumber);
                            }
                            else
                            {
                                dwErrorID = 2u;
                            }
                        }
                    }
                    break;

                // ラベル＆文字列入力
                case (int)WidgetType.WDT_TEXTBOX_LABEL:
                    // Blank label input returns 0 without setting szReviceString.
                    if (string.IsNullOrWhiteSpace(szString))
                    {
                        return dwErrorID;
                    }

                    // Error 9 means the text is longer than the column's maximum; it returns
                    // before anything is stored.
                    if (!this.CheckInputStringLength(iCol, szString))
                    {
                        return 9u;
                    }

                    // Error 22 means a control character is present in a name column; it also
                    // returns before anything is stored.
                    if (!this.CheckInputStringExistCtrlCode(iCol, szString))
                    {
                        return 22u;
                    }
                    szReviceString = szString;
                    break;

                // コンボボックス入力
                case (int)WidgetType.WDT_TEXTBOX_COMBO:
                    // Empty combo input becomes a single space, which the whitespace checks treat
                    // as unselected.
                    if (string.IsNullOrEmpty(szString))
                    {
                        szReviceString = " ";
                    }
                    else
                    {
                        // The text must equal one of the '|'-separated items that
                        // GetComboSelection lists for the column.
                        if (!IsExistComboSelection(iCol, szString))
                        {
                            dwErrorID = 2u;
                        }
                        else
                        {
                            szReviceString = szString;
                        }
                    }
                    break;

                // チェックディスプレイ
                case (int)WidgetType.WDT_CHECKBOX:
                    bool bResult = false;
                    // Only text that bool.TryParse accepts, such as "True" or "false", is stored.
                    if (!bool.TryParse(szString, out bResult))
                    {
                        dwErrorID = 2u;
                    }
                    else
                    {
                        szReviceString = szString;
                    }
                    break;

                default:
                    // Any other input type, such as the number label or the protocol button, is
                    // stored without checks.
                    szReviceString = szString;

                    break;
            }

            return dwErrorID;
        }

        /// <summary>
        /// 入力された値による範囲判定
        /// </summary>
        /// <param name="iCol">チェックの列</param>
        /// <param name="dwValue">チェックのValue数値</param>
        /// <returns>数値の範囲指定を満たす場合true、それ以外はfalse</returns>
        private bool CheckInputValueRange(int iCol, uint dwValue)
        {
            // The value is accepted if it lies inclusively within any one of the column's ranges.
            // Columns without a case always fail, and so does an empty range list.
            bool bResult = false;

            switch (iCol)
            {
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber:
                    // For example, with the single range 1 to 65535, the value 0 fails and 80
                    // passes.
                    foreach (ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE stRange in WndInfo.stLocalPortNoRange)
                    {
                        if (dwValue <= stRange.dwMaxValue && dwValue >= stRange.dwMinValue)
                        {
                            bResult = true;
                        }
                    }
                    return bResult;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_RemotePortNumber:
                    foreach (ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE stRange in WndInfo.stRemotePortNoRange)
                    {
                        if (dwValue <= stRange.dwMaxValue && dwValue >= stRange.dwMinValue)
                        {
                            bResult = true;
                        }
                    }
                    return bResult;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR:
                    foreach (ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE stRange in WndInfo.stIPAddressRange)
                    {
                        if (dwValue <= stRange.dwMaxValue && dwValue >= stRange.dwMinValue)
                        {
                            bResult = true;
                        }
                    }
                    return bResult;

                default:
                    return bResult;
            }
        }

        /// <summary>
        /// 入力文字列の文字数判定処理
        /// </summary>
        /// <param name="iCol">指定列</param>
        /// <param name="szInputString">入力文字列</param>
        /// <returns>入力文字数が指定文字数超えた場合false、それ以外はtrue</returns>
        private bool CheckInputStringLength(int iCol, string szInputString)
        {
            bool bResult = true;
            // Columns without a case keep a maximum of 0, so any non-empty text fails for them.
            uint dwMaxLength = 0;

            switch (iCol)
            {
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer:
                    dwMaxLength = WndInfo.dwManufactureLengthMax;
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category:
                    dwMaxLength = WndInfo.dwCategoryLengthMax;
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product:
                    dwMaxLength = WndInfo.dwProductLengthMax;
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note:
                    dwMaxLength = WndInfo.dwCommentLengthMax;
                    break;
            }

            // The length is counted in UTF-16 characters. For example, with a maximum of 10, an
            // 11-character string returns false.
            if (dwMaxLength < (uint)szInputString.Length)
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// 入力文字列に制御文字が含んでいるかの判定処理
        /// </summary>
        /// <param name="iCol">指定列</param>
        /// <param name="szInputString">入力文字列</param>
        /// <returns>制御文字が含まれている場合false、それ以外はtrue</returns>
        private bool CheckInputStringExistCtrlCode(int iCol, string szInputString)
        {
            bool bResult = true;

            switch (iCol)
            {
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product:
                    // Only the three name columns are checked, so Note accepts characters such as
                    // tabs or line breaks.
                    if (Array.Exists(szInputString.ToCharArray(), ch => char.IsControl(ch)))
                    {
                        bResult = false;
                    }
                    break;
            }

            return bResult;
        }

        /// <summary>
        /// クリップに格納する文字列の取得
        /// </summary>
        /// <param name="iCol">列</param>
        /// <returns>文字列</returns>
        public string GetClipString(int iCol)
        {
            if ((int)WidgetType.WDT_TEXTBOX_IP == GetInputType(iCol))
            {
                // Tests only iCol with IsDefaultValue(iCol), so an empty or placeholder IP cell
                // gives empty clipboard text.
                if (IsDefaultValue(iCol))
                {
                    return string.Empty;
                }
                else
                {
                    // The stored text is parsed with the current radix and copied using
                    // IPAddress.ToString() without a radix argument.
                    return (IPAddress.Parse(m_szEditValue[iCol], m_BaseNumber)).ToString();
                }
            }

            return m_szEditValue[iCol];
        }

        /// <summary>
        /// 編集を適用する
        /// </summary>
        /// <returns></returns>
        public bool ApplyEditValue()
        {
            // Clears the modified and error flags only; the stored values stay as they are, and
            // the result is always true.
            this.Modified = false;
            SetError(false);

            return true;
        }

        /// <summary>
        /// 読み取り専用判定
        /// </summary>
        /// <param name="iCol">列</param>
        /// <returns>判定結果　trueで読み取り専用</returns>
        public bool IsReadOnlyCol(int iCol)
        {
            bool blnReadOnly = false;

            switch (iCol)
            {
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Validity:
                    blnReadOnly = false;    //常に入力可能
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_ExtDevNumber:
                    blnReadOnly = true;     //常に入力不可
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod:
                    // The setting method can be chosen only while the row is enabled.
                    if (!Validity)
                    {
                        blnReadOnly = true;
                    }
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer:
                    // The name columns lock when the row is disabled or the setting-method value
                    // is 0, which includes a blank method.
                    if (!Validity || GetSettingMethodValue() == 0)
                    {
                        blnReadOnly = true;
                    }
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category:
                    // In library mode, the category also waits for a manufacturer, and the product
                    // waits for a category, giving a chain from manufacturer to category to
                    // product.
                    if (!Validity || ((IsSelectFromLibrary && string.IsNullOrWhiteSpace(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer])) || GetSettingMethodValue() == 0))
                    {
                        blnReadOnly = true;
                    }
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product:
                    if (!Validity || (GetSettingMethodValue() == 0 || ((IsSelectFromLibrary && string.IsNullOrWhiteSpace(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category])))))
                    {
                        blnReadOnly = true;
                    }
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_RemotePortNumber:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TCP_IP_Protocol:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note:
                    // The network and note columns need a product in library mode. For example, an
                    // enabled library row whose product is " " keeps the IP and port cells
                    // read-only.
                    if (!Validity || (GetSettingMethodValue() == 0 || ((IsSelectFromLibrary && string.IsNullOrWhiteSpace(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product])))))
                    {
                        blnReadOnly = true;
                    }
                    break;

                default:
                    // Unknown column indexes are read-only.
                    blnReadOnly = true;
                    break;
            }

            return blnReadOnly;
        }

        /// <summary>
        /// コンボボックスの内容を取得
        /// </summary>
        /// <param name="iCol">対象列</param>
        /// <returns>コンボボックスの内容（ItemName）</returns>
        public string GetComboSelection(int iCol)
        {
            string szComboSelection = string.Empty;

            switch (iCol)
            {
                // コンボボックス
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol:
                    {
                        szComboSelection = GetComboSelection(m_szEditValue, iCol);
                    }
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product:
                    {
                        // The name columns offer a list only in library mode; in other modes the
                        // result stays empty, so IsExistComboSelection would reject every value.
                        if (IsSelectFromLibrary)
                        {
                            szComboSelection = GetComboSelection(m_szEditValue, iCol);
                        }
                    }
                    break;
            }

            return szComboSelection;
        }

        /// <summary>
        /// 設定方法の内部値を取得する
        /// エンティティに出力するときに使う
        /// </summary>
        /// <returns>設定す方法の内部値</returns>
        public uint GetSettingMethodValue()
        {
            string szSettingMethodCtrl = m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod];
            // A blank method column gives 0 below, which IsReadOnlyCol treats as locking the name,
            // network and note columns.
            if (!string.IsNullOrWhiteSpace(szSettingMethodCtrl))
            {
                return GetComboSettingValue((int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod, szSettingMethodCtrl);
            }

            return default(uint);
        }

        /// <summary>
        /// 列の入力種類を取得
        /// </summary>
        /// <param name="iCol">列</param>
        /// <returns>入力タイプ</returns>
        public ushort GetInputType(int iCol)
        {
            // Columns without a case keep the internal-label type, which TryParse handles by
            // storing text as is.
            ushort usInputType = (ushort)WidgetType.WDT_INTERNAL_LABEL;
            switch (iCol)
            {
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Validity:
                    usInputType = (ushort)WidgetType.WDT_CHECKBOX;
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_ExtDevNumber:
                    usInputType = (ushort)WidgetType.WDT_INTERNAL_LABEL;
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol:
                    usInputType = (ushort)WidgetType.WDT_TEXTBOX_COMBO;
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product:
                    if (this.IsSelectFromLibrary)
                    {
                        usInputType = (ushort)WidgetType.WDT_TEXTBOX_COMBO;
                    }
                    else
                    {
                        usInputType = (ushort)WidgetType.WDT_TEXTBOX_LABEL;    //入力可
                    }
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR:
                    usInputType = (ushort)WidgetType.WDT_TEXTBOX_IP;    //入力可
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_RemotePortNumber:
                    usInputType = (ushort)WidgetType.WDT_TEXTBOX_DIGIT;    //入力可
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TCP_IP_Protocol:
                    usInputType = (ushort)WidgetType.WDT_BUTTON;    //入力可
                    break;

                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note:
                    usInputType = (ushort)WidgetType.WDT_TEXTBOX_LABEL;    //入力可
                    break;

                default:
                    break;

            }
            return usInputType;
        }

        /// <summary>
        /// エラー判定
        /// </summary>
        /// <param name="iCol">判定を行う列</param>
        /// <returns>判定結果　引数省略時は全て判定</returns>
        public bool IsError(int iCol = -1)
        {
            if (-1 == iCol)
            {
                // With -1 this returns true if any column's flag is set.
                for (int i = 0; i < _iExtDevCommItemTotalNum; i++)
                {
                    if (m_bItemError[i])
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                // A single column's flag; iCol must be a valid index.
                return m_bItemError[iCol];
            }
        }

        /// <summary>
        /// エラー設定
        /// </summary>
        /// <param name="value">エラー状態</param>
        /// <param name="iCol">-1で全体、それ以外で列指定</param>
        public void SetError(bool value, int iCol = -1)
        {
            //引数省略時
            if (-1 == iCol)
            {
                // With -1 every column is set to the same value.
                for (int i = 0; i < _iExtDevCommItemTotalNum; i++)
                {
                    m_bItemError[i] = value;
                }
            }
            else
            {
                m_bItemError[iCol] = value;
            }
        }

        /// <summary>
        /// 設定する列に入力された値がコンボボックス内に存在するか判定する
        /// </summary>
        /// <param name="iCol">設定する列</param>
        /// <param name="szCheckString">比較する文字列</param>
        /// <returns></returns>
        private bool IsExistComboSelection(int iCol, string szCheckString)
        {
            string szComboStr = string.Empty;

            // コンボ項目内に存在するか判定する
            switch (iCol)
            {
                // ComboBox入力
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category:
                case (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product:
                    szComboStr = GetComboSelection(iCol);
                    break;

                // Columns that have no combo list are always accepted.
                default:
                    return true;
            }

            // The match is exact and case-sensitive. For example, "A|B" accepts "B" but rejects
            // "b" and "A|B".
            foreach (var item in szComboStr.Split('|'))
            {
                if (item.Equals(szCheckString))
                {
                    //当該項目の存在をチェックします。
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// undoリスト作成
        /// </summary>
        /// <param name="oldTarget">undoを行う無効情報</param>
        /// <param name="szOldEditValue">undo前の値</param>
        /// <param name="EditDataList">作成先のリスト</param>
        private void CreateUndoList(List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> oldTarget, string[] szOldEditValue, List<EdittingData> EditDataList)
        {
            for (int i = 0; i <= (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note; i++)
            {
                if ((int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TCP_IP_Protocol == i)
                {
                    // The protocol column is recorded as a list comparison; it gets a record only
                    // when the entries differ.
                    if (!this.CompareProtocolList(oldTarget, m_stProtocolSetting))
                    {
                        EdittingData edit = new EdittingData();

                        edit.Col = i;
                        edit.Row = this.DispRow;

                        // Each list is stored as the single element of a List<object>. The
                        // after-list is the live m_stProtocolSetting reference, not a copy.
                        List<object> oldProtocolList = new List<object>();
                        oldProtocolList.Add(oldTarget);

                        edit.BeforeListData = oldProtocolList;

                        List<object> newProtocolList = new List<object>();
                        newProtocolList.Add(this.m_stProtocolSetting);

                        edit.AfterListData = newProtocolList;

                        EditDataList.Add(edit);
                    }
                }
                else
                {
                    // Every other column is recorded when its text differs from the snapshot, with
                    // the row taken from DispRow.
                    if (szOldEditValue[i] != m_szEditValue[i])
                    {
                        EdittingData edit = new EdittingData();

                        edit.Col = i;
                        edit.Row = this.DispRow;
                        edit.BeforeString = szOldEditValue[i];
                        edit.AfterString = m_szEditValue[i];

                        EditDataList.Add(edit);
                    }
                }
            }
        }

        /// <summary>
        /// プロトコルリストの比較
        /// </summary>
        /// <param name="srcProtocol"></param>
        /// <param name="dstProtocol"></param>
        /// <returns>同一ならTrue</returns>
        private bool CompareProtocolList(List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> srcProtocol, List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> dstProtocol)
        {
            bool bRet = true;

            // If either side is null the lists count as different, even when both are null.
            if (null == srcProtocol || null == dstProtocol)
            {
                //どちらかがnullのためfalse
                return false;
            }

            //要素数が違ったら確実に違う
            if (srcProtocol.Count != dstProtocol.Count)
            {
                // Lists of different lengths differ; otherwise the entries are compared pairwise
                // in order, stopping at the first mismatch.
                bRet = false;
            }
            else
            {
                for (int i = 0; i < srcProtocol.Count; i++)
                {
                    //要素毎に比較する
                    if (!srcProtocol[i].Compare(dstProtocol[i]))
                    {
                        bRet = false;
                        break;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// エンティティ設定
        /// </summary>
        /// <param name="stData">外部機器情報エンティティ</param>
        /// <param name="iErrCol">エラー箇所</param>
        /// <returns></returns>
        /// <remarks>
        /// 状況によっては途中で戻す
        /// </remarks>
        public bool CreateEntityData(ref ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stData, ref int iErrCol)
        {
            // The setting flag is reset first, so every failure path below leaves it false.
            m_bIsSetting = false;

            // The complement is built only to ask whether anything in the row has been entered.
            ExternalDevDataComplement externalDevDataComplement = new ExternalDevDataComplement(this, m_szEditValue, this.m_stProtocolSetting);

            // 空白かデフォルト値以外の値が一つでもあれば入力済みとみなす
            if (!externalDevDataComplement.ExsistSetting)
            {
                // When nothing has been entered, the first empty required column is reported and
                // stData is left untouched.
                iErrCol = this.GetEmptyInputErrorCol();
                return false;
            }

            // Conversion errors return false with the setting flag still false.
            if (!this.TransToEntityData(ref stData))
            {
                return false;
            }

            // The flag is set only after a successful conversion.
            m_bIsSetting = true;

            return true;
        }

        /// <summary>
        /// エンティティ変換メソッド
        /// </summary>
        /// <param name="stData">外部機器情報エンティティ</param>
        /// <returns>true 成功、false 失敗</returns>
        public bool TransToEntityData(ref ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stData)
        {
            try
            {
                // Fills stData from the strings. The registration number is DataIndex plus 1, and
                // the entity gets the live protocol list itself rather than a copy.
                stData.bValidity = Validity;

                // 登録No
                stData.wSettingNumber = (ushort)(this.DataIndex + 1);

                // 設定方法
                stData.byteSettingMethod = (byte)GetComboSettingValue((int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod, m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod]);

                // 製造者
                if (this.IsSelectFromLibrary && string.IsNullOrWhiteSpace(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer]))
                {
                    // Single-space library placeholders are written to the entity as empty
                    // strings, matching how InitializeItem created them.
                    stData.szManufacture = string.Empty;
                }
                else
                {
                    stData.szManufacture = m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer];
                }

                // 分類
                if (this.IsSelectFromLibrary && string.IsNullOrWhiteSpace(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category]))
                {
                    stData.szCategory = string.Empty;
                }
                else
                {
                    stData.szCategory = m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category];
                }

                // 名称
                if (this.IsSelectFromLibrary && string.IsNullOrWhiteSpace(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product]))
                {
                    stData.szProductName = string.Empty;
                }
                else
                {
                    stData.szProductName = m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product];
                }
                //ライブラリID復帰
                string strTargetID = GetTargetLibrary();
                // The ID from GetTargetLibrary, which is empty outside library mode, is converted
                // back into bytes.
                List<byte> listByteID = new List<byte>();
                TransProductIDStringToByte(strTargetID, out listByteID);
                stData.byteProductID = listByteID;

                // IPアドレスフォーマット
                stData.bIPAddressFormat = false;

                // The list is cleared first, so it always ends with exactly four entries.
                stData.wIPAddress.Clear();

                // An empty or placeholder address is written as four zeros, which InitializeItem
                // reads back as an empty cell.
                if (string.IsNullOrEmpty(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR]) ||
                    IPAddressControl.EmptyIPAddress == m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR])
                {
                    stData.wIPAddress.Add(0);
                    stData.wIPAddress.Add(0);
                    stData.wIPAddress.Add(0);
                    stData.wIPAddress.Add(0);
                }
                else
                {
                    // The text is parsed with the current radix, the same one used to render it.
                    IPAddress wip = IPAddress.Parse(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR], IPAddressBaseNumber);

                    // IPアドレス
                    stData.wIPAddress.Add((ushort)(wip.Octet1));
                    stData.wIPAddress.Add((ushort)(wip.Octet2));
                    stData.wIPAddress.Add((ushort)(wip.Octet3));
                    stData.wIPAddress.Add((ushort)(wip.Octet4));
                }

                // ローカル側ポート番号
                ushort uValueLocal = 0;
                // Port text that does not parse as a ushort, such as an empty cell, leaves the
                // value already in stData unchanged.
                if (ushort.TryParse(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber], out uValueLocal))
                {
                    stData.wLocalPortNumber = uValueLocal;
                }

                // リモート側ポート番号
                ushort uValueRemote = 0;
                if (ushort.TryParse(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_RemotePortNumber], out uValueRemote))
                {
                    // Text such as "70000" exceeds the ushort range, so it fails here and the
                    // previous value is kept.
                    stData.wRemotePortNumber = uValueRemote;
                }

                // 転送プロトコル
                stData.byteTransportProtocol = (byte)GetComboSettingValue((int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol, m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol]);

                // TCP/IPプロトコル
                stData.stProtocolArray = m_stProtocolSetting;

                // 備考
                stData.szComment = m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Note];
            }
            catch
            {
                // Any exception during the conversion returns false; fields assigned before the
                // failure stay in stData.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 空欄入力エラー列の取得
        /// </summary>
        /// <returns></returns>
        public int GetEmptyInputErrorCol()
        {
            // Columns are checked in a fixed order and the first empty one is returned: setting
            // method, then the three names in library mode, then IP address, local port, remote
            // port and transport protocol.
            if (string.IsNullOrWhiteSpace(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod]))
            {
                return (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_SettingMethod;
            }

            // The names are required only in library mode, where a single space also counts as
            // empty.
            if (this.IsSelectFromLibrary)
            {
                if (string.IsNullOrWhiteSpace(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer]))
                {
                    return (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Manufacturer;
                }
                if (string.IsNullOrWhiteSpace(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category]))
                {
                    return (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Category;
                }
                if (string.IsNullOrWhiteSpace(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product]))
                {
                    return (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_Product;
                }
            }

            // The IP address counts as empty when its text is empty or when IPAddress.EmptyParse
            // accepts it.
            if (string.IsNullOrEmpty(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR]) || IPAddress.EmptyParse(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR], 1u))
            {
                return (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_EXT_DEV_IPADDR;
            }

            // The ports use IsNullOrEmpty, so a cell holding only spaces is not reported here.
            if (string.IsNullOrEmpty(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber]))
            {
                return (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_LocalPortNumber;
            }

            if (string.IsNullOrEmpty(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_RemotePortNumber]))
            {
                return (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_RemotePortNumber;
            }

            if (string.IsNullOrWhiteSpace(m_szEditValue[(int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol]))
            {
                return (int)SimpleDevCommExtDevItemList.COL_ExtDevInfo_TransportProtocol;
            }

            // 0 is returned when none of the checked columns is empty.
            return 0;
        }

        #endregion
    }
}
