using System.Drawing;
using System.Collections.Generic;

using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.FunctionBlockViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts
{
    /// @~japanese
    /// <summary>
    /// ファンクションブロック表示コントロールクラス
    /// </summary>
    /// @~english
    /// <summary>
    /// Function block display control class
    /// </summary>
    /// @~
    internal class LDMonFunctionBlockViewCellUserControl : LDFunctionBlockViewCellUserControl
    {
        /// @~japanese
        /// <summary>
        /// 入力モニタ値リスト
        /// </summary>
        /// @~english
        /// <summary>
        /// Input monitor value list
        /// </summary>
        /// @~
        private List<MonitorValue> InputMonitorValueList;

        /// @~japanese
        /// <summary>
        /// 出力モニタ値リスト
        /// </summary>
        /// @~english
        /// <summary>
        /// Output monitor value list
        /// </summary>
        /// @~
        private List<MonitorValue> OutputMonitorValueList;

        /// @~japanese
        /// <summary>
        /// パブリック変数モニタ値リスト
        /// </summary>
        /// @~english
        /// <summary>
        /// Public variable monitor value list
        /// </summary>
        /// @~
        private List<MonitorValue> PublicVarsMonitorValueList;

        /// @~japanese
        /// <summary>
        /// 枠線の描画フラグ
        /// </summary>
        /// @~english
        /// <summary>
        /// Drawing flag of frame line
        /// </summary>
        /// @~
        private bool m_bDrawingFrame_FBTitle = false;

        /// @~japanese
        /// <summary>
        /// シンボルの大きさ
        /// </summary>
        /// @~english
        /// <summary>
        /// Symbol size
        /// </summary>
        /// @~
        private const int SYMBOL_WIDTH = 10;

        /// @~japanese
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewCell">LDボディ表示セル</param>
        /// <param name="cellRect">セルの矩形</param>
        /// <param name="heightList">コンバートリストの高さ一覧</param>
        /// <param name="actualHeightList">描画領域の高さ一覧</param>
        /// <param name="argRowsList">引数の要素がどこに存在するかを表す一覧</param>
        /// <param name="fontColor">フォント色情報</param>
        /// <param name="optionData">オプション情報</param>
        /// <param name="ldBodyData">LDボディ情報</param>
        /// <param name="iTopMargin">引数が存在する場合の上部マージン</param>
        /// @~english
        /// <summary>
        /// @brief Initialization
        /// </summary>
        /// <param name="viewCell"> LD body display cell </param>
        /// <param name="cellRect">Cell Rectangle</param>
        /// <param name="heightList">Convert list height list</param>
        /// <param name="actualHeightList">Drawing area height list</param>
        /// <param name="argRowsList"> List of where arguments exist </param>
        /// <param name= "fontColor"> font color information </param>
        /// <param name= "optionData"> option information </param>
        /// <param name="ldBodyData"> LD body information </param>
        /// <param name="iTopMargin"> top margin when argument exists </param>
        /// @~
        internal override void Initialize(     ViewCell             viewCell,
                                    Rectangle             cellRect,
                                    List<int>             heightList      ,
                                    List<int>             actualHeightList,
                                    List<bool>            argRowList,
                                    LDEditorFontColor     fontColor       ,
                                    LDEditorOpitonData    optionData      ,
                                    LDEditorLDBodyData    ldBodyData,
                                    int                   iTopMargin)
        {
            // The cell type is checked before the monitor lists are read, since the base check
            // would come too late for this cast.
            if((viewCell as FunctionBlockViewCell) == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            FunctionBlockViewCell curCell = viewCell as FunctionBlockViewCell;

            // The monitor lists are taken before base.Initialize because the base initialisation
            // may already use the overridden drawing members.
            InputMonitorValueList = curCell.InputMonValueList;
            OutputMonitorValueList = curCell.OutputMonValueList;
            PublicVarsMonitorValueList = curCell.PublicVarsMonValueList;

            base.Initialize(viewCell,
                            cellRect ,
                            heightList,
                            actualHeightList,
                            argRowList,
                            fontColor,
                            optionData      ,
                            ldBodyData,
                            iTopMargin);
            // Errors while working out the frame flag are swallowed and the flag stays false, so a
            // bad monitor value only drops the frame.
            try
            {
                m_bDrawingFrame_FBTitle = false;
                if (curCell != null)
                {
                    // The frame is drawn only for a folded block in body monitoring that is
                    // inconsistent with the project and has a defined label; the first input value
                    // decides it.
                    if (curCell.IsFolding
                        && m_optionData != null 
                        && m_optionData.MonitorOption.IsMonitoringBody
                        && InputMonitorValueList != null
                        && curCell.UnmatchOnProject
                        && (Show_Device_Label_Type.UndefinedLabel != curCell.ShowType))
                    {
                        // With no input values the frame is always drawn.
                        if (0 < InputMonitorValueList.Count)
                        {
                            MonitorValue monValueFBActivate = null;
                            monValueFBActivate = InputMonitorValueList[0];
                            // BOOLタイプ定数におけるIDの判定は不要
                            // 「$PASS_BOOL」以外で条件判定がTRUEにならないのはありえないので後続の判定は、$PASS_BOOLに対しての処理のみ
                            if (null != monValueFBActivate
                                && null != monValueFBActivate.DeviceData
                                && monValueFBActivate.Variable is InstanceMember
                                && ((InstanceMember)monValueFBActivate.Variable).Member is DefinedLabel
                                && ((DefinedLabel)((InstanceMember)monValueFBActivate.Variable).Member).Id is LabelId
                                && -2 == ((LabelId)((DefinedLabel)((InstanceMember)monValueFBActivate.Variable).Member).Id).RowId)   // 定数のIDは-2で統一
                            {
                                // 1件目が「$PASS_BOOL」(構造体では$PASS_BOOLにならないのでRowIdでの判定でよい)
                                // $PASS_BOOLの場合は、条件判定が偽になってもTRUEの場合がある
                                if (monValueFBActivate.DeviceData.AsBit().Data)
                                {
                                    // TRUEの場合のみ描画
                                    m_bDrawingFrame_FBTitle = true;
                                }
                            }
                            else
                            {
                                // $PASS_BOOL以外は評価対象なので無条件で描画
                                m_bDrawingFrame_FBTitle = true;
                            }
                        }
                        else
                        {
                            m_bDrawingFrame_FBTitle = true;
                        }
                    }
                }
            }
            catch
            {
                // try-catchでくくっておかないと、結合テストでエラーになったりした。
            }
        }

        /// @~japanese
        /// <summary>
        /// FBの引数モニタ値の描画
        /// </summary>
        /// <param name="graphics">描画先</param>        
        /// <param name="stringformat">モニタ値描画のオプション</param>
        /// <param name="stringFont">モニタ値のフォント</param>
        /// <param name="index">描画する要素のインデックス</param>
        /// <param name="top">描画開始Y位置</param>
        /// <param name="width">描画領域の幅</param>
        /// <param name="pouArgType">引数の種別</param>
        /// @~english
        /// <summary>
        /// Drawing of function block argument monitor values
        /// </summary>
        /// <param name = "graphics"> Drawing destination </ param>
        /// <param name = "stringformat"> drawing option of monitor value drawing </ param>
        /// <param name = "stringFont"> font of the monitor value </ param>
        /// <param name = "index"> index of the element to be drawn </ param>
        /// <param name = "top"> Drawing start Y position </ param>
        /// <param name = "width"> width of the drawing area </ param>
        /// <param name = "pouArgType"> Argument type </ param>
        /// @~
        protected override void DrawArgumentMonValue(Graphics graphics, StringFormat stringformat, Font stringFont, int index, int top, int width, PouArgType pouArgType)
        {
            MonitorValue monValue = null;
            if (PouArgType.In == pouArgType)
            {
                // 入力引数モニタ値描画
                // データなしの場合は、モニタ値リストのインデックスが付けられておらず、例外になるのを回避するため処理を抜けます
                if (InputMonitorValueList == null
                    || index >= InputMonitorValueList.Count
                    || null == InputMonitorValueList[index])
                {
                    return;
                }
                monValue = InputMonitorValueList[index];
            }
            else
            {
                // 出力引数モニタ値描画
                // データなしの場合は、モニタ値リストのインデックスが付けられておらず、例外になるのを回避するため処理を抜けます
                if (OutputMonitorValueList == null
                    || index >= OutputMonitorValueList.Count
                            || null == OutputMonitorValueList[index])
                {
                    return;
                }
                monValue = OutputMonitorValueList[index];
            }            
            // A value without device data has not been read yet and is skipped.
            if (null == monValue.DeviceData)
            {
                return;
            }

            // Argument values are drawn at the left position for the argument side, measured from
            // column 0.
            DrawMonValue(graphics, stringFont, monValue, GetLeftPositionByArg(pouArgType, 0), top, width, false);
        }

        /// @~japanese
        /// <summary>
        /// パブリック変数モニタ値の描画
        /// </summary>
        /// <param name="graphics">描画先</param>
        /// <param name="stringformat">モニタ値描画のオプション</param>
        /// <param name="stringFont">モニタ値のフォント</param>
        /// <param name="index">描画する要素のインデックス</param>
        /// <param name="drawRect">描画する領域</param>
        /// @~english
        /// <summary>
        /// Drawing of public variable monitor value
        /// </summary>
        /// <param name = "graphics"> Drawing destination </ param>
        /// <param name = "stringformat"> drawing option of monitor value drawing </ param>
        /// <param name = "stringFont"> font of the monitor value </ param>
        /// <param name = "index"> index of the element to be drawn </ param>
        /// <param name = "drawRect"> area to be drawn </ param>
        /// @~
        protected override float DrawPublicVarMonValue(Graphics graphics, StringFormat stringformat, Font stringFont, int index, RectangleF drawRect)
        {
            // データなし、もしくはモニタ値が無い場合は、描画を行わない。
            if (null == PublicVarsMonitorValueList || 0 == PublicVarsMonitorValueList.Count)
            {
                return 0.0f;
            }
            MonitorValue monValue = PublicVarsMonitorValueList[index];
            if (null == monValue.DeviceData)
            {
                return 0.0f;
            }

            // The returned height is added to the caller's running top, so the next public
            // variable starts below this value.
            return DrawMonValue(graphics, stringFont, monValue, drawRect.Left, drawRect.Top, drawRect.Width, true);           
        }

        /// @~japanese
        /// <summary>
        /// モニタ値の描画
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="font">モニタ値のフォント</param>
        /// <param name="monValue">モニタ値</param>
        /// <param name="left">描画開始X位置</param>
        /// <param name="top">描画開始Y位置</param>
        /// <param name="width">描画領域の幅</param>
        /// <param name="bPublic">パブリック変数かどうか</param>
        /// <returns>描画したモニタ値の高さ</returns>
        /// @~english
        /// <summary>
        /// Drawing monitor values
        /// </summary>
        /// <param name = "g"> drawing destination </ param>
        /// <param name = "font"> Font of the monitor value </ param>
        /// <param name = "monValue"> Monitor value </ param>
        /// <param name = "left"> drawing start X position </ param>
        /// <param name = "top"> drawing start Y position </ param>
        /// <param name = "width"> Width of the drawing area </ param>
        /// <param name = "bPublic"> is public variable? </ param>
        /// <returns> height of the drawn monitor value </ returns>
        /// @~
        private float DrawMonValue(Graphics g, Font font, MonitorValue monValue, float left, float top, float width, bool bPublic)
        {
            float height = 0.0f;

            // BOOLはシンボルにてモニタ描画0または1は表示なし
            if ((VariableType.BOOL == monValue.VisualVariableType))
            {
                // BOOL values are drawn as a centred square symbol rather than text, one text line
                // tall.
                float x = left + width / 2;
                float y = top + font.GetHeight() / 2;

                RectangleF boundsRect = new RectangleF(x - SYMBOL_WIDTH / 2, y - SYMBOL_WIDTH / 2, SYMBOL_WIDTH, SYMBOL_WIDTH);
                
                MonitorValueUtility.DrawSqueaBit(g, monValue.DeviceData.AsBit().Data, m_fontcolor.MonitorColor, x, y, SYMBOL_WIDTH, SYMBOL_WIDTH);
                height = font.GetHeight();
            }
            else
            {
                // Non-BOOL values are formatted using the monitor value display mode from the
                // options.
                string value = monValue.ToDisplayString(m_optionData.MonitorOption.MonValueDispMode);
                RectangleF rect = new RectangleF(left, top, width, font.GetHeight());
                using (StringFormat sf = new StringFormat())
                using (Brush brush = new SolidBrush(m_fontcolor.MonitorColor))
                {
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Center;
                    g.DrawString(value, font, brush, rect, sf);
                }
                height = rect.Height;
            }

            return height;
        }

        /// @~japanese
        /// <summary>
        /// タイトル描画
        /// </summary>
        /// <param name="graphics">描画先</param>
        /// <param name="stringformat">モニタ値描画のオプション</param>
        /// <param name="stringFont">モニタ値のフォント</param>
        /// @~english
        /// <summary>
        /// Title drawing
        /// </summary>
        /// <param name="graphics">Drawing destination</param>
        /// <param name="stringformat">Monitor value drawing option</param>
        /// <param name="stringFont">Monitor value font</param>
        /// @~
        protected override void DrawTitle(Graphics graphics, StringFormat stringformat, Font stringFont)
        {
            // The base draws the title first so the monitor frame is painted over it.
            base.DrawTitle(graphics, stringformat, stringFont);

            if (m_bDrawingFrame_FBTitle == true)
            {
                // The 6-pixel pen is centred on the rectangle edge, so about half of it falls
                // outside the client area and is clipped; Width-1 and Height-1 keep the right and
                // bottom edges inside.
                using (System.Drawing.Pen pen = new System.Drawing.Pen(m_fontcolor.MonitorColor, 6.0f))
                {
                    graphics.DrawRectangle(pen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
                }
            }
        }
    }
}
