/*
 * Holds one StringTable, built in the private constructor by StringTable.CreateStringTable with
 * this factory as its type argument, and returns it from Create.
 */
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.OperateProfileData.Managed
{
	/// <summary>
	/// リソースコントローラのファクトリ
	/// </summary>
	internal class ResourceControllerFactory : Singleton<ResourceControllerFactory>
	{
		#region メンバ変数

		/// <summary>
		/// ストリングテーブル
		/// </summary>
		private StringTable m_strintTable;

		#endregion

		#region コンストラクタ/デストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		private ResourceControllerFactory()
		{
			// ストリングテーブルを生成
			m_strintTable = StringTable.CreateStringTable<ResourceControllerFactory>(this);
		}

		#endregion

		#region 公開メソッド
        /// <summary>
        /// ストリングテーブルを取得します
        /// </summary>
		/// <returns>ストリングテーブルのアドレス</returns>
		internal StringTable Create()
		{
			// Returns the same table built in the constructor on every call; despite its name,
			// Create makes nothing new.
			return m_strintTable;
		}
		#endregion
	}
}
