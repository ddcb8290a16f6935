/*
 * Tests the auto-complete label editor used in PVD cells. Each test sets up the entity elements
 * the editor's controller watches: a SystemStatus under a shared SystemInfo root, and a fresh
 * Project root holding project, common option, unit FB and parts selection elements. The test then
 * runs its checks on a new editor and deletes the Project root again. The checks set the text and
 * caret, then ask for the completion filter or apply a chosen name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using Xunit;
using DockingTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow.Types;
using LibraryTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Library.Types;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;

namespace PVDParameter.Tests
{
    // 286's AutoCompleteEditor (the PVD cells' label input with auto-complete): the word at the
    // caret is cut out for the completion list, and the chosen name replaces that word.
    public class AutoCompleteEditorTests
    {
        // The editor registers with the bus's auto-complete controller, which watches the
        // system status and the open project's project, common option, unit FB library and parts
        // selection elements that the native host makes.
        private static void WithEditor(Action<AutoCompleteEditor> check)
        {
            // The SystemInfo root and its SystemStatus are reused if present and never deleted;
            // only the Project root is created for every call and removed.
            using (var provider = new EntityProvider())
            {
                IElement info = (IElement)provider.FindRoot("SystemInfo") ?? (IElement)provider.CreateRoot("", Path.GetTempPath(), "SystemInfo");
                if (info.FindFirstDescendant(SystemInfoTypes.SystemStatus) == null)
                {
                    provider.CreateElement(SystemInfoTypes.SystemStatus, "SystemStatus", info);
                }
                IElement project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                try
                {
                    provider.CreateElement(ProjectTypes.Project, "Project", project);
                    provider.CreateElement(OptionTypes.CommonOption, "CommonOption", project);
                    provider.CreateElement(LibraryTypes.UnitFB, "UnitFB", project);
                    provider.CreateElement(DockingTypes.PartsSelection, "PartsSelection", project);
                    // The editor is disposed inside the try, so it unregisters before the Project
                    // root it watches is deleted, even when the check throws.
                    using (var editor = new AutoCompleteEditor("", AutoCompleteEditor.FilterLevel.Full))
                    {
                        check(editor);
                    }
                }
                finally
                {
                    provider.DeleteElement(ref project);
                }
            }
        }

        [Fact]
        public void OpeningAnIndexAfterAnIndexedMemberStartsAnEmptyWord()
        {
            WithEditor(editor =>
            {
                editor.Text = "Arr[1].Mem[";
                // With the caret right after the final '[', the word being completed has not
                // started yet.
                editor.SelectionStart = editor.Text.Length;
                string filter = null;
                int dataType = 0;
                var subTypes = new Dictionary<int, int>();
                object context = null;

                // Only the filter text is asserted; the data type, subtype map and context coming
                // back are not checked.
                Assert.True(editor.QueryFilter(false, ref filter, ref dataType, ref subTypes, ref context));
                Assert.Equal("", filter);
            });
        }

        [Fact]
        public void ChosenNameReplacesTheWordAndKeepsWhatFollowsIt()
        {
            WithEditor(editor =>
            {
                editor.Text = "St.me.Pos";
                // Position 5 is just after "St.me", so the word at the caret is "me": Decided
                // replaces it with "Member" and the ".Pos" after it stays.
                editor.SelectionStart = 5;

                editor.Decided("Member", "", false);

                Assert.Equal("St.Member.Pos", editor.Text);
            });
        }
    }
}
