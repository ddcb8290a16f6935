using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Model.Logic;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Xunit;

namespace Recording.Tests
{
	public class CameraSettingTests
	{
		private static readonly string TcpPort = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo);

		[Fact]
		public void NumericRangeParameterRefusesAValueOutsideItsRange()
		{
			var facade = new ModelFacade();
			var before = facade.GetParam<int>(SettingID.Camera2, TcpPort).CurrentValue;

			Assert.Equal(ErrorID.OutOfRangeError, facade.ParamChangedRequest(SettingID.Camera2, TcpPort, 70000));
			Assert.Equal(before, facade.GetParam<int>(SettingID.Camera2, TcpPort).CurrentValue);

			Assert.Equal(ErrorID.NoError, facade.ParamChangedRequest(SettingID.Camera2, TcpPort, 8080));
			Assert.Equal(8080, facade.GetParam<int>(SettingID.Camera2, TcpPort).CurrentValue);
		}
	}
}
