/*
 * Resolves label names for a label database: the public lookup defers entirely to the base class,
 * while the cache lookup handles only label-ID labels by fetching their element from a freshly
 * opened entity provider and asking it for the row's name, returning null whenever that fails.
 */
using Mileria.GXW3.Utility.Managed.Storage.Base;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    class SearchLabelDataBase : IndexerLabelDataBase
    {
        internal SearchLabelDataBase( Mileria.GXW3.Domain.Managed.Lang.Id id, Mileria.GXW3.Utility.Managed.Storage.Base.AdapterFactory factory )
            : base( id, factory )
        {
        }

        /// <summary>
        /// ラベル名取得(オーバーライド)
        /// - ラベルIDからラベル名を取得する
        /// </summary>
        /// <param name="label">
        /// ラベル定義情報
        /// 指定内容により、以下のように処理内容が異なります
        ///  - labelがInitialValueDeviceInfoクラスの場合：常に空文字を返します
        ///  - labelがLabelIdクラスの場合：GetSingleColumnLabelName()で文字列を返します
        ///  - labelがCommentIdクラスの場合：GetSingleColumnLabelName()で文字列を返します
        ///  - labelがStructureInitIdクラスの場合：GetStructureInitLabelName()で文字列を返します
        /// </param>
        public override string GetLabelName( Domain.Managed.Lang.DefinedLabel label )
        {
            // Adds no behaviour of its own; the result depends only on the base implementation.
            return base.GetLabelName( label );
        }

        /// <summary>
        /// ラベル名取得 (キャッシュのみ)
        /// - ※エラーチェック・変換処理を実施しない(ラベル要素IDからの文字列取得のみ)
        ///   ラベルIDからLabelBase要素を取得して直接GetLabelName()で取得
        /// </summary>
        /// <param name="label">
        /// ラベル定義情報
        /// </param>
        /// <returns>
        /// labelから取得したラベル定義名(見つからない場合はnullを返却する)
        /// </returns>
        protected override string GetLabelNameFromCache( Domain.Managed.Lang.DefinedLabel label )
        {
            // Only LabelId identifiers are resolved here; any other identifier type falls through
            // to null.
            if ( label.Id is Domain.Managed.Lang.LabelId )
            {
                //labelはラベル定義情報
                Domain.Managed.Lang.LabelId id = (Domain.Managed.Lang.LabelId)label.Id;
                // The provider is disposed when the block exits, including on either early return
                // inside it.
                using( Entity.Managed.EntityProvider p = new Entity.Managed.EntityProvider() )
                {
                    // The as-cast gives null when the found element is not an ILabelBase.
                    Entity.Managed.Base.ProjectInfo.Project.ILabelBase lbase = p.FindElement( id.ElementId ) as Entity.Managed.Base.ProjectInfo.Project.ILabelBase;
                    string ret = null;
                    // The out value is used only when GetLabelName reports success.
                    if( lbase != null && lbase.GetLabelName( id.RowId, out ret ) )
                    {
                        //タグ名(ローカル、グローバル)を取得
                        return ret;
                    }
                    return null;
                }
            }
            return null;
        }
    }
}
