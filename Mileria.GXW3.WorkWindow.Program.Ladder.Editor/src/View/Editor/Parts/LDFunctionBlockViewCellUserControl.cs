using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Entity.Managed.Base;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.FunctionBlockViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Resource.StringTable.Managed;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;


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
    internal class LDFunctionBlockViewCellUserControl : LDPouViewCellUserControl
    {
        /// @~japanese
        /// <summary>
        /// パブリック変数除外イベントハンドラ
        /// </summary>
        /// @~english
        /// <summary>
        /// Public variable exclusion event handler
        /// </summary>
        /// @~
        public HideVarPublicEventHandler HideVarPublic { get; set; }

        /// @~japanese
        /// <summary>
        /// パブリック変数除外イベントハンドラデリゲート
        /// </summary>
        /// <param name="varpublic">パブリック変数</param>
        /// @~english
        /// <summary>
        /// Public variable exclusion event handler delegate
        /// </summary>
        /// <param name="varpublic">Public variable</param>
        /// @~
        public delegate void HideVarPublicEventHandler(string varpublic);

        /// @~japanese
        /// <summary>
        /// インスタンス名
        /// </summary>
        /// @~english
        /// <summary>
        /// Instance Name
        /// </summary>
        /// @~
        private string m_instanceName = string.Empty;

        /// @~japanese
        /// <summary>
        /// インスタンスラベル種別
        /// </summary>
        /// @~english
        /// <summary>
        /// Instance label type
        /// </summary>
        /// @~
        private uint m_instanceType = Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel;

        /// @~japanese
        /// <summary>
        /// ラベル表示モード
        /// </summary>
        /// @~english
        /// <summary>
        /// Label display mode
        /// </summary>
        /// @~
        private Show_Device_Label_Type m_showType = Show_Device_Label_Type.Label;

        /// @~japanese
        /// <summary>
        /// パブリック変数名
        /// </summary>
        /// @~english
        /// <summary>
        /// Public variable name
        /// </summary>
        /// @~
        private string m_varPublic = string.Empty;

        /// @~japanese
        /// <summary>
        /// ラベルとパブリック変数のリスト
        /// </summary>
        /// @~english
        /// <summary>
        /// Label and public variable list
        /// </summary>
        /// @~
        private List<LabelVarPublic> m_labelVarPublicList = new List<LabelVarPublic>();

        /// @~japanese
        /// <summary>
        /// パブリック変数情報リスト
        /// </summary>
        /// @~english
        /// <summary>
        /// Public variable information list
        /// </summary>
        /// @~
        private List<PublicVarDisplayInfo> m_pubsList;

        /// @~japanese
        /// <summary>
        /// インスタンスコメント
        /// </summary>
        /// @~english
        /// <summary>
        /// Instance comment
        /// </summary>
        /// @~
        private string m_instanceComment = string.Empty;

        /// @~japanese
        /// <summary>
        /// 安全種別
        /// </summary>
        /// @~english
        /// <summary>
        /// Safety type
        /// </summary>
        /// @~
        private DeviceLabelSafetyType m_safetyType;

        /// @~japanese
        /// <summary>
        /// パブリック変数と無効のコンテキストメニューアイテム
        /// </summary>
        /// @~english
        /// <summary>
        /// Context menu item of public variables and disabled
        /// </summary>
        /// @~
        private ToolStripMenuItem m_varPublicMenuItem;

        /// @~japanese
        /// <summary>
        /// インスタンス表示データの最小幅
        /// </summary>
        /// @~english
        /// <summary>
        /// Minimum width of instance display data
        /// </summary>
        /// @~
        private const int MIN_WIDTH_DATANAME = 60;

        /// @~japanese
        /// <summary>
        /// @brief ファンクションブロック表示セル ユーザーコントロールのデフォルトコンストラクタです。
        /// </summary>
        /// @~english
        /// <summary>
        /// @Brief This is the default constructor of function block display cell user control.
        /// </summary>
        /// @~
        internal LDFunctionBlockViewCellUserControl() : base()
        {
            // The context menu item must exist before any right click, since
            // OnMouseRightButtonClicked only records which public variable was hit and the menu
            // item acts on that record.
            InitializeContextMenu();
        }

        /// @~japanese
        /// <summary>
        /// コンテキストメニューの初期化をします。
        /// </summary>
        /// @~english
        /// <summary>
        /// @brief Initializes the context menu.
        /// </summary>
        /// @~
        private void InitializeContextMenu()
        {
            // The menu text comes from the string table so it follows the resource language rather
            // than being fixed here.
            StringTable stTable = Singleton<ResourceControllerFactory>.Instance.Create();

            // Create the menu item
            m_varPublicMenuItem = new ToolStripMenuItem();
            // The item is appended to the base control's context menu, so it appears alongside
            // whatever entries the base class already added.
            m_contextMenu.Items.AddRange (new ToolStripItem[] {m_varPublicMenuItem});
            m_varPublicMenuItem.Name = "m_varPublicMenuItem";
            m_varPublicMenuItem.Size = new System.Drawing.Size(193, 22);
            m_varPublicMenuItem.Text = stTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDMSG_DEVICECOMMENTSUPPORTPANEL_MNUVARPUBLIC);
            // The click handler reads m_varPublic at click time, so it hides whichever variable
            // the last right click landed on; if the click fell outside every variable row,
            // m_varPublic keeps its previous value.
            m_varPublicMenuItem.Click +=(s, e) =>
            {
                OnVarPublicDisabled();
            };
        }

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
            // The base initialisation runs first so the shared fields (heights, option data, font
            // colours) are set before this class reads the cell.
            base.Initialize(viewCell,
                            cellRect ,
                            heightList,
                            actualHeightList,
                            argRowList,
                            fontColor,
                            optionData      ,
                            ldBodyData,
                            iTopMargin);
            // Only a FunctionBlockViewCell carries instance name, public variables and safety
            // type; any other cell type is a caller error and is rejected with a programming-error
            // exception.
            if((viewCell as FunctionBlockViewCell) == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            FunctionBlockViewCell curCell = viewCell as FunctionBlockViewCell;

            // A null instance name is normalised to an empty string so later string concatenation
            // and measuring never see null.
            if(!string.IsNullOrEmpty(curCell.InstanceName))
            {
                m_instanceName = curCell.InstanceName;
            }
            else
            {
                m_instanceName = string.Empty;
            }
            m_instanceType = curCell.InstanceType;
            // The list is held by reference, not copied, so the painted variables follow the
            // cell's list as it stands at paint time.
            m_pubsList = curCell.PublicVars;

            m_safetyType = curCell.SafetyType;
            // The comment is reset each time so a cell reused for another block does not keep the
            // previous block's comment.
            m_instanceComment = string.Empty;
            // An array-element comment takes priority over the label's own comment; if neither is
            // present the title falls back to m_title when painting.
            if (!string.IsNullOrEmpty(curCell.ArrayComment))
            {
                // コメント(配列要素使用時上書き)文字列が存在する場合は、コメント文字列を採用する
                m_instanceComment = curCell.ArrayComment;
            }
            else
            {
                // ラベル情報ないのコメント文字列が存在する場合は、コメント文字列を採用する
                if ((curCell.LabelInfo != null) && (!string.IsNullOrEmpty(curCell.LabelInfo.Comment)))
                {
                    m_instanceComment = curCell.LabelInfo.Comment;
                }
            }
        }

        /// @~japanese
        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="e">ペイントイベントの引数</param>
        /// @~english
        /// <summary>
        /// @brief Drawing Treatment
        /// </summary>
        /// <param name= "e"> arguments of the paint event </param>
        /// @~
        protected override void OnPaint(PaintEventArgs e)
        {
            // Exceptions during painting are swallowed so a context change mid-edit does not break
            // the paint cycle, and the finally block still restores the draw scale.
            try
            {
                base.OnPaint(e);
                // SetDrawScale changes the Graphics transform, which is why ResetDrawScale must
                // run in finally even after a failure.
                SetDrawScale(e.Graphics);
                using (StringFormat sf = new StringFormat())
                using (Font stringFont = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                {
                    // set alignment of string.
                    sf.Alignment = StringAlignment.Center;
                    // Public variables are drawn after base.OnPaint so they appear on top of the
                    // body the base class has already painted.
                    DrawPublicVariable(e.Graphics, sf, stringFont);
                }
            }
            catch
            { // Occur the Exception when Context changed in Editing operation.
            }
            finally
            {
                ResetDrawScale(e.Graphics);
            }
        }

        /// @~japanese
        /// <summary>
        /// ファンクションブロックタイトル名の描画
        /// </summary>
        /// <param name="graphics">描画先</param>
        /// <param name="format">ファンクションブロックタイトルの描画オプション</param>
        /// <param name="stringFont">ファンクションブロックタイトルのフォント</param>
        /// @~english
        /// <summary>
        /// Drawing of function block title name
        /// </summary>
        /// <param name = "graphics"> Drawing destination </ param>
        /// <param name = "format"> Drawing option of function block title </ param>
        /// <param name = "stringFont"> font of function block title </ param>
        /// @~
        protected override void DrawTitle(Graphics graphics, StringFormat stringformat, Font stringFont)
        {
            // FBが非表示となっている場合は、タイトルを描画しない
            if (m_actualHeights[0] == 0) return;

            // Label-type colour precedence: global labels (with a separate safety-common colour)
            // first, then local labels, and the device colour for everything else.
            Color titleBrushColor = m_fontcolor.DeviceColor;
            if (ProjectInfo.Project.Types.GlobalLabel == m_instanceType)
            {
                if (DeviceLabelSafetyType.SafetyCommon == m_safetyType)
                {
                    titleBrushColor = m_fontcolor.SafetyCommonGvlColor;
                }
                else
                {
                    titleBrushColor = m_fontcolor.GlobalLabelColor;
                }
            }
            else if (ProjectInfo.Project.Types.LocalLabel == m_instanceType)
            {
                titleBrushColor = m_fontcolor.LocalLabelColor;
            }
            else if (Show_Device_Label_Type.UndefinedLabel == m_showType)
            {
                titleBrushColor = m_fontcolor.DeviceColor;
            }
            
            using (Font stringFont2 = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
            {
                // The combined "instance(type)" string is measured only to find the horizontal
                // margin that would centre both parts together.
                SizeF szMeasure = graphics.MeasureString(m_instanceName + "(" + m_dataName + ")", stringFont2);

                // 10 extra pixels leave a gap on each side so the centred text does not touch the
                // box border.
                szMeasure.Width += 10.0f;

                // Example: a 200-pixel control with text measured at 140+10 gives interval
                // (200-150)/2-1 = 24.
                int interval = (int)(ClientRectangle.Width - szMeasure.Width) / 2 - 1;

                int padding = 0;
                // When the text is wider than the control, interval is clamped to 2 and padding
                // stays 0; otherwise padding 2 is added back when widths are recomputed below.
                if (2 > interval)
                {
                    interval = 2;
                }
                else
                {
                    padding = 2;
                }

                SizeF szFbInstanceName = graphics.MeasureString(m_instanceName, stringFont2, (int)(szMeasure.Width));
                // Adding 0.9 before truncation rounds the measured width up so the last glyph is
                // not clipped.
                int fbInstanceWidth = (int)(szFbInstanceName.Width + 0.9f);

                SizeF szInstanceName = graphics.MeasureString("(" + m_dataName + ")", stringFont2, (int)(szMeasure.Width));
                // The type part is capped at MinWidthDataName so that a long type name cannot push
                // the instance name out of view.
                int dataLen = (int)(szInstanceName.Width < Editor.Common.LadderEditorDefine.MinWidthDataName ? szInstanceName.Width : Editor.Common.LadderEditorDefine.MinWidthDataName);

                // If instance name plus the reserved type width do not fit, the instance name
                // width shrinks so at least MinWidthDataName remains for "(type)".
                if (ClientRectangle.Width - dataLen < interval*2 + fbInstanceWidth)
                {
                    fbInstanceWidth = ClientRectangle.Width - Editor.Common.LadderEditorDefine.MinWidthDataName - ((int)(interval - padding) * 2);
                }

                // The type part is then trimmed to whatever width is left to the right of the
                // instance name.
                if (ClientRectangle.Width < ((int)interval * 2 + fbInstanceWidth + szInstanceName.Width))
                {
                    szInstanceName.Width = (float)(ClientRectangle.Width - ((int)(interval - padding) * 2) - fbInstanceWidth);
                }

                using (SolidBrush brush = new SolidBrush(titleBrushColor))
                {
                    stringformat.Alignment = StringAlignment.Near;
                    // The height allows as many lines as the label-display option sets, so
                    // multi-line instance names get a box tall enough for them.
                    SizeF sz = new SizeF((float)( fbInstanceWidth + 4), stringFont2.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay));
                    StringFormat strFmt = new StringFormat(stringformat);
                    uint scale = 1;
                    // The display string and format may be rewritten to fit sz under the
                    // label-name display option; sz is passed by reference and may change.
                    string drawString = LabelUtility.GetDisplayLabelStringFromOption(m_instanceName, m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), ref sz, m_optionData.LabelNameDisplayValue, scale, graphics, stringFont, ref strFmt);
                    graphics.DrawString(drawString, stringFont, brush, new RectangleF(interval, 3, sz.Width, sz.Height), strFmt);
                }

                using (SolidBrush brush = new SolidBrush(m_poutitleColor))
                {
                    stringformat.Alignment = StringAlignment.Near;
                    // The type name starts 4 pixels after the instance name, which matches the +4
                    // added to the instance name box width above.
                    graphics.DrawString("(" + m_dataName + ")", stringFont2, brush, new RectangleF((float)(interval + fbInstanceWidth + 4), 3, szInstanceName.Width + 1, stringFont2.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay)), stringformat);

                    stringformat.Alignment = StringAlignment.Center;
                    // The second line shows the instance comment when there is one, otherwise the
                    // block title; its colour follows the label type, and other types keep the
                    // title colour.
                    if (!string.IsNullOrEmpty(m_instanceComment))
                    {
                        if (ProjectInfo.Project.Types.LocalLabel == m_instanceType)
                        {
                            brush.Color = m_fontcolor.LocalDeviceCommentColor;
                        }
                        else if (ProjectInfo.Project.Types.GlobalLabel == m_instanceType)
                        {
                            brush.Color = m_fontcolor.GlobalDeviceCommentColor;
                        }
                        graphics.DrawString(m_instanceComment, stringFont2, brush, new RectangleF(2, 3 + stringFont2.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), ControlWidth - 8, stringFont.GetHeight()), stringformat);
                    }
                    else
                    {
                        graphics.DrawString(m_title, stringFont2, brush, new RectangleF(2, 3 + stringFont2.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), ControlWidth - 8, stringFont.GetHeight()), stringformat);
                    }
                }
            }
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
        protected virtual float DrawPublicVarMonValue(Graphics graphics, StringFormat stringformat, Font stringFont, int index, RectangleF drawRect)
        {
            // The base version draws nothing and returns zero height, so the public-variable rows
            // do not grow outside monitor mode.
            return 0.0f;
        }
        
        /// @~japanese
        /// <summary>
        /// パブリック変数の上部マージン
        /// </summary>
        /// <param name="stringFont">モニタ値のフォント</param>
        /// @~english
        /// <summary>
        /// Upper margin of public variable
        /// </summary>
        /// <param name = "stringFont"> font of the monitor value </ param>
        /// @~
        protected virtual int PublicVariableTopOffset(Font stringFont)
        {
            // The base version adds no offset; subclasses may override it to push the public
            // variables down.
            return 0;
        }

        /// @~japanese
        /// <summary>
        /// パブリック変数の描画
        /// </summary>
        /// <param name="graphics">描画先</param>
        /// <param name="stringformat">パブリック変数名の描画オプション</param>
        /// <param name="stringFont">パブリック変数名のフォント</param>
        /// @~english
        /// <summary>
        /// Drawing of public variables
        /// </summary>
        /// <param name = "graphics"> Drawing destination </ param>
        /// <param name = "stringformat"> Drawing option of public variable name </ param>
        /// <param name = "stringFont"> Font of public variable name </ param>
        /// @~
        private void DrawPublicVariable(Graphics graphics, StringFormat stringformat, Font stringFont)
        {
            // Number of actual height of 2nd factor is 0 shows that arguments are deleted. do not draw.
            if (m_actualHeights.Last() == 0) return;

            // draw public variables.
            using (SolidBrush brushLocalLabelColor = new SolidBrush(Color.Blue))
            using (SolidBrush brush = new SolidBrush(m_fontcolor.DeviceColor))
            {
                // 初期のtopは折りたたまれたときのマージンをもった値が正しいので初期値として使う
                // グリッド外でcell.ModelHeight等を使ってもPOUに行数を足した分が無視された高さが返る
                m_labelVarPublicList.Clear();
                // Rows with height 0 are folded away; the first folded row resets the running top
                // to the top margin, so earlier heights are discarded, and later folded rows are
                // skipped.
                float tempTop = 0f;
                bool isFirstShow = true;
                // The last height entry is left out because the public-variable area itself starts
                // there.
                for (int j = 0; j < m_heights.Length - 1; j++)
                {
                    if (m_heights[j] == 0)
                    {
                        if(isFirstShow)
                        {
                            tempTop = m_iTopMargin;
                            isFirstShow = false;
                        }
                    }
                    else
                    {
                        tempTop += m_heights[j];
                    }
                }

                float iTop = tempTop;

                for (int i = 0; i < m_pubsList.Count; i++)
                {
                    // The trimming setting is saved and restored on each row because the
                    // StringFormat is shared with the caller.
                    StringTrimming preTrimming = stringformat.Trimming;
                    stringformat.Trimming = StringTrimming.EllipsisCharacter;
                    // push label
                    RectangleF rects = new RectangleF(2, iTop, m_centerPos - 6, stringFont.GetHeight() * m_fontcolor.LineWidth);
                    stringformat.Alignment = StringAlignment.Far;
                    // ラベル表示文字列の幅を変更する
                    SizeF psz = new SizeF(rects.Width, rects.Height);
                    StringFormat strFmt = new StringFormat(stringformat);
                    uint scale = 1;
                    string drawString = LabelUtility.GetDisplayLabelStringFromOption(m_pubsList[i].LabelName, 1, ref psz, m_optionData.LabelNameDisplayValue, scale, graphics, stringFont, ref strFmt);
                    graphics.DrawString(drawString, stringFont, brush, rects, strFmt);
                    // value of label
                    RectangleF rect = new RectangleF(m_centerPos + 2, iTop, m_centerPos - 6, stringFont.GetHeight() * m_fontcolor.LineWidth);
                    stringformat.Alignment = StringAlignment.Near;
                    graphics.DrawString(m_pubsList[i].Value, stringFont, brushLocalLabelColor, rect, stringformat);
                    iTop += stringFont.GetHeight();

                    // 変数位置コントロールを設定する
                    Rectangle rect2 = new Rectangle(m_cellRect.Left+3, m_cellRect.Top + (int)iTop, ControlWidth - 8, (int)stringFont.GetHeight() * m_fontcolor.LineWidth);
                    // The list is cleared and rebuilt on every paint, so hit testing always uses
                    // the layout from the last paint.
                    m_labelVarPublicList.Add( new LabelVarPublic(m_pubsList[i].LabelName, rect2));
                    stringformat.Trimming = preTrimming;

                    // Monitor values take an extra row only when line-value display is on; the
                    // returned height moves the next variable down.
                    if (ProjectInfo.Option.Monitor_Line_Value.Allways_UnShow != m_optionData.MonitorOption.MonitorLineDispMode)
                    {
                        iTop += DrawPublicVarMonValue(graphics, stringformat, stringFont, i, new RectangleF(rects.Left, rect.Top + rect.Height, rects.Width + rect.Width, rect.Height));
                    }
                }
            }
        }

        /// @~japanese
        /// <summary>
        /// マウス右ボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        /// @~english
        /// <summary>
        /// Mouse right button click process
        /// </summary>
        /// <param name = "sender"> event sender </ param>
        /// <param name = "e"> event argument </ param>
        /// @~
        public override void OnMouseRightButtonClicked(object sender, MouseEventArgs e)
        {
            bool isInside = false;

            // The click point is converted to screen coordinates before it is compared with the
            // stored variable rectangles.
            Point X = (sender as Control).PointToScreen(e.Location);

            foreach( LabelVarPublic labelVarPublic in m_labelVarPublicList )
            {
                if( labelVarPublic.DispPosition.Contains(X) )
                {
                    m_varPublic = labelVarPublic.LabelName;
                    isInside = true;
                    break;
                }
            }

            // A hit keeps the right click here so the public-variable menu applies to that
            // variable; anything else goes to the base handling.
            if( !isInside )
            {
                base.OnMouseRightButtonClicked(sender, e);
            }


        }

        /// @~japanese
        /// <summary>
        /// パブリック変数と無効のハンドラ
        /// </summary>
        /// @~english
        /// <summary>
        /// Public variables and invalid handlers
        /// </summary>
        /// @~
        private void OnVarPublicDisabled()
        {
            // HideVarPublic must be set by the owner before the menu is used; a null delegate
            // throws here.
            HideVarPublic(m_varPublic);
        }

        /// @~japanese
        /// <summary>
        /// ラベルとパブリック変数のクラス
        /// </summary>
        /// @~english
        /// <summary>
        /// Label and public variable class
        /// </summary>
        /// @~
        private class LabelVarPublic
        {
            /// @~japanese
            /// <summary>
            /// ラベル名
            /// </summary>
            /// @~english
            /// <summary>
            /// Label name
            /// </summary>
            /// @~
            internal string LabelName { get; set; }

            /// @~japanese
            /// <summary>
            /// 表示位置
            /// </summary>
            /// @~english
            /// <summary>
            /// Display position
            /// </summary>
            /// @~
            internal Rectangle DispPosition { get; set; }

            /// @~japanese
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="labelName">ラベル名</param>
            /// <param name="dispPosition">表示位置</param>
            /// @~english
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name = "labelName"> label name </ param>
            /// <param name = "dispPosition"> display position </ param>
            /// @~
            internal LabelVarPublic(string labelName, Rectangle dispPosition)
            {
                LabelName = labelName;
                DispPosition = dispPosition;
            }
        }
    }
}
