/*
 * Holds whether one program's local labels are sampled; Sampling starts false, and the copy
 * constructor that Clone uses copies both the program number and the flag.
 */
using System;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation
{
    internal class LocalLabelInfo : ICloneable
    {
        public byte ProgramNumber { get; }
        public bool Sampling { get; private set; }

        public LocalLabelInfo(byte programNo)
        {
            this.ProgramNumber = programNo;
        }

        public LocalLabelInfo(LocalLabelInfo src)
        {
            this.ProgramNumber = src.ProgramNumber;
            this.Sampling = src.Sampling;
        }

        public void RestoreDefault()
        {
            this.Sampling = false;
        }

        #region 本メソッドはSetting側のみで実行するようにしてください。

        /// <summary>
        /// Sets Sampling with no change notification; DeviceLabelListDesignationSetting raises its
        /// own SettingChanged after calling this.
        /// </summary>
        public void ChangeSample(bool sample)
        {
            this.Sampling = sample;
        }
        #endregion

        public object Clone()
        {
            return new LocalLabelInfo(this);
        }
    }
}
