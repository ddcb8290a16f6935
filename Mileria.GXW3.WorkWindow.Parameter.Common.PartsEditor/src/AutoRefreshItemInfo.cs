using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class AutoRefreshItemInfo : AutoRefreshAttribute
    {
        /// <summary>
        /// 表示文字列を取得します。
        /// </summary>
        /// <param name="szString">GetValueString後の文字列</param>
        /// <param name="iCol">コラム</param>
        public void GetValueString(ref string szString, int iCol)
        {
            szString = m_szEditValue[iCol];
        }

        /// <summary>
        /// 表示文字列を設定します。
        /// </summary>
        /// <param name="szString">SetValueString前の文字列</param>
        /// <param name="iCol">コラム</param>
        public List<EdittingData> SetValueString(string szString, int iCol)
        {
            List<EdittingData> EditDataList = new List<EdittingData>();
            string reviceString = string.Empty;
            TryParse(szString, iCol, false, ref reviceString);
            if (!this.IsExistComboSelection(iCol, szString))
            {
                return EditDataList;
            }

            string[] szOldEditValue = new string[7];
            m_szEditValue.CopyTo(szOldEditValue, 0);

            if (reviceString != m_szEditValue[iCol])
            {
                m_szEditValue[iCol] = reviceString;

                this.Modified = true;
                AutoRefreshDataComplement dataComplement = new AutoRefreshDataComplement(this, this.AssignMethod, m_szEditValue);
                dataComplement.SetData(reviceString, iCol);

                for (int i = (int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE; i <= (int)DATAVALUE_COL.COL_METHODDATA; i++)
                {
                    m_szEditValue[i] = dataComplement.GetCompliteString(i);
                }

                this.CreateUndoList(szOldEditValue, out EditDataList);
            }
            return EditDataList;
        }

        /// <summary>
        /// 表示文字列を範囲で初期化します。
        /// </summary>
        /// <param name="iBeginCol">開始col</param>
        /// <param name="iLastCol">終了col</param>
        public List<EdittingData> ClearValue_Range(int iBeginCol, int iLastCol)
        {
            List<EdittingData> EditDataList = new List<EdittingData>();
            string[] szOldEditValue = new string[7];
            m_szEditValue.CopyTo(szOldEditValue, 0);

            AutoRefreshDataComplement dataComplement = new AutoRefreshDataComplement(this, this.AssignMethod, m_szEditValue);
            for (int i = iBeginCol; i <= iLastCol; i++)
            {
                if (!this.IsReadOnlyCol(i) && !this.IsDefaultValue(i))
                {
                    m_szEditValue[i] = GetDefaultValue(i);
                    dataComplement.SetData(m_szEditValue[i], i);
                    this.Modified = true;
                }
            }

            for (int i = (int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE; i <= (int)DATAVALUE_COL.COL_METHODDATA; i++)
            {
                m_szEditValue[i] = dataComplement.GetCompliteString(i);
            }

            this.CreateUndoList(szOldEditValue, out EditDataList);
            return EditDataList;
        }

        /// <summary>
        /// 表示文字列デフォルトに範囲で置きかえます。
        /// </summary>
        /// <param name="iBeginCol">開始col</param>
        /// <param name="iLastCol">終了col</param>
        public List<EdittingData> RestoreDefaultValue_Range(int iBeginCol, int iLastCol)
        {
            List<EdittingData> EditDataList = new List<EdittingData>();
            string[] szOldEditValue = new string[7];
            m_szEditValue.CopyTo(szOldEditValue, 0);

            AutoRefreshDataComplement dataComplement = new AutoRefreshDataComplement(this, this.AssignMethod, m_szEditValue);
            for (int i = iBeginCol; i <= iLastCol; i++)
            {
                if (!this.IsDefaultValue(i))
                {
                    m_szEditValue[i] = GetDefaultValue(i);
                    dataComplement.SetData(m_szEditValue[i], i);
                    this.Modified = true;
                }
            }

            for (int i = (int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE; i <= (int)DATAVALUE_COL.COL_METHODDATA; i++)
            {
                m_szEditValue[i] = dataComplement.GetCompliteString(i);
            }

            this.CreateUndoList(szOldEditValue, out EditDataList);
            return EditDataList;
        }

        /// <summary>
        /// Undoリストの作成
        /// </summary>
        /// <param name="EditDataList"></param>
        private void CreateUndoList(string[] szOldEditValue, out List<EdittingData> EditDataList)
        {
            List<EdittingData> EditData = new List<EdittingData>();

            for (int i = (int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE; i <= (int)DATAVALUE_COL.COL_METHODDATA; i++)
            {
                if (szOldEditValue[i] != m_szEditValue[i])
                {
                    EdittingData rec = new EdittingData();
                    rec.Col = i;
                    rec.Row = this.DispRow;
                    rec.BeforeString = szOldEditValue[i];
                    rec.AfterString = m_szEditValue[i];

                    EditData.Add(rec);
                }
            }
            EditDataList = EditData;
        }

        /// <summary>
        /// デフォルト値かどうかを取得します。
        /// </summary>
        /// <param name="iCol">コラム</param>
        public bool IsDefaultValue(int iCol = -1)
        {
            if (-1 == iCol)
            {
                for (int i = (int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE; i <= (int)DATAVALUE_COL.COL_METHODDATA; i++)
                {
                    if (!IsDefaultValue(i))
                    {
                        return false;
                    }
                }
                return true;
            }

            bool rcode = true;
            switch (iCol)
            {
                case (int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE:
                    if (1u == GetAutoRefreshComboID(m_szEditValue[(int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE]))
                    {
                        rcode = true;
                    }
                    else
                    {
                        rcode = false;
                    }
                    break;
                case (int)DATAVALUE_COL.COL_DEVICECODE:
                case (int)DATAVALUE_COL.COL_TRANSFERPOINTS:
                case (int)DATAVALUE_COL.COL_ADDRESS:
                case (int)DATAVALUE_COL.COL_METHODDATA:
                    rcode = m_szEditValue[iCol].Equals(string.Empty);
                    break;
            }
            return rcode;
        }

        /// <summary>
        /// デフォルト値を取得します
        /// </summary>
        /// <param name="iCol">コラム</param>
        public string GetDefaultValue(int iCol)
        {
            string szDefaultValue = string.Empty;
            switch (iCol)
            {
                case (int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE:
                    szDefaultValue = AutoRefreshComboItemName(1);
                    break;
                case (int)DATAVALUE_COL.COL_DEVICECODE:
                case (int)DATAVALUE_COL.COL_TRANSFERPOINTS:
                case (int)DATAVALUE_COL.COL_ADDRESS:
                case (int)DATAVALUE_COL.COL_METHODDATA:
                    szDefaultValue = string.Empty;
                    break;
                default:
#if _DEBUG
                    System.Diagnostics.Debug.Assert(false);
#endif
                    return string.Empty;
            }
            return szDefaultValue;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// 表示文字列を設定します。
        /// </summary>
        /// <param name="szString">設定文字列</param>
        /// <param name="iCol">コラム番号</param>
        /// <param name="bMessage">メッセージを表示するかどうかをtrue,falseで指定</param>
        /// <param name="szReviceString">修正文字列</param>
        /// <returns></returns>
        public uint TryParse(string szString, int iCol, bool bMessage, ref string szReviceString)
        {
            uint rc = 0;
            if (string.IsNullOrEmpty(szString))
            {
                if ((int)INPUT_TYPE.TYPE_NO == GetInputType(iCol))
                {
                    rc = 2;
                }
                return rc;
            }

            if ((int)INPUT_TYPE.TYPE_WORD == GetInputType(iCol))
            {
                bool ret = false;
                if ((int)DATAVALUE_COL.COL_TRANSFERPOINTS == iCol)
                {
                    UInt16 tryValue = 0;
                    if (10 == GetRadix(m_szEditValue, iCol))
                    {
                        ret = UInt16.TryParse(szString, out tryValue);
                    }
                    else
                    {
                        ret = UInt16.TryParse(szString, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out tryValue);
                    }
                    if (!ret)
                    {
                        rc = 2;
                    }

                    if (0 == rc)
                    {
                        AutoRefreshDataComplement dataComplement = new AutoRefreshDataComplement(this, this.AssignMethod, m_szEditValue);
                        string szDeviceString = string.Empty;
                        string szTransferPointString = string.Empty;
                        rc = dataComplement.CheckValidity(szString, iCol, ref szDeviceString, ref szTransferPointString);
                        if (0 != rc)
                        {
                            if (bMessage)
                            {
                                if (6 == rc)
                                {
                                    // 点数の値に誤りがあります。
                                    string szCaption = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_SAMPLE_STRING17);
                                    MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_AUTOREFRESH_STRING10), 
                                                    szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                if (7 == rc)
                                {
                                    if (10 == GetRadix(m_szEditValue, iCol))
                                    {
                                        ret = UInt16.TryParse(szTransferPointString, out tryValue);
                                    }
                                    else
                                    {
                                        ret = UInt16.TryParse(szTransferPointString, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out tryValue);
                                    }
                                    if (ret && 65535 == tryValue)
                                    {
                                        rc = 2;
                                    }
                                    else
                                    {
                                        string szModifyCaption = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_SAMPLE_STRING17);
                                        MessageBox.Show(string.Format(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(
                                                                       Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_AUTOREFRESH_STRING8), szDeviceString, szTransferPointString),
                                                        szModifyCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        szReviceString = szTransferPointString.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
                                        rc = TryParse(szReviceString, iCol, true, ref szReviceString);
                                    }
                                }
                            }
                        }
                        else
                        {
                            szReviceString = szString.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
                        }
                    }
                }
                else
                {
                    UInt32 tryValue = 0;
                    if (10 == GetRadix(m_szEditValue, iCol))
                    {
                        ret = UInt32.TryParse(szString, out tryValue);
                    }
                    else
                    {
                        ret = UInt32.TryParse(szString, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out tryValue);
                    }
                    if (!ret)
                    {
                        rc = 2;
                    }
                    else if(UInt32.MaxValue == tryValue)
                    {
                        rc = 2;
                    }

                    if (0 == rc)
                    {
                        AutoRefreshDataComplement dataComplement = new AutoRefreshDataComplement(this, this.AssignMethod, m_szEditValue);
                        string szDeviceString = string.Empty;
                        string szAddressNumberString = string.Empty;
                        rc = dataComplement.CheckValidity(szString, iCol, ref szDeviceString, ref szAddressNumberString);
                        if (0 != rc)
                        {
                            if (bMessage)
                            {
                                if (6 == rc)
                                {
                                    // 点数の値に誤りがあります。
                                    string szCaption = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_SAMPLE_STRING17);
                                    MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_AUTOREFRESH_STRING10), 
                                                    szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else if (23 == rc)
                                {
                                    string szCaption = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_SAMPLE_STRING17);
                                    string szMessage = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_PARAM_INPUT_ERROR_20009);
                                    string minValue = ((uint)1).ToString();
                                    string maxValue = ((ushort)65535).ToString();
                                    MessageBox.Show(string.Format(szMessage, minValue, maxValue), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                if (7 == rc)
                                {
                                    if (10 == GetRadix(m_szEditValue, iCol))
                                    {
                                        ret = UInt32.TryParse(szAddressNumberString, out tryValue);
                                    }
                                    else
                                    {
                                        ret = UInt32.TryParse(szAddressNumberString, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out tryValue);
                                    }
                                    if(ret && UInt32.MaxValue == tryValue)
                                    {
                                        rc = 2;
                                    }
                                    else
                                    {
                                        string szModifyCaption = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_SAMPLE_STRING17);
                                        MessageBox.Show(string.Format(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(
                                                                        Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_AUTOREFRESH_STRING8), szDeviceString, szAddressNumberString),
                                                        szModifyCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        szReviceString = szAddressNumberString.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
                                        rc = TryParse(szReviceString, iCol, true, ref szReviceString);
                                    }
                                }
                            }
                        }
                        else
                        {
                            szReviceString = szString.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
                        }
                    }
                }
            }
            else if ((int)INPUT_TYPE.TYPE_NO == GetInputType(iCol) || (int)INPUT_TYPE.TYPE_COMBO == GetInputType(iCol))
            {
                if (!this.IsExistComboSelection(iCol, szString))
                {
                    rc = 2;
                }
                else
                {
                    szReviceString = szString;
                    if(" " == szString)
                    {
                        // スペースの場合
                        szReviceString = string.Empty;
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// クリップボードにコピーする文字列を取得します。
        /// </summary>
        /// <param name="iCol">コラム番号</param>
        public string GetClipString(int iCol)
        {
            return m_szEditValue[iCol];
        }

        /// <summary>
        /// 入力の適用をした場合に呼ばれます。
        /// (編集値を確定値にします)
        /// </summary>
        public bool ApplyEditValue()
        {
            this.Modified = false;
            SetError(false);
            return true;
        }

        /// <summary>
        /// 編集可能かどうかを取得します
        /// </summary>
        /// <param name="iCol">コラム</param>
        public bool IsReadOnlyCol(int iCol)
        {
            return IsReadOnlyCol(iCol, m_szEditValue);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// 編集可能かどうかを取得します
        /// </summary>
        /// <param name="iCol">コラム</param>
        /// <returns>true:編集不可　false:編集可</returns>
        private bool IsReadOnlyCol(int iCol, string[] szDataValue)
        {
            bool bReadOnly = false;
            switch (iCol)
            {
                case (int)DATAVALUE_COL.COL_NULL:
                    bReadOnly = true;
                    break;

                case (int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE:
                    if (AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_NOREF == this.RreshMode)
                    {
                        bReadOnly = true;
                    }
                    break;

                case (int)DATAVALUE_COL.COL_DEVICECODE:
                    if (1u == GetAutoRefreshComboID(szDataValue[(int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE]))
                    {
                        bReadOnly = true;
                    }
                    break;

                case (int)DATAVALUE_COL.COL_TRANSFERPOINTS:
                    if (IsDevComboEmpty(szDataValue[(int)DATAVALUE_COL.COL_DEVICECODE]))
                    {
                        bReadOnly = true;
                    }
                    if (!this.AssignMethod)
                    {
                        bReadOnly = true;
                    }
                    break;

                case (int)DATAVALUE_COL.COL_ADDRESS:
                    if (IsDevComboEmpty(szDataValue[(int)DATAVALUE_COL.COL_DEVICECODE]))
                    {
                        bReadOnly = true;
                    }
                    break;
                    
                case (int)DATAVALUE_COL.COL_METHODDATA:
                    if (IsDevComboEmpty(szDataValue[(int)DATAVALUE_COL.COL_DEVICECODE]))
                    {
                        bReadOnly = true;
                    }
                    if (this.AssignMethod)
                    {
                        bReadOnly = true;
                    }
                    break;

                default:
#if _DEBUG
                    System.Diagnostics.Debug.Assert(false);
#endif
                    bReadOnly = true;
                    break;
            }

            return bReadOnly;
        }

        /// <summary>
        /// エラー情報取得
        /// </summary>
        /// <param name="iCol">コラム</param>
        public bool IsError(int iCol = -1)
        {
            if (-1 == iCol)
            {
                for (int i = 0; i < 7; i++)
                {
                    if (m_bItemError[i])
                    {
                        return true;
                    }
                }
                return false;
            }

            return m_bItemError[iCol];
        }

        /// <summary>
        /// 入力基数を取得します
        /// </summary>
        /// <param name="iCol">コラム</param>
        /// <returns>入力基数</returns>
        public UInt16 GetRadix(int iCol)
        {
            return GetRadix(m_szEditValue, iCol);
        }

        /// <summary>
        /// エラー情報を設定
        /// </summary>
        /// <param name="value">設定値</param>
        /// <param name="iCol">コラム</param>
        public void SetError(bool value, int iCol = -1)
        {
            if (-1 == iCol)
            {
                for (int i = 0; i < 7; i++)
                {
                    m_bItemError[i] = value;
                }
            }
            else
            {
                m_bItemError[iCol] = value;
            }

            return;
        }

        /// <summary>
        /// CPU-Unit間通信の実体データの作成を行います。
        /// </summary>
        /// <param name="stAutoRefDevData">データ</param>
        /// <param name="bIsSetting">データ設定の有無</param>
        /// <param name="iErrCol">エラーコラム</param>
        public bool CreateEntityData(ref ST_PARAM_AUTOREFRESH_SETTING_DEVDATA stAutoRefDevData, ref bool bIsSetting, ref int iErrCol)
        {
            if (0 == GetAutoRefreshComboID(m_szEditValue[(int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE]))
            {
                bIsSetting = false;

                AutoRefreshDataComplement dataComplement = new AutoRefreshDataComplement(this, this.AssignMethod, m_szEditValue);
                if (!dataComplement.ExsistSetting)
                {
                    // 入力可能領域で必須で空白の所があるか調べる
                    for (int iCol = (int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE; iCol <= (int)DATAVALUE_COL.COL_METHODDATA; iCol++)
                    {
                        if (!IsReadOnlyCol(iCol))
                        {
                            if (string.IsNullOrEmpty(m_szEditValue[iCol]))
                            {
                                iErrCol = iCol;
                                break;
                            }
                        }
                    }
                    return false;
                }

                stAutoRefDevData.stDeviceData.ucDevCode = (byte)GetDevCodeValue(m_szEditValue[(int)DATAVALUE_COL.COL_DEVICECODE]);
                stAutoRefDevData.stDeviceData.dwDevNo = GetDevAddrValue(m_szEditValue[(int)DATAVALUE_COL.COL_DEVICECODE], m_szEditValue[(int)DATAVALUE_COL.COL_ADDRESS]);
                stAutoRefDevData.stDeviceData.ucExtCode = 0;
                stAutoRefDevData.stDeviceData.dwExtNo = 0;
                stAutoRefDevData.wAccessPoints = GetTransferPointValue(m_szEditValue[(int)DATAVALUE_COL.COL_DEVICECODE], m_szEditValue[(int)DATAVALUE_COL.COL_TRANSFERPOINTS]);

                uint dwConnectionNo = 0;
                if (256 > m_dwDataIndex)
                {
                    dwConnectionNo = m_dwDataIndex + 1;
                }
                else
                {
                    dwConnectionNo = m_dwDataIndex - 256 + 1;
                }
                stAutoRefDevData.dwConnectionNo = dwConnectionNo;

                bIsSetting = true;
            }
            return true;
        }

        /// <summary>
        /// プロパティの初期化
        /// </summary>
        /// <param name="stBlockData">ブロックデータ</param>
        /// <param name="stAutoRefDevData">自動更新データ</param>
        public bool InitializeItem(ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA stBlockData, ST_PARAM_AUTOREFRESH_SETTING_DEVDATA stAutoRefDevData)
        {
            if (null == stBlockData)
            {
                // ブロックデータが設定されていない場合はすべて入力不可
                return true;
            }
            IsToNetWorkUnit = stBlockData.bCpuToUnitTransDirection;

            if (null != stAutoRefDevData && 0 != stAutoRefDevData.wAccessPoints)
            {
                m_szEditValue[(int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE] = AutoRefreshComboItemName(0);
                m_szEditValue[(int)DATAVALUE_COL.COL_DEVICECODE] = GetDevCodeString(stAutoRefDevData.stDeviceData.ucDevCode);
                m_szEditValue[(int)DATAVALUE_COL.COL_ADDRESS] = GetDevAddrString((uint)stAutoRefDevData.stDeviceData.ucDevCode, stAutoRefDevData.stDeviceData.dwDevNo);
                m_szEditValue[(int)DATAVALUE_COL.COL_TRANSFERPOINTS] = GetTransferPointString(stAutoRefDevData.stDeviceData.ucDevCode, stAutoRefDevData.wAccessPoints);

                AutoRefreshDataComplement dataComplement = new AutoRefreshDataComplement(this, true, m_szEditValue);
                dataComplement.SetData(m_szEditValue[(int)DATAVALUE_COL.COL_ADDRESS], (int)DATAVALUE_COL.COL_ADDRESS);
                m_szEditValue[(int)DATAVALUE_COL.COL_METHODDATA] = dataComplement.GetCompliteString((int)DATAVALUE_COL.COL_METHODDATA);
            }
            else
            {
                m_szEditValue[(int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE] = AutoRefreshComboItemName(1);
            }

            return true;
        }

        /// <summary>
        /// 文字列も選択指定肢に存在するかをチェックする
        /// </summary>
        /// <param name="iCol">コラム</param>
        /// <param name="szChkString">チェックする文字列</param>
        private bool IsExistComboSelection(int iCol, string szChkString)
        {
            string szSelection = string.Empty;
            switch (iCol)
            {
                case (int)DATAVALUE_COL.COL_AUTOREFRESHSETTINGUSAGE:
                    szSelection = AutoRefreshComboSelection();
                    if (string.IsNullOrEmpty(szSelection))
                    {
                        return true;
                    }
                    break;
                case (int)DATAVALUE_COL.COL_DEVICECODE:
                    szSelection = CpuDevComboSelection();
                    if (string.IsNullOrEmpty(szSelection))
                    {
                        return true;
                    }
                    break;
                default:
                    return true;
            }
            string[] szSelections = szSelection.Split('|');
            foreach (string szString in szSelections)
            {
                if (szString == szChkString)
                {
                    return true;
                }
            }
            return false;
        }

        //-----------------------------------------------------------------------------
        private bool m_bModified;                 ///<summary>パラメータと違う値かどうか</summary>
        private uint m_dwDataIndex;               ///<summary>構造体配列Index</summary>
        private int m_iDispRow;                   ///<summary>Flexの表示行</summary>
        private string[] m_szEditValue;           ///<summary>編集用の値</summary>
        private bool[] m_bItemError;              ///<summary>エラー表示</summary>
        
        private bool m_bAssignMethod;             ///<summary>入力方式(0==自動／1==手動)</summary>

        private ushort m_wRreshMode;                  ///<summary>自動更新モード(0:更新実行/1:更新停止中/2:無し)</summary>
        private UInt64 m_llElementID;                 ///<summary>子のElementID</summary>
        private EventTransfer m_EventTransferInstance;///<summary>EventTransferのインスタンス</summary>

        /// <summary>
        /// プロパティからプロパティの有無を取得します。
        /// </summary>
        public bool Visible
        {
            get;
            set;
        }

        /// <summary>
        /// プロパティから状態(入力値が変更されているか)を取得／設定します。
        /// </summary>
        public bool Modified
        {
            get { return m_bModified;}
            set { m_bModified = value;}
        }

        /// <summary>
        /// 構造体配列Indexを取得／設定します。
        /// </summary>
        public uint DataIndex
        {
            get { return m_dwDataIndex; }
            set { m_dwDataIndex = value; }
        }

        /// <summary>
        /// Flexの表示行を取得／設定します。
        /// </summary>
        public int DispRow
        {
            get { return m_iDispRow; }
            set { m_iDispRow = value; }
        }

        /// <summary>
        /// 入力方式(0==自動／1==手動)を取得／設定します。
        /// </summary>
        public bool AssignMethod
        {
            get { return m_bAssignMethod; }
            set { m_bAssignMethod = value; }
        }

        /// <summary>
        /// 自動更新モード(0:更新実行/1:更新停止中/2:無し)を取得／設定します。
        /// </summary>
        public ushort RreshMode
        {
            get 
            { 
                return m_wRreshMode; 
            }
            set 
            { 
                m_wRreshMode = value;
                if (AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_NOREF == m_wRreshMode)
                {
                    this.SetError(false);
                }
            }
        }

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        /// <param name="llElementID">ElementID</param>
        /// <param name="eventTransferInstance">EventTransferのインスタンス</param>
        public AutoRefreshItemInfo(ulong llElementID, EventTransfer eventTransferInstance)
        {
            m_EventTransferInstance = eventTransferInstance;
            m_llElementID = llElementID;

            m_bModified = false;
            m_bAssignMethod = false;
            m_bItemError = new bool[7];
            SetError(false);
            m_wRreshMode = AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_NOREF;
            // 編集値
            m_szEditValue = new string[7];
            for (int i = 0; i < 7; i++)
            {
                m_szEditValue[i] = string.Empty;
            }
            // プロパティの有無フラグ
            Visible = true;
        }
    }
}
