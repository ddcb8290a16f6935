/*
 * Renders one preview page at a time by driving a PrintDocument's non-public page events through
 * reflection instead of the usual whole-document loop. OnePrint first lets the document adjust a
 * copy of its default page settings. It then builds page event arguments from those settings and
 * opens a page graphics from the base preview controller. Next it raises the document's page event
 * on that graphics and closes the page so the base class records it. The caller reads the
 * has-more-pages flag and the returned cancel flag to decide whether to ask for the next page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;

namespace Mileria.PrintPreviewDialog
{
    /// <summary>
    /// PreviewPrintController の実装。
    /// </summary>
    internal class PreviewPrintController : System.Drawing.Printing.PreviewPrintController
    {
        /// <summary>
        /// Returns true when the page was cancelled at the settings step or during the page event.
        /// bHasMorePages is set to false first, so an early cancel reports no further pages, and
        /// printPageEventArg is left untouched in that case.
        /// </summary>
        internal bool OnePrint(PrintDocument document, ref PrintPageEventArgs printPageEventArg, ref Boolean bHasMorePages)
        {
            bHasMorePages = false;
            // Reflection で　this.Document.OnPrint は呼び出される
            // this.Document.OnPrintPage(pevent);
            // から　<EditorBrowsable(EditorBrowsableState.Advanced)> を 単に外したのでは、PrintPreviewDialog 再度このクラスでエラーがでたので、リフレクションを利用して回避
            Type type = document.GetType();
            // The default settings are cloned so that a handler that edits e.PageSettings changes
            // only this page, not the document's defaults.
            QueryPageSettingsEventArgs e = new QueryPageSettingsEventArgs((PageSettings)document.DefaultPageSettings.Clone());
            MethodInfo ppdGetMethod = null;
            ppdGetMethod = type.GetMethod("_OnQueryPageSettings", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.QueryPageSettingsEventArgs) }, null);
            ppdGetMethod.Invoke(document, new object[] { e });
            if (e.Cancel)
            {
                return true;
            }
            Type controllerType = typeof(PrintController);
            MethodInfo getMethod = null;
            getMethod = controllerType.GetMethod("CreatePrintPageEvent", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(PageSettings) }, null);
            printPageEventArg = getMethod.Invoke(this, new object[] { e.PageSettings }) as PrintPageEventArgs;
            MethodInfo CheckSecurityMethod = null;
            Type previewControllerType = typeof(System.Drawing.Printing.PreviewPrintController);
            CheckSecurityMethod = previewControllerType.GetMethod("CheckSecurity", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { }, null);
            CheckSecurityMethod.Invoke(this, new object[] { });
            
            
            // It starts and ends no print job itself; each call covers exactly one page, between
            // OnStartPage and OnEndPage.
            Graphics graphics = this.OnStartPage(document, printPageEventArg);
            Type printPageEventArgsType = typeof(PrintPageEventArgs);
            MethodInfo SetGraphicsMethod = null;
            SetGraphicsMethod = printPageEventArgsType.GetMethod("SetGraphics", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Graphics) }, null);
            // Attaching the page graphics before raising the page event gives the handlers the
            // surface they draw on.
            SetGraphicsMethod.Invoke(printPageEventArg, new object[] { graphics });

            MethodInfo PrintPageMethod = null;
            PrintPageMethod = type.GetMethod("_OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintPageEventArgs) }, null);
            PrintPageMethod.Invoke(document, new object[] { printPageEventArg });   

            this.OnEndPage(document, printPageEventArg);

            // HasMorePages is read before the cancel check, so the caller receives it even when
            // the page is cancelled.
            bHasMorePages = printPageEventArg.HasMorePages;

            if (printPageEventArg.Cancel)
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// PreviewJumpEvent 引数
    /// </summary>
    public class PreviewJumpEventArgs : EventArgs
    {
        // 印刷対象データ情報
        public object ItemInfo; 
        public object dataInfo;
    }
    /// <summary>
    /// AfterDynamic 引数
    /// </summary>
    public class AfterDynamicEventArgs : EventArgs
    {
        public bool bCreatedDynamicPage;
    }

    // 印刷対象データ
    public class stPrintItemInfo
    {
        public string itemName; // 項目名
        public object itemInfo; // 369 サイズ等 印刷時に直でPagerotatorが取れないため
        public System.Collections.Generic.List<stPrintDataInfo> dataInfoList; // 縫製データ群
        public stPrintItemInfo()
        {
            itemName = "";
            itemInfo = null;
            dataInfoList = new System.Collections.Generic.List<stPrintDataInfo>();
            dataInfoList.Clear();
        }
    }
    public class stPrintDataInfo
    {
        public string dataName;
        public object dataInfo;
        public stPrintDataInfo()
        {
            dataName = "";
            dataInfo = null;
        }
    }
}
