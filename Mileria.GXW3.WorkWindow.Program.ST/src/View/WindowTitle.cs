/*
 * Builds the title text for an ST body editing window and tells listeners when that text may have
 * changed. Initialize resolves the ST body from an element ID and takes its parent POU. It records
 * the POU type and the body's function-mode bits, then connects change slots to the POU, the ST
 * body, the optional SFC body and the project's convert data. Each slot, like the FbInstanceName,
 * ReadOnly and Monitoring setters, raises Changed so the owner can call ToString again. ToString
 * joins the non-empty title pieces with single spaces, and Dispose disposes the signal handler
 * that created every slot.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using ISfcBody = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISfcBody;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.WorkWindow.Program.ST.Model;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using FrameworkTypes = Mileria.GXW3.Entity.Managed.Base.Types;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    public class WindowTitle : IDisposable
    {
        /// <summary>
        /// Creates every slot connected in Initialize and is disposed and cleared by Dispose(true).
        /// </summary>
        private SignalHandler m_signalHandler = new SignalHandler();
        private IStBody m_stBody = null;
        private IPou m_pou = null;
        private static readonly string m_delimiter = " ";
        private static readonly string m_colon = ":";
        /// <summary>
        /// Appended to the size information when the ST body's CompiledFlag is false.
        /// </summary>
        private static readonly string m_uncompiled = "*";
        /// <summary>
        /// Mask applied to the ST body's function mode. The masked result is what the title methods
        /// compare with FunctionMode.SfcAction and FunctionMode.SfcTransition to detect an SFC
        /// zoom.
        /// </summary>
        private static readonly uint m_uintFunctionModeSFCZoom = 0xF0000000u;
        /// <summary>
        /// Masked zoom part of the function mode. It stays 0 until Initialize reaches it.
        /// </summary>
        private uint m_sfcZoomMode = 0;
        private ISfcBody m_sfcBody = null;
        /// <summary>
        /// Unmasked function mode, kept because ConvertLanguageTypeToString tests the DiagramIST
        /// flag against it.
        /// </summary>
        private uint m_functionMode = 0;
        /// <summary>
        /// Makes the body of Dispose(bool) run only once, whether it is reached from Dispose or
        /// from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        private string _fbInstanceName = string.Empty;
        /// <summary>
        /// FBインスタンス名
        /// </summary>
        public string FbInstanceName
        {
            get
            {
                // While monitoring is stopped, the getter hides the instance name so the title
                // omits it. The backing field is kept, so the name shows again once monitoring
                // resumes.
                if (Monitoring.Stop == this.Monitoring)
                    return string.Empty;

                return _fbInstanceName;
            }
            set
            {
                // Changed fires only on a real change. Exceptions thrown by handlers are swallowed
                // so the new value always stays stored.
                if (value != _fbInstanceName)
                {
                    _fbInstanceName = value;
                    try
                    {
                        this.Changed(this, new EventArgs());
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// POUの種類
        /// </summary>
        public uint PouType { get; protected set; }

        private bool _readOnly;
        /// <summary>
        /// 現在表示モードが読み取り専用であること示す
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                if (value != _readOnly)
                {
                    _readOnly = value;
                    try
                    {
                        this.Changed(this, new EventArgs());
                    }
                    catch
                    {
                    }
                }
            }
        }

        private Monitoring _monitoring;
        /// <summary>
        /// モニタリング状態
        /// </summary>
        public Monitoring Monitoring
        {
            get { return _monitoring; }
            set
            {
                // A monitoring change also changes what FbInstanceName returns, so this one
                // Changed covers both pieces of the title.
                if (value != _monitoring)
                {
                    _monitoring = value;
                    try
                    {
                        this.Changed(this, new EventArgs());
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 内容が変更されたときに発生する
        /// </summary>
        public event EventHandler Changed = delegate { };

        #region Constructor
        /// <summary>
        /// 標準のコンストラクタ
        /// </summary>
        public WindowTitle()
        {
        }
        #endregion

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="elementID">STボディのエレメントID</param>
        public void Initialize(ulong elementID)
        {
            // STボディ取得
            m_stBody = GetStBodyElement(elementID);

            // ST POU取得
            m_pou = m_stBody.Parent as IPou;
            // If the ST body's parent is not an IPou, Initialize stops here without connecting
            // anything. ToString then returns an empty string.
            if (null == m_pou)
                return;

            // POUの種別取得
            PouType = m_pou.Type;

            // SFCフローズーム判定
            m_sfcZoomMode = m_stBody.GetFunctionMode() & m_uintFunctionModeSFCZoom;

            // Read a second time unmasked so the DiagramIST flag can be tested later.
            m_functionMode = m_stBody.GetFunctionMode();

            // POU名変更イベント登録
            m_pou.Connect(m_signalHandler.CreateSlot(
                (s, e) =>
                {
                    // These keys cover renaming, a new title and a new return type. They change
                    // the data name and, for a function POU, the return type shown in the POU type
                    // text.
                    if (e.ContainsKey("RenameElement")
                        || e.ContainsKey("title")
                        || e.ContainsKey("FunctionReturnType"))
                    {
                        try
                        {
                            this.Changed(this, new EventArgs());
                        }
                        catch
                        {
                        }
                    }
                    // Every slot returns true whether or not the event led to Changed.
                    return true;
                },
                Events.Changed,
                FrameworkTypes.NoBubbling)
            );

            // STエレメント名変更・コンパイル終了イベント登録
            m_stBody.Connect(m_signalHandler.CreateSlot(
                (s, e) =>
                {
                    // The compiled flag drives the "*" marker and the size figures, and a rename
                    // changes the data name.
                    if (e.ContainsKey("CompiledFlag")
                        || e.ContainsKey("RenameElement"))
                    {
                        try
                        {
                            this.Changed(this, new EventArgs());
                        }
                        catch
                        {
                        }
                    }
                    return true;
                },
                Events.Changed,
                FrameworkTypes.NoBubbling)
            );

            // Only a POU that has an SFC body gets this extra rename subscription.
            m_sfcBody = m_pou.FindFirstChild(Types.SfcBody) as ISfcBody;
            if (null != m_sfcBody)
            {
                // SFCボディエレメント名変更イベント登録
                m_sfcBody.Connect(m_signalHandler.CreateSlot(
                    (s, e) =>
                    {
                        if (e.ContainsKey("RenameElement"))
                        {
                            try
                            {
                                this.Changed(this, new EventArgs());
                            }
                            catch
                            {
                            }
                        }
                        return true;
                    },
                    Events.Changed,
                    FrameworkTypes.NoBubbling)
                );
            }

            // コンバートデータ変更イベント（コンバート終了）登録
            using (ElementFinder elementFinder = new ElementFinder())
            {
                IElement convertData =
                    elementFinder.FindUniqueElement(
                    ElementFinder.RootName.ProjectInfo, Types.ConvertData);
                // Returning here leaves the subscriptions already made in place. Only the
                // convert-completion refresh is lost.
                if (null == convertData)
                    return;

                convertData.Connect(
                    m_signalHandler.CreateSlot(
                        (s, e) =>
                        {
                            // Completion of a conversion raises Changed so the step or MIL size is
                            // read again on the next ToString.
                            if (e.ContainsKey(ConvertDataEventKeys.cnstwsConvertCompletion))
                            {
                                try
                                {
                                    this.Changed(this, new EventArgs());
                                }
                                catch
                                {
                                }
                            }
                            return true;
                        },
                        Events.Changed,
                        FrameworkTypes.NoBubbling));
            }
        }

        /// <summary>
        /// Calls Dispose(false), which only marks the object disposed and does not touch the
        /// managed references.
        /// </summary>
        ~WindowTitle()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer has nothing more to do.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool bDisposing)
        {
            if (false == m_bDisposed)
            {
                // The signal handler and element references are released only on an explicit
                // Dispose, not from the finalizer.
                if (true == bDisposing)
                {
                    if (null != m_signalHandler)
                    {
                        m_signalHandler.Dispose();
                        m_signalHandler = null;
                    }
                    m_pou = null;
                    m_stBody = null;
                }
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// STボディー取得
        /// </summary>
        /// <param name="elementID">エレメントID</param>
        /// <returns>STボディーをエレメント取得できない場合は、nullを返却する</returns>
        internal IStBody GetStBodyElement(ulong elementID)
        {
            // Stays null when the element is not found, is not an IStBody, or the lookup throws,
            // because the exception is swallowed.
            IStBody stBodyElement = null;
            try
            {
                using (EntityProvider entityProvider = new EntityProvider())
                {
                    stBodyElement = entityProvider.FindElement(elementID) as IStBody;
                }
            }
            catch
            {
            }

            return stBodyElement;
        }

        protected string ConvertDataNameToString()
        {
            // Inside an SFC action or transition zoom, the name comes from the SFC-specific
            // format.
            if (FunctionMode.SfcAction == m_sfcZoomMode ||
                FunctionMode.SfcTransition == m_sfcZoomMode)
            {
                return ConvertSFCZoomDataNameToString();
            }

            // ST名 : POU名 FBインスタンス名 "タイトル"
            if (!string.IsNullOrEmpty(m_stBody.Name))
            {
                // Example: ST name "Main", POU name "Prog1", no instance name and title "Init"
                // give "Main : Prog1 Init". An instance name is inserted through a resource format
                // string, and an empty title adds nothing.
                return m_stBody.Name + m_delimiter + m_colon + m_delimiter + m_pou.Name +
                    (string.IsNullOrEmpty(FbInstanceName) ? string.Empty : string.Format(ResourceAdapter.Instance.GetString(GXW3StringID.IDS_WORK_WIND_PROG_001), FbInstanceName)) +
                    (string.IsNullOrEmpty(m_pou.Title) ? string.Empty : m_delimiter + (m_pou as IProjectData).Title);
            }

            // POU名 FBインスタンス名 "タイトル"
            return m_pou.Name +
                (string.IsNullOrEmpty(FbInstanceName) ? string.Empty : string.Format(ResourceAdapter.Instance.GetString(GXW3StringID.IDS_WORK_WIND_PROG_001), FbInstanceName)) +
                (string.IsNullOrEmpty(m_pou.Title) ? string.Empty : m_delimiter + (m_pou as IProjectData).Title);
        }

        /// <summary>
        /// Gives an empty name when the POU has no SFC body or the ST body's parent is not a
        /// program POU. ToString then drops that piece.
        /// </summary>
        protected string ConvertSFCZoomDataNameToString()
        {
            // ST部の名前
            string strSFCBlockName = m_stBody.Name;

            // SFCフローの取得
            IElement sfcFlow = m_pou.FindFirstChild(Types.SfcBody);
            if (null == sfcFlow)
                return string.Empty;

            // SFCフロー
            string strProgName = sfcFlow.Name;

            // プログラムPOU
            IPrgPou prgPou = m_stBody.Parent as IPrgPou;
            if (null == prgPou)
                return string.Empty;

            // ブロック番号を取得する
            int blockNo = prgPou.GetBlockNo();

            // POU名 FBインスタンス名 "タイトル"
            string strPouName = m_pou.Name + (string.IsNullOrEmpty(FbInstanceName) ? string.Empty : string.Format(ResourceAdapter.Instance.GetString(GXW3StringID.IDS_WORK_WIND_PROG_001), FbInstanceName)) +
                                        (string.IsNullOrEmpty(m_pou.Title) ? string.Empty : m_delimiter + (m_pou as IProjectData).Title);

            // The resource format receives the ST body name, the program POU's block number and
            // the POU name string built just above.
            return string.Format(ResourceAdapter.Instance.GetString(GXW3StringID.IDS_WORK_WIND_PROG_003),
                                                strSFCBlockName, blockNo, strPouName);
        }

        protected string ConvertLanguageTypeToString()
        {
            // SFCフローズームの場合
            if (FunctionMode.SfcAction == m_sfcZoomMode ||
                    FunctionMode.SfcTransition == m_sfcZoomMode)
            {
                // The zoom check comes first, so a zoomed body never gets the DiagramIST text.
                return ResourceAdapter.Instance.GetString(GXW3StringID.IDS_WORK_WIND_PROG_005);
            }

            // The DiagramIST flag counts only if every one of its bits is set in the mode.
            if (FunctionMode.DiagramIST == (FunctionMode.DiagramIST & m_functionMode))
            {
                return ResourceAdapter.Instance.GetString(GXW3StringID.IDS_WORK_WIND_PROG_009);
            }

            // ST プログラム
            return ResourceAdapter.Instance.GetString(GXW3StringID.IDS_WORK_WIND_PROG_028);
        }

        protected string ConvertPouTypeToString()
        {
            // A function POU's text includes its return type converted to a display name. Any POU
            // type other than these three gives an empty piece, which is omitted.
            if (Types.PrgPou == PouType)
            {
                return ResourceAdapter.Instance.GetString(GXW3StringID.IDS_WORK_WIND_PROG_007);
            }
            else if (Types.FbPou == PouType)
            {
                return ResourceAdapter.Instance.GetString(GXW3StringID.IDS_WORK_WIND_PROG_010);
            }
            else if (Types.FunPou == PouType)
            {
                return string.Format(ResourceAdapter.Instance.GetString(GXW3StringID.IDS_WORK_WIND_PROG_004),
                       ConvertDataTypeStringToDispString((m_pou as IFunPou).FunctionReturnType));
            }

            return string.Empty;
        }

        private string ConvertDataTypeStringToDispString(string name)
        {
            string strRet = string.Empty;
            // A converter is created per call and disposed as soon as the display name is read.
            using (IDataTypeConverter dtConv = new DataTypeConverter())
            {
                strRet = dtConv.ConvertNameToDisplayName(name);
            }

            return strRet;
        }
        protected string ConvertConditionToString()
        {
            // Only Running and OfflineRunning produce text. Any other monitoring state adds
            // nothing to the title.
            if (Monitoring.Running == this.Monitoring)
            {
                return ResourceAdapter.Instance.GetString(GXW3StringID.IDS_WORK_WIND_PROG_002);
            }
            else if (Monitoring.OfflineRunning == this.Monitoring)
            {
                return ResourceAdapter.Instance.GetString(GXW3StringID.IDS_WORK_WIND_PROG_008);
            }

            return string.Empty;
        }

        protected string ConvertAccessRightToString()
        {
            if (ReadOnly)
            {
                // Shown only while ReadOnly is true.
                return ResourceAdapter.Instance.GetString(StringID.IDS_COMMON_TITLE_READONRY);
            }

            return string.Empty;
        }

        protected string ConvertSpecficInfoToString()
        {
            // These defaults remain if the project root or project element is missing. The count
            // then stays 0 and the size text is omitted.
            int nStepSize = 0;
            int nStepCount = 0;
            GXW3StringID stepCountFormat = GXW3StringID.IDS_WORK_WIND_PROG_023;

            ServiceProvider serviceProvider = new ServiceProvider();

            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot projectRoot = entityProvider.FindRoot("Project");
                if (null != projectRoot)
                {
                    // プロジェクトエレメント取得
                    IProject project = projectRoot.FindFirstDescendant(Types.Project) as IProject;
                    if (null != project)
                    {
                        // PCタイプ
                        int pcType = project.PCType;

                        // HWインフォ
                        IHWInfoProvider iHWInfoProvider;
                        serviceProvider.ProvideService<IHWInfoProvider>(out iHWInfoProvider);

                        // ステップ表示の場合はステップ数を表示する
                        if (iHWInfoProvider.IsStepVisible(pcType))
                        {
                            // ステップ情報コントローラ取得
                            IStepInfoController iStepInfoController = null;
                            serviceProvider.ProvideService<IStepInfoController>(out iStepInfoController);

                            // ボディ単位のステップ情報を取得する
                            iStepInfoController.GetBodyStepSize(this.m_pou.Id, this.m_stBody.Id, ref nStepSize);

                            // データ設定
                            nStepCount = nStepSize;
                            stepCountFormat = PouType == Types.FbPou ?
                                                GXW3StringID.IDS_WORK_WIND_PROG_024 :
                                                GXW3StringID.IDS_WORK_WIND_PROG_023;
                        }
                        else
                        {
                            uint milSize;

                            // MIL語数算出
                            ISourcePositionInfoController iSourcePositionInfoController = null;
                            serviceProvider.ProvideService(out iSourcePositionInfoController);
                            // Reads the size of this ST body within its POU by the two element
                            // IDs.
                            iSourcePositionInfoController.GetMilElementSizeOfBody(this.m_pou.Id, this.m_stBody.Id, out milSize);

                            //キャッシュ削除
                            iSourcePositionInfoController.ClearAllCache(this.m_pou.Id);

                            // データ設定
                            nStepCount = (int)milSize;
                            stepCountFormat = PouType == Types.FbPou ?
                                                GXW3StringID.IDS_WORK_WIND_PROG_026 :
                                                GXW3StringID.IDS_WORK_WIND_PROG_025;
                        }
                    }
                }
            }

            // A zero or negative count yields no size text at all.
            string strStepCount = nStepCount <= 0 ? string.Empty : string.Format(ResourceAdapter.Instance.GetString(stepCountFormat), nStepCount);

            // *：コンパイルを行っていない
            string strCompile = (m_stBody as ICompilableData).CompiledFlag ? string.Empty : m_uncompiled;

            string[] arString = new string[] { strStepCount, strCompile };

            // Empty parts are filtered out before joining, so there is never a double space. For
            // example, no size and an uncompiled body give just "*".
            return string.Join(m_delimiter, System.Linq.Enumerable.Where(arString, str => !string.IsNullOrEmpty(str)));
        }

        public override string ToString()
        {
            // m_pouがnullの場合は、ウィンドウタイトルを表示しない
            if (null == m_pou)
            {
                // Covers an Initialize that stopped early or was never called, so no title is
                // shown.
                return string.Empty;
            }

            // データ名 + " " + POU種別 + " " + 言語種別 + " " + モニタリング + " " + アクセスポリシー + " " + ステップ数 + " " + コンパイルステータス

            string[] arString = new string[]{
                ConvertDataNameToString(),
                ConvertPouTypeToString(),
                ConvertLanguageTypeToString(),
                ConvertConditionToString(),
                ConvertAccessRightToString(),
                ConvertSpecficInfoToString()
            };

            // Example: if only the data name, language text and size information are non-empty,
            // the result is those three joined by single spaces, in the order of the array.
            return string.Join(m_delimiter, System.Linq.Enumerable.Where(arString, str => !string.IsNullOrEmpty(str)));
        }
    }
}
