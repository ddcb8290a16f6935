/*
 * Lets an implementer hand back its ConfigInfo through one method.
 */
using syroBex.Navigator.Config.Data;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
	public interface IAffectedOtherConfig
	{
		ConfigInfo GetConfigInfo();
	}
}
