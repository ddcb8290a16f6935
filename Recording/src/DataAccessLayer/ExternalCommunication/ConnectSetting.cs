/*
 * Abstract base for connection settings. Each has an internal FTP or Platform category and a
 * target that defaults to CPU unless a subclass overrides it, and each subclass fills itself from
 * a list of strings.
 */
using Recording.BusinessLogicLayer.Controller.Online;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Recording.DataAccessLayer.ExternalCommunication
{
    [DataContract]
    public abstract class ConnectSetting
    {
        public enum ConnectSettingCategory
        {
            FTP = 0,
            Platform = 1
        }

        internal ConnectSettingCategory Category { get; set; }

        public virtual ConnectTarget Target =>  ConnectTarget.CPU;

        public abstract void SetData(List<string> input);
    }
}
