/*
 * Turns a Variable tree into an ObjNode hierarchy and returns it, together with the strings it
 * refers to, as one string. Translate makes a new StringBag and hands it to TranslateVariable,
 * which picks a builder by the runtime type of the variable. Composite variables such as modified,
 * block, array and instance members call back into TranslateVariable with the same bag. As a
 * result, every string pulled from nested variables ends up in one bag that is generated once at
 * the end. Symbols, comment texts, names and label ids go through bag.Add, while addresses and
 * numeric values are written straight into TextNodes.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using static Mileria.GXW3.Utility.Managed.Translator.HierarchyScript;
using System.Linq;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
  public class VariableToIdStringTranslator
  {
    /// <summary>
    /// Turns label, pseudo-label, temp-label and element ids into strings, which are then added to
    /// the bag.
    /// </summary>
    private IdToStringTranslator i2s;

    /// <summary>
    /// Backing field for vt2is; it stays null until the first device is translated.
    /// </summary>
    private VariableTypeToIdStringTranslator _vt2is;

    public VariableToIdStringTranslator(
      TranslatorContext context)
    {
      this.i2s = new IdToStringTranslator(context);
    }

    /// <summary>
    /// Creates the variable-type translator on first access and reuses the same instance for every
    /// later device.
    /// </summary>
    private VariableTypeToIdStringTranslator vt2is
    {
      get
      {
        if (_vt2is == null)
        {
          _vt2is = new VariableTypeToIdStringTranslator();
        }
        return _vt2is;
      }
    }

    /// <summary>
    /// Each call uses a fresh bag, so strings from earlier calls never appear in the result.
    /// </summary>
    public string Translate(Variable v)
    {
      var sb = new StringBag();
      var hs = TranslateVariable(v, sb);

      // The bag must be generated together with the hierarchy, because the nodes hold what bag.Add
      // returned rather than owning those strings; the two halves are joined by a colon.
      return sb.Generate() + ":" + hs.Generate();
    }

    /// <summary>
    /// Public so callers can share their own bag across several variables; the returned node is
    /// only meaningful together with that bag.
    /// </summary>
    public ObjNode TranslateVariable(Variable v, StringBag bag)
    {
      // A null input gives a null node, so a missing Base, Modifier, Block, Entry, Member or array
      // index becomes a property with no value instead of an exception.
      if (v == null) { return null; }

      // The type tests run in order and the first match wins, so any type derived from another
      // type in this list must be tested before that type.
      if (v is Device) { return TranslateDevice(v as Device, bag); }
      if (v is KConst16S) { return TranslateConst(v as KConst16S, bag); }
      if (v is KConst16U) { return TranslateConst(v as KConst16U, bag); }
      if (v is KConst32S) { return TranslateConst(v as KConst32S, bag); }
      if (v is KConst32U) { return TranslateConst(v as KConst32U, bag); }
      if (v is HConst16S) { return TranslateConst(v as HConst16S, bag); }
      if (v is HConst16U) { return TranslateConst(v as HConst16U, bag); }
      if (v is HConst32S) { return TranslateConst(v as HConst32S, bag); }
      if (v is HConst32U) { return TranslateConst(v as HConst32U, bag); }
      if (v is EnConst32) { return TranslateConst(v as EnConst32, bag); }
      if (v is EnConst64) { return TranslateConst(v as EnConst64, bag); }
      if (v is EeConst32) { return TranslateConst(v as EeConst32, bag); }
      if (v is EeConst64) { return TranslateConst(v as EeConst64, bag); }

      // String, dots, Ks and Ats constants are matched after the numeric constants and before the
      // composite variables.
      if (v is StringConst) { return TranslateConst(v as StringConst, bag); }
      if (v is DotsConst) { return TranslateConst(v as DotsConst, bag); }
      if (v is KsConst) { return TranslateConst(v as KsConst, bag); }
      if (v is AtsConst) { return TranslateConst(v as AtsConst, bag); }

      // The following cases either recurse through TranslateVariable or carry a label or element
      // id.
      if (v is ModifiedVariable) { return TranslateModified(v as ModifiedVariable, bag); }
      if (v is BlockVariable) { return TranslateBlock(v as BlockVariable, bag); }
      if (v is Label) { return TranslateLabel(v as Label, bag); }
      if (v is PseudoLabel) { return TranslatePseudoLabel(v as PseudoLabel, bag); }
      if (v is UndefinedLabel) { return TranslateUndefinedLabel(v as UndefinedLabel, bag); }
      if (v is TempLabel) { return TranslateTempLabel(v as TempLabel, bag); }
      if (v is ArrayMember) { return TranslateArrayMember(v as ArrayMember, bag); }
      if (v is InstanceMember) { return TranslateInstanceMember(v as InstanceMember, bag); }
      if (v is DefinedElementId) { return TranslateElementIdToString(v as DefinedElementId, bag); }

      // Any Variable subtype that does not match one of the tests above is rejected rather than
      // silently skipped.
      throw new System.NotSupportedException();
    }

    /// <summary>
    /// A SafetyDevice that reaches this method is tagged "sd" instead of "d" but otherwise gets the
    /// same properties.
    /// </summary>
    private ObjNode TranslateDevice(Device d, StringBag bag)
    {
      // The address is written as text directly, not through the bag, while the symbol and the
      // optional comment go through the bag. The "sc" property gets "l" only for local devices and
      // null otherwise.
      return
        new ObjNode(d is SafetyDevice ? "sd" : "d",
          new PropNode("s",
            new TextNode(bag.Add(d.Symbol.ToString()))),
          new PropNode("a",
            new TextNode(d.Address.ToString())),
          new PropNode("t",
            d.Text == null ? null : new TextNode(bag.Add(d.Text))),
          new PropNode("vt",
            new TextNode(vt2is.TranslateVariableType(d.VariableType))),
          new PropNode("sc",
            d.Local ? new TextNode("l") : null));
    }

    /// <summary>
    /// Constants are tagged "c". The K_1 symbol marks a 16-bit decimal constant, and the value is
    /// written in decimal via ToString.
    /// </summary>
    private ObjNode TranslateConst(KConst16S kConst16S, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.K_1.ToString())))
          , new PropNode("v"
              , new TextNode(kConst16S.Value.ToString()))
          , new PropNode("t"
              , kConst16S.Text == null ? null : new TextNode(bag.Add(kConst16S.Text)))
          , new PropNode("si"
              , new TextNode("s")));
    }
    private ObjNode TranslateConst(KConst16U kConst16U, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.K_1.ToString())))
          , new PropNode("v"
              , new TextNode(kConst16U.Value.ToString()))
          , new PropNode("t"
              , kConst16U.Text == null ? null : new TextNode(bag.Add(kConst16U.Text)))
          , new PropNode("si"
              , new TextNode("u")));
    }
    /// <summary>
    /// 32-bit K constants use K_2 in place of K_1; the signedness marker works the same way as for
    /// the 16-bit forms.
    /// </summary>
    private ObjNode TranslateConst(KConst32S kConst32S, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.K_2.ToString())))
          , new PropNode("v"
              , new TextNode(kConst32S.Value.ToString()))
          , new PropNode("t"
              , kConst32S.Text == null ? null : new TextNode(bag.Add(kConst32S.Text)))
          , new PropNode("si"
              , new TextNode("s")));
    }
    private ObjNode TranslateConst(KConst32U kConst32U, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.K_2.ToString())))
          , new PropNode("v"
              , new TextNode(kConst32U.Value.ToString()))
          , new PropNode("t"
              , kConst32U.Text == null ? null : new TextNode(bag.Add(kConst32U.Text)))
          , new PropNode("si"
              , new TextNode("u")));
    }
    /// <summary>
    /// H constants mirror the K constants, using H_1 and H_2 with the same "si" marker. Their value
    /// is still written with a plain ToString, not in hex.
    /// </summary>
    private ObjNode TranslateConst(HConst16S hConst16S, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.H_1.ToString())))
          , new PropNode("v"
              , new TextNode(hConst16S.Value.ToString()))
          , new PropNode("t"
              , hConst16S.Text == null ? null : new TextNode(bag.Add(hConst16S.Text)))
          , new PropNode("si"
              , new TextNode("s")));
    }
    private ObjNode TranslateConst(HConst16U hConst16U, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.H_1.ToString())))
          , new PropNode("v"
              , new TextNode(hConst16U.Value.ToString()))
          , new PropNode("t"
              , hConst16U.Text == null ? null : new TextNode(bag.Add(hConst16U.Text)))
          , new PropNode("si"
              , new TextNode("u")));
    }
    private ObjNode TranslateConst(HConst32S hConst32S, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.H_2.ToString())))
          , new PropNode("v"
              , new TextNode(hConst32S.Value.ToString()))
          , new PropNode("t"
              , hConst32S.Text == null ? null : new TextNode(bag.Add(hConst32S.Text)))
          , new PropNode("si"
              , new TextNode("s")));
    }
    private ObjNode TranslateConst(HConst32U hConst32U, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.H_2.ToString())))
          , new PropNode("v"
              , new TextNode(hConst32U.Value.ToString()))
          , new PropNode("t"
              , hConst32U.Text == null ? null : new TextNode(bag.Add(hConst32U.Text)))
          , new PropNode("si"
              , new TextNode("u")));
    }
    /// <summary>
    /// E constants have no "si" property. Their value is written as the raw bit pattern, not as a
    /// number.
    /// </summary>
    private ObjNode TranslateConst(EnConst32 enConst32, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.E_2n.ToString())))
          , new PropNode("v"
              , new TextNode(
                  System.BitConverter.ToInt32(
                    System.BitConverter.GetBytes(enConst32.Value), 0
                  ).ToString("X")))
          , new PropNode("t"
              , enConst32.Text == null ? null : new TextNode(bag.Add(enConst32.Text))));
    }
    /// <summary>
    /// The 64-bit form uses E_4n and reinterprets the bytes as an Int64, so the output has up to 16
    /// hex digits.
    /// </summary>
    private ObjNode TranslateConst(EnConst64 enConst64, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.E_4n.ToString())))
          , new PropNode("v"
              , new TextNode(
                  System.BitConverter.ToInt64(
                    System.BitConverter.GetBytes(enConst64.Value), 0
                  ).ToString("X")))
          , new PropNode("t"
              , enConst64.Text == null ? null : new TextNode(bag.Add(enConst64.Text))));
    }
    /// <summary>
    /// The Ee forms use the same bit-pattern encoding as the En forms and differ only in the
    /// symbol, E_2e or E_4e.
    /// </summary>
    private ObjNode TranslateConst(EeConst32 eeConst32, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.E_2e.ToString())))
          , new PropNode("v"
              , new TextNode(
                  System.BitConverter.ToInt32(
                    System.BitConverter.GetBytes(eeConst32.Value), 0
                  ).ToString("X")))
          , new PropNode("t"
              , eeConst32.Text == null ? null : new TextNode(bag.Add(eeConst32.Text))));
    }
    private ObjNode TranslateConst(EeConst64 eeConst64, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.E_4e.ToString())))
          , new PropNode("v"
              , new TextNode(
                  System.BitConverter.ToInt64(
                    System.BitConverter.GetBytes(eeConst64.Value), 0
                  ).ToString("X")))
          , new PropNode("t"
              , eeConst64.Text == null ? null : new TextNode(bag.Add(eeConst64.Text))));
    }
    /// <summary>
    /// Unlike numeric constants, the string value itself is passed through the bag, so it is stored
    /// as a bag entry rather than inline text.
    /// </summary>
    private ObjNode TranslateConst(StringConst stringConst, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.String.ToString())))
          , new PropNode("v"
              , new TextNode(bag.Add(stringConst.Value)))
          , new PropNode("t"
              , stringConst.Text == null ? null : new TextNode(bag.Add(stringConst.Text))));
    }
    /// <summary>
    /// Ks, Ats and Dots constants write their value with ToString and have no signedness marker.
    /// </summary>
    private ObjNode TranslateConst(KsConst ksConst, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.Ks.ToString())))
          , new PropNode("v"
              , new TextNode(ksConst.Value.ToString()))
          , new PropNode("t"
              , ksConst.Text == null ? null : new TextNode(bag.Add(ksConst.Text))));
    }
    private ObjNode TranslateConst(AtsConst atsConst, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.Ats.ToString())))
          , new PropNode("v"
              , new TextNode(atsConst.Value.ToString()))
          , new PropNode("t"
              , atsConst.Text == null ? null : new TextNode(bag.Add(atsConst.Text))));
    }
    private ObjNode TranslateConst(DotsConst dotsConst, StringBag bag)
    {
      return
        new ObjNode("c"
          , new PropNode("s"
              , new TextNode(bag.Add(DeviceSymbol.Dots.ToString())))
          , new PropNode("v"
              , new TextNode(dotsConst.Value.ToString()))
          , new PropNode("t"
              , dotsConst.Text == null ? null : new TextNode(bag.Add(dotsConst.Text))));
    }

    /// <summary>
    /// The base is translated before the modifier, so its strings are added to the bag first.
    /// </summary>
    private ObjNode TranslateModified(ModifiedVariable modifiedVariable, StringBag bag)
    {
      return
        new ObjNode("M",
          new PropNode("b",
            TranslateVariable(modifiedVariable.Base, bag)),
          new PropNode("m",
            TranslateVariable(modifiedVariable.Modifier, bag)));
    }

    /// <summary>
    /// "vt" is written only when the block variable has a defined type. With VariableType.NONE
    /// the property stays empty.
    /// </summary>
    private ObjNode TranslateBlock(BlockVariable blockVariable, StringBag bag)
    {
      var vtstring = string.Empty;
      if (blockVariable.VariableType != VariableType.NONE)
      {
        // A local translator is created here instead of using the shared vt2is instance.
        var vtt = new VariableTypeToIdStringTranslator();
        vtstring = vtt.TranslateVariableType(blockVariable.VariableType);
      }

      return
        new ObjNode("B",
          new PropNode("b",
            TranslateVariable(blockVariable.Block, bag)),
          new PropNode("e",
            TranslateVariable(blockVariable.Entry, bag)),
          new PropNode("vt",
            vtstring == string.Empty ? null : new TextNode(vtstring)));
    }

    /// <summary>
    /// Defined labels are identified only by their id, which i2s turns into a string before it is
    /// added to the bag.
    /// </summary>
    private ObjNode TranslateLabel(Label definedLabel, StringBag bag)
    {
      return
        new ObjNode("l",
          new PropNode("id",
            new TextNode(bag.Add(i2s.Translate(definedLabel.Id)))));

    }

    /// <summary>
    /// Pseudo labels use the same id encoding as defined labels and differ only in the "pl" tag.
    /// </summary>
    private ObjNode TranslatePseudoLabel(PseudoLabel pseudoLabel, StringBag bag)
    {
      return
        new ObjNode("pl",
          new PropNode("id",
            new TextNode(bag.Add(i2s.Translate(pseudoLabel.Id)))));
    }

    /// <summary>
    /// An undefined label has no id, so its name goes into the bag under "n" instead.
    /// </summary>
    private ObjNode TranslateUndefinedLabel(UndefinedLabel undefinedLabel, StringBag bag)
    {
      return
        new ObjNode("ul",
          new PropNode("n",
            new TextNode(bag.Add(undefinedLabel.Name))));
    }

    /// <summary>
    /// Temp labels are encoded like defined labels but tagged "tl".
    /// </summary>
    private ObjNode TranslateTempLabel(TempLabel tempLabel, StringBag bag)
    {
      return
        new ObjNode("tl",
          new PropNode("id",
            new TextNode(bag.Add(i2s.Translate(tempLabel.Id)))));

    }

    /// <summary>
    /// The array is translated before its indices, so the array's strings go into the bag first.
    /// </summary>
    private ObjNode TranslateArrayMember(ArrayMember arrayMember, StringBag bag)
    {
      return
        new ObjNode("A",
          new PropNode("a",
            TranslateVariable(arrayMember.Array, bag)),
          new PropNode("i",
            TranslateIndices(arrayMember.Indices, bag)));
    }

    private ListNode TranslateIndices(Variable[] variable, StringBag bag)
    {
      // Indices keep their original order and each one is translated recursively, so a nested
      // expression as an index works; a null index becomes a null entry in the list.
      Node[] n = (from v in variable
                  select TranslateVariable(v, bag)).ToArray();
      return new ListNode(n);
    }

    /// <summary>
    /// Instance members use the same "b"/"m" layout as modified variables but are tagged "I", with
    /// the block translated before the member.
    /// </summary>
    private ObjNode TranslateInstanceMember(InstanceMember instanceMember, StringBag bag)
    {
      return
        new ObjNode("I",
          new PropNode("b",
            TranslateVariable(instanceMember.Block, bag)),
          new PropNode("m",
            TranslateVariable(instanceMember.Member, bag)));
    }

    private ObjNode TranslateElementIdToString(DefinedElementId definedElementid, StringBag bag)
    {
      // The element id is read as a PouId before i2s translates it.
      var pouid = definedElementid.ElementId as PouId;
      var id = i2s.Translate(pouid);

      return
        new ObjNode("e",
          new PropNode("id", new TextNode(bag.Add(id))));
    }

    /// <summary>
    /// Builds the same properties TranslateDevice gives a SafetyDevice, under the "sd" tag.
    /// </summary>
    private ObjNode TranslateSafetyDevice(SafetyDevice sd, StringBag bag)
    {
      return
        new ObjNode("sd",
          new PropNode("s",
            new TextNode(bag.Add(sd.Symbol.ToString()))),
          new PropNode("a",
            new TextNode(sd.Address.ToString())),
          new PropNode("t",
            sd.Text == null ? null : new TextNode(bag.Add(sd.Text))),
          new PropNode("vt",
            new TextNode(vt2is.TranslateVariableType(sd.VariableType))),
          new PropNode("sc",
            sd.Local ? new TextNode("l") : null));
    }
  }
}
