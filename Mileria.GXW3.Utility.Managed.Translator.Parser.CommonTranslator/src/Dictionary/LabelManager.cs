/*
 * Caches label lookups by name for the parser and fills the cache from LabelDatabase on a miss.
 * Lookup tries the name as given, then its normalised key, and only then the database. A found
 * label is stored under the key and also under the spelling used, so the next lookup with that
 * spelling succeeds on the first try. LabelDataBase must be set before Lookup, and setting it also
 * records the database's current DomainId.
 */
using System.Collections.Generic;
using System.Linq;
using Label = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Label;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary
{
    /// <summary>
    /// 変数の管理を行うクラス
    /// </summary>
    public partial class LabelManager
    {

        /// <summary>
        /// 変数の辞書
        /// 
        /// 実際的には「辞書のキャッシュ」
        /// 管理中の変数は基本的には、ここを検索する
        /// グローバルは辞書localを拡張し管理する
        /// </summary>
        private LabelList	LabelDic;


        protected LabelDatabase _LabelDataBase; // 参照なのでLocalには入れない

        public DataTypeManager DataTypeManager;

        protected Id _LocalDomainId;
        public LabelDatabase LabelDataBase
        {
            get
            {
                return _LabelDataBase;
            }
            set
            {
                _LabelDataBase = value;
                // The value is dereferenced, so setting a null database throws; the domain Id is
                // copied once and not read again if the database's DomainId later changes.
                _LocalDomainId = _LabelDataBase.DomainId;
            }
        }

        private CompileOption Option;

        /// <summary>
        /// 初期化処理
        /// 
        /// 解析で扱う辞書を初期化する
        /// </summary>
        public LabelManager(CompileOption Option)
        {
            this.Option = Option;
            LabelDic = new LabelList(Option);
        }

        /// <summary>
        /// リセット処理
        /// 
        /// 解析で扱う辞書をリセットする
        /// </summary>
        public void Reset()
        {
            // Clears only the cache; each label is read from the database again on its next
            // lookup.
            LabelDic.Reset();
        }

        /// <summary>
        /// 『変数名』から辞書を検索する
        /// </summary>
        /// <param name="name"></param>
        public Label Lookup(string name)
        {
            // 辞書から検索
            Label label = LabelDic.LookupDirect(name);

            // 無ければデータベースから読み込み
            if (label == null)
            {
                string key = LabelDic.Key(name);
                label = LabelDic.LookupDirect(key);

                // キャッシュに無かった
                if (label == null)
                {
                    // The key is already normalised by LabelDic.Key, so the direct lookup skips
                    // LabelDatabase's own case folding; an unknown name returns null and nothing
                    // is cached.
                    LabelInfo labelInfo = LabelDataBase.LookupByNameDirect(key);

                    if (labelInfo != null)
                    {
                        label = LabelFactory.CreateLabel(DataTypeManager, labelInfo);

                        LabelDic.CreateLabel(key, label);

                        // Example: if "abc" normalises to "ABC", the label is stored under both; a
                        // later "Abc" misses the first step, hits "ABC" and is then registered
                        // under "Abc" as well.
                        if (key != name)
                        {
                            LabelDic.RegistLabel(name, label);
                        }
                    }
                }
                else
                {
                    // これでDB検索をスルーできる
                    LabelDic.RegistLabel(name, label);
                }
            }

            return label;
        }
    }
}
