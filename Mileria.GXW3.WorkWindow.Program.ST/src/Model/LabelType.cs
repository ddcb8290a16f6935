namespace Mileria.GXW3.WorkWindow.Program.ST.Model
{
    /// <summary>
    /// [Summary]
    ///  LabelType stands for the label types 
    /// </summary>
    public enum LabelType
    {
        /// <summary>
        /// [Summary]
        ///  Now used to initialize LabelType
        /// </summary>
        Undefine = 0x00,

        /// <summary>
        /// [Summary]
        ///  local
        /// </summary>
        Local = 0x01,

        /// <summary>
        /// [Summary]
        ///  global
        /// </summary>
        Global = 0x02,

        /// <summary>
        /// [Summary]
        ///  function or local
        /// </summary>
        FunctionOrLocal = 0x03  
    }
}
