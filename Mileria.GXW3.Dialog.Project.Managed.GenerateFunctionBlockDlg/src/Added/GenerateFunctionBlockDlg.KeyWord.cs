// Two handlers the dialog calls and the first commit does not hold: the keyword check of the
// instance name (the same check 220's LabelChecker makes for a variable name) and the Manual
// button, which opens the e-Manual at the dialog's jump id as the other dialogs do.
using System;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Project.Managed.GenerateFunctionBlockDlg.Impl
{
  public partial class GenerateFunctionBlockDlg
  {
    /// <summary>False when the name is a keyword of the project's controller type.</summary>
    private bool CheckFBInstanceNameKeyWord(string fbInstanceName)
    {
      int pcType = 0;
      using (var entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
      {
        var project = ((IElement)entityProvider.FindRoot("Project")).FindDescendants(Types.Project)[0] as IProject;
        pcType = project.PCType;
      }
      ICheckerController checker = null;
      new ServiceProvider().ProvideService<ICheckerController>(out checker);
      CheckResults result = null;
      checker.KeywordCheck(pcType, 65535, 2, 0, fbInstanceName, out result);
      return result.GetSize() == 0;
    }

    /// <summary>Opens the e-Manual page of this dialog; shows the help controller's message when it fails.</summary>
    private void ManualBtn_Click(object sender, EventArgs e)
    {
      IEManualController eManualController = null;
      new ServiceProvider().ProvideService(out eManualController);
      string message;
      if (eManualController != null && !eManualController.DispHelpID(EManualJumpID, out message) && !string.IsNullOrEmpty(message))
      {
        MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }
  }
}
