/*
 * Checks the shared interface data types. It covers how SafetyFileList orders and looks up its
 * files, and that unit data survives a DataContractSerializer round trip. The round-trip tests
 * write to a MemoryStream, rewind it to position 0 and read back with the same serializer.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Recording.InterfaceData;
using Xunit;

namespace Recording.Tests
{
	public class InterfaceDataTests
	{
		[Fact]
		public void SafetyFileListPutsItsFilesAfterTheStandardOnes()
		{
			var list = new SafetyFileList();
			list.InitalizeType2Files();
			list.AddDeviceCommentFile("COMMENT", 0x3E0);
			list.AddSequenceProgramFile("MAIN", 1, 0x1234);
			list.AddSafetySequenceProgramFile("SAFE", 2, 0x5678);

			// The extensions come in a fixed order, starting with *.PRM, *.IFG and *.CAB.
			Assert.Equal(new[] { "*.PRM", "*.IFG", "*.CAB", "*.SPR", "*.SIF", "*.DCM" }, list.Type2FileExtensions);
			// Three *.PRM entries are expected after the calls above.
			Assert.Equal(3, list.GetType2Files("*.prm").Count);
			// The lookup ignores case: "*.dcm" here and "*.DCM" on the next line both find the
			// device comment file.
			Assert.Equal("COMMENT", list.GetType2Files("*.dcm").Single().Name);
			Assert.Equal(0x3E0, list.GetType2Files("*.DCM").Single().IONumber);
			// Only the safety program, with CRC 0x5678, is found among the type-1 files under
			// *.spg.
			Assert.Equal(new ulong[] { 0x5678 }, list.GetType1Files("*.spg").Select(f => f.CRC));
			// Passing no argument or null returns the same collection instance.
			Assert.Same(list.GetType1Files(), list.GetType1Files(null));
		}

		[Fact]
		public void UnitInfosKeepTheirDerivedTypesThroughSerialization()
		{
			var camera = new CameraRecorderUnitParam { UnitIPAdress = "127.0.0.1", MasterSlave = MasterSlaveSetting.Slave };
			var recorder = new RecorderUnitInfo(new UnitInfo { InherentCode = UnitInfo.RecorderUnitInherentCode, ControlCpuNumber = 2 }, camera);
			var units = new List<UnitInfo> { recorder, new UnitInfo() };

			// The serializer is built for the base List<UnitInfo>, so the derived RecorderUnitInfo
			// and CameraRecorderUnitParam survive only if the contract knows them as known types.
			var serializer = new DataContractSerializer(typeof(List<UnitInfo>));
			var stream = new MemoryStream();
			serializer.WriteObject(stream, units);
			stream.Position = 0;
			var back = (List<UnitInfo>)serializer.ReadObject(stream);

			var read = Assert.IsType<RecorderUnitInfo>(back[0]);
			Assert.True(read.IsRecorderUnit);
			Assert.Equal(MasterSlaveSetting.Slave, Assert.IsType<CameraRecorderUnitParam>(read.UnitParam).MasterSlave);
			// The host station check follows ControlCpuNumber: station 2 matches and station 1
			// does not.
			Assert.True(read.IsControlledByHostStation(2));
			Assert.False(read.IsControlledByHostStation(1));
			// A default UnitInfo answers true for station 1 and keeps NoneSettingIONumber after
			// the round trip.
			Assert.True(back[1].IsControlledByHostStation(1));
			Assert.Equal(UnitInfo.NoneSettingIONumber, back[1].IONumber);
		}

		[Fact]
		public void EntityDataForCameraGoesThroughSerialization()
		{
			var serializer = new DataContractSerializer(typeof(EntityDataForCamera));
			var stream = new MemoryStream();
			serializer.WriteObject(stream, new EntityDataForCamera("Project", "en-US", new CameraRecorderUnitParam()));
			stream.Position = 0;
			var back = (EntityDataForCamera)serializer.ReadObject(stream);

			Assert.Equal("Project", back.Caption);
			Assert.Equal("en-US", back.Culture);
		}
	}
}
