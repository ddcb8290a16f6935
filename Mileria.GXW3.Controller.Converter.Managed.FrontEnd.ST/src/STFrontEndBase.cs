/*
 * Converts Structured Text program bodies into intermediate MIL code and records, for each MIL
 * element, where it came from in the ST source. A conversion saves and reads the body's ST
 * storage, builds label and function databases, runs StToMilTranslator, argument-checks the
 * result, inserts it into the MIL storage and writes step-position records through the step info
 * service. Storage is opened per body by PrepareStorage and closed later by CommitStorage,
 * CommitAllStorage or RollbackStorage, with the body's PrepareForRunWrite flag marking which
 * bodies are open. The Prepared and SyntaxChecking fields are shared state that change how storage
 * open/close, step-info writes and the MIL path choice behave during part conversion and syntax
 * checks. Error and warning flags accumulate across translations on one instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.St;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Utility;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.MILChecker;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Project.Managed.DataOperationController;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST
{
    /// <summary> ST FrontEnd用 変換機構(インストラクション取得のためのstepInfo取得、フォルダパス処理等) </summary>
    public partial class STFrontEndBase : ISTFrontEnd, Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        /// <summary>
        /// The static constructor runs once, before the first instance is created or any static
        /// member is used, so IntIdHandler's translator is activated before any conversion through
        /// this class or a subclass.
        /// </summary>
        static STFrontEndBase()
        {
            Mileria.GXW3.Utility.Managed.Storage.Base.IntIdHandler.ActivateTranslator();            
        }
        #region ISTFrontEnd Members

        #region IVersionable Member
        /// <summary> インスタンスバージョン </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get { return _instVersion; }
        }
        /// <summary> 対象アプリケーション最小バージョン </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get { return _minAppVersion; }
        }
        /// <summary> 対象アプリケーション最大バージョン </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }
        #endregion
        #region IService Member
        #endregion

        #endregion

        #region Value Members
        /// <summary>
        /// Set by TranslateParts around its inner translation; while true, OpenStorage and
        /// CloseStorage return true without touching any storage, so the storage PrepareStorage
        /// opened stays open until a commit or rollback closes it.
        /// </summary>
        protected bool Prepared = false; // パーツコンバートフラグ
        /// <summary>
        /// Set only for the duration of SyntaxCheck; while true the MIL storage is opened on the
        /// syntax-check database path and the step-info open, record and close steps return true
        /// without calling the step info service.
        /// </summary>
        protected bool SyntaxChecking = false;  // シンタックスチェック実行中フラグ
        /// <summary>
        /// Translation and argument checking only OR into this flag and hasWarning, so once set
        /// they stay set on this instance for later calls until something assigns false;
        /// TranslateIst reports them as they stand after its call.
        /// </summary>
        protected bool hasError = false;
        protected bool hasWarning = false;

        /// <summary>
        /// コンバートIST対象部品
        /// オーバーライド用
        /// </summary>
        protected virtual string RootName
        {
            // Assigning to RootName has no effect because the setter body is empty; a derived
            // class changes the search root by overriding the getter or by assigning the rootName
            // field. The value goes into the entity lookups and the label and function databases
            // created here.
            get { return this.rootName; }
            set { }
        }
        /// <summary>
        /// コンバートIST対象部品
        /// Default:"Project"
        /// </summary>
        protected string rootName = "Project";
        /// <summary> ブロックポジション定数 </summary>
        protected readonly double FirstBlockPos = 1;
        /// <summary>
        /// Reported by InstanceVersion; a derived front end can assign its own values because these
        /// fields are protected and not readonly.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);
        /// <summary>
        /// MinAppVersion and MaxAppVersion return this field and the next, each initialised with
        /// all four components set to -1.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        #endregion

        #region Method Members

        #region Find curent Environment
        /// <summary>
        /// このオブジェクトの生存期間スコープから本体IDを検索する
        /// </summary>
        /// <param name="bodyId">検索するBody_Id</param>
        /// <returns>IBodyオブジェクト　取れない場合はnull</returns>
        protected virtual IBody GetBody(ulong bodyId)
        {
            // A new EntityProvider is created per lookup; the element is searched under RootName,
            // and the as-cast yields null both when nothing is found and when the element is not
            // an IBody, so callers need only a null check.
            return new Mileria.GXW3.Entity.Managed.EntityProvider().FindElement(bodyId, this.RootName) as IBody;
        }
        /// <summary>
        /// このオブジェクトの生存期間スコープから本体IDを検索する
        /// </summary>
        /// <param name="bodyId">検索するBody_Id</param>
        /// <returns>IBodyオブジェクト　取れない場合はnull</returns>
        protected virtual IStBody GetStBody(ulong bodyId)
        {
            // Same lookup as GetBody but cast to IStBody, so a body that exists but is not an ST
            // body also comes back as null.
            return new Mileria.GXW3.Entity.Managed.EntityProvider().FindElement(bodyId, this.RootName) as IStBody;
        }
        #endregion

        #region Check programbody variation
        /// <summary>
        /// ISTブロックのボディかを判定する
        /// </summary>
        /// <param name="body">ボディ</param>
        /// <returns>ISTブロックの場合は true</returns>
        private bool IsISt(IBody body)
        {
            // Type test only; GetPouId relies on it to treat an IST block as sitting two levels
            // below its POU instead of one.
            return body is IIstBlock; 
        }


        /// <summary>
        /// 図形IST機能での系列変数に対するコンバートかを判定する
        /// </summary>
        /// <param name="body">
        /// 図形有効□機能ボディ
        /// </param>
        /// <returns> 図形IST機能のFBブロックの場合は　true </returns>
        private bool IsDiagramISt(IBody body)
        {
            // FunctionMode is a bit set, so the mask test is true whenever the DiagramIST bit is
            // present, whatever other bits are set.
            return (body.FunctionMode & FunctionMode.DiagramIST) != 0;
        }
        /// <summary>
        /// SFC機能に対するコンバートかを判定する
        /// </summary>
        /// <param name="body">
        /// ボディ
        /// </param>
        /// <returns>
        /// SFC機能の場合は true
        /// </returns>
        private bool IsSfc(IBody body)
        {
            // True if either the SfcAction or the SfcTransition bit is set; PrepareStorage,
            // CommitAllStorage and RollbackStorage OR this with IsDiagramISt to choose the
            // SFC-zoom handling of the step-info transaction.
            return (body.FunctionMode & (FunctionMode.SfcAction | FunctionMode.SfcTransition)) != 0;
        }

        /// <summary>
        /// Sfc Transition機能に対するコンバートかを判定する
        /// </summary>
        /// <param name="body">ボディ</param>
        /// <returns>
        /// Sfc Transition機能の場合は true
        /// </returns>
        private bool IsSfcTransition(IBody body)
        {
            // Checks only the transition bit, so an SFC action body gives false here while IsSfc
            // gives true.
            return (body.FunctionMode & FunctionMode.SfcTransition) != 0;
        }

        /// <summary>
        /// True for IExecuteOrderBody instances, the body type whose BodyExecuteOrder list
        /// TranslateWorksheets walks.
        /// </summary>
        private bool IsExecuteOrderBody(IBody body)
        {
            return body is IExecuteOrderBody;
        }

        /// <summary>
        /// バディオIDが本体コンポーネントのIDであるかコントロールボディオブジェクトの場合はそれが所属しているボディオブジェクトを返します
        /// </summary>
        /// <param name="body">検索基準となるボディオーブジェクト</param>
        /// <returns>本体のIDを返します</returns>
        /// <remarks>
        /// Sfc Actionコンポーネント、ISTブロックの場合は所属ボディのIDを検索して返します
        /// </remarks>
        private ulong GetPouId(IBody body)
        {
            // An IST block body is nested one level deeper than an ordinary body, so its POU is
            // the grandparent; for every other body the direct parent is taken. The resulting Id
            // keys the step-info transaction and its records.
            if (IsISt(body))
            {
                return body.Parent.Parent.Id;
                
            }
            return body.Parent.Id;
        }
        /// <summary>
        /// マクロ定義POUかチェック
        /// </summary>
        /// <param name="pouid"></param>
        /// <returns></returns>
        private bool IsMacro(ulong pouid)
        {
            // Unlike GetBody, this lookup disposes its provider and searches without RootName; a
            // missing POU, or one that is not an IFbPou, is reported as not a macro.
            using (Entity.Managed.EntityProvider ep = new Entity.Managed.EntityProvider())
            {
                IFbPou pou = ep.FindElement(pouid) as IFbPou;
                return (pou != null) ? pou.Macro : false;
            }
        }

        #endregion

        #region Main method
        /// <summary>
        /// ST変換の開始
        /// </summary>
        /// <param name="bodyId">変換したいST所有者ID</param>
        /// <returns></returns>
        public bool Translate(ulong bodyId)
        {
            // Clearing both flags makes this a full conversion: storage open and close are not
            // short-circuited and step info is written. The changed list is local, so callers of
            // this overload cannot see which blocks were updated.
            this.Prepared = false;
            this.SyntaxChecking = false;
            List<Guid> Changed = new List<Guid>();
            return this.Translate(bodyId, ref Changed);
        }

        /// <summary>
        /// 図形IST本体の変換
        /// </summary>
        /// <param name="istId"></param>
        /// <param name="hasErr">出力　エラーを検出したか</param>
        /// <param name="hasWarning">出力　警告を検出したか</param>
        /// <returns></returns>
        public bool TranslateIst(ulong istId, out bool hasErr, out bool hasWarning)
        {         
            // hasErr and hasWarning are read from the instance fields after translation, so they
            // also reflect errors or warnings accumulated by earlier calls on this instance.
            bool ret = this.Translate(istId);
            hasErr = this.hasError;
            hasWarning = this.hasWarning;
            return ret;
        }
        /// <summary>
        /// Part単位でのパーツコンバートを開始する
        /// </summary>
        /// <param name="id">変換したいST所有者ID</param>
        /// <param name="changed">出力 実際に変更のあったIDリスト</param>
        /// <param name="deleted">出力 Translateプロセス内で削除が行われたIDリスト
        ///  (CSVインポート時の置換でブロックが削除されたケースを想定:空リストで返ることもありえる)
        /// </param>
        /// <returns></returns>
        public bool TranslateParts(ulong id, ref List<Guid> changed, ref List<Guid> deleted)
        {
            // The body must already have been opened by PrepareStorage (PrepareForRunWrite true);
            // an unknown body or one that was not prepared returns false without converting
            // anything.
            IBody body = this.GetBody(id);
            if (body == null)
            {
                return false;
            }
            if (!body.PrepareForRunWrite)
            {
                return false;
            }
            // With Prepared set, OpenStorage and CloseStorage return immediately, so the storage
            // opened by PrepareStorage stays open for the writes; the flag is cleared again on
            // both the success and the failure return.
            this.Prepared = true;
            this.SyntaxChecking = false;
            if (this.Translate(id, ref changed))
            {
                this.Prepared = false;
                return true;
            }
            this.Prepared = false;
            return false;
        }

        /// <summary>
        /// プログラムソースを取得する
        /// </summary>
        /// <param name="stStorage">プログラムソースストレージ</param>
        /// <returns></returns>
        protected virtual string GetProgramSource(IStStorage stStorage)
        {
            // A derived class can override this to supply different source text; the base returns
            // what the storage provides.
            return stStorage.GetProgramSource();
        }
        /// <summary>
        /// キャッシュデータベースを作成する
        /// </summary>
        /// <param name="headerId">プログラムボディヘッダId</param>
        /// <param name="adapterFactory">IDomainAdapterファクトリ</param>
        /// <param name="option">オプション</param>
        protected virtual Mileria.GXW3.Domain.Managed.Lang.AbstractLabelDatabase CreateCachedLabelDatabase(PouId headerId, AdapterFactory adapterFactory, STFrontEndOption option)
        {
            // The database from CreateLabelDatabase is wrapped in CachedAbstractLabelDatabase, so
            // overriding CreateLabelDatabase changes the underlying source while the caching layer
            // is kept; callers run _PrepareCache on the result before translating.
            return new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Utility.CachedAbstractLabelDatabase(this.CreateLabelDatabase(headerId, adapterFactory, option));
        }
        /// <summary>
        /// ラベルデータベースを作成する
        /// </summary>
        /// <param name="headerId">プログラムボディヘッダId</param>
        /// <param name="adapterFactory">IDomainAdapterファクトリ</param>
        /// <param name="option">オプション</param>
        protected virtual Mileria.GXW3.Domain.Managed.Lang.AbstractLabelDatabase CreateLabelDatabase(PouId headerId, AdapterFactory adapterFactory, STFrontEndOption option)
        {
            // Entity-backed label lookup scoped to the POU header, the conversion options and
            // RootName.
            return new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Utility.EntityLabelDatabase(headerId, adapterFactory, option, this.RootName);
        }
        /// <summary>
        /// 関数データベースを作成する
        /// </summary>
        /// <param name="adapterFactory">IDomainAdapterファクトリ</param>
        /// <param name="option">オプション</param>
        protected virtual Mileria.GXW3.Domain.Managed.Lang.AbstractFunctionDatabase CreateFuncDatabase(AdapterFactory adapterFactory, STFrontEndOption option)
        {
            // Entity-backed function lookup scoped to RootName.
            return new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Utility.EntityFunctionDatabase(adapterFactory, this.RootName);
        }
        /// <summary>
        /// ST変換を行う
        /// </summary>
        /// <param name="Adapter"></param>
        /// <param name="option">STのコンバートOption</param>
        /// <param name="stBody">STコンポーネント</param>
        /// <param name="bodyId">STコンポーネントID</param>
        /// <param name="changed">
        /// 実際に変更のあったIDリスト
        /// Translate処理中で追加されていく。
        /// </param>
        /// <returns></returns>
        protected virtual bool Translate(DefaultAdapter Adapter,STFrontEndOption option, IStBody stBody, ulong bodyId, ref List<Guid> changed)
        {
            // Steps run in a fixed order: save and read the ST storage, resolve the main block and
            // POU header, build databases, translate, check, insert MIL, write step info. Any null
            // or failed step returns false, and changed receives the block Guid only after both
            // writes succeed.
            if (stBody == null)
            {
                return false;
            }

            // Obtained before the try so the finally block can close it on every exit, including
            // the early returns below.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStStorage stStorage = stBody.GetStStorage();
            try
            {
                if (stStorage == null)
                {
                    return false;
                }
                // The storage is saved before its block and source are read, so translation works
                // on the saved state; a failed save stops the conversion.
                if (!stStorage.Save())
                {
                    return false;
                }
                StBlock stMainBlock = stStorage.GetStBlock();
                if (stMainBlock == null)
                {
                    return false;
                }
                // The main block id must be a GuidId, because its Guid is reported in changed and
                // it keys the step-info records; any other Id type ends the conversion.
                GuidId stMainBlockId = stMainBlock.Id as GuidId;
                if (stMainBlockId == null)
                {
                    return false;
                }
                string stProgram = this.GetProgramSource(stStorage);
                // ここからはドメイン依存

                // Adapter(データベース)初期化の為の準備
                EntityAdapterFactory adapterFactory = new EntityAdapterFactory();
                // The header id identifies the POU whose labels the label database resolves; a
                // body without a PouId header stops the conversion.
                PouId pouId = adapterFactory.GetHeaderId(bodyId) as PouId;
                if (pouId == null)
                {
                    return false;
                }


                // 変換補助オブジェクト
                AbstractLabelDatabase labelDB = this.CreateCachedLabelDatabase(pouId, adapterFactory, option);
                // The cache is prepared up front, before StToMilTranslator receives the database.
                labelDB._PrepareCache();

                AbstractFunctionDatabase funcDB = this.CreateFuncDatabase(adapterFactory, option);

                // The adapter is pointed at this body's POU and main block, with the body id as
                // jump element, before the translator is built with it.
                Adapter.pouLocation = new PouLocation(new PouId(bodyId));
                Adapter.blockLocation = new BlockLocation(stMainBlockId);
                Adapter.jumpElementId = bodyId;

                StToMilTranslator translator = new StToMilTranslator(labelDB, funcDB, Adapter, option); /* 変換オブジェクト */
                // A null sequence ends the conversion with hasError and hasWarning already
                // updated. When the translator reports an error, the argument check that follows
                // is skipped and the translator's output is inserted unchecked, at FirstBlockPos
                // (1).
                MilSequence milCodeList = this.Translate(translator, stProgram);
                if (milCodeList == null)
                {
                    return false;
                }
                
                // 正常に変換された場合
                if (!translator.Error.HasError) /* 変換エラー */
                {
                    // 中間言語の引数チェック
                    milCodeList = this.CheckMil(translator, labelDB, milCodeList);
                }
                // 中間言語コードを入力
                if (!this.InsertMilcode(stBody, stMainBlockId, milCodeList, FirstBlockPos))
                {
                    // Reached when writing the MIL fails; step info is then not written and the
                    // block is not reported as changed.
                    return false;
                }
                // コード位置情報出力
                if (!this.SetStepInfo(this.GetPouId(stBody), bodyId, stMainBlockId, milCodeList))
                {
                    return false;
                }
                // A block appears in changed only when both its MIL and its step info were
                // written.
                changed.Add(stMainBlockId.Guid);
            }
            finally
            {
                // The null check is needed because a missing storage returns false from inside the
                // try and still passes through here.
                if (stStorage != null)
                {
                    stStorage.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// 変換処理
        /// </summary>
        /// <param name="translator">変換用オブジェクト、初期化済みであること</param>
        /// <param name="stProgram">STコード</param>
        /// <returns></returns>
        protected virtual MilSequence Translate(StToMilTranslator translator, string stProgram)
        {
            // The second argument is passed as false; errors and warnings from the translator are
            // ORed into the instance flags so they carry over several bodies or calls.
            MilSequence milCodeList = translator.Translate(stProgram, false); /* 変換 */
            hasError |= translator.Error.HasError;
            hasWarning |= translator.Error.HasWarning;
            return milCodeList;
        }

        /// <summary>
        /// 中間コードの引数チェック
        /// </summary>
        /// <param name="translator">変換オブジェクト</param>
        /// <param name="milChecker">引数チェックオブジェクト</param>
        /// <param name="mils">チェックを行う中間コード</param>
        /// <returns>チェックされた中間コードを返す</returns>
        protected virtual MilSequence CheckMil(StToMilTranslator translator, MilArgumentChecker milChecker, MilSequence mils)
        {
            // hasErrOrWarn is always true, so the ORs below simply set the corresponding flag.
            bool hasErrOrWarn = true;

            // Errors take precedence: with both errors and warnings, only the error branch runs
            // and TranslateError receives null instead of the sequence. With warnings only,
            // TranslateError also receives the original sequence; with neither, the input sequence
            // is returned as is.
            ResultSet resultSet = milChecker.Check(mils);
            if (resultSet.HasError)
            {
                this.hasError |= hasErrOrWarn;
                return translator.TranslateError(resultSet, null);
            }
            if( resultSet.HasWarning)
            {
                this.hasWarning |= hasErrOrWarn;
                return translator.TranslateError(resultSet, mils);
            }
            return mils;
        }
        /// <summary>
        /// 中間コードの引数チェック
        /// </summary>
        /// <param name="translator">変換オブジェクト</param>
        /// <param name="labelDB">ラベルデータベース</param>
        /// <param name="mils">チェックを行う中間コード</param>
        /// <returns>チェックされた中間コードを返す</returns>
        protected virtual MilSequence CheckMil(StToMilTranslator translator, AbstractLabelDatabase labelDB, MilSequence mils)
        {
            // A fresh checker bound to the label database is built per call; TranslateWorksheets
            // instead builds one checker and passes it to the other overload for every body.
            MilArgumentChecker milChecker = new MilArgumentChecker(labelDB);

            return this.CheckMil(translator, milChecker, mils);
        }


        /// <summary>
        /// 中間コードを入力する
        /// 注：もっとも変わりやすいであろうところを注意してコーディングする
        /// </summary>
        /// <param name="body">挿入対象ボディ </param>
        /// <param name="blockId">挿入先ブロックId </param>
        /// <param name="milSequence">挿入する中間コード</param>
        /// <param name="pos">挿入位置</param>
        /// <returns>Successful:true</returns>
        protected virtual bool InsertMilcode(IBody body, Id blockId, MilSequence milSequence, double pos)
        {
            // Overridable layer over WriteMilStorage; the body's MIL storage must already be open,
            // and an exception during the write surfaces here as false.
            if (!this.WriteMilStorage(body, blockId, milSequence, pos))
            {
                return false;
            }
            return true;
        }

        #region ステップ情報記録

        /// <summary>
        /// ステップ情報を記録する
        /// 注：もっとも変わりやすいであろうところを注意してコーディングする
        /// </summary>
        /// <param name="pouId"></param>
        /// <param name="bodyid"></param>
        /// <param name="blockid"></param>
        /// <param name="mils"></param>
        /// <returns>Successful:true</returns>
        protected virtual bool SetStepInfo(ulong pouId, ulong bodyid, Domain.Managed.Lang.Id blockid, MilSequence mils)
        {
            // During a syntax check nothing is recorded and the step is reported as successful.
            if (SyntaxChecking)
            {
                return true;
            }

            List<SourcePosInfo> poslist = new List<SourcePosInfo>();
            // idx advances for every element, not only front-end ones, so MilId is the element's
            // position in the whole sequence; for elements [front-end, other, front-end] the
            // recorded MilIds are 0 and 2.
            int idx = 0;
            foreach (MilElement miltemp in mils.Elements)
            {
                MilFrontEndElement mil = miltemp as MilFrontEndElement;
                if (mil != null)
                {
                    // Each front-end element's absolute ST location is converted by
                    // LocationTranslator.TransrateJumpStyle into the stored source position,
                    // tagged with this block's GuidId.
                    AbsoluteStLocation loc = mil.SourceLocation as AbsoluteStLocation;
                    SourcePosInfo posinfo = new SourcePosInfo();

                    posinfo.BlockId = blockid as GuidId;
                    posinfo.MilId = idx;
                    posinfo.SoucePos = LocationTranslator.TransrateJumpStyle(loc.StLocation);

                    poslist.Add(posinfo);
                }
                ++idx;
            }

            // WriteStepInfo replaces any existing records for this block, so converting the same
            // block again does not duplicate positions.
            if (!this.WriteStepInfo(pouId, blockid as GuidId, poslist))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Option別OverrideMethod in ProgramBody
        /// <summary>
        /// IST変換モード時 Option
        /// </summary>
        /// <param name="option">今回の変換Option</param>
        protected virtual void SetIStOptions(STFrontEndOption option)
        {
            // IST mode turns on inline ST translation and suppresses the program END.
            option.TranslateInlineST = true;
            option.SuppressProgramEND = true;
        }
        /// <summary>
        /// SFCモード時 Opionに追加するOption
        /// </summary>
        /// <param name="option">今回の変換Option</param>
        /// <param name="sfcTransition">SFC Transition機能か</param>
        /// <param name="sfcTransitionName">Sfc Transition Component名</param>
        /// <remarks>
        /// Default：変換モード時に共通設定作成処理ののちに追加設定する
        /// </remarks>
        protected virtual void SetSfcOptions(STFrontEndOption option,bool sfcTransition, string sfcTransitionName)
        {
                // SFC mode also suppresses program END and enables SFC translation;
                // ParseSfcTransition and SfcTransitionName are copied from the arguments.
                option.SuppressProgramEND = true;
                option.TranslateSFC = true;
                option.ParseSfcTransition = sfcTransition;
                option.SfcTransitionName = sfcTransitionName;
        }

        /// <summary>
        /// Cについてのチェック
        /// </summary>
        /// <param name="option"></param>
        /// <remarks>
        /// Default
        /// 図形IST機能の場合、
        ///     □機能(FBモード)の場合 Tag_Read_Aの最上位下位変数使用を許可、Tag_Write_Aの下位変数使用を許可
        ///     インプリシット機能(SFC,IST,G3Dに記述されたFB)の場合は Tag_Read_A、Tag_Write_Aについて使用を許可しない
        /// 条件が真の場合、それぞれの使用を 許可する。偽の場合は使用を許可しない
        /// </remarks>
        protected virtual void SetProcessExtentionOptions(STFrontEndOption option, IBody body)
        {
            // The three process-extension permissions are decided per body by
            // ProcessFbUsabilityChecker, each result copied straight into the option.
            ProcessFbUsabilityChecker checker = new ProcessFbUsabilityChecker(body);
            option.ProcessExtensionForTagFb             = checker.CanUseTagFb();              
            option.ProcessExtensionForGeneralProcessFb  = checker.CanUseGeneralProcessFb();
            option.ProcessExtensionForTagAccessFb       = checker.CanUseTagAccessFb();
        }
        protected virtual void SetUserTagFbOptions(STFrontEndOption option, IBody body)
        {
            // User tag FB availability is decided per body by UserTagFbUsabilityChecker.
            UserTagFbUsabilityChecker checker = new UserTagFbUsabilityChecker(body);
            option.UserTagFbAvailable = checker.CanUseUserTagFb();
        }
        /// <summary>
        /// マルチボディ
        /// </summary>
        /// <param name="option"></param>
        protected virtual void SetMultiBodyOptions(STFrontEndOption option)
        {
            
            // The base marks the option as multi-body without any condition.
            option.UsedMultiBody = true;
        }
        /// <summary>
        /// IST変換モードの光進Option
        /// </summary>
        /// <remarks>
        /// ISTの場合 TrueはIST独自仕様 Ver2.1以後、FalseはST交換用仕様
        /// </remarks>
        protected virtual bool GetDeviceLabelNameOption()
        {
            // 1095で、STインポートイクスポートとISTインポートエクスポートにタイプ指定をなくした
            // ここで得る、フラグについては、STの仕様に揃えるということを前提にオプション外から受け取るようにした
            return false;
        }
        #endregion

        #region Storage関連処理
        /// <summary>
        /// 入出力用ストレージの立ち上げ
        /// </summary>
        /// <param name="id">プログラムボディ</param>
        /// <returns>パーツコンバートフラグ</returns>
        public bool PrepareStorage(ulong id)
        {
            // A body that is already prepared is rejected, so a second PrepareStorage for the same
            // body without a commit or rollback in between returns false.
            IBody body = this.GetBody(id);
            if (body == null)
            {
                return false;
            }
            if (body.PrepareForRunWrite)
            {
                return false;
            }
            // Storage is opened in parts mode; the SFC-or-diagram-IST test lets OpenStepInfo reuse
            // a step-info transaction already open for the POU instead of failing.
            if (!OpenStorage(body, true, this.IsSfc(body) || this.IsDiagramISt(body)))
            {
                return false;
            }

            // The flag is set only after both storages opened; TranslateParts, CommitStorage,
            // CommitAllStorage and RollbackStorage all check it.
            body.PrepareForRunWrite = true;
            return true;
        }

        /// <summary>
        /// 全てのプログラムボディ、もしくはExecuteOrderボディで、PrepareStorage
        /// されたストレージを閉じる。
        /// </summary>
        /// <returns>成功したらtrue</returns>
        public bool CommitAllStorage()
        {
            // Commits every ST body and ST execute-order body that is still prepared; each flag is
            // cleared before closing and results are ANDed, so one failure does not stop the rest
            // but makes the whole call return false.
            bool ret = true;
            foreach (IBody body in this.GetEngagesBodyList())
            {
                if (body != null && body.PrepareForRunWrite)
                {
                    body.PrepareForRunWrite = false;
                    // Closed with commit and with parts false, so FinishConvertParts is not called
                    // here; for SFC or diagram-IST bodies with a step-info transaction open,
                    // CloseStepInfo leaves it open and reports success.
                    ret &= CloseStorage(body, true, false, this.IsSfc(body) || this.IsDiagramISt(body));
                }
            }
            return ret;
        }

        /// <summary>
        /// プログラムボディ、もしくはExecuteOrderボディで、PrepareStorage
        /// されたストレージを閉じる。
        /// </summary>
        /// <param name="id">プログラムボディ、もしくはExecuteOrderボディのID</param>
        /// <returns>成功したらtrue</returns>
        public bool CommitStorage(ulong id)
        {
            // Commits a single prepared body; isSfcZoomRunWrite is always passed as false, so the
            // POU's step-info transaction is committed whatever the body's function mode.
            IBody body = this.GetBody(id);
            if (body == null)
            {
                return false;
            }
            if (!body.PrepareForRunWrite)
            {
                return false;
            }

            body.PrepareForRunWrite = false;
            return CloseStorage(body, true, false, false);
        }

        /// <summary>
        /// 全てのプログラムボディで、PrepareStorageされたストレージを閉じる。
        /// CommitはしないのでPrepareStorage後に書き込んだ情報は捨てられる。
        /// </summary>
        /// <returns>成功したらtrue</returns>
        public bool RollbackStorage()
        {
            // Discards pending writes on every prepared body: the MIL storage closes without
            // commit but with FinishConvertParts, and step info is rolled back unless an SFC or
            // diagram-IST body's transaction is still open, which is then left as is.
            bool ret = true;
            foreach (IBody body in this.GetEngagesBodyList())
            {
                if (body != null && body.PrepareForRunWrite)
                {
                    body.PrepareForRunWrite = false;
                    // This overload looks the body up again by id under RootName; if that lookup
                    // fails, the body's flag is already cleared and false is ANDed into the
                    // result.
                    ret &= this.CloseStorage(body.Id, false, true, this.IsSfc(body) || this.IsDiagramISt(body));
                }
            }
            return ret;
        }

        private IElement[] GetStBodyList()
        {
            // Looked up without a root name; a null result is replaced with an empty array by
            // GetEngagesBodyList.
            return new EntityProvider().FindElements(Types.StBody);
        }
        private IEnumerable<IElement> GetExecuteOrderBodies()
        {
            using (EntityProvider ep = new EntityProvider())
            {
                var exeOrderBodies = ep.FindElements(Types.ExecuteOrderBody);
                // A null result from the provider yields null, which GetEngagesBodyList replaces
                // with an empty sequence.
                if (exeOrderBodies == null) return null;

                Func<IPou, bool> isStLangPou  = delegate(IPou pou)
                {
                    return (pou != null && pou.LangType == POU_LANG_TYPE.STRUCTURED_TEXT);

                };
                // Keeps only execute-order bodies whose parent is an IPou written in structured
                // text; a parent that is not an IPou is dropped by the null check in the delegate.
                var val = exeOrderBodies.Where(body => isStLangPou(body.Parent as IPou));

                return val;
            }
        }

        /// <summary>
        /// 処理対象となる能従ボディリスト
        /// </summary>
        /// <returns>処理対象となるIBodyのリスト</returns>
        /// <remarks>処理対象IST，処理対象ExecuteOrder</remarks>
        private IEnumerable<IBody> GetEngagesBodyList()
        {
            IElement[] stBodies = this.GetStBodyList();
            if (stBodies == null)
            {
                stBodies = new IElement[0];
            }

            
            // storageを準備したいExecuteOrder能従ボディは、ExecuteOrderのみである。
            // ExecuteOrder(ボディ)→ExecuteOrderボディ名→*.ExecuteOrder
            IEnumerable<IElement> exeOrderBodies = this.GetExecuteOrderBodies() ?? new IElement[0];
            
            // Union drops elements present in both lists, and Cast requires every remaining
            // element to implement IBody.
            return stBodies.Union(exeOrderBodies).Cast<IBody>();            
        }
        /// <summary>
        /// 入出力用ストレージ(Parts)の立ち上げ
        /// </summary>
        /// <param name="id">プログラムボディ</param>
        /// <param name="parts">パーツコンバートフラグ</param>
        /// <returns>成功:true</returns>
        /// <remarks>PreareStorage/鋳型ST変換)</remarks>
        private bool OpenStorage(ulong id, bool parts = false)
        {
            // Resolves the body and opens it with isSfcZoom false, so an existing step-info
            // transaction on its POU makes the open fail.
            IBody body = this.GetBody(id);
            if (body == null)
            {
                return false;
            }
            return this.OpenStorage(body, parts, false);
        }
        /// <summary>
        /// 入出力用ストレージ(Parts)の立ち上げ
        /// </summary>
        /// <param name="body">プログラムボディ</param>
        /// <param name="parts">パーツコンバートフラグ</param>
        /// <returns>成功:true</returns>
        /// <remarks>PreareStorage/鋳型ST変換)</remarks>
        private bool OpenStorage(IBody body, bool parts, bool isSfcZoom = false)
        {
            // During TranslateParts the storage is already open, so nothing is reopened and
            // success is reported.
            if (this.Prepared)
            {
                return true;
            }
            if (!this.OpenMilStorage(body, parts))
            {
                return false;
            }
            // If the step-info transaction cannot be opened, the MIL storage just opened is closed
            // again without commit, so a failed open does not leave the MIL storage open.
            if (!this.OpenStepInfo(this.GetPouId(body), isSfcZoom))
            {
                this.CloseMilStorage(body, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入出力用ストレージ(Parts)の立ち閉まり
        /// </summary>
        /// <returns>成功:true</returns>
        /// <param name="id">プログラムボディ</param>
        /// <param name="Commit">CommitフラグtrueでCommit実行</param>        
        /// <param name="parts">パーツコンバートフラグ</param>
        /// <remarks>CommitStorage/鋳型ST変換</remarks>
        private bool CloseStorage(ulong id, bool Commit, bool parts = false, bool isSfcZoomRunWrite = false)
        {
            // An id that does not resolve under RootName returns false without closing anything.
            IBody body = this.GetBody(id);
            if (body == null)
            {
                return false;
            }
            return this.CloseStorage(body, Commit, parts, isSfcZoomRunWrite);
        }

        /// <summary>
        /// 入出力用ストレージ(Parts)の立ち閉まり
        /// </summary>
        /// <returns>成功:true</returns>
        /// <param name="body">プログラムボディ</param>
        /// <param name="Commit">Commitフラグ</param>
        /// <remarks>CommitStorage/鋳型ST変換</remarks>
        private bool CloseStorage(IBody body, bool Commit, bool parts, bool isSfcZoomRunWrite = false)
        {
            // Skipped entirely while Prepared is set, the same as OpenStorage.
            if (this.Prepared)
            {
                return true;
            }
            // The MIL storage is always closed first; the return value reflects only the step-info
            // close, because CloseMilStorage returns nothing.
            this.CloseMilStorage(body, Commit, parts);
            return this.CloseStepInfo(this.GetPouId(body), Commit, isSfcZoomRunWrite);
        }

        #region 各ストレージの操作

        /// 中間言語ストレージ

        /// <summary>
        /// 中間言語ストレージを立ち上げる
        /// ISTのパーツコンバート時はCreateだが、Replaceだと思ったらStartConvertParts
        /// を実施すること
        /// </summary>
        /// <param name="body">IBody系</param>
        /// <param name="parts">パーツコンバート実行時true</param>
        /// <returns></returns>
        private bool OpenMilStorage(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody body, bool parts)
        {
            // シンタックスチェック実行中の場合は、シンタックスチェック用に一時的に作成したストレージを参照する
            string milDBPass = this.SyntaxChecking ? body.GetSyntaxCheckDBFullPath() : body.GetMilDBFullPath();
            // While SyntaxChecking is set, the syntax-check database path replaces the regular MIL
            // database path, so the storage is opened on that database instead.
            return this.OpenMilStorage(body.GetMilStorage(), milDBPass, parts);
        }

        /// <summary>
        /// 中間言語ストレージを立ち上げる
        /// ISTのパーツコンバート時はCreateだが、Replaceだと思ったらStartConvertParts
        /// を実施すること
        /// </summary>
        /// <param name="milStorage">IMilStorage系</param>
        /// <param name="milDBPass">ミストレージDBARファイルまでのパス</param>
        /// <param name="parts">パーツコンバート実行時true</param>
        /// <returns></returns>
        private bool OpenMilStorage(Entity.Managed.Base.ProjectInfo.Project.IMilStorage milStorage, string milDBPass, bool parts)
        {
            // A zero-length path returns false before Open is called; in parts mode
            // StartConvertParts follows the open, and CloseMilStorage calls FinishConvertParts
            // when its parts flag is set.
            if (milDBPass.Length == 0)
            {
                return false;
            }
            milStorage.Open(milDBPass);
            if (parts)
            {
                milStorage.StartConvertParts();
            }
            return true;
        }

        /// <summary>
        /// 中間言語をストレージに書き込む。与えらえたIgnitionSequenceを書き込む
        /// PrepareStorageを実施して置くこと
        /// </summary>
        /// <param name="body">プログラムボディ</param>
        /// <param name="blockId">中間言語が挿入されるstmainBlockId</param>
        /// <param name="milSequence">挿入する中間言語</param>
        /// <param name="pos">挿入する中間言語の挿入位置</param>
        /// <returns>成功:true</returns>
        private bool WriteMilStorage(IBody body, Id blockId, MilSequence milSequence, double pos)
        {
            return this.WriteMilStorage(body.GetMilStorage(), blockId, milSequence, pos);
        }
        /// <summary>
        /// 中間言語をストレージに書き込む。与えらえたIgnitionSequenceを書き込む
        /// PrepareStorageを実施して置くこと
        /// </summary>
        /// <param name="milStorge">手持ちのストレージ</param>
        /// <param name="blockId">中間言語が挿入されるstmainBlockId</param>
        /// <param name="milSequence">挿入する中間言語</param>
        /// <param name="pos">挿入する中間言語の挿入位置</param>
        /// <returns>成功:true</returns>
        private bool WriteMilStorage(Entity.Managed.Base.ProjectInfo.Project.IMilStorage milStorage, Id blockId, MilSequence milSequence, double pos)
        {
            // CreateTable runs before every insert; an exception from either call is caught and
            // reported as false.
            try
            {
                milStorage.CreateTable();
                milStorage.Insert(blockId, milSequence, pos);
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 中間言語ストレージを閉じる
        /// </summary>
        /// <param name="body">IBody系</param>
        /// <param name="Commit">Commitフラグ,StepInfoStorage側も参照する</param>
        /// <param name="parts">CommitPart実行時true</param>
        private void CloseMilStorage(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody body, bool Commit, bool parts = false)
        {
            this.CloseMilStorage(body.GetMilStorage(), Commit, parts);
        }

        /// <summary>
        /// 中間言語ストレージを閉じる
        /// </summary>
        /// <param name="milStorage">オブジェクトから取得したIMilStorage</param>
        /// <param name="Commit">Commitフラグ,StepInfoStorage側も参照する</param>
        /// <param name="parts">CommitPart実行時true</param>
        private void CloseMilStorage(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMilStorage milStorage, bool Commit, bool parts)
        {
            // Pending writes are committed before FinishConvertParts ends the parts section and
            // before Close; with Commit false the storage is closed without committing.
            if (Commit)
            {
                milStorage.Commit();
            }
            if (parts)
            {
                milStorage.FinishConvertParts();
            }
            milStorage.Close();
        }


        /// <summary>
        /// ステップ情報ストレージ
        /// </summary>
        private IStepInfoController StepInfoController() // シンタックスチェック実行時、とオブジェクトの存在チェックを追加するために関数化
        {
            // Looked up from the service bus on every call; when no IStepInfoController is
            // provided the result is null and each caller here returns false.
            IStepInfoController stepInfoController = null;
            new ServiceProvider().ProvideService(out stepInfoController);
            return stepInfoController;
        }
        // TranslateParts(コンバートパーツ)の場合はOpenStorage(StorageSectionStartMethod)に渡されてくる
        // SyntaxChek実行中の場合は、無視する
        private bool OpenStepInfo(ulong pouId, bool isSfcZoom)
        {
            if (this.SyntaxChecking)
            {
                return true;
            }
            IStepInfoController stepInfoController = this.StepInfoController();
            if (stepInfoController == null)
            {
                return false;
            }
            
            // No transaction open begins one and returns its result; an open transaction with
            // isSfcZoom reuses it and returns true; an open transaction without SFC zoom returns
            // false, so such a body cannot be prepared while its POU already has a transaction.
            bool inTransaction = stepInfoController.InTransaction(pouId);
            // Sfcズームの場合はトランザクションを新たに作る必要はない
            if (!(inTransaction && !isSfcZoom))
            {
                if (!inTransaction)
                {
                    return stepInfoController.BeginTransaction(pouId);
                }
                return inTransaction; // すでにトランザクションが作られていた場合を考慮
            }
            return false;
        }

        /// <summary>
        /// ステップ情報をストレージに書き込む。与えらえたポジション情報リスト書き込む
        /// OpenStorageを実施して置くこと。SyntaxChek実行中の場合は、無視する
        /// </summary>
        /// <param name="pouid">POUId</param>
        /// <param name="blockid">ブロックID</param>
        /// <param name="poslist">位置情報リスト</param>
        /// <returns>成功:true</returns>
        private bool WriteStepInfo(ulong pouid, GuidId blockid, List<SourcePosInfo> poslist)
        {
            // SetStepInfo returns before calling this during a syntax check, so this method does
            // not test SyntaxChecking itself.
            IStepInfoController stepInfoController = this.StepInfoController();
            if (stepInfoController == null)
            {
                return false;
            }
            List<GuidId> blockidlist = new List<GuidId>(1);
            blockidlist.Add(blockid);
            // Existing positions for the block are deleted before the new list is added, so each
            // write replaces the block's records; an empty list just clears them.
            stepInfoController.DeleteSourcePos(pouid, blockidlist);
            stepInfoController.AddSourcePosList(pouid, poslist);


            return true;
        }
        /// <summary>
        /// ステップ情報ストレージの立ち閉まり
        /// </summary>
        /// <param name="pouId">プログラムボディ</param>
        /// <param name="Commit">CommitフラグtrueでCommit実行</param>
        /// <param name="isSfcZoomRunWrite">ステップストレージ操作を行わせない()</param>
        private bool CloseStepInfo(ulong pouId, bool Commit, bool isSfcZoomRunWrite)
        {
            if (this.SyntaxChecking)
            {
                return true;
            }
            IStepInfoController stepInfoController = this.StepInfoController();
            if (stepInfoController == null)
            {
                return false;
            }
            // SFCのズームコンバートの時は何もしない
            if (stepInfoController.InTransaction(pouId) && isSfcZoomRunWrite)
            {
                return true;
            }
            //転送処理用に特別用意した空状態
            if (!Commit)
            {
                // Commit false rolls the POU's step-info transaction back; true commits it.
                return stepInfoController.RollBack(pouId);
            }
            return stepInfoController.Commit(pouId);
        }
        #endregion
        #endregion
        #region シンタックスチェック
        /// <summary>
        /// TranslateISTを用いてシンタックスチェック時の呼び出し
        /// コンバート処理は行わない
        /// </summary>
        /// <param name="bodyId">検査する本体のボディID</param>
        /// <returns></returns>
        public bool SyntaxCheck(ulong bodyId)
        {
            // SyntaxChecking sends the MIL storage to the syntax-check path and turns off
            // step-info work for the translation; the flag is cleared afterwards, and the changed
            // list is discarded.
            this.Prepared = false;
            this.SyntaxChecking = true;
            List<Guid> Changed = new List<Guid>();
            bool result = this.Translate(bodyId, ref Changed);
            this.SyntaxChecking = false;

            return result;
        }
        #endregion
        #region マルチボディ

        /// <summary>
        /// Converts every ST body listed in an execute-order body into one MIL storage in two
        /// passes: each worksheet is translated with a shared translator, then start and end code
        /// is added and each sequence is checked, inserted and given step info. A failure returns
        /// false, but blocks already inserted stay inserted and listed in changed.
        /// </summary>
        protected virtual bool TranslateWorksheets(DefaultAdapter Adapter, STFrontEndOption option, IExecuteOrderBody exeOrderBody, 
            ref List<Guid> changed)
        {
            if (exeOrderBody == null)
            {
                return false;
            }

            EntityAdapterFactory adapterFactory = new EntityAdapterFactory();
            PouId pouId = adapterFactory.GetHeaderId(exeOrderBody.Id) as PouId;
            if (pouId == null)
            {
                return false;
            }

            // 変換補助オブジェクト
            AbstractLabelDatabase labelDB = this.CreateCachedLabelDatabase(pouId, adapterFactory, option);
            labelDB._PrepareCache();

            AbstractFunctionDatabase funcDB = this.CreateFuncDatabase(adapterFactory, option);

            // 変換オブジェクト
            StToMilTranslator translator = new StToMilTranslator(labelDB, funcDB, Adapter, option); /* 変換オブジェクト */
            MultiBodyTranslator multiBodyTranslator = new MultiBodyTranslator(Adapter, option);

            // Bodies are taken in BodyExecuteOrder, which fixes both the translation order and the
            // insertion positions.
            IEnumerable<IStBody> bodyList = exeOrderBody.BodyExecuteOrder.Select(programBodyId => this.GetStBody(programBodyId));
            List<Tuple<ulong, GuidId, MilSequence, bool>> analyzed = new List<Tuple<ulong, GuidId, MilSequence, bool>>();

            // 変換
            foreach (IStBody stBody in bodyList)
            {
                GuidId stMainBlockId = null;
                // TranslateWorksheet fills stMainBlockId through the ref parameter and closes the
                // body's storage before returning.
                MilSequence milCodeList = this.TranslateWorksheet(translator, Adapter, stBody.GetStStorage(), stBody.Id, ref stMainBlockId);
               
                if (milCodeList == null)
                {
                    return false;
                }
                multiBodyTranslator.TranslateBodyRange(milCodeList, milCodeList, stBody.TraceabilityId);
                // Each tuple holds the body id, main block id, sequence and whether translation
                // reported an error; Reset then clears the shared translator's error state so the
                // next body's flag reflects only that body, while hasError and hasWarning keep the
                // accumulated result.
                analyzed.Add(Tuple.Create(stBody.Id, stMainBlockId, milCodeList, translator.Error.HasError));
                translator.Error.Reset();
            }

            // BodyExecuteOrder 先頭・終端
            multiBodyTranslator.TranslateTempDefinition(analyzed.First().Item3, analyzed.Last().Item3, 
                translator.GetDictionaries());
            // First and Last require at least one body, since they throw on an empty list;
            // temporary definitions get the first and last sequences plus the translator's
            // dictionaries, and the end code goes on the last sequence.
            multiBodyTranslator.TranslateEnd(analyzed.Last().Item3, translator.GetDictionaries());

            // 個別Body情報の書き込み
            MilArgumentChecker milChecker = new MilArgumentChecker(labelDB);
            // All step info is recorded under the execute-order body's POU, while each record's
            // block id is that worksheet's own main block.
            ulong pouIdForStInfo = this.GetPouId(exeOrderBody);
            // Positions start at FirstBlockPos and rise by one per body, so three worksheets are
            // inserted at 1, 2 and 3 in execution order.
            double blockPos = FirstBlockPos;
            foreach(Tuple<ulong, GuidId, MilSequence, bool> tup in analyzed)
            {
                ulong bodyId = tup.Item1;
                GuidId stMainBlockId = tup.Item2;
                MilSequence milCodeList = tup.Item3;
                
                    
                // Sequences whose translation already reported an error skip the argument check
                // and are inserted as produced; the checker is built once for all bodies.
                if (!tup.Item4) // チェック済みでないものはチェックする
                {
                    milCodeList = this.CheckMil(translator, milChecker, milCodeList);
                }
                // 中間言語コードを入力
                if (!this.InsertMilcode(exeOrderBody, stMainBlockId, milCodeList, blockPos++))
                {
                    return false;
                }
                // コード位置情報出力
                if (!this.SetStepInfo(pouIdForStInfo, bodyId, stMainBlockId, milCodeList))
                {
                    return false;
                }
                changed.Add(stMainBlockId.Guid);
            }
           


            return true;
        }

        protected virtual MilSequence TranslateWorksheet(StToMilTranslator translator, DefaultAdapter Adapter, IStStorage stStorage,
            ulong bodyId, ref Domain.Managed.Lang.GuidId blockId)
        {
            // Failures here return null rather than false, and blockId is assigned as soon as the
            // main block is read, even if a later step fails.
            if (stStorage == null)
            {
                return null;
            }
            try
            {
                if (!stStorage.Save())
                {
                    return null;
                }
                StBlock stMainBlock = stStorage.GetStBlock();
                if (stMainBlock == null)
                {
                    return null;
                }
                blockId = stMainBlock.Id as GuidId;
                if (blockId == null)
                {
                    return null;
                }
                string stProgram = this.GetProgramSource(stStorage);
                // The adapter is pointed at this worksheet before translating, so the shared
                // translator works with each body's own POU and block in turn.
                Adapter.pouLocation = new PouLocation(new PouId(bodyId));
                Adapter.blockLocation = new BlockLocation(blockId);
                Adapter.jumpElementId = bodyId;
                return this.Translate(translator, stProgram);
            }
            finally
            {
                // Closes the storage on every path after the null check, including a failed save.
                stStorage.Close();
            }
        }

        #endregion

        /// <summary>
        /// PLC読込時 ST変換を行います。
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="rootName"></param>
        /// <returns></returns>
        public bool TranslateForPLCRead(ulong Id, string rootName)
        {
            // Delegates to a new StForwardFrontEnd built with the given root name; any exception
            // from construction or translation is turned into false.
            bool ret = false;
            try
            {
                Controller.Converter.Managed.FrontEnd.ST.Forward.StForwardFrontEnd frontend = new Controller.Converter.Managed.FrontEnd.ST.Forward.StForwardFrontEnd(rootName);   // id未設定処理はPROJECTなので
                ret = frontend.TranslateForPLCRead(Id);

            }
            catch (System.Exception)
            {
                ret = false;
            }
            return ret;
        }
        #endregion
        #endregion
    }
}
