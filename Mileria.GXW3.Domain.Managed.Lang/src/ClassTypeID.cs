namespace Mileria.GXW3.Domain.Managed.Lang
{
	/// <summary>
	/// Class of variable type
	/// </summary>
	public enum ClassTypeID
	{
		/// <summary>Global</summary>
		Var_Global = 1,
		/// <summary>Global Constant</summary>
		Var_Global_Constant,
		/// <summary>Global Retain</summary>
		Var_Global_Retain,
		/// <summary>Local</summary>
		Var= 4,
		/// <summary>Local Constant</summary>
		Var_Constant,
		/// <summary>Local Retain</summary>
		Var_Retain,
		/// <summary>Local Input</summary>
		Var_Input,
		/// <summary>Local Input Retain(Safety only)</summary>
		Var_Input_Retain,
		/// <summary>Local Output</summary>
		Var_Output,
		/// <summary>Local Output Retain(Safety only)</summary>
		Var_Output_Retain,
		/// <summary>InOut</summary>
		Var_In_Out,
		/// <summary>Public</summary>
		Var_Public,
		/// <summary>Public Retain(Safety only)</summary>
		Var_Public_Retain,
		/// <summary>Unknown</summary>
		Var_Unknown = 99,
		// Names another version of the label storage (220) uses, appended so that no earlier value moves: new members, numbered on from the last one above.
		UDT_GV_GE,
		UDT_GvR_GE,
		UDT_V_LE,
		UDT_R_LE,
		UDT_T_LE,
		BIT_GV_GE,
		BIT_V_LE,
		BIT_T_LE,
		ARGTBL_I_LE,
		ARGTBL_O_LE,
		ARGTBL_O_GE,
		ARGTBL_IO_LE,
		// Names another version of the IL converter (224) uses with no counterpart above.
		VarInputExtensible,
		VarExternalOutput,
		// Names the OPC UA address space editor (004) uses with no counterpart above.
		CT_GLOBAL_FB,
		CT_GLOBAL_SDT,
		CT_GLOBAL_FB_INSTANCE,
		CT_GLOBAL_ARRAY_RETAIN,
		CT_GLOBAL_ARRAY_STATIC,
		LABEL,
		None = 0,
	}
}
