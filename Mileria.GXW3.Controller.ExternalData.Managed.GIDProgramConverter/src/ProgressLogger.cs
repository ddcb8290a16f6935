/*
 * Collects conversion errors, warnings and information for the project's output window, then
 * redisplays them once conversion ends, with jump targets resolved against the project tree.
 * Callers first describe the current location through SetMainType, SetMainName, SetSubType and
 * SetSubName, and each of these resets the levels below it. Each Write of an Error, Warning or
 * Info copies that location into a recorded entry and at once shows a row without jump data. The
 * Change and Remove methods rewrite the locations of entries already recorded. UpdateOutputWindow
 * closes the live pass, reinitialises the window, looks up each entry's element, drops entries
 * whose required element is missing, re-adds the rest with jump IDs and reports error and warning
 * totals.
 */
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;

    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.Utility.Managed;
    using Mileria.GXW3.Utility.Managed.GIDProgramConverter;


    using EntityProject = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

    /// <summary>
    /// GIDProgram変換失敗時のログを回収するためのクラス
    /// </summary>
    public class ProgressLogger : IProgressLogger
    {
        //// ---------- 定数定義 ----------
        /// <summary> エラーが新規にアイテムとして挿入される毎にIncrementする。</summary>
        private uint rowNumber = 1;

        /// <summary> オートメーション関連の出力ウィンドウのインタフェースを取得する。</summary>
        private IOutput outputWindow;

        /// <summary> 出力ウィンドウに追加されている情報のリスト。</summary>
        private IList<OutputWindowEntry> outputWindowEntries = new List<OutputWindowEntry>();

        /// <summary> 現在のジャンプ情報。</summary>
        private JumpInfo currentJumpData;

        /// <summary> ジャンプパート情報文字列フォーマット。</summary>
        private readonly string JumpPartInfo = "\tPI=Row={0},Col={1:D}";

        /// <summary> ジャンプパート情報付き文字列フォーマット。</summary>
        private readonly string JumpFullInfo = "ID={0}\tT={1}";

        /// <summary> 出力ウィンドウ表示文字列フォーマット。</summary>
        private readonly string OutputRowFormat = "{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\n";

        /// <summary> データ名表示文字列制限値。</summary>
        private const int DataNameLengthLimit = 255;

        /// <summary>出力ウィンドウに表示する最大メッセージ数。</summary>
        private const int outputWindowMessageCountLimit = 10000;

        /// <summary>
        /// Number of Error rows handled since the last UpdateOutputWindow reset.
        /// AddOutputWindowItem compares it with outputWindowMessageCountLimit, and the final
        /// summary message reports it.
        /// </summary>
        private uint errorCount;

        /// <summary>
        /// Warning counterpart of errorCount. It follows the same limit and reset rules and also
        /// appears in the summary.
        /// </summary>
        private uint warningCount;

        /// <summary>
        /// Info counterpart of errorCount. It is checked against the limit but does not appear in
        /// the summary text.
        /// </summary>
        private uint informationCount;

        /// <summary>
        /// When true, BuildItem shows the placeholder string in the line-number column instead of
        /// the actual line number.
        /// </summary>
        private bool isLibrary;
        /// <summary>
        /// Write-only switch. It affects only rows built after it is set, including rows re-added
        /// by UpdateOutputWindow.
        /// </summary>
        public bool IsLibrary
        {
            set
            {
                this.isLibrary = value;
            }
        }

        //// ---------- 実装 ----------

        /// <summary>
        /// 行番号データを初期化するコンストラクタ。
        /// </summary>
        public ProgressLogger(string asciiFilePath)
        {
            // プロダクトエラーにより引数のパスを受け取るのみで実際は利用していない
        }

        /// <summary>
        /// 出力ウィンドウを初期化します。
        /// </summary>
        /// <returns>成功した場合は true; それ以外の場合は false</returns>
        public bool InitializeOutputWindow()
        {
            // Restarts the row counter so that the first row of the new window pass is numbered 1.
            this.rowNumber = 1;
            // Returns false without touching the window when no output window element exists in
            // the project.
            IOutput localOutputWindow = this.LocalGetProjectOutput();
            if (null == localOutputWindow)
            {
                return false;
            }

            // Seven column headings, one for each of the seven placeholders in OutputRowFormat, in
            // the same order: row, level, line, type, name, message, jump information.
            List<string> property = new List<string>();
            property.Add(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0032));
            property.Add(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0033));
            property.Add(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0034));
            property.Add(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0035));
            property.Add(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0036));
            property.Add(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0037));
            property.Add(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0038));

            string processMsg = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0031);
            // Starts a new window pass stamped with the current time, the column headings and the
            // process message. The boolean result of the window call is passed straight back to
            // the caller.
            return localOutputWindow.Initialize(DateTime.Now, property, processMsg);
        }

        /// <summary>
        /// 必要なファイルをクローズする。
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// とりあえず値だけは出力する。
        /// ステールコードを回避するためデバッグ出力時は出力しないように修正。
        /// </summary>
        /// <param name="statusMsg">データ
        /// </param>
        /// <param name="debug">デバック出力する/しないの切り替え</param>
        /// <returns>出力成功か否か</returns>
        public bool Write(string statusMsg, bool debug)
        {
            // ステールコード対応として、デバッグ用の情報は出力しないように修正
            if (debug == false)
            {
                // Only non-debug text reaches the window, and it replaces the process status line
                // rather than adding a list row.
                IOutput localOutputWindow = this.LocalGetProjectOutput();
                if (null == localOutputWindow)
                {
                    // A missing output window is reported as failure. Debug text, by contrast,
                    // always reports success below even though nothing is shown.
                    return false;
                }

                return localOutputWindow.SetProcessStatus(statusMsg);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// LogTypeからメッセージを生成する。
        /// サブメッセージ lineNumber は文字列リソースからフォーマット取得後すぐ表示。
        /// </summary>
        /// <param name="type">情報の種類</param>
        /// <param name="lineNumber">行番号</param>
        /// <param name="statusMsg">データ</param>
        /// <param name="debug">デバック出力する/しないの切り替え</param>
        /// <param name="refId">Referenceを表すデータエレメント</param>
        /// <returns>出力成功か否か</returns>
        public bool Write(LogType type, int lineNumber, string statusMsg, bool debug = false, int refId = -1)
        {
            // A Message is not recorded as an entry. It only updates the process status line
            // through the two-argument Write.
            string strLog = statusMsg;

            if (type == LogType.Message)
            {
                return this.Write(strLog, debug);
            }

            // Stays true when debug is set, so debug calls record nothing and report success.
            bool outputWindowResult = true;
            if (debug == false)
            {
                // JumpInfo is a struct, so the entry receives a copy of the current location.
                // Later Set* calls do not alter it, and only the Change and Remove methods can
                // rewrite it.
                OutputWindowEntry entry = new OutputWindowEntry()
                {
                    Type = type,
                    JumpData = this.currentJumpData,
                    LineNo = lineNumber,
                    Message = strLog,
                    ReferenceId = refId,
                };
                // The entry is recorded before the window check, so UpdateOutputWindow can still
                // redisplay it even if the live row below cannot be added.
                this.outputWindowEntries.Add(entry);
                IOutput localOutputWindow = this.LocalGetProjectOutput();
                if (null == localOutputWindow)
                {
                    return false;
                }

                string dataType = string.Empty;
                string dataName = string.Empty;
                // Display type and name are derived from the current location. The live row
                // carries an empty jump string, and jump IDs are only attached when
                // UpdateOutputWindow rebuilds the list.
                this.GetDataTypeAndName(this.currentJumpData, out dataType, out dataName);
                outputWindowResult = this.AddOutputWindowItem(type, lineNumber, localOutputWindow, dataName, dataType, strLog, string.Empty);

                // Lets the UI process pending window messages so that rows appear while a long
                // conversion is still running.
                System.Windows.Forms.Application.DoEvents();
            }

            {
                strLog = type.ToString() + ": " + string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0008), lineNumber) + " " + strLog;
                this.Write(strLog, true);
            }

            return outputWindowResult;
        }

        /// <summary>
        /// Adds one row unless its type has already passed the display limit, and updates the row
        /// and per-type counters. UpdateOutputWindow relies on this to rebuild its counts while
        /// re-adding entries.
        /// </summary>
        private bool AddOutputWindowItem(LogType type, int lineNumber, IOutput output, string dataName, string dataType, string msg, string jumpInfo)
        {
            bool retValue = true;
            // The limit is checked before incrementing, so a row is still sent while the count
            // equals outputWindowMessageCountLimit. A type outside Error, Warning and Info is
            // never sent.
            if (((type == LogType.Error) && (this.errorCount <= outputWindowMessageCountLimit)) ||
                ((type == LogType.Warning) && (this.warningCount <= outputWindowMessageCountLimit)) ||
                ((type == LogType.Info) && (this.informationCount <= outputWindowMessageCountLimit)))
            {
                retValue = output.AddListItems(this.BuildItem(type, dataName, dataType, lineNumber, msg, jumpInfo));
            }

            // When a row is skipped for the limit, retValue stays true, so the counters still
            // advance. The summary therefore reports totals beyond what is shown. A failed
            // AddListItems leaves all counters unchanged.
            if (retValue == true)
            {
                // rowNumber is advanced only after BuildItem has used it, so rows are numbered 1,
                // 2, 3 and so on within a window pass.
                this.rowNumber++;
                if (type == LogType.Error)
                {
                    this.errorCount++;
                }
                else if (type == LogType.Warning)
                {
                    this.warningCount++;
                }
                else if (type == LogType.Info)
                {
                    this.informationCount++;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Maps a location to the texts shown in the type and name columns. Both start as the same
        /// placeholder string, and BuildItem later blanks a name that equals its type back to that
        /// placeholder.
        /// </summary>
        private void GetDataTypeAndName(JumpInfo jumpData, out string dataType, out string dataName)
        {
            // Project, Version, Resource, Parameter and UserLibrary change only the type, so their
            // name column stays the placeholder.
            dataType = dataName = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0026);
            switch (jumpData.MainType)
            {
                case ProjectElementType.Project:
                    {
                        dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0018);
                    }
                    break;
                case ProjectElementType.Version:
                    {
                        dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0019);
                    }
                    break;
                case ProjectElementType.Resource:
                    {
                        dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0020);
                    }
                    break;
                case ProjectElementType.Parameter:
                    {
                        dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0021);
                    }
                    break;
                case ProjectElementType.Task:
                    {
                        dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0022);
                        // MainName is compared with the empty string only. A name longer than the
                        // limit is truncated by CutDataName.
                        if (jumpData.MainName != string.Empty)
                        {
                            dataName = this.CutDataName(jumpData.MainName);
                        }

                        // A sub name is appended only under a Program sub type. For example,
                        // MainName "T1" with Program "P1" gives "T1/P1".
                        if ((jumpData.SubType == ProjectElementType.Program) && (jumpData.SubName != string.Empty))
                        {
                            dataName = dataName + "/" + this.CutDataName(jumpData.SubName);
                        }
                    }

                    break;
                case ProjectElementType.Program:
                case ProjectElementType.FunctionBlock:
                case ProjectElementType.Function:
                    {
                        // The three POU kinds share this block and are told apart here to pick
                        // their type text.
                        if (jumpData.MainType == ProjectElementType.FunctionBlock)
                        {
                            dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0024);
                        }
                        else if (jumpData.MainType == ProjectElementType.Function)
                        {
                            dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0025);
                        }
                        else
                        {
                            dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0023);
                        }

                        if (jumpData.MainName != string.Empty)
                        {
                            dataName = this.CutDataName(jumpData.MainName);
                        }

                        // Header and Body extend the type text, for example "Program/Body".
                        // Transition and Action instead replace the type text and append the sub
                        // name to the POU name, for example "Main/Step1".
                        switch (jumpData.SubType)
                        {
                            case ProjectElementType.Header:
                                {
                                    dataType = dataType + "/" + Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0027);
                                }

                                break;
                            case ProjectElementType.Body:
                                {
                                    dataType = dataType + "/" + Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0028);
                                }

                                break;
                            case ProjectElementType.Transition:
                                {
                                    dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0029);
                                    if (jumpData.SubName != string.Empty)
                                    {
                                        dataName = dataName + "/" + this.CutDataName(jumpData.SubName);
                                    }
                                }

                                break;
                            case ProjectElementType.Action:
                                {
                                    dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0030);
                                    if (jumpData.SubName != string.Empty)
                                    {
                                        dataName = dataName + "/" + this.CutDataName(jumpData.SubName);
                                    }
                                }

                                break;
                            default:
                                break;
                        }
                    }

                    break;
                case ProjectElementType.GVL:
                case ProjectElementType.DTV_GVL:
                    {
                        // Both GVL and DTV_GVL show the same type text. Their main name is used
                        // without truncation.
                        dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0040);
                        if (jumpData.MainName != string.Empty)
                        {
                            dataName = jumpData.MainName;
                        }
                    }

                    break;
                case ProjectElementType.DUT:
                    {
                        dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0041);
                        if (jumpData.MainName != string.Empty)
                        {
                            dataName = this.CutDataName(jumpData.MainName);
                        }
                    }

                    break;
                case ProjectElementType.UserLibrary:
                    {
                        dataType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0042);
                    }

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Keeps the first DataNameLengthLimit characters and marks the cut. For example, a
        /// 300-character name becomes the first 255 characters plus "...", 258 characters in all.
        /// </summary>
        private string CutDataName(string dataName)
        {
            if (dataName.Length > DataNameLengthLimit)
            {
                return dataName.Substring(0, DataNameLengthLimit) + "...";
            }

            return dataName;
        }

        /// <summary>
        /// 出力ウィンドウを変換結果情報で更新する
        /// </summary>
        /// <returns>出力が成功したか否か</returns>
        public bool UpdateOutputWindow()
        {
            // Without an output window nothing is rebuilt, and the recorded entries are kept.
            IOutput localOutputWindow = this.LocalGetProjectOutput();
            if (null == localOutputWindow)
            {
                return false;
            }

            // Counters restart because AddOutputWindowItem recounts the entries as they are
            // re-added below.
            this.errorCount = 0;
            this.warningCount = 0;
            this.informationCount = 0;
            // Closes the live pass. The flag is true when at least one row was added, since
            // rowNumber starts at 1 and grows once for each added row.
            localOutputWindow.Completion(DateTime.Now, 100, (1 != this.rowNumber), string.Empty);
            // Opens a fresh pass, which also resets rowNumber to 1 for the rebuilt list. Its
            // return value is not checked.
            this.InitializeOutputWindow();
            IRoot root = new EntityProvider().FindRoot("Project");
            IElement[] poues = null;
            IElement[] datas = null;
            IElement[] files = null;
            // The two global label tables are found once, by name and ignoring case. GVL entries
            // use "Global" and DTV_GVL entries use "DTV".
            IElement[] globalLabels = ((IElement)root).FindDescendants(EntityProject.Types.GlobalLabel);
            IGlobalLabel globalVars = null;
            IGlobalLabel globalDtvs = null;
            if (null != globalLabels)
            {
                // GlobalとDTVは名前で検索する
                globalVars = globalLabels.FirstOrDefault(elem => string.Equals(elem.Name, "Global", StringComparison.OrdinalIgnoreCase)) as IGlobalLabel;
                globalDtvs = globalLabels.FirstOrDefault(elem => string.Equals(elem.Name, "DTV", StringComparison.OrdinalIgnoreCase)) as IGlobalLabel;
            }

            // Index-based loop because entries may be removed during iteration. A removal leaves
            // index unchanged, so the next entry, now shifted into this slot, is not skipped.
            int index = 0;
            while (index < this.outputWindowEntries.Count)
            {
                OutputWindowEntry entry = this.outputWindowEntries[index];
                string strDataType;
                string strDataObjectID = string.Empty;
                string strDataName;

                IElement element = null;
                bool isNeedDel = false;

                // Recomputes the display texts from the entry's stored location, which the Change
                // and Remove methods may have rewritten since the live row.
                this.GetDataTypeAndName(entry.JumpData, out strDataType, out strDataName);

                // Entries whose sub name equals this resource string skip element lookup and
                // removal. They are re-added with an empty jump string.
                if (Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0039) != entry.JumpData.SubName)
                {
                    switch (entry.JumpData.MainType)
                    {
                        case ProjectElementType.GVL:
                        case ProjectElementType.DTV_GVL:
                            {
                                // GVL entries resolve against the "Global" table and DTV_GVL
                                // entries against the "DTV" table. element is set only when the
                                // sub name parses as a row number that the table knows.
                                IGlobalLabel globalLabel = entry.JumpData.MainType == ProjectElementType.GVL ? globalVars : globalDtvs;
                                strDataObjectID = this.CheckRowAndCreateJumpData(globalLabel, entry, ref element);
                                isNeedDel = entry.JumpData.CheckElement;
                            }

                            break;
                        case ProjectElementType.DUT:
                            {
                                // POU, structure and program-file lists are fetched lazily on
                                // first need and reused for the remaining entries.
                                if (null == datas)
                                {
                                    datas = ((IElement)root).FindDescendants(EntityProject.Types.StructureData);
                                }

                                if (null != datas)
                                {
                                    // The structure is matched ignoring case against the display
                                    // name computed above, not against MainName.
                                    IStructureData data = datas.FirstOrDefault(elem => string.Equals(elem.Name, strDataName, StringComparison.InvariantCultureIgnoreCase)) as IStructureData;
                                    strDataObjectID = this.CheckRowAndCreateJumpData(data, entry, ref element);
                                    // Overrides whatever the row lookup set. The entry therefore
                                    // counts as found whenever the structure exists, even if no
                                    // row matched.
                                    element = data;
                                }

                                isNeedDel = entry.JumpData.CheckElement;
                            }

                            break;
                        case ProjectElementType.Program:
                        case ProjectElementType.FunctionBlock:
                        case ProjectElementType.Function:
                            {
                                if (null == poues)
                                {
                                    poues = ((IElement)root).FindDescendants(EntityProject.Types.Pou);
                                }

                                if (null != poues)
                                {
                                    // The POU is matched by MainName ignoring case. If none is
                                    // found, element stays null and the entry becomes a removal
                                    // candidate.
                                    element = poues.FirstOrDefault(elem => string.Equals(elem.Name, entry.JumpData.MainName, StringComparison.InvariantCultureIgnoreCase));
                                    if (element != null)
                                    {
                                        switch (entry.JumpData.SubType)
                                        {
                                            case ProjectElementType.Header:
                                                {
                                                    // A Header jump targets the POU's first local label
                                                    // table, using the sub name as the row number. For
                                                    // any sub type not listed here, element remains the
                                                    // POU and the jump string stays empty.
                                                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILocalLabel localLabel = element.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel).FirstOrDefault() as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILocalLabel;
                                                    strDataObjectID = this.CheckRowAndCreateJumpData(localLabel, entry, ref element);
                                                }

                                                break;
                                            case ProjectElementType.Body:
                                            case ProjectElementType.Transition:
                                            case ProjectElementType.Action:
                                                {
                                                    IPou pou = element as IPou;
                                                    if (null != pou)
                                                    {
                                                        // Default target: the SFC body for SFC POUs,
                                                        // otherwise the first ordinary body.
                                                        IElement elementBody = pou.LangType == POU_LANG_TYPE.SFC ? ((IElement)pou).FindDescendants(EntityProject.Types.SfcBody).FirstOrDefault() : ((IElement)pou).FindDescendants(EntityProject.Types.Body).FirstOrDefault();
                                                        if (ProjectElementType.Transition == entry.JumpData.SubType || ProjectElementType.Action == entry.JumpData.SubType)
                                                        {
                                                            // Transition and Action require a body whose name
                                                            // matches the sub name. If none matches, elementBody
                                                            // becomes null, the jump string is empty and the
                                                            // entry becomes a removal candidate.
                                                            elementBody = element.FindDescendants(EntityProject.Types.Body).FirstOrDefault(elem => string.Equals(elem.Name, entry.JumpData.SubName, StringComparison.InvariantCultureIgnoreCase));
                                                        }
                                                        else
                                                        {
                                                            // For Body, a body whose name matches the sub name
                                                            // takes precedence over the default, but the default
                                                            // is kept when none matches.
                                                            IElement sfcElement = ((IElement)pou).FindDescendants(EntityProject.Types.Body).FirstOrDefault(elem => string.Equals(elem.Name, entry.JumpData.SubName, StringComparison.InvariantCultureIgnoreCase));
                                                            if (null != sfcElement)
                                                            {
                                                                elementBody = sfcElement;
                                                            }
                                                        }

                                                        // With an empty element name, CreateJumpData gives
                                                        // the body's ID, plus a graphic object suffix when
                                                        // the entry carries a reference ID.
                                                        strDataObjectID = this.CreateJumpData(elementBody, string.Empty, false, -1, entry.ReferenceId);

                                                        element = elementBody;
                                                    }
                                                }

                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }

                                isNeedDel = entry.JumpData.CheckElement;
                            }

                            break;
                        case ProjectElementType.Task:
                            {
                                if (null == files)
                                {
                                    files = ((IElement)root).FindDescendants(EntityProject.Types.ProgramFile);
                                }

                                if (null != files)
                                {
                                    // A program file is matched by MainName. A found file gives
                                    // its ID as the jump string.
                                    element = files.FirstOrDefault(elem => string.Equals(elem.Name, entry.JumpData.MainName, StringComparison.InvariantCultureIgnoreCase));
                                    strDataObjectID = this.CreateJumpData(element);
                                }

                                isNeedDel = entry.JumpData.CheckElement;
                            }

                            break;
                        default:
                            break;
                    }

                    // Only entries marked for checking are dropped when their element was not
                    // found. Entries cleared by SetDoNotCheckElement are kept without a jump
                    // target.
                    if (isNeedDel == true && null == element)
                    {
                        // Removes this entry instance. The loop then continues without
                        // incrementing index.
                        this.outputWindowEntries.Remove(entry);
                        continue;
                    }
                }

                index++;
                // Re-adds the entry with its resolved jump string. This also rebuilds the row
                // numbers and per-type counts used in the summary below.
                this.AddOutputWindowItem(entry.Type, entry.LineNo, localOutputWindow, strDataName, strDataType, entry.Message, strDataObjectID);
            }

            // Formats the error and warning totals of the rebuilt list for the closing status.
            string processMesg = string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0010), this.errorCount, this.warningCount);
            localOutputWindow.Completion(DateTime.Now, 100, (1 != this.rowNumber), processMesg);

            // LogType.Message is not recorded. It goes to the process status line with the totals
            // and the current time in general date/time form.
            this.Write(LogType.Message, 0, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.CNVID_INFO_0002), this.errorCount, this.warningCount, DateTime.Now.ToString("G")), false);

            // Clears the recorded entries so that the next conversion starts with an empty list.
            // The counters keep their totals until the next UpdateOutputWindow call.
            this.outputWindowEntries.Clear();

            return true;
        }

        /// <summary>
        /// Treats the entry's sub name as a row number in a label table. For example, sub name "12"
        /// with GetRowID(12) returning 5 gives "&lt;ElemId&gt;\tPI=Row=5,Col=2" and sets element to
        /// the table.
        /// </summary>
        private string CheckRowAndCreateJumpData(ILabelBase labelList, OutputWindowEntry entry, ref IElement element)
        {
            int rowIndex;
            string jumpData = string.Empty;
            #region add
            int rowNumber;
            // A null table or a non-numeric sub name yields an empty jump string and leaves
            // element untouched.
            if (null != labelList && int.TryParse(entry.JumpData.SubName, out rowNumber))
            {
                // GetRowID returns -1 for an unknown row. In that case no jump is produced and
                // element is left unchanged.
                if (-1 != (rowIndex = labelList.GetRowID(rowNumber)))
                {
                    jumpData = this.CreateJumpData(labelList, entry.JumpData.SubName, true, rowIndex, -1);
                    element = labelList;
                }
            }

            #endregion
            return jumpData;
        }

        /// <summary>
        /// Builds the jump string for an element. A null element, or a non-default name passed
        /// without a row, gives the empty string.
        /// </summary>
        private string CreateJumpData(IElement element, string elementName = "", bool withRow = false, int rowId = -1, int refId = -1)
        {
            string jumpOf = string.Empty;
            if (null != element)
            {
                // An empty name, or the default sub name set by SetSubType, selects a plain
                // element jump. For example, refId 7 gives "<ElemId>\tPI=GraphicObjectId=7".
                if (elementName == Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0012) || elementName == string.Empty)
                {
                    jumpOf = element.ElemId.ToString();
                    if (-1 != refId)
                    {
                        jumpOf += "\tPI=GraphicObjectId=" + refId.ToString();
                    }
                }
                else if (true == withRow)
                {
                    // The column value passed to the format is always 2. For example, rowId 5
                    // gives "<ElemId>\tPI=Row=5,Col=2".
                    jumpOf = element.ElemId.ToString() + string.Format(this.JumpPartInfo, rowId,2);
                }
            }

            return jumpOf;
        }

        /// <summary>
        /// Formats one tab-separated window row from the current rowNumber, a level text, the line,
        /// the type, the name, the message and the optional jump information.
        /// </summary>
        private string BuildItem(LogType logType, string elementName, string elementType, int lineNo, string message, string jumpData)
        {
            // Types other than Error, Warning and Info keep this default level text.
            string dataLevel = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0044);

            string jumpInfo = string.Empty;

            if (logType == LogType.Error)
            {
                dataLevel = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0047);
            }
            else if (logType == LogType.Warning)
            {
                dataLevel = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0046);
            }
            else if (logType == LogType.Info)
            {
                dataLevel = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0045);
            }

            // An Unknown type shows as the placeholder text. Otherwise, a name identical to its
            // type is replaced by the placeholder so that the same text is not shown twice.
            if (elementType == ProjectElementType.Unknown.ToString())
            {
                elementType = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0026);
            }
            else if (elementType == elementName)
            {
                elementName = Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0026);
            }

            // The jump column is filled only when a jump string exists. For example, jump "42"
            // with level text L gives "ID=42\tT=L".
            if (jumpData != string.Empty)
            {
                jumpInfo = string.Format(this.JumpFullInfo, jumpData, dataLevel);
            }

            // Line numbers below 1, and every line when isLibrary is set, show as the placeholder
            // string.
            string lineNum = (lineNo < 1) || isLibrary ? Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0026) : lineNo.ToString();

            return string.Format(this.OutputRowFormat, this.rowNumber, dataLevel, lineNum, elementType, elementName, message, jumpInfo);
        }

        /// <summary>
        /// 対象外データの登録を認可する関数。
        /// </summary>
        public void SetDoNotCheckElement()
        {
            // Must be called after SetMainType, because SetMainType turns checking back on. It
            // affects only entries written afterwards.
            this.currentJumpData.CheckElement = false;
        }

        /// <summary>
        /// 現在のジャンプ情報のデータ種別を更新します。
        /// </summary>
        /// <param name="type">更新後データ種別</param>
        public void SetMainType(ProjectElementType type)
        {
            // Starts a new location: checking is turned on, and for the listed types a default
            // display name is applied, which in turn resets the sub type and sub name.
            this.currentJumpData.MainType = type;
            this.currentJumpData.CheckElement = true;
            // Types not listed here, such as FunctionBlock, Function, GVL or UserLibrary, keep the
            // previous main name until SetMainName is called.
            switch (type)
            {
                case ProjectElementType.Project:
                    this.SetMainName(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0018));
                    break;
                case ProjectElementType.Version:
                    this.SetMainName(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0019));
                    break;
                case ProjectElementType.Resource:
                    this.SetMainName(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0020));
                    break;
                case ProjectElementType.Parameter:
                    this.SetMainName(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0021));
                    break;
                case ProjectElementType.Task:
                    this.SetMainName(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0022));
                    break;
                case ProjectElementType.Program:
                    this.SetMainName(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0023));
                    break;
                case ProjectElementType.DUT:
                    this.SetMainName(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0041));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 現在のジャンプ情報の出力ウィンドウ表示名を更新します。
        /// </summary>
        /// <param name="name">変更後表示名</param>
        public void SetMainName(string name)
        {
            // Setting the name always clears the lower levels: the sub type becomes Unknown and
            // the sub name becomes the default.
            this.currentJumpData.MainName = name;
            this.SetSubType(ProjectElementType.Unknown);
        }

        /// <summary>
        /// 現在のジャンプ情報のブレーク情報データ種別を更新します。
        /// </summary>
        /// <param name="type">変更後データ種別</param>
        public void SetSubType(ProjectElementType type)
        {
            // Always resets the sub name to the default string, which CreateJumpData treats as "no
            // specific row". SetSubName must therefore follow SetSubType when a sub name is
            // needed.
            this.currentJumpData.SubType = type;
            this.SetSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0012));
        }

        /// <summary>
        /// 現在のジャンプ情報のブレーク情報出力ウィンドウ表示名を更新します。
        /// </summary>
        /// <param name="name">変更後表示名</param>
        public void SetSubName(string name)
        {
            // Only the sub name changes. Entries recorded earlier keep their own copies.
            this.currentJumpData.SubName = name;
        }

        /// <summary>
        /// GVLサブネームに紐づいた型配列の原因となったジャンプデータをDTVのジャンプデータに更新します。
        /// </summary>
        /// <param name="dtvSubName">DTVサブネーム</param>
        public void ChangeGvlJumpDataToDtvGvlJumpData(string dtvSubName)
        {
            (from e in this.outputWindowEntries
                where e.JumpData.MainType == this.currentJumpData.MainType
                && e.JumpData.MainName == this.currentJumpData.MainName
                && e.JumpData.SubType == this.currentJumpData.SubType
                && e.JumpData.SubName == this.currentJumpData.SubName
                select e).ToList().ForEach(e => { e.ChangeGvlJumpDataToDtvGvlJumpData(dtvSubName); });
        }

        /// <summary>
        /// 指定データ種別を対象とした出力ウィンドウ登録済みジャンプ情報の出力ウィンドウ表示名を変更します。
        /// </summary>
        /// <param name="searchType">検索対象データ種別</param>
        /// <param name="oldMainName">変更前表示名</param>
        /// <param name="newMainName">変更後表示名</param>
        public void ChangeJumpDataMainName(ProjectElementType searchType, string oldMainName, string newMainName)
        {
            (from e in this.outputWindowEntries
                where e.JumpData.MainType == searchType
                && e.JumpData.MainName == oldMainName
                select e).ToList().ForEach(e => { e.JumpData.MainName = newMainName; });
        }

        /// <summary>
        /// 出力ウィンドウに登録しているジャンプ情報のサブネームを、引数で指定された
        /// ID数以上のものに付け替える。
        /// </summary>
        /// <param name="minReferenceId">付け替え対象の下限ID数</param>
        /// <param name="newSubName">新しく付けられるサブネーム</param>
        public void ChangeJumpDataSubName(int minReferenceId, string newSubName)
        {
            (from e in this.outputWindowEntries
                   where e.JumpData.MainType == this.currentJumpData.MainType
                   && e.JumpData.MainName == this.currentJumpData.MainName
                   && e.JumpData.SubName == this.currentJumpData.SubName
                   && e.ReferenceId >= minReferenceId
               select e).ToList().ForEach(e => { e.JumpData.SubName = newSubName; });
        }

        /// <summary>
        /// filter条件に合致するジャンプ情報からブレーク情報出力ウィンドウ表示名を削除します。
        /// </summary>
        public void RemoveJumpInfo()
        {
            (from Entry in this.outputWindowEntries
                where Entry.JumpData.MainType == this.currentJumpData.MainType
                && Entry.JumpData.MainName == this.currentJumpData.MainName
                && Entry.JumpData.SubType == this.currentJumpData.SubType
                && Entry.JumpData.SubName == this.currentJumpData.SubName
                select Entry).ToList().ForEach(Entry => { Entry.JumpData.SubName = string.Empty; });
            // After clearing the sub name in matching entries, the current sub name returns to the
            // default, so entries written later are no longer matched by it.
            this.SetSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.LogID_INFO_0012));
        }

        /// <summary>
        /// プロジェクトの出力ウィンドウを取得します。
        /// </summary>
        /// <returns>出力ウィンドウ</returns>
        private IOutput LocalGetProjectOutput()
        {
            // The window is searched for only until it is found. A null result is not cached, so
            // each later call searches again.
            if (null == this.outputWindow)
            {
                using (EntityProvider provider = new EntityProvider())
                {
                    // The first Output element under "Project" is taken. The provider is disposed
                    // right after the lookup, while the found window reference is kept for reuse.
                    this.outputWindow = provider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow.Types.Output, "Project") as IOutput;
                }
            }

            return this.outputWindow;
        }

        ///// <summary>
        ///// 変換中に出力するメッセージウィンドウに必要な情報を格納する構造体。
        ///// </summary>
        private class OutputWindowEntry
        {
            /// <summary>情報の種類</summary>
            public LogType Type;

            /// <summary>行番号</summary>
            public int LineNo;

            /// <summary>ジャンプ情報</summary>
            public JumpInfo JumpData;

            /// <summary>メッセージ</summary>
            public string Message;

            /// <summary>Referenceを表すデータエレメント</summary>
            public int ReferenceId;

            /// <summary>
            /// GVL由来の出力ウィンドウジャンプ情報をDTV由来のジャンプ情報と取り替えます。
            /// </summary>
            /// <param name="dtvSubName">DTVサブネーム</param>
            public void ChangeGvlJumpDataToDtvGvlJumpData(string dtvSubName)
            {
                // The entry now resolves against the "DTV" global label table in
                // UpdateOutputWindow. It is selected in the outer method by matching all four
                // location fields of the current jump information, while the check flag is
                // ignored.
                this.JumpData.MainType = ProjectElementType.DTV_GVL;
                // The new sub name is what UpdateOutputWindow parses as the row number in the DTV
                // table.
                this.JumpData.SubName = dtvSubName;
            }
        }

        /// <summary>
        /// 出力ウィンドウへのジャンプ情報を格納する構造体
        /// </summary>
        private struct JumpInfo
        {
            /// <summary>
            /// ジャンプ先データ種別
            /// </summary>
            public ProjectElementType MainType;

            /// <summary>
            /// 出力ウィンドウでのジャンプ先表示名
            /// </summary>
            public string MainName;

            /// <summary>
            /// ジャンプ先ブレーク情報データ種別
            /// </summary>
            public ProjectElementType SubType;

            /// <summary>
            /// ジャンプ先ブレーク情報出力ウィンドウ表示名
            /// </summary>
            public string SubName;

            /// <summary>
            /// 登録しているジャンプ情報の有無を調べる必要の有無
            /// </summary>
            public bool CheckElement;
        }
    }
}
