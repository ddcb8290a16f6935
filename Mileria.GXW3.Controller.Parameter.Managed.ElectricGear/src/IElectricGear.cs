/*
 * Defines a mutable class of ten gear-related settings and two service contracts. One contract
 * turns an ElectricGearInfo into a string and back. The other calculates results for five
 * mechanism kinds from plain numeric arguments and never takes ElectricGearInfo. Both contracts
 * extend IService and IVersionable.
 */
using System;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Parameter.Managed.ElectricGear
{
    /// <summary>
    /// Its only constructor takes all ten values, so there is no parameterless construction and
    /// every instance starts with each field supplied. The fields are public and mutable, so any
    /// holder can change them.
    /// </summary>
    public class ElectricGearInfo
    {
        public short shMachineType;
        public short shPositionOrderUnit;
        public double dMachinePartsSetting;
        public long lReduceRatio_NL;
        public long lReduceRatio_NM;
        public long lEncoderResolution;
        public short shReduceRatio_ChkBox;
        public short shGearType;
        public long lReduceRatioDlg_NL;
        public long lReduceRatioDlg_NM;


        public ElectricGearInfo(  short _shMachineType,
								  short _shPositionOrderUnit, 
								  double _dMachinePartsSetting, 
								  long _lReduceRatio_NL, 
								  long _lReduceRatio_NM, 
								  long _lEncoderResolution, 
								  short _shReduceRatio_ChkBox, 
								  short _shGearType, 
								  long _lReduceRatioDlg_NL, 
								  long _lReduceRatioDlg_NM)
        {
            shMachineType = _shMachineType;
            shPositionOrderUnit = _shPositionOrderUnit;
            dMachinePartsSetting = _dMachinePartsSetting;
            lReduceRatio_NL = _lReduceRatio_NL;
			lReduceRatio_NM = _lReduceRatio_NM;
			lEncoderResolution = _lEncoderResolution;
			shReduceRatio_ChkBox = _shReduceRatio_ChkBox;
			shGearType = _shGearType;
			lReduceRatioDlg_NL = _lReduceRatioDlg_NL;
			lReduceRatioDlg_NM = _lReduceRatioDlg_NM;
        }

        /// <summary>
        /// Overwrites this instance in place rather than returning a new one, so references already
        /// held to it see the new values. Every field is a value type, so afterwards the two
        /// objects share no state. A null argument throws NullReferenceException at the first read.
        /// </summary>
        public void DeepCopy(ElectricGearInfo _st)
        {
            shMachineType = _st.shMachineType;
            shPositionOrderUnit = _st.shPositionOrderUnit;
            dMachinePartsSetting = _st.dMachinePartsSetting;
            lReduceRatio_NL = _st.lReduceRatio_NL;
			lReduceRatio_NM = _st.lReduceRatio_NM;
			lEncoderResolution = _st.lEncoderResolution;
			shReduceRatio_ChkBox = _st.shReduceRatio_ChkBox;
			shGearType = _st.shGearType;
			lReduceRatioDlg_NL = _st.lReduceRatioDlg_NL;
			lReduceRatioDlg_NM = _st.lReduceRatioDlg_NM;
        }
    }

	public interface IElectricGear : IService,  IVersionable
	{
        bool Serialize(ElectricGearInfo data, out string serializeData);
        /// <summary>
        /// data is passed by ref, so the caller must pass a variable, and an implementation may
        /// either fill the existing object or replace the reference.
        /// </summary>
        bool Deserialize(string serializeData, ref ElectricGearInfo data);
	}

    /// <summary>
    /// Each calculation takes its inputs by value, returns its numeric results through ref
    /// parameters, and returns a short directly.
    /// </summary>
    public interface IElectricGearCalc : IService, IVersionable
    {
        short BallScrews(double pchl,
                        Int64 encl,
                        Int64 diff_nl,
                        Int64 diff_dl,
                        short in_sclw,
                        short unittypew,
                        ref UInt64 gear_nl,
                        ref UInt64 gear_dl,
                        ref Int16 out_sclw,
                        ref double er_d);

        short Rotation_Table(double cycle,
                        Int64 encl,
                        Int64 diff_nl,
                        Int64 diff_dl,
                        Int16 in_sclw,
                        Int16 unittypew,
                        ref UInt64 gear_nl,
                        ref UInt64 gear_dl,
                        ref Int16 out_sclw,
                        ref double er_d);

        short Roller_etc(double diaml,
                        Int64 encl,
                        Int64 diff_nl,
                        Int64 diff_dl,
                        Int16 in_sclw,
                        Int16 unittypew,
                        ref UInt64 gear_nl,
                        ref UInt64 gear_dl,
                        ref Int16 out_sclw,
                        ref double er_d);

        /// <summary>
        /// Unlike the other four calculations, this one takes no encl, diff_nl or diff_dl, only
        /// resol and the two Int16 inputs.
        /// </summary>
        short Linear_Servo(double resol,
                        Int16 in_sclw,
                        Int16 unittypew,
                        ref UInt64 gear_nl,
                        ref UInt64 gear_dl,
                        ref Int16 out_sclw,
                        ref double er_d);

        short Other_system(double ido_l,
                        Int64 encl,
                        Int64 diff_nl,
                        Int64 diff_dl,
                        Int16 in_sclw,
                        Int16 unittypew,
                        ref UInt64 gear_nl,
                        ref UInt64 gear_dl,
                        ref Int16 out_sclw,
                        ref double er_d);

        /// <summary>
        /// These getters take no arguments, so their values come from the implementation itself
        /// rather than from a call's inputs.
        /// </summary>
        UInt64 GetErrNLi();
        UInt64 GetErrDLi();
    }
}
