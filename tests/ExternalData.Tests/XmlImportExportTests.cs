/*
 * Runs the PLCopen XML import and export service against a project that WithProject builds fresh
 * for each fact and deletes afterwards, together with its folder. One fixed document supplies a
 * program POU with two labels and an ST body, and AssertConverted checks each place that content
 * must reach in the project tree. The facts cover three cases: the converter flag replacing a POU
 * of the same name where a plain import skips it, an exported body imported back unchanged, and
 * files that are not PLCopen projects being refused.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mileria.GXW3.Controller.Project.Managed.XmlImportExport;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace ExternalData.Tests
{
    // The XML import the GID program converter ends with (GIDProgramConverter.ImportXml): the
    // PLCopen XML project it wrote is read into the open project through the service bus. (The
    // converter's own steps can't run under Mono: its string resource is a WPF value converter;
    // the file here is in the form its ProjectExport writes.) The project root they open is seen by
    // the converter's importer too, so its tests don't run beside these.
    [Collection("OpenProject")]
    public class XmlImportExportTests
    {
        /// <summary>
        /// Declares utf-16, and the facts write it with Encoding.Unicode so the file's bytes match
        /// that declaration.
        /// </summary>
        const string ConvertedProject =
            "<?xml version=\"1.0\" encoding=\"utf-16\"?>\n" +
            "<project xmlns=\"http://www.plcopen.org/xml/tc6_0201\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\n" +
            " <fileHeader companyName=\"c\" productName=\"p\" productVersion=\"1\" creationDateTime=\"2026-01-01T00:00:00\" />\n" +
            " <contentHeader name=\"GID\" />\n" +
            " <types><dataTypes /><pous>\n" +
            "  <pou name=\"CONV1\" pouType=\"program\">\n" +
            "   <interface>\n" +
            "    <localVars><variable name=\"Count\"><type><INT /></type><initialValue><simpleValue value=\"3\" /></initialValue></variable></localVars>\n" +
            "    <inputVars><variable name=\"Start\"><type><BOOL /></type></variable></inputVars>\n" +
            "   </interface>\n" +
            "   <body><ST><html xmlns=\"http://www.w3.org/1999/xhtml\" xml:space=\"preserve\">IF Start THEN Count := Count + 1; END_IF;</html></ST></body>\n" +
            "  </pou>\n" +
            " </pous></types>\n" +
            " <instances><configurations /></instances>\n" +
            "</project>\n";

        /// <summary>
        /// Each call asks a new ServiceProvider for the service and fails the fact if none is
        /// provided; no progress dialog is set.
        /// </summary>
        static IXmlImportExport Service()
        {
            IXmlImportExport service;
            Assert.True(new ServiceProvider().ProvideService(out service));
            service.SetProgressDialog(null);
            return service;
        }

        /// <summary>
        /// Every import goes through the converter's replace flag and project explorer mode; errors
        /// is reset first because the service takes it by ref.
        /// </summary>
        static ResultCode Import(string file, out XmlImportErrors errors)
        {
            errors = default(XmlImportErrors);
            return Service().Import(file, XmlImportFlags.XIE_IF_REPLACE_MELSEC_XML_CONVERTER_IMPORT, XmlImportModes.XIE_IM_PROJECTEXPLORER, ref errors, false);
        }

        static void WithProject(System.Action<EntityProvider, IRoot, string> test)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            {
                IElement project = provider.CreateRoot("", dir, "Project");
                // A Types.Project element is created under the new root before the test runs, and
                // the imported POUs are then looked for anywhere in that root's tree.
                provider.CreateElement(Types.Project, "Project", project);
                try
                {
                    test(provider, (IRoot)project, dir);
                }
                finally
                {
                    // Runs even when the test fails: the root is deleted before its folder is
                    // removed, and the provider is disposed last.
                    provider.DeleteElement(ref project);
                    Directory.Delete(dir, true);
                }
            }
        }

        static IElement[] Pous(IRoot project)
        {
            // Lists every PrgPou element anywhere below the root, so the count shows how many
            // programs the project holds.
            return project.FindDescendants(Types.PrgPou);
        }

        static void AssertConverted(IElement pou)
        {
            Assert.Equal("CONV1", pou.Name);
            Assert.Equal(POU_LANG_TYPE.ST, ((IPou)pou).LangType);
            var rows = new List<IRowData>();
            ((ILabelBase)pou.FindFirstChild(Types.LocalLabel)).GetRowData(rows);
            // Labels appear in document order, local variables before inputs, each with its class,
            // its numeric data type code and its initial value as text.
            Assert.Equal(new[] { "Count", "Start" }, rows.Select(r => r.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME)).ToArray());
            Assert.Equal(new long[] { (long)ClassTypeID.Var, (long)ClassTypeID.Var_Input }, rows.Select(r => r.GetLongValue(COLUMNID_LIST.COLUMNID_CLASS)).ToArray());
            Assert.Equal(new long[] { 4, 1 }, rows.Select(r => r.GetLongValue(COLUMNID_LIST.COLUMNID_DATATYPE)).ToArray());
            Assert.Equal("3", rows[0].GetStringValue(COLUMNID_LIST.COLUMNID_DEFAULT_VALUE));
            var body = (IStBody)pou.FindFirstChild(Types.StBody);
            // The ST source comes back exactly as the html element held it.
            Assert.Equal("IF Start THEN Count := Count + 1; END_IF;", body.GetStStorage().GetProgramSource());
            // Closes the ST storage used for reading before WithProject deletes the root.
            body.GetStStorage().Close();
        }

        [Fact]
        public void ConvertedProgramLandsWithItsLabelsAndStBodyAndReplacesOneOfItsName()
        {
            WithProject((provider, project, dir) =>
            {
                string file = Path.Combine(dir, "converted.xml");
                File.WriteAllText(file, ConvertedProject, System.Text.Encoding.Unicode);

                XmlImportErrors errors;
                Assert.Equal(ResultCode.eSUCCESS, Import(file, out errors));
                // A clean import leaves no error flags.
                Assert.Equal(default(XmlImportErrors), errors);
                AssertConverted(Pous(project).Single());

                // The converter's import replaces a POU of the same name; a plain import keeps it.
                Assert.Equal(ResultCode.eSUCCESS, Import(file, out errors));
                Assert.Single(Pous(project));
                Service().Import(file, 0, XmlImportModes.XIE_IM_PROJECTEXPLORER, ref errors, false);
                // With flags 0 the result code is not checked; only the error flag reports the
                // skip.
                Assert.Equal(XmlImportErrors.XIE_ERR_SAME_NAME_SKIPPED, errors);
                Assert.Single(Pous(project));
            });
        }

        [Fact]
        public void ExportedPouImportsBackTheSame()
        {
            WithProject((provider, project, dir) =>
            {
                string file = Path.Combine(dir, "converted.xml"), exported = Path.Combine(dir, "exported.xml");
                File.WriteAllText(file, ConvertedProject, System.Text.Encoding.Unicode);
                XmlImportErrors errors;
                Import(file, out errors);
                IElement pou = Pous(project).Single();

                // The ladder editor's export names its body; the body's POU is written.
                ulong bodyId = pou.FindFirstChild(Types.StBody).Id;
                // The re-import below relies on this file holding the full POU with its labels,
                // not just the body.
                Assert.Equal(ResultCode.eSUCCESS, Service().ExportObjectUI(exported, new List<ulong> { bodyId }, false, true, false, 0));
                IElement program = pou.Parent;
                // Deleting the POU's parent takes the POU with it, so nothing named CONV1 is left
                // to replace.
                provider.DeleteElement(ref program);
                Assert.Empty(Pous(project));

                Assert.Equal(ResultCode.eSUCCESS, Import(exported, out errors));
                AssertConverted(Pous(project).Single());
            });
        }

        [Fact]
        public void FileThatIsNoPlcOpenProjectAddsNothing()
        {
            WithProject((provider, project, dir) =>
            {
                string file = Path.Combine(dir, "not.xml");
                File.WriteAllText(file, "PARAMETER_SECTION");
                XmlImportErrors errors;
                // Plain text that is not XML is reported as a file format error.
                Assert.Equal(ResultCode.eERR_FILE_FORMAT, Import(file, out errors));
                File.WriteAllText(file, "<project xmlns=\"urn:other\"><types><pous><pou name=\"A\" pouType=\"program\" /></pous></types></project>");
                // The right element shape under a different namespace is refused the same way, so
                // the namespace is checked and not just the element names.
                Assert.Equal(ResultCode.eERR_FILE_FORMAT, Import(file, out errors));
                // Neither refused file added any POU to the tree.
                Assert.Empty(project.FindDescendants(Types.Pou, true));
            });
        }
    }
}
