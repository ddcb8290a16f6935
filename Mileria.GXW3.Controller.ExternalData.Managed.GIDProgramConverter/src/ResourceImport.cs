using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// This class handles resource import.
    /// </summary>
    public class ResourceImport : ImportCommon
    {
        #region Declarations

        /// <summary>
        /// The characters which separate the task name
        /// </summary>
        protected static readonly char[] TaskNameDelimiter = new char[] { '(' };

        /// <summary>
        /// The character sequence for separating individual task properties
        /// </summary>
        protected static readonly string TaskPropertySeparator = ", ";

        /// <summary>
        /// The list of characters which delimit the properties of a task property list
        /// </summary>
        protected static readonly char[] TaskPropertyDelimiters = new char[] { ',', ')' };

        /// <summary>
        /// The character sequence for separating the name from the value of a task property
        /// </summary>
        protected static readonly string TaskPropertyNameValueSeparator = ":=";

        /// <summary>
        /// The list of characters which delimit the task properties
        /// </summary>
        protected static readonly char[] TaskPropertyNameDelimiters = new char[] { ':' };

        /// <summary>
        /// The delimiters of a task program specifier
        /// </summary>
        protected static readonly char[] TaskProgramSpecSeparator = new char[] { ' ' };

        /// <summary>
        /// The delimiters of a task program association specifier
        /// </summary>
        protected static readonly char[] TaskProgramAssociationSeparator = new char[] { ':' };

        #endregion Declarations

        #region Methods

        /// <summary>
        /// Parser for resource entity.
        /// This method assumes that tasks might be imported before global variable list.
        /// </summary>
        /// <param name="tasks">The list of tasks.</param>
        /// <param name="gvl">The GVL.</param>
        /// <returns><c>true</c> if the import succeeds.</returns>
        public bool Import(IList<Task> tasks, GVL gvl)
        {
            bool doNext = true;
            string part;
            SetProgressLoggerSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.GenericTableGlobalVariables));
            // The GVL comment is read before the first keyword line, and the GVL line position is
            // taken after it.
            doNext = GetComment(gvl.Comment, false, null);
            SetProgressLoggerSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.GroupCaptionTasksAndGlobalVariables));
            gvl.LinePosition = GetCurrentLineIndex();
            // The loop ends at END_RESOURCE or as soon as any step returns false; that flag is
            // what Import returns, so one failed read aborts the rest of the resource.
            while (doNext && (doNext = GetNextLine(out part, true, false)) &&
                   part != "END_RESOURCE")
            {
                // The keyword is the text before the first space, or the whole line if it has
                // none, so "VAR_GLOBAL CONSTANT" and "VAR_GLOBAL" both land in the first case.
                switch (part.IndexOf(" ") > -1 ? part.Substring(0, part.IndexOf(" ")) : part)
                {
                    case "VAR_GLOBAL":
                        SetProgressLoggerMainType(ProjectElementType.GVL);
                        SetProgressLoggerMainName(gvl.Name);
                        // Only these two exact forms are handed to the variable importer. Any
                        // other VAR_GLOBAL variant only logs a warning, and its body lines then
                        // fall through to the default case one by one.
                        if (part == "VAR_GLOBAL" ||
                            part == "VAR_GLOBAL CONSTANT")
                        {
                            GlobalVariableImport varImporter = new GlobalVariableImport();
                            doNext = varImporter.Import(gvl.GlobalVars);
                        }
                        else
                        {
                            SetProcessStatus(LogType.Warning,
                                Singleton<StringResource>.Instance.GetString(
                                    GXW3StringID.StructDecl_UnrecognisedGlobalVarDeclaration));
                        }
                        break;

                    case "TASK":
                        SetProgressLoggerMainType(ProjectElementType.Task);
                        doNext = ImportTask(tasks);
                        break;

                    case "PROGRAM":
                        SetProgressLoggerMainType(ProjectElementType.Task);
                        doNext = ImportTaskProgram(tasks);
                        break;
                    default:
                        SetProgressLoggerMainType(ProjectElementType.Resource);
                        SetProcessStatus(LogType.Warning,
                            Singleton<StringResource>.Instance.GetString(
                                GXW3StringID.StructDecl_UnrecognisedGlobalVarDeclaration));
                        break;
                }
            }
            return doNext;
        }

        /// <summary>
        ///  This method parses a task.
        /// </summary>
        /// <param name="tasks">The tasks.</param>
        /// <returns><c>true</c> if the import can go on.</returns>
        private bool ImportTask(IList<Task> tasks)
        {
            bool doNext = true;
            string line = string.Empty;
            Task task = new Task();
            SetProgressLoggerMainName(Singleton<StringResource>.Instance.GetString(GXW3StringID.GenericTableTask));

            task.LinePosition = GetCurrentLineIndex();

            doNext = GetNextLine(out line, true, false);

            bool hasTaskSize = false;
            // Index taken after the first task line is read; the task-size warning reports it plus
            // one.
            int taskSizePos = GetCurrentLineIndex();
            if (doNext)
            {
                // Default value is true. Interval and event are ignored if a task was defined with (CJ 100)
                task.TimerOutputControl = true;

                /* A task may be preceded by a comment, which may contain the size of the task.
                 * Example for Task with size: (* ED IL (CJ 100) *) Task1( INTERVAL:=100, PRIORITY:=1, SINGLE:=FALSE);
                 */
                if (line.StartsWith("(*"))
                {
                    // The comment start is removed from the line.
                    line = line.Remove(0, 2);
                    // This marker right after the comment opener disables timer output control for
                    // the task.
                    if (line.StartsWith("CJ\u0008\u0008"))
                    {
                        // If the task contains an indication for (CJ 100). Timer output and event are ignored
                        task.TimerOutputControl = false;
                    }

                    // The comment line is read again by 'GetComment', so the line index is decreased.
                    DecreaseLineIndex();

                    // hasTaskSize is only set here, so the size warning appears only for tasks
                    // with a leading comment.
                    doNext = GetComment(task.Comment, out hasTaskSize, false, true);

                    /* The GetComment function returned a line which contains the last character of the comment. In such a case 
                     * the next line is loaded.
                     */
                    if (doNext)
                    {
                        doNext = GetNextLine(out line, true, false);
                    }
                }
            }

            if (doNext)
            {
                string taskPart = string.Empty;
                string taskName = string.Empty;
                string propValue = string.Empty;
                int index = 0;
                bool success = GetDeclarationPart(line, index, TaskNameDelimiter, out taskName, out index);
                if (success)
                {
                    task.Name = taskName.Trim();
                    SetProgressLoggerMainName(task.Name);

                    if (hasTaskSize)
                    {
                        SetProcessStatus(LogType.Warning,
                            Singleton<StringResource>.Instance.GetString(
                                GXW3StringID.CommentContainsTaskSize),
                            taskSizePos + 1);
                    }
                }

                // Duplicate names are compared case-insensitively. The duplicate is neither parsed
                // further nor added, yet doNext stays true and importing continues.
                if (success && tasks.Any(t => string.Equals(t.Name, task.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    SetDoNotCheckElement();
                    SetProcessStatus(LogType.Error,
                                     Singleton<StringResource>.Instance.GetString(
                                         GXW3StringID.TaskNameAlreadyExists));
                }
                else
                {
                    if (success)
                    {
                        // Skips the '(' that ended the task name.
                        ++index;
                        do
                        {
                            success = GetDeclarationPart(line, index, TaskPropertyNameDelimiters, out taskPart,
                                                        out index);
                            // The length check keeps Substring in range when a property name ends
                            // the line without ":=".
                            if (success && index <= line.Length - TaskPropertyNameValueSeparator.Length &&
                                line.Substring(index, TaskPropertyNameValueSeparator.Length) ==
                                TaskPropertyNameValueSeparator)
                            {
                                index += TaskPropertyNameValueSeparator.Length;
                                // A value ends at ',' or ')'. For "PRIORITY:=1);" the value is "1"
                                // and the index stops at ')'.
                                success = GetDeclarationPart(line, index, TaskPropertyDelimiters, out propValue, out index);
                                if (success)
                                {
                                    // Unknown property names are accepted and ignored.
                                    switch (taskPart)
                                    {
                                        case "SINGLE":
                                            task.Event = propValue;
                                            break;
                                        case "INTERVAL":
                                            task.Interval = propValue;
                                            break;
                                        case "PRIORITY":
                                            int priority;
                                            if (int.TryParse(propValue, out priority))
                                            {
                                                task.Priority = priority;
                                            }
                                            else
                                            {
                                                // A priority that is not an integer is stored as 0
                                                // without a warning.
                                                task.Priority = 0;
                                            }
                                            break;
                                    }

                                    // Parsing continues only if ", " follows the value. Otherwise
                                    // the loop ends with success still true, which is the normal
                                    // end after the last property.
                                    if (index <= line.Length - TaskPropertySeparator.Length &&
                                        line.Substring(index, TaskPropertySeparator.Length) ==
                                        TaskPropertySeparator)
                                    {
                                        index += TaskPropertySeparator.Length;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // A property without ":=" marks the task as unparsable; it is then
                                // reported and not added.
                                success = false;
                            }
                        } while (success);
                    }

                    /* A task which is only triggered by SINGLE:=TRUE with INTERVAL:=0 does not need
                     * timer output control, e.g. Task1( SINGLE:=TRUE, INTERVAL:=0, PRIORITY:=1);
                     */
                    if (task.TimerOutputControl)
                    {
                        // Example: SINGLE:=TRUE with INTERVAL:=0 clears the flag silently;
                        // INTERVAL:=100 keeps it and warns. Interval is compared as text, so "00"
                        // does not count as "0".
                        if (string.Compare(task.Event, "TRUE", StringComparison.OrdinalIgnoreCase) != 0 ||
                            string.Compare(task.Interval, "0", StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            SetProcessStatus(LogType.Warning,
                                             Singleton<StringResource>.Instance.GetString(
                                                 GXW3StringID.TimerOutputControlForTask));
                        }
                        else
                        {
                            task.TimerOutputControl = false;
                        }
                    } // end of: if TimerOutputControl

                    // Parse errors are logged, but doNext is not changed, so Import keeps reading
                    // the following lines.
                    if (!success)
                    {
                        // no error reflection to calling method. Parsing can go on.
                        SetProcessStatus(LogType.Error,
                                         Singleton<StringResource>.Instance.GetString(GXW3StringID.TaskParseError));
                    }
                    else
                    {
                        // no error reflection to calling method. New task will be added.    
                        tasks.Add(task);
                    }
                }
            }

            return doNext;
        }

        /// <summary>
        /// Assigns a program to a task. This method assumes that the program is already instantiated.
        /// If an error (unknown task name) occurs, the program call statement is skipped.
        /// </summary>
        /// <remarks>
        /// The Program spec does not need to correspond to the real ProgramInstance name - it is irrelevant.
        /// </remarks>
        /// <param name="tasks">The list of tasks.</param>
        /// <returns><c>true</c> if the import succeeds.</returns>
        private bool ImportTaskProgram(IList<Task> tasks)
        {
            bool doNext = true;
            TaskData progData = new TaskData();
            progData.LinePosition = GetCurrentLineIndex();
            string spec = string.Empty;
            string progInstanceName = string.Empty;
            string withWord = string.Empty;
            string taskNameSpec = string.Empty;
            int index = 0;
            // The PROGRAM line was already consumed by the loop in Import, so it is taken from the
            // current line instead of reading a new one.
            string line = GetCurrentLine();
            // the first part should be a PROGRAM
            bool success = GetDeclarationPart(line, index, TaskProgramSpecSeparator, out spec, out index);
            if (success && spec == "PROGRAM")
            {
                // Steps over the separator that ended the previous part.
                ++index;
                success = GetDeclarationPart(line, index, TaskProgramSpecSeparator, out progInstanceName, out index);
            }
            else
            {
                success = false;
            }

            if (success)
            {
                ++index;
                success = GetDeclarationPart(line, index, TaskProgramSpecSeparator, out withWord, out index);
            }
            else
            {
                success = false;
            }
            // Expected shape: "PROGRAM Main WITH Task1: ..." gives "Main" as the instance name and
            // "Task1" as the task name.
            if (success && withWord == "WITH")
            {
                ++index;
                success = GetDeclarationPart(line, index, TaskProgramAssociationSeparator, out taskNameSpec, out index);
            }
            else
            {
                success = false;
            }

            if (success)
            {
                progData.Name = progInstanceName;
                // The program comment is read only after the whole association has parsed; on
                // failure SkipComment consumes it instead, so the next loop pass starts past it.
                doNext = GetComment(progData.Comment, false, null);
                if (doNext)
                {
                    // The name must match exactly here, unlike the case-insensitive duplicate
                    // check in ImportTask. A task must already be imported or the assignment is
                    // only reported.
                    Task task = tasks.Where(t => t.Name == taskNameSpec).FirstOrDefault();
                    if (task != null)
                    {
                        task.TaskData.Add(progData);
                    }
                    else
                    {
                        SetProcessStatus(LogType.Error,
                            string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.TaskNotFoundForInstance), taskNameSpec),
                            progData.LinePosition);
                    }
                }
            }
            else
            {
                SetProcessStatus(LogType.Error,
                                 Singleton<StringResource>.Instance.GetString(GXW3StringID.TaskProgramParseError));
                doNext = SkipComment(false);
            }
            return doNext;
        }

        #endregion Methods
    }
}
