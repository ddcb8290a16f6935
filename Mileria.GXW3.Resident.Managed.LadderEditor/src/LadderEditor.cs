/*
 * Keeps the ladder editor in step with the project entity tree through signal slots and per-ladder
 * storage callbacks. InitializeResident builds the helpers and the storage delegate, then
 * InitializeCallBack runs CreateSlots once. CreateSlots connects fourteen slots to the project
 * root, records every slot id in m_Slots, hooks the delegate into each existing ladder body and
 * looks up the ladder and common options. The signal callbacks inspect SignalArgs keys to decide
 * what a notice means. Reset, also reached through FinalizeResident, disconnects that wiring and
 * clears cached state, so CreateSlots can be run again afterwards.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Label;
using Mileria.GXW3.Resident.Managed.Base;
using Mileria.GXW3.Utility.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
     internal sealed partial class LadderEditor
        : IResident
        , IDisposable
    {

        /// <summary>
        /// バージョン
        /// </summary>
        protected Version m_instVersion;

        /// <summary>
        /// インスタンスバージョン
        /// </summary>
        public Version InstanceVersion
        {
            get
            {
                // Null before the constructor finishes; the constructor assigns it once and
                // nothing shown changes it afterwards.
                return m_instVersion;
            }
        }

        /// <summary>
        /// 稼働可能最小アプリケーションバージョン
        /// </summary>
        protected Version m_minAppVersion;

        /// <summary>
        /// 稼働可能最小アプリケーションバージョン
        /// </summary>
        public Version MinAppVersion
        {
            get
            {
                // The constructor sets all four parts of this value to -1, and the same holds for
                // the maximum below.
                return m_minAppVersion;
            }
        }

        /// <summary>
        /// 稼働可能最大アプリケーションバージョン
        /// </summary>
        protected Version m_maxAppVersion;

        /// <summary>
        /// 稼働可能最大アプリケーションバージョン
        /// </summary>
        public Version MaxAppVersion
        {
            get
            {
                return m_maxAppVersion;
            }
        }
        /// <summary>
        /// Created in InitializeResident, so it is null until the resident has been initialized.
        /// </summary>
        private LadderThreadControl m_ThreadControl;
        /// <summary>
        /// One delegate instance bound to OnLadderModelChangedEvent. The same object is passed to
        /// SetCallLadderStorageChange and to RemoveCallLadderStorageChange, so what CreateSlots
        /// registers is what Reset and OnEntityDeletingEvent remove.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack m_LadderModelDelegate;


        /// <summary>
        /// シグナルハンドラ
        /// </summary>
        private Mileria.GXW3.Entity.Managed.SignalHandler m_SignalHandler;

        /// <summary>
        /// シグナルハンドラのスロット管理リスト
        /// </summary>
        private List<UInt64> m_Slots;

        /// <summary>
        /// Set by CreateSlots from the root named by PROJECT_ROOT_NAME and cleared by Reset. Reset
        /// disconnects slots and detaches ladder callbacks only while this is non-null.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Framework.IRoot m_ProjectRoot;

        /// <summary>
        /// Option child named Ladder, kept only when it implements ILadderOption. Whether it was
        /// found decides the result of CreateSlots.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ILadderOption m_LadderOption;
        /// <summary>
        /// Created in InitializeResident alongside the thread control and signal handler.
        /// </summary>
        private Mileria.GXW3.Utility.Managed.Label.CLabelProxy m_labelProxy;

        /// <summary>
        /// 共通のオプション
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption m_Option;

        /// <summary>
        /// ラベル削除前データリスト
        /// </summary>
        private List<PreDeleteLabelInfo> m_PreDeleteLabelData;

        /// <summary>
        /// POU削除前データリスト
        /// </summary>
        private List<PreDeletePouInfo> m_PreDeletePouData;

        /// <summary>
        /// POUブロック変更前データリスト
        /// </summary>
        private List<PreDeletePouInfo> m_PreUpdateBlockData;

        /// <summary>
        /// Undo,Redo中フラグ
        /// </summary>
        private bool m_bUndoRedo;

        /// <summary>
        /// 編集フラグ
        /// </summary>
        private bool m_bChanged;

        /// <summary>
        /// GLOBAL　LABEL取得済みフラグ
        /// </summary>
        private bool m_GlobalInstanceGetFlg;

        /// <summary>
        /// FB更新/削除イベントでPOU更新処理スキップフラグ
        /// </summary>
        private bool m_FbDeleteSkip;

        private HashSet<LabelId> m_StructRelGlobalLabel;
        private Dictionary<UInt64, HashSet<LabelId>> m_StructRelLocalLabels;
        /// <summary>
        /// Label databases keyed by element Id. OnEntityDeletingEvent drops an entry only after a
        /// label delete was handled successfully, and Reset empties the whole cache.
        /// </summary>
        private Dictionary<UInt64, AbstractLabelDatabase> m_cacheLabelDatabases;

        /// <summary>
        /// ルートエンティティ名称
        /// </summary>
        private const string PROJECT_ROOT_NAME = "Project";
        private const string USER_ROOT_NAME = "User";
        /// <summary>
        /// SignalArgs key for compiled-flag changes. IsCompileFlagUpdateEvent tests only its
        /// presence, while IsUnCompiledEvent also parses its value.
        /// </summary>
        private const string CompiledFlagKey = "CompiledFlag";
        /// <summary>
        /// SignalArgs key that marks rename notices. Every rename check shown tests only its
        /// presence, never its value.
        /// </summary>
        private const string RenameEventKey = "RenameElement";
        private const string ConvertCompletionKey = "ConvertCompletion";
        private const string RenameEventOldNameKey = "oldName";
        /// <summary>
        /// Key whose value OnFbRenamingEvent reads as the new POU name.
        /// </summary>
        private const string RenameEventNewNameKey = "newName";
        /// <summary>
        /// Key tested by IsProgramSourceEvent; only its presence matters.
        /// </summary>
        private const string ProgramSourceEventKey = "ProgramSource";
        private const string Indexer_Pos_Format = "0000000000.00000000";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LadderEditor()
        {
            // Reference fields start null, and the slot list, pre-delete lists, label sets and
            // database cache start empty. As a result, InitializeCallBack sees no slots and Reset
            // has nothing to disconnect on a fresh instance.
            m_instVersion = null;
            m_minAppVersion = null;
            m_maxAppVersion = null;
            m_ThreadControl = null;
            m_LadderModelDelegate = null;
            m_SignalHandler = null;
            m_Slots = new List<UInt64>();
            m_ProjectRoot = null;
            m_LadderOption = null;
            m_labelProxy = null;
            m_Option = null;
            m_PreDeleteLabelData = new List<PreDeleteLabelInfo>();
            m_PreDeletePouData = new List<PreDeletePouInfo>();
            m_GlobalInstanceGetFlg = false;
            m_StructRelGlobalLabel = new HashSet<LabelId>();
            m_StructRelLocalLabels = new Dictionary<UInt64, HashSet<LabelId>>();
            m_cacheLabelDatabases = new Dictionary<UInt64, AbstractLabelDatabase>();
            // These final assignments replace the nulls set above and are exposed only through the
            // read-only version properties.
            m_instVersion = new Version(1, 0, 100, 0);
            m_minAppVersion = new Version(-1, -1, -1, -1);
            m_maxAppVersion = new Version(-1, -1, -1, -1);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        void Destroy()
        {
        }

        /// <summary>
        /// レジデントの初期化処理
        /// アプリケーションスタート時に呼ばれる
        /// </summary>
        public Boolean InitializeResident()
        {
            // The order matters: the signal handler and m_LadderModelDelegate must exist before
            // InitializeCallBack runs. CreateSlots uses the handler to build every slot and hands
            // the delegate to each ladder body.
            m_ThreadControl = new LadderThreadControl();
            m_labelProxy = new CLabelProxy();
            m_SignalHandler = new Mileria.GXW3.Entity.Managed.SignalHandler();
            m_LadderModelDelegate = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack(this.OnLadderModelChangedEvent);
            // Returns false if slots already exist, if slot creation throws, or if no ladder
            // option was found.
            return this.InitializeCallBack();
        }

        /// <summary>
        /// レジデントの解放処理
        /// アプリケーションエンド時に呼ばれる
        /// </summary>
        public Boolean FinalizeResident()
        {
            // Reset always returns true, so finalization reports success even when nothing was
            // connected.
            return this.Reset();
        }

        /// <summary>
        /// シグナルのリセット
        /// </summary>
        /// <returns></returns>
        public Boolean Reset()
        {
            // プロジェクトの設定前に、シグナルのリセット処理を行うと
            // 	プロジェクト.Reset()のActiveRoot.ResetMap(ElementMap)が
            // ルートと等しくないという値:'TopActiveMap'に対して予期しない値:'TopInActiveMap'が指定されました。例外が発生した
            if (null != m_ProjectRoot)
            {
                // Each stored slot id is disconnected from the same root it was connected to in
                // CreateSlots.
                foreach (UInt64 slot in m_Slots)
                {
                    m_ProjectRoot.Disconnect(slot);
                }
                // Ladder bodies still present are detached here. Bodies deleted earlier were
                // detached when their Deleting notice reached OnEntityDeletingEvent.
                IElement[] ladders = m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
                for (int i = 0; i < ladders.Length; i++)
                {
                    ((ILdBody)ladders[i]).RemoveCallLadderStorageChange(m_LadderModelDelegate);
                }
            }
            // These fields are cleared even when the root was null. That leaves m_Slots empty, so
            // a later InitializeCallBack may call CreateSlots again.
            m_ProjectRoot = null;
            m_Slots.Clear();
            m_LadderOption = null;
            m_Option = null;
            m_cacheLabelDatabases.Clear();
            return true;
        }

        /// <summary>
        /// スロットの作成
        /// </summary>
        /// <returns></returns>
        public Boolean CreateSlots()
        {
            ///////////////////////////////////////////////////////////////
            // 発火関数の登録

            //Project配下エンティティ取得
            EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider();

            // Every slot below is connected to this root, and its returned id is appended to
            // m_Slots so Reset can disconnect it later.
            m_ProjectRoot = ep.FindRoot(PROJECT_ROOT_NAME);

            // 【ラダーボディ：生成完了通知】
            // シグナルに登録
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnEntityCreatedEvent),
                (Events)Events.Created, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody)));

            // 【コンパイル関連：更新完了通知】
            // シグナルに登録
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnEntityUpdatedEvent),
                (Events)Events.Updated, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.CompilableData)));

            // 【コンパイル関連：削除完了通知】
            // シグナルに登録
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnEntityDeletedEvent),
                (Events)Events.Deleted, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.CompilableData)));

            // 【エディットオプション：編集完了通知】
            // シグナルに登録
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnCommonOptionEntityUpdatedEvent),
                (Events)Events.Updated, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption)));

            // 【エディットオプション：編集完了通知】
            // シグナルに登録
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnOptionEntityUpdatedEvent),
                (Events)Events.Updated, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.Option)));

            // 【ラダーオプション：編集完了通知】
            // シグナルに登録
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnLadderOptionEntityUpdatedEvent),
                (Events)Events.Updated, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.LadderOption)));

            // 【コンパイル関連：変換(修正)完了通知】
            // シグナルに登録
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnEntityUpdatedEvent),
                (Events)Events.Updated, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ConvertData)));

            // 【ファンクションブロック：編集完了事前通知】
            // シグナルに登録
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnEntityUpdatingEvent),
                (Events)Events.Updating, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou)));

            // 【ファンクション：編集完了事前通知】
            // シグナルに登録
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnEntityUpdatingEvent),
                (Events)Events.Updating, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou)));

            // 【コンパイル関連：削除完了事前通知】
            // シグナルに登録
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnEntityDeletingEvent),
                (Events)Events.Deleting, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody)));

            // Global Label Deleting callback
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnEntityDeletingEvent),
                (Events)Events.Deleting, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel)));

            // Structure Data Deleting callback
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnEntityDeletingEvent),
                (Events)Events.Deleting, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StructureData)));

            // Local Label Deleting callback
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnEntityDeletingEvent),
                (Events)Events.Deleting, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel)));


            // Pre-change notice for the ladder option. It is separate from the Updated slot
            // registered above for the same type, so both the before and after stages of an edit
            // are observed.
            m_Slots.Add(m_ProjectRoot.Connect(m_SignalHandler.CreateSlot(new CallBack(this.OnOptionEntityUpdatingEvent),
                (Events)Events.Updating, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.LadderOption)));

            // Setting LadderStorageChangeCallback
            IElement[] ladders = m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
            // Only bodies that exist now are hooked here. Bodies created later arrive through the
            // Created slot registered first, which routes to OnEntityCreatedEvent.
            for (int i = 0; i < ladders.Length; i++)
            {
                ((ILdBody)ladders[i]).SetCallLadderStorageChange(m_LadderModelDelegate);
            }

            // Both option fields are cleared before the lookup, so a missing folder or child
            // leaves them null rather than holding values from an earlier project.
            m_LadderOption = null;
            m_Option = null;
            IOptionFolder optionFolder = m_ProjectRoot.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder) as IOptionFolder;
            if (null != optionFolder)
            {
                // If the Ladder child exists but is not an ILadderOption, the cast gives null and
                // the method returns false.
                IOption opt = optionFolder.FindChild("Ladder") as IOption;
                if (null != opt)
                {
                    m_LadderOption = opt as ILadderOption;
                }
                // The Common child is stored as a plain IOption, without any further interface
                // check.
                opt = optionFolder.FindChild("Common") as IOption;
                if (null != opt)
                {
                    m_Option = opt;
                }
            }
            // A false result does not disconnect the slots already added. m_Slots stays non-empty
            // until Reset clears it, so until then InitializeCallBack keeps returning false.
            return (null != m_LadderOption) ? true : false;
        }

        Boolean InitializeCallBack()
        {
            try
            {
                // Non-empty m_Slots means CreateSlots already ran without a Reset. Refusing here
                // prevents every slot from being connected twice.
                if (m_Slots.Count > 0)
                {
                    return false;
                }
                return CreateSlots();
            }
            catch (System.Exception)
            {
                // Exceptions during slot creation are reported as false. Slot ids added before the
                // throw remain in m_Slots.
                return false;
            }
        }

        /// <summary>
        /// Writes false only when CompiledFlag is currently true, and returns true just for that
        /// change. Null input, or a flag that is already false, returns false without any write.
        /// </summary>
        Boolean SetSafeUnCompiledFlag(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData element)
        {
            bool flag = true;
            if (null == element)
            {
                return false;
            }
            if (flag == element.CompiledFlag)
            {
                element.CompiledFlag = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if the set holds any of the eight listed column ids. For example,
        /// {COLUMNID_COIL} gives true, while a set holding only other ids, an empty set or null
        /// gives false.
        /// </summary>
        Boolean IsUpdateGridModelTargetCol(HashSet<COLUMNID_LIST> colIds)
        {
            bool flag = true;
            if (null == colIds)
            {
                return false;
            }
            if (flag == colIds.Contains(COLUMNID_LIST.COLUMNID_COIL)
                || flag == colIds.Contains(COLUMNID_LIST.COLUMNID_CONTACT)
                || flag == colIds.Contains(COLUMNID_LIST.COLUMNID_CONTACT_U)
                || flag == colIds.Contains(COLUMNID_LIST.COLUMNID_HORZ_LINE)
                || flag == colIds.Contains(COLUMNID_LIST.COLUMNID_INSTANCE)
                || flag == colIds.Contains(COLUMNID_LIST.COLUMNID_SYM)
                || flag == colIds.Contains(COLUMNID_LIST.COLUMNID_L)
                || flag == colIds.Contains(COLUMNID_LIST.COLUMNID_DATATYPE))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The result depends only on whether the rename key is present.
        /// </summary>
        Boolean IsEntityRenamingEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(RenameEventKey);
        }
        /// <summary>
        /// Performs the same presence test as IsEntityRenamingEvent.
        /// </summary>
        Boolean IsEntityRenameEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(RenameEventKey);
        }

        /// <summary>
        /// True whenever the key is present, whatever its value.
        /// </summary>
        Boolean IsCompileFlagUpdateEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(CompiledFlagKey);
        }

        /// <summary>
        /// Value "0" gives true and "1" gives false. A non-numeric value fails TryParse and also
        /// gives false, and TryParse overwrites the initial 1 in every case.
        /// </summary>
        Boolean IsUnCompiledEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            bool flag = true;
            if (flag == args.ContainsKey(CompiledFlagKey))
            {
                int val = 1;
                if (flag == int.TryParse(args[CompiledFlagKey], out val))
                {
                    return (val == 0) ? true : false;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// True when any of four keys is present: the function return-type key, the FB UseMCMCR
        /// key, or either UseENENO key.
        /// </summary>
        Boolean IsChangePouEntityProperty(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            bool flag = true;
            if (flag != args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPouEventKeys.ReturnType) &&
                flag != args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPouEventKeys.UseMCMCR) &&
                flag != args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPouEventKeys.UseENENO) &&
                flag != args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPouEventKeys.UseENENO))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Each of these single-key checks reads one key from the FB or function event key sets and
        /// ignores its value.
        /// </summary>
        Boolean IsChangeFbENENOEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPouEventKeys.UseENENO);
        }
        Boolean IsChangeFunENENOEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPouEventKeys.UseENENO);
        }
        Boolean IsChangeFbMCMCREvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPouEventKeys.UseMCMCR);
        }
        Boolean IsChangeFunReturnTypeEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPouEventKeys.ReturnType);
        }
        Boolean IsProgramSourceEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(ProgramSourceEventKey);
        }




        #region Signal関数

        /// <summary>
        /// Runs before deletion of ladder bodies and of label or structure entities. A ladder body
        /// only loses its storage callback, and a label base is handed to
        /// OnLabelEntityDeletingEvent. Any other element returns true, and exceptions become false.
        /// </summary>
        Boolean OnEntityDeletingEvent(Mileria.GXW3.Entity.Managed.Framework.IElement element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            bool flag = true;
            try
            {
                if (typeof(ILdBody).IsInstanceOfType(element))
                {
                    ((ILdBody)element).RemoveCallLadderStorageChange(m_LadderModelDelegate);
                }
                else if (typeof(ILabelBase).IsInstanceOfType(element))
                {
                    bool bret = OnLabelEntityDeletingEvent((ILabelBase)element, args);
                    if (flag == bret)
                    {
                        // Happens only after the label handler succeeds; a missing key is ignored
                        // by Dictionary.Remove.
                        m_cacheLabelDatabases.Remove(element.Id);
                    }
                    return bret;
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Only rename notices are acted on; other pre-change notices for FB or function POUs pass
        /// with true.
        /// </summary>
        Boolean OnEntityUpdatingEvent(Mileria.GXW3.Entity.Managed.Framework.IElement element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            if (args.ContainsKey(RenameEventKey))
            {
                // The as-cast gives null for an element that is not compilable data.
                // OnEntityRenamingEvent then fails both type tests and returns true.
                return OnEntityRenamingEvent(element as ICompilableData, args);
            }
            return true;
        }

        /// <summary>
        /// Dispatches on runtime type to the FB or function rename handler. Exceptions from either
        /// become false, and any other type returns true.
        /// </summary>
        Boolean OnEntityRenamingEvent(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            try
            {
                if (typeof(IFbPou).IsInstanceOfType(element))
                {
                    return OnFbRenamingEvent((IFbPou)element, args);
                }
                else if (typeof(IFunPou).IsInstanceOfType(element))
                {
                    return OnFunRenamingEvent((IFunPou)element, args);
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        Boolean OnFbRenamingEvent(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            bool flag = true;
            bool ret = true;
            // Without a new-name key nothing is done and true is returned.
            if (flag == args.ContainsKey(RenameEventNewNameKey))
            {
                string beforeName = element.Name.Trim(); // ドットは含まない
                string afterName = args[RenameEventNewNameKey].Trim(); // ドットは含まない
                // Both names are trimmed before the ordinal comparison. For example, renaming
                // "FB1" to "FB1 " counts as unchanged and returns true at once.
                if (beforeName == afterName)
                {
                    return ret;
                }
                HashSet<string> AlreadyVariableNames = new HashSet<string>();
                List<LabelId> LabelIdList = new List<LabelId>();
                PrePouBlockProc preUD = FbRenamingEventPreSerialize;
                // Fresh, empty label and name collections are passed in for
                // UpdatePouDependencyBlocks to fill. FbRenamingEventPreSerialize is passed as the
                // pre-step, and the element and args are passed along for it. The method's result
                // becomes this handler's result.
                ret = UpdatePouDependencyBlocks(element, null, preUD, element, args, LabelIdList, AlreadyVariableNames);
            }
            return ret;
        }
        #endregion

    }//end of class
}//end of namespace
