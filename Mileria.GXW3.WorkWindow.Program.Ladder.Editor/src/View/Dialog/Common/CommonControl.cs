/*
 * Gives the ladder editor's dialogs one object that reads view cells around the cursor, sends
 * editing commands to the circuit processor, and reads and writes device and label comments,
 * options and instruction data through the platform adapter, all reached through the
 * DialogParamBase passed to the constructor. Cell lookups start from the dialog's block ID and
 * cursor position and move by a column or row offset. Every call into the processor is preceded by
 * copying TotalColCount, which is recomputed from the options on each read, into the processor,
 * and passes the block and the view originator. GetDspComment records the comment it first shows
 * for each target in m_commentListBefore, and RegistComment skips writing when the comment is
 * unchanged, so a display should come before a save. Comments for undefined labels are kept in a
 * static dictionary shared by all instances, and CheckDuplicate compares arguments after
 * RemoveModifier reduces each one to a base form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Entity.Managed.Base.User.WorkWindow;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.Entity.Managed.Framework;
using ViewCellKey = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey;
using CircuitShiftPos = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon.CircuitShiftPos;
using PointerGridGeometry = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon.PointerGridGeometry;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common
{
	/// <summary>
	/// ラベル、デバイスコメントの各種アクセスを提供する制御クラスです。
	/// </summary>
	internal partial class CommonControl
	{
		#region フィールド

		/// <summary>
		/// Holds the view model, processor, platform adapter, block ID, cursor position, POU ID and
		/// view originator that every member reads; it is assigned only in the constructor and
		/// never replaced.
		/// </summary>
		private DialogParamBase m_param = null;
		internal DialogParamBase Param
		{
			get { return m_param; }
		}

		/// <summary>
		/// Reads the same value as m_param.PouID; the members below use the two forms
		/// interchangeably.
		/// </summary>
		internal ulong PouId
		{
			get { return m_param.PouID; }
		}
		/// <summary>
		/// Instruction set read by GetInstructionToList and passed on by ConvInstructionPulseDel.
		/// It starts as an empty set, and LoadInstructionData replaces it with the caller's set, so
		/// both then refer to the same object.
		/// </summary>
		internal HashSet<InstructionDataList> InstructionList = new HashSet<InstructionDataList>();
		/// <summary>
		/// Static, so comments stored for undefined labels are shared by every CommonControl and
		/// outlive the instance that stored them. The dictionary is created on the first
		/// SetUndefineLabelComment and emptied by ClearUndefineLabelList, and
		/// GetUndefineLabelComment removes each entry it reads.
		/// </summary>
		private static Dictionary<string, string> m_undefineLabelCommentList = null;

		const int m_maxIncrement = 10000000;
		const string m_pulse = "P";                    // 命令のパルス指示
		const string m_period = ".";                   //　ピリオド
		const string m_underScore = "_";						// 下線
		const char m_sepChar = ' ';						// セパレータ文字半角空白

		#endregion
	
		/// <summary>
		/// メソッド実行時のコメント一覧
		/// コメントが実行前後で変更されているかどうかを調べるために使用する。
		/// </summary>
		public Dictionary<string, string> m_commentListBefore = new Dictionary<string, string>();
		#region 生成/破棄メソッド
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="param">参照パラメータ</param>
		internal CommonControl(DialogParamBase param)
		{
			// param is not checked, so a null value fails at the first member that reads it.
			m_param = param;

		}

		#endregion

		#region パブリックメソッド（LDモデルアクセス）
		/// <summary>
		/// 回路の選択セルのViewCellを取得します。
		/// </summary>
		/// <returns>選択セルのViewCell</returns>
		internal ViewCell GetLadderViewCellCurrent()
		{
			// Every other cell lookup in this class is relative to this position: the dialog's
			// block and its cursor cell.
			return m_param.ViewModel.GetCell( m_param.BlockID, m_param.CellPos );
		}

		/// <summary>
		/// 選択セルから右にcount分移動した位置のViewCellを取得します。
		/// </summary>
		/// <returns>指定位置のViewCell</returns>
		internal ViewCell GetLadderViewCellRight( int count )
		{
			// Columns grow to the right; with the cursor at column 3, count 2 reads column 5 on
			// the same row. No range check is made, so the result for an off-grid position is
			// whatever GetCell gives.
			GridPos pos = new GridPos( m_param.CellPos.Col + count, m_param.CellPos.Row );
			return m_param.ViewModel.GetCell(m_param.BlockID, pos);
		}

		/// <summary>
		/// 選択セルから左にcount分移動した位置のViewCellを取得します。
		/// </summary>
		/// <returns>指定位置のViewCell</returns>
		internal ViewCell GetLadderViewCellLeft( int count )
		{
			// Mirror of GetLadderViewCellRight: cursor column 3 with count 2 reads column 1, and a
			// negative count moves right instead.
			GridPos pos = new GridPos( m_param.CellPos.Col - count, m_param.CellPos.Row );
			return m_param.ViewModel.GetCell(m_param.BlockID, pos);
		}

		/// <summary>
		/// 選択セルから下にcount分移動した位置のViewCellを取得します。
		/// </summary>
		/// <returns>指定位置のViewCell</returns>
		internal ViewCell GetLadderViewCellUnder( int count )
		{
			// Rows grow downward; the column stays the cursor's.
			GridPos pos = new GridPos( m_param.CellPos.Col, m_param.CellPos.Row + count );
			return m_param.ViewModel.GetCell(m_param.BlockID, pos);
		}

		/// <summary>
		/// 回路の行のコメント欄のViewCellを取得します。
		/// </summary>
		/// <returns>指定行のコメント欄のLadderViewCellモデル</returns>
		internal ViewCell GetLadderViewCellPointer()
		{
			// The search starts from the block's top row, not the cursor row. The pointer cell
			// sits below an optional annotation-number row and an optional note row, and each of
			// these that is found moves the row down by one.
			int rownum = 0;

			//注釈ナンバーが表示される場合は、存在確認できないので次の行に移動
			GridPos originPIPos = new GridPos( DialogDefine.PIStatementCellCol, rownum );
			if ( m_param.ViewModel.GetCell(m_param.BlockID, originPIPos) is PIStatementViewCell )
			{
				rownum ++;
			}

			// 注釈が存在するかどうかを調べる
			for ( int cellCol=DialogDefine.LeftGenerationgLineRightCellCol; cellCol <= this.TotalColCount; cellCol++ )
			{
				// The note row is detected by any NoteViewCell from
				// DialogDefine.LeftGenerationgLineRightCellCol through TotalColCount inclusive;
				// the break makes it count once however many note cells the row holds.
				GridPos notePos = new GridPos( cellCol, rownum );
				if ( m_param.ViewModel.GetCell(m_param.BlockID, notePos) is NoteViewCell )
				{
					rownum ++;
					break;
				}
			}
			// Example: with an annotation number on row 0 and a note on row 1, the pointer is read
			// at row 2; with neither, at row 0.
			GridPos pointerPos = new GridPos( DialogDefine.PointerCellCol, rownum );
			return m_param.ViewModel.GetCell(m_param.BlockID, pointerPos);
		}

		/// <summary>
		/// カーソル位置から左隣の命令のLadderViewCellモデルを取得する。
		/// </summary>
		/// <returns>命令のLadderViewCellモデル</returns>
		internal ViewCell GetLadderViewCellCommand()
		{
			// Returns null unless the cursor is on a command, or on an argument whose command is
			// found at the computed column.
			ViewCell command = null;
			ViewCell current = this.GetLadderViewCellCurrent();
			if ( current is CommandViewCell)
			{
				command = current;
			}
			else if ( current is ArgumentViewCell )
			{
				// The arithmetic treats Offset 0 as the column right after the command, hence the
				// extra one: an argument with Offset 2 at column 7 looks for its command at column
				// 4.
				int offset = (current as ArgumentViewCell).Offset + 1;
				GridPos pos = new GridPos( m_param.CellPos.Col - offset, m_param.CellPos.Row );

				ViewCell prev = m_param.ViewModel.GetCell(m_param.BlockID, pos);
				if ( prev is CommandViewCell )
				{
					command = prev;
				}
			}
			return command;
		}

		/// <summary>
		/// 選択位置からoffset指示分移動した所にある関数ブロック
		/// </summary>
		/// <param name="offsetCount">オフセット</param>
		/// <returns>関数ブロック</returns>
		internal ViewCell GetLadderViewCellArg(int offsetCount)
		{
			// offsetCount is the index of the wanted argument, counted from the command's first
			// argument. The result is null for a negative index, when the cursor is on neither a
			// command nor an argument, or when the computed cell is not an argument.
			ViewCell arg = null;
			//offsetが負はあり得ない
			if( 0 > offsetCount )
			{
				return arg;
			}
			int offset = 0;
			ViewCell current = this.GetLadderViewCellCurrent();
			if ( current is CommandViewCell)
			{
				// From a command cell, argument n lies n + 1 columns to the right.
				offset = offsetCount + 1;
			}
			else if( current is ArgumentViewCell)
			{
				// From an argument with Offset k, argument n lies n - k columns away: with the
				// cursor on Offset 2 and n = 0 the move is 2 columns left, and with n = 3 it is 1
				// column right.
				offset = offsetCount - ((current as ArgumentViewCell).Offset);
			}
			else
			{
				return arg;
			}

			ViewCell target = null;

			// Zero means the cursor is already on the requested argument; otherwise the sign picks
			// the direction.
			if ( 0 == offset)
			{
				target = current;
			}
			else if ( 0 < offset )
			{
				target = this.GetLadderViewCellRight( offset );
			}
			else
			{
				target = this.GetLadderViewCellLeft( -offset );
			}

			if ( target is ArgumentViewCell )
			{
				arg = target;
			}
			return arg;
		}

		/// <summary>
		/// 注釈 を取得します
		/// </summary>
		/// <returns></returns>
		internal string GetPIStatement()
		{
			// Returns empty rather than null when the cursor is not on a pointer cell or the
			// pointer has no annotation statement.
			string statement = string.Empty;
			ViewCell cell = this.GetLadderViewCellCurrent();
			if ( !(cell is PointerViewCell) ) {
				return statement;
			}

			if ( (cell as PointerViewCell).Pointer.PIStatement != null )
			{
				// The statement is read through a cast to Comment, and its Text is returned as is.
				statement = ((Comment)(cell as PointerViewCell).Pointer.PIStatement).Text;
			}

			return statement;
		}

		/// <summary>
		/// 命令の注釈 を取得します
		/// 
		/// </summary>
		/// <returns></returns>
		internal bool HasLadderViewCellNote( out string note )
		{
			// note is null on every false return. True means the element under the cursor carries
			// a Note object or the cell itself is a note cell; the text is not checked.
			note = null;
			ViewCell vCell = this.GetLadderViewCellCurrent();

			// ここで取る注釈とは、命令の場合は現在位置の命令
			Note lNote = null;
			// The renderer key decides which element's note is read: a coil's single-cell element,
			// a command's element (FEnd keys too, but only when the cell is a CommandViewCell), or
			// an argument's own element.
			switch( vCell.RendererKey )
			{
				case ViewCellKey.CoilCellKey:
				{
					lNote = ((SingleCellElementViewCell)vCell).Element.Note;
					break;
				}
				case ViewCellKey.CommandCellKey:
				case ViewCellKey.FEndCellKey:
				{
					if ( vCell is CommandViewCell ) {
						lNote = ((CommandViewCell)vCell).Element.Note;
					}
					break;
				}
				case ViewCellKey.ArgumentCellKey:
				{
					lNote = ((ArgumentViewCell)vCell).Element.Note;
					break;
				}
				case ViewCellKey.NoteCellKey:
				{
					// A note cell carries its text directly, so it returns here without going
					// through the Note object check below.
					NoteViewCell noteCell = (NoteViewCell)vCell;
					note = noteCell.Text;
					return true;
				}
				default:
				{
					// Cell kinds not listed have no note to read.
					return false;
				}
			}

			// ここで、noteオブジェクトにはセットされているはず。
			if ( lNote != null )
			{
				note = lNote.Text;
				return true;
			}
			return false;
		}

		/// <summary>
		/// 現在位置にjumpポインタを指定する。
		/// </summary>
		/// <param name="pointer">jumpポインタ</param>
		/// <param name="piString">ポインタ設定</param>
		/// <returns>なし</returns>
		internal void CreatePointer( string pointer,  string piString, bool bNoteFlag = false )
		{
			// The jump target text is parsed with VariableType.ANY, and the annotation text
			// becomes its PI statement before the pointer is handed over.
			Pointer pointerComment = new Pointer(m_param.PlatformAdapter.UserStringToVariable(pointer, VariableType.ANY));
			pointerComment.PIStatement = CommentConverter.ConvertStringToPIStatementElement(piString, bNoteFlag);
			// Each processor call in this class is preceded by this assignment, so the processor
			// lays out the block with the column count from the current options rather than a
			// value set earlier. TotalColCount is CircuitContact plus PointerGridGeometry.ColSize
			// plus 1; if those were 12 and 2, it would be 15.
			m_param.Processor.TotalColCount = this.TotalColCount;			
			m_param.Processor.CreatePointer( m_param.BlockID, m_param.CellPos, pointerComment, m_param.ViewOriginator );
		}

		/// <summary>
		/// 現在カーソルのある位置にElementで指定される内容を生成する
		/// </summary>
		/// <param name="instruction">命令に関するデータ</param>
		/// <param name="element">回路</param>
		/// <param name="isVLineConnected">命令の縦線接続フラグ</param>
		/// <param name="noteString">命令に関するデータ</param>
		/// <returns></returns>
		internal CircuitShiftPos CreateSingleElement( string instruction, CircuitElement element, bool isVLineConnected, string noteString, bool bNoteFlag = false )
		{
			// The note text is converted first, with bNoteFlag passed to the converter unchanged;
			// the element goes at the cursor cell and the processor's CircuitShiftPos is returned.
			Note note = CommentConverter.ConvertStringToNoteElement( noteString, bNoteFlag );
			m_param.Processor.TotalColCount = this.TotalColCount;							
			return m_param.Processor.CreateSingleElement( m_param.BlockID, m_param.CellPos, instruction, element, isVLineConnected, note, m_param.ViewOriginator );
		}

        internal CircuitShiftPos CreateNoArgElement(string instructionName)
        {
            // Same as CreateSingleElement, but with only an instruction name: no element, note or
            // vertical-line flag.
            m_param.Processor.TotalColCount = this.TotalColCount;
            return m_param.Processor.CreateNoArgElement(m_param.BlockID, m_param.CellPos, instructionName, m_param.ViewOriginator);
        }

		/// <summary>
		/// 直前の関数ブロックでタイマが生成された場合、ViewOriginator.EditViewを設定できるのは、
		/// 編集コマンドを生成したDialogのみと仕様で定められている.
		/// </summary>
		/// <param name="argNum"></param>
		/// <param name="instruction"></param>
		/// <param name="circuitElement"></param>
		/// <param name="noteString"></param>
		/// <returns></returns>
		internal CircuitShiftPos CreateTimer( int argNum, string instruction, CircuitElement circuitElement, string noteString, bool bNoteFlag = false )
		{
			// The command is placed argNum columns left of the cursor, so cursor column 6 with
			// argNum 2 targets column 4. Unlike CreateCommandElement, the vertical-line flag is
			// always false.
			GridPos pos = new GridPos( m_param.CellPos.Col - argNum, m_param.CellPos.Row );
			Note note = CommentConverter.ConvertStringToNoteElement( noteString, bNoteFlag );
			m_param.Processor.TotalColCount = this.TotalColCount;							
			return m_param.Processor.CreateCommandElement( m_param.BlockID, pos, instruction, circuitElement, false, note, m_param.ViewOriginator );
		}

		internal CircuitShiftPos CreateCommandElement( int argNum, string instruction, CircuitElement circuitElement, bool isVLineConnected, string noteString, bool bNoteFlag = false )
		{
			// Same placement as CreateTimer, column CellPos.Col - argNum, but here the caller
			// decides whether the command joins a vertical line.
			GridPos pos = new GridPos( m_param.CellPos.Col - argNum, m_param.CellPos.Row );
			Note note = CommentConverter.ConvertStringToNoteElement( noteString, bNoteFlag );
			m_param.Processor.TotalColCount = this.TotalColCount;							
			return m_param.Processor.CreateCommandElement( m_param.BlockID, pos, instruction, circuitElement, isVLineConnected, note, m_param.ViewOriginator );
		}

		/// <summary>
		/// 指定位置の命令の変数を変更する
		/// </summary>
		/// <param name="variables">変数一覧</param>
		/// <param name="argNum">引数の位置</param>
		internal void ChangeVariables(List<string> variables, int argNum)
		{
			// Targets one column further right than CreateCommandElement does for the same argNum:
			// cursor column 6 with argNum 2 gives column 5.
			GridPos pos = new GridPos( m_param.CellPos.Col - argNum + 1, m_param.CellPos.Row );
			m_param.Processor.TotalColCount = this.TotalColCount;							
			m_param.Processor.ChangeVariables( m_param.BlockID, pos, variables, m_param.ViewOriginator );
		}

		/// <summary>
		/// NOP変換ダイアログから引数の数分NOP挿入
		/// </summary>
		/// <param name="nopCount"></param>
		/// <returns></returns>
		internal void AddNOPCount(int nopCount)
		{
			m_param.Processor.TotalColCount = this.TotalColCount;							
			// No cell position is passed; only the block and the count go to the processor.
			m_param.Processor.AddNOPCount(m_param.BlockID, nopCount, m_param.ViewOriginator);
		}

		/// <summary>
		/// 現在カーソルのある位置に線を生成する
		/// </summary>
		/// <param name="rowCount">行数</param>
		/// <param name="colCount">桁数</param>
		/// <returns></returns>
		internal CircuitShiftPos CreateLine(int rowCount, int colCount)
		{
			m_param.Processor.TotalColCount = this.TotalColCount;							
			// rowCount and colCount go to the processor with the cursor cell as their origin.
			return m_param.Processor.CreateLine( m_param.BlockID, m_param.CellPos, rowCount, colCount, m_param.ViewOriginator );
		}

		/// <summary>
		/// 回路ブロックの横線および縦線を削除します。
		/// </summary>
		/// <param name="rowCount">行番号</param>
		/// <param name="colCount">桁番号</param>
		internal void DeleteLine( int rowCount, int colCount )
		{
			m_param.Processor.TotalColCount = this.TotalColCount;							
			// Same origin as CreateLine; the trailing false is passed through unchanged.
			m_param.Processor.DeleteLine( m_param.BlockID, m_param.CellPos, rowCount, colCount, m_param.ViewOriginator, false );
		}
		/// <summary>
		/// IST命令ブロックを作成します。
		/// </summary>
		internal void CreateIST()
		{
			m_param.Processor.TotalColCount = this.TotalColCount;							
			// Created at the cursor cell of the dialog's block.
			m_param.Processor.CreateIST( m_param.BlockID, m_param.CellPos, m_param.ViewOriginator );
		}

		/// <summary>
		/// ファンクションをドキュメントに生成します。
		/// </summary>
		/// <param name="funDef">ファンクションに関するFunctionDef</param>
		/// <returns>生成したファンクションインスタンスのPOU内IDが返却される。</returns>
		internal Id CreateFun(FunctionDef funDef)
		{
			m_param.Processor.TotalColCount = this.TotalColCount;
			// No cell position is passed; the processor places the function and returns its ID
			// within the POU.
			return m_param.Processor.CreateFun( m_param.BlockID, funDef, m_param.ViewOriginator);
		}
		/// <summary>
		/// ファンクションブロックをドキュメントに生成します。
		/// </summary>
		/// <param name="fbInstanceDialogParam">ファンクションブロック生成に関するパラメータ</param>
		/// <param name="fbBlockDef">ファンクションブロックに関するFunctionBlockDef</param>
		/// <param name="ls">変数を生成する時のStorage Class</param>
		/// <param name="labelName">ファンクションブロックのインスタンス名</param>
		/// <param name="bAddedToLastRow">生成処理した結果、ファンクションブロックを最終行に配置する必要があるかどうかのフラグ</param>
		/// <returns>生成したファンクションブロックのインスタンスのPOU内IDが返却される。</returns>
		internal Id CreateFB(FBInstanceDialogParam fbInstanceDialogParam, FunctionBlockDef fbBlockDef, LabelScope ls, string labelName, bool bAddedToLastRow)
		{							
			// The FB definition's POU ID is turned into a header ID. SetFBInstanceLabel then fills
			// code through ref with the instance label variable, so the label is set up before the
			// processor creates the block from it.
			Id headerId = m_param.PlatformAdapter.PouIdToHeaderId( fbBlockDef.PouId );
			Variable code = null;
			m_param.PlatformAdapter.SetFBInstanceLabel(fbInstanceDialogParam, headerId, labelName, false, ref code);
			m_param.Processor.TotalColCount = this.TotalColCount;
			return m_param.Processor.CreateFB(m_param.BlockID, code, fbBlockDef, m_param.ViewOriginator);
		}
		/// <summary>
		/// 変数をドキュメントに生成します。
		/// </summary>
		/// <param name="varName">生成する変数名</param>
		/// <param name="noteString">コメント</param>
		internal void CreatePouVariable(string varName, string noteString, VariableType vType)
		{
			// The note converter is called with its flag fixed at false, and the variable goes at
			// the cursor cell.
			Note note = CommentConverter.ConvertStringToNoteElement(noteString, false);
			m_param.Processor.TotalColCount = this.TotalColCount;
			m_param.Processor.CreatePouVariable( m_param.BlockID, m_param.CellPos, varName, note, m_param.ViewOriginator );
		}

		/// <summary>
		/// ステートメント設定をドキュメントに生成します。
		/// </summary>
		/// <param name="statement">生成するステートメント名</param>
		internal void CreateStatement(string statement)
		{
			// The statement text is converted to a Statement element and handed over for the
			// block, with no cell position.
			Statement statementObj = CommentConverter.ConvertStringToStatementElement( statement);
			m_param.Processor.TotalColCount = this.TotalColCount;
			m_param.Processor.CreateStatement( m_param.BlockID, statementObj, m_param.ViewOriginator );
		}

		/// <summary>
		/// 折り返し情報の生成、自動配置を行う
		/// 同一メソッド内で連続実行されるCreate*のブロック生成より
		/// 先に配置を行う必要があるため
		/// </summary>
		/// <returns></returns>
		internal CircuitShiftPos CreateWrapSymbol(string wrapSymbol)
		{
			// Places the wrap symbol at the cursor cell and returns the processor's shift result.
			m_param.Processor.TotalColCount = this.TotalColCount;
			return m_param.Processor.CreateWrapSymbol( m_param.BlockID, m_param.CellPos, m_param.ViewOriginator, wrapSymbol );
		}
		#endregion

		#region パブリックメソッド（デバイスコメント・最大命令長アクセスメソッド）
		/// <summary>
		/// ラベル・デバイスに対する、コメントの登録を行います。
		/// </summary>
		/// <param name="target">コメント登録対象のラベル、デバイス</param>
		/// <param name="comment">コメント</param>
		internal void RegistComment(string target, string comment)
		{
			// Short form that passes false for bException.
			this.RegistComment(target, comment, false);
		}

		/// <summary>
		/// Writes comment for target only after several gates: first the unchanged-text test
		/// against m_commentListBefore, then classification as a device or a writable label. Input
		/// that is neither is dropped without notice, as is a device that CanRegisterComment
		/// rejects.
		/// </summary>
		internal void RegistComment(string target, string comment, bool bException)
		{
			// コメント編集ダイアログを立ち上げてから修正しなければ、コメント登録を行わないようにする。
			if (m_commentListBefore.ContainsKey(target))
			{
				string org = string.Empty;
				m_commentListBefore.TryGetValue(target, out org);
				// The comparison uses InvariantCulture and is case-sensitive, so a change in
				// letter case alone counts as a change and is written.
				if (org.Equals(comment, StringComparison.InvariantCulture))
				{
					return;
				}
			}

			// The mapping to an assigned device happens after the unchanged-text test, so that
			// test uses the name as given while all later steps use the mapped name.
			if( m_param.PlatformAdapter.IsReferenceAssinedDeviceComment() ) {
				// ラベルから、アサインされているデバイスを取得する
				target = m_param.PlatformAdapter.GetAssingedDeviceForGlobalLabel(this.PouId, target);
			}

			// ラベルがデバイスかどうかを確認し、新規に登録するか、ラベルコメントを更新するかを判断する
			if (this.IsDevice(target))
			{
				// bException reaches the adapter only on this device path.
				if (this.CanRegisterComment(target))
				{					
					m_param.PlatformAdapter.SetDeviceComment(m_param.PouID, target, comment, bException);
				}
			}
			else if (this.WritableLabel(target))
			{
				Variable tmp = m_param.PlatformAdapter.UserStringToVariable(target, VariableType.ANY);

				// Compound accesses are split: an element of an array that is still an undefined
				// label is kept in the static dictionary under the array's name, and any other
				// compound access goes to SetCompoundVariableComment along with the target text.
				if (tmp is CompoundVariable)
				{
					if (tmp is ArrayMember)
					{
						ArrayMember array = tmp as ArrayMember;
						if (array.Array is UndefinedLabel)
						{
							//未定義の時は使用外と同様の登録
							UndefinedLabel undefined = array.Array as UndefinedLabel;
							SetUndefineLabelComment(undefined.Name, comment);
						}
						else
						{
							//定義済みの時は通常のインスタンスメンバと同様の登録
							m_param.PlatformAdapter.SetCompoundVariableComment(m_param.PouID, tmp, comment, target);
						}
					}
					else
					{
						m_param.PlatformAdapter.SetCompoundVariableComment(m_param.PouID, tmp, comment, target);
					}
				}
				else
				{
					// A plain undefined label is kept in the static dictionary under the full
					// target text, so GetUndefineLabelComment can hand it back later; a defined
					// label is written by label ID.
					if ( tmp is UndefinedLabel)
					{
						SetUndefineLabelComment(target, comment);
						// ラベルを使用していない状態
					}
					else
					{
						m_param.PlatformAdapter.SetLabelCommentByLabelId(m_param.PouID, target, comment);
					}
				}
			}
		}
		#endregion
		#region パブリックメソッド（OPTIONアクセスメソッド）
		/// <summary>
		/// OPTIONの行編集ルール 行挿入時 次の行へ展開を規定値にするかどうかを取得する。
		/// 設定ファイルが無い場合でも規定値で起動できるようにしたので必ず control 側に値が入っています。
		/// </summary>
		internal bool OptionLineEditRuleInitValue
		{
			// This and the option properties below read LadderOptionAccessor on every access, and
			// the setters write straight through to it, so no value is cached here.
			get { return m_param.PlatformAdapter.LadderOptionAccessor.LineEditRuleInitValue; }
		}

		/// <summary>
		/// OPTIONの継続入力チェック状態を取得/保存する。
		/// </summary>
		internal bool OptionContinueInputCheckState
		{
			get { return m_param.PlatformAdapter.LadderOptionAccessor.CommentInputCheck; }
			set { m_param.PlatformAdapter.LadderOptionAccessor.CommentInputCheck= value ;}
		}

		/// <summary>
		/// OPTIONの編集回路上の命令コメント表示状態を取得/保存する。
		/// </summary>
		internal bool OptionDispNoteCheckState
		{
			get { return m_param.PlatformAdapter.LadderOptionAccessor.DispNoteCheckState; }
		}

		/// <summary>
		/// OPTIONの詳細設定ダイアログのツールチップ表示状態を取得/保存する。
		/// </summary>
		internal bool ShowToolTip
		{
			get { return m_param.PlatformAdapter.LadderOptionAccessor.ShowToolTipForExpertDialog; }
		}

		/// <summary>
		/// OPTIONの回路編集画面上のヘルプ表示状態を取得/保存する。
		/// </summary>
		internal bool OptionCircuitEditDisplayHelpState
		{
			get { return m_param.PlatformAdapter.LadderOptionAccessor.ShowHelp; }
		}

		/// <summary>
		/// OPTIONの回路編集モードの停止属性挿入を取得/保存する。
		/// </summary>
		internal bool LineEditRuleStopSet
		{
			get { return m_param.PlatformAdapter.LadderOptionAccessor.LineEditRuleStopSet; }
			set { m_param.PlatformAdapter.LadderOptionAccessor.LineEditRuleStopSet = value; }
		}

#endregion
#region パブリックメソッド
		/// <summary>
		/// OPTIONの回路図欄トータル桁サイズを取得する。
		/// </summary>
		internal Int32 TotalColCount
		{
			//回路接点数＋ポインター→サークル間　＋　コメント欄桁数
			get { return m_param.PlatformAdapter.LadderOptionAccessor.CircuitContact + PointerGridGeometry.ColSize + 1; }
		}
		#endregion

		#region パブリックメソッド（ラベルアクセス）
		/// <summary>
		/// 文字列をデバイスとして解釈するか。
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>デバイスとして解釈する=true</returns>
		internal bool IsDevice(string str)
		{
			// 文字列をデバイスとして解釈するか
			return m_param.PlatformAdapter.IsDevice(str);
		}

		/// <summary>
		/// 定義済みラベルに対してラベルコメント設定が可能か。
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>コメント設定が可能=true</returns>
		internal bool ReadableLabel(string str)
		{
			// 定義済みラベルに対してラベルコメント設定が可能か
			return m_param.PlatformAdapter.IsDefinedLabelForReadableComment(str);
		}

		/// <summary>
		/// 定義済みラベルに対してラベルコメント設定が可能か。
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>コメント設定が可能=true</returns>
		internal bool WritableLabel(string str)
		{
			// 定義済みラベルに対してラベルコメント設定が可能か
			return m_param.PlatformAdapter.IsDefinedLabelForWritableComment(str);
		}

		/// <summary>
		/// ラベルコメントを取得できるかどうかを判定します。
		/// デバイスの場合：特殊EMデバイスか対象デバイスタイプとして設定されているデバイスの場合
		/// ラベルの場合：定義上ラベル
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns></returns>
		internal bool ReadableComment( string str )
		{
			bool result = false;

			// Devices are tested on text upper-cased in the current culture, labels on the text as
			// typed. A device counts only when it parses and the adapter accepts it for comments;
			// anything else gives false.
			if ( this.IsDevice( str.ToUpper(GXW3CultureInfo.CurrentCulture) ) )
			{
				Variable variable = m_param.PlatformAdapter.UserStringToVariable(str.ToUpper(GXW3CultureInfo.CurrentCulture), VariableType.ANY);
				if ( variable != null && m_param.PlatformAdapter.CanRegisterCommentDevice( variable ) )
				{
					result = true;
				}
			}
			else if ( this.ReadableLabel(str) )
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// ラベルコメントを登録できるかどうかを判定します。
		/// デバイスの場合：特殊EMデバイスではなくて、かつ対象デバイスタイプとして設定されていない場合
		/// ラベルの場合：定義状態のラベルの場合
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns></returns>
		internal bool WritableComment( string str )
		{
			// Same device test as ReadableComment; only the label side differs, using the
			// writable-label check.
			bool result = false;

			if ( this.IsDevice( str.ToUpper(GXW3CultureInfo.CurrentCulture) ) )
			{
				Variable variable = m_param.PlatformAdapter.UserStringToVariable(str.ToUpper(GXW3CultureInfo.CurrentCulture), VariableType.ANY);
				if ( variable != null && m_param.PlatformAdapter.CanRegisterCommentDevice( variable ) )
				{
					result = true;
				}
			}
			else if ( this.WritableLabel(str) )
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// ラベルコメントを登録できるかどうか
		/// </summary>
		/// <param name="str">ラベル番号文字列</param>
		/// <returns>true:登録できる false:登録できない</returns>
		internal bool CanRegisterComment( string str )
		{
			// Makes the same decision as WritableComment, device test included; RegistComment and
			// GetDspComment call it for devices.
			bool ret = false;

			if ( this.IsDevice( str.ToUpper( GXW3CultureInfo.CurrentCulture ) ) )
			{
				Variable variable = m_param.PlatformAdapter.UserStringToVariable( str.ToUpper( GXW3CultureInfo.CurrentCulture ), VariableType.ANY );
				if ( variable != null && m_param.PlatformAdapter.CanRegisterCommentDevice( variable ) )
				{
					ret = true;
				}
			}
			else if ( this.WritableLabel( str ) )
			{
				ret = true;
			}

			return ret;
		}

		internal bool IsCanRegDeviceComment(string deviceName)
		{
			// Unlike CanRegisterComment, this asks the adapter in the context of the current POU.
			return m_param.PlatformAdapter.IsCanRegComment(m_param.PouID, deviceName);
		}

		/// <summary>
		/// デバイス番号をの増加
		/// </summary>
		/// <param name="str">デバイス</param>
		internal string IncrementDeviceNo(string str)
		{
			return m_param.PlatformAdapter.IncrementDeviceNo(str);
		}

		/// <summary>
		/// デバイス番号をの減少
		/// </summary>
		/// <param name="str">デバイス</param>
		internal string DecrementDeviceNo(string str)
		{
			return m_param.PlatformAdapter.DecrementDeviceNo(str);
		}

		/// <summary>
		/// エディタパラメータからキャプション用文字列を取得する。
		/// </summary>
		/// <returns></returns>
		internal string GetCommentTitle()
		{
			// Falls back to the resource string for the version-information menu when the adapter
			// gives a null or empty title.
			string str = m_param.PlatformAdapter.GetCommentTitle();
			if (string.IsNullOrEmpty(str))
			{
				str = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.MENU_VER_INFORMATION);
			}
			return str;
		}

		#endregion
#region パブリックメソッド(最大ステップ数アクセスメソッド)
		/// <summary>
		/// CPU能力からMAXステップサイズを算出して返します
		/// </summary>
		/// <returns>MAXステップサイズ</returns>
		internal int GetMaxStepSize()
		{
			// CPU能力情報から自CPUのMAXステップサイズを取得
			int CPUId = m_param.PlatformAdapter.GetCpuId();
			// Two adapter calls in order: the own CPU's ID first, then the step size for that ID.
			return m_param.PlatformAdapter.GetMaxStepSize(CPUId);
		}
		#endregion
		#region パブリック(命令アクセスメソッド)
		/// <summary>
		/// プロジェクトの命令一覧を取得する
		/// </summary>
		/// <param name="hsInstructionList">命令一覧</param>
		/// <exception cref="LDSystemException">予期しない状況</exception>
		internal void LoadInstructionData( ref HashSet<InstructionDataList> hsInstructionList )
		{
			//最初にListを初期化
			hsInstructionList.Clear();

			//コントローラが存在しない場合
			if ( null == m_param.PlatformAdapter )
			{
				// The caller's set is already cleared when this throws, so a missing adapter
				// leaves it empty.
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			//プロジェクトに所持している命令情報をリストに格納
			m_param.PlatformAdapter.GetInstructionList(ref hsInstructionList);
			// Keeps a reference to the caller's set, not a copy, so GetInstructionToList and
			// ConvInstructionPulseDel later read whatever that set then holds.
			InstructionList = hsInstructionList;
		}

		/// <summary>
		/// 命令引数リストを取得
		/// </summary>
		/// <param name="InstructionID"></param>
		/// <param name="hsInstructionArgList"></param>
		/// <returns></returns>
		internal void LoadInstructionArgData( int InstructionID, ref HashSet<CommandArgument> hsInstructionArgList)
		{
			//最初にListを初期化
			hsInstructionArgList.Clear();

			//コントローラが存在しない場合
			if ( null == m_param.PlatformAdapter )
			{
				// As in LoadInstructionData, the set is emptied before the null check; nothing is
				// kept in this object.
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			//プロジェクトに所持している命令情報をリストに格納
			m_param.PlatformAdapter.GetInstructionArgList(InstructionID, ref hsInstructionArgList);
		}

		/// <summary>
		/// 命令情報
		/// </summary>
		/// <param name="words"></param>
		/// <returns>命令情報</returns>
		internal IEnumerable<InstructionDataList> GetInstructionToList( string words )
		{
			//  リストに命令があるかどうか判断
			HashSet<InstructionDataList> list = this.InstructionList;

			//命令が一つもない
			if ( null == list || list.Cast<InstructionDataList>().Count() == 0 )
			{
				// With nothing loaded, the adapter is asked for the list before the search.
				m_param.PlatformAdapter.GetInstructionList(ref list);
			}

			// The search text is normalized by EditorCommon first and then compared, upper-cased
			// in the current culture, with each instruction name.
			words = EditorCommon.ConvCommandName( words );

			// The query is deferred: it runs when Count() is called below and again each time the
			// caller enumerates the result, reading list at that time. Matches come back in
			// ascending InstructionID order.
			IEnumerable<InstructionDataList> linqSpec = list.Cast<InstructionDataList>()         // HashSet<InstructionDataList> を Object型から変換
								 .Where(instList => instList.InstructionName == words.ToUpper(GXW3CultureInfo.CurrentCulture))   // 検索ワードで絞り込み
								 .OrderBy(instList => instList.InstructionID);                          // 昇順ソート

			//パルスじゃない命令扱いで検索するが、結果がない場合、命令名からパルス文字を取り除きパルスである命令の検索を再度行う
			if ( 0 >= linqSpec.Count() && this.ConvInstructionPulseDel( ref words ) )
			{
				// Reached only when the plain search finds nothing and ConvInstructionPulseDel
				// strips a pulse suffix from words; the shortened name then matches only entries
				// whose Pulse flag is set. If no suffix can be stripped, the empty first result is
				// returned.
				linqSpec = list.Cast<InstructionDataList>()         // HashSet<InstructionDataList> を Object型から変換
								 .Where(instList => {
											if( instList.InstructionName == words.ToUpper(GXW3CultureInfo.CurrentCulture) && instList.Pulse )
											{
												return true;
											}
											return false;
											})   // 検索ワードで絞り込み
								 .OrderBy(instList => instList.InstructionID);                          // 昇順ソート
			}

			return linqSpec;
        }

		/// <summary>
		/// エディタパラメータから最大ラベル長を取得し返す。
		/// </summary>
		/// <returns>ラベルの最大文字数</returns>
		internal uint GetLabelMaxLength()
		{
			if ( null == m_param.PlatformAdapter )
			{
				// Throws LDSystemException when the adapter is absent instead of returning a
				// default length.
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			return m_param.PlatformAdapter.GetLabelMaxLength();
		}
		/// <summary>
		/// エディタパラメータから最大コメント長を取得し返す。
		/// </summary>
		/// <returns>コメントの最大文字数</returns>
		internal int GetCommentMaxLength()
		{
			if ( null == m_param.PlatformAdapter )
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			// The length comes from the device-comment options, not from the label limit used by
			// GetLabelMaxLength.
			return m_param.PlatformAdapter.DeviceCommentOptionAccessor.MaxDevCmntLength;
		}

		/// <summary>
		/// Returns the comment shown for target: a device comment, a label comment (taken from the
		/// assigned device when that setting is on) or a compound variable's edit comment. The
		/// result is empty when none of these applies or when a step throws.
		/// </summary>
		internal string GetDspComment(string target)
		{
			string comment = string.Empty;
			// 空の場合は判別しない 
			if ( string.IsNullOrEmpty(target) ) { return comment; }

			if ( null == m_param.PlatformAdapter )
			{
				// This check runs before the try, so it is the one failure that is not turned into
				// an empty result.
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			// Inside the try, the first comment read for each target, after the optional device
			// mapping, is stored in m_commentListBefore; later reads never overwrite it, so
			// RegistComment compares against the value shown first. An exception anywhere inside
			// is swallowed, and the method returns whatever comment was set so far without
			// recording it.
			try
			{
				if( m_param.PlatformAdapter.IsReferenceAssinedDeviceComment() ) {
					// ラベルから、アサインされているデバイスを取得する
					target = m_param.PlatformAdapter.GetAssingedDeviceForGlobalLabel(this.PouId, target);
				}
				
				// Devices are tested and read in upper case; labels use the text as given.
				if( this.IsDevice(target.ToUpper(GXW3CultureInfo.CurrentCulture)) )
				{
					if(this.CanRegisterComment(target.ToUpper(GXW3CultureInfo.CurrentCulture)))
					{
						// GetDeviceComment returns a tuple, and only its first item is used as the
						// comment.
						comment = m_param.PlatformAdapter.GetDeviceComment(m_param.PouID, target.ToUpper(GXW3CultureInfo.CurrentCulture)).Item1;
					}
				}
				else if ( this.ReadableLabel(target) )
				{
					Variable vari = m_param.PlatformAdapter.UserStringToVariable(target, VariableType.ANY);
					// A Label is read by ID through a cast to DefinedLabel; compound variables go
					// to CompoundVariableinfoAnalyzer together with the body element of the
					// current POU.
					if ( vari != null && vari is Label )
					{
						// With the assigned-device setting on, a label's comment is the one stored
						// on its assigned device.
						bool isRefDevComment = m_param.PlatformAdapter.IsReferenceAssinedDeviceComment();

						if (isRefDevComment)
						{
							// デバイスに設定されているコメントを返す
							comment = m_param.PlatformAdapter.GetLabelCommentAssingedDevice(m_param.PouID, (vari as DefinedLabel).Id).Item1;
						}
						else
						{
							comment = m_param.PlatformAdapter.GetLabelComment( (vari as DefinedLabel).Id );
						}
					}
					else if ( vari is CompoundVariable )
					{
						CompoundVariableInfo cvInfo = CompoundVariableinfoAnalyzer.GetCompoundVariableInfo(vari as CompoundVariable, m_param.PlatformAdapter, ((IElement)m_param.PlatformAdapter.GetBodyElementByPouId(PouId)).ElemId);
						comment = cvInfo.GetEditComment();
					}
				}

				//m_commentListBeforeに値がなければ、格納する(インスタンスメンバの場合のためのチェック)
				if(!m_commentListBefore.ContainsKey(target))
				{
					//現在のコメントを追加する
					m_commentListBefore.Add(target, comment);
                }
			}
			catch
			{
			}

			return comment;
		}

		/// <summary>
		/// UndefインスタンスのComment情報を取得する
		/// </summary>
		/// <param name="target">未定義ラベル</param>
		/// <returns>コメント</returns>
		internal string GetUndefineLabelComment(string target)
		{
			// Reading consumes the entry: the first call for a target returns the stored comment
			// and removes it, so a second call returns empty. Keys must match exactly as stored.
			string comment = string.Empty;

			if (null != m_undefineLabelCommentList
					&& m_undefineLabelCommentList.ContainsKey(target)) {

				comment = m_undefineLabelCommentList[target];
				m_undefineLabelCommentList.Remove(target);
			}

			return comment;
		}

		//コメントを元に戻す時用
		internal void SetUndefineLabelComment(string target, string comment)
		{
			// Created lazily; a later value for the same target replaces the earlier one.
			if( null == m_undefineLabelCommentList ) {
				m_undefineLabelCommentList = new Dictionary<string, string>();
			}

			if (!m_undefineLabelCommentList.ContainsKey(target)) {

				m_undefineLabelCommentList.Add(target, comment);
			} else {

				m_undefineLabelCommentList[target] = comment;
			}
		}

		/// <summary>
		/// 未定義ラベル一覧をクリアする
		/// </summary>
		/// <returns>なし</returns>
		internal void ClearUndefineLabelList()
		{
			// The null check is needed because the dictionary exists only after the first
			// SetUndefineLabelComment; since the dictionary is static, this clears entries stored
			// by every instance.
			if( null != m_undefineLabelCommentList ) {
				m_undefineLabelCommentList.Clear();
			}
		}

		/// <summary>
		/// 算術演算命令登録ダイアログの表示モードを保存する
		/// </summary>
		/// <param name="viewMode">表示モード</param>
		/// <returns>なし</returns>
		/// <exception cref="LDSystemException">Operation Error</exception>
		internal void SetInstructionEditDialogViewMode(InstructionEditDialogViewMode viewMode)
		{
			// The view mode is handed to the adapter, which holds it;
			// GetInstructionEditDialogViewMode asks the adapter for it again.
			m_param.PlatformAdapter.SetInstructionEditDialogViewMode(viewMode);
		}

		/// <summary>
		/// 算術演算命令登録ダイアログの表示モードを取得する
		/// </summary>
		/// <returns>表示モード</returns>
		/// <exception cref="LDSystemException">Operation Error</exception>
		internal InstructionEditDialogViewMode GetInstructionEditDialogViewMode()
		{
			return m_param.PlatformAdapter.GetInstructionEditDialogViewMode();
		}

		/// <summary>
		/// 算術演算命令登録ダイアログの「アーギュメント設定」の展開状態を保存する
		/// </summary>
		/// <param name="expanded">展開状態</param>
		/// <returns>なし</returns>
		/// <exception cref="LDSystemException">Operation Error</exception>
		internal void SetInstructionEditDialogExpanded(bool expanded)
		{
			m_param.PlatformAdapter.SetInstructionEditDialogExpanded(expanded);
		}
		/// <summary>
		/// 置き換えた算術演算命令登録ダイアログの「アーギュメント設定」の展開状態を取得する
		/// </summary>
		/// <returns>展開状態</returns>
		/// <exception cref="LDSystemException">Operation Error</exception>
		internal bool GetInstructionEditDialogExpanded()
		{
			return m_param.PlatformAdapter.GetInstructionEditDialogExpanded();
		}

		/// <summary>
		/// プレースホルダ、ラベル登録ダイアログの「アーギュメント設定」の展開状態を保存する
		/// </summary>
		/// <param name="expanded">展開状態</param>
		/// <returns>なし</returns>
		/// <exception cref="LDSystemException">Operation Error</exception>
		internal void SetArgumentEditDialogExpanded(bool expanded)
		{
			// Each dialog kind has its own expanded flag in the adapter, separate from the
			// instruction-dialog and pointer-dialog flags.
			m_param.PlatformAdapter.SetArgumentEditDialogExpanded(expanded);
		}
		/// <summary>
		/// プレースホルダ、ラベル登録ダイアログの「アーギュメント設定」の展開状態を取得する
		/// </summary>
		/// <returns>展開状態</returns>
		/// <exception cref="LDSystemException">Operation Error</exception>
		internal bool GetArgumentEditDialogExpanded()
		{
			return m_param.PlatformAdapter.GetArgumentEditDialogExpanded();
		}
		
		/// <summary>
		/// ジャンプ先ラベル登録ダイアログの「アーギュメント設定」の展開状態を保存する
		/// </summary>
		/// <param name="expanded">展開状態</param>
		/// <returns>なし</returns>
		/// <exception cref="LDSystemException">Operation Error</exception>
		internal void SetPointerEditDialogExpanded(bool expanded)
		{
			m_param.PlatformAdapter.SetPointerEditDialogExpanded(expanded);
		}

		/// <summary>
		/// ジャンプ先ラベル登録ダイアログの「アーギュメント設定」の展開状態を取得する
		/// </summary>
		/// <returns>展開状態</returns>
		/// <exception cref="LDSystemException">Operation Error</exception>
		internal bool GetPointerEditDialogExpanded()
		{
			return m_param.PlatformAdapter.GetPointerEditDialogExpanded();
		}
		
		/// <summary>
		/// ファンクションブロック定義取得
		/// ラダー系ビルトインライブラリでのファンクションブロック情報取得処理
		/// </summary>
		/// <param name="dataName">データ名</param>
		/// <returns>FunctionBlockDef</returns>
		/// <exception cref="LDSystemException">Operation Error</exception>
		internal FunctionBlockDef GetFbDef(string dataName)
		{
			// The adapter's built-in library operation for dataName runs first, and the definition
			// is then looked up by the same name.
			m_param.PlatformAdapter.MakeBuildinLibOperation(dataName, 1/* FB型のリターンコード 値なし*/);
			return m_param.PlatformAdapter.GetFunctionBlockDef(dataName);
		}
		/// <summary>
		/// ファンクション定義取得
		/// ラダー系ビルトインライブラリでのファンクション情報取得処理
		/// </summary>
		/// <param name="dataName">データ名</param>
		/// <returns>FunctionDef</returns>
		/// <exception cref="LDSystemException">Operation Error</exception>
		internal FunctionDef GetFunDef(string dataName)
		{
			m_param.PlatformAdapter.MakeBuildinLibOperation(dataName, 2/* FUN型のリターンコード 値あり*/);
			// Functions are looked up in the adapter's FunctionDatabase with the second argument
			// fixed to "Project", not through a Get...Def call on the adapter as FBs are.
			return m_param.PlatformAdapter.FunctionDatabase.GetDefStringArg(dataName, /* ライブラリは参照処理 */ "Project");
		}

		/// <summary>
		/// カレント展開先の名前
		/// </summary>
		/// <returns></returns>
		internal string GetCurrentPouName()
		{
			// The POU element is cast to IElement to read its name.
			return ((IElement)m_param.PlatformAdapter.GetPouElement(m_param.PouID)).Name;
		}

		/// <summary>
		/// グローバルラベル名の配列を取得する
		/// </summary>
		/// <returns>グローバルラベル名の配列</returns>
		internal string[] GetGlobalLabelName()
		{
			return m_param.PlatformAdapter.GetDataNameListByGlobalLabel();
		}

		/// <summary>
		/// グローバルラベルのステ―タス属性が「プロテクト」「リードオンリ」以外のグローバルラベル名の配列を取得する
		/// </summary>
		/// <returns>取得したグローバルラベル情報の配列</returns>
		internal Tuple<uint, string>[] GetNonProtectGlobalLabelNameAndType()
		{
			// The adapter does the filtering of protected and read-only labels; the array is
			// returned as it gives it.
			return m_param.PlatformAdapter.GetDataNameListByNonProtectGlobalLabelAndType();
		}

		/// <summary>
		/// グローバルラベルに登録されるラベル名の配列を取得する
		/// </summary>
		/// <returns>グローバルラベル名の配列</returns>
		internal Tuple<uint, string>[] GetGlobalLabelNameAndType()
		{
			return m_param.PlatformAdapter.GetDataNameListByGlobalLabelAndType();
		}
		
		/// <summary>
		/// FB名取得
		/// </summary>
		/// <param name="pouID">POU ID</param>
		/// <param name="fbDefName">FB定義名</param>
		/// <returns>結果</returns>
		internal string GetFBInstanceName(ulong pouID, string fbDefName)
		{
			return m_param.PlatformAdapter.GetFBInstanceName(pouID, fbDefName);
		}

		/// <summary>
		/// キーワードかどうかをチェックする
		/// </summary>
		/// <returns>チェック結果</returns>
		internal bool CheckKeywordByLabelName(string keyword)
		{
			// True only when KeyWordCheck returns 0; the first two arguments are passed as fixed
			// values.
			return m_param.PlatformAdapter.KeyWordCheck(65535, 2, keyword) == 0;
		}

		/// <summary>
		/// ラベル名称重複チェック
		/// </summary>
		/// <param name="instanceName">インスタンス名称</param>
		/// <param name="dataType">データ型</param>
		/// <returns>重複チェック結果</returns>
		// spec.ID:LDW-DD-35 
		internal LabelDuplicateCheck DuplicateCheckByLabelName(string instanceName, string dataType)
		{
			// The check runs within the current POU.
			return m_param.PlatformAdapter.DuplicateCheckForFunctionBlock(m_param.PouID, instanceName, dataType);
		}

		/// <summary>
		/// 命令名のパルス接尾語（"@"or"@E"）を取り除く
		/// </summary>
		/// <param name="instructName">コード名称</param>
		/// <returns>
		/// false : 対象の命令は見つからなかった。コード名称は削除されていません。
		/// true : 命令コードの名称から接尾語の"@"or"@E"を削除しました。
		/// </returns>
		internal bool ConvInstructionPulseDel( ref string instructName )
		{
			// Passes InstructionList, so the result depends on what LoadInstructionData last
			// stored there.
			return EditorCommon.ConvInstructionPulseDel(ref instructName, this.InstructionList);
		}

		/// <summary>
		/// 命令名にパルス接尾語（"@"or"@E"）が必要な場合は追記する。
		/// </summary>
		/// <param name="instructName">コード名称</param>
		/// <param name="pulse">パルス指示(true:パルス指示、false:非パルス指示)</param>
		/// <returns></returns>
		internal void ConvInstructionPulseAdd( bool pulse, ref string instructName )
		{
			// Unlike ConvInstructionPulseDel, this does not consult InstructionList.
			EditorCommon.ConvInstructionPulseAdd(pulse, ref instructName);
		}

		/// <summary>
		/// Unicode空白文字（全角スペースと泣き別れ文字）を半角空白に変換して返す。
		/// </summary>
		/// <param name="unicodeStr"></param>
		/// <returns></returns>
		internal static string ConvUnicodeSpace(string unicodeStr)
		{
			// Every character that char.IsWhiteSpace accepts, other than the half-width space,
			// becomes a half-width space, tabs and line breaks included, so the length never
			// changes: A, an ideographic space, B becomes "A B". A null argument throws at
			// ToCharArray.
			char[] charStrArray = unicodeStr.ToCharArray();
			for ( int i=0; i < unicodeStr.Length; i++ )
			{
				if ( char.IsWhiteSpace(charStrArray[i]) && m_sepChar != charStrArray[i] )
				{
					// キャラクターが空白でかつ、半角スペースではない場合、半角スペースに置き換える
					charStrArray[i] = m_sepChar;
				}
			}
			return new string(charStrArray);
		}

		/// <summary>
		/// Decides how an entered comment relates to a command's note and the cell's note; the
		/// checks run in order and the first match wins. Example: commandNote "X" with an empty
		/// cellNote gives InputNote, and "X" against "Y" gives ConfirmationModify.
		/// </summary>
		internal ModifyNoteResult CheckModifyNote( string commandNote, string cellNote )
		{
			//　編集回路上の命令表示(OPTION)設定が[表示しない]にチェックが入っている場合
			if ( OptionDispNoteCheckState )
			{
				return ModifyNoteResult.NotRequired;
			}

			// 命令の注釈がなくて、コメントを入力したら、回路の注釈にコメントをセットする
			if ( string.IsNullOrEmpty( commandNote ) )
			{
				return ModifyNoteResult.CellNote;
			}

			// 命令の注釈があり、回路の注釈がなくて入力のコメントがあるだけならば、回路になんもしない
			if ( string.IsNullOrEmpty( cellNote ) )
			{
				return ModifyNoteResult.InputNote;
			}

			// 命令の注釈と回路の注釈が異なる場合
			if ( string.Compare( commandNote, cellNote ) != 0)
			{
				// string.Compare here is culture-sensitive and case-sensitive, so notes that
				// differ only in letter case also ask for confirmation.
				return ModifyNoteResult.ConfirmationModify;
			}

			return ModifyNoteResult.SameNote;
		}

		internal bool CheckDoubleCoil(string instString, string coilString, Dictionary<string,int> coilInstList, List<string> contactInstList, Id blockId, GridPos pos, GetViewPosFromModelPos converter, bool isOverWriteMode)
		{
            // The adapter's ElementID is passed ahead of the caller's arguments, and the adapter's
            // answer is returned unchanged.
            return m_param.PlatformAdapter.CheckDoubleCoil(m_param.PlatformAdapter.ElementID, instString, coilString, coilInstList, contactInstList, blockId, pos, converter, isOverWriteMode);
        }

		/// <summary>
		/// 現在行が一番下の行か
		/// </summary>
		/// <returns>true:一番下の行です false:一番下の行ではない</returns>
		internal bool IsCurrentCellByMaxRow()
		{
			// 対象BlockIDの最終行かチェックする
			int totalRowCount = m_param.ViewModel.GetTotalRowCount();

			// The block that owns the view's last row is compared with the dialog's block, so the
			// result is true for any row of the last block, not just its final row.
			return m_param.ViewModel.GetLadderBlockID(totalRowCount - 1).Equals(m_param.BlockID);
		}

        /// <summary>
        /// Returns false when Args[targetRow] repeats an earlier entry, Args[0] to Args[targetRow -
        /// 1]; later entries are not checked, and targetRow 0 always gives true.
        /// </summary>
        public bool CheckDuplicate(List<string> Args, int targetRow)
        {
            bool checkFlag = true;
            // Each side is mapped to its assigned device when that setting is on, then reduced by
            // RemoveModifier, which also reports an instance member through the ref variable.
            string targetStr = Args[targetRow];
            if ( m_param.PlatformAdapter.IsReferenceAssinedDeviceComment() ) {
                // ラベルから、アサインされているデバイスを取得する
                targetStr = m_param.PlatformAdapter.GetAssingedDeviceForGlobalLabel(m_param.PouID, Args[targetRow]);
            }
            Variable targetRemovedStVariable = null;
            targetStr = this.RemoveModifier(targetStr, ref targetRemovedStVariable);


            for (int i = 0; i < targetRow; i++)
            {
                string checkStr = Args[i];
                if ( m_param.PlatformAdapter.IsReferenceAssinedDeviceComment() ) {
                    // ラベルから、アサインされているデバイスを取得する
                    checkStr = m_param.PlatformAdapter.GetAssingedDeviceForGlobalLabel(m_param.PouID, Args[i]);
                }
                Variable checkRemovedStVariable = null;
                checkStr = this.RemoveModifier(checkStr, ref checkRemovedStVariable);
                // Texts match case-insensitively through current-culture upper-casing, and then
                // the members must both be absent or be equal. Example: "ab" and "AB" that reduce
                // unchanged with no member are duplicates.
                if (targetStr.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(checkStr.ToUpper(GXW3CultureInfo.CurrentCulture)))
                {
                    if ((null == targetRemovedStVariable && null == checkRemovedStVariable)
                    || ((null != targetRemovedStVariable && null != checkRemovedStVariable) && targetRemovedStVariable.Equals(checkRemovedStVariable)))
                    {
                        // Returns at the first earlier match; checkFlag itself never changes.
                        return false;
                    }
                }

            }
            return checkFlag;
        }

        /// <summary>
        /// Reduces an argument text to the form that decides whether two arguments refer to the
        /// same data, recursing through nested modifiers and array bases. It parses checkStr,
        /// rewrites parts of the parsed variable in place and turns the result back into text; a
        /// text that parses as none of the handled kinds is returned unchanged.
        /// </summary>
        private string RemoveModifier(string checkStr, ref Variable stVariable)
        {
            string ret = checkStr;

            Variable variable = m_param.PlatformAdapter.UserStringToVariable(ret, VariableType.ANY);

            if (variable is ModifiedVariable)
            {
                // A KsConst, AtsConst or Device modifier is dropped entirely and the base is
                // reduced again, so a modified and an unmodified access to the same base compare
                // equal.
                if ((variable as ModifiedVariable).Modifier is KsConst ||
                    (variable as ModifiedVariable).Modifier is AtsConst ||
                    (variable as ModifiedVariable).Modifier is Device)
                {
                    ret = m_param.PlatformAdapter.VariableToUserString((variable as ModifiedVariable).Base, false);
                    ret = this.RemoveModifier(ret, ref stVariable);
                }
                else if ((variable as ModifiedVariable).Modifier is DotsConst)
                {
                    // A DotsConst modifier is kept. When its base is an array element, the indices
                    // are normalized; a non-constant index reduces the whole access to its array,
                    // otherwise the base is reduced and put back under the same modifier.
                    if ((variable as ModifiedVariable).Base is ArrayMember)
                    {
                        this.ChangeIndicesText((variable as ModifiedVariable).Base as ArrayMember);
                    }
                    if ((variable as ModifiedVariable).Base is ArrayMember &&
                        this.IsDynamicArray((variable as ModifiedVariable).Base))
                    {
                        ret = m_param.PlatformAdapter.VariableToUserString(((variable as ModifiedVariable).Base as ArrayMember).Array, false);
                        ret = this.RemoveModifier(ret, ref stVariable);
                    }
                    else
                    {
                        ret = m_param.PlatformAdapter.VariableToUserString((variable as ModifiedVariable).Base, false);
                        ret = this.RemoveModifier(ret, ref stVariable);
                        (variable as ModifiedVariable).Base = m_param.PlatformAdapter.UserStringToVariable(ret, VariableType.ANY);
                        ret = m_param.PlatformAdapter.VariableToUserString(variable, false);
                    }
                }
            }
            else if (variable is ArrayMember)
            {
                // The array part is reduced first and its text kept in ret, and the indices are
                // normalized next.
                ret = m_param.PlatformAdapter.VariableToUserString((variable as ArrayMember).Array, false);
                ret = this.RemoveModifier(ret, ref stVariable);
                this.ChangeIndicesText(variable as ArrayMember);
                bool isChange = true;
                // The element is rebuilt on the reduced array with its indices only when every
                // index is one of the four constant types IsDynamicArray accepts and
                // CheckArrayMember accepts each one. Otherwise the array text alone is returned,
                // so arr[i] and arr[j] with variable indices both reduce to arr.
                if (!this.IsDynamicArray(variable))
                {
                    for (int i = 0; i < (variable as ArrayMember).Indices.Count(); i++)
                    {
                        isChange = m_param.PlatformAdapter.CheckArrayMember((variable as ArrayMember).Array, (variable as ArrayMember).Indices[i], i, (variable as ArrayMember).Indices.Count());
                        if (!isChange)
                        {
                            break;
                        }
                    }
                    if (isChange)
                    {
                        (variable as ArrayMember).Array = m_param.PlatformAdapter.UserStringToVariable(ret, VariableType.ANY);
                        ret = m_param.PlatformAdapter.VariableToUserString(variable, false);
                    }
                }
            }
            else if (variable is InstanceMember)
            {
                // The member is returned through stVariable so the caller can tell apart two
                // accesses whose reduced strings match but whose members differ.
                // The member's own reduction only sets stVariable; the whole access is returned.
                stVariable = (variable as InstanceMember).Member;
                this.RemoveModifier(m_param.PlatformAdapter.VariableToUserString(stVariable, false), ref stVariable);
                ret = m_param.PlatformAdapter.VariableToUserString(variable, false);
            }
            return ret;
        }
        /// <summary>
        /// True only for an array element with at least one index that is not a KConst16S,
        /// KConst16U, HConst16S or HConst16U. Any other variable, and an element with no indices,
        /// gives false.
        /// </summary>
        private bool IsDynamicArray(Variable variable)
        {

            bool IsDynamic = false;
            if (!(variable is ArrayMember))
            {
                return IsDynamic;
            }

            foreach (Variable index in (variable as ArrayMember).Indices)
            {
                if (!(index is KConst16S) &&
                    !(index is KConst16U) &&
                    !(index is HConst16S) &&
                    !(index is HConst16U))
                {
                    IsDynamic = true;
                    break;
                }
            }

            return IsDynamic;
        }

        /// <summary>
        /// Writes each index of the array access back in the form the platform reads it as a
        /// 16-bit index (a plain number becomes its K constant), so that the text made from the
        /// access afterwards and the constant-index test see the same indices.
        /// </summary>
        private void ChangeIndicesText(ArrayMember arrayMember)
        {
            // A null array member or index array leaves everything as it is.
            if (arrayMember == null || arrayMember.Indices == null)
            {
                return;
            }
            for (int i = 0; i < arrayMember.Indices.Length; i++)
            {
                string indexText = m_param.PlatformAdapter.VariableToUserString(arrayMember.Indices[i], false);
                // Each index is printed and parsed again as ANY16; an index that does not parse
                // that way keeps its old object.
                Variable index = m_param.PlatformAdapter.UserStringToVariable(indexText, VariableType.ANY16);
                if (index != null)
                {
                    arrayMember.Indices[i] = index;
                }
            }
        }

		/// <summary>
		/// ラベルからインデックスを抜いたもの
		/// </summary>
		/// <param name="label"></param>
		/// <returns></returns>
		public string DeleteArraySymbol( string label )
		{
			// ラベルから配列の"["と"]"の中身と丸ごと消す。
			for ( int start = label.LastIndexOf("[") ; -1 != start ; start = label.LastIndexOf( "[" ) )
			{
				// Works from the last '[' backwards, removing it through the first ']' after it,
				// so repeated and nested indices all go: "a[1].b[2]" becomes "a[1].b" and then
				// "a.b", and "a[b[1]]" becomes "a[b]" and then "a".
				int end = label.IndexOf( "]" , start );
				if ( -1 == end ) 
				{
					// A '[' with no ']' after it ends the loop and stays in the text, together
					// with anything before it, so "a[1" is returned unchanged.
					break;
				}
				else
				{
					label = label.Remove( start , end - start + 1 );
				}
			}
			return label;
		}
		#endregion
	}
}
