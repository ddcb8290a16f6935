/*
 * Builds the HTML elements of a ladder monitor page and draws the monitor images for several cell
 * kinds. Each Generate method takes a parent HtmlElement, adds at most a small chain of children,
 * and returns the innermost element it added, or the parent unchanged when it adds nothing, so
 * callers can keep nesting. A non-constant monitored value is named through GetDataName and
 * registered with AppendDeviceData, which adds to the hashSavedDevice and sbDeviceData objects
 * passed by ref through every call of one page build. A constant is written straight into the
 * markup as a fixed class, image path or formatted number. The drawing methods shift their
 * rectangle down by one pixel. Several of them turn any drawing failure into
 * LDApplicationException with FAULT_SAVE_MONITOR_HTML.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
    /// <summary>
    /// CrossView エンジン向け モニタ用のHTMLファイルを作成クラス。
    /// </summary>
    internal partial class LDMonitorHtml : LDHtml
    {
        #region LDHtmlのメソッドOverride

        #region CrossViewMonitor

        /// <summary>
        /// EasyDisplay Pou監視表示（一行分）のDivタグを出力する
        /// </summary>
        /// <param name="root">親タグ</param>
        /// <param name="ulLdBodyID">ラダーボディID</param>
        /// <param name="cell">単一Pou（FB、Funステートメントのみで子ネットワークを持たないもの）</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="hashSavedDevice">既に保存しているデバイスへの参照</param>
        /// <param name="dicSavedLabel">既に保存しているラベルとデバイスへの参照</param>
        /// <param name="sbDeviceData">デバイスのデータ</param>
        /// <returns>追加した子タグ</returns>
        private HtmlElement GenerateMonitorPouViewElement(HtmlElement root, ulong ulLdBodyID, ViewCell cell, int rowIndex,
                                                          ref HashSet<string> hashSavedDevice,
                                                          ref Dictionary<Mileria.GXW3.Domain.Managed.Lang.Variable, string> dicSavedLabel,
                                                          ref StringBuilder sbDeviceData)
        {
            // 戻り値のメンバーを格納する変数
            HtmlElement myTag = root;

            // This method returns null, not root, when root or cell is null, unlike the other
            // generators in this class, so a caller must not chain on its result without a check.
            if (root == null || cell == null)
            {
                return null;
            }
            myTag = root;
            // タイトル部
            HtmlElement titleTag = myTag;
            // The FB title nests the instance name, shown as both text and tooltip, above the data
            // type name wrapped in parentheses: DataName "T" becomes "(T)".
            if (cell is FunctionBlockViewCell)
            {
                FunctionBlockViewCell fb = cell as FunctionBlockViewCell;
                HtmlElement fbTitleTag = titleTag.AddChild(new HtmlElement("div", new Attribute("class", "FbFunTitle")));
                HtmlElement titleAllInstanceTag = fbTitleTag.AddChild(new HtmlElement("div"));
                myTag = titleAllInstanceTag.AddChild(new HtmlElement("div", new Attribute("class", "FbTitleLabel")));
                myTag = myTag.AddChild(new HtmlElement("div", new Attribute("class", "Label")));
                myTag.AddAttribute(new Attribute("title", fb.InstanceName));
                myTag.Contents = fb.InstanceName;
                myTag = titleAllInstanceTag.AddChild(new HtmlElement("div", new Attribute("class", "FbTitleType")));
                myTag = myTag.AddChild(new HtmlElement("div"));
                myTag.Contents = "(" + fb.DataName + ")";

                // A title row is added only when the cell carries a non-empty title; otherwise the
                // block shows just instance and type.
                if (fb.Title != string.Empty)
                {
                    myTag = fbTitleTag.AddChild(new HtmlElement("div", new Attribute("class", "FbfunTitleName")));
                    myTag.AddAttribute(new Attribute("title", fb.Title));
                    myTag = myTag.AddChild(new HtmlElement("div"));
                    myTag.Contents = fb.Title;
                }
            }
            else if (cell is FunctionViewCell)
            {
                FunctionViewCell fun = cell as FunctionViewCell;
                HtmlElement funTitleTag = titleTag.AddChild(new HtmlElement("div", new Attribute("class", "FbFunTitle")));
                myTag = funTitleTag.AddChild(new HtmlElement("div", new Attribute("class", "FunTitleType")));
                myTag.Contents = fun.DataName;

                if (fun.Title != string.Empty)
                {
                    myTag = funTitleTag.AddChild(new HtmlElement("div", new Attribute("class", "FbfunTitleName")));
                    myTag.AddAttribute(new Attribute("title", fun.Title));
                    myTag = myTag.AddChild(new HtmlElement("div"));
                    myTag.Contents = fun.Title;
                }
            }

            // pouCell is read only in the argument rows below, and only while a mark counter is
            // below the in or out grid count taken from the block.
            PouViewCell pouCell = cell as PouViewCell;

            // A folded cell stops after its title. The result is the last title element written,
            // or root when the cell is neither an FB nor a function cell.
            if (cell.IsFolding)
            {
                return myTag;
            }

            // グリッドモデルから Block を取得
            LadderViewModel viewModel = m_gridModel.GetLadderViewModel(m_gridControl.LDEditorGridControlID);
            Mileria.GXW3.Domain.Managed.Lang.Id blockID = viewModel.GetLadderBlockID(rowIndex);
            PouCompositeGrid pouCompGrid = viewModel.LadderModel.GetLadderBlock(blockID) as PouCompositeGrid;

            // Inline のマーク個数
            int nInlineCount = 0;
            int nOutlineCount = 0;
            // When the block is not a PouCompositeGrid both counts stay zero, so the argument rows
            // are drawn without any labels or monitor values.
            if (pouCompGrid != null)
            {
                nInlineCount = pouCompGrid.InGrids.Count;
                nOutlineCount = pouCompGrid.OutGrids.Count;
            }

            // These two counters step together once per labelled argument row and index InputVars
            // and OutputVars in order.
            int nInMarkCount = 0;
            int nOutMarkCount = 0;

            // 中間の線がどうなるか （true で 点線、false で実線）決定する List
            List<bool> lstIsDrawInDottledLine = new List<bool>();   // 左線
            List<bool> lstIsDotDummyNote = new List<bool>();    // 中間のドットを出力するか判定
            CreateInOutList(cell, lstIsDotDummyNote, lstIsDrawInDottledLine, rowIndex);
            // The index is raised before it is used, so entry 0 is never read. With two lists of 4
            // entries, indices 1, 2 and 3 are visited; the shorter list sets the limit.
            int nDrawCount = 0;
            while (nDrawCount < lstIsDrawInDottledLine.Count() - 1 && nDrawCount < lstIsDotDummyNote.Count() - 1)
            {
                nDrawCount++;
                // A dotted entry writes a note div and a line div and takes no label, so the mark
                // counters do not move.
                if (lstIsDrawInDottledLine[nDrawCount])
                {
                    // ドット線
                    titleTag.AddChild(new HtmlElement("div", new Attribute("class", "FbFunDummyNote")));

                    titleTag.AddChild(new HtmlElement("div", new Attribute("class", "FbFunDummyNoteLine")));
                }
                else
                {
                    // A solid entry without the dot flag gets an empty argument div, which keeps
                    // the row spacing without a connection label.
                    if (!lstIsDotDummyNote[nDrawCount])
                    {
                        // 実線で描くのは、それっぽい結線口があるところだけ
                        titleTag.AddChild(new HtmlElement("div", new Attribute("class", "FbFunArgument")));
                    }
                    else
                    {
                        // Input and output sub-divs are both created while either side still has
                        // labels left, so an exhausted side keeps an empty slot and the columns
                        // stay aligned.
                        HtmlElement funArgumentTag = titleTag.AddChild(new HtmlElement("div", new Attribute("class", "FbFunArgument")));
                        if (nInMarkCount < nInlineCount || nOutMarkCount < nOutlineCount)
                        {
                            // 入力側
                            HtmlElement funInputTag = funArgumentTag.AddChild(new HtmlElement("div", new Attribute("class", "FbFunInput")));
                            // 出力側
                            HtmlElement funOutputTag = funArgumentTag.AddChild(new HtmlElement("div", new Attribute("class", "FbFunOutput")));
                            // The input label uses LabelName as text and tooltip. The comment div
                            // follows only when a comment exists and device comments are turned
                            // on.
                            if (nInMarkCount < nInlineCount)
                            {
                                myTag = funInputTag.AddChild(new HtmlElement("div", new Attribute("class", "Label")));
                                myTag.AddAttribute(new Attribute("title", pouCell.InputVars[nInMarkCount].LabelName.ToString()));
                                myTag.Contents = pouCell.InputVars[nInMarkCount].LabelName;
                                // デバイスコメント
                                if (String.Empty != pouCell.InputVars[nInMarkCount].Comment && m_isDeviceCommentVisible)
                                {
                                    myTag = funInputTag.AddChild(new HtmlElement("div", new Attribute("class", "comment")));
                                    myTag.AddAttribute(new Attribute("title", pouCell.InputVars[nInMarkCount].Comment));
                                    myTag.Contents = pouCell.InputVars[nInMarkCount].Comment;
                                }
                                // The monitor value for the input goes under the same input div.
                                // myTag now holds whatever that call returns, which may be
                                // funInputTag itself.
                                myTag = GenerateMonitorFbMonValHtmlElement(ulLdBodyID, cell, pouCell.InputVars[nInMarkCount].LabelName, funInputTag, IoMode.In, ref hashSavedDevice, ref dicSavedLabel, ref sbDeviceData);
                            }
                            // The output side repeats the input steps against OutputVars, so input
                            // i and output i always share row i.
                            if (nOutMarkCount < nOutlineCount)
                            {
                                myTag = funOutputTag.AddChild(new HtmlElement("div", new Attribute("class", "Label")));
                                myTag.AddAttribute(new Attribute("title", pouCell.OutputVars[nOutMarkCount].LabelName.ToString()));
                                myTag.Contents = pouCell.OutputVars[nOutMarkCount].LabelName;

                                // デバイスコメント
                                if (String.Empty != pouCell.OutputVars[nOutMarkCount].Comment && m_isDeviceCommentVisible)
                                {
                                    myTag = funOutputTag.AddChild(new HtmlElement("div", new Attribute("class", "comment")));
                                    myTag.AddAttribute(new Attribute("title", pouCell.OutputVars[nOutMarkCount].Comment));
                                    myTag.Contents = pouCell.OutputVars[nOutMarkCount].Comment;
                                }
                                myTag = GenerateMonitorFbMonValHtmlElement(ulLdBodyID, cell, pouCell.OutputVars[nOutMarkCount].LabelName, funOutputTag, IoMode.Out, ref hashSavedDevice, ref dicSavedLabel, ref sbDeviceData);
                            }
                        }

                        // Both counters move even if one side is already used up. With 3 inputs
                        // and 1 output, row 1 shows in0 and out0, and rows 2 and 3 show in1 and
                        // in2 alone.
                        nInMarkCount++;
                        nOutMarkCount++;
                    }
                }
            }

            // Public variables are listed only for FB cells. They come after all argument rows,
            // each in its own FbFrame with label, initial value and monitor value.
            if (cell is FunctionBlockViewCell)
            {
                FunctionBlockViewCell fbCell = cell as FunctionBlockViewCell;

                if (0 < fbCell.PublicVars.Count)
                {
                    HtmlElement funPublicVarTag = titleTag.AddChild(new HtmlElement("div", new Attribute("class", "FbVarPublic")));

                    // strTitle collects "Label:Value, " for each variable. The ":Value" part is
                    // left out when the value is empty.
                    string strTitle = String.Empty;
                    for (int nVarCount = 0; nVarCount < fbCell.PublicVars.Count; nVarCount++)
                    {
                        HtmlElement frameTag = funPublicVarTag.AddChild(new HtmlElement("div", new Attribute("class", "FbFrame")));
                        HtmlElement funPublicTag = frameTag.AddChild(new HtmlElement("div", new Attribute("class", "PublicVar")));
                        myTag = funPublicTag.AddChild(new HtmlElement("div", new Attribute("class", "PublicLabel")));
                        myTag = myTag.AddChild(new HtmlElement("div"));
                        myTag.Contents = fbCell.PublicVars[nVarCount].LabelName;
                        myTag = funPublicTag.AddChild(new HtmlElement("div", new Attribute("class", "PublicInitValue")));
                        myTag = myTag.AddChild(new HtmlElement("div"));
                        myTag.Contents = fbCell.PublicVars[nVarCount].Value;

                        myTag = GenerateMonitorFbMonValHtmlElement(ulLdBodyID, cell, fbCell.PublicVars[nVarCount].LabelName, frameTag, IoMode.PublicVar, ref hashSavedDevice, ref dicSavedLabel, ref sbDeviceData);

                        strTitle += fbCell.PublicVars[nVarCount].LabelName +
                                    ((String.Empty != (fbCell.PublicVars[nVarCount].Value)) ? ":" + fbCell.PublicVars[nVarCount].Value : "") + ", ";
                    }

                    // The trailing ", " is cut off, so "A:1, B, " becomes "A:1, B". With at least
                    // one variable the check always holds, because every entry ends in that
                    // two-character separator.
                    if (2 <= strTitle.Length)
                    {
                        strTitle = strTitle.Substring(0, strTitle.Length - 2);
                    }
                    funPublicVarTag.AddAttribute(new Attribute("title", strTitle));
                }
            }

            // The returned element is the last one touched, which can be a monitor value div, a
            // label, or a title element.
            return myTag;
        }

        #region 画像タグ 

        /// <summary>
        /// モニタ画像タグのHtmlElementを生成する。
        /// </summary>
        /// <param name="imgTag">画像タグ</param>
        /// <param name="cell">セル値</param>
        /// <param name="monInfo">モニタデータ</param>
        /// <param name="hashSavedDevice">既に保存しているデバイスへの参照</param>
        /// <param name="sbDeviceData">デバイスのデータ</param>
        /// <param name="imgName">画像ファイル名称</param>
        /// <param name="root">親タグ</param>
        /// <returns>追加した子タグ</returns>
        private HtmlElement GenerateMonitorImageHtmlElement(Tag imgTag, ViewCell cell,
                                                                MonitorValueInfo monInfo,
                                                                ref HashSet<string> hashSavedDevice,
                                                                ref StringBuilder sbDeviceData,
                                                                string imgName, HtmlElement root)
        {
            // 戻り値のメンバーを格納する変数
            HtmlElement myTag = root;

            // Without a tag nothing is added and the parent is returned.
            if (imgTag == null)
            {
                return myTag;
            }

            // The element is returned even when the tag has no attributes, so it can exist without
            // a source attribute.
            myTag = myTag.AddChild(new HtmlElement(imgTag.Name));

            if (imgTag.Attribute == null)
            {
                return myTag;
            }

            // The name of the first tag attribute is reused for the image source. Its value is
            // chosen by one of three cases: a fixed image, a live expression, or a fixed on/off
            // image for a constant.
            if (0 < imgTag.Attribute.Count)
            {
                // Attributeを編集した状態で、属性値に付与する。
                if (cell.IsFolding || (LadderViewCellCommon.ViewCellKey.NullCellKey != cell.RendererKey && cell.RendererKey != LadderViewCellCommon.ViewCellKey.LDICellKey && cell.RendererKey != LadderViewCellCommon.ViewCellKey.CoilCellKey
                    && cell.RendererKey != LadderViewCellCommon.ViewCellKey.McNestNoKey && cell.RendererKey != LadderViewCellCommon.ViewCellKey.McNameKey))
                {
                    // The path is m_monitorPathHead, then m_imgFileRelativeDirSlash, imgName and
                    // m_imgExtension, with no bit state suffix.
                    StringBuilder strBuil = new StringBuilder();

                    strBuil.Append(this.m_monitorPathHead);
                    strBuil.Append(m_imgFileRelativeDirSlash);
                    strBuil.Append(imgName);
                    strBuil.Append(m_imgExtension);
                    myTag.AddAttribute(new Attribute(imgTag.Attribute[0].Name, strBuil.ToString()));
                }
                else if (!monInfo.IsConstant)
                {
                    // For a live value the attribute name gets the m_colon prefix, and its value
                    // is the expression from GetImgTagSrcString, which also registers the device
                    // data.
                    string strImgTagSrc = GetImgTagSrcString(monInfo, imgName, ref hashSavedDevice, ref sbDeviceData);
                    myTag.AddAttribute(new Attribute(m_colon + imgTag.Attribute[0].Name, strImgTagSrc));
                }
                else
                {
                    // A constant picks m_imgBitOn or m_imgBitOff from its bit value and places it
                    // between the image name and the extension. No device data is recorded,
                    // because the value never changes.
                    StringBuilder strBuil = new StringBuilder();

                    strBuil.Append(this.m_monitorPathHead);
                    strBuil.Append(m_imgFileRelativeDirSlash);
                    strBuil.Append(imgName);
                    if (monInfo.ConstantValue.AsBit().Data)
                    {
                        strBuil.Append(m_imgBitOn);
                    }
                    else
                    {
                        strBuil.Append(m_imgBitOff);
                    }

                    strBuil.Append(m_imgExtension);
                    myTag.AddAttribute(new Attribute(imgTag.Attribute[0].Name, strBuil.ToString()));
                }
            }

            // The second tag attribute, when present, is copied unchanged.
            if (1 < imgTag.Attribute.Count)
            {
                // Attributeを編集した状態で、属性値に付与する。
                myTag.AddAttribute(imgTag.Attribute[1]);
            }

            return myTag;
        }
        #endregion 画像タグ

        #region テキスト表示するタグ

        /// <summary>
        /// テキスト領域タグのHtmlElementを生成するにあたり、子Htmlの[評価領域]を出して良いかどうかをチェックする。
        /// </summary>
        /// <param name="txtTag">テキスト表示するタグ</param>
        /// <param name="cell">セル値</param>
        /// <returns>判定結果</returns>
        private bool ExistCellDisplayString(Tag txtTag, ViewCell cell)
        {
            // Without a tag or a content delegate nothing can be shown, so the evaluation area is
            // suppressed.
            if (txtTag == null || txtTag.DelContents == null)
            {
                return false;
            }

            // 表示文字列が無い場合
            if (String.IsNullOrEmpty(txtTag.DelContents(cell)))
            {
                return false;
            }

            return true;
        }

        #endregion テキスト表示するタグ

        #region Deviceタグ

        /// <summary>
        /// デバイスタグのHtmlElementを生成する。
        /// </summary>
        /// <param name="devTag">Deviceタグ</param>
        /// <param name="cell">セル値</param>
        /// <param name="style">対象となるGridのスタイル</param>
        /// <param name="root">親タグ</param>
        /// <returns>追加した子Div</returns>
        private HtmlElement GenerateMonitorDeviceHtmlElement(Tag devTag, ViewCell cell, GridStyleInfo style, HtmlElement root)
        {
            // 戻り値のメンバーを格納する変数
            HtmlElement myTag = root;

            // Without a tag nothing is added and the parent is returned.
            if (devTag == null)
            {
                return myTag;
            }

            // The m_bShuhen flag set below marks the element for vertical writing.
            myTag = myTag.AddChild(new HtmlElement(devTag.Name));

            // 縦書きかどうかを判定する
            if (cell is PIStatementViewCell)
            {
                myTag.m_bShuhen = CommentStorageType.Shuhen == ((PIStatementViewCell)style.CellValue).StorageType;
			}
            else if (cell is StatementViewCell)
            {
                myTag.m_bShuhen = CommentStorageType.Shuhen == ((StatementViewCell)style.CellValue).StorageType;
			}
			else if (cell is NoteViewCell)
            {
                myTag.m_bShuhen = CommentStorageType.Shuhen == ((NoteViewCell)style.CellValue).StorageType;
            }

            // Only the first tag attribute is copied.
            if (devTag.Attribute != null && 0 < devTag.Attribute.Count)
            {
                myTag.AddAttribute(devTag.Attribute[0]);
            }

            // The class comes from the tag's delegate, evaluated for this cell, and is added after
            // the copied attribute.
            if (devTag.DelDevClass != null)
            {
                myTag.AddAttribute(new Attribute("class", devTag.DelDevClass(cell)));
            }

            // デバイスコメントの出力
            if (devTag.DelTitle != null)
            {
                myTag.AddAttribute(new Attribute("title", devTag.DelTitle(cell)));
            }

            return myTag;
        }
        #endregion Deviceタグ

        #region DeviceLabelタグ

        /// <summary>
        /// デバイスラベル名タグのHtmlElementを生成する。
        /// </summary>
        /// <param name="devlblTag">Devlblタグ</param>
        /// <param name="cell">セル値</param>
        /// <param name="root">親タグ</param>
        /// <returns>追加した子タグ</returns>
        private HtmlElement GenerateMonitorDevLblHtmlElement(Tag devlblTag, ViewCell cell, HtmlElement root)
        {
            // 戻り値のメンバーを格納する変数
            HtmlElement myTag = root;

            // The delegate's result becomes the class of a new div. Without the tag or delegate
            // the parent is returned.
            if (devlblTag != null && devlblTag.DelContents != null)
            {
                myTag = myTag.AddChild(new HtmlElement("div", new Attribute("class", devlblTag.DelContents(cell))));
            }

            return myTag;
        }
        #endregion DeviceLabelタグ

        #region Spanタグ

        /// <summary>
        /// スパンタグのHtmlElementを生成する。
        /// </summary>
        /// <param name="spanTag">スパンタグ</param>
        /// <param name="cell">セル値</param>
        /// <param name="monInfo">モニタデータ</param>
        /// <param name="root">親タグ</param>
        /// <returns>追加した子spanタグ</returns>
        private HtmlElement GenerateMonitorSpanHtmlElement(Tag spanTag, ViewCell cell, MonitorValueInfo monInfo, HtmlElement root)
        {
            // 戻り値のメンバーを格納する変数
            HtmlElement myTag = root;

            // Without a tag nothing is added and the parent is returned.
            if (spanTag == null)
            {
                return myTag;
            }

            myTag = myTag.AddChild(new HtmlElement(spanTag.Name));

            // Without attributes the bare span is returned and no style is applied.
            if (spanTag.Attribute == null)
            {
                return myTag;
            }

            if (0 < spanTag.Attribute.Count)
            {
                myTag.AddAttribute(spanTag.Attribute[0]);
            }

            // A style is added only when IsAddSpanStyle agrees. Both branches then read the second
            // attribute, so the tag needs at least two attributes here.
            if (IsAddSpanStyle(spanTag, cell, monInfo))
            {
                // A live value gets a style expression under the m_colon-prefixed name of the
                // second attribute. DelIsDevice tells GetSpanTagStyleString whether the cell shows
                // a device.
                if (!monInfo.IsConstant)
                {
                    string strSpanStyleColor_Bit = GetSpanTagStyleString(spanTag.DelIsDevice(cell), monInfo);
                    myTag.AddAttribute(new Attribute(m_colon + spanTag.Attribute[1].Name, strSpanStyleColor_Bit));
                }
                else if ((monInfo.ConstantValue != null) && (monInfo.ConstantValue.AsBit().Data))
                {
                    // 定数でビットONの場合、ON時のスタイルを付与する。
                    myTag.AddAttribute(new Attribute(spanTag.Attribute[1].Name, GetBitOnStyleString()));
                }
            }

            return myTag;
        }
        #endregion Spanタグ

        #region Preタグ

        /// <summary>
        /// Preタグのを生成する。
        /// </summary>
        /// <param name="preTag">Preタグ</param>
        /// <param name="root">親タグ</param>
        /// <returns>追加した子Pre</returns>
        private HtmlElement GenerateMonitorPreHtmlElement(Tag preTag, HtmlElement root)
        {
            // 戻り値のメンバーを格納する変数
            HtmlElement myTag = root;

            // With no tag the parent is returned, so later children land directly under it.
            if (preTag != null)
            {
                myTag = myTag.AddChild(new HtmlElement(preTag.Name));
            }

            return myTag;
        }

        /// <summary>
        /// Codeタグのを生成する。
        /// </summary>
        /// <param name="codeTag">Codeタグ</param>
        /// <param name="root">親タグ</param>
        /// <returns>追加した子Code</returns>
        private HtmlElement GenerateMonitorCodeHtmlElement(Tag codeTag, HtmlElement root)
        {
            // 戻り値のメンバーを格納する変数
            HtmlElement myTag = root;

            // With no tag the parent is returned, so later children land directly under it.
            if (codeTag != null)
            {
                myTag = myTag.AddChild(new HtmlElement(codeTag.Name));
            }

            return myTag;
        }
        #endregion Preタグ

        #region Commentタグ

        /// <summary>
        /// コメントタグのHtmlElementを生成にあたり、Htmlのコメントを出して良いかどうかをチェックして、出して良ければ値作ってDivタグをルートに追加する
        /// </summary>
        /// <param name="commentTag">コメントタグ</param>
        /// <param name="cell">セル値</param>
        /// <param name="root">親タグ</param>
        /// <returns>追加した子Div</returns>
        private HtmlElement GenerateMonitorCommentHtmlElement(Tag commentTag, ViewCell cell, HtmlElement root)
        {
            // 戻り値のメンバーを格納する変数
            HtmlElement myTag = root;

            // A comment is written only when all of these hold: a tag, device comments turned on,
            // an unfolded cell, at least one attribute, and a comment delegate.
            if (commentTag != null &&
                m_isDeviceCommentVisible &&
                !cell.IsFolding &&
                commentTag.Attribute != null &&
                0 < commentTag.Attribute.Count &&
                commentTag.DelComment != null)
            {
                // The delegate's text becomes both the element content and its tooltip. An empty
                // result adds nothing, and the parent is returned.
                string strData = commentTag.DelComment(cell);
                if (!String.IsNullOrEmpty(strData))
                {
                    myTag = myTag.AddChild(new HtmlElement(commentTag.Name));
                    myTag.AddAttribute(commentTag.Attribute[0]);
                    myTag.AddAttribute(new Attribute("title", strData));
                    myTag.Contents = strData;
                }
            }
            return myTag;
        }
        #endregion Commentタグ

        #region モニタ値タグ

        /// <summary>
        /// モニタ値タグのHtmlElementを生成する。
        /// </summary>
        /// <param name="monvalueTag">モニタ値タグ</param>
        /// <param name="cell">セル値</param>
        /// <param name="monInfo">モニタデータ</param>
        /// <param name="hashSavedDevice">既に保存しているデバイスへの参照</param>
        /// <param name="sbDeviceData">デバイスのデータ</param>
        /// <param name="root">親タグ</param>
        /// <returns>追加した子div</returns>
        private HtmlElement GenerateMonitorMonValHtmlElement(Tag monvalueTag, ViewCell cell, MonitorValueInfo monInfo,
                                                                 ref HashSet<string> hashSavedDevice, ref StringBuilder sbDeviceData,
                                                                 HtmlElement root)
        {
            // 戻り値のメンバーを格納する変数
            HtmlElement myTag = root;

            // When IsAddMonValElement refuses, nothing is added. Every path below reads
            // monvalueTag.Attribute[0], so the check stands before all of them.
            if (!IsAddMonValElement(monvalueTag, cell, monInfo))
            {
                return myTag;
            }

            myTag = myTag.AddChild(new HtmlElement(monvalueTag.Name));

            // A live value is registered once through AppendDeviceData. Bit types then get a class
            // expression; other types get the tag's attribute plus contents from
            // GetMonitorValueContents.
            if (!monInfo.IsConstant)
            {
                string name = GetDataName(monInfo);
                AppendDeviceData(name, monInfo, ref hashSavedDevice, ref sbDeviceData);

                if (this.m_typeBit == monInfo.DisplayType)
                {
                    string valueString = GetMonValBitClassString(name);
                    myTag.AddAttribute(new Attribute(m_colon + monvalueTag.Attribute[0].Name, valueString));
                }
                else
                {
                    myTag.AddAttribute(monvalueTag.Attribute[0]);
                    myTag.Contents = GetMonitorValueContents(name);
                }
            }
            else if (this.m_typeBit == monInfo.DisplayType)
            {
                // A constant bit gets a fixed on or off class in place of an expression.
                if (monInfo.ConstantValue.AsBit().Data)
                {
                    // 定数
                    myTag.AddAttribute(new Attribute(monvalueTag.Attribute[0].Name, this.m_monBitOnClass));
                }
                else
                {
                    myTag.AddAttribute(new Attribute(monvalueTag.Attribute[0].Name, this.m_monBitOffClass));
                }
            }
            else if (this.m_typeSingle == monInfo.DisplayType)
            {
                //単精度実数
                myTag.AddAttribute(monvalueTag.Attribute[0]);
                // The four DWord bytes are read as an IEEE single value and shown with three
                // decimals, so 1.5 is shown as "1.500".
                double value = BitConverter.ToSingle(monInfo.ConstantValue.AsDWord().Bytes, 0);
                myTag.Contents = string.Format(NumberFormat.DefaultInfo, "{0:F3}", value);
            }
            else if (this.m_typeDouble == monInfo.DisplayType)
            {
                //倍精度実数
                myTag.AddAttribute(monvalueTag.Attribute[0]);
                // A double constant is read from the eight QWord bytes and formatted the same way,
                // with three decimals.
                double value = BitConverter.ToDouble(monInfo.ConstantValue.AsQWord().Bytes, 0);
                myTag.Contents = string.Format(NumberFormat.DefaultInfo, "{0:F3}", value);
            }
            else
            {
                // Every other constant is read as an unsigned 32-bit word, so a stored -1 is shown
                // as 4294967295 in decimal.
                uint dwValue = monInfo.ConstantValue.AsDWord().Data;

                myTag.AddAttribute(monvalueTag.Attribute[0]);

                // Hex mode writes upper-case digits with no prefix: 255 becomes "FF"; otherwise
                // "255".
                if (this.m_monValueDispMode == Monitor_Value.Hex)
                {
                    myTag.Contents = dwValue.ToString("X");
                }
                else
                {
                    myTag.Contents = dwValue.ToString();
                }
            }

            return myTag;
        }

        #endregion モニタ値タグ

        #endregion CrossViewMonitor

        #region モニタ画像描画メソッド
        #region 丸ビットON画像

        /// <summary>
        /// 単一セルのモニタ画像を描画する
        /// </summary>
        /// <param name="cell">セル値</param>
        /// <param name="drawRect">領域</param>
        /// <param name="g">グラフィックス</param>
        private void DrawSingleCellElementViewCellMonitorImage(ViewCell cell, Graphics g, Rectangle drawRect)
        {
            // The background and vertical line go first, so the symbol drawn last sits on top of
            // them.
            DrawMonitorBackGround(cell, g, drawRect);
            DrawVLine(g, drawRect, cell);

            // モニタ画像のずれを調整
            Rectangle retangleMonitor = new Rectangle(
                new Point(drawRect.Left, drawRect.Top + 1),
                new Size(drawRect.Width, drawRect.Height - 1));

            // The horizontal center is the mean of the left and right edges: Left 10 and Right 50
            // give 30.
            int hCenter = (retangleMonitor.Left + retangleMonitor.Right) / 2;
            int vMonitor = retangleMonitor.Top + m_hLineHeight;

            Color unitC = new Color();
            RectangleF contact = new RectangleF();
            // DrawMonitorValue supplies the color and contact area that DrawSymbol takes next, so
            // these two calls must keep this order.
            DrawMonitorValue(cell, g, retangleMonitor, hCenter, vMonitor, out unitC, out contact);
            DrawSymbol(cell, g, retangleMonitor, hCenter, vMonitor, unitC, contact);
        }

        #endregion 丸ビットON画像

        #region マシン番号
        /// <summary>
        /// マシン番号セル モニタ画像出力処理
        /// </summary>
        /// <param name="cell">セル値</param>
        /// <param name="g">グラフィックス</param>
        /// <param name="drawRectangle">領域</param>
        private void DrawMcNoCellMonitorImage(ViewCell cell, Graphics g, Rectangle drawRectangle)
        {
            // モニタ画像のずれを調整
            Rectangle baseRect = new Rectangle(
                new Point(drawRectangle.Left, drawRectangle.Top + 1),
                new Size(drawRectangle.Width, drawRectangle.Height - 1));
            try
            {
                // The symbol height is twice SYMBOL_HEIGHT less PADDING_WIDTH, and the draw call
                // below gets it one pixel smaller.
                int nSymbolHeight = (SYMBOL_HEIGHT - PADDING_WIDTH) * 2;
                int nSymbolWidth = SYMBOL_WIDTH;

                int vCenter = baseRect.Top + m_hLineHeight;
                // The square is centered half a symbol width in from the right edge, which places
                // it at the cell's right side.
                int x = baseRect.Right - nSymbolWidth / 2;

                RectangleF contact = RectangleF.Empty;
                // The contact area returned by the drawing call is not used here.
                MonitorValueUtility.DrawSqueaBitOn(g, m_gridModel.FontColor.MonitorColor, x, vCenter, nSymbolWidth, nSymbolHeight - 1, out contact);
            }
            catch
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(
                    Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }
        #endregion マシン番号

        #region マシン名
        /// <summary>
        /// マシン名セル モニタ画像出力処理
        /// </summary>
        /// <param name="cell">セル値</param>
        /// <param name="g">グラフィックス</param>
        /// <param name="drawRectangle">領域</param>
        private void DrawMcNameCellMonitorImage(ViewCell cell, Graphics g, Rectangle drawRectangle)
        {
            // モニタ画像のずれを調整
            Rectangle baseRect = new Rectangle(
                new Point(drawRectangle.Left, drawRectangle.Top + 1),
                new Size(drawRectangle.Width, drawRectangle.Height - 1));
            try
            {
                int nSymbolHeight = (SYMBOL_HEIGHT - PADDING_WIDTH) * 2;
                int nSymbolWidth = SYMBOL_WIDTH;

                int vCenter = baseRect.Top + m_hLineHeight;
                // This mirrors the machine number drawing, but centers the square half a width in
                // from the left edge.
                int x = baseRect.Left + nSymbolWidth / 2;

                RectangleF contact = RectangleF.Empty;
                MonitorValueUtility.DrawSqueaBitOn(g, m_gridModel.FontColor.MonitorColor, x, vCenter, nSymbolWidth, nSymbolHeight - 1, out contact);
            }
            catch
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(
                    Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }
        #endregion マシン名

        #region 命令

        /// <summary>
        /// 描画用Grid（命令）Imageの更新処理
        /// </summary>	
        /// <param name="cell">ビューセル</param>
        /// <param name="g">グラフィックス</param>
        /// <param name="drawRectangle">領域</param>
        private void DrawCommandCellMonitorImage(ViewCell cell, Graphics g, Rectangle drawRectangle)
        {
            // The background is drawn before the foreground, so the foreground stays visible on
            // top.
            DrawCommandCellMonitorBackGround(cell, g, drawRectangle);
            DrawCommandCellMonitorForceGround(g, drawRectangle, cell);
        }

        /// <summary>
        /// 描画用Grid（引数）Imageの更新処理
        /// </summary>	
        /// <param name="cell">ビューセル</param>
        /// <param name="g">グラフィックス</param>
        /// <param name="drawRectangle">領域</param>
        private void DrawArgumentCellMonitorImage(ViewCell cell, Graphics g, Rectangle drawRectangle)
        {
            DrawMonitorBackGround(cell, g, drawRectangle);

            // モニタ画像のずれを調整
            Rectangle rctMonitor = new Rectangle(new Point(drawRectangle.Left, drawRectangle.Top + 1), new Size(drawRectangle.Width, drawRectangle.Height - 1));

            try
            {
                // GetCommandCellHeight is called before CalcurateTopCordinate, and nothing is
                // taken from it here.
                GetCommandCellHeight();
                // The pen uses the grid's line color and width and is disposed when the block
                // ends.
                using (Pen pen = new Pen(m_gridModel.FontColor.LineColor, m_gridModel.FontColor.LineWidth))
                {
                    // The box starts CalcurateTopCordinate pixels below the shifted top, and its
                    // height loses that offset plus BOTTOM_MARGIN.
                    Rectangle squareRectangle = new Rectangle(
                        rctMonitor.Left,
                        rctMonitor.Top + CalcurateTopCordinate(),
                        (rctMonitor.Width),
                        (rctMonitor.Height - CalcurateTopCordinate() - BOTTOM_MARGIN));

                    // Only the top, bottom and right edges are drawn; the left side stays open.
                    // Right - 1 keeps the lines inside the cell.
                    g.DrawLine(pen, new Point(squareRectangle.Left, squareRectangle.Top), new Point(squareRectangle.Right - 1, squareRectangle.Top));
                    g.DrawLine(pen, new Point(squareRectangle.Left, squareRectangle.Bottom), new Point(squareRectangle.Right - 1, squareRectangle.Bottom));
                    g.DrawLine(pen, new Point(squareRectangle.Right - 1, squareRectangle.Top), new Point(squareRectangle.Right - 1, squareRectangle.Bottom));
                }
            }
            catch
            {
                throw new LDApplicationException(
                    LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }
        #endregion 命令

        #region Public変数

        /// <summary>
        /// FB利用文で使用された対応ラベル・デバイス情報の監視情報タグを生成して返す
        /// </summary>
        /// <param name="ulLdBodyID">ラダーボディID</param>
        /// <param name="cell">ビューセル</param>
        /// <param name="labelName">ラベル名</param>
        /// <param name="root">返答先のDIV</param>
        /// <param name="ioMode">IO</param>
        /// <param name="hashSavedDevice">保存用ハッシュ</param>
        /// <param name="dicSavedLabel">変数もデバイスも保存用辞書</param>
        /// <param name="sbDeviceData">デバイスのデータ、保存用文字列</param>
        /// <returns>監視情報タグ</returns>
        private HtmlElement GenerateMonitorFbMonValHtmlElement
            (ulong ulLdBodyID, ViewCell cell, string labelName, HtmlElement root, IoMode ioMode,
             ref HashSet<string> hashSavedDevice, ref Dictionary<Mileria.GXW3.Domain.Managed.Lang.Variable, string> dicSavedLabel,
             ref StringBuilder sbDeviceData)
        {
            // 戻り値のメンバーを格納する変数
            HtmlElement myTag = root;

            // When the line display mode is Allways_UnShow, no monitor values are written for FB
            // arguments or public variables.
            if (m_monitorLineDispMode == Monitor_Line_Value.Allways_UnShow)
            {
                return myTag;
            }

            MonitorValueInfo monInfo;
            // The label is resolved to its assigned device, with dicSavedLabel passed along.
            // Without a device the parent is returned.
            if (!GetFbLabelAssignedDevice(ulLdBodyID, cell, labelName, ioMode, ref dicSavedLabel, out monInfo))
            {
                return myTag;
            }

            if (!IsAddFBMonValElement(cell, monInfo))
            {
                return myTag;
            }

            string dataName = GetDataName(monInfo);
            // An empty data name leaves the parent untouched, and no device data is recorded for
            // it.
            if (string.IsNullOrEmpty(dataName))
            {
                return myTag;
            }
            // The data is registered before the div is created, so it is recorded even though the
            // div depends only on the display type.
            AppendDeviceData(dataName, monInfo, ref hashSavedDevice, ref sbDeviceData);

            // The value div hangs directly under root, as a sibling of the label and comment divs
            // already there.
            myTag = root.AddChild(new HtmlElement("div"));

            // Public variables use the Public variants of the bit class expression and the value
            // class; arguments use the MonValue variants.
            if (IoMode.PublicVar == ioMode)
            {
                if (m_typeBit == monInfo.DisplayType)
                {
                    string valueString = GetPublicMonValBitClassString(dataName);
                    myTag.AddAttribute(new Attribute(":class", valueString));
                }
                else
                {
                    myTag.AddAttribute(new Attribute("class", "PublicMonValue"));
                    myTag.Contents = GetMonitorValueContents(dataName);
                }
            }
            else
            {
                if (m_typeBit == monInfo.DisplayType)
                {
                    string valueString = GetMonValBitClassString(dataName);
                    myTag.AddAttribute(new Attribute(":class", valueString));
                }
                else
                {
                    myTag.AddAttribute(new Attribute("class", "MonValue"));
                    myTag.Contents = GetMonitorValueContents(dataName);
                }
            }

            return myTag;
        }

        #endregion Public変数
        #endregion モニタ画像描画メソッド

        #endregion LDHtmlのメソッドOverride

        #region 固有メソッド
        #region モニタ画像取得メソッド
        #region GetImge
        /// <summary>
        /// ターゲット画像ファイルを取得して返す。
        /// </summary>
        /// <param name="monInfo">モニタデータ</param>
        /// <param name="imgName">画像ファイル名称</param>
        /// <param name="hashSavedDevice">保存用ハッシュ</param>
        /// <param name="sbDeviceData">デバイスのデータ、保存用文字列</param>
        /// <returns>取得したImage文字列</returns>
        private string GetImgTagSrcString(MonitorValueInfo monInfo, string imgName,
                                                ref HashSet<string> hashSavedDevice, ref StringBuilder sbDeviceData)
        {
            // The result reads: m_monitorPathHead in single quotes, then m_strPlus, m_imgFuncName,
            // m_leftBracket, the image name argument, m_markComma, the data name argument and
            // m_rightBracket.
            StringBuilder strBuil = new StringBuilder();

            strBuil.Append(m_singleQuotes);
            strBuil.Append(this.m_monitorPathHead);
            strBuil.Append(m_singleQuotes);
            strBuil.Append(m_strPlus);
            strBuil.Append(this.m_imgFuncName);
            strBuil.Append(m_leftBracket);
            // An empty image name is written as m_nullString, without quotes, so the argument
            // count stays at two.
            if (!String.IsNullOrEmpty(imgName))
            {
                strBuil.Append(m_singleQuotes);
                strBuil.Append(imgName);
                strBuil.Append(m_singleQuotes);
            }
            else
            {
                strBuil.Append(m_nullString);
            }

            strBuil.Append(m_markComma);
            string dataName = GetDataName(monInfo);
            // The device data is registered only when there is a data name. An empty name becomes
            // m_nullString and nothing is recorded.
            if (!String.IsNullOrEmpty(dataName))
            {
                strBuil.Append(m_singleQuotes);
                strBuil.Append(dataName);
                strBuil.Append(m_singleQuotes);
                AppendDeviceData(dataName, monInfo, ref hashSavedDevice, ref sbDeviceData);
            }
            else
            {
                strBuil.Append(m_nullString);
            }

            strBuil.Append(m_rightBracket);
            return strBuil.ToString();
        }
        #endregion GetImge
        #endregion モニタ画像取得メソッド
        #endregion 固有メソッド
    }
}
