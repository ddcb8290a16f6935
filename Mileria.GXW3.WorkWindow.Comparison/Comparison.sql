-- Comparison.db: the comparer table the comparison window (235, FrameAbstraction.FindResultRelation)
-- and the unit parameter summary comparer (110, ComparisonDBAccessor) read. One row per element
-- type (target_type, the classification IDs of 257's ProjectInfo.Project.Types) gives the string ID
-- of its type name on the summary page (result_type, a GXW3StringID; 0 where the string table has
-- none), the service key of its comparer and the service key of the creator of its result page
-- (116 appends "ST" or "Fbd" to a POU's creator key). Keys as ServiceProvider.ProvideService reads them.
CREATE TABLE comparison (
    target_type INTEGER NOT NULL PRIMARY KEY,
    result_type INTEGER NOT NULL,
    comparer_key TEXT NOT NULL,
    control_creator_key TEXT NOT NULL
);
INSERT INTO comparison VALUES
    -- program, FB and function files (106, 121)
    (34611235, 1501002102, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.ProgramFbFunFile.IProgramFbFunFileSummaryComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile.IProgramFileCreator'),
    (34611237, 1501002038, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.ProgramFbFunFile.IProgramFbFunFileSummaryComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile.IFbFileCreator'),
    (34611239, 1501002051, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.ProgramFbFunFile.IProgramFbFunFileSummaryComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile.IFunFileCreator'),
    -- program, FB and function POUs (105, 120)
    (34611231, 1501002099, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.Pou.IPouComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.Pou.IPouCreator'),
    (34611223, 1501002050, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.Pou.IPouComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.Pou.IPouCreator'),
    (34611225, 1501002049, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.Pou.IPouComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.Pou.IPouCreator'),
    -- SFC body (109, 122)
    (34611269, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.SfcSummary.ISfcSummaryDataComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.SfcSummary.ISfcSummaryCreator'),
    -- global and local device comments (065, 113)
    (34611215, 1501002054, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.Device.Comment.IDeviceCommentDataComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Comment.IDeviceCommentControlCreator'),
    (34611213, 1501002063, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.Device.Comment.IDeviceCommentDataComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Comment.IDeviceCommentControlCreator'),
    -- recording setting (050, 069)
    (34611397, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.Recording.IRecordingDataComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.Recording.IRecordingControlCreator'),
    -- units, adapters and the high-speed I/O addition under a unit folder (104; 110 collects them by these comparers;
    -- a unit's result page is the parameter list, 119)
    (34611391, 1501002153, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.Parameter.IUnitParameterDataComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.Parameter.IParameterControlCreator'),
    (34611409, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.Parameter.IAdapterDataComparer', ''),
    (34611421, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.Parameter.IHighSpeedIOAdditionDataComparer', ''),
    -- the unit parameter folder: its units side by side (110)
    (34611371, 1501002153, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.UnitParameterSummary.IUnitParameterSummaryComparer', ''),
    -- motion setting: axes, axis groups, cam profiles, motion system and add-on parameters (047, 118)
    (34611387, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.MotionParameterData.IAxisDataComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData.IAxisDataControlCreator'),
    (34611383, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.MotionParameterData.IAxisGroupDataComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData.IAxisGroupDataControlCreator'),
    (34611377, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.MotionParameterData.IOperateProfileDataComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData.IOperateProfileDataControlCreator'),
    (34611369, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.MotionParameterData.IMotionSystemParameterComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData.IMotionSystemParameterControlCreator'),
    (34611361, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.MotionParameterData.IAddonParameterComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData.IAddonParameterControlCreator'),
    -- FBD body, as the POU comparer (105) compares a POU's bodies (102)
    (34611267, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.FBD.IFBDDataComparer', ''),
    -- ladder body (103, its result page 117)
    (34611227, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.Ladder.ILDDataComparer', 'Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder.ILDControlCreator');
-- second_comparison: the comparers the SFC summary comparer (109) compares an SFC POU's bodies
-- with (its SFC body, then its action and transition bodies).
CREATE TABLE second_comparison (
    target_type INTEGER NOT NULL PRIMARY KEY,
    result_type INTEGER NOT NULL,
    comparer_key TEXT NOT NULL,
    control_creator_key TEXT NOT NULL
);
INSERT INTO second_comparison VALUES
    -- SFC body (108)
    (34611269, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.SFC.ISFCDataComparer', ''),
    -- FBD body (102)
    (34611267, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.FBD.IFBDDataComparer', ''),
    -- ladder body (103)
    (34611227, 0, 'Mileria.GXW3.Controller.Comparison.Managed.Comparers.Ladder.ILDDataComparer', '');
