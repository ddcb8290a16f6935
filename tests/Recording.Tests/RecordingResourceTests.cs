/*
 * Loads each resource class by its assembly-qualified name and collects its static string
 * properties whose value is null or empty. The theory case fails and lists their names.
 */
using System.Linq;
using System.Reflection;
using Xunit;

namespace Recording.Tests
{
	/// <summary>Every text and message 288, 018 and 017 ask for is in its resources.</summary>
	public class RecordingResourceTests
	{
		[Theory]
		[InlineData("Recording.Properties.UIResources, Recording")]
		[InlineData("Recording.Properties.UIMessages, Recording")]
		[InlineData("CameraMonitor.Properties.UIResources, CameraMonitor")]
		[InlineData("CameraMonitor.Properties.UIMessages, CameraMonitor")]
		[InlineData("Camera.CameraConfigurationSetting.Properties.Resources, Camera.CameraConfigurationSetting")]
		public void EveryResourceStringIsPresent(string typeName)
		{
			// throwOnError is true, so a wrong type name or a missing assembly fails the case
			// instead of returning null.
			var type = System.Type.GetType(typeName, true);
			// Static properties, public or not, are read with a null target, and each read looks
			// its text up in the resources.
			var missing = type.GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
				.Where(p => p.PropertyType == typeof(string))
				.Where(p => string.IsNullOrEmpty((string)p.GetValue(null)))
				.Select(p => p.Name)
				.ToList();
			Assert.Empty(missing);
		}
	}
}
