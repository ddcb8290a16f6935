/*
 * Holds a time-span parameter as display text in scaled units and converts it to and from the
 * entity's double value. InitializeItem divides both the raw default and the stored value by Unit
 * and formats them with DecPlace decimals. SetValueString runs user input through TryParse, which
 * cuts excess decimals and normalizes the format, before storing it. RegistValue multiplies by
 * Unit again before writing. Each real change is logged in an EdittingData entry and sent through
 * NotifyChange to listeners registered for this node.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パラメータチャンネルアイテム情報
    /// </summary>
    public class ParameterChannelItemInfoTimeSpan : ParameterChannelItemInfo
    {
        #region インスタンス変数

        /// <summary>
        /// デフォルト値
        /// </summary>
        private string m_szDefaultValue;

        /// <summary>
        /// 編集値
        /// </summary>
        private string m_szEditValue;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント中継機(他コンポーネントから手動で設定)</param>
        public ParameterChannelItemInfoTimeSpan( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
            // Both strings start empty, so an item whose DefaultValue is empty keeps "" as its
            // default.
            m_szDefaultValue = "";
            m_szEditValue = "";
        }

        /// <summary>
        /// 動的アイテムの初期化(Itemから呼ばれる)
        /// </summary>
        /// <returns>成否(true:成功、false:失敗)</returns>
        public override bool InitializeItem()
        {
            if( String.IsNullOrEmpty( DefaultValue ) == false )
            {
                // デフォルト値を数値へ変換
                double dbDefaultValue = 0;
                // Parsing uses the shared invariant-style format info rather than the current
                // culture, so "." is the decimal separator whatever the user locale is. An
                // unparseable default fails initialization before the entity is read.
                if( double.TryParse( DefaultValue, System.Globalization.NumberStyles.Float,
                    Standard.Managed.Globalization.NumberFormat.DefaultInfo,
                    out dbDefaultValue ) == false )
                {
                    // 変換失敗
                    return false;
                }
                // Example: DefaultValue "300", Unit 60 and DecPlace 2 give 300 / 60 = 5, which is
                // formatted as "5.00". The default is kept in display units, so it compares
                // directly with edit values.
                dbDefaultValue = dbDefaultValue / Unit;

                // 数値から文字列へ変換
                m_szDefaultValue = dbDefaultValue.ToString( "F" + DecPlace.ToString(),
                    Standard.Managed.Globalization.NumberFormat.DefaultInfo );
            }

            if( GetEntitySettingValue() == true )
            {
                // 編集値←エンティティからデータ(時分秒型)を取得
                double dbEditValue = 0;
                // The accessor has no list variant here, so ValueIndex is not consulted for time
                // spans.
                uint uiRet = m_EntityAccessor.GetEditingValue_TimeSpan( NodeID, ref dbEditValue );
                if( uiRet != 0 )
                {
                    return false;
                }
                // The stored value is converted to display units in the same way as the default,
                // so an unedited value equals the default string exactly and IsDefaultValue works.
                dbEditValue = dbEditValue / Unit;

                // 編集値を丸めた値を文字列に変換
                m_szEditValue = dbEditValue.ToString( "F" + DecPlace.ToString(),
                    Standard.Managed.Globalization.NumberFormat.DefaultInfo );
            }
            return true;
        }

        /// <summary>
        /// 編集値文字列を返す
        /// </summary>
        /// <param name="szString">編集値文字列</param>
        public override void GetValueString( ref string szString )
        {
            if( ( m_szEditValue == null ) || ( m_szEditValue == String.Empty ) )
            {
                // 空文字のとき
                szString = "";
                return;
            }

            szString = m_szEditValue;

            // 所定の単位を追加
            if( ( UnitStr != null ) && ( UnitStr != String.Empty ) )
            {
                // The unit label is appended only for display; the edit value itself stays a bare
                // number for parsing and comparison.
                szString = szString + " " + UnitStr;
            }
        }

        /// <summary>
        /// 編集値の文字列を設定
        /// </summary>
        /// <param name="szString">設定文字列</param>
        /// <returns>編集ログ</returns>
        public override EdittingData SetValueString( string szString )
        {
            EdittingData oEdittingData = new EdittingData();

            // 入力文字列に対して、リバイズを実行する(丸め込んだ文字列をセット)
            string szRevise = szString;
            // szRevise starts as the raw input because TryParse leaves it unassigned when the
            // input is empty and the setting is valid, or when parsing fails (state 2). In those
            // cases the raw text is stored, and the returned state is ignored here.
            TryParse( szString, ref szRevise );

            // Example: "1.2345" with DecPlace 2 is revised to "1.23". If the current value is
            // already "1.23", nothing is logged or notified.
            if( szRevise != m_szEditValue )
            {
                oEdittingData.Col = DispCol;
                oEdittingData.Row = DispRow;
                oEdittingData.BeforeString = m_szEditValue;
                oEdittingData.AfterString = szRevise;
                m_szEditValue = szRevise;
                Modified = true;

                // 編集値の変更通知
                NotifyChange( m_szEditValue );
            }

            return oEdittingData;
        }

        /// <summary>
        /// 編集値をエンティティに登録
        /// </summary>
        /// <returns>成否(true:成功、false:失敗)</returns>
        public override bool RegistEditValue()
        {
            return RegistValue( m_szEditValue );
        }

        /// <summary>
        /// 編集値をエンティティに登録(設定ファイルのインポート用)
        /// </summary>
        /// <param name="szEditValue">編集値文字列</param>
        /// <returns>成否(true:成功、false:失敗)</returns>
        public override bool RegistEditValue( string szEditValue )
        {
            return RegistValue( szEditValue );
        }

        /// <summary>
        /// デフォルト値へ戻す
        /// </summary>
        /// <returns>編集ログ</returns>
        public override EdittingData RestoreDefaultValue()
        {
            EdittingData oEdittingData = new EdittingData();

            // Restoring is a no-op when the value already equals the default, so no entry is
            // logged and no notification is sent.
            if( m_szEditValue != m_szDefaultValue )
            {
                Modified = true;
                oEdittingData.Col = DispCol;
                oEdittingData.Row = DispRow;
                oEdittingData.BeforeString = m_szEditValue;
                oEdittingData.AfterString = m_szDefaultValue;
                m_szEditValue = m_szDefaultValue;

                // 編集値の変更通知
                NotifyChange( m_szEditValue );
            }

            return oEdittingData;
        }

        /// <summary>
        /// 編集値がデフォルト値か参照
        /// </summary>
        /// <returns>比較結果(true:同じ、false:異なる)</returns>
        public override bool IsDefaultValue()
        {
            // Both sides are formatted with the same DecPlace, so "5.00" matches "5.00" but not
            // "5".
            return ( m_szEditValue == m_szDefaultValue );
        }

        /// <summary>
        /// 数値アイテムか参照
        /// </summary>
        public override bool IsNumericItem()
        {
            return true;
        }

		/// <summary>
        /// 小数アイテムか参照
        /// </summary>
        public override bool IsDecimalItem()
        {
            // Together with IsNumericItem, this tells callers that the value is a number that may
            // have a fractional part.
            return true;
        }

        /// <summary>
        /// 編集値のリバイズ
        /// </summary>
        /// <param name="szString">入力値</param>
        /// <param name="szReviceString">リバイズ値</param>
        /// <param name="bMessage">メッセージ表示フラグ</param>
        /// <returns>リバイズ状態</returns>
        public override uint TryParse( string szString, ref string szReviceString, bool bMessage = false )
        {
            uint uiState = 0;
            string szTargetString = szString;

            // With empty input and a valid setting, szReviceString is left as the caller set it,
            // which lets an empty entry stay empty.
            if( String.IsNullOrEmpty( szTargetString ) )
            {
                if( IsValidSetting() == false )
                {
                    // Zero with scale 1. Formatting with "F" and DecPlace gives "0.00" for
                    // DecPlace 2, or "0" for DecPlace 0.
                    decimal dcMinValue = new decimal( 0, 0, 0, false, 1 );
                    szReviceString = dcMinValue.ToString( "F" + DecPlace.ToString(),
                        Standard.Managed.Globalization.NumberFormat.DefaultInfo );
                }
            }
            else
            {
                bool bRevise = false;
                // Extra decimals are cut off before parsing, which truncates the value rather than
                // rounding it: "1.239" with DecPlace 2 becomes "1.23".
                TrimInvalidDecimalPlace( ref szTargetString, ref bRevise );

                decimal dcRange = new decimal( 0, 0, 0, false, 1 );
                if( decimal.TryParse( szTargetString, System.Globalization.NumberStyles.Float,
                    Standard.Managed.Globalization.NumberFormat.DefaultInfo,
                    out dcRange ) == false )
                {
                    // State 2 means the text could not be read as a number, and szReviceString is
                    // not updated.
                    uiState = 2;
                }
                else
                {
                    // リバイズ(編集値として扱うため丸める必要はない)
                    szReviceString = dcRange.ToString( "F" + DecPlace.ToString(),
                        Standard.Managed.Globalization.NumberFormat.DefaultInfo );

                    // 小数点以下の桁数を削除されたので丸め警告
                    if( bRevise == true )
                    {
                        // State 11 marks that digits were dropped and the value was otherwise
                        // accepted. Either way, the string is re-formatted, so "5" becomes "5.00".
                        uiState = 11;
                    }
                }
            }

            return uiState;
        }

        /// <summary>
        /// コピー文字列を返す
        /// </summary>
        /// <returns>文字列値</returns>
        public override string GetClipString()
        {
            // Unlike GetValueString, the copied text has no unit label, so pasting it back parses
            // cleanly.
            return m_szEditValue;
        }

        /// <summary>
        /// リバイズメッセージの表示
        /// </summary>
        public override void ShowReviseMessage()
        {
            string szCaption = StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_MBOX_CAPTION_CHANGE_SETTING );
            string szMessage = "";
            // With DecPlace 0 only whole numbers are allowed, so a different message is used;
            // otherwise the allowed number of decimals is inserted into the message.
            if( DecPlace == 0 )
            {
                szMessage = StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_MBOX_MESSAGE_OUT_OF_RANGE_BECAUSE_INTEGER_ONLY );
            }
            else
            {
                szMessage = string.Format( StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_MBOX_MESSAGE_OUT_OF_RANGE_BECAUSE_INVALID_DECIMAL_PLACE ), DecPlace );
            }
            System.Windows.Forms.MessageBox.Show( szMessage, szCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk );
        }

        /// <summary>
        /// 編集値の文字列を直接設定
        /// </summary>
        /// <param name="szEditValue">編集値文字列</param>
        public override void SetEditValueStr( string szEditValue )
        {
            m_szEditValue = szEditValue;
        }

        /// <summary>
        /// 編集値の文字列を直接取得
        /// </summary>
        /// <returns>編集値文字列</returns>
        public override string GetEditValueStr()
        {
            return m_szEditValue;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 編集値をエンティティに登録
        /// </summary>
        /// <param name="szValue">設定文字列</param>
        /// <returns>成否(true:成功、false:失敗)</returns>
        private bool RegistValue( string szValue )
        {
            if( String.IsNullOrEmpty( szValue ) )
            {
                // An empty value writes nothing to the entity and only reports
                // RegistSetting(false).
                return( RegistSetting( false ) );
            }

            // 入力文字列を数値に変換
            decimal dcValue = new decimal( 0, 0, 0, false, 1 );
            if( Decimal.TryParse( szValue, System.Globalization.NumberStyles.Float,
                Standard.Managed.Globalization.NumberFormat.DefaultInfo,
                out dcValue ) == false )
            {
                return false;
            }

            // Converts back to entity units. Example: "5.00" with Unit 60 becomes 300. Decimal is
            // used for the multiplication, and the result is cast to double for the accessor.
            dcValue = dcValue * ( decimal )Unit;

            // エンティティに登録＞文字列(時分秒型)
            double dbValue = ( double )dcValue;
            uint uiRet = m_EntityAccessor.SetEditingValue_TimeSpan( NodeID, ref dbValue );
            if( uiRet != 0 )
            {
                return false;
            }

            // Settings are marked as registered only after the entity accepted the value.
            if( RegistSetting( true ) == false )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 小数点以下のはみ出した桁を削除する
        /// </summary>
        /// <param name="szTargetString">対象文字列</param>
        /// <param name="bRevise">リバイズしたか</param>
        private void TrimInvalidDecimalPlace( ref string szTargetString, ref bool bRevise )
        {
            // Only strings with exactly one "." are trimmed. Input with no point, or with several
            // points, is left for the decimal parser to accept or reject.
            string szBackup = szTargetString;
            bRevise = false;

            // 文字列から"."を検索
            int iComma1st = szBackup.IndexOf( "." );
            if( iComma1st == -1 )
            {
                // "."で無い場合は対象外
                return;
            }

            // 文字列から"."を検索(最後の一致した文字を取得)
            int iComma2nd = szBackup.LastIndexOf( "." );
            if( iComma1st != iComma2nd )
            {
                // 最初と最後が一致する場合は小数点が1つ
                return;
            }

            // 小数点以下の桁数がはみ出しているか
            if( 0 >= ( ( szBackup.Length - ( iComma1st + 1 ) ) - DecPlace ) )
            {
                // はみ出していない場合
                return;
            }

            // 小数点以下の桁数を削除
            szTargetString = szBackup.Remove( iComma1st + 1 + DecPlace );
            bRevise = true;
        }

        /// <summary>
        /// 編集値の変更通知
        /// </summary>
        /// <param name="szValue">通知値(単位変換する前の値)</param>
        private void NotifyChange( string szValue )
        {
            // Notifications go out only if a listener is registered for this element and node.
            // Empty or unparseable values send nothing.
            if( m_EventTransferInstance.IsRegistNode( m_EntityAccessor.ConnectElementID, NodeID ) )
            {
                double dbValue = 0;
                if( double.TryParse( szValue, System.Globalization.NumberStyles.Float,
                    Standard.Managed.Globalization.NumberFormat.DefaultInfo, out dbValue ) )
                {
                    // 変更通知イベント引数を生成
                    dbValue = dbValue * Unit;
                    ParamEventArgs oArgsNotify = m_EntityAccessor.CreateIntParamData_TimeSpan( dbValue );

                    // 変更通知イベントを発行
                    m_EventTransferInstance.FireNotify( m_EntityAccessor.ConnectElementID, NodeID, oArgsNotify );
                }
            }
        }
        #endregion
    }
}
