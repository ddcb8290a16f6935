/*
 * Edits a signed integer that the entity holds in base units and that is shown divided by Unit.
 * InitializeItem converts the default and the stored value to display strings. SetValueString
 * normalizes input via TryParse and, on a change, records an EdittingData entry and notifies
 * listeners with the value multiplied back by Unit. RegistValue parses the display string, scales
 * it and writes it. Display strings hold truncated quotients, so a stored 1500 with Unit 1000
 * shows as 1 and is written back as 1000.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// 整数値を扱うパラメータ項目情報クラスです。
    /// </summary>
    public class ParameterItemInfoInteger : ParameterItemInfo
    {
        #region メンバ変数

        /// <summary>
        /// Both stay empty until InitializeItem or an edit sets them; IsDefaultValue compares these
        /// strings directly.
        /// </summary>
        string m_szDefaultValue; // 既定値（表示値）
        string m_szEditValue;    // 設定値（表示値）

        #endregion

        #region コンストラクタ

        // コンストラクタ
        public ParameterItemInfoInteger(EventTransfer EventTransferInstance)
            : base( EventTransferInstance )
        {
            m_szDefaultValue = "";
            m_szEditValue = "";
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 項目を初期化します。
        /// </summary>
        /// <returns>成功か失敗か</returns>
        public override bool InitializeItem()
        {
            // 既定値の設定
            if( DefaultValue != null && DefaultValue != "" )
            {
                int value = 0;
                if( int.TryParse( DefaultValue, out value ) == false )
                {
                    return false;
                }
                // The cast truncates toward zero: "1500" with Unit 1000 gives "1", and "-1500"
                // gives "-1".
                value = (int)( value / Unit );
                m_szDefaultValue = value.ToString();
            }

            // レジスト値の設定
            if( GetEntitySettingValue() == true )
            {
                int iValue = 0;
                // Read only when GetEntitySettingValue returns true; otherwise the edit string
                // stays empty.
                uint result = m_EntityAccessor.GetEditingValue_Integer( NodeID, ref iValue );
                if( result != EntityLightReturnCode.ELR_NoError )
                {
                    return false;
                }
                iValue = (int)( iValue / Unit );
                m_szEditValue = iValue.ToString();
            }
            return true;
        }
        /// <summary>
        /// 設定値の文字列を取得します。
        /// </summary>
        /// <param name="szString">表示する文字列</param>
        public override void GetValueString( ref string szString )
        {
            // 表示更新
            if( String.IsNullOrEmpty( m_szEditValue ) == true )
            {
                szString = "";
                return;
            }

            szString = m_szEditValue;
            // The unit text is added only to a non-empty value, after one space.
            if( UnitStr != null && UnitStr != "" )
            {
                szString = szString + " " + UnitStr;
            }
        }
        /// <summary>
        /// 指定した文字列を設定する前処理をします。
        /// </summary>
        /// <param name="szString">表示する文字列</param>
        /// <returns>編集操作クラス</returns>
        public override EdittingData SetValueString( string szString )
        {
            EdittingData Editting = new EdittingData();
            // TryParse を経由して実際に設定する値を取得
            string szReviceString = szString;
            // The warning from TryParse is ignored. Non-integer input is kept as typed, because
            // TryParse leaves szReviceString unchanged in that case.
            this.TryParse( szString, ref szReviceString, false );
            // 一致しない時は、編集済
            if( szReviceString != m_szEditValue )
            {
                // The comparison is on normalized text, so "+007" against a current "7" records no
                // edit.
                Editting.Col = DispCol;
                Editting.Row = DispRow;
                Editting.BeforeString = m_szEditValue;
                Editting.AfterString = szReviceString;
                m_szEditValue = szReviceString;
                Modified = true;
                this.NotifyChange( m_szEditValue );
            }
            return Editting;
        }
        /// <summary>
        /// 編集中の設定値をレジストへ反映します。
        /// </summary>
        /// <returns>成功か失敗か</returns>
        public override bool RegistEditValue()
        {
            return RegistValue( m_szEditValue );
        }
        /// <summary>
        /// 指定した文字列の設定値をレジストへ反映します。
        /// </summary>
        /// <param name="szDevString">デバイスを表す文字列</param>
        /// <returns>成功か失敗か</returns>
        public override bool RegistEditValue( string szEditValue )
        {
            return RegistValue( szEditValue );
        }
        /// <summary>
        /// 既定値に戻します。
        /// </summary>
        public override EdittingData RestoreDefaultValue()
        {
            EdittingData Editting = new EdittingData();
            // Restoring compares display strings, so a default and edit value that differ only in
            // spelling count as different.
            if( m_szEditValue != m_szDefaultValue )
            {
                Modified = true;
                Editting.Col = DispCol;
                Editting.Row = DispRow;
                Editting.BeforeString = m_szEditValue;
                Editting.AfterString = m_szDefaultValue;
                m_szEditValue = m_szDefaultValue;
                this.NotifyChange( m_szEditValue );
            }
            return Editting;
        }
        /// <summary>
        /// 既定値と現在値の一致を調べます。
        /// </summary>
        /// <returns>既定値と現在値の一致結果</returns>
        public override bool IsDefaultValue()
        {
            return m_szEditValue == m_szDefaultValue ? true : false;
        }
         /// <summary>
        /// 項目値が整数値か否かを返します。
        /// </summary>
        /// <returns>bool</returns>
        public override bool IsNumericItem() 
        {
            return true;
        }
        /// <summary>
        /// 項目値が符号付整数値か否かを返します。
        /// </summary>
        /// <returns>bool</returns>
        public override bool IsSignedItem()
        {
            return true;
        }
        /// <summary>
        /// 入力された文字列が、設定値を構成する文字列の種類からなっているかを検査します。 
        /// </summary>
        /// <param name="szString">設定値を構成する文字列</param>
        /// <param name="szReviceString">修正した文字列</param>
        /// <param name="bMessage">エラーメッセージを表示する必要が有れば、Trueを指定する</param>
        /// <returns>文字列の種類からなっている場合は、true、それ以外はfalse</returns>
        public override uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
        {
            // Returns 2 for text that int.TryParse rejects, leaving szReviceString unchanged;
            // otherwise it returns 0. Valid text is rewritten by int.ToString, so "+007" becomes
            // "7". Empty text stays empty when IsValidSetting is true and becomes "0" when it is
            // false. bMessage is not used.
            uint uiWarning = 0;
            // チェック
            string szWork = szString;
            if( String.IsNullOrEmpty( szWork ) == true )
            {
                // 空欄は直しようが無いので、許可不許可だけ
                if( IsValidSetting() == false )
                {
                    int nWork = 0;
                    szReviceString = nWork.ToString();
                }
            }
            else
            {
                int nWork = 0;
                if( int.TryParse( szWork, out nWork ) == false )
                {
                    uiWarning = 2;
                }
                else
                {
                    szReviceString = nWork.ToString();
                }
            }

            return uiWarning;
        }
        /// <summary>
        /// 項目値をクリップボードに入れる文字列を取得します。
        /// </summary>
        /// <returns>クリップボード文字列</returns>
        public override string GetClipString()
        {
            // 項目が禁止なら禁止文字列（違うかも…）
            if( ItemValid == false && InvalidValue != "" )
            {
                return InvalidValue;
            }
            return m_szEditValue;
        }
        #endregion

        #region メンバ関数

        /// <summary>
        /// 指定した文字列の設定値をレジストへ反映します。
        /// </summary>
        /// <param name="szValue">設定する文字列</param>
        /// <returns>成功か失敗か</returns>
        private bool RegistValue( string szValue )
        {
            if( String.IsNullOrEmpty( szValue ) == true )
            {
                // Empty text writes nothing to the integer node and calls only
                // RegistSetting(false).
                return RegistSetting( false );
            }

            // 表示値文字列を倍率を加算した値に設定する
            int iValue = 0;
            if( int.TryParse( szValue, out iValue ) == false )
            {
                return false;
            }

            // Scales the display value back to base units, so "2" with Unit 1000 writes 2000. The
            // product is cast to int.
            iValue = (int)( iValue * Unit );

            // レジスト反映
            uint result = m_EntityAccessor.SetEditingValue_Integer( NodeID, ref iValue );
            if( result != EntityLightReturnCode.ELR_NoError )
            {
                return false;
            }
            // RegistSetting(true) runs only after the entity write succeeds.
            if( RegistSetting( true ) == false )
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// パラメータ値変更通知を送信します。
        /// </summary>
        /// <param name="szValue">設定値</param>
        private void NotifyChange( string szValue )
        {
            if( m_EventTransferInstance.IsRegistNode( m_EntityAccessor.ConnectElementID, NodeID ) == true )
            {
                int iValue = 0;
                // A display string that is not an integer sends no notification.
                if( int.TryParse( szValue, out iValue ) == true )
                {
                    iValue = (int)( iValue * Unit );
                    // 通知送信
                    ParamEventArgs data = m_EntityAccessor.CreateIntParamData_Integer( iValue );
                    m_EventTransferInstance.FireNotify( m_EntityAccessor.ConnectElementID, NodeID, data );
                }
            }
        }
        #endregion
    }
}
