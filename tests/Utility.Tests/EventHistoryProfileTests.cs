/*
 * Builds a profile in the profile database under a path, then opens an event history analysis on
 * that same path and checks what it reads back. The first test fills the DiagnosticMethod part of
 * the hardware section, and the second uses a path for which nothing was added. Each test ends
 * with DeleteNativeProfileAnalysis to release the native analysis.
 */
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;
using Xunit;

namespace Utility.Tests
{
    public unsafe class EventHistoryProfileTests
    {
        [Fact]
        public void UnitsOfTheDiagnosticMethodPartAreListedByName()
        {
            CMSF_Profile_ProfileData* profile = ProfileDatabase.Open("/profiles/event_history.xml");
            CMSF_Profile_SectionInfo* hardware = ProfileDatabase.AddSection(profile, 2, "HardwareSec", null);
            CMSF_Profile_PartInfo* method = ProfileDatabase.AddPart(hardware, 13, "DiagnosticMethod", null);
            foreach (string label in new[] { "P_GetErrorInfo", "CPU", "Power" })
            {
                // Each element gets one item of type 4 whose text is the element label followed by
                // " unit".
                CMSF_Profile_ElemInfo* elem = ProfileDatabase.AddElem(method, 4, label);
                ProfileDatabase.SetText(ProfileAnalyzerNative.AddItem(elem, 4, 1, 0), label + " unit");
            }

            var units = new List<EventHistoryProfileDataAnalysis.ST_UNITINFO>();
            var analysis = new EventHistoryProfileDataAnalysis("/profiles/event_history.xml");
            Assert.True(analysis.GetAllCommonInfoListFromProfile(ref units));
            // Of the three elements only CPU and Power come back, in the order they were added;
            // the P_GetErrorInfo element is not listed as a unit.
            Assert.Equal(new[] { "CPU unit", "Power unit" }, units.ConvertAll(u => u.szName));
            analysis.DeleteNativeProfileAnalysis();
        }

        [Fact]
        public void ProfileWithoutHardwareSectionGivesNoJumpTargets()
        {
            var jumps = new List<EventHistoryProfileDataAnalysis.ST_JUMPDISPINFO>();
            var analysis = new EventHistoryProfileDataAnalysis("/profiles/no_hardware.xml");
            // With no hardware section the call still reports success and leaves the list empty.
            Assert.True(analysis.GetAnalysisJumpInfo(ref jumps));
            Assert.Empty(jumps);
            analysis.DeleteNativeProfileAnalysis();
        }
    }
}
