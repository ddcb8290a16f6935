/*
 * Shows a duplex unit's LEDs and memory copy status in a fixed-size dialog that refreshes itself
 * from a 500 ms timer. Initialize must run before the dialog is shown. It binds the control and
 * model, builds one label per CPU LED and does a first read. After that, OnTick flips the shared
 * flash phase on every tick and reads the model again only on even ticks. As a result, flashing
 * LEDs blink at half-second steps while states and copy progress are refreshed once a second.
 * Closing the form stops the timer and terminates the control, so the control's work ends with the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.DuplexOperation.Managed
{
    /// <summary>
    /// The duplex operation dialog: the connected unit's LEDs as its model shows them (lit, or
    /// flashing at half-second steps) and the memory copy status, read again every second.
    /// </summary>
    public class DuplexOperationDlg : Form
    {
        private readonly FlowLayoutPanel m_LEDPanel = new FlowLayoutPanel();
        private readonly TextBox m_MemCopyText = new TextBox();
        private readonly Button m_CloseButton = new Button();
        private readonly Timer m_Timer = new Timer();
        private readonly List<Label> m_LEDs = new List<Label>();
        private DuplexOperationControl m_DuplexOperationControl;
        private DuplexOperationModel m_Model;
        /// <summary>
        /// Flash phase shared by every flashing LED. It starts on, so the first paint after
        /// Initialize shows flashing LEDs lit.
        /// </summary>
        private bool m_FlashOn = true;
        /// <summary>
        /// Only the parity of this count is used. At int.MaxValue the increment wraps to
        /// int.MinValue, which is even, and odd and even ticks keep alternating from there.
        /// </summary>
        private int m_Tick;

        public DuplexOperationDlg()
        {
            Text = "DuplexOperation";
            ClientSize = new Size(420, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            m_LEDPanel.SetBounds(12, 12, 396, 60);
            m_MemCopyText.SetBounds(12, 84, 396, 20);
            m_MemCopyText.ReadOnly = true;
            m_CloseButton.SetBounds(333, 116, 75, 25);
            // Because this button is also the CancelButton, Escape closes the dialog the same way
            // a click does.
            m_CloseButton.DialogResult = DialogResult.Cancel;
            m_CloseButton.Click += (s, e) => Close();
            CancelButton = m_CloseButton;
            Controls.AddRange(new Control[] { m_LEDPanel, m_MemCopyText, m_CloseButton });
            // 500 ms is the flash half-period. Reads happen on every second tick, which is once a
            // second.
            m_Timer.Interval = 500;
            m_Timer.Tick += OnTick;
            // The timer is stopped first, so no later tick reads through a model whose control has
            // been terminated.
            FormClosed += (s, e) =>
            {
                m_Timer.Stop();
                m_DuplexOperationControl.Terminate();
            };
        }

        /// <summary>One LED per LED of the model's unit, shown as first read.</summary>
        public bool Initialize(DuplexOperationControl control, DuplexOperationModel model)
        {
            m_DuplexOperationControl = control;
            m_Model = model;
            // The model gets the control before it is asked for any LED count or status.
            m_Model.Initialize(control);
            control.SetFont(this);
            m_CloseButton.Text = control.GetString(GXW3StringID.str_btn_Close);
            // Labels are created only here and numbered from 1. UpdateDisplay asks the model for
            // the state of the LED at each label's position.
            for (int i = 0; i < model.GetCpuLEDCount(); i++)
            {
                Label led = new Label { Name = "LED" + i, Text = (i + 1).ToString(), Size = new Size(40, 24), TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle };
                m_LEDs.Add(led);
                m_LEDPanel.Controls.Add(led);
            }
            // A read and paint happen at once. Otherwise the first read would wait for tick 2, one
            // second later, because tick 1 is odd.
            UpdateDisplay(true);
            m_Timer.Start();
            return true;
        }

        /// <summary>Every tick flips the flashing LEDs; every second tick reads the unit again.</summary>
        private void OnTick(object sender, EventArgs e)
        {
            m_FlashOn = !m_FlashOn;
            // Example: tick 1 sets m_Tick to 1 and only repaints with the flipped phase. Tick 2
            // sets it to 2 and also reads the unit.
            UpdateDisplay(++m_Tick % 2 == 0);
        }

        private void UpdateDisplay(bool bRead)
        {
            if (bRead)
            {
                m_Model.UpdateCPULEDStatus();
                m_Model.UpdateDuplexLEDStatus();
                // The shown text goes in both by value and by ref. If the model leaves szStatus
                // unassigned, the box keeps its current text.
                string szStatus = m_MemCopyText.Text;
                m_Model.DspMemoryCopyProgress(m_MemCopyText.Text, ref szStatus);
                m_MemCopyText.Text = szStatus;
            }
            // Every LED is repainted on every tick, read or not, so flashing LEDs follow m_FlashOn
            // between reads.
            for (int i = 0; i < m_LEDs.Count; i++)
            {
                m_LEDs[i].BackColor = LEDColor(m_Model.GetCPULEDState(i), m_FlashOn);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer was created without a container and is not in Controls, so it is
                // disposed here explicitly.
                m_Timer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>The colour of an LED in that state; a flashing LED is dark in its off phase.</summary>
        public static Color LEDColor(LED_STATE_CTRL state, bool bFlashOn)
        {
            switch (state)
            {
                case LED_STATE_CTRL.LED_GREEN:
                    return Color.LimeGreen;
                case LED_STATE_CTRL.LED_GREEN_F:
                    return bFlashOn ? Color.LimeGreen : Color.DimGray;
                case LED_STATE_CTRL.LED_RED:
                    return Color.Red;
                case LED_STATE_CTRL.LED_RED_F:
                    return bFlashOn ? Color.Red : Color.DimGray;
                default:
                    // Every other state, off included, shows dark grey, which is the same colour
                    // as a flash's off phase.
                    return Color.DimGray;
            }
        }
    }
}
