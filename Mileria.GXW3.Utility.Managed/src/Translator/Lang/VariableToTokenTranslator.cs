/*
 * Flattens a Variable into a flat sequence of string tokens. The first token is a tag naming the
 * kind, extended by suffixes for optional parts, and the fields follow it. Composite variables
 * emit a head tag and then recurse into their parts, and array indices are closed by an "eol"
 * token. Label, temp-label and element ids are converted by an IdToStringTranslator built from the
 * supplied TranslatorContext. Translating an UndefinedLabel sets a flag that nothing clears, so
 * IncludeUndefinedLabel reports whether any undefined label passed through this instance over its
 * whole lifetime.
 */
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
  public class VariableToTokenTranslator
  {
    /// <summary>
    /// Created once in the constructor, so every id token written by this instance depends on the
    /// conversion of the context given there.
    /// </summary>
    private IdToStringTranslator i2s;

    /// <summary>
    /// Set only by the UndefinedLabel overload and never reset. To get a per-call answer, use a
    /// fresh translator for each translation.
    /// </summary>
    private bool m_IncludeUndefinedLabel;
    public bool IncludeUndefinedLabel() { return m_IncludeUndefinedLabel; }

    public VariableToTokenTranslator(TranslatorContext context)
    {
      i2s = new IdToStringTranslator(context);
    }

    /// <summary>
    /// Dispatches on the runtime type. Each `as` cast picks the overload for that type at compile
    /// time, and a type not listed here throws MiscSerializerUnsupportedItemException.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(Variable variable)
    {
      // A null variable yields null rather than an empty sequence. The composite overloads pass
      // results straight to List.AddRange, which throws on null, so their parts need to be
      // non-null.
      if (variable == null)
        return null;

      if (variable is Device)
        return Translate((variable as Device));

      if (variable is KConst16S)
        return Translate((variable as KConst16S));

      if (variable is KConst16U)
        return Translate((variable as KConst16U));

      if (variable is KConst32S)
        return Translate((variable as KConst32S));

      if (variable is KConst32U)
        return Translate((variable as KConst32U));

      if (variable is KConst64S)
        return Translate((variable as KConst64S));

      if (variable is KConst64U)
        return Translate((variable as KConst64U));

      if (variable is HConst16S)
        return Translate((variable as HConst16S));

      if (variable is HConst16U)
        return Translate((variable as HConst16U));

      if (variable is HConst32S)
        return Translate((variable as HConst32S));

      if (variable is HConst32U)
        return Translate((variable as HConst32U));

      if (variable is HConst64S)
        return Translate((variable as HConst64S));

      if (variable is HConst64U)
        return Translate((variable as HConst64U));

      if (variable is EnConst32)
        return Translate((variable as EnConst32));

      if (variable is EeConst32)
        return Translate((variable as EeConst32));

      if (variable is EnConst64)
        return Translate((variable as EnConst64));

      if (variable is EeConst64)
        return Translate((variable as EeConst64));

      if (variable is StringConst)
        return Translate((variable as StringConst));

      if (variable is DotsConst)
        return Translate((variable as DotsConst));

      if (variable is KsConst)
        return Translate((variable as KsConst));

      if (variable is AtsConst)
        return Translate((variable as AtsConst));

      if (variable is ModifiedVariable)
        return Translate((variable as ModifiedVariable));

      if (variable is BlockVariable)
        return Translate((variable as BlockVariable));

      if (variable is Label)
        return Translate((variable as Label));

      if (variable is PseudoLabel)
        return Translate((variable as PseudoLabel));

      if (variable is UndefinedLabel)
        return Translate((variable as UndefinedLabel));

      if (variable is TempLabel)
        return Translate((variable as TempLabel));

      if (variable is DefinedElementId)
        return Translate((variable as DefinedElementId));

      if (variable is ArrayMember)
        return Translate((variable as ArrayMember));

      if (variable is InstanceMember)
        return Translate((variable as InstanceMember));

      throw new MiscSerializerUnsupportedItemException();
    }

    /// <summary>
    /// The tag encodes the options: ".l" for a local device, ".vt" when the type is not NONE (the
    /// type name is then added), and ".ds" when Text is present (appended last). For example, a
    /// non-local device of no set type without text gives "dev", symbol, address (read back as NONE).
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(Device d)
    {
      if (!d.Local) {
        if (d.VariableType == VariableType.NONE) {
          // Only null counts as absent. An empty Text still selects the ".ds" tag and adds an
          // empty token.
          if (d.Text == null)
            return new string[] { "dev", d.Symbol.ToString(), d.Address.ToString() };
          return new string[] { "dev.ds", d.Symbol.ToString(), d.Address.ToString(), d.Text };
        } else {
          if (d.Text == null)
            return new string[] { "dev.vt", d.Symbol.ToString(), d.Address.ToString(), d.VariableType.ToString() };
          return new string[] { "dev.vt.ds", d.Symbol.ToString(), d.Address.ToString(), d.VariableType.ToString(), d.Text };
        }
      } else {
        if (d.VariableType == VariableType.NONE) {
          if (d.Text == null)
            return new string[] { "dev.l", d.Symbol.ToString(), d.Address.ToString() };
          return new string[] { "dev.l.ds", d.Symbol.ToString(), d.Address.ToString(), d.Text };
        } else {
          if (d.Text == null)
            return new string[] { "dev.l.vt", d.Symbol.ToString(), d.Address.ToString(), d.VariableType.ToString() };
          return new string[] { "dev.l.vt.ds", d.Symbol.ToString(), d.Address.ToString(), d.VariableType.ToString(), d.Text };
        }
      }
    }

    /// <summary>
    /// All K and H constants share one shape: the tag and Value.ToString(), with ".ds" and the text
    /// added when Text is not null. For example, Value 5 without text gives "kconst16s", "5".
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(KConst16S k)
    {
      if (k.Text == null)
        return new string[] { "kconst16s", k.Value.ToString() };
      return new string[] { "kconst16s.ds", k.Value.ToString(), k.Text.ToString() };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(KConst16U k)
    {
      if (k.Text == null)
        return new string[] { "kconst16u", k.Value.ToString() };
      return new string[] { "kconst16u.ds", k.Value.ToString(), k.Text.ToString() };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(KConst32S k)
    {
      if (k.Text == null)
        return new string[] { "kconst32s", k.Value.ToString() };
      return new string[] { "kconst32s.ds", k.Value.ToString(), k.Text.ToString() };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(KConst32U k)
    {
      if (k.Text == null)
        return new string[] { "kconst32u", k.Value.ToString() };
      return new string[] { "kconst32u.ds", k.Value.ToString(), k.Text.ToString() };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(KConst64S k)
    {
      if (k.Text == null)
        return new string[] { "kconst64s", k.Value.ToString() };
      return new string[] { "kconst64s.ds", k.Value.ToString(), k.Text.ToString() };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(KConst64U k)
    {
      if (k.Text == null)
        return new string[] { "kconst64u", k.Value.ToString() };
      return new string[] { "kconst64u.ds", k.Value.ToString(), k.Text.ToString() };
    }

    /// <summary>
    /// The H constants use the same plain Value.ToString() as the K constants, so only the tag
    /// tells the two families apart.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(HConst16S k)
    {
      if (k.Text == null)
        return new string[] { "hconst16s", k.Value.ToString() };
      return new string[] { "hconst16s.ds", k.Value.ToString(), k.Text.ToString() };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(HConst16U k)
    {
      if (k.Text == null)
        return new string[] { "hconst16u", k.Value.ToString() };
      return new string[] { "hconst16u.ds", k.Value.ToString(), k.Text.ToString() };
    }

	public System.Collections.Generic.IEnumerable<string> Translate(HConst32S k)
    {
      if (k.Text == null)
        return new string[] { "hconst32s", k.Value.ToString() };
      return new string[] { "hconst32s.ds", k.Value.ToString(), k.Text.ToString() };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(HConst32U k)
    {
      if (k.Text == null)
        return new string[] { "hconst32u", k.Value.ToString() };
      return new string[] { "hconst32u.ds", k.Value.ToString(), k.Text.ToString() };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(HConst64S k)
    {
      if (k.Text == null)
        return new string[] { "hconst64s", k.Value.ToString() };
      return new string[] { "hconst64s.ds", k.Value.ToString(), k.Text.ToString() };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(HConst64U k)
    {
      if (k.Text == null)
        return new string[] { "hconst64u", k.Value.ToString() };
      return new string[] { "hconst64u.ds", k.Value.ToString(), k.Text.ToString() };
    }

    /// <summary>
    /// GetBytes followed by ToInt32 reinterprets the raw bytes of Value as a 32-bit integer, and
    /// "X" writes that as uppercase hex without leading zeros. The token therefore carries the bit
    /// pattern rather than a formatted number. A pattern that reads as 255 gives "FF", and one that
    /// reads as -1 gives "FFFFFFFF".
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(EnConst32 k)
    {
      if (k.Text == null)
        return new string[] { "enconst32", System.BitConverter.ToInt32(System.BitConverter.GetBytes(k.Value), 0).ToString("X") };
      return new string[] { "enconst32.ds", System.BitConverter.ToInt32(System.BitConverter.GetBytes(k.Value), 0).ToString("X"), k.Text.ToString() };
    }

    /// <summary>
    /// Same bit-pattern hex encoding as enconst32; only the tag differs.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(EeConst32 k)
    {
      if (k.Text == null)
        return new string[] { "eeconst32", System.BitConverter.ToInt32(System.BitConverter.GetBytes(k.Value), 0).ToString("X") };
      return new string[] { "eeconst32.ds", System.BitConverter.ToInt32(System.BitConverter.GetBytes(k.Value), 0).ToString("X"), k.Text.ToString() };
    }

    /// <summary>
    /// The 64-bit form reads eight bytes with ToInt64, so a pattern reading as -1 gives sixteen
    /// F's.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(EnConst64 k)
    {
      if (k.Text == null)
        return new string[] { "enconst64", System.BitConverter.ToInt64(System.BitConverter.GetBytes(k.Value), 0).ToString("X") };
      return new string[] { "enconst64.ds", System.BitConverter.ToInt64(System.BitConverter.GetBytes(k.Value), 0).ToString("X"), k.Text.ToString() };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(EeConst64 k)
    {
      if (k.Text == null)
        return new string[] { "eeconst64", System.BitConverter.ToInt64(System.BitConverter.GetBytes(k.Value), 0).ToString("X") };
      return new string[] { "eeconst64.ds", System.BitConverter.ToInt64(System.BitConverter.GetBytes(k.Value), 0).ToString("X"), k.Text.ToString() };
    }

    /// <summary>
    /// Value is written as a single token without escaping, so spaces inside the string stay within
    /// that one array element.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(StringConst k)
    {
      if (k.Text == null)
        return new string[] { "sconst", k.Value.ToString() };
      return new string[] { "sconst.ds", k.Value.ToString(), k.Text.ToString() };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(DotsConst k)
    {
      if (k.Text == null)
        return new string[] { "dotsconst", k.Value.ToString() };
      return new string[] { "dotsconst.ds", k.Value.ToString(), k.Text.ToString() };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(KsConst k)
    {
      if (k.Text == null)
        return new string[] { "ksconst", k.Value.ToString() };
      return new string[] { "ksconst.ds", k.Value.ToString(), k.Text.ToString() };
    }

    /// <summary>
    /// Carries no value token: only the tag, plus the text when Text is not null.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(AtsConst k)
    {
      if (k.Text == null)
        return new string[] { "atsconst" };
      return new string[] { "atsconst.ds", k.Text.ToString() };
    }

    /// <summary>
    /// Only Label and PseudoLabel are accepted; any other DefinedLabel throws. Both write their Id
    /// through the context-based id conversion.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(DefinedLabel l)
    {
      if (l is Label)
        return new string[] { "label", i2s.Translate(l.Id) };

      if (l is PseudoLabel)
        return new string[] { "pseudo", i2s.Translate(l.Id) };

      throw new MiscSerializerUnsupportedItemException();
    }

    /// <summary>
    /// Unlike the other labels, the name is written as-is without id conversion, and the call
    /// records that an undefined label was seen.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(UndefinedLabel undef)
    {
      m_IncludeUndefinedLabel = true;
      return new string[] { "undef", undef.Name };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(TempLabel temp)
    {
      // Temp labels use the same id conversion as defined labels, under their own tag.
      return new string[] { "tmp", i2s.Translate(temp.Id) };
    }

    public System.Collections.Generic.IEnumerable<string> Translate(DefinedElementId id)
    {
      // Converts the ElementId field, so the token reflects the context's element-id handling.
      return new string[] { "element", i2s.Translate(id.ElementId) };
    }

    /// <summary>
    /// Writes "modif", then the base tokens, then the modifier tokens, with no separator between
    /// them. Each part's length follows from its own leading tag and suffixes. For example, base
    /// kconst16s 3 and modifier kconst16u 7, both without text, give "modif", "kconst16s", "3",
    /// "kconst16u", "7".
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(ModifiedVariable m)
    {
      System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string> { "modif" };
      list.AddRange(Translate(m.Base));
      list.AddRange(Translate(m.Modifier));
      return list.ToArray();
    }

    /// <summary>
    /// Same prefix layout as "modif": "block", then the block tokens, then the entry tokens, with
    /// no terminator.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(BlockVariable b)
    {
      System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string> { "block" };
      list.AddRange(Translate(b.Block));
      list.AddRange(Translate(b.Entry));
      return list.ToArray();
    }

    /// <summary>
    /// The index count varies, so the indices are written through the array helper, which closes
    /// them with "eol". For example, two indices give "array", the array tokens, the first index,
    /// the second index, "eol".
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(ArrayMember am)
    {
      System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string> { "array" };
      list.AddRange(Translate(am.Array));
      list.AddRange(Translate(am.Indices));
      return list.ToArray();
    }

    /// <summary>
    /// The array must be non-null for foreach. An empty array still yields the single "eol" token,
    /// so a member with no indices stays readable.
    /// </summary>
    private System.Collections.Generic.IEnumerable<string> Translate(Variable[] variables)
    {
      System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
      foreach (Variable var in variables) {
        list.AddRange(Translate(var));
      }
      list.Add("eol");
      return list.ToArray();
    }


    /// <summary>
    /// Same layout as "block": the head tag, the block tokens, then the member tokens, with no
    /// terminator.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> Translate(InstanceMember im)
    {
      System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string> { "instance" };
      list.AddRange(Translate(im.Block));
      list.AddRange(Translate(im.Member));
      return list.ToArray();
    }
  }
}
