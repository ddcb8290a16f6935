/*
 * Translates keyboard input in the ladder editor into CommandInfo objects. A single instance,
 * created on first use, builds two lookup tables in its constructor. One table is keyed by the
 * full KeyData of a KeyDown event, meaning the key code plus its modifier flags. The other is
 * keyed by a 16-bit shortcut ID. The KeyDown overload of ToCommandInfo reads the first table and
 * adds a Shift+Delete special case, the KeyPress overload builds a character-dialog command for
 * printable ASCII characters that the key table does not cover, and ShortCutToCommand reads the
 * second table; every one of them returns null when the input maps to nothing.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command
{
	//===============================================================================
	//
	//		クラス名	KeyboardParser
	//		作成日		2008/09/18
	//
	//===============================================================================
	internal class KeyboardParser
	{
		/// <summary>
		/// Holds the one instance handed out by GetInstance. It stays null until the first call,
		/// and it also stays null if the constructor throws, so a later call tries construction
		/// again.
		/// </summary>
		private static KeyboardParser	m_keyboardParser;
		/// <summary>
		/// Maps an exact KeyEventArgs.KeyData value, modifiers included, to a command. Each entry
		/// holds one CommandInfo built in the constructor, and lookups hand back that same object
		/// every time, so any change a caller makes to the returned object or its parameter is seen
		/// on later presses of the same key.
		/// </summary>
		private Dictionary<Keys, CommandInfo> m_commandMappingDictionary;
		/// <summary>
		/// Maps a shortcut ID to a command. It is filled in the constructor and read only by
		/// ShortCutToCommand; like the key table, a lookup returns the stored object itself rather
		/// than a new one.
		/// </summary>
		private Dictionary<UInt16, CommandInfo> m_shortCutMappingDictionary;

		//===============================================================================
		//
		//		メソッド名	KeyboardParser::KeyboardParser
		//		説  明		コンストラクタ。使用するキーとコマンドのマッピングをディクショナリに登録する。
		//		引  数		なし
		//
		//===============================================================================
		private KeyboardParser()
		{
			// Both tables are filled here, and only once, because GetInstance keeps the first
			// instance it builds. Dictionary.Add throws ArgumentException on a repeated key, so
			// two entries with the same key combination or the same ID make construction fail; the
			// catch blocks at the end turn that into a programming-error exception.
			m_commandMappingDictionary = new Dictionary<Keys, CommandInfo>();

			// The shortcut table is created inside this block, after all key entries. If adding a
			// key entry fails, the shortcut table is never assigned, but the instance is never
			// handed out in that case either.
			try
			{
				//--------------------------------------------------
				// カレントセル移動コマンド
				//--------------------------------------------------
				m_commandMappingDictionary.Add(
					Keys.Right,
					new CommandInfo(
						COMMAND_TYPE.MOVE_CELL_COMMAND,
						new MoveCellCommandParam(
							MOVE_DERECTION.RIGHT, 	// 移動方向
							new LDEditorCellMove()	// セル移動情報
						)
					)
				);

				// KeyData must equal the key exactly, so Keys.Shift | Keys.Right matches only
				// Shift held with Right. Ctrl+Right or Ctrl+Shift+Right finds no entry and yields
				// null. Each SELECTED_ direction here and below is the Shift partner of the plain
				// move on the same key.
				m_commandMappingDictionary.Add(
					Keys.Shift | Keys.Right,
					new CommandInfo(
						COMMAND_TYPE.MOVE_CELL_COMMAND,
						new MoveCellCommandParam(
							MOVE_DERECTION.SELECTED_RIGHT,	// 移動方向
							new LDEditorCellMove()			// セル移動情報
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.Left,
					new CommandInfo(
						COMMAND_TYPE.MOVE_CELL_COMMAND,
						new MoveCellCommandParam(
							MOVE_DERECTION.LEFT, 	// 移動方向
							new LDEditorCellMove()	// セル移動情報
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.Shift | Keys.Left,
					new CommandInfo(
						COMMAND_TYPE.MOVE_CELL_COMMAND,
						new MoveCellCommandParam(
							MOVE_DERECTION.SELECTED_LEFT,	// 移動方向
							new LDEditorCellMove()			// セル移動情報
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.End,
					new CommandInfo(
						COMMAND_TYPE.MOVE_CELL_COMMAND,
						new MoveCellCommandParam(
							MOVE_DERECTION.END, 	// 移動方向
							new LDEditorCellMove()	// セル移動情報
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.Shift | Keys.End,
					new CommandInfo(
						COMMAND_TYPE.MOVE_CELL_COMMAND,
						new MoveCellCommandParam(
							MOVE_DERECTION.SELECTED_END,	// 移動方向
							new LDEditorCellMove()			// セル移動情報
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.Home,
					new CommandInfo(
						COMMAND_TYPE.MOVE_CELL_COMMAND,
						new MoveCellCommandParam(
							MOVE_DERECTION.HOME,	// 移動方向
							new LDEditorCellMove()	// セル移動情報
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.Shift | Keys.Home,
					new CommandInfo(
						COMMAND_TYPE.MOVE_CELL_COMMAND,
						new MoveCellCommandParam(
							MOVE_DERECTION.SELECTED_HOME,	// 移動方向
							new LDEditorCellMove()			// セル移動情報
						)
					)
				);

				// Up and Down have only unmodified entries. Shift+Up gives KeyData Keys.Shift |
				// Keys.Up, which is absent, so it maps to null, while Alt+Up is taken by the
				// increment entry further down.
				m_commandMappingDictionary.Add(
					Keys.Up,
					new CommandInfo(
						COMMAND_TYPE.MOVE_CELL_COMMAND,
						new MoveCellCommandParam(
							MOVE_DERECTION.UP, 		// 移動方向
							new LDEditorCellMove()	// セル移動情報
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.Down,
					new CommandInfo(
						COMMAND_TYPE.MOVE_CELL_COMMAND,
						new MoveCellCommandParam(
							MOVE_DERECTION.DOWN, 	// 移動方向
							new LDEditorCellMove()	// セル移動情報
						)
					)
				);

				//--------------------------------------------------
				// シンボル移動コマンド
				//--------------------------------------------------
				m_commandMappingDictionary.Add(
					Keys.Tab,
					new CommandInfo(
						COMMAND_TYPE.MOVE_SYMBOL_COMMAND,
						new MoveTabCommandParam(
							TAB_DIRECTION.NEXT 		// 移動方向
						)
					)
				);

				// Shift+Tab steps to the previous symbol. Both Tab entries carry only a direction,
				// with no cell-move object, unlike the arrow, Home and End entries.
				m_commandMappingDictionary.Add(
					Keys.Shift | Keys.Tab,
					new CommandInfo(
						COMMAND_TYPE.MOVE_SYMBOL_COMMAND,
						new MoveTabCommandParam(
							TAB_DIRECTION.PREVIOUS	// 移動方向
						)
					)
				);

				//--------------------------------------------------
				// 文字削除コマンド
				//--------------------------------------------------
				m_commandMappingDictionary.Add(
					Keys.Back,
					new CommandInfo(
						COMMAND_TYPE.BACK_SPACE_COMMAND,
						new BackSpaceCellCommandParam(
							new LDEditorCellMove() // セル移動情報
						)
					)
				);

				//--------------------------------------------------
				// 先頭アドレスインクリメント・デクリメントコマンド
				//--------------------------------------------------
				m_commandMappingDictionary.Add(
					Keys.Alt | Keys.Up,
					new CommandInfo(
						COMMAND_TYPE.INCREMENT_DEVICE_COMMAND,
						new CellCommandParamBase()
					)
				);

				// Alt+Up and Alt+Down both use a plain CellCommandParamBase, so only the command
				// type tells increment from decrement.
				m_commandMappingDictionary.Add(
					Keys.Alt | Keys.Down,
					new CommandInfo(
						COMMAND_TYPE.DECREMENT_DEVICE_COMMAND,
						new CellCommandParamBase()
					)
				);

				// Matches only when Shift and Control are both held with Enter, and no other
				// modifier is held, because all three flags must appear in KeyData and nothing
				// else may.
				m_commandMappingDictionary.Add(
					Keys.Enter | Keys.Shift | Keys.Control,
					new CommandInfo(
						COMMAND_TYPE.EDITOR_SHOW_COMMAND,
						new ShowEditorCommandParam(EDITOR_SHOW_TYPE.POU_PROGRAM_SPLIT)
					)
				);

				//--------------------------------------------------
				// AB回線コマンド
				//--------------------------------------------------
				m_commandMappingDictionary.Add(
					Keys.OemQuestion,
					new CommandInfo(
						COMMAND_TYPE.CHANGE_AB_COMMAND,
						new ChangeTypeCommandParam()
					)
				);

				// The keypad divide key maps to the same command as OemQuestion, each with its own
				// parameter object. IsPrintableCharacter rejects '/', so the KeyPress path does
				// not also open a character dialog for this key.
				m_commandMappingDictionary.Add(
					Keys.Divide,
					new CommandInfo(
						COMMAND_TYPE.CHANGE_AB_COMMAND,
						new ChangeTypeCommandParam()
					)
				);

				//--------------------------------------------------
				// ジャンプダイアログコマンド
				//--------------------------------------------------
				m_commandMappingDictionary.Add(
					Keys.NumPad0,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"0"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.NumPad1,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"1"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.NumPad2,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"2"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.NumPad3,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"3"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.NumPad4,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"4"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.NumPad5,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"5"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.NumPad6,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"6"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.NumPad7,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"7"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.NumPad8,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"8"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.NumPad9,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"9"
						)
					)
				);

				// Top-row digits mirror the keypad entries above, so D7 and NumPad7 both yield
				// JUMP_DLG_COMMAND with "7". Digits are rejected by IsPrintableCharacter, so the
				// KeyPress overload never adds a second, character-dialog command for the same
				// press.
				m_commandMappingDictionary.Add(
					Keys.D0,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"0"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.D1,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"1"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.D2,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"2"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.D3,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"3"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.D4,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"4"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.D5,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"5"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.D6,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"6"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.D7,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"7"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.D8,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"8"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.D9,
					new CommandInfo(
						COMMAND_TYPE.JUMP_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"9"
						)
					)
				);

				// '+' and '-' open the circuit dialog with the sign as its initial text. They
				// arrive through KeyDown here rather than through KeyPress because
				// IsPrintableCharacter rejects both characters, and the keypad Add and Subtract
				// keys below give the same result.
				m_commandMappingDictionary.Add(
					Keys.Shift | Keys.Oemplus,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"+"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.OemMinus,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"-"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.Add,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"+"
						)
					)
				);

				m_commandMappingDictionary.Add(
					Keys.Subtract,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CHAR_DLG,
							"-"
						)
					)
				);

				//--------------------------------------------------
				// 検索ダイアログ表示コマンド
				//--------------------------------------------------
				m_commandMappingDictionary.Add(
					Keys.Space,
					new CommandInfo(
						COMMAND_TYPE.SHOW_SEARCH_DLG_COMMAND,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CURRENT_CELL_DLG,
							string.Empty
						)
					)
				);

				//--------------------------------------------------
				// Escapeコマンド
				//--------------------------------------------------
				m_commandMappingDictionary.Add(
					Keys.Escape,
					new CommandInfo(
						COMMAND_TYPE.Restore_Edit_Mode,
						new ChangeEditModeCommandParam()
					)
				);

				//---------------------------------------------------
				// ショートカット定義コマンド
				//---------------------------------------------------
				m_shortCutMappingDictionary = new Dictionary<UInt16, CommandInfo>();

				#region ショートカットキー設定
				// 回路記述の追加系キーボードショートカット
				// LD
				m_shortCutMappingDictionary.Add(
					40033,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.LD_DLG,
							string.Empty
						)
					)
				);

				// LDI
				m_shortCutMappingDictionary.Add(
					40034,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.LDI_DLG,
							string.Empty
						)
					)
				);

				// LDP
				m_shortCutMappingDictionary.Add(
					40042,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.LDP_DLG,
							string.Empty
						)
					)
				);

				// LDF
				m_shortCutMappingDictionary.Add(
					40043,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.LDF_DLG,
							string.Empty
						)
					)
				);

				// LDPI
				m_shortCutMappingDictionary.Add(
					40046,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.LDPI_DLG,
							string.Empty
						)
					)
				);

				// LDFI
				m_shortCutMappingDictionary.Add(
					40047,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.LDFI_DLG,
							string.Empty
						)
					)
				);

				// OR
				m_shortCutMappingDictionary.Add(
					40231,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.OR_DLG,
							string.Empty
						)
					)
				);

				// ORI
				m_shortCutMappingDictionary.Add(
					40232,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.ORI_DLG,
							string.Empty
						)
					)
				);

				// ORP
				m_shortCutMappingDictionary.Add(
					40044,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.ORP_DLG,
							string.Empty
						)
					)
				);

				// ORF
				m_shortCutMappingDictionary.Add(
					40045,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.ORF_DLG,
							string.Empty
						)
					)
				);

				// ORPI
				m_shortCutMappingDictionary.Add(
					40048,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.ORPI_DLG,
							string.Empty
						)
					)
				);

				// ORFI
				m_shortCutMappingDictionary.Add(
					40049,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.ORFI_DLG,
							string.Empty
						)
					)
				);

				// OUT
				m_shortCutMappingDictionary.Add(
					40016,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.OUT_DLG,
							string.Empty
						)
					)
				);

				// CMD
				m_shortCutMappingDictionary.Add(
					40037,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.CMD_DLG,
							string.Empty
						)
					)
				);

				// INV
				m_shortCutMappingDictionary.Add(
					40050,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.INV_DLG,
							string.Empty
						)
					)
				);

				// MEP
				m_shortCutMappingDictionary.Add(
					40051,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.MEP_DLG,
							string.Empty
						)
					)
				);

				// MEF
				m_shortCutMappingDictionary.Add(
					40052,
					new CommandInfo(
						COMMAND_TYPE.Show_Circuit_Dialog_Command,
						new EditCellCommandParam(
							INITIAL_DLG_TYPE.MEF_DLG,
							string.Empty
						)
					)
				);

				// 書込みモード変更
				m_shortCutMappingDictionary.Add(
					40248,
					new CommandInfo(
						COMMAND_TYPE.CHANGE_WRITE_MODE_COMMAND,
						new RefreshViewCommand()
					)
				);

				// 横線・縦線の追加系キーボードショートカット
				// 横線
				m_shortCutMappingDictionary.Add(
					40039,
					new CommandInfo(
						COMMAND_TYPE.SHOW_EDIT_HLINE_DLG,
						new EditCellCommandParam()
					)
				);

				// Each horizontal-line and vertical-line shortcut uses a parameterless
				// EditCellCommandParam, so the command type alone decides whether the edit dialog
				// or the delete dialog is opened.
				m_shortCutMappingDictionary.Add(
					40041,
					new CommandInfo(
						COMMAND_TYPE.SHOW_DELETE_HLINE_DLG,
						new EditCellCommandParam()
					)
				);

				// 縦線
				m_shortCutMappingDictionary.Add(
					40038,
					new CommandInfo(
						COMMAND_TYPE.SHOW_EDIT_VLINE_DLG,
						new EditCellCommandParam()
					)
				);

				// Every ID in this table must be unique; repeating one makes Add throw, and the
				// whole constructor then fails through the handlers below.
				m_shortCutMappingDictionary.Add(
					40040,
					new CommandInfo(
						COMMAND_TYPE.SHOW_DELETE_VLINE_DLG,
						new EditCellCommandParam()
					)
				);
				#endregion

			}
			catch (ArgumentNullException)
			{
				// ArgumentNullException derives from ArgumentException, so it has to be caught
				// first, or its handler would be unreachable and the code would not compile. Both
				// handlers throw a new exception that carries only the error code, not the caught
				// exception.
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			catch (ArgumentException)
			{
				// Reached when Add sees a repeated key, for example a second Keys.Tab entry. The
				// exception escapes GetInstance, and m_keyboardParser remains null.
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
		}

		//===============================================================================
		//
		//		メソッド名	KeyboardParser::GetInstance
		//		説  明		インスタンスを取得する。
		//		引  数		なし
		//
		//===============================================================================
		internal static KeyboardParser GetInstance()
		{
			// The first call runs the constructor, which fills both tables. That call pays the
			// building cost and is the one that throws LDSystemException if an entry is
			// duplicated.
			if (m_keyboardParser == null)
			{
				m_keyboardParser = new KeyboardParser();
			}
			// Every later call returns this same instance, so all callers share its tables and the
			// CommandInfo objects stored in them.
			return m_keyboardParser;
		}

		//===============================================================================
		//
		//		メソッド名	KeyboardParser::ToCommandInfo
		//		説  明		KeyDownイベント時に生成されたKeyEventArgsデータをコマンド情報に変換して返す。
		//		引  数		keyEvent	キーフック時に生成されたKeyEventArgsデータ。
		//
		//===============================================================================
		internal CommandInfo ToCommandInfo(KeyEventArgs keyEvent)
		{
			// A null argument is reported as a programming error instead of returning null, so a
			// null result from this method means only that the key press has no command.
			if (keyEvent == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			// The lookup uses KeyData, the key code combined with every held modifier, so only the
			// exact combination matches. TryGetValue leaves result null when there is no entry,
			// and the Shift+Delete check below runs only in that case.
			CommandInfo result = null;

			// 特殊コマンド以外はDictionaryへのアクセスのみ。
			m_commandMappingDictionary.TryGetValue(keyEvent.KeyData, out result);

			// ShiftとDeleteが組合わさった場合は特殊コマンド発行
			if (result == null && (int)(Keys.Shift & keyEvent.Modifiers) == (int)Keys.Shift && Keys.Delete == keyEvent.KeyCode)
			{
				// Deleteキーが押下された場合の処理
				result = new CommandInfo(COMMAND_TYPE.No_Action, new CellCommandParamBase());
			}

			// Example: Shift+Delete gives KeyData Keys.Shift | Keys.Delete, which has no entry;
			// Modifiers contains Shift and KeyCode is Delete, so a new No_Action command is
			// returned. Ctrl+Shift+Delete passes the same test because only the Shift bit is
			// checked, while plain Delete returns null. Unlike a table hit, this command is a
			// fresh object on each call.
			return result;
		}

		//===============================================================================
		//
		//		メソッド名	KeyboardParser.ToCommandInfo
		//		説  明		KeyPressイベント時に生成されたKeyPressEventArgsデータをコマンド情報に変換して返す。
		//		引  数		keyPressEvent	キーフック時に生成されたKeyPressEventArgsデータ。
		//
		//===============================================================================
		internal CommandInfo ToCommandInfo(KeyPressEventArgs keyPressEvent)
		{
			// Same null rule as the KeyDown overload, so null here too means only that no command
			// applies.
			if(keyPressEvent == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			// Stays null for every character rejected by IsPrintableCharacter: space, control
			// characters, digits, '+', '-', '/' and anything outside ASCII.
			CommandInfo result = null;
			
			// 印字可能文字の場合
			if(IsPrintableCharacter(keyPressEvent.KeyChar))
			{
				// A new command is built on each call, with the typed character as the dialog's
				// initial text. For 'a' this gives Show_Circuit_Dialog_Command with CHAR_DLG and
				// "a".
				result = new CommandInfo(
											COMMAND_TYPE.Show_Circuit_Dialog_Command,
											new EditCellCommandParam(
																		INITIAL_DLG_TYPE.CHAR_DLG,
																		keyPressEvent.KeyChar.ToString()
																	)
										);
			}

			return result;
		}

		/// <summary>
		/// Accepts '!' (0x21) through '~' (0x7E), which leaves out space and control characters,
		/// then removes '/', '+', '-' and '0' to '9'. Each removed character has a KeyDown entry in
		/// the key table instead, so those characters produce a command only through the KeyDown
		/// overload.
		/// </summary>
		private static bool IsPrintableCharacter(char targetChar)
		{
			// (0x21 '!' ～ 0x7E '~')
			// 除外文字 ( / , + , - , 0～9 )
			if
				(
					('!' <= targetChar && '~' >= targetChar)
					&& '/' != targetChar
					&& '+' != targetChar
					&& '-' != targetChar
					&& !(('0' <= targetChar && '9' >= targetChar))
				)
			{
				// Example: 'A' (0x41) is in range and not excluded, so the result is true; '5'
				// (0x35) is in range but is a digit, so it falls through to false.
				return true;
			}
			else
			{
				return false;
			}
		}

		//===============================================================================
		//
		//		メソッド名	KeyboardParser.ShortCutToCommand
		//		説  明		ExecuteCommandCallで使われているショートカットに対しての処理
		//		引  数		shortcut	ショートカットID。
		//
		//===============================================================================
		internal CommandInfo ShortCutToCommand(UInt16 shortcut)
		{
			// Any ID with no entry returns null, so callers must treat null as "not handled".
			CommandInfo result = null;

			// Example: 40033 finds the entry labelled LD and returns its stored CommandInfo, the
			// same object on every call.
			m_shortCutMappingDictionary.TryGetValue(shortcut, out result);

			return result;
		}

	}
}
