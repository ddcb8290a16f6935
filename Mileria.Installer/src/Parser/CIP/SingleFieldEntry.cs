/*
 * Entry holding exactly one field of type T, built from the first raw string value. Parse
 * constructs T through a compiled constructor call, lets the field parse itself, and only then
 * stores it, so Field stays null after an empty value or a failed parse.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;


namespace Mileria.SOLNORIA.Parser.CIP
{
    public class SingleFieldEntry<T> : EntryBase where T : FieldBase
    {
        private bool m_disposed = false;

        /// <summary>
        /// Returns null until Parse has stored a field.
        /// </summary>
        public T Field
        {
            get 
            {
                if (m_fieldList == null || m_fieldList.Count == 0)
                {
                    return null;
                }
                return (T)m_fieldList[0];
            }
        }

        public SingleFieldEntry(string keyword, List<string> stringValueList, int number = 0)
            : base(keyword, stringValueList, number)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (m_disposed == true)
                return;

            m_disposed = true;

            base.Dispose(disposing);
        }

        /// <summary>
        /// analyze value and create field instance.
        /// </summary>
        /// <returns>ParseState</returns>
        internal override ParseState Parse()
        {
            try
            {
                // No values at all is a file error, while an empty first value is accepted and
                // leaves the entry without a field.
                if (StringValueList == null || StringValueList.Count == 0)
                {
                    return ParseState.FileParseError;
                }

                string strValue = null;
                if (0 < StringValueList.Count)
                {
                    strValue = StringValueList[0];
                }
                if (string.IsNullOrEmpty(strValue))
                {
                    return ParseState.Normal;
                }

                // Calls T's (int, string) constructor with position 1; if T has no such
                // constructor an exception is thrown and Parse returns SystemError.
                T field = CreateInstance<int, string, T>()(1, strValue);
                ParseState state = field.Parse();
                if (state != ParseState.Normal)
                {
                    return state;
                }

                m_fieldList = new List<FieldBase>();
                m_fieldList.Add(field);
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

        /// <summary>
        /// Looks up a constructor, public or not, taking T1 and T2, and compiles a lambda that
        /// forwards its two arguments to it.
        /// </summary>
        public static Func<T1, T2, TInstance> CreateInstance<T1, T2, TInstance>()
        {
            Type[] types = new Type[] { typeof(T1), typeof(T2) };

            Type t = typeof(TInstance);
            ConstructorInfo c = t.GetConstructor(
                BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance,
                Type.DefaultBinder,
                types,
                null);

            IEnumerable<ParameterExpression> p = types.Select(c1 => Expression.Parameter(c1));
            var ep = p.ToArray();

            Expression[] e = ep;
            return Expression.Lambda<Func<T1, T2, TInstance>>(Expression.New(c, e), ep).Compile();
        }
    }
}
