/*
 * Wraps raw monitored device words and bytes as bit, word, double-word, quad-word and byte-buffer
 * values that can be reinterpreted as one another, and turns them into display text for ladder
 * cells. The sized value classes pass their word array through the As* methods, so one read can be
 * viewed at any width, while the byte-buffer classes pack pairs of bytes into words first.
 * DisplayTextFactory picks a text converter from a variable type, and each converter reads the
 * cell's DeviceData at the width it needs before formatting integers, floats, durations or quoted
 * strings. SnapShot is a capped collection that drops its first item when full.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Text;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility {
  /// <summary>
  /// Holds one bit taken from the low bit of the first word; Data is read from the base's bytes, so
  /// only that single word matters.
  /// </summary>
  internal class BitDeviceValue : DeviceValue {
    public bool Data { get; private set; }

    internal BitDeviceValue(ushort[] values)
      : base(((values == null) || (values.Length == 0)) ? new ushort[1] : new ushort[] { (ushort)(values[0] % 2) }) {
      // ToBoolean is true for any nonzero byte at offset 0.
      Data = (Values == null || Values.Length == 0) ? false : BitConverter.ToBoolean(Bytes, 0);
    }

    internal BitDeviceValue(bool value)
      : this(new ushort[] { Convert.ToUInt16(value) }) {
    }

    internal BitDeviceValue(ushort value)
      : this(new ushort[] { value }) {
    }

    public override int BitDataSize {
      get { return 1 * 1; }
    }

    public override BitDeviceValue AsBit() {
      return this;
    }

    public override WordDeviceValue AsWord() {
      // The As* methods hand over this object's words unchanged, so each conversion reinterprets
      // the same data rather than scaling it.
      return new WordDeviceValue(this.Values);
    }

    public override DWordDeviceValue AsDWord() {
      return new DWordDeviceValue(this.Values);
    }

    public override QWordDeviceValue AsQWord() {
      return new QWordDeviceValue(this.Values);
    }
  }

  internal class WordDeviceValue : DeviceValue {
    public ushort Data { get; private set; }

    internal WordDeviceValue(ushort[] values)
      : base(values) {
      // A null or empty word array yields 0 instead of a read past the end; with several words
      // only the bytes at offsets 0 and 1 are read.
      Data = (Values == null || Values.Length == 0) ? (System.UInt16)0 : BitConverter.ToUInt16(Bytes, 0);
    }

    internal WordDeviceValue(ushort value)
      : this(new ushort[] { value }) {
    }

    public override int BitDataSize {
      get { return 1 * 16; }
    }

    public override BitDeviceValue AsBit() {
      return new BitDeviceValue(this.Values);
    }

    public override WordDeviceValue AsWord() {
      return this;
    }

    public override DWordDeviceValue AsDWord() {
      return new DWordDeviceValue(this.Values);
    }

    public override QWordDeviceValue AsQWord() {
      return new QWordDeviceValue(this.Values);
    }
  }

  internal class DWordDeviceValue : DeviceValue {
    public uint Data { get; private set; }

    internal DWordDeviceValue(ushort[] values)
      : base(values) {
      if (Values == null || Values.Length == 0) {
        Data = (System.UInt32)0;
        return;
      }

      // A single word is too short for a 32-bit read, so a local copy is padded with zero words to
      // BitDataSize / 16 = 2 and passed to ReSize; Array.Resize leaves the caller's array
      // untouched. The check uses the parameter because Values was already found non-empty.
      if (values.Length < BitDataSize / 16) {
        System.Array.Resize<ushort>(ref values, BitDataSize / 16);
        ReSize(values);
      }

      Data = BitConverter.ToUInt32(Bytes, 0);
    }

    internal DWordDeviceValue(uint value)
      : this(new ushort[] { (ushort)(value % 65536), (ushort)((value / 65536) % 65536) }) {
    }

    public override sealed int BitDataSize {
      get { return 1 * 32; }
    }

    public override BitDeviceValue AsBit() {
      return new BitDeviceValue(this.Values);
    }

    public override WordDeviceValue AsWord() {
      return new WordDeviceValue(this.Values);
    }

    public override DWordDeviceValue AsDWord() {
      return this;
    }

    public override QWordDeviceValue AsQWord() {
      return new QWordDeviceValue(this.Values);
    }
  }

  internal class QWordDeviceValue : DeviceValue {
    public ulong Data { get; private set; }

    internal QWordDeviceValue(ushort[] values)
      : base(values) {
      if (Values == null || Values.Length == 0) {
        Data = (System.UInt64)0;
        return;
      }

      // Same padding as the double-word case, here up to four words, so {7} becomes {7, 0, 0, 0}
      // before the 64-bit read.
      if (values.Length < BitDataSize / 16) {
        System.Array.Resize<ushort>(ref values, BitDataSize / 16);
        ReSize(values);
      }

      Data = BitConverter.ToUInt64(Bytes, 0);
    }

    internal QWordDeviceValue(ulong value)
      : this(new ushort[] { (ushort)(value % 65536), (ushort)((value / 65536) % 65536), (ushort)((value / 65536 / 65536) % 65536), (ushort)((value / 65536 / 65536 / 65536) % 65536) }) {
    }

    public override sealed int BitDataSize {
      get { return 1 * 64; }
    }

    public override BitDeviceValue AsBit() {
      return new BitDeviceValue(this.Values);
    }

    public override WordDeviceValue AsWord() {
      return new WordDeviceValue(this.Values);
    }

    public override DWordDeviceValue AsDWord() {
      return new DWordDeviceValue(this.Values);
    }

    public override QWordDeviceValue AsQWord() {
      return this;
    }
  }

  /// <summary>
  /// Raw byte buffer for values with no fixed word width, such as floats, strings and times;
  /// BitDataSize follows the buffer length, and the As* methods reach the sized types through
  /// Words.
  /// </summary>
  internal class BitsDeviceValue : IDeviceValue {
    internal ushort[] Words {
      get {
        // Pairs bytes into words: the Where keeps one entry per complete pair (the odd indices),
        // and the Select index i reads bytes 2i and 2i+1. Five bytes give two words and the last
        // byte is dropped; a single byte gives an empty array. The array is rebuilt on each
        // access.
        return Bytes.Where((b, i) => (i + 1) % 2 == 0).Select((e, i) => BitConverter.ToUInt16(Bytes, i * 2)).ToArray();
      }
    }

    internal byte[] Bytes { get; private set; }

    internal BitsDeviceValue(byte[] values) {
      this.Bytes = values;
    }

    public int BitDataSize {
      get { return Bytes.Length * 8; }
    }

    public BitDeviceValue AsBit() {
      // Goes through Words, so a one-byte buffer reaches the sized constructors as an empty array
      // and they take their empty-input path.
      return new BitDeviceValue(Words);
    }

    public WordDeviceValue AsWord() {
      return new WordDeviceValue(Words);
    }

    public DWordDeviceValue AsDWord() {
      return new DWordDeviceValue(Words);
    }

    public QWordDeviceValue AsQWord() {
      return new QWordDeviceValue(Words);
    }

    public BitsDeviceValue AsBits() {
      return this;
    }
  }

  internal class ZeroDeviceValue : BitsDeviceValue {
    internal ZeroDeviceValue()
      : base(new byte[] { 0 * 1 }) {
    }
  }

  internal class SingleDeviceValue : BitsDeviceValue {
    internal SingleDeviceValue(float value)
      : base(BitConverter.GetBytes(value)) {
    }
  }

  internal class DoubleDeviceValue : BitsDeviceValue {
    internal DoubleDeviceValue(double value)
      : base(BitConverter.GetBytes(value)) {
    }
  }

  internal class StringDeviceValue : BitsDeviceValue {
    internal StringDeviceValue(string value)
      : base(GetByteArrayForShiftJis(value)) {
    }

    private static byte[] GetByteArrayForShiftJis(string target) {
      // The encoding comes from the code page for the culture returned by the resource controller,
      // so the stored bytes depend on that culture rather than on a fixed encoding.
      return Encoding.GetEncoding(
          Standard.Managed.CodePage.GetCodePageForMS(
              Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create().GetCulture()))
          .GetBytes(target);
    }
  }

  internal class UnicodeStringDeviceValue : BitsDeviceValue {
    internal UnicodeStringDeviceValue(string value)
      : base(Encoding.Unicode.GetBytes(value)) {
    }
  }

  internal class TimeDeviceValue : BitsDeviceValue {
    internal TimeDeviceValue(byte[] value)
      : base(value) {
    }

    internal TimeDeviceValue(string value)
      : this(MonitorValueUtility.ConvertTimeValueFromString(value)) {
    }
  }

  /// <summary>
  /// A collection capped at MaxLength items; zero or a negative limit means no cap.
  /// </summary>
  public class SnapShot<T> : System.Collections.ObjectModel.Collection<T> {
    public int MaxLength { get; private set; }

    public SnapShot(int maxLength)
      : base() {
      this.MaxLength = maxLength;
    }

    /// <summary>
    /// Add hides the base method with new rather than overriding it, so the cap applies only when
    /// called through a SnapShot&lt;T&gt; reference; Insert or calls through Collection&lt;T&gt; do
    /// not check it.
    /// </summary>
    public new void Add(T value) {
      if (MaxLength > 0 && this.Count >= MaxLength) {
        // At the limit the first element is removed before appending: with MaxLength 3 and items
        // a, b, c, adding d leaves b, c, d. Remove deletes the first match of this[0], which is
        // index 0 itself.
        this.Remove(this[0]);
      }

      base.Add(value);
    }
  }

  /// <summary>
  /// Serves unmapped types and the bit and error-code types; returns empty text so the cell shows
  /// no value.
  /// </summary>
  internal class MonitorTextNotSupportedConverter : IMonitorTextConvertible {
    public string ToDisplayText(LadderViewCell.MonitorValue fromValue, Entity.Managed.Base.ProjectInfo.Option.Monitor_Value displayOption) {
      return string.Empty;
    }
  }

  internal class MonitorTextInt16Converter : IMonitorTextConvertible {
    public string ToDisplayText(LadderViewCell.MonitorValue fromValue, Entity.Managed.Base.ProjectInfo.Option.Monitor_Value displayOption) {
      // The cast reinterprets the unsigned word as signed, so 0xFFFF shows as -1.
      return MonitorValueUtility.GetDecOrHexValueString((short)(fromValue.DeviceData.AsWord().Data), displayOption);
    }
  }

  internal class MonitorTextUInt16Converter : IMonitorTextConvertible {
    public string ToDisplayText(LadderViewCell.MonitorValue fromValue, Entity.Managed.Base.ProjectInfo.Option.Monitor_Value displayOption) {
      return MonitorValueUtility.GetDecOrHexValueString(fromValue.DeviceData.AsWord().Data, displayOption);
    }
  }

  internal class MonitorTextInt32Converter : IMonitorTextConvertible {
    public string ToDisplayText(LadderViewCell.MonitorValue fromValue, Entity.Managed.Base.ProjectInfo.Option.Monitor_Value displayOption) {
      // Unchecked cast of the 32-bit value to int, so 0xFFFFFFFF shows as -1.
      return MonitorValueUtility.GetDecOrHexValueString((int)(fromValue.DeviceData.AsDWord().Data), displayOption);
    }
  }

  internal class MonitorTextUInt32Converter : IMonitorTextConvertible {
    public string ToDisplayText(LadderViewCell.MonitorValue fromValue, Entity.Managed.Base.ProjectInfo.Option.Monitor_Value displayOption) {
      return MonitorValueUtility.GetDecOrHexValueString(fromValue.DeviceData.AsDWord().Data, displayOption);
    }
  }

  internal class MonitorTextInt64Converter : IMonitorTextConvertible {
    public string ToDisplayText(LadderViewCell.MonitorValue fromValue, Entity.Managed.Base.ProjectInfo.Option.Monitor_Value displayOption) {
      return MonitorValueUtility.GetDecOrHexValueString((long)(fromValue.DeviceData.AsQWord().Data), displayOption);
    }
  }

  internal class MonitorTextUInt64Converter : IMonitorTextConvertible {
    public string ToDisplayText(LadderViewCell.MonitorValue fromValue, Entity.Managed.Base.ProjectInfo.Option.Monitor_Value displayOption) {
      return MonitorValueUtility.GetDecOrHexValueString(fromValue.DeviceData.AsQWord().Data, displayOption);
    }
  }

  internal class MonitorTextSingleConverter : IMonitorTextConvertible {
    public string ToDisplayText(LadderViewCell.MonitorValue fromValue, Entity.Managed.Base.ProjectInfo.Option.Monitor_Value displayOption) {
      // Reads the first four bytes of the double-word view as a single-precision float;
      // IsConstLabel is passed on to choose the float formatting.
      return MonitorValueUtility.GetFloatValueString(
          BitConverter.ToSingle(fromValue.DeviceData.AsDWord().Bytes, 0),
          fromValue.IsConstLabel);
    }
  }

  internal class MonitorTextDoubleConverter : IMonitorTextConvertible {
    public string ToDisplayText(LadderViewCell.MonitorValue fromValue, Entity.Managed.Base.ProjectInfo.Option.Monitor_Value displayOption) {
      // Same as the single case but over the eight bytes of the quad-word view.
      return MonitorValueUtility.GetFloatValueString(
          BitConverter.ToDouble(fromValue.DeviceData.AsQWord().Bytes, 0),
          fromValue.IsConstLabel);
    }
  }

  /// <summary>
  /// Formats a signed millisecond count as a T# duration literal, keeping only the span from the
  /// first to the last nonzero unit.
  /// </summary>
  internal class MonitorTextTimeConverter : IMonitorTextConvertible {
    public string ToDisplayText(LadderViewCell.MonitorValue fromValue, Entity.Managed.Base.ProjectInfo.Option.Monitor_Value displayOption) {
      string result;
      try {
        var formatStrings = new List<string>(new string[] { "{0}d", "{0}h", "{0}m", "{0}s", "{0}ms" });
        int[] valueParts = new int[5];
        // Index 4 starts as the whole millisecond count; the lines below peel off days, hours,
        // minutes and seconds, leaving the remaining milliseconds there.
        valueParts[4] = (Int32)(fromValue.DeviceData.AsDWord().Data);

        bool isNegative = valueParts[4] < 0;

        // Integer division truncates toward zero, so for a negative count every part comes out
        // zero or negative; 90061001 splits into 1, 1, 1, 1, 1 and -1500 into 0, 0, 0, -1, -500.
        valueParts[0] = valueParts[4] / (1000 * 60 * 60 * 24); valueParts[4] -= valueParts[0] * (1000 * 60 * 60 * 24);
        valueParts[1] = valueParts[4] / (1000 * 60 * 60); valueParts[4] -= valueParts[1] * (1000 * 60 * 60);
        valueParts[2] = valueParts[4] / (1000 * 60); valueParts[4] -= valueParts[2] * (1000 * 60);
        valueParts[3] = valueParts[4] / (1000); valueParts[4] -= valueParts[3] * (1000);

        int startIndex = 5;
        int endIndex = 5;

        // startIndex becomes the first nonzero part and endIndex the last, scanning from both ends
        // at once; zero parts between them are still printed, so 3600005 gives T#1h0m0s5ms.
        for (int i = 0; i < 5; i++) {
          if (startIndex == 5 && valueParts[i] != 0) {
            startIndex = i;
          }

          if (endIndex == 5 && valueParts[5 - i - 1] != 0) {
            endIndex = 5 - i - 1;
          }
        }

        // With every part zero neither index was set, so the output is forced to a single
        // milliseconds field, T#0ms.
        if (valueParts[0] == 0 && valueParts[1] == 0 && valueParts[2] == 0 && valueParts[3] == 0 && valueParts[4] == 0) {
          startIndex = 4; endIndex = 4;
        }

        // The sign is written once after T# and each part is negated back to positive, so -1500
        // becomes T#-1s500ms.
        result = isNegative ? "T#-" : "T#";

        for (int i = startIndex; i <= endIndex; i++) {
          int part = valueParts[i] * (isNegative ? -1 : 1);
          result += string.Format(formatStrings[i], part);
        }
      }
      catch {
        // Any exception while formatting falls back to the plain decimal or hex text of the same
        // 32-bit value.
        result = MonitorValueUtility.GetDecOrHexValueString(fromValue.DeviceData.AsDWord().Data, displayOption);
      }

      return result;
    }
  }

  internal class MonitorTextStringConverter : IMonitorTextConvertible {
    /// <summary>
    /// Maps characters that need escaping inside a quoted string literal to their $ sequences;
    /// built once on first use.
    /// </summary>
    private static readonly Lazy<Dictionary<char, string>> m_escapeStringMap = new Lazy<Dictionary<char, string>>(() => new Dictionary<char, string> {
      {'\t', "$T"},
      {'\n', "$L"},
      {'\f', "$P"},
      {'\r', "$R"},
      {'$',  "$$"},
      {'\'', "$\'"},
      {'\"', "$\""}
    });

    public string ToDisplayText(LadderViewCell.MonitorValue fromValue, Entity.Managed.Base.ProjectInfo.Option.Monitor_Value displayOption) {
      var result = string.Empty;

      var bitDevice = fromValue.DeviceData.AsBits();
      char quote = '\0';

      // Unicode string types decode as UTF-16 and are quoted with a double quote; others decode
      // with Encoding.Default and are quoted with a single quote.
      if (MonitorValueUtility.IsUnicodeStringType(fromValue.VisualVariableType)) {
        result = Encoding.Unicode.GetString(bitDevice.Bytes);
        quote = '"';
      }
      else {
        result = Encoding.Default.GetString(bitDevice.Bytes);
        quote = '\'';
      }

      // The shown text is cut to the shortest of the decoded length, the declared StringLength
      // when it is positive and below int.MaxValue, and the position of the first NUL; "ABC\0\0"
      // with StringLength 10 becomes ABC.
      var lengths = new List<int>(3) { result.Length };

      if (0 < fromValue.StringLength && fromValue.StringLength < int.MaxValue)
        lengths.Add((int)fromValue.StringLength);

      var nullCharIndex = result.IndexOf('\0');

      if (0 <= nullCharIndex)
        lengths.Add(nullCharIndex);

      result = result.Substring(0, lengths.Min());

      // Escapes only the active quote character, $ and control characters; the other quote mark is
      // left as is. A tab in a\tb gives 'a$Tb'.
      result = System.Text.RegularExpressions.Regex.Replace(
          result,
          "[" + quote + "$\\p{Cc}]",
          match => EscapeControlCode(match.Value[0]));

      result = quote + result + quote;

      return result;
    }

    private static string EscapeControlCode(char controlCode) {
      var escapeStringMap = m_escapeStringMap.Value;

      var escapedString = string.Empty;

      if (!escapeStringMap.TryGetValue(controlCode, out escapedString))
        escapedString = string.Format("${0:X2}", (ushort)controlCode);

      return escapedString;
    }
  }

  internal class DisplayTextFactory {
    /// <summary>
    /// Several variable types share one converter class; any type missing here gets
    /// MonitorTextNotSupportedConverter from Create.
    /// </summary>
    static readonly Dictionary<Domain.Managed.Lang.VariableType, Type> mMappingTable = new Dictionary<Domain.Managed.Lang.VariableType, Type> {
        {   Domain.Managed.Lang.VariableType.Int16,                                     typeof(MonitorTextInt16Converter)},
        {   Domain.Managed.Lang.VariableType.S_16,                                      typeof(MonitorTextInt16Converter)},
        {   Domain.Managed.Lang.VariableType.ArrayOfInt16,                              typeof(MonitorTextInt16Converter)},
        {   Domain.Managed.Lang.VariableType.TimerForStf,                               typeof(MonitorTextInt16Converter)},
        {   Domain.Managed.Lang.VariableType.Int32,                                     typeof(MonitorTextInt32Converter)},
        {   Domain.Managed.Lang.VariableType.TIMER,                                     typeof(MonitorTextInt32Converter)},
        {   Domain.Managed.Lang.VariableType.S_32,                                      typeof(MonitorTextInt32Converter)},
        {   Domain.Managed.Lang.VariableType.Int64,                                     typeof(MonitorTextInt64Converter)},
        {   Domain.Managed.Lang.VariableType.D_64,                                      typeof(MonitorTextInt64Converter)},
        {   Domain.Managed.Lang.VariableType.S_64,                                      typeof(MonitorTextInt64Converter)},
        {   Domain.Managed.Lang.VariableType.UInt16,                                    typeof(MonitorTextUInt16Converter)},
        {   Domain.Managed.Lang.VariableType.S_u16,                                     typeof(MonitorTextUInt16Converter)},
        {   Domain.Managed.Lang.VariableType.UInt32,                                    typeof(MonitorTextUInt32Converter)},
        {   Domain.Managed.Lang.VariableType.S_u32,                                     typeof(MonitorTextUInt32Converter)},
        {   Domain.Managed.Lang.VariableType.UInt64,                                    typeof(MonitorTextUInt64Converter)},
        {   Domain.Managed.Lang.VariableType.S_u64,                                     typeof(MonitorTextUInt64Converter)},
        {   Domain.Managed.Lang.VariableType.BIT,                                       typeof(MonitorTextNotSupportedConverter)},
        {   Domain.Managed.Lang.VariableType.ArrayOfBool,                               typeof(MonitorTextNotSupportedConverter)},
        {   Domain.Managed.Lang.VariableType.BitForStf,                                 typeof(MonitorTextNotSupportedConverter)},
        {   Domain.Managed.Lang.VariableType.FloatS,                                    typeof(MonitorTextSingleConverter)},
        {   Domain.Managed.Lang.VariableType.Float,                                     typeof(MonitorTextSingleConverter)},
        {   Domain.Managed.Lang.VariableType.FloatD,                                    typeof(MonitorTextDoubleConverter)},
        {   Domain.Managed.Lang.VariableType.Double,                                    typeof(MonitorTextDoubleConverter)},
        {   Domain.Managed.Lang.VariableType.TIME,                                      typeof(MonitorTextTimeConverter)},
        {   Domain.Managed.Lang.VariableType.STRING,                                    typeof(MonitorTextStringConverter)},
        {   Domain.Managed.Lang.VariableType.StringN,                                   typeof(MonitorTextStringConverter)},
        {   Domain.Managed.Lang.VariableType.WSTRING,                                   typeof(MonitorTextStringConverter)},
        {   Domain.Managed.Lang.VariableType.UnicodeStringN,                            typeof(MonitorTextStringConverter)},
        {   Domain.Managed.Lang.VariableType.Irq,                                       typeof(MonitorTextInt16Converter)},
        {   Domain.Managed.Lang.VariableType.Stanum_S,                                  typeof(MonitorTextUInt16Converter)},
        {   Domain.Managed.Lang.VariableType.Stdevnum_S,                                typeof(MonitorTextUInt16Converter)},
        {   Domain.Managed.Lang.VariableType.Syndevnum_S,                               typeof(MonitorTextUInt16Converter)},
        {   Domain.Managed.Lang.VariableType.Covsttotal_S,                              typeof(MonitorTextUInt32Converter)},
        {   Domain.Managed.Lang.VariableType.Covedtotal_S,                              typeof(MonitorTextUInt32Converter)},
        {   Domain.Managed.Lang.VariableType.Covcondtotal_S,                            typeof(MonitorTextUInt32Converter)},
        {   Domain.Managed.Lang.VariableType.Error_Code,                                typeof(MonitorTextNotSupportedConverter)},
    };

    /// <summary>
    /// Cache of converter instances per class, pre-filled with the six integer converters; other
    /// classes are added on first request, so one instance is shared by all callers.
    /// </summary>
    static readonly Dictionary<Type, IMonitorTextConvertible> mCreatedInstance = new Dictionary<Type, IMonitorTextConvertible>() {
      { typeof(MonitorTextInt16Converter), new MonitorTextInt16Converter() },
      { typeof(MonitorTextUInt16Converter), new MonitorTextUInt16Converter() },
      { typeof(MonitorTextInt32Converter), new MonitorTextInt32Converter() },
      { typeof(MonitorTextUInt32Converter), new MonitorTextUInt32Converter() },
      { typeof(MonitorTextInt64Converter), new MonitorTextInt64Converter() },
      { typeof(MonitorTextUInt64Converter), new MonitorTextUInt64Converter() },
    };

    internal static IMonitorTextConvertible Create(Domain.Managed.Lang.VariableType type) {
      // Unmapped types get a fresh not-supported converter on each call, and it is not cached.
      if (!IsImplementsType(type)) {
        return new MonitorTextNotSupportedConverter();
      }

      var targetType = mMappingTable[type];

      if (mCreatedInstance.ContainsKey(targetType)) {
        return mCreatedInstance[targetType];
      }

      // Converter classes not yet cached are built with their parameterless constructor; if the
      // result does not implement IMonitorTextConvertible, a fresh not-supported converter is
      // returned and nothing is cached.
      var ret = Activator.CreateInstance(mMappingTable[type]) as IMonitorTextConvertible;

      if (null != ret) {
        mCreatedInstance[targetType] = ret;
      }
      else {
        return new MonitorTextNotSupportedConverter();
      }

      return ret;
    }

    internal static bool IsImplementsType(Domain.Managed.Lang.VariableType type) {
      return mMappingTable.ContainsKey(type);
    }
  }
}
