/*
 * Builds classification types from style keys and passes a shortened name as the first base
 * constructor argument, with the original key as the second. Two keys are renamed through a fixed
 * table. Other keys ending in "Style" lose that suffix, and all remaining keys pass through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;

namespace Mileria.TextEditCtrl
{
    public class ClassificationTypeEx: ClassificationType
    {
        /// <summary>
        /// 分類名変換情報取得
        /// </summary>
        private static readonly Dictionary<string, string> ClassificationNames = new Dictionary<string, string>()
        {
            { "DefaultStyle", "PlainText" },
            { "CollapsibleTextStyle", "CollapsedText" },
        };

        /// <summary>
        /// 分類名変換実施
        /// </summary>
        /// <param name="name">変換文字列</param>
        /// <returns>変換文字列</returns>
        private static string ConvertClassificationName(string name)
        {
            if (ClassificationNames.ContainsKey(name))
            {
                name = ClassificationNames[name];
            }
            else if (name.EndsWith("Style"))
            {
                // EndsWith guarantees the last "Style" is the suffix, so "KeywordStyle" becomes
                // "Keyword"; table hits never reach this branch.
                return name.Substring(0, name.LastIndexOf("Style"));
            }

            return name;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="key"></param>
        public ClassificationTypeEx(string key)
            :base(ConvertClassificationName(key), key)
        {

        }
    }
}
