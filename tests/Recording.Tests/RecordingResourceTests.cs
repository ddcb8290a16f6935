using System.Linq;
using System.Reflection;
using Xunit;

namespace Recording.Tests
{
	/// <summary>Every text and message 288 asks for is in its resources.</summary>
	public class RecordingResourceTests
	{
		[Theory]
		[InlineData("Recording.Properties.UIResources")]
		[InlineData("Recording.Properties.UIMessages")]
		public void EveryResourceStringIsPresent(string typeName)
		{
			var type = typeof(Recording.BusinessLogicLayer.ModelData.Setting.RecordingSetting).Assembly.GetType(typeName, true);
			var missing = type.GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
				.Where(p => p.PropertyType == typeof(string))
				.Where(p => string.IsNullOrEmpty((string)p.GetValue(null)))
				.Select(p => p.Name)
				.ToList();
			Assert.Empty(missing);
		}
	}
}
