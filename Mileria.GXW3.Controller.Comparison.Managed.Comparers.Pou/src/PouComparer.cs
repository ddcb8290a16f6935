/*
 * Compares two POU elements and reports how they differ by returning result-category codes, and,
 * when a list result is given, fills it with one row per matched or one-sided body.
 * GetCompareResult runs the steps in order: it resets the shared fields, resolves both POUs and
 * their Body descendants, adds a row for the execute-order bodies, pairs the remaining bodies by
 * name, and sorts the rows with TypeIDComparer. The m_ fields carry state between these steps, so
 * GetCompareElements must run before the body pairing and default-name lookup that read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.Pou
{
	// TypeStringId の優先順を決める
	public class TypeIDComparer : IComparer<Dictionary<string, string>>
	{
		/// <summary>
		/// Ranks rows as execute order first, then program, then inline structured text. A row
		/// without a TypeStringId key reads as null, so two such rows, or two rows with equal
		/// strings, compare as 0.
		/// </summary>
		public int Compare(Dictionary<string, string> lhs, Dictionary<string, string> rhs)
		{
			string strlhs;
			lhs.TryGetValue( "TypeStringId", out strlhs );

			string strrhs;
			rhs.TryGetValue( "TypeStringId", out strrhs );

			if ( strlhs == strrhs )
			{
				return 0;  // 同じ
			}

			// The order of the checks sets the precedence. For example, if lhs is a program row
			// and rhs is an inline ST row, the two execute-order checks fail and the program check
			// returns -1.
			if ( strlhs == StringID.IDS_COMMON_DATA_TYPE_BODY_EXECUTE_ORDER.ToString() )
			{
				return -1;  //  Left Executeオーダー優先		
			}

			if ( strrhs == StringID.IDS_COMMON_DATA_TYPE_BODY_EXECUTE_ORDER.ToString() )
			{
				return 1;  //  Right Executeオーダー優先		
			}

			if ( strlhs == StringID.IDS_COMMON_PROGRAM.ToString() )
			{
				return -1;  //  Left プログラム		優先
			}

			if ( strrhs == StringID.IDS_COMMON_PROGRAM.ToString() )
			{
				return 1;  //  Right プログラム		優先
			}

			if ( strlhs == StringID.IDS_COMMON_INLINE_ST.ToString() )
			{
				return -1;  //  Left  インライン structured text	優先
			}

			if ( strrhs == StringID.IDS_COMMON_INLINE_ST.ToString() )
			{
				return 1;  //  Right インライン structured text	優先
			}

			// Both ids differ and neither is one of the three known ids, so the left row is placed
			// after the right.
			return 1;
		}
	}



	public partial class PouComparer : SupportComparisonProgress, IComparer, Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
	{
		// コンストラクタ
		public PouComparer()
		{
			this.Initialize();
		}

		// 初期化
		public void Initialize()
		{
			// GetCompareResult calls this first, so state from an earlier comparison on the same
			// instance cannot leak into the next one.
			m_SrcElement = null;
			m_DstElement = null;
			m_SrcBodies = null;
			m_DstBodies = null;
			m_ListResult = null;
			m_Recipe = null;
		}
		protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version( 1, 0, 100, 0 );
		public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
		{
			get { return _instVersion; }
		}

		protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version( -1, -1, -1, -1 );
		public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
		{
			get { return _minAppVersion; }
		}

		protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version( -1, -1, -1, -1 );
		public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
		{
			get { return _maxAppVersion; }
		}


		// 結果詳細参照かを返す
		// 結果詳細参照の場合は、常に真（常に結果詳細を参照すべき）
		public int CompareDetail( ulong id )
		{
			// Ignores id and reports the detail-display category for every element.
			return ( (int)Mileria.GXW3.Status.Managed.Result.Category.DISP_DETAIL );
		}

		public int CompareSimple( ulong lhs, ulong rhs, object info )
		{
			// A list id of 0 makes GetCompareElements use lhs and rhs directly as the two POU ids
			// when that id does not resolve to a list result.
			return GetCompareResult( lhs, rhs, (ulong)0, info );
		}

		public void PrepareForCompare( ulong id, object info )
		{
			// With lhs and rhs set to 0, the pair is taken from the list result. The returned
			// status is discarded, and the useful effect is the row list handed to SetResultList.
			GetCompareResult( 0, 0, id, info );
		}

		private int IsComparable()
		{
			// Reads the POUs resolved by GetCompareElements. A missing side gives a one-sided
			// category, and two POUs in different languages count as a parameter error.
			if ( ( null == m_SrcElement ) && ( null == m_DstElement ) )
			{
				return ( (int)Mileria.GXW3.Status.Managed.Result.Category.PARAM ); // 両方のプログラムがなければ、パラメータが異常
			}
			if ( null == m_SrcElement )
			{
				return ( (int)Mileria.GXW3.Status.Managed.Result.Category.RIGHT_ONLY ); // Srcがなければ、右megaにのみ存在
			}
			if ( null == m_DstElement )
			{
				return ( (int)Mileria.GXW3.Status.Managed.Result.Category.LEFT_ONLY ); // Dstがなければ、左megaにのみ存在
			}
			if ( m_SrcElement.LangType != m_DstElement.LangType )
			{
				return ( (int)Mileria.GXW3.Status.Managed.Result.Category.PARAM ); // 言語が違えば、異常
			}
			return ( (int)Mileria.GXW3.Status.Managed.Result.Category.EQUAL ); // 子要素のフォルダー名のフォルダー配下を比較可能
		}

		public bool HasChildPage()
		{
			return true; // 結果詳細あり
		}

		protected int GetCompareResult( ulong lhs, ulong rhs, ulong listId, object info )
		{
			// Each stage returns its category, and any category other than EQUAL stops the
			// pipeline at once.
			Initialize();

			int resultNum = GetCompareElements( lhs, rhs, listId );		// 子要素の比較結果入手
			if ( (int)Mileria.GXW3.Status.Managed.Result.Category.EQUAL != resultNum )
			{
				return resultNum;
			}

			List<Dictionary<string, string>> resList = new List<Dictionary<string, string>>();
			// The execute-order row, if any, goes into resList before the body rows.
			resultNum = GetExecuteOrderBodyResult( lhs, rhs, listId, resList );		// Executeオーダーコンポーネントの比較結果入手
			if ( resultNum != (int)Mileria.GXW3.Status.Managed.Result.Category.EQUAL )
			{
				return resultNum;
			}

			// Body rows are appended only when a list result was resolved; in direct mode resList
			// holds at most the execute-order row.
			resultNum = MakeBodyResultList( info, resList );			// 比較結果（一覧）作成
			// 比較結果の順序を Executeオーダー -> プログラム -> インライン structured text に入れ替える
			_SortResultListByTypeID( resList );

			if ( ( int )Mileria.GXW3.Status.Managed.Result.Category.EQUAL != resultNum )
			{
				return resultNum;
			}

			if ( ( null != m_ListResult ) && ( null != resList ) )
			{
				m_ListResult.SetResultList( resList );
			}

			return ( int )Mileria.GXW3.Status.Managed.Result.Category.EQUAL;
		}

		// 比較対象の子要素の比較結果入手
		protected int GetCompareElements( ulong lhs, ulong rhs, ulong listId )
		{
			int resultNum;
			using ( EntityProvider provider = new EntityProvider() )
			{
				// The recipe is required later by GetdefaultName to find the caption used for
				// unnamed bodies.
				m_Recipe = ( provider.FindFirstElement( Mileria.GXW3.Entity.Managed.Base.Product.Types.CreateDataDlgRecipe ) as ICreateDataDlgRecipe );
				if ( null == m_Recipe )
				{
					return ( (int)Mileria.GXW3.Status.Managed.Result.Category.FAILURE ); // Recipeなしは、異常
				}

				// リストアイディル指定する時はに, 左IDと右IDを入手する
				m_ListResult = ( provider.FindElement( listId ) as IListResult );
				// When listId does not resolve to a list result, lhs and rhs are taken as the POU
				// ids. Otherwise the list result's SrcId and DestId replace them.
				if ( null == m_ListResult )
				{
					m_SrcElement = provider.FindElement( lhs ) as IPou; // 比較元入手
					m_DstElement = provider.FindElement( rhs ) as IPou; // 比較先入手
				}
				else
				{
					m_SrcElement = provider.FindElement( m_ListResult.SrcId ) as IPou;
					m_DstElement = provider.FindElement( m_ListResult.DestId ) as IPou;
				}
			}

			resultNum = IsComparable();										// 比較可能か
			if ( (int)Mileria.GXW3.Status.Managed.Result.Category.EQUAL != resultNum )
			{
				return resultNum;
			}

			m_SrcBodies = m_SrcElement.FindDescendants( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body );		// 比較元の子要素入手
			m_DstBodies = m_DstElement.FindDescendants( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body );		// 比較先の子要素入手

			// An empty body list on either side ends the comparison here, so later steps can
			// assume both arrays have elements.
			if ( ( 0 == m_SrcBodies.Length ) || ( 0 == m_DstBodies.Length ) )
			{
				return ( (int)Mileria.GXW3.Status.Managed.Result.Category.FAILURE ); // どちらかerrorが出たら、異常
			}

			return ( (int)Mileria.GXW3.Status.Managed.Result.Category.EQUAL ); // 子要素の比較結果入手できた
		}


		// default名前（"NoName"）な名称を取得する。
		protected bool GetdefaultName( ref string defaultName )
		{
			int index = 0;
			// The index is looked up from the source language type alone; IsComparable has already
			// required both POUs to share it.
			m_Recipe.GetWorkSheetInfo( (int)m_SrcElement.LangType, ref index );

			using ( StringTableSwitcherWrapper stb = new StringTableSwitcherWrapper() )
			{
				defaultName = stb.GetString( (GXW3StringID)index );
			}
			// Returns true on every path that completes.
			return true;
		}

		// 左右の名前を大文字小文字無視して比較する（アルファベット名前順に並ぶ）
		protected class ElementComparer : IComparer<IElement>
		{
			private string m_szDefaultName;
			public ElementComparer( string defaultName )
			{
				m_szDefaultName = defaultName;
			}

			public int Compare( IElement x, IElement y )
			{
				// Unnamed elements sort under the default caption, so two unnamed bodies compare
				// as equal. OrdinalIgnoreCase also pairs names such as "Main" and "MAIN".
				string sz1 = ( "" != x.Name ) ? x.Name : m_szDefaultName; // 名前なし場合は、
				string sz2 = ( "" != y.Name ) ? y.Name : m_szDefaultName;	//「名無し」を使う

				return StringComparer.OrdinalIgnoreCase.Compare( sz1, sz2 ); // アルファベット名前順に並ぶ
			}
		}

		// 子要素の左右ペアをを返す
		protected int GetElementPair( int leftIndex, int rightIndex, ElementComparer comparer, ref IElement leftElement, ref IElement rightElement )
		{
			// An index past the end leaves that side null, which happens once one sorted list is
			// used up.
			if ( m_SrcBodies.Length > leftIndex )
			{
				leftElement = m_SrcBodies[leftIndex]; // 子要素の左返す
			}
			if ( m_DstBodies.Length > rightIndex )
			{
				rightElement = m_DstBodies[rightIndex]; // 子要素の右返す
			}

			// A return of 0 with one side still set tells the caller to record a one-sided entry
			// and advance only that side.
			if ( ( null == leftElement ) || ( null == rightElement ) ) // 左か右のどちらかは空
			{
				return 0; // 強制終了
			}

			int result = comparer.Compare( leftElement, rightElement ); // 子要素の左右比較
			if ( 0 == result )
			{
				return (int)Mileria.GXW3.Status.Managed.Result.Category.EQUAL; // 左右名前一致
			}
			// Example: left "A" and right "B" give a negative result, so right is cleared. "A" is
			// then treated as left-only, and the right index stays put for the next round.
			if ( 0 > result )
			{
				rightElement = null; // 次の左検索に行く
			}
			else
			{
				leftElement = null; // 次の右検索に行く
			}
			return 0;
		}

		// 比較結果を取得する
		protected void GetResultInfo( IElement left, IElement right, string defaultName, ref List<Dictionary<string, string>> resList )
		{
			if ( null == resList )
			{
				resList = new List<Dictionary<string, string>>();
			}
			Dictionary<string, string> dic = new Dictionary<string, string>();

			dic.Add( "TypeStringId", _GetTypeID( left, right ) );

			// A one-sided row uses 0 as the missing side's id and an empty name. Ids are written
			// in hex, so 255 becomes "FF". Paired rows get no ResultStatus key.
			if ( null == left )
			{
				dic.Add( "SrcElementId", 0.ToString( "X" ) );
				dic.Add( "SrcDataName", string.Empty );
				dic.Add( "DestElementId", right.Id.ToString( "X" ) );
				dic.Add( "DstDataName", ( string.Empty != right.Name ) ? right.Name : defaultName );
				dic.Add( "ResultStatus", ( (int)Mileria.GXW3.Status.Managed.Result.Category.RIGHT_ONLY ).ToString() );
			}
			else if ( null == right )
			{
				dic.Add( "SrcElementId", left.Id.ToString( "X" ) );
				dic.Add( "SrcDataName", ( string.Empty != left.Name ) ? left.Name : defaultName );
				dic.Add( "DestElementId", 0.ToString( "X" ) );
				dic.Add( "DstDataName", string.Empty );
				dic.Add( "ResultStatus", ( (int)Mileria.GXW3.Status.Managed.Result.Category.LEFT_ONLY ).ToString() );
			}
			else
			{
				dic.Add( "SrcElementId", left.Id.ToString( "X" ) );
				dic.Add( "SrcDataName", ( string.Empty != left.Name ) ? left.Name : defaultName );
				dic.Add( "DestElementId", right.Id.ToString( "X" ) );
				dic.Add( "DstDataName", ( string.Empty != right.Name ) ? right.Name : defaultName );
			}
			resList.Add( dic );
		}

		// Executeオーダー比較結果入手
		protected int GetExecuteOrderBodyResult( ulong lhs, ulong rhs, ulong listId, List<Dictionary<string, string>> resList )
		{
			// 比較設定からの比較を行う
			if ( lhs == 0 && rhs == 0 )
			{
				using ( EntityProvider provider = new EntityProvider() )
				{
					IListResult listResult = (provider.FindElement( listId ) as IListResult);
					MakeExecuteOrderBodyResultList( listResult.SrcId, listResult.DestId, resList );
				}
			}
			else	// SrcElementID,DestElementIDに直接指定による中身比較を行う場合
			{
				MakeExecuteOrderBodyResultList( lhs, rhs, resList );
				// At this point resList holds at most the execute-order row, so this check reacts
				// only to a differing execute order.
				foreach ( var arData in resList )
				{
					if ( arData["ResultStatus"].ToInt() == (int)Mileria.GXW3.Status.Managed.Result.Category.LONG_LIST )
					{
						return ( (int)Mileria.GXW3.Status.Managed.Result.Category.LONG_LIST );
					}
				}
			}

			return ( (int)Mileria.GXW3.Status.Managed.Result.Category.EQUAL );

		}
		/// <summary>
		/// 比較結果をリストに配置する
		/// </summary>
		private void MakeExecuteOrderBodyResultList( ulong srcElementID, ulong destElementID, List<Dictionary<string, string>> resList )
		{
			// GetPouElement accepts either a POU id or the id of a direct child, and the first
			// ExecuteOrderBody below that POU is used.
			IExecuteOrderBody lhsBody = ( GetPouElement( srcElementID ).FindFirstDescendant( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ExecuteOrderBody ) as IExecuteOrderBody );	// Executeオーダ実体パラメータ入手
			IExecuteOrderBody rhsBody = ( GetPouElement( destElementID ).FindFirstDescendant( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ExecuteOrderBody ) as IExecuteOrderBody );

			// When neither POU has an execute-order body, no row is added for it.
			if ( lhsBody == null && rhsBody == null )
			{
				return;
			}

			if ( resList == null )
			{
				resList = new List<Dictionary<string, string>>();
			}
			// The row is tagged with the execute-order id, which is why the later sort puts it
			// first.
			resList.Add( CompareExecuteOrder( lhsBody, srcElementID, rhsBody, destElementID, StringID.IDS_COMMON_DATA_TYPE_BODY_EXECUTE_ORDER ) ); // 比較結果入手し、表に格納する;
		}

		// 子要素の比較結果一覧入手
		private int MakeBodyResultList( object info, List<Dictionary<string, string>> resList )
		{
			// In direct mode a different body count is reported as LONG_LIST without pairing any
			// bodies.
			if ( ( null == m_ListResult ) && ( m_SrcBodies.Length != m_DstBodies.Length ) ) // リスト指定なしと子要素数が同じでなければ
			{
				return ( (int)Mileria.GXW3.Status.Managed.Result.Category.LONG_LIST ); // 異常終了
			}

			string defaultName = "";
			if ( !GetdefaultName( ref defaultName ) )  // default名前（"NoName"）な名称を取得する。
			{
				return ( (int)Mileria.GXW3.Status.Managed.Result.Category.FAILURE ); // 異常終了
			}
			ElementComparer comparer = new ElementComparer( defaultName ); // 名前比較子

			// Both sides are sorted with the same comparer, so the loop below can walk them like a
			// merge of two sorted lists.
			Array.Sort( m_SrcBodies, comparer ); // 名前で比較子並び替え
			Array.Sort( m_DstBodies, comparer );

			// Both values keep only the first result seen. equalStatus holds the first child
			// result outside MORE_UNDER, and underStatus holds the first MORE_UNDER result that
			// carries a remark.
			int? equalStatus = new int?();
			int? underStatus = new int?();

			int lhsIndex = 0;	// 左番号
			int rhsIndex = 0;	// 右番号
			// 子要素リストを検索し、IPouリストを比較
			while ( lhsIndex < m_SrcBodies.Length || rhsIndex < m_DstBodies.Length )
			{
				// Lets a cancelled comparison end between pairs.
				if ( CheckStopStatus() )
				{
					return ( (int)Mileria.GXW3.Status.Managed.Result.Category.STOP ); // 異常終了
				}

				IElement lhs = null; // 左右対比用
				IElement rhs = null;

				int pairResult = GetElementPair( lhsIndex, rhsIndex, comparer, ref lhs, ref rhs ); // 左右をペアにする
				if ( null == lhs && null == rhs )
				{
					return ( (int)Mileria.GXW3.Status.Managed.Result.Category.FAILURE ); // 異常
				}

				if ( null == m_ListResult ) // リスト指定なしは
				{
					if ( (int)Mileria.GXW3.Status.Managed.Result.Category.LONG_LIST == pairResult ) // pair作成に失敗したら、
					{
						return ( (int)Mileria.GXW3.Status.Managed.Result.Category.LONG_LIST ); // 強制終了
					}
					else if ( (int)Mileria.GXW3.Status.Managed.Result.Category.EQUAL == pairResult ) // pair作成できたら、
					{
						IComparer subComparer = null;
						// The sub-comparer is chosen by the left body's type. A pair only forms
						// when the names match, and the right body is assumed to be of a type the
						// same comparer can handle.
						subComparer = GetComparer( m_SrcBodies[lhsIndex].Type, info ); // 比較子入手
						if ( null == subComparer )
						{
							return ( (int)Mileria.GXW3.Status.Managed.Result.Category.FAILURE ); // 異常終了
						}
						pairResult = subComparer.CompareSimple( lhs.Id, rhs.Id, info ); // 比較結果入手

						// The summarized category decides which result is kept. A child result
						// outside MORE_UNDER becomes equalStatus, and the check at the end of this
						// branch then ends the walk.
						if ( ( (int)Mileria.GXW3.Status.Managed.Result.Category.MORE_UNDER ) != Status.ToCategory( Status.Summalize( pairResult ) ) )
						{
							if ( !equalStatus.HasValue )
							{
								equalStatus = pairResult; // 下階層は比較結果記録（先）
							}
						}
						else if ( Status.HasRemark( pairResult ) )
						{
							if ( !underStatus.HasValue )
							{
								underStatus = pairResult; // 比較元/先存在し、下階層は比較結果記録する
							}
						}
					}

					if ( equalStatus.HasValue )
					{
						return Status.Summalize( equalStatus.Value ); // 比較結果が確定したら、終了
					}
				}
				else    //リストIDが指定されているのは左右のIDしかほしくないので必ずリストを必ず返す
				{
					// In list mode every pair, one-sided or matched, is recorded as a row without
					// running the sub-comparer.
					GetResultInfo( lhs, rhs, defaultName, ref resList );
				}

				// Only the side that was consumed moves forward, so an unmatched element on the
				// other side is compared again in the next round.
				if ( null != lhs ) // lhs/rhs の一方はnullしかない場合があるので
				{
					lhsIndex++;
				}
				if ( null != rhs )
				{
					rhsIndex++;
				}
			}

			// Precedence at the end: a recorded child result wins, then a MORE_UNDER result with a
			// remark, otherwise EQUAL.
			if ( !equalStatus.HasValue )
			{
				if ( !underStatus.HasValue )
				{
					return ( (int)Mileria.GXW3.Status.Managed.Result.Category.EQUAL ); // 配下はOKなら、正常終了
				}
				else
				{
					return Status.Summalize( underStatus.Value );
				}
			}
			else
			{
				return Status.Summalize( equalStatus.Value );
			}
		}

		private Dictionary<string, string> CompareExecuteOrder( IExecuteOrderBody srcExecuteOrderBody, ulong srcElementID, IExecuteOrderBody destExecuteOrderBody, ulong destElementID, int resId )
		{
			// Starts as EQUAL and is changed only when a body is missing on one side or the name
			// lists differ.
			int resultStatus = (int)Mileria.GXW3.Status.Managed.Result.Category.EQUAL;
			string srcName = "";
			string destName = "";
			if ( null == srcExecuteOrderBody )
			{
				resultStatus = (int)Mileria.GXW3.Status.Managed.Result.Category.RIGHT_ONLY;
				destName = destExecuteOrderBody.Name;
			}
			else if ( null == destExecuteOrderBody )
			{
				resultStatus = (int)Mileria.GXW3.Status.Managed.Result.Category.LEFT_ONLY;
				srcName = srcExecuteOrderBody.Name;
			}
			else
			{
				srcName = srcExecuteOrderBody.Name;
				destName = destExecuteOrderBody.Name;

				// Lists of different lengths count as different without checking any names.
				if ( srcExecuteOrderBody.BodyExecuteOrderName.Count != destExecuteOrderBody.BodyExecuteOrderName.Count )
				{
					resultStatus = (int)Mileria.GXW3.Status.Managed.Result.Category.LONG_LIST;
				}
				else
				{
					for ( int i = 0; i < srcExecuteOrderBody.BodyExecuteOrderName.Count; i++ )
					{
						string Src = srcExecuteOrderBody.BodyExecuteOrderName[i];
						string Dest = destExecuteOrderBody.BodyExecuteOrderName[i];
						// Names are compared position by position and with case, so [A, B] against
						// [B, A] fails at index 0 and gives LONG_LIST.
						if ( !Src.Equals( Dest ) )
						{
							resultStatus = (int)Mileria.GXW3.Status.Managed.Result.Category.LONG_LIST;
							break;
						}
					}
				}
			}

			// The element ids written here are the ones passed in, which may be a POU or its
			// child, not the ids of the execute-order bodies.
			return new Dictionary<string, string>() 
			{ 
				{ "SrcElementId", srcElementID.ToString( "X" ) },
				{ "SrcDataName", srcName },
				{ "DestElementId", destElementID.ToString( "X" ) },
				{ "DstDataName", destName },
				{ "TypeStringId", resId.ToString() },
				{ "ResultStatus", resultStatus.ToString() }
			};
		}


		// POUにかかわる要素を親にさかのぼって所属POUを探し、返す
		private IPou GetPouElement( ulong ElementID )
		{
			IPou pouElement = null;
			using ( EntityProvider provider = new EntityProvider() )
			{
				// 比較対象POUエレメントを取得
				IElement Element = provider.FindElement( ElementID );
				// An id that resolves to no element gives null.
				if ( Element != null )
				{
					//POUに直接属している派生も存在するので、
					pouElement = ( Element as IPou );
					if ( pouElement == null )
					{
						// Only the direct parent is checked, so an element two or more levels
						// below a POU gives null.
						pouElement = ( Element.Parent as IPou );
					}
				}
			}
			return pouElement;
		}


		// 比較結果の種別ID（プログラムかインライン structured text）を返す
		private string _GetTypeID( IElement left, IElement right )
		{
			// Rows are tagged as program unless the element carries the inline ST flag.
			if ( _IsInlineST( left, right ) == false )
			{
				return StringID.IDS_COMMON_PROGRAM.ToString();
			}
			return StringID.IDS_COMMON_INLINE_ST.ToString();
		}


		// 制御対象POUがインラインSTかを返す
		private bool _IsInlineST( IElement left, IElement right )
		{
			//POU基本情報を取得
			IElement ler = ( left != null ) ? left : ( right != null ) ? right : null;
			// The left element is used when present; otherwise the right element is used. Both
			// sides of a pair are taken to share the same mode.
			if ( ler == null )
			{
				return false;
			}

			IProjectData pouData = ler as IProjectData;
			if ( pouData == null )
			{
				return false;
			}

			// プログラムか、インライン structured text化
			uint func = pouData.GetFunctionMode();
			// Tests a single bit, so any other mode bits set alongside it still count as inline
			// ST.
			return ( FunctionMode.DiagramIST == ( func & FunctionMode.DiagramIST ) ); // フラグが立っていればインライン structured textと判定する。
		}


		// TypeStringId の優先順で結果リストを並び替える
		private void _SortResultListByTypeID( List<Dictionary<string, string>> resList )
		{
			// The copy is needed because OrderBy is deferred. It runs only in the foreach below,
			// after resList has been cleared, and would find an empty source without the copy.
			// OrderBy is stable, so rows of equal rank keep their order.
			List<Dictionary<string, string>> srcResList = new List<Dictionary<string, string>>( resList );

			TypeIDComparer compearer = new TypeIDComparer();

			var tmpResList = srcResList.OrderBy( o => o, compearer );             // 結果リストのソートし直し

			// The same list instance is refilled so the caller's reference sees the new order.
			resList.Clear();
			foreach ( Dictionary<string, string> vars in tmpResList )
			{
				resList.Add( vars );
			}
		}

		/// <summary>
		/// These fields are set by GetCompareElements, read by the later steps, and reset by
		/// Initialize at the start of each comparison.
		/// </summary>
		public IPou m_SrcElement = null;			// 比較元要素
		public IPou m_DstElement = null;			// 比較先要素
		public IElement[] m_SrcBodies = null;		// 比較元の子要素リスト	
		public IElement[] m_DstBodies = null;		// 比較先の子要素リスト	
		public IListResult m_ListResult = null;		// リスト指定結果一時保存
		/// <summary>
		/// The recipe is found again for every comparison and is used only to resolve the default
		/// body name.
		/// </summary>
		public ICreateDataDlgRecipe m_Recipe = null;
	}
}
