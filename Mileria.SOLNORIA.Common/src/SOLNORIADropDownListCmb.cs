/*
 * Combo box that only allows picking from its list, bound to KeyValue items that show their Value
 * and carry their Key. SetData binds a list and chooses the first selection; the Selected
 * properties read the current item back as a KeyValue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.SOLNORIA.Common
{
    public class SOLNORIADropDownListCmb : ComboBox
    {
        private System.ComponentModel.IContainer components;

        public SOLNORIADropDownListCmb()
        {
            InitializeComponent();
            ValueMember = "Key";
            DisplayMember = "Value";
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public void SetData(List<KeyValue> list, string value = null)
        {
            DataSource = list;
            // With a value given, the first item whose Value matches it exactly is chosen;
            // otherwise the first item is chosen when the list is not empty.
            if (!string.IsNullOrEmpty(value))
            {
                if (list != null)
                    SelectedItem = list.Find((o) => { return o.Value == value; });
            }
            else
            {
                if (list != null && 0 < list.Count)
                    SelectedIndex = 0;
            }
        }

        public KeyValue KeyValueSelected { get { return (KeyValue)SelectedItem; } }
        /// <summary>
        /// Throws NullReferenceException when nothing is selected, whereas ValueSelected returns
        /// null in that case.
        /// </summary>
        public int KeySelected { get { return KeyValueSelected.Key; } }
        public string ValueSelected { get { return (KeyValueSelected == null) ? null : KeyValueSelected.Value; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
