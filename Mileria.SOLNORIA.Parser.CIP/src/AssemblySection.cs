/*
 * Holds the parsed Assem and AssemExa entries of one section and links them to parameters.
 * CreateEntry takes the keyword part of each key and looks it up, ignoring case, in a shared
 * factory table. Keywords not in the table go to the base class. Parse runs the base parse first
 * and, only if that returns Normal, fills the two typed lists from the base entries and removes
 * AssemExa keys from the Assem list. SetReference walks both lists, so it needs a successful Parse
 * first; Dispose drops the lists again.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Section of parsing result.
    /// </summary>
    public class AssemblySection : SectionBase
    {
        #region Property

        /// <summary>
        /// Gets a list of Assem entry.
        /// </summary>
        public List<AssemEntry> AssemList
        {
            get
            {
                // Null until Parse succeeds and again after Dispose; SetReference iterates this
                // list, so it depends on it being filled.
                return m_AssemList;
            }
        }

        /// <summary>
        /// Gets a list of AssemExa entry.
        /// </summary>
        public List<AssemExaEntry> AssemExaList
        {
            get
            {
                // Same lifetime as AssemList: assigned by Parse, set back to null by Dispose.
                return m_AssemExaList;
            }
        }

        #endregion

        #region Private Field

        /// <summary>
        /// Value of Assem.
        /// </summary>
        private List<AssemEntry> m_AssemList = null;

        /// <summary>
        /// Value of AssemExa.
        /// </summary>
        private List<AssemExaEntry> m_AssemExaList = null;

        /// <summary>
        /// Disposed has been completed already or not.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// ディクショナリ
        /// </summary>
        private static Dictionary<string, Func<string, List<string>, int, EntryBase>> m_creates;
        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblySection"/> class.
        /// </summary>
        /// <param name="keyword">Target keyword.</param>
        /// <param name="stringValueDictionary">Target of data dictionary.</param>
        internal AssemblySection(string keyword, Dictionary<string, string> stringValueDictionary) : base(keyword, stringValueDictionary)
        {
        }



        #endregion

        #region Static Constructor

        /// <summary>
        /// Initializes the <see cref="AssemblySection"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        static AssemblySection()
        {
            // Keys match in any case, so 'assem' and 'ASSEM' both pick the AssemEntry factory.
            // Each factory passes the full key, the field strings and the number parsed from the
            // key straight to the entry constructor.
            m_creates = new Dictionary<string, Func<string, List<string>, int, EntryBase>>(StringComparer.OrdinalIgnoreCase)
            {
                { ParseConstant.Assem, (k, val, number) => { return new AssemEntry(k , val, number); } },
                { ParseConstant.AssemExa, (k, val, number) => { return new AssemExaEntry(k , val, number); } },
            };
        }

        #endregion

        #region SectionBase メンバー

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            #region アルゴリズム

            // This guard makes Dispose idempotent: a second call returns before touching fields or
            // calling the base again.
            if (m_disposed)
            {
                return;
            }

            // The lists are released only on an explicit Dispose; the finalizer path (disposing
            // false) leaves managed references alone.
            if (disposing)
            {
                m_AssemList = null;
                m_AssemExaList = null;
            }

            m_disposed = true;

            // Base cleanup runs once, after this class has released its own state.
            base.Dispose(disposing);

            #endregion
        }

        /// <summary>
        /// Performs a parsing.
        /// </summary>
        /// <returns>State of Parsing process.</returns>
        internal override ParseState Parse()
        {
            // The base parse must succeed first; any other state is passed through unchanged and
            // the lists keep their previous values.
            ParseState ret = base.Parse();

            if (ret != ParseState.Normal)
            {
                return ret;
            }

            try
            {
                m_AssemList = ExtractionEntry<AssemEntry>();
                // Once both lists are built, the filter below keeps only Assem entries whose
                // keyword lacks the AssemExa text: for example 'Assem2' stays and 'AssemExa2' is
                // dropped.
                m_AssemExaList = ExtractionEntry<AssemExaEntry>();

                // Assemはこれでいいが、AssemExaの時はAssemもマッチしてしまうのでデータ削除
                m_AssemList = m_AssemList.FindAll(x => (!x.Keyword.Contains(ParseConstant.AssemExa)));
            }
            catch (Exception)
            {
                // An exception during extraction or filtering becomes SystemError, and a list
                // assigned before the failure keeps that value.
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }


        /// <summary>
        /// 指定されたキーワードに該当するEntryクラスを作成する
        /// </summary>
        /// <param name="key">Entry key.</param>
        /// <param name="fieldstringList">Field strings.</param>
        /// <param name="entry">Created entry.</param>
        /// <returns>該当するEntryクラス生成成功したかどうか</returns>
        protected override ParseState CreateEntry(string key, List<string> fieldstringList, out EntryBase entry)
        {
            // entry stays null on every path except a successful factory call or base creation.
            entry = null;
            try
            {
                // A key with no field strings is not an error: the result is Normal with a null
                // entry.
                if (fieldstringList == null || fieldstringList.Count == 0)
                {
                    entry = null;
                    return ParseState.Normal;
                }

                // The table is filled by the static constructor; if it is missing, this branch
                // reports SystemError instead of throwing on a null reference.
                if(m_creates == null )
                {
                    entry = null;
                    return ParseState.SystemError;
                }

                string keyword = null;
                int number;
                // ParseEntryKeyword splits the key into keyword and number; a failing state is
                // returned as is.
                ParseState state = ParseEntryKeyword(key, out keyword, out number);
                if ( state != ParseState.Normal )
                {
                    entry = null;
                    return state;
                }

                Func<string, List<string>, int, EntryBase> func = null;   
                // Known keywords are built from the table, and the entry receives the original
                // key, not the stripped keyword.
                if (m_creates.TryGetValue(keyword, out func))
                {
                    entry = func(key, fieldstringList, number);
                    return ParseState.Normal;
                }

                // Keywords not in the table fall back to the base factory. On Normal, its entry
                // flows out through the final return.
                state = base.CreateEntry(key, fieldstringList, out entry);
                if (state != ParseState.Normal)
                {
                    entry = null;
                    return state;
                }
            }
            catch (Exception)
            {
                // An exception from a factory or constructor surfaces as SystemError with a null
                // entry.
                entry = null;
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }


        #endregion

        #region internal Method

        /// <summary>
        /// Sets a reference.
        /// </summary>
        /// <param name="cParamsSection">The parameter.</param>
        /// <returns>Parsing result.</returns>
        internal ParseState SetReference(ParamsSection cParamsSection)
        {
            // Every Assem entry is linked before any AssemExa entry. The first non-Normal result
            // stops the walk and leaves later entries unlinked.
            try
            {
                ParseState ret = ParseState.Normal;

                // Before Parse or after Dispose this list is null, so the foreach throws and the
                // catch reports SystemError.
                foreach (AssemEntry temp in AssemList)
                {
                    ret = temp.SetReference(cParamsSection);
                    if (ret != ParseState.Normal)
                    {
                        return ret;
                    }
                }

                foreach (AssemExaEntry temp in AssemExaList)
                {
                    ret = temp.SetReference(cParamsSection);
                    if (ret != ParseState.Normal)
                    {
                        return ret;
                    }
                }
            }
            catch
            {
                // This catch covers null lists as well as exceptions thrown by an entry's
                // SetReference.
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

        #endregion
    }
}
