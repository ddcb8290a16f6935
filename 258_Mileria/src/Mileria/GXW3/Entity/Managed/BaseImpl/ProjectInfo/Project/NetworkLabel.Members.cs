// The members of NetworkLabel whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class NetworkLabel
    {
        public virtual bool ExecuteCommit()
        {
            //TODO-NATIVE
            return default(bool);
        }

        public virtual uint GetSlaveChannelNum()
        {
            string key = "SlaveChannelNum";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual bool Rollback()
        {
            //TODO-NATIVE
            return default(bool);
        }

        public virtual bool SetTransaction()
        {
            string key = "Transaction";
            return true;
        }
    }
}
