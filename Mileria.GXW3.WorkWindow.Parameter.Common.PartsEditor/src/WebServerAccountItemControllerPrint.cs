/*
 * Builds the account dialog for printing instead of display, caches it, and lends its
 * PrintDocument to preview callers. The dialog is created from the entity's editing account values
 * on first use, reused on later calls, and disposed and dropped by DeleteWebServerAccountDialog.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class WebServerAccountItemControllerPrint : WebServerAccountItemController
    {
        private WebServerAccountDialog m_WebServerAccountDialogPrint = null;
        public WebServerAccountItemControllerPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        protected override WebServerAccountDialog CreateWebServerAccountDialog()
        {
            if (m_WebServerAccountDialogPrint == null)
            {
                // WebServerアカウントダイアログ用データを取得
                List<ST_PARAM_ACCOUNT_SETTING> lstParamAccountSetting = new List<ST_PARAM_ACCOUNT_SETTING>();

                // This needs the EntityAccessor created in Initialize. Any nonzero return code
                // yields null, so PreShowWebServerAccountDialog then reports failure.
                uint uiRet = EntityAccessor.GetEditingValue_Account(6919u, ref lstParamAccountSetting);
                if (uiRet != 0)
                {
                    return null;
                }

                // The created dialog is kept so that later calls return the same instance until
                // DeleteWebServerAccountDialog clears it.
                m_WebServerAccountDialogPrint = new WebServerAccountDialogPrint(lstParamAccountSetting);

                if (m_WebServerAccountDialogPrint == null)
                {
                    return null;
                }
            }

            return m_WebServerAccountDialogPrint;
        }
        #region WebベースプリントダイアログからPrintDocumentを取ってくる
        public override PrintDocument GetWebServerAccountDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // When no dialog is cached, PreShowWebServerAccountDialog builds one through the
            // override above. On failure the caller is told that no sub print document exists.
            if ((m_WebServerAccountDialogPrint == null) && (!PreShowWebServerAccountDialog(out m_WebServerAccountDialogPrint)))
            {
                stDispPatternInfo.bGetSubPrintDocument = false;
                return null;
            }
            return ((WebServerAccountDialogPrint)m_WebServerAccountDialogPrint).GetPrintDocument(ref stDispPatternInfo);
        }
        #endregion

        public override void DeleteWebServerAccountDialog()
        {
            if (m_WebServerAccountDialogPrint != null)
            {
                // The dialog is disposed and cleared so the next request rebuilds it from current
                // entity values.
                m_WebServerAccountDialogPrint.Dispose();
                m_WebServerAccountDialogPrint = null;
            }
        }
    }
}
