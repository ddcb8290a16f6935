/*
 * Provides the ladder grid model for the comparison view. It swaps in comparison variants of the
 * font color, platform adapter, processor and model manager, and fixes the display options used
 * there. InitializeModel must run first: it creates the adapter, opens the model through the
 * comparison manager, applies font, option and scope settings, and then creates or reuses the
 * processor. The other methods read the adapter, renderer and manager prepared by that call.
 * SetDifference passes a per-cell color map to the comparison renderer, and GetColWidthTitleCell
 * sizes the row-number column from the row count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public class LDEditorGridModelComparison : LDEditorGridModel
    {
        #region 内部プロパティ
        /// <summary>
        /// The manager is fetched from GetModelManagerComparison on every access; the
        /// m_modelManeger field set in InitializeModel is not used by this property.
        /// </summary>
        internal ModelManagerComparison Comparison_ModelManager
        {
            get
            {
                return ModelManagerComparison.GetModelManagerComparison();
            }
        }


        /// <summary>
        /// Returns the instance created in this class's constructor, so every read and write of
        /// Option, including those in SetOptionData, goes to m_optionDataComparison.
        /// </summary>
        internal override LDEditorOpitonData Option
        {
            get
            {
                return m_optionDataComparison;
            }
        }

        /// <summary>
        /// Likewise returns the body data created in the constructor, which holds a reference back
        /// to this grid model.
        /// </summary>
        internal override LDEditorLDBodyData LdBodyOption
        {
            get
            {
                return m_ldBodyData;
            }
        }

        #endregion 内部プロパティ
        #region コンストラクタ
        internal LDEditorGridModelComparison()
        {
            m_ldBodyData = new LDEditorLDBodyData(this);
            m_optionDataComparison = new LDEditorOpitonData();
        }

        #endregion コンストラクタ
        #region 抽象メソッド宣言

        protected override LDEditorFontColor _CreateInstance_LDEditorFontColor()
        {
            return new LDEditorFontColorComparison();
        }

        protected override PlatformAdapter _CreateInstance_PlatformAdapter(ulong id)
        {
            return new PlatformAdapterComparison(id);
        }

        /// <summary>
        /// The bConsume flag is not passed on; both overloads build the same comparison adapter
        /// from the ID.
        /// </summary>
        protected override PlatformAdapter _CreateInstance_PlatformAdapter(ulong id, bool bConsume)
        {
            return new PlatformAdapterComparison(id);
        }

        internal override LadderProcessor _CreateInstance_LadderProcessor(ulong bodyId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            return new LadderProcessorComparison(bodyId, platformAdapter, firstOpen);
        }

        protected override void _ModelManager_OpenModel(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            Comparison_ModelManager.OpenModel(bodyId, viewId, platformAdapter, firstOpen);;
        }

        #endregion 抽象メソッド宣言
        #region 外部メソッド
        #region InstanceManagerCall
        public void UnloadLadderViewModel(Id viewId, ulong bodyId)
        {
            Comparison_ModelManager.UnloadLadderViewModel(viewId, bodyId);
        }

        /// <summary>
        /// Runs in three stages. First it creates the adapter and copies its font into FontColor.
        /// Then it opens the model and applies font color, options, scope, monitor, tool-hint and
        /// body settings. Finally it creates or reinitializes the processor. Out-of-memory and
        /// null-reference failures in the first stage, and out-of-memory in the last, become
        /// LDSystemException with an error code. An LDSystemException from the second stage is
        /// rethrown.
        /// </summary>
        public override void InitializeModel(ulong dataID, Id viewId, bool firstOpen)
        {
            this.LdBodyId = dataID;
            LadderViewModel viewModel = null;
            try
            {
                //PlatformAdapterインスタンスを作成する。
                this.PlatformAdapter = this._CreateInstance_PlatformAdapter(dataID);
                this.PlatformAdapter.GetDNaviForPlatfotmAdapter();
                //gridModel内でのModelManagerの参照を取得する
                this.m_modelManeger = ModelManagerComparison.GetModelManagerComparison();

                //フォントに関する情報を更新する
                using (Font f = this.PlatformAdapter.GetColorFontData().font.ToFont())
                {
                    this.FontColor.StringFontName = f.Name;
                    this.FontColor.StringFontStyle = f.Style;
                    this.FontColor.StringFontSize = f.Size;
                }


            }
            catch (System.OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch (System.NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }


            try
            {
                //gridModelデータの作成
                this._ModelManager_OpenModel(dataID, viewId, this.PlatformAdapter, firstOpen);
                viewModel = Comparison_ModelManager.GetLadderViewModel(viewId);
                // The grid model itself serves as the text measurer for the opened view model.
                viewModel.TextExtentCalculator = this;
                //フォント色、オプション、JumpColorを再設定する
                this.SetFontColor();
                this.SetOptionData(firstOpen);
                Id beginId = this.PlatformAdapter.GetScopeBlockId(dataID);
                // SetPosScope is skipped when the adapter returns no scope block ID for this body.
                if (beginId != null)
                {
                    viewModel.SetPosScope(beginId);
                }
                this.SetMonitorOptionData();
                this.SetToolHintOption();
                this.SetLdBodyOptionData();
            }
            catch (LDSystemException e)
            {
                //catch句で渡されるLDSystemExceptionData
                throw e;
            }

            //ここでCreateProcessor処理を行う
            try
            {
                // A processor left by an earlier InitializeModel call is reinitialized for the new
                // body instead of being replaced.
                if (m_processor == null)
                {
                    m_processor = this._CreateInstance_LadderProcessor(dataID, this.PlatformAdapter, firstOpen);
                }
                else
                {
                    m_processor.InitializeProcessor(dataID, this.PlatformAdapter, firstOpen);
                }

                // Overwrite mode is switched on every time, and TotalColCount takes the grid's
                // current column count.
                m_processor.SetOverWriteMode(true);
                m_processor.TotalColCount = this.GetColCount();
            }
            catch (System.OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }

        /// <summary>
        /// 比較表示用の画面表示情報を変数へセットするメソッド
        /// </summary>
        /// <param name="bfirstOpen">Editorが初回の表示かどうか</param>
        /// <exception cref="LDApplicationException"></exception>
        public override void SetOptionData(bool bfirstOpen)
        {
            try
            {
                // The comparison view fixes these values regardless of user settings: no device or
                // device-comment text, two label lines, 11 contacts, a default cell width of 70
                // and the outline shown. bfirstOpen reaches only the manager call.
                this.Option.IsDeviceVisible = false;				// Device表示有無
                this.Option.IsDeviceCommentVisible = false;			// Device Comment表示有無
                this.Comparison_ModelManager.SetOptionData(this.PlatformAdapter, bfirstOpen);
                this.Option.LabelLines = 2;

                this.m_contactCount = 11;							// コンタクト個数

                this.m_iDefaultCellWidth = 70;					// デフォルトセルサイズ
                this.IsShowOutline = true;									// アウトライン表示

                // No renderer may exist yet during initialization; in that case the row-height
                // update is skipped.
                if (this.m_renderer != null)
                {
                    this.m_renderer.UpdateRowHeight();
                }
            }
            catch (LDApplicationException e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Columns at or to the right of COL_BUS_LINE_RIGHT get 70, the same as the default cell
        /// width in SetOptionData. The step-number and pointer columns get the pointer/step width.
        /// Every other column, for example one left of the right bus line that is neither special
        /// column, gets COLWIDTH_HIDDENCELL.
        /// </summary>
        internal override int GetDefaultColWidth(int colNumber)
        {
            if (LadderEditorDefine.COL_BUS_LINE_RIGHT <= colNumber)
            {
                return 70;
            }
            else if (LadderEditorDefine.Col_StepNum_Cell == colNumber ||
                    LadderEditorDefine.COL_POINTER_CELL == colNumber)
            {
                // ステップ番号の描画格納列を表示
                return LDEditorGridModel.ColWidth_PointerStepCell;
            }

            return LDEditorGridModel.COLWIDTH_HIDDENCELL;
        }

        /// <summary>
        /// 指定ビューのラダービューモデルを返す
        /// </summary>
        /// <returns></returns>
        public override LadderViewModel GetLadderViewModel(Id viewId)
        {
            return Comparison_ModelManager.GetLadderViewModel(viewId);
        }


        #region 比較のみ
        /// <summary>
        /// Has an effect only when the current renderer is an LDComparisonStateRenderer; otherwise
        /// the color map, keyed by grid position, is dropped.
        /// </summary>
        public void SetDifference(Dictionary<GridPos, Color> ColorDifference)
        {
            if (m_renderer is LDComparisonStateRenderer)
            {
                (m_renderer as LDComparisonStateRenderer).SetDifference(ColorDifference);
            }
        }
        #endregion 比較のみ

        /// <summary>
        /// このメソッドからJumpColor以外を変更しようとしてはいけない。（新元）
        /// </summary>
        public override void SetFontColor()
        {
            // Only the jump-cell back color and the error row and column (both 0) are written. A
            // KeyNotFoundException is swallowed and the method returns normally, keeping whatever
            // was set before it. ArgumentNullException and ArgumentException both map to
            // PROGRAMMING_ERROR.
            try
            {
                // Jumpセルの背景色を設定
                this.FontColor.JumpCellBackColor = JumpInfoTransrator.DefalutJumpColor;

                // エラーの背景色
                this.FontColor.Error_BackColor_Row = 0;
                this.FontColor.Error_BackColor_Col = 0;

                if (this.m_renderer != null)
                {
                    this.m_renderer.UpdateRowHeight();
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch (System.ArgumentNullException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (System.ArgumentException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
            }
        }


        /// <summary>
        /// 指定したラダー本体のビューIDの一覧を返す
        /// </summary>
        /// <param name="ldBodyId">ラダー本体のID</param>
        public HashSet<Id> GetLadderViewId(ulong ldBodyId)
        {
            return (Comparison_ModelManager.GetLadderViewId(ldBodyId));
        }

        /// <summary>
        /// アドレス表示テキストコントロールの幅再取得
        /// </summary>
        /// <param name="controlId">ビューＩＤ</param>
        /// <returns></returns>
        public override int GetColWidthTitleCell(Id controlId)
        {
            // The width is the pixel width of the total row count, including the adapter's blank
            // rows, in bold, plus 2. Example: 95 rows plus 5 blank rows gives 100, so the
            // three-character string "100" is measured.
            LadderViewModel ladderViewModel = this.GetLadderViewModel(controlId);

            int iCount = GetRowCount(ladderViewModel);
            // The cast relies on the adapter being the PlatformAdapterComparison created in
            // InitializeModel.
            iCount += ((this.PlatformAdapter as PlatformAdapterComparison).BlankRowCount);
            int iColWidth = 0;

            //フォントサイズ自動調整の場合
            if (this.PlatformAdapter.LadderOptionAccessor.AutoScaleFontSize && 0 < this.GetDefaultFontSize())
            {
                // With auto-scaling, the default font size is used rather than the stored font
                // size, unless there is no user font (GetDefaultFontSize returns 0).
                using (Font boldFont = new Font(this.FontColor.StringFontName, this.GetDefaultFontSize(),
                    this.FontColor.StringFontStyle | FontStyle.Bold))
                {
                    iColWidth = System.Windows.Forms.TextRenderer.MeasureText(iCount.ToString(), boldFont).Width + 2;
                }
            }
            else
            {
                // Without auto-scaling, or when GetDefaultFontSize returns 0, the size copied from
                // the adapter font in InitializeModel is used.
                using (Font boldFont = new Font(this.FontColor.StringFontName, this.FontColor.StringFontSize,
                    this.FontColor.StringFontStyle | FontStyle.Bold))
                {
                    iColWidth = System.Windows.Forms.TextRenderer.MeasureText(iCount.ToString(), boldFont).Width + 2;
                }
            }

            return iColWidth;
        }
        #endregion 外部メソッド
        #region メンバ
        /// <summary>
        /// Assigned in InitializeModel; the Comparison_ModelManager property does not read it.
        /// </summary>
        ModelManagerComparison m_modelManeger; //!<モデルマネージャ参照
        #endregion //!< メンバ

        private LDEditorOpitonData m_optionDataComparison;
        private LDEditorLDBodyData m_ldBodyData;

        #endregion 外部メソッド
    }
}
