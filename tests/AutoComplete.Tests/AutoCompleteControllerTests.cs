/*
 * Contains two groups of tests. Controller tests build an entity project with a program MAIN and
 * its local label list, get the auto-complete controller from the service bus, and check which
 * label names a typed prefix returns. Dialog tests fill the auto-complete dialog with a candidate
 * table and check which row it selects. CreateData must be called before PrepareDataForOpenIF
 * reads what it built. A label element's id asks for that list, and a null id asks for every
 * program's labels. BuildProgram reuses the SystemInfo and Project roots when the provider already
 * has them, and adds only what is missing.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Dialog.AutoComplete;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Xunit;

namespace AutoComplete.Tests
{
    public class AutoCompleteControllerTests
    {
        // A program MAIN whose local labels are MOTOR_ON, MOTOR_SPEED and LAMP; returns the label list.
        private static IElement BuildProgram(EntityProvider provider)
        {
            // Reuses the SystemInfo root if it exists and otherwise creates it in the temp path;
            // SystemStatus is added only once.
            IElement info = (IElement)provider.FindRoot("SystemInfo") ?? (IElement)provider.CreateRoot("", Path.GetTempPath(), "SystemInfo");
            if (info.FindFirstDescendant(SystemInfoTypes.SystemStatus) == null)
            {
                provider.CreateElement(SystemInfoTypes.SystemStatus, "SystemStatus", info);
            }
            IElement project = (IElement)(provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project"));
            // CommonOption and MultiCommentSetting are always created together, so checking for
            // one shows whether both exist.
            if (project.FindFirstDescendant(OptionTypes.CommonOption) == null)
            {
                provider.CreateElement(OptionTypes.CommonOption, "CommonOption", project);
                provider.CreateElement(ProjectTypes.MultiCommentSetting, "MultiCommentSetting", project);
            }
            IElement pou = provider.CreateElement(ProjectTypes.PrgPou, "MAIN", project);
            IElement local = provider.CreateElement(ProjectTypes.LocalLabel, "MAIN_LOCAL", pou);
            var labels = (ILabelBase)local;
            // Rows are appended in order: two BOOL variables and one INT constant. Only MOTOR_ON
            // has a comment.
            labels.AddNewRowToLast(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var, (int)DataType.VarType_Bool, "MOTOR_ON", "motor running", "");
            labels.AddNewRowToLast(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var_Constant, (int)DataType.VarType_Int, "MOTOR_SPEED", "", "");
            labels.AddNewRowToLast(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var, (int)DataType.VarType_Bool, "LAMP", "", "");
            return local;
        }

        // 147: the editors ask the bus for the controller, hand it their label list and get the
        // labels starting with the typed text, in any case.
        [Fact]
        public void TypedPrefixGivesTheProgramsMatchingLocalLabels()
        {
            using (var provider = new EntityProvider())
            {
                IElement local = BuildProgram(provider);
                IAutoCompleteController controller;
                Assert.True(new ServiceProvider().ProvideService(out controller));

                controller.CreateData(AutoCompleteDataType.LocalLabel, null, local.Id);
                bool created = false;
                // The lower-case "motor" still matches the upper-case names, and LAMP drops out.
                // created comes back by ref, set to true here.
                List<string> names = controller.PrepareDataForOpenIF(AutoCompleteDataType.LocalLabel, null, null, "motor", false, ref created);

                Assert.Equal(new[] { "MOTOR_ON", "MOTOR_SPEED" }, names);
                Assert.True(created);
            }
        }

        // 147: after the list of all programs' labels was asked for, asking again for a program's
        // own labels gives that program's labels only.
        [Fact]
        public void ProgramsOwnLabelsFollowTheListOfAllLabels()
        {
            using (var provider = new EntityProvider())
            {
                IElement local = BuildProgram(provider);
                IElement project = (IElement)provider.FindRoot("Project");
                // The Program, FB/FUN and Structure folders give the project the shape the
                // all-labels request walks. SUB under Program adds MOTOR_STOP, which also starts
                // with "motor".
                IElement programs = provider.CreateElement(ProjectTypes.ProgramFolder, "Program", project);
                provider.CreateElement(ProjectTypes.FbFunFolder, "FB/FUN", project);
                provider.CreateElement(ProjectTypes.StructureFolder, "Structure", project);
                IElement sub = provider.CreateElement(ProjectTypes.LocalLabel, "SUB_LOCAL", provider.CreateElement(ProjectTypes.PrgPou, "SUB", programs));
                ((ILabelBase)sub).AddNewRowToLast(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var, (int)DataType.VarType_Bool, "MOTOR_STOP", "", "");
                IAutoCompleteController controller;
                Assert.True(new ServiceProvider().ProvideService(out controller));

                controller.CreateData(AutoCompleteDataType.LocalLabel, null, local.Id);
                // The null id asks for every program's labels, which would include MOTOR_STOP. The
                // third call switches back to MAIN's list.
                controller.CreateData(AutoCompleteDataType.LocalLabel, null, null);
                controller.CreateData(AutoCompleteDataType.LocalLabel, null, local.Id);
                bool created = false;
                List<string> names = controller.PrepareDataForOpenIF(AutoCompleteDataType.LocalLabel, null, null, "motor", false, ref created);

                // MOTOR_STOP from SUB must be absent, so the all-labels data does not carry over
                // into the later request.
                Assert.Equal(new[] { "MOTOR_ON", "MOTOR_SPEED" }, names);
            }
        }
    }

    public class AutoCompleteDialogTests
    {
        /// <summary>
        /// Columns are Icon, Name, DataType and Comment, in that order. Only MOTOR_ON's comment
        /// contains an @.
        /// </summary>
        private static DataTable Candidates()
        {
            var table = new DataTable();
            table.Columns.Add("Icon", typeof(object));
            table.Columns.Add("Name");
            table.Columns.Add("DataType");
            table.Columns.Add("Comment");
            table.Rows.Add(null, "LAMP", "BOOL", "");
            table.Rows.Add(null, "MOTOR_ON", "BOOL", "motor@running");
            table.Rows.Add(null, "MOTOR_SPEED", "INT", "");
            return table;
        }

        // 007: the list selects the first candidate that starts with the typed text and reports the
        // chosen row; the selection stays inside the list when moved past its ends.
        [Fact]
        public void ShowSelectsTheFirstMatchAndKeysStayInTheList()
        {
            using (var dialog = new AutoCompleteDialog())
            {
                // The control is created and given a binding context before Update, which selects
                // among the bound rows.
                dialog.CreateControl();
                dialog.DataSource = Candidates();
                dialog.BindingContext = new System.Windows.Forms.BindingContext();
                // "mot" skips LAMP and selects MOTOR_ON, the first match. All three rows remain in
                // the list.
                dialog.Update("mot", string.Empty);

                Assert.Equal(3, dialog.RowCount);
                Assert.Equal("MOTOR_ON", dialog.CurrentValue);
                // This is true for the selected row, whose comment contains an @.
                Assert.True(dialog.CurrentAtSign);

                // Row 10 is clamped to the last row, MOTOR_SPEED, and -3 to the first, LAMP.
                dialog.CurrentRow = 10;
                Assert.Equal("MOTOR_SPEED", dialog.CurrentValue);
                dialog.CurrentRow = -3;
                Assert.Equal("LAMP", dialog.CurrentValue);
            }
        }
    }
}
