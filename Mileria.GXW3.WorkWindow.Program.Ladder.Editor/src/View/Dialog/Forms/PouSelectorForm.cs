/*
 * Carousel dialog base class that lets the user pick a POU definition for the block at the current
 * ladder cell. Subclasses supply the definition list, the definition lookup, the warning text and
 * the step that applies the choice. The constructor loads the list into the layout view and
 * focuses the entry whose name matches the cell's current name. Arrow keys move the carousel, and
 * Enter, Space, Escape and both buttons all go through OnButtonClick. On OK it checks the chosen
 * definition against the arguments already wired into the block, asks for confirmation when any
 * would not fit, then applies the choice and closes. That check also fills the input and output
 * dictionaries that callers read afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Resource.StringTable.Managed;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache.PouDefineImage;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms {
    /// <summary>
    /// PO(FUNCTION/FUNCTION_BLOCK)選択ダイアログ
    /// </summary>
    internal abstract partial class PouSelectorForm : CircuitEditBase {

        #region メンバ

        /// <summary>
        /// ダイアログパラメータ
        /// </summary>
        protected FollowCellDialogParam m_followCellDialogParam;

        private const int m_IDNO = 7;

        /// <summary>
        /// 表示対象独自行Index取得/格納
        /// </summary>
        internal int VisibleRecordIndex { get; set; }

        /// <summary>
        /// 選択されたFUNCTIONのDef名取得
        /// </summary>
        internal string DefineName { get; private set; }

        /// <summary>
        /// ダイアログ情報
        /// ※)入力引数情報(Pou-Defの順で設定)
        ///     KEY：入力引数のGrid上のCellPos.X
        ///     VALUE：型変換を行っているか否か（true[型変換]/false[非型変換]）
        /// </summary>
        internal Dictionary<int, bool> InputArgInfomation {
            get {
                return m_inputArgInfomation;
            }
        }

        /// <summary>
        /// Filled only by VariableUpdateCheck, so it is null until the OK path has run. Despite the
        /// summary, keys are positions in the block's argument list, not cell coordinates. Only
        /// arguments that triggered a warning get an entry, and its value is always false.
        /// </summary>
        private Dictionary<int, bool> m_inputArgInfomation;

        /// <summary>
        /// ダイアログ情報
        /// ※)出力引数情報(Pou-Defの順で設定)
        ///     KEY：出力引数のGrid上のCellPos.X
        ///     VALUE：型変換を行っているか否か（true[型変換]/false[非型変換]）
        /// </summary>
        internal Dictionary<int, bool> OutputArgInfomation {
            get {
                return m_outputArgInfomation;
            }
        }

        /// <summary>
        /// Filled by the same check as the input dictionary. It is rebuilt even when the input
        /// arguments have already produced a warning.
        /// </summary>
        private Dictionary<int, bool> m_outputArgInfomation;

        /// <summary>
        /// FUNCTIONリスト数
        /// </summary>
        protected int m_pouDefineListcount = 0;

        #endregion
        
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">LayoutViewFormクラスパラメータ</param>
        internal PouSelectorForm(FollowCellDialogParam param) : base(param){
            // コンポーネント初期化
            this.InitializeComponent();
            
            // 初回表示フォーカス位置初期化
            this.VisibleRecordIndex = 0;
            // Stored before Initialize runs, because Initialize reads the program and cell
            // rectangles from it.
            m_followCellDialogParam = param;
            // 初期化処理
            this.Initialize();
        }

        #endregion

        #region 初期化

        /// <summary>
        /// 初期化
        /// </summary>
        internal void Initialize() {

            // The subclass provides this list. An empty array skips binding and positioning
            // entirely, and only the count below is recorded.
            PouDefineImageData[] pouDefineImage = this.GetPouDefineImage();

            if (pouDefineImage.Length != 0) {

                // リソースの設定
                this.InitializeSettingResource();

                // 表示位置設定
                this.SetLocation(m_followCellDialogParam.LadderProgramRectangle,m_followCellDialogParam.LadderCellRectangle);

                // 更新開始
                this.m_layoutView.BeginDataUpdate();
                // GridにFUNCTIONのリストを設定
                m_gridControl.DataSource = pouDefineImage;
                // The cell is looked up by the block ID and cell position from the base
                // parameters. Only a POU cell carries a current definition name to preselect.
                ViewCell cell = m_param.ViewModel.GetCell(m_param.BlockID, m_param.CellPos);

                if (cell is PouViewCell) {
                    string functionName = ((PouViewCell)cell).DataName;
                    // With no matching name, FindIndex yields -1, and that value is passed on as
                    // the index.
                    int defIndex
                        = Array.FindIndex(pouDefineImage, e => (e.Name == functionName));
                    this.VisibleRecordIndex = defIndex;
                }

                // Set inside the Begin/EndDataUpdate pair so the carousel opens on the chosen
                // card. Without a POU cell the index stays at 0.
                this.m_layoutView.VisibleRecordIndex = this.VisibleRecordIndex;

                // 更新終了
                m_layoutView.EndDataUpdate();

            }

            // Recorded in both branches, so it is 0 when nothing was loaded.
            m_pouDefineListcount = pouDefineImage.Length;
        }

        #endregion
        
        #region イベント

        /// <summary>
        /// KeyDownイベント
        /// </summary>
        /// <param name="sender">なし</param>
        /// <param name="e">なし</param>
        private void m_layoutView_KeyDown(object sender, KeyEventArgs e) {

            Keys key = e.KeyData;

            // Left and Right step the carousel one card. Marking them handled stops the view from
            // processing the same key again. Whatever key was pressed, the view's current index is
            // copied back to the property afterwards.
            switch(key) {
                case Keys.Left:

                    // 1レコード前へ移動する
                    this.m_layoutView.VisibleRecordIndex--;
                    e.Handled = true;

                    break;
                case Keys.Right:

                    // 1レコード後へ移動する
                    this.m_layoutView.VisibleRecordIndex++;
                    e.Handled = true;

                    break;
                default:
                    break;
            }

            // 属性に保存
            this.VisibleRecordIndex = this.m_layoutView.VisibleRecordIndex;

        }

        #endregion

        #region ロード/リソース設定
        
        /// <summary>
        /// 初回起動時に呼び出されるイベント
        /// </summary>
        protected virtual void OnLoad(object sender, EventArgs e) {

        }

        /// <summary>
        /// リソース設定
        /// </summary>
        protected virtual void InitializeSettingResource() {
        }
        #endregion

        #region ボタンイベントハンドラ

        /// <summary>
        /// キー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKeyPress(object sender,KeyPressEventArgs e) {
            // Enter and Space act as OK, and Escape as Cancel, by calling OnButtonClick with the
            // matching button as sender. That handler tells the two apart only by the sender's
            // Name.
            switch(e.KeyChar) {

                // [Esc] = [キャンセル] 
                case (char)Keys.Escape:
                    OnButtonClick(m_cancelButton,new System.EventArgs());
                    break;

                // [Enter]、又は[Space]は、OK押下と同じ処理で行う
                case (char)Keys.Enter:
                case (char)Keys.Space:
                    OnButtonClick(m_okButton,new System.EventArgs());
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 画面ボタンイベント(クリックイベント)
        /// </summary>
        /// <param name="sender">なし</param>
        /// <param name="e">なし</param>
        private void OnButtonClick(object sender,EventArgs e) {
            try {
                // Any sender whose Name differs from the OK button's takes the cancel branch. The
                // chosen entry comes from a fresh GetPouDefineImage call at the carousel's current
                // index. It matches the visible card only while the subclass returns the list in
                // the order it had at load.
                if (((Button)sender).Name == m_okButton.Name) {

                    // 選択FUNCTIONを取得
                    Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache.PouDefineImage.PouDefineImageData pouDefineImage =
                        GetPouDefineImage()[m_layoutView.VisibleRecordIndex];

                    // 変数の存在チェック
                    if (VariableUpdateCheck(pouDefineImage.Name)) {

                        //変更するPou定義を保持する
                        ChangeDefineInfo(pouDefineImage.Name);

                        // DialogResult is set only when the check passes. Answering No to the
                        // warning leaves it unset, so the dialog stays open on the same card.
                        this.DialogResult = DialogResult.OK;
                    }

                } else {
                    this.DialogResult = DialogResult.Cancel;
                }
            } catch (System.Exception generalException) {
                // Any exception from the check or the apply step is reported through ShowMessage,
                // including the one for an unknown definition. DialogResult is not set, so the
                // dialog stays open.
                this.ShowMessage(generalException);
            }
        }

        #endregion

        #region PO定義更新確認

        /// <summary>
        /// POの定義情報を返却する
        /// </summary>
        /// <returns>POの定義情報</returns>
        protected virtual Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache.PouDefineImage.PouDefineImageData[] GetPouDefineImage() {
            // 子クラスでオーバーライドされるはずですが、されなかった場合、とりあえずnullを返す
            return null;
        }


        /// <summary>
        /// 変数の存在チェック
        /// </summary>
        /// <param name="defineName">POの定義名</param>
        /// <returns>POの定義情報</returns>
        protected bool VariableUpdateCheck(string defineName) {
            // Becomes true when any argument already placed on the block would not fit the new
            // definition.
            bool result = false;
            PouCompositeGrid pouCompositeGrid;

            // When the dialog was opened from the ladder grid control, the row under its current
            // cell is reloaded in the view model first. ROW_OFFSET is subtracted from the grid row
            // index before the reload.
            if (ChangeDialogEvent.Target != null && ChangeDialogEvent.Target is LDEditorGridControl) {
                int rowIndex
                    = (ChangeDialogEvent.Target as LDEditorGridControl).CurrentCell.RowIndex;

                m_followCellDialogParam.ViewModel.LoadWithUnloadCash(rowIndex - Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine.ROW_OFFSET);
            }

            // The as cast yields null if the block is not a PouCompositeGrid.
            pouCompositeGrid = m_followCellDialogParam.ViewModel.LadderModel.GetLadderBlock(m_followCellDialogParam.BlockID)as PouCompositeGrid;
            PouDef def = GetPouDef(defineName);

            if (def != null) {
                if (!result) {

                    result |= CheckVariableType(
                        def.Ins, pouCompositeGrid.InGrids, out m_inputArgInfomation);

                    // The output check runs in both branches, so both dictionaries are always
                    // rebuilt. Once the inputs have warned, the outputs' own result is discarded.
                    if (!result) {

                        result |= CheckVariableType(
                            def.Outs, pouCompositeGrid.OutGrids, out m_outputArgInfomation);
                    } else {
                        CheckVariableType(
                            def.Outs, pouCompositeGrid.OutGrids, out m_outputArgInfomation);
                    }
                }

                if (result) {

                    // Button2 makes No the default answer. Choosing No returns false, so nothing
                    // is applied.
                    if (DialogResult.No == MessageBox.Show(
                            GetWarrningMessageResource(), m_resourceController.GetString(GXW3StringID.MsgBoxTitleAlert),MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2)) {

                        return false;
                    }
                }
            } else {
                // A name the subclass cannot resolve to a definition raises this exception, which
                // OnButtonClick catches and shows.
                throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL);
            }

            return true;
        }

        /// <summary>
        /// POの定義情報を探す
        /// </summary>
        /// <param name="name">POの定義名</param>
        /// <returns>POの定義情報</returns>
        protected virtual PouDef GetPouDef(string name) {
            // 子クラスでオーバーライドされるはずですが、されなかった場合、とりあえずnullを返す
            return null;
        }
        

        /// <summary>
        /// 警告メッセージを返却する
        /// </summary>
        /// <returns>警告の内容</returns>
        protected virtual string GetWarrningMessageResource() {
            // 子クラスでオーバーライドされるはずですが、されなかった場合、とりあえず空文字列を返す
            return string.Empty;
        }

        #endregion

        #region 変数の存在チェック処理

        /// <summary>
        /// 引き数の変数とラダーの引き数情報をチェックします。
        /// </summary>
        /// <param name="pouDef">FBDefで定義された引き数情報</param>
        /// <param name="pouGrid">ラダープログラムに配置された引き数情報</param>
        /// <returns>確認メッセージを表示すべき場合、trueを返却。それ以外の場合はfalseを返却</returns>
        private bool CheckVariableType(List<Variable> pouDef, List<ArgGrid> pouGrid,out Dictionary<int,bool> argDictionary) {
            bool isWarning = false;
            argDictionary = new Dictionary<int,bool>();

            // Walks the arguments placed on the block by position and pairs each with the
            // definition's variable at the same index. Arguments with no cells are never flagged.
            for (int index = 0; pouGrid.Count > index; index++) {

                // セルがあるか否かの判断処理（処理レベルが下がる為、メソッド化対象外とする) 
                if (this.ExistsCellsInArgGrid (pouGrid[index]) == true) {

                    // 引数1つ分の情報を取得
                    if (pouDef.Count > index) {
                        // Undefined labels are skipped and never produce a warning.
                        if (pouDef[index] is UndefinedLabel == false) {

                            // The label info supplies the variable type for the circuit-conversion
                            // test and the label type for the BOOL test.
                            LabelInfo pouVariable = 
                                m_followCellDialogParam.PlatformAdapter.GetLabelInfo(
                                (pouDef[index] as DefinedLabel).Id);

                            // 回路用配置情報に回路用へ変更できないBOOL以外の変数のセル
                            // or
                            // 回路用以外の配置情報にBOOLの変数のセル
                            // をセットしようとしている場合は
                            if (((pouGrid[index] is CircuitBlockArgGrid) == false
                                    || m_followCellDialogParam.PlatformAdapter.
                                        CanChangeToCircuitArg(pouVariable.VariableType) == false)
                                && ((pouGrid[index] is CircuitBlockArgGrid
                                        && m_followCellDialogParam.PlatformAdapter.
                                            IsBoolVariable(pouVariable.LabelType) == false)
                                    || ((pouGrid[index] is CircuitBlockArgGrid) == false
                                        && m_followCellDialogParam.PlatformAdapter.
                                            IsBoolVariable(pouVariable.LabelType) == true))) {


                                // 確認メッセージの表示対象とする
                                isWarning = true;
                                // The condition warns in two cases. A circuit argument gets a
                                // non-BOOL variable that cannot be changed to a circuit argument,
                                // or a non-circuit argument gets a BOOL variable. Example: a
                                // circuit argument with a non-BOOL variable that
                                // CanChangeToCircuitArg accepts fails the first clause and is not
                                // flagged.
                                argDictionary.Add(index,false);
                            }
                        }
                    }
                    else {
                        // A placed argument beyond the end of the definition's variable list also
                        // warns, but gets no dictionary entry.
                        isWarning = true;
                    }
                }
            }

            return isWarning;
        }

        /// <summary>
        /// ブロックの引数GridにCellが存在するしないを判均する
        /// </summary>
        /// <param name="pouArgGrid">対象のブロックの引数Grid</param>
        /// <returns>判定の結果</returns>
        private bool ExistsCellsInArgGrid(ArgGrid pouArgGrid) {

            // 回路用配置情報Gridが空か（回路が描かれていないか）どうか。
            if (pouArgGrid is CircuitBlockArgGrid &&
                (pouArgGrid as CircuitBlockArgGrid).FlatGrid.Cells.Count <= 0) {

                // A circuit argument with zero cells has nothing drawn and counts as empty.
                return false;

            } else if (pouArgGrid is VariableArgGrid &&
                (pouArgGrid as VariableArgGrid).VariableCell == null) {

                // A variable argument without a variable cell is empty. Any other argument grid
                // type counts as filled.
                return false;
            }

            return true;
        }

        #endregion
 
        /// <summary>
        /// 選択されたPOの定義情報を反映する
        /// </summary>
        /// <param name="defineName">POの定義名</param>
        protected virtual void ChangeDefineInfo(string defineName) {

        }

        #region Dispose(閉じる処理)
        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing">マネージリソースとアンマネージリソースの両方を破棄する:true/アンマネージリソースのみを破棄する:false</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created parts such as the binding source. It is disposed
            // only on an explicit Dispose, never from a finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose(閉じる処理)
    }
}
