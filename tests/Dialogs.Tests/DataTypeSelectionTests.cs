using System;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Label.DataTypeSelection;
using Xunit;

namespace Dialogs.Tests
{
    public class DataTypeSelectionTests
    {
        // 029: simple types come from the hardware catalogue (the ones a user may choose), the
        // initial type is selected, and an array of a count within the model's range is accepted.
        [Fact]
        public void SimpleTypeIsChosenAsAnArray()
        {
            using (var dlg = new DataTypeSelectionDlg(0, "Word [Signed]"))
            {
                typeof(DataTypeSelectionDlg).GetMethod("DataTypeSelectionDlg_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { dlg, EventArgs.Empty });
                var types = (ListBox)dlg.Controls.Find("m_DataTypesListBox", true)[0];
                Assert.Equal("Word [Signed]", types.SelectedItem);
                Assert.Equal(2UL, dlg.GetDataTypeID);
                Assert.False(dlg.Controls.Find("m_FunctionBlocksRadioButton", true)[0].Enabled);

                ((CheckBox)dlg.Controls.Find("m_ArrayCheckBox", true)[0]).Checked = true;
                ((NumericUpDown)dlg.Controls.Find("m_ElementNumericUpDownDimension1", true)[0]).Value = 10;
                typeof(DataTypeSelectionDlg).GetMethod("OKButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { dlg, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.True(dlg.CheckArray);
                Assert.Equal(10, dlg.GetArrayCount);
            }
        }
    }
}
