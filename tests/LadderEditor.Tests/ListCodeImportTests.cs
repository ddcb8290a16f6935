/*
 * Builds a temporary project holding an FB POU with a ladder body, then loads that body and a
 * one-entry built-in FB table into the CSV importer's non-public ImportBase fields. It then checks
 * a list-code FB call block and expects an empty result.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed.ImportExport;
using Mileria.GXW3.Utility.Managed.ImportExport.Csv;
using Xunit;

namespace LadderEditor.Tests
{
    // The ladder editor's list code import (CSVFileImport) checks each FB call block with the
    // importer's CheckFbFunListCode.
    public class ListCodeImportTests
    {
        // A call of a built-in FB (input IN, output Q) declaring its parameters as the FB does.
        [Fact]
        public void CallOfABuiltInFbWithItsInputAndOutputPasses()
        {
            // A random folder name under the temp path gives the project root its own directory.
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            using (var importer = new CsvImport())
            {
                IElement project = provider.CreateRoot("", dir, "Project");
                // The ladder body is nested in FB1, which is nested in the project.
                IElement body = provider.CreateElement(Types.LdBody, "Body", provider.CreateElement(Types.FbPou, "FB1", project));
                // The built-in entry declares input IN and output Q, both BOOL, matching the
                // parameter lines of the call below.
                var fb = new stBuildinFbArgData { iInstructionId = 1, szName = "PULSE_FB", stInstructionArgList = new List<DbInstructionArgList>
                {
                    new DbInstructionArgList { szClassName = "VAR_INPUT", szDataKind = "IN", szDataType = "BOOL" },
                    new DbInstructionArgList { szClassName = "VAR_OUTPUT", szDataKind = "Q", szDataType = "BOOL" },
                } };
                // The generic FUN table is left empty, so only the FB table can resolve PULSE_FB.
                foreach (var field in new Dictionary<string, object>
                {
                    { "m_body", body }, { "m_GenericFunInfo", new Dictionary<string, List<stBuildinFunArgData>>() },
                    { "m_GenericFbInfo", new Dictionary<string, List<stBuildinFbArgData>> { { "PULSE_FB", new List<stBuildinFbArgData> { fb } } } },
                })
                {
                    typeof(ImportBase).GetField(field.Key, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(importer, field.Value);
                }
                try
                {
                    // Start and end markers bracket a call of PULSE_FB on instance Inst1, followed
                    // by one line each for IN and Q.
                    Assert.Empty(importer.CheckFbFunListCode(new List<string> { ";*;FB BLK START", "FBCALL PULSE_FB(Inst1)", "IN IN:BOOL", "Q OUT:BOOL", ";*;FB BLK END" }));
                }
                finally
                {
                    // Runs even when the assertion fails, so the project element is always
                    // deleted.
                    provider.DeleteElement(ref project);
                }
            }
        }
    }
}
