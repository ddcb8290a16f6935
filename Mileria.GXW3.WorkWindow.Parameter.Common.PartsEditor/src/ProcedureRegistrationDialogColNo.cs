namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// プロシージャー登録　列番号
    /// </summary>
    internal static class ProcedureRegistrationDialogColNo
    {
        /// <summary>動作の実行</summary>
        public const int ExecuteFlag = 1;
        
        /// <summary>動作条件</summary>
        public const int ActionCondition = 2;
        
        /// <summary>条件判断デバイス</summary>
        public const int ConditionDevice = 3;
        
        /// <summary>条件判断デバイス番号</summary>
        public const int ConditionDeviceNo = 4;
        
        /// <summary>条件判断値</summary>
        public const int ExecuteCondion = 5;
        
	    /// <summary>空欄列</summary>
	    public const int NoneCol = 6;

        /// <summary>書込みデバイス</summary>
        public const int WriteDevice = 7;

        /// <summary>書込みデバイス番号</summary>
        public const int WriteDeviceNo = 8;
        
        /// <summary>書込みデータ</summary>
        public const int WriteData = 9;
    }
}
