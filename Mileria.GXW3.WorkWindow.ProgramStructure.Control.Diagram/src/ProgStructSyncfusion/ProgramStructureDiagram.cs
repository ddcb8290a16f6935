/*
 * A Syncfusion diagram control and its controller that add in-place label editing for program
 * structure blocks on top of the library's default behaviour. The control supplies its own view
 * and controller and passes the data accessor and change-notification target on to the controller.
 * It also widens or lengthens the logical canvas while the user drags past a scroll edge. The
 * controller starts an edit on a double click (ShowEditBox), a printable key or F2, asking the
 * notification target for permission first, and shows a TextNode above the block. EndEdit is the
 * single exit: it asks before finishing, commits the label, notifies after and reverts an
 * unhandled change. In Edit mode, scrolling, zooming, undo/redo, mouse down, drag entry and hiding
 * all force an edit to end.
 */
using Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using System;
using Syncfusion.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// Something you can put in a form or control and use to draw 2D graphics.
    /// </summary>
    [Description("Interactive 2D graphics and diagramming.")]
    [ToolboxItem(true)]
    [Designer(typeof(DiagramDesigner))]
    [DesignerCategory("")]
    internal class ProgramStructureDiagram : Syncfusion.Windows.Forms.Diagram.Controls.Diagram, IProgramStructureUpdater
    {
        #region フィールド・プロパティ
        /// <summary>
        /// 処理のエラーを示すフラグ
        /// </summary>
        internal bool IsBroken { get; set; }

        /// <summary>
        /// 変更を示すフラグ
        /// </summary>
        private bool m_modified = false;

        /// <summary>
        /// 変更処理のハンドラ
        /// </summary>
        internal event EventHandler ModifiedChanged;

        /// <summary>
        /// 変更を示すフラグのアクセサ
        /// </summary>
        internal bool Modified
        {
            get
            {
                return m_modified;
            }
            set
            {
                // Assigning the current value returns early, so ModifiedChanged fires once per
                // real transition of the flag and never on a repeated assignment.
                if (value == m_modified)
                {
                    return;
                }
                m_modified = value;

                if (null != ModifiedChanged)
                {
                    ModifiedChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// ダイアグラムアクセス先を取得・設定する
        /// </summary>
        private IDiagramAccessor m_diagramAccessor;

        /// <summary>
        /// プログラム構成データ変更通知先を取得・設定する
        /// </summary>
        private IProgramStructureNotify m_programStructureNotify;
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ProgramStructureDiagram(System.ComponentModel.IContainer container, IDiagramAccessor diagramAccessor, IProgramStructureNotify programStructureNotify)
            : base(container)
        {
            // Both references are stored before Initialize runs. Controller is cast to the type
            // CreateController returns, and Initialize gives it the same accessor and notification
            // target.
            m_diagramAccessor = diagramAccessor;
            m_programStructureNotify = programStructureNotify;
            (Controller as ProgramStructureDiagramController).Initialize(m_diagramAccessor, m_programStructureNotify);
        }
        #endregion
        #region public メソッド
        /// <summary>
        /// ビューの作成
        /// </summary>
        /// <returns></returns>
        public override Syncfusion.Windows.Forms.Diagram.View CreateView()
        {
            // The view is the custom ProgramStructureView bound to this control instead of the
            // library's default view.
            return new ProgramStructureView(this);
        }

        /// <summary>
        /// コントローラの作成
        /// </summary>
        /// <returns></returns>
        public override DiagramController CreateController()
        {
            return new ProgramStructureDiagramController();
        }

        /// <summary>
        /// ダイアグラムで利用するデータアクセサ、ノード情報編集コントローラを再設定する。
        /// </summary>
        /// <param name="diagramAccessor">ダイアグラムで利用するデータアクセサ</param>
        /// <param name="programStructureNotify">ノード情報編集コントローラ</param>
        public void SetDiagramObject(IDiagramAccessor diagramAccessor, IProgramStructureNotify programStructureNotify)
        {
            // Only the control's own references are replaced here; the controller keeps its copies
            // until its own SetDiagramObject is called.
            m_diagramAccessor = diagramAccessor;
            m_programStructureNotify = programStructureNotify;
        }
        #endregion
        #region protected メソッド
        /// <summary>
        /// WM_LBUTTONDOWN処理を指定されたフォームで発生させる。
        /// </summary>
        /// <param name="e">マウスイベントデータを格納するMouseEventArgsクラス</param>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // When the controller is not a ProgramStructureDiagramController, the mouse-down is
            // dropped entirely, including the base handling.
            var controller = Controller as ProgramStructureDiagramController;
            if (null == controller)
            {
                return;
            }

            // The flag stays true only while base.OnMouseDown runs. An EndEdit triggered inside
            // that call (the controller's OnMouseDown ends any open edit) therefore copies true
            // into IsShowDialogOnMouseDown.
            controller.IsMouseDownProcessing = true;

            // WM_LBUTTONDOWN処理
            base.OnMouseDown(e);

            controller.IsMouseDownProcessing = false;
        }

        /// <summary>
        /// 図面上でマウスを移動したときに発生するイベント
        /// </summary>
        /// <param name="e">マウスの位置データを含むイベント データ</param>
        /// <remarks>
        /// 横位置が大きい所でスクロール時に横スクロールバーが途中で止まる可能性がある為、位置によって論理幅
        /// を大きくして、幅を確保する
        /// </remarks>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // Canvas growth and the resize shortcut apply only while the left button is held;
            // every other move goes straight to the base handler.
            if (MouseButtons.Left == MouseButtons)
            {
                // While a resize tool is in action, only the controller's move handling runs. Both
                // the canvas growth and base.OnMouseMove are skipped.
                if (null != Controller.ActiveTool
                    && (Controller.ActiveTool as ProgramStructureResizeTool) != null
                    && Controller.ActiveTool.InAction)
                {
                    // リサイズ中はコントローラのマウス移動処理のみ行う
                    Controller.OnMouseMove(e);

                    return;
                }

                // Growth needs the scrollbar to already be at its end, that is Value + LargeChange
                // >= Maximum. With Value 800, LargeChange 200 and Maximum 1000 the width grows;
                // with Value 700 it does not. In right-to-left layout the trigger is the left edge
                // (X <= Left + 1); otherwise it is any X past the right edge. Each qualifying move
                // event adds one more GridWidth.
                if ((AutoScrolling & ScrollBars.Horizontal) != 0)
                {
                    bool isRightToLeft =
                        HScrollBar.InnerScrollBar != null && HScrollBar.InnerScrollBar.RightToLeft == RightToLeft.Yes ? true : false;
                    // スクロール範囲の端に達している場合は横幅を広げておく
                    if (e.X <= InsideScrollBounds.Left + 1 && isRightToLeft &&
                        HScrollBar.Value + HScrollBar.LargeChange >= HScrollBar.Maximum)
                    {
                        this.Model.LogicalSize = new SizeF(this.Model.LogicalSize.Width + LayoutConstants.GridWidth, this.Model.LogicalSize.Height);
                    }
                    else if (e.X > InsideScrollBounds.Right && !isRightToLeft &&
                        HScrollBar.Value + HScrollBar.LargeChange >= HScrollBar.Maximum)
                    {
                        this.Model.LogicalSize = new SizeF(this.Model.LogicalSize.Width + LayoutConstants.GridWidth, this.Model.LogicalSize.Height);
                    }
                }

                // Vertically only the bottom edge grows the canvas, by one GridHeight for each
                // qualifying move event; there is no case for the top edge.
                if ((AutoScrolling & ScrollBars.Vertical) != 0)
                {
                    // スクロール範囲の下端に達している場合は縦幅を広げておく
                    if (e.Y > InsideScrollBounds.Bottom &&
                        VScrollBar.Value + VScrollBar.LargeChange >= VScrollBar.Maximum)
                    {
                        this.Model.LogicalSize = new SizeF(this.Model.LogicalSize.Width, this.Model.LogicalSize.Height + LayoutConstants.GridHeight);
                    }
                }
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// BeginUpdateラップ
        /// </summary>
        public void BeginUpdateDiagram(BeginUpdateOptions options = BeginUpdateOptions.None)
        {
            // Thin wrapper that exposes the base BeginUpdate with the options defaulting to None.
            base.BeginUpdate(options);
        }

        /// <summary>
        /// EndUpdateラップ
        /// </summary>
        public void EndUpdateDiagram()
        {
            // EndUpdate is called only while an update is open, so an extra EndUpdateDiagram
            // without a matching begin does nothing.
            if (Updating)
            {
                base.EndUpdate();
            }
        }

        /// <summary>
        /// ダイアグラムのスクロールイベントを発生させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="se"></param>
        protected override void OnVScroll(object sender, ScrollEventArgs se)
        {
            // Scrolling clears ScrollVirtualBounds and ends any open label edit as a lost-focus
            // edit. An empty new-block text is therefore dropped instead of creating a block.
            ScrollVirtualBounds = RectangleF.Empty;

            if (Controller is ProgramStructureDiagramController 
                && (Controller as ProgramStructureDiagramController).Editing)
            {
                // 編集中であれば、編集状態を終了
                (Controller as ProgramStructureDiagramController).EndEdit(true);
            }

            base.OnVScroll(sender, se);
        }

        /// <summary>
        /// ダイアグラムのスクロールイベントを発生させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="se"></param>
        protected override void OnHScroll(object sender, ScrollEventArgs se)
        {
            // Mirrors the vertical case: bounds are cleared and an open edit ends as lost focus
            // before the base scroll runs.
            ScrollVirtualBounds = RectangleF.Empty;

            if (Controller is ProgramStructureDiagramController
                && (Controller as ProgramStructureDiagramController).Editing)
            {
                // 編集中であれば、編集状態を終了
                (Controller as ProgramStructureDiagramController).EndEdit(true);
            }

            base.OnHScroll(sender, se);
        }

        /// <summary>
        /// コマンドキー(カーソルキー等)を処理
        /// </summary>
        /// <param name="msg">編集コマンドメッセージ</param>
        /// <param name="keyData">入力されたキー</param>
        /// <returns>
        /// キーイベントの結果　
        /// true：キーイベントを処理する　false：キーイベントを処理しない
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter and Escape are taken over only in Edit mode and only when the controller
            // reports an active text edit; in every other case the key goes to the base. A true
            // return consumes the key so the base never sees it.
            if (EditorMode.Edit == m_diagramAccessor.GetEditorMode())
            {
                if (Keys.Return == keyData &&
                    (Controller as ProgramStructureDiagramController).ProcessEnterKey())
                {
                    return true;
                }

                if (Keys.Escape == keyData &&
                    (Controller as ProgramStructureDiagramController).ProcessEscapeKey())
                {
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// コントロールがフォーカスを失ったときに発生する
        /// </summary>
        /// <param name="e">イベントデータを格納するEventArgsクラス</param>
        protected override void OnLostFocus(EventArgs e)
        {
            // After the base handling, any tool caught mid-action is aborted, and the tool that
            // Abort returns becomes the active one.
            base.OnLostFocus(e);

            // 実行中のツールを中断する
            if (null != Controller.ActiveTool && Controller.ActiveTool.InAction)
            {
                Tool tool = Controller.ActiveTool.Abort();
                Controller.ActivateTool(tool);
            }
        }
        #endregion
    }

    /// <summary>
    /// A controller used to coordinate interaction between a diagram and a user.
    /// </summary>
    public class ProgramStructureDiagramController : DiagramController
    {
        #region フィールド・プロパティ
        /// <summary>
        /// ツールチップを制御するクラス
        /// </summary>
        private readonly ToolTipService m_tooltipService;

        /// <summary>
        /// ダイアグラムアクセスを制御する
        /// </summary>
        private IDiagramAccessor m_diagramAccessor;

        /// <summary>
        /// プログラム構成データを変更した通知先
        /// </summary>
        private IProgramStructureNotify m_programStructureNotify;

        /// <summary>
        /// 編集中のテキストノード
        /// </summary>
        private TextNode m_textNode;

        /// <summary>
        /// 編集中のデータアクセス先
        /// </summary>
        private IProgramStructureDataAccessor m_editDataAccessor;

        /// <summary>
        /// 編集対象データ(プログラムブロック)がネストしたブロックである場合の親ノード
        /// </summary>
        private Node m_editParentNode;

        /// <summary>
        /// プログラムラベルを編集する場合のダイアログ表示フラグを取得・設定する
        /// </summary>
        private bool m_isShowDialogOnMouseDown;

        /// <summary>
        /// マウスダウン処理中フラグを取得・設定する
        /// </summary>
        private bool m_isMouseDownProcessing;
        /// <summary>
        /// 編集モード終了処理中フラグを取得する
        /// </summary>
        private bool m_isEndEditing;

        /// <summary>
        /// ツールチップの描画に利用するコントロール
        /// </summary>
        /// <value>ツールチップの描画に利用するコントロールを格納する</value>
        /// <remarks>ツールチップの描画に利用するコントロールは、通常はDiagramコントロールとする</remarks>
        public System.Windows.Forms.Control ToolTipAssociateCtrl
        {
            get
            { return m_tooltipService.AssociateCtr; }
            set
            { m_tooltipService.AssociateCtr = value; }
        }

        /// <summary>
        /// 編集になっているかを取得する
        /// </summary>
        public bool Editing { get { return null != m_textNode; } }

        /// <summary>
        /// プログラムラベルを編集する場合のダイアログ表示フラグを取得・設定する
        /// </summary>
        public bool IsShowDialogOnMouseDown
        {
            get { return m_isShowDialogOnMouseDown; }
            set
            {
                if (value != m_isShowDialogOnMouseDown)
                {
                    // EndEdit sets this from IsMouseDownProcessing, so it becomes true only when
                    // an edit was finished during the diagram control's mouse-down handling.
                    m_isShowDialogOnMouseDown = value;
                }
            }
        }

        /// <summary>
        /// マウスダウン処理中フラグを取得・設定する
        /// </summary>
        public bool IsMouseDownProcessing
        {
            get { return m_isMouseDownProcessing; }
            set
            {
                if (value != m_isMouseDownProcessing)
                {
                    // Written by ProgramStructureDiagram.OnMouseDown around its base call; EndEdit
                    // reads it to decide the dialog flag.
                    m_isMouseDownProcessing = value;
                }
            }
        }

        /// <summary>
        /// プログラムブロック編集中のブロックラベルの編集開始前の文字列
        /// </summary>
        private string m_beforeText = String.Empty;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProgramStructureDiagramController()
        {
            // ツールチップ処理を生成する
            m_tooltipService = new ToolTipService(this);
        }
        #endregion

        #region public メソッド
        /// <summary>
        /// データアクセサ、編集コントローラからダイアグラム編集に関する処理を初期化する
        /// </summary>
        /// <param name="diagramAccessor">ダイアグラムで利用するデータアクセサ</param>
        /// <param name="programStructureNotify">プログラム構成データを変更した通知先</param>
        internal void Initialize(IDiagramAccessor diagramAccessor, IProgramStructureNotify programStructureNotify)
        {
            // Stores the same accessor and notification target the diagram control holds. Every
            // edit path later calls m_diagramAccessor.GetEditorMode and the notify methods on
            // these references.
            m_diagramAccessor = diagramAccessor;
            m_programStructureNotify = programStructureNotify;

            // デフォルトエディタの上書き
            try
            {
                // Reflection puts a ProgramStructureTextEditor into the base class's private
                // m_textEditor field. The later casts of TextEditor to ProgramStructureTextEditor
                // rely on this replacement. If the field is not found, GetField returns null,
                // SetValue then throws, and the exception is swallowed, leaving the base editor in
                // place.
                typeof(ProgramStructureDiagramController).BaseType.GetField("m_textEditor", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this, new ProgramStructureTextEditor(this));
            }
            catch (Exception)
            {
                // NOP
            }
        }

        /// <summary>
        /// ダイアグラムで利用するデータアクセサ、ノード情報編集コントローラを再設定する。
        /// </summary>
        /// <param name="diagramAccessor">ダイアグラムで利用するデータアクセサ</param>
        /// <param name="programStructureNotify">ノード情報編集コントローラ</param>
        internal void SetDiagramObject(IDiagramAccessor diagramAccessor, IProgramStructureNotify programStructureNotify)
        {
            // Replaces only the controller's references; the diagram control's own copies are
            // updated separately by its SetDiagramObject.
            m_diagramAccessor = diagramAccessor;
            m_programStructureNotify = programStructureNotify;
        }

        /// <summary>
        /// ビューの原点が変更されたタイミングを通知
        /// </summary>
        /// <param name="evtArgs"></param>
        protected override void View_OriginChanged(ViewOriginEventArgs evtArgs)
        {
            // 編集モードのみ処理を行う
            if (null != Model
                && EditorMode.Edit == m_diagramAccessor.GetEditorMode()
                && null != TextEditor
                && TextEditor.IsEditing)
            {
                // A change of view origin while a label is being edited in Edit mode ends the edit
                // as a lost-focus edit before the base handles the origin change.
                EndEdit(true);
            }

            base.View_OriginChanged(evtArgs);
        }

        /// <summary>
        /// undo、redoコマンドが開始したタイミングを通知する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void HistoryManager_CommandStarted(Object sender, EventArgs e)
        {
            // 編集モードのみ処理を行う
            if (null != Model
                && EditorMode.Edit == m_diagramAccessor.GetEditorMode()
                && null != TextEditor
                && TextEditor.IsEditing)
            {
                // Ending the edit first means the label commit and its change notifications happen
                // before the undo or redo command starts running.
                EndEdit(true);
            }

            base.HistoryManager_CommandStarted(sender, e);
        }

        /// <summary>
        /// ドキュメントプロパティが変更されようとした時のイベントを処理
        /// </summary>
        /// <param name="evtArgs"></param>
        protected override void EventSink_PropertyChanging(Syncfusion.Windows.Forms.Diagram.PropertyChangingEventArgs evtArgs)
        {
            // 編集モードのみ処理を行う
            if (null != Model
                && EditorMode.Edit == m_diagramAccessor.GetEditorMode()
                && null != TextEditor
                && TextEditor.IsEditing)
            {
                // Of all property changes, only a change of magnification ends the edit; every
                // other property passes straight to the base.
                if (evtArgs.PropertyName == DPN.Magnification)
                {
                    EndEdit(true);
                }
            }

            base.EventSink_PropertyChanging(evtArgs);
        }

        /// <summary>
        /// ドキュメントプロパティが変更されようとした時のイベントを処理
        /// </summary>
        /// <param name="evtArgs"></param>
        protected override void Document_PropertyChanging(Syncfusion.Windows.Forms.Diagram.PropertyChangingEventArgs evtArgs)
        {
            // 編集モードのみ処理を行う
            if (null != Model
                && EditorMode.Edit == m_diagramAccessor.GetEditorMode()
                && null != TextEditor
                && TextEditor.IsEditing)
            {
                // Only a Visible change to false ends the edit. Showing the document, or changing
                // any other property, leaves the edit open.
                if (evtArgs.PropertyName == DPN.Visible
                    && !(bool)evtArgs.NewValue)
                {
                    EndEdit(true);
                }
            }

            base.Document_PropertyChanging(evtArgs);
        }

        /// <summary>
        /// ドラッグ操作でマウスポインタがこのコントロールの境界内に入ったときに、発生する
        /// </summary>
        /// <param name="evtArgs">ドラッグ＆ドロップ操作中のデータと状態を提供する</param>
        public override void OnDragEnter(DragEventArgs evtArgs)
        {
            // 編集モードのみ処理を行う
            if (null != Model
                && EditorMode.Edit == m_diagramAccessor.GetEditorMode()
                && null != TextEditor
                && TextEditor.IsEditing)
            {
                // A drag entering the diagram ends any open edit as lost focus before the base
                // drag handling.
                EndEdit(true);
            }

            base.OnDragEnter(evtArgs);
        }

        /// <summary>
        /// Handles mouse button down events
        /// </summary>
        /// <param name="evtArgs">event data</param>
        public override void OnMouseDown(System.Windows.Forms.MouseEventArgs evtArgs)
        {
            // 編集モードのみ処理を行う
            if (null != Model
                && EditorMode.Edit == m_diagramAccessor.GetEditorMode()
                && null != TextEditor
                && TextEditor.IsEditing)
            {
                // A click during an edit commits it as lost focus. Because the diagram control has
                // set IsMouseDownProcessing around this call, EndEdit records
                // IsShowDialogOnMouseDown as true.
                EndEdit(true);
            }

            base.OnMouseDown(evtArgs);
        }

        /// <summary>
        /// Handles mouse movement events
        /// </summary>
        /// <param name="evtArgs">event data</param>
        public override void OnMouseMove(System.Windows.Forms.MouseEventArgs evtArgs)
        {
            // The base move handling runs first, then the tooltip service is updated with the
            // current model for the same mouse event.
            base.OnMouseMove(evtArgs);

            // ツールチップ処理を行う
            m_tooltipService.OnMouseMove(evtArgs, Model);
        }

        /// <summary>
        /// ダブルクリックイベントハンドラ
        /// </summary>
        /// <param name="evtArgs">event data</param>
        /// <remarks>プログラム構成ブロックを優先してヒット対象とする</remarks>
        public override void OnDoubleClick(EventArgs evtArgs)
        {
            // With no nodes under the pointer, the base double-click handling runs unchanged.
            if (NodesHit.IsEmpty == true)
            {
                base.OnDoubleClick(evtArgs);
                return;
            }

            // プログラム構成ブロックを検索
            NodeCollection nodesHit = NodesHit;
            // The original first hit is saved so it can be restored at the end. The loop moves the
            // first visible ProgramStructureBlock to the front. For hits [connector, block], the
            // block becomes First for dispatch, and the connector is put back afterwards.
            Node first = nodesHit.First;
            foreach (Node node in nodesHit)
            {
                if (node.Visible && node is ProgramStructureBlock)
                {
                    nodesHit.First = node;
                    break;
                }
            }

            if (Model != null)
            {
                // マウスがあったところからノードへのヒットテスト
                // 何かノードにヒットしている状態なら、そのノードのアクションを起動
                Node hitnode = nodesHit != null && 0 < nodesHit.Count ? nodesHit.First : null;
                if (ActiveTool != null)
                {
                    // The active tool handles the double click first and may return a different
                    // tool. The event data is cast to MouseEventArgs for this call.
                    ActiveTool = ActiveTool.ProcessDoubleClick((System.Windows.Forms.MouseEventArgs)evtArgs);
                }

                if (hitnode != null)
                {
                    // Node double-click events are raised only when the tool left after
                    // ProcessDoubleClick is the select or move tool. The public node event is
                    // raised before the node's own DoubleClick.
                    if ((ActiveTool is ProgramStructureSelectTool)
                        || (ActiveTool is ProgramStructureMoveTool))
                    {
                        Viewer.EventSink.RaiseNodeDoubleClick(new NodeMouseEventArgs(hitnode));
                        ((IDispatchNodeEvents)hitnode).DoubleClick(evtArgs);
                    }
                }
            }

            // Restores the original order of the shared hit collection, so the promotion affects
            // only this double click.
            nodesHit.First = first;
        }
        #endregion

        #region protected メソッド

        /// <summary>
        /// 編集開始
        /// </summary>
        /// <param name="targetNode">編集対象ノード</param>
        internal void ShowEditBox(Node targetNode)
        {
            // Nodeにインタフェースを付加してくる場合は、ここでチェックする。
            m_editDataAccessor = targetNode as IProgramStructureDataAccessor;

            // プログラムブロック、分岐ブロック、条件ブロックのいずれか、かつプログラムブロックである場合、編集中のブロックが重複したときは親要素座標を取得する
            if ((null != m_editDataAccessor))
            {
                // Only block data carries an editable label; for any other data the method returns
                // without asking the listener or opening an editor.
                m_beforeText = string.Empty;
                IProgramStructureBlockData data = m_editDataAccessor.ProgramStructureData as IProgramStructureBlockData;
                if (null != data)
                {
                    m_beforeText = data.Label;
                }
                else
                {
                    return;
                }

                LabelModifyStartEventArgs evtArgs = new LabelModifyStartEventArgs(m_editDataAccessor.ProgramStructureData);
                // The listener can cancel the edit through Cancel. In that case the accessor and
                // saved text are cleared so that EndEdit does not see a half-started edit.
                m_programStructureNotify.OnBeforeEditStart(evtArgs);
                if (evtArgs.Cancel)
                {
                    m_editDataAccessor = null;
                    m_beforeText = string.Empty;
                    return;
                }

                // 編集ボックスの位置を指定する
                PointF point;
                // A program block gets the box directly above its own location, at Y - Height -
                // AdjustHightCursor.
                if (data is IProgramStructureProgramBlockData)
                {
                    // プログラムブロック
                    point = new PointF(data.Location.X, data.Location.Y - TextEditorConstants.Height - TextEditorConstants.AdjustHightCursor);
                }
                else
                {
                    //編集中のブロックが重複したときは親要素座標を取得する
                    //選択座標が親要素かどうか確認
                    ProgramStructureSelectTool selectTool = GetTool("SelectTool") as ProgramStructureSelectTool;
                    // For a nested block, the first selected node must be a ProgramStructureBlock
                    // that directly contains targetNode. An empty selection, a non-block first
                    // selection or a non-child target all clear the state and return quietly.
                    ProgramStructureBlock editNestParentNode = null;
                    if (null != selectTool.SelectNodes && selectTool.SelectNodes.Count > 0)
                    {
                        //子要素の親がかぶっている可能性があるので先頭以上の数があれば先頭を使用する
                        editNestParentNode = selectTool.SelectNodes[0] as ProgramStructureBlock;

                        //プログラム構成ブロックに変換できなかった場合にはnull
                        if (editNestParentNode == null)
                        {
                            m_editDataAccessor = null;
                            m_beforeText = string.Empty;
                            return; // 何もしない
                        }
                        if (!editNestParentNode.Nodes.Contains(targetNode))
                        {
                            m_editDataAccessor = null;
                            m_beforeText = string.Empty;
                            return; // クリックしたノードが選択されているノードの子供ではない場合何もしない（エラーにはしない）
                        }
                    }
                    else
                    {
                        m_editDataAccessor = null;
                        m_beforeText = string.Empty;
                        return; // 何もしない
                    }

                    //親要素と二重になってる状態なので Diagram破綻回避用に保存
                    m_editParentNode = editNestParentNode;
                    // The child's Location.Y is added to the parent's Y, so it is treated as an
                    // offset inside the parent. With parent Y = 100, child Y = 30, Height = 20 and
                    // AdjustHightCursor = 2, the box top is 100 + 30 - 20 - 2 = 108.
                    point = new PointF(editNestParentNode.BoundingRectangle.X, editNestParentNode.BoundingRectangle.Y + targetNode.BoundingRectangle.Location.Y - TextEditorConstants.Height - TextEditorConstants.AdjustHightCursor);
                }

                // A double click starts with the current label and selectAll false, so the caret
                // lands after the last character instead of selecting the text.
                BeginEdit(m_beforeText, point, false);
                Viewer.UpdateView();
            }
        }

        /// <summary>
        /// キー入力イベント
        /// </summary>
        /// <param name="evtArgs">event data</param>
        public override void OnKeyPress(KeyPressEventArgs evtArgs)
        {
            // Typing starts an edit only in Edit mode and only when the active tool is idle, so
            // keys pressed during a drag or resize fall through to the base.
            if (EditorMode.Edit == m_diagramAccessor.GetEditorMode()
                && null != ActiveTool
                && !ActiveTool.InAction)
            {
                string inputText = evtArgs.KeyChar.ToString();
                // Only a printable, non-whitespace character starts an edit, and that character
                // becomes the initial text: it replaces an existing label or starts a new block's
                // label.
                if (!string.IsNullOrWhiteSpace(inputText)
                    && !Char.IsControl(inputText, 0))
                {
                    bool handled = false;
                    // handled becomes true as soon as the listener has been asked, even if it
                    // cancels, so the key is swallowed. It stays false only when no editable node
                    // is involved.
                    EditStartForProcessKey(inputText, false, ref handled);

                    evtArgs.Handled = handled;
                    if (evtArgs.Handled)
                    {
                        return;
                    }
                }
            }

            base.OnKeyPress(evtArgs);
        }

        /// <summary>
        /// キー押下イベント
        /// </summary>
        /// <param name="evtArgs">event data</param>
        public override void OnKeyDown(KeyEventArgs evtArgs)
        {
            if (EditorMode.Edit == m_diagramAccessor.GetEditorMode()
                && Keys.F2 == evtArgs.KeyCode
                && null != ActiveTool
                && !ActiveTool.InAction)
            {
                bool handled = false;
                // F2 passes empty text with selectAll true. An existing label therefore opens
                // fully selected, and a new block opens with an empty box.
                EditStartForProcessKey(string.Empty, true, ref handled);

                evtArgs.Handled = handled;
                if (evtArgs.Handled)
                {
                    return;
                }
            }

            base.OnKeyDown(evtArgs);
        }
        #endregion

        #region public メソッド

        /// <summary>
        /// リターンキー処理
        /// </summary>
        public bool ProcessEnterKey()
        {
            if (EditorMode.Edit == m_diagramAccessor.GetEditorMode()
                && null != TextEditor
                && TextEditor.IsEditing)
            {
                // Enter finishes without lostFocus, so even an empty new-block text is passed to
                // the listener instead of being dropped silently.
                EndEdit();
                return true;
            }

            return false;
        }

        /// <summary>
        /// エスケープキー処理
        /// </summary>
        public bool ProcessEscapeKey()
        {
            if (EditorMode.Edit == m_diagramAccessor.GetEditorMode()
                && null != TextEditor
                && TextEditor.IsEditing)
            {
                // Escape forces a cancel: the editor closes without committing and no before or
                // after notifications are sent.
                EndEdit(true, true);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 編集終了処理
        /// </summary>
        /// <param name="lostFocus"></param>
        /// <param name="forceCancel"></param>
        public void EndEdit(bool lostFocus = false, bool forceCancel = false)
        {
            // endFunc closes the editor without committing and clears every piece of edit state.
            // It is shared by all the early exits that must not notify the listener.
            Action endFunc = () =>
            {
                (TextEditor as ProgramStructureTextEditor).EndEdit(false);

                m_textNode = null;
                m_editDataAccessor = null;
                m_editParentNode = null;
                m_beforeText = string.Empty;
            };

            // A call made while an EndEdit is already running returns at once, so the sequence
            // never runs twice for the same edit.
            if (m_isEndEditing)
            {
                return;
            }

            m_isEndEditing = true;

            // 編集中断で終了
            if (forceCancel)
            {
                endFunc();
                m_isEndEditing = false;
                return;
            }

            // ノード情報編集コントローラが存在しない場合は終了処理を行う
            if (m_programStructureNotify == null)
            {
                // Without a notification target there is nobody to ask or inform, so the edit is
                // simply discarded.
                endFunc();
                m_isEndEditing = false;
                return;
            }

            // ブロック情報追加・編集の可能性があるので、入力ラベルの値を取得しておく
            IProgramStructureData editData = null;
            if (null != m_editDataAccessor)
            {
                // A non-null accessor means an existing block is being relabelled; null means the
                // text is for a new program block.
                editData = m_editDataAccessor.ProgramStructureData;
            }

            if (null != editData)
            {
                // 編集終了通知前には値を変更しない。
                ProgramStructureTextEditor programStructureTextEditor = TextEditor as ProgramStructureTextEditor;
                // An unchanged label is discarded without any notification, so no change or undo
                // entry is produced when the text was not altered.
                if (m_beforeText == programStructureTextEditor.Text)
                {
                    endFunc();
                    m_isEndEditing = false;
                    return;
                }

                // The before-finish notice carries the old and the typed text while the block's
                // label still holds the old value.
                LabelModifyFinishEventArgs evtArgs = new LabelModifyFinishEventArgs(editData, m_beforeText, programStructureTextEditor.Text);
                m_programStructureNotify.OnBeforeEditFinishing(evtArgs);
            }
            else
            {

                ProgramStructureTextEditor programStructureTextEditor = TextEditor as ProgramStructureTextEditor;

                // フォーカス喪失時に入力が空であればブロックを追加せずに終了する
                if (lostFocus && String.Empty == programStructureTextEditor.Text)
                {
                    endFunc();
                    m_isEndEditing = false;
                    return;
                }

                ProgramBlockCreateFinishEventArgs evtArgs = new ProgramBlockCreateFinishEventArgs(programStructureTextEditor.Text);
                m_programStructureNotify.OnBeforeEditFinishing(evtArgs);
            }

            (TextEditor as ProgramStructureTextEditor).EndEdit(true);
            // From here the committed text is read from m_textNode rather than from the editor.
            if (null != editData)
            {
                // 編集終了通知後に値を更新する（この時点で処理をUndoに登録する）
                IProgramStructureBlockData blockData = editData as IProgramStructureBlockData;
                if (null != blockData)
                {

                    // ブロック編集
                    blockData.Label = m_textNode.Text;
                    Node node = null != m_editParentNode ? m_editParentNode : m_editDataAccessor as Node;

                    m_programStructureNotify.OnNotifyProgramStructureDataChanged(ProgramStructureDataEditType.Label, node);
                }

                LabelModifyFinishEventArgs evtArgs = new LabelModifyFinishEventArgs(editData, m_beforeText, m_textNode.Text);
                // If the listener leaves Handled false, the label is set back and a second change
                // is notified. For example "A" to "B" unhandled ends as A, after two
                // notifications.
                m_programStructureNotify.OnAfterEditFinished(evtArgs);
                if (!evtArgs.Handled)
                {
                    if (null != blockData)
                    {
                        blockData.Label = m_beforeText;
                        Node node = null != m_editParentNode ? m_editParentNode : m_editDataAccessor as Node;

                        m_programStructureNotify.OnNotifyProgramStructureDataChanged(ProgramStructureDataEditType.Label, node);
                    }

                    IsShowDialogOnMouseDown = m_isMouseDownProcessing;
                }

                // A listener can ask for the label dialog even after handling the edit. The flag
                // is still set only when the edit ended during mouse-down.
                if (evtArgs.ShowDialog)
                {
                    IsShowDialogOnMouseDown = m_isMouseDownProcessing;
                }
            }
            else
            {

                // ブロック 新規作成
                ProgramBlockCreateFinishEventArgs evtArgs = new ProgramBlockCreateFinishEventArgs(m_textNode.Text);
                // A new block is reported only through the after-finish notice. Nothing here
                // checks Handled, and the dialog flag is always updated from the mouse-down state.
                m_programStructureNotify.OnAfterEditFinished(evtArgs);

                IsShowDialogOnMouseDown = m_isMouseDownProcessing;
            }

            // The editor was already closed with commit above, so the state is cleared directly
            // and the reentrancy guard is released last.
            m_textNode = null;
            m_editDataAccessor = null;
            m_editParentNode = null;
            m_beforeText = string.Empty;
            m_isEndEditing = false;
        }
        #endregion

        #region private メソッド

        /// <summary>
        /// キーボードで編集開始
        /// </summary>
        /// <param name="inputText">入力文字列</param>
        /// <param name="selectAll">カーソル位置</param>
        /// <param name="handled">処理済みフラグ</param>
        private void EditStartForProcessKey(string inputText, bool selectAll, ref bool handled)
        {
            ProgramStructureSelectTool selectTool = GetTool("SelectTool") as ProgramStructureSelectTool;
            // With no active node, the key starts a new program block; otherwise it relabels the
            // active node.
            Node activeNode = selectTool.ActiveNode;

            // プログラムブロック追加
            if (null == activeNode)
            {
                // 編集開始要求
                ProgramBlockCreateStartEventArgs evtArgs = new ProgramBlockCreateStartEventArgs();
                m_programStructureNotify.OnBeforeEditStart(evtArgs);

                handled = true;
                if (evtArgs.Cancel)
                {
                    return;
                }

                m_editDataAccessor = null;
                m_beforeText = string.Empty;

                // 編集ボックスの位置を指定する
                PointF location = new PointF(selectTool.CursorCellPosition.X, selectTool.CursorCellPosition.Y - TextEditorConstants.Height);
                // A new block's box sits one editor height above the cursor cell, without the
                // AdjustHightCursor offset that existing blocks use.
                BeginEdit(inputText, location, false, selectAll);
                Viewer.UpdateView();
            }
            else
            {
                // An active node that is not a data accessor, or that has no block data, starts
                // nothing, and handled stays false so the key reaches the base.
                m_editDataAccessor = activeNode as IProgramStructureDataAccessor;

                // プログラムブロック、分岐ブロック、条件ブロックのいずれか、かつプログラムブロックである場合、編集中のブロックが重複したときは親要素座標を取得する
                if ((null != m_editDataAccessor))
                {
                    m_beforeText = string.Empty;
                    IProgramStructureBlockData data = m_editDataAccessor.ProgramStructureData as IProgramStructureBlockData;
                    if (null != data)
                    {
                        m_beforeText = data.Label;
                    }
                    else
                    {
                        return;
                    }

                    // 編集開始要求
                    LabelModifyStartEventArgs evtArgs = new LabelModifyStartEventArgs(m_editDataAccessor.ProgramStructureData);
                    m_programStructureNotify.OnBeforeEditStart(evtArgs);

                    handled = true;
                    if (evtArgs.Cancel)
                    {
                        m_editDataAccessor = null;
                        m_beforeText = string.Empty;
                        return;
                    }

                    // 編集ボックスの位置を指定する
                    PointF point;
                    if (data is IProgramStructureProgramBlockData)
                    {
                        // プログラムブロック
                        point = new PointF(data.Location.X, data.Location.Y - TextEditorConstants.Height - TextEditorConstants.AdjustHightCursor);
                    }
                    else
                    {
                        // Here the first selected node is taken as the parent without the
                        // containment check done for a double-click. A null result ends without
                        // starting an edit.
                        ProgramStructureBlock programStructureBlock = null != selectTool.SelectNodes && selectTool.SelectNodes.Count > 0 ? selectTool.SelectNodes[0] as ProgramStructureBlock : null;
                        if (null == programStructureBlock)
                        {
                            m_editDataAccessor = null;
                            m_beforeText = string.Empty;
                            return;
                        }

                        // m_editParentNode is set so that EndEdit notifies the parent instead of
                        // the nested child; the box position is computed the same way as in
                        // ShowEditBox.
                        m_editParentNode = programStructureBlock;
                        point = new PointF(m_editParentNode.BoundingRectangle.X, m_editParentNode.BoundingRectangle.Y + activeNode.BoundingRectangle.Location.Y - TextEditorConstants.Height - TextEditorConstants.AdjustHightCursor);
                    }

                    // A typed character replaces the current label as the starting text. F2 sends
                    // empty text, so the existing label is kept and selected.
                    string startText = string.IsNullOrEmpty(inputText) ? m_beforeText : inputText;
                    BeginEdit(startText, point, false, selectAll);
                    Viewer.UpdateView();
                }
            }
        }
        /// <summary>
        /// 編集開始
        /// </summary>
        /// <param name="startText">編集開始前のテキスト文字列</param>
        /// <param name="location">編集ボックスの表示位置</param>
        /// <param name="bAutoResize">自動矩形サイズ変更</param>
        /// <param name="selectAll">カーソル位置</param>
        private void BeginEdit(string startText, PointF location, bool bAutoResize, bool selectAll = true)
        {
            // The box has a fixed width and height from TextEditorConstants, with wrapping off and
            // the font family and size taken from the same constants.
            m_textNode = new TextNode(startText, new RectangleF(location, new SizeF(TextEditorConstants.Width, TextEditorConstants.Height)));
            m_textNode.WrapText = false;
            m_textNode.FontStyle.Family = TextEditorConstants.FontName;
            m_textNode.FontStyle.Size = TextEditorConstants.FontSize;
            TextEditor.BeginEdit(m_textNode, bAutoResize);

            if (!selectAll)
            {
                // With selectAll false, the selection is set to length 0 at the end of the
                // editor's text. A start text of "A" puts the caret at index 1, so typing
                // continues after it.
                TextEditor.SetSelection((TextEditor as ProgramStructureTextEditor).Text.Length, 0);
            }
        }
        #endregion
    }
}
