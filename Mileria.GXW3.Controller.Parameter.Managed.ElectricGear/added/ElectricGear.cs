// The electric gear controller's services, which the first commit does not hold: the setting's
// text form (IElectricGear, kept in the parameter's dialog information) and the gear ratio
// calculation (IElectricGearCalc). The service bus provides them by interface name.
using System;
using System.Globalization;
using System.Numerics;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Parameter.Managed.ElectricGear
{
    /// <summary>Writes the ten settings as comma separated invariant text and reads them back.</summary>
    public class ElectricGear : IElectricGear
    {
        /// <summary>
        /// One version object built once for the type; all three version properties return this
        /// same instance.
        /// </summary>
        private static readonly Mileria.GXW3.AppEnvironment.Managed.Version s_any = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get { return s_any; } }
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get { return s_any; } }
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get { return s_any; } }

        /// <summary>
        /// Writes the ten fields in the fixed order that Deserialize reads them by index, so a
        /// change to one order must be made to the other. The invariant culture keeps the decimal
        /// separator a period, so a value such as 2.5 cannot add a comma and split into an extra
        /// item. The "R" format makes the double parse back to the same value.
        /// </summary>
        public bool Serialize(ElectricGearInfo data, out string serializeData)
        {
            // Set before the null check so that the out text is defined, as empty, when false is
            // returned.
            serializeData = string.Empty;
            if (data == null)
            {
                return false;
            }
            serializeData = string.Join(",", new string[] {
                data.shMachineType.ToString(CultureInfo.InvariantCulture),
                data.shPositionOrderUnit.ToString(CultureInfo.InvariantCulture),
                data.dMachinePartsSetting.ToString("R", CultureInfo.InvariantCulture),
                data.lReduceRatio_NL.ToString(CultureInfo.InvariantCulture),
                data.lReduceRatio_NM.ToString(CultureInfo.InvariantCulture),
                data.lEncoderResolution.ToString(CultureInfo.InvariantCulture),
                data.shReduceRatio_ChkBox.ToString(CultureInfo.InvariantCulture),
                data.shGearType.ToString(CultureInfo.InvariantCulture),
                data.lReduceRatioDlg_NL.ToString(CultureInfo.InvariantCulture),
                data.lReduceRatioDlg_NM.ToString(CultureInfo.InvariantCulture) });
            return true;
        }

        /// <summary>False, with data unchanged, when the text is not ten numbers.</summary>
        public bool Deserialize(string serializeData, ref ElectricGearInfo data)
        {
            // Null text splits like empty text into one item, which fails the count check below.
            // All ten fields are parsed before anything is built, so a failure at any index writes
            // nothing.
            string[] items = (serializeData ?? string.Empty).Split(',');
            short machine, unit, chk, gear;
            double setting;
            long nl, nm, enc, dlgNl, dlgNm;
            // Integer style allows surrounding white space and a leading sign, but no decimal
            // point or thousands separator, so "1.0" in an integer position fails. The double uses
            // Float style, which also accepts an exponent such as 1E-05, as "R" can write.
            NumberStyles i = NumberStyles.Integer;
            CultureInfo c = CultureInfo.InvariantCulture;
            // For example, "1,0,10,1,1,4194304,0,0,1,1" has ten items and parses; "1,0,10" fails
            // the count check; and a text with "abc" at index 2 fails the double parse.
            if (items.Length != 10
                || !short.TryParse(items[0], i, c, out machine) || !short.TryParse(items[1], i, c, out unit)
                || !double.TryParse(items[2], NumberStyles.Float, c, out setting)
                || !long.TryParse(items[3], i, c, out nl) || !long.TryParse(items[4], i, c, out nm)
                || !long.TryParse(items[5], i, c, out enc)
                || !short.TryParse(items[6], i, c, out chk) || !short.TryParse(items[7], i, c, out gear)
                || !long.TryParse(items[8], i, c, out dlgNl) || !long.TryParse(items[9], i, c, out dlgNm))
            {
                return false;
            }
            ElectricGearInfo read = new ElectricGearInfo(machine, unit, setting, nl, nm, enc, chk, gear, dlgNl, dlgNm);
            // A null reference receives the new object. An existing object is filled through
            // DeepCopy, so callers holding that object see the values that were read.
            if (data == null)
            {
                data = read;
            }
            else
            {
                data.DeepCopy(read);
            }
            return true;
        }
    }

    /// <summary>
    /// The gear ratio (pulses per position unit) as numerator/denominator: the encoder pulses of
    /// one load turn (encoder resolution x NL / NM) over the travel of one load turn. The travel
    /// is taken to 10 decimals; er_d is the ratio's relative error against the exact value.
    /// Results beyond 1..2147483647 end in Param_Err (GetErrNLi/GetErrDLi give them).
    /// </summary>
    public class ElectricGearCalc : IElectricGearCalc
    {
        /// <summary>
        /// Result codes of Calc: Err for invalid input and Param_Err when the reduced ratio does
        /// not fit. The public methods return these codes unchanged.
        /// </summary>
        private const short OK = 0;
        private const short Err = 1;
        private const short Param_Err = 2;
        /// <summary>
        /// Decimal places kept of the travel. Numerator and denominator are both scaled by 10^10,
        /// so the scaling itself does not change the ratio.
        /// </summary>
        private const int DECIMALS = 10;

        private static readonly Mileria.GXW3.AppEnvironment.Managed.Version s_any = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        /// <summary>
        /// The reduced numerator and denominator of the last Param_Err result, capped at
        /// ulong.MaxValue. Calc zeroes both at every call, so after any other result they read 0.
        /// </summary>
        private ulong m_errNL;
        private ulong m_errDL;

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get { return s_any; } }
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get { return s_any; } }
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get { return s_any; } }

        /// <summary>
        /// pchl goes straight to Calc as the travel of one load turn, so the ratio is encl x
        /// diff_nl / (diff_dl x pchl).
        /// </summary>
        public short BallScrews(double pchl, long encl, long diff_nl, long diff_dl, short in_sclw, short unittypew, ref ulong gear_nl, ref ulong gear_dl, ref short out_sclw, ref double er_d)
        {
            return Calc(encl, diff_nl, diff_dl, pchl, in_sclw, ref gear_nl, ref gear_dl, ref out_sclw, ref er_d);
        }

        /// <summary>
        /// cycle is the travel of one load turn, handled exactly as the ball screw pitch is.
        /// </summary>
        public short Rotation_Table(double cycle, long encl, long diff_nl, long diff_dl, short in_sclw, short unittypew, ref ulong gear_nl, ref ulong gear_dl, ref short out_sclw, ref double er_d)
        {
            return Calc(encl, diff_nl, diff_dl, cycle, in_sclw, ref gear_nl, ref gear_dl, ref out_sclw, ref er_d);
        }

        /// <summary>diaml is the roll (pinion, wheel, pulley) diameter: one turn travels pi x diaml.</summary>
        public short Roller_etc(double diaml, long encl, long diff_nl, long diff_dl, short in_sclw, short unittypew, ref ulong gear_nl, ref ulong gear_dl, ref short out_sclw, ref double er_d)
        {
            return Calc(encl, diff_nl, diff_dl, Math.PI * diaml, in_sclw, ref gear_nl, ref gear_dl, ref out_sclw, ref er_d);
        }

        /// <summary>resol is the travel of one encoder pulse.</summary>
        public short Linear_Servo(double resol, short in_sclw, short unittypew, ref ulong gear_nl, ref ulong gear_dl, ref short out_sclw, ref double er_d)
        {
            // With pulses, NL and NM all 1, the ratio is 1/resol. For resol 0.05 the travel scales
            // to 500000000, and 10^10/500000000 reduces to 20/1.
            return Calc(1, 1, 1, resol, in_sclw, ref gear_nl, ref gear_dl, ref out_sclw, ref er_d);
        }

        public short Other_system(double ido_l, long encl, long diff_nl, long diff_dl, short in_sclw, short unittypew, ref ulong gear_nl, ref ulong gear_dl, ref short out_sclw, ref double er_d)
        {
            return Calc(encl, diff_nl, diff_dl, ido_l, in_sclw, ref gear_nl, ref gear_dl, ref out_sclw, ref er_d);
        }

        public ulong GetErrNLi()
        {
            return m_errNL;
        }

        public ulong GetErrDLi()
        {
            return m_errDL;
        }

        /// <summary>
        /// Returns OK after writing gear_nl, gear_dl, out_sclw and er_d. On Err or Param_Err those
        /// ref arguments keep the caller's values.
        /// </summary>
        private short Calc(long pulses, long nl, long nm, double travel, short in_sclw, ref ulong gear_nl, ref ulong gear_dl, ref short out_sclw, ref double er_d)
        {
            m_errNL = 0;
            m_errDL = 0;
            // The travel test is written as !(travel > 0) so that NaN, for which every comparison
            // is false, is rejected along with zero and negative values.
            if (pulses <= 0 || nl <= 0 || nm <= 0 || !(travel > 0) || double.IsInfinity(travel))
            {
                return Err;
            }

            decimal dTravel;
            try
            {
                // The conversion from double to decimal throws OverflowException for values beyond
                // decimal's range; that case is reported as Err.
                dTravel = Math.Round((decimal)travel, DECIMALS);
            }
            catch (OverflowException)
            {
                return Err;
            }
            BigInteger scale = BigInteger.Pow(10, DECIMALS);
            // A travel that rounds to zero at 10 decimals (below 0.00000000005) scales to 0 and is
            // rejected, which also keeps den from being zero.
            BigInteger travelScaled = new BigInteger(dTravel * (decimal)Math.Pow(10, DECIMALS));
            if (travelScaled.IsZero)
            {
                return Err;
            }
            // BigInteger keeps the products exact, since pulses x nl x 10^10 can exceed long.
            // Worked example: pulses 4194304, nl 1, nm 1 and travel 10 give num 41943040000000000
            // and den 100000000000. Their gcd, 20000000000, reduces them to 2097152/5, which is
            // 419430.4 pulses per unit.
            BigInteger num = new BigInteger(pulses) * nl * scale;
            BigInteger den = new BigInteger(nm) * travelScaled;
            BigInteger gcd = BigInteger.GreatestCommonDivisor(num, den);
            num /= gcd;
            den /= gcd;

            // Both terms must lie within 1..2147483647. For example, travel 0.3333333333 scales to
            // 3333333333, which shares no factor with 4194304 x 10^10, so den stays above the
            // limit and the result is Param_Err.
            if (num > int.MaxValue || den > int.MaxValue)
            {
                m_errNL = num > ulong.MaxValue ? ulong.MaxValue : (ulong)num;
                m_errDL = den > ulong.MaxValue ? ulong.MaxValue : (ulong)den;
                return Param_Err;
            }

            gear_nl = (ulong)num;
            gear_dl = (ulong)den;
            out_sclw = in_sclw;
            // er_d compares the reduced ratio with a double computed from the unrounded travel.
            // For the ball screw example both are 419430.4 and er_d is 0; the value shows how far
            // rounding the travel to 10 decimals moved the ratio.
            double exact = (double)pulses * nl / (nm * travel);
            er_d = ((double)gear_nl / gear_dl - exact) / exact;
            return OK;
        }
    }
}
