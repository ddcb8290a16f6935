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

        /// <summary>Parameter values kept for each object (by object ID) so that undo/redo can restore them.</summary>
        public Dictionary<uint, List<ParameterValue>> ParameterValues { get; } = new Dictionary<uint, List<ParameterValue>>();

        /// <summary>ECAD label settings kept for each object (by object ID).</summary>
        public Dictionary<uint, List<ECADLabelInfoChannel>> ECADLabelInfos { get; } = new Dictionary<uint, List<ECADLabelInfoChannel>>();

        /// <summary>The parameter values kept for <paramref name="scObject"/>, or null.</summary>
        public List<ParameterValue> GetParameterValueList(SCObject scObject)
        {
            List<ParameterValue> values;
            return scObject != null && ParameterValues.TryGetValue(scObject.ObjectID, out values) ? values : null;
        }

        /// <summary>The ECAD label settings kept for <paramref name="scObject"/>, or null.</summary>
        public List<ECADLabelInfoChannel> GetECADLabelInfoList(SCObject scObject)
        {
            List<ECADLabelInfoChannel> infos;
            return scObject != null && ECADLabelInfos.TryGetValue(scObject.ObjectID, out infos) ? infos : null;
        }

        public void Dispose()
        {
            SCObjects.Clear();
            ParameterValues.Clear();
            ECADLabelInfos.Clear();
        }
    }
}

namespace syroBex.Navigator.Config.Data
{
    /// <summary>Mode the navigator runs in (the message display depends on it).</summary>
    public enum SystemMode
    {
        Config = 0,
    }
}
