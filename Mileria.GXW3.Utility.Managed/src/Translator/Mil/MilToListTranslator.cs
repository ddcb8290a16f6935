/*
 * Converts the MIL stored for a ladder body into list-style instruction text: one string per
 * command, holding the operator and its operands, with helpers for import/export data alongside.
 * CreateListCodeFromMIL opens the body and its MIL storage and walks every stored block. For each
 * block it strips annotations through RemoveIgnoreMilAnnotation, then builds rows from
 * TextFromMilCommand and TextFromMilAnnotation; the finally block closes both the storage and the
 * body. TextFromMilCommand resolves FB and function calls through the entity provider, and
 * MakeArgTextList and MakeArgTypeText build the argument signature strings. A "?" stands wherever
 * a definition can no longer be resolved.
 */
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    ///  MIL→上位リスト変換クラス
    /// </summary>
    public partial class MilToListTranslator
    {
        /// <summary>
        /// MILコマンド変換クラス
        /// </summary>
        protected MilOperatorToUserStringTranslator m_o2s = new MilOperatorToUserStringTranslator();
        /// <summary>
        /// 削除状態を表現する文字
        /// </summary>
        private const string constDeletedDefineString = "?";

        /// <summary>
        /// FBCALLプリフィックス
        /// </summary>
        private const string constFbCALL = "FBCALL ";
        /// <summary>
        /// FUNCALLプリフィックス
        /// </summary>
        private const string constFunCALL = "FUNCALL ";

        /// <summary>
        /// バージョン
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            // The getter hands back the protected _instVersion field, which is initialized to
            // 1.0.100.0.
            get
            {
                return _instVersion;
            }
        }

        /// <summary>
        /// 動作する最低のバージョン
        /// MINバージョン
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            // Returns _minAppVersion exactly as stored; its initializer sets all four parts to -1.
            get
            {
                return _minAppVersion;
            }
        }

        /// <summary>
        /// 動作する最高のバージョン
        /// MAXバージョン
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            // Returns _maxAppVersion exactly as stored; like the minimum, its initializer sets all
            // four parts to -1.
            get
            {
                return _maxAppVersion;
            }
        }

        /// <summary>
        /// エンティティプロバイダ.
        /// </summary>
        protected EntityProvider m_eProvider = new EntityProvider();

        /// <summary>
        /// サービスプロバイダ.
        /// </summary>
        protected ServiceBus.Managed.ServiceProvider m_sProvider = new ServiceBus.Managed.ServiceProvider();

        /// <summary>
        /// エンティティアダプタファクトリのインスタンス
        /// </summary>
        protected EntityAdapterFactory m_factory = new EntityAdapterFactory();

        /// <summary>
        /// レビュー機能用
        /// </summary>
        public System.Collections.Generic.SortedDictionary<int, Mileria.GXW3.Domain.Managed.Lang.Id> m_SrcAllMilBlock =
            new System.Collections.Generic.SortedDictionary<int, Mileria.GXW3.Domain.Managed.Lang.Id>();
        /// <summary>
        /// Destination-side counterpart of m_SrcAllMilBlock. As a SortedDictionary it enumerates in
        /// ascending int key order, and Add with a key already present throws ArgumentException,
        /// whereas the indexer overwrites.
        /// </summary>
        public System.Collections.Generic.SortedDictionary<int, Mileria.GXW3.Domain.Managed.Lang.Id> m_DestAllMilBlock =
            new System.Collections.Generic.SortedDictionary<int, Mileria.GXW3.Domain.Managed.Lang.Id>();

        /// <summary>
        /// レビュー機能用
        /// </summary>
        //提案値:仕様書以上。負荷Maxエラーが発生しても、Maxの件数は取得できるようにするため
        protected const int m_iMaxCompareListCount = 300000;
        /// <summary>
        /// Public mutable flag, false on construction; no method in this file resets it, so an
        /// instance that is reused keeps whatever value the last user left.
        /// </summary>
        public bool m_bOverCompareListflg = false;

        /// <summary>
        /// レビュー機能用
        /// </summary>
        //ラング対応領域のCollectionでは順序が入れ替わるのでKeyに対応するブロック行も保持する
        //このコレクションに移動された行のブロック行情報は含まれません
        public Dictionary<Mileria.GXW3.Domain.Managed.Lang.Id, Mileria.GXW3.Domain.Managed.Lang.Id> m_VersusBlock =
            new Dictionary<Mileria.GXW3.Domain.Managed.Lang.Id, Mileria.GXW3.Domain.Managed.Lang.Id>();
        //このコレクションに移動された行のブロック行情報は含まれません
        public Dictionary<Mileria.GXW3.Domain.Managed.Lang.Id, Mileria.GXW3.Domain.Managed.Lang.Id> m_MachMilBlock =
            new Dictionary<Mileria.GXW3.Domain.Managed.Lang.Id, Mileria.GXW3.Domain.Managed.Lang.Id>();
        /// <summary>
        /// The source-side and destination-side sets below are HashSets, so adding an Id that is
        /// already present leaves one entry and Add returns false; membership relies on the Id
        /// type's Equals and GetHashCode.
        /// </summary>
        public HashSet<Mileria.GXW3.Domain.Managed.Lang.Id> m_SrcUnMachMilBlock =
            new HashSet<Mileria.GXW3.Domain.Managed.Lang.Id>();
        public HashSet<Mileria.GXW3.Domain.Managed.Lang.Id> m_DestUnMachMilBlock =
            new HashSet<Mileria.GXW3.Domain.Managed.Lang.Id>();
        /// <summary>
        /// Left-only and right-only sets, also initialized empty and public, so any caller can fill
        /// or clear them.
        /// </summary>
        public HashSet<Mileria.GXW3.Domain.Managed.Lang.Id> m_OnlyLeftMilBlock =
            new HashSet<Mileria.GXW3.Domain.Managed.Lang.Id>();
        public HashSet<Mileria.GXW3.Domain.Managed.Lang.Id> m_OnlyRightMilBlock =
            new HashSet<Mileria.GXW3.Domain.Managed.Lang.Id>();

        /// <summary>
        /// レビュー機能用
        /// SrcMilの変数表現文字列
        /// </summary>
        public System.Collections.Generic.Dictionary<Variable, string> m_SrcVariableToString = new System.Collections.Generic.Dictionary<Variable, string>();

        /// <summary>
        /// レビュー機能用
        /// DestMilの変数表現文字列
        /// </summary>
        public System.Collections.Generic.Dictionary<Variable, string> m_DestVariableToString = new System.Collections.Generic.Dictionary<Variable, string>();

        /// <summary>
        /// CompareItem is a struct, so putting it into a list or reading it back copies it; setting
        /// a property on such a copy leaves the stored item unchanged.
        /// </summary>
        public struct CompareItem
        {
            /// <summary>
            /// Plain auto-properties with no validation; a default-constructed item has Step and
            /// Type 0, and Text and BlockId null.
            /// </summary>
            public int Step { get; set; }
            public string Text { get; set; }
            public int Type { get; set; }
            //これにより各ITEMを元にラングリストに誘導する
            public Mileria.GXW3.Domain.Managed.Lang.Id BlockId { get; set; }
        }

        /// <summary>
        /// MILコンパイルの結果を格納
        /// </summary>
        public bool m_bCompiledFlag = true;

        /// <summary>
        /// レビュー機能用
        /// SrcMilの[※]表現を行っているかどうかの判定用
        /// </summary>
        public HashSet<Mileria.GXW3.Domain.Managed.Lang.Id> m_SrcCheckedMilBlock =
                new HashSet<Mileria.GXW3.Domain.Managed.Lang.Id>();

        /// <summary>
        /// 関数名称変換
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, string> m_functionReturnTypeConvertDictionary = new System.Collections.Generic.Dictionary<string, string>
        {
            {"WORD",VariableType.INT.ToString ()},
            {"DWORD",VariableType.DINT.ToString ()}
        };

        /// <summary>
        /// バージョン
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);

        /// <summary>
        /// 動作する最低のバージョン
        /// MINバージョン
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        /// <summary>
        /// 動作する最高のバージョン
        /// MAXバージョン
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks></remarks>
        public MilToListTranslator()
        {
        }

        /// <summary>
        /// 比較前の準備処理（処理なし）
        /// </summary>
        /// <param name="result">PrcOPERATIONの関数実行結果</param>
        /// <param name="info">PrcOPERATION()から渡されるレポート用のinfo情報</param>
        /// <remarks></remarks>
        public void PrepareForCompare(ulong result, object info)
        {
        }

        /// <summary>
        /// 子ページを持つか
        /// </summary>
        /// <returns>常にfalse</returns>
        public bool HasChildPage()
        {
            // Fixed answer regardless of instance state; callers always get false.
            return false;
        }

        /// <summary>
        /// MILからリスト表現の文字列一覧を生成して返す
        /// </summary>
        /// <param name="id">ラダーボディの要素ID</param>
        /// <param name="bLabelForEasysocketMode">ラベルの前に'を付けるか</param>
        /// <param name="bForMelsapL">MELSAP-L変換用か</param>
        /// <returns>リスト表現の文字列一覧</returns>
        public System.Collections.Generic.List<string> CreateListCodeFromMIL(ulong id, bool bLabelForEasysocketMode, bool bForMelsapL)
        {
            // The result; it is returned empty when the id does not resolve to a ladder body.
            System.Collections.Generic.List<string> listText = new System.Collections.Generic.List<string> { };

            ILdBody ldBody;
            // The provider is disposed as soon as the lookup ends, while the body reference found
            // through it stays in use for the rest of the method.
            using (EntityProvider prv = new EntityProvider())
            {
                // The 'as' cast gives null both for an id that is not found and for an element of
                // another kind, and both cases return the empty list.
                ldBody = prv.FindElement(id) as ILdBody;
            }

            if (ldBody == null)
            {
                return listText;
            }

            // Any exception from here on, including the ones thrown on purpose for MELSAP-L,
            // propagates to the caller with no partial list returned; the finally block still
            // closes the MIL storage and then the body.
            try
            {
                // The body is opened before its MIL storage, which is opened with the body's own
                // MIL database path; finally closes them in the reverse order.
                ldBody.Open();
                //アンドゥ対策
                ldBody.GetMilStorage().Open(ldBody.GetMilDBFullPath());

                //コンパイルをした時に生成されるMILの行数。
                int cntR = ldBody.GetMilStorage().GetBlockCount("");

                // The label database is built for the header of this body, with the literal
                // "Project" as the third argument, whatever RootName the body has.
                EntityLabelDatabase labelDB = new EntityLabelDatabase(m_factory.GetHeaderId(((IElement)ldBody).ElemId), m_factory, "Project");

                //変数、ラベルを文字列に変換するのに必要
                VariableToUserStringTranslator v2s = new VariableToUserStringTranslator(labelDB);
                // s2v is used only on the strict path of TextFromMilCommand (bForMelsapL true), to
                // check that a label's text converts back into a variable.
                UserStringToVariableTranslator s2v = new UserStringToVariableTranslator(labelDB);
                //プログラムがロードされる度に実行する必要がある
                //(v)ラダー変更等が行った際は、以前の情報を保有しているため、ラダーの変更等が行われた際は再度実行する
                ldBody.GetMilStorage().ChangeTranslatorContextByRoot(((IElement)ldBody).RootName);
                //MILレベルでのブロック
                List<MilBlock> milBlocks = ldBody.GetMilStorage().GetBlocks(0, cntR);

                //(v)リスト表現を作成するのにMILを検索する。
                for (int i = 0; i < cntR; i++)
                {//MILコンパイラを行い、Entity配下のインスタンス化されているMILの情報を取得。


                    // mil is later passed by ref to RemoveIgnoreMilAnnotation, which removes items
                    // from its Elements list in place.
                    MilSequence mil = milBlocks[i].Mil;
                    //GetCheckFlag()の処理が実行されると、条件を満たす場合、MILの中身が削除される。
                    //再度コンパイル実施しないとMILは構成されない。

                    if (bForMelsapL == true)
                    {
                        //MELSAP-L変換処理
                        //ST、Note文字列を含む場合は、例外終了
                        foreach (MilElement wEle in mil.Elements)
                        {
                            //リスト表現となる命令を定義してないため、
                            //Note文とST文が含まれるロジックはMELSAP-Lへ変換しない
                            if (wEle is MilAnnotation)
                            {
                                // In MELSAP-L mode every element of the block is checked before
                                // any text is built for it; an ST statement or Note annotation
                                // ends the whole conversion with a bare Exception.
                                MilAnnotation wAnno = wEle as MilAnnotation;
                                if (wAnno.Key.Equals(MilDef.StatementTag) ||
                                    wAnno.Key.Equals(MilDef.NoteTag))
                                {
                                    throw new System.Exception();
                                }
                                //エラー表現は、エラー情報が発生した場合、エラー内容を返す
                                //エラー情報はリスト表現と対応していない。
                                else if (wAnno.Key.Equals(MilDef.ErrorTag))
                                {
                                    //例えば信号フロー等、エラー条件であるのに
                                    //説明がないルーチンがある。
                                    //その場合はnullが返却される。
                                    string errorCodeStr = null;
                                    // Example: an error annotation whose CodeKey value is "123" is
                                    // parsed and decoded, and if the decoded type is Notice the
                                    // element is skipped; a missing, empty or non-numeric code, a
                                    // null decode or any other error type throws.
                                    uint errorCodeUint = 0;
                                    ErrorCode errorCode = null;
                                    if (wAnno.Properties.TryGetValue(MilDef.CodeKey, out errorCodeStr) &&
                                        !String.IsNullOrEmpty(errorCodeStr) &&
                                        uint.TryParse(errorCodeStr, out errorCodeUint))
                                    {
                                        errorCode = ErrorCode.Decode(errorCodeUint);
                                        // continue moves to the next element of the foreach, not
                                        // to the next block, so later elements of the same block
                                        // are still checked.
                                        if (null != errorCode && ErrorCode.ErrorTypeDef.Notice == errorCode.ErrorType)
                                        {
                                            //noticeエラー※の場合はリスト変換しない
                                            continue;
                                        }
                                    }
                                    throw new System.Exception();
                                }
                            }
                        }
                    }

                    // Must run before the row loop: it drops annotations outside ST sections that
                    // CheckAnnotation rejects, so the loop meets only list-relevant annotations
                    // and the ST markers.
                    RemoveIgnoreMilAnnotation(ref mil);
                    // IsStMode flips at each ST start or end marker and makes the loop skip every
                    // annotation between a pair; RowText gathers one output row.
                    bool IsStMode = false;
                    string RowText = "";
                    for (int cnt = 0; cnt < mil.Elements.Count; cnt++)
                    {
                        MilElement p = mil.Elements[cnt];
                        if (p is MilCommand)
                        {//コマンドの場合は以下の処理を行う
                            // Each command opens a new row, so pending text is flushed first.
                            // Example: elements [CMD1, ANNO, CMD2] give the row "CMD1-text
                            // ANNO-text", then a separate row for CMD2; annotation text is
                            // appended directly after the trailing space of the command before it.
                            if (!string.IsNullOrEmpty(RowText))
                            {
                                listText.Add(RowText);
                                RowText = "";
                            }

                            MilCommand milCommand = p as MilCommand;
                            List<string> argTextList = new List<string>();
                            // dicVariableToString is passed as null; argTextList is cleared by the
                            // call and filled only when a FUNCALL or FBCALL definition is
                            // resolved.
                            string op = TextFromMilCommand(milCommand, v2s, s2v, labelDB, argTextList, ((IElement)ldBody).RootName, null, bLabelForEasysocketMode, bForMelsapL);
                            // Every token is followed by one space, so command rows end with a
                            // trailing space. Example: operator text "A B" with argTextList ["p
                            // IN:INT"] gives "A B p IN:INT ".
                            RowText += op + " ";
                            foreach (string argex in argTextList)
                            {
                                RowText += argex + " ";
                            }
                        }
                        else if (p is MilAnnotation)
                        {//アノテーションの場合は以下の処理を行う
                            MilAnnotation mea = p as MilAnnotation;
                            // The ST marker itself contributes no text; it only switches the
                            // skipping of annotations on or off.
                            if (IsIstStartOrEnd(p))
                            {
                                //STブロックを挟む時アノテーションが必要になる
                                //STブロックを挟んだ場合は、除外する処理が必要
                                IsStMode = !IsStMode;
                            }
                            else if (!IsStMode)
                            {
                                string text = string.Empty;
                                // Annotations the check rejects add an empty string, so the row is
                                // unchanged.
                                if (CheckAnnotation(mea))
                                {
                                    text = TextFromMilAnnotation(mea, ((IElement)ldBody).RootName);
                                }
                                RowText += text;
                            }
                        }
                    }
                    // Flushes the last row of the block, so a row never spans two blocks.
                    if (!string.IsNullOrEmpty(RowText))
                    {
                        listText.Add(RowText);
                    }
                }
            }
            finally
            {
                // Runs on success and on exceptions alike; storage is closed before the body.
                ldBody.GetMilStorage().Close();
                ldBody.Close();
            }
            return listText;
        }

        //ST開始/終了のアノテーションか判定する
        private bool IsIstStartOrEnd(MilElement milElement)
        {
            // True for either an ST start or an ST end key; callers only toggle a flag, so they
            // cannot tell the two apart and depend on the markers alternating.
            bool isIstStartOrEnd = false;
            if (milElement is MilAnnotation)
            {
                MilAnnotation macNote = milElement as MilAnnotation;
                if (MilDef.IstStartTag == macNote.Key)
                {
                    isIstStartOrEnd = true;
                }
                else if (MilDef.IstEndTag == macNote.Key)
                {
                    isIstStartOrEnd = true;
                }
            }
            return isIstStartOrEnd;
        }

        /// <summary>
        /// リスト表現の対象となるアノテーションか判定します。
        /// </summary>
        /// <param name="mil">MILアノテーション</param>
        /// <returns>対象の場合true</returns>
        private bool CheckAnnotation(MilAnnotation mil)
        {
            // Accepts exactly nine annotation keys; any other key returns false, and outside ST
            // sections such an annotation is removed by RemoveIgnoreMilAnnotation.
            if (MilDef.FunctionBlockStartTag == mil.Key ||
               MilDef.FunctionBlockEndTag == mil.Key ||
               MilDef.FunctionStartTag == mil.Key ||
               MilDef.FunctionEndTag == mil.Key ||
               MilDef.SrcInfoTag == mil.Key ||
               MilDef.StatementTag == mil.Key ||
               MilDef.PIStatementTag == mil.Key ||
               MilDef.NoteTag == mil.Key ||
               MilDef.NopTag == mil.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// MILコマンドから文字列を生成します。
        /// </summary>
        /// <param name="mil">MILコマンド</param>
        /// <param name="v2s">変数情報を上位文字列へ変換するトランスレータ</param>
        /// <param name="s2v">上位文字列を変数情報へ変換するトランスレータ</param>
        /// <param name="labelDB">Labelが保持されているデータベース</param>
        /// <param name="argTextList">MILのArgを文字列にしたリスト情報（戻り値を格納する引数です）</param>
        /// <returns>MILコマンドの文字列表現</returns>
        private string TextFromMilCommand(MilCommand mil, VariableToUserStringTranslator v2s, UserStringToVariableTranslator s2v, Mileria.GXW3.Utility.Managed.Storage.Base.EntityLabelDatabase labelDB, List<string> argTextList, string rootName, System.Collections.Generic.Dictionary<Variable, string> dicVariableToString, bool bLabelForEasysocketMode = false, bool bForMelsapL = false)
        {
            // The output list is cleared first, so for commands other than a resolved FUNCALL or
            // FBCALL it comes back empty.
            argTextList.Clear();
            // Base text of the operator; the FUNCALL and FBCALL branches append the resolved name
            // after a space, and the default branch appends each operand.
            string opName = m_o2s.Translate(mil.Operator);
            if (MilOperator.FUNCALL == mil.Operator.Operator)
            {
                // The code requires the first argument of a FUNCALL to be a variable argument
                // holding a DefinedElementId whose ElementId is a PouId.
                MilVariableArg arg = mil.Args[0] as MilVariableArg;
                DefinedElementId defid = arg.Variable as DefinedElementId;
                PouId pouid = defid.ElementId as PouId;
                // Example: when the function is found under the name F, the result is the operator
                // text plus " F" and argTextList gets its signature; when it is not found, the
                // result is the operator text plus " ?".
                IFunPou funPou = m_eProvider.FindElement(pouid.ElementId) as IFunPou;
                if (null == funPou)
                {
                    opName += " " + MilToListTranslator.constDeletedDefineString;
                }
                else
                {
                    opName += " " + funPou.Name;
                    MakeArgTextList(funPou, argTextList);
                }
            }
            else if (MilOperator.FBCALL == mil.Operator.Operator)
            {
                // For FBCALL the first argument is the FB instance label, either a label itself or
                // an element of an array of instances.
                MilVariableArg arg = mil.Args[0] as MilVariableArg;

                LabelInfo defLabel = null;
                string fbName = string.Empty;
                // Lookup failures are swallowed, which leaves defLabel null, and the text then
                // ends in " ?". For an array element, fbName holds the translated element text and
                // later replaces the label name.
                try
                {
                    if (arg.Variable is ArrayMember)
                    {
                        ArrayMember array = arg.Variable as ArrayMember;
                        defLabel = labelDB.Lookup(array.Array as DefinedLabel);
                        fbName = v2s.Translate(array, null);
                    }
                    else
                    {
                        defLabel = labelDB.Lookup(arg.Variable as DefinedLabel);
                    }
                }
                catch
                {
                    //Ignore
                }


                if (null != defLabel)
                {
                    string pouName = string.Empty;
                    string labelName = string.Empty;
                    labelName = defLabel.Name;
                    if (!string.IsNullOrEmpty(fbName))
                    {
                        labelName = fbName;
                    }
                    // FB Type
                    FunctionBlockTypeInfo funBlockTypeInfo = defLabel.LabelType as FunctionBlockTypeInfo;

                    // A label whose type is not a function block type is shown as deleted, the
                    // same as a label that was not found.
                    if (null == funBlockTypeInfo)
                    {
                        opName += " " + MilToListTranslator.constDeletedDefineString;
                    }
                    else
                    {
                        // A direct cast, so a PouId property that is not a PouId throws
                        // InvalidCastException here.
                        PouId pouid = (PouId)funBlockTypeInfo.PouId;
                        ILocalLabel localLabel = m_eProvider.FindElement(pouid.ElementId) as ILocalLabel;
                        // Outside the "Project" root the FB definition is re-resolved through its
                        // traceability id, when the definition was found.
                        if ("Project" != rootName && null != localLabel)
                        {
                            localLabel = m_eProvider.FindElement(localLabel.TraceabilityId, rootName) as ILocalLabel;
                        }
                        // Example: FB type "FB1" with instance "inst1" gives the operator text
                        // plus " FB1 (inst1)". If the local label is not found, pouName stays
                        // empty, no arguments are listed, and the instance name is still shown in
                        // the parentheses.
                        if (null != localLabel)
                        {
                            IFbPou fbPou = localLabel.Parent as IFbPou;
                            pouName = fbPou.Name;
                            MakeArgTextList(fbPou, argTextList);
                        }
                        opName += " " + pouName + " (" + labelName + ")";
                    }
                }
                else
                {
                    opName += " " + MilToListTranslator.constDeletedDefineString;
                }
            }
            else
            {
                // Other commands append each argument in order. When the operator text is empty,
                // the first argument's translation becomes the operator text, and the arguments
                // after it are appended to it.
                foreach (MilCommandArg arg in mil.Args)
                {
                    MilVariableArg varArg = arg as MilVariableArg;
                    if (string.IsNullOrEmpty(opName))
                    {
                        try
                        {
                            // A failed translation makes "?" the operator text, and the remaining
                            // arguments are still appended after it.
                            opName = v2s.Translate(varArg.Variable, null);
                        }
                        catch
                        {
                            opName = MilToListTranslator.constDeletedDefineString;
                        }
                    }
                    else
                    {
                        // A Label or PseudoLabel whose LabelId has RowId -1 is shown as the name
                        // of the function that owns that local label, not as its own text; if the
                        // local label is gone, " ?" is appended.
                        if (varArg.Variable is Label || varArg.Variable is Mileria.GXW3.Domain.Managed.Lang.PseudoLabel)
                        {
                            LabelId id = ((DefinedLabel)varArg.Variable).Id as LabelId;
                            if (null != id && -1 == id.RowId)
                            {
                                ILocalLabel localLabel = m_eProvider.FindElement(id.ElementId) as ILocalLabel;
                                if (null == localLabel)
                                {
                                    opName += " " + MilToListTranslator.constDeletedDefineString;
                                    continue;
                                }
                                IFunPou funPou = localLabel.Parent as IFunPou;
                                opName += " " + funPou.Name;
                                continue;
                            }
                        }
                        // Default (non-MELSAP-L) path: translation errors never escape, and an
                        // empty translation or an exception appends " ?". Example: label text
                        // "lbl" in Easysocket mode appends " 'lbl".
                        if (!bForMelsapL)
                        {
                            try
                            {
                                if (varArg.Variable is Label ||
                                varArg.Variable is Mileria.GXW3.Domain.Managed.Lang.PseudoLabel ||
                                varArg.Variable is ArrayMember ||
                                varArg.Variable is Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel ||
                                varArg.Variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember ||
                                varArg.Variable is TempLabel)
                                {
                                    // Translate is called twice for the same variable here, once
                                    // to test for empty text and once to append it.
                                    if (string.IsNullOrEmpty(v2s.Translate(varArg.Variable, null)))
                                    {
                                        opName += " " + MilToListTranslator.constDeletedDefineString;
                                    }
                                    else if (bLabelForEasysocketMode)
                                    {
                                        opName += " '" + v2s.Translate(varArg.Variable, null);
                                    }
                                    else
                                    {
                                        opName += " " + v2s.Translate(varArg.Variable, null);
                                    }
                                }
                                else
                                {
                                    opName += " " + v2s.Translate(varArg.Variable, null);
                                }

                                continue;
                            }
                            catch
                            {
                                //ラベルラベルが削除されているか?
                                //undefinedlabelが登録されていると、ここにくることが有る
                                opName += " " + MilToListTranslator.constDeletedDefineString;
                                continue;
                            }
                        }
                        // Strict MELSAP-L path: it throws on empty text, on any undefined label
                        // nested in the variable, and on label text that s2v cannot turn back into
                        // a variable; CreateListCodeFromMIL lets these exceptions propagate.
                        string labelStr = v2s.Translate(varArg.Variable, null);
                        if (string.IsNullOrEmpty(labelStr))
                        {
                            throw new System.Exception();
                        }
                        //undefinedlabelが判定方法
                        //XY0.abcは#DEVICE#INFORMATION.XY0で表記になる
                        //(#DEVICE#INFORMATION.XY0がUndefinedLabel)
                        if (!IsNotUndefinedLabel(varArg.Variable))
                        {
                            throw new System.Exception();
                        }
                        if (varArg.Variable is Label ||
                           varArg.Variable is Mileria.GXW3.Domain.Managed.Lang.PseudoLabel ||
                           varArg.Variable is ArrayMember ||
                           varArg.Variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember ||
                           varArg.Variable is TempLabel)
                        {
                            // Round-trip check: labelStr parsed with the variable's own type must
                            // give a non-null variable.
                            if (null == s2v.Translate(labelStr, varArg.Variable.VariableType))
                            {
                                throw new System.Exception();
                            }

                            if (bLabelForEasysocketMode)
                            {
                                opName += " '" + labelStr;

                            }
                            else
                            {
                                opName += " " + labelStr;
                            }
                        }
                        else
                        {
                            opName += " " + labelStr;
                        }
                    }
                }
            }

            // The text starts with the operator text, or with the first argument's text when the
            // operator text was empty.
            return opName;
        }

        /// <summary>
        /// MILコマンドに記述されているラベルイメージが未定義状態か確認します
        /// 定義状態は"Undef"となっているか確認します。
        /// ※定義状態の判定基準
        ///   "Undef"の文字列がPCLabel.xmlで使われていないというのが判定の理由
        /// </summary>
        /// <param name="v">Variable</param>
        /// <returns>true::問題なし false::未定義状態</returns>
        /// <remarks>
        /// ラベル参照先が削除された
        /// 　ラベルが削除される
        /// 　ラベル名を変更した
        /// 　LocalLabel名/コメントを変更した
        /// </remarks>
        private bool IsNotUndefinedLabel(Variable v)
        {
            // Recurses through composite variables and returns false as soon as an UndefinedLabel
            // is found anywhere inside; devices, temp labels, labels, pseudo labels and defined
            // element ids count as defined leaves.
            if (v is AbstractDevice)
            {
                return true;
            }
            else if (v is TempLabel)
            {
                return true;
            }
            else if (v is Label || v is Mileria.GXW3.Domain.Managed.Lang.PseudoLabel)
            {
                return true;
            }
            else if (v is Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel)
            {
                return false;
            }
            else if (v is ModifiedVariable)
            {
                // Only a modifier that is an AbstractDevice leads to a check of both parts; any
                // other modifier drops out of the if chain to the final return true without Base
                // being inspected.
                ModifiedVariable ldm = v as ModifiedVariable;
                if (ldm.Modifier is AbstractDevice)
                {
                    if (IsNotUndefinedLabel(ldm.Base) &&
                        IsNotUndefinedLabel(ldm.Modifier))
                    {
                        return true;
                    }
                    return false;
                }
            }
            else if (v is BlockVariable)
            {
                // A block variable counts as defined only when both its block and its entry do.
                BlockVariable blv = v as BlockVariable;
                if (IsNotUndefinedLabel(blv.Block) &&
                    IsNotUndefinedLabel(blv.Entry))
                {
                    return true;
                }
                return false;
            }
            else if (v is ArrayMember)
            {
                // Example: for arr[i, j], the array and then each index are checked in order, and
                // an undefined j returns false even though arr and i are defined.
                ArrayMember am = v as ArrayMember;
                if (IsNotUndefinedLabel(am.Array))
                {
                    foreach (Variable indexVar in am.Indices)
                    {
                        if (!IsNotUndefinedLabel(indexVar))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
            else if (v is InstanceMember)
            {
                InstanceMember im = v as InstanceMember;
                if (IsNotUndefinedLabel(im.Block) &&
                    IsNotUndefinedLabel(im.Member))
                {
                    return true;
                }
                return false;
            }
            else if (v is DefinedElementId)
            {
                return true;
            }
            else
            {
                // Every variable kind not listed above throws, so the strict paths of both text
                // builders fail on it.
                throw new System.Exception();
            }
            // Reached only by a ModifiedVariable whose modifier is not an AbstractDevice.
            return true;
        }

        /// <summary>
        /// 引数リストを取得します。
        /// </summary>
        /// <param name="pou">Pou情報</param>
        /// <param name="argTextList">引数のリスト情報</param>
        /// <remarks>
        /// 引数で渡されたPou情報から引数の情報を取得する
        /// 取得する順番は、入力ラベル/出力ラベルの順番で格納する
        /// </remarks>
        private void MakeArgTextList(Entity.Managed.Base.ProjectInfo.Project.IPou pou, List<string> argTextList)
        {
            // The list is cleared, then refilled with every input entry followed by every output
            // entry; an InOut argument matches both filters, so it appears twice, once with IN and
            // once with OUT.
            argTextList.Clear();
            IFbPou fbPou = pou as IFbPou;
            IFunPou funPou = pou as IFunPou;

            // Only FB and function POUs are accepted; any other POU throws ArgumentException,
            // which TextFromMilCommand does not catch.
            if ((fbPou != null) || (funPou != null))
            {
                // Labels are read from the header of the POU itself, again with the literal
                // "Project" as the third argument.
                EntityLabelDatabase labelDB = new EntityLabelDatabase(m_factory.PouIdToHeaderId(((IElement)pou).ElemId), m_factory, "Project");

                // Labels that are not argument labels fail both predicates and are left out.
                List<Label> labelInList = labelDB.FilterLabel(delegate (LabelInfo info)
                {
                    if (info is ArgLabelInfo)
                    {
                        if ((info as ArgLabelInfo).IoMode == IoMode.In ||
                            (info as ArgLabelInfo).IoMode == IoMode.InOut)
                        {
                            return true;
                        }
                    }
                    return false;
                });

                List<Label> labelOutList = labelDB.FilterLabel(delegate (LabelInfo info)
                {
                    if (info is ArgLabelInfo)
                    {
                        if ((info as ArgLabelInfo).IoMode == IoMode.Out ||
                            (info as ArgLabelInfo).IoMode == IoMode.InOut ||
                            (info as ArgLabelInfo).IoMode == IoMode.Return)
                        {
                            return true;
                        }
                    }
                    return false;
                });
                List<string> listInputText = new List<string>();
                List<string> listReturnText = new List<string>();
                // Example: an input argument x of simple type INT becomes "x IN:INT".
                foreach (Label label in labelInList)
                {
                    LabelInfo labelInfo = labelDB.Lookup(label);
                    string inputTxt = labelInfo.Name + " IN:" + MakeArgTypeText(labelInfo as ArgLabelInfo, ((IElement)pou).RootName);
                    listInputText.Add(inputTxt);
                }
                foreach (Label label in labelOutList)
                {
                    string txt = string.Empty;
                    string retTypeInfo = string.Empty;
                    // A function's return-value label is recognised by RowId -1. Example: function
                    // F returning "WORD" becomes "F OUT:INT", while a return type of "@VOID" adds
                    // no entry.
                    if ((null != funPou) && (((DefinedLabel)label).Id as LabelId).RowId == -1)
                    {
                        //戻り値がなし@VOIDであったら処理をスキップする
                        if ("@VOID" == funPou.FunctionReturnType)
                        {
                            continue;
                        }
                        txt += funPou.Name;
                        string functionRetuenType = funPou.FunctionReturnType;
                        // Only "WORD" and "DWORD" are renamed, to the INT and DINT enum names.
                        // Every other return type string is written as it is stored.
                        if (m_functionReturnTypeConvertDictionary.ContainsKey(functionRetuenType))
                        {
                            functionRetuenType = m_functionReturnTypeConvertDictionary[functionRetuenType];
                        }
                        retTypeInfo = functionRetuenType;
                    }
                    else
                    {
                        // Other outputs use the label's own name and type text, for example "y
                        // OUT:BOOL".
                        LabelInfo labelInfo = labelDB.Lookup(label);
                        txt += labelInfo.Name;
                        retTypeInfo = MakeArgTypeText(labelInfo as ArgLabelInfo, ((IElement)pou).RootName);
                    }
                    txt += " OUT:" + retTypeInfo;
                    listReturnText.Add(txt);
                }

                // Each group keeps the order in which FilterLabel returned its labels.
                argTextList.AddRange(listInputText);
                argTextList.AddRange(listReturnText);
            }
            else
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// 引数ラベルの型文字列を生成します
        /// </summary>
        /// <param name="argInfo">引数ラベルの情報</param>
        /// <param name="rootName">所属するROOT名</param>
        /// <returns>引数ラベルの型文字列</returns>
        /// <remarks>
        /// 引数で渡されたラベル情報から型情報を文字列にする。
        /// 文字列は、次の形式で表現する
        /// シンプルな型の場合は、"型"
        /// 文字列型の場合は、"型(文字長)"
        /// 構造体の場合は、名称
        /// 配列の場合は、配列表記
        /// </remarks>
        private string MakeArgTypeText(ArgLabelInfo argInfo, string rootName)
        {
            // The base type text is built first and the array suffix added afterwards, so an array
            // of strings gets both parts.
            string typeText = string.Empty;
            TypeInfo typeInfo = argInfo.LabelType;

            if (typeInfo is SimpleTypeInfo)
            {
                // Simple types use the enum name of their Type.
                typeText = typeInfo.Type.ToString();
            }
            else if (typeInfo is StringTypeInfo)
            {
                StringTypeInfo stringTypeInfo = (StringTypeInfo)typeInfo;
                // String types add their length in parentheses, for example a length of 32 gives
                // the type name followed by "(32)".
                typeText = typeInfo.Type.ToString() + "(" + stringTypeInfo.Length.ToString() + ")";
            }
            else if (typeInfo is StructTypeInfo)
            {
                // System structs use their enum name; user structs are looked up by element id,
                // looked up again by traceability id when the root is not "Project", and shown as
                // "?" when not found.
                if (typeInfo is SystemStructTypeInfo)
                {
                    typeText = ((SystemStructTypeInfo)typeInfo).SystemStructType.ToString();
                }
                else
                {
                    PouId pouId = ((StructTypeInfo)typeInfo).StructId as PouId;
                    IElement structElem = m_eProvider.FindElement(pouId.ElementId);
                    // Outside the "Project" root the struct is resolved again by traceability id.
                    // This is done only when structElem was found.
                    if ("Project" != rootName && null != structElem)
                    {
                        structElem = m_eProvider.FindElement(structElem.TraceabilityId, rootName);
                    }
                    if (null == structElem)
                    {
                        typeText = constDeletedDefineString;
                    }
                    else
                    {
                        typeText = structElem.Name;
                    }
                }
            }
            else
            {
                // Any other TypeInfo kind throws ArgumentOutOfRangeException, which propagates out
                // of MakeArgTextList.
                throw new ArgumentOutOfRangeException();
            }

            // Example: INT with ranges (MinIndex 0, Size 10) and (MinIndex 1, Size 3) gives
            // "INT(0..9,1..3)"; a type with no dimensions gets no suffix.
            if (0 < typeInfo.Dimensions.Count())
            {
                int i = 1;
                int max = typeInfo.Dimensions.Count();
                typeText += "(";
                foreach (IndexRange range in typeInfo.Dimensions)
                {
                    // The last index is MinIndex + Size - 1 in long arithmetic, so a Size of 1
                    // gives "n..n".
                    long lastIndex = range.MinIndex + range.Size - 1;
                    typeText += range.MinIndex.ToString() + ".." + lastIndex.ToString();
                    // i runs from 1 to the count, so a comma follows every range except the last.
                    if (max > i)
                    {
                        typeText += ",";
                    }
                    i++;
                }
                typeText += ")";
            }
            return typeText;
        }

        /// <summary>
        /// アノテーションを削除した情報を生成する
        /// </summary>
        /// <param name="targetMilSeq">対象のMIL</param>
        /// <remarks></remarks>
        private void RemoveIgnoreMilAnnotation(ref MilSequence targetMilSeq)
        {
            // Walks from the end so that RemoveAt(i) only shifts elements already visited.
            // Backwards the end marker comes first and the start second, so the flag is still set
            // exactly between each pair of markers.
            bool IsStMode = false;
            for (int i = targetMilSeq.Elements.Count - 1; 0 <= i; i--)
            {
                if (IsIstStartOrEnd(targetMilSeq.Elements[i]))
                {
                    //STブロックを挟む時アノテーションが必要になる
                    //STブロック内のアノテーションを含んだ場合は、除外する処理が必要
                    IsStMode = !IsStMode;
                }
                else if (!IsStMode)
                {
                    MilElement p = targetMilSeq.Elements[i];
                    if (p is MilAnnotation)
                    {
                        MilAnnotation mea = p as MilAnnotation;
                        if (!CheckAnnotation(mea))
                        {
                            // Only annotations are removed; commands and the ST markers always
                            // stay.
                            targetMilSeq.Elements.RemoveAt(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fb/Fun判定
        /// </summary>
        /// <param name="milElement"></param>
        /// <returns></returns>
        private bool IsFbFunStartOrEnd(MilElement milElement)
        {
            //FB/FUNの開始・終了アノテーションか判定する
            bool isFbFunStartOrEnd = false;
            // Both branches give the same result, so it is true for the start or end tag of an FB
            // or a function and false for everything else, commands included.
            if (milElement is MilAnnotation)
            {
                MilAnnotation macNote = milElement as MilAnnotation;
                if (MilDef.FunctionBlockStartTag == macNote.Key ||
                    MilDef.FunctionStartTag == macNote.Key)
                {
                    isFbFunStartOrEnd = true;
                }
                else if (MilDef.FunctionBlockEndTag == macNote.Key ||
                        MilDef.FunctionEndTag == macNote.Key)
                {
                    isFbFunStartOrEnd = true;
                }
            }
            return isFbFunStartOrEnd;
        }

        /// <summary>
        /// MILコマンドから文字列リストを生成します。
        /// </summary>
        /// <param name="mil">MILコマンド</param>
        /// <param name="v2s">変数情報を上位文字列へ変換するトランスレータ</param>
        /// <param name="s2v">上位文字列を変数情報へ変換するトランスレータ</param>
        /// <param name="labelDB">Labelが保持されているデータベース</param>
        /// <param name="argTextList">MILのArgを文字列にしたリスト情報（戻り値を格納する引数です）</param>
        /// <returns>MILコマンドの文字列表現</returns>
        private List<string> TextFromMilCommandForExport(MilCommand mil, VariableToUserStringTranslator v2s, UserStringToVariableTranslator s2v, EntityLabelDatabase labelDB,
                                                            List<string> argTextList, string rootName, System.Collections.Generic.Dictionary<Variable, string> dicVariableToString, bool bLabelForEasysocketMode, bool bCheckArgument)
        {
            // Export variant: it returns separate tokens instead of one joined string, and
            // bCheckArgument takes the strict role that bForMelsapL has in TextFromMilCommand.
            List<string> opNameList = new List<string>();
            argTextList.Clear();
            string opName = m_o2s.Translate(mil.Operator);
            if (!string.IsNullOrEmpty(opName))
            {
                //  FBCALLまたはFUNCALLの場合、FBCALL/FUNCALL名称がフルパスですので、削除
                int i = opName.IndexOf("[");
                if (-1 != i)
                {
                    opName = opName.Substring(0, i).Trim();
                }
                opNameList.Add(opName);
            }

            if (MilOperator.FUNCALL == mil.Operator.Operator)
            {
                // FUNCALL and FBCALL replace the list with one combined token; when unresolved the
                // token is "?" alone, without the operator text that TextFromMilCommand keeps.
                opNameList.Clear();
                MilVariableArg arg = mil.Args[0] as MilVariableArg;
                DefinedElementId defid = arg.Variable as DefinedElementId;
                PouId pouid = defid.ElementId as PouId;
                IFunPou funPou = m_eProvider.FindElement(pouid.ElementId) as IFunPou;
                if (null == funPou)
                {
                    opNameList.Add(constDeletedDefineString);
                }
                else
                {
                    opNameList.Add(opName + " " + funPou.Name);
                    MakeArgTextList(funPou, argTextList);
                }

            }
            else if (MilOperator.FBCALL == mil.Operator.Operator)
            {
                opNameList.Clear();
                MilVariableArg arg = mil.Args[0] as MilVariableArg;

                LabelInfo defLabel = null;
                string fbName = string.Empty;
                try
                {
                    if (arg.Variable is ArrayMember)
                    {
                        ArrayMember array = arg.Variable as ArrayMember;
                        defLabel = labelDB.Lookup(array.Array as DefinedLabel);
                        fbName = v2s.Translate(array, null);
                    }
                    else
                    {
                        defLabel = labelDB.Lookup(arg.Variable as DefinedLabel);
                    }
                }
                catch
                {
                    //Ignore
                }

                if (null != defLabel)
                {
                    string pouName = string.Empty;
                    string labelName = string.Empty;
                    labelName = defLabel.Name;
                    if (!string.IsNullOrEmpty(fbName))
                    {
                        labelName = fbName;
                    }
                    // FB Type
                    FunctionBlockTypeInfo funBlockTypeInfo = defLabel.LabelType as FunctionBlockTypeInfo;

                    if (null == funBlockTypeInfo)
                    {
                        opNameList.Add(constDeletedDefineString);
                    }
                    else
                    {
                        PouId pouid = (PouId)funBlockTypeInfo.PouId;
                        ILocalLabel localLabel = m_eProvider.FindElement(pouid.ElementId) as ILocalLabel;
                        if ("Project" != rootName && null != localLabel)
                        {
                            localLabel = m_eProvider.FindElement(localLabel.TraceabilityId, rootName) as ILocalLabel;
                        }
                        if (null != localLabel)
                        {
                            IFbPou fbPou = localLabel.Parent as IFbPou;
                            pouName = fbPou.Name;
                            MakeArgTextList(fbPou, argTextList);
                        }
                        // Example: "X FB1 (inst1)"; if the local label is missing, pouName is
                        // empty and the token still carries the instance name.
                        opNameList.Add(opName + " " + pouName + " (" + labelName + ")");

                    }
                }
                else
                {
                    opNameList.Add(constDeletedDefineString);
                }
            }
            else
            {
                // opName is never reassigned in this loop, so when the operator text is empty
                // every argument goes through the first branch and becomes its own token.
                foreach (MilCommandArg arg in mil.Args)
                {
                    MilVariableArg varArg = arg as MilVariableArg;
                    if (string.IsNullOrEmpty(opName))
                    {
                        try
                        {
                            opNameList.Add(v2s.Translate(varArg.Variable, null));
                        }
                        catch
                        {
                            opNameList.Add(constDeletedDefineString);
                        }
                    }
                    else
                    {
                        // As in TextFromMilCommand, a label with RowId -1 becomes the owning
                        // function's name as a separate token.
                        if (varArg.Variable is Label || varArg.Variable is Mileria.GXW3.Domain.Managed.Lang.PseudoLabel)
                        {
                            LabelId id = ((DefinedLabel)varArg.Variable).Id as LabelId;
                            if (null != id && -1 == id.RowId)
                            {
                                ILocalLabel localLabel = m_eProvider.FindElement(id.ElementId) as ILocalLabel;
                                if (null == localLabel)
                                {
                                    opNameList.Add(constDeletedDefineString);
                                    continue;
                                }
                                IFunPou funPou = localLabel.Parent as IFunPou;
                                opNameList.Add(funPou.Name);
                                continue;
                            }
                        }
                        // Non-strict path: empty text or an exception gives a "?" token, and in
                        // Easysocket mode label tokens get a leading quote.
                        if (!bCheckArgument)
                        {
                            try
                            {
                                if (varArg.Variable is Label ||
                                varArg.Variable is Mileria.GXW3.Domain.Managed.Lang.PseudoLabel ||
                                varArg.Variable is ArrayMember ||
                                varArg.Variable is Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel ||
                                varArg.Variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember ||
                                varArg.Variable is TempLabel)
                                {
                                    if (string.IsNullOrEmpty(v2s.Translate(varArg.Variable, null)))
                                    {
                                        opNameList.Add(constDeletedDefineString);
                                    }
                                    else if (bLabelForEasysocketMode)
                                    {
                                        opNameList.Add("'" + v2s.Translate(varArg.Variable, null));
                                    }
                                    else
                                    {
                                        opNameList.Add(v2s.Translate(varArg.Variable, null));
                                    }
                                }
                                else
                                {
                                    opNameList.Add(v2s.Translate(varArg.Variable, null));
                                }
                                continue;
                            }
                            catch
                            {
                                //ラベルラベルが削除されているか?
                                //undefinedlabelが登録されていると、ここにくることが有る
                                opNameList.Add(constDeletedDefineString);
                                continue;
                            }
                        }
                        // Strict path: the same three checks as TextFromMilCommand, throwing to
                        // the caller.
                        string labelStr = v2s.Translate(varArg.Variable, null);
                        if (string.IsNullOrEmpty(labelStr))
                        {
                            throw new System.Exception();
                        }
                        //undefinedlabelが判定方法
                        //XY0.abcは#DEVICE#INFORMATION.XY0で表記になる
                        //(#DEVICE#INFORMATION.XY0がUndefinedLabel)
                        if (!IsNotUndefinedLabel(varArg.Variable))
                        {
                            throw new System.Exception();
                        }
                        if (varArg.Variable is Label ||
                           varArg.Variable is Mileria.GXW3.Domain.Managed.Lang.PseudoLabel ||
                           varArg.Variable is ArrayMember ||
                           varArg.Variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember ||
                           varArg.Variable is TempLabel)
                        {
                            if (null == s2v.Translate(labelStr, varArg.Variable.VariableType))
                            {
                                throw new System.Exception();
                            }
                            if (bLabelForEasysocketMode)
                            {
                                opNameList.Add("'" + labelStr);
                            }
                            else
                            {
                                opNameList.Add(labelStr);
                            }
                        }
                        else
                        {
                            opNameList.Add(labelStr);
                        }
                    }
                }

            }
            // The operator token, when present, comes first, followed by one token for each
            // operand.
            return opNameList;
        }

        /// <summary>
        /// Mil並び替え
        /// </summary>
        /// <param name="Mil"></param>
        /// <returns></returns>
        private bool MovePIMil(MilSequence Mil)
        {
            // Moves the first PINOP command to the position right after the first FB or function
            // start annotation; it returns true only when both are present and the move happened.
            bool isMoved = false;
            if ((null != Mil) && (null != Mil.Elements))
            {
                //まずPINOP命令があるか
                MilElement checkElement = Mil.Elements.Find(p => (p is MilCommand && (p as MilCommand).Operator.Operator.Equals(MilOperator.PiNop)));
                if (null != checkElement)
                {
                    int wPIStart = Mil.Elements.FindIndex(p =>
                                                            (p is MilAnnotation &&
                                                            ((p as MilAnnotation).Key.Equals(MilDef.FunctionBlockStartTag) ||
                                                             (p as MilAnnotation).Key.Equals(MilDef.FunctionStartTag))));
                    if (-1 != wPIStart)
                    {
                        // Example: [A, S, B, P] gives S=1 and P=3, the insert gives [A, S, P, B,
                        // P], and removing index 4 leaves [A, S, P, B]. With [P, S, B], the insert
                        // gives [P, S, P, B] and removing index 0 leaves [S, P, B].
                        int wPINopEnd = Mil.Elements.FindIndex(p => (p is MilCommand && (p as MilCommand).Operator.Operator.Equals(MilOperator.PiNop)));
                        // Insert comes before RemoveAt on purpose: wPIStart is found before
                        // wPINopEnd only if the start annotation precedes the PINOP, so inserting
                        // at wPIStart + 1 shifts the PINOP one place right. The removal index is
                        // therefore advanced by one in that case, unless the PINOP was already
                        // before the start annotation.
                        Mil.Elements.Insert(wPIStart + 1, checkElement);
                        Mil.Elements.RemoveAt(wPINopEnd < wPIStart ? wPINopEnd : wPINopEnd + 1);
                        isMoved = true;
                    }
                }

            }
            return isMoved;
        }

        /// <summary>
        /// M mode? 
        /// </summary>
        /// <returns></returns>
        private bool IsM2GProject()
        {
            // False when the "Project" root is missing; otherwise only the first Project-type
            // descendant's series is compared.
            bool isM2G = false;
            // A separate provider is created for this check and disposed right after.
            using (EntityProvider prv = new EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = prv.FindRoot("Project");
                if (null != root)
                {
                    IElement[] project = ((IElement)root).FindDescendants(Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                    if (null != project)
                    {
                        IProject project2 = (IProject)project[0];
                        if (Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == project2.PCSeries)
                        {
                            isM2G = true;
                        }
                    }
                }
            }
            return isM2G;
        }

        /// <summary>
        /// EN接続のみの命令
        /// </summary>
        /// <param name="mil"></param>
        /// <returns></returns>
        private bool InEnMode(MilCommand mil)
        {
            // True only for an OUT command with exactly one argument, where that argument is a
            // variable argument holding a TempLabel.
            if ((MilOperator.OUT != mil.Operator.Operator)
                || (1 != mil.Args.Count))
            {
                return false;
            }
            MilVariableArg arg = mil.Args.First() as MilVariableArg;
            if (null == arg)
            {
                return false;
            }
            if (!(arg.Variable is TempLabel))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ENO接続のみのモードの判定
        /// isOutCoilCommand は命令種がNCCOILOFの場合、OUTと異なるため、Trueとなります。
        /// </summary>
        /// <param name="mil"></param>
        /// <returns></returns>
        private bool OutEnMode(MilCommand mil, CircuitMode mode, out bool isOutCoilCommand)
        {
            //一時接点EN=EN接続
            isOutCoilCommand = false;
            // The out flag is set before the other checks and does not depend on the return value,
            // so it can be true while the method returns false.
            if ((mil.Operator is MilLoaContactOperatorArg) && (MilLoaType.NCCoilOf == (mil.Operator as MilLoaContactOperatorArg).LoaType) && (mode.Equals(CircuitMode.EnEnoOutput)))
            {
                isOutCoilCommand = true;
            }

            // Returns true only for a MovB with exactly two arguments whose first argument is a
            // TempLabel.
            if ((MilOperator.MovB != mil.Operator.Operator)
                || (2 != mil.Args.Count))
            {
                return false;
            }
            MilVariableArg arg = mil.Args.First() as MilVariableArg;
            if (null == arg)
            {
                return false;
            }
            if (!(arg.Variable is TempLabel))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 一時接点の存在したOUTコマンドを削除する
        /// </summary>
        /// <param name="listData"></param>
        private void RemoveTempImportExportListData(List<LadderImportExportData> listData)
        {
            // Removes entries whose instruction is exactly "OUT" and whose device text contains
            // "#TMP" (case-sensitive). Decrementing i makes the index land on the element that
            // moved down, so [OUT #TMP1, OUT #TMP2, LD X] leaves only LD X.
            for (int i = 0; i < listData.Count(); i++)
            {
                if (listData[i].Instruction.Equals("OUT") &&
                   listData[i].Device.Contains("#TMP"))
                {
                    listData.Remove(listData[i]);
                    i--;
                }
            }
        }

        /// <summary>
        /// Import/Export向けのObjectDataからInstructionを設定します
        /// </summary>
        /// <param name="stData"></param>
        /// <param name="mil"></param>
        /// <param name="command"></param>
        /// <param name="mode"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private int SetImportExportDataInstruction(LadderImportExportData stData, MilCommand mil, string command, CircuitMode mode, int index)
        {
            //MOVを行う際に(XY = TMPで)OUTとMOVの表現があり、GXWORKSやGOTでの差異が生じるためMOV命令の場合は
            //Outに変換する処理が必要。
            if (command.Equals("MOVB") &&
                CircuitMode.FbFunOutput == mode)
            {
                // MOVB in FbFunOutput mode: when the first argument is a TempLabel it is written
                // as OUT, otherwise as the command itself; with no arguments nothing is set here
                // and the fallback below applies.
                if (mil.Args.Count != 0)
                {
                    if ((mil.Args.First() as MilVariableArg).Variable is Mileria.GXW3.Domain.Managed.Lang.TempLabel)
                    {
                        stData.Instruction = "OUT";
                        // Only this case returns the index plus one; every other path returns it
                        // unchanged.
                        index++;
                    }
                    else
                    {
                        stData.Instruction = command;
                    }
                }
            }
            else if (CircuitMode.FbFunInput == mode || CircuitMode.FbFunOutput == mode)
            {
                //MOVを16bitを32bit命令へ変更する。
                //FBの場合、引数BOOL変数、INT変数が32bit命令である可能性がある。
                if (2 == mil.Args.Count && command.Equals("MOV") && 2 == mil.Operator.ArgSpecs.Count())
                {
                    // Input mode checks the source (first argument), and output mode checks the
                    // destination (second argument).
                    MilVariableArg arg;

                    //MOVの入力か出力の判定材料が必要
                    if (CircuitMode.FbFunInput == mode)
                    {
                        arg = mil.Args.First() as MilVariableArg;
                    }
                    else
                    {
                        arg = mil.Args[1] as MilVariableArg;
                    }

                    if (IsDevice(arg.Variable))
                    {
                        // A Y device turns the command into its D form, so "MOV" becomes "DMOV".
                        if ((arg.Variable is AbstractDevice) && (DeviceSymbol.Y == (arg.Variable as AbstractDevice).Symbol))
                        {
                            stData.Instruction = "D" + command;
                        }
                        else if ((VariableType.BOOL == mil.Operator.ArgSpecs[0].Type) &&
                                 (VariableType.BOOL == mil.Operator.ArgSpecs[1].Type))
                        {
                            // For a BOOL-to-BOOL MOV the device's type info decides: DINT or REAL
                            // gives the D form, and any other type leaves Instruction unset for
                            // the fallback.
                            TypeInfo typeInfo = new TypeInfoUtil().GetTypeInfo(arg.Variable, null);
                            if (VariableType.DINT == typeInfo.Type || VariableType.REAL == typeInfo.Type)
                            {
                                stData.Instruction = "D" + command;
                            }
                        }
                    }
                }
            }

            // The fallback applies only when Instruction is still null or empty, so a value set
            // before the call is kept.
            if (string.IsNullOrEmpty(stData.Instruction))
            {
                // 通常の命令
                stData.Instruction = command;
            }
            return index;
        }

        /// <summary>
        /// AbstractDevice and BlockVariable count as devices, a ModifiedVariable is unwrapped to
        /// its Base recursively, and null and every other kind, labels included, return false.
        /// </summary>
        internal bool IsDevice(Variable variable)
        {
            bool isDevice = false;
            if (null != variable)
            {
                if (variable is AbstractDevice || variable is BlockVariable)
                {
                    isDevice = true;
                }
                else if (variable is ModifiedVariable)
                {
                    return IsDevice((variable as ModifiedVariable).Base);
                }
            }
            return isDevice;
        }

        /// <summary>
        /// Of these values, the code in this file compares only against FbFunInput, FbFunOutput and
        /// EnEnoOutput.
        /// </summary>
        private enum CircuitMode
        {
            Normal,
            FbFunInput,
            FbFunOutput,
            EnEnoInput,
            EnEnoOutput,
            Ist,
        }
    }
}
