/*
 * Keeps the program structure view in step with the project by listening for create, update and
 * delete signals on the project and user entity roots. It filters those signals and, when one
 * matters, asks the ProgramStructure element to refresh or to run auto creation.
 * InitializeResident must run first, because it builds the SignalHandler and connects every
 * callback; FinalizeResident disposes that handler. Some callbacks share state in fields. The Pou
 * title and comment are captured on Updating and compared on Updated. A flag set while a Body is
 * deleting is read when the Pou deletion arrives. A diagram editing flag makes NotifyUpdated drop
 * refresh requests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resident.Managed.Base;
using IProgramStructure = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.ProgramStructure.IProgramStructure;
using ICommonOption = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ICommonOption;

namespace Mileria.GXW3.Resident.Managed.ProgramStructure
{
    /// <summary>
    /// Registered as a resident and a service. Apart from the handler, its only state is a set of
    /// transient fields, each linking two callbacks that handle one edit.
    /// </summary>
    public class ProgramStructure : IResident, Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        // Project root name
        private static readonly string ProjectRootNameString = "Project";
        // User root name
        private static readonly string UserRootNameString = "User";
        // Signal Handler
        private SignalHandler m_signalHandler = null;
        // Store to delete matter
        private bool m_NotifyDeletedBody = false;
        //The progress' title of Update processing
        private string m_PouTitle = null;
        //The progress' comment of Update processing
        private string m_PouComment = null;


        /*
         * Partial(Declare table by type this app)
         * */
        #region
        //Ladder
        private static readonly string KeyLadderMsg    = "Message";
        /// <summary>
        /// OnBodyUpdated compares this value with the KeyLadderMsg argument, so a ladder body
        /// update counts only on an exact match. ST, FBD and SFC bodies match on whether a key is
        /// present.
        /// </summary>
        private static readonly string ValLadderUpdated = "IndexerUpdated";

        //ST
        private static readonly string KeyStUpdated = "ProgramSource";

        //FBD(GraphicText) 
        private static readonly string KeyFbdUpdated = "DiagramIndexerUpdated";

        //UnRegister flg //PrgDeleteBinDataFb
        private static readonly string KeyDiagramEditing = "DiagramEditing";
        #endregion

        /// <summary>
        /// Initialize Resident.
        /// </summary>
        /// <returns> successful result : true
        ///           unsuccessful result : false</returns>
        public bool InitializeResident()
        {
            // Any exception while wiring is caught below. A root that is not found makes the first
            // Connect on null throw, so that case lands here as well.
            try
            {
                // Every slot below is created from this one handler instance, and FinalizeResident
                // later disposes the same instance.
                m_signalHandler = new SignalHandler();

                IElement project_root = null;
                IElement user_root = null;
                // The provider is used only to look up the two roots. The roots are used after the
                // provider has been disposed.
                using (EntityProvider provider = new EntityProvider())
                {
                    // Program, label, option and structure signals come from the project root.
                    // Only the PLC reading flag comes from the user root.
                    project_root = provider.FindRoot(ProjectRootNameString);
                    user_root = provider.FindRoot(UserRootNameString);
                }

                // Each Connect pairs a callback with one event kind and one element type. Several
                // callbacks are shared: for example, OnUpdatedProjectElement takes Pou,
                // GlobalLabel, LocalLabel and ParameterInfo updates and branches on sender.Type.
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnCreatedProjectElement), Events.Created, Types.Pou));
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnCreatedProjectElement), Events.Created, Types.Body));
                // Updating and Updated for Pou work as a pair: the Updating slot captures the
                // title and comment so that the Updated slot can compare them.
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnUpdatingProjectElement), Events.Updating, Types.Pou));
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnUpdatedProjectElement), Events.Updated, Types.Pou));
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnUpdatedProjectElement), Events.Updated, Types.GlobalLabel));
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnUpdatedProjectElement), Events.Updated, Types.LocalLabel));
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnUpdatedProjectElement), Events.Updated, Types.ParameterInfo));
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnUpdatedOptionElement), Events.Updated, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.Option));
                // Deleting is subscribed only for Body. The Deleted handler for Pou reads the flag
                // that this slot leaves in m_NotifyDeletedBody.
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnDeletingProjectElement), Events.Deleting, Types.Body));
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnDeletedProjectElement), Events.Deleted, Types.Pou));
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnDeletedProjectElement), Events.Deleted, Types.Body));
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnDeletedProjectElement), Events.Deleted, Types.GlobalLabel));
                // Body updates go to their own callback, which matches each body type against the
                // keys declared in the region above.
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnBodyUpdated), Events.Updated, Types.Body));
                // Program structure updates report the diagram editing state, which NotifyUpdated
                // uses to suppress refreshes.
                project_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnProgramStructureUpdated), Events.Updated, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.ProgramStructure.Types.ProgramStructure));
                user_root.Connect(m_signalHandler.CreateSlot(new CallBack(OnUpdatedPLCReadingFlg), Events.Updated, Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation));

            }
            catch (System.Exception e)
            {
                // Memory shortage is
                MessageBox.Show(
                      string.Format(
                      "Unable to execute the operation because memory is insufficient or system is unstable.\n"
                    + "Please start GX Works3 after closing other applications or reinstalling GX Works3.\n"
                    + "\n"
                    + "ERR:{0}\n"
                    + "CS:{1}", e.Message, e.StackTrace
                  )
                  , "ELVIVIA GX Works3"
                  , MessageBoxButtons.OK
                  , MessageBoxIcon.Error
                );
                // The dialog shows the exception message and stack trace, then false reports to
                // the caller that the resident did not start.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finalize Resident.
        /// </summary>
        /// <returns> successful result : true
        ///           unsuccessful result : false</returns>
        public bool FinalizeResident()
        {
            // InitializeResident must have assigned m_signalHandler before this runs, because the
            // field starts as null.
            m_signalHandler.Dispose();
            // Clearing the field means any later use of the handler finds null.
            m_signalHandler = null;
            return true;
        }

        #region implement IVersion
        /// <summary>
        /// instance version
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);

        /// <summary>
        /// minimum requirement app version
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        /// <summary>
        /// maximum requirement app version
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        /// <summary>
        /// 【プロパティ】IVersionableの実装クラスが実装すべきバージョン情報を返す。
        /// [property] the implementation class of IVersion will be returns version information that should be implemented.
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get { return _instVersion; }
        }

        /// <summary>
        /// 【プロパティ】あってはならない動作が起こり、直ちに終了しなければならない最小のアプリバージョン。
        /// [property] minimum application version. when unexpected operation occurs, it must terminate immediately.
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            // Both MinAppVersion and MaxAppVersion return versions with every component set to -1,
            // as the initialisers give them; this class attaches no meaning to that value.
            get { return _minAppVersion; }
        }

        /// <summary>
        /// 【プロパティ】あってはならない動作が起こり、直ちに終了しなければならない最大のアプリバージョン。
        /// [property] maximum application version. when unexpected operation occurs, it must terminate immediately.
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }
        #endregion implement IVersion

        /// <summary>
        /// To register create project element.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool OnCreatedProjectElement(IElement sender, SignalArgs args)
        {
            // A null sender is ignored. Every path in these callbacks returns true, so none of
            // them reports failure.
            if (sender == null)
            {
                return true;
            }

            bool bNotifyUpdated = false;
            using (EntityProvider provider = new EntityProvider())
            {
                // A created Pou always triggers a refresh. A created Body triggers one only when
                // it is neither an IST body nor an SFC action or transition body.
                if (provider.IsDerived(sender.Type, Types.Pou))
                {
                    bNotifyUpdated = true;
                }
                if (provider.IsDerived(sender.Type, Types.Body))
                {
                    IBody body = sender as IBody;
                    // If the sender does not implement IBody, body is null and both helpers return
                    // false, so that sender still triggers a refresh.
                    if (!IsISTBody(body) && !IsZoomBody(body))
                    {
                        bNotifyUpdated = true;
                    }
                }
            }

            if (bNotifyUpdated)
            {
                NotifyUpdated();
            }
            return true;
        }


        /// <summary>
        /// An event in the target directory assigned to UpdatingProjectElement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool OnUpdatingProjectElement(IElement sender, SignalArgs args)
        {
            if (sender == null)
            {
                return true;
            }

            #region 2012.5.16 Correspondence at AppName revision
            // m_PouTitle and m_PouComment keep whatever the sender reports when this signal fires.
            // OnUpdatedProjectElement compares them with the values reported on the Updated
            // signal.
            using (EntityProvider provider = new EntityProvider())
            {
                if (provider.IsDerived(sender.Type, Types.Pou))
                {
                    // A sender that is not IProjectData returns at once, which also skips
                    // capturing the comment.
                    if (args.ContainsKey("title"))   //Because it changed into Update when it was changed from Create.
                    {
                        IProjectData mydata = sender as IProjectData;
                        if (mydata == null)
                        {
                            return true;
                        }
                        // Strings are immutable, so keeping this reference preserves the value
                        // seen now, even if the element later reports a different string.
                        m_PouTitle = mydata.Title;     //deep copy's title
                    }

                    if (args.ContainsKey("comment"))    //Because it changed into Update when it was changed from Create.
                    {
                        IProjectData mydata = sender as IProjectData;
                        if (mydata == null)
                        {
                            return true;
                        }
                        m_PouComment = mydata.Comment;   //deep copy's comment
                    }
                }
            }
            #endregion

            return true;
        }


        /// <summary>
        /// To register udate project element
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool OnUpdatedProjectElement(IElement sender, SignalArgs args)
        {
            if (sender == null)
            {
                return true;
            }
            bool bNotifyUpdated = false;

            #region 2012.5.16 Correspondence at AppName revision
            // Several conditions may set bNotifyUpdated, but each signal leads to at most one
            // NotifyUpdated call, made at the end.
            using (EntityProvider provider = new EntityProvider())
            {
                if (provider.IsDerived(sender.Type, Types.Pou))
                {
                    //AppName(test.Pou update)
                    if (args.ContainsKey("RenameElement"))
                    {
                        bNotifyUpdated = true;
                    }
                    //Change safety information
                    if (args.ContainsKey("Change_Security_Info"))
                    {
                        bNotifyUpdated = true;
                    }
                    // If no title was captured, the method returns at once. That skips the
                    // comment, label and parameter checks and also drops a refresh already flagged
                    // by RenameElement.
                    if (args.ContainsKey("title"))    //Compare each things when do Update. ->Program/Fb/Function
                    {
                        if (null == m_PouTitle)
                        {
                            return true;
                        }
                        IProjectData mydata = sender as IProjectData;
                        if (mydata == null)
                        {
                            return true;
                        }
                        // Example: captured "Main" and new title "Main2" are not equal, so a
                        // refresh is flagged; an unchanged title flags nothing. String.Equals
                        // compares ordinally.
                        if (false == (String.Equals(m_PouTitle, mydata.Title)))
                        {
                            bNotifyUpdated = true;
                        }
                        // Clearing the captured value means each Updated signal needs a fresh
                        // capture from its own Updating signal.
                        m_PouTitle = null;
                    }

                    if (args.ContainsKey("comment"))    //Compare each things when do Update. ->Program/Fb/Function
                    {
                        if (null == m_PouComment)
                        {
                            return true;
                        }
                        IProjectData mydata = sender as IProjectData;
                        if (mydata == null)
                        {
                            return true;
                        }
                        if (false == (String.Equals(m_PouComment, mydata.Comment)))
                        {
                            bNotifyUpdated = true;
                        }
                        m_PouComment = null;
                    }
                } // [of provider.IsDerived(sender.Type, Types.Pou)]


                // For local labels, the import keys flag a refresh directly; otherwise
                // IsLabelEdited decides from the element name type argument.
                if (provider.IsDerived(sender.Type, Types.LocalLabel))
                {
                    if (args.ContainsKey("ImportLabelData") || args.ContainsKey("ImportForCraeteLabelData"))
                    {
                        bNotifyUpdated = true;
                    }
                    // Priority is low
                    if (IsLabelEdited(args))
                    {
                        bNotifyUpdated = true;
                    }
                }

                if (provider.IsDerived(sender.Type, Types.GlobalLabel))
                {
                    if (args.ContainsKey("ImPortLabelData") || args.ContainsKey("ImportForCraeteLabelData"))
                    {
                        bNotifyUpdated = true;
                    }
                    // A paste reported through the element name type counts only for global
                    // labels, because IsLabelEdited does not check for the paste value.
                    if( (args.ContainsKey(EventParamAndValue.ElementNameType)) && (String.Equals(EventParamAndValue.ElementNameTypePaste, args[EventParamAndValue.ElementNameType])))
                    {
                        bNotifyUpdated = true;
                    }
                    // Priority is low
                    if (IsLabelEdited(args))
                    {
                        bNotifyUpdated = true;
                    }
                }

                if (provider.IsDerived(sender.Type, Types.ParameterInfo))
                {
                    // Changing the CPU type or the execution mode refreshes the structure; other
                    // parameter updates are ignored.
                    if (args.ContainsKey("CpuType") || args.ContainsKey("ExecMode"))
                    {
                        bNotifyUpdated = true;
                    }
                }
            } // provider
            #endregion
            
            if (bNotifyUpdated)
            {
                NotifyUpdated();
            }
            return true;
        }

        /// <summary>
        /// Detect label edit message
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool IsLabelEdited(SignalArgs args)
        {
            // Returns true on the first matching element name type. Update is excluded only when
            // the rebuild instance key is also present. Example: ElementNameType=Update together
            // with RebuildInstance falls through and returns false unless a row insert key or
            // IsSystemLabel is present.
            if (args.ContainsKey(EventParamAndValue.ElementNameType))
            {
                if (String.Equals(EventParamAndValue.ElementNameTypeCreate, args[EventParamAndValue.ElementNameType]))
                {
                    return true;
                }
                if (String.Equals(EventParamAndValue.ElementNameTypeUpdate, args[EventParamAndValue.ElementNameType]))
                {
                    if (!args.ContainsKey(EventParamAndValue.ElementNameTypeRebuildInstance)) //displayName update message, global OR local, is skipped
                    {
                        return true;
                    }
                }
                if (String.Equals(EventParamAndValue.ElementNameTypeDelete, args[EventParamAndValue.ElementNameType]))
                {
                    return true;
                }
                if (String.Equals(EventParamAndValue.ElementNameTypeUnDefineLabel, args[EventParamAndValue.ElementNameType]))
                {
                    return true;
                }
                if (String.Equals(EventParamAndValue.ElementNameTypeUndo, args[EventParamAndValue.ElementNameType]))
                {
                    return true;
                }
                if (String.Equals(EventParamAndValue.ElementNameTypeRedo, args[EventParamAndValue.ElementNameType]))
                {
                    return true;
                }
                if (String.Equals(EventParamAndValue.ElementNameTypeRegistUpdate, args[EventParamAndValue.ElementNameType]))
                {
                    return true;
                }
            }

            // These keys are checked whether or not an element name type argument exists.
            if (args.ContainsKey("BeforeInsertRow") || args.ContainsKey("AfterInsertRow"))
            {
                return true;
            }
            if (args.ContainsKey("IsSystemLabel"))  //IsSystemLabelChanged
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// To register updated option element
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool OnUpdatedOptionElement(IElement sender, SignalArgs args)
        {
            // Display target OR non display POU(#1132)
            if (args.ContainsKey("ProgramStructureDataUnrelatedProgramBlock") ||
                args.ContainsKey("ProgramStructureDataUnrelatedFunctionBlock") ||
                args.ContainsKey("ProgramStructureDataUnrelatedFunction") ||
                args.ContainsKey("ProgramStructureDataUnregisteredPrg") ||   //AppName not need to update
                args.ContainsKey("ProgramStructureDataUnusedFbFun") ||           //For display of [exceptional unused FB/functions], AppName not need to update
                args.ContainsKey("ProgramStructureDataMakerFbFun")
                )
            {
                // Any one of the six display option keys triggers a full refresh. This branch
                // takes precedence over the hold parts key when both are present.
                NotifyUpdated();     //Attension:AppName Update include adding node about POU, so not exception in here
            }
            else if (args.ContainsKey("ProgramStructureHoldPartsPosition"))
            {
                //For check whether need IST Generation 
                ICommonOption opt = sender as ICommonOption;
                // Option elements that are not ICommonOption are ignored.
                if (opt == null)
                {
                    return true;
                }
                // Only switching the hold parts option off requests auto creation; switching it on
                // does nothing here.
                if (opt["ProgramStructureHoldPartsPosition"] == false)
                {
                    //Notify the AutoGeneration is needed
                    NotifyNeedAutoCreate();
                }
            }

            return true;
        }

        /// <summary>
        /// To register deleting project element
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool OnDeletingProjectElement(IElement sender, SignalArgs args)
        {
            // Only Body deletions are examined here; other types, or a null sender, leave
            // m_NotifyDeletedBody unchanged.
            if (sender == null)
            {
                return true;
            }

            using (EntityProvider provider = new EntityProvider())
            {
                if (provider.IsDerived(sender.Type, Types.Body))
                {
                    IBody body = sender as IBody;
                    // Every Body deleting signal overwrites the flag, so when several bodies are
                    // deleted before their Pou, the last one decides. IST and SFC zoom bodies set
                    // it false, while a null body sets it true.
                    m_NotifyDeletedBody = !(IsISTBody(body) || IsZoomBody(body));
                }
            }

            return true;
        }

        /// <summary>
        /// To register deleted project element
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool OnDeletedProjectElement(IElement sender, SignalArgs args)
        {
            if (sender == null)
            {
                return true;
            }
            bool bNotifyUpdated = false;

            using (EntityProvider provider = new EntityProvider())
            {
                // The checks are applied in order. For a sender that is both a file type and a
                // Pou, the Pou check replaces true with m_NotifyDeletedBody.
                if (provider.IsDerived(sender.Type, Types.ProgramFile)
                 || provider.IsDerived(sender.Type, Types.FbFile)
                 || provider.IsDerived(sender.Type, Types.FunFile))
                {
                    bNotifyUpdated = true;
                }
                if (provider.IsDerived(sender.Type, Types.Pou))
                {
                    // The flag is read but not reset, so a Pou deleted without a preceding Body
                    // deleting signal reuses the previous value.
                    bNotifyUpdated = m_NotifyDeletedBody;
                }
                if (provider.IsDerived(sender.Type, Types.GlobalLabelFolder))
                {
                    // Deleting a global label folder always refreshes.
                    bNotifyUpdated = true;
                }
            }

            if (bNotifyUpdated)
            {
                NotifyUpdated();
            }
            return true;
        }


        // [Off line data check function]  When notify channel OnlineOperationPLCDataOperation Updated event,  process to reflect it.
        private bool OnUpdatedPLCReadingFlg(IElement sender, SignalArgs args)
        {
            // A refresh happens only when both keys are present and PLC_READ_EXECUTE is anything
            // other than the string "0". For example, "1" refreshes, while "0" or a missing key
            // returns without one.
            if (args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.OnlineOperationPLCDataOperationKeyValues.PLC_READING_FLG_CHANGED))
            {
                // [when PLC not ready]
                if (!args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.OnlineOperationPLCDataOperationKeyValues.PLC_READ_EXECUTE))
                {
                    return true;
                }
                else
                {
                    // [when PLC READING]
                    if (args[Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.OnlineOperationPLCDataOperationKeyValues.PLC_READ_EXECUTE] == "0")
                    {
                        return true;
                    }

                    NotifyUpdated();
                    return true;
                }
            }
                
            return true;
        }


        /// <summary>
        /// Detect IST body
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        private bool IsISTBody(IBody body)
        {
            if (body == null)
            {
                return false;
            }

            // A body counts as IST either by its type or by the DiagramIST bit in FunctionMode.
            // The bitwise test still matches when other mode bits are set as well.
            if (body is IIstBlock) {
                return true;
            }
            if ((FunctionMode.DiagramIST & body.FunctionMode) != 0) { 
                return true;
            }
            return false;
        }

        /// <summary>
        /// Detect SFC action or transition body
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        private bool IsZoomBody(IBody body)
        {
            if (body == null)
            {
                return false;
            }

            // Returns true if either the SFC action bit or the SFC transition bit is set; a mode
            // with both bits also returns true.
            if ((FunctionMode.SfcAction & body.FunctionMode) != 0 || (FunctionMode.SfcTransition & body.FunctionMode) != 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Notify to event channel Program Structure Updated.
        /// </summary>
        private void NotifyUpdated()
        {
            // While a diagram edit is in progress, every refresh request is dropped rather than
            // deferred, and nothing here records that one was skipped.
            if (m_diagramEditing)
            {
                return;
            }

            using (EntityProvider provider = new EntityProvider())
            {
                // The structure element is looked up again on each call. If none is found under
                // the project root, the request is dropped.
                IProgramStructure ps = provider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.ProgramStructure.Types.ProgramStructure, ProjectRootNameString) as IProgramStructure;
                if (ps == null)
                {
                    return;
                }
                ps.OnUpdateProgramStructure();
            }
        }

        /// <summary>
        /// Notify to event channel of auto IST creature constraints.
        /// </summary>
        private void NotifyNeedAutoCreate()
        {
            // Unlike NotifyUpdated, this does not check m_diagramEditing, so auto creation can be
            // requested during diagram editing.
            using (EntityProvider provider = new EntityProvider())
            {
                IProgramStructure ps = provider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.ProgramStructure.Types.ProgramStructure, ProjectRootNameString) as IProgramStructure;
                if (ps == null)
                {
                    return;
                }
                ps.OnNeedAutoCreate();
            }
        }

        /// <summary>
        /// To register updated body
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool OnBodyUpdated(IElement sender, SignalArgs args)
        {
            if (sender == null)
            {
                return true;
            }
            bool bNotifyUpdated = false;

            // Exact type equality is used here rather than IsDerived, so any body type not listed
            // reaches the final else and is ignored.
            if (Types.LdBody == sender.Type)
            {
                if (args.ContainsKey(KeyLadderMsg) && ValLadderUpdated == args[KeyLadderMsg])
                {
                    bNotifyUpdated = true;
                }
            }
            else if (Types.StBody == sender.Type || Types.IstBlock == sender.Type)
            {
                // ST bodies and IST blocks both report through the ProgramSource key.
                if (args.ContainsKey(KeyStUpdated))
                {
                    bNotifyUpdated = true;
                }
            }
            else if (Types.FbdBody == sender.Type)
            {
                if (args.ContainsKey(KeyFbdUpdated))
                {
                    bNotifyUpdated = true;
                }
            }
            else if (Types.SfcBody == sender.Type)
            {
                // To register SFC transition or action is updated
                if (args.ContainsKey(KeySfcUpdated))
                {
                    bNotifyUpdated = true;
                }
            }
            else
            {
                return true;
            }

            if (!bNotifyUpdated)
            {
                return true;
            }
            NotifyUpdated();

            return true;
        }

        /// <summary>
        /// Although this is declared after its use in OnBodyUpdated, static field initialisers run
        /// before any instance method, so its position in the file has no effect.
        /// </summary>
        private static readonly string KeySfcUpdated = "DiagramIndexerUpdated";
        /// <summary>
        /// Only OnProgramStructureUpdated sets or clears this flag, and NotifyUpdated reads it. It
        /// starts false, so refreshes are allowed until an edit begins.
        /// </summary>
        private bool m_diagramEditing = false;
        /// <summary>
        /// To register updated program structure (diagram editing state)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool OnProgramStructureUpdated(IElement sender, SignalArgs args)
        {
            if (args.ContainsKey(KeyDiagramEditing))
            {
                bool editing = false;
                // If the sender is not IProgramStructure, editing stays false and the flag is
                // cleared.
                IProgramStructure ps = sender as IProgramStructure;
                if (ps != null)
                {
                    editing = ps.IsDiagramEditing();
                }

                // Neither entering editing nor leaving it issues a refresh, so requests dropped
                // during editing are not replayed here.
                if (editing)
                {
                    m_diagramEditing = true;
                }
                else
                {
                    // Let the dispatch queue gets empty
                    System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke( (System.Action)(() => { }), System.Windows.Threading.DispatcherPriority.Normal );
                    // The empty Invoke above runs on the current thread's dispatcher at Normal
                    // priority. It returns only after operations queued ahead of it at equal or
                    // higher priority have run, and those still see the flag as true; only then is
                    // it cleared.
                    m_diagramEditing = false;
                }
            }
            return true;
        }
    }
}
