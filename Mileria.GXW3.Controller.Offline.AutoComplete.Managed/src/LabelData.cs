/*
 * Provides the shared base for auto-complete label lists. It fills a four-column DataTable (icon,
 * name, data type, comment) with one row per distinct label name. The class icons are loaded once
 * from embedded resources into a static dictionary that every instance shares. GetDataType turns a
 * type id into text: it caches id-to-name conversions statically, then appends a size in
 * parentheses for some ids and the array ranges for the row. AddData skips names already seen,
 * using their normalized form, and picks an icon by class string, or by element type when the
 * class has no icon. PrepareVerify and VerifyMakeData exist only in DEBUG builds and compare a
 * built table against a saved copy of its schema.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using System.Data;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using Mileria.GXW3.Domain.Managed.Lang;
using System.Diagnostics;
using Mileria.GXW3.Entity.Managed.Framework;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
    /// ラベルに対応するデータの情報
    /// </summary>
    abstract partial class LabelData : InstructionLabelData
    {
		/// <summary> Icon image for showing class of labels in a list</summary>
		static private Dictionary<string, Icon> m_icons = null;

		/// <summary>
		/// keyがデータタイプ番号、valueがデータ名
		/// データタイプが変更されているかを判断するのに9や10が複数回
		/// 出てくる理由はEN2300Zまでのデータタイプ番号の挿入位置が
		/// 途中で変更されているため。
		/// 本来であればIdは新旧互換のもので変わらないものであるはずなのに
		/// 変更されているのでvalueで判断するしかない...。
		/// </summary>
		static private Dictionary<int, string> m_typeMapper =
			new Dictionary<int, string>();

		protected bool				m_bEnableExAccessJudge;
		protected UInt32			m_uiExcludeClass           = 0;
		private bool			m_bDisposed = false;
		/// <summary>
		/// Schema copy made by PrepareVerify and read by VerifyMakeData; it is used only in DEBUG
		/// builds.
		/// </summary>
		private DataTable		m_debugDt;

		/// <summary> Filter value of Label class property </summary>
		protected const UInt32 Filter_LabelClass_None = 0x00000000;
		/// <summary>
		/// Each label class filter is a single bit so values can be combined into a mask; Unknown
		/// uses the top bit.
		/// </summary>
		protected const UInt32 Filter_LabelClass_Var = 0x00000001;
		protected const UInt32 Filter_LabelClass_Var_Const = 0x00000002;
		protected const UInt32 Filter_LabelClass_Var_Retain = 0x00000004;
		protected const UInt32 Filter_LabelClass_VarGlobal = 0x00000008;
		protected const UInt32 Filter_LabelClass_VarGlobal_Const = 0x00000010;
		protected const UInt32 Filter_LabelClass_VarGlobal_Retain = 0x00000020;
		protected const UInt32 Filter_LabelClass_Unknown = 0x80000000;

		internal LabelData()
		{
			// Only the first instance loads the icons; resource names are the namespace plus
			// "._Image." plus the file name.
			if (LabelData.m_icons == null) {
				Assembly assemblyInfo = System.Reflection.Assembly.GetExecutingAssembly();
				string uriHeader = this.GetType().Namespace + "._Image.";
				LabelData.m_icons = new Dictionary<string, Icon>();
				// Keys are the class strings that AddData matches against its Class argument;
				// VAR_GLOBAL_NONE, VAR_NONE and STRUCT also serve as fallbacks there.
				LabelData.m_icons.Add("VAR_GLOBAL", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcGvlVar.ico")));
				LabelData.m_icons.Add("VAR_GLOBAL_CONSTANT", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcGvlConst.ico")));
				LabelData.m_icons.Add("VAR_GLOBAL_RETAIN", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcGvlRetain.ico")));
				LabelData.m_icons.Add("VAR_GLOBAL_NONE", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcGvlNone.ico")));
				LabelData.m_icons.Add("VAR", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcLvlVar.ico")));
				LabelData.m_icons.Add("VAR_CONSTANT", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcLvlConst.ico")));
				LabelData.m_icons.Add("VAR_RETAIN", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcLvlRetain.ico")));
				LabelData.m_icons.Add("VAR_INPUT", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcLvlInput.ico")));
				LabelData.m_icons.Add("VAR_OUTPUT", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcLvlOutput.ico")));
				LabelData.m_icons.Add("VAR_OUTPUT_RETAIN", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcLvlOutputRetain.ico")));
				LabelData.m_icons.Add("VAR_IN_OUT", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcLvlInOut.ico")));
				LabelData.m_icons.Add("VAR_PUBLIC", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcLvlPublic.ico")));
				LabelData.m_icons.Add("VAR_PUBLIC_RETAIN", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcLvlPublicRetain.ico")));
				LabelData.m_icons.Add("VAR_NONE", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcLvlNone.ico")));
				LabelData.m_icons.Add("STRUCT", new Icon(assemblyInfo.GetManifestResourceStream(uriHeader + "PrgAcStruct.ico")));
			}
		}
        /// <summary>
        /// Records that disposal happened, then always lets the base class dispose too.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
            if (!m_bDisposed)
            {
                m_bDisposed = true;
            }
			base.Dispose( disposing );
		}

		/// <summary>
		/// ラベルに対応するデータタイプの表記を作成する
		/// </summary>
		/// <param name="label">配列の情報を取得するためのILabelBaseインターフェース</param>
		/// <param name="rowId">label.GetRowDataの引数rowIdと同じ。m_dataTable.Rows[i][DataTypeColumnIndex]がゼロベースで行番号なので注意</param>
		/// <param name="sztype">ビットデータ型（アドレス型）の補完</param>
		/// <param name="dtype">ENTITYのデータ型</param>
		/// <param name="arrayInfo">配列の情報</param>
		/// <returns>つないだデータ型の文字列</returns>
		private string GetDataType(ILabelBase label, int rowId, string sztype, int dtype, Dictionary<int, List<Tuple<int, long, long>>> arrayInfo)
		{
			string dtypename = "";
			// For type id 99, the text in sztype becomes the whole type name instead of a
			// converted id.
			if ( dtype != 99 )
			{
				// stringTypeMypper_は辞書型で現在存在しないentityTypeならインサート、もし存在しているならそれを返す
				if ( ! m_typeMapper.TryGetValue(dtype, out dtypename) ) {
					using ( var converter = new Mileria.GXW3.Utility.Managed.StaticConverter.DataType.DataTypeConverter() ) {
						// Converts the id to a name, then to its defined form, and stores the
						// result so later rows with the same id skip the converter.
						dtypename = converter.ConvertNameToDefName( converter.ConvertIdToName( (UInt64)dtype ) );
						m_typeMapper[dtype] = dtypename;
					}
				}
				// For ids 9 and 10, sztype is appended only when it parses as a positive integer:
				// a cached name "X" with sztype "32" gives "X(32)", while "0" or non-numeric text
				// leaves "X".
				if ( 9 == dtype || 10 == dtype ) {
					int iadr = 0;
					if ( int.TryParse( sztype, out iadr ) && iadr > 0 ) {
						dtypename = dtypename + "(" + sztype + ")";
					}
				}
			}
			else
			{
				dtypename += sztype;	// @代入->STRING[50]->@代入
			}
			// Each tuple for the row adds one range from Item3 to Item3+Item2-1; for example,
			// (start 0, count 10) and (start 1, count 5) give "(0..9,1..5)". Item1 is not read
			// here.
			if ( arrayInfo.ContainsKey(rowId) )
			{
				string addedArray = "";
				foreach ( var info in arrayInfo[rowId] )
				{
					addedArray += string.IsNullOrEmpty(addedArray) ? "(" : ",";
					addedArray += info.Item3.ToString();
					addedArray += "..";
					addedArray += (info.Item3 + info.Item2 - 1).ToString();
				}
				if ( false == string.IsNullOrEmpty(addedArray) )
				{
					dtypename = dtypename + addedArray + ")";
				}
			}
			return dtypename;
		}
		/// <summary>
		/// 取得したLabelDataを重複なくDataTableに登録
		/// </summary>
		/// <param name="LabelName">ラベル名</param>
		/// <param name="Class">クラス</param>
		/// <param name="DataType">データタイプ</param>
		/// <param name="Comment">コメント</param>
		/// <param name="names">Insert済みのラベルリスト</param>
		/// <param name="dt">データテーブル</param>
		private void AddData(IElement elem,
							string LabelName,
							string Class,
							string DataType,
							string Comment,
							HashSet<string> names,
							DataTable dt)
		{
			// A label without a name or class produces no row.
			if ( LabelName == null || Class == null ) {
				return;
			}

			// Duplicate detection uses the ToUpperHankaku form of the name, while the row stores
			// LabelName unchanged.
			string label = AutoCompleteController.ToUpperHankaku( LabelName );

			if ( ! names.Contains( label ) ) {
				var name2class = Class;

				names.Add( label );

				DataRow newRow = dt.NewRow();

				Icon icon;
				// For a class with no icon, the choice goes by element type: types derived from
				// GlobalLabel get VAR_GLOBAL_NONE, StructureData gets STRUCT, and everything else
				// gets VAR_NONE.
				if ( ! m_icons.TryGetValue( name2class, out icon ) )
				{
					using ( var entity = new Mileria.GXW3.Entity.Managed.EntityProvider() ) {
						icon = m_icons
								[entity.IsDerived(elem.Type, Project.Types.GlobalLabel)
									? "VAR_GLOBAL_NONE" : Project.Types.StructureData == elem.Type
										? "STRUCT" : "VAR_NONE"];
					}
				}
				// DataRowの順番とDataColumnの順番を一致させる。
				newRow[0] = icon;
				newRow[1] = LabelName;
				newRow[2] = DataType;
				newRow[3] = Comment;

				dt.Rows.Add(newRow);
			}
		}

		/// <summary>
		/// ラベルクラスの文字列情報をラベルクラス属性値に変換
		/// </summary>
		/// <param name="szLabelClass">ラベルクラスの文字列情報</param>
		/// <returns>ラベルクラスの属性情報</returns>
		private UInt32 ConvertLabelClassInfo(string szLabelClass)
		{
			// Only an exact match of one of the six class strings gives its bit; any other string
			// maps to Filter_LabelClass_Unknown.
			UInt32 uiClassFilterValue = Filter_LabelClass_None;

			if (ClassTypeName.Var_Str == szLabelClass) {
				uiClassFilterValue = Filter_LabelClass_Var;
			}
			else if (ClassTypeName.Var_Constant_Str == szLabelClass) {
				uiClassFilterValue = Filter_LabelClass_Var_Const;
			}
			else if (ClassTypeName.Var_Retain_Str == szLabelClass) {
				uiClassFilterValue = Filter_LabelClass_Var_Retain;
			}
			else if (ClassTypeName.Var_Global_Str == szLabelClass) {
				uiClassFilterValue = Filter_LabelClass_VarGlobal;
			}
			else if (ClassTypeName.Var_Global_Constant_Str == szLabelClass) {
				uiClassFilterValue = Filter_LabelClass_VarGlobal_Const;
			}
			else if (ClassTypeName.Var_Global_Retain_Str == szLabelClass) {
				uiClassFilterValue = Filter_LabelClass_VarGlobal_Retain;
			}
			else {
				uiClassFilterValue = Filter_LabelClass_Unknown;
			}

			return uiClassFilterValue;
		}

		/// <summary>
		/// Because of Conditional("DEBUG"), calls to this method are removed from builds without
		/// DEBUG.
		/// </summary>
		[Conditional("DEBUG")]
		private void VerifyMakeData(DataTable dt, Mileria.GXW3.Entity.Managed.Framework.IElement[] elems, bool noPrivate)
		{
			var dbgMakeDataRowCount = m_debugDt.Rows.Count;
			var makeDataRowCount = dt.Rows.Count;

			int rowCount = 0;
			int colCount = 0;

			// Compares rows by index over the first four columns, strings by value and icons by
			// reference, and stops at the first mismatch; result is true only when every row of dt
			// matched.
			for (rowCount = 0; rowCount < dt.Rows.Count; rowCount++)
			{
				var orgRow = m_debugDt.Rows[rowCount];
				var makeDataRow = dt.Rows[rowCount];
				var mismatchCategory = false;

				for (colCount = 0; colCount < 4; colCount++)
				{
					if ((orgRow[colCount] is string) && (makeDataRow[colCount] is string))
					{
						mismatchCategory = ((orgRow[colCount] as string) != (makeDataRow[colCount] as string));
						if (mismatchCategory)
						{
							break;
						}
					}
					if ((orgRow[colCount] is Icon) && (makeDataRow[colCount] is Icon))
					{
						// Icon has no equality operator of its own, so this compares references,
						// which matches when both rows hold the same cached icon.
						mismatchCategory = !(orgRow[colCount] as Icon == makeDataRow[colCount] as Icon);
						if (mismatchCategory)
						{
							break;
						}
					}
				}
				if (mismatchCategory)
				{
					break;
				}
			}

			var result = rowCount == dt.Rows.Count;
		}

		[Conditional("DEBUG")]
		private void PrepareVerify(DataTable dt)
		{
			// DataTable.Clone copies the columns but no rows.
			m_debugDt = dt.Clone();
		}
	}
}
