/*
 * Builds a TC edit controller by hand and opens the dialog on it to check what it selects and
 * lists. The programs are made of ladder bodies, and the search results point at those bodies. A
 * row links to a program only through the body id in its step. The dialog's combo and grid are
 * private fields, read by reflection after Initialize.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Program.TCEdit.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Storage.StringTable;
using Xunit;

namespace Dialogs.Tests
{
    public class TCEditDialogTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Describes one ladder body of a program. The label and POU ids are derived from the body
        /// id, so 20 gives 21 and 22, and bodies whose ids are ten apart never share an id.
        /// </summary>
        private static TCEditController.PouNameInfo Body(string name, ulong ld)
        {
            return new TCEditController.PouNameInfo { pouName = name, pouLangType = POU_LANG_TYPE.LD, ldID = ld, localLabelID = ld + 1, pouID = ld + 2, compiled = true };
        }

        /// <summary>
        /// Builds a search result tied to a body by LdBodyId. dev is the device text and value the
        /// set value text.
        /// </summary>
        private static void Out(TCEditController c, ulong ld, string inst, string dev, string value, bool checkedCoil)
        {
            c.AddInstruction(new TCEditController.SearchResult { step = new TCEditController.Step { LdBodyId = ld }, Inst = inst, Arg1 = dev, Arg2 = value, DupCoilChecked = checkedCoil });
        }

        // 311: on opening, the TC edit dialog selects the program the caller names, lists only the
        // OUT timer/counter rows of that program's ladder bodies, and lets only the rows whose
        // double coil check passed take a new set value.
        [Fact]
        public void TCEditListsOutRowsOfTheNamedProgramAndLocksDoubleCoils()
        {
            // The second argument names the program to select, here SUB.
            var c = new TCEditController(0, "SUB");
            c.AddProgram(new List<TCEditController.PouNameInfo> { Body("MAIN", 10) });
            // SUB has two bodies, so its rows come from both 20 and 30.
            c.AddProgram(new List<TCEditController.PouNameInfo> { Body("SUB", 20), Body("SUB", 30) });
            // T0 belongs to MAIN, so it must not appear while SUB is selected.
            Out(c, 10, "OUT", "T0", "K10", true);
            Out(c, 20, "OUT", "T1", "K20", true);
            // Not an OUT row, so it is left out even though it sits in SUB.
            Out(c, 20, "MOV", "K1", "D0", true);
            // Its double coil check failed, so its set value cell must be read-only.
            Out(c, 30, "OUT", "C2", "K5", false);

            using (var dlg = new TCEditDlg(c))
            {
                Assert.True(dlg.Initialize());
                var combo = (ComboBox)typeof(TCEditDlg).GetField("m_CMB_DATANAME", Private).GetValue(dlg);
                var grid = (DataGridView)typeof(TCEditDlg).GetField("m_DGV", Private).GetValue(dlg);
                Assert.Equal(new[] { "MAIN", "SUB" }, new[] { (string)combo.Items[0], (string)combo.Items[1] });
                Assert.Equal("SUB", combo.Text);
                Assert.Equal(2, grid.RowCount);
                // Column 1 holds the device and column 3 the set value.
                Assert.Equal("T1", grid.Rows[0].Cells[1].Value);
                Assert.Equal("C2", grid.Rows[1].Cells[1].Value);
                Assert.False(grid.Rows[0].Cells[3].ReadOnly);
                Assert.True(grid.Rows[1].Cells[3].ReadOnly);
            }
        }
    }
}
