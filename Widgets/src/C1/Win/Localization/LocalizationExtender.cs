/*
 * Resolves localized strings for the library and applies them to designer attributes and Windows
 * Forms controls. Each lookup tries sources in a fixed order: a user ResourceManager exposed by a
 * strings type, then resources in the entry assembly named after this assembly, then the library's
 * own satellite and embedded resources, and finally a caller-supplied default. Each source is
 * walked from the requested culture up through its parent cultures. Resource sets are cached per
 * strings type and culture name in three lock-guarded dictionaries, and the cache also records
 * misses. The static constructor finds a fallback strings class and the reflection handles for
 * satellite loading before any lookup runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.IO;


namespace C1.Win.Localization
{
	[AttributeUsage(AttributeTargets.All)]
	internal class C1DescriptionAttribute : DescriptionAttribute
	{
		/// <summary>
		/// Type whose resources and static ResourceManager/UICulture properties are searched for
		/// the description.
		/// </summary>
		private Type _stringsType;
		private string _key;

		public C1DescriptionAttribute(Type stringsType, string key, string description)
		{
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentNullException("key");
			}

			if (stringsType == null)
			{
				throw new ArgumentException("stringsType");
			}

			_stringsType = stringsType;
			_key = key;
			DescriptionValue = description;
		}

		/// <summary>
		/// Looked up on every read rather than cached, so a change of the strings type's UICulture
		/// shows up at once. A null or empty result falls back to the key itself.
		/// </summary>
		public override string Description 
		{
			get
			{
				// The resource name is the key with a prefix, e.g. key "Font" is looked up as
				// "Attributes.Description.Font"; the constructor's description is the last-resort
				// default.
				string descriptionValue = StringsManager.GetCustomString(_stringsType, "Attributes.Description." + _key, DescriptionValue);
				if (!string.IsNullOrEmpty(descriptionValue))
				{
					return descriptionValue;
				}

				return _key;
			}
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	internal class C1CategoryAttribute : CategoryAttribute
	{
		private Type _stringsType;
		/// <summary>
		/// Caches the first resolved category, so later culture changes are not picked up.
		/// </summary>
		private string _value;
		/// <summary>
		/// Stays null with the two-argument constructor, so an unmatched lookup there returns null
		/// and the raw value is used.
		/// </summary>
		private string _defaultValue;

		public C1CategoryAttribute(Type stringsType, string categoryName)
			: base(categoryName)
		{
			if (stringsType == null)
			{
				throw new ArgumentException("stringsType");
			}

			_stringsType = stringsType;
		}

		/// <summary>
		/// The key, not the display name, goes to the base class, so it is the value handed to
		/// GetLocalizedString and used in the resource name.
		/// </summary>
		public C1CategoryAttribute(Type stringsType, string key, string categoryName)
			: base(key)
		{
			if (stringsType == null)
			{
				throw new ArgumentException("stringsType");
			}

			_stringsType = stringsType;
			_defaultValue = categoryName;
		}

		/// <summary>
		/// Called by CategoryAttribute with the value given to the base constructor, e.g.
		/// "Appearance" is looked up as "Attributes.Category.Appearance".
		/// </summary>
		protected override string GetLocalizedString(string value)
		{
			if (_value != null)
			{
				return _value;
			}

			_value = StringsManager.GetCustomString(_stringsType, "Attributes.Category." + value, _defaultValue);
			if (_value == null)
			{
				_value = value;
			}

			return _value;
		}
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
	internal	 class EndUserLocalizeOptionsAttribute : Attribute
	{
		/// <summary>
		/// Member names passed to the params constructor; null with the other constructors.
		/// </summary>
		private string[] _properties;
		private string[] _excludedMembers;
		private bool _exclude;
		private string _description;
		private Type _stringsType;
		private string _key;

		public EndUserLocalizeOptionsAttribute()
		{
		}

		public EndUserLocalizeOptionsAttribute(params string[] properties)
		{
			_properties = properties;
		}

		public EndUserLocalizeOptionsAttribute(bool exclude)
		{
			_exclude = exclude;
		}

		public string[] Properties
		{
			get { return _properties; }
		}

		public string[] ExcludedMembers 
		{
			get { return _excludedMembers; }
			set { _excludedMembers = value; }
		}

		public bool Exclude
		{
			get { return _exclude; }
		}

		/// <summary>
		/// Returns an empty string rather than null when no description was set.
		/// </summary>
		public string Description
		{
			get
			{
				if (_description != null)
				{
					return _description;
				}
				return string.Empty;
			}
			set { _description = value; }
		}

		public Type StringsType
		{
			get { return _stringsType; }
			set { _stringsType = value; }
		}

		public string Key
		{
			get { return _key; }
			set { _key = value; }
		}
	}

	internal static class StringsManager 
	{
		internal const string c_ResourceManagerPropertyName = "ResourceManager";
		internal const string c_UICulturePropertyName = "UICulture";
		internal const string c_LocalizeFolderName = "C1LocalizedResources";
		internal const string c_StringsClassName = "Strings";

		#region Internal SetSatelliteAssembly methods

		/// <summary>
		/// Only ever assigned false, so the branch that tests it is not taken.
		/// </summary>
		private static bool s_UseOldInternalGetSatelliteAssembly;
		private static MethodInfo s_InternalGetSatelliteAssemblyMI;
		private static Type s_StackCrawlMarkType;
		private static Type s_StackCrawlMarkTypeRef;
		private static MethodInfo s_GetSimpleNameMI;

		/// <summary>
		/// Finds the non-public RuntimeAssembly.InternalGetSatelliteAssembly(string, CultureInfo,
		/// Version, bool, ref StackCrawlMark) and GetSimpleName by reflection. If the
		/// StackCrawlMark or RuntimeAssembly type is absent, the method handle stays null and
		/// GetSatelliteAssembly uses the public Assembly.GetSatelliteAssembly instead.
		/// </summary>
		private static void BuildInternalSatelliteAssemblyMethodInfoExt()
		{
			// The final true makes the type name lookup case-insensitive.
			s_StackCrawlMarkType = typeof(Assembly).Assembly.GetType("System.Threading.StackCrawlMark", false, true);
			if (s_StackCrawlMarkType != null)
			{
				s_StackCrawlMarkTypeRef = s_StackCrawlMarkType.MakeByRefType();
			}
			else
			{
				s_StackCrawlMarkTypeRef = null;
			}

			Type type = typeof(Assembly).Assembly.GetType("System.Reflection.RuntimeAssembly", false);
			if ((type != null) && (s_StackCrawlMarkType != null) && (s_StackCrawlMarkTypeRef != null))
			{
				s_GetSimpleNameMI = type.GetMethod("GetSimpleName", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[0], null);
				// Marks the fifth parameter as by-reference so GetMethod matches the ref
				// StackCrawlMark signature.
				ParameterModifier modifier = new ParameterModifier(5);
				modifier[4] = true;
				s_InternalGetSatelliteAssemblyMI = type.GetMethod("InternalGetSatelliteAssembly",
					BindingFlags.Instance | BindingFlags.NonPublic,
					null, new Type[] { typeof(string), typeof(CultureInfo), typeof(Version), typeof(bool), s_StackCrawlMarkTypeRef }, new ParameterModifier[] { modifier });
			}
			else
			{
				s_InternalGetSatelliteAssemblyMI = null;
			}
		}
		#endregion

		/// <summary>
		/// Cache of entry-assembly resource sets, keyed by strings type and then culture name; a
		/// null value records that nothing was found.
		/// </summary>
		private static Dictionary<Type, Dictionary<string, ResourceSet>> s_ResourceSets;
		/// <summary>
		/// Cache of resource sets read from the strings type's satellite assemblies only.
		/// </summary>
		private static Dictionary<Type, Dictionary<string, ResourceSet>> s_C1LocalizableResourceSets;
		/// <summary>
		/// Cache of culture resource sets embedded in the strings type's own assembly.
		/// </summary>
		private static Dictionary<Type, Dictionary<string, ResourceSet>> s_C1BuiltinResourceSets;
		private static bool s_SkipUserResources;
		/// <summary>
		/// Fallback strings class whose static ResourceManager and UICulture properties serve any
		/// strings type that lacks its own.
		/// </summary>
		private static Type s_StringsType;
		private static PropertyInfo s_CultureInfoPI;
		private static PropertyInfo s_ResourceManagerPI;

		static StringsManager()
		{
			BuildInternalSatelliteAssemblyMethodInfoExt();
			s_UseOldInternalGetSatelliteAssembly = false;

			s_ResourceSets = new Dictionary<Type, Dictionary<string, ResourceSet>>();
			s_C1LocalizableResourceSets = new Dictionary<Type, Dictionary<string, ResourceSet>>();
			s_C1BuiltinResourceSets = new Dictionary<Type, Dictionary<string, ResourceSet>>();

			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			s_StringsType = null;
			Type[] types = null;
			// On a partial load failure, the types that did load are still scanned; the null
			// entries in ex.Types are skipped by the loop's null check.
			try
			{
				types = executingAssembly.GetTypes();
			}
			catch (ReflectionTypeLoadException ex)
			{
				types = ex.Types;
			}
			catch (Exception)
			{
				throw;
			}

			// Picks the first class named "Strings" that has readable public static
			// ResourceManager and UICulture properties of the right types, then stops.
			foreach (Type type in types)
			{
				if ((type != null) && (type.IsClass) && (type.Name == c_StringsClassName))
				{
					s_ResourceManagerPI = type.GetProperty(c_ResourceManagerPropertyName, BindingFlags.Public | BindingFlags.Static);
					if (s_ResourceManagerPI != null && s_ResourceManagerPI.PropertyType == typeof(ResourceManager) && s_ResourceManagerPI.CanRead)
					{
						s_CultureInfoPI = type.GetProperty(c_UICulturePropertyName, BindingFlags.Public | BindingFlags.Static);
						if (s_CultureInfoPI != null && s_CultureInfoPI.PropertyType == typeof(CultureInfo) && s_CultureInfoPI.CanRead)
						{
							s_StringsType = type;
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns null for a name that CultureInfo rejects, so callers can treat a bad culture
		/// name as "not found".
		/// </summary>
		private static CultureInfo GetCulture(string cultureName)
		{
			try
			{
				return new CultureInfo(cultureName);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Prefers the UICulture of the given strings type, then that of the fallback strings
		/// class, else null.
		/// </summary>
		private static CultureInfo GetCurrentCulture(Type stringsType)
		{
			PropertyInfo pi = stringsType.GetProperty(c_UICulturePropertyName, BindingFlags.Public | BindingFlags.Static);
			if (pi != null && pi.PropertyType == typeof(CultureInfo) && pi.CanRead)
				return (CultureInfo)pi.GetValue(null, null);

			if (s_CultureInfoPI != null)
				return (CultureInfo)s_CultureInfoPI.GetValue(null, null);

			return null;
		}

		/// <summary>
		/// Matches by suffix, so "Foo.Strings" finds "My.Foo.Strings.resources". The first match
		/// wins, and the 10-character ".resources" suffix is removed from the returned name.
		/// </summary>
		private static string FindResourceName(Assembly assembly, string resName)
		{
			string[] resourceNames = assembly.GetManifestResourceNames();
			resName += ".resources";
			foreach (string name in resourceNames)
			{
				if (name.EndsWith(resName))
				{
					return name.Substring(0, name.Length - 10);
				}
			}
			return null;
		}

		/// <summary>
		/// Same fallback order as GetCurrentCulture, applied to the static ResourceManager
		/// property.
		/// </summary>
		private static void GetInfo(Type stringsType, out ResourceManager userResourceManager)
		{
			PropertyInfo pi = stringsType.GetProperty(c_ResourceManagerPropertyName, BindingFlags.Public | BindingFlags.Static);
			if (pi != null && pi.PropertyType == typeof(ResourceManager) && pi.CanRead)
				userResourceManager = (ResourceManager)pi.GetValue(null, null);
			else if (s_ResourceManagerPI != null)
				userResourceManager = (ResourceManager)s_ResourceManagerPI.GetValue(null, null);
			else
				userResourceManager = null;
		}

		/// <summary>
		/// Returns null for an invalid culture name and for any failure while loading, so a missing
		/// satellite is not an error.
		/// </summary>
		private static Assembly GetSatelliteAssembly(Assembly assembly, string cultureName)
		{
			CultureInfo ci = GetCulture(cultureName);
			if (ci == null)
				return null;

			if (s_InternalGetSatelliteAssemblyMI == null)
			{
				try
				{
					return assembly.GetSatelliteAssembly(ci);
				}
				catch
				{
					return null;
				}
			}

			if (s_UseOldInternalGetSatelliteAssembly)
			{
				try
				{
					return (Assembly)s_InternalGetSatelliteAssemblyMI.Invoke(assembly, new object[] { ci, null, false });
				}
				catch
				{
					return null;
				}
			}

			// The internal call needs the assembly's simple name plus ".resources" as the
			// satellite name.
			string assemblyName = s_GetSimpleNameMI.Invoke(assembly, null) as string;
			if (string.IsNullOrEmpty(assemblyName))
				return null;

			try
			{
				// Passes the first value returned by Enum.GetValues for the StackCrawlMark enum.
				// The null version and false flag mean a missing satellite gives null rather than
				// an exception.
				object stackCrawlMark = Enum.GetValues(s_StackCrawlMarkType).GetValue(0);
				object[] args = new object[] { assemblyName + ".resources", ci, null, false, stackCrawlMark };
				return (Assembly)s_InternalGetSatelliteAssemblyMI.Invoke(assembly, args);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Embedded culture resources use the culture as a prefix, e.g. "de." + the strings type's
		/// full name.
		/// </summary>
		private static Stream GetC1BuiltinResourceStream(string resourceName, Assembly assembly, string cultureName)
		{
			string name = resourceName;
			if (!string.IsNullOrEmpty(cultureName))
			{
				name = cultureName + "." + name;
			}

			string fullName = FindResourceName(assembly, name);
			if (fullName == null) 
				return null;

			return assembly.GetManifestResourceStream(fullName + ".resources");
		}

		/// <summary>
		/// Culture-specific names here use the culture as a suffix, e.g. "Name.de". The main
		/// assembly is searched unless searchInSatelliteOnly is set, and the culture's satellite
		/// assembly is tried only when that search finds no stream.
		/// </summary>
		private static Stream GetResourceStream(string resourceName, Assembly assembly, string cultureName, bool searchInSatelliteOnly)
		{
			string name = resourceName;
			if (!string.IsNullOrEmpty(cultureName))
			{
				name = name + "." + cultureName;
			}

			Stream stream = null;
			string fullName = null;

			if (!searchInSatelliteOnly)
				fullName = FindResourceName(assembly, name);

			if (fullName != null)
				stream = assembly.GetManifestResourceStream(fullName + ".resources");

			if (stream == null)
			{
				Assembly satelliteAssembly = GetSatelliteAssembly(assembly, cultureName);
				if (satelliteAssembly != null)
				{
					fullName = FindResourceName(satelliteAssembly, name);
					if (fullName != null)
					{
						stream = satelliteAssembly.GetManifestResourceStream(fullName + ".resources");
					}
				}
			}

			return stream;
		}

		private static ResourceSet GetC1BuiltinResourceSet(Type stringsType, string cultureName)
		{
			// Locking the cache dictionary serializes lookup and insertion, so two threads cannot
			// add the same culture twice.
			lock (s_C1BuiltinResourceSets)
			{
				ResourceSet res;
				Dictionary<string, ResourceSet> stringsTypeSets;
				if (s_C1BuiltinResourceSets.TryGetValue(stringsType, out stringsTypeSets))
				{
					if (stringsTypeSets.TryGetValue(cultureName, out res))
						return res;
				}
				else
				{
					stringsTypeSets = new Dictionary<string, ResourceSet>();
					s_C1BuiltinResourceSets.Add(stringsType, stringsTypeSets);
				}

				Stream resStream = GetC1BuiltinResourceStream(stringsType.FullName, stringsType.Assembly, cultureName);
				if (resStream == null)
				{
					// A miss is cached as null so the manifest is not searched again for this
					// culture.
					stringsTypeSets.Add(cultureName, null);
					return null;
				}

				res = new ResourceSet(resStream);
				stringsTypeSets.Add(cultureName, res);

				return res;
			}
		}

		private static ResourceSet GetC1LocalizableResourceSet(Type stringsType, string cultureName)
		{
			lock (s_C1LocalizableResourceSets)
			{
				ResourceSet res;
				Dictionary<string, ResourceSet> stringsTypeSets;
				if (s_C1LocalizableResourceSets.TryGetValue(stringsType, out stringsTypeSets))
				{
					if (stringsTypeSets.TryGetValue(cultureName, out res))
						return res;
				}
				else
				{
					stringsTypeSets = new Dictionary<string, ResourceSet>();
					s_C1LocalizableResourceSets.Add(stringsType, stringsTypeSets);
				}

				// The true flag skips the strings type's own assembly; embedded culture resources
				// there are handled by GetC1BuiltinResourceSet.
				Stream resStream = GetResourceStream(stringsType.FullName, stringsType.Assembly, cultureName, true);
				if (resStream == null)
				{
					stringsTypeSets.Add(cultureName, null);
					return null;
				}

				res = new ResourceSet(resStream);
				stringsTypeSets.Add(cultureName, res);

				return res;
			}
		}

		private static ResourceSet GetDefaultResourceSet(Type stringsType, string cultureName)
		{
			lock (s_ResourceSets)
			{
				ResourceSet res;
				Dictionary<string, ResourceSet> stringsTypeSets;
				if (s_ResourceSets.TryGetValue(stringsType, out stringsTypeSets))
				{
					if (stringsTypeSets.TryGetValue(cultureName, out res))
						return res;
				}
				else
				{
					stringsTypeSets = new Dictionary<string, ResourceSet>();
					s_ResourceSets.Add(stringsType, stringsTypeSets);
				}

				// With no entry assembly, null is returned without caching the miss, so a later
				// call tries again.
				Assembly entryAssembly = Assembly.GetEntryAssembly();
				if (entryAssembly == null)
					return null; // best chance

				// Looks in the entry assembly (or its satellite) for resources named after this
				// executing assembly, e.g. "MyLib.de.resources".
				Stream resStream = GetResourceStream(Assembly.GetExecutingAssembly().GetName().Name, entryAssembly, cultureName, false);
				if (resStream == null)
				{
					stringsTypeSets.Add(cultureName, null);
					return null;
				}

				res = new ResourceSet(resStream);
				stringsTypeSets.Add(cultureName, res);

				return res;
			}
		}

		/// <summary>
		/// Walks one step up the culture chain. For example "de-DE" becomes "de", then ""
		/// (invariant), then null, which ends the loops in the callers.
		/// </summary>
		private static string GetParentCulture(string cultureName)
		{
			// "zh" is not resolved by CultureInfo here and goes straight to the invariant culture.
			if (cultureName == "zh")
			{
				return CultureInfo.InvariantCulture.Name;
			}

			CultureInfo ci = GetCulture(cultureName);
			if (ci == null)
				return null;

			CultureInfo parent = ci.Parent;
			// The invariant culture is its own parent, so equality marks the top of the chain.
			if (ci.Equals(parent))
				return null;

			if (parent == CultureInfo.InvariantCulture && ci.Name.StartsWith("zh-"))
			{
				// CultureInfo.InvariantCulture is parent for zh, but zh-Hans should be used as fallback, see http://msdn.microsoft.com/en-us/library/ms172469.aspx 
				return "zh";
			}

			return parent.Name;
		}

		/// <summary>
		/// Resolves one step of a dotted member path. Instance fields are searched before
		/// properties, and a leading "m_" is ignored, so "Panel" matches a field named "m_Panel".
		/// Returns null when nothing matches.
		/// </summary>
		private static object GetNestedObject(object c, string memberName)
		{
			Type cType = c.GetType();
			FieldInfo[] fis = cType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			foreach (FieldInfo fi in fis)
			{
				string name = fi.Name;
				if (name.StartsWith("m_"))
					name = name.Substring(2);
				if (name == memberName)
				{
					return fi.GetValue(c);
				}
			}

			PropertyInfo[] pis = cType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			foreach(PropertyInfo pi in pis)
			{
				string name = pi.Name;
				if (name.StartsWith("m_"))
					name = name.Substring(2);
				if (name == memberName)
				{
					return pi.GetValue(c, null);
				}
			}
			return null;
		}

		/// <summary>
		/// Only public writable instance properties are considered; an unmatched name is silently
		/// ignored. The value is assigned as is, so the property has to accept it.
		/// </summary>
		private static void SetPropertyValue(object c, string memberName, object value)
		{
			PropertyInfo[] pis = c.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
			foreach(PropertyInfo pi in pis)
			{
				if (pi.CanWrite && pi.Name == memberName)
				{
					pi.SetValue(c, value, null);
					return;
				}
			}
		}

		#region Public methods and properties
		/// <summary>
		/// When true, GetCustomString and LocalizeControl skip the user ResourceManager and the
		/// entry-assembly resources and use only the library's resources.
		/// </summary>
		public static bool SkipUserResources 
		{
			get { return s_SkipUserResources; }
			set { s_SkipUserResources = value; }
		}

		public static string GetCustomString(Type stringsType, string resourceName, string defaultValue)
		{
			return GetCustomString(stringsType, resourceName, defaultValue, GetCurrentCulture(stringsType));
		}

		/// <summary>
		/// Returns the first hit from the user ResourceManager, then the entry-assembly sets from
		/// the culture up to invariant, then the library sets from the culture up to but excluding
		/// invariant, and otherwise defaultValue. With a null culture the chain walks are skipped.
		/// </summary>
		public static string GetCustomString(Type stringsType, string resourceName, string defaultValue, CultureInfo culture)
		{
			string text = null;

			string cultureName = culture == null ? null : culture.Name;

			ResourceManager userResourceManager;
			GetInfo(stringsType, out userResourceManager);

			if (!SkipUserResources)
			{
				if (userResourceManager != null)
				{
					try
					{
						// Exceptions from the user ResourceManager are swallowed and treated as a
						// miss.
						text = userResourceManager.GetString(resourceName, culture);
					}
					catch 
					{
						text = null;
					}

					if (text != null)
						return text;
				}


				string cn = cultureName;
				if (cn != null)
				{
					while (cn != null)
					{
						ResourceSet defaultResourceSet = GetDefaultResourceSet(stringsType, cn);
						if (defaultResourceSet != null)
						{
							text = defaultResourceSet.GetString(resourceName);
							if (text != null)
								return text;
						}
						cn = GetParentCulture(cn);
					}
				}
			}


			string cName;
			cName = cultureName;
			// Unlike the loop above, this stops before the invariant culture because of the
			// empty-name check.
			while (text == null && (cName != null) && cName != String.Empty)
			{
				ResourceSet custResourceSet = GetC1LocalizableResourceSet(stringsType, cName);
				if (custResourceSet == null)
				{
					// The embedded set is consulted only when no satellite set exists for this
					// culture, not when the satellite set lacks the key.
					custResourceSet = GetC1BuiltinResourceSet(stringsType, cName);
				}

				if (custResourceSet != null)
				{
					text = custResourceSet.GetString(resourceName);
				}
				cName = GetParentCulture(cName);
			}


			if (text != null)
				return text;

			return defaultValue;
		}

		/// <summary>
		/// A null culture means the strings type's current UICulture.
		/// </summary>
		public static string GetString(Type type, string resourceName, string defaultValue, CultureInfo culture)
		{
			if (culture == null)
				return GetCustomString(type, resourceName, defaultValue);

			return GetCustomString(type, resourceName, defaultValue, culture);
		}

		/// <summary>
		/// Strips the four-character prefix, e.g. "get_Ok" becomes "Ok", and prefixes the names of
		/// enclosing types. For get_Ok in a nested class Buttons inside Strings, the resource name
		/// is "Buttons.Ok" and Strings becomes the strings type.
		/// </summary>
		public static string GetString(MethodBase mi, string defaultValue)
		{
			// "Get_..." is a default resource name keyword; remove it
			const int getWordLength = 4;

			StringBuilder sb = new StringBuilder(mi.Name.Substring(getWordLength));
			Type declaringType = mi.DeclaringType;
			while (declaringType.DeclaringType != null)
			{
				sb.Insert(0, ".");
				sb.Insert(0, declaringType.Name);
				declaringType = declaringType.DeclaringType;
			}

			return GetCustomString(declaringType, sb.ToString(), defaultValue);
		}

		/// <summary>
		/// The resource prefix is "Forms." plus the type's simple name, e.g. "Forms.MyDialog".
		/// </summary>
		public static void LocalizeControl(Type stringsType, Control control, Type type, CultureInfo culture)
		{
			LocalizeControl(stringsType, control, "Forms." + type.Name, culture);
		}

		public static void LocalizeControl(Type stringsType, Control control, Type type)
		{
			LocalizeControl(stringsType, control, "Forms." + type.Name);
		}

		/// <summary>
		/// Does nothing when culture is null. Keys under the prefix are gathered from every source
		/// and culture level, and each key keeps the first value found, so user resources win over
		/// entry-assembly ones, which win over library ones. Within a source, a more specific
		/// culture wins over its parent.
		/// </summary>
		public static void LocalizeControl(Type stringsType, Control control, string resourceStringsPrefix, CultureInfo culture)
		{
			if (culture == null)
				return;

			ResourceManager userResourceManager;
			GetInfo(stringsType, out userResourceManager);
			Dictionary<string, string> newResources = new Dictionary<string, string>();

			resourceStringsPrefix += ".";

			string cultureName;
			if (!SkipUserResources)
			{
				ResourceManager resManager = userResourceManager;
				if (resManager != null)
				{
					cultureName = culture.Name;
					do 
					{   // Walk up custom locales, untill root
						CultureInfo custCulture = GetCulture(cultureName);
						if (custCulture != null)
						{
							// tryParents is false because the loop walks the parent chain itself.
							// The do-while stops once the parent name is empty, so the invariant
							// set is only read when culture itself is invariant.
							ResourceSet resSet = resManager.GetResourceSet(custCulture, true, false);
							if (resSet != null)
							{
								foreach (DictionaryEntry resou in resSet)
								{
									string resKey = resou.Key as string;
									if (resKey != null)
									{
										string resValue = resou.Value as string;
										if ((resValue != null) && resKey.StartsWith(resourceStringsPrefix))
											if (!newResources.ContainsKey(resKey))
												newResources.Add(resKey, resValue);
									}
								}
							}
						}
						cultureName = GetParentCulture(cultureName);
					} while (!string.IsNullOrEmpty(cultureName));
				}

				cultureName = culture.Name;
				while (cultureName != null)
				{
					ResourceSet resSet = GetDefaultResourceSet(stringsType, cultureName);
					if (resSet != null)
					{
						foreach (DictionaryEntry resou in resSet)
						{
							string resKey = resou.Key as string;
							if (resKey != null)
							{
								string resValue = resou.Value as string;
								if ((resValue != null) && resKey.StartsWith(resourceStringsPrefix))
									if (!newResources.ContainsKey(resKey))
										newResources.Add(resKey, resValue);
							}
						}
					}
					cultureName = GetParentCulture(cultureName);
				}
			}

			{
				for (cultureName = culture.Name; !string.IsNullOrEmpty(cultureName); cultureName = GetParentCulture(cultureName))
				{
					ResourceSet resSet = GetC1LocalizableResourceSet(stringsType, cultureName);
					if (resSet == null)
						resSet = GetC1BuiltinResourceSet(stringsType, cultureName);

					if (resSet != null)
					{
						foreach (DictionaryEntry resou in resSet)
						{
							string resKey = resou.Key as string;
							if (resKey != null)
							{
								string resValue = resou.Value as string;
								if ((resValue != null) && resKey.StartsWith(resourceStringsPrefix))
									if (!newResources.ContainsKey(resKey))
										newResources.Add(resKey, resValue);
							}
						}
					}
				}
			}

			{
				int prefixLen = resourceStringsPrefix.Length;
				foreach (KeyValuePair<string, string> item in newResources)
				{
					// For the prefix "Forms.MyDialog." the key "Forms.MyDialog.okButton.Text"
					// gives the path "okButton.Text": okButton is resolved on the control and its
					// Text property is set.
					string memberPath = item.Key.Substring(prefixLen);
					string propertyValue = item.Value;

					string[] names = memberPath.Split('.');
					if (names.Length > 0)
					{
						object c = control;
						// Stops as soon as a path segment resolves to null, and then the entry is
						// skipped.
						for (int i = 0; i < names.Length - 1 && c != null; i++)
							c = GetNestedObject(c, names[i]);

						if (c != null)
							SetPropertyValue(c, names[names.Length - 1], propertyValue);
					}
				}
			}
		}

		public static void LocalizeControl(Type stringsType, Control control, string resourceStringsPrefix)
		{
			LocalizeControl(stringsType, control, resourceStringsPrefix, GetCurrentCulture(stringsType));
		}

		#endregion
	}
}
