using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram
{
    /// <summary>
    /// ダブルクリック イベントデータにデータ編集時の修飾キーを追加
    /// </summary>
    public class DoubleClickEventArgs : EventArgs
    {
        /// <summary>
        /// 修飾キー データ
        /// </summary>
        public Keys ModifierKeys { get; private set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="modifierKeys">データ編集時の修飾キー</param>
        public DoubleClickEventArgs(Keys modifierKeys)
        {
            // Only the modifier keys are kept, so a handler can tell a plain double-click from one
            // made with Ctrl, Shift or Alt held while choosing how to edit.
            ModifierKeys = modifierKeys;
        }
    }

    /// <summary>
    /// ブロックダブルクリック イベント
    /// </summary>
    /// <remarks>
    /// ダブルクリック イベントデータにデータ編集時の修飾キーを追加
    /// </remarks>
    public class BlockDoubleClickEventArgs : DoubleClickEventArgs
    {
        /// <summary>
        /// ダブルクリックされブロックのデータ
        /// </summary>
        public IProgramStructureData DoubleClickData { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">ブロックのデータ</param>
        /// <param name="modifierKeys">データ編集時の修飾キー</param>
        public BlockDoubleClickEventArgs(IProgramStructureData data, Keys modifierKeys)
            : base(modifierKeys)
        {
            // The block data is passed as given; no null check is made, so a handler that reads
            // DoubleClickData must allow for a null block.
            DoubleClickData = data;
        }
    }

    /// <summary>
    /// コンテクストメニュー表示通知イベント
    /// </summary>
    public class ShowContextMenuEventArgs : EventArgs
    {
        /// <summary>
        /// 右クリックされた位置(スクリーン座標)
        /// </summary>
        public Point Point { get; private set; }
        /// <summary>
        /// キャンセルフラグ
        /// </summary>
        public bool Cancel { set; get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="point">右クリックされた位置(スクリーン座標)</param>
        /// <param name="cancel">キャンセルフラグ</param>
        public ShowContextMenuEventArgs(Point point, bool cancel)
        {
            // Point is in screen coordinates, ready for showing a context menu directly, not in
            // diagram or client coordinates.
            Point = point;
            // The caller chooses the starting value of Cancel; a handler sets it to true to stop
            // the menu from showing.
            Cancel = cancel;
        }
    }

    /// <summary>
    /// 編集開始要否確認イベント
    /// </summary>
    public class EditStartEventArgs : EventArgs
    {
        /// <summary>
        /// キャンセル確認処理フラグ
        /// </summary>
        public bool Cancel { set; get; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditStartEventArgs()
        {
            // NOP
        }
    }

    /// <summary>
    /// 編集終了通知イベント
    /// </summary>
    public class EditFinishEventArgs : EventArgs
    {
        /// <summary>
        /// 処理実行フラグ
        /// </summary>
        public bool Handled { set; get; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditFinishEventArgs()
        {
            // NOP
        }
    }

    /// <summary>
    /// プログラムブロック作成開始確認イベント
    /// </summary>
    public class ProgramBlockCreateStartEventArgs : EditStartEventArgs
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProgramBlockCreateStartEventArgs()
            : base()
        {
            // NOP
        }
    }

    /// <summary>
    /// プログラムブロック作成終了通知イベント
    /// </summary>
    public class ProgramBlockCreateFinishEventArgs : EditFinishEventArgs
    {
        /// <summary>
        /// ラベルの値
        /// </summary>
        public string Label { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="label">ラベルの値</param>
        public ProgramBlockCreateFinishEventArgs(String label)
            : base()
        {
            // Label holds the text typed into the edit box when creation finished; it may be the
            // empty string, since creation is reported with an empty label whenever focus was not
            // lost.
            Label = label;
        }
    }

    /// <summary>
    /// コネクタ作成開始確認イベント
    /// </summary>
    public class LineConnectorCreateStartEventArgs : EditStartEventArgs
    {
        /// <summary>
        /// 始点データ
        /// </summary>
        public IProgramStructureData StartBlock { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="startBlock">始点データ</param>
        public LineConnectorCreateStartEventArgs(IProgramStructureData startBlock)
            : base()
        {
            // StartBlock is the block the connector is drawn from; no end block is known yet when
            // creation starts.
            StartBlock = startBlock;
        }
    }

    /// <summary>
    /// コネクタ作成終了通知イベント
    /// </summary>
    public class LineConnectorCreateFinishEventArgs : EditFinishEventArgs
    {
        /// <summary>
        /// 始点データ
        /// </summary>
        public IProgramStructureData StartBlock { get; private set; }

        /// <summary>
        /// 終点データ
        /// </summary>
        public IProgramStructureData EndBlock { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="startBlock">始点データ</param>
        /// <param name="endBlock">終点データ</param>
        public LineConnectorCreateFinishEventArgs(IProgramStructureData startBlock, IProgramStructureData endBlock)
            : base()
        {
            // StartBlock and EndBlock are the two ends of the new connector, given in drawing
            // order.
            StartBlock = startBlock;
            EndBlock = endBlock;
        }
    }

    /// <summary>
    /// 編集開始確認イベント
    /// </summary>
    public class LabelModifyStartEventArgs : EditStartEventArgs
    {
        /// <summary>
        /// プログラム構成データ
        /// </summary>
        public IProgramStructureData Block { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelModifyStartEventArgs(IProgramStructureData block)
            : base()
        {
            // Block is the data whose label is about to be edited; a handler sets Cancel to true
            // to keep the edit box from opening.
            Block = block;
        }
    }

    /// <summary>
    /// 編集終了通知イベント
    /// </summary>
    public class LabelModifyFinishEventArgs : EditFinishEventArgs
    {
        /// <summary>
        /// プログラム構成データ
        /// </summary>
        public IProgramStructureData Block { get; private set; }
        /// <summary>
        /// 編集開始時のラベルの値
        /// </summary>
        public string BeforeLabel { get; private set; }
        /// <summary>
        /// 編集終了時のラベルの値
        /// </summary>
        public string AfterLabel { get; private set; }
        /// <summary>
        /// 仕様書プログラムラベル入力ダイアログ表示フラグ
        /// </summary>
        public bool ShowDialog { set; get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="block">プログラム構成データ</param>
        /// <param name="beforeLabel">編集開始時のラベルの値</param>
        /// <param name="afterLabel">編集終了時のラベルの値</param>
        public LabelModifyFinishEventArgs(IProgramStructureData block, string beforeLabel, string afterLabel)
            : base()
        {
            // The same type is sent twice per edit, once before the label is written and once
            // after; Handled from the second notice decides whether the new label stays.
            Block = block;
            BeforeLabel = beforeLabel;
            // AfterLabel is the text in the editor when editing ended, and it always differs from
            // BeforeLabel, because an unchanged label ends the edit without raising this event.
            AfterLabel = afterLabel;
            // ShowDialog starts false; a handler sets it to true to have the label dialog shown on
            // the next mouse down.
            ShowDialog = false;
        }
    }

    /// <summary>
    /// 接続状態変更開始確認イベント
    /// </summary>
    public class ConnectorModifyStartEventArgs : EditStartEventArgs
    {
        /// <summary>
        /// 変更対象構成要素のフラグ
        /// </summary>
        public bool StartModified { get; private set; }
        /// <summary>
        /// 始点データ
        /// </summary>
        public IProgramStructureData StartBlock { get; private set; }
        /// <summary>
        /// 終点データ
        /// </summary>
        public IProgramStructureData EndBlock { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="startModified">変更対象構成要素のフラグ</param>
        /// <param name="startBlock">始点データ</param>
        /// <param name="endBlock">終点データ</param>
        public ConnectorModifyStartEventArgs(bool startModified, IProgramStructureData startBlock, IProgramStructureData endBlock)
            : base()
        {
            // StartModified tells which end of the connector is being moved, true for the start
            // end; StartBlock and EndBlock are the ends as they were before the change.
            StartModified = startModified;
            StartBlock = startBlock;
            EndBlock = endBlock;
        }
    }
    /// <summary>
    /// 接続状態変更終了イベント
    /// </summary>
    public class ConnectorModifyFinishEventArgs : EditFinishEventArgs
    {
        /// <summary>
        /// 変更対象構成要素のフラグ
        /// </summary>
        public bool StartModified { get; private set; }
        /// <summary>
        /// 変更前の始点データ
        /// </summary>
        public IProgramStructureData StartBlock { get; private set; }
        /// <summary>
        /// 変更前の終点データ
        /// </summary>
        public IProgramStructureData EndBlock { get; private set; }
        /// <summary>
        /// 変更後の終点データ
        /// </summary>
        public IProgramStructureData NewBlock { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="startModified">変更対象構成要素のフラグ</param>
        /// <param name="startBlock">変更前の始点データ</param>
        /// <param name="endBlock">変更前の終点データ</param>
        /// <param name="newBlock">変更後の終点データ</param>
        public ConnectorModifyFinishEventArgs(bool startModified, IProgramStructureData startBlock, IProgramStructureData endBlock, IProgramStructureData newBlock)
            : base()
        {
            // NewBlock is the block the moved end is attached to after the change; StartBlock and
            // EndBlock keep the connection as it was before.
            StartModified = startModified;
            StartBlock = startBlock;
            EndBlock = endBlock;
            NewBlock = newBlock;
        }
    }

    /// <summary>
    /// 選択ブロックデータ
    /// </summary>
    public class SelectBlockData : ISelectNodeData
    {
        /// <summary>
        /// プログラム構成データ
        /// </summary>
        public IProgramStructureData ProgramStructureData { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="programStructureData">プログラム構成データ</param>
        public SelectBlockData(IProgramStructureData programStructureData)
        {
            // This wraps a single selected block, so the selection can hold blocks and connectors
            // as one ISelectNodeData type.
            ProgramStructureData = programStructureData;
        }
    }

    /// <summary>
    /// 選択コネクタデータ
    /// </summary>
    public class SelectConnectorData : ISelectNodeData
    {
        /// <summary>
        /// 始点側ブロックデータ
        /// </summary>
        public IProgramStructureData TailBlockData { get; private set; }
        /// <summary>
        /// 終点側ブロックデータ
        /// </summary>
        public IProgramStructureData HeadBlockData { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tailBlockData">始点側ブロックデータ</param>
        /// <param name="headBlockData">終点側ブロックデータ</param>
        public SelectConnectorData(IProgramStructureData tailBlockData, IProgramStructureData headBlockData)
        {
            // A selected connector is identified by its two end blocks, tail first and head
            // second, not by a connector object.
            TailBlockData = tailBlockData;
            HeadBlockData = headBlockData;
        }
    }
}
