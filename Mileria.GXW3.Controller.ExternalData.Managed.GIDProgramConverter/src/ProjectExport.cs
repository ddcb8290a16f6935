/*
 * Writes a whole project to a PlcOpen XML file at an absolute path and returns success as a bool,
 * logging start, end and failures through the progressLogger field. Export counts the elements
 * that drive progress and builds an XmlExportManager with constraint checking enabled. It opens an
 * indented UTF-16 writer on the path and lets a new project object serialize itself through the
 * manager. Exceptions become a false result, and the nested handlers choose which status and log
 * messages are emitted.
 */
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    using System;
    using System.Text;
    using System.Xml;
    using ResultCode = Mileria.GXW3.Controller.Project.Managed.XmlImportExport.ResultCode;

    using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
    using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
    using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;
    using System.Linq;

    /// <summary>
    /// Class for Exporting Project
    /// </summary>
    class ProjectExport : CommonImportExport
    {
        /// <summary>
        /// Exports the specified project data.
        /// </summary>
        /// <param name="projectData">The project data.</param>
        /// <param name="tempFilePath">The temp file path.</param>
        /// <returns>Returns success or not</returns>
        public bool Export(Project projectData, string tempFilePath, ShareStandardProgressAdapter progressDialog)
        {
            bool success = true;
            // The matching end message is written after all handlers, so both appear even when the
            // export fails.
            this.WriteLog(LogType.Info, Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_EXPORT_START));
            try
            {
                // Only SfcPou instances contribute actions and transitions; other POU types add
                // nothing to these sums.
                int sfcActionCount = projectData.POUs.Where(pou => pou is SfcPou).Sum(pou => (pou as SfcPou).Actions.Count);
                int sfcTransitionCount = projectData.POUs.Where(pou => pou is SfcPou).Sum(pou => (pou as SfcPou).Transitions.Count);
                // ElementCount sets the progress step, since each RefreshProgress call adds
                // (MaxProgressValue - MinProgressValue) / ElementCount. For example, 10 POUs, 2
                // SFC actions, 3 SFC transitions, 1 task, 2 SDTs and 2 GVL entries give 20.
                // Starting from a dialog value of 0, each call then adds 0.75, and the dialog
                // shows the truncated running total.
                var exportManager = new XmlExportManager()
                {                    
                    XmlResult = ResultCode.eSUCCESS,
                    ProjectData = projectData,
                    ProgressLogger = progressLogger,
                    ProgressDialog = progressDialog,
                    MinProgressValue = progressDialog.Value,
                    MaxProgressValue = 20,
                    ElementCount = projectData.POUs.Count
                                    + sfcActionCount
                                    + sfcTransitionCount
                                    + projectData.Tasks.Count
                                    + projectData.SDTs.Values.Count
                                    + projectData.GVL.Count
                };

                try
                {
                    Uri uri;
                    // A relative path sets success to false without writing a file or logging an
                    // error.
                    if (Uri.TryCreate(tempFilePath, UriKind.Absolute, out uri))
                    {
                        var writerSettings = new XmlWriterSettings
                        {
                            Indent = true,
                            Encoding = Encoding.Unicode,
                            NamespaceHandling = NamespaceHandling.OmitDuplicates
                        };

                        // If Create throws, the inner try is never entered, so nothing is closed
                        // and the middle generic handler logs the failure.
                        exportManager.Writer = XmlWriter.Create(tempFilePath, writerSettings);
                        try
                        {
                            exportManager.Writer.WriteStartDocument();

                            var projectInstance = new project();
                            projectInstance.Serialize(exportManager);
                            exportManager.Writer.WriteEndDocument();

                            // A failure recorded only in XmlResult yields false but logs no error
                            // message.
                            if (exportManager.XmlResult != ResultCode.eSUCCESS)
                            {
                                success = false;
                            }
                        }
                        catch (OutOfMemoryException outOfMemoryException)
                        {
                            // Rethrown so the middle handler reports it with the memory message
                            // rather than the generic failure text.
                            throw outOfMemoryException;
                        }
                        catch (InvalidOperationException ex)
                        {
                            // Rethrowing the inner exception, when one exists, puts its message
                            // into the log written by the middle generic handler.
                            if (ex.InnerException != null)
                                throw ex.InnerException;
                            throw;
                        }
                        catch(Exception ex)
                        {
                            // Each error is reported as a status line and as a log line that joins
                            // the STR_GID_OPEN_ERROR text with the exception message.
                            this.SetProcessStatus(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_EXPORT_FAILURE));
                            this.WriteLog(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_GID_OPEN_ERROR) + " " + ex.Message);
                            success = false;
                        }
                        finally
                        {
                            exportManager.Writer.Close();
                        }
                    }
                    else
                    {
                        success = false;
                    }
                }
                catch (OutOfMemoryException)
                {
                    // The log line uses a fixed "Out of memory" text instead of the exception's
                    // own message.
                    this.SetProcessStatus(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_JUDGE_MEMORY_SEARCH));
                    this.WriteLog(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_GID_OPEN_ERROR) + " " + "Out of memory");
                    success = false;
                }
                catch (Exception exception)
                {
                    this.SetProcessStatus(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_EXPORT_FAILURE));
                    this.WriteLog(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_GID_OPEN_ERROR) + " " + exception.Message);
                    success = false;
                }
            }
            catch (Exception ex)
            {
                // Catches failures before the writer is set up, such as a null progressDialog, a
                // null POU list or an exception from the XmlExportManager constructor.
                success = false;
                this.SetProcessStatus(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_EXPORT_FAILURE));
                this.WriteLog(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_GID_OPEN_ERROR) + " " + ex.Message);
            }

            this.WriteLog(LogType.Info, Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_EXPORT_END));
            return success;
        }

        /// <summary>
        /// To write the process status
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="statusMsg">Message</param>
        /// <returns>Returns won't block or not</returns>
        public virtual bool SetProcessStatus(LogType type, string statusMsg)
        {
            if (progressLogger == null)
            {
                return true;
            }

            // Set status
            return progressLogger.Write(type, 0, statusMsg, false, -1);
        }

        /// <summary>
        /// To write the log
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="statusMsg">Message</param>
        /// <returns>Returns won't block or not</returns>
        public virtual bool WriteLog(LogType type, string statusMsg)
        {
            // Passes true as Write's fourth argument; otherwise identical to SetProcessStatus.
            if (progressLogger == null)
            {
                return true;
            }

            // Write log
            return progressLogger.Write(type, 0, statusMsg, true, -1);
        }
    }
    // PRQA S 4046--
}
