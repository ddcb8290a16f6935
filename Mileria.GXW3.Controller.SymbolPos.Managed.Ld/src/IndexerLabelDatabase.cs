using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Storage.Base;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
	/// <summary>
	/// Sevesoプロジェクトのラベルをキャッシュする為のデータベース
	/// </summary>
	internal class IndexerLabelDataBase : EntityLabelInfoDatabase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">プロジェクト情報のID</param>
		/// <param name="factory">アダプタファクトリ</param>
		internal IndexerLabelDataBase(Id id, AdapterFactory factory)
			: base(id, factory, "Project")
		{
		}

		/// <summary>
		/// Idでラベルを取得する
		/// </summary>
		/// <param name="id">ラベルのId</param>
		/// <returns>ラベル情報</returns>
		public override LabelInfo LookupById(Id id)
		{
			// Adds no behaviour; the lookup is the same as the base class lookup.
			return base.LookupById(id);
		}
	}
}
