/*
 * Builds a JavaScript snippet that assigns globalConfig, whose isHexDisplay flag reflects whether
 * monitor values display in hex.
 */
using System;
using System.Text;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
    internal partial class LDMonitorHtml : LDHtml
    {
        #region Monitor config

        /// <summary>
        /// Emits a script assignment to globalConfig; isHexDisplay is true only when
        /// m_monValueDispMode is Monitor_Value.Hex.
        /// </summary>
        private StringBuilder OutputMonitorConfig()
        {
            StringBuilder jsParam = new StringBuilder();

            // Lowercasing turns C#'s "True"/"False" into JavaScript's true/false, and the doubled
            // braces produce literal braces in AppendFormat; for example, Hex mode yields
            // "isHexDisplay: true,".
            jsParam.AppendFormat("globalConfig = {{\r\n\tisHexDisplay: {0},\r\n}}\r\n", (m_monValueDispMode == Monitor_Value.Hex).ToString().ToLower(GXW3CultureInfo.CurrentCulture));

            return jsParam;
        }

        #endregion Monitor config
    }
}
