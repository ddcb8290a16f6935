/*
 * Builds the list model for comparing the converted data of a program, FB or function file.
 * Initialize stores the result element, gives it a status-message map keyed by DiffItem values and
 * a column header list. SetStatusText counts the rows whose result is not COMMON. The step-number
 * columns in the headers and in GetColumnHeaders appear only when the project is not M2G series,
 * which the constructor decides once. IsHiddenType checks source text against a fixed set of
 * regexes, and CanJumpIndex uses it to block jumps from hidden rows. MakeJumpInfoForProg turns a
 * file-wide step number into a POU-local source position by walking the file's POUs, which
 * ComparerPouElement sorts by execution order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Exception.Managed;

using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.ConvertData.Properties;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.ConvertData
{
	// ********************************************************
	//                                   変換データ比較アブストラクト
	// ********************************************************
	public class ConvertDataAbstraction : ListAbstraction
	{
		/// <summary>
		/// 実行順序未設定OE枝番を識別するための定数.
		/// </summary>
		private const int UNSET_EXECUTE_ORDER = 0;
		/// <summary>
		/// Cached project type. Zero means not yet read; the Icon getter then fills it from the
		/// owning control's ProjectType.
		/// </summary>
		protected uint _type;
		/// <summary>
		/// Bitmap built on the first Icon read and returned on every later read.
		/// </summary>
		private Image m_icon;

		//-- Element
		private IConvertDataResult _ResultElement;

		/// <summary>
		/// 行番号の列の幅.
		/// </summary>
		public const int LineColumnWidth = 50;

		/// <summary>
		/// ステップ番号の列の幅.
		/// </summary>
		public const int StepColumnWidth = 100;

		/// <summary>
		/// ソース/移行先の列の幅.
		/// </summary>
		public const int TextColumnWidth = 200;

		/// <summary>
		/// 表示しないテキストのフィルタ.
		/// </summary>
		protected readonly HashSet<Regex> _TextFilters;

		// D20191001_02 >>>>>>
		// **************************************************************
		// 　　プロパティ
		// **************************************************************
		/// <summary>
		/// ソースがコンパイルされているか.
		/// </summary>
		public bool SrcCompiled
		{
			// Reads the result element assigned through ResultElement, normally by Initialize, so
			// it is only meaningful after that.
			get { return _ResultElement.SrcCompiled; }
		}

		/// <summary>
		/// 移行先がコンパイルされているか.
		/// </summary>
		public bool DstCompiled
		{
			get { return _ResultElement.DstCompiled; }
		}
		// D20191001_02 <<<<<<

		//-- Gets a general output result.
		public override IBaseResult ResultElement
		{
			get { return _ResultElement; }
			// The value is cast with 'as', so a result that does not implement IConvertDataResult
			// leaves the typed field null.
			set { _ResultElement = value as IConvertDataResult; }
		}

		/// <summary>
		/// アイコンビットマップのプロパティ.
		/// </summary>
		public Image Icon
		{
			get
			{
				// The project type is fetched lazily from the control, because zero is treated as
				// not yet known.
				if( 0 == _type )
				{
					var control = Control as ConvertDataControl<ConvertDataPresentation, ConvertDataAbstraction>;
					_type = control.ProjectType;
				}

				if( null == m_icon )
				{
					System.Drawing.Icon icon = null;

					// The icon is picked by project type: program file, FB file or function file.
					if( ProjectInfo.Project.Types.ProgramFile == _type )
					{
						icon = Resources.ProgramFile;
					}
					else if( ProjectInfo.Project.Types.FbFile == _type )
					{
						icon = Resources.FbFile;
					}
					else if( ProjectInfo.Project.Types.FunFile == _type )
					{
						icon = Resources.FunFile;
					}

					// Only the bitmap is kept. The source icon is disposed once it has been
					// converted.
					m_icon = icon.ToBitmap();
					icon.Dispose();
				}

				return m_icon;

			}
		}

		//--------------------------------------------------
		#region キー取得プロパティ

		//--------------------------------------------------
		//-- 行番号キー取得
		//--------------------------------------------------
		public string NumberKey
		{
			get
			{
				// These key properties return the ConvertDataResultKey names, which serve both as
				// keys in each ResultList row dictionary and as the first item of each HeaderList
				// entry.
				return ConvertDataResultKey.Number;
			}
		}

		//--------------------------------------------------
		//-- ソースステップキー取得
		//--------------------------------------------------
		public string SrcStepKey
		{
			get
			{
				return ConvertDataResultKey.SrcStep;
			}
		}

		//--------------------------------------------------
		//-- 移行先ステップキー取得
		//--------------------------------------------------
		public string DestStepKey
		{
			get
			{
				return ConvertDataResultKey.DestStep;
			}
		}

		//--------------------------------------------------
		//-- ソーステキストキー取得
		//--------------------------------------------------
		public string SrcTextKey
		{
			get
			{
				return ConvertDataResultKey.SrcText;
			}
		}

		//--------------------------------------------------
		//-- 移行先テキストキー取得
		//--------------------------------------------------
		public string DestTextKey
		{
			get
			{
				return ConvertDataResultKey.DestText;
			}
		}

		public string ResultStatusKey
		{
			get
			{
				return ConvertDataResultKey.ResultStatus;
			}
		}

		/// <summary>
		/// ソースPCODE種別キー取得.
		/// </summary>
		public string SrcPCodeTypeKey
		{
			get
			{
				return ConvertDataResultKey.SrcPCodeType;
			}
		}

		/// <summary>
		/// 移行先PCODE種別キー取得.
		/// </summary>
		public string DstPCodeTypeKey
		{
			get
			{
				return ConvertDataResultKey.DstPCodeType;
			}
		}

		/// <summary>
		/// ステップ番号表示フラグを取得します.
		/// </summary>
        public bool IsStepVisible 
		{
			get
			{
                return m_isStepVisible;
			}
		}
		/// <summary>
		/// Set only in the constructor, so step-column visibility is fixed for the lifetime of the
		/// instance.
		/// </summary>
		private bool m_isStepVisible;

		#endregion

		//--------------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// 表示しない実行指令ステップのフィルタを生成する。
		/// </summary>
		//--------------------------------------------------
		public ConvertDataAbstraction()
		{
			// Every pattern is anchored at the start. Those ending in $ hide only the exact text,
			// while those ending in ".*" hide any text that starts with that instruction and a
			// space. For example, "NOP H0" and "NOP" are hidden, but "NOP K1" is not.
			_TextFilters = new HashSet<Regex>
			{
				new Regex( "^EXEDUMMYFB$",		RegexOptions.Compiled | RegexOptions.Singleline ),
				new Regex( "^_TMALLOC .*",		RegexOptions.Compiled | RegexOptions.Singleline ),
				new Regex( "^_TMFREE .*",		RegexOptions.Compiled | RegexOptions.Singleline ),
				new Regex( "^FBRET$",			RegexOptions.Compiled | RegexOptions.Singleline ),
				new Regex( "^JMPO .*",			RegexOptions.Compiled | RegexOptions.Singleline ),
				new Regex( "^NOP H0$",			RegexOptions.Compiled | RegexOptions.Singleline ),
				new Regex( "^NOP$",				RegexOptions.Compiled | RegexOptions.Singleline ),
				new Regex( "^LD TMP:.*",		RegexOptions.Compiled | RegexOptions.Singleline ),
				new Regex( "^OUT TMP:.*",		RegexOptions.Compiled | RegexOptions.Singleline ),
			};

            // IsM2GProject opens an EntityProvider here, so the answer reflects the project loaded
            // when the object is constructed.
            m_isStepVisible = !IsM2GProject();
		}

		// **************************************************
		//                                        初期化
		// **************************************************
		public override void Initialize(IBaseResult e)
		{
			ResultElement = e;

			//-- ステータスメッセージの初期化
			Dictionary<string, string> Set = new Dictionary<string, string>();
			// Each map key is the integer value of a DiffItem written as a decimal string.
			// SetStatusText reads a row's status field the same way, by parsing it as an integer.
			Set.Add( ((int)Mileria.GXW3.Entity.Managed.Base.Comparison.DiffItem.DIFF).ToString()	 	 , _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_RESULT_DIFF ) );
			Set.Add( ((int)Mileria.GXW3.Entity.Managed.Base.Comparison.DiffItem.ONLYSRC).ToString()	 , _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_RESULT_ONLY_SRC ) );
			Set.Add( ((int)Mileria.GXW3.Entity.Managed.Base.Comparison.DiffItem.ONLYDEST).ToString()	 , _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_RESULT_ONLY_DEST ) );
			Set.Add( ((int)Mileria.GXW3.Entity.Managed.Base.Comparison.DiffItem.COMMON).ToString()	 , _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_RESULT_COMMON ) );
			Set.Add( ((int)Mileria.GXW3.Entity.Managed.Base.Comparison.DiffItem.UNKNOWN).ToString()	 , _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_RESULT_UNKNOWN ) );
			_ResultElement.ResultMessageMap = Set;

			//-- ヘッダ情報を作る
			var HeaderList = new List<Tuple<string, string>>();
			// The resulting column order is line, source step, source text, destination step,
			// destination text, result. With steps hidden this is four columns, otherwise six.
			// Both step columns use the same caption.
			HeaderList.Add( new Tuple<string, string>( NumberKey, _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_LINE ) ) );

			if( IsStepVisible )
			{
				HeaderList.Add( new Tuple<string, string>( SrcStepKey, _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_STEP ) ) );
			}

			HeaderList.Add( new Tuple<string, string>( SrcTextKey, _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_SRC ) ) );

			if( IsStepVisible )
			{
				HeaderList.Add( new Tuple<string, string>( DestStepKey, _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_STEP ) ) );
			}

			HeaderList.Add( new Tuple<string, string>( DestTextKey, _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_DEST ) ) );
			HeaderList.Add( new Tuple<string, string>( ResultStatusKey, _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_RESULT ) ) );

			_ResultElement.HeaderList = HeaderList;
		}

        // **************************************************
		//                                        CSV出力実行
		// **************************************************
		public override bool ExportCsv(string path)
		{
			using (var entityProvider = new EntityProvider())
			{
				// Saves the result element to the given path through the entity provider and
				// returns the provider's success flag.
				return entityProvider.SaveElement(path, ResultElement as IElement);
			}
		}
		#region ステータスメッセージ
		//--------------------------------------------------
		/// <summary>
		/// ステータスメッセージを設定する
		/// </summary>
		//--------------------------------------------------
		public void SetStatusText()
		{
			// Every row whose status is not COMMON is counted. For example, rows with DIFF, COMMON
			// and ONLYSRC give 2, which is passed as the only argument to the status message
			// format.
			int DiffCount = 0;
			//-- 一致以外のデータを数える
			for( int i = 0; i < base.ResultList.GetCount(); i++ )
            {
                Dictionary<string, string> Record = base.ResultList.At( i );
                if ((int)Mileria.GXW3.Entity.Managed.Base.Comparison.DiffItem.COMMON != Record[ ResultStatusKey ].ToInt())
				{
                    DiffCount++;
				}
			}
            
            string Format = _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE );
            _ResultElement.StatusLabel = string.Format(Format, DiffCount);
		}
		#endregion

        /// <summary>
        /// Gives captions and pixel widths in the same order as the Initialize headers, but with no
        /// result column. With steps visible the widths are 50+100+200+100+200=650; with steps
        /// hidden they are 50+200+200=450.
        /// </summary>
        public List<Tuple<string, int>> GetColumnHeaders()
		{
			var Set = new List<Tuple<string, int>>();
			Set.Add( new Tuple<string, int>( _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_LINE ),   LineColumnWidth ) );

			if( IsStepVisible )
			{
				Set.Add( new Tuple<string, int>( _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_STEP ),   StepColumnWidth ) );
			}

			Set.Add( new Tuple<string, int>( _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_SRC ),    TextColumnWidth ) );

			if( IsStepVisible )
			{
				Set.Add( new Tuple<string, int>( _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_STEP ),   StepColumnWidth ) );
			}

			Set.Add( new Tuple<string, int>( _stringTable.GetString( StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_DEST ),   TextColumnWidth ) );
			return Set;
		}

		//--------------------------------------------------
		/// <summary>
		/// GetRootName
		/// 指定IDのエレメントを探し、
		/// そのルート名を返す
		/// </summary>
		/// <param name="elementId">エレメントID</param>
		/// <returns>ルートエレメント名</returns>
		//--------------------------------------------------
		public string GetRootName(ulong elementId)
		{
			// Returns null when no element has the given ID; otherwise returns that element's
			// RootName.
			using (var entityProvider = new EntityProvider())
			{
				var elem = entityProvider.FindElement(elementId) as IElement;
				if (elem == null)
				{
					return null;
				}
				return elem.RootName;
			}
		}
        
		#region ジャンプ系処理
		//----------------------------------------
		//	メソッド
		//----------------------------------------
		//--------------------------------------------------
		/// <summary>
		/// プロジェクトがM2Gシリーズであるかを判定する。
		/// </summary>
		/// <returns>true: M2Gシリーズ, false: その他</returns>
		//--------------------------------------------------
		private bool IsM2GProject()
		{
			// Stays false when the "Project" root or a Project descendant is missing. Only the
			// first Project descendant is checked for the M2G series.
			var result = false;
            using (var provider = new EntityProvider())
            {
                var root = provider.FindRoot("Project");
                if (root != null)
                {
                    var arr = root.FindDescendants(ProjectInfo.Project.Types.Project);
                    if (arr != null && arr.Length > 0)
                    {
                        var project = arr[0] as ProjectInfo.Project.IProject;
                        if (ProjectInfo.Project.PcSeries.M2GSeries == project.PCSeries)
                        {
                            result = true;
                        }
                    }
                }
            }

            return result;
		}

		/// <summary>
		/// The jump position of a source step of the program, FB or function file: its POUs are
		/// taken in execution order, each covering the steps the step info controller counts for
		/// it, and the step becomes "ID=&lt;POU element id&gt;\tPI=&lt;source position&gt;" as the
		/// symbol position converters read it. Null when no POU holds the step.
		/// </summary>
		public string MakeJumpInfoForProg(IElement srcElem, JumpOption jumpOption)
		{
			IStepInfoController stepInfo;
			if (srcElem == null || jumpOption == null || !new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out stepInfo))
			{
				return null;
			}
			List<IElement> pous = new List<IElement>(srcElem.FindChildren(ProjectInfo.Project.Types.Pou, true));
			// Sorting by execution order makes the running step offsets follow the order in which
			// the POUs execute. POUs with equal order compare as equal and keep no guaranteed
			// relative position.
			pous.Sort(new ComparerPouElement(ComparerPouElement.SortType.ExeOrder));

			// Example: POU sizes 10 then 20 and step 15. The first POU covers steps 0–9, so 15 is
			// not below 0+10 and first becomes 10. Since 15 is below 10+20, local step 5 of the
			// second POU is used.
			int first = 0;
			foreach (IElement pou in pous)
			{
				int size = 0;
				// size starts at 0, so a POU for which the controller reports no size covers no
				// steps and is skipped.
				stepInfo.GetPouStepSize(pou.ElemId, ref size);
				if (jumpOption.iStepNo < first + size)
				{
					string sourcePos = null;
					stepInfo.GetSourcePosFromStep(pou.ElemId, jumpOption.iStepNo - first, ref sourcePos);
					// An empty or null source position from the controller gives null rather than
					// a string with an empty PI value.
					return string.IsNullOrEmpty(sourcePos) ? null : string.Format("ID={0}\tPI={1}", pou.ElemId, sourcePos);
				}
				first += size;
			}
			return null;
		}

		//--------------------------------------------------
		/// <summary>
		/// ジャンプ可能な行であるか判定する。
		/// </summary>
		/// <param name="index">ジャンプ行Index</param>
		/// <returns>true: ジャンプ可能, false: ジャンプ不能</returns>
		//--------------------------------------------------
		public bool CanJumpIndex(int index)
		{
			// A row is jumpable only if its source text is not one of the filtered instructions.
			Dictionary<string, string> Record = base.ResultList.At(index);
            return !IsHiddenType(Record[SrcTextKey]);
		}

		//--------------------------------------------------
		/// <summary>
		/// テキストをフィルタに照らし非表示対象であるかを返す
		/// </summary>
		/// <param name="text">テキスト</param>
		/// <returns>非表示対象ならtrue</returns>
		//--------------------------------------------------
		public bool IsHiddenType(string text)
		{
			//-- 対象の文字列が非表示指定のフィルタにあるものか検査する
			foreach (var reg in _TextFilters)
			{
				// The first matching pattern decides. An empty string matches none of the
				// patterns, so it is not hidden.
				if (reg.IsMatch(text) == true)
				{
					return true;
				}
			}
			return false;
		}
        
		//--------------------------------------------------
		/// <summary>
		/// ジャンプする行がMELSAP-Lのラダーであるかの判定。
		/// </summary>
		/// <param name="ZoomBodyID">ジャンプ対象のプログラム
		///     または、FBデフォルトボディのエレメントID。</param>
		/// <returns>true: MELSAP-Lのラダー, false: その他</returns>
		//--------------------------------------------------
		private bool IsMelsapL(ulong ZoomBodyID)
		{
			// Returns true only when the element is a ladder body, the project root and an option
			// folder exist, and the SFC detail-ladder display option holds the MELSAP-L
			// instruction choice.
			if (ZoomBodyID == 0) //エレメントID:0はありえない
			{
				return false;
			}

			using (var provider = new EntityProvider())
			{
				// ZoomBodyIDの種類がラダー以外なら、ラダーではない
				if ((provider.FindElement(ZoomBodyID) is ILdBody) == false)
				{
					return false;
				}

				var root = provider.FindRoot("Project");
				if (root == null)
				{
					return false;
				}

				// Only the first option folder found under the project root is consulted.
				var arrOptions = root.FindDescendants(ProjectInfo.Option.Types.OptionFolder);
				if (arrOptions == null || arrOptions.Length < 1)
				{
					return false;
				}

				//-- SFCオプションの取得
				var sfc = arrOptions[0].FindChild("Sfc") as ISfcOption;
				if (sfc != null)
				{
					// The option value is compared with the numeric value of a string-table ID, so
					// the setting is stored as that ID.
					if ((int)StringID.IDS_OPT_CHILD_SFC_EDITOR_MELSAP_L_INSTRUCTION == sfc.get_IntValue("SfcDetailLadderDisplay"))
					{
						return true;
					}
				}
			}

			return false;
		}
		#endregion //#region ジャンプ系処理
        
	}

	/***********************************************************
	 *
	 * 	共通ソート処理クラス
	 *  構造に関係なく使用する。
	 *	ソート処理クラスのObjectSortTypeを変更する場合は
	 *	絶対に通知を行う事
	 *
	 * *********************************************************/

	class ComparerPouElement : IComparer<IElement>
	{
		/// <summary>
		/// ElmName orders by POU name, and ExeOrder orders by the program execution order,
		/// ascending.
		/// </summary>
		public enum SortType
		{
            ElmName ,
            ExeOrder ,
		}

		private SortType m_SortType;

		public ComparerPouElement( SortType type )
		{
			m_SortType = type;
		}

		/// <summary>
		/// Returns 0 unless both elements are program POUs, so any other elements compare as equal
		/// to everything.
		/// </summary>
		public int Compare( IElement left , IElement right )
		{
            var left_pou  = left  as ProjectInfo.Project.IPrgPou;
            var right_pou = right as ProjectInfo.Project.IPrgPou;

            if (left_pou != null && right_pou != null)
            {
                switch (m_SortType)
                {
                    case ComparerPouElement.SortType.ElmName:
                        // 	プログラムの名称順
                        {
                            // Uses string.CompareTo, which is a culture-sensitive comparison.
                            return left_pou.Name.CompareTo(right_pou.Name);
                        }

                    case ComparerPouElement.SortType.ExeOrder:
                        // 	実行指令の実行順で昇順に並び替える
                        {
                            // Subtracting the orders gives an ascending sort. For example, orders
                            // 3 and 1 give 2, so the right-hand POU comes first.
                            return left_pou.ProgramExecuteOrder - right_pou.ProgramExecuteOrder;
                        }
                }
            }

            return 0;
		}
	}

	//ジャンプ情報定義
	public class JumpOption
	{
		/// <summary>
		/// Leaves the field defaults in place: step, FB and block numbers 0, SFC step and
		/// transition -1, and both flags true.
		/// </summary>
		public JumpOption()
		{}
		/// <summary>
		/// Copies every jump target value. MakeJumpInfoForProg reads only iStepNo from it.
		/// </summary>
		public JumpOption(int iStepNo, int iFBNo, int iBlockNo, int iSfcStepNo, int iSfcTransitionNo, bool bStepNoFlag, bool bSfcDiagramFlag)
		{
			this.iStepNo = iStepNo;
			this.iFBNo = iFBNo;
			this.iBlockNo = iBlockNo;
			this.iSfcStepNo = iSfcStepNo;
			this.iSfcTransitionNo = iSfcTransitionNo;
			this.bStepNoFlag = bStepNoFlag;
			this.bSfcDiagramFlag = bSfcDiagramFlag;
		}

		//ステップ番号
		public int iStepNo = 0;
		//FB番号
		public int iFBNo = 0;
		//ブロック番号
		public int iBlockNo = 0;
		//SFCステップ番号 (SFC以外は-1)
		public int iSfcStepNo = -1;
		//SFC遷移番号 (SFC以外は-1)
		public int iSfcTransitionNo = -1;
		//ステップ番号表示のフラグ
		public bool bStepNoFlag = true;
		//SFCの図表示のフラグ
		public bool bSfcDiagramFlag = true;
	}
}
