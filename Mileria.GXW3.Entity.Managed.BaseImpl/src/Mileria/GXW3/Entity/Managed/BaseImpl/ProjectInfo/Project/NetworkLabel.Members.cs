// The members of NetworkLabel whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class NetworkLabel
    {
        public virtual bool ExecuteCommit()
        {
            bool open = GetValue("Transaction", false);
            SetValue("Transaction", false);
            return open;
        }

        public virtual uint GetSlaveChannelNum()
        {
            string key = "SlaveChannelNum";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual bool Rollback()
        {
            bool open = GetValue("Transaction", false);
            SetValue("Transaction", false);
            return open;
        }

        public virtual bool SetTransaction()
        {
            return SetValue("Transaction", true);
        }
    }
}
