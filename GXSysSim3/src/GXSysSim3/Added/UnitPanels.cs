// The system simulator's window and its unit panels as UnitPanelFactory.Create builds them: each
// panel shows one unit of a system at its row and column of the window.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GXSysSim3
{
    /// <summary>
    /// Empty form subclass; the panels add themselves to its Controls, so it needs no layout code
    /// of its own.
    /// </summary>
    public class GXSysSim3Form : Form
    {
    }

    public class UnitPanelBase : Panel
    {
        /// <summary>
        /// Only unitcode, baseno, slotno, row, col and form shape the panel; cpuno, series,
        /// unitcodeex, sys and culture are accepted but not read.
        /// </summary>
        public UnitPanelBase(ushort cpuno, ushort series, ushort unitcode, ushort unitcodeex, ushort sys,
                             ushort baseno, ushort slotno, int row, int col, GXSysSim3Form form, CultureInfo culture)
        {
            // Size must be set before Location, which is computed from Width and Height; for row
            // 2, col 3 the panel sits at (240, 240), so panels tile the form without gaps or
            // overlap.
            Size = new Size(80, 120);
            Location = new Point(col * Width, row * Height);
            BorderStyle = BorderStyle.FixedSingle;
            // The label fills the panel and shows the unit code as four uppercase hex digits, so
            // unitcode 0x3A1 in base 0, slot 4 reads "03A1" over "Base0 Slot4".
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = string.Format("{0:X4}\nBase{1} Slot{2}", unitcode, baseno, slotno) });
            // The panel adds itself to form, so constructing it is enough to put it on the window.
            form.Controls.Add(this);
        }
    }

    /// <summary>
    /// Each subclass passes its arguments unchanged to the base, so all kinds look alike and differ
    /// only in their type.
    /// </summary>
    public class UnitPanelCPUR : UnitPanelBase
    {
        public UnitPanelCPUR(ushort cpuno, ushort series, ushort unitcode, ushort unitcodeex, ushort sys, ushort baseno, ushort slotno, int row, int col, GXSysSim3Form form, CultureInfo culture)
            : base(cpuno, series, unitcode, unitcodeex, sys, baseno, slotno, row, col, form, culture) { }
    }

    public class UnitPanelCPUMT : UnitPanelBase
    {
        public UnitPanelCPUMT(ushort cpuno, ushort series, ushort unitcode, ushort unitcodeex, ushort sys, ushort baseno, ushort slotno, int row, int col, GXSysSim3Form form, CultureInfo culture)
            : base(cpuno, series, unitcode, unitcodeex, sys, baseno, slotno, row, col, form, culture) { }
    }

    public class UnitPanelCPUF : UnitPanelBase
    {
        public UnitPanelCPUF(ushort cpuno, ushort series, ushort unitcode, ushort unitcodeex, ushort sys, ushort baseno, ushort slotno, int row, int col, GXSysSim3Form form, CultureInfo culture)
            : base(cpuno, series, unitcode, unitcodeex, sys, baseno, slotno, row, col, form, culture) { }
    }

    public class UnitPanelCCIEFR : UnitPanelBase
    {
        public UnitPanelCCIEFR(ushort cpuno, ushort series, ushort unitcode, ushort unitcodeex, ushort sys, ushort baseno, ushort slotno, int row, int col, GXSysSim3Form form, CultureInfo culture)
            : base(cpuno, series, unitcode, unitcodeex, sys, baseno, slotno, row, col, form, culture) { }
    }

    public class UnitPanelCCIEFF : UnitPanelBase
    {
        public UnitPanelCCIEFF(ushort cpuno, ushort series, ushort unitcode, ushort unitcodeex, ushort sys, ushort baseno, ushort slotno, int row, int col, GXSysSim3Form form, CultureInfo culture)
            : base(cpuno, series, unitcode, unitcodeex, sys, baseno, slotno, row, col, form, culture) { }
    }

    public class UnitPanelCCIEC : UnitPanelBase
    {
        public UnitPanelCCIEC(ushort cpuno, ushort series, ushort unitcode, ushort unitcodeex, ushort sys, ushort baseno, ushort slotno, int row, int col, GXSysSim3Form form, CultureInfo culture)
            : base(cpuno, series, unitcode, unitcodeex, sys, baseno, slotno, row, col, form, culture) { }
    }

    public class UnitPanelCCIETSNR : UnitPanelBase
    {
        public UnitPanelCCIETSNR(ushort cpuno, ushort series, ushort unitcode, ushort unitcodeex, ushort sys, ushort baseno, ushort slotno, int row, int col, GXSysSim3Form form, CultureInfo culture)
            : base(cpuno, series, unitcode, unitcodeex, sys, baseno, slotno, row, col, form, culture) { }
    }
}
