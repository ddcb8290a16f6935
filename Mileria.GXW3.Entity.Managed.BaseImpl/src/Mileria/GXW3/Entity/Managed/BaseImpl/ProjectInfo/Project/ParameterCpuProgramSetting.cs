namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// CPU設定フォルダ直下のProgram Setting
    /// </summary>
    public partial class ParameterCpuProgramSetting : ParameterInfo, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
        .IParameterCpuProgramSetting
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterCpuProgramSetting()
            : base()
        {
        }
    }
}
