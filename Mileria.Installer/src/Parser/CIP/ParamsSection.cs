/*
 * Holds the entries of a parameter section of a definition file, built on SectionBase. While the
 * base class parses, CreateEntry is called for each key. It gets a keyword and a number from
 * ParseEntryKeyword and looks the keyword up in the static case-insensitive table m_creates, which
 * builds Param, Enum, Fixed or Ranges entries; any other keyword is passed to the base class.
 * After base.Parse succeeds, Parse sorts the created entries into thirteen typed lists through
 * ExtractionEntry<T>. SetReference needs those lists, so it must run after Parse; it links each
 * ParamEntry to the EnumEntry with the same entry number.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
	/// <summary>
	/// [Params]セクションクラスです。
	/// </summary>
	public class ParamsSection : SectionBase
	{
		/// <summary>定義ファイル情報Paramsエントリが格納されています。</summary>
		private List<ParamEntry> m_paramList;
		/// <summary>定義ファイル情報ProxyParamsエントリが格納されています。</summary>
		private List<ProxyParamEntry> m_proxyParamList;
		/// <summary>定義ファイル情報ProxibedParamsエントリが格納されています。</summary>
		private List<ProxiedParamEntry> m_proxiedParamList;
		/// <summary>定義ファイル情報Enumエントリが格納されています。</summary>
		private List<EnumEntry> m_enumList;
		/// <summary>定義ファイル情報ProxyEnumエントリが格納されています。</summary>
		private List<ProxyEnumEntry> m_proxyEnumList;
		/// <summary>定義ファイル情報ProxiedEnumエントリが格納されています。</summary>
		private List<ProxiedEnumEntry> m_proxiedEnumList;
		/// <summary>定義ファイル情報Fixedエントリが格納されています。</summary>
		private List<FixedEntry> m_fixedList;
		/// <summary>定義ファイル情報ConstructedParamエントリが格納されています。</summary>
		private List<ConstructedParamEntry> m_constructedParamList;
		/// <summary>定義ファイル情報ProxyConstructedParamエントリが格納されています。</summary>
		private List<ProxyConstructedParamEntry> m_proxyConstructedParamList;
		/// <summary>定義ファイル情報ProxiedConstructedParamエントリが格納されています。</summary>
		private List<ProxiedConstructedParamEntry> m_proxiedConstructedParamList;
		/// <summary>定義ファイル情報Rangesエントリが格納されています。</summary>
		private List<RangesEntry> m_rangesList;
		/// <summary>定義ファイル情報ProxyRangesエントリが格納されています。</summary>
		private List<ProxyRangesEntry> m_proxyRangesList;
		/// <summary>定義ファイル情報ProxiedRangesエントリが格納されています。</summary>
		private List<ProxiedRangesEntry> m_proxiedRangesList;

		#region プロパティ
		/// <summary>定義ファイル情報Paramsエントリのリストを取得します。</summary>
		public List<ParamEntry> ParamList { get { return m_paramList; } }

		/// <summary>定義ファイル情報ProxyParamsエントリのリストを取得します。</summary>
		public List<ProxyParamEntry> ProxyParamList { get { return m_proxyParamList; } }

		/// <summary>定義ファイル情報ProxibedParamsエントリのリストを取得します。</summary>
		public List<ProxiedParamEntry> ProxiedParamList { get { return m_proxiedParamList; } }

		/// <summary>定義ファイル情報Enumエントリのリストを取得します。</summary>
		public List<EnumEntry> EnumList { get { return m_enumList; } }

		/// <summary>定義ファイル情報ProxyEnumエントリのリストを取得します。</summary>
		public List<ProxyEnumEntry> ProxyEnumList { get { return m_proxyEnumList; } }

		/// <summary>定義ファイル情報ProxiedEnumエントリのリストを取得します。</summary>
		public List<ProxiedEnumEntry> ProxiedEnumList { get { return m_proxiedEnumList; } }

		/// <summary>定義ファイル情報Fixedエントリのリストを取得します。</summary>
		public List<FixedEntry> FixedList { get { return m_fixedList; } }

#pragma warning disable CS0419
		/// <summary>定義ファイル情報ConstructedParamエントリのリストを取得します。</summary>
		public List<ConstructedParamEntry> ConstructedParamList { get { return m_constructedParamList; } }

		/// <summary>定義ファイル情報ProxyConstructedParamエントリのリストを取得します。</summary>
		public List<ProxyConstructedParamEntry> ProxyConstructedParamList { get { return m_proxyConstructedParamList; } }

		/// <summary>定義ファイル情報ProxiedConstructedParamエントリのリストを取得します。</summary>
		public List<ProxiedConstructedParamEntry> ProxiedConstructedParamList { get { return m_proxiedConstructedParamList; } }
#pragma warning restore CS0419

		/// <summary>定義ファイル情報Rangesエントリのリストを取得します。</summary>
		public List<RangesEntry> RangesList { get { return m_rangesList; } }

		/// <summary>定義ファイル情報ProxyRangesエントリのリストを取得します</summary>
		public List<ProxyRangesEntry> ProxyRangesList { get { return m_proxyRangesList; } }

		/// <summary>定義ファイル情報ProxiedRangesエントリのリストを取得します。</summary>
		public List<ProxiedRangesEntry> ProxiedRangesList { get { return m_proxiedRangesList; } }
		#endregion

		#region デストラクタ
		/// <summary>disposedフラグ</summary>
		private bool m_disposed = false;

		/// <summary>
		/// リソースを解放します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Makes repeated Dispose calls no-ops, so base.Dispose runs only once.
			if (this.m_disposed) return;
			if (disposing)
			{
				// After disposal every list property returns null, and a later SetReference call
				// ends in SystemError.
				this.m_paramList = null;
				this.m_proxyParamList = null;
				this.m_proxiedParamList = null;
				this.m_enumList = null;
				this.m_proxyEnumList = null;
				this.m_proxiedEnumList = null;
				this.m_fixedList = null;
				this.m_constructedParamList = null;
				this.m_proxyConstructedParamList = null;
				this.m_proxiedConstructedParamList = null;
				this.m_rangesList = null;
				this.m_proxyRangesList = null;
				this.m_proxiedRangesList = null;
			}
			this.m_disposed = true;
			base.Dispose(disposing);
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 文字列リストから当該クラスの型に対応するエントリを作成します。
		/// </summary>
		/// <param name="key">キー。</param>
		/// <param name="fieldstringList">エントリを作成するのに必要な文字列情報。</param>
		/// <param name="entry">作成されたエントリ。</param>
		/// <returns>エントリ作成処理の結果。</returns>
		/// <remarks>サブクラスでオーバーライドして使用する場合はrefキーワードまたはoutキーワードをつける必要があります。</remarks>
		protected override ParseState CreateEntry(string key, List<string> fieldstringList, out EntryBase entry)
		{
			entry = null;
			try
			{
                // A key with no field strings is not an error: it returns Normal with no entry.
                if (fieldstringList == null || fieldstringList.Count == 0)
				{
					entry = null;
					return ParseState.Normal;
				}

				if (ParamsSection.m_creates == null)
				{
					entry = null;
					return ParseState.SystemError;
				}

				string sectionKeyword;
				int number;
				// The out values sectionKeyword and number drive the table lookup and the entry
				// constructor; a failure here is returned unchanged.
				ParseState parseStatus = ParseEntryKeyword(key, out sectionKeyword, out number);
				if (parseStatus != ParseState.Normal)
				{
					entry = null;
					return parseStatus;
				}

				// The match ignores case, so "param" and "PARAM" select the same constructor.
				if (ParamsSection.m_creates.TryGetValue(sectionKeyword, out Func<string, List<string>, int, EntryBase> entryCreateFunc))
				{
					// Exceptions thrown by an entry constructor are caught below and reported as
					// SystemError.
					entry = entryCreateFunc(key, fieldstringList, number);
					return ParseState.Normal;
				}
				else
				{
					// Any entry the base class produces is kept only when it reports Normal.
					parseStatus = base.CreateEntry(key, fieldstringList, out entry);
					if (parseStatus != ParseState.Normal)
					{
						entry = null;
						return parseStatus;
					}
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
		/// 指定したエントリ番号のパラメータを取得します。
		/// </summary>
		/// <param name="entryNumber">指定したエントリ番号。</param>
		/// <param name="cParamEntry">エントリ番号のパラメータ。</param>
		/// <returns>ParseStateListTypeerateration値のいずれか一つ。</returns>
		public ParseState GetParamEntry(int entryNumber, out ParamEntry cParamEntry)
		{
			// A null list and an unknown number both return Normal with a null entry, so callers
			// must test the entry, not the status.
			cParamEntry = null;
			try
			{
				ParamEntry tmpParamEntry = null;
				if (this.m_paramList != null)
				{
					// FindIndex returns the first match, so a later entry with the same number is
					// never returned.
					int index = this.m_paramList.FindIndex(delegate (ParamEntry x) { return x.EntryNumber == entryNumber; });
					if (index != -1)
					{
						tmpParamEntry = this.m_paramList[index];
					}
					else
					{
						tmpParamEntry = null;
					}

					cParamEntry = tmpParamEntry;
				}
			}
			catch
			{
				cParamEntry = null;
				return ParseState.SystemError;
			}

			return ParseState.Normal;
		}

		/// <summary>
		/// 文字列からコンストラクタを呼び出します
		/// </summary>
		private static Dictionary<string, Func<string, List<string>, int, EntryBase>> m_creates = new Dictionary<string, Func<string, List<string>, int, EntryBase>>(StringComparer.OrdinalIgnoreCase)
		{
			{
				ParseConstant.Param,
				(key, val, number) => new ParamEntry(key, val, number)
			},
			{
				ParseConstant.Enum,
				(key, val, number) => new EnumEntry(key, val, number)
			},
			{
				ParseConstant.Fixed,
				(key, val, number) => new FixedEntry(key, val, number)
			},
			{
				ParseConstant.Ranges,
				(key, val, number) => new RangesEntry(key, val, number)
			},
		};

		/// <summary>
		/// エントリからパラメータを抽出します。
		/// </summary>
		/// <returns>Parse処理の結果。</returns>
		internal override ParseState Parse()
		{
			// base.Parse must run first, because the extraction below reads what it produced; if
			// it fails, its state is returned and the lists keep their previous values.
			ParseState parseStatus = base.Parse();
			if (parseStatus != ParseState.Normal)
			{
				return parseStatus;
			}

			try
			{
				// Each call fills one list with the entries of that exact generic type.
				this.m_paramList = ExtractionEntry<ParamEntry>();
				this.m_proxyParamList = ExtractionEntry<ProxyParamEntry>();
				this.m_proxiedParamList = ExtractionEntry<ProxiedParamEntry>();
				this.m_enumList = ExtractionEntry<EnumEntry>();
				this.m_proxyEnumList = ExtractionEntry<ProxyEnumEntry>();
				this.m_proxiedEnumList = ExtractionEntry<ProxiedEnumEntry>();
				this.m_fixedList = ExtractionEntry<FixedEntry>();
				this.m_constructedParamList = ExtractionEntry<ConstructedParamEntry>();
				this.m_proxyConstructedParamList = ExtractionEntry<ProxyConstructedParamEntry>();
				this.m_proxiedConstructedParamList = ExtractionEntry<ProxiedConstructedParamEntry>();
				this.m_rangesList = ExtractionEntry<RangesEntry>();
				this.m_proxyRangesList = ExtractionEntry<ProxyRangesEntry>();
				this.m_proxiedRangesList = ExtractionEntry<ProxiedRangesEntry>();
			}
			catch (Exception)
			{
				return ParseState.SystemError;
			}

			return ParseState.Normal;
		}

		/// <summary>
		/// ParamEntryからEnumEntryを参照する
		/// </summary>
		internal ParseState SetReference()
		{
			try
			{
				// パフォーマンスの向上のため、Dictionaryリストを作る
				var dicParam = new Dictionary<int, ParamEntry>();
				// A duplicate Param entry number makes Add throw before any link is made, and the
				// whole call returns SystemError; null lists fail the same way.
				foreach (ParamEntry paramEntry in ParamList)
				{
					dicParam.Add(paramEntry.EntryNumber, paramEntry);
				}
				foreach (EnumEntry enumEntry in EnumList)
				{
					ParamEntry paramEntry = null;
					// For example, Enum entry 5 is linked only if a Param entry 5 exists; an Enum
					// entry with no matching Param is skipped.
					if (dicParam.TryGetValue(enumEntry.EntryNumber, out paramEntry))
					{
						// If two Enum entries share a number, the later one overwrites the earlier
						// link.
						paramEntry.EnumEntryRef = enumEntry;
					}
				}
			}
			catch
			{
				return ParseState.SystemError;
			}
			return ParseState.Normal;
		}
		#endregion

		/// <summary>
		/// コンストラクタ。[クラス名]セクションを解析する為に必要な情報を設定します。
		/// </summary>
		/// <param name="keyword">[クラス名]セクションのキーワード。</param>
		/// <param name="stringValueDictionary">[クラス名]セクション定義情報。</param>
		internal ParamsSection(string keyword, Dictionary<string, string> stringValueDictionary)
			: base(keyword, stringValueDictionary)
		{
		}
	}
}
