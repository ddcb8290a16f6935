/*
 * Holds an entry that carries a single value as one field of type T. Parse takes the first raw
 * string, builds T through its (int, string) constructor, found by reflection and compiled into a
 * delegate, then parses that field and stores it as the only element of m_fieldList, which Field
 * reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class SingleFieldEntry<T> : EntryBase where T : FieldBase
    {
        #region フィールド

        private bool m_disposed;

        #endregion

        #region プロパティ

        public T Field
        {
            get
            {
                // Null before a successful Parse, when the first value was empty, or when the
                // field's own parse failed.
                if (m_fieldList == null || m_fieldList.Count == 0)
                {
                    return null;
                }
                else
                {
                    return (T)m_fieldList[0];
                }
            }
        }
        #endregion

        #region 生成・破棄
        
        public SingleFieldEntry(string keyword, List<string> stringValueList, int number = 0) : base(keyword, stringValueList, number)
        {
        }

	    protected override void Dispose(bool disposing)
        {
            if (m_disposed)
            {
                return;
            }

            m_disposed = true;

            base.Dispose(disposing);
        }

        #endregion
        
        #region 解析

        internal override ParseState Parse()
        {
            try
            {
                // No raw values at all is a FileParseError, while an empty first value is Normal
                // with no field; values after the first are ignored.
                if (StringValueList == null || StringValueList.Count == 0)
                {
                    return ParseState.FileParseError;
                }

                var fieldValue = StringValueList[0];

                if (string.IsNullOrEmpty(fieldValue))
                {
                    return ParseState.Normal;
                }

                var field = CreateInstance<int, string, T>().Invoke(1, fieldValue);
                var state = field.Parse();
                if ( state != ParseState.Normal )
                {
                    return state;
                }

                // The list is replaced only once the field parses Normal, so a failing field
                // leaves Field as it was.
                m_fieldList = new List<FieldBase> { field };
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

	    /// <summary>
	    /// Finds a public or non-public instance constructor taking exactly (T1, T2) and compiles a
	    /// new delegate on every call. If TInstance has no such constructor, ctor is null,
	    /// Expression.New throws, and Parse turns that into SystemError.
	    /// </summary>
	    public static Func<T1, T2, TInstance> CreateInstance<T1, T2, TInstance>()
	    {
	        var types = new[] {typeof (T1), typeof (T2), };
	        var ctor = typeof (TInstance).GetConstructor(
	            BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance,
	            Type.DefaultBinder, types, null);
	        var args = types.Select(Expression.Parameter).ToArray();
            return Expression.Lambda<Func<T1, T2, TInstance>>(Expression.New(ctor, args), args).Compile();
	    }
        #endregion
    }
}
