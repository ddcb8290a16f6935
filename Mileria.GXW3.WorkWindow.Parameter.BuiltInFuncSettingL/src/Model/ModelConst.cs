namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model
{
    /// <summary>
    /// The setting values of the built-in function parameters that ParamModel's correlation rules test
    /// (a parameter's CurrentValue compared with (int)ModelConst.Enum.X.Y). No unit profile ships with the
    /// program, so each value is the member's place in the list its callers give (the operation modes in
    /// the order ParamModel dispatches them), counted from 0.
    /// </summary>
    public static class ModelConst
    {
        public static class Enum
        {
            public enum Use { OFF = 0 }

            public enum OperationMode { NORMAL = 0, FREQUENCY = 1, RotationSpeed = 2, PULSE = 3, PWM = 4 }

            public enum CountSource { ASTA基本パルス = 0, ASTB基本パルス = 1, 外部制御信号 = 2, 時計パルス = 3, 時計パルス1000 = 4, 時計パルス3By4 = 5 }

            public enum CountSpeed { ASTA基本パルス = 0, ASTA1000 = 1, ASTB基本パルス = 2, ASTB1000 = 3 }

            public enum CounterFunc { PRESET = 0, PIO_PRESET = 1, RECEPTION_DATA_SAMPLING = 2 }

            public enum CounterMode { 範囲 = 0 }

            public enum ZTrigger { プリセット信号連動指定 = 0 }

            public enum ControlMethod { 使用しない = 0, PS或いはM型サーボ = 1, FS或いはM型サーボ = 2 }

            public enum ErrorOutputMode { NON = 0 }

            public enum InputResponse { SIGNAL_RECOGNIZE_AFTER_STANDBY = 0 }

            public enum InputSignal { SIGNAL_RECOGNIZE_WITH_SPECIFIED_LOGIC = 0, BUILT_IN_CONTROLLER_CH1 = 1 }

            public enum OutputSignal { NON = 0, CNT_SIGNAL_CH1 = 1 }
        }
    }
}
