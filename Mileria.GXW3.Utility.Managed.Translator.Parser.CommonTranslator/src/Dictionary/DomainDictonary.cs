/*
 * Stores domain model entries of type T in one dictionary, reachable both by name and by Id. Add
 * files each entry under two keys: "N:" plus the name and "I:" plus the Id text, so names and ids
 * never collide. The two Lookup overloads return null on a miss.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary
{
    internal class DomainDictonary<T> where T : Model.Domain
    {
        #region プロパティ(フィールド)

        private CompileOption Option;
       
        private Dictionary<string, T> dic = new Dictionary<string, T>();

        #endregion

        #region コンストラクタ

        public DomainDictonary(CompileOption Option)
        {
            this.Option = Option;
        }

        #endregion

        /// <summary>
        /// Names keep their case only when EnableNameSensitiveCase is set; otherwise "Main" and
        /// "MAIN" both map to the key "N:MAIN".
        /// </summary>
        private string NameKey(string name)
        {
            return Option.EnableNameSensitiveCase ? 
                name : name.ToUpper(GXW3CultureInfo.CurrentCulture);
        }            

        private string Key(string name)
        {
            return "N:" + NameKey(name);
        }     
   
        private string Key(Id domain)
        {
            return "I:" + domain.ToString();
        }      
              
        private void Add(string name, T entry)
        {
            if ( name == null ) return;
            dic.Add(Key(name), entry);
        }

        private void Add(Id domain, T entry)
        {
            if ( domain == null ) return;
            dic.Add(Key(domain), entry);
        }
        
        public void Reset()
        {
            dic.Clear();
        }

        public T Lookup(string name)
        {
            T entry;
            if ( !dic.TryGetValue(Key(name), out entry) )
            {
                entry = null;
            }            
            return entry;
        }
 
        public T Lookup(Id domain)
        {
            T entry;
            if (!dic.TryGetValue(Key(domain), out entry))
            {
                entry = null;
            }
            return entry;
        }

        /// <summary>
        /// A null name or Id is skipped, so such an entry can be found only by its other key.
        /// Dictionary.Add throws on a duplicate key; if the name key is added and the Id then
        /// collides, the name key stays in place.
        /// </summary>
        public void Add(T entry)
        {
            Add(entry.Name, entry);
            Add(entry.Id, entry);
        }
    }
}
