/*
 * Holds one node of an HTML tree that draws a ladder program, together with the ladder data later
 * read out of that markup, and compares such nodes between two sides. The constructor hooks each
 * node into its parent's Contents, AddAttribute stores attributes, and AnalyzeTd turns a cell's
 * attributes and inner markup into fields such as RowSpan, DeviceName or FbFunArguments before
 * dropping the cell's children. Analyze then numbers the table's cells around merged spans and
 * links function block rows to their head row, and it ends by clearing all attributes. Cells
 * therefore need AnalyzeTd before Analyze runs. Static Compare methods judge single cells, and
 * CompareMethodForRow judges whole rows through a cached key built by GetLcsString.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using Mileria.Taldero.VerifyData.LCS;

namespace Mileria.Taldero.VerifyData.Ladder.IF
{
    /// <summary>
    /// Each node owns its Contents list and gets Parent set when it is added. The ladder fields
    /// keep their defaults until AnalyzeTd or Analyze fills them. Pair is only read in this class,
    /// never assigned.
    /// </summary>
    public class LadderElement : IHtmlElement, IDisplayFilter
    {
        /// <summary>
        /// 判定済みか
        /// </summary>
        protected bool Fixed;

        /// <summary>
        /// 一時的な属性情報
        /// </summary>
        protected Dictionary<string, string> TempAttributes;

        /// <summary>
        /// 位置
        /// 画面表示した際の矩形情報
        /// </summary>
        public Rectangle OriginalPosition { get; set; }

        // 20150327 LCS SelectionForm
        /// <summary>
        /// 行間にスペースが入った位置
        /// 画面表示した際の矩形情報
        /// </summary>
        public RectangleF Position { get; set; }

        // 20150402 LCS NestDifFix
        /// <summary>
        /// ファンクションブロックの簡易化した情報
        /// </summary>
        public IHtmlElement FbFunTitle { get; set; }

        /// <summary>
        /// ファンクションブロックの簡易化した情報
        /// </summary>
        public FbFunArgumentsIF FbFunArguments { get; set; }

        /// <summary>
        /// ファンクションブロックのリンク
        /// </summary>
        public IHtmlElement LinkToFunctionBlockTr { get; set; }

        /// <summary>
        /// ファンクションブロックのリンク
        /// </summary>
        public List<IHtmlElement> LinkToFunctionBlockArgTr { get; set; }

        // 20150327 LCS SelectionForm BrowserDocumentCompletedHandler
        /// <summary>
        /// 行番号
        /// </summary>
        public int HtmlLineNo { get; set; }

        /// <summary>
        /// 親要素
        /// </summary>
        public IHtmlElement Parent { get; set; }

        /// <summary>
        /// 要素名
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// テキスト
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 子要素のリスト
        /// </summary>
        public List<IHtmlElement> Contents { get; set; }

        // 20150216 LCS
        /// <summary>
        /// 比較側を判断する
        /// legacy.xml 左側
        /// target.xml 右側
        /// </summary>
        public CompSideKind CompSide { get; set; }

        /// <summary>
        /// 部品の種類(コードでの取扱)
        /// </summary>
        public ClassType PartName { get; set; }

        /// <summary>
        /// 部品の種類(ラベルなど画面表示)
        /// </summary>
        public string PartNameString
        {
            // Computed on every read, so the text follows any later change to PartName.
            get { return ElementCreator.ConvertToClassString(PartName); }
        }

        /// <summary>
        /// 部品に表示されている画像の元ファイル名
        /// </summary>
        public ClassType ImgSource { get; set; }

        /// <summary>
        /// 線の種類
        /// Up: 上線
        /// Down: 下線
        /// UpDown: 上下線
        /// McrRow: McR線
        /// </summary>
        public ClassType Line { get; set; }

        /// <summary>
        /// ８I/O,M,SMなどの部品情報
        /// 判別文字列も保存する
        /// 例：M200, S51, SM402,QX260, QY270, QX2P, QY1P, D0, T0, C100, A
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// 名前
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// コマンド（USBとか、FNCとか）
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// DST,DST-,DST-P,DST-PFの演算子
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// FunctionBlockのタイトル行のラベル
        /// </summary>
        public string FbTitleLabel { get; set; }

        /// <summary>
        /// FunctionBlockのタイトル行の「アーギュメント数」と「型」
        /// FUN AddPULSE(UINT, DINT) DINT
        /// SUB AddPULSEInc(UDINT, UINT) INT
        /// </summary>
        public string FbTitleType { get; set; }

        /// <summary>
        /// Functionのタイトルtableのdivのcontents（もとい子要素）のパース
        /// </summary>
        public string FunTitleType { get; set; }

        /// <summary>
        /// FunctionBlockのパブリック変数行の内容
        /// </summary>
        public string FbVarPublic { get; set; }

        /// <summary>
        /// ファンクションブロックのアーギュメント入力
        /// </summary>
        public IHtmlElement FbFunCompInArg { get; set; }

        /// <summary>
        /// ファンクションブロックのアーギュメント出力
        /// </summary>
        public IHtmlElement FbFunCompOutArg { get; set; }

        /// <summary>
        /// 構造化テキスト
        /// </summary>
        public string IstSource { get; set; }

        /// <summary>
        /// 注釈
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// ステップ番号
        /// </summary>
        public string StepNo { get; set; }

        /// <summary>
        /// 文
        /// </summary>
        public string Statement { get; set; }

        /// <summary>
        /// 空白行かどうか
        /// </summary>
        public bool BlankLine { get; set; }

        /// <summary>
        /// 空白セルかどうか
        /// </summary>
        public bool BlankLineCell { get; set; }

        /// <summary>
        /// 行の終了セルかどうか
        /// </summary>
        public bool LineEnd { get; set; }

        // 上下差分
        /// <summary>
        /// 処理タイプ
        /// match
        /// delete
        /// insert
        /// matchupdown
        /// partupdown
        /// insertupdown
        /// deleteupdown
        /// nesterror
        /// </summary>
        public DiffTypeKind DiffType { get; set; }

        /// <summary>
        /// 行の通し番号(マッチング用)
        /// </summary>
        public int TableLineNo { get; set; }

        /// <summary>
        /// カラムの番号(マッチング用)
        /// </summary>
        public int ColumnNo { get; set; }

        /// <summary>
        /// 要素のペア情報
        /// </summary>
        public IHtmlElement Pair { get; set; }

        /// <summary>
        /// 行方向への結合数
        /// </summary>
        public int RowSpan { get; set; }

        /// <summary>
        /// 列方向への結合数
        /// </summary>
        public int ColSpan { get; set; }

        // 20150126 LCS
        public ClassType ClassType { get; set; }

        /// <summary>
        /// コンテントタイプ（子要素を持つものか、そうでないものかを識別）
        /// </summary>
        public ContentTypes ContentType { get; protected set; }

        /// <summary>
        /// LCSのための文字列の格納する場所
        /// </summary>
        public string LcsStringCache { get; set; }

        /// <summary>
        /// 行要素か
        /// </summary>
        public bool IsTr { get { return Tag == "tr"; } }

        /// <summary>
        /// セル要素か
        /// </summary>
        public bool IsTd { get { return Tag == "td"; } }

        /// <summary>
        /// 文のENDか
        /// </summary>
        public bool IsEnd { get { return ClassType.End == this.ClassType; } }

        /// <summary>
        /// 文のPOINTERか
        /// </summary>
        public bool IsPointer { get { return ClassType.Pointer == this.ClassType; } }

        // 20150514 LCS IsEmptyTr
        /// <summary>
        /// 空白行のTrか
        /// </summary>
        public bool IsEmptyTr
        {
            // A row is empty when, after the filler cells are dropped, exactly one cell is left
            // and that cell is a pointer.
            get
            {
                if (!this.IsTr)
                {
                    // Cells and any other tags are never treated as empty rows.
                    return false;
                }
                // SearchTagAll builds a new list, so RemoveAll below leaves the row's own Contents
                // untouched; td cells nested anywhere under the row are included.
                List<IHtmlElement> tdList = this.SearchTagAll("td");
                // Each test is an exact equality, so the Up|Down|Blank entry removes only cells
                // with exactly that combination, and a cell carrying extra bits is kept.
                tdList.RemoveAll(s =>
                    s.PartName == ClassType.Blank ||
                    s.PartName == (ClassType.Up | ClassType.Down | ClassType.Blank) ||
                    s.PartName == ClassType.Disable ||
                    s.PartName == ClassType.StepNo ||
                    s.PartName == ClassType.NullCell ||
                    s.PartName == ClassType.Unknown);
                // Example: a row of StepNo, Pointer and Blank cells leaves only the Pointer and
                // gives true. Pointer plus Ld leaves two cells and gives false. A row of only
                // filler cells leaves none and also gives false.
                if(1 != tdList.Count)
                {
                    return false;
                }
                return tdList[0].IsPointer;
            }
        }

        // 20150216 LCS 上下差分
        /// <summary>
        /// 座標（左上端端座標、右下端座標）
        /// </summary>
        public ulong CbPosition { get; set; }

        // 上下差分
        /// <summary>
        /// 行番号
        /// </summary>
        public ulong DisplayRowNo { get; set; }

        // 20150227 LCS DisplayLadderRow
        protected int JumpRow = -1;
        /// <summary>
        /// Both JumpRow and JumpCol start at -1, meaning no position was given; GetJumpRowCol
        /// reports null while either one is negative.
        /// </summary>
        protected int JumpCol = -1;

        /// <summary>
        /// LadderElementコンストラクタ
        /// </summary>
        /// <param name="parent">親要素</param>
        /// <param name="tag">タグ</param>
        /// <param name="htmlLineNo">行番号</param>
        public LadderElement(IHtmlElement parent, string tag, int htmlLineNo)
        {
            this.Tag = tag;
            this.HtmlLineNo = htmlLineNo;
            // Both rectangles start empty; Position is only derived from OriginalPosition by
            // CalcScalingPosition.
            this.OriginalPosition = new Rectangle(0, 0, 0, 0);
            this.Position = new RectangleF(0, 0, 0, 0);
            // Every node starts as a match, so the UnMatch filter in IsDisplay hides it until
            // something else changes DiffType.
            this.DiffType = DiffTypeKind.Match;
            this.FbFunArguments = new FbFunArgumentsIF();
            this.LinkToFunctionBlockArgTr = new List<IHtmlElement>();
            // Contents must exist before the node is attached, because every search method
            // iterates it without a null check.
            this.Contents = new List<IHtmlElement>();
            if (null != parent)
            {
                // Creating a node with a parent is enough to build the tree, because AddContent
                // also sets this node's Parent.
                parent.AddContent(this);
            }
            // An empty tag stands for a text node. Text nodes and HTML void elements can't have
            // children, so they start as judged, while every other tag starts undecided until Fix
            // is called.
            this.ContentType = CheckElementType(tag);
            // 判定不要の要素
            Fixed = false;
            switch (this.ContentType)
            {
                case ContentTypes.Void:
                case ContentTypes.Text:
                    Fixed = true;
                    break;
                default:
                    break;
            }
            // Gives a cell without an img a defined image value, which the masked image
            // comparisons and LCS keys then read.
            ImgSource = ClassType.Unknown;
            // 上下差分
            this.DisplayRowNo = 0;
        }

        /// <summary>
        /// 要素への属性追加
        /// </summary>
        /// <param name="gc">属性と値</param>
        public void AddAttribute(GroupCollection gc)
        {
            // The regex match that produces gc must define the named groups attr and val.
            string attr = gc["attr"].Value;
            string val = gc["val"].Value;
            // クラス情報に対する、部品タイプの追加
            if ("class" == attr)
            {
                // The class attribute is never stored as text: it becomes ClassType directly, so
                // GetAttribute("class") returns null. A second class attribute overwrites the
                // first.
                this.ClassType = ElementCreator.ConvertToClassType(val);
            }
            else
            {
                // The dictionary is created only on the first non-class attribute, so nodes
                // without such attributes carry none.
                if (null == TempAttributes)
                {
                    TempAttributes = new Dictionary<string, string>();
                }
                // Indexer assignment lets a repeated attribute name keep its last value instead of
                // throwing.
                TempAttributes[attr] = val;
            }
        }

        /// <summary>
        /// 属性情報を削除
        /// </summary>
        public void ClearAttribute()
        {
            // Recurses through Contents, so one call on the root wipes attributes in the whole
            // tree. Cells already emptied by AnalyzeTd end the recursion there, but their
            // attributes have already been parsed by then.
            this.TempAttributes = null;
            foreach (IHtmlElement c in this.Contents)
            {
                c.ClearAttribute();
            }
        }

        /// <summary>
        /// 属性情報の取得
        /// </summary>
        /// <param name="name">属性名</param>
        /// <returns>属性情報</returns>
        public string GetAttribute(string name)
        {
            string val = null;
            if (null != TempAttributes)
            {
                // TryGetValue leaves val null on a miss, so null means both "no dictionary" and
                // "no such attribute"; every caller treats null as absent.
                TempAttributes.TryGetValue(name, out val);
            }
            return val;
        }

        /// <summary>
        /// テキスト情報の追記
        /// </summary>
        /// <param name="text">追記するテキスト情報</param>
        public void AddText(string text)
        {
            // Appending to a null Text yields just the new text, so the first call needs no setup;
            // successive chunks of one text node join in arrival order.
            Text += text;
        }

        /// <summary>
        /// 子要素の追加
        /// </summary>
        /// <param name="hc">子要素</param>
        public void AddContent(IHtmlElement hc)
        {
            // The cast throws InvalidCastException for any other IHtmlElement, so children added
            // through here are always LadderElement, which the foreach casts elsewhere rely on.
            LadderElement e = (LadderElement)hc;
            // Parent is reassigned even if the child already had one; the child is not taken out
            // of an earlier parent's Contents.
            e.Parent = this;
            this.Contents.Add(e);
        }

        /// <summary>
        /// インデックス指定の子要素を取得
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>指定した子要素</returns>
        public IHtmlElement GetContent(int index)
        {
            // Only the upper bound is tested: an index at or past Count returns null, while a
            // negative index reaches the list indexer, which throws.
            if (index < Contents.Count)
            {
                return Contents[index];
            }
            return null;
        }

        /// <summary>
        /// テキスト情報のリストを取得
        /// </summary>
        /// <returns>テキスト情報を持っている子要素</returns>
        public List<IHtmlElement> GetTextContents()
        {
            List<IHtmlElement> rExp = new List<IHtmlElement>();
            // Only direct children are scanned, so text inside nested elements is not returned.
            // The foreach cast assumes every child is a LadderElement.
            foreach (LadderElement c in Contents)
            {
                if (ContentTypes.Text == c.ContentType)
                {
                    rExp.Add(c);
                }
            }
            return rExp;
        }

        /// <summary>
        /// 親要素に"pre"があるかチェックする
        /// </summary>
        /// <param name="elem">調査する要素(null時ロジックの自要素)</param>
        /// <returns>結果</returns>
        public bool CheckPreParent(IHtmlElement elem = null)
        {
            // Walks upward through Parent links. The starting node is tested first, so a pre
            // element reports true for itself.
            if (null == elem)
            {
                elem = this;
            }
            if ("pre" == elem.Tag)
            {
                return true;
            }
            // ルートに戻ってきたらにはnullのはず
            if (null == elem.Parent)
            {
                // A node without a Parent is the root, reached without meeting pre.
                return false;
            }

            // 親に委譲
            return elem.CheckPreParent(elem.Parent);
        }

        /// <summary>
        /// 判定済みのセットをする
        /// </summary>
        public void Fix()
        {
            // Once set, Fixed is never reset anywhere in this class; only the constructor starts
            // it as false.
            Fixed = true;
        }

        /// <summary>
        /// 判定済みかチェックする
        /// </summary>
        /// <returns>判定済みか否か</returns>
        public bool IsFixed()
        {
            return Fixed;
        }

        // 20150216 LCS ELOOKTwo-80
        /// <summary>
        /// labelタグの中に入れるクラスの指定
        /// </summary>
        /// <param name="compSide">比較側</param>
        public void SetCompareSide(CompSideKind compSide)
        {
            // Only an html root acts. It stamps the side on the first table in document order and
            // on every tr and td beneath it, nested tables included, because SearchTagAll covers
            // the whole subtree. The html node's own CompSide is never set here.
            if ("html" == Tag)
            {
                IHtmlElement table = SearchTag("table");
                // With no table the method leaves every node unchanged; with a table but no rows
                // only the table gets the side.
                if (null == table)
                {
                    return;
                }
                table.CompSide = compSide;

                List<IHtmlElement> trList = table.SearchTagAll("tr");
                if (null == trList || 0 == trList.Count)
                {
                    return;
                }
                foreach (IHtmlElement tr in trList)
                {
                    tr.CompSide = compSide;
                    // A td inside a table nested in this row is found again through the nested row
                    // as well; setting the same side twice changes nothing.
                    List<IHtmlElement> tdList = tr.SearchTagAll("td");
                    foreach (IHtmlElement td in tdList)
                    {
                        td.CompSide = compSide;
                    }
                }
            }
        }

        // 20150227 LCS Ladder
        /// <summary>
        /// Tableの行列情報
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="col">列位置</param>
        public void SetJumpRowCol(int row, int col)
        {
            // Raw values are stored unchecked; AnalyzeTd passes -1 for a missing row or col
            // attribute.
            this.JumpRow = row;
            this.JumpCol = col;
        }

        /// <summary>
        /// Tableの行列情報
        /// </summary>
        /// <returns>情報</returns>
        public string GetJumpRowCol()
        {
            // Example: row 3 and col 5 give "ROWCOL=3,5", while row -1 with col 5 gives null.
            if (0 > JumpRow || 0 > JumpCol)
            {
                return null;
            }
            return "ROWCOL=" + JumpRow + "," + JumpCol;
        }

        /// <summary>
        /// リンク先のTableのセルの数
        /// </summary>
        /// <returns>セルの数</returns>
        public int GetCellNum()
        {
            // Counts the td cells of the first row whose ClassType equals TrInitial exactly. A row
            // carrying TrInitial together with other flags added by Analyze does not match.
            if ("html" == Tag)
            {
                IHtmlElement table = SearchTag("table");
                if (null == table)
                {
                    return 0;
                }

                List<IHtmlElement> trList = table.SearchTagAll("tr");
                if (null == trList || 0 == trList.Count)
                {
                    return 0;
                }
                // The foreach cast assumes every tr found is a LadderElement.
                foreach (LadderElement tr in trList)
                {
                    if (tr.ClassType == ClassType.TrInitial)
                    {
                        return tr.SearchTagAll("td").Count;
                    }
                }
            }
            // Returns 0 for a non-html node, a missing table or rows, or when no row is marked
            // TrInitial.
            return 0;
        }

        /// <summary>
        /// カレント部品の探索とリスト化
        /// </summary>
        /// <param name="root">カレント</param>
        /// <returns>探索した子部品のリスト</returns>
        public List<IHtmlElement> GetTdListForLcs(IHtmlElement root = null)
        {
            // root defaults to this. Any other node may be passed, but only an html root gives a
            // list.
            if (null == root)
            {
                root = this;
            }
            if ("html" == root.Tag)
            {
                // Tdの探索
                IHtmlElement table = root.SearchTag("table");
                if (null == table)
                {
                    // null, not an empty list, signals a missing table or missing rows. A table
                    // whose cells are all filtered out gives an empty list instead.
                    return null;
                }
                List<IHtmlElement> trList = table.SearchTagAll("tr");

                if (null == trList || 0 == trList.Count)
                {
                    return null;
                }

                List<IHtmlElement> rList = new List<IHtmlElement>();
                foreach (IHtmlElement tr in trList)
                {
                    List<IHtmlElement> tdList = tr.SearchTagAll("td");
                    if (null == tdList || 0 == tdList.Count)
                    {
                        // A row without cells adds nothing and does not stop the scan.
                        continue;
                    }
                    foreach (IHtmlElement td in tdList)
                    {
                        // Filler kinds are skipped so only real ladder parts enter the LCS
                        // comparison. The set differs from IsEmptyTr: here a PartName of 0 is
                        // excluded in place of Unknown.
                        if (ClassType.Blank != td.PartName &&
                            (ClassType.Up | ClassType.Down | ClassType.Blank) != td.PartName &&
                            ClassType.Disable != td.PartName &&
                            ClassType.StepNo != td.PartName &&
                            ClassType.NullCell != td.PartName &&
                            0 != td.PartName)
                        {
                            rList.Add(td);
                        }
                    }
                }
                return rList;
            }
            return null;
        }

        // 20150327 LCS TrListForRowHtml
        /// <summary>
        /// カレント部品の探索とリスト化
        /// </summary>
        /// <param name="root">カレント</param>
        /// <returns>探索した子部品のリスト</returns>
        public List<IHtmlElement> GetTrListForLcs(IHtmlElement root = null)
        {
            // Returns every tr under the first table, nested rows included, in SearchTagAll order.
            if (null == root)
            {
                root = this;
            }
            if ("html" == root.Tag)
            {
                // Tdの探索
                IHtmlElement table = root.SearchTag("table");
                if (null == table)
                {
                    // Like GetTdListForLcs, a missing table or an empty row list gives null, so
                    // callers never see an empty list from this method.
                    return null;
                }
                List<IHtmlElement> trList = table.SearchTagAll("tr");

                if (null == trList || 0 == trList.Count)
                {
                    return null;
                }

                return trList;
            }
            return null;
        }

        // 20150403 LCS DisplayLadder
        /// <summary>
        /// タブページ初期化時はsclaleが0.0から始まるので、
        /// タブページが初期化後にAacalingBaseで最新の情報を取得する
        /// </summary>
        /// <param name="scale">倍率</param>
        public void CalcScalingPosition(float scale)
        {
            // Always recomputed from OriginalPosition, so repeated calls don't compound. Example:
            // an original of (10, 20, 100, 30) at scale 1.5 gives (15, 30, 150, 45), and scale 0
            // collapses it to all zeros.
            Position = new RectangleF((float)(this.OriginalPosition.X * scale), (float)(this.OriginalPosition.Y * scale), (float)(this.OriginalPosition.Width * scale), (float)(this.OriginalPosition.Height * scale));
        }

        // 2015040 LCS Inv閉塞回路比較修正
        /// <summary>
        /// td,trからClassType.FunctionBlockかClassType.Functionのtdを見つける、見つからなかったらnull
        /// </summary>
        /// <returns>elem</returns>
        public IHtmlElement GetFunctionBlockElement()
        {
            // td
            if (this.IsTd)
            {
                // tdがFunctionBlockかFunctionか
                if (this.PartName == ClassType.FunctionBlock ||
                    this.PartName == ClassType.Function)
                {
                    // A cell answers for itself and matches only when PartName is exactly
                    // FunctionBlock or Function.
                    return this;
                }
                else
                {
                    return null;
                }
            }
            // tr
            else if (this.IsTr)
            {
                // 再帰呼び出し
                foreach (IHtmlElement td in this.SearchTagAll("td"))
                {
                    // For a row, cells are tried in SearchTagAll order and the first function
                    // block or function cell wins.
                    IHtmlElement retVal = td.GetFunctionBlockElement();
                    if (null != retVal)
                    {
                        return retVal;
                    }
                }
            }
            // Any other tag, or a row with no such cell, gives null.
            return null;
        }

        /// <summary>
        /// ツリー状のタグ要素からの検索
        /// </summary>
        /// <param name="tag">検索する要素名</param>
        /// <param name="root">カレント要素</param>
        /// <returns>リストで格納したタグ情報</returns>
        public List<IHtmlElement> SearchTagAll(string tag, IHtmlElement root = null)
        {
            // root defaults to this and is never tested itself. All matching direct children come
            // first, then each child's subtree in turn. Example: html > table > tr(td1, td2)
            // searched for td from html yields td1, td2.
            List<IHtmlElement> listTags = new List<IHtmlElement>();
            if (null == root)
            {
                root = this;
            }
            // 同階層検索
            foreach (IHtmlElement c in root.Contents)
            {
                if (c.Tag == tag)
                {
                    listTags.Add(c);
                }
            }
            // 階層移動
            foreach (IHtmlElement c in root.Contents)
            {
                // Children without children are skipped, since they have nothing to search.
                if (0 != c.Contents.Count)
                {
                    // Recursion runs on this with the child as root, so the child's own search
                    // method is never called.
                    List<IHtmlElement> childList = this.SearchTagAll(tag, c);
                    listTags.AddRange(childList);
                }
            }
            return listTags;
        }

        /// <summary>
        /// ツリー状のタグ要素からの検索
        /// </summary>
        /// <param name="className">検索するクラス名</param>
        /// <param name="root">カレント要素</param>
        /// <returns>見つかったタグ</returns>
        public IHtmlElement SearchTagClass(ClassType className, IHtmlElement root = null)
        {
            // Depth first in document order: each child is tested, then its subtree is searched
            // before the next sibling. This differs from SearchTagAll, which takes a level's
            // matches first. root itself is never a candidate.
            if (null == root)
            {
                root = this;
            }
            // 同階層検索
            foreach (IHtmlElement c in root.Contents)
            {
                // ClassType is compared for equality, so a node carrying combined flags matches
                // only that exact combination.
                if (c.ClassType == className)
                {
                    return c;
                }
                // 一致しないときの子要素を探して行く
                IHtmlElement h = this.SearchTagClass(className, c);
                if (null != h)
                {
                    return h;
                }
            }
            return null;
        }

        /// <summary>
        /// ツリー状のタグ要素からのクラス名での全検索
        /// </summary>
        /// <param name="className">検索するクラス名</param>
        /// <param name="root">カレント要素</param>
        /// <returns>リストで格納したタグ情報</returns>
        public List<IHtmlElement> SearchTagClassAll(ClassType className, IHtmlElement root = null)
        {
            // Same level-then-subtree order as SearchTagAll, but matching on ClassType equality;
            // root is never included.
            List<IHtmlElement> listTags = new List<IHtmlElement>();
            if (null == root)
            {
                root = this;
            }
            // 同階層検索
            foreach (IHtmlElement c in root.Contents)
            {
                if (c.ClassType == className)
                {
                    listTags.Add(c);
                }
            }
            // 階層移動
            foreach (IHtmlElement c in root.Contents)
            {
                if (0 != c.Contents.Count)
                {
                    List<IHtmlElement> childList = this.SearchTagClassAll(className, c);
                    listTags.AddRange(childList);
                }
            }
            return listTags;
        }

        /// <summary>
        /// 表示対象か判定する
        /// </summary>
        /// <param name="filter">表示フィルタ</param>
        /// <returns>表示するか否か</returns>
        public bool IsDisplay(DisplayFilterType filter)
        {
            // All shows every node, and UnMatch shows any node whose DiffType is not Match.
            switch (filter)
            {
                case DisplayFilterType.All:
                    return true;
                case DisplayFilterType.UnMatch:
                    return DiffTypeKind.Match != this.DiffType;
                default:
                    // Any other filter value throws, so a new filter kind needs its own case here.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// 要素名からコンテントタイプを判定する
        /// </summary>
        /// <param name="tag">要素名</param>
        /// <returns>コンテントタイプ</returns>
        protected ContentTypes CheckElementType(string tag)
        {
            switch (tag)
            {
                // The empty tag is how text nodes are represented in the tree.
                case "":
                    return ContentTypes.Text;
                case "area":
                case "base":
                case "br":
                case "col":
                case "embed":
                case "hr":
                case "img":
                case "input":
                case "link":
                case "meta":
                case "param":
                case "source":
                case "track":
                case "wbr":
                    // These HTML void elements never take children, so the constructor marks them
                    // as judged.
                    return ContentTypes.Void;
                default:
                    // Every other tag, unknown ones included, is treated as a normal element that
                    // can have children.
                    return ContentTypes.Normal;
            }
        }

        /// <summary>
        /// ツリー状のタグ要素からの検索
        /// </summary>
        /// <param name="tag">検索する要素名</param>
        /// <param name="root">カレント要素</param>
        /// <returns>タグ情報</returns>
        public IHtmlElement SearchTag(string tag, IHtmlElement root = null)
        {
            // Same depth-first document order as SearchTagClass, matching on Tag; from an html
            // root, "table" finds the first table in the document.
            if (null == root)
            {
                root = this;
            }
            // 同階層検索
            foreach (IHtmlElement c in root.Contents)
            {
                if (c.Tag == tag)
                {
                    return c;
                }
                // 一致しないときの子要素を探して行く
                IHtmlElement h = this.SearchTag(tag, c);
                if (null != h)
                {
                    return h;
                }
            }
            return null;
        }

        /// <summary>
        /// ロジック作成用の情報解読
        /// </summary>
        /// <param name="root">視察要素(null時ロジックの自要素)</param>
        public static void Analyze(IHtmlElement root)
        {
            // Works only from an html root and only on the first table; any other input returns
            // without changing anything.
            if ("html" != root.Tag)
            {
                return;
            }
            IHtmlElement table = root.SearchTag("table");
            if (null == table)
            {
                return;
            }
            List<IHtmlElement> trList = table.SearchTagAll("tr");
            if (null == trList || 0 == trList.Count)
            {
                return;
            }

            // tableLineNo is the 0-based index of the current row in trList; rows and cells store
            // it plus one.
            int tableLineNo = 0;
            // Keeps merged cells from earlier rows that may still cover the current row, so their
            // columns can be skipped when numbering.
            List<LadderPosMapper.CombinedCell> listCombinedCell = new List<LadderPosMapper.CombinedCell>();

            // 上下差分
            foreach (LadderElement tr in trList)
            {
                tr.TableLineNo = tableLineNo + 1;
                List<IHtmlElement> tdList = tr.SearchTagAll("td");
                if (null != tdList && 0 != tdList.Count)
                {
                    int colNo = 0;

                    // 上の行で、行列結合しているもの((row + rowspan - 1) > tableLineNo)を削除させる
                    for (int listCombLp = listCombinedCell.Count - 1; 0 <= listCombLp; listCombLp--)
                    {
                        // A merged cell at cmb.row with rowSpan s covers rows cmb.row to
                        // cmb.row+s-1 and is dropped once the current row is past that. Example:
                        // row 2 with rowSpan 3 is kept through row 4 and removed at row 5. A
                        // colspan-only cell has rowSpan 0 and is dropped when the next row starts.
                        // Looping backwards keeps removals from shifting entries not yet visited.
                        int addRow = listCombinedCell[listCombLp].row + listCombinedCell[listCombLp].rowSpan - 1;
                        if (tableLineNo > addRow)
                        {
                            listCombinedCell.Remove(listCombinedCell[listCombLp]);
                        }
                    }

                    // コンテント（子要素）情報分、調査
                    LadderElement categoryCell = null;
                    // Every td found under the row is numbered in order, and the last one
                    // processed ends up in categoryCell.
                    foreach (LadderElement td in tdList)
                    {
                        // 0 means no merge; AnalyzeTd leaves RowSpan and ColSpan at 0 when the
                        // attribute is absent.
                        int colspan = 0;
                        int rowspan = 0;

                        // Cellを結合している場所は、飛ばす
                        foreach (LadderPosMapper.CombinedCell cmb in listCombinedCell)
                        {
                            //カレント行が(行の開始行 <= tableLineNo < row + rowspan)のセル結合しているかチェックする
                            if (cmb.row < tableLineNo && tableLineNo < (cmb.row + cmb.rowSpan))
                            {
                                // 結合のイベントがColと合致したら、結合分off
                                if (colNo == cmb.col)
                                {
                                    // When the running column lands on the start column of a cell
                                    // merged from an earlier row that still covers this row,
                                    // numbering jumps past its colSpan. Example: cmb.row 0, col 1,
                                    // colSpan 1, rowSpan 2; on row 1 the first td gets ColumnNo 1
                                    // and the second jumps to ColumnNo 3. A cmb.colSpan of 0 gives
                                    // no jump.
                                    colNo = cmb.col + cmb.colSpan;
                                }
                            }
                        }
                        colspan = td.ColSpan;
                        rowspan = td.RowSpan;
                        // Any nonzero span records the cell. The skip test above needs cmb.row to
                        // be before the current row, so a cell never shifts others in its own row
                        // through this list.
                        if (0 != colspan || 0 != rowspan)
                        {
                            LadderPosMapper.CombinedCell listAdd = new LadderPosMapper.CombinedCell(colNo, tableLineNo, colspan, rowspan);
                            // 結合しているマスが見たらシリーズの座標管理リストに入れる
                            listCombinedCell.Add(listAdd);
                        }

                        // 上の座標データへのセット
                        td.TableLineNo = tableLineNo + 1;
                        // ColumnNo is the 1-based grid column after skipping covered columns.
                        // CompareMethod forces a mismatch when these differ between sides.
                        td.ColumnNo = colNo + 1;

                        // 上下差分
                        categoryCell = td;
                        // A colspan of 0 advances one column, and colspan 3 advances three.
                        colNo += (0 == colspan) ? 1 : colspan;
                    }
                    // tdList has at least one entry here, so categoryCell is the last cell
                    // processed in this row.
                    categoryCell.LineEnd = true;
                }

                // 20150227 LCS DisplayLadderRow
                IHtmlElement fbTr = tr.GetFunctionBlockElement();
                // A row holding a function block or function cell becomes the head row and links
                // to itself.
                if (null != fbTr)
                {
                    // FBを検索して、FBのTrにFBへのリンクを追加する
                    tr.LinkToFunctionBlockTr = tr;
                    // The cell's RowSpan counts the head row too. Example: RowSpan 4 on the head
                    // at index 5 links rows 6, 7 and 8 to it and adds them to the cell's
                    // LinkToFunctionBlockArgTr. RowSpan 0 or 1 links no rows.
                    int arg = fbTr.RowSpan;
                    // Counts note rows met so far, so they don't use up an argument slot when rows
                    // are mapped to FbFunArguments entries.
                    int fbFunArgumentsCount = 0; // noteの数
                    // argumentsRowSpanに含まれたTrから、
                    //リンク方向への双方向、及び、子孫へのリンク追加を行う
                    for (int argLp = 1; argLp < arg; argLp++)
                    {
                        (trList[tableLineNo + argLp] as LadderElement).LinkToFunctionBlockTr = tr;
                        // trList is indexed by tableLineNo, which matches each row's position
                        // because the counter grows once for every row.
                        fbTr.LinkToFunctionBlockArgTr.Add(trList[tableLineNo + argLp]);

                        LadderElement argTr = trList[tableLineNo + argLp] as LadderElement;
                        if (null != argTr)
                        {
                            // The block's last row becomes the public variable row only when the
                            // block has FbVarPublic text; otherwise every row, the last included,
                            // is an argument row.
                            if (argLp == (arg - 1) && !string.IsNullOrEmpty(fbTr.FbVarPublic))
                            {
                                // |= keeps flags already on the row, such as TrNote, and adds the
                                // new one.
                                argTr.ClassType |= ClassType.TrFbVarPublic;
                                argTr.FbVarPublic = fbTr.FbVarPublic;
                            }
                            else
                            {
                                argTr.ClassType |= ClassType.TrFbFunArg;
                                if (null != fbTr)
                                {
                                    List<Tuple<IHtmlElement, IHtmlElement>> fbInOut = fbTr.FbFunArguments.GetInputOutput();
                                    // A row already flagged TrNote gets no argument but moves
                                    // later rows back by one slot. Example: head at index 0 and
                                    // rows 1 to 3 with row 2 a note: row 1 takes pair 0, row 2
                                    // counts the note, row 3 takes pair 3-1-1 = 1.
                                    if (ClassType.TrNote == (argTr.ClassType & ClassType.TrNote))
                                    {
                                        fbFunArgumentsCount++;
                                    }
                                    else if (fbInOut.Count > (argLp - 1 - fbFunArgumentsCount))
                                    {
                                        // Rows beyond the number of parsed pairs keep null input
                                        // and output links, which the row comparison reads as
                                        // empty labels.
                                        argTr.FbFunCompInArg = fbInOut[argLp - 1 - fbFunArgumentsCount].Item1;
                                        argTr.FbFunCompOutArg = fbInOut[argLp - 1 - fbFunArgumentsCount].Item2;
                                    }
                                }
                            }
                        }
                    }

                }
                // Grows for every row, including rows without cells, so TableLineNo stays equal to
                // the trList position plus one.
                tableLineNo++;
            }

            // Fields hold everything needed from here on; after this, GetAttribute returns null
            // for every node in the tree.
            root.ClearAttribute();
        }

        /// <summary>
        /// Tdに対する構造解析
        /// </summary>
        /// <param name="e">父方向へのリンク</param>
        public static void AnalyzeTd(IHtmlElement e)
        {
            // Expects a td whose attributes and inner markup are still present. The cast throws
            // for any other IHtmlElement.
            LadderElement retVal = (LadderElement)e;

            // セル情報解読: ROW
            int row = -1;
            string rowStr = retVal.GetAttribute("row");
            if (null != rowStr)
            {
                // A missing attribute leaves -1, which GetJumpRowCol reports as null. Non-numeric
                // text makes Int32.Parse throw FormatException.
                row = Int32.Parse(rowStr);
            }

            // セル情報解読: COL
            int col = -1;
            string colStr = retVal.GetAttribute("col");
            if (null != colStr)
            {
                col = Int32.Parse(colStr);
            }

            retVal.SetJumpRowCol(row, col);

            // セル情報解読: ROWSPAN
            string rowSpanStr = retVal.GetAttribute("rowspan");
            if (null != rowSpanStr)
            {
                // A missing rowspan or colspan leaves 0, which Analyze reads as "not merged";
                // parse failures throw as above.
                retVal.RowSpan = Int32.Parse(rowSpanStr);
            }

            // セル情報解読: COLSPAN
            string colSpanStr = retVal.GetAttribute("colspan");
            if (null != colSpanStr)
            {
                retVal.ColSpan = Int32.Parse(colSpanStr);
            }

            // セル情報解読: CLASS
            retVal.PartName = retVal.ClassType;

            // パーツ情報解析：IMG部品情報(IMG)
            LadderElement img = (LadderElement)retVal.SearchTag("img");
            // PartName has just been copied from the class attribute's ClassType. Only the first
            // img below the cell counts, and its src is reduced to the file name without folder or
            // extension before conversion; for example, "dir/name.png" is converted from "name".
            if (null != img)
            {
                string src = img.GetAttribute("src");
                if (null != src)
                {
                    retVal.ImgSource = ElementCreator.ConvertToClassType(System.IO.Path.GetFileNameWithoutExtension(src));
                    // 線の解析
                    if (ClassType.UpDown == (retVal.ImgSource & ClassType.UpDown))
                    {
                        // Tests run in order and the first one whose bits are all present in
                        // ImgSource wins, so UpDown takes precedence over Up, Down and McrRow.
                        // When none match, Line keeps its previous value.
                        retVal.Line = ClassType.UpDown;
                    }
                    else if (ClassType.Up == (retVal.ImgSource & ClassType.Up))
                    {
                        retVal.Line = ClassType.Up;
                    }
                    else if (ClassType.Down == (retVal.ImgSource & ClassType.Down))
                    {
                        retVal.Line = ClassType.Down;
                    }
                    else if (ClassType.McrRow == (retVal.ImgSource & ClassType.McrRow))
                    {
                        retVal.Line = ClassType.McrRow;
                    }
                }
            }

            // パーツ情報解析：  8I/O,M,SM,FX,FY,D0,T0,C100,上位リンクのD,W,ZRのラベル(DIV::DEVICELBL)
            LadderElement deviceLbl = (LadderElement)retVal.SearchTagClass(ClassType.Device);
            // Device, label and comment each come from the title attribute of the first descendant
            // with that class; a missing element or title leaves the field null.
            if (null != deviceLbl)
            {
                string deviceLblTitle = deviceLbl.GetAttribute("title");
                if (null != deviceLblTitle)
                {
                    retVal.DeviceName = deviceLblTitle;
                }
            }

            // パーツ情報解析：  交差点ー&$ラベル
            LadderElement crossLbl = (LadderElement)retVal.SearchTagClass(ClassType.Label);
            if (null != crossLbl)
            {
                string crossLblTitle = crossLbl.GetAttribute("title");
                if (null != crossLblTitle)
                {
                    retVal.Label = crossLblTitle;
                }
            }

            // パーツ情報解析：  コメント情報
            LadderElement cmt = (LadderElement)retVal.SearchTagClass(ClassType.Comment);
            if (null != cmt)
            {
                string cmtTitle = cmt.GetAttribute("title");
                if (null != cmtTitle)
                {
                    retVal.Comment = cmtTitle;
                }
            }
            // The kinds listed first need nothing beyond what was read above; the others pull text
            // or function data from their own inner markup through a helper.
            switch (retVal.PartName)
            {
                case ClassType.Mep: // PartName == MC/MPP
                case ClassType.Mef: // PartName == MCR/MPF
                case ClassType.Inv:
                case ClassType.End:
                case ClassType.Hline:
                case ClassType.Ld: // PartName == LD/LDI
                case ClassType.Ldi:
                case ClassType.Ldp:
                case ClassType.Ldpi:
                case ClassType.Ldf:
                case ClassType.Ldfi:
                case ClassType.Egp:
                case ClassType.Egf:
                case ClassType.Arg:
                case ClassType.Variable:
                case ClassType.Coil:
                case ClassType.NullCell:
                case ClassType.Pointer:
                case ClassType.McNestNo:
                case ClassType.McName:
                case ClassType.Disable:
                    break;

                case ClassType.Command: // COMMAND
                    AnalyzeCOMMAND(retVal);
                    break;

                case ClassType.Dst: // PartName == DST/DST-/DST-P/DST-PF
                case ClassType.Ret: // PartName == RST/WRST
                    AnalyzeDST(retVal);
                    break;
                case ClassType.FunctionBlock:
                    AnalyzeFUNCTIONBLOCK(retVal);
                    break;

                case ClassType.Function:
                    AnalyzeFUNCTION(retVal);
                    break;

                case ClassType.Ist: // PartName == ブロック化, ST言語
                    AnalyzeIST(retVal);
                    break;

                case ClassType.PiStatement:
                case ClassType.Note: // 注釈
                    AnalyzeNOTE(retVal);
                    break;

                case ClassType.StepNo: // ステップ番号
                    AnalyzeSTEPNO(retVal);
                    break;

                case ClassType.Statement: // 文
                    AnalyzeSTATEMENT(retVal);
                    break;

                case ClassType.Blank:
                case ClassType.Unknown:
                default:
                    break;
            }
            // Dropping the inner markup stops later searches and ClearAttribute at this cell.
            // Elements the helpers kept, such as FbFunTitle or argument parts, stay reachable
            // through those fields.
            retVal.Contents = new List<IHtmlElement>(); // 上書きしてリスト化
        }

        /// <summary>
        /// COMMANDに対する構造解析
        /// </summary>
        /// <param name="elem">調査する要素</param>
        private static void AnalyzeCOMMAND(LadderElement elem)
        {
            // The search starts below the cell, so the cell's own Command class can't match
            // itself. Only direct text children of the first Command descendant are joined, in
            // order. An element without text gives "", while no element leaves Command null.
            IHtmlElement commandDiv = elem.SearchTagClass(ClassType.Command);
            if (null != commandDiv)
            {
                string tContents = "";
                foreach (IHtmlElement tc in commandDiv.GetTextContents())
                {
                    tContents = tContents + tc.Text;
                }
                elem.Command = tContents;
            }
        }

        /// <summary>
        /// DST,DST-,DST-P,DST-PFに対する構造解析
        /// </summary>
        /// <param name="elem">調査する要素</param>
        private static void AnalyzeDST(LadderElement elem)
        {
            // Same text gathering as AnalyzeCOMMAND, taken from the first Operator descendant and
            // used for both the Dst and Ret kinds.
            IHtmlElement operatorDiv = elem.SearchTagClass(ClassType.Operator);
            if (null != operatorDiv)
            {
                string tContents = "";
                foreach (IHtmlElement tc in operatorDiv.GetTextContents())
                {
                    tContents = tContents + tc.Text;
                }
                elem.Operator = tContents;
            }
        }

        /// <summary>
        /// PartName == ブロック化, ST言語に対する構造解析
        /// </summary>
        /// <param name="elem">調査する要素</param>
        private static void AnalyzeIST(LadderElement elem)
        {
            // Source text is the direct text of the first code element under the first pre under
            // the IstSource element; text in deeper elements is left out.
            IHtmlElement istSource = elem.SearchTagClass(ClassType.IstSource);
            if (null != istSource)
            {
                IHtmlElement pre = istSource.SearchTag("pre");
                if (null != pre)
                {
                    IHtmlElement code = pre.SearchTag("code");
                    if (null != code)
                    {
                        string tContents = "";
                        foreach (IHtmlElement tc in code.GetTextContents())
                        {
                            tContents = tContents + tc.Text;
                        }
                        elem.IstSource = tContents;
                    }
                }
                // ST言語のtableの上のtr要素
                LadderElement trParent = elem.Parent as LadderElement;
                {
                    // The parent row is flagged whenever an IstSource element exists, even when
                    // pre or code is missing. The as-cast skips the flag if the parent is not a
                    // LadderElement.
                    if (null != trParent)
                    {
                        trParent.ClassType |= ClassType.TrIstSource;
                    }
                }
            }
        }

        /// <summary>
        /// Note注釈行に対する構造解析
        /// </summary>
        /// <param name="elem">調査する要素</param>
        private static void AnalyzeNOTE(LadderElement elem)
        {
            // Serves both Note and PiStatement cells. Both read a Note-class descendant, so a
            // PiStatement cell without one keeps Note null.
            IHtmlElement note = elem.SearchTagClass(ClassType.Note);
            if (null != note)
            {
                string tContents = "";
                foreach (IHtmlElement tc in note.GetTextContents())
                {
                    tContents = tContents + tc.Text;
                }
                elem.Note = tContents;
            }
        }

        /// <summary>
        /// ステップ番号に対する構造解析
        /// </summary>
        /// <param name="elem">調査する要素</param>
        private static void AnalyzeSTEPNO(LadderElement elem)
        {
            // The number text is read from a Step-class descendant, not from a StepNo one.
            IHtmlElement step = elem.SearchTagClass(ClassType.Step);
            if (null != step)
            {
                string tContents = "";
                foreach (IHtmlElement tc in step.GetTextContents())
                {
                    tContents = tContents + tc.Text;
                }
                elem.StepNo = tContents;
            }
        }

        /// <summary>
        /// 文に対する構造解析
        /// </summary>
        /// <param name="elem">調査する要素</param>
        private static void AnalyzeSTATEMENT(LadderElement elem)
        {
            // Joins the direct text of the first Statement descendant; the search starts below the
            // cell, so the cell's own Statement class doesn't match.
            IHtmlElement statement = elem.SearchTagClass(ClassType.Statement);
            if (null != statement)
            {
                string tContents = "";
                foreach (IHtmlElement tc in statement.GetTextContents())
                {
                    tContents = tContents + tc.Text;
                }
                elem.Statement = tContents;
            }
        }

        /// <summary>
        /// FunctionBlockに対する構造解析
        /// </summary>
        /// <param name="elem">調査する要素</param>
        private static void AnalyzeFUNCTIONBLOCK(LadderElement elem)
        {
            // The instance label is the title of the first Label inside the FbTitleLabel element.
            IHtmlElement titleLabelDiv = elem.SearchTagClass(ClassType.FbTitleLabel);
            if (null != titleLabelDiv)
            {
                LadderElement label = (LadderElement)titleLabelDiv.SearchTagClass(ClassType.Label);
                if (null != label)
                {
                    string tLabel = label.GetAttribute("title");
                    if (null != tLabel)
                    {
                        elem.FbTitleLabel = tLabel;
                    }
                }
            }

            IHtmlElement typeDiv = (IHtmlElement)elem.SearchTagClass(ClassType.FbTitleType);
            if (null != typeDiv)
            {
                // Only the first div under the type element is read, and only its direct text
                // children.
                IHtmlElement div = typeDiv.SearchTag("div");
                if (null != div)
                {
                    string tContents = "";
                    foreach (IHtmlElement tc in div.GetTextContents())
                    {
                        tContents = tContents + tc.Text;
                    }
                    elem.FbTitleType = tContents;
                }
            }

            // パブリック情報入力
            //  [ID]	[label]	[value]
            LadderElement vprHead = (LadderElement)elem.SearchTagClass(ClassType.FbVarPublic);
            // The header's title becomes FbVarPublic, and Analyze uses a non-empty value to mark
            // the block's last row as the public row. The public inputs and outputs are searched
            // only under this header.
            if(null != vprHead)
            {
                string title = vprHead.GetAttribute("title");
                if (null != title)
                {
                    elem.FbVarPublic = title;
                }

                // パブリック[IN]
                var vprInputList = vprHead.SearchTagClassAll(ClassType.FbFunInput);
                for (var vprInputLp = 0; vprInputLp < vprInputList.Count; vprInputLp++)
                {
                    IHtmlElement vprInput = vprInputList[vprInputLp];
                    IHtmlElement vprInHead = (IHtmlElement)vprInput.SearchTagClass(ClassType.PublicLabel);
                    // A public input is registered only if it has a PublicLabel element. Its Label
                    // becomes that element's direct text, which the comparisons and LCS keys read.
                    if (null != vprInHead)
                    {
                        string contents = "";
                        foreach (IHtmlElement tc in vprInHead.GetTextContents())
                        {
                            contents = contents + tc.Text;
                        }
                        (vprInput as LadderElement).Label = contents;
                        elem.FbFunArguments.AddPublicInputs(vprInput);
                    }
                }

                // パブリック[OUT]
                var vprOutputList = vprHead.SearchTagClassAll(ClassType.FbFunOutput);
                for (var vprOutputLp = 0; vprOutputLp < vprOutputList.Count; vprOutputLp++)
                {
                    IHtmlElement vprOutput = vprOutputList[vprOutputLp];
                    // Outputs take their Label from the PublicValue element rather than from a
                    // label element, and are skipped without one.
                    IHtmlElement vprOutHead = (IHtmlElement)vprOutput.SearchTagClass(ClassType.PublicValue);
                    if (null != vprOutHead)
                    {
                        string contents = "";
                        foreach (IHtmlElement tc in vprOutHead.GetTextContents())
                        {
                            contents = contents + tc.Text;
                        }
                        (vprOutput as LadderElement).Label = contents;
                        elem.FbFunArguments.AddPublicOutputs(vprOutput);
                    }
                }
            }
            // Function data is read afterwards on the same cell, filling FbFunTitle, FunTitleType
            // and the argument pairs.
            LadderElement.AnalyzeFUNCTION(elem);
        }

        /// <summary>
        /// Functionに対する構造解析
        /// </summary>
        /// <param name="elem">調査する要素</param>
        private static void AnalyzeFUNCTION(LadderElement elem)
        {
            IHtmlElement titleDiv = elem.SearchTagClass(ClassType.FbFunTitle);
            if (null != titleDiv)
            {
                // Keeps a reference to the title element itself, which stays alive after AnalyzeTd
                // empties the cell's Contents.
                elem.FbFunTitle = titleDiv;
            }

            IHtmlElement typeDiv = (IHtmlElement)elem.SearchTagClass(ClassType.FunTitleType);
            if (null != typeDiv)
            {
                string tContents = "";
                foreach (IHtmlElement tc in typeDiv.GetTextContents())
                {
                    tContents = tContents + tc.Text;
                }
                elem.FunTitleType = tContents;
            }

            // デバイス入力
            //  [ID]	[IN][ARG2]	[OUT]
            var argList = elem.SearchTagClassAll(ClassType.FbFunArgument);
            // Each argument element passes its input and output part, either of which may be null,
            // to AddInputOutput in document order. Analyze later maps argument rows to
            // GetInputOutput entries by this position.
            for (var argLp = 0; argLp < argList.Count; argLp++)
            {
                IHtmlElement arg = argList[argLp];
                IHtmlElement argInput = AnalyzeFunctionInputs(arg);
                IHtmlElement argOutput = AnalyzeFunctionOutputs(arg);
                elem.FbFunArguments.AddInputOutput(argInput, argOutput);
            }

        }

        /// <summary>
        /// Functionに対する構造解析・入力
        /// </summary>
        /// <param name="argElem">調査する要素</param>
        /// <returns>調査した要素</returns>
        private static IHtmlElement AnalyzeFunctionInputs(IHtmlElement argElem)
        {
            // Takes the first FbFunInput under the argument and copies the titles of its first
            // Label and Comment descendants onto it. Returns null when there is no input part.
            IHtmlElement argInput = (argElem).SearchTagClass(ClassType.FbFunInput);
            if (null != argInput)
            {
                LadderElement label = (LadderElement)argInput.SearchTagClass(ClassType.Label);
                if (null != label)
                {
                    string title = label.GetAttribute("title");
                    if (null != title)
                    {
                        (argInput as LadderElement).Label = title;
                    }
                }
                LadderElement comment = (LadderElement)argInput.SearchTagClass(ClassType.Comment);
                if (null != comment)
                {
                    string title = comment.GetAttribute("title");
                    if (null != title)
                    {
                        (argInput as LadderElement).Comment = title;
                    }
                }
            }
            return argInput;
        }

        /// <summary>
        /// Functionに対する構造解析・出力
        /// </summary>
        /// <param name="argElem">調査する要素</param>
        /// <returns>調査した要素</returns>
        private static IHtmlElement AnalyzeFunctionOutputs(IHtmlElement argElem)
        {
            // Mirror of AnalyzeFunctionInputs for the first FbFunOutput element.
            IHtmlElement argOutput = (argElem).SearchTagClass(ClassType.FbFunOutput);
            if (null != argOutput)
            {
                LadderElement label = (LadderElement)argOutput.SearchTagClass(ClassType.Label);
                if (null != label)
                {
                    string title = label.GetAttribute("title");
                    if (null != title)
                    {
                        (argOutput as LadderElement).Label = title;
                    }
                }
                LadderElement comment = (LadderElement)argOutput.SearchTagClass(ClassType.Comment);
                if (null != comment)
                {
                    string title = comment.GetAttribute("title");
                    if (null != title)
                    {
                        (argOutput as LadderElement).Comment = title;
                    }
                }
            }
            return argOutput;
        }

        /// <summary>
        /// クラス属性で異なる場合に警告を出す
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="destElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool CompareMethod(IHtmlElement srcElem, IHtmlElement destElem)
        {
            // 列番号が異なれば強制不一致
            if (srcElem.ColumnNo != destElem.ColumnNo)
            {
                // The column is checked before anything else, so identical parts in different grid
                // columns never match.
                return false;
            }

            // Dispatch uses only the source's PartName. Kinds whose check compares images or text
            // rather than PartName can match a destination of another kind when those values
            // agree.
            switch (srcElem.PartName)
            {
                case ClassType.Mep: // PartName == MC/MPP
                case ClassType.Mef: // PartName == MCR/MPF
                case ClassType.Inv:
                case ClassType.End:
                case ClassType.Hline:
                case ClassType.Blank:
                case ClassType.Disable:
                    // Graphic-only parts: the image, with its enable/disable bits masked, decides
                    // alone.
                    return CompareImage(srcElem, destElem);

                case ClassType.Coil:
                case ClassType.Ld:
                case ClassType.Ldi:
                case ClassType.Ldp:
                case ClassType.Ldpi:
                case ClassType.Ldf:
                case ClassType.Ldfi:
                case ClassType.Egp:
                case ClassType.Egf:
                case ClassType.Arg:
                case ClassType.Variable:
                case ClassType.McName:
                case ClassType.McNestNo:
                    // These parts must also agree on device name and label, not just the image.
                    return CompareImgDevice(srcElem, destElem);

                case ClassType.Pointer:
                    return ComparePOINTER(srcElem, destElem);

                case ClassType.Dst: // PartName == DST/DST-/DST-P/DST-PF
                case ClassType.Ret: // PartName == RST/WRST
                    return CompareDST(srcElem, destElem);

                case ClassType.StepNo:
                    // Step numbers match unless either side is a blank-line cell; the number text
                    // is never compared.
                    return CompareSTEPNO(srcElem, destElem);

                case ClassType.Command: // COMMAND
                    return CompareCOMMAND(srcElem, destElem);

                case ClassType.FunctionBlock:
                    return CompareFUNCTIONBLOCK(srcElem, destElem);

                case ClassType.Function:
                    return CompareFUNCTION(srcElem, destElem);

                case ClassType.Ist: // PartName == ブロック化, ST言語
                    return CompareIST(srcElem, destElem);

                case ClassType.Note: // 注釈
                case ClassType.PiStatement: // パラレルブロック入出力
                    return CompareNOTE(srcElem, destElem);

                case ClassType.Statement: // 文
                    return CompareSTATEMENT(srcElem, destElem);

                case ClassType.NullCell:
                    // A null cell always matches, so padding cells can line up with anything.
                    return true; /* セル図形式で左右の列数が不一致なので、nullでも処理を通す */
                default:
                    // Unknown and any kind not listed never match.
                    return false; /* 何も合致しない */
            }
        }

        // 20150314 LCS RE:NEST CmpBox
        /// <summary>
        /// 行単位で異なる場合に警告を出す
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="dstElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool CompareMethodForRow(IHtmlElement srcElem, IHtmlElement dstElem)
        {
            // A row's key is GetLcsString joined over its direct children, built once and cached
            // in LcsStringCache. An empty key fails the IsNullOrEmpty test, so such rows are
            // rebuilt on every call.
            StringBuilder srcSB = new StringBuilder();
            StringBuilder dstSB = new StringBuilder();
            if(String.IsNullOrEmpty(srcElem.LcsStringCache))
            {
                foreach (IHtmlElement s in srcElem.Contents)
                {
                    srcSB.Append(GetLcsString(s));
                }
                (srcElem as LadderElement).LcsStringCache = srcSB.ToString();
            }

            if(String.IsNullOrEmpty(dstElem.LcsStringCache))
            {
                foreach (IHtmlElement d in dstElem.Contents)
                {
                    dstSB.Append(GetLcsString(d));
                }
                (dstElem as LadderElement).LcsStringCache = dstSB.ToString();
            }

            // Rows with different keys never match. Equal keys are checked further only for
            // function block rows, testing argument, then title, then public flags; any other row
            // matches on the key alone.
            if (srcElem.LcsStringCache == dstElem.LcsStringCache)
            {
                // FunctionBlockの場合のチェックがあればチェック
                if (ClassType.TrFbFunArg == (srcElem.ClassType & ClassType.TrFbFunArg))   // Argument行
                {
                    IHtmlElement srcFb;
                    IHtmlElement dstFb;
                    // Both rows must reach a function block cell through their head row link, or
                    // the argument rows differ.
                    srcFb = srcElem.LinkToFunctionBlockTr != null ? srcElem.LinkToFunctionBlockTr.GetFunctionBlockElement() : null;
                    dstFb = dstElem.LinkToFunctionBlockTr != null ? dstElem.LinkToFunctionBlockTr.GetFunctionBlockElement() : null;
                    if (null == srcFb || null == dstFb)
                    {
                        return false;
                    }
                    // When the source's block has a known counterpart head row, the destination
                    // must sit under that same head; with none known, this check passes.
                    IHtmlElement srcPair = GetPairedFbFunTitleRow(srcElem, dstElem);
                    if (null != srcPair && null != dstElem.LinkToFunctionBlockTr && srcPair != dstElem.LinkToFunctionBlockTr)
                    {
                        return false;
                    }
                    // アーギュメントの入力・出力のラベル
                    string srcInLabel = srcElem.FbFunCompInArg != null ? srcElem.FbFunCompInArg.Label : string.Empty;
                    string srcOutLabel = srcElem.FbFunCompOutArg != null ? srcElem.FbFunCompOutArg.Label : string.Empty;
                    string dstInLabel = dstElem.FbFunCompInArg != null ? dstElem.FbFunCompInArg.Label : string.Empty;
                    string dstOutLabel = dstElem.FbFunCompOutArg != null ? dstElem.FbFunCompOutArg.Label : string.Empty;
                    if (dstInLabel != srcInLabel || dstOutLabel != srcOutLabel)
                    {
                        return false;
                    }
                }
                // 20150327 LCS RE:行単位ID不一致ネストテーブル不一致
                // ペアの判定は、ラダー部の判定時のみ
                else if (ClassType.TrFbFunTitle == (srcElem.ClassType & ClassType.TrFbFunTitle))    // Title行
                {
                    // Title rows only need to sit under the paired head; their key has already
                    // matched.
                    IHtmlElement srcPair = GetPairedFbFunTitleRow(srcElem, dstElem);
                    if (null != srcPair && null != dstElem.LinkToFunctionBlockTr && srcPair != dstElem.LinkToFunctionBlockTr)
                    {
                        return false;
                    }
                }
                // FunctionBlockのParanet時のチェック
                else if (ClassType.TrFbVarPublic == (srcElem.ClassType & ClassType.TrFbVarPublic))    // Public行
                {
                    IHtmlElement srcFb;
                    IHtmlElement dstFb;
                    srcFb = srcElem.LinkToFunctionBlockTr != null ? srcElem.LinkToFunctionBlockTr.GetFunctionBlockElement() : null;
                    dstFb = dstElem.LinkToFunctionBlockTr != null ? dstElem.LinkToFunctionBlockTr.GetFunctionBlockElement() : null;
                    if (null == srcFb || null == dstFb)
                    {
                        return false;
                    }
                    IHtmlElement srcPair = GetPairedFbFunTitleRow(srcElem, dstElem);
                    if (null != srcPair && null != dstElem.LinkToFunctionBlockTr && srcPair != dstElem.LinkToFunctionBlockTr)
                    {
                        return false;
                    }
                    // Public rows also need the same public text, compared with string equality,
                    // so null and "" differ.
                    if(srcElem.FbVarPublic != dstElem.FbVarPublic)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        // 20150327 LCS RE:行単位ID不一致ネストテーブル不一致
        /// <summary>
        /// 対のデータ(FBTitle)の取得
        /// </summary>
        /// <param name="srcElem">change_from</param>
        /// <param name="dstElem">change_to</param>
        /// <returns>対データ</returns>
        private static IHtmlElement GetPairedFbFunTitleRow(IHtmlElement srcElem, IHtmlElement dstElem)
        {
            // Searches the source side first. The first argument row of the source's block whose
            // Pair has a head link gives that head row; null means no pairing is known yet.
            IHtmlElement rIhe = null;
            // srcElemから更にアップ(legacy) 20150318 死活修正
            if (ClassType.TrFbFunTitle == (srcElem.ClassType & ClassType.TrFbFunTitle))    // Title行
            {
                // For a title row, the block cell is found in the row itself and its argument rows
                // are tried in order.
                IHtmlElement fb = srcElem.GetFunctionBlockElement();
                if (null != fb)
                {
                    foreach (IHtmlElement a in fb.LinkToFunctionBlockArgTr)
                    {
                        if (null != a.Pair && null != a.Pair.LinkToFunctionBlockTr)
                        {
                            rIhe = a.Pair.LinkToFunctionBlockTr;
                            break;
                        }
                    }
                }
            }
            else if (ClassType.TrFbFunArg == (srcElem.ClassType & ClassType.TrFbFunArg) ||   // Argument行
                       ClassType.TrFbVarPublic == (srcElem.ClassType & ClassType.TrFbVarPublic))    // Public行
            {
                if (null != srcElem.LinkToFunctionBlockTr)
                {
                    // For an argument or public row, the head row's own Pair is preferred, with
                    // the block's argument rows as fallback.
                    IHtmlElement fbTr = srcElem.LinkToFunctionBlockTr;
                    if (null != fbTr.Pair && null != fbTr.Pair.LinkToFunctionBlockTr)
                    {
                        rIhe = fbTr.Pair.LinkToFunctionBlockTr;
                    }
                    else
                    {
                        IHtmlElement fb = fbTr.GetFunctionBlockElement();
                        if (null != fb)
                        {
                            foreach (IHtmlElement a in fb.LinkToFunctionBlockArgTr)
                            {
                                if (null != a.Pair && null != a.Pair.LinkToFunctionBlockTr)
                                {
                                    rIhe = a.Pair.LinkToFunctionBlockTr;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // 見つからない時はロジックコードから見つける
            if (null != dstElem && null == rIhe)
            {
                // Only when the source side gave nothing is the destination searched. Here the
                // argument row's Pair itself is returned, not a head row link from it.
                if (ClassType.TrFbFunTitle == (dstElem.ClassType & ClassType.TrFbFunTitle))    // Title行
                {
                    IHtmlElement fb = dstElem.GetFunctionBlockElement();
                    if (null != fb)
                    {
                        foreach (IHtmlElement a in fb.LinkToFunctionBlockArgTr)
                        {
                            if (null != a.Pair)
                            {
                                rIhe = a.Pair;
                                break;
                            }
                        }
                    }
                }
                // FunctionBlockからアップ(update)
                else if (ClassType.TrFbFunArg == (dstElem.ClassType & ClassType.TrFbFunArg) ||   // Argument行
                           ClassType.TrFbVarPublic == (dstElem.ClassType & ClassType.TrFbVarPublic))    // Public行
                {
                    if (null != dstElem.LinkToFunctionBlockTr)
                    {
                        IHtmlElement fb = dstElem.LinkToFunctionBlockTr.GetFunctionBlockElement();
                        if (null != fb)
                        {
                            foreach (IHtmlElement a in fb.LinkToFunctionBlockArgTr)
                            {
                                if (null != a.Pair)
                                {
                                    rIhe = a.Pair;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The result feeds the "same head row" test in CompareMethodForRow; null makes that
            // test pass.
            return rIhe;
        }

        // 20150318 RE:保護機能
        /// <summary>
        /// LCSのための文字列を取得する
        /// </summary>
        /// <param name="elem"></param>
        private static string GetLcsString(IHtmlElement elem)
        {
            // Builds a cell's part of the row key. Image kinds mask out the enable/disable bits,
            // so a change of that state alone keeps the key, and null fields append as empty
            // strings.
            switch (elem.PartName)
            {
                case ClassType.Mep: // PartName == MC/MPP
                case ClassType.Mef: // PartName == MCR/MPF
                case ClassType.Inv:
                case ClassType.End:
                case ClassType.Hline:
                case ClassType.Blank:
                case ClassType.Disable:
                    return ElementCreator.ConvertToClassString(elem.ImgSource & ~ClassType.EnableOrDisable);

                case ClassType.Coil:
                case ClassType.Ld:
                case ClassType.Ldi:
                case ClassType.Ldp:
                case ClassType.Ldpi:
                case ClassType.Ldf:
                case ClassType.Ldfi:
                case ClassType.Egp:
                case ClassType.Egf:
                case ClassType.Arg:
                case ClassType.Variable:
                case ClassType.McName:
                case ClassType.McNestNo:
                    return ElementCreator.ConvertToClassString(elem.ImgSource & ~ClassType.EnableOrDisable) + elem.DeviceName + elem.Label;

                case ClassType.Pointer:
                    // Pointers use the kind text instead of the image, plus device name and label,
                    // matching what ComparePOINTER checks.
                    return ElementCreator.ConvertToClassString(elem.PartName) + elem.DeviceName + elem.Label;

                case ClassType.Dst: // PartName == DST/DST-/DST-P/DST-PF
                case ClassType.Ret: // PartName == RST/WRST
                    return ElementCreator.ConvertToClassString(elem.ImgSource & ~ClassType.EnableOrDisable) + elem.DeviceName + elem.Label;

                case ClassType.StepNo:
                    // Only whether the cell is a blank-line cell counts, so renumbered steps don't
                    // change the row key.
                    return elem.BlankLineCell ? "BLANK" : string.Empty;

                case ClassType.Command: // COMMAND
                    return ElementCreator.ConvertToClassString(elem.ImgSource & ~ClassType.EnableOrDisable) + elem.Command;

                case ClassType.FunctionBlock:
                    return GetFunctionBlockLcsString(elem);

                case ClassType.Function:
                    return GetFunctionLcsString(elem);

                case ClassType.Ist: // PartName == ブロック化, ST言語
                    return ElementCreator.ConvertToClassString(elem.PartName) + elem.IstSource;

                case ClassType.Note: // 注釈
                case ClassType.PiStatement: // パラレルブロック入出力
                    return ElementCreator.ConvertToClassString(elem.PartName) + elem.Note;

                case ClassType.Statement: // 文
                    return ElementCreator.ConvertToClassString(elem.PartName) + elem.Statement;

                case ClassType.NullCell:
                default:
                    // Null cells and unlisted kinds add nothing, so padding cells don't change the
                    // row key.
                    return String.Empty;
            }
        }

        // 20150318 RE:保護機能
        /// <summary>
        /// Functionに対する構造解析・出力: 判定用の文字列を作成する
        /// </summary>
        /// <param name="elem">調査する要素</param>
        /// <returns>調査した要素</returns>
        private static string GetFunctionLcsString(IHtmlElement elem)
        {
            // Key is the kind text, the function title type, then each input label in pair order;
            // outputs are left out. Example: title ADD with input labels X and a missing one
            // appends "ADDX" after the kind text.
            StringBuilder rSb = new StringBuilder();
            rSb.Append(ElementCreator.ConvertToClassString(elem.PartName));
            rSb.Append(elem.FunTitleType);
            var argList = elem.FbFunArguments.GetInputOutput();
            for (var argLp = 0; argLp < argList.Count; argLp++)
            {
                var t1 = argList[argLp].Item1;
                rSb.Append(t1 != null && t1.Label != null ? t1.Label : string.Empty);  // 入力のラベル名
            }
            return rSb.ToString();
        }

        // 20150317 LCS RE:保護機能
        /// <summary>
        /// FunctionBlockに対する構造解析: 判定用の文字列を作成する
        /// </summary>
        /// <param name="elem">調査する要素</param>
        /// <returns>調査した要素</returns>
        private static string GetFunctionBlockLcsString(IHtmlElement elem)
        {
            // Appends kind text, instance label, title type and public text, then input and output
            // labels for each pair, then public input and public output labels. Appending a null
            // string adds nothing, so missing values vanish from the key.
            StringBuilder rSb = new StringBuilder();
            rSb.Append(ElementCreator.ConvertToClassString(elem.PartName));
            rSb.Append(elem.FbTitleLabel);
            rSb.Append(elem.FbTitleType);
            rSb.Append(elem.FbVarPublic);
            var argList = elem.FbFunArguments.GetInputOutput();
            for (var argLp = 0; argLp < argList.Count; argLp++)
            {
                var t1 = argList[argLp].Item1;
                var t2 = argList[argLp].Item2;
                rSb.Append(t1 != null && t1.Label != null ? t1.Label : string.Empty);  // 入力のラベル名
                rSb.Append(t2 != null && t2.Label != null ? t2.Label : string.Empty);  // 出力のラベル名
            }
            var pubInList = elem.FbFunArguments.GetPublicInputs();
            for(int pubInLp=0; pubInLp < pubInList.Count; pubInLp++)
            {
                rSb.Append(pubInList[pubInLp].Label);
            }
            var pubList = elem.FbFunArguments.GetPublicOutputs();
            for (int pubLp = 0; pubLp < pubList.Count; pubLp++)
            {
                rSb.Append(pubList[pubLp].Label);
            }
            return rSb.ToString();
        }

        /// <summary>
        /// 画像の名前で判定
        /// 物理線のレイアウトから、上下線をチェック
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="destElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool CompareImage(IHtmlElement srcElem, IHtmlElement destElem)
        {
            // 有効・無効の違いはマスクして比較
            if (((long)srcElem.ImgSource & ~(long)ClassType.EnableOrDisable) != ((long)destElem.ImgSource & ~(long)ClassType.EnableOrDisable))
            {
                // Casting to long lets the EnableOrDisable mask be removed from both sides; only
                // the remaining image bits must agree, so a part that only changed between enabled
                // and disabled still matches.
                return false; // HTMLで元の色が違う
            }
            return true;
        }

        /// <summary>
        /// 画像の名前で判定
        /// 物理線のレイアウトから、上下線をチェック
        /// デバイス名にも依存
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="destElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool CompareImgDevice(IHtmlElement srcElem, IHtmlElement destElem)
        {
            // 画像
            if (!CompareImage(srcElem, destElem))
            {
                // Image first, then device name and label. String != compares values, so a null
                // label differs from an empty one.
                return false;
            }
            // デバイス
            if (srcElem.DeviceName != destElem.DeviceName)
            {
                return false;
            }
            // ラベル
            if (srcElem.Label != destElem.Label)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// POINTERかどうか判定する
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="destElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool ComparePOINTER(IHtmlElement srcElem, IHtmlElement destElem)
        {
            // 通常の比較
            if (srcElem.PartName == destElem.PartName &&
                srcElem.DeviceName == destElem.DeviceName &&
                srcElem.Label == destElem.Label)
            {
                // Uses PartName in place of the image, so a pointer's picture is not compared.
                return true;
            }

            return false;
        }

        /// <summary>
        /// ステップ番号の登録で空行を同期しないようにする
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="destElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool CompareSTEPNO(IHtmlElement srcElem, IHtmlElement destElem)
        {
            // A blank-line cell on either side forces a mismatch, so blank rows do not pair
            // through their step cells; otherwise step cells always match.
            if (srcElem.BlankLineCell || destElem.BlankLineCell)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// COMMANDがFNCなら、さらにサーチする
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="destElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool CompareCOMMAND(IHtmlElement srcElem, IHtmlElement destElem)
        {
            // Masked image first, then command text.
            if (!CompareImage(srcElem, destElem))
            {
                return false; // HTMLで元の色が違う
            }
            if (srcElem.Command != destElem.Command)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 基本処理に対する比較、差分を判定
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="destElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool CompareDST(IHtmlElement srcElem, IHtmlElement destElem)
        {
            // 命令名
            if (srcElem.Operator != destElem.Operator)
            {
                // Operator text is compared first, and the masked image decides only when the
                // operators agree.
                return false; // HTMLで元の色が違う
            }
            return CompareImage(srcElem, destElem);
        }

        /// <summary>
        /// FunctionBlockの比較
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="destElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool CompareFUNCTIONBLOCK(IHtmlElement srcElem, IHtmlElement destElem)
        {
            // クラス名
            if (srcElem.PartName != destElem.PartName)
            {
                // Checks run from cheap to detailed: kind, instance label, title type, pair count,
                // public text, public counts, then labels by position. The count checks keep the
                // positional loops within both lists.
                return false;
            }
            // インスタンス名
            if (srcElem.FbTitleLabel != destElem.FbTitleLabel)
            {
                return false;
            }
            // ファンクションブロックタイトル
            if (srcElem.FbTitleType != destElem.FbTitleType)
            {
                return false;
            }
            // ファンクション入力出力
            var args = srcElem.FbFunArguments.GetInputOutput();
            var destargs = destElem.FbFunArguments.GetInputOutput();
            if (args.Count != destargs.Count)
            {
                return false;
            }
            // パブリック
            if (srcElem.FbVarPublic != destElem.FbVarPublic)
            {
                return false;
            }
            // パブリック[IN]
            var pubIns = srcElem.FbFunArguments.GetPublicInputs();
            var destPubIns = destElem.FbFunArguments.GetPublicInputs();
            if (pubIns.Count != destPubIns.Count)
            {
                return false;
            }
            // パブリック[OUT]
            var pubOuts = srcElem.FbFunArguments.GetPublicOutputs();
            var destPubOuts = destElem.FbFunArguments.GetPublicOutputs();
            if (pubOuts.Count != destPubOuts.Count)
            {
                return false;
            }

            // Missing input or output elements or labels count as empty strings, so a missing
            // output and an output with an empty label are equal.
            for (var iPos = 0; iPos < args.Count; iPos++)
            {
                var arg = args[iPos];
                var destArg = destargs[iPos];
                var v1 = arg.Item1;//dev
                var ct1 = v1 != null && v1.Label != null ? v1.Label : string.Empty;
                var v2 = arg.Item2;//info
                var ct2 = v2 != null && v2.Label != null ? v2.Label : string.Empty;
                var destv1 = destArg.Item1;//dev
                var destct1 = destv1 != null && destv1.Label != null ? destv1.Label : string.Empty;
                var destv2 = destArg.Item2;//info
                var destct2 = destv2 != null && destv2.Label != null ? destv2.Label : string.Empty;

                if (ct1 != destct1 || ct2 != destct2)
                {
                    return false;
                }
            }
            // Public labels are compared directly, with no null guards on the elements; two null
            // labels are equal.
            for (var iPos = 0; iPos < pubIns.Count; iPos++)
            {
                var pubIn = pubIns[iPos];
                var destPubIn = destPubIns[iPos];
                if (pubIn.Label != destPubIn.Label)
                {
                    return false;
                }
            }
            for (var iPos = 0; iPos < pubOuts.Count; iPos++)
            {
                var pubOut = pubOuts[iPos];
                var destPubOut = destPubOuts[iPos];
                if (pubOut.Label != destPubOut.Label)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Functionの比較
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="destElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool CompareFUNCTION(IHtmlElement srcElem, IHtmlElement destElem)
        {
            // クラス名
            if (srcElem.PartName != destElem.PartName)
            {
                // Same as the function block check without the instance label and public parts.
                return false;
            }
            // ファンクションブロックタイトル
            if (srcElem.FunTitleType != destElem.FunTitleType)
            {
                return false;
            }
            // ファンクション入力出力
            var argList = srcElem.FbFunArguments.GetInputOutput();
            var destArgList = destElem.FbFunArguments.GetInputOutput();
            // Equal counts are needed before the positional loop, which indexes both lists by the
            // same position.
            if (argList.Count != destArgList.Count)
            {
                return false;
            }
            for (var argLp = 0; argLp < argList.Count; argLp++)
            {
                var arg = argList[argLp];
                var destArg = destArgList[argLp];
                var v1 = arg.Item1;//dev
                var ct1 = v1 != null && v1.Label != null ? v1.Label : string.Empty;
                var v2 = arg.Item2;//info
                var ct2 = v2 != null && v2.Label != null ? v2.Label : string.Empty;
                var destv1 = destArg.Item1;//dev
                var destct1 = destv1 != null && destv1.Label != null ? destv1.Label : string.Empty;
                var destv2 = destArg.Item2;//info
                var destct2 = destv2 != null && destv2.Label != null ? destv2.Label : string.Empty;
                if (ct1 != destct1 || ct2 != destct2)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// その他判定に関する比較、差分を判定
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="destElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool CompareIST(IHtmlElement srcElem, IHtmlElement destElem)
        {
            // ブロック化、ST言語
            if (srcElem.PartName != destElem.PartName)
            {
                // Kind first, then the structured text exactly as joined by AnalyzeIST.
                return false; // HTMLでクラス名が違う
            }
            if (srcElem.IstSource != destElem.IstSource)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// その他判定に関する比較、差分を判定
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="destElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool CompareNOTE(IHtmlElement srcElem, IHtmlElement destElem)
        {
            // クラス名（NOTエラー検知できない）今のところsrcとdestのデータで位置行の判断してしまえ
            if (srcElem.PartName != destElem.PartName)
            {
                // Used for both Note and PiStatement. Comparing PartName keeps a note from
                // matching a PiStatement with the same text.
                return false; // HTMLでクラス名が違う
            }
            if (srcElem.Note != destElem.Note)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// その他判定に関する比較、差分を判定
        /// </summary>
        /// <param name="srcElem">元ファイル</param>
        /// <param name="destElem">新ファイル</param>
        /// <returns>一致か不一致</returns>
        public static bool CompareSTATEMENT(IHtmlElement srcElem, IHtmlElement destElem)
        {
            // クラス名（NOTエラー検知できない）今のところsrcとdestのデータで位置行の判断してしまえ
            if (srcElem.PartName != destElem.PartName)
            {
                // Kind first, then the statement text joined by AnalyzeSTATEMENT; null and ""
                // differ.
                return false; // HTMLでクラス名が違う
            }
            if (srcElem.Statement != destElem.Statement)
            {
                return false;
            }
            return true;
        }
    }
}
