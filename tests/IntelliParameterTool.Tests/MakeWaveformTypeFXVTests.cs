using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;

namespace IntelliParameterTool.Tests
{
    /// <summary>
    /// The FXV waveform tool (091), as the parameter window's tool access opens it (ISpecialToolDialog): the channel
    /// grid has one column per channel the parameter names, and OK hands the channel settings back.
    /// </summary>
    public class MakeWaveformTypeFXVTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void ShowsOneColumnPerChannelAndReturnsTheChannelSettings()
        {
            // As the tool access opens a tool: Initialize with the parameter's input, ShowDialog, GetOutputData.
            MakeWaveformTypeFXV tool = new MakeWaveformTypeFXV();
            ISpecialToolDialog dialog = tool;

            Dictionary<string, List<string>> input = new Dictionary<string, List<string>>();
            input.Add("IN1", new List<string> { "0,0" });
            input.Add("IN2", new List<string> { "FX5-4DA" });
            input.Add("IN3", new List<string> { "0" });
            input.Add("IN4", new List<string> { "0" });
            input.Add("IN100", new List<string> { "4" });
            input.Add("IN101", new List<string>());
            input.Add("IN102", new List<string>());
            input.Add("IN103", new List<string>());

            int columns = 0;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && f.GetType().Name == "MakeWaveformTypeFXV")
                    {
                        timer.Stop();
                        columns = Field<C1FlexGrid>(f, "gridChSetting").Cols.Count;
                        Field<Button>(f, "buttonOK").PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            Assert.True(dialog.Initialize(input));
            tool.ShowDialog();
            timer.Dispose();

            Assert.Equal(5, columns);
            Dictionary<string, List<string>> output = dialog.GetOutputData();
            // IN<channel><row>: the four channels' seven settings, each start address at its default.
            Assert.True(output.ContainsKey("IN47"));
            Assert.False(output.ContainsKey("IN51"));
            Assert.Equal(new[] { "10000" }, output["IN14"].ToArray());
            Assert.Equal(new[] { "4" }, output["IN100"].ToArray());
        }
    }
}
