/*
 * Maps positions in a ladder tree to positions in the MIL sequence produced from that tree.
 * Translate runs the forward translator held in m_tree2MilTrans on the given node, reads back the
 * pair list that translator built during that run, and then, for each LadderTreeLocation, follows
 * the location's index path down the tree and collects the MilLocation indexes whose pair-list
 * entries refer to the node reached. Function and function-block composite nodes take a separate
 * route: the path's second index is split into input rows, a call row and output rows of the
 * block, and argument circuits or variables are searched with the argument label as parent.
 * Pair-list indexes are used directly as MIL element indexes, so the pair list must be read only
 * after the Translate call that built it.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Checker;//ResultSet
using Mileria.GXW3.Domain.Managed.Mil;

using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward;//TreeToMilTranslator

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator
{
    /// <summary>
    /// TreeからMILの各文の対応を行う
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    public class TreeToMilLocationTranslator
    {
        /// <summary>
        /// PlatformAdapter
        /// </summary>
        private PlatformAdapter m_platformAdapter
        {
            get;
            set;
        }

        /// <summary>
        /// 前方変換クラス(LSトレツリーからスカラ中間語への変換系)
        /// </summary>
        private TreeToMilTranslator m_tree2MilTrans
        {
            get;
            set;
        }

        /// <summary>
        /// チェック処理実行可否フラグ。
        /// </summary>
        public bool EntityNoChange
        {
            get
            {
                // The flag is stored only in the forward translator, so setting it here changes
                // how every later translation run by this class behaves.
                return m_tree2MilTrans.EntityNoChange;
            }

            set
            {
                m_tree2MilTrans.EntityNoChange = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TreeToMilLocationTranslator(PlatformAdapter platformAdapter)
        {
            m_platformAdapter = platformAdapter;
            // One forward translator is created per instance and reused by every Translate call;
            // its pair list and in/out counter therefore describe only the most recent
            // translation.
            m_tree2MilTrans = new TreeToMilTranslator(platformAdapter);
        }

        /// <summary>
        /// Explore対象のTree内のListを各MILと各Listの対応を指定する
        /// </summary>
        /// <param name="treeNode">対象Tree</param>
        /// <param name="locationList">検索対象リスト</param>
        internal Dictionary<LadderTreeLocation, List<MilLocation>> Translate(LadderTreeNode treeNode, List<LadderTreeLocation> locationList, ref bool bIstError, ref bool bIstWarning)
        {
            // This result set is used only by the TranslateTreeNode branch; TranslateArgTreeNode
            // creates its own.
            ResultSet results = new ResultSet();
            // The null check runs before the node type is examined; an empty list is accepted and
            // yields an empty dictionary.
            if (locationList == null)
            {
                //変換対象がNullの場合例外をスローする。
                throw new LadderLocationTranslatorNoDataException();
            }

            // Function and function-block composites need the row-based argument search, so they
            // are routed away from the plain path walk.
            if (treeNode is FunctionBlockCompositeNode || treeNode is FunctionCompositeNode)
            {
                //指定されたノードがFBノードまたはファンクションノードの時、引数の変換を行う。
                return this.TranslateArgTreeNode(treeNode, locationList, ref bIstError, ref bIstWarning);
            }
            else if (treeNode is LadderTreeElementNode || treeNode is StatementNode || treeNode is AndCircuitCompositeNode || treeNode is OrCircuitCompositeNode || treeNode is NopNode)
            {
                return this.TranslateTreeNode(treeNode, locationList, results, ref bIstError, ref bIstWarning);
            }
            else
            {
                // Any other node type, including a null treeNode (which matches none of the type
                // tests), is rejected.
                throw new LadderLocationTranslatorUnsupportedItemException();
            }
        }

        /// <summary>
        /// 通常ノードの変換
        /// </summary>
        /// <param name="treeNode">変換対象のTreeノード</param>
        /// <param name="locationList">検索対象リスト</param>
        /// <param name="results">変換対象の結果</param>
        private Dictionary<LadderTreeLocation, List<MilLocation>> TranslateTreeNode(LadderTreeNode treeNode, List<LadderTreeLocation> locationList, IEditableResultSet results, ref bool bIstError, ref bool bIstWarning)
        {
            // The error and warning flags are passed through by reference, so the caller sees
            // whatever the forward translator sets.
            MilSequence milSeq = m_tree2MilTrans.Translate(treeNode, ref bIstError, ref bIstWarning, results, "Project");

            // The check reads the same result set the translator filled, so any error raised
            // during forward translation stops the search before any lookup.
            if (results.HasError)
            {
                //Treeが変換に失敗している場合、例外をスローする。
                throw new LadderLocationTranslatorInvalidFormatException();
            }

            // Must be read after Translate; entry i is matched against the node and also used as
            // MIL element index i.
            List<Object> treeMilList = m_tree2MilTrans.GetMilPairTreeList();

            Dictionary<LadderTreeLocation, List<MilLocation>> milLocationDic = new Dictionary<LadderTreeLocation, List<MilLocation>>();
            // Locations whose search returns null are left out of the dictionary, and a location
            // equal to an earlier key overwrites that earlier entry.
            foreach (LadderTreeLocation treeLoc in locationList)
            {
                List<MilLocation> exploreRst = null;
                // The path is walked from treeNode itself; its first index stands for treeNode and
                // is dropped inside ExploreTreeNode.
                exploreRst = this.ExploreTreeNode(treeNode, treeLoc.Sequence, treeMilList, milSeq);
                if (exploreRst != null)
                {
                    milLocationDic[treeLoc] = exploreRst;
                }
            }

            return milLocationDic;
        }

        /// <summary>
        /// 引数を含むノードの際の変換
        /// </summary>
        /// <param name="treeNode">変換対象のツリー</param>
        /// <param name="locationList">探査対象のリスト</param>
        private Dictionary<LadderTreeLocation, List<MilLocation>> TranslateArgTreeNode(LadderTreeNode treeNode, List<LadderTreeLocation> locationList, ref bool bIstError, ref bool bIstWarning)
        {
            ResultSet results = new ResultSet();
            // The counter is cleared first so that the value read after Translate counts only the
            // in/out entries added by this translation.
            m_tree2MilTrans.ResetAddTranlateInOuts();
            MilSequence milSeq = m_tree2MilTrans.Translate(treeNode, ref bIstError, ref bIstWarning, results, "Project");

            bool blkInOut = false;
            int outmilIndexOffset = -1;
            // Captured before any adjustment; the offset arithmetic below is done against this
            // total element count.
            int CountOfMilElements = milSeq.Elements.Count;

            // The offset applies only to function blocks, and only when the translation reported a
            // positive count; function composites keep blkInOut false.
            if (treeNode is FunctionBlockCompositeNode && 0 < m_tree2MilTrans.GetAddTranlateInOuts())
            {
                //FBの合成ノードの場合OutArgsにInArgノードが入っていた場合、登録用のオフセットを作成する
                //※アルゴリズム:OutArgの終了行判定でInabrの数をオフセット値として足し込む
                blkInOut = true;
                outmilIndexOffset = m_tree2MilTrans.GetAddTranlateInOuts();
            }

            // Cleared again straight after reading, before the error check, so the counter is
            // reset even when the exception below is thrown.
            m_tree2MilTrans.ResetAddTranlateInOuts();

            if(results.HasError)
            {
                //Treeが変換に失敗している場合、例外をスローする。
                throw new LadderLocationTranslatorInvalidFormatException();
            }

            List<Object> treeMilList = m_tree2MilTrans.GetMilPairTreeList();

            Dictionary<LadderTreeLocation, List<MilLocation>> milLocationDic = new Dictionary<LadderTreeLocation, List<MilLocation>>();
            foreach (LadderTreeLocation treeLoc in locationList)
            {
                List<MilLocation> exploreRst = null;
                exploreRst = this.ExplorePouCompositeNode(treeNode, treeLoc.Sequence, treeMilList, milSeq);

                if(blkInOut == false)
                {
                    //OutArgにInArgが存在しない場合登録を行って終了
                    if (exploreRst != null)
                    {
                        milLocationDic[treeLoc] = exploreRst;
                    }
                }
                else
                {
                    //OutArgらにInArgが存在する場合InArgが登録に増えているため行内での変換検索を行ってオフセットを足し込む
                    //終了行だとInArgで追加された行分はオフセットしない

                    if (exploreRst != null)
                    {
                        // Selects locations within the last outmilIndexOffset elements. Example:
                        // CountOfMilElements 10 and offset 2 give 10 - 2 - 1 = 7, so numbers 8 and
                        // 9 qualify, and the first such entry in list order is removed.
                        IEnumerable<MilLocation> seekInArgMilLoc = exploreRst.Where(e => (((CountOfMilElements - outmilIndexOffset - 1) < e.Number)));

                        if (0 < seekInArgMilLoc.Count())
                        {
                            //変換位置から最初に同じ変換の最後の要素が出てくるか
                            //FBOutArgに(InArg)が有った際に(InArg)箇所で変換位置始まった場合、最終位置に強制的に当たるため
                            //重複排除
                            exploreRst.Remove(seekInArgMilLoc.First());
                        }

                        // Evaluated lazily after the removal above. With 10 elements and offset 2
                        // the test is Number + 2 >= 8 and Number + 2 <= 9, so numbers 6 and 7
                        // qualify; the first one, shifted by 2, gives the added location 8 or 9.
                        IEnumerable<MilLocation> seekMilLoc = exploreRst.Where(e => (((e.Number + outmilIndexOffset) >= CountOfMilElements - outmilIndexOffset) && !((e.Number + outmilIndexOffset) > CountOfMilElements - 1)));

                        if (0 < seekMilLoc.Count())
                        {
                            //InArgがある場合の実際の終端の要素
                            //InArgがずれているので+する
                            int destination = seekMilLoc.First().Number + outmilIndexOffset;
                            exploreRst.Add(new MilLocation(destination));
                        }

                        // In this branch a found list is stored even if the adjustments above
                        // leave it empty.
                        milLocationDic[treeLoc] = exploreRst;
                    }
                }
            }

            return milLocationDic;
        }

        /// <summary>
        /// Treeの探索を行う
        /// </summary>
        /// <param name="node">Treeに含まれるノード</param>
        /// <param name="rootIndex">指定しているノードの場所</param>
        /// <param name="milPairTreeList">探査元のリスト</param>
        /// <param name="milSeq">MIL命令シーケンス</param>
        /// <param name="nodeParent">Trueの際の親の演算子</param>
        /// <returns>探査先のMilLocation</returns>
        private List<MilLocation> ExploreTreeNode(LadderTreeNode node, LinkedList<int> rootIndex, List<Object> milPairTreeList, MilSequence milSeq, Object nodeParent =  null)
        {
            //起点のノードが空
            if(rootIndex.Count == 0)
            {
                // An empty path names no node, so the location gets no entry in the dictionary.
                return null;
            }

            //ツリー起点から辿っていく
            LadderTreeNode target = node;
            // Copied so the caller's Sequence is left unchanged; the first element stands for the
            // starting node, and the remaining indexes select children.
            LinkedList<int> seekListInp = new LinkedList<int>(rootIndex);
            seekListInp.RemoveFirst();
            foreach (int index in seekListInp)
            {
                if (target is LadderTreeCompositeNode)
                {
                    LadderTreeCompositeNode targetCompNode = target as LadderTreeCompositeNode;
                    // An index at or beyond the child count stops the walk with null instead of
                    // indexing past the end.
                    if (targetCompNode.Children.Count - 1 >= index)
                    {
                        // Each step descends one level, so a path of length n reaches a node n - 1
                        // levels below the start.
                        target = targetCompNode.Children[index];
                    }
                    else
                    {
                        //配列外のインデックスを含んでいた場合NULLを返却する
                        return null;
                    }
                }
                else
                {
                    //先端まで終了していない場合はインデックスで辿れないため
                    //NULLを返却する
                    return null;
                }
            }

            //起点のノードのインデックスから取得したノードから一致するMIL行の行数の配列を返却する
            return this.GetMilLocationMatchNode(target, seekListInp, milPairTreeList, milSeq, nodeParent);
        }

        /// <summary>
        /// LadderTreeとMilの対応表から指定したノードに対応するMilLocationを返却する
        /// </summary>
        /// <param name="node">指定したノード</param>
        /// <param name="seekListInp">探査用リスト</param>
        /// <param name="milPairTreeList">Treeの対応表から展開した対応・MIL行指定ノードが初めて出てきた行を示す</param>
        /// <param name="milSeq">MIL命令シーケンス</param>
        /// <param name="nodeParent">指定したノードの親演算子 trueの際、タプル要素の演算子から探査する</param>
        private List<MilLocation> GetMilLocationMatchNode(Object node, LinkedList<int> seekListInp, List<Object> milPairTreeList, MilSequence milSeq, Object nodeParent =  null)
        {
            // Matches are appended in pair-list order, so a node that appears at pair indexes 3
            // and 7 yields locations 3 and 7.
            List<MilLocation> retList = new List<MilLocation>();
            // Collects the pair-list indexes of tuple entries tied to nodeParent; it is used only
            // when nodeParent is not null.
            LinkedList<int> fbfunArgIndex = new LinkedList<int>();

            // A null node arrives when the tree walk ends on a missing child, for example when
            // ExploreArgNode passes a null circuit node with an empty remaining path.
            if (node == null)
            {
                //if文のTreeNode(ラベル付きのパネル) は処理を行わずに
                //MILの(NOF)(PIF)命令の位置を指定したMilLocationを返す

                for (int cntMil = 0; cntMil < milSeq.Elements.Count; cntMil++)
                {
                    if (milSeq.Elements[cntMil] is MilCommand)
                    {
                        //(NOF)(PIF)命令の場合
                        if (((MilCommand)milSeq.Elements[cntMil]).Operator.Operator == MilOperator.NopConnection ||
                            ((MilCommand)milSeq.Elements[cntMil]).Operator.Operator == MilOperator.PowerAtInput)
                        {
                            retList.Add(new MilLocation(cntMil));
                            // Only the first NopConnection or PowerAtInput command is returned; if
                            // none exists, the scan below runs with a null node, so only null
                            // pair-list entries could match.
                            return retList;
                        }
                    }
                }
            }

            for (int indexMilPairTreeList = 0; indexMilPairTreeList < milPairTreeList.Count; indexMilPairTreeList++)
            {
                // Entries are either Tuple<Object, Object> pairs or plain objects; a plain entry
                // gives a null keyword and goes to the reference comparison below.
                Tuple<Object, Object> keyword = milPairTreeList[indexMilPairTreeList] as Tuple<Object, object>;

                if (keyword != null)
                {
                    //親演算子から探査する場合はFBFunArgNodeを集めてくる
                    if (keyword.Item1 is InstanceMember)
                    {
                        // For instance members the member is compared with nodeParent, whereas
                        // DefinedLabel entries are compared as a whole.
                        if(((InstanceMember)keyword.Item1).Member.Equals(nodeParent))
                        {
                            fbfunArgIndex.AddLast(indexMilPairTreeList);
                        }
                    }
                    else if(keyword.Item1 is DefinedLabel)
                    {
                        if(keyword.Item1.Equals(nodeParent))
                        {
                            fbfunArgIndex.AddLast(indexMilPairTreeList);
                        }
                    }
                }
                else
                {
                    // Both sides are typed Object, so this is reference equality: only the exact
                    // node instance matches, not an equal copy.
                    if (milPairTreeList[indexMilPairTreeList] == node)
                    {
                        MilLocation rstMil = new MilLocation(indexMilPairTreeList);
                        // The pair index is used as the MIL element index, so an annotation at
                        // that position can mark the location as a note or PI statement.
                        this.ChangeNotePiinMilLocation(milSeq, rstMil, indexMilPairTreeList);
                        retList.Add(rstMil);
                    }
                }
            }

            if(nodeParent != null)
            {
                // Tuple entries collected above are examined only when a parent label was given,
                // that is, when the search comes from ExploreArgNode.
                this.GetMilLocationMatchNodeChild(node, seekListInp, milPairTreeList, ref fbfunArgIndex, ref retList, milSeq);
            }

            return retList;
        }

        /// <summary>
        /// 親演算子から探査の場合回路かユーザー定義ワークの場合でMFOポインタとMILの増分が違う場合に処置
        /// </summary>
        /// <param name="node">指定したノード</param>
        /// <param name="seekListInp">探査用リスト</param>
        /// <param name="milPairTreeList">Treeの対応表から展開した対応・MIL行指定ノードが初めて出てきた行を示す</param>
        /// <param name="fbfunArgIndex">親演算子で使われているFBFunArgナノードのmilPairTreeListにおけるインデックス</param>
        /// <param name="retList">返却リスト(管理している返却対象のアドレス)</param>
        /// <param name="milSeq">MIL命令シーケンス</param>
        private void GetMilLocationMatchNodeChild(Object node, LinkedList<int> seekListInp, List<Object> milPairTreeList, ref LinkedList<int> fbfunArgIndex, ref List<MilLocation> retList, MilSequence milSeq)
        {
            // Once the always-on contact check below matches, neither kind of match adds anything
            // further, so the fallback contributes at most one location.
            bool once = false;

            foreach (int index in fbfunArgIndex)
            {
                // Every index here was collected from a tuple entry, so the cast does not yield
                // null.
                Tuple<Object, Object> keyword = milPairTreeList[index] as Tuple<Object, Object>;

                // Example: indexes [4, 5, 6] where item 4 is the node and item 5 is an always-on
                // contact read while the path starts with 0: 4 and 5 are added, once becomes true,
                // and 6 is skipped.
                if (keyword.Item2.Equals(node) && !once)
                {
                    //同一ノードが出てきた場合
                    MilLocation rstMil = new MilLocation(index);
                    this.ChangeNotePiinMilLocation(milSeq, rstMil, index);
                    retList.Add(rstMil);
                }
                else
                {
                    // The fallback applies only when the remaining path is non-empty and starts at
                    // index 0.
                    if (seekListInp.Count != 0 && !once)
                    {
                        //探索用リストが残っていて1つ目が0の場合
                        //回路行の0(回路)InargなのでこれにマッチするMILを取ってくる
                        if (seekListInp.First.Value == 0)
                        {
                            //裏チェック用の命令・引数を生成
                            //常時ONのA接点Read命令
                            MilDef.AContactCommand(MilLoaType.Read, MilCondType.Always, m_platformAdapter.True);
                            MilCommand nodeParentAsMilCmd = keyword.Item2 as MilCommand;
                            // A fresh always-on A-contact read command serves as the pattern; only
                            // its operator and argument count are compared, not the argument
                            // values.
                            MilCommand matchMilCmd = MilDef.AContactCommand(MilLoaType.Read, MilCondType.Always, m_platformAdapter.True);
                            if (nodeParentAsMilCmd != null && matchMilCmd != null)
                            {
                                if (nodeParentAsMilCmd.Operator.Equals(matchMilCmd.Operator)
                                    && nodeParentAsMilCmd.Args.Count == matchMilCmd.Args.Count)
                                {
                                    //裏チェックにマッチしたらreturnリストに登録追加
                                    MilLocation rstMil = new MilLocation(index);
                                    this.ChangeNotePiinMilLocation(milSeq, rstMil, index);
                                    retList.Add(rstMil);
                                    once = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// NoteタグとPIStatementタグのbool値有無を変更する
        /// </summary>
        /// <param name="milSeq">元となるシーケンス配列</param>
        /// <param name="milLoc">変更を行いたいMilLocation</param>
        /// <param name="index">シーケンスにおけるMilLocationのインデックス</param>
        private void ChangeNotePiinMilLocation(MilSequence milSeq, MilLocation milLoc, int index)
        {
            // Only the lower bound of index is tested here; callers pass pair-list indexes, which
            // are expected to fall inside the MIL sequence.
            if (0 <= index && milSeq != null)
            {
                // Elements that are not annotations, and annotations with other keys, leave both
                // flags as they were.
                if (milSeq.Elements[index] is MilAnnotation)
                {
                    if (MilDef.NoteTag == ((MilAnnotation)milSeq.Elements[index]).Key)
                    {
                        milLoc.IsNote = true;
                    }
                    else if (MilDef.PIStatementTag == ((MilAnnotation)milSeq.Elements[index]).Key)
                    {
                        milLoc.IsPiStatement = true;
                    }
                }
            }
        }

        /// <summary>
        /// ユーザー定義ブロック用のNodeを探索する(ポイントしているノードの親が)
        /// </summary>
        /// <param name="node">探索対象のノード</param>
        /// <param name="rootIndex">探索用リスト</param>
        /// <param name="milPairTreeList">Treeの対応表から展開した対応</param>
        /// <param name="seq">MIL命令シーケンス</param>
        private List<MilLocation> ExplorePouCompositeNode(LadderTreeNode node, LinkedList<int> rootIndex, List<Object> milPairTreeList, MilSequence seq)
        {
            // A path that names nothing produces no entry for the location.
            if (rootIndex.Count == 0)
            {
                //ルートノードにインデックスが無かった場合
                return null;
            }
            else if(1 == rootIndex.Count)
            {
                //ファンクションの場合は展開済みなので本体で展開を行う
                return this.GetMilLocationMatchNode(node, rootIndex, milPairTreeList, seq);
            }

            //ブロックの場合の処理
            PouCompositeNode targetCmpNode = node as PouCompositeNode;
            // Block rows are numbered virtually: inputs first, then the call row, then one row per
            // output.
            int inmilidx_start = 0;
            int inmilidx_end = -1;

            // Counts FBCALL/FUNCALL commands before the first NopConnection or PowerAtInput,
            // capped at Ins.Count. Example: Ins.Count 2 with three calls gives inmilidx_end 0,
            // then 1, then the third call hits the cap and breaks.
            for (int cntMil = 0; cntMil < seq.Elements.Count; cntMil++)
            {
                if ((seq.Elements[cntMil] is MilCommand))
                {
                    if (((MilCommand)seq.Elements[cntMil]).Operator.Operator == MilOperator.NopConnection ||
                        ((MilCommand)seq.Elements[cntMil]).Operator.Operator == MilOperator.PowerAtInput)
                    {
                        break;
                    }
                    else
                    {
                        if (((MilCommand)seq.Elements[cntMil]).Operator.Operator == MilOperator.FBCALL || 
                            ((MilCommand)seq.Elements[cntMil]).Operator.Operator == MilOperator.FUNCALL)
                        {
                            //End判定
                            if ((inmilidx_end + 1) >= targetCmpNode.PouDef.Ins.Count)
                            {
                                break;
                            }
                            inmilidx_end++;
                        }
                    }
                }
            }

            // Example: Ins.Count 2 and Outs.Count 2 give input rows 0 to 1, call row 2 and output
            // rows 3 to 4.
            int callmilidx = inmilidx_end + 1;
            int outmilidx_start = callmilidx + 1;
            int outmilidx_end = outmilidx_start + targetCmpNode.PouDef.Outs.Count - 1;

            LinkedList<int> enableSeekLinkedList = new LinkedList<int>(rootIndex);
            enableSeekLinkedList.RemoveFirst();
            // The path has at least two elements at this point, so First exists; it is the row
            // index inside the block.
            int index = enableSeekLinkedList.First.Value;

            bool outLivingArguInfFlg = false;
            int lastContactLivingCounter = 0;
            int lastOrGroupContactIdx = -1;
            bool outHaveArgFlg = false;

            // The living-argument counter is derived only for the call row or an output row.
            if (callmilidx == index || (index >= outmilidx_start && index <= outmilidx_end))
            {
                // Only paths with more than the row index itself can point into an output's last
                // OR group.
                if (enableSeekLinkedList != null && 1 < enableSeekLinkedList.Count)
                {
                    //ラストを参考にして開始位置(コイル以外でコイル位置を含んだブロックを探索している場合対応回路を複数含む場合がある)
                    //渡された配列を破壊しないためのコピーではFirstの値を使っていない。
                    if (enableSeekLinkedList.Last != null && enableSeekLinkedList.Last.Value != 0)
                    {
                        // Example on output row 3 with last index 1: 3 - 1 - 1 = 1, then minus 1
                        // for the output row gives 0, which is a valid output index.
                        lastContactLivingCounter = index - enableSeekLinkedList.Last.Value - 1;

                        if (index >= outmilidx_start && index <= outmilidx_end)
                        {
                            //コイル行だと生存数から終了数の数を引かないと増分がでなくなる
                            lastContactLivingCounter--;
                        }

                        // Values outside 0 to Outs.Count - 1 are reset to 0, and
                        // outLivingArguInfFlg stays false, so the plain handling below is used.
                        if (lastContactLivingCounter >= targetCmpNode.PouDef.Outs.Count || lastContactLivingCounter < 0)
                        {
                            //配列サイズを超えている場合もしくは負の値の場合は0に戻しておく
                            lastContactLivingCounter = 0;
                        }
                        else
                        {
                            outLivingArguInfFlg = true;
                            if (index >= outmilidx_start)
                            {
                                //コイルならラストのOut性の最後のOR回路群でLivingArgu数
                                //コイル行はコンタクトの数カウントからは除外されている
                                lastOrGroupContactIdx = enableSeekLinkedList.Last.Value;
                                // First.Value equals index here, so this and the assignment below
                                // both give the output's offset from outmilidx_start.
                                lastContactLivingCounter = enableSeekLinkedList.First.Value - outmilidx_start;

                                // Only a set output variable marks the output as holding an
                                // argument, which enables the argument search further down.
                                if (targetCmpNode.PouDef.Outs.Count > index - outmilidx_start &&
                                    targetCmpNode.OutVariable(index - outmilidx_start) != null)
                                {
                                    outHaveArgFlg = true;
                                    lastContactLivingCounter = index - outmilidx_start;
                                }
                            }
                        }
                    }
                }
            }

            if (index >= inmilidx_start && index <= inmilidx_end)
            {
                //指定位置がinput性ブロック入力の場合

                Label inLabel = (Label)targetCmpNode.PouDef.Ins[index];
                // The input row index is used directly as the position in PouDef.Ins.
                return this.ExploreArgNode(inLabel, targetCmpNode, enableSeekLinkedList, milPairTreeList, true, seq);
            }
            else if (callmilidx == index)
            {
                //コイルは処理毎分岐
                if (!outLivingArguInfFlg)
                {
                    // Without a living-argument output, the call row maps to the composite's
                    // function-block or function node.
                    return this.GetMilLocationPou(targetCmpNode, enableSeekLinkedList, milPairTreeList, seq);
                }
                else
                {
                    //out性ブロック出力の導入
                    Label outLabel = (Label)targetCmpNode.PouDef.Outs[lastContactLivingCounter];

                    //最後のコンタクトが多い場合Locationer
                    AndCircuitCompositeNode lastOrGroup = targetCmpNode.GetOutChild(outLabel, "Project", 0/*使用しているのはNestとDispOpの先頭引数で固定と考えられるため*/);
                    if (lastOrGroup != null && 2 <= lastOrGroup.Children.Count)
                    {
                        OrCircuitCompositeNode lastOrs = lastOrGroup.Children[1] as OrCircuitCompositeNode;
                        if (0 <= lastOrGroupContactIdx && lastOrs != null && lastOrs.Children.Count > lastOrGroupContactIdx)
                        {
                            //最後のコンタクトへ
                            return this.GetMilLocationMatchNode(lastOrs.Children[lastOrGroupContactIdx], rootIndex, milPairTreeList, seq);
                        }
                        else
                        {
                            //OrGroupがofsetであってサイズを満たしていない場合
                            return this.GetMilLocationMatchNode(lastOrGroup.Children[1], rootIndex, milPairTreeList, seq);
                        }
                    }
                    else
                    {
                        // An empty list, unlike null, still records the location in the dictionary
                        // with no MIL positions.
                        return new List<MilLocation>();
                    }
                }
            }
            else if (index >= outmilidx_start && index <= outmilidx_end)
            {
                //out性ブロック出力の導入
                if (!outLivingArguInfFlg)
                {
                    // The row offset from outmilidx_start selects the output label.
                    Label outLabel = (Label)targetCmpNode.PouDef.Outs[(index - outmilidx_start)];
                    return this.ExploreArgNode(outLabel, targetCmpNode, enableSeekLinkedList, milPairTreeList, false, seq);
                }
                else
                {
                    Label outLabel = (Label)targetCmpNode.PouDef.Outs[lastContactLivingCounter];

                    //最後のコンタクトが多い場合Locationer
                    AndCircuitCompositeNode lastOrGroup = targetCmpNode.GetOutChild(outLabel, "Project", 0/*使用しているのはNestとDispOpの先頭引数で固定と考えられるため*/);
                    if (lastOrGroup != null && 2 <= lastOrGroup.Children.Count)
                    {
                        OrCircuitCompositeNode lastOrs = lastOrGroup.Children[1] as OrCircuitCompositeNode;
                        if (0 <= lastOrGroupContactIdx && lastOrs != null && lastOrs.Children.Count > lastOrGroupContactIdx)
                        {
                            //最後のコンタクトへ
                            return this.GetMilLocationMatchNode(lastOrs.Children[lastOrGroupContactIdx], rootIndex, milPairTreeList, seq);
                        }
                        else
                        {
                            //OrGroupがofsetであってサイズを満たしていない場合
                            return this.GetMilLocationMatchNode(lastOrGroup.Children[1], rootIndex, milPairTreeList, seq);
                        }
                    }
                    else
                    {
                        // When the AND group is missing or too small, an output holding a variable
                        // is still searched as an argument.
                        if (outHaveArgFlg)
                        {
                            //中身を持っている場合
                            return this.ExploreArgNode(outLabel, targetCmpNode, enableSeekLinkedList, milPairTreeList, false, seq);
                        }
                    }

                    return new List<MilLocation>();
                }
            }

            // Row indexes beyond the last output row, or negative ones, give no entry for the
            // location.
            return null;
        }

        /// <summary>
        /// Finds the argument bound to label on the composite and searches it: circuit arguments by
        /// walking the argument's tree, variable arguments by matching their holder, with label
        /// passed as parent in both cases.
        /// </summary>
        private List<MilLocation> ExploreArgNode(Label label, PouCompositeNode pouCompositeNode, LinkedList<int> rootIndex, List<Object> milPairTreeList, bool isInArgs, MilSequence seq)
        {
            PouArg targetPouArg = null;
            if (isInArgs)
            {
                // If the label is absent from the dictionary, targetPouArg stays null and the
                // variable branch is taken.
                if (pouCompositeNode.PouComposite.InArgs.ContainsKey(label))
                {
                    targetPouArg = pouCompositeNode.PouComposite.InArgs[label];
                }
            }
            else
            {
                if (pouCompositeNode.PouComposite.OutArgs.ContainsKey(label))
                {
                    targetPouArg = pouCompositeNode.PouComposite.OutArgs[label];
                }
            }

            if (targetPouArg is PouCircuitBlockArg)
            {
                //回路の場合
                AndCircuitCompositeNode childNode = this.GetChildNode(pouCompositeNode, label, isInArgs);
                // The path still starts with the row index, which ExploreTreeNode drops before
                // walking into the argument circuit.
                return this.ExploreTreeNode(childNode, rootIndex, milPairTreeList, seq, label);
            }
            else
            {
                //変数の場合
                PouVariableArg Args = this.GetChildArgs(pouCompositeNode, label, isInArgs);
                // Copied so that removing the row index does not change the list owned by the
                // caller.
                LinkedList<int> seekListArg = new LinkedList<int>(rootIndex);
                if (Args.VariableHolder == null)
                {
                    //InArgsが入れられていない時は一旦先頭に合わせておく
                    return new List<MilLocation> { new MilLocation(0) };
                }
                seekListArg.RemoveFirst();
                // Passing the label as parent makes the match include tuple entries tied to this
                // argument.
                return this.GetMilLocationMatchNode(Args.VariableHolder, seekListArg, milPairTreeList, seq, label);
            }
        }

        /// <summary>
        /// Picks the AND circuit that the composite holds for the given input or output label.
        /// </summary>
        private AndCircuitCompositeNode GetChildNode(PouCompositeNode pouCompositeNode, Label label, bool isInArgs)
        {
            if (isInArgs)
            {
                return pouCompositeNode.GetInChild(label, "Project", 0);
            }
            else
            {
                return pouCompositeNode.GetOutChild(label, "Project", 0);
            }
        }

        /// <summary>
        /// The as cast yields null when the argument stored under the label is not a variable
        /// argument.
        /// </summary>
        private PouVariableArg GetChildArgs(PouCompositeNode pouCompositeNode, Label label, bool isInArgs = false)
        {
            if (isInArgs)
            {
                return pouCompositeNode.PouComposite.InArgs[label] as PouVariableArg;
            }
            else
            {
                return pouCompositeNode.PouComposite.OutArgs[label] as PouVariableArg;
            }
        }

        /// <summary>
        /// Fun及びIO系 Block以外の探索
        /// </summary>
        /// <param name="node">探索開始点</param>
        /// <param name="rootIndex">探索用リスト</param>
        /// <param name="milPairTreeList">Treeの対応表から展開した対応</param>
        /// <param name="seq">MIL命令シーケンス</param>
        private List<MilLocation> GetMilLocationPou(LadderTreeNode node, LinkedList<int> rootIndex, List<Object> milPairTreeList, MilSequence seq)
        {
            //ファンクションの場合
            if (((node is FunctionBlockCompositeNode)))
            {
                return this.GetMilLocationMatchNode(((node as FunctionBlockCompositeNode).FunctionBlockNode), rootIndex, milPairTreeList, seq);
            }
            else
            {
                if ((node is FunctionCompositeNode))
                {
                    return this.GetMilLocationMatchNode(((node as FunctionCompositeNode).FunctionNode), rootIndex, milPairTreeList, seq);
                }
            }

            //ユーザー定義ワークの場合
            return null;
        }
    }
}
