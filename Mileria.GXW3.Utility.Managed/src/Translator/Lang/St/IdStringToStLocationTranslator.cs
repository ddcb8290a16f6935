/*
 * Parses a location string into hierarchy-script nodes and rebuilds a relative StLocation or an
 * AbsoluteStLocation from them, reading the layout that StLocationToIdStringTranslator writes.
 * Translate turns the text into an ObjNode tree, chooses the kind from the root node's name, and
 * passes the node to one of two builders. The absolute builder hands its POU and block parts to
 * sibling translators created from the same context, and reuses the relative builder for its ST
 * part. An unknown root name, or a field that is not an integer, raises
 * StLocationSerializerUnsupportedItemException.
 */
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.St;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.St
{
  /// <summary>
  /// 文字列转换为ST位置信息的转换器
  /// 转换过程一共分三个阶段
  ///   １・将Position原始数据的字符串分解为ObjNode对象
  ///   ２・检查分解后的ObjNode对象的种类
  ///   ３・将得到的ObjNode的对象转换为ST位置信息
  /// </summary>
  internal class IdStringToStLocationTranslator
  {
    StringToIdTranslator s2i;
    Mileria.GXW3.Utility.Managed.Lang.IdStringToPouLocationTranslator is2pl;
    Mileria.GXW3.Utility.Managed.Lang.IdStringToBlockLocationTranslator is2bl;

    public IdStringToStLocationTranslator(TranslatorContext context)
    {
      s2i = new StringToIdTranslator(context);
      // The POU and block translators share the context given here and handle the outer parts of
      // an absolute location.
      is2pl = new Mileria.GXW3.Utility.Managed.Lang.IdStringToPouLocationTranslator(context);
      is2bl = new Mileria.GXW3.Utility.Managed.Lang.IdStringToBlockLocationTranslator(context);
    }

    /// <summary>
    /// 转换
    /// </summary>
    /// <param name="s">输入的依文字列</param>
    /// <returns>输入的文字列表示的ST位置信息</returns>
    public Location Translate(string s)
    {
      // 将对象输入的文字列分解到HierarchicalScript的中介阶级（中间格式）的ObjNode
      HierarchyScript.PositionedString posString = new HierarchyScript.PositionedString(s);
      // Parse fills this node from the positioned string, and the node's Name then holds the root
      // tag that the switch below tests.
      HierarchyScript.ObjNode node = new HierarchyScript.ObjNode();
      node.Parse(posString);

      // 检查ObjNode的种类，对于这种类型的ST位置来制作分支证明
      string tag = node.Name;

      // Tags must match the writer's exactly, including case: "stloc" for a relative location and
      // "absstloc" for an absolute one.
      switch (tag)
      {
        case "stloc":
          {
            return TranslateStLocation(node);
          }
        case "absstloc":
          {
            return TranslateAbsoluteStLocation(node);
          }
        default:
          {
            throw new StLocationSerializerUnsupportedItemException();
          }
      }
    }

    /// <summary>
    /// 从ObjNode对象转换到AbsoluteStLocation对象
    /// </summary>
    /// <param name="node">HierarchyScript.ObjNode对象</param>
    /// <returns>表示ST编辑区的绝对ST记述位置的对象</returns>
    public AbsoluteStLocation TranslateAbsoluteStLocation(HierarchyScript.ObjNode node)
    {
      // Each part is found by the property name the writer used, and the nested "stloc" node has
      // the same shape as a top-level relative location, so TranslateStLocation reads it.
      HierarchyScript.ObjNode pouLocNode = node.AsObj("pouloc");
      PouLocation poul = is2pl.TranslatePouLocation(pouLocNode);
      HierarchyScript.ObjNode blockLocNode = node.AsObj("blockloc");
      BlockLocation blockl = is2bl.TranslateBlockLocation(blockLocNode);
      HierarchyScript.ObjNode stlocNode = node.AsObj("stloc");
      StLocation stl = TranslateStLocation(stlocNode);
      return new AbsoluteStLocation(poul, blockl, stl);
    }

    /// <summary>
    /// 从ObjNode对象转换到StLocation对象
    /// </summary>
    /// <param name="node">HierarchyScript.ObjNode对象</param>
    /// <returns>表示ST相对位置的对象</returns>
    public StLocation TranslateStLocation(HierarchyScript.ObjNode node)
    {
      // Each value is a child node whose Name carries the number as text; for example, from "12",
      // line "3", column "5" and length "4" give StLocation(12, 3, 5, 4).
      HierarchyScript.ObjNode fromNode = node.AsObj("from");
      HierarchyScript.ObjNode lineNode = node.AsObj("line");
      HierarchyScript.ObjNode columnNode = node.AsObj("column");
      HierarchyScript.ObjNode lengthNode = node.AsObj("length");
      int from;
      // int.TryParse rejects empty text, non-numeric text and values outside the Int32 range, so
      // one bad field fails the whole translation instead of becoming zero.
      if (!int.TryParse(fromNode.Name, out from))
      {
        throw new StLocationSerializerUnsupportedItemException();
      }
      int line;
      if (!int.TryParse(lineNode.Name, out line))
      {
        throw new StLocationSerializerUnsupportedItemException();
      }
      int column;
      if (!int.TryParse(columnNode.Name, out column))
      {
        throw new StLocationSerializerUnsupportedItemException();
      }
      int length;
      if (!int.TryParse(lengthNode.Name, out length))
      {
        throw new StLocationSerializerUnsupportedItemException();
      }
      return new StLocation(from, line, column, length);
    }
  }
}
