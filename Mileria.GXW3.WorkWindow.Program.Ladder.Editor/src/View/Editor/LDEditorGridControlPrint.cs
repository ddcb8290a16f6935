/*
 * Grid control used for printing a ladder program. Its factory overrides supply the print variants
 * of the IST editor and the dialog control, and CreateIstControl records each created IST editor
 * in m_IstControls keyed by grid row, which GetISTArray returns. Every new IST editor is reparsed,
 * and the method then waits, pumping UI messages, until parsing ends or OnCancel has set
 * m_bCancel. DrawIstEditorControl creates the editor on the first draw of an IST cell. On later
 * draws it clips the editor rectangle to the visible area, and on every draw it applies the edit
 * mode, background colour and font size.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.TextEditCtrl;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LdEditor 印刷画面 
    /// </summary>
    public class LDEditorGridControlPrint : LDEditorGridControl
    {
        //
        //解説：キャンセル（メインスレッドからサブスレッドへ送信）
        //
        protected bool m_bCancel;

        //解説：ＳＴＥｐセルの生成待ち遅延ミリセカンド
        protected readonly int TEXTEDITPARSERSERVICE_WAITFORPARSE_TIMEOUT = 250;
        //
        // 解説：Ist領域情報用
        // (キー:開始行番号 値:領域情報)
        //
        internal protected SortedList m_IstControls = new SortedList();

        /// <summary>
        ///     コンストラクタ. 
        /// </summary>
        public LDEditorGridControlPrint()
        {
        }

        /// <summary>
        /// ＬｄＩｓｔ領域作成
        /// </summary>
        /// <returns></returns>
        protected override LDIstEditorControl _CreateInstance_LDIstEditorControl()
        {
            // Overrides the base factory so that IST editors created for this grid are
            // LDIstEditorControlPrint instances.
            return new LDIstEditorControlPrint();
        }

        /// <summary>
        /// 印刷時のＬｄＩｓｔ画面情報作成
        /// </summary>
        /// <param name="dialogContext"></param>
        /// <returns></returns>
        internal override DialogControl _CreateInstance_DialogControl(DialogContext dialogContext)
        {
            // Likewise returns the print variant of the dialog control for the given context.
            return new Dialog.DialogControlPrint(dialogContext);
        }

        /// <summary>
        /// 印刷時のＬｄＩｓｔ領域情報の配列を取得
        /// </summary>
        /// <returns></returns>
        public SortedList GetISTArray()
        {
            // Returns the live list, not a copy; the SortedList keeps its entries ordered by row
            // index.
            return m_IstControls;
        }

        /// <summary>
        /// IST表示上の作成
        /// </summary>
        /// <param name="clientRectangle"></param>
        /// <param name="elementId"></param>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="bUseRecycle"></param>
        /// <returns></returns>
        internal override LDIstEditorControl CreateIstControl(Rectangle clientRectangle, ulong elementId, int rowIndex, int colIndex, bool bUseRecycle)
        {
            LDIstEditorControl retControl = null;

            //
            //解説：ＬｄＩｓｔ領域作成
            //
            retControl = base.CreateIstControl(clientRectangle, elementId, rowIndex, colIndex, bUseRecycle);

            //
            //解説：ＬｄＩｓｔ領域情報作成
            //
            if (null != retControl)
            {
                //行情報が既に存在している場合、Ｉｓｔ領域情報削除
                if (m_IstControls.ContainsKey(rowIndex)) {
                    m_IstControls.Remove(rowIndex);
                }
          
                //行情報格納
                m_IstControls[rowIndex] = retControl;              
            }

            //再解析を指示し、解析完了を待つ
            if (!m_bCancel)
            {
                // Forces an immediate reparse unless printing has been cancelled.
                retControl.ReparseNow();
            }

            // Waits in slices of up to 250 ms while the parser is still busy with this element.
            // Application.DoEvents runs queued UI messages between waits, and m_bCancel is checked
            // again each round, so a call to OnCancel ends the wait.
            while (!m_bCancel && TextEditParserService.IsInParse(elementId.ToString()))
            {
                TextEditParserService.WaitForParse(elementId.ToString(), TEXTEDITPARSERSERVICE_WAITFORPARSE_TIMEOUT);
                Application.DoEvents();
            }

            // After a cancel, the control is returned even if parsing has not finished.
            return retControl;
        }

        /// <summary>
        /// グリッドセルの描画
        /// IST表示の描画を行う
        /// </summary>
        /// <param name="clientRectangle">IST表示用の位置情報</param>
        /// <param name="style">セル情報</param>
        /// <param name="rowIndex">IST行位置</param>
        /// <param name="colIndex">IST列位置</param>
        internal override void DrawIstEditorControl(Rectangle clientRectangle, GridStyleInfo style, int rowIndex, int colIndex)
        {
            //
            //解説：処理対象（ＩＳＴ行）のみ
            //
            if (style.CellValue is LadderViewCell.IstViewCell)
            {
                LadderViewCell.IstViewCell _ViewCell = style.CellValue as LadderViewCell.IstViewCell;

                //
                //解説：ＬｄＩｓｔ情報取得
                //
                ulong IstBlockId = _ViewCell.IstBlockId;
                // Looks up an editor already created for this block.
                LDIstEditorControl _DestIstControl = GetIstEditorControl(IstBlockId);

                //
                //解説：ＬｄＩｓｔ領域作成
                //
                if (null == _DestIstControl)
                {
                    // The first draw of the block creates its editor without reuse, and
                    // CreateIstControl also registers it by row.
                    _DestIstControl = CreateIstControl(clientRectangle, IstBlockId, rowIndex, colIndex, false);

                    // When this block is the one the processor just created, the marker is reset
                    // to 0 so that the cell move and the focus happen only on this first draw.
                    if (IstBlockId == EditorGridModel.GetProcessor().CreatedIstElementId)
                    {
                        EditorGridModel.GetProcessor().CreatedIstElementId = 0;
                        //グリッドのカレントセルをＩｓｔに移動する
                        this.CurrentCell.MoveTo(rowIndex, colIndex);
                        // Ist のレスポンス改善のためにフォーカスを取得する。
                        // コールバックパフォーマンス改善案 No.2 の対応。
                        _DestIstControl.Focus(true);
                    }
                }
                else
                {
                    //列タイトル表示状態チェック
                    if (0 > clientRectangle.X)
                    {
                        // Runs when the editor would start left of the grid's client area: the
                        // left edge moves to just after the header column, or to 0 if that column
                        // is hidden, and the width shrinks by the distance moved. For example, X =
                        // -40 with a 30-wide header gives KariX = 70, X = 30 and a width 70
                        // smaller.
                        int iClientRectangle = 0;
                        if (!GetColHidden(LadderEditorDefine.COL_HEDDER_CELL))
                        {
                            iClientRectangle = EditorGridModel.GetColWidthTitleCell(LDEditorGridControlID);
                        }

                        //ゼロ加算対応
                        int KariX = 0 - clientRectangle.X + iClientRectangle;
                        clientRectangle.X = iClientRectangle;
                        clientRectangle.Width -= KariX;
                    }


                    //エディタ領域設定
                    _DestIstControl.EditorRectangle = clientRectangle;
                }

                //設定情報設定
                _DestIstControl.SetLadderEditMode(GetEditMode(), IsMonitoring());

                //ＩＳＴ背景色
                _DestIstControl.SetBackColor(EditorGridModel.FontColor.UnCompileBackColor, _ViewCell.IsTranslated);
                // The font size is truncated to an int before it is applied.
                _DestIstControl.ResizeFont((int)this.EditorGridModel.FontColor.StringFontSize);
            }
        }

        /// <summary>
        /// キャンセルメソッド
        /// </summary>
        public void OnCancel()
        {
            // Only sets the flag; CreateIstControl checks it before reparsing and in its wait
            // loop, and nothing in this class sets it back to false.
            m_bCancel = true;
        }
    }
}
