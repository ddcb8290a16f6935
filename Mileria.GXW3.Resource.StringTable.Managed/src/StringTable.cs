using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Mileria.GXW3.Resource.StringTable.Managed
{
    /// <summary>
    /// The suite's string table: turns a string ID into the text shown for the current UI culture.
    /// Each part numbers its own IDs (constants such as StringID.IDS_X = (GXW3StringID)2000010), so a
    /// table serves the assembly of the object it was created for. No translated texts ship with the
    /// program: the text of an ID is its own name, as the owner's assembly or GXW3StringID names it,
    /// and its number where neither does.
    /// </summary>
    public partial class StringTable : IDisposable
    {
        private static readonly Dictionary<Assembly, Dictionary<int, string>> s_names = new Dictionary<Assembly, Dictionary<int, string>>();
        /// <summary>The names of an owner type with its base classes' (NamesOf(Type)), made once a type.</summary>
        private static readonly Dictionary<Type, Dictionary<int, string>> s_typeNames = new Dictionary<Type, Dictionary<int, string>>();

        /// <summary>GXW3StringID's and GXW3StringIDForDialog's names by number; where names share a number, the first declared.</summary>
        private static readonly Dictionary<int, string> s_suiteNames = SuiteNames();

        private readonly Dictionary<int, string> m_ownerNames;

        private StringTable(Dictionary<int, string> ownerNames)
        {
            m_ownerNames = ownerNames;
        }

        /// <summary>Creates the table for the object whose texts it serves.</summary>
        public static StringTable CreateStringTable(object owner)
        {
            return new StringTable(owner == null ? null : NamesOf(owner.GetType()));
        }

        /// <summary>The names of the type's assembly, then those of its base classes' assemblies (a plug-in's
        /// proxy derives from the part's dialog, whose IDs its own assembly names); framework classes add none.</summary>
        private static Dictionary<int, string> NamesOf(Type type)
        {
            Dictionary<int, string> names;
            lock (s_typeNames)
            {
                if (s_typeNames.TryGetValue(type, out names))
                {
                    return names;
                }
            }
            names = NamesOf(type.Assembly);
            for (Type b = type.BaseType; b != null && !b.Assembly.GlobalAssemblyCache; b = b.BaseType)
            {
                Dictionary<int, string> more = NamesOf(b.Assembly);
                if (more != names && more.Count > 0)
                {
                    names = new Dictionary<int, string>(names);
                    foreach (KeyValuePair<int, string> name in more)
                    {
                        if (!names.ContainsKey(name.Key))
                        {
                            names.Add(name.Key, name.Value);
                        }
                    }
                }
            }
            lock (s_typeNames)
            {
                s_typeNames[type] = names;
            }
            return names;
        }

        public static StringTable CreateStringTable<T>(T owner)
        {
            return CreateStringTable((object)owner);
        }

        public string GetString(GXW3StringID id)
        {
            string name;
            if (s_layoutTexts.TryGetValue((int)id, out name))
            {
                return name;
            }
            if (m_ownerNames != null && m_ownerNames.TryGetValue((int)id, out name))
            {
                return LayoutTextOrName(name);
            }
            return s_suiteNames.TryGetValue((int)id, out name) ? name : ((int)id).ToString(CultureInfo.InvariantCulture);
        }

        public string GetString(int id)
        {
            return GetString((GXW3StringID)id);
        }

        /// <summary>Texts of the common IDs (Mileria.GXW3.Resource.Common.StringID) share the same numbers.</summary>
        public string GetCommonString(int id)
        {
            return GetString(id);
        }

        /// <summary>Name of the current UI culture, e.g. "ja-JP" or "ko-KR".</summary>
        public string GetCulture()
        {
            return CultureInfo.CurrentUICulture.Name;
        }

        /// <summary>The font the texts are shown in.</summary>
        public string GetFontName()
        {
            return SystemFonts.DefaultFont.Name;
        }

        /// <summary>The table holds nothing that needs releasing.</summary>
        public void Dispose()
        {
        }

        private static Dictionary<int, string> SuiteNames()
        {
            Dictionary<int, string> names = new Dictionary<int, string>();
            foreach (FieldInfo field in typeof(GXW3StringID).GetFields(BindingFlags.Static | BindingFlags.Public)
                .Concat(typeof(GXW3StringIDForDialog).GetFields(BindingFlags.Static | BindingFlags.Public)))
            {
                int id = Convert.ToInt32(field.GetRawConstantValue(), CultureInfo.InvariantCulture);
                if (!names.ContainsKey(id))
                {
                    names.Add(id, field.Name);
                }
            }
            return names;
        }

        /// <summary>The names of the GXW3StringID constants the assembly declares, by number (the first name wins).</summary>
        private static Dictionary<int, string> NamesOf(Assembly assembly)
        {
            lock (s_names)
            {
                Dictionary<int, string> names;
                if (s_names.TryGetValue(assembly, out names))
                {
                    return names;
                }
                names = new Dictionary<int, string>();
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type type in types)
                {
                    if (type == null)
                    {
                        continue;
                    }
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.IsLiteral && field.FieldType == typeof(GXW3StringID))
                        {
                            int id = Convert.ToInt32(field.GetRawConstantValue(), CultureInfo.InvariantCulture);
                            if (!names.ContainsKey(id))
                            {
                                names.Add(id, field.Name);
                            }
                        }
                    }
                }
                s_names.Add(assembly, names);
                return names;
            }
        }
    }
}
