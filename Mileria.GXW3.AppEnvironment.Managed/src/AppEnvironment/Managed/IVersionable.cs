/*
 * Exposes an object's own version and the application version range it accepts.
 */
namespace Mileria.GXW3.AppEnvironment.Managed
{
	public interface IVersionable
	{
		Version InstanceVersion { get; }
		Version MinAppVersion { get; }
		Version MaxAppVersion { get; }
	}
}
