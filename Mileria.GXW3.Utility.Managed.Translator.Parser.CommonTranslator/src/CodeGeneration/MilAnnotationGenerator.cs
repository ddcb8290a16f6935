/*
 * Builds MIL annotations whose tag has the form category/name, where "@FE" marks front-end
 * annotations and "@BE" marks back-end ones, and fills their Properties with string key/value
 * pairs. The back-end annotations declare and free translator temporaries, both keyed by the
 * temp's ID. The front-end annotations mark where a body starts, carrying a trace ID, and where it
 * ends. The class keeps no state, and each call returns a new annotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mil = Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang;

using TempLabel = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.TempManager.TempLabel;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration {
    public class MilAnnotationGenerator {
        private static String new_Tag(String category, String name) {
            return String.Concat(category, @"/", name);
        }
        protected static Mileria.GXW3.Domain.Managed.Mil.MilAnnotation GenAnnotation(String category, String name) {
            return new Mileria.GXW3.Domain.Managed.Mil.MilAnnotation(new_Tag(category, name));
        }
        protected static Mileria.GXW3.Domain.Managed.Mil.MilAnnotation GenFrontEndAnnotation(String name) {
            return GenAnnotation(@"@FE", name);
        }
        protected static Mileria.GXW3.Domain.Managed.Mil.MilAnnotation GenBackEndAnnotation(String name) {
            return GenAnnotation(@"@BE", name);
        }
        /// <summary>
        /// ID and TYPE are always set. ARRAY is added only when the temp's type is a DataTypeArray,
        /// and holds its dimension ranges as text. ALLLOC is "YES" for a permanent temp and "NO"
        /// otherwise.
        /// </summary>
        public static Mileria.GXW3.Domain.Managed.Mil.MilAnnotation GenTempDefine(TempLabel temp) {
            var ret = GenBackEndAnnotation(@"DEF_TEMP");
            ret.Properties.Add("ID", temp.GetTempId().ToString());
            ret.Properties.Add("TYPE", DataTypeManager.ToString(temp.Type));
            if (temp.Type is Dictionary.Model.DataTypeArray) {
                ret.Properties.Add("ARRAY", DataTypeManager.ToString(((Dictionary.Model.DataTypeArray)temp.Type).ArraySpec));
            }
            ret.Properties.Add("ALLLOC", temp.IsPermanentTemp() ? "YES" : "NO");

            return ret;
        }

        /// <summary>
        /// Only the ID is written, so this annotation refers to its temp by the same ID that
        /// GenTempDefine records.
        /// </summary>
        public static Mileria.GXW3.Domain.Managed.Mil.MilAnnotation GenTempFree(TempLabel temp) {
            var ret = GenBackEndAnnotation(@"FREE_TEMP");
            ret.Properties.Add("ID", temp.GetTempId().ToString());
            return ret;
        }



        /// <summary>
        /// The trace ID is written in decimal as the ID property, while GenBodyEnd adds no
        /// properties at all.
        /// </summary>
        public static Mileria.GXW3.Domain.Managed.Mil.MilAnnotation GenBodyStart(ulong traceId) {
            var ret = GenFrontEndAnnotation(@"BODYSTART");
            ret.Properties.Add("ID", traceId.ToString());
            return ret;
        }

        public static Mileria.GXW3.Domain.Managed.Mil.MilAnnotation GenBodyEnd() {
            return GenFrontEndAnnotation(@"BODYEND");
        }
    }

}
