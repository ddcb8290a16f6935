/*
 * Collects a folder name from the user and returns it through szCreateDirectoryName. The caller
 * passes the window title, shows the form, and reads the field after it closes. Pressing OK runs
 * CheckDataCharString, which first rejects empty text and then runs the checker service's keyword
 * check against the current project's PC type. Only a name that passes both checks is copied into
 * the field, and only then does the form close. Cancel and Escape close the form with the field
 * still empty.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class DirectoryName : Form
    {
        /// <summary>
        /// Stays "" until OK succeeds, so a non-empty value is how the caller can tell that a name
        /// was accepted.
        /// </summary>
        public string szCreateDirectoryName = "";

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="text">表示するタイトル</param>
        public DirectoryName(string text)
        {
            InitializeComponent();
            // The string table is disposed at the end of the using block, so all lookups and the
            // font change happen inside it.
            using (StringTable cStrTbl = StringTable.CreateStringTable<DirectoryName>(this))
            {
                button_OK.Text = cStrTbl.GetString(GXW3StringID.IDS_MEMORYCAPACITY_CHG_FOLDER_OKBUTTON);
                button_Cancel.Text = cStrTbl.GetString(GXW3StringID.IDS_MEMORYCAPACITY_CHG_FOLDER_CANCELBUTTON);

                this.Text = text;
                // Runs after the button texts and title are set, so the font change applies to the
                // final control contents.
                MemoryCapacityMessage.Instance.ChangeFontInControl(this);
            }
        }

        /// <summary>
        /// button_OKのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // When the check fails, the form stays open with the text unchanged so the user can
            // correct it.
            if (CheckDataCharString(textBox_Name.Text))
            {
                this.szCreateDirectoryName = this.textBox_Name.Text;
                // クローズ
                this.Close();
            }
        }

        /// <summary>
        /// データ文字列のチェック
        /// </summary>
        /// <param name="szText"></param>
        /// <returns></returns>
        private bool CheckDataCharString(string szText)
        {
            // Empty input is rejected before any checker service or project entity is requested.
            if (string.IsNullOrEmpty(szText))
            {
                MemoryCapacityMessage.Instance.ShowMessage(GXW3StringID.IDS_MEMORYCAPACITY_AREA_INPUTERROR, (IWin32Window)null);

                return false;
            }

            bool bReturn = true;

            try
            {
                ICheckerController pcCheckCntl;
                // A checker controller is obtained from a new service provider on every check;
                // nothing is cached between clicks.
                ServiceProvider cServiceProvider = new ServiceProvider();
                cServiceProvider.ProvideService<ICheckerController>(out pcCheckCntl);
                using (EntityProvider provider = new EntityProvider())
                {
                    // The current project's PC type is what the keyword check below is run
                    // against.
                    IProject pcCurrentPrjData = ((IElement)provider.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;
                    CheckResults pcResults;
                    // Checks the text as a ProgramFile-type name; any problems found are returned
                    // in pcResults.
                    pcCheckCntl.KeywordCheck(pcCurrentPrjData.PCType, 0xffff, 1, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile, szText, out pcResults);
                    // Only the first result's message is shown, even when several problems are
                    // reported.
                    if (0 < pcResults.GetSize())
                    {
                        string szErrMes;
                        pcCheckCntl.GetErrorMessage(pcResults.GetResourceId(0), out szErrMes);
                        MemoryCapacityMessage.Instance.ShowMessage(szErrMes, (IWin32Window)null);
                        bReturn = false;
                    }
                }
            }
            catch (System.Exception err)
            {
                // Any exception during the lookup or the check is shown to the user and counts as
                // a failed check.
                MemoryCapacityMessage.Instance.ShowMessage(err);
                bReturn = false;
            }

            return bReturn;
        }
    }
}
