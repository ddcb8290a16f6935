namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping
{
    using System.Collections.Generic;
    using System.Linq;
    using DeviceKind = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification.DeviceKind;

    /// <summary>
    /// デバイスマッピング定義: how timer and counter devices are laid out in the collected data. A
    /// timer or counter is collected as one block: its current value (N) is mapped under the
    /// timer/counter itself, and collecting it also collects its contact (S) and coil (C).
    /// </summary>
    internal static class DeviceMappingDefinition
    {
        /// <summary>The timer and counter families: the device, its current value, contact and coil.</summary>
        private static readonly DeviceKind[][] Families =
        {
            new[] { DeviceKind.T, DeviceKind.TN, DeviceKind.TS, DeviceKind.TC },
            new[] { DeviceKind.ST, DeviceKind.STN, DeviceKind.STS, DeviceKind.STC },
            new[] { DeviceKind.LT, DeviceKind.LTN, DeviceKind.LTS, DeviceKind.LTC },
            new[] { DeviceKind.LST, DeviceKind.LSTN, DeviceKind.LSTS, DeviceKind.LSTC },
            new[] { DeviceKind.C, DeviceKind.CN, DeviceKind.CS, DeviceKind.CC },
            new[] { DeviceKind.LC, DeviceKind.LCN, DeviceKind.LCS, DeviceKind.LCC },
            new[] { DeviceKind.SafetyT, DeviceKind.SafetyTN, DeviceKind.SafetyTS, DeviceKind.SafetyTC },
            new[] { DeviceKind.SafetyST, DeviceKind.SafetySTN, DeviceKind.SafetySTS, DeviceKind.SafetySTC },
            new[] { DeviceKind.SafetyC, DeviceKind.SafetyCN, DeviceKind.SafetyCS, DeviceKind.SafetyCC },
            new[] { DeviceKind.LocalT, DeviceKind.LocalTN, DeviceKind.LocalTS, DeviceKind.LocalTC },
            new[] { DeviceKind.LocalST, DeviceKind.LocalSTN, DeviceKind.LocalSTS, DeviceKind.LocalSTC },
            new[] { DeviceKind.LocalLT, DeviceKind.LocalLTN, DeviceKind.LocalLTS, DeviceKind.LocalLTC },
            new[] { DeviceKind.LocalLST, DeviceKind.LocalLSTN, DeviceKind.LocalLSTS, DeviceKind.LocalLSTC },
            new[] { DeviceKind.LocalC, DeviceKind.LocalCN, DeviceKind.LocalCS, DeviceKind.LocalCC },
            new[] { DeviceKind.LocalLC, DeviceKind.LocalLCN, DeviceKind.LocalLCS, DeviceKind.LocalLCC },
            new[] { DeviceKind.SafetyLocalT, DeviceKind.SafetyLocalTN, DeviceKind.SafetyLocalTS, DeviceKind.SafetyLocalTC },
            new[] { DeviceKind.SafetyLocalST, DeviceKind.SafetyLocalSTN, DeviceKind.SafetyLocalSTS, DeviceKind.SafetyLocalSTC },
            new[] { DeviceKind.SafetyLocalC, DeviceKind.SafetyLocalCN, DeviceKind.SafetyLocalCS, DeviceKind.SafetyLocalCC },
        };

        /// <summary>収集対象からデバイスマッピングへの変換: a current value (N) is mapped under its timer/counter.</summary>
        public static readonly Dictionary<DeviceKind, DeviceKind> ConversionTableFromCollectionTargetToDeviceMapping =
            Families.ToDictionary(family => family[1], family => family[0]);

        /// <summary>同時収集対象: a timer/counter also collects its contact and coil.</summary>
        public static readonly Dictionary<DeviceKind, List<DeviceKind>> SimultanousTargetDeviceList =
            Families.ToDictionary(family => family[0], family => new List<DeviceKind> { family[2], family[3] });
    }
}
