namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    partial class OnlineOperationSystemMonitor
    {
        /// <summary>Copies the stored setting dialog data into the caller's array.</summary>
        public virtual void GetDispSettingDlgData(int[,] p)
        {
            var stored = GetValue<int[,]>("DispSettingDlgData", null);
            if (stored == null) return;
            for (int i = 0; i < System.Math.Min(p.GetLength(0), stored.GetLength(0)); i++)
                for (int j = 0; j < System.Math.Min(p.GetLength(1), stored.GetLength(1)); j++)
                    p[i, j] = stored[i, j];
        }

        /// <summary>Keeps a copy of the setting dialog data on the element.</summary>
        public virtual void SetDispSettingDlgData(int[,] p)
        {
            SetValue("DispSettingDlgData", p.Clone());
        }
    }
}
