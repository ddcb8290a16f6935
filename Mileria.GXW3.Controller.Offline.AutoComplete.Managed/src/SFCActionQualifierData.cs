/*
 * Fills SFC action qualifier auto-complete rows from data supplied through the callback given at
 * construction. MakeData runs from the SFCData base Initialize and acts only for an SFC body. It
 * relabels the table's name column, asks the callback to fill a temporary table for the
 * SFCActionQualifier type, and copies each returned name and comment into m_dataTable with a fixed
 * data type string.
 */
namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Collections.Generic;
	using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
	using Mileria.GXW3.Standard.Managed;
	using Mileria.GXW3.Standard.Managed.Globalization;
	using Mileria.GXW3.Resource.StringTable.Managed;
	using Mileria.GXW3.Entity.Managed;
	using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
	using Mileria.GXW3.Entity.Managed.Framework;

	/// <summary>
	/// ローカル依存 自動補完用 SFCアクション修飾データクラス
	/// </summary>
	class SFCActionQualifierData : SFCData
	{
		//コールバック
		private IAutoCompleteCallback m_callback = null;
		/// <summary>
		/// Shared by all instances; holds the qualifier icon loaded on first construction.
		/// </summary>
		private static List<Icon> m_icons = null;

		/// <summary>コンストラクタ</summary>
		internal SFCActionQualifierData(IAutoCompleteCallback callback)
			: base()
		{
			if (m_icons == null)
			{
				//アイコン初期化
				// 実行中アセンブリ取得
				System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
				// イメージへのリソース名を組む
				String resName = this.GetType().Namespace + "._Image.";
				m_icons = new List<Icon>();
				m_icons.Add(new Icon(asm.GetManifestResourceStream(resName + "PrgAcSfcActionQual.ico")));
			}
			// MakeData calls this callback for every SFC body, so it is needed for any non-empty
			// result.
			m_callback = callback;
		}

		/// <summary>初期化データからSFCのアクション修飾子を作成する</summary>
		/// <param name="initData">SFCBody要素のID</param>
		public override void MakeData(Object initData)
		{
			UInt64 elementId = (UInt64)initData;
			IElement element = null;
			using (EntityProvider entityProvider = new EntityProvider())
			{
				element = entityProvider.FindElement(elementId);

				if (Project.Types.SfcBody == element.Type)
				{
					//SFCアクション修飾子取得はSFCが取得する
					GXW3StringID[] columns = {
						GXW3StringID.CoreAutoComplete_InstructionStaticData_Icon,
						GXW3StringID.CoreAutoComplete_ActionQualiy_Name,
						GXW3StringID.CoreAutoComplete_InstructionStaticData_DataType,
						GXW3StringID.CoreAutoComplete_InstructionStaticData_Comment
					};
					// Temporary table handed to the callback by ref, so the callback may fill it
					// or replace it; the loop below reads whichever table it leaves.
					DataTable dt = CreateDataTable(columns);

					//命令名を処理固有の列名に変更する
					m_dataTable.Columns[AutoCompleteDataColumns.Name].ColumnName = Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.CoreAutoComplete_ActionQualiy_Name);

					//SFCから命令情報を取得
					m_callback.GetAutoCompleteList(AutoCompleteDataType.SFCActionQualifier, ref dt);
					//命令情報から入力補完に必要な情報を抜き取って格納
					foreach (DataRow sourceDr in dt.Rows)
					{
						// Each source row yields one row: the name and comment are copied as
						// strings, and every qualifier gets the same localized data type string.
						DataRow dr = m_dataTable.NewRow();
						dr[0] = m_icons[0];
						dr[1] = sourceDr[AutoCompleteDataColumns.Name].ToString();
						dr[2] = Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.CoreAutoComplete_UserFOTP_BIN);
						dr[3] = sourceDr[AutoCompleteDataColumns.Comment].ToString();
						m_dataTable.Rows.Add(dr);
					}
					//不要な一時データを破棄する
					if (dt != null)
					{
						// Only the rows are cleared; the table object itself is not disposed.
						dt.Clear();
						dt = null;
					}
				}
			}
		}
	}
}
