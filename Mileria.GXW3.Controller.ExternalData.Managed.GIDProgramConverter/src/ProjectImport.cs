/*
 * Reads an ASCII program export into an in-memory Project model by sending each top-level keyword
 * line to a section importer. The section importers continue from the line position held by the
 * common base. After a successful parse, SFC POUs are moved into tasks of their own and numbered
 * up to a CPU-dependent block limit, and variable types whose letter case differs from a declared
 * FB or structure are respelled. Separate entry points read the file header to find the CPU type,
 * falling back to a family dialog, and rename imported SDTs, tasks, global lists and POUs that
 * clash with the open project, rewriting every reference to them. The nested library importer runs
 * a fresh ProjectImport on each unpacked library into the same Project.
 */
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    using Mileria.GXW3.Controller.Checker.Managed;
    using Mileria.GXW3.Dialog.ImportExport.PLCFamilyDialog;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.Product;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using ProjectProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
    using ProductTypes = Mileria.GXW3.Entity.Managed.Base.Product.Types;

    /// <summary>Class for importing project to GID data using GID program converter.</summary>
    public class ProjectImport : ImportCommon
    {
        #region Constants
        /// <summary>
        /// Highest zero-based SFC block number per task for each CPU class, so a task holds one
        /// more SFC POU than the value. For example, 319 allows blocks 0 to 319, which is 320 POUs.
        /// GetMaxSFCBlockNumber picks one of these three values.
        /// </summary>
        protected const ushort SFCBlock_RnCPU_Max_No    = 319;
        protected const ushort SFCBlock_RnMidCPU_Max_No = 127;
        protected const ushort SFCBlock_FXVCPU_Max_No   = 31;
        #endregion

        /// <summary>
        /// ConvertVersion splits a version line on these characters and takes the second piece. For
        /// a line such as "VERSION:3.1.0" that gives "VERSION" and "3.1.0", and the second
        /// separator then splits "3.1.0" into its levels.
        /// </summary>
        protected static readonly char[] VersionInfoSeparators = new char[] { ':', '*' };
        protected static readonly char[] VersionLevelSeparator = new char[] { '.' };

        /// <summary>
        /// Backing field for the lazily resolved checker service that GetUniqueTaskName uses to
        /// validate task names.
        /// </summary>
        protected ICheckerController _checkerController;
        protected ICheckerController checkerController
        {
            get
            {
                // The service is requested only while the field is null, so every later read
                // reuses the first instance obtained.
                if (null == _checkerController)
                {
                    ServiceProvider provider = new ServiceProvider();
                    provider.ProvideService<ICheckerController>(out _checkerController);
                }

                return _checkerController;
            }
        }

        /// <summary>
        /// Backing field for the open project, looked up on first use; its PCType is passed to
        /// every checker call in GetUniqueTaskName.
        /// </summary>
        protected IProject _openProject;
        protected IProject openProject
        {
            get
            {
                if (null == _openProject)
                {
                    // The provider is disposed when the using block ends, but the element found is
                    // kept in _openProject for later reads.
                    using (EntityProvider provider = new EntityProvider())
                    {
                        if (null != provider)
                        {
                            IRoot root = provider.FindRoot("Project");
                            if (null != root)
                            {
                                // The first Project descendant is taken. If the cast with "as"
                                // gives null, the field stays null and the next read repeats the
                                // lookup.
                                IElement[] project = root.FindDescendants(ProjectProjectTypes.Project);
                                if (null != project)
                                {
                                    _openProject = project[0] as IProject;
                                }
                            }
                        }
                    }
                }
                return _openProject;
            }
        }

        /// <summary>Constructor of ProjectImport.</summary>
        /// <param name="logger">Logger to write logs and progress infomation.</param>
        public ProjectImport(ProgressLogger logger)
        {
            // The logger is kept on the common base so that the section importers and the renaming
            // helpers below report through it.
            progressLogger = logger;

            // Stays false unless every lookup below succeeds and the language list contains the
            // SFC language id.
            OpenedProjectSfcSupport = false;
            using (EntityProvider provider = new EntityProvider())
            {
                if (null != provider)
                {
                    IRoot root = provider.FindRoot("Project");
                    if (null != root)
                    {
                        IElement[] project = root.FindDescendants(ProjectProjectTypes.Project);
                        if (null != project)
                        {
                            // This local shadows the openProject property and performs its own
                            // lookup, so constructing an importer does not fill _openProject.
                            IProject openProject = project[0] as IProject;
                            if (null != openProject)
                            {
                                IPCSeries pcSeries = provider.FindFirstElement(ProductTypes.PCSeries) as IPCSeries;
                                if (null != pcSeries)
                                {
                                    List<stPCLanguage> languageList;
                                    // Gets the languages the project's PC type supports; the
                                    // support flag is true when any entry has the SFC id.
                                    pcSeries.GetProgramLanguageList(openProject.PCType, out languageList);
                                    // 3: SFC language
                                    OpenedProjectSfcSupport = languageList.Any(o => { return o.iLanguageId.Equals(3); });
                                }
                            }
                        }
                    }
                }
            }

        }

        
        #region Import
        /// <summary>
        /// Decodes the whole byte buffer with the given encoding and splits it with
        /// StreamReader.ReadLine. ReadLine treats CR, LF and CRLF each as one line end, so a lone
        /// CR starts a new line. Disposing the reader also closes the MemoryStream. An empty buffer
        /// gives an empty array.
        /// </summary>
        private static string[] InternalReadAllLines(byte[] bytes, Encoding encoding)
        {
            MemoryStream ms = new MemoryStream(bytes);
            List<string> lines = new List<string>();
            using (StreamReader sr = new StreamReader(ms, encoding))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }
            return lines.ToArray();
        }

        /// <summary>Import project data on GID file for GX Works3.</summary>
        /// <param name="filePath">Path to target file to import.</param>
        /// <param name="project">Project properties of GID data.</param>
        /// <param name="tempFolder">Temporary folder to use when importing.</param>
        /// <param name="isLibrary">Flag whether project is library.</param>
        /// <param name="skipBody">If skipBody is true, don't import body so Pou is empty.</param>
        /// <returns>Whether import is succeeded or not.</returns>
        public bool Import(string filePath, Project project, string tempFolder, bool isLibrary, bool skipBody)
        {
            // Logger context is set first, so messages raised while reading the file are
            // attributed to the project and to its library or non-library kind.
            this.SetProgressLoggerIsLibrary(isLibrary);
            this.SetProgressLoggerMainType(ProjectElementType.Project);
            bool ret = true;
            // ImportCommon.Project is static, so the section importers created below, which take
            // no project argument, see this same instance. A nested library import reassigns it to
            // the same object.
            ImportCommon.Project = project;
            project.FilePath = filePath;
            try
            {
                if (File.Exists(project.FilePath))
                {
                    // The whole file is read as bytes so that line endings can be patched before
                    // decoding.
                    byte[] content = File.ReadAllBytes(project.FilePath);
                    // Scans backwards. Wherever a CR byte follows another CR, the earlier one is
                    // replaced with the Remark2Mark byte, so "A CR CR LF B" reads as "A<mark>" and
                    // "B" instead of "A", "", "B". Because of the backward order, three CRs in a
                    // row become CR, mark, CR.
                    for (int i = content.Length - 1; i >= 0; i--)
                    {
                        if (content[i] == 0x0D && i > 0 && content[i - 1] == 0x0D)
                        {
                            content[i - 1] = Convert.ToByte(Remark2Mark);
                        }
                    }
                    // Code page 1252 maps each byte to exactly one character, so the marks written
                    // above survive decoding.
                    this.Content = InternalReadAllLines(content, Encoding.GetEncoding(1252));
                }
                else
                {
                    // A missing file is reported and ret is set to false, which skips parsing and
                    // the post-processing steps.
                    this.SetProcessStatus(LogType.Error, Mileria.GXW3.Standard.Managed.Singleton<StringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_Str_10e30d02d_6c42_4736_9758_b847a03c384d));
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or decoding is logged with its message. As with a
                // missing file, parsing is skipped.
                this.SetProcessStatus(LogType.Error, Mileria.GXW3.Standard.Managed.Singleton<StringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_Str_052c2dcf_c7e3_4551_87eb_3185334ec812));
                this.WriteLog(LogType.Error, "Exception: " + ex.Message);
                ret = false; // exception
            }

            // One "Global" list gathers the variables from every VAR_GLOBAL section and from the
            // CONFIGURATION section. It is added to the project only if it ends up non-empty.
            GVL globalVar = new GVL();
            globalVar.Name = "Global";

            if (ret)
            {
                this.SetProcessStatus(LogType.Info, Mileria.GXW3.Standard.Managed.Singleton<StringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_Str_a0080a5e_6a57_4095_bb01_31276e48a3e8));

                // Reset once per Import call, including the nested calls made for user libraries,
                // before the first section is read.
                GlobalVariableImport.ResetLineIndex();

                // The first line is processed before GetNextLine is called, so the opening keyword
                // is dispatched too. After each section importer returns, the loop advances from
                // wherever that importer stopped.
                string line = this.GetCurrentLine();
                do
                {
                    this.SetProgressLoggerMainType(ProjectElementType.Project);
                    // The switch key is the text before the first space, so "FUNCTION_BLOCK Motor"
                    // dispatches on "FUNCTION_BLOCK". Because the key never contains a space, a
                    // "VAR_GLOBAL CONSTANT" line is dispatched on "VAR_GLOBAL".
                    int target = line.IndexOf(" ");
                    switch (target > -1 ? line.Substring(0, target) : line)
                    {
                        // The header line triggers the version read, which consumes the next line.
                        // A false result ends the loop.
                        case "(*SOFTCONTROL:":
                            ret = ImportVersion(project.Version);
                            break;
                        case "PARAMETER_SECTION":
                            ret = new ParameterImport().Import(project.Param);
                            break;
                        case "CONFIGURATION":
                            // Stores the current line index plus one on the project before the
                            // configuration importer moves the position.
                            project.LinePosition = GetCurrentLineIndex() + 1;
                            ret = new ConfigurationImport().Import(project.Tasks, globalVar, project.Comment);
                            break;
                        case "TYPE":
                            ret = new DutImport().Import(project.SDTs);
                            break;
                        case "VAR_GLOBAL":
                        case "VAR_GLOBAL CONSTANT":
                            ret = new GlobalVariableImport().Import(globalVar.GlobalVars);
                            break;
                        case "PROGRAM":
                        case "FUNCTION":
                        case "FUNCTION_BLOCK":
                        // This marker line is sent to the POU importer together with the three POU
                        // keywords.
                        case "(*$FLAG12*)":
                            ret = new PouImport().Import(project.POUs, skipBody);
                            break;
                        case "USER_LIBRARIES":
                            // Each listed library is imported recursively into this same project
                            // object.
                            ret = new UserLibImport().Import(project, tempFolder);
                            break;
                        default:
                            // Any other comment is skipped line by line until a line ends with
                            // "*)". A single-line comment such as "(* x *)" ends at once.
                            if (line.StartsWith("(*"))
                            {
                                while (ret && !line.EndsWith("*)"))
                                {
                                    ret = GetNextLine(out line, true, false);
                                }
                            }
                            else
                            {
                                // An unrecognised keyword only raises a warning. ret is unchanged,
                                // so parsing goes on with the next line.
                                this.SetProcessStatus(LogType.Warning, Mileria.GXW3.Standard.Managed.Singleton<StringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_Str_ce820a55_2fb8_4620_ac8e_8e378f3287a7));
                            }
                            break;
                    }
                }
                while (ret && this.GetNextLine(out line, true, true));

                // An empty collector is dropped, so the project gets no empty "Global" list.
                if (0 < globalVar.GlobalVars.Count)
                {
                    project.GVL.Add(globalVar);
                }

            }

            // The task split must run before type respelling only in the sense that both need a
            // fully parsed model. Neither runs after a failure, so a partial parse is left as it
            // is.
            if (ret)
            {
                ModifyTasksWithSFCPous(project);
                ConvertDerivedVariableTypes(project);
            }
            else
            {
                // On failure only an informational status is set. The false result is what tells
                // the caller.
                this.SetProcessStatus(LogType.Info, Mileria.GXW3.Standard.Managed.Singleton<StringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_Str_f094fcdf_4fcb_4cd5_aa12_6224bf7e3ecd));
            }

            // Applies only when importing a library, where filePath is the unpacked temporary
            // file.
            if (isLibrary)
            {
                try
                {
                    // File.Encrypt applies file-system encryption to that file. Only IOException
                    // is caught, and the return value does not depend on whether encryption took
                    // place.
                    File.Encrypt(filePath);
                }
                catch (IOException) { }
            }

            return (ret);
        }

        #region Task with SFC POU conversion during import

        /// <summary> Modify tasks when they contain SFC POUs by removing them from old tasks, and adding them to newly 
        /// generated tasks. This function also will generate the SFC Block numbers (BlockNo attribute).</summary>
        /// <param name="project">Project where created tasks will be added to.</param>
        private void ModifyTasksWithSFCPous(Project project)
        {
            // Modify tasks only if there are SFC POUs within the project
            if (project.POUs.Any((o) => { return o.PouLanguage.Equals(PouLanguage.SFC); }))
            {
                // The limit is read once per call and applies to every task in the project.
                ushort maxSFCBlockNumber = GetMaxSFCBlockNumber();

                // Tasks created by separation or by overflow are collected here. They are appended
                // to project.Tasks only after the foreach, because adding to a List while
                // enumerating it throws InvalidOperationException.
                List<Task> newTasks = new List<Task>();
                
                foreach (Task task in project.Tasks)
                {
                    // The unmodified name is kept for deriving the names of split-off tasks and
                    // for warnings. task.Name itself is passed through the checker and gets a
                    // suffix only when the checker reports a problem.
                    string originalTaskName = task.Name;
                    task.Name = GetUniqueTaskName(task.Name, project, newTasks, true);

                    // Separate SFC POUs
                    Task modifiedTask = SeparateSFCPousInTask(project, task, newTasks, originalTaskName);

                    // Give block numbers
                    if (null != modifiedTask)
                    {
                        // Block numbers restart at 0 for every task that holds SFC POUs. Worked
                        // example with a limit of 31 and 40 SFC entries: the first 32 get 0 to 31,
                        // the counter reaches 32, and the remaining 8 are collected for overflow.
                        ushort currentBlockNumber = 0;
                        List<TaskData> newTaskData = new List<TaskData>();
                        foreach (TaskData pouData in modifiedTask.TaskData)
                        {
                            // POU names are matched case-insensitively and must be SFC. Entries
                            // that do not match are neither numbered nor moved.
                            Pou sfcPou = project.POUs.Where((o) =>
                            {
                                return o.Name.Equals(pouData.Name, StringComparison.InvariantCultureIgnoreCase) && o.PouLanguage.Equals(PouLanguage.SFC);
                            }).FirstOrDefault();

                            if (null != sfcPou)
                            {
                                // If the sfc pou can still be added to the current Task
                                if (currentBlockNumber <= maxSFCBlockNumber)
                                {
                                    // Assign the block number and increment it for the next pou
                                    sfcPou.sfcBlockNo = currentBlockNumber++;
                                }
                                else
                                {
                                    // This sfc pou and any following should be added to a new task.
                                    newTaskData.Add(pouData);
                                }
                            }
                        }
                        
                        // Overflow is reported with the per-task capacity, which is the limit plus
                        // one, and the original task name.
                        if (newTaskData.Any())
                        {
                            SetProgressLoggerMainName(originalTaskName);
                            SetProcessStatus(LogType.Warning, string.Format(Mileria.GXW3.Standard.Managed.Singleton<StringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_Str_bf1e5fdf_ed38_4d49_93db_d6d65e5e9b05), maxSFCBlockNumber + 1, originalTaskName));
                            
                            // We exceeded the max SFC block number per Task so we need to create 1 or more new Tasks and assign this Task Data to it.
                            ((List<TaskData>)modifiedTask.TaskData).RemoveAll(o => newTaskData.Contains(o));

                            // Overflow entries are handed out in chunks of limit plus one. Each
                            // chunk starts a new task whose numbering restarts at 0. For example,
                            // 380 overflow entries with a limit of 319 produce two tasks holding
                            // 320 and 60 entries.
                            Task currentNewTask = null;
                            currentBlockNumber = 0;
                            foreach (TaskData pouData in newTaskData)
                            {
                                // Once the counter has passed the limit it wraps to 0, and the
                                // check that follows then opens the next task.
                                if (currentBlockNumber > maxSFCBlockNumber)
                                {
                                    currentBlockNumber = 0;
                                }

                                if (currentBlockNumber == 0)
                                {
                                    // The new task copies the timing, priority, comment and
                                    // position settings of the task being processed. Its name is
                                    // derived from the original name with a forced numeric suffix,
                                    // avoiding existing and newly created task names.
                                    currentNewTask = new Task()
                                    {
                                        Comment = task.Comment,
                                        Event = task.Event,
                                        Interval = task.Interval,
                                        LinePosition = task.LinePosition,
                                        Name = GetUniqueTaskName(originalTaskName, project, newTasks, false),
                                        Priority = task.Priority,
                                        TaskData = new List<TaskData>(),
                                        TimerOutputControl = task.TimerOutputControl,
                                    };
                                    // Registered immediately so that the next generated name sees
                                    // it as taken.
                                    newTasks.Add(currentNewTask);
                                }

                                // This lookup has no language filter. The entries come from
                                // newTaskData, which held only names matched to SFC POUs, and the
                                // first name match is taken.
                                Pou sfcPou = project.POUs.Where((o) =>
                                {
                                    return o.Name.Equals(pouData.Name, StringComparison.InvariantCultureIgnoreCase);
                                }).FirstOrDefault();

                                // currentNewTask is never null here, because the first entry
                                // always arrives with the counter at 0 and creates a task.
                                sfcPou.sfcBlockNo = currentBlockNumber++;
                                currentNewTask.TaskData.Add(pouData);
                            }
                        }
                       
                    }
                }

                // The cast assumes project.Tasks is a List; all split-off tasks are appended after
                // the originals.
                if (newTasks.Any())
                {
                    // Add any newly created Task (from sfc Pou importing) to the project
                    ((List<Task>)project.Tasks).AddRange(newTasks);
                }
            }
        }

        /// <summary>Gets the maximum SFC block number supported by the CPU of the opened project.</summary>
        /// <returns>Maximum SFC block number.</returns>
        private ushort GetMaxSFCBlockNumber()
        {
            // The result of the support query decides the limit: 3 selects the mid-range value, 1
            // selects the smallest, and any other value keeps the default of 319.
            IHWInfoProvider hwInfoProvider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
            int supportInfo = hwInfoProvider.GetSupportInfo(1ul, 34400ul);

            ushort maxBlockNumber = SFCBlock_RnCPU_Max_No;
            if (3 == supportInfo)
            {
                maxBlockNumber = SFCBlock_RnMidCPU_Max_No;
            }
            else if (1 == supportInfo)
            {
                maxBlockNumber = SFCBlock_FXVCPU_Max_No;
            }

            return maxBlockNumber;
        }

        /// <summary>Takes out SFC POUs from the Task's Task Data.</summary>
        /// <param name="project">Project containing Task.</param>
        /// <param name="task">Task to separate.</param>
        /// <param name="newTasks">List of newly created Tasks by program converter.</param>
        /// <param name="originalTaskName">Task name without any modification.</param>
        /// <returns>Task separated with SFC POUs.</returns>
        private Task SeparateSFCPousInTask(Project project, Task task, IList<Task> newTasks, string originalTaskName)
        {
            // Counts the task entries that name an SFC POU, compared case-insensitively. There are
            // three outcomes: no SFC entries returns null, all entries SFC returns the task itself
            // for numbering, and a mix moves the SFC entries to a new task, which is returned.
            Task separatedTask = null;
            int nbSFCPous = task.TaskData.Count((td) => project.POUs.Any((p) => p.Name.Equals(td.Name, StringComparison.InvariantCultureIgnoreCase) && p.PouLanguage.Equals(PouLanguage.SFC)));
            if (nbSFCPous > 0)
            {
                // Worked example for the mixed case: a task MAIN with A (LD) and B and C (SFC)
                // keeps A, and a new task MAIN_1, or the next free suffix, gets B and C.
                if (task.TaskData.Count() != nbSFCPous)
                {
                    // We need to separate the SFC POUs outside the original Task
                    List<TaskData> SFCPous = (from prg in task.TaskData
                                              where project.POUs.Any(pou => string.Equals(pou.Name, prg.Name, StringComparison.InvariantCultureIgnoreCase) && pou.PouLanguage == PouLanguage.SFC)
                                              select prg).ToList<TaskData>();

                    ((List<TaskData>)task.TaskData).RemoveAll(o => SFCPous.Contains(o));

                    // Settings are copied from the original task. The name uses originalTaskName
                    // because task.Name may already carry a checker suffix, which would otherwise
                    // be suffixed twice.
                    separatedTask = new Task()
                    {
                        Comment = task.Comment,
                        Event = task.Event,
                        Interval = task.Interval,
                        LinePosition = task.LinePosition,
                        Name = GetUniqueTaskName(originalTaskName, project, newTasks, false),
                        Priority = task.Priority,
                        TaskData = new List<TaskData>(),
                        TimerOutputControl = task.TimerOutputControl,
                    };

                    // The list from the initializer is replaced by the extracted entries. These
                    // are the same TaskData objects that were removed from the original task.
                    separatedTask.TaskData = SFCPous;
                    // Added to newTasks here, so the caller must not add the returned task again.
                    // The caller only numbers it.
                    newTasks.Add(separatedTask);

                    // Log the disassociation
                    SetProgressLoggerMainName(originalTaskName);
                    // The warning names the original task as the one whose SFC entries were split
                    // off.
                    SetProcessStatus(LogType.Warning, string.Format(Mileria.GXW3.Standard.Managed.Singleton<StringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_Str_6e1cafa3_bcd2_46da_a035_d6c095c29b81), originalTaskName));
                }
                else
                {
                    // We need to give the SFC block numbers to the POUs
                    separatedTask = task;
                }
            }

            return separatedTask;
        }

        /// <summary> Checks the current task name with the Checker and if it is invalid, generates a unique name.</summary>
        /// <param name="currentName">Task name being checked.</param>
        /// <param name="project">Project to check for unique name within this project.</param>
        /// <param name="newTasks">List of Task created during Program Converter ( import ).</param>
        /// <param name="checkOriginalTaskName">Flag to indiciate if the original name should be checked with the Checker. If this is false, currentName param is returned.</param>
        /// <returns>The currentName if it is valid, otherwise a newly generated unique Task name.</returns>
        private string GetUniqueTaskName(string currentName, Project project, IList<Task> newTasks, bool checkOriginalTaskName)
        {
            // 1343094786: The same name exists.
            // 1343094785: It is a keyword or mnemonic.
            CheckResults checkResults = null;
            // With checkOriginalTaskName false the name is never checked, and a suffixed name is
            // always generated.
            if (checkOriginalTaskName)
            {
                checkerController.CheckDataName(currentName, "Project", ProjectProjectTypes.ProgramFile, this.openProject.PCType, out checkResults);
            }

            // The base may be shortened below when the checker reports a keyword, while
            // newNameWithIndex holds the latest candidate and is returned.
            string origNameWithoutIndex = currentName;
            string newNameWithIndex = currentName;

            // If for some reason the checker fails, always give a unique name.
            if (!checkOriginalTaskName || (null != checkResults && checkResults.GetSize() != 0))
            {
                // A suffixed name is generated when the original is not checked, or when the
                // checker returned results with at least one entry. Otherwise currentName is
                // returned unchanged.
                bool loopAgainIfSameNames = true;
                bool loopAgainIfKeyWord = true;
                int index = 1;
                // Repeats while the base is non-empty and the last candidate raised either
                // condition. Candidates take the form base_1, base_2 and so on.
                for (; ((origNameWithoutIndex.Length != 0) && (loopAgainIfSameNames || loopAgainIfKeyWord)); index++)
                {
                    loopAgainIfSameNames = false;
                    loopAgainIfKeyWord = false;

                    newNameWithIndex = origNameWithoutIndex + "_" + index.ToString();

                    // Names already used by project tasks, including the task being renamed, or by
                    // tasks created in this import are skipped case-insensitively without asking
                    // the checker.
                    if (project.Tasks.Any(task => task.Name.Equals(newNameWithIndex, StringComparison.InvariantCultureIgnoreCase)) ||
                        newTasks.Any(task => task.Name.Equals(newNameWithIndex, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        loopAgainIfSameNames = true;
                        continue;
                    }

                    // The candidate is checked against the open project's rules for its PC type,
                    // and each reported error code is examined.
                    checkerController.CheckDataName(newNameWithIndex, "Project", ProjectProjectTypes.ProgramFile, this.openProject.PCType, out checkResults);
                    for (int j = 0; j < checkResults.GetSize(); j++)
                    {
                        if (1343094786 == checkResults.GetErrorCode(j))
                        {
                            loopAgainIfSameNames = true;
                        }

                        if (1343094785 == checkResults.GetErrorCode(j))
                        {
                            // On a keyword result, the last character of the base is dropped and
                            // the index is set to 1. The loop increment then moves it to 2, so for
                            // example a rejected "ABCD_1" is followed by "ABC_2".
                            origNameWithoutIndex = origNameWithoutIndex.Substring(0, origNameWithoutIndex.Length - 1);
                            index = 1;
                            loopAgainIfKeyWord = true;
                        }
                    }
                }
                // Since we do a name_1, name_2, name_3, the name could be: "System_3" but "System" is invalid so we need to go to "System_4"
            }

            // When the base has been shortened to empty, the loop stops and the last candidate
            // tried is returned.
            return newNameWithIndex;
        }

        #endregion Task with SFC POUs conversion during import

        #region Derived type variable conversion during import

        /// <summary> Fix derived typed global and local variables which export to ASCII with "@UserDefinedType". After importing, GX Works 3 will also have "@UserDefinedType" although it should be "UserDefinedType", so removing it.</summary>
        /// <param name="project">Where variables might have derived types.</param>
        private void ConvertDerivedVariableTypes(Project project)
        {
            // The user types considered are FB POU names and SDT keys. Because SDTs come after
            // FBs, when two types differ only in case the SDT spelling is applied last and wins.
            List<string> foundTypes = project.POUs.Where((pou) => { return pou.PouType == PouType.FB; }).Select(pou => pou.Name).ToList();
            foundTypes.AddRange(project.SDTs.Select((sdt) => sdt.Key).ToList());

            // For each type, every global and POU-header variable whose type matches ignoring case
            // but not exactly is given the declared spelling. For example, a type of "MYSTRUCT"
            // becomes "MyStruct" when the SDT key is "MyStruct".
            foundTypes.ForEach(userType =>
            {
                project.GVL.ToList().ForEach(GVL =>
                {
                    // The exact-inequality filter leaves variables that already match untouched.
                    // ToList materialises the matches before they are assigned.
                    GVL.GlobalVars.Where(gvl => string.Equals(gvl.Type, userType, StringComparison.OrdinalIgnoreCase)).Where(gvl => gvl.Type != userType).ToList().ForEach(gvl =>
                    {
                        gvl.Type = userType;
                    });
                });

                project.POUs.ToList().ForEach(pou =>
                {
                    // The same respelling is applied to local declarations in every POU header.
                    pou.Header.Where(var => string.Equals(var.Type, userType, StringComparison.OrdinalIgnoreCase)).Where(var => var.Type != userType).ToList().ForEach(var =>
                    {
                        var.Type = userType;
                    });
                });
            });
        }

        #endregion Derived type variable conversion during import
        
        /// <summary>Import version info from GID data.</summary>
        /// <param name="version">Version info of project.</param>
        /// <returns>Whether import is succeeded or not.</returns>
        private bool ImportVersion(Project.ProjectVersion version)
        {
            // The version is on the line after the header, so the next line is read. End of data
            // fails without a log entry.
            this.SetProgressLoggerMainType(ProjectElementType.Version);
            string line;
            if (!GetNextLine(out line, true, false))
            {
                return false;
            }

            // An unparseable version is logged as an error and returns false, which stops the main
            // parse loop.
            if (!ConvertVersion(line, version))
            {
                WriteLog(LogType.Error, Mileria.GXW3.Standard.Managed.Singleton<StringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_Str_b6b90981_0f0b_415f_be04_bdca69792cae));
                return false;
            }

            return true;
        }

        /// <summary> Converts the version and populates the version parameter.</summary>
        /// <param name="line">Version line parasable from ASCII file.</param>
        /// <param name="version">Version parameter that will be populated.</param>
        /// <remarks> GID does not support 4 levels version formats so VersionBuild property cannot be modified.</remarks>
        private bool ConvertVersion(string line, Project.ProjectVersion version)
        {
            // At least two pieces are required after splitting; a line with only one piece fails.
            string[] values = line.Split(VersionInfoSeparators, StringSplitOptions.RemoveEmptyEntries);
            if (values.Count() < 2)
            {
                return false;
            }

            // The second piece must give at least three numeric levels; any beyond the third are
            // ignored. int.TryParse accepts surrounding spaces, so " 3.1.0 " parses as 3, 1 and 0.
            string[] version_values = values[1].Split(VersionLevelSeparator, StringSplitOptions.RemoveEmptyEntries);
            int prod, major, minor;
            if (version_values.Count() < 3 || !int.TryParse(version_values[0], out prod) || !int.TryParse(version_values[1], out major) || !int.TryParse(version_values[2], out minor))
            {
                return false;
            }

            // Fields are written only after all three levels parse, so a failed line leaves the
            // version unchanged.
            version.Product = prod;
            version.Major = major;
            version.Minor = minor;

            return true;
        }

        /// <summary> Attempts to determine the CPU type from the PLC data field of the ASCII export file.</summary>
        /// <param name="filePath">The file path of the ASCII export file or library file.</param>
        /// <param name="cpuType">The target CPU of the original project.</param>
        /// <param name="userSelected">Flag used for analysis purposes, because there is no way to determine user selection unless we keep track here.</param>
        /// <returns>Whether the PLC DATA was parsed correctly or not.</returns>
        /// <remarks>For GID data is not UTF-8 but ASCII. But there is no problem to read the version and CPU Type string.</remarks>
        public bool GetCpuType(string filePath, out string cpuType, out bool userSelected)
        {
            // Both outputs start empty and false. They change only when a CPU_TYPE line is found
            // or when the dialog fallback below is confirmed.
            cpuType = string.Empty;
            userSelected = false;

            // If one of these keywords appears where PARAMETER_SECTION was expected, the file has
            // no parameter section and scanning stops without a CPU type.
            string[] imports = { "CONFIGURATION", "TYPE", "VAR_GLOBAL", "VAR_GLOBAL CONSTANT", "PROGRAM", "FUNCTION", "FUNCTION_BLOCK", "(*$FLAG12*)", "USER_LIBRARIES" };
            bool ret = false;
            int count = 0;
            try
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    string line;
                    // Becomes 1 when the second counted line is ALLOW_READ_ACCESS, moving the
                    // expected positions of VERSION, PARAMETER_SECTION and CPU_TYPE one line
                    // later.
                    int ALLOW_READ_ACCESS_RESERVED = 0;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Lines are trimmed and blank lines are not counted, so positions refer to
                        // non-empty lines only.
                        line = line.Trim();
                        if (!string.IsNullOrEmpty(line.Trim()))
                        {
                            ++count;
                            // As in Import, the keyword is the text before the first space. A line
                            // written as "CPU_TYPE:=X" has a key that is not "CPU_TYPE", so it
                            // falls through to the final branch.
                            string target = line.IndexOf(" ") > -1 ? line.Substring(0, line.IndexOf(" ")) : line;
                            if (count == 1 && target.StartsWith("(*SOFTCONTROL:"))
                            {
                                // header line, continue on.
                            }
                            else if (count == 2 && target.StartsWith("ALLOW_READ_ACCESS"))
                            {
                                ALLOW_READ_ACCESS_RESERVED = 1; // we need to increase the count because there are new lines coming in file.
                            }
                            else if (count == (2 + ALLOW_READ_ACCESS_RESERVED) && target.StartsWith("VERSION"))
                            {
                                Project project = new Project();
                                // The version is parsed only for validation into a throwaway
                                // Project. A malformed version line stops the scan with no CPU
                                // type.
                                if (!this.ConvertVersion(line, project.Version))
                                {
                                    break;
                                }
                            }
                            else if (count == (3 + ALLOW_READ_ACCESS_RESERVED) && imports.Contains(target))
                            {
                                break;
                            }
                            else if (count == (3 + ALLOW_READ_ACCESS_RESERVED) && target == "PARAMETER_SECTION")
                            {
                                // continue on.
                            }
                            else if (count == (4 + ALLOW_READ_ACCESS_RESERVED) && target == "CPU_TYPE")
                            {
                                // Splits on ":=" and requires exactly two parts. Otherwise the
                                // line is skipped but still counted, so no later line can sit at
                                // the CPU_TYPE position.
                                string[] cpuInfo = line.Split(new string[] { ":=" }, StringSplitOptions.RemoveEmptyEntries);
                                if (cpuInfo.Count() != 2)
                                {
                                    continue;
                                }

                                // The static ImportCommon.CpuType is set for the importers to use:
                                // values starting with "FX" select FX5U and everything else
                                // selects R120. The raw trimmed value is returned in cpuType.
                                ImportCommon.CpuType = (cpuInfo[1].Trim().StartsWith("FX")) ?
                                    Controller.ExternalData.Managed.GIDProgramConverter.CpuType.FX5U : Controller.ExternalData.Managed.GIDProgramConverter.CpuType.R120;
                                cpuType = cpuInfo[1].Trim();
                                ret = true; // found cpu.
                                break;
                            }
                            else if (line.StartsWith("(*"))
                            {
                                // A multi-line comment is read through to the line ending in "*)".
                                while (line != null && !line.EndsWith("*)"))
                                {
                                    line = reader.ReadLine().Trim();
                                }

                                // The decrement cancels the increment for the comment's first
                                // line, so comments do not shift the expected positions.
                                --count;
                            }
                            else
                            {
                                // Any other line at an unexpected position ends the scan.
                                break;
                            }
                        }
                    }

                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                // Read errors are only logged. ret stays false unless the dialog fallback below
                // sets it.
                this.WriteLog(LogType.Error, "Exception: " + ex.Message);
            }

            // If there is no PLC DATA and there are at least 2 lines in the file, then it means we only have a program or block.
            if (string.Empty == cpuType && count > 1)
            {
                // continue regardless of user clicking OK or CANCEL at the PLC Family dialog.
                ret = true;

                // Reached when no CPU type was read but at least two non-comment lines were
                // counted. Confirming the dialog sets the static CPU type from the chosen family.
                // Cancelling leaves cpuType empty and userSelected false.
                using (PLCFamilyDialog dialog = new PLCFamilyDialog())
                {
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        userSelected = true;
                        if (dialog.seriesFXSelected)
                        {
                            ImportCommon.CpuType = Controller.ExternalData.Managed.GIDProgramConverter.CpuType.FX5U;
                        }
                        else
                        {
                            ImportCommon.CpuType = Controller.ExternalData.Managed.GIDProgramConverter.CpuType.R120;
                        }
                        // The returned string is the enum member name, such as "FX5U" or "R120",
                        // rather than a CPU string from the file.
                        cpuType = ImportCommon.CpuType.ToString();
                    }
                }
            }

            return ret;
        }

        #endregion

        #region For Duplicate of the name element
        /// <summary>Check the duplicated elements.</summary>
        /// <param name="asciiProject">ASCII Project object.</param>
        public void CheckDuplicatedElements(Project asciiProject)
        {
            // All four checks run against the same "Project" root, in the order SDTs, tasks,
            // global lists, POUs. Each check rewrites references inside asciiProject, so names
            // changed by an earlier check are already in place for the later ones.
            using (EntityProvider provider = new EntityProvider())
            {
                if (null != provider)
                {
                    IRoot root = provider.FindRoot("Project");
                    if (null != root)
                    {
                        this.CheckDuplicatedSDTs(asciiProject, root);

                        this.CheckDuplicatedTasks(asciiProject, root);

                        this.CheckDuplicatedGVLs(asciiProject, root);

                        this.CheckDuplicatedPOUs(asciiProject, root);
                    }
                }
            }
        }

        /// <summary>Check the duplicated SDTs.</summary>
        /// <param name="asciiProject">ASCII Project object.</param>
        /// <param name="root">A root entity object in "Project" tree.</param>
        private void CheckDuplicatedSDTs(Project asciiProject, IRoot root)
        {
            // Nothing is done when the import has no SDTs or the open project has none apart from
            // names starting with "@", which are excluded from the comparison.
            if (0 < asciiProject.SDTs.Count)
            {
                var gxw3SDTs = root.FindDescendants(ProjectProjectTypes.StructureData);
                var gxw3System = gxw3SDTs.Where(gxw3Obj => gxw3Obj.Name.StartsWith("@")).ToArray();
                gxw3SDTs = gxw3SDTs.Except(gxw3System).ToArray();

                if (0 < gxw3SDTs.Count())
                {
                    // Names of imported SDTs that match an existing SDT, ignoring case.
                    List<string> equalSDTName = (from asciiObj in asciiProject.SDTs
                                                 where gxw3SDTs.Any(gxw3Obj => string.Equals(gxw3Obj.Name, asciiObj.Key, StringComparison.OrdinalIgnoreCase))
                                                 select asciiObj.Key).ToList();

                    if (null != equalSDTName && 0 < equalSDTName.Count)
                    {
                        // The lookup of taken names is keyed by upper-case invariant text. It
                        // holds the existing SDT names plus the non-clashing imported names, so a
                        // new name avoids both.
                        Dictionary<string, string> uniqueSDTName = gxw3SDTs.Select(obj => obj.Name).ToDictionary(e => e.ToUpperInvariant(), e => e);

                        (from nameASC in asciiProject.SDTs.Select(asciiObj => asciiObj.Key)
                         where !equalSDTName.Any(nameEQ => string.Equals(nameASC, nameEQ, StringComparison.OrdinalIgnoreCase))
                         select nameASC).ToList().ForEach(name =>
                         {
                             uniqueSDTName.Add(name.ToUpperInvariant(), name);
                         });

                        // Each clashing SDT gets a unique name, which is then added to the lookup
                        // so that the next clash avoids it. Example: existing "Motor" and imported
                        // "MOTOR" give "MOTOR_1" when that name is free.
                        equalSDTName.ForEach(name =>
                        {
                            string oldName = name;
                            string newName = name;

                            FindUniqueName(ref newName, uniqueSDTName);
                            uniqueSDTName.Add(newName.ToUpperInvariant(), newName);

                            // The dictionary entry is re-keyed under the new name. The logger's
                            // jump entries for the DUT are retargeted before the SDT is renamed.
                            StructuredDataType sdt = asciiProject.SDTs[oldName];
                            asciiProject.SDTs.Remove(oldName);
                            progressLogger.ChangeJumpDataMainName(ProjectElementType.DUT, sdt.Name, newName);
                            sdt.Name = newName;
                            asciiProject.SDTs.Add(newName, sdt);

                            // Global and local variable types naming the old SDT, ignoring case,
                            // are rewritten to the new name.
                            asciiProject.GVL.ToList().ForEach(gvl =>
                            {
                                gvl.GlobalVars.Where(globalVar => string.Equals(globalVar.Type, oldName, StringComparison.OrdinalIgnoreCase)).ToList().ForEach(globalVar =>
                                {
                                    globalVar.Type = newName;
                                });
                            });

                            asciiProject.POUs.ToList().ForEach(pou =>
                            {
                                pou.Header.Where(localVar => string.Equals(localVar.Type, oldName, StringComparison.OrdinalIgnoreCase)).ToList().ForEach(localVar =>
                                {
                                    localVar.Type = newName;
                                });
                            });
                        });
                    }
                }
            }
        }

        /// <summary>Check the duplicated Tasks.</summary>
        /// <param name="asciiProject">ASCII Project object.</param>
        /// <param name="root">A root entity object in "Project" tree.</param>
        private void CheckDuplicatedTasks(Project asciiProject, IRoot root)
        {
            if (0 < asciiProject.Tasks.Count)
            {
                // Imported task names are compared with the existing program-file elements of the
                // open project.
                var gxw3Resources = root.FindDescendants(ProjectProjectTypes.ProgramFile);
                if (0 < gxw3Resources.Count())
                {
                    List<string> equalResourceName = (from asciiObj in asciiProject.Tasks
                                                      where gxw3Resources.Any(gxw3Obj => string.Equals(gxw3Obj.Name, asciiObj.Name, StringComparison.OrdinalIgnoreCase))
                                                      select asciiObj.Name).ToList();

                    if (null != equalResourceName && 0 < equalResourceName.Count)
                    {
                        // Taken names are existing program files plus the non-clashing imported
                        // tasks, keyed in upper case.
                        Dictionary<string, string> uniqueResourceName = gxw3Resources.Select(obj => obj.Name).ToDictionary(e => e.ToUpperInvariant(), e => e);

                        (from nameASC in asciiProject.Tasks.Select(asciiObj => asciiObj.Name)
                         where !equalResourceName.Any(nameEQ => string.Equals(nameASC, nameEQ, StringComparison.OrdinalIgnoreCase))
                         select nameASC).ToList().ForEach(name =>
                         {
                             uniqueResourceName.Add(name.ToUpperInvariant(), name);
                         });

                        equalResourceName.ForEach(name =>
                        {
                            string oldName = name;
                            string newName = name;

                            FindUniqueName(ref newName, uniqueResourceName);
                            uniqueResourceName.Add(newName.ToUpperInvariant(), newName);

                            // Only the first imported task with that name is renamed, and the
                            // logger entries are then moved to the new name.
                            asciiProject.Tasks.First(task => string.Equals(task.Name, oldName, StringComparison.OrdinalIgnoreCase)).Name = newName;

                            progressLogger.ChangeJumpDataMainName(ProjectElementType.Task, oldName, newName);
                        });
                    }
                }
            }
        }

        /// <summary>Check the duplicated GVLs.</summary>
        /// <param name="asciiProject">ASCII Project object.</param>
        /// <param name="root">A root entity object in "Project" tree.</param>
        private void CheckDuplicatedGVLs(Project asciiProject, IRoot root)
        {
            if (0 < asciiProject.GVL.Count)
            {
                // All existing global label lists are fetched once. They are used both for the
                // "Global" check and for the renaming loop.
                var gxw3GlobalLabels = root.FindDescendants(ProjectProjectTypes.GlobalLabel);
                bool projectGlobalExistsAndNotEmpty = false;

                // Only a list named exactly "Global" (case-sensitive) counts, and it forces a
                // rename of the first imported list only if it holds at least one row.
                var projectGlobalLabel = gxw3GlobalLabels.Where(gl => gl.Name == "Global").FirstOrDefault() as IGlobalLabel;
                if (null != projectGlobalLabel)
                {
                    List<IRowData> rowDataList = new List<IRowData>();
                    projectGlobalLabel.GetRowDataAll(rowDataList);
                    projectGlobalExistsAndNotEmpty = rowDataList.Count() != 0;
                }

                // The suffix counter is shared across all imported lists, so suffixes keep
                // increasing. For example, with a non-empty existing Global, imported "Global" and
                // "Lib" become "Global_1" and "Lib_2" when those names are free.
                int index = 0;
                int gvlIndex = 0;
                // The first imported list keeps its name so that it merges into an empty or
                // missing project Global. Every later list is always renamed.
                asciiProject.GVL.ToList().ForEach(asciiObj =>
                {
                    if ((gvlIndex != 0) || (projectGlobalExistsAndNotEmpty))
                    {
                        string newName = string.Empty;
                        do
                        {
                            // Candidates are tested only against existing global label names,
                            // ignoring case, not against other imported list names.
                            newName = asciiObj.Name + "_" + (++index).ToString();
                        }
                        while (null != gxw3GlobalLabels && gxw3GlobalLabels.Any(gxw3obj => { return string.Equals(gxw3obj.Name, newName, StringComparison.OrdinalIgnoreCase); }));

                        // Jump entries are moved under both the list and its data-type-view
                        // category before the list itself is renamed.
                        progressLogger.ChangeJumpDataMainName(ProjectElementType.GVL, asciiObj.Name, newName);
                        progressLogger.ChangeJumpDataMainName(ProjectElementType.DTV_GVL, asciiObj.Name, newName);
                        asciiObj.Name = newName;
                    }
                    gvlIndex++;
                });
            }
        }

        /// <summary>Check the duplicated POUs.</summary>
        /// <param name="asciiProject">ASCII Project object.</param>
        /// <param name="root">A root entity object in "Project" tree.</param>
        private void CheckDuplicatedPOUs(Project asciiProject, IRoot root)
        {
            if (0 < asciiProject.POUs.Count)
            {
                // Imported POU names are compared with every POU already in the open project.
                var gxw3POUs = root.FindDescendants(ProjectProjectTypes.Pou).ToList();
                if (0 < gxw3POUs.Count())
                {
                    List<string> equalPOUName = (from asciiObj in asciiProject.POUs
                                                 where gxw3POUs.Any(gxw3Obj => string.Equals(gxw3Obj.Name, asciiObj.Name, StringComparison.OrdinalIgnoreCase))
                                                 select asciiObj.Name).ToList();

                    if (null != equalPOUName && 0 < equalPOUName.Count)
                    {
                        // Taken names are the existing POUs plus the non-clashing imported POUs,
                        // keyed in upper case.
                        Dictionary<string, string> uniquePOUName = gxw3POUs.Select(obj => obj.Name).ToDictionary(e => e.ToUpperInvariant(), e => e);

                        (from nameASC in asciiProject.POUs.Select(asciiObj => asciiObj.Name)
                         where !equalPOUName.Any(nameEQ => string.Equals(nameASC, nameEQ, StringComparison.OrdinalIgnoreCase))
                         select nameASC).ToList().ForEach(name =>
                         {
                             uniquePOUName.Add(name.ToUpperInvariant(), name);
                         });

                        equalPOUName.ForEach(name =>
                        {
                            string oldName = name;
                            string newName = name;

                            FindUniqueName(ref newName, uniquePOUName);
                            uniquePOUName.Add(newName.ToUpperInvariant(), newName);

                            var pou = asciiProject.POUs.First(pou1 => string.Equals(pou1.Name, oldName, StringComparison.OrdinalIgnoreCase));

                            // The logger category follows the POU type: PRG maps to Program, FB to
                            // FunctionBlock, and any other type to Function.
                            var objectType = pou.PouType == PouType.PRG ?
                              ProjectElementType.Program : pou.PouType == PouType.FB ?
                              ProjectElementType.FunctionBlock : ProjectElementType.Function;

                            progressLogger.ChangeJumpDataMainName(objectType, oldName, newName);

                            pou.Name = newName;

                            // References are updated by kind: programs in task entries, FBs in
                            // variable types and FB boxes, and functions in function boxes only.
                            switch (pou.PouType)
                            {
                                case PouType.PRG:
                                    asciiProject.Tasks.ToList().ForEach(task =>
                                    {
                                        task.TaskData.Where(taskData => string.Equals(taskData.Name, oldName, StringComparison.OrdinalIgnoreCase)).ToList().ForEach(taskData =>
                                        {
                                            taskData.Name = newName;
                                        });
                                    });
                                    break;

                                case PouType.FB:
                                    asciiProject.GVL.ToList().ForEach(gvl =>
                                    {
                                        gvl.GlobalVars.Where(globalVar => string.Equals(globalVar.Type, oldName, StringComparison.OrdinalIgnoreCase)).ToList().ForEach(globalVar =>
                                        {
                                            globalVar.Type = newName;
                                        });
                                    });

                                    asciiProject.POUs.ToList().ForEach(pou1 =>
                                    {
                                        pou1.Header.Where(localVar => string.Equals(localVar.Type, oldName, StringComparison.OrdinalIgnoreCase)).ToList().ForEach(localVar =>
                                        {
                                            localVar.Type = newName;
                                        });
                                    });

                                    UpdateFbFunBoxes(asciiProject, BoxType.FB, oldName, newName);

                                    break;

                                case PouType.FUN:
                                    UpdateFbFunBoxes(asciiProject, BoxType.F, oldName, newName);
                                    
                                    break;
                            }
                        });
                    }
                }
            }
        }

        /// <summary> Updated the LD or FDD POUs to match the new POU names that are unique.</summary>
        /// <param name="asciiProject">Import project.</param>
        /// <param name="type">Box type (either FunctionBlock or Function).</param>
        /// <param name="oldName">Old box or POU name in import project.</param>
        /// <param name="newName">New box or POU name in import project.</param>
        private void UpdateFbFunBoxes(Project asciiProject, BoxType type, string oldName, string newName)
        {
            // Only LD and FBD POUs are visited, and their bodies are cast to LdFbdBody. Boxes of
            // the given type whose FunctionType matches the old name, ignoring case, are given the
            // new name.
            asciiProject.POUs.Where(pou => pou.PouLanguage == PouLanguage.FBD || pou.PouLanguage == PouLanguage.LD).ToList().ForEach(pouLDFBD =>
            {
                ((LdFbdBody)pouLDFBD.Body).NetworkList.ToList().ForEach(network =>
                {
                    network.NetworkBody.Where(element => element is LdFbdBox && ((LdFbdBox)element).Type == type && string.Equals(((LdFbdBox)element).FunctionType, oldName, StringComparison.OrdinalIgnoreCase)
                    ).ToList().ForEach(pou =>
                    {
                        ((LdFbdBox)pou).FunctionType = newName;
                    });
                });
            });
        }

        /// <summary>
        /// Find the unique name in the table.
        /// </summary>
        /// <param name="name">The target name to find.</param>
        /// <param name="objectsName">The table.</param>
        public void FindUniqueName(ref string name, Dictionary<string, string> objectsName)
        {
            // With a null or empty lookup the name is returned unchanged. Callers pass only names
            // whose upper-case form is already a key.
            if (null != objectsName && 0 < objectsName.Count)
            {
                string objectName = name;

                if (null != objectsName[name.ToUpperInvariant()])
                {
                    // A numeric suffix after the last underscore is dropped before renumbering.
                    // For example, "Pump_3" becomes the base "Pump_", while "Pump_A" keeps its
                    // text and gets another underscore.
                    int uniqueCharacter = objectName.LastIndexOf('_');
                    if (-1 != uniqueCharacter)
                    {
                        var numberStr = objectName.Substring(uniqueCharacter + 1);
                        int numberInt = 0;
                        if (int.TryParse(numberStr, out numberInt))
                        {
                            objectName = objectName.Substring(0, uniqueCharacter + 1);
                        }
                    }

                    if ('_' != objectName[objectName.Length - 1])
                    {
                        objectName += "_";
                    }

                    // The search is narrowed to keys that start with the upper-case base, for
                    // example "PUMP_".
                    objectsName = objectsName.Where(objName => objName.Key.StartsWith(objectName.ToUpperInvariant())).ToDictionary(objName => objName.Key, objName => objName.Value);

                    // Uses the first number whose name is not taken, checking up to the count of
                    // narrowed keys. With only "PUMP_3" taken, "Pump_3" becomes "Pump_1", and with
                    // "MOTOR_1" taken, "MOTOR" becomes "MOTOR_2".
                    int i = 1;
                    if (0 < objectsName.Count)
                    {
                        for (; i <= objectsName.Count && objectsName.ContainsKey(objectName.ToUpperInvariant() + i.ToString()); i++)
                        {
                        }
                    }

                    name = objectName + i.ToString();
                }
            }
        }

        #endregion For Duplicate of the name element

        /// <summary>Class for importing user library using GID program converter.</summary>
        public class UserLibImport : ImportCommon
        {
            /// <summary>Import user libraries on project file for GX Works3.</summary>
            /// <param name="project">Project properties of GID data.</param>
            /// <param name="tempFolder">Temporary folder to use when importing.</param>
            /// <returns>Whether import is succeeded or not.</returns>
            public bool Import(Project project, string tempFolder)
            {
                // Reads entry lines until END_USER_LIBRARIES or the end of data. Entries take the
                // form "LIBRARY name, 'path'", and the second comma column is the path.
                this.SetProgressLoggerMainType(ProjectElementType.UserLibrary);
                string line = string.Empty;
                bool ret = true;

                while (ret && GetNextLine(out line, true, true) && line != "END_USER_LIBRARIES")
                {
                    string[] columns = line.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (0 < columns.Count())
                    {
                        string[] col0 = columns[0].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // Only lines whose first column has at least two space-separated tokens,
                        // the first being "LIBRARY", are imported. Others raise the
                        // unrecognised-line warning.
                        if (1 < col0.Count() && col0[0].Equals("LIBRARY"))
                        {
                            DES des = new DES();
                            string tempFile;
                            // Single quotes around the path are removed.
                            string path = columns[1].Trim(new char[] { '\'' });
                            bool skipBody = false;

                            // If the path as written is missing, the file name is looked for in
                            // the folder of the project file being imported.
                            if (!File.Exists(path))
                            {
                                // if file is not found in exact path exported ( for example C:/dude.asc )
                                // then we check for file name alone in current path( C:/Documents and Settings/Admin/dude.asc ).
                                string assumedPath = Path.GetDirectoryName(project.FilePath);
                                string assumedFilename = Path.GetFileName(path);
                                path = assumedPath + @"\" + assumedFilename;
                            }

                            // Unpack produces the temporary file to import and the skipBody flag
                            // passed on to the nested import. A failed unpack only warns, quoting
                            // the path column as written.
                            if (des.Unpack(path, out tempFile, tempFolder, out skipBody))
                            {
                                // The nested importer shares this logger and the same Project, so
                                // library contents are merged in. Its result is not used.
                                ProjectImport projectImport = new ProjectImport(CommonImportExport.progressLogger);
                                // The nested run reassigns the static ImportCommon.Project and
                                // resets GlobalVariableImport's line index. PreserveState and
                                // RestoreState bracket it so that this importer's reading
                                // continues afterwards.
                                this.PreserveState();
                                projectImport.Import(tempFile, project, tempFile, true, skipBody);
                                this.RestoreState();
                                // The unpacked file is deleted after the nested import, which has
                                // already tried to encrypt it.
                                File.Delete(tempFile);
                            }
                            else
                            {
                                this.SetProcessStatus(LogType.Warning, string.Format(Mileria.GXW3.Standard.Managed.Singleton<StringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_Str_6ab91ba8_a9f2_47a7_bcb4_d45e276f8a5c), columns[1]));
                            }
                        }
                        else
                        {
                            this.SetProcessStatus(LogType.Warning, Mileria.GXW3.Standard.Managed.Singleton<StringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_Str_ce820a55_2fb8_4620_ac8e_8e378f3287a7));
                        }
                    }
                }

                // Reaching the terminator counts as success.
                if (line == "END_USER_LIBRARIES")
                {
                    ret = true;
                }

                if (!ret)
                {
                    // A failure is downgraded to a warning and ret is set back to true. Import
                    // therefore always returns true, and library problems never stop the project
                    // import.
                    this.SetProcessStatus(LogType.Warning, Mileria.GXW3.Standard.Managed.Singleton<StringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_Str_3759f932_2b51_4ecc_9e6e_02fc85bc3179)); // Failed to import user libraries
                    ret = true;
                }

                return (ret);
            }
        }
    }
}
