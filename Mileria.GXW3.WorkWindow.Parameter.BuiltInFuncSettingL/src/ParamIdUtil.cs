using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL
{
    public static class ParamIDUtil
    {
        #region Parameters

        public static readonly string[] PosiParams = new string[]{
            PulseOutputMode,
            RotateDirection,
            SWStrokeUpperLimt,
            SWStrokeLowerLimit,
            SpeedLimit,
            BiasSpeed,
            ADMethod,
        };

        public static readonly string[] ReturnToOrigineParams = new string[]{
            ReturnMethod,
            ReturnDirection,
            OrigineAddress,
            ReturnSpeed,
            CreepSpeed,
            ReturnADTime,
            ReturnDSTime,
            DogOn,
            ReturnDwellTime,
        };

        public static readonly string[] PosiDataParams = new string[]{
            ControlMethod,
            ADTime,
            DSTime,
            DwellTime,
            CommandSpeed,
            PosiAddress,
        };

        public static readonly string[] BasicSettings = new string[]{
            OperationMode,
            CountSource,
            PulseInputMode,
            CountingSpeed,
            ZTrigger,
            PresetRequestDetection,
            CounterMode,
            PresetSetting,
            InterruptSettingNo1,
            InterruptSettingNo2,
            FunctionInputLogic,
            PresetValue,
            OutputPointNo1,
            OutputPointNo2,
            CounterUpperLimit,
            CounterLowerLimit,
        };

        public static readonly string[] ApplicationSettings = new string[]{
            CounterFunc,
            SamplingTime,
            FrequencyTimes,
            FrequencyUnitTime,
            RotationSpeedTimes,
            RotationSpeedUnitTime,
            PulsePerOne,
            PulseTarget,
        };
        #endregion /Parameters

        public const string ALL = "ALL";
        public const string Main = "Main";
        public const string InputSignalFunc = "InputSignalFunc";
        public const string InputResponse = "InputResponse";
        public const string OutputSignalFunc = "OutputSignalFunc";
        public const string ErrorOutputMode = "ErrorOutputMode";

#if !GSCON
        public const string RAS = "RAS";
#endif
        public const string LED = "LED";

        public const string Func = "Func";

        public const string Use = "Use";

        public const string PosiParam = "PosiParam";

        public const string PulseOutputMode = "PulseOutputMode";

        public const string RotateDirection = "RotateDirection";

        public const string SWStrokeUpperLimt = "SWStrokeUpperLimt";

        public const string SWStrokeLowerLimit = "SWStrokeLowerLimit";

        public const string SpeedLimit = "SpeedLimit";

        public const string BiasSpeed = "BiasSpeed";

        public const string ADMethod = "ADMethod";

        public const string ReturnToOrigineParam = "ReturnToOrigineParam";

        public const string ReturnMethod = "ReturnMethod";

        public const string ReturnDirection = "ReturnDirection";

        public const string OrigineAddress = "OrigineAddress";

        public const string ReturnSpeed = "ReturnSpeed";

        public const string CreepSpeed = "CreepSpeed";

        public const string ReturnADTime = "ReturnADTime";

        public const string ReturnDSTime = "ReturnDSTime";

        public const string DogOn = "DogOn";

        public const string ReturnDwellTime = "ReturnDwellTime";

        public const string ControlMethod = "ControlMethod";

        public const string ADTime = "ADTime";

        public const string DSTime = "DSTime";

        public const string DwellTime = "DwellTime";

        public const string CommandSpeed = "CommandSpeed";

        public const string PosiAddress = "PosiAddress";

        public const string BasicSetting = "BasicSetting";

        public const string OperationMode = "OperationMode";

        public const string CountSource = "CountSource";

        public const string PulseInputMode = "PulseInputMode";

        public const string CountingSpeed = "CountingSpeed";

        public const string ZTrigger = "ZTrigger";

        public const string PresetRequestDetection = "PresetRequestDetection";

        public const string CounterMode = "CounterMode";

        public const string PresetSetting = "PresetSetting";

        public const string InterruptSettingNo1 = "InterruptSettingNo1";

        public const string InterruptSettingNo2 = "InterruptSettingNo2";

        public const string FunctionInputLogic = "FunctionInputLogic";

        public const string PresetValue = "PresetValue";

        public const string OutputPointNo1 = "OutputPointNo1";

        public const string OutputPointNo2 = "OutputPointNo2";

        public const string CounterUpperLimit = "CounterUpperLimit";

        public const string CounterLowerLimit = "CounterLowerLimit";

        public const string ApplicationSetting = "ApplicationSetting";

        public const string CounterFunc = "CounterFunc";

        public const string SamplingTime = "SamplingTime";

        public const string FrequencyTimes = "FrequencyTimes";

        public const string FrequencyUnitTime = "FrequencyUnitTime";

        public const string RotationSpeedTimes = "RotationSpeedTimes";

        public const string RotationSpeedUnitTime = "RotationSpeedUnitTime";

        public const string PulsePerOne = "PulsePerOne";

        public const string PulseTarget = "PulseTarget";

        public const string XnFormat = "Xn{0:X}";

        public const string YnFormat = "Yn{0:X}";

        public const string AxisFormat = "AXIS{0:0}";

        public const string NoFormat = "No{0:0}";

        public const string ChFormat = "CH{0:0}";

        // The names ParamModel and the views give the function and category formats above.
        public const string MainFunc = Main;
        public const string FormatMainXn = XnFormat;
        public const string FormatMainYn = YnFormat;
        public const string FormatAxis = AxisFormat;
        public const string FormatAxisNo = NoFormat;
        public const string FormatCounter = ChFormat;
        public const string FormatCounterBasic = BasicSetting;
        public const string FormatCounterApp = ApplicationSetting;


        public static string GetIdName(string func,string category, string param)
        {
            return func + @"\" + category + @"\" + param;
        }

        public static string GetIdName(string funcFormat, int funcNo, string category, string param)
        {
            string funcStr = string.Format(CultureInfo.InvariantCulture, funcFormat, funcNo);
            return funcStr + @"\" + category + @"\" + param;
        }

        public static string GetIdName(string func, string categoryFormat, int categoryNo,string param)
        {
            string categoryStr = string.Format(CultureInfo.InvariantCulture, categoryFormat, categoryNo);
            return func + @"\" + categoryStr + @"\" + param;
        }

        public static string GetIdName(string funcFormat, int funcNo, string categoryFormat, int categoryNo, string param)
        {
            string funcStr = string.Format(CultureInfo.InvariantCulture, funcFormat, funcNo);
            string categoryStr = string.Format(CultureInfo.InvariantCulture, categoryFormat, categoryNo);
            return funcStr + @"\" + categoryStr + @"\" + param;
        }

        public static string GetFunc(string funcFormat, int funcNo)
        {
            return string.Format(CultureInfo.InvariantCulture, funcFormat, funcNo);
        }

        public static string GetFunc(string idName)
        {
            if (!CheckIdNameFormat(idName))
            {
                return "";
            }

            Regex reg = new Regex(@"^(?<func>.+?)\\.+$");
            Match m = reg.Match(idName);
            string func = m.Groups["func"].Value;
            return func;
        }

        public static string GetCategory(string idName)
        {
            if (!CheckIdNameFormat(idName))
            {
                return "";
            }

            Regex reg = new Regex(@"^(.+?)\\(?<category>.+?)\\.+$");
            Match m = reg.Match(idName);
            string category = m.Groups["category"].Value;
            return category;
        }

        public static string GetParamName(string idName)
        {
            if (!CheckIdNameFormat(idName))
            {
                return "";
            }

            Regex reg = new Regex(@"^(.+?)\\(.+?)\\(?<param>.+?)$");
            Match m = reg.Match(idName);
            string param = m.Groups["param"].Value;
            return param;
        }

        public static bool CheckIdNameFormat(string idName)
        {
            Regex reg = new Regex(@"^(.+?)\\(.+?)\\(.+?)$");
            return reg.IsMatch(idName);
        }

    }
}
