/*
 * Prepares the profile data list for printing. ProfileDataListControlPrint reads the print options
 * and selected element IDs from the open project's print settings, and passes them to the grid
 * during Initialize. It then builds a new PrintDocument whose events are passed on, through
 * reflection, to the grid's own print document. It also supplies a header string when the caller's
 * print document asks for one. The small structs pair IDs with folder names, and CComboxItem lets
 * a list show a filter by its folder name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using GXW3EntityFramework = Mileria.GXW3.Entity.Managed.Framework;
using GXW3EntityBase = Mileria.GXW3.Entity.Managed.Base;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileDataList.Editor
{
    public struct ST_FILTERINFO
    {
        public UInt64 llElementID;
        public string szFolderName;
        public ST_FILTERINFO(UInt64 llID, string szName)
        {
            llElementID = llID;
            szFolderName = szName;
        }
    }

    /// <summary>
    /// ToString returns the folder name, so a control that shows items by their ToString text
    /// displays the folder while the item still carries the element ID.
    /// </summary>
    public class CComboxItem
    {
        public ST_FILTERINFO stFilter { get; set; }

        public CComboxItem(ST_FILTERINFO Filter)
        {
            stFilter = Filter;
        }

        public override string ToString()
        {
            return stFilter.szFolderName;
        }
    }

    public class ProfileDataListControlPrint : ProfileDataListControl
    {
        /// <summary>
        /// Filled only by GetProfileDataListControlPrintOption through its out argument. Initialize
        /// hands it to the grid and reads its Count right after that call.
        /// </summary>
        protected List<UInt64> ul_ElementsID;
        /// <summary>
        /// These options are copied from the project's print settings entity during Initialize and
        /// are exposed only through the read-only properties below.
        /// </summary>
        int m_iSelectedFolder;
        bool m_bPrintList;
        bool m_bPrintDetail;
        bool m_bPrintGraph;

        /// <summary>
        /// Loaded from the string table in GetPrintDocument and returned by
        /// OnRequestOriginalHeader. It stays empty until GetPrintDocument has run.
        /// </summary>
        private string strOriginalHeadder1 = "";

        public int SelectedFolder
        {
            get
            {
                return m_iSelectedFolder;
            }
        }

        public bool PrintList
        {
            get
            {
                return m_bPrintList;
            }
        }

        public bool PrintDetail
        {
            get
            {
                return m_bPrintDetail;
            }
        }

        public bool PrintGraph
        {
            get
            {
                return m_bPrintGraph;
            }
        }

        /// <summary>
        /// Each stage runs only when the one before returned true: first the data adapter, then the
        /// grid with that adapter, then the print options and element IDs. If either initialization
        /// fails, false is returned and the print options are never read.
        /// </summary>
        public override bool Initialize(UInt64 ullTreeViewID)
        {
            bool bRet = false;
            bRet = m_DataAdapter.Initialize(ullTreeViewID);
            if (bRet == true)
            {
                bRet = objProfileDataListGrid.Initialize(m_DataAdapter);

                if (bRet == true)
                {
                    GetProfileDataListControlPrintOption();
                    objProfileDataListGrid.SetElementsID(ul_ElementsID);
                    objProfileDataListGrid.PrintUpdateInfo();
                    objProfileDataListGrid.PrintFlexGridOptions(ul_ElementsID.Count);
                }
            }
            return bRet;
        }

        public PrintDocument GetPrintDocument(IPrintDocument mucPrintDocument)
        {
            if (mucPrintDocument != null)
            {
                // Removing before adding keeps this handler from being attached twice when the
                // same document is passed on repeated calls.
                mucPrintDocument.RequestOriginalHeader -= new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
            }

            if (mucPrintDocument != null)
            {
                mucPrintDocument.RequestOriginalHeader += new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
            }

            MethodInfo miOnBeginPrint = null;
            MethodInfo miOnEndPrint = null;
            MethodInfo miOnPrintPage = null;
            MethodInfo miOnQueryPageSettings = null;
            // Looks up PrintDocument's non-public instance methods by exact parameter type.
            // Invoking them on another document raises that document's own BeginPrint, EndPrint,
            // PrintPage and QueryPageSettings handlers.
            Type tb = typeof(PrintDocument);
            miOnBeginPrint = tb.GetMethod("OnBeginPrint",
                      BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                      null,
                      new Type[] { typeof(PrintEventArgs) },
                      null);

            miOnEndPrint = tb.GetMethod("OnEndPrint",
                      BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                      null,
                      new Type[] { typeof(PrintEventArgs) },
                      null);

            miOnPrintPage = tb.GetMethod("OnPrintPage",
                      BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                      null,
                      new Type[] { typeof(PrintPageEventArgs) },
                      null);

            miOnQueryPageSettings = tb.GetMethod("OnQueryPageSettings",
                      BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                      null,
                      new Type[] { typeof(QueryPageSettingsEventArgs) },
                      null);

            // Holds the BeginPrint arguments, so the grid document can later be ended with the
            // same object, and so its Cancel flag carries over between the handlers below.
            PrintEventArgs eLastPrintEventArgs = new PrintEventArgs();
            // The grid document that currently receives the forwarded events. It is set to null
            // once its last page is printed, which stops any further forwarding.
            PrintDocument pdActive = null;
            PrintDocument pdNew = new PrintDocument();

            try
            {
                // The print property is set before the grid's document is fetched. The string
                // table is disposed as soon as the header text has been read.
                objProfileDataListGrid.SetFlexGridPrintProperty();
                StringTable st1 = StringTable.CreateStringTable(this);
                this.strOriginalHeadder1 = st1.GetString(GXW3StringID.ORGNLHDR_PROFILEDATALIST_PROFILE_DATA_LIST);

                st1.Dispose();

                pdActive = objProfileDataListGrid.GetFlexGridPrintDocument();

                // Starts the grid's print job and keeps these arguments for the early EndPrint in
                // PrintPage.
                pdNew.BeginPrint += delegate(object sender, PrintEventArgs e)
                {
                    miOnBeginPrint.Invoke(pdActive, new object[] { e });
                    eLastPrintEventArgs = e;
                };

                pdNew.EndPrint += delegate(object sender, PrintEventArgs e)
                {
                    if (pdActive != null)
                    {
                        miOnEndPrint.Invoke(pdActive, new object[] { e });
                    }
                };

                // Forwards each page to the grid document and copies its Cancel flag into the
                // saved arguments.
                pdNew.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    Font pf = Control.DefaultFont;

                    if (pdActive != null)
                    {
                        miOnPrintPage.Invoke(pdActive, new object[] { e });
                        eLastPrintEventArgs.Cancel = e.Cancel;

                        // When the grid reports its last page and printing was not cancelled, its
                        // job is ended right away with the saved arguments. pdActive is then
                        // cleared, so the EndPrint handler of pdNew does not end it a second time.
                        if (e.Cancel == false && e.HasMorePages == false)
                        {
                            miOnEndPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                            e.Cancel = eLastPrintEventArgs.Cancel;

                            pdActive = null;

                            if (eLastPrintEventArgs.Cancel == false)
                            {
                                if (e.HasMorePages == true)
                                {
                                    objProfileDataListGrid.SetFlexGridPrintProperty();
                                    pdActive = objProfileDataListGrid.GetFlexGridPrintDocument();
                                    miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                                    e.Cancel = eLastPrintEventArgs.Cancel;
                                }

                            }
                        }
                    }
                };
                // Page settings are forwarded only while a grid document is still active.
                pdNew.QueryPageSettings += delegate(object sender, QueryPageSettingsEventArgs e)
                {
                    if (pdActive != null)
                    {
                        miOnQueryPageSettings.Invoke(pdActive, new object[] { e });
                    }
                };
            }
            catch (System.Exception)
            {
                // If any setup step throws, the new document is disposed and null is returned, so
                // callers have to check the result for null.
                pdNew.Dispose();
                pdNew = null;
            }
            return pdNew;
        }

        /// <summary>
        /// Adds the stored header text to the list that the print document supplies in the event
        /// arguments.
        /// </summary>
        private void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
            e.szOriginalHeader.Add(strOriginalHeadder1);
        }

        /// <summary>
        /// If no root named "Project" is found, the option fields and ul_ElementsID are left
        /// unchanged. The values come from the first descendant of the profile data print settings
        /// type. Any exception is rethrown unchanged to the caller.
        /// </summary>
        private void GetProfileDataListControlPrintOption()
        {
            try
            {
                EntityProvider objEntityProvider = new EntityProvider();

                IRoot objProjectRoot = objEntityProvider.FindRoot("Project");                   // If a project is open
                if (objProjectRoot != null)
                {
                    IPrintDataProfileData objPrintDataProfileData = (IPrintDataProfileData)
                        ((IElement)objProjectRoot).FindDescendants(GXW3EntityBase.ProjectInfo.Print.Types.PrintDataProfileData)[0];

                    if (objPrintDataProfileData != null)
                    {
                        m_iSelectedFolder = objPrintDataProfileData.SelectedFolder;
                        m_bPrintList = objPrintDataProfileData.PrintList;
                        m_bPrintDetail = objPrintDataProfileData.PrintDetail;
                        m_bPrintGraph = objPrintDataProfileData.PrintGraph;
                        // The selected item IDs are written into ul_ElementsID through the out
                        // argument.
                        objPrintDataProfileData.GetPrintProfileDataItemInfo(out ul_ElementsID);
                    }
                }
            }
            catch (OutOfMemoryException oOutOfMemoryException)
            {
                throw;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用されているリソースに対してクリーンアップを実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when managed resources are being released,
            // and base.Dispose is called in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// Groups a project ID, a tree view ID and a folder name.
    /// </summary>
    public struct ST_ELEMENT_ID
    {
        public UInt64 ulProjectId;
        public UInt64 ulTreeViewId;
        public string szFolder;

        public ST_ELEMENT_ID(UInt64 ulPrjId, UInt64 ulTreeId, string szName)
        {
            ulProjectId = ulPrjId;
            ulTreeViewId = ulTreeId;
            szFolder = szName;
        }

        /// <summary>
        /// Resets both IDs to 0 and sets the folder to an empty string rather than null.
        /// </summary>
        public void Clear()
        {
            ulProjectId = 0;
            ulTreeViewId = 0;
            szFolder = "";
        }
    }
}
