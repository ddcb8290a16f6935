/*
 * Extension methods add short string, bool and list helpers that wrap .NET string and LINQ calls.
 * Searches return -1 when nothing is found, slicing throws on out-of-range indices as Substring
 * and Remove do, and the Format and Insert variants hand back their result through a ref parameter
 * instead of returning it.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL
{
	public static class ExtensionMethods
	{
		#region CString

		public static bool IsEmpty( this string src )
		{
			return string.IsNullOrEmpty( src );
		}

		public static bool IsNumericFormat( this string src )
		{
			int i;
			// The default Int32 rules apply, so "42" or " -7" passes, while "4.2", "", null or a
			// value beyond Int32.MaxValue gives false.
			return Int32.TryParse( src, out i );
		}

		public static int GetLength( this string src )
		{
			return src.Length;
		}

		public static string Mid( this string src, int idx, int len )
		{
			return src.Substring( idx, len );
		}

		public static string Mid( this string src, int len )
		{
			// With one argument, Mid takes the first len characters, the same result as Left.
			return src.Substring( 0, len );
		}

		public static int Find( this string src, string val )
		{
			return src.IndexOf( val );
		}

		public static int ReverseFind( this string src, string val )
		{
			return src.LastIndexOf( val );
		}

		public static string Left( this string src, int len )
		{
			return src.Substring( 0, len );
		}

		public static string Delete( this string src, int idx, int len = 1 )
		{
			return src.Remove( idx, len );
		}

		/// <summary>
		/// Collects each character's first index in src and returns the smallest; e.g. src "a,b;c"
		/// with t ";," gives indices 3 and 1, so 1. An empty t or no match gives -1.
		/// </summary>
		public static int FindOneOf( this string src, string t )
		{
			List<int> chrIdxList = new List<int>();

			foreach ( var chr in t.ToCharArray() )
			{
				int chrIdx = src.IndexOf( chr );
				if ( -1 != chrIdx )
					chrIdxList.Add( chrIdx );
			}

			// Min() throws on an empty sequence, so the no-match case is answered first.
			if ( 0 == chrIdxList.Count() )
				return -1;

			return chrIdxList.Min();
		}

		public static int FindOneOf( this string src, char[] t )
		{
			List<int> chrIdxList = new List<int>();

			foreach ( var chr in t )
			{
				int chrIdx = src.IndexOf( chr );
				if ( -1 != chrIdx )
					chrIdxList.Add( chrIdx );
			}

			if ( 0 == chrIdxList.Count() )
				return -1;

			return chrIdxList.Min();
		}

		/// <summary>
		/// Keeps the text before the earliest character from t; e.g. "12.5V" with ".V" cuts at
		/// index 2 and gives "12". With no match, the whole string comes back.
		/// </summary>
		public static string SpanExcluding( this string src, string t )
		{
			int idx = src.FindOneOf( t );

			if ( -1 == idx )
				return src;

			return src.Substring( 0, idx );
		}

		public static void Format( this string src, string fmt, int val, ref string dst )
		{
			dst = String.Format( fmt, val );
		}

		public static void Format( this string src, string fmt, int val1, int val2, ref string dst )
		{
			dst = String.Format( fmt, val1, val2 );
		}

		public static void Insert( this string src, int idx, string val, ref string dst )
		{
			dst = src.Insert( idx, val );
		}

		public static string MakeReverse( this string src )
		{
			return new string( src.Reverse().ToArray() );
		}

		#endregion [CString]

		#region bool

		public static int ToInt( this bool src )
		{
			if ( src )
				return 1;
			else
				return 0;
		}

		#endregion [bool]

		#region IList

		public static void RemoveAll<T>( this IList<T> src )
		{
			if ( src != null )
				src.Clear();
			else
				src = new List<T>();
		}

		public static int GetCount<T>( this IList<T> src )
		{
			return src.Count();
		}

		public static T GetAt<T>( this IList<T> src, int idx )
		{
			// ElementAt indexes an IList<T> directly, so an index outside 0..Count-1 throws.
			return src.ElementAt( idx );
		}

		public static void SetAt<T>( this IList<T> src, int idx, T val )
		{
			src[idx] = val;
		}

		#endregion [IList]
	}
}
