/*
 * Converts a StringLocation to and from an id string built with the HierarchyScript node classes.
 * The writer puts From and Length as text properties under an object node named by the
 * StringLocation constant and calls Generate. The reader parses the string into an ObjNode, checks
 * that the root name equals the same constant, and reads both properties back as integers. Both
 * sides share the constants in StringLocationIdString, so the format stays in step only while both
 * use them.
 */
using static Mileria.GXW3.Utility.Managed.Translator.HierarchyScript;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using ObjNode = Mileria.GXW3.Utility.Managed.Translator.HierarchyScript.ObjNode;
using PropNode = Mileria.GXW3.Utility.Managed.Translator.HierarchyScript.PropNode;

namespace Mileria.GXW3.Utility.Managed.Lang
{
    /// <summary>
    /// Saliaの旧ID文字列との互換性を保つためのフォーマット規約
    /// </summary>
    public class StringLocationIdString
    {
        /// <summary>
        /// 基本ID
        /// </summary>
        public const string StringLocation = "stloc";

        /// <summary>
        /// 基本IDのプロパティ
        /// </summary>
        public const string From = "from";
        public const string Length = "length";
    }

    /// <summary>
    /// 文字列位置情報からIDストリングへの変換
    /// </summary>
    public class StringLocationToIdStringTranslator
    {
        public string Translate(Domain.Managed.Lang.StringLocation loc)
        {
            // The node name and the two property keys used here are the same ones that
            // IdStringToStringLocationTranslator checks and looks up when reading the string back.
            return new ObjNode(StringLocationIdString.StringLocation,
                    new PropNode[] {
                    new PropNode(StringLocationIdString.From, new Mileria.GXW3.Utility.Managed.Translator.HierarchyScript.TextNode(loc.From)),
                    new PropNode(StringLocationIdString.Length, new Mileria.GXW3.Utility.Managed.Translator.HierarchyScript.TextNode(loc.Length))}).Generate();
        }
    }

    /// <summary>
    /// IDストリングから文字列位置情報への変換
    /// </summary>
    public class IdStringToStringLocationTranslator
    {
        /// <summary>
        /// 基本IDの変換
        /// </summary>
        public Domain.Managed.Lang.StringLocation Translate(string ids)
        {
            PositionedString ps = new PositionedString(ids);
            ObjNode root = new ObjNode();
            // Parse fills the empty root node from the text held in the PositionedString.
            root.Parse(ps);

            if (root.Name == StringLocationIdString.StringLocation)
            {
                return TranslateStringLocation(root);
            }

            // Any root name other than the stloc constant is rejected with an exception; null is
            // never returned.
            throw new StringLocationSerializerUnsupportedItemException();
        }

        /// <summary>
        /// "stloc"IDの変換
        /// </summary>
        private Domain.Managed.Lang.StringLocation TranslateStringLocation(ObjNode node)
        {
            var fromPropNode = node.AsObj(StringLocationIdString.From);
            var lengthPropNode = node.AsObj(StringLocationIdString.Length);

            int from;
            // Each property value is read as the Name of the node AsObj returns, and it must parse
            // as an int. A from value such as "abc" throws the invalid-format exception here
            // instead of yielding a default.
            if (!int.TryParse(fromPropNode.Name, out from))
                throw new StringLocationSerializerInvalidFormatException();

            int length;
            if (!int.TryParse(lengthPropNode.Name, out length))
                throw new StringLocationSerializerInvalidFormatException();

            return new Domain.Managed.Lang.StringLocation(from, length);
        }
    }
}
