/*
 * Turns ST locations into hierarchy-script text in the layout that IdStringToStLocationTranslator
 * reads back. A relative StLocation becomes an "stloc" object with four integer properties. An
 * AbsoluteStLocation becomes an "absstloc" object: its "pouloc" and "blockloc" properties come
 * from sibling translators built from the same context, and its "stloc" property reuses the
 * relative builder. The public Translate overloads build the node tree and call Generate on its
 * root.
 */
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.St;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.St
{
  /// <summary>
  /// 从ST位置信息转换到文字列的转换器
  /// 转换的过程如下
  /// １・分别制作各属性的ObjNode对象
  /// ２・将各个ObjNode对象连结制作PropList对象
  /// ３・成作PropList对象将文字列化
  /// </summary>
  public class StLocationToIdStringTranslator
  {
    IdToStringTranslator i2s;
    Mileria.GXW3.Utility.Managed.Lang.PouLocationToIdStringTranslator pl2is;
    Mileria.GXW3.Utility.Managed.Lang.BlockLocationToIdStringTranslator bl2is;

    public StLocationToIdStringTranslator(TranslatorContext context)
    {
      i2s = new IdToStringTranslator(context);
      pl2is = new Mileria.GXW3.Utility.Managed.Lang.PouLocationToIdStringTranslator(context);
      bl2is = new Mileria.GXW3.Utility.Managed.Lang.BlockLocationToIdStringTranslator(context);
    }

    /// <summary>
    /// 文字列化
    /// </summary>
    /// <param name="loc">输入的位置信息</param>
    /// <returns>ST位置信息表示的文字列</returns>
    public string Translate(Location loc)
    {
      // The casts below have the static types StLocation and AbsoluteStLocation, so they bind to
      // the typed overloads instead of calling this method again. Any other Location kind falls
      // through to the exception.
      if (loc is StLocation)
      {
        return Translate(loc as StLocation);
      }
      else if (loc is AbsoluteStLocation)
      {
        return Translate(loc as AbsoluteStLocation);
      }
      throw new StLocationSerializerUnsupportedItemException();
    }

    /// <summary>
    /// 文字列化
    /// </summary>
    /// <param name="loc">ST的位置信息</param>
    /// <returns>ST位置信息表示的文字列</returns>
    public string Translate(StLocation loc)
    {
      return CreateStLocation(loc).Generate();
    }

    /// <summary>
    /// 文字列化
    /// </summary>
    /// <param name="loc">绝对位置资讯</param>
    /// <returns>ST位置信息表示的文字列</returns>
    public string Translate(AbsoluteStLocation loc)
    {
      return CreateAbsoluteStLocation(loc).Generate();
    }

    /// <summary>
    /// 制作ObjNode对象
    /// </summary>
    /// <param name="loc">绝对位置资讯</param>
    /// <returns>制作好的ObjectNode对象</returns>
    private HierarchyScript.ObjNode CreateAbsoluteStLocation(AbsoluteStLocation loc)
    {
      HierarchyScript.ObjNode pouloc = pl2is.CreatePouLocation(loc.PouLocation);
      HierarchyScript.ObjNode blockloc = bl2is.CreateBlockLocation(loc.BlockLocation);
      HierarchyScript.ObjNode stloc = CreateStLocation(loc.StLocation);
      // These property names are the keys the reader looks up with AsObj, so renaming one side
      // alone breaks round-tripping.
      return new HierarchyScript.ObjNode("absstloc",
        new HierarchyScript.PropNode("pouloc", pouloc),
        new HierarchyScript.PropNode("blockloc", blockloc),
        new HierarchyScript.PropNode("stloc", stloc));
    }

    /// <summary>
    /// 制作ObjNode对象
    /// </summary>
    /// <param name="loc">ST的位置信息</param>
    /// <returns>制作好的ObjectNode对象</returns>
    private HierarchyScript.ObjNode CreateStLocation(StLocation loc)
    {
      return new HierarchyScript.ObjNode("stloc",
        new HierarchyScript.PropNode("from", new HierarchyScript.TextNode(loc.From)),
        new HierarchyScript.PropNode("line", new HierarchyScript.TextNode(loc.Line)),
        new HierarchyScript.PropNode("column", new HierarchyScript.TextNode(loc.Column)),
        new HierarchyScript.PropNode("length", new HierarchyScript.TextNode(loc.Length)));
    }
  }
}
