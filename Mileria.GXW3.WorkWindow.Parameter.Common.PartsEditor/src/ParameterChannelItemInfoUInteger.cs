/*
 * Holds an unsigned integer parameter as display text and converts it to and from the entity,
 * scaling by Unit in both directions. InitializeItem reads either the node's value or one list
 * element (chosen by ValueIndex), divides it by Unit and stores it as text. SetValueString
 * normalizes input through TryParse before storing it. RegistValue parses and multiplies the value
 * again and writes it back. Every real change is logged in an EdittingData entry and pushed to
 * registered listeners through NotifyChange.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パラメータチャンネルアイテム情報
    /// </summary>
    public class ParameterChannelItemInfoUInteger : ParameterChannelItemInfo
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
        public ParameterChannelItemInfoUInteger( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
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
                uint dwDefaultValue = 0;
                // The default must be plain unsigned integer text. A negative or fractional
                // default fails initialization, and the entity is not read.
                if( uint.TryParse( DefaultValue, out dwDefaultValue ) == false )
                {
                    // 変換失敗
                    return false;
                }
                // The quotient is cast back to uint before formatting. Example: DefaultValue "100"
                // and Unit 10 give "10".
                dwDefaultValue = ( uint )( dwDefaultValue / Unit );

                // 数値から文字列へ変換
                m_szDefaultValue = dwDefaultValue.ToString();
            }

            if( GetEntitySettingValue() == true )
            {
                // 編集値←エンティティからデータ(8bit整数型)を取得
                uint dwEditValue = 0;
                // A ValueIndex above zero reads one element of an array node; a nonzero return
                // code from either accessor fails initialization.
                if( 0 < ValueIndex )
                {
                    uint uiRet = m_EntityAccessor.GetEditingValue_UIntegerListFXV(NodeID, ValueIndex, ref dwEditValue);
                    if (uiRet != 0)
                    {
                        return false;
                    }
                }
                else
                {
                    uint uiRet = m_EntityAccessor.GetEditingValue_UInteger(NodeID, ref dwEditValue);
                    if (uiRet != 0)
                    {
                        return false;
                    }
                }
                dwEditValue = ( uint )( dwEditValue / Unit );

                // 編集値を0～200以外にしてSetParameterを行うと、引数error(11)になる不具合が有る
                // エンティティ側で「0xff:設定できない(空登録)」と「200～255や0～65535(2バイト以上)など」が区別できないため
                //   GUI上から設定できない値「0xff(255)」が入っていた場合は空文字で表示する対応とする。(機能仕様書p65)
                if( 255 == dwEditValue &&
                    7005 == NodeID )
                {
                    m_szEditValue = "";
                }
                else
                {
                    m_szEditValue = dwEditValue.ToString();
                }
            }
            return true;
        }

        /// <summary>
        /// 動的アイテムの初期状態へ復帰(ツールバーのデフォルト表示ボタン用)
        /// </summary>
        public override void SetDefaultItem()
        {
            // Repeats the default calculation from InitializeItem. If the default cannot be
            // parsed, the previous default is kept instead of failing.
            if( String.IsNullOrEmpty( DefaultValue ) == false )
            {
                // デフォルト値を数値へ変換
                uint dwDefaultValue = 0;
                if( uint.TryParse( DefaultValue, out dwDefaultValue ) == false )
                {
                    // 変換失敗
                    return;
                }
                dwDefaultValue = ( uint )( dwDefaultValue / Unit );

                // 数値から文字列へ変換
                m_szDefaultValue = dwDefaultValue.ToString();
            }
        }

        /// <summary>
        /// 編集値文字列を返す
        /// </summary>
        /// <param name="szString">編集値文字列</param>
        public override void GetValueString( ref string szString )
        {
            if( ( m_szEditValue == null ) ||
                ( m_szEditValue == String.Empty ) )
            {
                // 空文字のとき
                szString = "";
                return;
            }

            szString = m_szEditValue;

            // 所定の単位を追加
            if( ( UnitStr != null ) &&
                ( UnitStr != String.Empty ) )
            {
                // The unit label is added only for display and is never stored in the edit value.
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
            string szTarget = szString;
            // szTarget starts as the raw input, so empty input with a valid setting, or text that
            // uint.TryParse rejects, is stored unchanged. The returned state is ignored here.
            TryParse(szString,ref szTarget);
            string szRevise = szTarget;

            // Normalization lets equivalent input count as unchanged: "007" becomes "7" and
            // matches an existing "7" without producing a log entry.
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

            // The default is compared as text in display units, as InitializeItem produces it.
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

            if( String.IsNullOrEmpty( szTargetString ) )
            {
                // Empty input is replaced by "0" only when IsValidSetting returns false; otherwise
                // the caller's string stays as it was.
                if( IsValidSetting() == false )
                {
                    uint uivalue = 0;
                    szReviceString = uivalue.ToString();
                }
            }
            else
            {
                uint uiValue = 0;
                // uint.TryParse with default styles rejects signs other than a leading "+",
                // decimal points, separators and values above 4294967295. All of these report
                // state 2.
                if( uint.TryParse( szTargetString, out uiValue ) == false )
                {
                    uiState = 2;
                }
                else
                {
                    // リバイズ(編集値として扱うため丸める必要はない)
                    szReviceString = uiValue.ToString();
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
            // The raw edit value is copied, without the unit label that GetValueString adds.
            return m_szEditValue;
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
                // An empty value writes nothing to the entity and returns the result of
                // RegistSetting(false).
                return( RegistSetting( false ) );
            }

            // 入力文字列を数値に変換
            uint dwValue = 0;
            if( uint.TryParse( szValue, out dwValue ) == false )
            {
                return false;
            }

            // Converts back to entity units. Example: "10" with Unit 10 is written as 100.
            dwValue = ( uint )( dwValue * Unit );

            // エンティティに登録＞文字列(8bit整数型)
            //   リスト型の場合は配列版を呼び出す
            uint uiRet = 0;
            if( 0 < ValueIndex )
            {
                uiRet = m_EntityAccessor.SetEditingValue_UIntegerListFXV( NodeID, ValueIndex, ref dwValue );
            }
            else
            {
                uiRet = m_EntityAccessor.SetEditingValue_UInteger( NodeID, ref dwValue );
            }
            if( uiRet != 0 )
            {
                return false;
            }

            // RegistSetting(true) runs only after the entity write has returned 0.
            if( RegistSetting( true ) == false )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 編集値の変更通知
        /// </summary>
        /// <param name="szValue">入力値(単位変換する前の値)</param>
        private void NotifyChange( string szValue )
        {
            // A change event is built only when a listener is registered for this element and
            // node, and only for text that parses as a uint. An empty value sends nothing.
            if( m_EventTransferInstance.IsRegistNode( m_EntityAccessor.ConnectElementID, NodeID ) )
            {
                uint dwValue = 0;
                if( uint.TryParse( szValue, out dwValue ) )
                {
                    // 変更通知イベント引数を生成
                    dwValue = ( uint )( dwValue * Unit );
                    ParamEventArgs oArgsNotify = m_EntityAccessor.CreateIntParamData_UInteger( dwValue );

                    // 変更通知イベントを発行
                    m_EventTransferInstance.FireNotify( m_EntityAccessor.ConnectElementID, NodeID, oArgsNotify );
                }
            }
        }

        #endregion
    }
}
