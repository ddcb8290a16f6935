/*
 * Holds one signed parameter as display text and converts between that text and the stored
 * integer. InitializeItem reads the default and the stored value, divides both by Unit and formats
 * them, as whole numbers or, when DecPlace is above zero, as fixed-point text. SetValueString and
 * RestoreDefaultValue change the edit text, return an EdittingData record of the change and notify
 * listeners. RegistValue multiplies the text back by Unit and writes it through the entity
 * accessor. ValueIndex chooses between a scalar node and one entry of a list node, and reading and
 * writing use the same rule.
 */
using System.Windows;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Grid item for a signed integer. When DecPlace is above zero it is shown as a fixed-point
    /// decimal instead. The stored value equals the shown value times Unit.
    /// </summary>
    public class ParameterChannelItemInfoInteger : ParameterChannelItemInfo
    {
        /// <summary>
        /// Default value in display units. It is formatted the same way as the edit text, so
        /// IsDefaultValue and RestoreDefaultValue can compare the two as plain strings.
        /// </summary>
        private string m_szDefaultValue;

        /// <summary>
        /// Current value in display units. An empty string means no value, and RegistValue passes
        /// that on as RegistSetting(false) without writing a number.
        /// </summary>
        private string m_szEditValue;

        /// <summary>
        /// Both strings start empty, so until InitializeItem runs the item counts as being at its
        /// default and shows a blank cell.
        /// </summary>
        public ParameterChannelItemInfoInteger(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
            this.m_szDefaultValue = "";
            this.m_szEditValue = "";
        }

        /// <summary>
        /// Returns false when the default text is not an int or the accessor reports a non-zero
        /// status. The default string may already be set when the read fails. An empty default
        /// stays empty. When GetEntitySettingValue is false, the edit text keeps whatever it held
        /// before.
        /// </summary>
        public override bool InitializeItem()
        {
            bool flag = !string.IsNullOrEmpty(base.DefaultValue);
            if (flag)
            {
                int num = 0;
                double num2 = 0.0;
                bool flag2 = !int.TryParse(base.DefaultValue, out num);
                if (flag2)
                {
                    return false;
                }
                bool flag3 = this.IsDecimalItem();
                if (flag3)
                {
                    // The division happens in floating point, so the fraction is kept. With 1234
                    // and Unit 100 this gives 12.34.
                    num2 = (double)num / base.Unit;
                    // "F" plus DecPlace sets how many decimals are shown. DecPlace 2 turns 12 into
                    // "12.00".
                    this.m_szDefaultValue = num2.ToString("F" + base.DecPlace, NumberFormat.DefaultInfo);
                }
                else
                {
                    // The fraction is dropped toward zero here. A default of 250 with Unit 100
                    // gives "2", and -250 gives "-2".
                    num = (int)(num / base.Unit);
                    this.m_szDefaultValue = num.ToString();
                }
            }
            // The stored value is read only when GetEntitySettingValue reports true.
            bool entitySettingValue = this.GetEntitySettingValue();
            if (entitySettingValue)
            {
                int num3 = 0;
                double num4 = 0.0;
                uint num5 = 0u;
                // A ValueIndex above zero selects one entry of a list-valued node. Zero reads the
                // plain scalar node.
                bool flag4 = 0u < base.ValueIndex;
                if (flag4)
                {
                    num5 = this.m_EntityAccessor.GetEditingValue_IntegerListFXV(base.NodeID, base.ValueIndex, ref num3);
                }
                else
                {
                    num5 = this.m_EntityAccessor.GetEditingValue_Integer(base.NodeID, ref num3);
                }
                // A non-zero status from either getter ends initialization and leaves the edit
                // text unchanged.
                bool flag5 = num5 != 0u;
                if (flag5)
                {
                    return false;
                }
                bool flag6 = this.IsDecimalItem();
                if (flag6)
                {
                    num4 = (double)num3 / base.Unit;
                    // This uses the same format as the default, so 1234 with Unit 100 and DecPlace
                    // 2 gives "12.34" for both strings, and IsDefaultValue sees them as equal.
                    this.m_szEditValue = num4.ToString("F" + base.DecPlace, NumberFormat.DefaultInfo);
                }
                else
                {
                    num3 = (int)(num3 / base.Unit);
                    this.m_szEditValue = num3.ToString();
                }
            }
            return true;
        }

        /// <summary>
        /// A non-empty value is followed by a space and UnitStr. With UnitStr "mm", "12.34" shows
        /// as "12.34 mm". The stored edit text itself never holds the unit.
        /// </summary>
        public override void GetValueString(ref string szString)
        {
            bool flag = string.IsNullOrEmpty(this.m_szEditValue);
            if (flag)
            {
                // An empty value shows as blank, without the unit suffix.
                szString = "";
            }
            else
            {
                szString = this.m_szEditValue;
                bool flag2 = !string.IsNullOrEmpty(UnitStr);
                if (flag2)
                {
                    szString = szString + " " + base.UnitStr;
                }
            }
        }

        /// <summary>
        /// When the normalised text equals the current value, this returns an empty EdittingData.
        /// Otherwise the record carries the cell position and the text before and after the change.
        /// </summary>
        public override EdittingData SetValueString(string szString)
        {
            EdittingData result = new EdittingData();
            string szReviceString = szString;
            // The parse status is ignored, as in the hex item, so text that fails to parse is kept
            // unchanged.
            this.TryParse(szString, ref szReviceString);
            // TryParse normalises the text first. Typing "007" on a whole-number item gives "7",
            // and if the value is already "7" nothing is recorded.
            bool flag = szReviceString != this.m_szEditValue;
            if (flag)
            {
                result.Col = base.DispCol;
                result.Row = base.DispRow;
                result.BeforeString = this.m_szEditValue;
                result.AfterString = szReviceString;
                this.m_szEditValue = szReviceString;
                base.Modified = true;
                this.NotifyChange(this.m_szEditValue);
            }
            return result;
        }

        public override bool RegistEditValue()
        {
            return this.RegistValue(this.m_szEditValue);
        }

        public override bool RegistEditValue(string szEditValue)
        {
            return this.RegistValue(szEditValue);
        }

        /// <summary>
        /// Copies the default into the edit text and notifies listeners with it. When the two
        /// strings already match, it changes nothing and returns an empty EdittingData.
        /// </summary>
        public override EdittingData RestoreDefaultValue()
        {
            EdittingData result = new EdittingData();
            bool flag = this.m_szEditValue != this.m_szDefaultValue;
            if (flag)
            {
                base.Modified = true;
                result.Col = base.DispCol;
                result.Row = base.DispRow;
                result.BeforeString = this.m_szEditValue;
                result.AfterString = this.m_szDefaultValue;
                this.m_szEditValue = this.m_szDefaultValue;
                this.NotifyChange(this.m_szEditValue);
            }
            return result;
        }

        public override bool IsDefaultValue()
        {
            return this.m_szEditValue == this.m_szDefaultValue;
        }

        public override bool IsNumericItem()
        {
            return true;
        }

        public override bool IsSignedItem()
        {
            return true;
        }

        /// <summary>
        /// Returns 0 on success and 2 when the text does not parse. On failure szReviceString keeps
        /// what the caller passed in. Empty input for a valid setting also leaves it unchanged and
        /// returns 0.
        /// </summary>
        public override uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
        {
            uint result = 0u;
            string szTargetString = szString;
            bool flag = string.IsNullOrEmpty(szTargetString);
            if (flag)
            {
                bool flag2 = !base.IsValidSetting();
                if (flag2)
                {
                    int num = 0;
                    double num2 = 0.0;
                    bool flag3 = this.IsDecimalItem();
                    if (flag3)
                    {
                        // With DecPlace 2, empty input for a setting that is not valid becomes
                        // "0.00".
                        szReviceString = num2.ToString("F" + base.DecPlace, NumberFormat.DefaultInfo);
                    }
                    else
                    {
                        szReviceString = num.ToString();
                    }
                }
            }
            else
            {
                int num3 = 0;
                double num4 = 0.0;
                bool flag4 = this.IsDecimalItem();
                if (flag4)
                {
                    // Uses the project's fixed number format, so the decimal separator does not
                    // follow the user's locale.
                    bool flag5 = !double.TryParse(szTargetString, System.Globalization.NumberStyles.Float, NumberFormat.DefaultInfo, out num4);
                    if (flag5)
                    {
                        result = 2u;
                    }
                    else
                    {
                        // Reformatting rounds to DecPlace digits, so "1.239" with DecPlace 2
                        // becomes "1.24".
                        szReviceString = num4.ToString("F" + base.DecPlace, NumberFormat.DefaultInfo);
                    }
                }
                else
                {
                    // int.TryParse with default settings uses the current culture and the integer
                    // style. So "1.5", or a number outside the int range, returns status 2.
                    bool flag6 = !int.TryParse(szTargetString, out num3);
                    if (flag6)
                    {
                        result = 2u;
                    }
                    else
                    {
                        szReviceString = num3.ToString();
                    }
                }
            }
            return result;
        }

        public override string GetClipString()
        {
            return this.m_szEditValue;
        }

        public override void SetEditValueStr(string szEditValue)
        {
            this.m_szEditValue = szEditValue;
        }

        public override string GetEditValueStr()
        {
            return this.m_szEditValue;
        }

        /// <summary>
        /// Decimal mode depends only on DecPlace being above zero.
        /// </summary>
        public override bool IsDecimalItem()
        {
            bool result;
            bool flag = 0 < base.DecPlace;
            if (flag)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Whole-number text is parsed as an int and decimal text as a double in the project
        /// format. Either is multiplied by Unit, so "12" with Unit 100 stores 1200. Returns false
        /// on a parse failure, on a non-zero accessor status, or when RegistSetting(true) fails.
        /// </summary>
        private bool RegistValue(string szValue)
        {
            bool flag = string.IsNullOrEmpty(szValue);
            bool result;
            if (flag)
            {
                // Inside this NodeID range, an empty value also writes 0 into the list entry
                // before the setting is cleared.
                bool flag2 = NID.CpuPID_SetValueSV_Value <= base.NodeID && base.NodeID <= NID.CpuPID_AmbientTempSetting_Value;
                if (flag2)
                {
                    int num = 0;
                    this.m_EntityAccessor.SetEditingValue_IntegerListFXV(base.NodeID, base.ValueIndex, ref num);
                }
                bool flag3 = !base.RegistSetting(false);
                if (flag3)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                int num2 = 0;
                double num3 = 0.0;
                bool flag4 = this.IsDecimalItem();
                if (flag4)
                {
                    bool flag5 = !double.TryParse(szValue, System.Globalization.NumberStyles.Float, NumberFormat.DefaultInfo, out num3);
                    if (flag5)
                    {
                        result = false;
                        return result;
                    }
                    // The product is rounded to the nearest integer, so 1.239 with Unit 100 stores
                    // 124. A product outside the int range produces an undefined result.
                    num2 = (int)System.Math.Round(num3 * base.Unit);
                }
                else
                {
                    bool flag6 = !int.TryParse(szValue, out num2);
                    if (flag6)
                    {
                        result = false;
                        return result;
                    }
                    // Integer multiplication can overflow silently for large values times Unit.
                    num2 = (int)(num2 * base.Unit);
                }
                uint num4 = 0u;
                // The same ValueIndex test as in InitializeItem picks the list entry or the scalar
                // node, so a value is written where it was read from.
                bool flag7 = 0u < base.ValueIndex;
                if (flag7)
                {
                    num4 = this.m_EntityAccessor.SetEditingValue_IntegerListFXV(base.NodeID, base.ValueIndex, ref num2);
                }
                else
                {
                    num4 = this.m_EntityAccessor.SetEditingValue_Integer(base.NodeID, ref num2);
                }
                bool flag8 = num4 != 0u;
                if (flag8)
                {
                    result = false;
                }
                else
                {
                    // RegistSetting(true) runs only after the accessor has accepted the value.
                    bool flag9 = !base.RegistSetting(true);
                    if (flag9)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Listeners receive the value multiplied by Unit, so "12" with Unit 100 is sent as 1200.
        /// An empty value fails int.TryParse, so nothing is sent for it either.
        /// </summary>
        private void NotifyChange(string szValue)
        {
            bool flag = this.m_EventTransferInstance.IsRegistNode(this.m_EntityAccessor.ConnectElementID, base.NodeID);
            if (flag)
            {
                int num = 0;
                // Decimal text such as "12.50" fails int.TryParse, so items in decimal mode never
                // send a notification.
                bool flag2 = int.TryParse(szValue, out num);
                if (flag2)
                {
                    num = (int)(num * base.Unit);
                    ParamEventArgs args = this.m_EntityAccessor.CreateIntParamData_Integer(num);
                    this.m_EventTransferInstance.FireNotify(this.m_EntityAccessor.ConnectElementID, base.NodeID, args);
                }
            }
        }
    }
}
