/*
 * Extends the attribute class with the editing state of one MQTT connection-setting row in a grid.
 * That state is a default value and an edit value, both kept as text, plus modified, error,
 * validity and position flags. InitializeItem derives the default from the screen definition and
 * copies it into the edit value, then overwrites the edit value from an
 * ST_PARAM_MQTT_CONNECTION_SETTING when one is given. SetValueString and RestoreDefaultValue
 * change the edit value through TryParse and return EdittingData describing the change for undo.
 * RegistEditValue writes the edit value into the structure field chosen by ItemID, and
 * ApplyEditValue clears the flags.
 */
using System;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// pyMQTTメインの設定情報を管理します。
    /// </summary>
    public class MQTTConnectionSettingItemInfo : MQTTConnectionSettingAttribute
    {
        #region Constructors
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public MQTTConnectionSettingItemInfo()
        {
            m_bModified = false;
            m_wSetNo = 0;
            // Grid position starts at -1. CreateUndo copies whatever DispCol and DispRow hold at
            // the time, and CheckInputNone passes DispCol.
            m_iDispCol = -1;
            m_iDispRow = -1;
            m_szEditValue = string.Empty;
            m_bItemError = false;
            m_szDefaultValue = string.Empty;

            m_bValid = true;

            // IP items are parsed and displayed in decimal until SetIPAddrBaseNum changes the
            // base.
            m_IPAddrBaseNum = BaseNumber.Decimal;
        }
        #endregion

        #region Fields
        private bool m_bModified;
        private ushort m_wSetNo;
        private int m_iDispCol;
        private int m_iDispRow;
        /// <summary>
        /// Current text of the item as the grid shows it. For combo items it holds the entry name,
        /// not the ID; for IP items it holds the form that GetValueString parses as decimal.
        /// </summary>
        private string m_szEditValue;
        private bool m_bItemError;
        /// <summary>
        /// The default as converted once by InitializeItem. IsDefaultValue and RestoreDefaultValue
        /// compare against and copy from this field, not from the raw DefaultValue.
        /// </summary>
        private string m_szDefaultValue;

        private bool m_bValid = true;

        private BaseNumber m_IPAddrBaseNum;
        #endregion

        #region Properties
        /// <summary>
        /// GetConnectionInfo()処理時にパラメーターが存在していなかった場合のFlagです。
        /// </summary>
        public bool ItemValid
        {
            // Read by IsReadOnlyCol; nothing in this class sets it false, so it stays true unless
            // a caller clears it.
            get { return m_bValid; }
            set { m_bValid = value; }
        }
        /// <summary>
        /// FlexGridで使用する変更データ
        /// </summary>
        public bool Modified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }
        /// <summary>
        /// FlexGridで使用するエラーフラグ
        /// </summary>
        public bool ItemError
        {
            // Cleared by ApplyEditValue; nothing in this class sets it true.
            get { return m_bItemError; }
            set { m_bItemError = value; }
        }
        /// <summary>
        /// 設定番号を取得・設定します。
        /// </summary>
        public ushort SetNo
        {
            get { return m_wSetNo; }
            set { m_wSetNo = value; }
        }
        /// <summary>
        /// FlexGrid表示列を取得・設定します。
        /// </summary>
        public int DispCol
        {
            get { return m_iDispCol; }
            set { m_iDispCol = value; }
        }
        /// <summary>
        /// FlexGrid表示行を取得・設定します。
        /// </summary>
        public int DispRow
        {
            get { return m_iDispRow; }
            set { m_iDispRow = value; }
        }
        #endregion

        #region Item Methods
        /// <summary>
        /// pyMQTT設定アイテムを初期化します。
        /// </summary>
        /// <param name="stMQTTConnection">pyMQTT設定情報構造体のインスタンス</param>
        /// <returns>常に真</returns>
        public bool InitializeItem(ST_PARAM_MQTT_CONNECTION_SETTING stMQTTConnection)
        {
            // 画面仕様項目から取得した初期値を変換
            if ((uint)SettingItemType.INPUT_IP == this.ItemType)
            {
                // The raw default is validated and re-formatted in the current base. TryParse
                // writes its ref argument only on its accepting paths and for an empty address
                // item. A default it rejects, or an empty one for any other item, therefore leaves
                // m_szDefaultValue as it was, which is empty after construction.
                this.TryParse(DefaultValue, false, ref this.m_szDefaultValue);
            }
            //コンボボックス
            else if ((uint)SettingItemType.SEL_EDIT == this.ItemType
                || (uint)SettingItemType.XOR_SEL_BOX == this.ItemType)
            {
                uint wDefaultValue = 0;
                // A default that is not a number parses to 0, so the entry with ID 0 is looked up.
                // For example, "2" yields the name of the entry whose ID is 2.
                uint.TryParse(DefaultValue, out wDefaultValue);
                string wDefaultSelection = GetInputComboString(wDefaultValue);
                m_szDefaultValue = wDefaultSelection;
            }
            else
            {
                m_szDefaultValue = DefaultValue;
            }

            // The edit value starts at the default, so an item with no stored setting shows the
            // default and IsDefaultValue is true.
            m_szEditValue = m_szDefaultValue;

            if (null != stMQTTConnection)
            {
                // Loaded values replace only the edit value. m_szDefaultValue keeps the converted
                // default for a later RestoreDefaultValue.
                GetMQTTConnectionSetting(stMQTTConnection);
            }
            return true;
        }
        /// <summary>
        /// 編集中の値を文字列取得。
        /// </summary>
        /// <param name="szString">取得した編集中の値を格納するパラメータ</param>
        public void GetValueString(ref string szString)
        {
            if ((uint)SettingItemType.INPUT_IP == this.ItemType)
            {
                // The stored edit value is read as decimal and re-rendered in the chosen base.
                // Switching the base therefore changes only what is shown, not m_szEditValue.
                szString = Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.Parse(m_szEditValue, BaseNumber.Decimal).ToString(m_IPAddrBaseNum);
            }
            else
            {
                szString = m_szEditValue;
            }
        }
        /// <summary>
        /// 編集中の値の文字列設定。
        /// </summary>
        /// <param name="szString">設定する編集中の値の文字列を格納するパラメータ</param>
        public EdittingData SetValueString(string szString)
        {
            // Returned as constructed on every early exit and when the text equals the current
            // value, so a no-op edit yields a blank record.
            EdittingData eData = new EdittingData();

            string szReviceString = string.Empty;
            //入力値をチェック。
            uint wError = TryParse(szString, false, ref szReviceString);
            // Only an out-of-range result rejects the input. Other codes, such as the empty-input
            // error for host, port or client ID, fall through with szReviceString still empty, so
            // the edit value is cleared to empty.
            if ((uint)CheckerErrorKind.CHECK_NG_OUT_OF_RANGE == wError)
            {
                return eData;
            }

            if ((uint)SettingItemType.SEL_EDIT == this.ItemType
                || (uint)SettingItemType.XOR_SEL_BOX == this.ItemType)
            {
                // Combo text must match one of the entry names and is stored exactly as typed.
                if (false == IsExistComboSelection(szString))
                {
                    return eData;
                }
                // The typed text is taken as is; TryParse has already confirmed it is a listed
                // name when it was not empty.
                szReviceString = szString;
            }
            else if ((uint)SettingItemType.INPUT_IP == this.ItemType)
            {
                // Non-empty IP text, already formatted in the current base by TryParse, is parsed
                // back with that base. It is then stored through ToString(), the form
                // GetValueString expects.
                if (false == Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.EmptyParse(szReviceString, 1u))
                {
                    szReviceString = Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.Parse(szReviceString, m_IPAddrBaseNum).ToString();
                }
            }


            String szOldValue = string.Empty;
            //旧値を記録。
            szOldValue = m_szEditValue;
            //入力値と編集中の値の違いをチェック。
            if (szReviceString != m_szEditValue)
            {
                // Modified is set only on an actual change and stays set until ApplyEditValue
                // clears it.
                m_szEditValue = szReviceString;
                this.Modified = true;
                //OldValueからNewValueにUndoをつくる。
                CreateUndo(szOldValue, out eData);
            }
            return eData;
        }
        /// <summary>
        /// デフォルト値に戻す。
        /// </summary>
        public EdittingData RestoreDefaultValue()
        {
            EdittingData eData = new EdittingData();
            // Nothing to undo when the edit value already equals the default, so a blank record is
            // returned and Modified is left as it was.
            if (IsDefaultValue())
            {
                return eData;
            }
            // Captured before the overwrite so that CreateUndo can record the old text as
            // BeforeString.
            String szOldValue = m_szEditValue;

            Modified = true;
            m_szEditValue = m_szDefaultValue;
            CreateUndo(szOldValue, out eData);
            return eData;
        }
        /// <summary>
        /// Undo情報を作成します
        /// </summary>
        /// <param name="szOldEditValue">編集前の編集中の値</param>
        /// <param name="EditData">作成したUndo情報</param>
        private void CreateUndo(string szOldEditValue, out EdittingData EditData)
        {
            // The record is filled only when the value really changed. Both callers check this
            // first, so from them it always carries the grid cell and the before and after text.
            EditData = new EdittingData();

            if (szOldEditValue != m_szEditValue)
            {
                EditData.Col = this.DispCol;
                EditData.Row = this.DispRow;
                EditData.BeforeString = szOldEditValue;
                EditData.AfterString = this.m_szEditValue;
            }
        }
        /// <summary>
        /// 編集中の値がデフォルト値であるかをチェックします。
        /// </summary>
        /// <returns>デフォルト値の場合は真</returns>
        public bool IsDefaultValue()
        {
            // Ordinal comparison of the two texts, so two differently formatted forms of the same
            // value count as different.
            return m_szDefaultValue.Equals(m_szEditValue);
        }
        /// <summary>
        /// 入力した文字列を検証し、ST_PARAM_MQTT_CONNECTION_SETTINGにコピーできる状態にします。
        /// </summary>
        /// <returns>チェック結果のエラー種別</returns>
        public uint TryParse(string szString, bool bMessage, ref string szReviceString)
        {
            // Returns CHECK_OK unless a rule below fails. szReviceString is written only where a
            // value is accepted, so on an error the caller's text is kept.
            uint wError = (uint)CheckerErrorKind.CHECK_OK;
            //空文字でない時
            if (!(string.IsNullOrEmpty(szString)))
            {
                //コンボボックス
                if ((uint)SettingItemType.SEL_EDIT == this.ItemType
                    || (uint)SettingItemType.XOR_SEL_BOX == this.ItemType)
                {
                    if (false == IsExistComboSelection(szString))
                    {
                        wError = (uint)CheckerErrorKind.CHECK_NG_OUT_OF_RANGE;
                    }
                    else
                    {
                        szReviceString = szString;
                    }
                }
                else if ((uint)SettingItemType.INPUT_IP == ItemType)
                {
                    // The text is parsed in the current base before the empty check. An address
                    // that counts as empty skips the octet check and becomes the control's
                    // empty-address text.
                    Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress ipAddress = Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.Parse(szString, m_IPAddrBaseNum);
                    if (!Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.EmptyParse(szString, Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.TypeNomal))
                    {
                        if (!ipAddress.CheckOctetValue())
                        {
                            wError = (uint)CheckerErrorKind.CHECK_NG_OUT_OF_RANGE;
                        }
                        else
                        {
                            // An accepted address is stored in the format of the current base.
                            szReviceString = ipAddress.ToString(m_IPAddrBaseNum);
                        }
                    }
                    else
                    {
                        szReviceString = Mileria.GXW3.WorkWindow.Parameter.Common.IPAddressControl.EmptyIPAddress;
                    }
                }
                else
                {
                    szReviceString = szString;
                }
            }
            else
            {
                // Handles empty input. Host, port and client ID report the missing-input error and
                // leave szReviceString untouched. The address item yields the empty address
                // formatted in the current base. Every other item is accepted with CHECK_OK.
                switch (this.ItemID)
                {
                    //サーバーホスト、ポート番号、クライアントIDは未入力チェックのみ行う。
                    case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_SERVER_HOST:
                    case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_PORTNUMBER:
                    case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_CLIENT_ID:
                        {
                            // This code comes from CheckerAccessor.ErrorNo, not CheckerErrorKind.
                            // SetValueString rejects only CHECK_NG_OUT_OF_RANGE, so it lets this
                            // case through.
                            wError = (uint)CheckerAccessor.ErrorNo.ParameterInputDataAllow;
                        }
                        break;
                    case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_ADDRESS:
                        {
                            Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress ipAddress = Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.Parse(Mileria.GXW3.WorkWindow.Parameter.Common.IPAddressControl.EmptyIPAddress, m_IPAddrBaseNum);
                            szReviceString = ipAddress.ToString(m_IPAddrBaseNum);
                        }
                        break;
                    default:
                        break;
                }
            }

            return wError;
        }
        /// <summary>
        /// 編集中の文字列をクリップボードにコピーできる文字列を返します。
        /// </summary>
        /// <returns>コピーできる文字列</returns>
        public string GetClipString()
        {
            string szString = string.Empty;

            // Label rows have no value to copy, so they give an empty string.
            if ((uint)SettingItemType.LABEL == this.ItemType)
            {
                return szString;
            }

            this.GetValueString(ref szString);

            return szString;
        }
        /// <summary>
        /// 変更フラグとエラーフラグをクリアします。
        /// </summary>
        /// <returns>常に真</returns>
        public bool ApplyEditValue()
        {
            // Called after the edit value has been committed; neither the edit value nor the
            // default is touched.
            this.Modified = false;
            this.ItemError = false;
            return true;
        }
        /// <summary>
        /// FlexGridアイテムが設定不要の行かどうか
        /// </summary>
        /// <returns>設定不要の場合は真</returns>
        public bool IsReadOnlyCol()
        {
            // Unregistered rows and rows flagged invalid are read-only; every other row is
            // editable.
            if ((uint)SettingItemType.UNREGIST == this.ItemType)
            {
                return true;
            }

            //接続情報取得時に項目が存在しなければ編集不可
            if (false == this.ItemValid)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 編集中の値を設定情報構造体に格納できるよう登録します。
        /// </summary>
        /// <param name="stMQTTConnectionSetting">MQTT接続設定情報構造体のインスタンス</param>
        /// <returns>常に真</returns>
        public bool RegistEditValue(ref ST_PARAM_MQTT_CONNECTION_SETTING stMQTTConnectionSetting)
        {
            // Only the structure field matching this item's ID is written; items whose ID has no
            // case leave the structure unchanged.
            SetMQTTConnectionSetting(ref stMQTTConnectionSetting);
            return true;
        }
        /// <summary>
        /// 未入力（未選択）であればチェックエラーの情報を登録します。
        /// </summary>
        /// <param name="checker">入力チェック機能アクセス機能のインスタンス</param>
        /// <returns>常に真</returns>
        public bool CheckInputNone(ref CheckerAccessor checker)
        {
            // Returns false only when an error has been recorded on the checker.
            bool bRet = true;

            // Empty text counts as missing only when it differs from the default, so an item whose
            // default is empty never reports the empty-input error.
            if ((false == this.IsDefaultValue())
                    && (string.Empty == this.m_szEditValue))
            {
                //未入力であればエラーを出力
                checker.MakeUIError((uint)CheckerAccessor.ErrorNo.ParameterInputDataAllow, this.ItemID, this.SetNo, (uint)this.DispCol);
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// IPアドレスの入力表示を設定します。
        /// </summary>
        /// <param name="BaseNum">書式</param>
        public void SetIPAddrBaseNum(BaseNumber BaseNum)
        {
            // Affects later parsing in TryParse and SetValueString and display in GetValueString;
            // m_szEditValue itself is not converted.
            this.m_IPAddrBaseNum = BaseNum;
        }
        /// <summary>
        /// IPアドレスの入力表示を取得します。
        /// </summary>
        /// <returns>書式</returns>
        public BaseNumber GetIPAddrBaseNum()
        {
            return m_IPAddrBaseNum;
        }
        /// <summary>
        /// 各アイテムに編集値を格納します。
        /// </summary>
        /// <param name="stMQTTConnectionSetting">格納する構造体</param>
        private void SetMQTTConnectionSetting(ref ST_PARAM_MQTT_CONNECTION_SETTING stMQTTConnectionSetting)
        {
            // Host and address read dwServerMethod from the structure. The server-method item must
            // therefore be registered into the same structure before them for the current choice
            // to apply.
            switch (this.ItemID)
            {
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_SERVER_METHOD:
                    {
                        uint wServerMethod = GetInputComboID(m_szEditValue);
                        stMQTTConnectionSetting.dwServerMethod = wServerMethod;
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_SERVER_HOST:
                    {
                        if ((uint)MQTTConnectionSetting.ConnectionMethodItemID.CONNECTION_METHOD_IPADDRESS == stMQTTConnectionSetting.dwServerMethod)
                        {
                            // With the IP-address connection method, the host reverts to the raw
                            // DefaultValue. Both the edit value and the structure field are
                            // overwritten.
                            m_szEditValue = DefaultValue;
                        }
                        stMQTTConnectionSetting.szServerHost = m_szEditValue;
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_ADDRESS:
                    {
                        if (stMQTTConnectionSetting.dwServerMethod == (uint)MQTTConnectionSetting.ConnectionMethodItemID.CONNECTION_METHOD_HOST)
                        {
                            // Likewise, with the host connection method the address reverts to
                            // DefaultValue before conversion.
                            m_szEditValue = DefaultValue;
                        }
                        // Empty address text is stored as 0. Otherwise the text is converted as
                        // decimal, matching the form in which the edit value is kept.
                        uint wIPAddress = Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.EmptyParse(m_szEditValue, Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.TypeNomal) ? 0 : Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.ToValue(m_szEditValue, BaseNumber.Decimal);
                        stMQTTConnectionSetting.dwServerIPAddress = wIPAddress;
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_PORTNUMBER:
                    {
                        uint wPortNumber = 0;
                        // Port text that does not parse leaves 0. For example, "1883" stores 1883
                        // and "abc" stores 0.
                        uint.TryParse(m_szEditValue, out wPortNumber);
                        stMQTTConnectionSetting.dwServerPortNo = wPortNumber;
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_CLIENT_ID:
                    {
                        stMQTTConnectionSetting.szClientID = m_szEditValue;
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_USER_NAME:
                    {
                        stMQTTConnectionSetting.szUserName = m_szEditValue;
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_PASS_WORD:
                    {
                        stMQTTConnectionSetting.szPassword = m_szEditValue;
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_AUTHENTICATION_SETTINGS:
                    {
                        //コンボ選択肢取得
                        bool bAuthenticationCheck = true;
                        uint wAuthenticationID = GetInputComboID(m_szEditValue);
                        // Any non-zero entry ID switches authentication on; the entry with ID 0
                        // switches it off.
                        bAuthenticationCheck = (0 != wAuthenticationID);

                        stMQTTConnectionSetting.bServerAuthenticationCheck = bAuthenticationCheck;
                    }
                    break;
            }
        }
        /// <summary>
        /// 各アイテムの取得情報をセットまたは編集値に格納します。
        /// </summary>
        /// <param name="stMQTTConnectionSetting">取得元の構造体</param>
        private void GetMQTTConnectionSetting(ST_PARAM_MQTT_CONNECTION_SETTING stMQTTConnectionSetting)
        {
            // Reverse of SetMQTTConnectionSetting: the structure field for this item's ID is
            // turned into grid text. Items whose ID has no case keep the default set by
            // InitializeItem.
            string szItemChangeData = string.Empty;
            switch (this.ItemID)
            {
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_SERVER_METHOD:
                    {
                        //コンボボックスの入力表示変更
                        szItemChangeData = GetInputComboString(stMQTTConnectionSetting.dwServerMethod);
                        m_szEditValue = szItemChangeData;
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_SERVER_HOST:
                    {
                        m_szEditValue = stMQTTConnectionSetting.szServerHost;
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_ADDRESS:
                    {
                        Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress ipAddress = new Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress(Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.TypeNomal, stMQTTConnectionSetting.dwServerIPAddress);
                        // The stored number is rendered with ToString(), the form that
                        // GetValueString and SetMQTTConnectionSetting read as decimal.
                        m_szEditValue = ipAddress.ToString();
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_PORTNUMBER:
                    {
                        m_szEditValue = stMQTTConnectionSetting.dwServerPortNo.ToString();
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_CLIENT_ID:
                    {
                        m_szEditValue = stMQTTConnectionSetting.szClientID;
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_USER_NAME:
                    {
                        m_szEditValue = stMQTTConnectionSetting.szUserName;
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_PASS_WORD:
                    {
                        m_szEditValue = stMQTTConnectionSetting.szPassword;
                    }
                    break;
                case (uint)MQTTConnectionSetting.ParameterPartComponentType.MQTT_AUTHENTICATION_SETTINGS:
                    {
                        //bool⇒uintに変換して設定する
                        uint wAuthenticationFlag = 0;
                        if (false == stMQTTConnectionSetting.bServerAuthenticationCheck)
                        {
                            wAuthenticationFlag = 0;
                        }
                        else
                        {
                            // true maps to entry ID 1. After a round trip, any non-zero ID chosen
                            // earlier therefore reads back as the entry with ID 1.
                            wAuthenticationFlag = 1;
                        }
                        szItemChangeData = GetInputComboString(wAuthenticationFlag);
                        m_szEditValue = szItemChangeData;
                    }
                    break;
            }
        }
        #endregion
    }
}
