/*
 * Abstract base for SFC auto-complete sources. Initialize creates the four-column table with
 * localized headers and hands it to the subclass's MakeData to fill. GetData reads the project's
 * common option and returns a sorted copy of the rows, or null when there are none. Initialize
 * returns early while a table exists, so rows are rebuilt only after InvalidateData has dropped
 * the table.
 */
namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Drawing;
	using System.Collections.Generic;
	using Mileria.GXW3.Standard.Managed.Globalization;
	using Mileria.GXW3.Resource.StringTable.Managed;
	using Mileria.GXW3.Entity.Managed;
	using Mileria.GXW3.Entity.Managed.Framework;
	using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
	using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
	using Mileria.GXW3.HardwareInfo.Managed;
	using Mileria.GXW3.Controller.ReferenceData.Managed;
	using System.Linq;
	using Option = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;

	/// <summary>
	/// SFC用 自動補完用 データ抽象クラス
	/// </summary>
	abstract class SFCData : AutoCompleteData
	{
		/// <summary>
		/// Subtraction binds tighter than the shift, so this is 1 &lt;&lt; (SFC - 1), with
		/// languages numbered from one; an enum value of 3 would give 0b100.
		/// </summary>
		private readonly int SFCLanguage = (1 << ((int)ProgramLanguageType.SFC) - 1);
		private bool m_bDisposed = false;
		/// <summary>
		/// Loaded once from PrgAcLvlNone.ico by the first construction of any SFC data object;
		/// derived classes keep their own private icon lists.
		/// </summary>
		private static List<Icon> m_icons = null;

		/// <summary>コンストラクタ</summary>
		internal SFCData()
			: base()
		{
			if (m_icons == null)
			{
				// 実行中アセンブリ取得
				System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();

				// イメージへのリソース名を組む
				String resName = this.GetType().Namespace + "._Image.";

				m_icons = new List<Icon>();
				m_icons.Add(new Icon(asm.GetManifestResourceStream(resName + "PrgAcLvlNone.ico")));
			}
		}

		// IDisposableインターフェイスのDispose()メソッドの実装
		/// <summary>全てのリソースを解放します</summary>
		protected override void Dispose(Boolean disposing)
		{
			// 未解放の場合のみ解放処理を行う
			if (!m_bDisposed)
			{
				// dispose完了済みフラグをオン
				m_bDisposed = true;
			}

			// 親クラスのDisposeメソッドを呼び出す
			base.Dispose(disposing);
		}

		/// <summary>初期化する</summary>
		/// <param name="subType">サブタイプ</param>
		/// <param name="initData">初期化データ（Body/SFCBody要素のID、POU要素のID）</param>
		public override void Initialize(object subType, Object initData)
		{
			// Rebuilds only after InvalidateData; while a table exists, a call with a different
			// initData keeps the old rows.
			if (m_dataTable != null)
			{
				return;
			}

			GXW3StringID[] columns = {
				GXW3StringID.CoreAutoComplete_InstructionStaticData_Icon,
				GXW3StringID.CoreAutoComplete_InstructionStaticData_Name,
				GXW3StringID.CoreAutoComplete_InstructionStaticData_DataType,
				GXW3StringID.CoreAutoComplete_InstructionStaticData_Comment
			};
			// The table must exist before MakeData runs, since subclasses add rows to it.
			m_dataTable = CreateDataTable(columns);

			MakeData(initData);
		}

		/// <summary>自動補完情報を返します</summary>
		/// <returns>自動補完情報</returns>
		public override Object GetData()
		{
			// 説明列の表示をするかどうかオプション情報確認
			Boolean bOptionVisibleComment = false;
			using (EntityProvider entityProvider = new EntityProvider())
			{
				ICommonOption option = entityProvider.FindRoot("Project").FindFirstDescendant(Option.Types.CommonOption) as ICommonOption;
				if (option != null)
				{
					// Stays false when no common option element is found.
					bOptionVisibleComment = option["AutoCompleteVisibleComment"];
				}
			}

			EnumerableRowCollection<DataRow> enumerableRowCollection = null;
			// With the option on, rows whose masked Priority is 0 (SFC bit clear) sort before rows
			// with the bit set, and each group is ordered by name ignoring case; with it off, rows
			// are ordered by name alone.
			enumerableRowCollection = bOptionVisibleComment ?
				m_dataTable.AsEnumerable().OrderBy(x => ((ushort)x[AutoCompleteDataColumns.Priority]) & SFCLanguage).ThenBy(x => x[AutoCompleteDataColumns.Name].ToString(), StringComparer.OrdinalIgnoreCase) :
				m_dataTable.AsEnumerable().OrderBy(x => x[AutoCompleteDataColumns.Name].ToString(), StringComparer.OrdinalIgnoreCase);

			// CopyToDataTable throws on an empty sequence, so an empty result is returned as null,
			// which callers must handle.
			if (0 == enumerableRowCollection.Count())
			{
				return null;
			}
			// Returns a new table, so callers can change it without touching the cached rows.
			return enumerableRowCollection.CopyToDataTable();
		}

		/// <summary>データの再生成</summary>
		public override void InvalidateData()
		{
			// Dropping the table is what lets the next Initialize rebuild, since Initialize
			// returns early while one exists.
			if (m_dataTable != null)
			{
				m_dataTable.Clear();
				m_dataTable = null;
			}
			return;
		}

		/// <summary>初期化データからSFC要素を作成する</summary>
		/// <param name="initData">SFCBody要素のID</param>
		public abstract void MakeData(Object initData);
	}
}
