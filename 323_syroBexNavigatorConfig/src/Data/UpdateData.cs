using System;
using System.Collections.Generic;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>The SC objects an undoable change touched, kept as its before or after state.</summary>
    public class UpdateData : IDisposable
    {
        public List<SCObject> SCObjects { get; set; }

        public UpdateData()
        {
            SCObjects = new List<SCObject>();
        }

        public void Dispose()
        {
            SCObjects.Clear();
        }
    }
}
