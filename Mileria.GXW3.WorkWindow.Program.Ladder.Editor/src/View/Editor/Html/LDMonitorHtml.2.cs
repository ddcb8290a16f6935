/*
 * Builds the monitor-mode part of the ladder HTML export: for each view cell it works out what
 * live value to show, draws and saves the cell's images, and nests the cell's HTML elements under
 * a table row. Three resolver methods follow the same path: skip folded or variable-less cells,
 * use a tag delegate to pick a direct query or a lookup through dicSavedLabel, turn constant
 * labels into a constant MonitorValueInfo, and otherwise run timer conversion and type mapping.
 * dicSavedLabel is passed by ref through every call, so each Variable is resolved only once per
 * export. SaveMonitorImg relies on DrawMonitorImg to save one bit-state image itself and to extend
 * the path that the caller's bitmap is then saved under.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using ViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell;
using ViewCellKey = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey;
using System.IO;
using System.Drawing;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Syncfusion.Windows.Forms.Grid;
using Drawing = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
#pragma warning disable 168

    /// <summary>
    /// モニタ用HTMLエクスポートクラス
    /// </summary>
    internal partial class LDMonitorHtml : LDHtml
    {
        #region メソッド

        #region プライベート メソッド

        /// <summary>
        /// Refとデバイス変数を含むセルを処理するメソッド
        /// </summary>
        private void GetMCAssignedDevice(ulong ulLdBodyID, ViewCell cell, ArgumentViewCell viewCell, ref Dictionary<Variable, string> dicSavedLabel, out MonitorValueInfo monInfo)
        {
            // monInfo is set to a default instance before any check, so every early return below
            // hands the caller an empty value info and never an unassigned one.
            monInfo = new MonitorValueInfo();

            // These stay empty unless one of the two successful branches fills them through
            // ConvertToWebServerType.
            string strMonitorValue = string.Empty;
            string strDataType = string.Empty;
            string strDispFormat = string.Empty;

            // 折りたたまれているセルはモニタ対象外
            if (cell.IsFolding)
            {
                return;
            }

            // An argument cell carries its own Offset. That offset is later passed to both the
            // timer conversion and the argument/visual type lookup, so both calls see the same
            // argument position.
            Variable variable = viewCell.Variable;
            int intOffset = viewCell.Offset;
            if (null == variable)
            {
                return;
            }

            // The renderer key must already be in m_dicMonitorTagPatternOfRenderKey, because the
            // Dictionary indexer throws KeyNotFoundException for a missing key instead of
            // returning null.
            List<Tag> tags = m_dicMonitorTagPatternOfRenderKey[cell.RendererKey];
            // The MONITORSPAN slot of the pattern list holds the DelIsDevice delegate that chooses
            // between a direct query and the cached label path, so the list must be at least that
            // long.
            Tag deviceTag = tags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.MONITORSPAN];
            if (null == deviceTag || null == deviceTag.DelIsDevice)
            {
                return;
            }

            // When the delegate says the cell is a device, the query string is taken directly.
            // This bypasses both the dicSavedLabel cache and the constant check.
            if (deviceTag.DelIsDevice(cell))
            {
                // RefかQの場合
                strMonitorValue = this.m_gridModel.PlatformAdapter.GetDNaviQueryString(ulLdBodyID, ref variable);
            }
            else
            {
                // デバイスが添字指定されているか
                if (IsDigitSpecified(variable))
                {
                    // A subscripted variable gets no monitor value: monInfo stays at its default.
                    return;
                }

                // デバイスをDnaviクエリーで引く
                // そのデバイスがPerstで指定できないDevだったなら空になるように、事前にチェックしておく
                bool isExistInDic = dicSavedLabel.TryGetValue(variable, out strMonitorValue);
                // The cache maps a Variable to its query string. Constant labels are stored as an
                // empty string, so a later cell with the same constant label hits the cache and
                // still reaches the constant branch below without a second query.
                if (!isExistInDic)
                {
                    LabelInfo labelInfo = this.m_gridModel.PlatformAdapter.GetLabelInfo(variable);
                    // labelInfo is dereferenced without a null check here, unlike the constant
                    // branch below, which tests it for null first.
                    if (Persistence.Constant == labelInfo.Persistence)
                    {
                        strMonitorValue = string.Empty;
                    }
                    else
                    {
                        strMonitorValue = this.m_gridModel.PlatformAdapter.GetDNaviQueryString(ulLdBodyID, ref variable);
                    }

                    // Add runs only after TryGetValue has missed, so it cannot raise a
                    // duplicate-key exception.
                    dicSavedLabel.Add(variable, strMonitorValue);
                }
            }

            // An empty value means either a constant label or a query that returned nothing.
            // Only the constant case yields a constant monitor entry; otherwise monInfo
            // stays at its default and the cell shows no monitor value.
            if (string.IsNullOrEmpty(strMonitorValue))
            {
                //---------------------------------------------------------
                // 変数が定数値を持つ変数ならば、変数値取得を行う
                LabelInfo labelInfo = this.m_gridModel.PlatformAdapter.GetLabelInfo(variable);
                if (null != labelInfo && Persistence.Constant == labelInfo.Persistence)
                {
                    // The label's own type is passed as both the variable type and the visual
                    // type, because a constant has no argument position to supply a separate
                    // visual type.
                    VariableType varType = VariableType.INVALID;
                    varType = this.m_gridModel.PlatformAdapter.GetVariableType(variable);
                    this.ConvertToWebServerType(varType, varType, out strDataType, out strDispFormat);

                    // ユーザー入力文字列→ラベル文字列に変換するクラスを生成
                    // 工程単位情報の必要なセルでも対応できるように、ラベルのみのコンストラクタを利用
                    UserStringToVariableTranslator translator = new UserStringToVariableTranslator(this.m_gridModel.PlatformAdapter.LabelDatabase);
                    // The constant is evaluated from the label information. The translator is
                    // built only from the label database, so no per-cell context goes into it.
                    IDeviceValue defVal = MonitorValueUtility.GetLabelConstantValue(labelInfo, translator);

                    // An empty query string with the constant flag set and defVal attached tells
                    // later HTML steps to show the fixed value instead of a live device.
                    monInfo = new MonitorValueInfo(string.Empty, true, defVal, strDataType, strDispFormat);
                }

                // An empty string that is not a constant label returns here with the default
                // monInfo.
                return;
            }

            // varTypeTimerDev is written by the timer conversion call and then decides the data
            // type passed to ConvertToWebServerType.
            bool bIsMonitorTimerDev = false;
            VariableType varTypeTimerDev = VariableType.INVALID;

            // タイマーデバイスを置換する処理はここで行う
            strMonitorValue = this.m_gridModel.PlatformAdapter.ConvertTimerDevice(viewCell.Element, variable, strMonitorValue, intOffset, out bIsMonitorTimerDev, out varTypeTimerDev);
            // Out parameters are always assigned by the callee, so these initial values never
            // reach the type conversion. Only visualType is read after the call.
            VariableType argType = VariableType.VARIABLE_TYPE_UNT_DEVICE;
            VariableType visualType = VariableType.VARIABLE_TYPE_UNT_DEVICE;
            this.m_gridModel.PlatformAdapter.GetArgTypeAndVisualType(viewCell.Element, intOffset, out argType, out visualType);

            // The timer variable type and the visual type of the argument together choose the data
            // type and the display format.
            ConvertToWebServerType(varTypeTimerDev, visualType, out strDataType, out strDispFormat);

            // This method has no visibility check: any non-empty converted string becomes a live
            // monitor entry with the constant flag false and no default value.
            monInfo = new MonitorValueInfo(strMonitorValue, false, null, strDataType, strDispFormat);
        }

        /// <summary>
        /// Refとデバイス変数を含むセルを処理するメソッド
        /// </summary>
        private void GetVariableAssignedDevice(ulong ulLdBodyID, VariableViewCell cell, GridPos gridPos, Id blockId, LadderViewModel ldViewModel, ref Dictionary<Variable, string> dicSavedLabel, out MonitorValueInfo monInfo)
        {
            // As in the argument-cell resolver, the default monInfo is what every early exit
            // returns.
            monInfo = new MonitorValueInfo();

            string strMonitorValue = string.Empty;
            string strDataType = string.Empty;
            string strDispFormat = string.Empty;

            // 折りたたまれているセルはモニタ対象外
            if (cell.IsFolding)
            {
                return;
            }

            // A variable cell has no argument offset. The timer conversion and visibility checks
            // below use the variable-cell variants, which take only the variable and the string.
            Variable variable = cell.Variable;
            if (null == variable)
            {
                return;
            }

            // Same lookup as for argument cells: the renderer key must be present, and the
            // MONITORSPAN entry supplies DelIsDevice.
            List<Tag> tags = m_dicMonitorTagPatternOfRenderKey[cell.RendererKey];
            Tag deviceTag = tags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.MONITORSPAN];
            if (null == deviceTag || null == deviceTag.DelIsDevice)
            {
                return;
            }

            // Cells the delegate reports as devices are queried directly and skip the cache.
            if (deviceTag.DelIsDevice(cell))
            {
                // RefかQの場合
                strMonitorValue = this.m_gridModel.PlatformAdapter.GetDNaviQueryString(ulLdBodyID, ref variable);
            }
            else
            {
                // デバイスが添字指定されているか
                if (IsDigitSpecified(variable))
                {
                    // A subscripted variable returns with no monitor value.
                    return;
                }

                // デバイスをDnaviクエリーで引く
                // そのデバイスがPerstで指定できないDevだったなら空になるように、事前にチェックしておく
                // ここでセルの属性(In/Out/Ref)は関係無い
                bool isExistInDic = dicSavedLabel.TryGetValue(variable, out strMonitorValue);
                // This is the same dicSavedLabel instance the other resolvers fill. A label
                // already seen in an argument or element cell is therefore reused here without
                // another query.
                if (!isExistInDic)
                {
                    LabelInfo labelInfo = this.m_gridModel.PlatformAdapter.GetLabelInfo(variable);
                    if (Persistence.Constant == labelInfo.Persistence)
                    {
                        strMonitorValue = string.Empty;
                    }
                    else
                    {
                        strMonitorValue = this.m_gridModel.PlatformAdapter.GetDNaviQueryString(ulLdBodyID, ref variable);
                    }

                    // Caching the empty string for constants keeps the decision stable for every
                    // later cell that shares this Variable.
                    dicSavedLabel.Add(variable, strMonitorValue);
                }
            }

            // Both constants and queries that returned nothing arrive here. Only a label whose
            // Persistence is Constant produces a value; anything else leaves monInfo at its
            // default.
            if (string.IsNullOrEmpty(strMonitorValue))
            {
                // モニタ値が空の場合は、定数値モニタの処理
                LabelInfo labelInfo = this.m_gridModel.PlatformAdapter.GetLabelInfo(variable);
                if (null != labelInfo && Persistence.Constant == labelInfo.Persistence)
                {
                    VariableType varType = VariableType.INVALID;
                    varType = this.m_gridModel.PlatformAdapter.GetVariableType(variable);
                    // The constant's own type serves as both the variable type and the visual type
                    // when choosing the data type and display format.
                    this.ConvertToWebServerType(varType, varType, out strDataType, out strDispFormat);

                    // ユーザー入力文字列→ラベル文字列に変換するクラスを生成
                    // 工程単位情報の必要なセルでも対応できるように、ラベルのみのコンストラクタを利用
                    UserStringToVariableTranslator translator = new UserStringToVariableTranslator(this.m_gridModel.PlatformAdapter.LabelDatabase);
                    IDeviceValue defVal = MonitorValueUtility.GetLabelConstantValue(labelInfo, translator);

                    // The constant value travels in defVal with an empty query string and the
                    // constant flag set.
                    monInfo = new MonitorValueInfo(string.Empty, true, defVal, strDataType, strDispFormat);
                }

                return;
            }

            // モニターすべきか を調べる。
            strMonitorValue = this.m_gridModel.PlatformAdapter.ConvertTimerDeviceForVariableCell(variable, strMonitorValue);

            // A value that passes the query but is not showable leaves monInfo at its default.
            if (!this.m_gridModel.PlatformAdapter.IsShowableMonitorVariableForVariableCell(variable, strMonitorValue))
            {
                // A string that passes the query but fails the variable-cell visibility test gives
                // no monitor entry.
                return;
            }

            // The data type here comes from the composite POU variable at this block and grid
            // position, not from the timer conversion. Block id, position and view model must
            // therefore describe the cell being exported.
            VariableType pouVariableType = PouCompositeCellOperator.GetPouCompositeVariableType(blockId, gridPos, this.m_gridModel.PlatformAdapter, ldViewModel);
            this.ConvertToWebServerType(pouVariableType, pouVariableType, out strDataType, out strDispFormat);

            // The result is the converted query string, marked as non-constant.
            monInfo = new MonitorValueInfo(strMonitorValue, false, null, strDataType, strDispFormat);
        }

        /// <summary>
        /// Refとデバイス変数を含むセルを処理するメソッド
        /// </summary>
        private void GetAssignedDevice(Tag tag, ulong ulLdBodyID, ViewCell cell, ref Dictionary<Variable, string> dicSavedLabel, out MonitorValueInfo monInfo)
        {
            // Every rejection below returns this default value info.
            monInfo = new MonitorValueInfo();

            string strMonitorValue = string.Empty;
            string strDataType = string.Empty;
            string strDispFormat = string.Empty;

            // 判定に必要なデリゲートやタグが存在しないなら、チップ表示対象外
            if (null == tag)
            {
                // The tag is supplied by the caller here, instead of being looked up from the
                // renderer-key pattern as the other two resolvers do.
                return;
            }
            // Both delegates must be present for the cell to count as monitorable, even though
            // only DelIsDevice is called in this method.
            if (null == tag.DelIsDevice || null == tag.DelDevice)
            {
                return;
            }

            // 折りたたまれているセルはモニタ対象外
            if (cell.IsFolding)
            {
                return;
            }

            // ストリングコンテナ部品に関しては変数ペアにヌルが入るのでAllowdTypeで足切り
            if (!(cell is ElementViewCell))
            {
                // Only element cells carry an element, argument and variable pair, so every other
                // cell type returns here with no monitor value.
                return;
            }

            ElementViewCell elementCell = cell as ElementViewCell;
            Variable variable = new Variable();
            // Each branch below overwrites variable, and the non-variable branch sets it to null,
            // so the initial instance only ever reaches the null check if a branch assigned it.
            int intOffset = 0;

            // Argument cells take the offset from the cell itself; other element cells use the
            // argument number as the offset for timer conversion and type lookup.
            if (cell is ArgumentViewCell)
            {
                ArgumentViewCell argumentViewCell = cell as ArgumentViewCell;
                // Argument cells supply the offset and the variable directly.
                intOffset = argumentViewCell.Offset;
                variable = argumentViewCell.Variable;
            }
            else if (elementCell.Arg is CircuitElementVariableArg)
            {
                variable = (elementCell.Arg as CircuitElementVariableArg).Variable;
                // For an element cell with a variable argument, the argument number is used as the
                // offset. For example, argument number 2 makes the timer conversion and the type
                // lookup work on position 2 of the element.
                intOffset = elementCell.ArgNumber;
            }
            else
            {
                // Any other argument kind has no variable to monitor, so the null check below
                // returns.
                variable = null;
            }

            if (null == variable)
            {
                return;
            }

            // The delegate on the caller's tag decides between a direct query and the cached label
            // lookup.
            if (tag.DelIsDevice(cell))
            {
                // RefかQの場合
                strMonitorValue = this.m_gridModel.PlatformAdapter.GetDNaviQueryString(ulLdBodyID, ref variable);
            }
            else
            {
                // デバイスが添字指定されているか
                if (IsDigitSpecified(variable))
                {
                    // A subscripted variable returns with no monitor value.
                    return;
                }

                // デバイスをDnaviクエリーで引く
                // そのデバイスがPerstで指定できないDevだったならモニターセルに空を入れるように、事前にチェックしておく
                bool isExistInDic = dicSavedLabel.TryGetValue(variable, out strMonitorValue);
                // A cache miss resolves the label once; constants are stored as empty strings so
                // they reach the constant branch below on every visit.
                if (!isExistInDic)
                {
                    LabelInfo labelInfo = this.m_gridModel.PlatformAdapter.GetLabelInfo(variable);
                    if (Persistence.Constant == labelInfo.Persistence)
                    {
                        strMonitorValue = string.Empty;
                    }
                    else
                    {
                        strMonitorValue = this.m_gridModel.PlatformAdapter.GetDNaviQueryString(ulLdBodyID, ref variable);
                    }

                    // Add follows a failed TryGetValue, so the key is always new here.
                    dicSavedLabel.Add(variable, strMonitorValue);
                }
            }

            if (string.IsNullOrEmpty(strMonitorValue))
            {
                //---------------------------------------------------------
                // 変数が定数値を持つ変数ならば、変数値取得を行う
                LabelInfo labelInfo = this.m_gridModel.PlatformAdapter.GetLabelInfo(variable);
                // Constant labels are the only empty-string case that yields a monitor entry.
                if (null != labelInfo && Persistence.Constant == labelInfo.Persistence)
                {
                    VariableType varType = VariableType.INVALID;
                    varType = this.m_gridModel.PlatformAdapter.GetVariableType(variable);
                    // For a constant, the label's own type serves as both the variable type and
                    // the visual type.
                    this.ConvertToWebServerType(varType, varType, out strDataType, out strDispFormat);

                    // ユーザー入力文字列→ラベル文字列に変換するクラスを生成
                    // 工程単位情報の必要なセルでも対応できるように、ラベルのみのコンストラクタを利用
                    UserStringToVariableTranslator translator = new UserStringToVariableTranslator(this.m_gridModel.PlatformAdapter.LabelDatabase);
                    IDeviceValue defVal = MonitorValueUtility.GetLabelConstantValue(labelInfo, translator);

                    // The constant value goes into defVal, with an empty query string and the
                    // constant flag set.
                    monInfo = new MonitorValueInfo(string.Empty, true, defVal, strDataType, strDispFormat);
                }

                // Empty strings for non-constant labels end here with the default monInfo.
                return;
            }

            // タイマーデバイスを置換し、その後、モニターすべきか を調べる。
            bool bIsMonitorTimerDev = false;
            VariableType varTypeTimerDev = VariableType.INVALID;
            // The element and offset let the conversion rewrite the query for timer arguments. The
            // type it reports through the out parameter later picks the data type.
            strMonitorValue = this.m_gridModel.PlatformAdapter.ConvertTimerDevice(elementCell.Element, variable, strMonitorValue, intOffset, out bIsMonitorTimerDev, out varTypeTimerDev);

            // The visibility check runs after timer conversion, because it is given the converted
            // monitor string.
            if (!this.m_gridModel.PlatformAdapter.IsShowableMonitorVariable(elementCell.Element, intOffset, variable, strMonitorValue))
            {
                // A string the adapter reports as not showable leaves monInfo at its default.
                return;
            }

            VariableType argType = VariableType.VARIABLE_TYPE_UNT_DEVICE;
            VariableType visualType = VariableType.VARIABLE_TYPE_UNT_DEVICE;
            // Only visualType is used afterwards. Together with the timer-derived type, it picks
            // the data type and display format.
            this.m_gridModel.PlatformAdapter.GetArgTypeAndVisualType(elementCell.Element, intOffset, out argType, out visualType);

            ConvertToWebServerType(varTypeTimerDev, visualType, out strDataType, out strDispFormat);

            // A live entry needs all three parts: the converted query string, the data type and
            // the display format.
            monInfo = new MonitorValueInfo(strMonitorValue, false, null, strDataType, strDispFormat);
        }

        /// <summary>
        /// モニター画像ファイルパスを生成する
        /// </summary>
        /// <param name="cell">ビューセル</param>
        /// <param name="baseName">ファイルパス</param>
        /// <returns>ファイル名</returns>
        private string GenerateMonitorImgName(ViewCell cell, string baseName)
        {
            // A null cell or base name returns null instead of a path.
            if ((null == cell) || (null == baseName))
            {
                return null;
            }

            // ファイルパスを生成
            StringBuilder sb = new StringBuilder();
            // Suffixes are appended in a fixed order, so each combination of flags maps to exactly
            // one name. For example, a cell connected at left top that is also broken gives
            // baseName + "UPBROKEN".
            sb.Append(baseName);

            // 接続点を追加
            if (true == cell.IsConnectedToLeftTop)
            {
                sb.Append("UP");
            }
            if (true == cell.IsConnectedToLeftBottom)
            {
                sb.Append("DOWN");
            }
            if (true == cell.IsMCRRow)
            {
                sb.Append("MCRROW");
            }
            if (true == cell.IsFolding)
            {
                sb.Append("FOLDING");
            }
            if (true == cell.IsNopTemporary)
            {
                sb.Append("INVALID");
            }
            if (true == cell.IsBroken)
            {
                sb.Append("BROKEN");
            }

            // With no flags set, the result is just baseName.
            return sb.ToString();
        }

        /// <summary>
        /// モニターセルのhtmlエレメント生成
        /// </summary>
        /// <param name="cell">表示対象のビューセル</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="colIndex">列番号</param>
        /// <param name="outputPath">画像格納ファイルパス</param>
        public void SaveMonitorImg(ViewCell cell, int rowIndex, int colIndex, Rectangle drawRect, StringBuilder outputPath)
        {
            // An empty output path cannot produce a valid file name, so it is reported as a save
            // failure before anything is drawn.
            if ((null == outputPath) || (0 >= outputPath.Length))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }

            // A disable-edit cell is drawn here and returns without taking the folding or normal
            // path below. Both paths write to outputPath plus the extension.
            if (cell is DisableEditViewCell)
            {
                DrawDisableEditViewCellMonitorImage(outputPath, cell, drawRect);
                return;
            }

            // Folded cells have no bit states, so a single image is saved under the base name plus
            // the extension.
            if (true == cell.IsFolding)
            {
                // 畳まれているビューセル
                StringBuilder path = new StringBuilder();
                // A folded cell gets one image, named base + extension, and no bit-state variants.
                path.Append(outputPath);
                path.Append(this.m_imgExtension);
                this.SaveImg(cell, rowIndex, colIndex, drawRect, path.ToString());
                return;
            }
            else
            {
                // 畳まれていないビューセル

                // ビットオフ用描画
                StringBuilder path_off = new StringBuilder();
                // path_off starts as the bare base path. DrawMonitorImg receives it by ref and
                // appends the suffix and extension that the bitmap below is saved under.
                path_off.Append(outputPath);

                //描画
                using (Bitmap bmp = new Bitmap(drawRect.Width, drawRect.Height))
                {
                    // The Graphics object draws into bmp and is disposed before the bitmap,
                    // because of the nested using blocks.
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        // メイン画像の出力
                        if (!this.DrawMonitorImg(g, cell, rowIndex, colIndex, drawRect, ref path_off))
                        {
                            // メイン画像の出力に失敗
                            return;
                        }

                        // This is reached only when DrawMonitorImg returned true. For example, an
                        // LD cell with base "c1" has c1 + bit-off suffix + extension written by
                        // SaveImg, and the bitmap here is saved as c1 + bit-on suffix + extension.
                        try
                        {
                            // 保存
                            bmp.Save(path_off.ToString());
                        }
                        catch (PathTooLongException)
                        {
                            // A path that is too long gets its own error code so the export can
                            // report it separately.
                            throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH);
                        }
                        catch
                        {
                            // Any other save failure is turned into the general monitor-save
                            // error.
                            throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// モニター時のhtmlエレメント生成
        /// </summary>
        /// <param name="cell">表示対象のビューセル</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="colIndex">列番号</param>
        /// <param name="root">出力対象のエレメント</param>
        /// <param name="imgName">画像格納ファイルパス（相対）</param>
        /// <param name="monInfo">モニターセルの値情報</param>
        /// <param name="hashSavedDevice">保存内容重複防止用のHash</param>
        /// <param name="dicSavedLabel">保存内容重複防止用のリスト</param>
        /// <param name="sbDeviceData">保存文字列</param>
        /// <returns>モニターセルのHTMLエレメント</returns>
        private HtmlElement GenerateMonitorHtmlElement(ulong ulLdBodyID, ViewCell cell, int rowIndex, int colIndex, HtmlElement root, string imgName, MonitorValueInfo monInfo,
            ref HashSet<string> hashSavedDevice, ref Dictionary<Variable, string> dicSavedLabel, ref StringBuilder sbDeviceData)
        {
            // プロパティテーブル参照
            // モニター用描画パターンを取得する
            List<Tag> monitorTags = m_dicMonitorTagPatternOfRenderKey[cell.RendererKey];
            // With no tag pattern, the row element is returned unchanged and no cell markup is
            // added.
            if (null == monitorTags)
            {
                return root;
            }

            // Keyタグ作成
            HtmlElement tmpElement = null;
            // tmpElement is the cursor of the chain: each generator returns the element that the
            // next one nests into, or null to stop.
            if (null != root)
            {
                // Every later tag nests under the key element. If it is not created, tmpElement
                // stays null and all the child steps below are skipped.
                tmpElement = this.GenerateMonitorCellKeyHtmlElement(monitorTags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.CELLKEY], cell, root);
            }

            // レイアウトタグ作成
            if (null != root && (null != tmpElement))
            {
                // root is passed by ref so the layout step can add a class to the row itself. The
                // returned element becomes the parent for the image, device, comment and
                // monitor-value tags.
                tmpElement = this.GenerateMonitorLayOutHtmlElement(monitorTags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.LAYOUT], tmpElement, ref root);
            }

            // レイアウトの下位Tableを再格納
            HtmlElement elNextTagRoot = tmpElement;

            // ビューセルがPouViewCellならば特別処理する
            if (cell is PouViewCell)    
            {
                // A POU cell marks its row with class trFbFunTitle. Its contents come only from
                // the POU generator, and the image and device tags are skipped.
                if (null != root)
                {
                    root.AddAttribute(new Attribute("class", "trFbFunTitle"));
                }
                if (null != elNextTagRoot)
                {
                    // The POU generator receives the shared device set, label cache and output
                    // buffer, so its devices are recorded along with those of ordinary cells.
                    tmpElement = this.GenerateMonitorPouViewElement(elNextTagRoot, ulLdBodyID, cell, rowIndex, ref hashSavedDevice, ref dicSavedLabel, ref sbDeviceData);
                }
                return root;
            }

            // 画像格納タグ作成
            if (null != tmpElement)
            {
                // The image element nests under the layout element and may record the device in
                // hashSavedDevice and sbDeviceData.
                tmpElement = this.GenerateMonitorImageHtmlElement(monitorTags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.SHAPE], cell, monInfo, ref hashSavedDevice, ref sbDeviceData, imgName, tmpElement);
            }

            // テキストを代入、貼り付け、デバイスなどの代入タグ作成
            // 表示文字列がないセルは作成しない
            if (!this.ExistCellDisplayString(monitorTags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.CELLCOMMENT], cell))
            {
                // Cells with no display string stop after the key, layout and image elements.
                return root;
            }
            // The grid style at this cell is handed to the device generator.
            GridStyleInfo model = this.m_gridControl.Model[rowIndex, colIndex] as GridStyleInfo;

            if (null != elNextTagRoot)
            {
                // The device chain restarts from elNextTagRoot, so the device, comment and
                // monitor-value elements are siblings of the image element under the layout
                // element.
                tmpElement = this.GenerateMonitorDeviceHtmlElement(monitorTags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.DEVCELL], cell, model, elNextTagRoot);
            }

            if (null != tmpElement)
            {
                // Each later generator nests inside the element returned by the previous one,
                // producing device cell, label cell, span, pre, code.
                tmpElement = this.GenerateMonitorDevLblHtmlElement(monitorTags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.DEVLBLCELL], cell, tmpElement);
            }

            if (null != tmpElement)
            {
                // monInfo supplies the live value or constant that the span element shows.
                tmpElement = this.GenerateMonitorSpanHtmlElement(monitorTags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.MONITORSPAN], cell, monInfo, tmpElement);
            }
            if (null != tmpElement)
            {
                tmpElement = this.GenerateMonitorPreHtmlElement(monitorTags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.MONITORPRE], tmpElement);
            }
            if (null != tmpElement)
            {
                tmpElement = this.GenerateMonitorCodeHtmlElement(monitorTags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.MONITORCODE], tmpElement);
            }
            if (null != tmpElement)
            {
                // The comment contents go into the innermost code element, at the end of the chain
                // that starts from the device cell.
                tmpElement.Contents = monitorTags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.CELLCOMMENT].DelContents(cell);
            }
            if (null != elNextTagRoot)
            {
                // The comment element hangs from the layout element, not from the device chain
                // built just above.
                tmpElement = this.GenerateMonitorCommentHtmlElement(monitorTags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.COMMENTCELL], cell, elNextTagRoot);
            }
            if (null != elNextTagRoot)
            {
                // The monitor-value element also records its device through hashSavedDevice and
                // sbDeviceData, which is how repeated devices are kept from being written twice.
                tmpElement = this.GenerateMonitorMonValHtmlElement(monitorTags[(int)DefHtml.E_MONITOR_INSTACE_ORDER.DEVCELL_MONVAL], cell, monInfo, ref hashSavedDevice, ref sbDeviceData, elNextTagRoot);
            }

            // The row element is always returned, even when parts of the chain were skipped.
            return root;
        }

        /// <summary>
        /// Saves a single image for a disable-edit cell under the base path plus the extension,
        /// with no bit-state variants.
        /// </summary>
        private void DrawDisableEditViewCellMonitorImage(StringBuilder outputPath, ViewCell cell, Rectangle drawRectangle)
        {
            // 編集禁止状態のモニタセルを描画
            StringBuilder path_off = new StringBuilder();
            path_off.Append(outputPath);
            path_off.Append(m_imgExtension);

            //描画
            using (Bitmap bmp = new Bitmap(drawRectangle.Width, drawRectangle.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Ｉ／Ｆ線の描画
                    this.DrawMonitorBackGround(cell, g, drawRectangle);
                    // Only the monitor background and the vertical lines are drawn; a disable-edit
                    // cell shows no element graphics.
                    this.DrawVLine(g, drawRectangle, cell);

                    // Save errors are mapped to the same two error codes that SaveMonitorImg uses.
                    try
                    {
                        // 保存
                        bmp.Save(path_off.ToString());
                    }
                    catch (PathTooLongException)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH);
                    }
                    catch
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
                    }
                }
            }
        }

        /// <summary>
        /// モニター画像を描画
        /// </summary>
        /// <param name="g">描画対象のGraphics</param>
        /// <param name="cell">表示対象のビューセル</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="colIndex">列番号</param>
        /// /// <param name="outputPath">出力パス</param>
        private bool DrawMonitorImg(Graphics g, ViewCell cell, int rowIndex, int colIndex, Rectangle drawRect, ref StringBuilder outputPath)
        {
            // Returns true when g holds the second bit-state image and outputPath has been
            // extended to that image's file name. Returns false when only SaveImg wrote a file and
            // the caller's bitmap should not be saved.
            switch (cell.RendererKey)
            {
                // ビットオフ＆オン
                case ViewCellKey.LDCellKey:
                // LD and coil cells: SaveImg writes the bit-off image, and the bitmap drawn below
                // becomes the bit-on image under the extended outputPath.
                case ViewCellKey.CoilCellKey:
                    {
                        // ビットオフ用描画
                        StringBuilder path_off = new StringBuilder();
                        path_off.Append(outputPath);
                        path_off.Append(m_imgAppendStringBitOff);
                        path_off.Append(m_imgExtension);

                        // ViewCellCodeを描画
                        this.SaveImg(cell, rowIndex, colIndex, drawRect, path_off.ToString());

                        // ビットオン用の画像格納先ファイルパスを作成
                        outputPath.Append(m_imgAppendStringBitOn);
                        outputPath.Append(m_imgExtension);

                        // View要素を描画（いくつかのセルを大きめに表示させる都合もあって、コメントは描画しないで後で重ねていく）
                        this.DrawSingleCellElementViewCellMonitorImage(cell, g, drawRect);
                        break;
                    }
                // An LDI cell reverses the names: SaveImg writes under the bit-on suffix, and the
                // bitmap is saved under the bit-off suffix. The two files are thus swapped
                // compared with LD cells.
                case ViewCellKey.LDICellKey:
                    {
                        // ビットオン用描画
                        StringBuilder path_off = new StringBuilder();
                        path_off.Append(outputPath);
                        path_off.Append(m_imgAppendStringBitOn);
                        path_off.Append(m_imgExtension);

                        // ViewCellCodeを描画
                        this.SaveImg(cell, rowIndex, colIndex, drawRect, path_off.ToString());

                        // ビットオフ用の画像格納先ファイルパスを作成
                        outputPath.Append(m_imgAppendStringBitOff);
                        outputPath.Append(m_imgExtension);

                        // View要素を描画（いくつかのセルを大きめに表示させる都合もあって、コメントは描画しないで後で重ねていく）
                        this.DrawSingleCellElementViewCellMonitorImage(cell, g, drawRect);
                        break;
                    }
                // ビットオフのみ
                case ViewCellKey.McNestNoKey:
                    {
                        // ビットオフ用描画
                        StringBuilder path = new StringBuilder();
                        // The SaveImg output, with names and comments included, becomes the
                        // bit-off file.
                        path.Append(outputPath);
                        path.Append(m_imgAppendStringBitOff);
                        path.Append(m_imgExtension);

                        // 同じ行にコメントや変数名が隠れているかもしれなので
                        // 前半はInBarまでSingleCellと同様に描画
                        this.SaveImg(cell, rowIndex, colIndex, drawRect, path.ToString());

                        // ビットオン用の画像格納先ファイルパスを作成
                        // MC系のセルはビットオフのみでよい（GraphClass内で鏡像を描画してくれる）
                        outputPath.Append(m_imgAppendStringBitOn);
                        outputPath.Append(m_imgExtension);

                        McNestNoViewCell mcCell = cell as McNestNoViewCell;
                        Syncfusion.Windows.Forms.Grid.GridStyleInfo model = this.m_gridControl.Model[rowIndex, colIndex] as Syncfusion.Windows.Forms.Grid.GridStyleInfo;

                        // The original strings are kept so the finally block can put them back on
                        // the cell after the blanked drawing.
                        string deviceName = mcCell.DeviceName;
                        string labelName = mcCell.LabelName;
                        string comment = mcCell.Comment;
                        try
                        {
                            // 枠と結線だけ描画させて、数字やコメントは描画しない
                            mcCell.DeviceName = "";
                            mcCell.LabelName = "";
                            mcCell.Comment = "";
                            // The name, label and comment were blanked just above so only the
                            // frame and wiring are drawn into the bit-on image; the finally block
                            // restores them even if drawing throws, otherwise the live cell would
                            // keep empty text.
                            this.m_gridControl.OnDrawItem(g, rowIndex, colIndex, drawRect, model);

                            // 鏡像用にMCNestNo特有の描画
                            this.DrawMcNoCellMonitorImage(mcCell, g, drawRect);
                        }
                        finally
                        {
                            mcCell.DeviceName = deviceName;
                            mcCell.LabelName = labelName;
                            mcCell.Comment = comment;
                        }
                        // outputPath now ends with the bit-on suffix and extension, and the
                        // mirrored frame is what SaveMonitorImg saves there.
                        break;
                    }
                case ViewCellKey.McNameKey:
                    {
                        // ビットオフ用描画
                        StringBuilder path = new StringBuilder();
                        path.Append(outputPath);
                        path.Append(m_imgAppendStringBitOff);
                        // As for the nest-number cell, the complete SaveImg drawing is the bit-off
                        // file.
                        path.Append(m_imgExtension);

                        // 同じ行にコメントや変数名が隠れているかもしれなので
                        // 前半はInBarまでSingleCellと同様に描画
                        this.SaveImg(cell, rowIndex, colIndex, drawRect, path.ToString());

                        // ビットオン用の画像格納先ファイルパスを作成
                        // MC系のセルはビットオフのみでよい（GraphClass内で鏡像を描画してくれる）
                        outputPath.Append(m_imgAppendStringBitOn);
                        outputPath.Append(m_imgExtension);

                        // The live cell is changed temporarily below; its strings are saved first
                        // and restored in finally.
                        McNameViewCell mcCell = cell as McNameViewCell;

                        // 指定したdrawRectは理不尽なサイズなので、
                        // InBarまでの描画に必要な幅×４だけ描画させて有効に利用する
                        Syncfusion.Windows.Forms.Grid.GridStyleInfo model = this.m_gridControl.Model[rowIndex, colIndex] as Syncfusion.Windows.Forms.Grid.GridStyleInfo;

                        string deviceName = mcCell.DeviceName;
                        string labelName = mcCell.LabelName;
                        string comment = mcCell.Comment;
                        try
                        {
                            // 枠と結線だけ描画させて、数字やコメントは描画しない
                            mcCell.DeviceName = "";
                            mcCell.LabelName = "";
                            mcCell.Comment = "";

                            // The incoming rectangle is too narrow for this cell, so drawing uses
                            // four times its width at the origin. For example, a 40x20 rectangle
                            // becomes 160x20, which is enough to reach the InBar, and the mirror
                            // image is drawn into that same enlarged area.
                            Rectangle bigDrawRect = new Rectangle(new Point(0, 0), new Size((drawRect.Width * 4), drawRect.Height));
                            this.m_gridControl.OnDrawItem(g, rowIndex, colIndex, bigDrawRect, model);

                            // MCの鏡写し
                            this.DrawMcNameCellMonitorImage(mcCell, g, bigDrawRect);
                        }
                        finally
                        {
                            // The original strings must be restored here whatever happens, because
                            // mcCell is the live view cell and not a copy made for export.
                            mcCell.DeviceName = deviceName;
                            mcCell.LabelName = labelName;
                            mcCell.Comment = comment;
                        }
                        // The bitmap saved by the caller under the bit-on name holds the enlarged,
                        // mirrored drawing.
                        break;
                    }
                case ViewCellKey.CommandCellKey:
                    {
                        // 格納先ファイルパスを作成
                        outputPath.Append(m_imgExtension);

                        // ViewCellCodeを描画
                        this.DrawCommandCellMonitorImage(cell, g, drawRect);
                        break;
                    }
                case ViewCellKey.ArgumentCellKey:
                    {
                        // 格納先ファイルパスを作成
                        outputPath.Append(m_imgExtension);

                        // ViewCellCodeを描画
                        this.DrawArgumentCellMonitorImage(cell, g, drawRect);
                        break;
                    }

                // それ以外
                default:
                    {
                        // 格納先ファイルパスを作成
                        StringBuilder path = new StringBuilder();
                        // Other cells are saved once through SaveImg, under base + extension.
                        path.Append(outputPath);
                        path.Append(m_imgExtension);

                        // ViewCellCodeを描画
                        this.SaveImg(cell, rowIndex, colIndex, drawRect, path.ToString());
                        // Returning false stops SaveMonitorImg from saving the bitmap, which would
                        // otherwise be written over the file just saved under this name.
                        return false;
                    }
            }

            // 描画成功
            return true;
        }

        /// <summary>
        /// Keyタグ作成
        /// </summary>
        /// <param name="cell">表示対象のビューセル</param>
        /// <param name="root">出力対象のエレメント</param>
        /// <returns>生成されたHTMLエレメント</returns>
        private HtmlElement GenerateMonitorCellKeyHtmlElement(Tag cellKeyTag, ViewCell cell, HtmlElement root)
        {
            // A null tag returns null, and the caller then skips every later element for this
            // cell.
            HtmlElement retElm = null;
            if (null != cellKeyTag)
            {
                // The new element is added to root and becomes the parent of the layout element.
                retElm = root.AddChild(new HtmlElement(cellKeyTag.Name));

                // 属性タグ追加
                if (null != cellKeyTag.Attribute)
                {
                    if (null != cellKeyTag.Attribute[0])
                    {
                        // Only the first attribute of the tag is copied onto the element.
                        retElm.AddAttribute(cellKeyTag.Attribute[0]);
                    }
                }

                // colspan and rowspan are emitted only for spans of two or more. A folded cell
                // never gets a rowspan, because it is shown as a single row.
                if (2 <= cell.Dimension.ColSize)
                {
                    // For example, a cell three columns wide gets colspan="3"; a one-column cell
                    // gets no colspan.
                    retElm.AddAttribute(new Attribute("colspan", cell.Dimension.ColSize.ToString()));
                }
                if ((2 <= cell.Dimension.RowSize) && true != cell.IsFolding)
                {
                    retElm.AddAttribute(new Attribute("rowspan", cell.Dimension.RowSize.ToString()));
                }
            }
            return retElm;
        }

        /// <summary>
        /// レイアウトタグ作成
        /// </summary>
        /// <param name="layoutTag">ビューセルのレイアウト</param>
        /// <param name="root">出力対象のエレメント</param>
        /// <param name="elTr">行のエレメント</param>
        /// <returns>生成されたHTMLエレメント</returns>
        private HtmlElement GenerateMonitorLayOutHtmlElement(Tag layoutTag, HtmlElement root, ref HtmlElement elTr)
        {
            // With no layout tag, the key element passed in is returned, so later tags nest
            // directly under it.
            HtmlElement retElm = root;
            if (null != layoutTag)
            {
                retElm = retElm.AddChild(new HtmlElement(layoutTag.Name));

                // 属性タグ追加
                if ((null != layoutTag.Attribute) && (0 < layoutTag.Attribute.Count))
                {
                    // Only the first attribute is used. Its value also picks the layout class
                    // checked just below.
                    retElm.AddAttribute(layoutTag.Attribute[0]);

                    string strLayoutAtt = layoutTag.Attribute[0].Value;

                    // The note layout marks the enclosing row with class trNote. elTr is passed by
                    // ref so that the row element itself gets the attribute.
                    if ("NoteLayout" == strLayoutAtt)
                    {
                        elTr.AddAttribute(new Attribute("class", "trNote"));
                    }

                }
            }
            // The returned layout element is the parent for the cell's image, device, comment and
            // monitor-value tags.
            return retElm;
        }

        #endregion

        #endregion
    }
}
