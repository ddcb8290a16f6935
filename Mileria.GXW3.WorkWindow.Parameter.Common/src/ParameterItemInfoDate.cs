/*
 * Edits a 32-bit mask through a date-setting dialog and shows it as a comma-terminated list of the
 * dialog's labels for the set bits. The mask is read from the entity as an unsigned integer in
 * InitializeItem and written back unchanged by RegistEditValue. ShowLinkEditor opens the dialog on
 * the current mask and passes the result through SetValueString, so dialog edits and typed strings
 * share the same string-to-mask conversion and change notification. Labels and bit positions come
 * from a DateSettingDialog configured with ItemType.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// 日時設定ダイアログを扱うパラメータ項目情報クラスです。
    /// </summary>
    public class ParameterItemInfoDate : ParameterItemInfo
    {
        #region メンバ変数

        /// <summary>
        /// Both masks start at 0 in the constructor. Bit n-1 set means label position n is
        /// selected.
        /// </summary>
        uint m_dwDefaultValue;                          // 既定値
        uint m_dwEditValue;                             // 設定値

        #endregion

        #region コンストラクタ

        // コンストラクタ
        public ParameterItemInfoDate( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
            m_dwDefaultValue = 0;
            m_dwEditValue = 0;
        }
        #endregion


        #region 公開メソッド
        /// <summary>
        /// エディタコントロール上のリンクをクリックしたときに呼ばれるメソッドです。
        /// </summary>
        /// <param name="ParentControl">エディタコントロールの親</param>
        public override void ShowLinkEditor( Control ParentControl )
        {
            // The dialog is disposed when the using block ends, whatever the dialog result.
            using( DateSettingDialog dlg = new DateSettingDialog() )
            {
                dlg.DialogType = ItemType;
                dlg.EditValue = m_dwEditValue;
                if( DialogResult.OK == dlg.ShowDialog() )
                {
                    // The chosen mask is turned into text so the change follows the same path as
                    // typed input.
                    string szValue = CovertValueToString( dlg.EditValue );
                    //　ここから、今までのApplyEditValue( szValue ) メソッドの中身
                    EdittingData Editting = SetValueString( szValue );
                    // 編集操作情報登録
                    if( Editting.IsEditting() == true )
                    {
                        OperationData OpData = new OperationData();
                        // Expects the editor container to hold at least one control; the first one
                        // is recorded as the editor for this operation.
                        OpData.EditorControl = m_EditorContainer.Controls[0];
                        OpData.EditGroup = GroupID;
                        OpData.AddData( Editting );
                        m_EventTransferInstance.FireEvent<OperationData>(m_EntityAccessor.ConnectElementID, EventType.RegistOperationData, OpData);
                    }
                    //　ここまで、今までのApplyEditValue( szValue ) メソッドの中身
                }
            }
        }

        /// <summary>
        /// 項目を初期化します。
        /// </summary>
        /// <returns>成功か失敗か</returns>
        public override bool InitializeItem()
        {
            // 既定値の設定
            if( DefaultValue != null && DefaultValue != "" )
            {
                // An unparsable default aborts initialization before the entity is read. A missing
                // or empty default leaves the mask at 0.
                if( uint.TryParse( DefaultValue, out m_dwDefaultValue ) == false )
                {
                    return false;
                }
            }

            // レジスト値の設定
            if( GetEntitySettingValue() == true )
            {
                // The entity is read only when GetEntitySettingValue returns true; otherwise the
                // edit mask stays 0.
                uint result = m_EntityAccessor.GetEditingValue_UInteger( NodeID, ref m_dwEditValue );
                if( result != EntityLightReturnCode.ELR_NoError )
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 設定値の文字列を取得します。
        /// </summary>
        /// <param name="szString">表示する文字列</param>
        public override void GetValueString( ref string szString )
        {
            szString = CovertValueToString( m_dwEditValue );
        }
        /// <summary>
        /// 指定した文字列を設定する前処理をします。
        /// </summary>
        /// <param name="szString">表示する文字列</param>
        /// <returns>編集操作クラス</returns>
        public override EdittingData SetValueString( string szString )
        {
            EdittingData Editting = new EdittingData();
            // The string is converted first so that equality is judged on masks: labels for the
            // same bits in a different order count as no change.
            uint dwWork = CovertStringToValue( szString );
            // 一致しない時は、編集済
            if( dwWork != m_dwEditValue )
            {
                Editting.Col = DispCol;
                Editting.Row = DispRow;
                // 編集操作情報用の文字列情報が必要になったので取得
                string beforeStr = "";
                // The before-text is taken while m_dwEditValue still holds the old mask. Moving
                // this below the assignment would record the new value as both before and after.
                GetValueString( ref beforeStr );
                Editting.BeforeString = beforeStr;
                Editting.AfterString = szString;
                // 値の更新
                m_dwEditValue = dwWork;
                Modified = true;
                this.NotifyChange( m_dwEditValue );
            }
            return Editting;
        }
        /// <summary>
        /// 編集中の設定値をレジストへ反映します。
        /// </summary>
        /// <returns>成功か失敗か</returns>
        public override bool RegistEditValue()
        {
            // レジスト反映
            uint result = m_EntityAccessor.SetEditingValue_UInteger( NodeID, ref m_dwEditValue );
            if( result != EntityLightReturnCode.ELR_NoError )
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 指定した文字列の設定値をレジストへ反映します。
        /// </summary>
        /// <param name="szDevString">デバイスを表す文字列</param>
        /// <returns>成功か失敗か</returns>
        public override bool RegistEditValue( string szEditValue )
        {
            // Converts and writes the given string without changing m_dwEditValue and without
            // notifying.
            uint dwReviceValue = CovertStringToValue( szEditValue );
            // レジスト反映
            uint result = m_EntityAccessor.SetEditingValue_UInteger( NodeID, ref dwReviceValue );
            if( result != EntityLightReturnCode.ELR_NoError )
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 既定値に戻します。
        /// </summary>
        public override EdittingData RestoreDefaultValue()
        {
            EdittingData Editting = new EdittingData();
            // The before and after texts are rebuilt from the masks, so they use the same label
            // list format as GetValueString.
            if( m_dwEditValue != m_dwDefaultValue )
            {
                Modified = true;
                Editting.Col = DispCol;
                Editting.Row = DispRow;
                Editting.BeforeString = CovertValueToString( m_dwEditValue );
                Editting.AfterString = CovertValueToString( m_dwDefaultValue );
                m_dwEditValue = m_dwDefaultValue;
                this.NotifyChange( m_dwDefaultValue );
            }
            return Editting;
        }
        /// <summary>
        /// 既定値と現在値の一致を調べます。
        /// </summary>
        /// <returns>既定値と現在値の一致結果</returns>
        public override bool IsDefaultValue()
        {
            return m_dwEditValue == m_dwDefaultValue ? true : false;
        }
        #endregion

        #region メッセージハンドラ
        #endregion

        #region メンバ関数
        /// <summary>
        /// 値を文字列に変換します。
        /// </summary>
        /// <param name="dwValue">値</param>
        /// <returns>変換した文字列</returns>
        private string CovertValueToString( uint dwValue )
        {
            // Bits are visited from position 1 (value 1) up to 32, and each set bit adds its label
            // and a comma. So 5 gives label(1) + "," + label(3) + ",", and 0 gives an empty
            // string.
            string szValue = "";

            // 全ビットパターンを文字列に加算する
            DateSettingDialog DateDialog = new DateSettingDialog();
            // A separate dialog instance is created here only to look up labels for ItemType.
            DateDialog.DialogType = ItemType;
            uint dwTest = 1;
            for( uint ii = 1; ii <= 32; ++ii )
            {
                if( ( dwValue & dwTest ) > 0 )
                {
                    szValue += DateDialog.GetBitPosString( ii ) + ",";
                }
                dwTest = dwTest << 1;
            }
            return szValue;
        }
        /// <summary>
        /// 文字列を値に変換します。
        /// </summary>
        /// <param name="szValue">文字列</param>
        /// <returns>変換した値</returns>
        private uint CovertStringToValue( string szValue )
        {
            uint dwValue = 0;
            // 文字列からビットを解析して、値を作る
            DateSettingDialog DateDialog = new DateSettingDialog();
            DateDialog.DialogType = ItemType;
            // Each comma-separated piece is looked up on its own. A null string throws at Split.
            string[] szParser = szValue.Split( ',' );
            for( uint ii = 0; ii < szParser.Length; ++ii )
            {
                uint dwPos = DateDialog.GetStringBitPos( szParser[ii] );
                // Pieces that map to position 0 add no bit.
                if( 0 < dwPos )
                {
                    uint dwBit = 1;
                    // Shifts dwPos-1 times, so position 1 is 0x1 and position 3 is 0x4. A position
                    // above 32 shifts the bit out and adds nothing.
                    for( uint jj = 0; jj < dwPos - 1; ++jj )
                    {
                        dwBit = dwBit << 1;
                    }
                    dwValue |= dwBit;
                }
            }

            return dwValue;
        }
        /// <summary>
        /// パラメータ値変更通知を送信します。
        /// </summary>
        /// <param name="dwValue">設定値</param>
        private void NotifyChange( uint dwValue )
        {
            // 呼出判定
            if( m_EventTransferInstance.IsRegistNode( m_EntityAccessor.ConnectElementID, NodeID ) == true )
            {
                // 通知送信
                ParamEventArgs data = m_EntityAccessor.CreateIntParamData_UInteger(dwValue);
                // Listeners receive the raw mask, not the label text.
                m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NodeID, data);
            }
        }
        #endregion
    }
}
