/*
 * Placeholder item for an I/O base list whose overrides keep no value. Initialization and both
 * registration overloads report success without touching the entity, edits and restores return an
 * empty EdittingData, TryParse never warns, and IsDefaultValue returns true. Only GetClipString
 * has behavior, returning InvalidValue for an invalid item. GetValueString leaves its ref argument
 * as the caller passed it.
 */
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Base;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// I/Oベースリストを扱うパラメータ項目情報クラスです。
    /// </summary>
    /// <remarks>
    /// 値の設定やレジストへの設定などは、行わず、空のメソッドを持っている
    /// 皆さん継承して、中身を追加してください
    /// </remarks>
    public class ParameterItemInfoIOBaseList : ParameterItemInfo
    {
        #region メンバ変数
        #endregion

        #region コンストラクタ

        // コンストラクタ
        public ParameterItemInfoIOBaseList( EventTransfer EventTransferInstance)
            : base( EventTransferInstance )
        {
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 項目を初期化します。
        /// </summary>
        /// <returns>成功か失敗か</returns>
        public override bool InitializeItem()
        {
            // Reports success without reading anything, so initializing this item cannot fail.
            return true;
        }
        /// <summary>
        /// 設定値の文字列を取得します。
        /// </summary>
        /// <param name="szString">表示する文字列</param>
        public override void GetValueString( ref string szString )
        {
        }
        /// <summary>
        /// 指定した文字列を設定する前処理をします。
        /// </summary>
        /// <param name="szString">表示する文字列</param>
        /// <returns>編集操作クラス</returns>
        public override EdittingData SetValueString( string szString )
        {
            // Returns a fresh EdittingData with no fields set and ignores szString, so the item
            // has no value to change.
            return new EdittingData();
        }
        /// <summary>
        /// 編集中の設定値をレジストへ反映します。
        /// </summary>
        /// <returns>成功か失敗か</returns>
        public override bool RegistEditValue()
        {
            // Reports success without writing to the entity.
            return true;
        }
        /// <summary>
        /// 指定した文字列の設定値をレジストへ反映します。
        /// </summary>
        /// <param name="szDevString">デバイスを表す文字列</param>
        /// <returns>成功か失敗か</returns>
        public override bool RegistEditValue( string szEditValue )
        {
            return true;
        }
        /// <summary>
        /// 既定値に戻します。
        /// </summary>
        public override EdittingData RestoreDefaultValue()
        {
            return new EdittingData();
        }
        /// <summary>
        /// 既定値と現在値の一致を調べます。
        /// </summary>
        /// <returns>既定値と現在値の一致結果</returns>
        public override bool IsDefaultValue()
        {
            // With no stored value, the item is reported as matching its default.
            return true;
        }
        /// <summary>
        /// 入力された文字列が、設定値を構成する文字列の種類からなっているかを検査します。 
        /// 今のところ、まだ省略起動しか指定されていないので、使われていないメソッドです。
        /// </summary>
        /// <param name="szString">設定値を構成する文字列</param>
        /// <param name="szReviceString">修正した文字列</param>
        /// <param name="bMessage">エラーメッセージを表示する必要が有れば、Trueを指定する</param>
        /// <returns>文字列の種類からなっている場合は、true、それ以外はfalse</returns>
        public override uint TryParse(string szString, ref string szReviceString, bool bMessage = false) 
        {
            // 0 means no warning: every input is accepted and szReviceString is left as passed in.
            return 0;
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
            // A valid item, or an invalid one with an empty InvalidValue, yields an empty clip
            // string.
            return "";
        }
        #endregion
    }
}
