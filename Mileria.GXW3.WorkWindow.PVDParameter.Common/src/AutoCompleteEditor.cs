/*
 * Text box that offers label name completion through an auto-complete controller taken from the
 * service provider, and acts as that controller's callback. The constructor stores the label list
 * name and filter level, then registers the box with the controller. Losing focus marks the box
 * for registration again, which happens on the next focus gain. QueryShow and QueryFilter cut the
 * word before the caret out of the text with GetAutoCompleteTarget, and QueryFilter resolves a
 * dotted name through the project's global labels to switch to completion of structure members.
 * Decided writes the chosen name over that word and keeps the text that followed it from the next
 * separator on.
 */
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Labels.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System.Data;
using Mileria.GXW3.Entity.Managed.Base;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// 自動補完のIF
    /// </summary>

    public class AutoCompleteEditor : TextBox, IAutoCompleteCallback
    {
        /// <summary>
        /// lv6-1 20190528
        /// </summary>
        public enum FilterLevel
        {
            /// <summary>
            /// Full lets QueryFilter resolve a dotted name as a member path; LabelNameOnly makes it
            /// refuse any text with a dot after its first character.
            /// </summary>
            Full,
            LabelNameOnly
        };

        /// <summary>
        /// 自動補完コントローラ
        /// </summary>
        private IAutoCompleteController m_autoCompleteIF;

        /// <summary>
        /// フィルタレベル lv6-1 20190528
        /// </summary>
        private FilterLevel m_FilterLavel;

        /// <summary>
        /// 再登録が必要かどうか
        /// </summary>
        private bool m_bNeedReRegister = false;

        // 20140313 QAC対応
        /// <summary>
        /// ClientToScreen.
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="point"></param>
        /// <returns>rc</returns>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern long ClientToScreen(IntPtr hWnd, ref Point point);

        /// <summary>
        /// 自動補完実施フラグ
        /// </summary>
        private bool m_bAutoCompleteEnabled = true;

        // lv9-2 20200302 Input to Label List
        private string m_LabelListName = "";
        #region コンストラクタ・デストラクタ
        /// <summary>
        /// lv6-1 20190528
        /// </summary>
        /// <param name="szLabelName"></param>
        /// <param name="level"></param>
        public AutoCompleteEditor(string szLabelName, FilterLevel level)
        {
            // lv9-2 20200302 Input to Label List
            m_LabelListName = szLabelName;

            // m_FilterLavel is read only by QueryFilter, to decide whether a dotted name may be
            // completed as a structure member.
            m_FilterLavel = level;

            this.Multiline = true;
            // AcceptsTab only takes effect on a multiline box, so both are set; Tab is then typed
            // into the text instead of moving focus.
            this.AcceptsTab = true;

            // Registration runs last, after the fields that the callback methods read have been
            // set.
            InitializeAutoComplete();
        }

        /// <summary>
        /// ~A
        /// </summary>
        ~AutoCompleteEditor()
        {
        }
        #endregion

        #region Controllerの取得
        /// <summary>
        /// 自動補完のOn/Offした場合はこのメソッドをコールしてくだされ
        /// </summary>
        private void InitializeAutoComplete()
        {
            // The null check lets a second call reuse the existing controller without registering
            // again.
            if (m_autoCompleteIF == null)
            {
                ServiceProvider provider = new ServiceProvider();
                // ProvideService fills m_autoCompleteIF through its out parameter; Register then
                // hands this box to it as the IAutoCompleteCallback.
                provider.ProvideService(out m_autoCompleteIF);
                m_autoCompleteIF.Register(this);
            }

            return;
        }
        #endregion

        #region リストボックスでキー入力対象とする文字列を切り出す
        /// <summary>
        /// 補完用テキストを切り分ける
        /// </summary>
        /// <param name="token">現在キャレット前にある文字列の変数</param>
        /// <returns>補完対象となっていたかどうか</returns>
        private bool GetAutoCompleteTarget(out string token)
        {
            // ①キャレットカーソル位置より左側部分の切り出し
            string Temp = Text.Substring(0, SelectionStart);
            // token starts as the whole text left of the caret, e.g. "ab.c" for "ab.cd" with the
            // caret after c; the steps below narrow it to the word being typed.
            token = Temp;
            //切り出した文字列を変数に格納
            string strStart = token;
            int start = SelectionStart;

            // ②1文字前が']'である場合
            //"Aaa["としていたときに1文字前に"["と入力されたら、そのまま補完しない。
            if ((0 < strStart.Length && start == strStart.Length)
                && ("]" == strStart.Substring(start - 1, 1)))
            {
                // The caret sits right after a closing bracket, so there is no word to complete;
                // QueryShow then shows nothing and QueryFilter returns false.
                token = "";
                return false;
            }

            // ③キャレットカーソル位置より左側部分にスペースが入っていた場合
            //   ""前の""空白""文字列を切り取って、変数に再格納する。
            token = token.Substring(0, start);
            int open;
            // Each pass handles the last '[': a closed pair is deleted with its contents, and an
            // open one cuts the token down to what follows it, so no '[' is left when the loop
            // ends. For "A[B[1].C" the first pass removes "[1]" giving "A[B.C", and the second
            // keeps "B.C".
            for (open = token.LastIndexOf("["); 0 <= open; open = token.LastIndexOf("["))
            {
                // The last '[' and the first ']' after it always form an innermost pair.
                int close = token.IndexOf("]", open);
                if (0 <= close)
                {
                    token = token.Remove(open, (close - open) + 1);
                }
                else if (open + 1 >= token.Length)
                {
                    // An open '[' as the last character leaves nothing to complete, so "Arr["
                    // gives an empty token.
                    token = "";
                }
                else
                {
                    token = token.Substring(open + 1);
                }
            }

            int bracket;
            // Only the part after the last comma is kept, so "X,Y.Z" gives "Y.Z" and a trailing
            // comma gives an empty token.
            bracket = token.LastIndexOf(",");
            if (0 <= bracket)
            {
                if (bracket + 1 >= token.Length)
                {
                    token = "";
                }
                else
                {
                    token = token.Substring(bracket + 1);
                }
            }

            // ④キャレットカーソル位置より右側部分の文字列を付加していく
            if (start < strStart.Length)
            {
                string Afterwards = strStart.Substring(start);
                Regex rg = new Regex(@"[\[\]\.,]");
                System.Text.RegularExpressions.Match m = rg.Match(Afterwards);
                if (true == m.Success)
                {
                    Afterwards = m.Groups[0].Value;
                }
                token = token + Afterwards;
            }

            // true is returned even when the token ended up empty, as after "Arr["; QueryShow then
            // declines through its length check, while QueryFilter goes on with an empty filter.
            return true;
        }
        #endregion

        #region 入力中の接続端子の取得

        /// <summary>
        /// 接続端子のEntityを取得する( Class.Function.Input )
        /// </summary>
        /// <param name="longName">ロングラベル</param>
        /// <returns>ラベルレコードに表示する行の配列</returns>
        internal List<ulong> GetFbStructElementId(string longName)
        {
            // Resolves a dotted path one segment at a time: the candidate set starts as every
            // global label, and each segment replaces it with the type element IDs of the records
            // of that name found in the candidates' graphs. For "fb1.inner" the result is the
            // types of the records named inner inside the types of the records named fb1.
            string[] stNameList = longName.Split('.');
            EntityProvider entityPrv = new EntityProvider();
            List<ulong> befLabelIdList = new List<ulong>();

            foreach (IElement label in entityPrv.FindElements(ProjectInfo.Project.Types.GlobalLabel))
            {
                befLabelIdList.Add(label.ElemId);
            }

            foreach (string stCurrentName in stNameList)
            {
                List<ulong> labelIdList = new List<ulong>();
                GetFbStructElementId(stCurrentName, befLabelIdList, ref labelIdList);
                if (0 == labelIdList.Count)
                {
                    // Clearing before the break makes an unresolved segment yield an empty list
                    // rather than the IDs found for the previous segment.
                    befLabelIdList.Clear();
                    break;
                }

                //一致
                befLabelIdList = labelIdList;
            }

            return befLabelIdList;
        }


        /// <summary>
        /// Appends one type ID to relLabelIdList for each candidate whose graph holds a record with
        /// the given name, so a type reached from several candidates is added once per candidate.
        /// Candidates with ID 0, no element, no graph element, no matching record, a record without
        /// a type or with a negative row, or a type ID of 0 are skipped.
        /// </summary>
        internal void GetFbStructElementId(string name, List<ulong> labelIdList, ref List<ulong> relLabelIdList)
        {
            EntityProvider prv = new EntityProvider();

            foreach (ulong id in labelIdList)
            {
                if (0 == id) continue;
                IElement prjElement = prv.FindElement(id);
                if (prjElement == null) continue;
                // The graph element is found by the element's root ID and traceability ID, and the
                // record by name within it.
                GraphElement Cell = Repository.FindGraphElement(prjElement.RootId, prjElement.TraceabilityId);
                if (Cell == null) continue;
                GraphRecord ele = Cell.GetRecordByName(name);
                if ((ele == null) || (ele.TypeElement == null) || (0 > ele.Row)) continue;

                ulong typeid = prv.ToElementId(ele.TypeElement.TraceId);
                if (typeid == 0) continue;
                relLabelIdList.Add(typeid);
            }
        }
        #endregion

        /// <summary>
        /// gotfocus
        /// </summary>
        /// <param name="e">System.EventArgs</param>
        protected override void OnGotFocus(EventArgs e)
        {
            // While the control is being disposed, the base handler is skipped too, so no GotFocus
            // event is raised.
            if (this.Disposing)
            {
                return;
            }

            if (m_autoCompleteIF != null)
            {
                // The flag is set only by OnLostFocus, so an editor that never lost focus is not
                // registered a second time.
                if (m_bNeedReRegister == true)
                {
                    m_autoCompleteIF.Register(this);
                    m_bNeedReRegister = false;
                }
            }

            base.OnGotFocus(e);
        }

        /// <summary>
        /// lostfocus
        /// </summary>
        /// <param name="e">System.EventArgs</param>
        protected override void OnLostFocus(EventArgs e)
        {
            if (this.Disposing)
            {
                return;
            }

            if (m_autoCompleteIF != null)
            {
                // Only the flag is set here; nothing is unregistered, and the new Register call
                // waits for the next OnGotFocus.
                m_bNeedReRegister = true;
            }

            base.OnLostFocus(e);
        }

        #region  IAutoCompleteCallback メンバ

        /// <summary>
        /// エディタへの補完文字列挿入
        /// </summary>
        /// <param name="ItemName"></param>
        /// <param name="ItemComment"></param>
        /// <param name="ItemAtSign"></param>
        public void Decided(string ItemName, string ItemComment, bool ItemAtSign)
        {
            string TempText = this.Text;
            string Text = TempText;
            string sep = "";
            // The separators are '/', '.', '[', ']' and ','; the inserted name replaces the word
            // between the last separator before the caret and the caret.
            Regex rgbefPos = new Regex(@"[\/\.\[\],]");
            int Start = this.SelectionStart;
            string Temp = Text.Substring(0, Start);

            if (Start < Text.Length)
            {
                // Text right of the caret up to the first separator counts as part of the word
                // being replaced and is dropped; for "ab.cd|ef[1]" with the caret at '|', sep
                // becomes "[1]".
                sep = Text.Substring(Start);

                //直前に入力されたものが抽出される。
                Match m = rgbefPos.Match(sep);
                if (true == m.Success)
                {
                    // The text from the first separator after the caret onward is kept and put
                    // back after the inserted name below.
                    sep = sep.Substring(m.Index);
                }
                else
                {
                    sep = "";
                }
            }

            if (0 < (Temp.Length))
            {
                MatchCollection Ms = rgbefPos.Matches(Temp);
                //[A]=> item=a の時は '/'  さらに次から入力する時は
                // /は補完文字則に入れていないため、記号をすり抜ける場合は '.' も必要となってくる
                
                if (0 < Ms.Count)
                {
                    // Everything up to and including the last separator is kept, so "ab.cd" keeps
                    // "ab." and the text becomes "ab." plus ItemName.
                    int pos = Ms[Ms.Count - 1].Index;
                    Temp = Temp.Substring(0, pos + 1);
                    this.Text = Temp + ItemName;
                }
                else
                {
                    // With no separator, the whole text left of the caret is replaced by the name.
                    this.Text = ItemName;
                }
            }
            else
            {
                this.Text = ItemName;
            }

            TempText = this.Text;

            // The selection start goes to the end of the new text, right after the inserted name.
            this.Select(TempText.Length, TempText.Length);

            if (0 < sep.Length)
            {
                // Continuing the example, choosing "Name" turns "ab.cd|ef[1]" into "ab.Name[1]",
                // with the selection starting right after "Name".
                this.Text = TempText + sep;

                this.Select(TempText.Length, TempText.Length);
            }
        }

        /// <summary>
        /// 必要となる情報
        /// </summary>
        /// <param name="AllData"></param>
        /// <param name="Filter"></param>
        /// <param name="DataType"></param>
        /// <param name="SubTypes"></param>
        /// <param name="Context"></param>
        /// <returns></returns>
        public bool QueryFilter(bool AllData, ref string Filter, ref int DataType, ref Dictionary<int, int> SubTypes, ref object Context)
        {
            //エディタに入力された文字列を取得する。
            bool Ret = true;

            // When completion is off or there is no word before the caret, Filter and DataType are
            // cleared and false is returned without asking the controller for data.
            if (!m_bAutoCompleteEnabled)
            {
                Filter = "";
                DataType = 0;
                return false;
            }

            ulong globalLabelListId = 0;

            string TempText = "";
            if (!GetAutoCompleteTarget(out TempText))
            {
                Filter = "";
                DataType = 0;
                return false;
            }

            // The whole token is the filter unless a member path is found below; "Lab" filters
            // global labels by "Lab".
            Filter = TempText;

            //まずLabelEntityを判定する
            int pos = TempText.LastIndexOf(".");
            // Global labels are the default kind; a dot turns the query into member completion,
            // where only the part after the last dot filters.
            DataType = AutoCompleteDataType.GlobalLabelInProjectForDataOperationDlg;

            if (0 < pos)
            {
                // lv6-1 Add
                if (FilterLevel.LabelNameOnly == m_FilterLavel)
                {
                    // LabelNameOnly refuses every dotted name, so the level chosen at construction
                    // can limit the box to plain label names.
                    Ret = false;
                }
                else
                {
                    //構造体の内部要素である可能性あり
                    //名前（次）
                    string fbName = TempText.Substring(0, pos);
                    //名前（最後）
                    string namePart = TempText.Substring(pos + 1);

                    // For "a.b.c", fbName is "a.b" and namePart is "c"; fbName is resolved as a
                    // path through GetFbStructElementId.
                    if (!string.IsNullOrEmpty(fbName))
                    {
                        List<ulong> typeIdList = GetFbStructElementId(fbName);
                        if (0 < typeIdList.Count)
                        {
                            DataType = AutoCompleteDataType.FBStructMember;
                            // Only the first resolved type is passed on as Context, and with
                            // AllData the filter is emptied so that every member is offered.
                            Context = typeIdList[0];
                            Filter = (AllData) ? "" : namePart;
                        }
                        else
                        {
                            Ret = false;
                        }
                    }
                    else
                    {
                        Ret = false;
                    }
                }

            }
            else if (pos == 0)
            {
                // A leading dot, as in ".abc", names no label, so nothing is offered.
                Ret = false;
            }
            // lv9-2 20200302 Input to Label List
            else
            {
                // With a label list name set, a child of that name must exist in the global label
                // folder, and its element ID narrows the data; with no name, 0 is passed.
                if (m_LabelListName.Length > 0)
                {
                    IElement labelListFolder = new EntityProvider().FindFirstElement(ProjectInfo.Project.Types.GlobalLabelFolder).FindChild(m_LabelListName);
                    if (labelListFolder != null)
                    {
                        globalLabelListId = labelListFolder.ElemId;
                    }
                    else
                    {
                        Ret = false;
                    }
                }
                if (Ret)
                {
                    // CreateData is requested only on this plain-label path; the member path
                    // returns with DataType and Context set but makes no CreateData call.
                    m_autoCompleteIF.CreateData(DataType, null, globalLabelListId); // lv9-2 20200302 引数 globalLabelListId追加
                }
            }

            if (!Ret)
            {
                // Every failing path ends with DataType 0, while Filter keeps the token.
                DataType = 0;
            }
            return Ret;
        }

        /// <summary>
        /// 必要となる情報
        /// </summary>
        /// <param name="Position"></param>
        /// <param name="RowHeight"></param>
        /// <returns></returns>
        public bool QueryPosition(ref Point Position, ref int RowHeight)
        {
            bool Ret = false;
            IntPtr Handle = this.Handle;
            if (IntPtr.Zero != Handle)
            {
                int RowUnder = 2;
                // The list goes below the box: its top is the screen position of the display
                // area's top edge plus the control height and 2 pixels. A box 20 pixels high whose
                // display area starts at (100, 200) on screen gives Position (100, 222) and
                // RowHeight 22.
                int Height = this.Height + RowUnder;
                //絶対座標を計算する
                Rectangle ClientRect = this.RectangleToScreen(DisplayRectangle);

                Point specialPosition = new Point(ClientRect.X, ClientRect.Y + Height);
                Position = specialPosition;


                RowHeight = Height;
                Ret = true;
            }

            return Ret;
        }

        /// <summary>
        /// 補完文字列表示判定。(入力された時に判定）
        /// </summary>
        /// <returns></returns>
        public bool QueryShow()
        {
            bool Ret = false;
            if (m_bAutoCompleteEnabled)
            {
                string TempText = "";
                // The return value is not needed, because a refused target also yields an empty
                // token; for "Arr[1]" with the caret at the end, the list is not shown.
                GetAutoCompleteTarget(out TempText);
                if (0 < TempText.Length)
                {
                    Ret = true;
                }
            }

            return Ret;
        }

        /// <summary>
        /// The list never adds comment references here: this editor has no comment reference option.
        /// </summary>
        public bool QueryOption()
        {
            return false;
        }

        /// <summary>
        /// 自分自身のハンドル。
        /// 自分自身のハンドルを返す。
        /// </summary>
        public IntPtr EditorHandle
        {
            get
            {
                return this.Handle;
            }
        }

        /// <summary>
        /// List作成
        /// </summary>
        /// <returns></returns>
        public bool GetAutoCompleteList(int dataType, ref DataTable dataTable)
        {
            // dataTable is left as the caller passed it, and success is reported.
            return true;
        }
        #endregion

    }
}
