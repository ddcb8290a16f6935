/*
 * A multiline text box that takes part in an external auto-completion service. The constructor
 * obtains an IAutoCompleteController from a ServiceProvider and registers this instance with it as
 * the callback, whose members QueryShow, QueryFilter, QueryPosition and Decided then answer it.
 * QueryShow and QueryFilter both reduce the text left of the caret to the fragment being typed
 * through GetAutoCompleteTarget. When that fragment holds a dot after its first character,
 * QueryFilter resolves the part before the last dot through GetFbStructElementId into type element
 * ids and passes the first one as Context. Decided writes the chosen name back over the fragment
 * and keeps the text right of the caret from its first delimiter on, while AllowAutoComplete and
 * the two setters hold state that only QueryShow and QueryFilter read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog
{
    /// <summary>
    /// <para type="description">事前補完ウインドウ表示テキストボックスクラス</para>
    /// </summary>

    public class AutoCompleteEditor : System.Windows.Forms.TextBox, Mileria.GXW3.Controller.Offline.AutoComplete.Managed.IAutoCompleteCallback
    {
        #region Constructions and destructions

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoCompleteEditor()
        {
            // テキストボックスのプロパティをマルチライン(TAB入力可)へ変更
            this.Multiline = true;
            this.AcceptsTab = true;

            // QueryFilter uses m_autoCompleteIF directly, so the controller obtained here must be
            // set before any callback arrives.
            this.InitializeAutoComplete();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AutoCompleteEditor()
        {
        }

        #endregion
        #region Member varialbles

        /// <summary>
        /// 自動補完コントローラ(extern.)
        /// </summary>
        private Mileria.GXW3.Controller.Offline.AutoComplete.Managed.IAutoCompleteController m_autoCompleteIF = null;

        /// <summary>
        /// オートコンプリート時に有効無効を切替えるためのフラグ
        /// </summary> 
        private bool m_bAutoCompleteEnabled = true;

        /// <summary>
        /// オートコンプリート時に排他チェックを行うかどうかのフラグ
        /// </summary> 
        private bool m_bEnableJudgeExAccess = false;

        /// <summary>
        /// オートコンプリート時に除外するラベルのクラス
        /// </summary> 
        private uint m_uiExcludeClass = 0;

        #endregion
        #region Methods

        /// <summary>
        /// 自動補完機能初期化処理
        /// </summary>
        private void InitializeAutoComplete()
        {
            // The null check makes repeated calls do nothing, so the controller is fetched and
            // this instance registered at most once.
            if (null == m_autoCompleteIF)
            {
                // AutoComplete DLLを取得し、リストボックスの生成/表示/データ処理をまかせる
                Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                serviceProvider.ProvideService(out m_autoCompleteIF);
                // 事前補完リストボックスからのコールバック関数登録
                m_autoCompleteIF.Register(this);
            }
        }

        #region 事前補完サポート(自動リスト表示、候補選択処理)メソッド

        /// <summary>
        /// テキストボックス中の事前補完入力文字列を取得
        /// （カーソル位置の入力状況から、解析対象文字列を取得する）
        /// </summary>
        /// <param name="token">(out)
        /// 自動補完対象文字列
        /// </param>
        /// <returns>
        /// true = 自動補完リスト表示対象ワードとして解析完了
        /// false = 自動補完リスト表示対象ワードではない
        /// </returns>
        private bool GetAutoCompleteTarget(ref string token)
        {
            // Only the text left of the caret is examined, so sTargetRef's length always equals
            // iCrrStart and the ']' test below reduces to checking the character just before the
            // caret.
            string sTargetRefAll = this.Text.Substring(0, this.SelectionStart);
            token = sTargetRefAll;
            string sTargetRef = token;

            int iCrrStart = this.SelectionStart;

            // カーソル直前の文字が「]」の場合はリストBoxを表示しない
            if ((0 < sTargetRef.Length)
             && (iCrrStart == sTargetRef.Length)
             && ("]" == sTargetRef.Substring(iCrrStart - 1, 1)))
            {
                // A closed index such as "A[2]" with the caret right after ']' gives no target:
                // the token is cleared and false is returned, the only false result of this
                // method.
                token = string.Empty;
                return false;
            }
            // カーソル位置までの文字列を抜き出す
            token = token.Substring(0, iCrrStart);

            // 補完対象文字列を各区切り文字毎のブロック毎に切り出す
            // 「[」と「]」の間の入力は補完しない
            int iLeftBracketPos = token.LastIndexOf("[");
            // Each pass works on the last '['. A closed pair is cut out with its contents and the
            // loop rescans, while an unclosed one keeps only what follows it, which holds no
            // further '[' and so ends the loop. Example: "A[B[1]]" loses "[1]" then "[B]" and
            // becomes "A"; "X[1][2" keeps "2"; "X[" becomes empty.
            while (!(0 > iLeftBracketPos))
            {
                // The search starts at the '[' itself, so a ']' earlier in the text never pairs
                // with it.
                int iRightBracketPos = token.IndexOf("]", iLeftBracketPos);
                if (!(0 > iRightBracketPos))
                {
                    token = token.Remove(iLeftBracketPos, iRightBracketPos - iLeftBracketPos + 1);
                }
                else
                {
                    // 右括弧が入力されていない、かつ左括弧がカーソル位置(末端)にある場合はリストBoxを表示しない
                    if (!(iLeftBracketPos + 1 < token.Length))
                    {
                        token = string.Empty;
                    }
                    else
                    {
                        token = token.Substring(iLeftBracketPos + 1);
                    }
                }
                iLeftBracketPos = token.LastIndexOf("[");
            }

            // The split here is on the last comma, not a dot: "P1,Lab" keeps "Lab", and a trailing
            // comma leaves an empty token.
            int iPeriodPos = token.LastIndexOf(",");
            if (!(0 > iPeriodPos))
            {
                if (!(iPeriodPos + 1 < token.Length))
                {
                    token = string.Empty;
                }
                else
                {
                    token = token.Substring(iPeriodPos + 1);
                }
            }

            // 事前補完選択リストボックスに表示するテキスト(リスト表示カーソル入力プレフィックス文字列)を作成する
            {
                if (iCrrStart < sTargetRef.Length)
                {
                    string sCrrContinue = sTargetRef.Substring(iCrrStart);
                    System.Text.RegularExpressions.Regex delimter = new System.Text.RegularExpressions.Regex("[\\[\\]\\.,]");
                    System.Text.RegularExpressions.Match matchText = delimter.Match(sCrrContinue);
                    if (matchText.Success)
                    {
                        sCrrContinue = matchText.Groups[0].Value;
                    }
                    token = token + sCrrContinue;
                }
            }

            // True is returned even when the token has become empty, as after "X[" or a trailing
            // comma.
            return true;
        }

        /// <summary>
        /// FB構造体構成要素の参照配置を全て同時に検索する
        /// </summary>
        /// <param name="longName">ロングパス</param>
        /// <returns>TypeElementのIDリスト</returns>
        internal List<ulong> GetFbStructElementId(string longName)
        {
            // Example: "inst.sub" first looks up the record "inst" in every global label, then
            // "sub" in the type of each hit; the result holds the type element ids reached by the
            // last segment.
            string[] split = longName.Split(new Char[] { '.' });

            Mileria.GXW3.Entity.Managed.EntityProvider entity = new Mileria.GXW3.Entity.Managed.EntityProvider();
            List<ulong> relGlobalLabelIdList = new List<ulong>();

            // 先頭要素構造体列挙のため、グローバルラベル要素IDの配列を作成する
            Mileria.GXW3.Entity.Managed.Framework.IElement[] array = entity.FindElements
            (
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel
            );
            // The walk starts from every global label element, so the first segment must be a
            // record name found in a global label.
            foreach (var element in array)
            {
                // 配列内から要素IDを取得
                relGlobalLabelIdList.Add(element.ElemId);
            }

            foreach (string name in split)
            {
                List<ulong> relLabelIdList = new List<ulong>();
                GetFbStructElementId(name, relGlobalLabelIdList, ref relLabelIdList);

                // One segment with no hit ends the walk and returns an empty list, which
                // QueryFilter reads as an unresolved structure.
                if (0 == relLabelIdList.Count)
                {
                    // まったくヒットしない場合
                    relGlobalLabelIdList.Clear();
                    break;
                }

                // The hits of this segment become the parents searched for the next one; ids are
                // added without removing duplicates, so the list can repeat an id.
                relGlobalLabelIdList = relLabelIdList;
            }

            return relGlobalLabelIdList;
        }

        /// <summary>
        /// FB構造体構成要素の参照配置を同時に検索する
        /// </summary>
        /// <param name="name">変数を指し示す名前</param>
        /// <param name="labelIdList">前回検索配置の要素IDリスト</param>
        /// <param name="relLabelIdList">配置が発見された要素IDリストオブジェクト</param>
        internal void GetFbStructElementId(string name, List<ulong> labelIdList, ref List<ulong> relLabelIdList)
        {
            // Appends to relLabelIdList rather than replacing it: at most one id per entry of
            // labelIdList, in that list's order, for each parent that has a usable record named
            // name.
            Mileria.GXW3.Entity.Managed.EntityProvider entity = new Mileria.GXW3.Entity.Managed.EntityProvider();

            foreach (var labelId in labelIdList)
            {
                // あり得ないが、通っても良い
                if (0 == labelId)
                {
                    continue;
                }

                Mileria.GXW3.Entity.Managed.Framework.IElement element = entity.FindElement(labelId);

                if (null == element)
                {
                    // あり得ないが、通っても良い
                    continue;
                }

                // The element's RootId and TraceabilityId locate the graph element whose records
                // are then searched by name.
                Mileria.GXW3.Labels.Managed.GraphElement relLabelDefine = Mileria.GXW3.Labels.Managed.Repository.FindGraphElement(element.RootId, element.TraceabilityId);

                if (null == relLabelDefine)
                {
                    continue;
                }

                Mileria.GXW3.Labels.Managed.GraphRecord findComponent = relLabelDefine.GetRecordByName(name);

                if (null == findComponent)
                {
                    continue;
                }

                // A record counts only when it has a type element and a non-negative Row; any
                // other record is skipped like a miss.
                if ((null == findComponent.TypeElement) || (0 > findComponent.Row))
                {
                    continue;
                }

                // The type's trace id is turned back into an element id so the next segment can be
                // looked up in that type; an id of 0 is skipped.
                ulong nextId = entity.ToElementId(findComponent.TypeElement.TraceId);

                if (0 == nextId)
                {
                    continue;
                }

                relLabelIdList.Add(nextId);
            }
        }

        #endregion

        #region overridden methods

        /// <summary>
        /// コントロールのキーが押されたときに生じるイベントを処理するメソッドをコール
        /// オーバーライドメソッド
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // 全選択。リストの表示状態によって、挙動を変える必要はない
            if (e.Control && Keys.A == e.KeyCode)
            {
                // Ctrl+A selects all text here and does not reach the base class, so KeyDown
                // handlers never receive Ctrl+A.
                this.SelectAll();
            }
            else
            {
                base.OnKeyDown(e);
            }
        }
        #endregion
        #endregion

        #region IAutoCompleteCallback
        /// <summary>
        /// 補完データー確定時呼び出し関数
        /// </summary>
        /// <param name="ItemName">入力された補完データー名</param>
        /// <param name="ItemComment">入力されたコメント文字列</param>
        /// <param name="ItemAtSign">入力されたItemAtSignの値</param>
        public void Decided(string ItemName, string ItemComment, bool ItemAtSign)
        {
            string currentString = this.Text;
            string sOriginString = currentString;
            string restRightCanidate = "";

            // This delimiter set ('/', '.', '[', ']' and ',') is wider than the one
            // GetAutoCompleteTarget splits on.
            System.Text.RegularExpressions.Regex delimter = new System.Text.RegularExpressions.Regex("[\\/\\.\\[\\],]");
            int iCrrStart = this.SelectionStart;

            // 補完位置(カレット右端の区切り文字を含む)より後ろの内容を一時退避
            string crrLeftFormer = sOriginString.Substring(0, iCrrStart);

            if (iCrrStart < sOriginString.Length)
            {
                restRightCanidate = sOriginString.Substring(iCrrStart);
                System.Text.RegularExpressions.Match match = delimter.Match(restRightCanidate);

                // Text right of the caret survives only from its first delimiter, so the rest of a
                // half-typed word is overwritten; with no delimiter all of it is dropped.
                if (match.Success)
                {
                    // The right-hand text is kept from the first delimiter onward.
                    restRightCanidate = restRightCanidate.Substring(match.Index);
                }
                else
                {
                    restRightCanidate = "";
                }
            }

            // Text left of the caret is kept up to and including its last delimiter and the chosen
            // name follows it; with no delimiter, or the caret at 0, the name replaces the whole
            // left side.
            if (0 < crrLeftFormer.Length)
            {
                // 区切り文字
                System.Text.RegularExpressions.MatchCollection match = delimter.Matches(crrLeftFormer);

                if (0 < match.Count)
                {
                    int iLeftmostPos = match[match.Count - 1].Index;
                    crrLeftFormer = crrLeftFormer.Substring(0, iLeftmostPos + 1);
                    // Example: "FB1.Va|lue[2]" with the caret at 6 keeps "FB1." and "[2]", giving
                    // "FB1.Value[2]".
                    this.Text = crrLeftFormer + ItemName;
                }
                else
                {
                    this.Text = ItemName;
                }
            }
            else
            {
                this.Text = ItemName;
            }

            // ブロック入力の終端位置に配置
            currentString = this.Text;
            // The name's end is taken before the right part is joined, so the selection starts
            // right after the inserted name rather than at the end of the whole text.
            this.Select(currentString.Length, currentString.Length);

            // 右端に補完すべき文字列が残っていれば接合する
            if (0 < restRightCanidate.Length)
            {
                this.Text = currentString + restRightCanidate;

                // ブロック入力の終端位置に配置
                this.Select(currentString.Length, currentString.Length);
            }
        }

        /// <summary>
        /// 候補リスト作成用のDBヘの問い合わせ関数
        /// </summary>
        /// <param name="AllData">true=全件取得</param>
        /// <param name="Filter">検索条件格納ストリング</param>
        /// <param name="DataType">データタイプ</param>
        /// <param name="SubTypes">拡張属性情報</param>
        /// <param name="Context">拡張情報</param>
        /// <returns>true=検索成功 / false=検索失敗</returns>
        public bool QueryFilter( bool AllData, ref string Filter, ref int DataType, ref Dictionary<int, int> SubTypes, ref object Context)
        {
            // 選択候補リストを表示しない
            if(!m_bAutoCompleteEnabled)
            {
                // With auto-completion switched off the outputs are cleared and false is returned
                // before the text is inspected.
                Filter = "";
                DataType = 0;
                return false;
            }

            ulong lContext = 0;
            string sAllName = "";

            //事前補完対象の文字列を取得できない場合はリスト表示しない
            if (false == GetAutoCompleteTarget(ref sAllName))
            {
                Filter = "";
                DataType = 0;
                return false;
            }
            // The whole fragment is the filter unless the structure path below narrows it.
            Filter = sAllName;

            // AutoComplete Class 取得テーブルDataTypeパラメータを設定
            int iFinderLastPeriodIdx = sAllName.LastIndexOf(".");          
            // 32768 is the type passed on when the fragment has no dot; the dotted path replaces
            // it with 2 or 0.
            DataType = 32768;

            // A dot after the first character means member access: the part before the last dot
            // names the structure and the part after it is the member prefix. Example: "inst.Va"
            // gives "inst" and "Va".
            if ((0 <= iFinderLastPeriodIdx) && (0 < iFinderLastPeriodIdx))
            {
                string sStrucInstName = sAllName.Substring(0, iFinderLastPeriodIdx);
                string sVarName = sAllName.Substring(iFinderLastPeriodIdx + 1);
                bool bStrucInstNameEmpty = string.IsNullOrEmpty(sStrucInstName);

                if (!bStrucInstNameEmpty)
                {
                    // If the path resolves, only the first type id becomes Context and true is
                    // returned without calling CreateInstance or CreateData; with AllData set the
                    // filter is emptied so every member is listed.
                    List<ulong> relStructDefineIdList = GetFbStructElementId(sStrucInstName);
                    if (0 < relStructDefineIdList.Count)
                    {
                        DataType = 2;
                        Context = relStructDefineIdList[0];
                        Filter = AllData ? "" : sVarName;
                        return true;
                    }
                    else
                    {
                        // An unresolved path yields DataType 0 and false, while Filter keeps the
                        // full fragment.
                        DataType = 0;
                        return false;
                    }
                }
                else
                {
                    DataType = 0;
                    return false;
                }
            }

            // 先頭が「.」の時は事前検索しない
            if ( iFinderLastPeriodIdx == 0 )
            {
                // A fragment starting with "." gives no list.
                DataType = 0;
                return false;
            }

            // AutoCompleteクラスにデータベースにアクセスするデータ型をCreateInstanceで渡す
            m_autoCompleteIF.CreateInstance( DataType );

            // On this undotted path the controller builds the data itself: an instance for
            // DataType, then the flags stored by SetEnableJudgeExAccess and SetExcludeLabelClass,
            // then the data with an empty sub-type dictionary and context 0; SubTypes and Context
            // are left as passed.
            Dictionary<int, int> SubTypeDictionary = new Dictionary<int, int>();

            m_autoCompleteIF.SetLabelClassExclusionInfo(DataType, m_bEnableJudgeExAccess, m_uiExcludeClass);
            m_autoCompleteIF.CreateData( DataType, SubTypeDictionary, lContext );

            return true;
        }

        /// <summary>
        /// 補完リスト(リストBox左上隅) の位置のデーターを処理する
        /// </summary>
        /// <param name="Position">(out)
        /// スクリーン座標系(！)補完ボックス表示基準座標(左上隅座標)
        /// </param>
        /// <param name="RowHeight">(out)
        /// 呼び出し側の行(項目)高さ
        /// </param>
        /// <returns>
        /// true = 取得に成功。座標の出力を行った / false = 取得に失敗
        /// </returns>
        public bool QueryPosition(ref Point Position, ref int RowHeight)
        {
            bool bRes = false;

            IntPtr ptWindowHandle = this.Handle;
            if (IntPtr.Zero == ptWindowHandle)
            {
                return false;
            }

            // The list is anchored one control height below the top-left of DisplayRectangle in
            // screen coordinates, and that height is reported as the row height. Example: a
            // display area at screen (100, 200) in a 20-pixel box gives Position (100, 220) and
            // RowHeight 20.
            int iRowHeight = this.Height;
            Rectangle pControlRect = this.RectangleToScreen(this.DisplayRectangle);
            Point pPoint = new Point(pControlRect.X, pControlRect.Y + iRowHeight);

            Position = pPoint;
            RowHeight = iRowHeight;
            bRes = true;

            return (bRes);
        }

        /// <summary>
        /// 補完リスト表示に移行してよいかを判定する
        /// </summary>
        /// <returns>
        /// true  = リスト出力可能
        /// false = リスト出力不可
        /// </returns>
        public bool QueryShow()
        {
            bool bShow = false;
            if(!m_bAutoCompleteEnabled)
            {
                return bShow;
            }

            string currentString = "";
            // The return value is ignored: its false case always clears the token, so the length
            // test alone decides, and an empty fragment such as after "X[" or a trailing comma
            // shows nothing.
            GetAutoCompleteTarget( ref currentString );
            if ( 0 < currentString.Length )
            {
                bShow = true;
            }

            return bShow;
        }

        /// <summary>
        /// オートコンプリートを有効にするかどうか
        /// </summary>
        public bool AllowAutoComplete
        {
            // Setting false makes QueryShow and QueryFilter decline at once; Decided and
            // QueryPosition do not read it.
            get { return m_bAutoCompleteEnabled; }
            set { m_bAutoCompleteEnabled = value; }
        }

        /// <summary>
        /// オートコンプリート表示できるかどうか
        /// </summary>
        /// <returns>
        /// true  = 可能
        /// false = 不可
        /// </returns>
        public bool QueryOption()
        {
            bool bRes = true;
            Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider();
            // The setting comes from the first common option element for "Project"; when none
            // exists auto-completion is allowed by default.
            Mileria.GXW3.Entity.Managed.Framework.IElement framOption = entityProvider.FindFirstElement(
                                                                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "Project");
            if(null == framOption)
            {
                return bRes;
            }
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ICommonOption optionInf = (framOption as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ICommonOption);
            bRes = optionInf["AutoCompleteSettingEnabled"];
            return (bRes);
        }

        /// <summary>
        /// オートコンプリートウィンドウのハンドルを取得
        /// </summary>
        public IntPtr EditorHandle
        {
            get
            {
                return this.Handle;
            }
        }

        /// <summary>
        /// 既存のオートコンプリート以外のドロップダウン候補に対応する為のメソッド
        /// </summary>
        /// <param name="dataType">(in)
        /// データタイプ
        /// </param>
        /// <param name="dataTable">(out)
        /// 候補リストデーターテーブル
        /// </param>
        /// <returns>
        /// 常に true
        /// </returns>
        public bool GetAutoCompleteList(int dataType, ref System.Data.DataTable dataTable)
        {
            return true;
        }

        /// <summary>
        /// Only stored; the value reaches the controller on the next QueryFilter call that takes
        /// the undotted path.
        /// </summary>
        public void SetEnableJudgeExAccess(bool bEnableJudgeExAccess)
        {
            // メンバ変数にオートコンプリート時に排他の判定をするかどうかのフラグを格納
            m_bEnableJudgeExAccess = bEnableJudgeExAccess;
        }

        /// <summary>
        /// Only stored; like the flag above, it is passed to SetLabelClassExclusionInfo on the next
        /// undotted QueryFilter call.
        /// </summary>
        public void SetExcludeLabelClass(uint uiExcludeClass)
        {
            // メンバ変数にオートコンプリート時に排他の判定で除外するラベルのクラスを格納
            m_uiExcludeClass = uiExcludeClass;
        }

        /// <summary>
        /// User32.dll の ClientToScreen
        /// </summary>
        /// <param name="hWnd">ウインドウハンドル</param>
        /// <param name="point">対象となる座標</param>
        [System.Runtime.InteropServices.DllImport("User32.dll")] 
        static extern long ClientToScreen(IntPtr hWnd, ref System.Drawing.Point point);

        #endregion
    }
}
