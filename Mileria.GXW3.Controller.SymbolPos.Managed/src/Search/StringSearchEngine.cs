/*
 * Base for search engines that keeps the option flags in protected fields behind the
 * IStringSearchEngine properties and leaves every search and replace operation abstract.
 * BlockReplace and the AfterSearchAll and AfterSearchAndReplaceAll hooks have default bodies, so a
 * derived engine overrides them only when it needs them.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>
    /// 文字列検索エンジン実装補助
    /// </summary>
    public abstract class StringSearchEngine : IStringSearchEngine
    {
        /// <summary>
        /// Not validated, so any int is stored. The field starts at 0, which equals
        /// SearchDirections.TopDown.
        /// </summary>
        public int SearchDirection
        {
            get
            {
                return _searchDirection;
            }
            set
            {
                _searchDirection = value;
            }
        }
        protected int _searchDirection;


        /// <summary>
        /// Defaults to false, as do WordSearch, IgnoreComment and ReadReplaceAll.
        /// </summary>
        public bool CaseSensitive 
        {
            get
            {
                return _caseSensitive;
            }
            set
            {
                _caseSensitive = value;
            }
        }
        protected bool _caseSensitive;

        public bool WordSearch 
        {
            get
            {
                return _wordSearch;
            }
            set
            {
                _wordSearch = value;
            }
        }
        protected bool _wordSearch;

        public bool IgnoreComment
        {
            get
            {
                return _ignoreComment;
            }
            set
            {
                _ignoreComment = value;
            }
        }
        protected bool _ignoreComment;

        /// <summary>
        /// Starts at EnginePriorities.Normal (15) unless a derived engine or a caller assigns
        /// another value.
        /// </summary>
        protected int _enginePriority = EnginePriorities.Normal;
        public int EnginePriority
        {
            get
            {
                return _enginePriority;
            }
            set
            {
                _enginePriority = value;
            }
        }

        /// <summary>
        /// 一括置換を実際に適応させるための設定
        /// </summary>
        protected bool _readReplaceAll;
        /// <summary>
        /// Only stored here; nothing in this class copies it from a FindReplaceLangOption, so its
        /// value comes from whoever sets this property.
        /// </summary>
        public bool ReadReplaceAll
        {
            get
            {
                return _readReplaceAll;
            }
            set
            {
                _readReplaceAll = value;
            }
        }

        abstract public string Search(
            ref IResultRecord result,
            string startPos,
            string endPos,
            bool next);

        abstract public void SearchAll(ref IResultLocalList results);

        abstract public string Replace(
            ref IResultRecord result);

        abstract public string Replace(
            ref IResultRecord result,
            string nextPos);

        abstract public string Replace(
            ref IResultRecord result,
            List<string> targetArgs, List<string> replacWithArgs, string nextPos);

        abstract public void ReplaceAll(
            ref IResultLocalList results);

        abstract public void ReplaceAll(
            ref IResultLocalList results,
            List<string> targetArgs, List<string> replacWithArgs);

        abstract public void SearchAndReplaceAll(ref IResultLocalList results);

        /// <summary>
        /// The default does no replacement: it returns an empty string and leaves bisOpen
        /// unchanged.
        /// </summary>
        virtual public string BlockReplace(
            ref IResultRecord result,
            List<string> targetArgs, List<string> replacWithArgs, string nextPos,
            bool bDoFirst, bool bDoLast, ref bool bisOpen
            )
        {
            return string.Empty;
        }

        /// <summary>
        /// Empty by default; an engine overrides this or AfterSearchAndReplaceAll to run work once
        /// at the end of the matching bulk operation.
        /// </summary>
        virtual public void AfterSearchAll()
        {
        }

        virtual public void AfterSearchAndReplaceAll()
        {
        }
    }
}
