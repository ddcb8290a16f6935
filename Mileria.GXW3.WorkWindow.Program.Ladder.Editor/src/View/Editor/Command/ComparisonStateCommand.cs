/*
 * Sets up the comparison state of the ladder editor: the constructor maps every cell type it lists
 * to a ComparisonCellCommandBase handler in the inherited m_commandMappingDictionary, then fills
 * the inherited m_unVisibleContextMenuList with the context-menu entries to hide. Each mapping
 * gets its own new handler instance, and all of them receive the same m_ladderProcessor. The body
 * writes into inherited members, so it relies on them being ready; C# runs the base constructor
 * before this body. No cell type gets a handler of a different class here.
 */
using System;
using System.Text;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command
{
    /// <summary>
    /// 作成日	: 2010/09/06
    /// 概要	: 比較用 状態クラス
    /// </summary>
    internal class ComparisonStateCommand : StateCommandBase
    {
        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        internal ComparisonStateCommand( Controller.LadderProcessor ladderProcessor )
            : base( ladderProcessor )
        {
            // 各セルクラスに対応する処理クラスを登録する
            m_commandMappingDictionary.Add( Common.CELL_TYPE.LDCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            // This line and the rest of the block share one pattern: one cell type maps to one
            // newly built ComparisonCellCommandBase. Every type gets the same handler class, so
            // the entries differ only in their key and in being separate instances.
            m_commandMappingDictionary.Add( Common.CELL_TYPE.LDPCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.LDFCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.LDICell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.LDPICell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.LDFICell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.PICell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.StatementCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.NoteCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.PIStatementCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.MEPCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.MEFCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.INVCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            // Step number, icon and fold cells are registered along with the contact and coil
            // types. A CELL_TYPE value left out of this block has no entry in the mapping, so a
            // new cell type needs its own line here.
            m_commandMappingDictionary.Add( Common.CELL_TYPE.StepNoCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.IconCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.FoldCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.HLineCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.ArgumentCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.BlankCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.CoilCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.CommandCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.DstCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.SrcCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.TimerCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            // End and FEnd cells get no special handler; they map to the same class as every other
            // type.
            m_commandMappingDictionary.Add( Common.CELL_TYPE.EndCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.FEndCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.HeaderColCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.HeaderRowCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            // Function block and function cells also use the plain ComparisonCellCommandBase, as
            // do the argument, source, destination and timer cells listed around them.
            m_commandMappingDictionary.Add( Common.CELL_TYPE.FunctionBlockCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.FunctionCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.IstCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.MCCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.EGPCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.EGFCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.VariableCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            // DisableEditCell is the last key. AddUnVisibleContextMenu runs only after this line,
            // so every cell mapping is in place before the menu list is filled.
            m_commandMappingDictionary.Add( Common.CELL_TYPE.DisableEditCell, new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.ComparisonCellCommandBase( m_ladderProcessor ) );
            // 非表示を指定するコンテキストメニューを追加する
            AddUnVisibleContextMenu();
        }
        /// <summary>
        /// 非表示を指定するコンテキストメニューを追加する
        /// </summary>
        private void AddUnVisibleContextMenu()
        {
            // コピー
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Copy );
            // 貼り付け
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Paste );
            // 切り取り
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Cut );
            // やり直し
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Redo );
            // 元に戻す
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Undo );
            // スプリッタ線
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Edit );
            // 表示
            // 編集
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Show );
            // Show and Edit are both hidden. Together with the clipboard and Undo/Redo entries
            // above, all of these are in the hide list for this state.
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Edit );
            // 行挿入貼り付け
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Continue_Paste );
            // 行抜き挿入貼り付け
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Insert_Paste );
            // ウォッチ
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Watch );
            // 検索・置換
            // 相互参照
            // デバイスリスト
            // デバイス一括更新
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Search );
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.CrossRef );
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.DevList );
            // SetAllDevReplace closes the search group under the comment above. Each separator
            // that follows is added by its own Spliter_On_* value, just like a command.
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.SetAllDevReplace );
            // スプリッタ線
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Cut );
            // スプリッタ線
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Convert );
            // 変換
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Convert );
            // スプリッタ線
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Online );
            // オンライン編集
            // オンラインデバッグモード
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Online );
            // Online and Debug are hidden together with their separator Spliter_On_Online, which
            // was added just above.
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Debug );
            // スプリッタ線
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_CrossRef );
            // Spliter_On_Watch has no comment of its own. It follows Spliter_On_CrossRef, so both
            // separators are hidden along with the Watch and CrossRef items added earlier.
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Watch );
            // スプリッタ線
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_CommandHelp );
            // コマンドリファレンス
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.CommandHelp );
            // スプリッタ線
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_FileImportExport );
            // 取り込む
            // 出力する
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.File_Import );
            // File_Export is the last entry. Only the types added in this method are placed in the
            // hide list, so a new context-menu type has to be added here to be hidden in
            // comparison.
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.File_Export );
        }
    }
}
