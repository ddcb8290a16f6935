/*
 * Concrete entry types that add nothing to their base classes beyond an internal constructor
 * passing keyword, raw value list and entry number straight through, so each one inherits its
 * parsing and disposal unchanged. The Proxy and Proxied variants differ from their plain
 * counterparts only in their runtime type, which lets other code tell them apart while they parse
 * the same way. The internal constructors keep creation of these entries inside this assembly.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class ParamEntry : ParamEntryBase
    {
        internal ParamEntry(string keyword, List<string> stringValueList, int number) : base(keyword, stringValueList, number)
        {
        }
    }

    public class ProxiedParamEntry : ParamEntryBase
    {
        /// <summary>
        /// The SuppressMessage attribute only silences the analyzer's uncalled-code warning for
        /// this constructor and has no effect at run time.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProxiedParamEntry(string keyword, List<string> stringValueList, int number) : base(keyword, stringValueList, number)
		{
		}
    }

	/// <summary>
	/// Value/label pairing comes entirely from EnumEntryBase.
	/// </summary>
	public class EnumEntry : EnumEntryBase
	{
		internal EnumEntry( string keyword, List<string> stringValueList, int number ) : base(keyword, stringValueList, number)
		{
		}
	}

	public class ProxyEnumEntry : EnumEntryBase
	{
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal ProxyEnumEntry( string keyword, List<string> stringValueList, int number ) : base(keyword, stringValueList, number)
		{
		}
	}

	public class ProxiedEnumEntry : EnumEntryBase
	{
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal ProxiedEnumEntry( string keyword, List<string> stringValueList, int number ) : base(keyword, stringValueList, number)
		{
		}
	}

	public class ConstructedParamEntry : ConstructedParamEntryBase
	{
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal ConstructedParamEntry( string keyword, List<string> stringValueList, int number ) : base(keyword, stringValueList, number)
		{
		}
	}

	public class ProxyConstructedParamEntry : ConstructedParamEntryBase
	{
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal ProxyConstructedParamEntry( string keyword, List<string> stringValueList, int number ) : base(keyword, stringValueList, number)
		{
		}
	}
	
	public class ProxiedConstructedParamEntry : ConstructedParamEntryBase
	{
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal ProxiedConstructedParamEntry( string keyword, List<string> stringValueList, int number ) : base(keyword, stringValueList, number)
		{
		}
	}

	/// <summary>
	/// Minimum/maximum pairing comes entirely from RangesEntryBase.
	/// </summary>
	public class RangesEntry : RangesEntryBase
	{
		internal RangesEntry( string keyword, List<string> stringValueList, int number ) : base(keyword, stringValueList, number)
		{
		}
	}
}
