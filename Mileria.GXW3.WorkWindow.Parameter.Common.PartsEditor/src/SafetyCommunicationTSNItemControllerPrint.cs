/*
 * Builds a print-only TSN safety communication dialog for the current node and returns its print
 * document, keeping one cached dialog per controller. The dialog is created only when the node's
 * editing safety communication settings read without error and contain at least one entry. The
 * print-document method reuses the cached dialog or obtains one through
 * PreShowSafetyCommunicationDialog. Deleting disposes the dialog so the next request builds a new
 * one.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class SafetyCommunicationTSNItemControllerPrint : SafetyCommunicationTSNItemController
    {
        /// <summary>
        /// Cached dialog; null until built and again after deletion.
        /// </summary>
        private SafetyCommunicationDialog m_SafetyCommunicationDialogPrint = null;

        public SafetyCommunicationTSNItemControllerPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }
        
        protected override SafetyCommunicationDialog CreateSafetyCommunicationDialog()
        {
            if (null == m_SafetyCommunicationDialogPrint)
            {
                List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> lstSafetyCommunicationSetting = new List<ST_PARAM_SAFETYCOMMUNICATION_SETTING>();
                List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> lstRemoteIoSetting = new List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING>();

                // Any nonzero result counts as failure and leaves the cache empty, so a later call
                // retries the read.
                uint result = EntityAccessor.GetEditingValue_SafetyCommunicationSetting(NodeID, ref lstSafetyCommunicationSetting, ref lstRemoteIoSetting);
                if (0 != result)
                {
                    return null;
                }

                // An empty settings list also yields null without caching anything.
                if (0 == lstSafetyCommunicationSetting.Count)
                {
                    return null;
                }
                
                m_SafetyCommunicationDialogPrint = new SafetyCommunicationTSNDialogPrint();
                if (null == m_SafetyCommunicationDialogPrint)
                {
                    return null;
                }
            }

            return m_SafetyCommunicationDialogPrint;

        }

        #region For IParameterPrintProxy


        public override System.Drawing.Printing.PrintDocument GetSafetyCommunicationDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // PreShowSafetyCommunicationDialog runs only when nothing is cached, and its out
            // argument writes straight into the cache field. On failure the flag is cleared to
            // tell the caller no sub document exists.
            if (null == m_SafetyCommunicationDialogPrint && false == PreShowSafetyCommunicationDialog(out m_SafetyCommunicationDialogPrint))
            {
                stDispPatternInfo.bGetSubPrintDocument = false;
                return null;
            }
            // The cast throws InvalidCastException if the cached dialog is not a
            // SafetyCommunicationTSNDialogPrint.
            return ((SafetyCommunicationTSNDialogPrint)m_SafetyCommunicationDialogPrint).GetPrintDocument(ref stDispPatternInfo);
        }

        #endregion


        public override void DeleteSafetyCommunicationDialog()
        {
            if (m_SafetyCommunicationDialogPrint != null)
            {
                // The field is nulled after disposal so no call reuses a disposed dialog.
                m_SafetyCommunicationDialogPrint.Dispose();
                m_SafetyCommunicationDialogPrint = null;
            }
        }
    }
}
