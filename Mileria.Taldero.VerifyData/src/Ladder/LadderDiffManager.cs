/*
 * Compares two ladder-diagram listings, given as HTML tables or as XML converted into the same
 * element tree, row by row and cell by cell, and keeps the state used to step between differences.
 * DoDiff checks both paths, parses each side (as two parallel tasks when the Synchronized setting
 * is "OFF") and rejects inputs whose cell counts differ. It then pairs rows in stages: the last
 * rows directly, the rest by recursive LCS, leftovers by a similarity score. AlignRows then builds
 * two equal-length row lists padded with blank rows, DiffCell marks cells and rows and DiffCb
 * widens marks across rows sharing a CbPosition. UpdateDisplayList must run after DoDiff, because
 * the jump, zoom and nearest-cell methods read the display lists it fills. The jump methods share
 * JumpedTrElem and JumpedTdELem, which DiffCell seeds with the first difference.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Linq;

using XmlLd = Mileria.Taldero.VerifyData.Ladder.IF.Xml;
using TagsLd = Mileria.Taldero.VerifyData.Ladder.IF.Tags;
using Mileria.Taldero.Utility;
using Mileria.Taldero.Entity;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.Taldero.Exception;
using Mileria.Taldero.VerifyData.Ladder.IF;
using Mileria.Taldero.VerifyData.LCS;

namespace Mileria.Taldero.VerifyData.Ladder {
	/// <summary>
	/// 梯形図差分ツールのマネージャです。
	/// </summary>
	public class LadderDiffManager : DiffManager {

		/// <summary>
		/// TableのTD数の最大数を保持します。
		/// </summary>
		public int CellMaxNum;
		/// <summary>
		/// Upper limit on the digit count that RowNoLength returns; for example, a highest row
		/// number of 12345678 has 8 digits and is reported as 7.
		/// </summary>
		private const int MaxRowNoLength = 7;
		/// <summary>
		/// READ ファイルのHTML要素。
		/// </summary>
		public IHtmlElement SrcHtml;
		/// <summary>
		/// REV ファイルのHTML要素。
		/// </summary>
		public IHtmlElement DestHtml;
		/// <summary>
		/// PLC-Workerのxmlルート要素名
		/// </summary>
		protected const string XmlRoot = "body";
		/// <summary>
		/// PLC-Workerのxml名前空間
		/// </summary>
		protected const string RootNamespace = "http://www.plcopen.org/xml/tc6_0201";
		/// <summary>
		/// PLC-Workerのxmlパーサー
		/// </summary>
		protected static readonly XmlSerializer serializer = new XmlSerializer(typeof(XmlLd.LdBody), new XmlRootAttribute(XmlRoot));

		/// <summary>
		/// READ ファイルのTR要素リスト。
		/// </summary>
		public List<IHtmlElement> AlignedSrcRows;
		/// <summary>
		/// REVISED ファイルのTR要素リスト。
		/// </summary>
		public List<IHtmlElement> AlignedDestRows;
		/// <summary>
		/// 差分表示対象のTR要素リスト。
		/// </summary>
		public List<IHtmlElement> DisplaySrcRows;
		/// <summary>
		/// 差分表示対象のTR要素リスト。
		/// </summary>
		public List<IHtmlElement> DisplayDstRows;

		/// <summary>
		/// Jump対象TR要素
		/// </summary>
		protected IHtmlElement JumpedTrElem;
		/// <summary>
		/// Jump対象TD要素
		/// </summary>
		protected IHtmlElement JumpedTdELem;

		/// <summary>
		/// ファイルの拡張子を強制的に ".html" にする。
		/// </summary>
		public override string Extension {
			get {
				return ".HTML";
			}
		}

		/// <summary>
		/// scale初期化
		/// </summary>
		public override int Scale { get; set; }

		/// <summary>
		/// 差分表示があるか
		/// </summary>
		public override bool HasDisplayBlock {
			get {
				// False both before UpdateDisplayList has run (list still null) and when the
				// chosen filter left no source rows.
				return (DisplaySrcRows != null && DisplaySrcRows.Count > 0) ? true : false;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LadderDiffManager() {
			// Both sides start as empty ladder elements, so the fields hold an element before any
			// comparison runs; DoDiff and DoSimpleDiff replace them with parsed trees.
			SrcHtml = ElementCreator.CreateLadderElement(null, string.Empty, 0);
			DestHtml = ElementCreator.CreateLadderElement(null, string.Empty, 0);
			AlignedSrcRows = new List<IHtmlElement>();
			AlignedDestRows = new List<IHtmlElement>();
			// DiffCell only ever increments these counters and DoDiff does not reset them, so they
			// start from zero only on a new instance.
			ResultUnmatchNum = 0;
			ResultOnlyDestinationNum = 0;
			ResultOnlySourceNum = 0;
			ResultTotalUnmatchNum = 0;
			// 100 means 100 percent; ZoomIn and ZoomOut keep the value between 10 and 200 in steps
			// of 10.
			Scale = 100;
		}

		/// <summary>
		/// 終了処理。
		/// </summary>
		public override void Dispose() {
			// The jump position is dropped so a later jump cannot start from a row of the
			// discarded trees.
			JumpedTrElem = null;
			JumpedTdELem = null;
			// Clearing the lists before dropping the references also empties them for any other
			// holder of the same list objects.
			if (AlignedSrcRows != null) {
				AlignedSrcRows.Clear();
			}
			if (AlignedDestRows != null) {
				AlignedDestRows.Clear();
			}
			AlignedSrcRows = null;
			AlignedDestRows = null;
			SrcHtml = null;
			DestHtml = null;
		}

		/// <summary>
		/// 差分開始前の処理を行います。
		/// </summary>
		/// <returns></returns>
		public override bool StartProc() {
			// No preparation is needed before DoDiff, so this always reports success.
			return true;
		}

		/// <summary>
		/// 差分処理をします
		/// </summary>
		/// <param name="verifyInfo"></param>
		/// <returns></returns>
		public override ReturnCodes DoDiff(ref VerifyImageViewForm.VerifyInfo verifyInfo) {

			// Stored on the base fields so the later DeleteInputFile calls and error paths use the
			// same paths.
			this.SourcePath = verifyInfo.SrcFilePath;
			this.DestinationPath = verifyInfo.DstFilePath;

			// One flag serves both sides: if either file has an .XML extension that the base check
			// does not accept, both sides are read through the XML path.
			bool isXml = false;
			//入力側のファイルの存在チェック
			DebugLog.LogWrite("Ladder差分処理開始");
			// ErrorFunction and ErrorMsg are set before throwing so a caller that catches the
			// exception can still read which step failed and why.
			if (!FileExists(this.SourcePath)) {
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				this.ErrorMsg = Properties.Resources.ErrorMessageLadder01;
				DebugLog.LogWrite(this.ErrorFunction);
				DebugLog.LogWrite(this.ErrorMsg);
				throw new TalderoFileNotFoundException(this.SourcePath);
			}

			//入力側のファイル拡張子をチェック
			if (!IsFileExtensionSupported(this.SourcePath)) {
				// The extension is upper-cased with the current culture, so ".xml" and ".Xml" are
				// both accepted as XML.
				if (Path.GetExtension(this.SourcePath).ToUpper(GXW3CultureInfo.CurrentCulture) == ".XML") {
					//Htmlでない場合、XMLであればエラーとはしない
					isXml = true;
				} else {
					this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
					this.ErrorMsg = Properties.Resources.ErrorMessageLadder03;
					DebugLog.LogWrite(this.ErrorFunction);
					DebugLog.LogWrite(this.ErrorMsg);
					throw new TalderoFileExtentionNotSupportedException(SourcePath);
				}
			}

			//修正側のファイルの存在チェック
			if (!FileExists(this.DestinationPath)) {
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				this.ErrorMsg = Properties.Resources.ErrorMessageLadder01;
				DebugLog.LogWrite(this.ErrorFunction);
				DebugLog.LogWrite(this.ErrorMsg);
				throw new TalderoFileNotFoundException(this.DestinationPath);
			}

			//修正側のファイル拡張子をチェック
			if (!IsFileExtensionSupported(this.DestinationPath)) {
				if (Path.GetExtension(this.DestinationPath).ToUpper(GXW3CultureInfo.CurrentCulture) == ".XML") {
					//Htmlでない場合、XMLであればエラーとはしない
					isXml = true;
				} else {
					this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
					this.ErrorMsg = Properties.Resources.ErrorMessageLadder03;
					DebugLog.LogWrite(this.ErrorFunction);
					DebugLog.LogWrite(this.ErrorMsg);
					throw new TalderoFileExtentionNotSupportedException(this.DestinationPath);
				}
			}

			int srcCellMaxNum;
			int dstCellMaxNum;
			// Any setting other than "OFF" reads the two files one after the other; "OFF" runs
			// them as two tasks, each writing only its own side's fields.
			if (isXml) {
				if (IniFileEntity.Instance.Synchronized != "OFF") {
					PrepareToDiffForXml(CompSideKind.Source, this.SourcePath, out SrcHtml, out SrcModificationDate);
					PrepareToDiffForXml(CompSideKind.Destination, this.DestinationPath, out DestHtml, out DstModificationDate);
				} else {
					try {
						var tasks = new List<Task<bool>>() {
							Task.Factory.StartNew<bool>(delegate() {
								// The out arguments are instance fields, so the task writes
								// SrcHtml and SrcModificationDate directly; the other task writes
								// only the destination fields.
								return PrepareToDiffForXml(CompSideKind.Source, this.SourcePath, out SrcHtml, out SrcModificationDate);
							}),
							Task.Factory.StartNew<bool>(delegate() {
								return PrepareToDiffForXml(CompSideKind.Destination, this.DestinationPath, out DestHtml, out DstModificationDate);
							})
						}.ToArray();
						// WaitAll wraps task failures in an AggregateException; the handler
						// rethrows the first inner exception it visits, so callers see the
						// original exception type and not the wrapper.
						Task.WaitAll(tasks);
					} catch (AggregateException ae) {
						ae.Handle(e => {
							throw e;
						});
					}
				}
				// Only the XML path produces modification dates; they go back to the caller
				// through the ref parameter, and the HTML path leaves verifyInfo unchanged.
				verifyInfo.SrcModificationDate = SrcModificationDate;
				verifyInfo.DstModificationDate = DstModificationDate;
			} else {

				// Parsers are created here so the parallel branch can hand each task its own
				// parser by reference.
				HtmlParser SrcHtmlParser = new HtmlParser();
				HtmlParser DestHtmlParser = new HtmlParser();

				// The sequential HTML branch repeats the steps of PrepareToDiff inline for each
				// side in turn.
				if (IniFileEntity.Instance.Synchronized != "OFF") {
					// Return codes map to exceptions: SystemError gives an engine internal
					// exception, FileCanNotRead gives VerifyFileInvalid, InvalidStructure and
					// NotHtml5 both give VerifyFileNotHaveSpecifiedData with different messages,
					// and any other failure a plain exception.
					ReturnCodes retcode = SrcHtmlParser.Parse(this.SourcePath);
					if (retcode != ReturnCodes.Success) {
						if (retcode == ReturnCodes.SystemError) {
							this.ErrorMsg = Properties.Resources.ErrorMessageLadder06;
							DebugLog.LogWrite(this.ErrorMsg);
							throw new TalderoVeirfyEngineInternalException();
						}
						else if (retcode == ReturnCodes.FileCanNotRead) {
							this.ErrorMsg = Properties.Resources.ErrorMessageLadder02;
							DebugLog.LogWrite(this.ErrorMsg);
							throw new TalderoFileInvalidException(ErrorCodes.VerifyFileInvalid);
						}
						else if (retcode == ReturnCodes.InvalidStructure) {
							this.ErrorMsg = Properties.Resources.ErrorMessageLadder05;
							DebugLog.LogWrite(this.ErrorMsg);
							throw new TalderoFileInvalidException(ErrorCodes.VerifyFileNotHaveSpecifiedData);
						}
						else if (retcode == ReturnCodes.NotHtml5) {
							this.ErrorMsg = Properties.Resources.ErrorMessageLadder04;
							DebugLog.LogWrite(this.ErrorMsg);
							throw new TalderoFileInvalidException(ErrorCodes.VerifyFileNotHaveSpecifiedData);
						}
						else {
							throw new System.Exception();
						}
					}

					// The destination file is parsed only after the source has parsed without
					// error, so a broken source stops the run before the destination is read.
					retcode = DestHtmlParser.Parse(this.DestinationPath);
					if (retcode != ReturnCodes.Success) {
						if (retcode == ReturnCodes.SystemError) {
							this.ErrorMsg = Properties.Resources.ErrorMessageLadder06;
							DebugLog.LogWrite(this.ErrorMsg);
							throw new TalderoVeirfyEngineInternalException();
						}
						else if (retcode == ReturnCodes.FileCanNotRead) {
							this.ErrorMsg = Properties.Resources.ErrorMessageLadder02;
							DebugLog.LogWrite(this.ErrorMsg);
							throw new TalderoFileInvalidException(ErrorCodes.VerifyFileInvalid);
						}
						else if (retcode == ReturnCodes.InvalidStructure) {
							this.ErrorMsg = Properties.Resources.ErrorMessageLadder05;
							DebugLog.LogWrite(this.ErrorMsg);
							throw new TalderoFileInvalidException(ErrorCodes.VerifyFileNotHaveSpecifiedData);
						}
						else if (retcode == ReturnCodes.NotHtml5) {
							this.ErrorMsg = Properties.Resources.ErrorMessageLadder04;
							DebugLog.LogWrite(this.ErrorMsg);
							throw new TalderoFileInvalidException(ErrorCodes.VerifyFileNotHaveSpecifiedData);
						}
						else {
							throw new System.Exception();
						}
					}

					// 解析結果をTreeに反映
					this.SrcHtml = SrcHtmlParser.Root;
					// The parsed roots replace the empty elements set up in the constructor.
					this.DestHtml = DestHtmlParser.Root;
					// 解析結果の識別情報を設定
					this.SrcHtml.SetCompareSide(CompSideKind.Source);
					this.DestHtml.SetCompareSide(CompSideKind.Destination);
					// 梯子図分析
					LadderElement.Analyze(this.SrcHtml);
					// Both trees are tagged with their side and analysed here, before their cell
					// counts and row lists are taken below.
					LadderElement.Analyze(this.DestHtml);

				}
				else {
					try {
						var tasks = new List<Task<bool>>() {
							Task.Factory.StartNew<bool>(delegate() {
								// Each task gets its own parser and writes its own field through
								// ref, so the two tasks share no parser or output field.
								return PrepareToDiff(this.SourcePath, ref SrcHtmlParser, ref SrcHtml, CompSideKind.Source);
							}),
							Task.Factory.StartNew<bool>(delegate() {
								return PrepareToDiff(this.DestinationPath, ref DestHtmlParser, ref DestHtml, CompSideKind.Destination);
							})
						}.ToArray();
						Task.WaitAll(tasks);
					} catch (AggregateException ae) {
						ae.Handle(e => {
							throw e;
						});
					}
				}
			}

			// 行数チェック
			srcCellMaxNum = SrcHtml.GetCellNum();
			// Both trees are read here whichever path built them.
			dstCellMaxNum = DestHtml.GetCellNum();

			// Differing cell counts stop the comparison with a row-count exception, before any row
			// pairing is attempted.
			if (srcCellMaxNum != dstCellMaxNum) {
				this.ErrorMsg = Properties.Resources.ErrorMessageLadder08;
				DebugLog.LogWrite(this.ErrorMsg);
				throw new TalderoLadderRowCountException();
			}

			//結果格納用の変数にセットする
			this.CellMaxNum = srcCellMaxNum;

			// Any failure in the matching steps below is logged and rethrown as an engine internal
			// exception with ErrorCode 5, so callers never see the inner exception type from this
			// block.
			try {
				// 差分処理
				// ※Tag間の差分には、LCSを使用する。
				// 行単位の差分を算出する
				var srcTrs = SrcHtml.GetTrListForLcs();
				var dstTrs = DestHtml.GetTrListForLcs();
				// 梯子図の Footer 行（スキップ条件行）の場合
				// FooterをLCSで比較した結果、見たり評価位置は同一だが、
				// 3Pitch,5Pitchの違いがあった場合、CbPositionを設定しない状態となる。
				// 見たり評価で1行目が一致なら残りはミスマッチのため対象外とする
				var tempSrcTrs = srcTrs;
				var tempDstTrs = dstTrs;
				// The last rows are paired directly and left out of the LCS input; for example,
				// with 10 source rows and 12 destination rows, source row 10 pairs with
				// destination row 12 and LCS runs over 9 and 11 rows.
				if (0 < srcTrs.Count && 0 < dstTrs.Count) {
					srcTrs[srcTrs.Count - 1].Pair = dstTrs[dstTrs.Count - 1];
					dstTrs[dstTrs.Count - 1].Pair = srcTrs[srcTrs.Count - 1];
					tempSrcTrs = srcTrs.GetRange(0, srcTrs.Count - 1);
					tempDstTrs = dstTrs.GetRange(0, dstTrs.Count - 1);
				}
				// Pairing by LCS runs before the similarity pass because that pass only considers
				// rows still left without a Pair.
				DoRowDiffByLcs(tempSrcTrs, tempDstTrs);

				// CbPositionが同じTrがなく、STLにCbPositionが設定されている場合は、Pairを結び付ける処理をする
				MakePairFromNoPairTrs();

				//LCS法の差分に対して、blankLineを追加して、各Trを対応付けておく
				AlignRows(SrcHtml, DestHtml);
				//同じ行の中で各セルの差分を比較する
				DiffCell(this.AlignedSrcRows, this.AlignedDestRows);
				//コメントの差分を比較する
				DiffCb(this.AlignedSrcRows);
				// DiffCb runs after DiffCell because it reads the row DiffType values DiffCell
				// sets; the source pass also marks destination pairs, which the destination pass
				// then spreads further.
				DiffCb(this.AlignedDestRows);

				// ファイル削除
				DeleteInputFile(this.SourcePath);
				// DeleteInputFile is reached for both inputs only after every comparison step
				// above has finished without an exception.
				DeleteInputFile(this.DestinationPath);
			} catch (System.Exception e) {
				DebugLog.LogWrite(e.Message);
				// Same ErrorCode and message that DoSimpleDiff records when it fails.
				this.ErrorCode = 5;
				this.ErrorMsg = Properties.Resources.ErrorMessageLadder07;
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				throw new TalderoVeirfyEngineInternalException();
			}

			return ReturnCodes.Success;
		}

		/// <summary>
		/// 梯子図XMLファイルの解析
		/// </summary>
		/// <param name="compSide">比較側</param>
		/// <param name="xmlPath">XMLファイルパス</param>
		/// <param name="e">HTML要素</param>
		/// <param name="modifyDate">更新日時</param>
		/// <returns>処理結果</returns>
		private bool PrepareToDiffForXml(CompSideKind compSide, string xmlPath, out IHtmlElement e, out string modifyDate) {
			// Both outputs get a value first; e stays null when the document has no addData entry
			// and no conversion takes place.
			e = null;
			modifyDate = string.Empty;
			// StreamReader uses UTF-16 here unless the file starts with a byte order mark for
			// another encoding.
			using (var reader = new StreamReader(xmlPath, Encoding.Unicode)) {
				// The serializer is static, built once for the root element "body", and is used by
				// both parallel tasks.
				var xmlBody = serializer.Deserialize(reader) as XmlLd.LdBody;
				// Build IId Dictionary
				if (xmlBody != null && xmlBody.Item != null) {
					var bodyLd = xmlBody.Item as XmlLd.bodyLD;
					if (bodyLd != null && bodyLd.Items != null) {
						// Each item that implements the id-element interface is registered on the
						// body before conversion, so ConvertToHtml runs with that dictionary
						// already filled.
						foreach (var item in bodyLd.Items) {
							var elem = item as XmlLd.IIdElement;
							if (elem != null) {
								xmlBody.AddToIIdDictionary(elem);
							}
						}
					}
				}
				// Conversion needs at least one addData entry whose first element is non-null;
				// otherwise no element tree is produced for this side.
				if (xmlBody != null && xmlBody.addData != null && xmlBody.addData.FirstOrDefault() != null) {
					// The converter both builds the element tree and supplies the modification
					// date returned through modifyDate.
					e = new Mileria.Taldero.VerifyData.Ladder.IF.XmlConverter().ConvertToHtml(xmlBody, out modifyDate);
					// PLC-Workerの拡張データはここで格納されます。
					e.SetCompareSide(compSide);
					LadderElement.Analyze(e);
				}
				xmlBody = null;
			}

			// Always returns true; failures from reading or deserializing surface as exceptions,
			// which the caller handles.
			return true;
		}


		/// <summary>
		/// Task form of the sequential HTML branch in DoDiff: it throws the same exceptions for the
		/// same return codes and returns true only when it gets that far.
		/// </summary>
		private bool PrepareToDiff(string path, ref HtmlParser parser, ref IHtmlElement html, CompSideKind compSide) {
			ReturnCodes retcode = parser.Parse(path);
			if (retcode != ReturnCodes.Success) {
				if (retcode == ReturnCodes.SystemError) {
					this.ErrorMsg = Properties.Resources.ErrorMessageLadder06;
					DebugLog.LogWrite(this.ErrorMsg);
					throw new TalderoVeirfyEngineInternalException();
				}
				else if (retcode == ReturnCodes.FileCanNotRead) {
					this.ErrorMsg = Properties.Resources.ErrorMessageLadder02;
					DebugLog.LogWrite(this.ErrorMsg);
					throw new TalderoFileInvalidException(ErrorCodes.VerifyFileInvalid);
				}
				else if (retcode == ReturnCodes.InvalidStructure) {
					this.ErrorMsg = Properties.Resources.ErrorMessageLadder05;
					DebugLog.LogWrite(this.ErrorMsg);
					throw new TalderoFileInvalidException(ErrorCodes.VerifyFileNotHaveSpecifiedData);
				}
				else if (retcode == ReturnCodes.NotHtml5) {
					this.ErrorMsg = Properties.Resources.ErrorMessageLadder04;
					DebugLog.LogWrite(this.ErrorMsg);
					throw new TalderoFileInvalidException(ErrorCodes.VerifyFileNotHaveSpecifiedData);
				}
				else {
					throw new System.Exception();
				}
			}

			// 解析結果をTreeに反映
			// 解析結果の識別情報を設定
			html = parser.Root;
			html.SetCompareSide(compSide);
			// 梯子図分析
			LadderElement.Analyze(html);
			return true;
		}

		/// <summary>
		/// 終了処理を行います
		/// </summary>
		/// <returns></returns>
		public override bool EndProc() {
			// No clean-up is needed after a diff, so this always reports success.
			return true;
		}

		/// <summary>
		/// 表示リストを更新します。
		/// </summary>
		/// <param name="drawing"></param>
		public override void UpdateDisplayList(DrawingBase drawing, DisplayFilterType filter) {
			// The drawing object filters the aligned lists; zoom, jump and GetNearCellInfo all
			// read these display lists, so this must follow DoDiff.
			this.DisplaySrcRows = drawing.CreateDisplayList<IHtmlElement>(this.AlignedSrcRows, filter);
			this.DisplayDstRows = drawing.CreateDisplayList<IHtmlElement>(this.AlignedDestRows, filter);
		}

		/// <summary>
		/// 行番号の桁数
		/// </summary>
		/// <returns>行番号の桁数</returns>
		public int RowNoLength() {
			// Rows that are not LadderElement count as 0; Max on an empty list throws, so at least
			// one aligned row is required.
			var maxSrcNo = this.AlignedSrcRows.Max(dt => dt is LadderElement ? ((LadderElement)dt).DisplayRowNo : 0);
			var maxDstNo = this.AlignedDestRows.Max(dt => dt is LadderElement ? ((LadderElement)dt).DisplayRowNo : 0);
			// The length of the decimal text of the larger number; for example, a highest row
			// number of 250 gives 3.
			var result = Math.Max(maxSrcNo, maxDstNo).ToString().Length;
			if (LadderDiffManager.MaxRowNoLength < result) {
				return LadderDiffManager.MaxRowNoLength;
			}
			return result;
		}

		/// <summary>
		/// 指定個所に一番近く文字セルの情報を返却する
		/// </summary>
		/// <param name="comp">指定セルの情報</param>
		/// <returns>指定セルに一番近い文字セルの情報</returns>
		public IHtmlElement GetNearCellInfo(IHtmlElement comp) {
			// With no cell given, the first cell of the first displayed source row is used, or
			// null when there are no displayed rows or that row has no contents.
			if (comp == null) {
				if (this.DisplaySrcRows != null && 0 != this.DisplaySrcRows.Count && this.DisplaySrcRows[0].Contents != null) {
					return this.DisplaySrcRows[0].Contents.FirstOrDefault();
				}
				return null;
			}
			IHtmlElement srcEl = null;
			// Picks comp's own row if displayed, else the first displayed row after it, else the
			// last row; for example, with rows 1, 3 and 5 and comp in row 4, the loop passes 1 and
			// 3 and stops at 5.
			foreach (var srcTr in this.DisplaySrcRows) {
				if (srcTr.TableLineNo < comp.Parent.TableLineNo) {
					// comp のTableLineNoよりも前のTrは、最後の要素が対象になる。
					srcEl = srcTr;
				}
				else if (srcTr.TableLineNo == comp.Parent.TableLineNo) {
					// Trが同じ場合
					srcEl = srcTr;
					break;
				}
				else {
					// comp のTableLineNoよりも後のTrの場合は、そのTrを使用する
					srcEl = srcTr;
					break;
				}
			}
			var sameRowCells = srcEl.SearchTagAll(TagsLd.Td, null);
			foreach (var srcTd in sameRowCells) {
				// A cell covers columns ColumnNo to ColumnNo + ColSpan − 1, with ColSpan 0 treated
				// as 1; for example, a cell at column 3 with ColSpan 4 covers 3 to 6, so comp at
				// column 5 returns it.
				if (srcTd.ColumnNo <= comp.ColumnNo) {
					if (srcTd.ColumnNo + (0 == srcTd.ColSpan ? 0 : srcTd.ColSpan - 1) >= comp.ColumnNo) {
						return srcTd;
					}
				}
			}

			//一致する物がない場合、nullを返す
			return null;
		}

		/// <summary>
		/// Viewのサイズをデフォルト値にして描画座標を更新します。  
		/// </summary>
		/// <param name="drawing"></param>
		/// <returns></returns>
		public override ReturnCodes ZoomDefault(DrawingBase drawing) {
			try {
				// Resets to 100 percent whatever the current scale is.
				this.Scale = 100; //等倍
				drawing.Zoom<IHtmlElement>(this.DisplaySrcRows, this.DisplayDstRows, this.Scale);
				return ReturnCodes.Success;
			} catch (System.Exception e) {
				//例外発生時 以降の処理は実施せず異常終了
				DebugLog.LogWrite(e.Message);
				this.ErrorCode = -1;
				this.ErrorMsg = e.Message;
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				return ReturnCodes.SystemError;
			}
		}


		/// <summary>
		/// Viewをズームイン(最大200%)して、描画座標を更新します。
		/// </summary>
		/// <param name="drawing"></param>
		/// <returns></returns>
		public override ReturnCodes ZoomIn(DrawingBase drawing) {
			try {
				//拡大する
				this.Scale += 10;
				//10の部分で切り捨てする
				this.Scale = (int)(Math.Floor(this.Scale / 10.0) * 10.0);
				// Add 10, then round down to a multiple of 10 and clamp to 10–200; for example, 95
				// becomes 105 and then 100, and 200 becomes 210 and is clamped back to 200.
				if (this.Scale > 200) {
					//ズーム最大値は 200% 固定とする
					this.Scale = 200;
				} else if (this.Scale < 10) {
					this.Scale = 10;
				}
				drawing.Zoom<IHtmlElement>(this.DisplaySrcRows, this.DisplayDstRows, this.Scale);
				return ReturnCodes.Success;
			} catch (System.Exception e) {
				DebugLog.LogWrite(e.Message);
				//例外発生時 以降の処理は実施せず異常終了
				this.ErrorCode = -1;
				this.ErrorMsg = e.Message;
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				return ReturnCodes.SystemError;
			}
		}

		/// <summary>
		/// Viewをズームアウト(最小10%)して、描画座標を更新します。
		/// </summary>
		/// <param name="drawing"></param>
		/// <returns></returns>
		public override ReturnCodes ZoomOut(DrawingBase drawing) {
			try {
				//縮小する
				this.Scale -= 10;
				//10の部分で切り上げする
				this.Scale = (int)(Math.Ceiling(this.Scale / 10.0) * 10.0);
				// Subtract 10, then round up to a multiple of 10 and clamp to 10–200; for example,
				// 105 becomes 95 and then 100, and 10 becomes 0 and is clamped back to 10.
				if (this.Scale > 200) {
					//ズーム最大値は 200% 固定とする
					this.Scale = 200;
				} else if (this.Scale < 10) {
					this.Scale = 10;
				}
				drawing.Zoom<IHtmlElement>(this.DisplaySrcRows, this.DisplayDstRows, this.Scale);
				return ReturnCodes.Success;
			} catch (System.Exception e) {
				//例外発生時 以降の処理は実施せず異常終了
				DebugLog.LogWrite(e.Message);
				this.ErrorCode = -1;
				this.ErrorMsg = e.Message;
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				return ReturnCodes.SystemError;
			}
		}

		/// <summary>
		/// Viewをズームして、描画座標を更新します。
		/// </summary>
		/// <param name="drawing"></param>
		/// <param name="scale"></param>
		public override void Zoom(DrawingBase drawing, int scale) {
			try {
				// Unlike ZoomIn and ZoomOut this takes the value as given with no rounding or
				// clamping, and errors are only recorded, since the method returns nothing.
				this.Scale = scale;
				drawing.Zoom<IHtmlElement>(this.DisplaySrcRows, this.DisplayDstRows, this.Scale);
			} catch (System.Exception e) {
				//例外発生時 以降の処理は実施せず異常終了
				DebugLog.LogWrite(e.Message);
				this.ErrorCode = -1;
				this.ErrorMsg = e.Message;
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
			}

		}

		/// <summary>
		/// 次の相違部へのジャンプが存在するか
		/// </summary>
		/// <param name="selectedObject">選択対象のTD要素</param>
		/// <returns>存在すればtrue</returns>
		public override bool HasJumpNext(object selectedObject = null) {
			try {
				var tdElem = selectedObject as IHtmlElement;
				// GetJumpNext stores a non-null selection as the jump position, and in merge-edit
				// mode it can also move that position, so asking this question changes where the
				// next JumpNext starts.
				if (this.GetJumpNext(tdElem) != null) {
					return true;
				}
				return false;
			} catch (System.Exception e) {
				DebugLog.LogWrite(e.Message);
				//例外発生時 以降の処理は実施せず異常終了
				this.ErrorCode = -1;
				this.ErrorMsg = e.Message;
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				return false;
			}
		}

		/// <summary>
		/// 前の相違部へのジャンプが存在するか
		/// </summary>
		/// <param name="selectedObject">選択対象のTD要素</param>
		/// <returns>存在すればtrue</returns>
		public override bool HasJumpPrevious(object selectedObject = null) {
			try {
				var tdElem = selectedObject as IHtmlElement;
				if (this.GetJumpPrevious(tdElem) != null) {
					return true;
				}
				return false;
			} catch (System.Exception e) {
				DebugLog.LogWrite(e.Message);
				//例外発生時 以降の処理は実施せず異常終了
				this.ErrorCode = -1;
				this.ErrorMsg = e.Message;
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				return false;
			}
		}

		/// <summary>
		/// 次の相違部へジャンプ
		/// </summary>
		/// <param name="compSide">比較側</param>
		/// <param name="selectedObject">選択対象のTD要素</param>
		public override object JumpNext(int compSide = 0, object selectedObject = null) {
			try {
				var tdELem = selectedObject as IHtmlElement;
				// A selection on the other side yields null without touching the stored jump
				// position.
				if (tdELem != null && (int)tdELem.CompSide != compSide) {
					return null; // 選択対象が指定したTD要素と違う
				}
				var jumpElem = this.GetJumpNext(tdELem);
				if (jumpElem != null) {
					// The found cell becomes the stored position, so a following call with no
					// selection continues from it.
					this.JumpedTdELem = jumpElem;
					this.JumpedTrElem = jumpElem.Parent;
				}
				return jumpElem;
			} catch (System.Exception e) {
				DebugLog.LogWrite(e.Message);
				//例外発生時 以降の処理は実施せず異常終了
				this.ErrorCode = -1;
				this.ErrorMsg = e.Message;
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				return null;
			}
		}

		/// <summary>
		/// 前の相違部へジャンプ
		/// </summary>
		/// <param name="compSide">比較側</param>
		/// <param name="selectedObject">選択対象のTD要素</param>
		public override object JumpPrevious(int compSide = 0, object selectedObject = null) {
			try {
				// A non-null selection that is not a LadderElement fails the cast inside this
				// check and ends in the catch block, which returns null.
				if (selectedObject != null && (int)(selectedObject as LadderElement).CompSide != compSide) {
					return null; // 選択対象が指定したTD要素と違う
				}
				var jumpElem = this.GetJumpPrevious(selectedObject as IHtmlElement);
				if (jumpElem != null) {
					this.JumpedTdELem = jumpElem;
					this.JumpedTrElem = jumpElem.Parent;
				}
				return jumpElem;
			} catch (System.Exception e) {
				DebugLog.LogWrite(e.Message);
				//例外発生時 以降の処理は実施せず異常終了
				this.ErrorCode = -1;
				this.ErrorMsg = e.Message;
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				return null;
			}
		}

		/// <summary>
		/// 簡易差分を行う
		/// </summary>
		/// <param name="verifyInfo">比較ファイル情報</param>
		public override bool DoSimpleDiff(VerifyImageViewForm.VerifyInfo verifyInfo) {
			// Answers only whether the two files are equal cell for cell; every failure, including
			// exceptions, becomes false and no counts or diff types are recorded.
			this.SourcePath = verifyInfo.SrcFilePath;
			this.DestinationPath = verifyInfo.DstFilePath;

			try {
				if (IniFileEntity.Instance.Synchronized != "OFF") {
					// Both sides are prepared before either result is checked, so both
					// preparations run even if the source fails.
					bool srcPrepared = PrepareToSimpleDiff(verifyInfo.SrcFilePath, CompSideKind.Source, out SrcHtml);
					bool dstPrepared = PrepareToSimpleDiff(verifyInfo.DstFilePath, CompSideKind.Destination, out DestHtml);
					if (!srcPrepared || !dstPrepared) {
						return false;
					}
				}
				else {
					var tasks = new List<Task<bool>>();
					tasks.Add(Task.Factory.StartNew<bool>(() => PrepareToSimpleDiff(verifyInfo.SrcFilePath, CompSideKind.Source, out SrcHtml)));
					tasks.Add(Task.Factory.StartNew<bool>(() => PrepareToSimpleDiff(verifyInfo.DstFilePath, CompSideKind.Destination, out DestHtml)));
					var TaskArray = tasks.ToArray();
					Task.WaitAll(TaskArray);
					// A false result from either task makes the whole comparison false.
					if (TaskArray.Where(e => !e.Result).Count() > 0) {
						return false;
					}
				}

				// 行数チェック
				if ((SrcHtml.GetCellNum()) != (DestHtml.GetCellNum())) {
					// Differing cell counts mean the files are treated as not equal, not as an
					// error as in DoDiff.
					return false;
				}
				// Inputs are deleted only when both sides were prepared and the cell counts match,
				// and this happens before the cell comparison decides the result.
				DeleteInputFile(SourcePath);
				DeleteInputFile(DestinationPath);
				// The overload below compares the two cell lists position by position.
				return DoSimpleDiff(SrcHtml.GetTdListForLcs(), DestHtml.GetTdListForLcs());
			} catch (System.Exception e) {
				DebugLog.LogWrite(e.Message);
				this.ErrorCode = 5;
				this.ErrorMsg = Properties.Resources.ErrorMessageLadder07;
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				return false;
			}

		}

		/// <summary>
		/// 簡易差分事前準備処理
		/// </summary>
		/// <param name="path">入力ファイルパス</param>
		/// <param name="compSide">比較側Side</param>
		/// <param name="html">事前準備後のHTML要素返却用</param>
		private bool PrepareToSimpleDiff(string path, CompSideKind compSide, out IHtmlElement html) {
			// html stays null on every failure path; errors become a false return with ErrorMsg
			// set, not an exception.
			html = null;

			bool isXml = false;
			string modifyDate = string.Empty;
			try {
				DebugLog.LogWrite("Ladder差分処理開始");
				if (!FileExists(path)) {
					this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
					this.ErrorMsg = Properties.Resources.ErrorMessageLadder01;
					DebugLog.LogWrite(this.ErrorFunction);
					DebugLog.LogWrite(this.ErrorMsg);
					return false;
				}
				//入力側のファイル拡張子をチェック
				if (!IsFileExtensionSupported(path)) {
					if (Path.GetExtension(path).ToUpper(GXW3CultureInfo.CurrentCulture) == ".XML") {
						//Htmlでない場合、XMLであればエラーとはしない
						isXml = true;
					} else {
						this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
						this.ErrorMsg = Properties.Resources.ErrorMessageLadder03;
						DebugLog.LogWrite(this.ErrorFunction);
						DebugLog.LogWrite(this.ErrorMsg);
						return false;
					}
				}

				// The XML result is ignored; if no tree was built html stays null, and the
				// caller's later GetCellNum call fails inside its own try block and returns false.
				if (isXml) {
					PrepareToDiffForXml(compSide, path, out html, out modifyDate);
				} else {
					// A new parser per call keeps the two parallel tasks apart; CellMaxNum,
					// however, is written by both sides, so it ends with whichever side wrote it
					// last.
					HtmlParser parser = new HtmlParser();
					ReturnCodes retcode = parser.Parse(path);
					if (retcode != ReturnCodes.Success) {
						if (retcode == ReturnCodes.SystemError) {
							this.ErrorMsg = Properties.Resources.ErrorMessageLadder06;
							DebugLog.LogWrite(this.ErrorMsg);
							return false;
						} else if (retcode == ReturnCodes.FileCanNotRead) {
							this.ErrorMsg = Properties.Resources.ErrorMessageLadder02;
							DebugLog.LogWrite(this.ErrorMsg);
							return false;
						} else if (retcode == ReturnCodes.InvalidStructure) {
							this.ErrorMsg = Properties.Resources.ErrorMessageLadder05;
							DebugLog.LogWrite(this.ErrorMsg);
							return false;
						} else if (retcode == ReturnCodes.NotHtml5) {
							this.ErrorMsg = Properties.Resources.ErrorMessageLadder04;
							DebugLog.LogWrite(this.ErrorMsg);
							return false;
						} else {
							return false;
						}
					}

					// HTML要素返却
					html = parser.Root;

					// 行数取得
					this.CellMaxNum = html.GetCellNum();

					// 解析結果の識別情報を設定
					html.SetCompareSide(compSide);
					// 梯子図分析
					LadderElement.Analyze(html);
				}
			} catch {
				// Any exception while preparing counts as a failed preparation.
				return false;
			}
			return true;
		}

		/// <summary>
		/// 簡易差分を行う
		/// </summary>
		/// <param name="srcHtml"></param>
		/// <param name="dstHtml"></param>
		/// <returns></returns>
		private bool DoSimpleDiff(List<IHtmlElement> srcHtml,List<IHtmlElement> dstHtml) {

			// Lists of different length are unequal; otherwise the first index where CompareMethod
			// fails decides, and two empty lists count as equal.
			if (srcHtml.Count != dstHtml.Count) return false;

			for(int index = 0; index < srcHtml.Count; index++) {
				if(!LadderElement.CompareMethod(srcHtml[index] , dstHtml[index])) {
					return false;
				}
			}

			return true;
		}
		
		/// <summary>
		/// TableLineNoで同じものがなくなるまで後の行を消す
		/// </summary>
		/// <param name="list">対象のlist</param>
		/// <param name="tableLineNo">TableLineNo</param>
		private void RemoveRangeRearByTableLineNo(List<IHtmlElement> list, int tableLineNo) {
			bool allRemove = true;
			for (int index = list.Count - 1; 0 <= index; index--) {
				if (list[index].TableLineNo != tableLineNo) {
					allRemove = false;
					int removeCount = list.Count - 1 - index;
					if (0 < removeCount) {
						list.RemoveRange(index + 1, removeCount);
						break;
					}
				}
			}
			if (allRemove) {
				list.Clear();
			}
		}

		/// <summary>
		/// 比較元の要素リストと比較先の要素リストの共通部分を区画子図の行ごとに探す。
		/// 共通部分の先頭と末尾はPairを設定する。
		/// 共通部分の前方と後方にリストがある場合は、同様の処理を再帰する。
		/// </summary>
		/// <param name="srcList">比較元の要素リスト。</param>
		/// <param name="dstList">比較先の要素リスト。</param>
		private int DoRowDiffByLcs(List<IHtmlElement> srcList, List<IHtmlElement> dstList) {
			// Lcs reports one common run through Result (SrcIdx, DestIdx and Count), which the
			// code treats as contiguous rows on both sides.
			var lcsRow = new Lcs<IHtmlElement>(LadderElement.CompareMethodForRow);
			// Only one run is used per call; the rows before and after it are handled by the
			// recursive calls below.
			lcsRow.Exec(srcList, dstList);
			if (0 != lcsRow.Result.Count) {
				// Example: source A,B,C,D and destination X,B,C,Y,D with a run B,C at indices 1
				// and 1: B and C pair, [A] is compared with [X], and [D] with [Y,D].
				var lcsSrcTrs = srcList.GetRange(lcsRow.Result.SrcIdx, lcsRow.Result.Count);
				var lcsDstTrs = dstList.GetRange(lcsRow.Result.DestIdx, lcsRow.Result.Count);

				// 行と行を結び付ける
				for (int i = 0; i < lcsRow.Result.Count; ++i) {
					IHtmlElement srcTr = lcsSrcTrs[i];
					IHtmlElement dstTr = lcsDstTrs[i];
					// A Pair set by an earlier step is never replaced, so each row keeps its first
					// pairing.
					if (null == srcTr.Pair) {
						// sideのPairを設定する
						srcTr.Pair = dstTr;
					}
					if (null == dstTr.Pair) {
						// sideのPairを設定する
						dstTr.Pair = srcTr;
					}
				}

				// LCSで検出した部分から先のリストがある場合
				// 梯形図行差分比較メソッド
				List<IHtmlElement> subSrcList = (0 != lcsRow.Result.SrcIdx) ? srcList.GetRange(0, lcsRow.Result.SrcIdx) : null;
				List<IHtmlElement> subDstList = (0 != lcsRow.Result.DestIdx) ? dstList.GetRange(0, lcsRow.Result.DestIdx) : null;
				// The rows before the run are compared only when both sides have some; if one side
				// is empty, the other side's rows stay unpaired for MakePairFromNoPairTrs and
				// AlignRows.
				if (null != subSrcList && null != subDstList) {
					DoRowDiffByLcs(subSrcList, subDstList);
				}

				// LCSで検出した部分より後にリストがある場合
				List<IHtmlElement> subSrcList2 = (srcList.Count > (lcsRow.Result.SrcIdx + lcsRow.Result.Count)) ? srcList.GetRange((lcsRow.Result.SrcIdx + lcsRow.Result.Count), (srcList.Count - (lcsRow.Result.SrcIdx + lcsRow.Result.Count))) : null;
				List<IHtmlElement> subDstList2 = (dstList.Count > (lcsRow.Result.DestIdx + lcsRow.Result.Count)) ? dstList.GetRange((lcsRow.Result.DestIdx + lcsRow.Result.Count), (dstList.Count - (lcsRow.Result.DestIdx + lcsRow.Result.Count))) : null;
				// Same rule for the rows after the run; recursion stops once Lcs finds no common
				// row or one side runs out.
				if (null != subSrcList2 && null != subDstList2) {
					DoRowDiffByLcs(subSrcList2, subDstList2);
				}
			}
			// The return value is always 0 and carries no result; the outcome is the Pair links.
			return 0;
		}

		/// <summary>
		/// 行同士をアライメントする。
		/// </summary>
		/// <param name="srcRoot">比較元要素のルート要素。</param>
		/// <param name="destRoot">比較先要素のルート要素。</param>
		private void AlignRows(IHtmlElement srcRoot, IHtmlElement destRoot) {
			// If either side has no table or no rows, nothing is aligned and both aligned lists
			// stay empty.
			var srcTbl = srcRoot.SearchTag(TagsLd.Table);
			if (null == srcTbl) return;
			var srcTrs = srcTbl.SearchTagAll(TagsLd.Tr);
			if (null == srcTrs || 0 == srcTrs.Count) return;

			var destTbl = destRoot.SearchTag(TagsLd.Table);
			if (null == destTbl) return;
			var destTrs = destTbl.SearchTagAll(TagsLd.Tr);
			if (null == destTrs || 0 == destTrs.Count) return;

			// Two cursors walk the row lists; tableLineIdx numbers each aligned pair from 1, so
			// the k-th entry of both aligned lists has TableLineNo k, which GetBlockRows and
			// GetMargeUnitRows use as a 1-based index.
			int srcIdx = 0;
			int destIdx = 0;
			int tableLineIdx = 0;
			// Display numbers count only the real rows of each side; the blank rows created here
			// get none.
			ulong srcDisplayRowNo = 0;
			ulong destDisplayRowNo = 0;
			// Set when an unpaired function-block title row gets a blank partner and cleared at
			// the next in-step pair; while set, unpaired rows get plain blank partners and skip
			// AlignRowsFunctionBlock.
			bool isFunctionBlock = false;

			// Each pass advances at least one cursor, so the loop ends once both lists are used
			// up.
			while (srcIdx < srcTrs.Count || destIdx < destTrs.Count) {
				IHtmlElement _srcTr = null;
				if (srcIdx < srcTrs.Count) {
					_srcTr = srcTrs[srcIdx];
					// Initialをスキップする
					if (ClassType.TrInitial == _srcTr.ClassType) {
						++srcIdx;
						((LadderElement)_srcTr).TableLineNo = 0;
						continue;
					}
				}

				IHtmlElement _destTr = null;
				if (destIdx < destTrs.Count) {
					_destTr = destTrs[destIdx];
					// Initialをスキップする
					if (ClassType.TrInitial == _destTr.ClassType) {
						++destIdx;
						((LadderElement)_destTr).TableLineNo = 0;
						continue;
					}
				}
				// When exactly one current row is a function argument or public-variable row, the
				// other side's row is set aside for this pass; for example, destination on an
				// argument row and source on a normal row: the argument row gets a blank partner,
				// only destIdx advances.
				if (null != _destTr && null != _srcTr) {
					if ((ClassType.TrFbFunArg == (_destTr.ClassType & ClassType.TrFbFunArg)) || (ClassType.TrFbVarPublic == (_destTr.ClassType & ClassType.TrFbVarPublic))) {
						if ((ClassType.TrFbFunArg != (_srcTr.ClassType & ClassType.TrFbFunArg)) && (ClassType.TrFbVarPublic != (_srcTr.ClassType & ClassType.TrFbVarPublic))) {
							_srcTr = null;
						}
					}

					if (null != _srcTr && ((ClassType.TrFbFunArg == (_srcTr.ClassType & ClassType.TrFbFunArg)) || (ClassType.TrFbVarPublic == (_srcTr.ClassType & ClassType.TrFbVarPublic)))) {
						if ((ClassType.TrFbFunArg != (_destTr.ClassType & ClassType.TrFbFunArg)) && (ClassType.TrFbVarPublic != (_destTr.ClassType & ClassType.TrFbVarPublic))) {
							_destTr = null;
						}
					}
				}
				IHtmlElement srcTr = _srcTr;
				IHtmlElement dstTr = _destTr;

				// ブランク行作成対応
				if (srcTr != null && dstTr == null) {
					// 比較先の行にPairが無い場合
					if (!isFunctionBlock && srcTr.LinkToFunctionBlockTr != null && srcTr.GetFunctionBlockElement() == null) {
						// ファンクションブロックのブランク行の場合、fb表示用はブランク行を作らない
						dstTr = AlignRowsFunctionBlock(srcTr, destTrs[destIdx - 1]);
					}
					else {
						// ブランク行を作成
						dstTr = ElementCreator.CreateBlankLineElement(srcTr, destTbl);
					}
					// Source-only row: destination gets a blank or function-block placeholder and
					// only srcIdx advances. The placeholder path reads destTrs[destIdx - 1], so a
					// destination row must already have been consumed.
					AlignedSrcRows.Add(srcTr);
					AlignedDestRows.Add(dstTr);
					++srcIdx;
					++tableLineIdx;
					// tableLineIdx を行に設定する
					((LadderElement)srcTr).TableLineNo = tableLineIdx;
					((LadderElement)dstTr).TableLineNo = tableLineIdx;
					// Only the real row on this side gets a display number; the created partner
					// does not.
					++srcDisplayRowNo;
					((LadderElement)srcTr).DisplayRowNo = srcDisplayRowNo;
				}
				else if (dstTr != null && srcTr == null) {
					// 比較元の行にPairが無い場合
					if (!isFunctionBlock && dstTr.LinkToFunctionBlockTr != null && dstTr.GetFunctionBlockElement() == null) {
						// ファンクションブロックのブランク行の場合、fb表示用はブランク行を作らない
						srcTr = AlignRowsFunctionBlock(dstTr, srcTrs[srcIdx - 1]);
					}
					else {
						// ブランク行を作成
						srcTr = ElementCreator.CreateBlankLineElement(dstTr, srcTbl);
					}
					// Mirror case: destination-only row, the source gets the partner and only
					// destIdx advances; the placeholder path reads srcTrs[srcIdx - 1].
					AlignedSrcRows.Add(srcTr);
					AlignedDestRows.Add(dstTr);
					++destIdx;
					++tableLineIdx;
					// tableLineIdx を行に設定する
					((LadderElement)srcTr).TableLineNo = tableLineIdx;
					((LadderElement)dstTr).TableLineNo = tableLineIdx;
					++destDisplayRowNo;
					((LadderElement)dstTr).DisplayRowNo = destDisplayRowNo;
				}
				else if (srcTr.Pair == null) {
					// 比較元の行にPairが無い場合
					if (!isFunctionBlock && srcTr.LinkToFunctionBlockTr != null && srcTr.GetFunctionBlockElement() == null) {
						// ファンクションブロックのブランク行の場合、fb表示用はブランク行を作らない
						dstTr = AlignRowsFunctionBlock(srcTr, destTrs[destIdx - 1]);
					}
					else {
						// ブランク行を作成
						dstTr = ElementCreator.CreateBlankLineElement(srcTr, destTbl);
						// ファンクションブロック開始検知
						if (ClassType.TrFbFunTitle == (srcTr.ClassType & ClassType.TrFbFunTitle)) {
							// From here on, unpaired rows get plain blank partners until an
							// in-step pair ends the block.
							isFunctionBlock = true;
						}
					}
					// Both rows exist but the source row has no Pair, so it is emitted against a
					// blank and the destination row waits for the next pass.
					AlignedSrcRows.Add(srcTr);
					AlignedDestRows.Add(dstTr);
					++srcIdx;
					++tableLineIdx;
					// tableLineIdx を行に設定する
					((LadderElement)srcTr).TableLineNo = tableLineIdx;
					((LadderElement)dstTr).TableLineNo = tableLineIdx;
					++srcDisplayRowNo;
					((LadderElement)srcTr).DisplayRowNo = srcDisplayRowNo;
				}
				else if (dstTr.Pair == null) {
					// 比較先の行にPairが無い場合
					if (!isFunctionBlock && dstTr.LinkToFunctionBlockTr != null && dstTr.GetFunctionBlockElement() == null) {
						// ファンクションブロックのブランク行の場合、fb表示用はブランク行を作らない
						srcTr = AlignRowsFunctionBlock(dstTr, srcTrs[srcIdx - 1]);
					}
					else {
						// ブランク行を作成
						srcTr = ElementCreator.CreateBlankLineElement(dstTr, srcTbl);
						// ファンクションブロック開始検知
						if (ClassType.TrFbFunTitle == (dstTr.ClassType & ClassType.TrFbFunTitle)) {
							isFunctionBlock = true;
						}
					}
					// The source row has a Pair but the destination row has none, so the
					// destination row is emitted against a blank and the source row waits.
					AlignedSrcRows.Add(srcTr);
					AlignedDestRows.Add(dstTr);
					++destIdx;
					++tableLineIdx;
					// tableLineIdx を行に設定する
					((LadderElement)srcTr).TableLineNo = tableLineIdx;
					((LadderElement)dstTr).TableLineNo = tableLineIdx;
					++destDisplayRowNo;
					((LadderElement)dstTr).DisplayRowNo = destDisplayRowNo;
				}
				else if (srcTr.Pair == dstTr) {
					// ペアが見つかった場合
					AlignedSrcRows.Add(srcTr);
					// Rows paired with each other are emitted together and both cursors move.
					AlignedDestRows.Add(dstTr);
					++srcIdx;
					++destIdx;
					++tableLineIdx;
					// tableLineIdx を行に設定する
					((LadderElement)srcTr).TableLineNo = tableLineIdx;
					((LadderElement)dstTr).TableLineNo = tableLineIdx;
					++srcDisplayRowNo;
					((LadderElement)srcTr).DisplayRowNo = srcDisplayRowNo;
					++destDisplayRowNo;
					((LadderElement)dstTr).DisplayRowNo = destDisplayRowNo;
					// ファンクションブロック終了検知
					isFunctionBlock = false;
				}
				else {
					// ペアは見つからなかったがPairは設定されている場合
					++tableLineIdx; // Src側Tr
					// tableLineIdx を行に設定する
					((LadderElement)srcTr).TableLineNo = tableLineIdx;
					((LadderElement)dstTr).TableLineNo = tableLineIdx + 1;
					++srcDisplayRowNo; // Src側Tr
					// DisplayRowNo を行に設定する
					((LadderElement)srcTr).DisplayRowNo = srcDisplayRowNo;
					++destDisplayRowNo; // Dst側Tr
					// DisplayRowNo を行に設定する
					((LadderElement)dstTr).DisplayRowNo = destDisplayRowNo;
					++tableLineIdx; // blankTr
					// ブランク行を作成
					IHtmlElement blankTr1 = ElementCreator.CreateBlankLineElement(srcTr, destTbl);
					// Both rows are paired, but not with each other, so they become two aligned
					// lines: srcTr against a blank, then a blank against dstTr. For example, with
					// tableLineIdx 4 before, srcTr and its blank get 5, dstTr and its blank get 6.
					AlignedSrcRows.Add(srcTr);
					AlignedDestRows.Add(blankTr1);
					// tableLineIdx を行に設定する
					((LadderElement)blankTr1).TableLineNo = tableLineIdx - 1;
					// ブランク行を作成
					blankTr1 = ElementCreator.CreateBlankLineElement(dstTr, srcTbl);
					AlignedSrcRows.Add(blankTr1);
					AlignedDestRows.Add(dstTr);
					// tableLineIdx を行に設定する
					((LadderElement)blankTr1).TableLineNo = tableLineIdx;

					// Both cursors advance even though neither row met its own pair here; the
					// pairs are not re-checked later.
					++srcIdx;
					++destIdx;
				}
			}
		}

		/// <summary>
		/// 比較元のTR要素に対して、不足側の要素を作成して、返却する
		/// </summary>
		/// <param name="srcTr">比較元のTR要素</param>
		/// <param name="destTrPev">不足側の比較済みTR要素</param>
		/// <returns>不足側のTR要素</returns>
		private IHtmlElement AlignRowsFunctionBlock(IHtmlElement srcTr, IHtmlElement destTrPev) {
			// Creates the blank under the same parent as the short side's previous row. If that
			// row belongs to a function block, the block cell grows by one row (RowSpan 0 is taken
			// as 1, giving 2).
			var functionBlockEle = srcTr.LinkToFunctionBlockTr.GetFunctionBlockElement();
			var blankTr = ElementCreator.CreateBlankLineElement(srcTr, destTrPev.Parent);
			if (destTrPev.LinkToFunctionBlockTr != null) {
				var backFunctionBlockEle = destTrPev.LinkToFunctionBlockTr.GetFunctionBlockElement();
				var backRowspan = backFunctionBlockEle.RowSpan;
				((LadderElement)backFunctionBlockEle).RowSpan = (0 == backRowspan ? 2 : backRowspan + 1);
				// The blank goes into the previous block's argument list at the index srcTr has in
				// its own block, or is appended when that index is past the end; for example,
				// index 2 with one entry appends, and index 1 with one entry inserts at the end.
				int argTrIndex = functionBlockEle.LinkToFunctionBlockArgTr.IndexOf(srcTr);
				if (backFunctionBlockEle.LinkToFunctionBlockArgTr.Count < argTrIndex) {
					backFunctionBlockEle.LinkToFunctionBlockArgTr.Add(blankTr);
				}
				else {
					backFunctionBlockEle.LinkToFunctionBlockArgTr.Insert(argTrIndex, blankTr);
				}
			}

			return blankTr;
		}

		/// <summary>
		/// 行ペアになった要素間のTD要素の差分を判定する。
		/// </summary>
		/// <param name="srcTrs">比較元のTR要素リスト。</param>
		/// <param name="destTrs">比較先のTR要素リスト。</param>
		private void DiffCell(List<IHtmlElement> srcTrs, List<IHtmlElement> destTrs) {
			// The lists must be the same length, which AlignRows ensures; otherwise no cell is
			// marked.
			if (srcTrs.Count != destTrs.Count) {
				return;
			}
			for (int rowIdx = 0; rowIdx < srcTrs.Count; ++rowIdx) {
				IHtmlElement srcTr = srcTrs[rowIdx];
				IHtmlElement dstTr = destTrs[rowIdx];
				List<IHtmlElement> srcTds = srcTr.SearchTagAll(TagsLd.Td);
				List<IHtmlElement> dstTds = dstTr.SearchTagAll(TagsLd.Td);
				int srcIdx = 0;
				int destIdx = 0;
				// Cells of a row pair are merged by ColumnNo: equal columns are compared, and a
				// cell with no counterpart takes its left neighbour's DiffType (UnMatch if first)
				// without being counted, except Note cells.
				while (srcIdx < srcTds.Count || destIdx < dstTds.Count) {
					IHtmlElement srcTd = (srcIdx < srcTds.Count) ? srcTds[srcIdx] : null;
					IHtmlElement dstTd = (destIdx < dstTds.Count) ? dstTds[destIdx] : null;
					if ((srcTd != null && dstTd != null) && (srcTd.ColumnNo == dstTd.ColumnNo)) {
						// Blank列の処理
						if (srcTd.BlankLineCell) {
							srcTd.DiffType = DiffTypeKind.DestinationOnly;
							dstTd.DiffType = DiffTypeKind.DestinationOnly;
							this.ResultOnlySourceNum++;
							this.ResultTotalUnmatchNum++;
						}
						else if (dstTd.BlankLineCell) {
							srcTd.DiffType = DiffTypeKind.SourceOnly;
							dstTd.DiffType = DiffTypeKind.SourceOnly;
							this.ResultOnlyDestinationNum++;
							this.ResultTotalUnmatchNum++;
						}
						else if (srcTd.PartName == dstTd.PartName) {
							if (srcTd.Line == dstTd.Line) {
								if (LadderElement.CompareMethod(srcTd, dstTd)) {
									srcTd.DiffType = DiffTypeKind.Match;
									dstTd.DiffType = DiffTypeKind.Match;
								} else if (srcTd.PartName == ClassType.Pointer && string.IsNullOrEmpty(srcTd.DeviceName + srcTd.Label)) {
									srcTd.DiffType = DiffTypeKind.DestinationOnly;
									dstTd.DiffType = DiffTypeKind.DestinationOnly;
									this.ResultOnlySourceNum++;
									this.ResultTotalUnmatchNum++;
								} else if (dstTd.PartName == ClassType.Pointer && string.IsNullOrEmpty(dstTd.DeviceName + dstTd.Label)) {
									srcTd.DiffType = DiffTypeKind.SourceOnly;
									dstTd.DiffType = DiffTypeKind.SourceOnly;
									this.ResultOnlyDestinationNum++;
									this.ResultTotalUnmatchNum++;
								} else {
									srcTd.DiffType = DiffTypeKind.UnMatch;
									dstTd.DiffType = DiffTypeKind.UnMatch;
									this.ResultUnmatchNum++;
									this.ResultTotalUnmatchNum++;
								}
							}
							else {
								// Same part on a different Line counts as a plain UnMatch.
								srcTd.DiffType = DiffTypeKind.UnMatch;
								dstTd.DiffType = DiffTypeKind.UnMatch;
								this.ResultUnmatchNum++;
								this.ResultTotalUnmatchNum++;
							}
						}
						else if (srcTd.PartName != ClassType.Hline
							&& srcTd.PartName != ClassType.Blank
							&& srcTd.PartName != ClassType.Disable
							&& dstTd.PartName != ClassType.Hline
							&& dstTd.PartName != ClassType.Blank
							&& dstTd.PartName != ClassType.Disable
						) {
							// Two different real parts, neither a horizontal line, blank or
							// disabled cell, count as a plain UnMatch.
							srcTd.DiffType = DiffTypeKind.UnMatch;
							dstTd.DiffType = DiffTypeKind.UnMatch;
							this.ResultUnmatchNum++;
							this.ResultTotalUnmatchNum++;

						}
						else if (srcTd.PartName == ClassType.Hline
							|| srcTd.PartName == ClassType.Blank
							|| srcTd.PartName == ClassType.Disable) {
							// Source is a line, blank or disabled cell: a line against a blank or
							// disabled cell is SourceOnly, a line against anything else is
							// DestinationOnly, blank or disabled against each other matches, and
							// blank or disabled against anything else is DestinationOnly.
							if (srcTd.PartName == ClassType.Hline) {
								if (dstTd.PartName == ClassType.Blank || dstTd.PartName == ClassType.Disable) {
									srcTd.DiffType = DiffTypeKind.SourceOnly;
									dstTd.DiffType = DiffTypeKind.SourceOnly;
									this.ResultOnlyDestinationNum++;
									this.ResultTotalUnmatchNum++;
								}
								else {
									srcTd.DiffType = DiffTypeKind.DestinationOnly;
									dstTd.DiffType = DiffTypeKind.DestinationOnly;
									this.ResultOnlySourceNum++;
									this.ResultTotalUnmatchNum++;
								}
							}
							else if (dstTd.PartName == ClassType.Blank || dstTd.PartName == ClassType.Disable) {
								srcTd.DiffType = DiffTypeKind.Match;
								dstTd.DiffType = DiffTypeKind.Match;
							}
							else {
								srcTd.DiffType = DiffTypeKind.DestinationOnly;
								dstTd.DiffType = DiffTypeKind.DestinationOnly;
								this.ResultOnlySourceNum++;
								this.ResultTotalUnmatchNum++;
							}
						}
						else {
							// A real source part against a line, blank or disabled destination
							// cell counts as source-only.
							srcTd.DiffType = DiffTypeKind.SourceOnly;
							dstTd.DiffType = DiffTypeKind.SourceOnly;
							this.ResultOnlyDestinationNum++;
							this.ResultTotalUnmatchNum++;
						}
						++srcIdx;
						++destIdx;
					}
					else {
						// One side has no cells left, so the remaining cells of the other side are
						// handled one at a time.
						if (null == srcTd || null == dstTd) {
							// 一方だけが存在する場合
							if (null == dstTd) {
								//ノート構造であれば、上下左右移動で比較元位置とずれるため
								if (srcTd.PartName == ClassType.Note) {
									// A surplus Note cell is counted as one-sided; other surplus
									// cells only inherit a type.
									srcTd.DiffType = DiffTypeKind.SourceOnly;
									this.ResultOnlyDestinationNum++;
									this.ResultTotalUnmatchNum++;
								}
								else {
									// Example: source cells at columns 1, 2 and 3 against
									// destination cells at 1 and 3: after column 1, source column
									// 2 has no counterpart and takes column 1's DiffType.
									srcTd.DiffType = ((0 != srcIdx) ? srcTds[srcIdx - 1].DiffType : DiffTypeKind.UnMatch);
								}
								++srcIdx;
							}
							else {
								if (dstTd.PartName == ClassType.Note) {
									dstTd.DiffType = DiffTypeKind.DestinationOnly;
									this.ResultOnlySourceNum++;
									this.ResultTotalUnmatchNum++;
								}
								else {
									dstTd.DiffType = ((0 != destIdx) ? dstTds[destIdx - 1].DiffType : DiffTypeKind.UnMatch);
								}
								++destIdx;
							}
						}
						else if (srcTd.ColumnNo < dstTd.ColumnNo) {
							// The source cell lies in a column the destination skips, so it
							// inherits as above and only srcIdx moves.
							srcTd.DiffType = (0 != srcIdx) ? srcTds[srcIdx - 1].DiffType : DiffTypeKind.UnMatch;
							++srcIdx;
						}
						else {
							dstTd.DiffType = ((0 != destIdx) ? dstTds[destIdx - 1].DiffType : DiffTypeKind.UnMatch);
							++destIdx;
						}
					}

					// 行に1つでも差があればUnMatchにする
					if (srcTr.DiffType != DiffTypeKind.UnMatch) {
						// Any step with a missing cell or a non-Match cell marks both rows
						// UnMatch, inherited types included; once UnMatch, a row is not checked
						// again.
						if (null == srcTd || DiffTypeKind.Match != srcTd.DiffType || null == dstTd || DiffTypeKind.Match != dstTd.DiffType) {
							srcTr.DiffType = DiffTypeKind.UnMatch;
							dstTr.DiffType = DiffTypeKind.UnMatch;

						}
					}
				}
			}
			// 差分表示行を発見したら処理を終了する
			foreach (var trHtml in srcTrs) {
				// The first non-matching source cell in aligned order becomes the stored jump
				// position, so a jump with no selection starts from it.
				foreach (var tdHtml in trHtml.SearchTagAll(TagsLd.Td)) {
					if (DiffTypeKind.Match != tdHtml.DiffType) {
						// このあたりの行が最初の差分として認識しておく。
						this.JumpedTrElem = trHtml;
						this.JumpedTdELem = tdHtml;
						return;
					}
				}
			}
		}

		/// <summary>
		/// コメントの視覚的相違を解消する。
		/// </summary>
		/// <param name="trs">行情報のリスト。</param>
		private void DiffCb(List<IHtmlElement> trs) {
			// Collects the CbPosition of every non-matching row, then marks each matching row with
			// one of those positions UnMatch along with its Pair; for example, three rows at
			// position 7 with the middle one UnMatch all become UnMatch.
			var diffRowCbPosition = new List<UInt64>();
			var diffRows = trs.FindAll(tr => DiffTypeKind.Match != tr.DiffType);
			foreach (var diffRow in diffRows) {
				var diffElem = diffRow as LadderElement;
				if (null == diffElem) continue;
				if (!diffRowCbPosition.Contains(diffElem.CbPosition)) {
					diffRowCbPosition.Add(diffElem.CbPosition);
				}
			}

			var matchRows = trs.FindAll(tr => DiffTypeKind.Match == tr.DiffType);
			foreach (var matchRow in matchRows) {
				var matchElem = matchRow as LadderElement;
				if (null == matchElem) continue;
				if (diffRowCbPosition.Contains(matchElem.CbPosition)) {
					matchElem.DiffType = DiffTypeKind.UnMatch;
					if (null != matchElem.Pair) {
						matchElem.Pair.DiffType = DiffTypeKind.UnMatch;
					}
				}
			}
		}

		/// <summary>
		/// 次への相違位置を算出する。
		/// </summary>
		/// <param name="selectedTd">選択対象のTD要素</param>
		/// <returns>次への相違位置のHTML要素</returns>
		private IHtmlElement GetJumpNext(IHtmlElement selectedTd = null) {
			// A selection replaces the stored position; without one the search continues from the
			// last jump or from DiffCell's first difference.
			if (null != selectedTd) {
				this.JumpedTdELem = selectedTd;
				this.JumpedTrElem = selectedTd.Parent;
			}
			if (null == this.JumpedTrElem || null == this.JumpedTdELem) {
				return null;
			}
			// In merge-edit mode the position first moves to the last non-matching cell of the
			// current merge unit, so the search below resumes after the whole unit; a unit without
			// differences ends the jump.
			if (MergeEditMode.MergeEdit == EditMode) {
				var blockRows = GetMargeUnitRows((int)JumpedTdELem.CompSide, JumpedTdELem);
				if (null == blockRows) return null;
				bool isJump = false;
				for (int i = (blockRows.Count - 1); i >= 0; --i) {
					var blockRow = blockRows[i];
					for (int j = (blockRow.Contents.Count - 1); j >= 0; --j) {
						var blockRowTd = blockRow.Contents[j];
						if (DiffTypeKind.Match != blockRowTd.DiffType) {
							this.JumpedTdELem = blockRowTd;
							this.JumpedTrElem = blockRowTd.Parent;
							isJump = true;
							break;
						}
					}
					if (isJump) {
						break;
					}
				}
				if (!isJump) {
					return null;
				}
			} else {
				// Outside merge mode, a row that is blank or paired with a blank is stepped
				// through first by jumping to its last cell, unless that cell is already at the
				// line end.
				if (this.JumpedTrElem.BlankLine || (null != this.JumpedTrElem.Pair && this.JumpedTrElem.Pair.BlankLine)) {
					if (!this.JumpedTdELem.LineEnd) {
						return this.JumpedTrElem.Contents[this.JumpedTrElem.Contents.Count - 1];
					}
				}
			}
			// The forward search starts at the stored cell, skips it, and returns the next
			// non-matching cell in display order; it returns null when the stored row is not
			// displayed.
			List<IHtmlElement> displayRows = ((int)JumpedTdELem.CompSide == (int)CompSideKind.Source) ? DisplaySrcRows : DisplayDstRows;
			bool isSearch = false;
			foreach (var tr in displayRows) {
				if (tr == JumpedTrElem || isSearch) {
					var tdElems = tr.SearchTagAll(TagsLd.Td);
					if (null != tdElems && 0 < tdElems.Count) {
						foreach (var td in tdElems) {
							if (isSearch) {
								// 相違位置があれば、その要素を返却する
								if (DiffTypeKind.Match != td.DiffType) {
									return td;
								}
							}
							else {
								if (td == JumpedTdELem) {
									isSearch = true;
								}
							}
						}
					}
				}
			}
			// Jumpでなければ、Nullを返却
			return null;
		}

		/// <summary>
		/// 前への相違位置を算出する。
		/// </summary>
		/// <param name="selectedTd">選択対象のTD要素</param>
		/// <returns>前への相違位置のHTML要素</returns>
		private IHtmlElement GetJumpPrevious(IHtmlElement selectedTd = null) {
			if (null != selectedTd) {
				this.JumpedTdELem = selectedTd;
				this.JumpedTrElem = selectedTd.Parent;
			}
			if (null == this.JumpedTrElem || null == this.JumpedTdELem) {
				return null;
			}
			// In merge-edit mode the position first moves to the first non-matching cell of its
			// merge unit, so the backward search starts before the whole unit.
			if (MergeEditMode.MergeEdit == EditMode) {
				var firstDiffTd = GetFirstDiffCellInBlock(JumpedTdELem.CompSide, JumpedTdELem);
				if(null == firstDiffTd) return null;
				this.JumpedTdELem = firstDiffTd;
				this.JumpedTrElem = firstDiffTd.Parent;
			} else {
				// A blank or blank-paired row is stepped back to its first cell unless the stored
				// cell is already in column 1.
				if (this.JumpedTrElem.BlankLine || (null != this.JumpedTrElem.Pair && this.JumpedTrElem.Pair.BlankLine)) {
					if (1 != this.JumpedTdELem.ColumnNo) {
						return this.JumpedTrElem.Contents[0];
					}
				}
			}
			List<IHtmlElement> displayRows = ((int)JumpedTdELem.CompSide == (int)CompSideKind.Source) ? DisplaySrcRows : DisplayDstRows;
			bool isSearch = false;
			// Same scan as GetJumpNext but from the last displayed row and last cell backwards.
			for (int i = displayRows.Count - 1; 0 <= i; --i) {
				var tr = displayRows[i];
				if (tr == JumpedTrElem || isSearch) {
					var tdElems = tr.SearchTagAll(TagsLd.Td);
					if (null != tdElems && 0 < tdElems.Count) {
						for (int j = tdElems.Count - 1; 0 <= j; --j) {
							var td = tdElems[j];
							if (isSearch) {
								// 次の相違位置の確認
								if (DiffTypeKind.Match != td.DiffType) {
									if (MergeEditMode.MergeEdit == EditMode) {
										// The hit is moved to its own unit's first differing cell,
										// so the jump lands at the start of that unit; this can be
										// null if the unit lookup fails.
										td = GetFirstDiffCellInBlock(JumpedTdELem.CompSide, td);
									}
									return td;
								}
							}
							else {
								if (td == JumpedTdELem) {
									isSearch = true;
								}
							}
						}
					}
				}
			}
			// Jumpでなければ、Nullを返却
			return null;
		}

		/// <summary>
		/// ブロック単位の追加・削除・置換行の中に差分があるかの判定
		/// </summary>
		/// <param name="compSide">比較側</param>
		/// <param name="tdElem">tdのHtml要素</param>
		/// <returns>差分があるTDのHtml要素</returns>
		private IHtmlElement GetFirstDiffCellInBlock(CompSideKind compSide, IHtmlElement tdElem) {
			// Returns the first non-matching cell in unit order, or null when the unit cannot be
			// found or holds no difference.
			var blockRows = GetMargeUnitRows((int)compSide, tdElem);
			if(null == blockRows) return null;
			foreach (var blockRow in blockRows) {
				foreach (var blockCell in blockRow.Contents) {
					if(DiffTypeKind.Match != blockCell.DiffType) {
						return blockCell;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// CbPositionが同じTrがなく、STLにCbPositionが設定されている場合は、Pairを結び付ける処理をする
		/// </summary>
		private void MakePairFromNoPairTrs() {
			// Elapsed time of the pass is written to trace output at the end.
			var sw = new Stopwatch();
			sw.Start();
			// Rows of each side's first table without initial rows, ordered by TableLineNo;
			// OrderBy keeps table order for equal numbers.
			Func<IHtmlElement, List<IHtmlElement>> funcGetTrs = (html) => {
				return html.SearchTag(TagsLd.Table)
					.SearchTagAll(TagsLd.Tr)
					.Where(tr => tr.ClassType != ClassType.TrInitial).OrderBy(tr => tr.TableLineNo)
					.ToList();
			};
			// Scores the unpaired destination candidates for one source row and returns the best,
			// or null when none scores above zero.
			Func<IHtmlElement, List<IHtmlElement>, IHtmlElement> funcGetPairTr = (srcTr, dstTrs) => {
				/* 
				 * 未設定Point条件
				 * 対象行にCBやLblが未設定かつ共通箇所が多い（半数超え）のものを候補にする
				 * 
				 */
				Dictionary<IHtmlElement, int> dicData = new Dictionary<IHtmlElement, int>();

				// 比較元行内のTD数を見る場合、未設定となるINDEX、INTERRUPT、DIRECT2、DIRECT3、PERIOD、指令コメントは除外
				var srcTds = srcTr.SearchTagAll(TagsLd.Td).ToList()
					.Where(nw => nw.ClassType != ClassType.Pointer && nw.ClassType != ClassType.StepNo).ToList();
				// Scanning stops at the first destination row that already has a Pair, so only the
				// unpaired run right after the last pairing is considered.
				foreach (var dstTr in dstTrs) {
					if (dstTr.Pair != null) {
						break;
					} else if (((ulong)srcTr.ClassType & (ulong)ClassType.InstructionComment) != ((ulong)dstTr.ClassType & (ulong)ClassType.InstructionComment) ||
						((ulong)srcTr.ClassType & (ulong)ClassType.ArgComment) != ((ulong)dstTr.ClassType & (ulong)ClassType.ArgComment) ||
						((ulong)srcTr.ClassType & (ulong)ClassType.IlComment) != ((ulong)dstTr.ClassType & (ulong)ClassType.IlComment)) {
						// 指令コメント、引数コメント、IL_コメントの差異がある場合は除外
						continue;
					}
					// 比較先行内のTD数を見る場合、未設定となるINDEX、INTERRUPT、DIRECT2、DIRECT3、PERIOD、指令コメントは除外
					var dstTds = dstTr.SearchTagAll(TagsLd.Td).ToList()
						.Where(dstTd => dstTd.ClassType != ClassType.Pointer && dstTd.ClassType != ClassType.StepNo).ToList();
					// The full-match target is the source cell count after Pointer and StepNo
					// cells are dropped.
					int allTdNum = srcTds.Count();
					int sameTdNum = 0;

					// Argument and public-variable rows pair only within matching function blocks:
					// both must have a block, and the source block's row must already be paired
					// with the destination block's row.
					if (srcTr.ClassType == ClassType.TrFbFunArg || srcTr.ClassType == ClassType.TrFbVarPublic) {
						var srcFb = (null != srcTr.LinkToFunctionBlockTr) ? srcTr.LinkToFunctionBlockTr.GetFunctionBlockElement() : null;
						var dstFb = (null != dstTr.LinkToFunctionBlockTr) ? dstTr.LinkToFunctionBlockTr.GetFunctionBlockElement() : null;
						// 多重FB考慮し、目的のFBの引数行と相手側FBの子孫FB上の引数行が重ならないように
						if (null == srcFb || null == dstFb) {
							continue;
						}
						var srcFbDisplayRow = (null != srcFb.Parent && null != srcFb.Parent.Pair) ? srcFb.Parent.Pair : null;
						var dstFbDisplayRow = (null != dstFb.Parent) ? dstFb.Parent : null;
						if (srcFbDisplayRow != dstFbDisplayRow) {
							continue;
						}
						// Each source cell consumes at most one destination cell of the same
						// ClassType, so duplicates cannot be counted twice.
						foreach (var srcTd in srcTds) {
							var matchDstTd = dstTds.FirstOrDefault(dstTd => dstTd.ClassType == srcTd.ClassType);
							if (null != matchDstTd) {
								sameTdNum++;
								dstTds.Remove(matchDstTd);
							}
						}
						if (srcTr.ClassType == ClassType.TrFbFunArg) {
							// A missing input or output argument counts as an empty label, so two
							// missing ones still add a point.
							var srcInLabel = (null != srcTr.FbFunCompInArg) ? srcTr.FbFunCompInArg.Label : string.Empty;
							var srcOutLabel = (null != srcTr.FbFunCompOutArg) ? srcTr.FbFunCompOutArg.Label : string.Empty;
							var dstInLabel = (null != dstTr.FbFunCompInArg) ? dstTr.FbFunCompInArg.Label : string.Empty;
							var dstOutLabel = (null != dstTr.FbFunCompOutArg) ? dstTr.FbFunCompOutArg.Label : string.Empty;
							if (dstInLabel == srcInLabel) {
								sameTdNum++;
							}
							if (dstOutLabel == srcOutLabel) {
								sameTdNum++;
							}
						} else {
							// A public-variable name adds a point only when it is non-empty and
							// equal on both sides.
							if (!string.IsNullOrEmpty(srcTr.FbVarPublic) && srcTr.FbVarPublic == dstTr.FbVarPublic) {
								++sameTdNum;
							}
						}
					} else {
						// For a title row: if the source block's arguments already pair into
						// another title, or the candidate block's arguments pair back to another
						// row, the candidate is skipped.
						if ((srcTr.ClassType & ClassType.TrFbFunTitle) == (ClassType.TrFbFunTitle)) {
							var funTitle = (null != srcTr) ? srcTr.GetFunctionBlockElement() : null;
							if (null != funTitle) {
								IHtmlElement pairFunTitle = null;
								foreach (var arg in funTitle.LinkToFunctionBlockArgTr) {
									if (null != arg.Pair && null != arg.Pair.LinkToFunctionBlockTr) {
										pairFunTitle = arg.Pair.LinkToFunctionBlockTr;
										break;
									}
								}
								if (null != pairFunTitle && pairFunTitle != dstTr)
									continue;

								IHtmlElement pairFunTitle2nd = null;
								var dstFunTitle = (null != dstTr) ? dstTr.GetFunctionBlockElement() : null;
								if (null != dstFunTitle) {
									foreach (var arg in dstFunTitle.LinkToFunctionBlockArgTr) {
										if (null != arg.Pair) {
											pairFunTitle2nd = arg.Pair.LinkToFunctionBlockTr;
											break;
										}
									}
									if (null != pairFunTitle2nd && pairFunTitle2nd != srcTr)
										continue;
								}
							}
							// Counting stops after the first FunctionBlock or Function cell, which
							// is itself counted if matched, so cells after the block do not affect
							// the score.
							foreach (var srcTd in srcTds) {
								var matchDstTd = dstTds.FirstOrDefault(dstTd => dstTd.ClassType == srcTd.ClassType);
								if (null != matchDstTd) {
									sameTdNum++;
									dstTds.Remove(matchDstTd);
								}

								// FB終了
								if (ClassType.FunctionBlock == srcTd.ClassType) {
									break;
								}
								else if (ClassType.Function == srcTd.ClassType) {
									break;
								}
							}

						} else {
							foreach (var srcTd in srcTds) {
								var matchDstTd = dstTds.FirstOrDefault(dstTd => dstTd.ClassType == srcTd.ClassType);
								if (null != matchDstTd) {
									sameTdNum++;
									dstTds.Remove(matchDstTd);
								}
							}
						}
					}

					// A candidate needs a positive score and a compatible type: equal ClassType,
					// or one side is a plain title and the other is a title carrying the TrNote or
					// TrFbFunTitleOut flag.
					if (0 < sameTdNum) {
						if ((dstTr.ClassType == srcTr.ClassType) ||
							((dstTr.ClassType == ClassType.TrFbFunTitle) &&
							(((ulong)dstTr.ClassType | (ulong)ClassType.TrNote) == (ulong)srcTr.ClassType)) ||
							((srcTr.ClassType == ClassType.TrFbFunTitle) &&
							((ulong)dstTr.ClassType == ((ulong)srcTr.ClassType | (ulong)(ClassType.TrFbFunTitleOut))))) {
							dicData.Add(dstTr, sameTdNum);
						}
					}

					// The scan stops early at a full match. For argument rows, the two label
					// checks add 2 to what can be counted, so a full match means sameTdNum
					// equals allTdNum + 2. For public-variable rows the extra check adds 1.
					if ((!(srcTr.ClassType == ClassType.TrFbFunArg || srcTr.ClassType == ClassType.TrFbVarPublic) && allTdNum == sameTdNum) ||
					   (srcTr.ClassType == ClassType.TrFbFunArg && sameTdNum == allTdNum + 2)) {
						break;
					}
					if (srcTr.ClassType == ClassType.TrFbVarPublic && sameTdNum == allTdNum + 1) {
						break;
					}
				}
				// Highest score wins and ties go to the lowest TableLineNo; for example, scores
				// row 12: 3, row 15: 3 and row 20: 2 pick row 12.
				var sameTdNumValue = dicData.OrderBy(td => td.Value).ThenByDescending(td => td.Key.TableLineNo).LastOrDefault();
				if (null == sameTdNumValue.Key) {
					return null;
				} else {
					return sameTdNumValue.Key;
				}
			};
			// Drops every destination row up to and including target; when target is null or not
			// in the list nothing is removed.
			Action<List<IHtmlElement>, IHtmlElement> trim = (trs, target) => {
				var removeIndexEnd = trs.IndexOf(target);
				if (-1 == removeIndexEnd) {
					return;
				}
				trs.RemoveRange(0, removeIndexEnd + 1);
			};

			// The trimmed destination list is kept across source rows, so candidates only ever
			// move forward and new pairs never cross earlier ones in destination order.
			var srcTrs = funcGetTrs(SrcHtml);
			var dstTrs = funcGetTrs(DestHtml);
			IHtmlElement srcLastPaired = null;
			// dstの処理済みを除いていく
			foreach (var srcTr in srcTrs) {
				if (null != srcTr.Pair) {
					// The boundary only moves forward, to the pair with the highest TableLineNo
					// seen, so an out-of-order pair cannot move it back.
					if (null == srcLastPaired || srcLastPaired.TableLineNo < srcTr.Pair.TableLineNo) {
						srcLastPaired = srcTr.Pair;
					}
					continue;
				}
				// 共通箇所チェック
				trim(dstTrs, srcLastPaired);
				var dstTr = funcGetPairTr(srcTr, dstTrs);
				if (null != dstTr) {
					// The new pair is linked both ways and becomes the boundary for the next
					// unpaired source row.
					srcTr.Pair = dstTr;
					dstTr.Pair = srcTr;
					srcLastPaired = dstTr;
				}
			}
			sw.Stop();
			System.Diagnostics.Trace.WriteLine("■TALDERO_LD_MakePairFromNoPairTrs:" + sw.ElapsedMilliseconds.ToString() + "ms");
			return;
		}

		/// <summary>
		/// 枝線、接続線、ブロック単位の追加・削除・置換行を取得する
		/// </summary>
		/// <param name="compSide">比較側</param>
		/// <param name="element">対象移動、境界移動した行の対象要素</param>
		/// <returns>枝線、接続線、ブロック単位の追加・削除・置換行リスト</returns>
		public List<IHtmlElement> GetMargeUnitRows(int compSide, IHtmlElement element) {
			// Returns the rows of the merge unit holding element's row on element's side, or null
			// when element lacks a parent, belongs to the other side, or an exception occurs.
			try {
				if (null == element || null == element.Parent) return null;
				if ((int)element.CompSide != compSide) return null;

				// 枝線、接続線、ブロック単位の追加・削除・置換行
				List<IHtmlElement> blockRows = null;
				// For a blank row the unit is worked out on the other side from its Pair's
				// CbPosition and mapped back through Pair at the end.
				if (element.Parent.BlankLine) {
					// ブランクで差異がある場合
					var diffElem = element.Parent.Pair as LadderElement;
					var allRows = (int)element.CompSide == (int)CompSideKind.Source ? AlignedDestRows : AlignedSrcRows;
					var tempBlockRows = GetBlockRows(diffElem.CbPosition, allRows);
					var tempCbPositions = new List<ulong> { diffElem.CbPosition };
					List<IHtmlElement> pairRows;
					var pairList = GetPairRowsPairCbPos(tempBlockRows, out pairRows);
					if (0 < pairList.Count) {
						// Expands the unit until it is stable: pair blocks are looked up and their
						// positions read back; for example, block 4 pairs into rows whose pairs
						// sit in blocks 4 and 5, so the unit becomes both blocks. SequenceEqual
						// compares order as well.
						while (!tempCbPositions.SequenceEqual(pairList)) {
							tempBlockRows.Clear();
							foreach (var blockCb in pairList) {
								var tempData = GetBlockRows(blockCb, allRows);
								tempBlockRows.AddRange(tempData);
							}
							tempCbPositions = pairList;
							pairList = GetPairRowsPairCbPos(tempBlockRows, out pairRows);
						}
					}
					if (0 < tempBlockRows.Count && 0 < pairRows.Count) {
						if (((tempBlockRows[0] as LadderElement).TableLineNo > (pairRows[0] as LadderElement).TableLineNo)
							|| ((tempBlockRows[tempBlockRows.Count - 1] as LadderElement).TableLineNo < (pairRows[pairRows.Count - 1] as LadderElement).TableLineNo)) {
							int minIdx = ((tempBlockRows[0] as LadderElement).TableLineNo <= (pairRows[0] as LadderElement).TableLineNo)
								? (tempBlockRows[0] as LadderElement).TableLineNo : (pairRows[0] as LadderElement).TableLineNo;
							int maxIdx = ((tempBlockRows[tempBlockRows.Count - 1] as LadderElement).TableLineNo >= (pairRows[pairRows.Count - 1] as LadderElement).TableLineNo)
								? (tempBlockRows[tempBlockRows.Count - 1] as LadderElement).TableLineNo : (pairRows[pairRows.Count - 1] as LadderElement).TableLineNo;
							tempBlockRows.Clear();

							for (int i = minIdx; i <= maxIdx; i++) {
								tempBlockRows.Add(allRows[i - 1]);
							}
						}
					}
					// Each row found on the other side is replaced by its Pair, giving the unit on
					// element's own side, blank rows included.
					blockRows = new List<IHtmlElement>();
					foreach (var blockRow in tempBlockRows) {
						blockRows.Add(blockRow.Pair);
					}
				} else {
					// 枝線、接続線、ブロック単位の追加・削除・置換行
					var element2nd = element.Parent as LadderElement;
					var allRows = (int)element.CompSide == (int)CompSideKind.Source ? AlignedSrcRows : AlignedDestRows;
					var tempBlockRows = GetBlockRows(element2nd.CbPosition, allRows);
					var tempCbPositions = new List<ulong> { element2nd.CbPosition };
					List<IHtmlElement> pairRows;
					var pairList = GetPairRowsPairCbPos(tempBlockRows, out pairRows);
					if (0 < pairList.Count) {
						while (!tempCbPositions.SequenceEqual(pairList)) {
							tempBlockRows.Clear();
							foreach (var blockCb in pairList) {
								var tempData = GetBlockRows(blockCb, allRows);
								tempBlockRows.AddRange(tempData);
							}
							tempCbPositions = pairList;
							pairList = GetPairRowsPairCbPos(tempBlockRows, out pairRows);
						}
						// Here the widening runs only when the first round trip found some pair
						// positions; otherwise the unit stays the plain CbPosition block.
						if (0 < tempBlockRows.Count && 0 < pairRows.Count) {
							if (((tempBlockRows[0] as LadderElement).TableLineNo > (pairRows[0] as LadderElement).TableLineNo)
								|| ((tempBlockRows[tempBlockRows.Count - 1] as LadderElement).TableLineNo < (pairRows[pairRows.Count - 1] as LadderElement).TableLineNo)) {
								int minIdx = ((tempBlockRows[0] as LadderElement).TableLineNo <= (pairRows[0] as LadderElement).TableLineNo)
									? (tempBlockRows[0] as LadderElement).TableLineNo : (pairRows[0] as LadderElement).TableLineNo;
								int maxIdx = ((tempBlockRows[tempBlockRows.Count - 1] as LadderElement).TableLineNo >= (pairRows[pairRows.Count - 1] as LadderElement).TableLineNo)
									? (tempBlockRows[tempBlockRows.Count - 1] as LadderElement).TableLineNo : (pairRows[pairRows.Count - 1] as LadderElement).TableLineNo;
								tempBlockRows.Clear();

								for (int i = minIdx; i <= maxIdx; i++) {
									tempBlockRows.Add(allRows[i - 1]);
								}
							}
						}
					}
					blockRows = tempBlockRows;
				}
				return blockRows;
			} catch (System.Exception e) {
				DebugLog.LogWrite(e.Message);
				//例外発生時 以降の処理は実施せず異常終了
				this.ErrorCode = -1;
				this.ErrorMsg = e.Message;
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				return null;
			}
		}

		/// <summary>
		/// srcTrsの中で、CbPositionが同じなのをリストにして返す
		/// ※PairのCbPositonをリストにして返す
		/// 空の場合は、空のリストを返す
		/// </summary>
		/// <param name="srcTrs">Trリスト</param>
		/// <param name="pairRows">CbPositionが除かれた要素のリスト</param>
		/// <returns>CbPositionのリスト</returns>
		public List<UInt64> GetPairRowsPairCbPos(List<IHtmlElement> srcTrs, out List<IHtmlElement> pairRows) {
			// Rows are mapped to their pairs' blocks and back; the result lists the positions
			// reached on the starting side and pairRows collects the other side's block rows.
			List<UInt64> tempCbPositions = new List<UInt64>();
			pairRows = new List<IHtmlElement>();
			if (null == srcTrs || srcTrs.Count == 0) {
				return tempCbPositions;
			}
			// MaxValue marks "no previous position", so only consecutive repeats are dropped; for
			// example, pair positions 3,3,5,3 give [3,5,3].
			UInt64 diffTmpCbPosition = UInt64.MaxValue;
			List<UInt64> tmpCbPositions = new List<ulong>();
			foreach (var tr in srcTrs) {
				var tmpElem = tr as LadderElement;
				var diffElem = tmpElem != null ? tmpElem.Pair as LadderElement : null; // Diff
				if (null != diffElem && !diffElem.BlankLine) {
					if (diffTmpCbPosition != diffElem.CbPosition) {
						tmpCbPositions.Add(diffElem.CbPosition);
						diffTmpCbPosition = diffElem.CbPosition;
					}
				}
			}

			// The side of the first row decides which aligned list holds the pair blocks, so all
			// rows in srcTrs are expected to be on one side.
			var allRows = (int)srcTrs[0].CompSide == (int)CompSideKind.Source ? AlignedDestRows : AlignedSrcRows;
			foreach (var cbPosition in tmpCbPositions) {
				var tempData = GetBlockRows(cbPosition, allRows);
				pairRows.AddRange(tempData);
			}
			diffTmpCbPosition = UInt64.MaxValue;
			foreach (var tr in pairRows) {
				var tmpElem = tr as LadderElement;
				var diffElem = tmpElem != null ? tmpElem.Pair as LadderElement : null; // Diff
				if (null != diffElem && !diffElem.BlankLine) {
					if (diffTmpCbPosition != diffElem.CbPosition) {
						tempCbPositions.Add(diffElem.CbPosition);
						diffTmpCbPosition = diffElem.CbPosition;
					}
				}
			}
			return tempCbPositions;
		}

		/// <summary>
		/// source or destination 側の差分行のみ取得
		/// </summary>
		/// <param name="compSide">source = 0, destination = 1</param>
		/// <returns>Diffのエレメントのみ返却</returns>
		public List<IHtmlElement> GetDiffRows(CompSideKind compSide) {
			// Keeps aligned order and includes blank rows whenever their DiffType is not Match.
			List<IHtmlElement> targetRows = ((int)compSide == (int)CompSideKind.Source) ? this.AlignedSrcRows : this.AlignedDestRows;
			List<IHtmlElement> diffRows = new List<IHtmlElement>();
			for (int rowIdx = 0; rowIdx < targetRows.Count; ++rowIdx) {
				IHtmlElement targetElem = targetRows[rowIdx];
				if (targetElem.DiffType != DiffTypeKind.Match) {
					diffRows.Add(targetElem);
				}
			}
			return diffRows;
		}

		/// <summary>
		/// 枝線、接続線、ブロック単位の追加・削除・置換行を取得して返却する.
		/// ※行選択用
		/// </summary>
		/// <param name="cbPos">コメントのポジション</param>
		/// <param name="trs">tr要素リスト</param>
		/// <returns>リスト</returns>
		private List<IHtmlElement> GetBlockRows(UInt64 cbPos, List<IHtmlElement> trs) {
			// Collects the run of rows with CbPosition cbPos: after the first hit, blank rows with
			// other positions are passed over and the scan stops at the next real row with a
			// different position.
			try {
				List<IHtmlElement> tempTrs = new List<IHtmlElement>();
				foreach (var tr in trs) {
					var elem = tr as LadderElement;
					// 検索条件が同じであるか
					if (elem.CbPosition == cbPos) {
						tempTrs.Add(tr);
					} else {
						// Before the first hit every non-matching row is skipped, so the run may
						// start anywhere in the list.
						if (0 < tempTrs.Count) {
							if (!elem.BlankLine) {
								break;
							}
						}
					}
				}

				if (0 < tempTrs.Count) {
					var tmp1 = tempTrs[0].TableLineNo - 1;
					var tmp2 = tempTrs[tempTrs.Count - 1].TableLineNo - 1;
					tempTrs.Clear();

					for (int i = tmp1; i <= tmp2; i++) {
						tempTrs.Add(trs[i]);
					}
				}
				return tempTrs;
			} catch (System.Exception e) {
				DebugLog.LogWrite(e.Message);
				//例外発生時 以降の処理は実施せず異常終了
				this.ErrorCode = -1;
				this.ErrorMsg = e.Message;
				this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
				// A row that is not a LadderElement or a TableLineNo outside the list ends here
				// with null and the error recorded.
				return null;
			}
		}

		/// <summary>
		/// 梯子図の行で、次の差分ブロックの先頭行のTCのコメントを返却する
		///  ※移動対象判定用
		/// </summary>
		/// <param name="compSide">比較ファイル情報</param>
		/// <param name="row">対象の行情報</param>
		/// <returns></returns>
		public IHtmlElement GetNextBlockHeadRow(CompSideKind compSide, IHtmlElement row) {
			// Returns the first row after row whose CbPosition is not MaxValue and whose Pair lies
			// in a different block from row's Pair, or null when none follows.
			IHtmlElement nextBlockRow = null;
			var allRows = (int)compSide == (int)CompSideKind.Source ? AlignedSrcRows : AlignedDestRows;
			var targetElem = row.Pair as LadderElement;
			// Starting at index TableLineNo skips row itself, since row sits at index TableLineNo
			// − 1 in the aligned list.
			for (int rowNum = row.TableLineNo; rowNum < allRows.Count; rowNum++) {
				var tempElem = allRows[rowNum] as LadderElement;
				if ((tempElem.CbPosition != UInt64.MaxValue) && ((tempElem.Pair as LadderElement).CbPosition != targetElem.CbPosition)) {
					nextBlockRow = tempElem;
					break;
				}
			}
			return nextBlockRow;
		}
	}
}
