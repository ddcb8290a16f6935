/*
 * Searches and replaces text in a ladder body on behalf of a search service. Search takes one step
 * from a position string, writes the hit into the record and returns the position string for the
 * next step. SearchAll calls the inner Search overload repeatedly until it yields null, adding one
 * record per hit. The Replace, BlockReplace and ReplaceAll overloads append argument words to the
 * search and replace text, hand off to other overloads and then put the text back. Search and
 * SearchAll bracket their work with PreSearch and a PostSearch in finally, and report failures
 * through RecordType and ErrorDescription instead of throwing. Helpers load messages and services,
 * build per-body databases and translators, count section statements and derive a function mode
 * number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using System.IO;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
	/// <summary>
	/// 　ラダー検索置換エンジン
	/// </summary>
	public partial class LdSearchEngine : StringSearchEngine
	{
		#region メソッド
		#region ISearchEngine_Members
		/// <summary>_
		/// _Summary_______________________________________________________________________________________
		/// 　特定の文字列を検索する共通メソッド。
		/// _______________________________________________________________________________________________
		/// 
		/// _</summary>
		/// <param name="result">	検索結果。</param>
		/// <param name="startPos">	検索開始位置。</param>
		/// <param name="endPos">	検索終了位置。</param>
		/// <param name="next">		検索開始位置を指定された位置の１つ次から始める。</param>
		/// 
		/// <returns>
		/// _Returns _____________________________________________________________________________________
		/// 次回検索ポジション
		/// _______________________________________________________________________________________________
		/// 
		/// _</returns>
		public override string Search
		(
			ref IResultRecord	result,
			string				startPos,
			string				endPos,
			bool				next
		)
		{
			// A null record returns before the try block, so PreSearch and PostSearch are not
			// called for it.
			if (result == null)
			{
				return string.Empty;
			}

			//検索開始時の準備
			ILdBody		elem				= null;
			// PreSearch fills elem and this flag by ref. They are declared outside the try so the
			// finally block can pass the same values to PostSearch.
			bool		bIsAlreadyOpen		= false;

			try
			{
				PreSearch(result.SearchFor, result.SearchForElementId, ref elem, ref bIsAlreadyOpen);
				ILdBody ldBody = elem;

				//検索方向
				int searchDirection		= SearchDirection;

				//検索開始位置の設定
				Id jumpId				= null;
				GridPos jumpPos			= null;

				// After this branch startPos is never null, so GetSearchInfo and
				// GetHideCellPosInfo below always receive a string.
				if( string.IsNullOrEmpty(startPos) )
				{
					startPos = string.Empty;
				}
				else
				{
					// Uses this class's private parser. A malformed position string throws inside
					// it, and the generic catch below turns that into RecordType 3.
					Dictionary<string, string> jumpInfox = this.CreateJumpInfoDictionary(startPos);
					JumpInfoTransrator.ToGridPos(jumpInfox, out jumpId, out jumpPos);
					//指定された検索開始位置がない場合、検索を中断する。
					if( (jumpId == null) || (jumpPos == null) )
					{
						// This early return still runs the finally block, so m_LadderOption is
						// cleared and PostSearch is called.
						result.RecordType = 3;
						return string.Empty;
					}
					
					//IN/OUTの時は-1して補正
					if( (Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.IsMidCell(jumpInfox)) && (SearchDirection != 2)) //上向き以外なら
					{
						// The Diff(1, 0) offset is applied only to mid-cell positions and only
						// when the direction is not 2. For direction 2 the parsed position is used
						// as is.
						jumpPos = jumpPos.Diff( 1, 0);
					}
				}

				//検索対象名,開始インデックス,FB/ファンクション使用ラベルインデックスの設定
				string startTarget = string.Empty;
				int startIndex = -1;
				int fbFunLabelIndex = -1;

				JumpInfoTransrator.GetSearchInfo(startPos, ref startTarget, ref startIndex, ref fbFunLabelIndex );

				// This ResultInfo carries the start target, indexes, hide-cell data and the start,
				// end and next arguments into the inner Search. The inner Search hands its state
				// back as Item3 of the returned tuple.
				ResultInfo istResultInfo = new ResultInfo(result);
				istResultInfo.SetTarget(startTarget);
				istResultInfo.SetFbFunLabelIndex( fbFunLabelIndex );
				istResultInfo.SetStartIndex( startIndex );
				istResultInfo.SetIstStartPos( startPos );
				istResultInfo.SetIstEndPos( endPos );
				istResultInfo.SetIstNext( next );

				//ハイド部セル挿入位置とON/OFFの設定
				int hideCellPosX = -1;
				int hideCellPosY = -1;
				int hideCellSide = LadderSearchDefine.HideCellSide_None;
				JumpInfoTransrator.GetHideCellPosInfo(startPos, ref hideCellPosX, ref hideCellPosY, ref hideCellSide);
				istResultInfo.SetHideCellPosX( hideCellPosX );
				istResultInfo.SetHideCellPosY( hideCellPosY );
				istResultInfo.SetHideCellSide( hideCellSide );
				
				// A single-step search passes fresh empty selection and error lists. SearchAll
				// instead passes the lists held by the body's ladder storage.
				List<Tuple<Id, GridPos>> tmpSelList = new List<Tuple<Id, GridPos>>();
				List<Tuple<Id, GridPos>> tmpErrList = new List<Tuple<Id, GridPos>>();
				Tuple<Id, GridPos, ResultInfo> searchResult =
							Search
							(
								result.SearchFor,
								ldBody,
								jumpId,
								jumpPos,
								istResultInfo,
								tmpSelList,
								tmpErrList
							);

				string nextPos = string.Empty;

				//指定位置が見つからなかったか、選択起因の接続エラー個所が見つかった場合
				if( searchResult == null )
				{
					// No hit leaves nextPos empty, so the caller gets an empty string for the next
					// step.
					result.RecordType = 1;
				}
				else if( searchResult.Item3.GetIstRecordType() == 0 )
				{
					// When the inner result reports record type 0, the position already built by
					// the inner search is copied over unchanged, and the next position is taken
					// from its target.
					result.SymbolPosition = searchResult.Item3.GetIstResultRecord().SymbolPosition;
					if( next == true )
					{
						nextPos = searchResult.Item3.GetTarget();
					}
				}
				//通常の結果
				else
				{
					//結果を格納する
					result.RecordType = 0;

					//SearchForの文字数分を調整する。
					int diffNum = result.SearchFor.Length;
					// Example: SearchFor "X10" has length 3. With direction 1, diffNum is -3, so
					// an inner start index of 12 is written as 9. With direction 2 it is written
					// as 15.
					if( SearchDirection != 2 )
					{
						diffNum = -diffNum;
					}
					// This is read before the adjustment, so nextPos below carries the unadjusted
					// index, 12 in the example above.
					int searchForStartIndex = searchResult.Item3.GetStartIndex();
					StringBuilder jmpInfo = new StringBuilder();
					// The found block Id is used both in the jump info and as the key into
					// m_ladderBlock to fetch that block's Pos.
					jmpInfo.Append( JumpInfoTransrator.ToJumpInfoForIndexer( elem.Id, searchResult.Item1, searchResult.Item2, m_ladderBlock[searchResult.Item1].Pos ) );
					jmpInfo.Append(",");
					jmpInfo.Append(searchResult.Item3.GetTarget());
					jmpInfo.Append(",");
					jmpInfo.Append(LadderSearchDefine.FbFunIndex);
					int fbFunLabelIndexRes = searchResult.Item3.GetFbFunLabelIndex();
					jmpInfo.Append(fbFunLabelIndexRes.ToString());

					string jumpInfoStr = jmpInfo.ToString();

   					// The symbol position is a comma-joined string: jump info, target, FbFunIndex
   					// plus the label index, StartIndex_str plus the adjusted index, then
   					// HideCellPosX_str, HideCellPosY_str and HideCellSide_str with their values.
   					result.SymbolPosition = jumpInfoStr + "," + LadderSearchDefine.StartIndex_str + ( searchResult.Item3.GetStartIndex() + diffNum).ToString();
					result.SymbolPosition = result.SymbolPosition + "," + LadderSearchDefine.HideCellPosX_str + istResultInfo.GetHideCellPosX() +
											","	 + LadderSearchDefine.HideCellPosY_str + istResultInfo.GetHideCellPosY() +
											","	 + LadderSearchDefine.HideCellSide_str + istResultInfo.GetHideCellSide();

					//次回検索の対象位置の設定
					if (next == true)
					{
						// It has the same layout as SymbolPosition except for the start index, so
						// the next call starts from the inner search's own index.
						nextPos = jumpInfoStr + "," + LadderSearchDefine.StartIndex_str + searchForStartIndex.ToString()
									+ "," + LadderSearchDefine.HideCellPosX_str + istResultInfo.GetHideCellPosX() +
									"," + LadderSearchDefine.HideCellPosY_str + istResultInfo.GetHideCellPosY() +
									"," + LadderSearchDefine.HideCellSide_str + istResultInfo.GetHideCellSide();
					}
					
				}

				return nextPos;
			}
			catch( LdSearchEngineException searchException )
			{
				// Engine exceptions carry their own record type and message. Any other exception
				// becomes RecordType 3 with no description. In both cases control falls through to
				// the empty return at the end.
				result.RecordType = searchException.GetRecordType();
				result.ErrorDescription = searchException.GetErrorDescription();
			}
			catch( System.Exception )
			{
				result.RecordType = 3;
			}
			finally
			{
				// Runs on every exit from the try block, including the early return above and both
				// catch paths.
				m_LadderOption = null;
				//検索終了時の後処理
				PostSearch(elem, bIsAlreadyOpen);
			}

			return string.Empty;
		}

		/// <summary>_
		/// _Summary_______________________________________________________________________________________
		/// 　特定の文字列を全て検索するメソッド。
		/// _______________________________________________________________________________________________
		/// 
		/// _</summary>
		/// <param name="results">	検索結果結果。</param>
		/// 
		/// <returns>
		/// _Returns _____________________________________________________________________________________
		/// なし
		/// _______________________________________________________________________________________________
		/// 
		/// _</returns>
		public override void SearchAll
		(
			ref IResultLocalList	results
		)
		{
			// Passing false makes the finally block clear the selection list once the search ends.
			this.SearchAll(ref results, false);
		}

		public void SearchAll
		(
			ref IResultLocalList	results,
			bool					withReplaceAll
		)
		{
			#region 検索処理

			if( results == null )
			{
				return;
			}

			//検索開始時の準備
			ILdBody		elem				= null;
			bool		bIsAlreadyOpen		= false;
			// The saved direction is restored in finally, because the loop below forces direction
			// 1 whatever the caller set.
			int			orgSearchDirection	= SearchDirection;

			try
			{
				PreSearch(results.SearchFor, results.SearchForElementId, ref elem, ref bIsAlreadyOpen);
				ILdBody ldBody = elem;
				#region 仕様上での置換内容

				#region 選択箇所置換実施
				//１．ブロック選択モードの場合、置換操作の前にブロック選択内容取得しておく
				ldBody.GetLadderStorage().ClearSelectionPosList();
				// The old selection list is cleared first, so the lists read next reflect only the
				// block selection saved now.
				ldBody.SaveSelectionBlock();
				List<Tuple<Id, GridPos>> selList = ldBody.GetLadderStorage().GetSelectionPosList();
				List<Tuple<Id, GridPos>> errList = ldBody.GetLadderStorage().GetErrorPosList();
				#endregion	選択箇所置換実施

				#endregion	仕様上での置換内容

				//２．検索対象より置換を確認し、indexerをResultListに登録する。
				//検索対象POUのブロックを先にロードしておく。
				LoadAllBlock(ldBody);

				//検索方向
				SearchDirection = 1;

				//探索開始対象を設定する
				Tuple<Id, GridPos, ResultInfo> searchInfo =
					Tuple.Create<Id, GridPos, ResultInfo>(null, null, new ResultInfo(results) );

				//一つずつ検索する
				do
				{
					// With a non-empty selection, the selection flag is set on the ResultInfo
					// before each call.
					if(0 < selList.Count)
					{
						searchInfo.Item3.SetIsSelection( true );
					}

					searchInfo = Search
								(
									results.SearchFor,
									ldBody, 
									searchInfo.Item1, 
									searchInfo.Item2, 
									searchInfo.Item3,
									selList,
									errList
								);

					if( searchInfo != null )
					{
						// Stays at its earlier value when nothing is found.
						results.RecordType = 0;
						StringBuilder jmpInfo = new StringBuilder();
						// Unlike Search, this jump info has no start-index or hide-cell fields.
						// Each record ends at the FB/FUN label index.
						jmpInfo.Append( JumpInfoTransrator.ToJumpInfoForIndexer( ldBody.Id, searchInfo.Item1, searchInfo.Item2, m_ladderBlock[searchInfo.Item1].Pos ) );
						jmpInfo.Append(",");
						jmpInfo.Append(searchInfo.Item3.GetTarget());
						jmpInfo.Append(",");
						jmpInfo.Append(LadderSearchDefine.FbFunIndex);
						jmpInfo.Append(searchInfo.Item3.GetFbFunLabelIndex().ToString());
						string jumpInfo = jmpInfo.ToString();
						// Hits are added with record type 0, the matched search target and an
						// empty error description.
						results.AddRecord( ldBody.Id, jumpInfo, 0, searchInfo.Item3.GetSearchTarget(), string.Empty);
					}
				}while(searchInfo != null);

				#region 検索語、置換語を各DBに登録
				// This runs before the error records below are added, so those records do not get
				// SearchFor and ReplaceWith from this loop.
				foreach( IResultRecord record in results.Records )
				{
					record.SearchFor = results.SearchFor;
					record.ReplaceWith = results.ReplaceWith;
				}
				#endregion 検索語、置換語を各DBに登録

				#region 接続エラー選択現象
				//検索対象の選択領域内にエラーがある
				foreach(Tuple<Id, GridPos> errPos in errList )
				{
					//ジャンプ情報生成
					StringBuilder jmpInfo = new StringBuilder();
					jmpInfo.Append( JumpInfoTransrator.ToJumpInfoForIndexer( ldBody.Id, errPos.Item1, errPos.Item2, m_ladderBlock[errPos.Item1].Pos ) );
					
					//リストに登録
					string jumpInfo = jmpInfo.ToString();
					results.AddRecord( ldBody.Id, jumpInfo, 3, string.Empty, m_errMsg_Search_Illegal_Selection );

				}
				#endregion 接続エラー選択現象

				return;
			}
			catch( LdSearchEngineException searchException )
			{
				results.RecordType = searchException.GetRecordType();
				results.ErrorDescription = searchException.GetErrorDescription();
			}
			catch( System.Exception )
			{
				results.RecordType = 3;
			}
			finally
			{
				SearchDirection = orgSearchDirection;
				// When true, the selection saved above stays in storage. SearchAndReplaceAll
				// passes true, so ReplaceAll still sees that selection.
				if( !withReplaceAll )
				{
					if( elem != null )
					{
						elem.GetLadderStorage().ClearSelectionPosList();
					}
				}
				//検索終了時の後処理
				PostSearch(elem, bIsAlreadyOpen);
			}

			#endregion 検索処理
		}

		/// <summary>_
		/// _Summary_______________________________________________________________________________________
		/// 　見つかった検索語句を置換えるメソッド。
		/// _______________________________________________________________________________________________
		/// 
		/// _</summary>
		/// <param name="result">	置換結果。</param>
		/// 
		/// <returns>
		/// _Returns _____________________________________________________________________________________
		/// 置換結果
		/// _______________________________________________________________________________________________
		/// 
		/// _</returns>
		public override string Replace
		(
			ref IResultRecord	result
		)
		{

			//置換実施
			return this.Replace(ref result, null, false);
		}

		/// <summary>_
		/// _Summary_______________________________________________________________________________________
		/// 　見つかった検索語句を置換えるメソッド。
		/// _______________________________________________________________________________________________
		/// 
		/// _</summary>
		/// <param name="result">	置換結果。</param>
		/// 
		/// <returns>
		/// _Returns _____________________________________________________________________________________
		/// 置換結果
		/// _______________________________________________________________________________________________
		/// 
		/// _</returns>
		public override string Replace
		(
			ref IResultRecord	result,
			string				nextPos
		)
		{
			// Passes false as the third argument. The argument-list overload passes true, after
			// its own instruction check.
			return this.Replace(ref result, nextPos, false);
		}


		/// <summary>
		/// 見つかった検索語句を置き換えるメソッド。
		/// </summary>
		/// <param name="result">置換え結果。</param>
		/// <param name="targetArgs">対象引数。</param>
		/// <param name="replacWithArgs">置換対象限定対象指定。</param>
		/// <returns>置き換え結果</returns>
		public override string Replace(ref IResultRecord result, List<string> targetArgs, List<string> replacWithArgs, string nextPos)
		{
			//置換語句をresultに格納。
			string orgSearchFor = result.SearchFor;
			// Each argument is appended after a space. Example: SearchFor "MOV" with targetArgs
			// "D0" and "D1" becomes "MOV D0 D1". Null lists would throw in the foreach.
			string orgReplaceWith = result.ReplaceWith;
			foreach (string arg in targetArgs)
			{
				result.SearchFor = result.SearchFor + " " + arg;
			}
			foreach (string arg in replacWithArgs)
			{
				result.ReplaceWith = result.ReplaceWith + " " + arg;
			}

			#region STの存在チェック
			//置換前存在チェック
			ResultInfo innerResult = new ResultInfo(result);
			// The instruction check runs only when CheckIstJumpInfo rejects the parsed symbol
			// position. This parse uses JumpInfoTransrator's dictionary builder, not this class's
			// private one.
			if (JumpInfoTransrator.CheckIstJumpInfo(JumpInfoTransrator.CreateJumpInfoDictionary(result.SymbolPosition)) == false)
			{
				if (CheckInstruction(innerResult, result.SearchFor, result.ReplaceWith) == false)
				{
					// This return happens before the restore below, so result keeps the extended
					// SearchFor and ReplaceWith.
					result.RecordType = 3;
					result.ErrorDescription = innerResult.GetErrorDescription();
					return string.Empty;
				}
			}
			#endregion STの存在チェック

			string returnString = this.Replace(ref result, nextPos, true);

			// The caller's original words are put back after the replacement, so the appended
			// arguments affect only this call.
			result.SearchFor = orgSearchFor;
			result.ReplaceWith = orgReplaceWith;
			return returnString;
		}
		/// <summary>
		/// 見つかった検索語句を置き換えるメソッド（ブロック置換用）
		/// </summary>
		/// <param name="result">置換え結果。</param>
		/// <param name="targetArgs">対象引数。</param>
		/// <param name="replacWithArgs">置換対象限定対象指定。</param>
		/// <returns>置き換え結果</returns>
		public override string BlockReplace(ref IResultRecord result, List<string> targetArgs, List<string> replacWithArgs, string nextPos, bool bDoFirst, bool bDoLast, ref bool bisOpen)
		{
			//置換語句をresultに格納。
			string orgSearchFor		= result.SearchFor;
			// Follows the same append, check and restore steps as Replace. bDoFirst, bDoLast and
			// bisOpen are only forwarded to the inner BlockReplace.
			string orgReplaceWith	= result.ReplaceWith;
			foreach( string arg in targetArgs )
			{
				result.SearchFor = result.SearchFor + " " + arg;
			}
			foreach( string arg in replacWithArgs )
			{
				result.ReplaceWith = result.ReplaceWith + " " + arg;
			}

			#region STの存在チェック
			//置換前存在チェック
			ResultInfo innerResult = new ResultInfo(result);
			// The check runs only when the parsed symbol position fails CheckIstJumpInfo. On
			// failure the record gets type 3 and the checker's message, and the extended words are
			// left in result.
			if( JumpInfoTransrator.CheckIstJumpInfo( JumpInfoTransrator.CreateJumpInfoDictionary(result.SymbolPosition) ) == false )
			{
				if( CheckInstruction(innerResult, result.SearchFor, result.ReplaceWith) == false)
				{
					result.RecordType = 3;
					result.ErrorDescription = innerResult.GetErrorDescription();
					return string.Empty;
				}
			}
			#endregion STの存在チェック

			string returnString = BlockReplace( ref result, nextPos, true, bDoFirst, bDoLast, ref bisOpen );

			result.SearchFor = orgSearchFor;
			result.ReplaceWith = orgReplaceWith;
			return returnString;
		}

		/// <summary>_
		/// _Summary_______________________________________________________________________________________
		/// 　POUブロック全体に渡り、検索語句を全て置換えるメソッド。
		/// _______________________________________________________________________________________________
		/// 
		/// _</summary>
		/// <param name="results">	置換結果。</param>
		/// 
		/// <returns>
		/// _Returns _____________________________________________________________________________________
		/// なし
		/// _______________________________________________________________________________________________
		/// 
		/// _</returns>
		public override void ReplaceAll
		(
			ref IResultLocalList	results
		)
		{
			// Uses false here. The argument-list overload below uses true.
			this.ReplaceAll(ref results, false);
		}

		/// <summary>
		/// POUブロック全体に渡り、指定された検索語句を全て置換えるメソッド。
		/// </summary>
		/// <param name="results">検索結果</param>
		/// <param name="targetArgs">対象引数</param>
		/// <param name="replacWithArgs">置換対象限定対象指定。</param>
		public override void ReplaceAll(ref IResultLocalList results, List<string> targetArgs, List<string> replacWithArgs)
		{
			//検索語に条件をセットする。
			string orgSearchFor = results.SearchFor;
			// No instruction check is made here, unlike Replace and BlockReplace. The words are
			// extended, replaced with flag true, then restored.
			string orgReplaceWith = results.ReplaceWith;
			foreach (string arg in targetArgs)
			{
				results.SearchFor = results.SearchFor + " " + arg;
			}
			foreach (string arg in replacWithArgs)
			{
				results.ReplaceWith = results.ReplaceWith + " " + arg;
			}

			this.ReplaceAll(ref results, true);
			results.SearchFor = orgSearchFor;
			results.ReplaceWith = orgReplaceWith;
		}

		public override void SearchAndReplaceAll
		(
			ref IResultLocalList	results
		)
		{
			#region 検索処理

			// Passing true keeps the saved selection in storage for the ReplaceAll call that
			// follows.
			SearchAll(ref results, true);

			#endregion 検索処理

			#region 置換処理

			ReplaceAll(ref results);

			#endregion 置換処理
		}
		#endregion

		/// <summary>
		/// ステートメントグリッドの内容からブロック種別を設定する
		/// </summary>
		/// <param name="grid">対象グリッド</param>
		/// <param name="block">設定先ブロック</param>
		private void CheckSectionStatement(LadderBlockGrid grid, LadderBlock block)
		{
			// Grids other than StatementGrid leave BlockType unchanged.
			if( grid is StatementGrid )
			{
				// The statement is cast to Comment, so any other statement type throws
				// InvalidCastException. The prefix test is case-sensitive.
				if( ((Comment)((StatementGrid)grid).Statement).Text.StartsWith("[Title]" ) )
				{
					block.BlockType = 2;
				}
				else
				{
					block.BlockType = 1;
				}
			}
		}

		/// <summary>
		/// プロジェクト内のセクションステートメント数を数えるメソッド
		/// </summary>
		/// <returns>プロジェクト内のセクションステートメントの総数</returns>
		private int GetSectionStatementNumInProject()
		{
			//POUを取得
			IRoot sys = new EntityProvider().FindRoot("Project");
			// Walks every LdBody element under the project root.
			IElement[] allLdBody = sys.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);

			int returnNum = 0;

			foreach( IElement target in allLdBody )
			{
				if( target is ILdBody )
				{
					// A body that fails to open is skipped and not counted. Close is called only
					// for bodies that opened.
					try
					{
						((ILdBody)target).Open();
					}
					catch( System.Exception )
					{
						continue;//openに失敗したら次へ
					}

					try
					{
						// The finally block closes the body even if reading the count throws. That
						// exception then leaves this method.
						returnNum += ((ILdBody)target).GetSectionStatementBlockItemsList().Count;
					}
					finally
					{
						((ILdBody)target).Close();
					}
				}
			}

			return returnNum;

		}

		private bool IsSafetyPou(ILdBody ldBody)
		{
			bool isSafetyPou = false;
			// A null body, a null parent or a parent that is not an IPou all give false.
			if (ldBody == null || ldBody.Parent == null)
				return isSafetyPou;

			if(!(ldBody.Parent is IPou)) //セーフティPOUではなかった。
				return isSafetyPou;

			// True only when every bit of the Safety mask is set in the parent POU's FunctionMode.
			uint functionMode = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety & ((IPou)ldBody.Parent).FunctionMode;
			if(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety == functionMode)
				isSafetyPou = true;

			return isSafetyPou;
		}

		/// <summary>
		/// Starts at 128, becomes 384 when the action flags are all set, and becomes 640 when the
		/// transition flags are all set.
		/// </summary>
		private int GetFunctionMode(ILdBody ldBody)
		{
			//通常POUの場合
			int funcMode = 128;
			if( ldBody == null )
				return funcMode;

			//アクション制御か遷移条件かを調べる
			ulong actionCtrlState = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcAction & ldBody.FunctionMode;
			ulong transitionState = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcTransition & ldBody.FunctionMode;

			if(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcAction == actionCtrlState )
				funcMode = 384;

			// Checked after the action test, so a body with both flag sets gets 640.
			if(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcTransition == transitionState )
				funcMode = 640;

			//セーフティPOUの場合は更に加工する
			if (IsSafetyPou(ldBody))
				funcMode = funcMode | 160;

			return funcMode;
		}
		#region 以下、置換検索処理のメソッド
		/// <summary>
		/// ラダー置換エンジンを初期化する。
		/// </summary>
		private void Initialize()
		{
			ServiceProvider provider = new ServiceProvider();

			// Services are fetched only while their field is null, so repeated calls keep the
			// first instances.
			if( m_CmntRefController == null )
			{
				provider.ProvideService<IDeviceCommentReferDataController>(out	m_CmntRefController);
			}

			if( m_CheckerController == null )
			{
				provider.ProvideService<ICheckerController>(out	m_CheckerController);
			}
			if( m_frontEnd == null )
			{
				provider.ProvideService<ILadderFrontEnd>( out	m_frontEnd );
			}
			// Every message is reloaded on each call. The using block disposes the string table
			// after the reads.
			using( StringTable st = StringTable.CreateStringTable<LdSearchEngine>(this))
			{
				m_errMsg_Preserved_Word = st.GetString(GXW3StringID.STR_RTECL_1004 );
				m_errMsg_Replace_Impossibility = st.GetString(GXW3StringID.STR_RTECL_1003 );
				m_erroMsg_Same_Statement = st.GetString(GXW3StringID.STR_RTECL_1005 );
				m_erroMsg_Can_Not_Replace = st.GetString(GXW3StringID.STR_RTECL_1006 );
				m_errMsg_Include_Inst = st.GetString(GXW3StringID.STR_RTECL_1007 );
				m_errMsg_Over_Max_Statement_In_Pou = st.GetString(GXW3StringID.STR_RTECL_1008 );
				m_errMsg_Over_Max_Statement_In_Project = st.GetString(GXW3StringID.STR_RTECL_1009 );
				m_errMsg_Inst_Input = st.GetString(GXW3StringID.STR_RTECL_1010 );
				m_errMsg_Diff_Inst_Input = st.GetString(GXW3StringID.STR_RTECL_1011 );
				m_errMsg_Note_Length_Over = st.GetString(GXW3StringID.STR_RTECL_1012 );
				m_errMsg_Statement_Length_Over = st.GetString(GXW3StringID.STR_RTECL_1013 );
				m_errMsg_Section_Statement_Length_Over = st.GetString(GXW3StringID.STR_RTECL_1014 );
				m_erroMsg_Device_Over = st.GetString(GXW3StringID.STR_RTECL_1015 );
				m_errMsg_None_SectionStatement_Name = st.GetString(GXW3StringID.STR_RTECL_1016 );
				m_errMsg_None_SectionStatement_in_CRLF = st.GetString(GXW3StringID.STR_RTECL_1017 );
				m_erroMsg_SectionStatement_in_SFC = st.GetString(GXW3StringID.STR_RTECL_1018 );
				m_errMsg_Search_Illegal_Selection = st.GetString(GXW3StringID.STR_RTECL_1019 );
				m_erroMsg_Can_Not_Replace_Wrap = st.GetString(GXW3StringID.STR_RTECL_1020 );
				m_errMsg_Replace_FBInstance = st.GetString(GXW3StringID.STR_RTECL_1021 );
				m_errMsg_Replace_FB_FUN_Label = st.GetString(GXW3StringID.STR_RTECL_1022 );
				m_errMsg_Replace_Comment= st.GetString(GXW3StringID.STR_RTECL_1023 );
			}
		}

		/// <summary>
		/// ラダー置換エンジンを初期化する。
		/// </summary>
		/// <param name="ldBodyId">対象ラベルID</param>
		private void Initialize
		(
			UInt64	ldBodyId
		)
		{
			try
			{
				// The label database is built from the body's header Id, while the FB and function
				// databases are built for "Project". The translators below all share m_LabelDB,
				// and two of them also share m_TranslatorContext.
				EntityAdapterFactory adapterFactory = new EntityAdapterFactory();
				Id headerId = adapterFactory.GetHeaderId( ldBodyId );
				m_LabelDB = new EntityLabelDatabase( headerId, new SearchLabelDataBase( headerId, adapterFactory ), adapterFactory );
				m_FbDB = new EntityFunctionBlockDatabase( adapterFactory, "Project" );
				m_FunDB = new EntityFunctionDatabase( adapterFactory, "Project" );

				m_VariableToUserStringTranslator = new VariableToUserStringTranslator( m_LabelDB );
				m_deviceToBackEndInputOption = new DeviceToBackEndInputStringTranslatorOption();
				m_deviceToBackEndInputOption.IgnoreBooleanString = true;
				m_UserStringToVariableTranslator = new UserStringToVariableTranslator( m_LabelDB );
				m_backEndTranslator = new VariableToBackEndInputStringTranslator( m_LabelDB );
				m_sToG = new ScriptToGridTranslator( m_LabelDB, m_FbDB, m_FunDB, m_TranslatorContext );
				m_usToce = new UserStringToCircuitElementTranslator( m_LabelDB );
				m_gToS = new GridToScriptTranslator( m_TranslatorContext );
				m_PouId = this.GetPouId( ldBodyId );
			}
			catch( System.Exception )
			{
				// Any failure is rethrown as LdSearchEngineException(3). If it reaches Search or
				// SearchAll, their catch blocks copy its record type into the result.
				throw new LdSearchEngineException(3);
			}
		}
		#endregion 以下、置換検索処理のメソッド

		#region CreateDictionary
		private Dictionary<string, string> CreateJumpInfoDictionary(string jumpInfo)
		{
			// Empty or null input returns null instead of an empty dictionary.
			if( string.IsNullOrEmpty(jumpInfo) )
				return null;

			string[] dictionaryValue;
			Dictionary<string, string> transTable = new Dictionary<string, string>();

			// Splits on every character in Delimit_Tab. Empty pieces, for example from a trailing
			// delimiter, are kept.
			dictionaryValue = jumpInfo.Split( Delimit_Tab.ToArray() );

			string key;
			string value;
			string seqeualString = "=";
			foreach(string val in dictionaryValue )
			{
				//ディレクトリに登録
				int equalIndex = val.IndexOf(seqeualString);

				// A piece with no '=' makes Substring throw ArgumentOutOfRangeException.
				key = val.Substring(0,equalIndex);
				value = val.Substring(equalIndex+1, val.Length - equalIndex -1 );
				// A repeated key makes Dictionary.Add throw ArgumentException.
				transTable.Add(key, value);
			}

			return transTable;
		}
		#endregion CreateDictionary
	}
	#endregion
}
