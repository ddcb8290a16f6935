/*
 * Edits one unsigned parameter as hexadecimal text in a parameter grid cell. Values are held as
 * lower-case hex strings that have been divided by Unit. InitializeItem fills the default and edit
 * strings from DefaultValue and the entity accessor. SetValueString and RestoreDefaultValue change
 * the edit string and report the before and after cell text, and RegistValue multiplies by Unit
 * again and writes the number through the entity accessor. Each change to the edit string also
 * goes through NotifyChange, which fires an event when this node is registered, and InitializeItem
 * should run first because both strings start empty.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class ParameterChannelItemInfoHexUInteger : ParameterChannelItemInfo
    {
        protected const int HeaderSetDataLength = 8;

        protected const int ConvertToHexType = 16;

        /// <summary>
        /// Default value as lower-case hex after division by Unit; it stays empty when DefaultValue
        /// is empty.
        /// </summary>
        private string m_szDefaultValue;

        /// <summary>
        /// Current edit value in the same form; empty means no value, which RegistValue stores by
        /// calling RegistSetting(false).
        /// </summary>
        private string m_szEditValue;

        public ParameterChannelItemInfoHexUInteger(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            this.m_szDefaultValue = "";
            this.m_szEditValue = "";
        }

        public override bool InitializeItem()
        {
            bool flag = !string.IsNullOrEmpty(base.DefaultValue);
            if (flag)
            {
                uint num = 0u;
                // DefaultValue is read as decimal, not hex, and integer division drops any
                // remainder; for example "4096" with Unit 16 becomes 256 and is stored as "100".
                bool flag2 = !uint.TryParse(base.DefaultValue, out num);
                if (flag2)
                {
                    return false;
                }
                num = (uint)(num / base.Unit);
                this.m_szDefaultValue = Convert.ToString((long)((ulong)num), 16);
            }
            // When GetEntitySettingValue is false the edit string is left as it was, which is
            // empty after construction.
            bool entitySettingValue = this.GetEntitySettingValue();
            if (entitySettingValue)
            {
                uint num2 = 0u;
                uint editingValue_UInteger = this.m_EntityAccessor.GetEditingValue_UInteger(base.NodeID, ref num2);
                // A nonzero status from the accessor means the read failed, and initialization
                // reports failure.
                bool flag3 = editingValue_UInteger != 0u;
                if (flag3)
                {
                    return false;
                }
                num2 = (uint)(num2 / base.Unit);
                this.m_szEditValue = Convert.ToString((long)((ulong)num2), 16);
            }
            return true;
        }

        public override void GetValueString(ref string szString)
        {
            bool flag = string.IsNullOrEmpty(this.m_szEditValue);
            if (flag)
            {
                // An empty edit value shows as an empty cell with no unit text.
                szString = "";
                szString.PadLeft(8, '0');
                return;
            }
            // The stored hex is upper-cased and padded to eight digits, so "1a" shows as
            // "0000001A", followed by a space and UnitStr when one is set.
            szString = this.m_szEditValue.ToUpper(GXW3CultureInfo.CurrentCulture).PadLeft(8, '0');
            bool flag2 = !string.IsNullOrEmpty(UnitStr);
            if (flag2)
            {
                szString = szString + " " + base.UnitStr;
            }
        }

        public override EdittingData SetValueString(string szString)
        {
            EdittingData result = new EdittingData();
            // szReviceString starts as the raw input, so when TryParse does not write to it, the
            // raw text is what gets compared and stored.
            string szReviceString = szString;
            this.TryParse(szString, ref szReviceString);
            // The EdittingData stays empty and no notification fires when the normalized text
            // equals the current value; for example, typing "00FF" over "ff" parses to 255, gives
            // "ff" and changes nothing.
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

        public override EdittingData RestoreDefaultValue()
        {
            EdittingData result = new EdittingData();
            // As in SetValueString, the returned EdittingData carries the cell position and the
            // before and after text only when a change is made.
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
            // Compares strings, not numbers, so the result depends on both values being in the
            // same normalized form.
            return this.m_szEditValue == this.m_szDefaultValue;
        }

        public override bool IsNumericItem()
        {
            return true;
        }

        public override bool IsHexadecimalItem()
        {
            return true;
        }

        /// <summary>
        /// Empty input becomes "0" only when IsValidSetting is false. Input longer than eight
        /// characters or text that is not hex returns status 2. Other input is written to
        /// szReviceString as lower-case hex without leading zeros.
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
                    uint num = 0u;
                    szReviceString = num.ToString();
                }
            }
            else
            {
                bool flag3 = szTargetString.Length > 8;
                if (flag3)
                {
                    result = 2u;
                }
                else
                {
                    szTargetString = szTargetString.TrimStart(new char[]
                    {
                        '0'
                    });
                    uint num3 = 0u;
                    bool flag4 = !uint.TryParse(szString, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out num3);
                    if (flag4)
                    {
                        result = 2u;
                    }
                    else
                    {
                        szReviceString = Convert.ToString((long)((ulong)num3), 16);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Decimal counterpart of TryParse. Empty input gives "0" only when IsValidSetting is
        /// false, text that is not a decimal number gives status 2, and other input is written back
        /// in decimal without leading zeros.
        /// </summary>
        protected uint TryParseUInt(string szString, ref string szReviceString, bool bMessage = false)
        {
            uint result = 0u;
            string szTargetString = szString;
            bool flag = string.IsNullOrEmpty(szTargetString);
            if (flag)
            {
                bool flag2 = !base.IsValidSetting();
                if (flag2)
                {
                    uint num = 0u;
                    szReviceString = num.ToString();
                }
            }
            else
            {
                uint num2 = 0u;
                bool flag3 = !uint.TryParse(szTargetString, out num2);
                if (flag3)
                {
                    result = 2u;
                }
                else
                {
                    szReviceString = num2.ToString();
                }
            }
            return result;
        }

        public override string GetClipString()
        {
            return this.m_szEditValue;
        }

        /// <summary>
        /// Sets the edit string as given, with no normalization, no Modified flag and no
        /// notification.
        /// </summary>
        public override void SetEditValueStr(string szEditValue)
        {
            this.m_szEditValue = szEditValue;
        }

        public override string GetEditValueStr()
        {
            return this.m_szEditValue;
        }

        private bool RegistValue(string szValue)
        {
            bool flag = string.IsNullOrEmpty(szValue);
            bool result;
            if (flag)
            {
                result = base.RegistSetting(false);
            }
            else
            {
                uint num = 0u;
                try
                {
                    // Text that is not valid hex ends the write with false before the accessor is
                    // called.
                    num = Convert.ToUInt32(szValue, 16);
                }
                catch (System.Exception)
                {
                    return false;
                }
                // Reverses the division in InitializeItem; for example "100" with Unit 16 is
                // written as 4096.
                num = (uint)(num * base.Unit);
                // RegistSetting(true) runs only after the accessor accepts the value with status
                // 0.
                uint num2 = this.m_EntityAccessor.SetEditingValue_UInteger(base.NodeID, ref num);
                bool flag2 = num2 != 0u;
                if (flag2)
                {
                    result = false;
                }
                else
                {
                    bool flag3 = !base.RegistSetting(true);
                    if (flag3)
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

        private void NotifyChange(string szValue)
        {
            // Listeners are notified only when this node is registered with the event transfer for
            // the accessor's connected element.
            bool flag = this.m_EventTransferInstance.IsRegistNode(this.m_EntityAccessor.ConnectElementID, base.NodeID);
            if (flag)
            {
                uint num = 0u;
                try
                {
                    num = Convert.ToUInt32(szValue, 16);
                }
                catch (System.Exception)
                {
                    // Text that cannot be parsed sends no notification.
                    return;
                }
                // The event carries the value multiplied by Unit, the same number RegistValue
                // would write.
                num = (uint)(num * base.Unit);
                ParamEventArgs args = this.m_EntityAccessor.CreateIntParamData_UInteger(num);
                this.m_EventTransferInstance.FireNotify(this.m_EntityAccessor.ConnectElementID, base.NodeID, args);
            }
        }
    }
}
