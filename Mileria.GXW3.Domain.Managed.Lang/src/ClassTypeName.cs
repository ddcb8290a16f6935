namespace Mileria.GXW3.Domain.Managed.Lang
{
	/// <summary>
	/// 変数・引数定義分類を定義したクラス。
	/// </summary>
	public static class ClassTypeName
	{
		#region 変数定義分類名
		/// <summary>
		/// VAR_GLOBAL
		/// </summary>
		public static string Var_Global_Str = "VAR_GLOBAL";
		/// <summary>
		/// VAR_GLOBAL_RETAIN
		/// </summary>
		public static string Var_Global_Retain_Str = "VAR_GLOBAL_RETAIN";
		/// <summary>
		/// VAR_GLOBAL_CONSTANT
		/// </summary>
		public static string Var_Global_Constant_Str = "VAR_GLOBAL_CONSTANT";
		/// <summary>
		/// VAR
		/// </summary>
		public static string Var_Str = "VAR";
		/// <summary>
		/// VAR_CONSTANT
		/// </summary>
		public static string Var_Constant_Str = "VAR_CONSTANT";
		/// <summary>
		/// VAR_RETAIN
		/// </summary>
		public static string Var_Retain_Str = "VAR_RETAIN";
		/// <summary>
		/// VAR_INPUT
		/// </summary>
		public static string Var_Input_Str = "VAR_INPUT";
		/// <summary>
		/// VAR_INPUT_RETAIN
		/// </summary>
		public static string Var_Input_Retain_Str = "VAR_INPUT_RETAIN";
		/// <summary>
		/// VAR_OUTPUT
		/// </summary>
		public static string Var_Output_Str = "VAR_OUTPUT";
		/// <summary>
		/// VAR_OUTPUT_RETAIN
		/// </summary>
		public static string Var_Output_Retain_Str = "VAR_OUTPUT_RETAIN";
		/// <summary>
		/// VAR_IN_OUT
		/// </summary>
		public static string Var_In_Out_Str = "VAR_IN_OUT";
		/// <summary>
		/// VAR_PUBLIC
		/// </summary>
		public static string Var_Public_Str = "VAR_PUBLIC";
		/// <summary>
		/// VAR_PUBLIC_RETAIN
		/// </summary>
		public static string Var_Public_Retain_Str = "VAR_PUBLIC_RETAIN";
		#endregion 変数定義分類名
	}
}
