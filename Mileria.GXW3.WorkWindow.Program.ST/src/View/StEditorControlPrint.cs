/*
 * Builds a print job for an ST body by forwarding a fresh PrintDocument's events to the text edit
 * control's own PrintDocument. GetPrintDocument hooks the supplied IPrintDocument's header and
 * cancel events and fills the header strings from the parent POU type and print scope. It then
 * wires BeginPrint, EndPrint, PrintPage and QueryPageSettings handlers that call the control
 * document's protected On* methods through reflection. BeginPrint copies printer settings, sets
 * print appearance, optionally narrows output to a line range as a selection, and waits for
 * parsing until it ends or OnCancel sets m_bCancel. The handlers share the captured pdActive, and
 * OnRequestOriginalHeader later reads the header fields set here.
 */
namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Printing;
    using System.Reflection;
    using System.Windows.Forms;
    using Mileria.GXW3.Controller.Print.Managed;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.WorkWindow.Program.ST.Model;
    using Mileria.TextEditCtrl;

    /// <summary>
    /// STエディタ印刷機能
    /// </summary>
    public class StEditorControlPrint : StEditorControl
    {
        /// <summary>行番号を印刷する場合の余白幅</summary>
        public static readonly int BODY_INDENT_BY_ENABLED_LINENUMBER = 10;
        /// <summary>行番号を印刷しない場合の余白幅</summary>
        public static readonly int BODY_INDENT_BY_DISABLED_LINENUMBER = 0;
        /// <summary>POU指定</summary>
        public static readonly int PRINT_SCOPE_POU = 0;
        /// <summary>ボディ指定</summary>
        public static readonly int PRINT_SCOPE_BODY = 1;

        /// <summary>
        /// キャンセルフラグ
        /// </summary>
        protected bool m_bCancel;
        /// <summary>印刷ドキュメント(Gx Works2の印刷クラスでくくったもの)</summary>
        private IPrintDocument m_gxw3PrintDocument;

        /// <summary>構造化文プログラム用原本見出し。</summary>
        protected string m_szFbFunOrgHeader = "";
        /// <summary>ボディ名原本見出し。</summary>
        protected string m_szBodyNameHeader = "";
        /// <summary>TEXTEDITPARSERSERVICE_WAITFORPARSE_TIMEOUT。</summary>
        protected readonly int TEXTEDITPARSERSERVICE_WAITFORPARSE_TIMEOUT = 250;

        /// <summary>印刷時の表示倍率</summary>
        protected readonly int dispScalePrint = 100;

        /// <summary>
        /// コンストラクタ処理を行います。
        /// </summary>
        public StEditorControlPrint()
            : base(true)
        {
        }

        /// <summary>
        /// エディタ終了処理を行います。
        /// </summary>
        public override void FinalizeEditor()
        {
            // アウトラインの表示状態を復元する
            this.EditCtrl.SetShowOutline(this.IsShowOutline());
            // 初期化
            base.FinalizeEditor();
            // 文字の色情報設定処理(初期化)
            this.ReSetFontColorInfo();
        }

        /// <summary>
        /// エディタ表示初期化(テキストエディットボディ(アウトライン表示設定)初期化)
        /// </summary>
        /// <param name="bShow">アウトライン表示/非表示</param>
        protected override void _InitializeViewSub_TextEditCtrl_SetShowOutline(bool bShow)
        {
            // 何もしない
        }

        /// <summary>印刷ドキュメントを取得します。</summary>
        /// <param name="gxw3PrintDocument">印刷ドキュメント</param>
        /// <returns>印刷ドキュメント</returns>
        public System.Drawing.Printing.PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            // イベント実行中の印刷ドキュメントのイベントを除去
            if (m_gxw3PrintDocument != null)
            {
                // Handlers are detached from the previously held document first, so calling this
                // again does not leave this editor answering header or cancel requests from an
                // earlier job.
                m_gxw3PrintDocument.RequestOriginalHeader -= OnRequestOriginalHeader;
                m_gxw3PrintDocument.Cancel -= OnCancel;
            }
            m_gxw3PrintDocument = gxw3PrintDocument;
            if (m_gxw3PrintDocument != null)
            {
                m_gxw3PrintDocument.RequestOriginalHeader += OnRequestOriginalHeader;
                m_gxw3PrintDocument.Cancel += OnCancel;
            }

            // The header fields are only assigned here, never cleared, so a branch that sets
            // nothing leaves whatever value the field already had.
            using (EntityProvider entity = new EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IElement body = entity.FindElement(StBodyID);
                Mileria.GXW3.Entity.Managed.Framework.IElement parent = body.Parent;
                // The parent POU type picks the header line: FB and FUN bodies get a resource
                // string, and a program POU gets none.
                if (parent.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou)
                {
                    m_szFbFunOrgHeader = Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.__FBBODY_ORG1);
                }
                else if (parent.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou)
                {
                    m_szFbFunOrgHeader = Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.__FUNBODY_ORG1);
                }

                if (parent.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PrgPou)
                {
                    // For a program POU the scope comes from this editor's OptionPrint. For FB/FUN
                    // it comes from the first PrintDataFbFun element in the project. In both cases
                    // the body name becomes a header only for PRINT_SCOPE_POU (0).
                    if (PRINT_SCOPE_POU == (Option as OptionPrint).PrintScope)
                    {
                        m_szBodyNameHeader = body.Name;
                    }
                }
                else // FBまたはFUNの場合
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.IPrintDataFbFun printDataFbFun = entity.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintDataFbFun) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.IPrintDataFbFun;
                    if (PRINT_SCOPE_POU == printDataFbFun.PrintScope)
                    {
                        m_szBodyNameHeader = body.Name;
                    }
                }
            }

            // Captured by all four event handlers below, so it carries the control's document from
            // BeginPrint through EndPrint. Null means there is nothing to forward to.
            System.Drawing.Printing.PrintDocument pdActive = null; // システムエディタでアクティブな印刷ドキュメント用のバッファ

            // 描画状態制御用の印刷ドキュメントを作成
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

            //システムエディタのPrintDocumentを再取得してE/MのPrintDocumentにセットしています。
            //TextEditCtrlの仕様として描画内容を登録しているため、毎回取得が必要です。
            //登録した後のPrintDocumentのセットはプロパティなどの制御情報しかなく、再度印刷する場合は同じ工程を取らない限り
            //描画内容は失われたままとなるためです。
            Type t = typeof(System.Drawing.Printing.PrintDocument);
            // These are the protected raisers of PrintDocument. Invoking them on the control's
            // document fires the drawing handlers the text edit control registered there, which
            // the new document could not otherwise reach.
            MethodInfo miOnBeginPrint = t.GetMethod("OnBeginPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintEventArgs) }, null);
            MethodInfo miOnEndPrint = t.GetMethod("OnEndPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintEventArgs) }, null);
            MethodInfo miOnPrintPage = t.GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintPageEventArgs) }, null);
            MethodInfo miOnQueryPageSettings = t.GetMethod("OnQueryPageSettings", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.QueryPageSettingsEventArgs) }, null);
            // 印刷処理の開始前に発生する BeginPrint イベント
            pd.BeginPrint += (sender, e) =>
            {
                // システムエディタが使用しているプリントドキュメントを取得してシステムエディタのPrintDocumentにセット
                pdActive = this.EditCtrl.PrintDocument;
                //印刷用のプロパティ設定情報をシステムエディタから設定
                pdActive.DefaultPageSettings = ((System.Drawing.Printing.PrintDocument)gxw3PrintDocument).DefaultPageSettings;
                // gxw3PrintDocument is cast to PrintDocument, so the object passed in must derive
                // from it. Its page, name, origin, controller and printer settings are copied so
                // the control prints with the caller's choices.
                pdActive.DocumentName = ((System.Drawing.Printing.PrintDocument)gxw3PrintDocument).DocumentName;
                pdActive.OriginAtMargins = ((System.Drawing.Printing.PrintDocument)gxw3PrintDocument).OriginAtMargins;
                pdActive.PrintController = ((System.Drawing.Printing.PrintDocument)gxw3PrintDocument).PrintController;
                pdActive.PrinterSettings = ((System.Drawing.Printing.PrintDocument)gxw3PrintDocument).PrinterSettings;

                #region システムエディタの印刷設定(六図IST印刷と同じ設定のため、六図IST印刷設定を確認すること)

                // Set only when a requested start line does not exist in the text, which cancels
                // the job below.
                bool bSkipPrint = false;
                OptionPrint optionPrint = Option as OptionPrint;

                // The appearance is fixed: no whitespace, wrap glyph or outline markers, and
                // wrapped lines are numbered. Folded sections stay folded unless a line range is
                // printed.
                this.EditCtrl.PrintSettingsSelectionMarginMarksVisible = true; // 選択余白のマークを表示する
                this.EditCtrl.PrintSettingsWhitespaceLineEndsVisible = false; // 改行を表示する
                this.EditCtrl.PrintSettingsWhitespaceSpacesVisible = false; // 半角空白を表示する
                this.EditCtrl.PrintSettingsWhitespaceTabsVisible = false; // タブを表示する
                this.EditCtrl.PrintSettingsWordWrap = PrintWordWrapType.Numbering; // 行の折返し方法
                this.EditCtrl.PrintSettingsWordWrapGlyphVisible = false; // 行折返し記号を表示する
                this.EditCtrl.PrintSettingsOutliningIndicatorsVisible = false; // 折りたたみ記号を表示する
                this.EditCtrl.PrintSettingsExpandOutliningNodes = false; // 折りたたみ状態を無視して印刷する

                // 行番号表示
                this.EditCtrl.PrintSettingsLineNumberMarginVisible = optionPrint.PrintRowNumber;
                // The selection margin is BODY_INDENT_BY_ENABLED_LINENUMBER (10) wide when line
                // numbers print and 0 otherwise.
                if (this.EditCtrl.PrintSettingsLineNumberMarginVisible == true)
                {
                    // 行番号を表示する場合
                    this.EditCtrl.SetSelectionMarginWidth(BODY_INDENT_BY_ENABLED_LINENUMBER); // 余白を行番号用サイズに設定
                }
                else
                {
                    // 行番号を表示しない場合
                    this.EditCtrl.SetSelectionMarginWidth(BODY_INDENT_BY_DISABLED_LINENUMBER); // 余白を非表示サイズに設定
                }

                // 印刷範囲を範囲指定する場合(六図ISTを含めての印刷では、システムエディタ印刷側でセットされるため参照しない)
                if (optionPrint != null)
                {
                    // A value of 2 means a line range, as tested below. DiagramIST bodies are
                    // forced to 1 so any range setting is ignored for them.
                    int printRange = optionPrint.PrintRange;

                    using (EntityProvider entity = new EntityProvider())
                    {
                        IStBody stBody = entity.FindElement(this.StBodyID) as IStBody;
                        // FunctionMode is a bit set, and any DiagramIST bit counts.
                        if (((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.DiagramIST & stBody.FunctionMode) != 0u))
                        {
                            printRange = 1; // 六図ISTの場合は、印刷全体
                        }
                    }

                    // A range is applied only when both line numbers are positive. They are
                    // 1-based and converted to 0-based by subtracting 1.
                    if ((printRange == 2) &&
                        (optionPrint.PrintRangeStartNo > 0) && (optionPrint.PrintRangeEndNo > 0)) // 開始行番号，終了行番号どちらも指定されている場合
                    {
                        int nStartPosition = 0; // 開始位置に渡す引数
                        int nStartDrawLength = 0; // 開始位置に渡す引数
                        if (this.EditCtrl.LineToChar((int)optionPrint.PrintRangeStartNo - 1, ref nStartPosition, ref nStartDrawLength) == false)
                        {
                            // 指定した開始行番号が範囲をはみ出している場合
                            bSkipPrint = true; // 印刷しない
                        }
                        else
                        {
                            int nEndPosition = 0; // 終了位置に渡す引数
                            int nEndDrawLength = 0; // 終了位置に渡す引数
                            // An end line past the text falls back to the last line that exists,
                            // down to the start line at most.
                            int nEndLineNo = (int)optionPrint.PrintRangeEndNo - 1;
                            // Example: start 10, end 50 in 30 lines. nEndLineNo goes 49, 48 … 29,
                            // where LineToChar first succeeds.
                            while ((this.EditCtrl.LineToChar(nEndLineNo, ref nEndPosition, ref nEndDrawLength) == false) &&
                                (nEndLineNo > (int)optionPrint.PrintRangeStartNo - 1))
                            {
                                nEndLineNo--;
                            }

                            // 選択状態として印刷をする
                            this.EditCtrl.SelectRange(nStartPosition, nEndDrawLength - nStartPosition + 1);
                            // 選択状態で印刷の段取りをしていく
                            pdActive.PrinterSettings.PrintRange = System.Drawing.Printing.PrintRange.Selection;
                            // Folding is ignored only for range printing, so selected lines hidden
                            // in a collapsed node still print.
                            this.EditCtrl.PrintSettingsExpandOutliningNodes = true;
                        }
                    }
                }

                // 印刷を行わない場合
                if (bSkipPrint == true)
                {
                    // The skip info, tagged with the BeginPrint event type, is handed to the
                    // caller's document.
                    SkipPrintMessageInfo skipMessageInfo = null;
                    skipMessageInfo = new SkipPrintMessageInfo
                    {
                        enumEventType = PRINT_EVENT_TYPE.BeginPrint
                    };
                    m_gxw3PrintDocument.SkipPrintMessageInfo = skipMessageInfo;
                    // Cancelling here stops the job. Disposing and nulling pdActive makes EndPrint
                    // skip forwarding.
                    e.Cancel = true; // 印刷しない
                    pdActive.Dispose();
                    pdActive = null;

                }
                else
                {
                    // システムエディタでの印刷を開始する
                    miOnBeginPrint.Invoke(pdActive, new object[] { e });
                }

                #endregion

                // Runs only when BeginPrint was not cancelled, after the control's own BeginPrint
                // has run.
                if (e.Cancel == false)
                {
                    // Reset per job so a cancel from an earlier job does not stop this one.
                    m_bCancel = false;
                    // The parser service is keyed by the body ID as a string. Each pass waits at
                    // most TEXTEDITPARSERSERVICE_WAITFORPARSE_TIMEOUT (250 ms), so a 1-second
                    // parse takes about four passes.
                    while (false == m_bCancel && Mileria.TextEditCtrl.TextEditParserService.IsInParse(StBodyID.ToString()))
                    {
                        // 解析完了またはTEXTEDITPARSERSERVICE_WAITFORPARSE_TIMEOUT経過まで待つ
                        Mileria.TextEditCtrl.TextEditParserService.WaitForParse(StBodyID.ToString(), TEXTEDITPARSERSERVICE_WAITFORPARSE_TIMEOUT);
                        // Pumping messages lets the Cancel event reach OnCancel while the loop
                        // waits.
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // キャンセルが押された場合
                    if (true == m_bCancel)
                    {
                        // A cancel during the parse wait ends the job, and pdActive is released so
                        // EndPrint forwards nothing.
                        e.Cancel = true; // 印刷処理を停止
                        pdActive.Dispose();
                        pdActive = null;
                    }
                }
            };

            // 印刷が完了した時、または何らかの理由により印刷が中断された時に発生する EndPrint イベント
            pd.EndPrint += (sender, e) =>
            {
                // pdActive印刷プロパティがnullの場合はシステムエディタの処理をしない
                if (pdActive != null)
                {
                    // EndPrint is forwarded only if BeginPrint kept pdActive, then the control's
                    // document is released for this job.
                    miOnEndPrint.Invoke(pdActive, new object[] { e });
                    pdActive.Dispose();
                    pdActive = null;
                }
            };

            // 印刷処理をする
            pd.PrintPage += (sender, e) =>
            {
                // The same event args are passed on, so drawing and the HasMorePages value set by
                // the control's handler go back to the print loop.
                miOnPrintPage.Invoke(pdActive, new object[] { e });
            };

            /// 新しいページの印刷書式設定情報を取得する必要があるごとに QueryPageSettings イベントが
            /// 発生し、ページ設定情報を QueryPageSettingsEventArgs オブジェクトの 1 つのメンバ変数
            ///  (PageSettings) として保存できます。
            pd.QueryPageSettings += (sender, e) =>
            {
                // システムエディタのページ設定処理を呼び出す
                miOnQueryPageSettings.Invoke(pdActive, new object[] { e });
            };

            // 開始行番号が範囲外の場合は、印刷処理をしない
            if (this.IsOutOfPrintRange() == true)
            {
                // The start line is checked now, before any printing, so the caller gets null
                // instead of an empty job. The skip info is set the same way BeginPrint sets it.
                SkipPrintMessageInfo skipMessageInfo = null;

                skipMessageInfo = new SkipPrintMessageInfo
                {
                    enumEventType = PRINT_EVENT_TYPE.BeginPrint
                };
                m_gxw3PrintDocument.SkipPrintMessageInfo = skipMessageInfo;

                // BeginPrint has not run yet at this point, so pdActive is normally still null.
                // The check guards the dispose.
                if (pdActive != null)
                {
                    pdActive.Dispose();
                    pdActive = null;
                }
                pd.Dispose();
                pd = null;
                // Null tells the caller there is nothing to print.
                return null;
            }

            // 表示倍率を印刷時の状態にする
            this.DispScale = this.dispScalePrint;

            // DispScale is set to dispScalePrint (100) before the document is returned.
            return pd;
        }

        /// <summary>
        /// 印刷範囲判定
        /// </summary>
        /// <returns>true：印刷範囲外、false：印刷可能</returns>
        protected bool IsOutOfPrintRange()
        {
            // Runs the same start-line test as BeginPrint's range step, without the DiagramIST
            // override.
            bool result = false;

            OptionPrint optionPrint = Option as OptionPrint;

            // 開始行番号，終了行番号どちらも指定されている場合
            if ((optionPrint != null) && (optionPrint.PrintRange == 2) &&
                (optionPrint.PrintRangeStartNo > 0) && (optionPrint.PrintRangeEndNo > 0))
            {
                int nStartPosition = 0; // 開始位置に渡す引数
                int nStartDrawLength = 0; // 開始位置に渡す引数
                if (this.EditCtrl.LineToChar((int)optionPrint.PrintRangeStartNo - 1, ref nStartPosition, ref nStartDrawLength) == false)
                {
                    // 指定した開始行番号が範囲をはみ出している場合
                    result = true; // 印刷しない
                }
            }

            // False also when there is no OptionPrint, the range type is not 2, or either line
            // number is 0.
            return result;
        }

        /// <summary>
        /// 印刷本文の上欄に出力するように求められた時に発生。
        /// </summary>
        /// <param name="sender">イベントを生成したオブジェクト。</param>
        /// <param name="e">追加情報を収めたイベントの引数。<see cref="Mileria.GXW3.Controller.Print.Managed.RequestOriginalHeaderEventArgs"/>。</param>
        private void OnRequestOriginalHeader(
            object sender,
            Mileria.GXW3.Controller.Print.Managed.RequestOriginalHeaderEventArgs e)
        {
            // The FB/FUN header from GetPrintDocument comes first. It stays empty for program
            // POUs.
            if (0 < this.m_szFbFunOrgHeader.Length)
            {
                e.szOriginalHeader.Add(this.m_szFbFunOrgHeader);
            }

            using (var entity = new EntityProvider())
            {
                IStBody stBody = entity.FindElement(this.StBodyID) as IStBody;
                if (stBody != null)
                {
                    // Bodies with the SFC transition or action bit take the SFC header branch
                    // below.
                    uint FunctionModeChartST = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcTransition | Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcAction);
                    Mileria.GXW3.Entity.Managed.Framework.IElement sfcElement = entity.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintDataSfc);
                    // Taken from the project's PrintDataSfc options when that element exists. When
                    // true, the program name line is left out.
                    bool bEditTranPrintFalse = false;
                    if (sfcElement != null)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.IPrintDataSfc printDataSfc = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.IPrintDataSfc)sfcElement;
                        if (printDataSfc != null)
                        {
                            bEditTranPrintFalse = printDataSfc.Options.bPrintScope;
                        }
                    }

                    // The branches are exclusive: SFC bodies, then DiagramIST bodies, then the
                    // body-name header for other bodies.
                    if ((FunctionModeChartST & stBody.FunctionMode) != 0u)
                    {
                        // プログラム名
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou prgPou = stBody.Parent as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou;
                        if ((prgPou != null) && (false == bEditTranPrintFalse))
                        {
                            // Example: BlockNo 7 and name Main give "007:Main", since D3 pads to
                            // three digits.
                            e.szOriginalHeader.Add(prgPou.BlockNo.ToString("D3") + ":" + prgPou.Name);
                        }

                        // 遷移条件か実行状態
                        if ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcTransition & stBody.FunctionMode) != 0u)
                        {
                            e.szOriginalHeader.Add(Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.__TRANSITION));
                        }
                        else
                        {
                            e.szOriginalHeader.Add(Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.__ACTION_STATEMENT));
                        }

                        // The body name always follows the label for SFC bodies.
                        e.szOriginalHeader.Add(stBody.Name);
                    }
                    else if ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.DiagramIST & stBody.FunctionMode) != 0u)
                    {
                        // The resource string is used as a format whose {0} receives the body
                        // name.
                        e.szOriginalHeader.Add(string.Format(
                            Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.__4_71_IST_20_), stBody.Name));
                    }
                    else if (0 < this.m_szBodyNameHeader.Length)
                    {
                        // Non-empty only when GetPrintDocument found the scope set to
                        // PRINT_SCOPE_POU.
                        e.szOriginalHeader.Add(this.m_szBodyNameHeader);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Cancel event subscribed in GetPrintDocument. The flag is read by
        /// BeginPrint's parse wait loop.
        /// </summary>
        protected void OnCancel()
        {
            // キャンセルフラグを立てる
            m_bCancel = true;
        }

        /// <summary>よく使うエディタの色／フォントの設定は開始時／終了時に復元させちゃう</summary>
        protected override void RestoreEditingSettings()
        {
            // 印刷時は何もしない
        }
    }
}
