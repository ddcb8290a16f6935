/*
 * Serializes one ladder body into an in-memory XML string and reports success as a bool rather
 * than throwing. Export sets up an XmlExportManager with checking disabled and a one-element
 * progress range. A new body object reads its content from the given body and is serialized
 * through the manager's BodySerializer. The PlcOpen default namespace declaration is then removed
 * from the text. SetProcessStatus and WriteLog forward messages to the progressLogger field and do
 * nothing when it is null.
 */
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    using System;
    using System.Text;
    using System.Xml;
    using Mileria.GXW3.Controller.Project.Managed.XmlImportExport;

    using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
    using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;


    /// <summary>
    /// Body Export Class
    /// </summary>
    class BodyExport : CommonImportExport
    {
        /// <summary>
        /// Exports the specified project data.
        /// </summary>
        /// <param name="projectData">The project data.</param>
        /// <param name="outputXml">The output XML.</param>
        /// <returns>Returns success or not</returns>
        public bool Export(Body projectData, out string outputXml, ShareStandardProgressAdapter progressDialog)
        {
            // Starts true and is only cleared by a failure path; outputXml can still hold partial
            // text when this ends up false, so callers must check it.
            bool success = true;
            outputXml = string.Empty;
            try
            {
                // Passing false skips building ProjectConstraints. With ElementCount 1, a single
                // RefreshProgress call moves the dialog from its current value straight to the
                // maximum, e.g. from 5 to 5 + (20 - 5) / 1 = 20. A null progressDialog throws
                // here, and the outermost handler returns false with an empty outputXml.
                var exportManager = new XmlExportManager(false)
                {                    
                    XmlResult = ResultCode.eSUCCESS,
                    ProjectData = new Project(),
                    ProgressLogger = progressLogger,
                    IsGidImport = false,
                    ProgressDialog = progressDialog,
                    MinProgressValue = progressDialog.Value,
                    MaxProgressValue = 20,
                    ElementCount = 1
                };

                try
                {
                    var stringBuilder = new StringBuilder();

                    // Files will be stored in UTF8 encoding
                    // as the external MEL IL converter expects the bodyde XML in UTF8, 
                    // read in and parse it accordingly
                    var writerSettings = new XmlWriterSettings
                    {
                        Indent = false,
                        Encoding = Encoding.UTF8,
                        NamespaceHandling = NamespaceHandling.OmitDuplicates
                    };
                    // The writer targets the StringBuilder, and its text is only read after the
                    // finally block has closed the writer and flushed its buffer.
                    exportManager.Writer = XmlWriter.Create(stringBuilder, writerSettings);
                    try
                    {                        
                        exportManager.Writer.WriteStartDocument();

                        var bodyInstance = new body();
                        // PRQA S 3060--

                        bodyInstance.ReadContent(exportManager, projectData as MelsecLdBody, null);

                        exportManager.BodySerializer.Serialize(exportManager.Writer, bodyInstance);
                        exportManager.Writer.WriteEndDocument();

                        // Content reading or serialization can record a failure in XmlResult
                        // without throwing, so that code is checked here.
                        if (exportManager.XmlResult != ResultCode.eSUCCESS)
                        {
                            success = false;
                        }
                        exportManager.Writer.Flush();
                    }
                    catch (OutOfMemoryException outOfMemoryException)
                    {
                        // Rethrown so the middle handler sets success to false and skips building
                        // outputXml.
                        throw outOfMemoryException;
                    }
                    catch (InvalidOperationException ex)
                    {
                        success = false;
                        // XmlSerializer wraps errors in InvalidOperationException. An inner
                        // exception is rethrown, which leaves outputXml empty. Without one, the
                        // method goes on and returns partial text along with false.
                        if (ex.InnerException != null)
                            throw ex.InnerException;
                    }
                    catch (Exception)
                    {
                        success = false;
                    }
                    finally
                    {
                        exportManager.Writer.Close();
                    }                    

                    // The ordinal search removes only the first occurrence of the exact xmlns
                    // attribute text for the PlcOpen namespace.
                    var index = stringBuilder.ToString().IndexOf(XmlExportDefines.PlcOpenDefaultNamespaceInclXmlns, StringComparison.Ordinal);
                    if (index != -1)
                    {
                        stringBuilder.Remove(index, XmlExportDefines.PlcOpenDefaultNamespaceInclXmlns.Length);
                    }

                    outputXml = stringBuilder.ToString();
                }
                catch (OutOfMemoryException)
                {
                    success = false;
                }
                catch (Exception)
                {
                    success = false;
                }
            }
            catch (Exception)
            {
                success = false;
            }            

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
            // Same null handling as SetProcessStatus, but passes true as Write's fourth argument.
            if (progressLogger == null)
            {
                return true;
            }

            // Write log
            return progressLogger.Write(type, 0, statusMsg, true, -1);
        }
    }
}
