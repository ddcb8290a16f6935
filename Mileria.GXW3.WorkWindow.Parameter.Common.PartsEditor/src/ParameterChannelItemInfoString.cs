/*
 * Holds one parameter cell's value as plain text and moves it between the grid, the entity store
 * and the edit log. InitializeItem loads the stored text through m_EntityAccessor, and the
 * SetValueString overloads and RestoreDefaultValue change it and return an EdittingData entry
 * describing the change. RegistEditValue writes the text back. No parsing or rounding is done, so
 * any string is accepted as is. For items whose UnitKind is "HighSpeedIO21001", each load or
 * change also calls the NotifyChangeForHighSpeedIO hook, which does nothing unless a derived class
 * overrides it.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パラメータチャンネルアイテム情報
    /// </summary>
    public class ParameterChannelItemInfoString : ParameterChannelItemInfo
    {
        #region 定数定義

        /// <summary>
        /// Compared with GroupID in InitializeItem, so the load-time high-speed I/O notification
        /// fires only for this group number.
        /// </summary>
        private const ushort HSIOPosGroupID = 1;

        #endregion

        #region インスタンス変数

        /// <summary>
        /// デフォルト値
        /// </summary>
        private string m_szDefaultValue;

        /// <summary>
        /// 編集値
        /// </summary>
        private string m_szEditValue;

// <ADD Language="C#" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" Date="2023/07/18" UpdateVersion="Ver1.22.6A Sol1.22C">

        /// <summary>
        /// ハイスピードI/Oのエンティティノードの情報リスト
        /// １要素のタプル
        /// Item1 : エンティティノードID
        /// Item2 : 配列添字
        /// </summary>
        protected List<Tuple<uint, ushort>> m_dwHighSpeedIONodeIDList;

// <ADD Date="2023/07/18" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" UpdateVersion="Ver1.22.6A Sol1.22C">
        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント中継機(他コンポーネントから手動で設定)</param>
        public ParameterChannelItemInfoString( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
            // Both strings start empty so that comparisons and GetValueString work before
            // InitializeItem has run.
            m_szDefaultValue = "";
            m_szEditValue = "";
        }

        /// <summary>
        /// 動的アイテムの初期化(Itemから呼ばれる)
        /// </summary>
        /// <returns>成否(true:成功、false:失敗)</returns>
        public override bool InitializeItem()
        {
            // The default is copied as is, because text items need no unit conversion or
            // formatting.
            m_szDefaultValue = DefaultValue;

            // When GetEntitySettingValue returns false, nothing is read and the edit value stays
            // as it was, which after construction is "".
            if( GetEntitySettingValue() == true )
            {
                uint dwRet = 0;

                // 編集値←エンティティからデータ(文字列型)を取得
                //   リスト型の場合は配列版を呼び出す
                if( 0 < ValueIndex )
                {
                    // A ValueIndex above zero selects the list accessor, which reads one element
                    // of an array node rather than the node's single value.
                    dwRet = m_EntityAccessor.GetEditingValue_StringListFXV( NodeID, ValueIndex, ref m_szEditValue );
                }
                else
                {
                    dwRet = m_EntityAccessor.GetEditingValue_String( NodeID, ref m_szEditValue );
                }
                // Any nonzero return code from the accessor fails the whole initialization, and
                // the high-speed I/O notification below is skipped.
                if( dwRet != 0 )
                {
                    return false;
                }
            }

// <ADD Language="C#" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" Date="2023/03/15" UpdateVersion="Ver.1.21.7A Sol1.21B">
            if( "HighSpeedIO21001" == UnitKind &&
                HSIOPosGroupID == GroupID )
            {
                // ハイスピードI/O設定判断
                // 上位拡張ボード
                // PDC共通設定(入出力接点割付設定-基本)->位置情報グループ
                NotifyChangeForHighSpeedIO( m_szEditValue, false, false );
            }
// <ADD Date="2023/03/15" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" UpdateVersion="Ver.1.21.7A Sol1.21B">

            return true;
        }

        /// <summary>
        /// 動的アイテムの初期状態へ復帰(ツールバーのデフォルト表示ボタン用)
        /// </summary>
        public override void SetDefaultItem()
        {
            // Only the default is refreshed here; the edit value is left untouched until
            // RestoreDefaultValue copies the default into it.
            m_szDefaultValue = DefaultValue;
        }

        /// <summary>
        /// 編集値文字列を返す
        /// </summary>
        /// <param name="szString">編集値文字列</param>
        public override void GetValueString( ref string szString )
        {
            // A null edit value is reported to the caller as "", so callers never receive null
            // from this method.
            if( ( m_szEditValue == null ) ||
                ( m_szEditValue == String.Empty ) )
            {
                // 空文字のとき
                szString = "";
                return;
            }
            szString = m_szEditValue;
        }

        /// <summary>
        /// 編集値の文字列を設定
        /// </summary>
        /// <param name="szString">設定文字列</param>
        /// <returns>編集ログ</returns>
        public override EdittingData SetValueString( string szString )
        {
            // If the text is unchanged, this entry is returned with none of its fields set, and no
            // flag or notification is raised.
            EdittingData oEdittingData = new EdittingData();

            // This is an ordinal string comparison with no trimming, so "A" and "A " count as
            // different values and produce a log entry.
            if( szString != m_szEditValue )
            {
                oEdittingData.Col = DispCol;
                oEdittingData.Row = DispRow;
                oEdittingData.BeforeString = m_szEditValue;
                oEdittingData.AfterString = szString;
                // The edit value is stored before the notification runs, so the override receives
                // the new text, while the log keeps the old text in BeforeString.
                m_szEditValue = szString;
                Modified = true;

// <ADD Language="C#" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" Date="2023/03/27" UpdateVersion="Ver.1.21.7A Sol1.21B">
                if( "HighSpeedIO21001" == UnitKind )
                {
                    // ハイスピードI/O設定判断
                    // 上位拡張ボード
                    NotifyChangeForHighSpeedIO( m_szEditValue, true, false );
                }
// <ADD Date="2023/03/27" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" UpdateVersion="Ver.1.21.7A Sol1.21B">
            }

            return oEdittingData;
        }

        /// <summary>
        /// 編集値の文字列を設定
        /// </summary>
        /// <param name="szString">設定文字列</param>
        /// <returns>編集ログ</returns>
        public override EdittingData SetValueString( string szString, bool bModified )
        {

            // Works the same way as the one-argument overload, except that the caller chooses the
            // Modified flag. Passing false lets a value be updated without marking the item as
            // edited.
            EdittingData oEdittingData = new EdittingData();

            if( szString != m_szEditValue )
            {
                oEdittingData.Col = DispCol;
                oEdittingData.Row = DispRow;
                oEdittingData.BeforeString = m_szEditValue;
                oEdittingData.AfterString = szString;
                m_szEditValue = szString;
                Modified = bModified;

// <ADD Language="C#" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" Date="2023/03/27" UpdateVersion="Ver.1.21.7A Sol1.21B">
                if( "HighSpeedIO21001" == UnitKind )
                {
                    // ハイスピードI/O設定判断
                    // 上位拡張ボード
                    NotifyChangeForHighSpeedIO( m_szEditValue, true, false );
                }
// <ADD Date="2023/03/27" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" UpdateVersion="Ver.1.21.7A Sol1.21B">
            }

            return oEdittingData;
        }

        /// <summary>
        /// 編集値をエンティティに登録
        /// </summary>
        /// <returns>成否(true:成功、false:失敗)</returns>
        public override bool RegistEditValue()
        {
            // Writes the in-memory edit value; the overload below writes a string supplied by the
            // caller, such as one read from an imported file.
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
            // The log entry is filled only when the value actually changes, so restoring a value
            // that is already the default records nothing.
            EdittingData oEdittingData = new EdittingData();

            if( m_szEditValue != m_szDefaultValue )
            {
                Modified = true;
                oEdittingData.Col = DispCol;
                oEdittingData.Row = DispRow;
                oEdittingData.BeforeString = m_szEditValue;
                oEdittingData.AfterString = m_szDefaultValue;
                // The third notification argument is true only on this path, which marks the
                // change as a cancellation caused by the default button.
                m_szEditValue = m_szDefaultValue;

// <ADD Language="C#" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" Date="2023/03/27" UpdateVersion="Ver.1.21.7A Sol1.21B">
                if( "HighSpeedIO21001" == UnitKind )
                {
                    // ハイスピードI/O設定判断
                    // 上位拡張ボード
                    // ここでのハイスピードI/O取消しは、デフォルトボタン押下によるもの
                    NotifyChangeForHighSpeedIO( m_szEditValue, true, true );
                }
// <ADD Date="2023/03/27" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" UpdateVersion="Ver.1.21.7A Sol1.21B">
            }

            return oEdittingData;
        }

        /// <summary>
        /// 編集値がデフォルト値か参照
        /// </summary>
        /// <returns>比較結果(true:同じ、false:異なる)</returns>
        public override bool IsDefaultValue()
        {
            // Ordinal string equality, so a null edit value never matches the "" default.
            return ( m_szEditValue == m_szDefaultValue );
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
            // Text needs no revision, so the input is returned unchanged and the state is always
            // 0.
            int iState = 0;
            szReviceString = szString;

            return ( uint )iState;
        }

        /// <summary>
        /// コピー文字列を返す
        /// </summary>
        /// <returns>文字列値</returns>
        public override string GetClipString()
        {
            string szString = "";
            // When ItemType is 26, "" is copied to the clipboard instead of the value.
            if( 26 != ItemType )
            {
                GetValueString( ref szString );
            }

            return szString;
        }

        /// <summary>
        /// 編集値の文字列を直接設定
        /// </summary>
        /// <param name="szEditValue">編集値文字列</param>
        public override void SetEditValueStr( string szEditValue )
        {
            // Sets the value directly, skipping the edit log, the Modified flag and the high-speed
            // I/O notification.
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

// <ADD Language="C#" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" Date="2023/03/24" UpdateVersion="Ver1.21.7A Sol1.21B">

        /// <summary>
        /// ハイスピードI/Oの通知
        /// </summary>
        /// <param name="bGridUpdateFlg">ハイスピードI/O系IFかのフラグ</param>
        /// <param name="bCancel">ハイスピードI/O系IF編集取消しフラグ</param>
        public override void SetNotifyChangeForHighSpeedIO( bool bGridUpdateFlg, bool bCancel )
        {
            // [×] 引数に編集値を渡さず、このクラスが保持している編集値を利用してください。
            NotifyChangeForHighSpeedIO( m_szEditValue, bGridUpdateFlg, bCancel );
        }

        /// <summary>
        /// ハイスピードI/Oのエンティティノードの情報リストを設定
        /// </summary>
        /// <param name="dwHighSpeedIONodeIDList">ハイスピードI/Oのエンティティノードの情報リスト</param>
        public override void SetHighSpeedIONodeIDList( List<Tuple<uint, ushort>> dwHighSpeedIONodeIDList )
        {
            // エンティティノードの情報リストを上書き
            m_dwHighSpeedIONodeIDList = new List<Tuple<uint, ushort>>( dwHighSpeedIONodeIDList );
        }

// <ADD Date="2023/03/24" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" UpdateVersion="Ver1.21.7A Sol1.21B">
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 編集値をエンティティに登録
        /// </summary>
        /// <param name="szValue">設定文字列</param>
        /// <returns>成否(true:成功、false:失敗)</returns>
        private bool RegistValue( string szValue )
        {
            // An empty value first calls RegistSetting(false). If that succeeds, execution
            // continues, so the empty string is still written to the entity and
            // RegistSetting(true) then runs as well.
            if( String.IsNullOrEmpty( szValue ) )
            {
                if( RegistSetting( false ) == false )
                {
                    return false;
                }
            }

            uint uiRet = 0;

            // エンティティに登録＞文字列(文字列型)
            //   リスト型の場合は配列版を呼び出す
            if( 0 < ValueIndex )
            {
                // The value is passed by ref, so the accessor may replace szValue. Only the return
                // code is checked here.
                uiRet = m_EntityAccessor.SetEditingValue_StringListFXV( NodeID, ValueIndex, ref szValue );
            }
            else
            {
                uiRet = m_EntityAccessor.SetEditingValue_String( NodeID, ref szValue );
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

// <ADD Language="C#" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" Date="2023/03/27" UpdateVersion="Ver.1.21.7A Sol1.21B">

        /// <summary>
        /// ハイスピードI/Oの通知
        /// </summary>
        /// <param name="szValue">データの内容(ハイスピードI/O系IF以外はここに来ません。)</param>
        /// <param name="bGridUpdateFlg">ハイスピードI/O系IFかのフラグ</param>
        /// <param name="bCancel">ハイスピードI/O系IF編集取消しフラグ</param>
        public virtual void NotifyChangeForHighSpeedIO( string szValue, bool bGridUpdateFlg, bool bCancel )
        {
        }
// <ADD Date="2023/03/27" Reason="ﾊｲｽﾋﾟｰﾄﾞ入力用IF拡張" UpdateVersion="Ver.1.21.7A Sol1.21B">
        #endregion
    }
}
