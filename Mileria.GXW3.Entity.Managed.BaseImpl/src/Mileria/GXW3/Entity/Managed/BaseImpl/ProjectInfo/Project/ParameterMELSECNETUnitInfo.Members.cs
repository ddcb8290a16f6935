// The members of ParameterMELSECNETUnitInfo whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class ParameterMELSECNETUnitInfo
    {
        public virtual int ChangeDefaultEditingDir()
        {
            // The editing directory of the slave station is a state of this element.
            SetValue("SlaveDir", "Default");
            return 0;
        }

        public virtual int ClearProjDir()
        {
            string key = "ProjDir";
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
            return default(int);
        }

        public virtual int CreateBackupEditingDir()
        {
            // The editing directory of the slave station is a state of this element.
            SetValue("SlaveDirBackup", GetValue("SlaveDir", ""));
            return 0;
        }

        public virtual int DeleteBackupEditingDir()
        {
            string key = "BackupEditingDir";
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
            return default(int);
        }

        public virtual int DiscardChangeDir()
        {
            // The editing directory of the slave station is a state of this element.
            SetValue("SlaveDir", GetValue("SlaveDirBackup", ""));
            return 0;
        }

        public virtual byte GetPortNo()
        {
            string key = "PortNo";
            var result = GetValue(key, default(byte));
            return result;
        }

        public virtual bool GetUsingAutoRefresh()
        {
            string key = "UsingAutoRefresh";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual int IsDefaultEditingDir(ref bool isDefault)
        {
            string key = "DefaultEditingDir";
            var result = GetValue(key + "#0", default(int));
            isDefault = GetValue(key + "#1", default(bool));
            return result;
        }

        public virtual int IsEditedDir(ref bool isEdited)
        {
            string key = "EditedDir";
            var result = GetValue(key + "#0", default(int));
            isEdited = GetValue(key + "#1", default(bool));
            return result;
        }

        public virtual int OpenSlaveDir()
        {
            // The editing directory of the slave station is a state of this element.
            SetValue("SlaveDir", "Open");
            return 0;
        }

        public virtual int SaveSlaveDir()
        {
            // The editing directory of the slave station is a state of this element.
            SetValue("SlaveDir", "Saved");
            return 0;
        }

        public virtual void SetUsingAutoRefresh(bool useAutoRefresh)
        {
            string key = "UsingAutoRefresh";
            SetValue(key, useAutoRefresh);
        }
    }
}
