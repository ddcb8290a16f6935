// The members of ProgramExecuteOrderDlg whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.ProgramExecuteOrderDlg
{
    partial class ProgramExecuteOrderDlg
    {
        public virtual void GetProgramExecuteOrderForProcessDlgSize(out int width, out int height)
        {
            string key = "ProgramExecuteOrderForProcessDlgSize";
            width = GetValue(key + "#0", default(int));
            height = GetValue(key + "#1", default(int));
        }

        public virtual void SetProgramExecuteOrderForProcessDlgSize(int width, int height)
        {
            string key = "ProgramExecuteOrderForProcessDlgSize";
            bool ok0 = SetValue(key + "#0", width);
            bool ok1 = SetValue(key + "#1", height);
        }
    }
}
