/*
 * Handles FBD-specific diagram comparison on top of DiagramDataComparer. It reads the project's
 * FBD option for hiding system code, or falls back to showing it on error. It reads PLC-side data
 * through a service, and it treats two diagrams that are both in instrumentation and system-data
 * mode as equal. When building compare-item lists and MIL sequences, it first lets the base class
 * do its work. Then, for program files using the process extension with scan or fixed-scan
 * execution, it notes whether the first item or the second-to-last item is "LD TRUE" and hands
 * these flags to RemoveProcessSystemCode. It also wraps a body's XML in a minimal PLCopen-style
 * project document for export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.Diagram;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;
using IProgramFile = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.FBD
{
    /// <summary>
    /// FBDの比較を行うクラスです。
    /// </summary>
    public partial class FBDDataComparer : DiagramDataComparer
    {
        #region プロパティ

        /// <summary>MVETデータ種別</summary>
        protected override int TalderoDataType
        {
            // Fixed value handed to the base comparer; it does not depend on any instance state or
            // option.
            get
            {
                return 1;
            }
        }

        /// <summary>システムコードを非表示にするかどうか</summary>
        protected override bool HideSystemCode
        {
            get
            {
                // Starts as true, is overwritten by CacheCompareDetailOption from the project
                // option, and becomes false through ClearCompareDetailOption.
                return m_optionHideSystemCode;
            }
        }

        /// <summary>バージョン情報</summary>
        public Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }

        /// <summary>対象となる最小バージョン</summary>
        public Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }

        /// <summary>対象となる最大バージョン</summary>
        public Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }

        #endregion

        #region メンバ変数

        //-----------------------------------------------------------------
        // リスト項目削除コード定義
        //-----------------------------------------------------------------
        //通常POU冒頭SM400を含む行
        private readonly string[] removeCodeForHighPouHeader = {
                                                                  "LDI R802.0",
                                                                  "STRETURN",
                                                                  "LD SM400",
                                                                  "EMOV"};
        /// <summary>
        /// Six entries, differing from the low-priority variant only in comparing R816 instead of
        /// R818. The header helper uses only the entry count: it removes that many list items by
        /// position and never compares their text.
        /// </summary>
        private readonly string[] removeCodeForNormalPouHeader = {
                                                                  "LD R802.0",
                                                                  "AND= R816",
                                                                  "INV",
                                                                  "STRETURN",
                                                                  "LD SM400",
                                                                  "EMOV"};
        /// <summary>
        /// Six entries, the same shape as the normal header apart from the R818 operand. Passed to
        /// the header helper, it removes six items.
        /// </summary>
        private readonly string[] removeCodeForLowPouHeader = {
                                                                  "LD R802.0",
                                                                  "AND= R818",
                                                                  "INV",
                                                                  "STRETURN",
                                                                  "LD SM400",
                                                                  "EMOV"};
        /// <summary>
        /// Sixteen entries. The Z0 to Z6 moves into R120 to R132 are mirrored by the footer's moves
        /// back from R120 to R132, so header and footer lists form a pair.
        /// </summary>
        private readonly string[] removeCodeForIntervalPouHeader = {
                                                                  "LD SM400",
                                                                  "MOV SD312 ZR",
                                                                  "RSET",
                                                                  "MOV Z0 R120",
                                                                  "MOV Z1 R122",
                                                                  "MOV Z2 R124",
                                                                  "MOV Z3 R126",
                                                                  "MOV Z4 R128",
                                                                  "MOV Z5 R130",
                                                                  "MOV Z6 R132",
                                                                  "EMOV SD816 R117",
                                                                  "BMOV R2700 R2830 K130",
                                                                  "MOV K820 Z0",
                                                                  "EMOV E1 SD816",
                                                                  "LD SM402",
                                                                  "STRETURN"};
        /// <summary>
        /// Eleven entries. The footer helper counts them from the end of the list, after the last
        /// item and an optional trailing "LD TRUE".
        /// </summary>
        private readonly string[] removeCodeForIntervalPouFooter = {
                                                                  "LD SM400",
                                                                  "MOV R120 Z0",
                                                                  "MOV R122 Z1",
                                                                  "MOV R124 Z2",
                                                                  "MOV R126 Z3",
                                                                  "MOV R128 Z4",
                                                                  "MOV R130 Z5",
                                                                  "MOV R132 Z6",
                                                                  "EMOV R117 SD816",
                                                                  "BMOV R2830 R2700 K130",
                                                                  "RSET R801"} ;
        /// <summary>比較処理でシステムコードを表示するかどうかフラグ</summary>
        private bool m_optionHideSystemCode = true;  // 明細比較オプション情報格納先

        //-----------------------------------------------------------------
        // バージョン情報
        //-----------------------------------------------------------------
        /// <summary>バージョン情報  1.0.100.0</summary>
        protected Version _instVersion = new Version(1, 0, 100, 0);
        /// <summary>対象となる最小バージョン</summary>
        protected Version _minAppVersion = new Version(-1, -1, -1, -1);
        /// <summary>対象となる最大バージョン</summary>
        protected Version _maxAppVersion = new Version(-1, -1, -1, -1);

        #endregion

        #region initialize

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public FBDDataComparer()
        {
        }

        #endregion

        #endregion

        #region 初期処理

        #region 比較詳細オプション

        /// <summary>
        /// 比較詳細オプションを初期化する
        /// </summary>
        protected override void CacheCompareDetailOption()
        {
            // Any exception from the entity lookup lands in the catch below and resets the option
            // to false. A missing project or option instead returns early and leaves the current
            // value (initially true) untouched.
            try
            {
                // The provider is disposed when the using block ends, so the option value is read
                // before leaving it.
                using (EntityProvider db = new EntityProvider())
                {
                    IRoot project = db.FindRoot("Project");
                    if (project == null)
                    {
                        return;
                    }
                    // The as-cast yields null both when no FBD option element exists and when the
                    // found element is of another type.
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IFbdOption option = project.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.FbdOption) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IFbdOption;
                    // Without an option element, the flag keeps whatever value it had before this
                    // call.
                    if (option == null)
                    {
                        return;
                    }
                    //---------------------------------
                    // システムコード非表示設定
                    //---------------------------------
                    m_optionHideSystemCode = option["DiagramComparisonHideSystemCode"];
                }
            }
            catch
            {
                //エラー時はオプションを初期化
                ClearCompareDetailOption();
            }
        }

        /// <summary>
        /// 比較詳細オプションをクリアする
        /// </summary>
        protected override void ClearCompareDetailOption()
        {
            // Clearing selects false, so system code is shown after an error, unlike the initial
            // true.
            m_optionHideSystemCode = false;
        }

        #endregion

        #endregion

        #region PLC比較

        #region PLC比較データ読み出し

        /// <summary>
        /// プログラムデータを翻訳し、結果をMILに設定する
        ///
        /// 引数:
        ///     ElementID		:比較対象のID
        ///     szRootName      :ルート名
        ///
        ///
        /// 戻り値:
        ///
        /// [備考]
        /// </summary>
        protected override bool PLCReadTranslateAll(ulong ElementID, string szRootName)
        {
            // The controller is fetched from the service provider on each call rather than cached.
            IPLCDataOperationReadController plcCtrl = null;
            m_sProvider.ProvideService<IPLCDataOperationReadController>(out plcCtrl);
            // No registered read controller means nothing can be read, reported as false.
            if (plcCtrl == null)
            {
                return false;
            }

            // Delegates to the FBD-specific read-and-translate call for the given element and root
            // name.
            return plcCtrl.PLCReadTranslateAllFbd(ElementID, szRootName);
        }

        #endregion

        #region プログラムデータ比較制御

        /// <summary>
        /// プログラムデータを比較（全体）する
        ///
        /// 引数:
        ///     srcDiagramData		:比較元データ
        ///     destDiagramData	    :比較先データ
        ///
        /// 戻り値:
        ///     bool                新規なし/削除なし/修正なしの場合にtrueを返す。それ以外はfalseを返す。
        ///
        /// [備考]
        /// </summary>
        protected override bool CompareDiagramData(
            IDiagramData srcDiagramData,
            IDiagramData destDiagramData)
        {
            // Both mode bits must be present, not just one. For example, a source mode holding
            // only Instrumentation gives flags & mode != flags, so the pair goes to the base
            // comparison.
            uint flags = (uint)(FunctionMode.Instrumentation | FunctionMode.SystemData);

            //双方が計装・システムデータの機能モードであれば実機比較対象外
            if (flags == (flags & srcDiagramData.GetFunctionMode())
                && flags == (flags & destDiagramData.GetFunctionMode()))
            {
                // True means no added, removed or changed content, so such diagram pairs never
                // show differences here.
                return true;
            }

            //par,ルート上のプログラムなどと同じ比較を行う
            return (base.CompareDiagramData(srcDiagramData, destDiagramData));
        }

        #endregion

        #region 一行リスト作成

        //-----------------------------------------------------
        //比較文章リスト作成
        //-----------------------------------------------------
        /// <summary>
        /// プログラムデータから比較用の文字列のリストを作成する
        ///
        /// 引数:
        ///     iBodyData			:アイテムリスト作成元データ
        ///     itemList            :アイテムリスト
        ///     DiagramDataFlg      :プログラムデータフラグ
        ///     createJumpInfoFlg   :比較表ジャンプ情報を作るかどうかのフラグ
        ///
        /// 戻り値:
        ///     なし
        ///
        /// [備考]
        /// </summary>
        protected override void MakeCompareItemList(IBody iBodyData, out List<CompareItem>itemList,
            ref bool diagramDataFlg, bool createJumpInfoFlg = false)
        {
            // base.MakeCompareItemListの中でリストの内容をクリアしているので、previous compile設定用のMIL情報を先に取得しておく
            CacheXMLForPreviousCompile(iBodyData);

            // Fills itemList. Any trimming below works on the list exactly as the base class
            // produced it.
            base.MakeCompareItemList(iBodyData, out itemList, ref diagramDataFlg, createJumpInfoFlg);

            // Bodies that are not diagram data keep the base list unchanged.
            IDiagramData diagramData = iBodyData as IDiagramData;
            if (diagramData == null)
            {
                return;
            }

            //-------------------------------------------------
            //システムコードを表示するかどうかのチェック
            //-------------------------------------------------
            int executeType = 0;

            // executeType is filled even on the false path, but it is only used when removal is
            // needed.
            if (!NeedRemoveProcessSystemCode(diagramData, out executeType))
            {
                return;
            }

            //-----------------------------------------
            //実行順序の先頭か、最後尾か判定し、
            //削除対象のリストを決定する
            //-----------------------------------------
            bool isTopSystemTrue = false;
            // 実行順序が先頭の場合
            if (IsExecuteOrderFirst(diagramData) && itemList.Count > 0)
            {
                //先頭行が(LD TRUE)であるか判定
                isTopSystemTrue = itemList.First().Text.Equals("LD TRUE");
            }

            // 実行順序が最後の場合
            bool islastSystemTrue = false;
            // At least two items are needed because the check reads the second-to-last item. For
            // example, [A, B, LD TRUE, X] reversed is [X, LD TRUE, B, A], and ElementAt(1) gives
            // "LD TRUE".
            if (IsExecuteOrderLast(diagramData) && itemList.Count > 1)
            {
                // Reversing in place is undone two lines below, so the list order seen by the
                // removal step is the original one.
                itemList.Reverse();

                islastSystemTrue = itemList.ElementAt(1).Text.Equals("LD TRUE");
                // Restores the original order. Without this, the removal below would act on a
                // reversed list.
                itemList.Reverse();
            }

            //-----------------------
            // 削除
            //-----------------------
            RemoveProcessSystemCode<CompareItem>(executeType, diagramData, isTopSystemTrue, islastSystemTrue, ref itemList);
        }

        #endregion

        #region MIL比較削除処理

        /// <summary>
        /// システムコードを削除する
        ///
        /// 引数:
        ///		labelDB             :対象ダイアグラム配下のラベルデータベース
        ///     v2s                 :変数翻訳ツール
        ///     diagramData         :対象ダイアグラム
        ///     milSeq              :対象MIL
        ///
        /// 戻り値:
        ///
        /// [備考]
        /// </summary>
        protected override void RemoveFromComparisonMil(EntityLabelDatabase labelDB, VariableToUserStringTranslator v2s,
            IDiagramData diagramData, ref MilSequence milSeq)
        {
            //明細表示用システムコードの削除処理を行う
            base.RemoveFromComparisonMil(labelDB, v2s, diagramData, ref milSeq);

            //-------------------------------------------------
            //システムコードを表示するかどうかのチェック
            //-------------------------------------------------
            int executeType = 0;

            // Same gate as the compare-item path, so both paths trim system code under the same
            // conditions.
            if (!NeedRemoveProcessSystemCode(diagramData, out executeType))
            {
                return;
            }

            //-----------------------------------------
            //実行順序の先頭か、最後尾か判定し、
            //削除対象のリストを決定する
            //-----------------------------------------
            Func<MilElement, bool> isSystemCodeMILElement = (ml) =>
                {
                    // Only MilCommand elements are rendered to text. Any other element kind never
                    // counts as "LD TRUE".
                    if (ml is MilCommand)
                    {
                        MilCommand milcomd = (MilCommand)ml;
                        // Scratch list required by TextFromMilCommand; its contents are discarded
                        // after the call.
                        List<string> work = new List<string>();
                        // Renders the command with the label database, translator and diagram root
                        // so the text can be matched against the same "LD TRUE" string used for
                        // compare items.
                        return this.TextFromMilCommand(milcomd, v2s, labelDB, work, diagramData.RootName).Equals("LD TRUE");
                    }
                    else
                    {
                        return false;
                    }
                };

            bool isTopSystemTrue = false;
            // 実行順序が先頭の場合
            if (IsExecuteOrderFirst(diagramData) && milSeq.Elements.Count > 0)
            {
                // Checks only the first MIL element, mirroring the first-item check on compare
                // items.
                isTopSystemTrue = isSystemCodeMILElement.Invoke(milSeq.Elements.First());
            }

            // 実行順序が最後の場合
            bool islastSystemTrue = false;
            // Requires two elements because the second-to-last element is inspected.
            if (IsExecuteOrderLast(diagramData) && milSeq.Elements.Count > 1)
            {
                // The reversal is undone right after the check, leaving the sequence order intact
                // for the removal step.
                milSeq.Elements.Reverse();
                // After reversing, index 1 is the second-to-last element of the original sequence.
                islastSystemTrue = isSystemCodeMILElement.Invoke(milSeq.Elements.ElementAt(1));
                // Restores the original order before the elements are passed by reference for
                // removal.
                milSeq.Elements.Reverse();
            }
            //-----------------------
            // 削除
            //-----------------------
            RemoveProcessSystemCode<MilElement>(executeType, diagramData, isTopSystemTrue, islastSystemTrue, ref milSeq.Elements);
        }

        #endregion

        #region 特別プログラム用システムコード削除処理
        //******************共通処理*****************************
        /// <summary>
        /// 特別プログラム用システムコード削除処理
        ///
        /// 引数:
        ///     removeCode          :削除対象コード
        ///     isTopSystemTrue     :先頭が(LD TRUE)か
        ///	    targetList          :比較文章リスト
        ///
        /// 戻り値:
        ///     なし
        ///
        /// [備考]
        /// </summary>
        private void RemoveProcessSystemCodeForPouHeader<T>(string[] removeCode, bool isTopSystemTrue, ref List<T> targetList)
        {
            //削除対象のコード文字列が存在しない場合
            if (targetList.Count < removeCode.Count() + (isTopSystemTrue ? 1 : 0))
            {
                // The list is too short to hold the header plus an optional leading "LD TRUE", so
                // everything is dropped. For example, a six-entry header with isTopSystemTrue
                // needs at least seven items, and a list of six is cleared.
                targetList.Clear();

                return;
            }

            // Starting at index 1 keeps a leading "LD TRUE" in place and removes only the items
            // after it.
            int startIdx = isTopSystemTrue ? 1 : 0;
            // Removes exactly as many items as removeCode has entries, by position only. A
            // four-entry header on [LD TRUE, a, b, c, d, e] leaves [LD TRUE, e].
            targetList.RemoveRange(startIdx, removeCode.Count());
        }

        /// <summary>
        /// 特別プログラム用システムコード削除処理
        ///
        /// 引数:
        ///     removeCode          :削除対象コード
        ///     islastSystemTrue    :最後尾が(LD TRUE)か
        ///	    targetList          :比較文章リスト
        ///
        /// 戻り値:
        ///     なし
        ///
        /// [備考]
        /// </summary>
        private void RemoveProcessSystemCodeForPouFooter<T>(string[] removeCode, bool islastSystemTrue, ref List<T> targetList)
        {
            //削除対象のコード文字列が存在しない場合
            if (targetList.Count < removeCode.Count() + (islastSystemTrue ? 2 : 1))
            {
                // The minimum is the footer length plus the last item, plus one more when a
                // trailing "LD TRUE" precedes it. Shorter lists are cleared entirely.
                targetList.Clear();

                return;
            }

            // In reversed order, index 0 is the last item and index 1 may be "LD TRUE", so removal
            // starts after whichever of these are kept.
            int startIdx = islastSystemTrue ? 2 : 1;
            // Reversing lets the removal count from the end with a simple start index.
            targetList.Reverse();

            // For the eleven-entry footer on 20 items without a trailing "LD TRUE", reversed
            // indices 1 to 11 go, which are original indices 18 down to 8, and the final item
            // stays.
            targetList.RemoveRange(startIdx, removeCode.Count());

            // Restores the original order after the removal.
            targetList.Reverse();
        }
        #endregion

        #region システム処理取得
        /// <summary>
        /// システムコードの削除処理が必要かどうか
        ///
        /// 引数:
        ///      diagramData     :ダイアグラムデータ
        ///      executeType     :実行タイプ
        ///
        /// 戻り値:
        ///      true:生成対象 false:生成対象外
        ///
        /// [備考]
        /// </summary>
        private bool NeedRemoveProcessSystemCode(IDiagramData diagramData, out int executeType)
        {
            // Set up front so every early false return leaves executeType as 0.
            executeType = 0;

            //-------------------------
            //プログラムファイルを取得
            //-------------------------
            IProgramFile progFile = GetProgramFileElement(diagramData);
            if (progFile == null)
            {
                // ファイルがない場合は、稼働拡張を使用するとは認識しない
                return false;
            }

            //否使用稼働拡張の場合
            if (!progFile.UseProcessEx)
            {
                // Trimming applies only to program files that have the process extension enabled.
                return false;
            }

            //実行タイプ(固定スキャンorスキャン実行以外の場合)
            IParameterCpuProgramSetting cpuAdd =
                FindProgramSettingParameterElement(diagramData.RootName);
            // Reads the execute type registered for this program file's name from the root's CPU
            // program setting.
            cpuAdd.GetExeType(out executeType, progFile.Name);

            // Only scan and fixed-scan execution lead to trimming; any other execute type returns
            // false.
            if (ExecuteType.Scan != executeType && ExecuteType.FixedScan != executeType)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 実行順序が先頭かどうかを判定する
        ///
        /// 引数:
        ///      diagramData     :ダイアグラムデータ
        ///
        /// 戻り値:
        ///      true:先頭 false:違う
        ///
        /// [備考]
        /// </summary>
        private bool IsExecuteOrderFirst(IDiagramData diagramData)
        {
            //実行順序を取得する
            IExecuteOrderBody exeOrderBody = GetExecuteOrderBody(diagramData);

            // With no execute-order information, the diagram counts as both first and last, so
            // both edge checks run.
            if (exeOrderBody == null)
            {
                return true;
            }

            // Compares the diagram's element ID with the first ID in the POU's body execute order.
            return diagramData.ElemId == exeOrderBody.BodyExecuteOrder.First();
        }

        /// <summary>
        /// 実行順序が最後尾かどうかを判定する
        ///
        /// 引数:
        ///      diagramData     :ダイアグラムデータ
        ///
        /// 戻り値:
        ///      true:最後尾 false:違う
        ///
        /// [備考]
        /// </summary>
        private bool IsExecuteOrderLast(IDiagramData diagramData)
        {
            //実行順序を取得する
            IExecuteOrderBody exeOrderBody = GetExecuteOrderBody(diagramData);

            if (exeOrderBody == null)
            {
                return true;
            }

            // Compares against the final ID in the execute order. A single-body POU is therefore
            // both first and last.
            return diagramData.ElemId == exeOrderBody.BodyExecuteOrder.Last();
        }
        #endregion

        #region 汎用
        /// <summary>
        /// プログラム設定を取得
        /// </summary>
        /// <param name="szRootName"></param>
        /// <returns></returns>
        private IParameterCpuProgramSetting FindProgramSettingParameterElement(string szRootName)
        {
            // The direct cast passes a null result through, but an element of another type would
            // raise InvalidCastException.
            return (IParameterCpuProgramSetting)FindUniqueElement(szRootName, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuProgramSetting);
        }

        /// <summary>
        /// 指定された条件で要素を唯一つ検索する
        /// </summary>
        /// <param name="szRootName"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private IElement FindUniqueElement(string szRootName, uint type)
        {
            // Uses the shared m_eProvider rather than a new EntityProvider, so nothing is disposed
            // here.
            IRoot root = m_eProvider.FindRoot(szRootName);

            if (root == null)
            {
                return null;
            }

            // Returns the first matching descendant; other matches are ignored.
            return root.FindFirstDescendant(type);
        }

        /// <summary>
        /// ダイアグラムの親POUから実行順序情報を取得する
        /// </summary>
        /// <param name="diagramData"></param>
        /// <returns></returns>
        private IExecuteOrderBody GetExecuteOrderBody(IDiagramData diagramData)
        {
            // Only diagrams whose parent is a POU can carry an execute-order child; for other
            // parents null is returned.
            if (!(diagramData.Parent is IPou))
            {
                return null;
            }

            // The as-cast gives null when the POU has no execute-order body child.
            return diagramData.Parent.FindFirstChild(Types.ExecuteOrderBody) as IExecuteOrderBody;
        }
        #endregion

        #region XML出力処理

        /// <summary>
        /// 指定のエレメントIDのXMLデータを出力する
        ///
        /// 引数:
        ///     elementID  :出力対象のエレメントID
        ///
        /// 戻り値:
        ///     xmlFilePath : 出力先のXMLファイルパス
        ///
        /// [備考]
        /// </summary>
        protected override void ExportXmlFile(ulong elementID, string sourceXmlData, out string xmlFilePath)
        {
            // エレメントIDに対応する実体ファイルが無い場合はアプリケーションからログに出力済み、
            // サブ処理で例外メッセージ出力されないようにここではNULLチェックのみ
            CreateXmlFile(out xmlFilePath);

            // This provider is local and disposed after the XML is written, separately from
            // m_eProvider.
            using (EntityProvider entProvider = new EntityProvider())
            {
                // A missing element or a non-FBD body ends the export with an application
                // exception.
                IFbdBody body = entProvider.FindElement(elementID) as IFbdBody;
                if (body == null)
                {
                    throw new Gxw3ApplicationException();
                }

                // The POU name and kind come from the body's parent, which this code assumes is
                // the POU.
                string pouName = body.Parent.Name;
                string bodyName = body.Name;
                string pouType;

                #region XML作成

                // Derivation checks pick the pouType attribute: program first, then function
                // block, and function for any other parent type.
                if (entProvider.IsDerived(body.Parent.Type, Types.PrgPou))
                {
                    pouType = "program";
                }
                else if (entProvider.IsDerived(body.Parent.Type, Types.FbPou))
                {
                    pouType = "functionBlock";
                }
                else
                {
                    pouType = "function";
                }

                // UnicodeEncoding(false, true) writes little-endian UTF-16 with a byte order mark,
                // and false for append overwrites any existing file.
                using (StreamWriter sw = new StreamWriter(xmlFilePath, false, new UnicodeEncoding(false, true)))
                {
                    // ディスクリプション確認用データXMLな最低限のノード構成が欲しいための処理
                    int startPos = sourceXmlData.IndexOf('<');
                    // Marks the end of the first tag in the source text, which is kept as the
                    // document's opening line.
                    int endPos = sourceXmlData.IndexOf('>');
                    // Searches for the second tag after the first one closes. That tag is skipped,
                    // and only what follows it is kept.
                    int startSecondPos = sourceXmlData.IndexOf('<', endPos + 1);
                    // End of the second tag; everything after this position becomes the body
                    // content.
                    int endSecondPos = sourceXmlData.IndexOf('>', startSecondPos + 1);

                    // Copies from the first '<' up to and including the first '>', assuming the
                    // text starts with that tag.
                    StringBuilder sb = new StringBuilder(sourceXmlData.Substring(startPos, endPos + 1));                                 // <?xml version="1.0" encoding="utf-16"?>
                    // Opens a project element in the PLCopen TC6 XML namespace with empty header,
                    // type and interface nodes, giving the minimal node structure around the body.
                    sb.Append("<project xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.plcopen.org/xml/tc6_0201\">");
                    sb.Append("<fileHeader />");
                    sb.Append("<contentHeader />");
                    sb.Append("<types>");
                    sb.Append("<dataTypes />");
                    sb.Append("<pous>");
                    sb.Append("<pou name=\"" + pouName + "\" pouType=\"" + pouType + "\">");
                    sb.Append("<interface />");
                    sb.Append("<body WorksheetName=\"" + bodyName + "\">");
                    // The source content after its second tag is placed inside the new body
                    // element unchanged.
                    sb.Append(sourceXmlData.Substring(endSecondPos + 1));                                            // <ldSection は含ませる
                    sb.Append("</pou>");
                    sb.Append("</pous>");
                    sb.Append("</types>");
                    sb.Append("<instances />");
                    sb.Append("</project>");

                    // The whole document is built in memory and written in one call.
                    sw.Write(sb.ToString());

                    sw.Close();
                }
                #endregion // XML作成
            }
        }

        #endregion

        #endregion
    }
}
