using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.Pou
{
	public partial class PouComparer
	{
		/// <summary>
		/// The comparer of one body type: the result relation table (info) names its service, the
		/// service provider hands it out (null when it has none), as the file summary comparer does.
		/// </summary>
		protected IComparer GetComparer( uint type, object info )
		{
			ResultRelationFinder finder = info as ResultRelationFinder;
			uint unused = 0;
			string comparerName = null;
			string comparerPath = null;
			finder( type, "comparison", ref unused, ref comparerName, ref comparerPath );

			IComparer comp;
			if ( !new ServiceProvider().ProvideService<IComparer>( out comp, comparerName ) )
			{
				comp = null;
			}
			return comp;
		}
	}
}
