/*
 * Replace operations for ladder search. ReplaceIstCell compares the result's target string with
 * SearchTargetMap to choose a one-record replace, a replace-all or a title replace inside an IST
 * cell, and writes positions, error text and the not-found flag back into the shared ResultInfo.
 * The two instruction-cell methods rebuild the cell as an "instruction argument…" string and edit
 * it with ReplaceString. They then check every token and ask m_CheckerController to validate the
 * whole instruction before they swap in the parsed CircuitElement. The index helpers find the next
 * hit downward (they return the match end) or upward (they return the match start), and the
 * word-search versions also require delimiters around the hit. m_istReplacedElementSet is shared
 * state that stops the same IST element from being replaced-all twice.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.TextEditCtrl;
using Enum = System.Enum;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
	/// <summary>
	/// ラダーサーチエンジンを提供するクラス。
	/// </summary>
	public partial class LdSearchEngine : StringSearchEngine
	{
		/// <summary>
		/// ISTセルに置換を行います。
		/// </summary>
		/// <param name="oldString">検索語</param>
		/// <param name="newString">置換語</param>
		/// <param name="cellBase">セル</param>
		/// <param name="argGridLabel">グリッドラベル</param>
		/// <param name="resultInfo">検索結果</param>
		void ReplaceIstCell(string oldString, string newString, LadderCellBase cellBase, Variable argGridLabel,
			ref ResultInfo resultInfo
		)
		{
			// Only IstCell instances are handled; any other cell type leaves resultInfo untouched.
			if (cellBase is IstCell)
			{
				IstCell istCell = (cellBase as IstCell);
				IResultRecord istResultRecord = resultInfo.GetIstResultRecord();
				IResultLocalList istResultLocalList = resultInfo.GetIstResultLocalList();
				// Check Null
				if (istResultRecord == null && istResultLocalList == null)
				{
					// With neither a single record nor a local list there is nothing to replace,
					// so the call is a no-op.
					return;
				}

				// The result's target string selects which part of the IST cell is replaced: the
				// body, the title or the condition.
				if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetIstCell] == resultInfo.GetTarget())
				{
					// Replace
					if (istResultRecord != null)
					{
						// A single record means a step-by-step replace; when only the local list
						// exists, the whole body is replaced at once.
						ReplaceOneIstCell(oldString, newString, istCell, ref resultInfo, istResultRecord);
					}
					else
					{
						ReplaceAllIstCell(oldString, newString, istCell, ref resultInfo, istResultLocalList);
					}
				}
				else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetIstTitleCell] == resultInfo.GetTarget())
				{
					ReplaceIstTitleCell(oldString, newString, istCell, ref resultInfo);
				}
				else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetIstConditionCell] == resultInfo.GetTarget())
				{
					// For the condition target only the single-record path exists; a local list on
					// its own does nothing here.
					if (istResultRecord != null)
					{
						ReplaceOneIstCell(oldString, newString, istCell, ref resultInfo, istResultRecord);
					}
				}

			}
		}

		/// <summary>
		/// ISTセルに一つだけ置換を行います。
		/// </summary>
		/// <param name="oldString">検索語</param>
		/// <param name="newString">置換語</param>
		/// <param name="istCell">セル</param>
		/// <param name="resultInfo">検索結果</param>
		/// <param name="istResultRecord">置換するレコード</param>
		void ReplaceOneIstCell(string oldString, string newString, IstCell istCell, ref ResultInfo resultInfo, IResultRecord istResultRecord)
		{
			ulong currentIstResultElementId = resultInfo.GetIstResultRecord().SearchForElementId;
			ulong istEleId = 0;
			IStringSearchEngine istSearchEngine = CreateIstSearchEngine(istCell, out istEleId);
			IResultRecord searchResult = resultInfo.GetIstResultRecord();
			searchResult.SearchForElementId = istEleId;
			string position = resultInfo.GetIstNextPos();
			string istReplaceResult = string.Empty;

			// 置換できない場合
			bool isReplaceFlag = false;
			// isReplaceFlag set to true marks a record that cannot be replaced: an empty Target
			// gets the "impossible" error, and below it only drives a search, never a replace.
			if (String.IsNullOrEmpty(istResultRecord.Target))
			{
				isReplaceFlag = true;
				resultInfo.SetErrorDescription(m_errMsg_Replace_Impossibility);
			}

			// A null next position means no behaviour-driven position is given, so the inner
			// engine either searches onward or replaces at the current record.
			if (position == null)
			{
				if (isReplaceFlag)
				{
					// For a non-replaceable record the engine just searches for the next hit
					// between the IST start and end positions.
					istReplaceResult = istSearchEngine.Search(ref searchResult, resultInfo.GetIstStartPos(), resultInfo.GetIstEndPos(), resultInfo.GetIstNext());
				}
				else
				{
					istReplaceResult = istSearchEngine.Replace(ref searchResult);
				}
			}
			else // ふるまい用置換
			{
				// 数値変換の関係で、セルにないインデックス情報の場合は置換処理を行わない
				Dictionary<string, string> dic = CreateJumpInfoDictionary(searchResult.SymbolPosition);
				Id oldID;
				GridPos oldGridPos;
				// The current record's position and the requested position are both converted to
				// an Id and a GridPos so that they can be compared.
				JumpInfoTransrator.ToGridPos(dic, out oldID, out oldGridPos);
				Dictionary<string, string> newDic = CreateJumpInfoDictionary(position);
				Id newID;
				GridPos newGridPos;
				JumpInfoTransrator.ToGridPos(newDic, out newID, out newGridPos);

				// Only when the new position resolves and its Id and GridPos strings equal the
				// current ones is the replace done at that position; any other position is handed
				// back as the target.
				if (newID != null && newGridPos != null && (oldID.ToString()).Equals(newID.ToString())
					&& (oldGridPos.ToString()).Equals(newGridPos.ToString()))
				{
					if (isReplaceFlag)
					{
						istReplaceResult = searchResult.SymbolPosition;
					}
					else
					{
						istReplaceResult = istSearchEngine.Replace(ref searchResult, position);
					}
				}
				else
				{
					istReplaceResult = position;
					if (!isReplaceFlag)
					{
						// When the positions differ, a replace-capable engine still replaces, with
						// an empty position, and the returned string is discarded.
						istSearchEngine.Replace(ref searchResult, string.Empty);
					}
				}
			}

			// 結果を保存します。
			resultInfo.SetIstResultRecord(searchResult);
			resultInfo.SetIstRecordType(searchResult.RecordType);
			resultInfo.SetTarget(istReplaceResult);
			resultInfo.GetIstResultRecord().SearchForElementId = currentIstResultElementId;
		}

		/// <summary>
		/// ISTセルに
		/// 全てを置換を行います。
		/// </summary>
		/// <param name="oldString">検索語</param>
		/// <param name="newString">置換語</param>
		/// <param name="istCell">セル</param>
		/// <param name="resultInfo">検索結果</param>
		/// <param name="istResultLocalList">置換するレコード</param>
		void ReplaceAllIstCell(string oldString, string newString, IstCell istCell, ref ResultInfo resultInfo, IResultLocalList istResultLocalList)
		{
			ulong currentIstResultElementId = resultInfo.GetIstResultLocalList().SearchForElementId;

			ulong istEleId = 0;

            IStringSearchEngine istSearchEngine = CreateIstSearchEngine(istCell, out istEleId);
			// その前に、置換済みセットに入っている場合は、置換処理を行わない。
			if (m_istReplacedElementSet.Contains(istEleId))
			{
				// An element that has already been replaced-all is reported as NotReplaced; this
				// stops repeated calls for the same IST from replacing the same text again.
				resultInfo.SetIstRecordType(RecordTypes.NotReplaced);
				return;
			}
			//"@STB"と"@IST"は置換できないエラーメッセージを表示する
			if (oldString.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("@STB") ||
				oldString.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("@IST"))
			{
				resultInfo.SetErrorDescription(m_errMsg_Replace_Impossibility);
			}
			// The list is re-read from resultInfo, so the list the caller passed in is not used
			// below this point.
			istResultLocalList = resultInfo.GetIstResultLocalList();
			istResultLocalList.SearchForElementId = istEleId;

            using (var entityProvider = new EntityProvider())
			{
				var stb = entityProvider.FindElement(istEleId) as IIstBlock;
				// The range key is built from the Id prefix, m_initElementId, a tab, the Pi
				// prefix, the IST block's parent position and ISTJump; CreatePartialList keeps
				// only the records inside that IST body.
				string istBodyElementRange = Id + m_initElementId.ToString() + Delimit_Tab + Pi + stb.ParentPosition + ISTJump;
				IResultLocalList listToReplace = istResultLocalList.CreatePartialList(istBodyElementRange, 0).Item1;

				#region Access Check対応
				// In replace-all mode the body's DocumentHolder is looked up through POU, LdBody
				// container, child by storage id, IStBody, storage and DataSource; a null at any
				// step leaves doc null and the document is left as it is.
				DocumentHolder doc = null;
				bool wasReadOnly = false;
				// 全置換時、ISTだったらBodyの設定も変更する。（ReadOnlyを解除して戻す。）
				if (ReadReplaceAll)
				{
					IPou pou = null;
					IElement element = entityProvider.FindElement(m_PouId);
					if (element != null)
					{
						pou = element as IPou;
					}
					IElement container = null;
					if (pou != null)
					{
						container = pou.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
					}
					//TreeElementContainerのIDから、Bodyを検査する。
					IElement element2 = null;
					if (null != container)
					{
						element2 = container.FindChild(istCell.Ist.Storage);
					}

					IStBody stBody = null;
					if (null != element2)
					{
						stBody = element2 as IStBody;
					}
					IStStorage stStorage = null;
					if (null != stBody)
					{
						stStorage = stBody.GetStStorage();
					}
					object dataSource = null;
					if (null != stStorage)
					{
						dataSource = stStorage.DataSource;
					}
					if (dataSource != null)
					{
						doc = dataSource as DocumentHolder;
					}
					if (doc != null && doc.ReadOnly)
					{
						// Read-only is lifted only for the replace, and wasReadOnly records that
						// this method changed it.
						doc.ReadOnly = false;
						wasReadOnly = true;
					}
				}

				istSearchEngine.ReplaceAll(ref listToReplace);

				// Read-only is put back only when this method lifted it, so a document that was
				// already writable stays writable.
				if (wasReadOnly)
				{
					doc.ReadOnly = true;
				}

				#endregion Access Check 対応

				resultInfo.SetIstResultRecordList(listToReplace);
				resultInfo.GetIstResultLocalList().SearchForElementId = currentIstResultElementId;
				m_istReplacedElementSet.Add(istEleId);
			}
		}

		/// <summary>
		/// ISTタイトルの方を置換
		/// </summary>
		void ReplaceIstTitleCell(string oldString, string newString, IstCell istCell, ref ResultInfo resultInfo)
		{
			// beforeIndex stays -1 when the title is empty, which leads to the not-found path.
			int beforeIndex = -1;
			int startIndex = resultInfo.GetStartIndex();
			string target = string.Empty;
			// Any earlier error text is cleared so that a successful title replace reports no
			// error.
			resultInfo.SetErrorDescription(string.Empty);

			if (!string.IsNullOrEmpty(istCell.Ist.Title))
			{
				target = istCell.Ist.Title;
				// The replace works on a copy of the title; the cell is changed only after the
				// length check.
				beforeIndex = ReplaceString(ref target, oldString, newString, startIndex, resultInfo);
			}

			if (-1 == beforeIndex)
			{
				// When there is no hit, resultInfo is reset and marked not found, and the title is
				// left as it was.
				InitResultInfo(ref resultInfo);
				resultInfo.SetNotFound(true);
				return;
			}

			// The next search starts from the index returned by ReplaceString: the end of the new
			// text going down, or its start going up.
			resultInfo.SetStartIndex(beforeIndex);
			if (CheckIstTitleMaxLength(target, resultInfo))
			{
				istCell.Ist.Title = target;
			}
			else
			{
				// When the edited title fails CheckIstTitleMaxLength, the title keeps its old
				// value and the start index moves to its last character, for example 4 for a
				// five-character title.
				resultInfo.SetStartIndex(istCell.Ist.Title.Length - 1);
			}
		}

		/// <summary>
		/// Inst置換
		/// </summary>
		/// <param name="oldString">Old string</param>
		/// <param name="newString">New string</param>
		/// <param name="cellBase">Cell base</param>
		/// <param name="resultInfo">Result info</param>
		void ReplaceInstSingleCell(string oldString, string newString,
			LadderCellBase cellBase,
			ref ResultInfo resultInfo)
		{
            int startIndex = resultInfo.GetStartIndex();

			string target = resultInfo.GetTarget();
			if (cellBase is SingleCellElementCell)
			{
				SingleCellElementCell singleCellElementCell = (cellBase as SingleCellElementCell);
				bool isCoil = singleCellElementCell.Element.IsCoil;
				// The display name comes from the operator's user string passed through
				// ConvCommandName; a MIL command name replaces it unless the operator is a coil
				// operator.
				string instructionName = UserStringToCircuitElementTranslator.ConvCommandName(
					m_CircuitElementOperatorToUserStringTranslator.Translate(singleCellElementCell.Element.Operator));
				string milCmdName = resultInfo.GetMilCommandName();
				if (!String.IsNullOrEmpty(milCmdName))
				{
					if (!(singleCellElementCell.Element.Operator is CircuitElementCoilOperatorArg))
					{
						instructionName = milCmdName;
					}
				}
				int argumentCount = singleCellElementCell.Element.Args.Count;
				// Only the first argument is used, so the edited text has the form "instruction
				// argument", for example "LD X0".
				string argumentString = GetCommandString(singleCellElementCell.Element.Args[0]);

				string target2 = instructionName + " " + argumentString;

				ReplaceString(ref target2, oldString, newString, startIndex, resultInfo);

				if (!string.IsNullOrEmpty(target2))
				{
					// Token 0 is the instruction and every later token is an argument; the loop
					// rebuilds these tokens into the form the checker reads.
					string[] commandArray = target2.Split(' ');
					if (1 > commandArray.Length)
					{
						return;
					}

					string checkCommandArgs = commandArray[0];
					for (int i = 1; i < commandArray.Length; i++)
					{
						// The first argument that fails CheckReplaceDeviceLabelWord stops the
						// replace and leaves resultInfo as that check set it.
						if (!CheckReplaceDeviceLabelWord(commandArray[i], ref resultInfo))
						{
							return;
						}

						// 文字列をデバイスに変換する
						Variable variable = m_UserStringToVariableTranslator.Translate(commandArray[i]);
						// 変換したものをデバイスかラベルが判定する
						if (IsDevice(variable))
						{
							// ディバイス
							checkCommandArgs = checkCommandArgs + " " + m_backEndTranslator.Translate(variable, m_deviceToBackEndInputOption);
						}
						else
						{
							// シンボル
							checkCommandArgs = checkCommandArgs + " " + '\'' + commandArray[i];
						}
					}

					// コマンドチェック
					CheckResults checkResult = null;

					int cpuId = this.GetCpuId();
					int checkerErrorCode = 0;
					try
					{
						// The checker validates the rebuilt instruction for the current CPU and
						// function mode; a checker exception resets the result, sets "cannot
						// replace" and marks it not found.
						m_CheckerController.InstructionCheck(cpuId, checkCommandArgs, resultInfo.GetFunctionMode(), out checkerErrorCode, out checkResult);
					}
					catch (CheckerControllerException)
					{
						InitResultInfo(ref resultInfo);
						resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
						resultInfo.SetNotFound(true);
						return;
					}

					// An error code of 0 at index 0 means the checker accepted the instruction.
					if (checkResult.GetErrorCode(0) == 0)
					{
                        // CircuitElementの置き換え
                        CircuitElement element = null;
						try
						{
							// The edited text is parsed into a new element; a serializer format
							// error is reported as a device-range error.
							element = GetCircuitElement(target2);
						}
						catch (LadderSerializerInvalidFormatException)
						{
							resultInfo.SetErrorDescription(m_erroMsg_Device_Over);
							resultInfo.SetNotFound(true);

							// 検索方向が上方向の場合この指定で上方向に検索を行う。

							int oldStringLength = oldString.Length;
							// After a format error, a search that is not upward restarts at
							// oldString.Length - 1 (2 for "X10"), and an upward search restarts at
							// 0.
							if (SearchDirections.Up != this.SearchDirection)
							{
								resultInfo.SetStartIndex(--oldStringLength);
							}
							else
							{
								resultInfo.SetStartIndex(0);
							}
							return;
						}

						// The element is swapped only when it keeps the same coil/non-coil kind,
						// and the old element's note is copied onto the new one.
						if (singleCellElementCell.Element.IsCoil == element.IsCoil)
						{
							Note note = null;
							if (singleCellElementCell.Element.Note != null)
							{
								note = singleCellElementCell.Element.Note;
							}

                            singleCellElementCell.Element = element;
                            singleCellElementCell.Element.Note = note;
						}
						else
						{
							resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
						}
					}
					else
					{
						InitResultInfo(ref resultInfo);
						resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
					}
				}

				// Every path that reaches this line sets not found, the successful replace
				// included.
				resultInfo.SetNotFound(true);
			}
		}

		/// <summary>
		/// Inst置換
		/// </summary>
		/// <param name="oldString">Old string</param>
		/// <param name="newString">New string</param>
		/// <param name="cellBase">Cell base</param>
		/// <param name="resultInfo">Result info</param>
		void ReplaceInstCommandCell(string oldString, string newString,
			LadderCellBase cellBase,
			ref ResultInfo resultInfo)
		{
			int startIndex = resultInfo.GetStartIndex();

			string target = resultInfo.GetTarget();
			if (cellBase is CommandCell)
			{
				CommandCell commandCell = (cellBase as CommandCell);
				string instructionName = UserStringToCircuitElementTranslator.ConvCommandName(
					m_CircuitElementOperatorToUserStringTranslator.Translate(commandCell.Element.Operator));
				string milCmdName = resultInfo.GetMilCommandName();
				if (!String.IsNullOrEmpty(milCmdName))
				{
					if (!(commandCell.Element.Operator is CircuitElementCoilOperatorArg))
					{
						instructionName = milCmdName;
					}
				}
				// Unlike the single-cell version, every argument up to ArgumentCount is appended,
				// for example "MOV K1 D0".
				string[] argumentString = new string[commandCell.ArgumentCount];
				string target2 = instructionName;
				for (int loopCount = 0; loopCount < commandCell.ArgumentCount; loopCount++)
				{
					argumentString[loopCount] = GetCommandString(commandCell.Element.Args[loopCount]);
					target2 += " " + argumentString[loopCount];
				}

				// As in the single-cell version, an empty target2 after this call means no hit was
				// replaced.
				ReplaceString(ref target2, oldString, newString, startIndex, resultInfo);

				if (!string.IsNullOrEmpty(target2))
				{
					string[] commandArray = target2.Split(' ');
					if (1 > commandArray.Length)
					{
						return;
					}

					string checkCommandArgs = commandArray[0];
					for (int i = 1; i < commandArray.Length; i++)
					{
						if (!CheckReplaceDeviceLabelWord(commandArray[i], ref resultInfo))
						{
							return;
						}

						VariableType variableType = VariableType.NONE;
						// ArgSpecs is indexed by i - 1 because token 0 is the instruction name; a
						// token with no matching spec keeps NONE.
						if (commandCell.Element.Operator.ArgSpecs.Count() > (i - 1))
						{
							variableType = commandCell.Element.Operator.ArgSpecs[i - 1].Type;
						}
						// Only the ConstExpression hint is passed to the translator; every other
						// argument type is translated with NONE.
						if (VariableType.ConstExpression != variableType)
						{
							variableType = VariableType.NONE;
						}
						// 文字列をデバイスに変換する
						Variable variable = m_UserStringToVariableTranslator.Translate(commandArray[i], variableType);
						// 変換したものをデバイスかラベルが判定する
						if (IsDevice(variable))
						{
							// ディバイス
							checkCommandArgs = checkCommandArgs + " " + m_backEndTranslator.Translate(variable, m_deviceToBackEndInputOption);
						}
						else
						{
							// シンボル
							checkCommandArgs = checkCommandArgs + " " + '\'' + commandArray[i];
						}
					}

					// コマンドチェック
					CheckResults checkResult = null;

					int cpuId = this.GetCpuId();
					int checkerErrorCode = 0;
					try
					{
						// Unlike the single-cell version, a checker exception and a rejected
						// instruction set the error without resetting resultInfo first.
						m_CheckerController.InstructionCheck(cpuId, checkCommandArgs, resultInfo.GetFunctionMode(), out checkerErrorCode, out checkResult);
					}
					catch (CheckerControllerException)
					{
						resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
						resultInfo.SetNotFound(true);
						return;
					}

					if (checkResult.GetErrorCode(0) == 0)
					{
                        // CircuitElementGraphicsにあるCircuitElementの置き換え
                        CircuitElement element = null;
						try
						{
							// This catch handles LadderLocationSerializerInvalidFormatException, a
							// different exception type from the single-cell version, which catches
							// LadderSerializerInvalidFormatException.
							element = GetCircuitElement(target2);
						}
						catch (LadderLocationSerializerInvalidFormatException)
						{
							resultInfo.SetErrorDescription(m_erroMsg_Device_Over);
							resultInfo.SetNotFound(true);
							// 検索方向が上方向の場合この指定で上方向に検索を行う。

							int oldStringLength = oldString.Length;
							if (SearchDirections.Up != this.SearchDirection)
							{
								resultInfo.SetStartIndex(--oldStringLength);
							}
							else
							{
								resultInfo.SetStartIndex(0);
							}

							return;
						}

						if (commandCell.Element.IsCoil == element.IsCoil)
						{
							Note note = null;
							if (commandCell.Element.Note != null)
							{
								note = commandCell.Element.Note;
							}
                            // The new element takes the old element's note, so a comment attached
                            // to the cell survives the replace.
                            commandCell.Element = element;
                            commandCell.Element.Note = note;
						}
						else
						{
							resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
						}
					}
					else
					{
						resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
					}
				}

				resultInfo.SetNotFound(true);
			}
		}

		/// <summary>
		/// 検索語と対象文字列から次の検索語の場所を取得する
		/// </summary>
		/// <param name="target">対象文字列</param>
		/// <param name="searchString">検索語</param>
		/// <param name="startIndex">開始インデックス</param>
		/// <returns>次の検索語の場所が見つからなかった場合 -1</returns>
		int GetNextSearchIndex(string target, string searchString, int startIndex, ResultInfo resultInfo)
		{
			int index = -1;

			// The unmodified target is recorded before any lower-casing, so resultInfo keeps the
			// original casing.
			resultInfo.SetSearchTargetString(target);

			if (!string.IsNullOrEmpty(target))
			{
				// Without case sensitivity, both strings are lower-cased with the GXW3 current
				// culture before the search.
				if (!this.CaseSensitive)
				{
					target = target.ToLower(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
					searchString = searchString.ToLower(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
				}
				if (this.WordSearch)
				{
					// 単語検索時
					if (SearchDirections.Up == this.SearchDirection)
					{
						// The choice between the word-search and plain helpers, and between up and
						// down, comes from the engine's WordSearch and SearchDirection settings;
						// an empty target returns -1.
						index = GetNextWordIndexForUp(target, searchString, startIndex);
					}
					else
					{
						index = GetNextWordIndexForDown(target, searchString, startIndex);
					}
				}
				else
				{
					// 単語検索以外時
					if (SearchDirections.Up == this.SearchDirection)
					{
						index = GetNextIndexForUp(target, searchString, startIndex);
					}
					else
					{
						index = GetNextIndexForDown(target, searchString, startIndex);
					}
				}
			}

			return index;
		}

		/// <summary>
		/// ラベルリストビュー上で使用する検索語と対象文字列から
		/// 次の検索語の場所を取得する
		/// </summary>
		/// <param name="target">対象文字列</param>
		/// <param name="searchString">検索語</param>
		/// <param name="startIndex">開始インデックス</param>
		/// <returns>次の検索語の場所が見つからなかった場合 -1</returns>
		int GetNextSearchIndexForLabelList(string target, string searchString, int startIndex)
		{
			int index = -1;

			if (!string.IsNullOrEmpty(target))
			{
				if (!this.CaseSensitive)
				{
					target = target.ToLower(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
					searchString = searchString.ToLower(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
				}
				if (this.WordSearch)
				{
					// 単語検索時
					index = GetNextWordIndexForDown(target, searchString, startIndex);
				}
				else
				{
					// 単語検索以外時
					index = GetNextIndexForDown(target, searchString, startIndex);
				}
			}

			return index;
		}

		int GetNextWordIndexForDown(string target, string searchString, int startIndex)
		{
			int resultIndex = -1;

			// A start index outside 0..Length is reset to 0, so the search begins again from the
			// start.
			if (0 > startIndex
				|| target.Length < startIndex)
			{
				startIndex = 0;
			}
			int searchStringLength = searchString.Length;

			// Only the first occurrence from startIndex is checked; if it is not bounded by
			// delimiters, the result is -1 with no further search.
			resultIndex = target.IndexOf(searchString, startIndex);

			if (-1 != resultIndex)
			{
				if (resultIndex == 0
					|| m_delimter.Contains(target[resultIndex - 1].ToString()))
				{
					if (target.Length == (resultIndex + searchStringLength)
						|| m_delimter.Contains(target[resultIndex + searchStringLength].ToString()))
					{
						// The return value is the end of the match, for example a match at 3 of
						// length 2 returns 5, so the next downward search begins after it.
						resultIndex = resultIndex + searchStringLength;
						return resultIndex;
					}
				}
				resultIndex = -1;
			}

			return resultIndex;
		}

		int GetNextIndexForDown(string target, string searchString, int startIndex)
		{
			int resultIndex = 0;

			int targetLength = target.Length;
			int searchStringLength = searchString.Length;

			if (0 > startIndex
				|| target.Length < startIndex)
			{
				startIndex = 0;
			}

			// IndexOf returns -1 on a miss, which is passed through; a hit returns its end, for
			// example 3 + 2 = 5.
			resultIndex = target.IndexOf(searchString, startIndex);

			if (-1 != resultIndex)
			{
				resultIndex = resultIndex + searchStringLength;
			}

			return resultIndex;
		}

		int GetNextWordIndexForUp(string target, string searchString, int startIndex)
		{
			int resultIndex = -1;

			if (0 > startIndex)
			{
				// A negative start means the previous search missed, so the search starts again
				// from the end.
				startIndex = target.Length;
			}

			int targetLength = target.Length;
			int searchStringLength = searchString.Length;

			// A start index equal to searchString.Length - 1 ends the search with -1 immediately;
			// that is the restart value used after a down-direction format error.
			if ((searchString.Length - 1) == startIndex)
			{
				resultIndex = -1;
				return resultIndex;
			}

			if (0 < startIndex)
			{
				--startIndex;
			}
			// The search runs backward from one character before startIndex, and the match start
			// (not its end) is returned, so the next upward search steps past it.
			resultIndex = target.LastIndexOf(searchString, startIndex);

			if (-1 != resultIndex)
			{
				// Only the last occurrence found is checked for delimiters on both sides, and -1
				// is returned if it fails.
				if (resultIndex == 0
					|| m_delimter.Contains(target[resultIndex - 1].ToString()))
				{
					if (target.Length == (resultIndex + searchStringLength)
						|| m_delimter.Contains(target[resultIndex + searchStringLength].ToString()))
					{
						return resultIndex;
					}
				}
				resultIndex = -1;
			}

			return resultIndex;
		}

		int GetNextIndexForUp(string target, string searchString, int startIndex)
		{
			int resultIndex = -1;

			int targetLength = target.Length;
			int searchStringLength = searchString.Length;

			if (0 > startIndex)
			{
				startIndex = targetLength;
			}

			if ((searchString.Length - 1) == startIndex)
			{
				resultIndex = -1;
				return resultIndex;
			}

			if (0 < startIndex)
			{
				--startIndex;
			}

			// Like the word version, this returns the match start and uses a negative start to
			// restart from the end.
			resultIndex = target.LastIndexOf(searchString, startIndex);

			return resultIndex;
		}

		/// <summary>
		/// 指定した文字列を検索して新しい文字列に置換える。
		/// 検索後の置換時は置換する語の始まりの位置を返す。
		/// </summary>
		/// <param name="target">対象文字列</param>
		/// <param name="oldString">検索語</param>
		/// <param name="newString">置換後の文字列</param>
		/// <param name="startIndex">指定文字列位置</param>
		/// <param name="resultInfo">検索結果</param>
		/// <returns>置換時は置換する語の始まり位置　失敗時は-1</returns>
		int ReplaceString(ref string target, string oldString, string newString, int startIndex, ResultInfo resultInfo)
		{
			int beforeIndex = -1;
			if (!string.IsNullOrEmpty(target))
			{
				// The replace compares ordinally, ignoring case when the engine is not
				// case-sensitive; every direction other than Up takes the downward path.
				CompareOptions compOption = this.CaseSensitive ? CompareOptions.Ordinal : CompareOptions.OrdinalIgnoreCase;
				if (SearchDirections.Up != this.SearchDirection)
				{
					beforeIndex = ReplaceStringForDown(ref target, oldString, newString, startIndex, compOption);
				}
				else
				{
					beforeIndex = ReplaceStringForUp(ref target, oldString, newString, startIndex, compOption);
				}
			}

			// For a non-empty target a miss leaves target empty, and that empty string is what
			// gets recorded here.
			resultInfo.SetSearchTargetString(target);

			return beforeIndex;
		}

		int ReplaceStringWrodSearchForDown(ref string target, string oldString, string newString,
			int startIndex, CompareOptions compOptions)
		{
			int beforeIndex = -1;

			CompareInfo cmpInfo = CultureInfo.InvariantCulture.CompareInfo;

			int targetLength = target.Length;
			int searchStringLength = oldString.Length;
			int searchIndex = -1;

			// Going down, startIndex is the end of the previous hit, so subtracting the length
			// moves back to where it started; values are clamped to 0..Length.
			startIndex = startIndex - searchStringLength;
			if (0 > startIndex)
			{
				startIndex = 0;
			}
			else if (target.Length < startIndex)
			{
				startIndex = target.Length;
			}

			// A replace happens only when the whole target equals oldString; it returns the new
			// length, for example "X1" to "X10" returns 3.
			if ((targetLength == searchStringLength)
				&& (startIndex == 0))
			{
				searchIndex = cmpInfo.IndexOf(target, oldString, startIndex, compOptions);
				if (searchIndex == 0)
				{
					target = newString;
					beforeIndex = newString.Length;
				}
			}

			return beforeIndex;
		}

		int ReplaceStringWrodSearchForUp(ref string target, string oldString, string newString,
			int startIndex, CompareOptions compOptions)
		{
			int beforeIndex = -1;

			CompareInfo cmpInfo = CultureInfo.InvariantCulture.CompareInfo;

			int targetLength = target.Length;
			int searchStringLength = oldString.Length;
			int searchIndex = -1;

			// Going up, any startIndex of 0 or more becomes oldString.Length after the cap, for
			// example 0 + 2 = 2, so only a negative start far below zero fails the check.
			startIndex = startIndex + searchStringLength;
			if (startIndex > (searchStringLength))
			{
				startIndex = searchStringLength;
			}

			if ((targetLength == searchStringLength)
				&& (startIndex == searchStringLength))
			{
				searchIndex = cmpInfo.IndexOf(target, oldString, 0, compOptions);
				if (searchIndex == 0)
				{
					target = newString;
					beforeIndex = newString.Length;
				}
			}

			return beforeIndex;
		}

		int ReplaceStringForDown(ref string target, string oldString, string newString, int startIndex, CompareOptions compOptions)
		{
			int beforeIndex = -1;

			CompareInfo cmpInfo = CultureInfo.InvariantCulture.CompareInfo;

			int targetLength = target.Length;
			int oldStringLength = oldString.Length;

			StringBuilder replaceString = new StringBuilder();

			// もし前回が見つけれなかった場合
			int tmpIndex = -1;
			bool notFound = false;
			// A negative startIndex marks a miss on the previous call, so the start of a
			// standalone token equal to oldString is looked up first.
			if (0 > startIndex)
			{
				startIndex = 0;
				notFound = true;
			}
			else if (target.Length < startIndex)
			{
				startIndex = target.Length;
			}

			// 初めから検索したときに、変換対象の文字列が無ければ初めから検索する。
			if (notFound)
			{
				// 検索語に含まれる区切り文字は区切りとして使わない
				string[] arr = new string[] { "[", "]", ",", " " };
				// Delimiters that appear in oldString are blanked out, so a search term such as
				// "D0,D1" is not split apart; String.Split ignores empty separators.
				for (int loopCount = arr.Length - 1; 0 <= loopCount; loopCount--)
				{
					if (oldString.Contains(arr[loopCount]))
					{
						arr[loopCount] = "";
					}
				}

				// 端子名とコメントを取得
				string[] list = target.Split(arr, StringSplitOptions.None);
				// 次へからの検索する範囲に検索対象が含まれているか確認
				bool isNext = false;
				foreach (string targetWord in list)
				{
					// 見つかったら次へから検索
					if (cmpInfo.Compare(oldString, targetWord, compOptions) == 0)
					{
						isNext = true;
						break;
					}
					// startIndexを次の位置に進めていく
					startIndex += targetWord.Length + 1;
				}

				// 見つからなかったら最初から検索
				if (isNext == false)
				{
					startIndex = 0;
				}
			}
			// 次から検索を行います。
			if (startIndex < targetLength)
			{
				// The first hit at or after startIndex is replaced, and the method returns the end
				// of the new text: "D0" to "D10" at 7 gives "MOV K1 D10" and returns 10.
				tmpIndex = cmpInfo.IndexOf(target, oldString, startIndex, compOptions);

				if (tmpIndex > -1)
				{
					replaceString.Append(target.Substring(0, tmpIndex));
					replaceString.Append(newString);
					replaceString.Append(target.Substring(tmpIndex + oldStringLength));
					beforeIndex = tmpIndex + newString.Length;
				}
			}

			// When startIndex is at or past the end, or nothing matches, the builder is empty and
			// target becomes "", which callers read as no replacement.
			target = replaceString.ToString();
			return beforeIndex;
		}


		int ReplaceStringForUp(ref string target, string oldString, string newString, int startIndex, CompareOptions compOptions)
		{
			int beforeIndex = -1;

			CompareInfo cmpInfo = CultureInfo.InvariantCulture.CompareInfo;

			int targetLength = target.Length;
			int oldStringLength = oldString.Length;

			StringBuilder replaceString = new StringBuilder();

			int tmpIndex = -1;

			// A start past the end is clamped to the end; a negative start marks a miss and begins
			// at the end, then the token scan runs from the last token backward.
			if (startIndex > targetLength)
			{
				startIndex = targetLength;
			}

			// もし前回が見つけれなかった場合
			bool notFound = false;
			if (0 > startIndex)
			{
				startIndex = targetLength;
				notFound = true;
			}

			// 初めから検索したときに、変換対象の文字列が無ければ初めから検索する。
			if (notFound)
			{
				// 検索語に含まれる区切り文字は区切りとして使わない
				string[] arr = new string[] { "[", "]", ",", " " };
				for (int loopCount = arr.Length - 1; 0 <= loopCount; loopCount--)
				{
					if (oldString.Contains(arr[loopCount]))
					{
						arr[loopCount] = "";
					}
				}

				// 端子名とコメントを取得
				string[] list = target.Split(arr, StringSplitOptions.None);
				// 次へからの検索する範囲に検索対象が含まれているか確認
				bool isNext = false;
				for (int loopCount = list.Length - 1; 0 <= loopCount; loopCount--)
				{
					// 見つかったら次へから検索
					if (cmpInfo.Compare(oldString, list[loopCount], compOptions) == 0)
					{
						isNext = true;
						break;
					}
					// startIndexを次の位置に進めていく
					startIndex -= list[loopCount].Length + 1;
				}
				// 見つからなかったら最初から検索
				if (isNext == false)
				{
					startIndex = targetLength;
				}
			}

			// 次へからの検索を行います。
			if (0 < startIndex)
			{
				if (0 < startIndex)
				{
					--startIndex;
				}
				// The backward search covers up to one character before startIndex: from 6 it
				// searches from 5, finds "K1" at 4 and returns 4, the start of the new text.
				tmpIndex = cmpInfo.LastIndexOf(target, oldString, startIndex, compOptions);

				if (-1 < tmpIndex)
				{
					replaceString.Append(target.Substring(0, tmpIndex));
					replaceString.Append(newString);
					replaceString.Append(target.Substring(tmpIndex + oldStringLength));
					beforeIndex = tmpIndex;
				}
			}

			// As going down, a miss or a start index of 0 leaves target empty and returns -1.
			target = replaceString.ToString();
			return beforeIndex;
		}

		string GetCommandString(CircuitElementArg circuitElementArg)
		{
			string commandString = string.Empty;

			// Only variable arguments give text; a null argument or any other kind of argument
			// gives an empty string.
			if (circuitElementArg == null)
			{
				commandString = string.Empty;
			}
			else if (circuitElementArg is CircuitElementVariableArg)
			{
				CircuitElementVariableArg elementVariableArg = (circuitElementArg as CircuitElementVariableArg);
				commandString = m_VariableToUserStringTranslator.Translate(elementVariableArg.Variable);
			}
			return commandString;
		}

		CircuitElement GetCircuitElement(string commandString)
		{
			// The callers wrap this call in catches for serializer format exceptions and turn them
			// into the device-range error.
			return this.m_usToce.Translate(commandString);
		}
	}
}
