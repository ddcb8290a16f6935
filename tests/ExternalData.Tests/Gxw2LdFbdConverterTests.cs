/*
 * Feeds Gxw2LdFbdPouBodyConverter.ConvertPouBody small PLCopen POUs built by string helpers and
 * checks what it writes back into the same string. The converter turns LINE vendor elements into
 * connections between LD elements and scales positions onto its own grid. It also renames and
 * numbers block parameters and applies an instruction table, with optional GID renaming. For input
 * it cannot use it returns false and leaves the string alone. Results are parsed with XElement and
 * compared by localId, formalParameter and coordinates.
 */
using System.Linq;
using System.Xml.Linq;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter;
using Xunit;

namespace ExternalData.Tests
{
    public class Gxw2LdFbdConverterTests
    {
        /// <summary>
        /// Default namespace of the input POUs; the output is read with unqualified names, so the
        /// converter writes its LD elements without it.
        /// </summary>
        private const string Ns = "http://www.plcopen.org/xml/tc6_0201";

        /// <summary>
        /// Draws one wire segment, vertical or horizontal as width or height is 0; the first fact
        /// uses Line(1,0,0,2) as the rail and Line(1,1,1,0) as the wire from it to the contact at x
        /// 2.
        /// </summary>
        private static string Line(int x, int y, int width, int height)
        {
            return "<vendorElement localId='0' width='" + width + "' height='" + height + "'><position x='" + x + "' y='" + y + "'/>"
                 + "<addData><data name='vendorElemConf' handleUnknown='preserve'><vendorElemConf elemType='LINE'/></data></addData></vendorElement>";
        }

        /// <summary>
        /// Wraps an LD body in a program POU named MAIN; height and label travel in the bodyData
        /// vendor block, and the label becomes the LD's label element.
        /// </summary>
        private static string Pou(string ld, int height, string label)
        {
            return "<pou xmlns='" + Ns + "' name='MAIN' pouType='program'><body><LD>" + ld + "</LD>"
                 + "<addData><data name='bodyData' handleUnknown='preserve'><bodyData height='" + height + "' label='" + label + "'/></data></addData>"
                 + "</body></pou>";
        }

        [Fact]
        public void RungIsConvertedIntoConnectedLdElements()
        {
            // A GXW2 rung: left rail, a wire to contact X0, coil Y0 touching the contact.
            string xml = Pou(Line(1, 0, 0, 2) + Line(1, 1, 1, 0)
                + "<contact localId='0' width='3' height='2'><position x='2' y='0'/><variable>X0</variable></contact>"
                + "<coil localId='0' width='3' height='2'><position x='5' y='0'/><variable>Y0</variable></coil>", 2, "L1:");

            Assert.True(new Gxw2LdFbdPouBodyConverter().ConvertPouBody(ref xml, 1));

            XElement ld = XElement.Parse(xml).Element("LD");
            // The label's trailing colon is dropped: "L1:" becomes "L1".
            Assert.Equal("L1", (string)ld.Element("label").Attribute("label"));
            XElement rail = ld.Element("leftPowerRail");
            XElement railPoint = rail.Element("connectionPointOut");
            XElement contact = ld.Element("contact");
            XElement coil = ld.Element("coil");
            Assert.Equal("X0", (string)contact.Element("variable"));
            Assert.Equal("Y0", (string)coil.Element("variable"));

            // The contact is fed by the rail's connection point, the coil by the contact.
            XElement toContact = contact.Element("connectionPointIn").Element("connection");
            // The contact's connection names the rail both by localId and by the formal parameter
            // of the rail's own output point, so the two must agree.
            Assert.Equal((string)rail.Attribute("localId"), (string)toContact.Attribute("refLocalId"));
            Assert.Equal((string)railPoint.Attribute("formalParameter"), (string)toContact.Attribute("formalParameter"));
            Assert.Equal(2, toContact.Elements("position").Count());
            XElement toCoil = coil.Element("connectionPointIn").Element("connection");
            Assert.Equal((string)contact.Attribute("localId"), (string)toCoil.Attribute("refLocalId"));
            // Positions: x shifted by 10, grid cells of 5 units, rows of 4 below the label's offset.
            Assert.Equal(10 + 10, (int)contact.Element("position").Attribute("x"));
            Assert.Equal(25 - 10, (int)contact.Attribute("width"));
        }

        [Fact]
        public void BlockParametersAreNamedAndWiredByFormalParameter()
        {
            // An extensible block "@MYFUN-2" with two unnamed inputs, one fed by variable D0.
            string xml = Pou(
                "<inVariable localId='0' width='2' height='2'><position x='0' y='1'/><expression>D0</expression></inVariable>"
                + "<block localId='0' width='4' height='4' typeName='@MYFUN-2'><position x='2' y='0'/>"
                + "<inputVariables>"
                + "<variable formalParameter=''><connectionPointIn><relPosition x='0' y='2'/></connectionPointIn></variable>"
                + "<variable formalParameter='' negated='true'><connectionPointIn><relPosition x='0' y='3'/></connectionPointIn></variable>"
                + "</inputVariables><outputVariables>"
                + "<variable formalParameter=''><connectionPointOut><relPosition x='4' y='2'/></connectionPointOut></variable>"
                + "</outputVariables></block>", 4, "");

            Assert.True(new Gxw2LdFbdPouBodyConverter().ConvertPouBody(ref xml, 1));

            XElement ld = XElement.Parse(xml).Element("LD");
            XElement block = ld.Element("block");
            // The leading @ and the -2 suffix are removed from the type name, and the block is
            // marked extensible.
            Assert.Equal("MYFUN", (string)block.Attribute("typeName"));
            // The converted block carries no instance name.
            Assert.Null(block.Attribute("instanceName"));
            Assert.Equal("true", (string)block.Descendants("blockInformation").Single().Attribute("extensible"));

            var inputs = block.Element("inputVariables").Elements("variable").ToList();
            // Unnamed inputs are numbered in document order as IN1, IN2, and the negated flag
            // stays on the second.
            Assert.Equal(new[] { "IN1", "IN2" }, inputs.Select(v => (string)v.Attribute("formalParameter")));
            Assert.Equal("true", (string)inputs[1].Attribute("negated"));
            // A function's unnamed output takes the function's name and is hidden.
            XElement output = block.Element("outputVariables").Element("variable");
            Assert.Equal("MYFUN", (string)output.Attribute("formalParameter"));
            Assert.Equal("true", (string)output.Attribute("hidden"));

            // Wires are found by position: the first input sits at block y 0 plus relPosition 2
            // and is joined to D0's inVariable, while the second, at y 3, gets no connection.
            XElement fed = inputs[0].Element("connectionPointIn").Element("connection");
            Assert.Equal((string)ld.Element("inVariable").Attribute("localId"), (string)fed.Attribute("refLocalId"));
            Assert.Null(inputs[1].Element("connectionPointIn").Element("connection"));
        }

        [Fact]
        public void InstructionTableAddsOutputWiredToItsVariable()
        {
            // IVDR gains an output "d" 4 units below its last output, wired to SM4095.
            string xml = Pou("<block localId='0' width='4' height='4' typeName='IVDR'><position x='2' y='0'/>"
                + "<inputVariables><variable formalParameter='s'><connectionPointIn><relPosition x='0' y='2'/></connectionPointIn></variable></inputVariables>"
                + "<outputVariables><variable formalParameter='ENO'><connectionPointOut><relPosition x='4' y='2'/></connectionPointOut></variable></outputVariables>"
                + "</block>", 4, "");

            Assert.True(new Gxw2LdFbdPouBodyConverter().ConvertPouBody(ref xml, 1));

            XElement ld = XElement.Parse(xml).Element("LD");
            XElement block = ld.Element("block");
            // The added output is appended after the existing ENO output.
            XElement added = block.Element("outputVariables").Elements("variable").Last();
            Assert.Equal("d", (string)added.Attribute("formalParameter"));
            // Worked: ENO's relPosition y 2 is scaled by 4 to 8, and the new output lands 4
            // further down at 12.
            Assert.Equal(8 + 4, (int)added.Element("connectionPointOut").Element("relPosition").Attribute("y"));
            // An outVariable holding the table's variable is added and wired to the block's new
            // output by localId and by formal parameter d.
            XElement variable = ld.Element("outVariable");
            Assert.Equal("SM4095", (string)variable.Element("expression"));
            XElement wire = variable.Element("connectionPointIn").Element("connection");
            Assert.Equal((string)block.Attribute("localId"), (string)wire.Attribute("refLocalId"));
            Assert.Equal("d", (string)wire.Attribute("formalParameter"));
        }

        [Fact]
        public void InstructionTableRenamesTheInstruction()
        {
            // GXW2's LOADR is GXW3's ERREAD.
            string xml = Pou("<block localId='0' width='4' height='4' typeName='LOADR'><position x='2' y='0'/>"
                + "<inputVariables/><outputVariables><variable formalParameter='ENO'><connectionPointOut><relPosition x='4' y='2'/></connectionPointOut></variable></outputVariables>"
                + "</block>", 4, "");

            Assert.True(new Gxw2LdFbdPouBodyConverter().ConvertPouBody(ref xml, 1));

            // Only the type name changes here; this rename needs no GID flag, unlike the case
            // below.
            Assert.Equal("ERREAD", (string)XElement.Parse(xml).Element("LD").Element("block").Attribute("typeName"));
        }

        [Fact]
        public void GidImportRenamesChangedFunctionsAndRecordsThem()
        {
            string xml = Pou("<block localId='0' width='4' height='4' typeName='ROR'><position x='2' y='0'/>"
                + "<inputVariables><variable formalParameter='s'><connectionPointIn><relPosition x='0' y='2'/></connectionPointIn></variable></inputVariables>"
                + "<outputVariables/></block>", 4, "");
            var replaced = new System.Collections.Generic.Dictionary<string, string>();

            // With IsGidImport set, renamed instructions are also recorded in
            // DicReplacedInstruction, keyed by the old name.
            Assert.True(new Gxw2LdFbdPouBodyConverter() { IsGidImport = true, DicReplacedInstruction = replaced }.ConvertPouBody(ref xml, 1));

            Assert.Equal("ROR_E", (string)XElement.Parse(xml).Element("LD").Element("block").Attribute("typeName"));
            Assert.Equal("ROR_E", replaced["ROR"]);

            // Without GID import the GXW2 name stays.
            string plain = Pou("<block localId='0' width='4' height='4' typeName='ROR'><position x='2' y='0'/><inputVariables/><outputVariables/></block>", 4, "");
            Assert.True(new Gxw2LdFbdPouBodyConverter().ConvertPouBody(ref plain, 1));
            Assert.Equal("ROR", (string)XElement.Parse(plain).Element("LD").Element("block").Attribute("typeName"));
        }

        [Fact]
        public void InputThatIsNoLdBodyLeavesXmlUnchanged()
        {
            string broken = "<pou><body>";
            // Malformed XML yields false, and the ref string is left exactly as it came in.
            Assert.False(new Gxw2LdFbdPouBodyConverter().ConvertPouBody(ref broken, 1));
            Assert.Equal("<pou><body>", broken);

            string st = "<pou xmlns='" + Ns + "'><body><ST/></body></pou>";
            // Well-formed, but the body holds ST rather than LD, so it is refused too.
            Assert.False(new Gxw2LdFbdPouBodyConverter().ConvertPouBody(ref st, 1));
        }
    }
}
