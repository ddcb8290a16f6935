/*
 * Builds parts editors and item objects from class names by loading the named DLLs through
 * reflection, switches which child editor inside a container is shown, and turns tab- and
 * line-separated clipboard text into cell-by-cell paste entries. InstanceServer is reached through
 * its Singleton instance and keeps three caches: assemblies by DLL name, and creator delegates by
 * class name for editors and for items. CreatePartsEditorObject calls it and then sets the new
 * control up to fill its parent. Both CalcPasteRange overloads strip one trailing line break and
 * hand the text to SplitClipBoardData for a rectangular string grid. They then either copy that
 * grid from the selection's top-left cell or, for a single value, repeat it over the whole
 * selection; Ceiling and Rate are standalone numeric helpers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// Editor・アイテムのインスタンスを生成するクラス
    /// </summary>
    public class InstanceServer : Singleton<InstanceServer>
    {
        /// <summary>
        /// Loaded assemblies, keyed by the DLL name string exactly as given in the editor info, so
        /// each distinct name is loaded from disk at most once through this server and later
        /// editors from the same DLL reuse it.
        /// </summary>
        private Dictionary<string, System.Reflection.Assembly> _asmCache = new Dictionary<string, System.Reflection.Assembly>();
        /// <summary>
        /// Editor creator delegates, keyed by class name only; an entry is added only after the
        /// delegate has produced a non-null control, so a class that fails is resolved again on
        /// every call.
        /// </summary>
        private Dictionary<string, Func<EventTransfer, UserControl>> _editorCache = new Dictionary<string, Func<EventTransfer, UserControl>>();
        /// <summary>
        /// Item creator delegates, also keyed by class name alone; the assembly passed to the
        /// generic Create is consulted only until a name first succeeds.
        /// </summary>
        private Dictionary<string, Func<EventTransfer, object>> _itemCache = new Dictionary<string, Func<EventTransfer, object>>();

        /// <summary>
        /// Editor生成
        /// </summary>
        /// <param name="stPartsEditorInfo">Editor情報</param>
        /// <param name="EventTransferInstance">イベント受け渡しインスタンス</param>
        /// <returns>Editorインスタンス</returns>
        public UserControl Create(
            ST_PARTSEDITOR_INFO stPartsEditorInfo,
            EventTransfer EventTransferInstance)
        {
            Func<EventTransfer, UserControl> creator;

            // On a cache hit the DLL name is never looked at, so two editor infos with the same
            // class name but different DLLs both get the creator cached first.
            if (_editorCache.TryGetValue(stPartsEditorInfo.szClassName, out creator))
            {
                return creator(EventTransferInstance);
            }

            System.Reflection.Assembly asm;
            if (!_asmCache.TryGetValue(stPartsEditorInfo.szDllName, out asm))
            {
                // The DLL name is appended straight to Application.StartupPath with no separator
                // inserted, so the name has to carry its own leading path separator.
                string szFullPath = Application.StartupPath + stPartsEditorInfo.szDllName;
                // A missing file gives null with nothing cached, so the check runs again on the
                // next request.
                if (!System.IO.File.Exists(szFullPath))
                {
                    return null;
                }
                asm = System.Reflection.Assembly.LoadFrom(szFullPath);
                if (null == asm)
                {
                    return null;
                }
                // Cached only after a successful load, so editors from the same DLL then share
                // this assembly.
                _asmCache.Add(stPartsEditorInfo.szDllName, asm);
            }

            // A null delegate ends the call with null and nothing cached, so the next call tries
            // the same lookup again.
            creator = InstanceCreator.GetCreator<EventTransfer, UserControl>(asm, stPartsEditorInfo.szClassName);
            if (creator == null)
            {
                return null;
            }

            // The first instance is built before caching so that a creator which yields null is
            // never stored.
            UserControl instance = creator(EventTransferInstance);

            if (instance != null)
            {
                _editorCache.Add(stPartsEditorInfo.szClassName, creator);
            }

            return instance;
        }

        public T Create<T>(ST_ITEMINFO_CLASS stItem, System.Reflection.Assembly asm, EventTransfer EventTransferInstance)
            where T : class
        {
            Func<EventTransfer, object> creator;

            // Keyed by class name only, independent of T and of asm.
            if (_itemCache.TryGetValue(stItem.szClassName, out creator))
            {
                // The cached path uses a direct cast, so an object that is not a T throws
                // InvalidCastException here, whereas the first creation below uses as and yields
                // null instead.
                return (T)creator(EventTransferInstance);
            }

            creator = InstanceCreator.GetCreator<EventTransfer, object>(asm, stItem.szClassName);
            if (creator == null)
            {
                return null;
            }

            // as turns an object of the wrong type into null, and then the creator is not cached.
            var instance = creator(EventTransferInstance) as T;

            if (instance != null)
            {
                _itemCache.Add(stItem.szClassName, creator);
            }

            return instance;
        }
    }


    /// <summary>
    /// Editor生成、Editor表示切替、ペースト範囲計算、各種計算を行う共通メソッドを保持するクラス
    /// </summary>
    public class CommonFunction
    {
        /// <summary>
        /// エディタのインスタンスを生成する。
        /// </summary>
        /// <param name="stPartsEditorInfo">パーツエディタ情報</param>
        /// <param name="EventTransferInstance">各エディタにパーツエディタのインスタンスを</param>
        /// <returns>エディタのインスタンス</returns>
        public static UserControl CreatePartsEditorObject(ST_PARTSEDITOR_INFO stPartsEditorInfo, EventTransfer EventTransferInstance)
        {
            // パーツエディタインスタンス生成Server取得
            var instance = Singleton<InstanceServer>.Instance.Create(stPartsEditorInfo, EventTransferInstance);

            // Null comes back when the DLL file is missing, no creator is found for the class, or
            // the creator returns null.
            if (instance == null)
            {
                return null;
            }

            // With Dock set to Fill, the location and size below are replaced by the parent's
            // layout once the control is added; before that they are only a placeholder.
            instance.Dock = DockStyle.Fill;
            instance.Location = new Point(1, 1);
            // The control is named after its class, so it can be found by that key in the
            // container's Controls collection.
            instance.Name = stPartsEditorInfo.szClassName;
            instance.Size = new Size(1, 1);
            instance.TabIndex = 2;

            // 生成したパーツエディタインスタンスを返却する。
            return instance;
        }

        /// <summary>
        /// Editor切り替え描画処理
        /// </summary>
        /// <param name="Container"></param>
        /// <param name="ShowControl"></param>
        public static void ShowEditorControl(Control Container, Control ShowControl)
        {
            // 使い方イメージ
            // 切替え画面の親コントロール
            // Parent-Parts Editor 
            // 表示したい子コントロール
            // Class-PartsEditor

            foreach (Control childControl in Container.Controls)
            {
                // Exactly one child, the one equal to ShowControl, is made visible. All other
                // children are hidden. If ShowControl is not a child, all children end up hidden.
                // Visible is written only when it may change, to avoid needless layout and
                // visibility events. While the container is not displayed every child reads Visible
                // false, so then each other child is hidden whatever it reads.
                if (childControl.Equals(ShowControl))
                {
                    if (!childControl.Visible)
                    {
                        childControl.Visible = true;
                    }
                }
                else
                {
                    if (childControl.Visible || !Container.Visible)
                    {
                        childControl.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Editor取得処理
        /// </summary>
        /// <param name="Container">Editor表示用コントロール</param>
        /// <returns>Editor取得処理</returns>
        public static Control GetActiveEditorControl(Control Container)
        {
            // The first child in Controls order that reads Visible is taken as the active editor;
            // after ShowEditorControl at most one child can be visible, and null comes back when
            // none reads visible.
            foreach (Control childControl in Container.Controls)
            {
                if (childControl.Visible)
                {
                    return childControl;
                }
            }
            return null;
        }

        /// <summary>
        /// Editor表示判定処理
        /// </summary>
        /// <param name="Container">Editor表示用コントロール</param>
        /// <param name="ShowControl">表示しているEditor</param>
        /// <returns>Editor表示判定処理</returns>
        public static bool IsVisibleEditorControl(Control Container, Control ShowControl)
        {
            // True only when the first visible child is ShowControl itself, so a hidden
            // ShowControl or an empty container gives false.
            Control ActiveControl = GetActiveEditorControl(Container);

            if (ActiveControl != null)
            {
                if (ActiveControl.Equals(ShowControl))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ペースト範囲確定処理
        /// </summary>
        /// <param name="szPasteText">クリップボードのテキスト</param>
        /// <param name="SelectTopLeft">選択範囲左上</param>
        /// <param name="SelectBottomRight">選択範囲右下</param>
        /// <param name="PasteDataList">ペーストデータリスト</param>
        public static void CalcPasteRange(string szPasteText, Point SelectTopLeft, Point SelectBottomRight,
            ref List<PasteData> PasteDataList)
        {
            // Cleared first, so afterwards the caller's list holds only this paste's entries.
            PasteDataList.Clear();

            // 改行を終わりから消す
            string[] SplitEndString = { "\r\n", "\r", "\n" };

            // "\r\n" is tested before "\r" and "\n" so a Windows line ending is removed as a pair;
            // only one trailing break is dropped, so "a\n\n" still splits into two rows, "a" and
            // an empty one.
            foreach (string szEndString in SplitEndString)
            {
                if (szPasteText.EndsWith(szEndString))
                {
                    szPasteText = szPasteText.Substring(0, szPasteText.Length - szEndString.Length);
                    break;
                }
            }

            // 区切る
            int iPasteColMax = 0;
            int iPasteRowMax = 0;
            string[,] PasteTextCheckArray = null;

            // The zero starting values matter, because SplitClipBoardData only ever raises
            // iColMax.
            SplitClipBoardData(szPasteText, ref iPasteColMax, ref iPasteRowMax, ref PasteTextCheckArray);

            // 1x1の場合全体にペースト
            bool bMultiPaste = false;
            // A single cell, including empty text, which splits into one empty cell, is repeated
            // over the whole selection: top-left (2,3) and bottom-right (4,5) give 3 columns by 3
            // rows, nine entries with the same string.
            if (1 == iPasteColMax && 1 == iPasteRowMax)
            {
                bMultiPaste = true;

                // X is the column and Y the row, as the PasteData built below shows.
                iPasteColMax = SelectBottomRight.X - SelectTopLeft.X + 1;
                iPasteRowMax = SelectBottomRight.Y - SelectTopLeft.Y + 1;
            }

            // 実データ編集
            for (int iRow = 0; iRow < iPasteRowMax; iRow++)
            {
                // Without the single-cell case the block keeps the clipboard's own size anchored
                // at the top-left cell, whatever the bottom-right corner is, so it can reach past
                // the selection or cover only part of it.
                for (int iCol = 0; iCol < iPasteColMax; iCol++)
                {
                    string szPasteString = "";

                    if (bMultiPaste)
                    {
                        szPasteString = PasteTextCheckArray[0, 0];
                    }
                    else
                    {
                        szPasteString = PasteTextCheckArray[iRow, iCol];
                    }

                    // Entries go in row-major order: "a\tb\nc" with top-left X 1, Y 0 gives (row
                    // 0, col 1, "a"), (0, 2, "b"), (1, 1, "c"), (1, 2, "").
                    PasteData Data = new PasteData(SelectTopLeft.Y + iRow, SelectTopLeft.X + iCol, szPasteString);

                    PasteDataList.Add(Data);
                }
            }
        }

        /// <summary>
        /// ペースト範囲確定処理
        /// </summary>
        /// <param name="szPasteText">クリップボードのテキスト</param>
        /// <param name="SelectTopLeft">選択範囲左上</param>
        /// <param name="SelectBottomRight">選択範囲右下</param>
        /// <param name="PasteRowDataList">ペーストデータリスト</param>
        public static void CalcPasteRange(string szPasteText, Point SelectTopLeft, Point SelectBottomRight,
            ref List<PasteRowData> PasteRowDataList)
        {
            // Same steps as the PasteData overload, but the cells are grouped into one
            // PasteRowData per pasted row.
            PasteRowDataList.Clear();

            // 改行を終わりから消す
            string[] SplitEndString = { "\r\n", "\r", "\n" };

            foreach (string szEndString in SplitEndString)
            {
                if (szPasteText.EndsWith(szEndString))
                {
                    szPasteText = szPasteText.Substring(0, szPasteText.Length - szEndString.Length);
                    break;
                }
            }

            // 区切る
            int iPasteColMax = 0;
            int iPasteRowMax = 0;
            string[,] PasteTextCheckArray = null;

            SplitClipBoardData(szPasteText, ref iPasteColMax, ref iPasteRowMax, ref PasteTextCheckArray);

            // 1x1の場合全体にペースト
            bool bMultiPaste = false;
            if (1 == iPasteColMax && 1 == iPasteRowMax)
            {
                bMultiPaste = true;

                iPasteColMax = SelectBottomRight.X - SelectTopLeft.X + 1;
                iPasteRowMax = SelectBottomRight.Y - SelectTopLeft.Y + 1;
            }

            // 実データ編集
            for (int iRow = 0; iRow < iPasteRowMax; iRow++)
            {
                // Rows are numbered from the selection's top row, and each row's columns are added
                // left to right.
                PasteRowData RowData = new PasteRowData(SelectTopLeft.Y + iRow);

                for (int iCol = 0; iCol < iPasteColMax; iCol++)
                {
                    string szPasteString = "";

                    if (bMultiPaste)
                    {
                        szPasteString = PasteTextCheckArray[0, 0];
                    }
                    else
                    {
                        szPasteString = PasteTextCheckArray[iRow, iCol];
                    }

                    PasteColData ColData = new PasteColData(SelectTopLeft.X + iCol, szPasteString);
                    RowData.ColDataList.Add(ColData);
                }

                PasteRowDataList.Add(RowData);
            }
        }

        /// <summary>
        /// クリップボードデータ分解処理
        /// </summary>
        /// <param name="szTargetText">クリップボードのテキスト</param>
        /// <param name="iColMax">最大列数</param>
        /// <param name="iRowMax">最大行数</param>
        /// <param name="SplitDataList">区切ったデータの配列</param>
        public static void SplitClipBoardData(string szTargetText, ref int iColMax, ref int iRowMax, ref string[,] SplitDataList)
        {
            char[] rowChar = new char[] { '\t' };

            // All three line-ending forms become "\n" before splitting, so mixed endings split
            // alike; "\r\n" must be replaced before "\r", or each pair would leave an extra empty
            // row.
            string[] RowDataList = szTargetText.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');

            // Split never returns an empty array, so iRowMax is at least 1; an empty string gives
            // one row holding one empty cell.
            iRowMax = RowDataList.Length;

            // 各行の列数から最大列数を求める
            foreach (string Work in RowDataList)
            {
                string[] st = Work.Split(rowChar);

                // Rows with fewer tabs are padded with empty strings below, so the grid is
                // rectangular: "a\tb\nc" gives 2 rows by 2 columns with the bottom-right cell
                // empty.
                if (iColMax < st.Length)
                {
                    iColMax = st.Length;
                }
            }

            SplitDataList = new string[iRowMax, iColMax];

            for (int iRow = 0; iRow < iRowMax; iRow++)
            {
                string[] st = RowDataList[iRow].Split(rowChar);

                for (int iCol = 0; iCol < iColMax; iCol++)
                {
                    string szData = string.Empty;

                    if (iCol < st.Length)
                    {
                        szData = st[iCol];
                    }
                    SplitDataList[iRow, iCol] = szData;
                }
            }
        }

        /// <summary>
        ///     数の切り上げ処理
        /// </summary>
        /// <param name="dbValue">切り上げ対象値</param>
        /// <param name="iDigit">桁数</param>
        /// <returns>計算結果</returns>
        public static double Ceiling(double dbValue, int iDigit = 0)
        {
            // Scales by 10 to the power iDigit, rounds up toward positive infinity and scales
            // back: Ceiling(1.231, 2) gives 123.1, then 124, then 1.24; a negative iDigit works on
            // tens and above, so Ceiling(123, -1) gives 12.3, then 13, then 130.
            double dbRate = Math.Pow(10.0, iDigit);

            dbValue = dbValue * dbRate;
            return ((Math.Ceiling(dbValue) / dbRate));
        }

        public static float Rate(UInt32 dwValue, UInt32 dwTotal)
        {
            // Computed in decimal and rounded to a whole percent with Math.Round's default
            // round-half-to-even rule: Rate(1, 3) gives 33, and Rate(1, 8) gives 12.5, rounded to
            // 12. A zero total throws DivideByZeroException from the decimal division.
            return (float)System.Math.Round((decimal)dwValue / (decimal)dwTotal * 100);
        }
    }
}
