using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Parameter.Tests
{
    /// <summary>
    /// Drives a tool dialog the way the intelligent parameter window does: ShowDialog, then a
    /// button; message boxes it raises are counted and closed, and a dialog still open afterwards
    /// is cancelled.
    /// </summary>
    internal static class ToolDialogHost
    {
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>Shows the dialog, runs act once it is up; returns its result and the number of message boxes.</summary>
        public static DialogResult Run(Form dialog, Action act, out int messageBoxes)
        {
            int boxes = 0;
            bool acted = false;
            using (var closer = new Timer { Interval = 150 })
            using (var actor = new Timer { Interval = 400 })
            {
                closer.Tick += (s, e) =>
                {
                    var others = Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToList();
                    foreach (var box in others) { boxes++; box.Close(); }
                    if (acted && others.Count == 0 && dialog.Visible) dialog.Close();
                };
                actor.Tick += (s, e) => { actor.Stop(); act(); acted = true; };
                dialog.Shown += (s, e) => actor.Start();
                closer.Start();
                var result = dialog.ShowDialog();
                messageBoxes = boxes;
                return result;
            }
        }

        public static void ClickOk(Form dialog) => Field<Button>(dialog, "okButton").PerformClick();
    }
}
