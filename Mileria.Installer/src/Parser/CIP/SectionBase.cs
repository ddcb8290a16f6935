/*
 * Parses one named section of key/value text into typed entry objects and caps how many entries of
 * each keyword type it may hold. Parse walks the raw dictionary given to the constructor, splits
 * each value into fields, asks CreateEntry (which subclasses override) for an entry, lets that
 * entry parse itself, and counts it under the keyword with its trailing digits removed by
 * ParseEntryKeyword. Parse must run before EntryDictionary or ExtractionEntry are used, since it
 * builds the dictionary they read. Dispose releases the entries Parse built.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Mileria.SOLNORIA.Parser.CIP
{
  /// <summary>
  /// セクション解析基本クラス
  /// </summary>
  public abstract class SectionBase : IDisposable
  {
    /// <summary>
    /// Lowest number allowed after a keyword; a suffix of 0, as in "Param0", is rejected.
    /// </summary>
    private static readonly int entryNumberMin = 1;             //エントリ括弧内番号最小値
    private static readonly int entryNumberMax = int.MaxValue;  //エントリ括弧内番号最大値
    /// <summary>
    /// Per keyword type, so 10240 entries of one type pass and the 10241st makes Parse fail.
    /// </summary>
    public static readonly int entryMaxCount = 1024 * 10;       //エントリ最大数

    //エントリキーワードからコードへの変換
    private static Dictionary<string, ParseState> m_convertKeyToCodeDictionary = null;

    /// <summary>
    /// セクションキーワード
    /// </summary>
    public string Keyword { get { return m_keyword; } }

    /// <summary>
    /// エントリディクショナリ
    /// </summary>
    public Dictionary<string, EntryBase> EntryDictionary { get { return m_entryDictionary; } }

    /// <summary>
    /// セクションキーワード保持用
    /// </summary>
    private string m_keyword;
    /// <summary>
    /// エントリ用文字列ディクショナリ
    /// </summary>
    private Dictionary<string, string> m_stringValueDictionary;
    /// <summary>
    /// エントリディクショナリ
    /// </summary>
    private Dictionary<string, EntryBase> m_entryDictionary;

    /// <summary>
    /// 破棄完了フラグ
    /// </summary>
    private bool m_disposed;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    internal SectionBase(string keyword, Dictionary<string, string> stringValueDictionary)
    {
      // Only the reference is kept; Parse reads the caller's dictionary, and Dispose nulls this
      // field without clearing that dictionary.
      m_keyword = keyword;
      m_stringValueDictionary = stringValueDictionary;
    }

    /// <summary>
    /// staticコンストラクタ
    /// </summary>
    static SectionBase()
    {
      // エントリキーワードからコードへの変換
      m_convertKeyToCodeDictionary = new Dictionary<string, ParseState>(StringComparer.OrdinalIgnoreCase) {
        //Assemblyセクションで使用
        {ParseConstant.Param,                    ParseState.EntryNumOutOfRangeErrorParamN},
        {ParseConstant.ProxyParam,               ParseState.EntryNumOutOfRangeErrorProxyParamN},
        {ParseConstant.ProxiedParam,             ParseState.EntryNumOutOfRangeErrorProxiedParamN},
        {ParseConstant.Enum,                     ParseState.EntryNumOutOfRangeErrorEnumN},
        {ParseConstant.ProxyEnum,                ParseState.EntryNumOutOfRangeErrorProxyEnumN},
        {ParseConstant.ProxiedEnum,              ParseState.EntryNumOutOfRangeErrorProxiedEnumN},
        {ParseConstant.Fixed,                    ParseState.EntryNumOutOfRangeErrorFixedN},
        {ParseConstant.ConstructedParam,         ParseState.EntryNumOutOfRangeErrorConstructedParamN},
        {ParseConstant.ProxyConstructedParam,    ParseState.EntryNumOutOfRangeErrorProxyConstructedParamN},
        {ParseConstant.ProxiedConstructedParam,  ParseState.EntryNumOutOfRangeErrorProxiedConstructedParamN},
        {ParseConstant.Ranges,                   ParseState.EntryNumOutOfRangeErrorRangesN},
        {ParseConstant.ProxyRanges,              ParseState.EntryNumOutOfRangeErrorProxyRangesN},
        {ParseConstant.ProxiedRanges,            ParseState.EntryNumOutOfRangeErrorProxiedRangesN},
        //Assemblyセクション以外で使用
        {ParseConstant.Group,                    ParseState.EntryNumOutOfRangeErrorGroupN},
        {ParseConstant.TSpec,                    ParseState.EntryNumOutOfRangeErrorTSpecN},
        {ParseConstant.Connection,               ParseState.EntryNumOutOfRangeErrorConnectionN},
        {ParseConstant.ProxyConnect,             ParseState.EntryNumOutOfRangeErrorProxyConnectN},
        {ParseConstant.ProxiedConnect,           ParseState.EntryNumOutOfRangeErrorProxiedConnectN},
        {ParseConstant.Rack,                     ParseState.EntryNumOutOfRangeErrorRackN},
        {ParseConstant.Class,                    ParseState.EntryNumOutOfRangeErrorClassN},
        {ParseConstant.Assem,                    ParseState.EntryNumOutOfRangeErrorAssemN},
        {ParseConstant.AssemExa,                 ParseState.EntryNumOutOfRangeErrorAssemExaN},
      };
    }

    /// <summary>
    /// オブジェクトの破棄
    /// </summary>
    public void Dispose()
    {
      // The flag set at the end of Dispose(bool) makes repeated calls do nothing.
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// オブジェクトの破棄
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (m_disposed)
      {
        return;
      }

      // With false only the disposed flag is set; entries are left undisposed.
      if (disposing)
      {
        //マネージリソースの解放
        m_keyword = null;
        m_stringValueDictionary = null;
        if (m_entryDictionary != null)
        {
          foreach (EntryBase entry in m_entryDictionary.Values)
          {
            if (entry != null)
            {
              entry.Dispose();
            }
          }
          m_entryDictionary = null;
        }
      }

      m_disposed = true;
    }

    /// <summary>
    /// セクション解析
    /// </summary>
    internal virtual ParseState Parse()
    {
      try
      {
        //解析前チェック
        if (string.IsNullOrWhiteSpace(m_keyword))
        {
          return ParseState.FileParseError;
        }
        // With no raw values Parse succeeds but leaves EntryDictionary null.
        if (m_stringValueDictionary == null)
        {
          return ParseState.Normal;
        }

        //エントリの解析
        m_entryDictionary = new Dictionary<string, EntryBase>(StringComparer.OrdinalIgnoreCase);
        // Counts entries per keyword type ignoring case, so "Param1" and "param2" both count
        // toward "Param".
        Dictionary<string, int> entryTypeNumDict = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        foreach (KeyValuePair<string, string> entryKeyValue in m_stringValueDictionary)
        {
          //フィールド文字列リストへの分割
          List<string> fieldstringList = null;
          // Any exception in the loop, including from FieldSplitter or an entry, is turned into
          // SystemError by the catch; an early return leaves a partly filled EntryDictionary.
          if (!FieldSplitter.Split(entryKeyValue.Value, out fieldstringList))
          {
            return ParseState.FileParseError;
          }
          //エントリインスタンス作成
          EntryBase entry = null;
          ParseState creatEntryResult = CreateEntry(entryKeyValue.Key, fieldstringList, out entry);
          if (creatEntryResult != ParseState.Normal)
          {
            //解析時エラー
            return creatEntryResult;
          }
          // A null entry skips parsing and counting but is still stored under its key.
          if (entry != null)
          {
            //エントリ内容解析
            ParseState parseResult = entry.Parse();
            if (parseResult != ParseState.Normal)
            {
              //解析時エラー
              return parseResult;
            }

            //エントリ数チェック(ディクショナリの作成)
            string entryTypeString = string.Empty;
            int entryNumber = 0;
            ParseState parseResult2 = ParseEntryKeyword(entryKeyValue.Key, out entryTypeString, out entryNumber);
            if (parseResult2 != ParseState.Normal)
            {
              //解析時エラー
              return parseResult2;
            }
            if (!entryTypeNumDict.ContainsKey(entryTypeString))
            {
              entryTypeNumDict.Add(entryTypeString, 1);
            }
            else
            {
              entryTypeNumDict[entryTypeString]++;
            }

            // Example: with "Param1" through "Param10241" present, the count for "Param" reaches
            // 10241, exceeding 10240.
            if (entryMaxCount < entryTypeNumDict[entryTypeString])
            {
              //エントリ数が多い
              ParseState convert = ParseState.EntryNumOutOfRangeError;
              // Known types return their own error code; if the lookup fails, convert is reset and
              // the generic code is returned instead.
              if (m_convertKeyToCodeDictionary.TryGetValue(entryTypeString, out convert))
              {
                return convert;
              }
              else
              {
                return ParseState.EntryNumOutOfRangeError;
              }
            }
          }
          // A key equal to an earlier one ignoring case makes Add throw, which the catch reports
          // as SystemError.
          m_entryDictionary.Add(entryKeyValue.Key, entry);
        }
      }
      catch (Exception)
      {
        return ParseState.SystemError;
      }
      return ParseState.Normal;
    }

    /// <summary>
    /// エントリインスタンスの作成
    /// </summary>
    protected virtual ParseState CreateEntry(string key, List<string> fieldstringList, out EntryBase entry)
    {
      // Default creates an UnknownEntry for any non-empty field list; a null or empty list yields
      // a null entry with Normal, which Parse stores without parsing.
      entry = null;
      try
      {
        if ((fieldstringList != null) && (fieldstringList.Count != 0))
        {
          entry = new UnknownEntry(key, fieldstringList);
        }
      }
      catch (Exception)
      {
        entry = null;
        return ParseState.SystemError;
      }
      return ParseState.Normal;
    }

    /// <summary>
    /// フィールド文字列リストへの分割
    /// </summary>
    protected List<string> SplitFields(string value)
    {
      List<string> result = new List<string>();
      // Splits on a comma and its surrounding whitespace only when an even number of double quotes
      // follows it to the end of the string, so commas inside quotes stay: a, "b,c", d gives a,
      // "b,c" and d, with quotes kept. A null value makes Regex.Split throw ArgumentNullException.
      string[] splitString = Regex.Split(value, @"\s*,\s*(?=(?:[^""]*""[^""]*"")*[^""]*$)");
      foreach (string elem in splitString)
      {
        result.Add(elem.Trim());
      }
      return result;
    }

    /// <summary>
    /// エントリキーワードの解析
    /// </summary>
    protected ParseState ParseEntryKeyword(string srcString, out string baseString, out int number)
    {
      baseString = null;
      number = -1;

      try
      {
        if (srcString == null)
        {
          return ParseState.SystemError;
        }

        baseString = srcString;

        // This keyword keeps its trailing digit as part of the type name and gets number 0 instead
        // of being split.
        if (new List<string> { ParseConstant.ConnectivityTestConnect1 }.Exists(x => x.Equals(srcString, StringComparison.OrdinalIgnoreCase)))
        {
          //Connectivity Test用特別処理
          number = 0;
          return ParseState.Normal;
        }

        char[] removeString = new char[] { 
          '0', '1', '2', '3', '4', '5', '6', '7', '8', '9'
        };

        // Example: "Param12" gives base "Param"; an all-digit key such as "123" gives an empty
        // base and number 123.
        baseString = srcString.TrimEnd(removeString);
        // Equal lengths mean no digits were removed, so the keyword has no number and 0 is
        // returned.
        if (srcString.Length <= baseString.Length)
        {
          number = 0;
          return ParseState.Normal;
        }

        string baseEntryNumberString = srcString.Substring(baseString.Length);
        ulong entryNumber = 0;
        // Parsing as ulong lets a suffix like 3000000000 be caught by the range check rather than
        // fail; a suffix too long even for ulong fails TryParse and gives FileParseError. Leading
        // zeros are accepted, so "Param007" gives 7.
        if (UInt64.TryParse(baseEntryNumberString, out entryNumber))
        {
          // On this return baseString already holds the stripped name while number stays -1.
          if ((entryNumber < (ulong)entryNumberMin) || ((ulong)entryNumberMax < entryNumber))
          {
            //値の範囲外
            return ParseState.FileParseError;
          }
          number = (int)entryNumber;
        }
        else
        {
          return ParseState.FileParseError;
        }
      }
      catch (Exception)
      {
        baseString = null;
        number = -1;
        return ParseState.SystemError;
      }
      return ParseState.Normal;
    }

    /// <summary>
    /// Collects the entries that are instances of T, skipping null entries and other types, in the
    /// dictionary's enumeration order; EntryDictionary must have been built by Parse first.
    /// </summary>
    protected List<T> ExtractionEntry<T>() where T : EntryBase
    {
      List<T> result = new List<T>();

      foreach (KeyValuePair<string, EntryBase> keyValuePair in EntryDictionary)
      {
        T tEntry = keyValuePair.Value as T;
        if (tEntry != null)
        {
          result.Add(tEntry);
        }
      }

      return result;
    }
  }
}
