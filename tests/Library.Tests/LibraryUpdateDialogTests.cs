using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Dialog.ImportExport.LibraryUpdateDialog;
using Xunit;

namespace Library.Tests
{
    public class LibraryUpdateDialogTests
    {
        private static List<string> Part(string type, string name, string projectVersion, string libraryVersion, string language, string typeNumber)
        {
            return new List<string> { type, name, projectVersion, libraryVersion, language, "Lib", "/lib/" + name + ".gxl", typeNumber, "", "", "", "" };
        }

        // 193: the parts whose library version differs from the project's start checked; the rows
        // go by part type number, then library language (in the order the languages first come), then name; Update is offered only while a
        // part is checked.
        [Fact]
        public void ChangedPartsAreCheckedAndOrderedByTypeThenLanguage()
        {
            var parts = new List<List<string>>
            {
                Part("FUN", "Scale", "1.0", "1.1", "ST", "2"),
                Part("FB", "Valve", "1.0", "1.0", "Ladder", "1"),
                Part("FB", "Pump", "1.0", "2.0", "ST", "1"),
                Part("FB", "Motor", "1.0", "1.00", "Ladder", "1"),
            };
            using (var dialog = new LibraryUpdateDialog(parts))
            {
                Assert.Equal(new[] { "Pump", "Motor", "Scale" }, dialog.GetUpdateParts().Select(p => p.Value));
                Assert.Equal("/lib/Motor.gxl", dialog.GetUpdateParts()[1].Key);
                Assert.True(dialog.CanUpdate);

                dialog.SetAllChecked(false);
                Assert.Empty(dialog.GetUpdateParts());
                Assert.False(dialog.CanUpdate);

                dialog.SetAllChecked(true);
                Assert.Equal(new[] { "Pump", "Motor", "Valve", "Scale" }, dialog.GetUpdateParts().Select(p => p.Value));
            }
        }

        // The comparers look the keys up in the dialog's tables: a type no row had throws.
        [Fact]
        public void UnknownPartTypeCannotBeCompared()
        {
            using (new LibraryUpdateDialog(new List<List<string>> { Part("FB", "Valve", "1", "2", "ST", "1") }))
            {
                Assert.Throws<KeyNotFoundException>(() => new CompareDataType().Compare("FB", "STRUCT"));
            }
        }
    }
}
