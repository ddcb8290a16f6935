using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Mileria.Taldero.Entity;
using Mileria.Taldero.Exception;
using Mileria.Taldero.Properties;
using Mileria.Taldero.Utility;

using Mileria.Taldero.VerifyData;
using Mileria.Taldero.VerifyData.DevCmnt;
using Mileria.Taldero.VerifyData.Label;
using Mileria.Taldero.VerifyData.Ladder;
using Mileria.Taldero.VerifyData.Sfc;
using Mileria.Taldero.VerifyData.St;

namespace Mileria.Taldero
{
    /// <summary>
    /// 照合結果画面
    /// Main window: takes the two files of the arguments, picks the diff manager of their data kind,
    /// runs the diff and shows its result.
    /// </summary>
    public class VerifyImageViewForm : Form
    {
        /// <summary>照合画面情報: the two files compared and what the diff managers need to know of them.</summary>
        public class VerifyInfo
        {
            public string SrcFilePath = string.Empty;
            public string DstFilePath = string.Empty;
            public string SrcDataName = string.Empty;
            public string DstDataName = string.Empty;
            public string SrcDataNameAddInfo = string.Empty;
            public string DstDataNameAddInfo = string.Empty;
            public string SrcModificationDate = string.Empty;
            public string DstModificationDate = string.Empty;
            public string SrcPrjPath = string.Empty;
            public string DstPrjPath = string.Empty;
            public string SrcPrjName = string.Empty;
            public string DstPrjName = string.Empty;
            public DataType DataType = DataType.Unknown;
            /// <summary>Bit 0 set: merge allowed.</summary>
            public int Function;
            /// <summary>Comment number to its column title.</summary>
            public Dictionary<int, string> DicCmntTitle = new Dictionary<int, string>();
        }

        /// <summary>XML namespace of the device comment block (DevCmntDiffManager).</summary>
        private const string DevCmntDataName = "http://www.gallerex.com/xml/projectDeviceCommentLists";

        private readonly VerifyInfo verifyInfo;
        private DiffManager diffManager;
        private VerifyImageManager imageManager;
        private DrawUserControl drawControl;

        public VerifyImageViewForm()
        {
            var args = ArugmentOptionEntity.Instance;
            this.verifyInfo = new VerifyInfo
            {
                SrcFilePath = args.SrcFilePath,
                DstFilePath = args.DstFilePath,
                SrcPrjPath = args.SrcFilePath,
                DstPrjPath = args.DstFilePath,
                SrcPrjName = Path.GetFileName(args.SrcFilePath),
                DstPrjName = Path.GetFileName(args.DstFilePath),
                DataType = args.DataType == DataType.Unknown ? DetectDataType(args.SrcFilePath) : args.DataType,
            };
            for (int number = 1; number <= 16; number++)
            {
                this.verifyInfo.DicCmntTitle[number] = Resources.IDS_GRIDITEM_FLEXGRID_TITLE_COMMENTTITLE + " " + number;
            }

            this.Text = Resources.MessageTitleCommon + " - " + this.verifyInfo.SrcPrjName + " / " + this.verifyInfo.DstPrjName;
            this.Size = new Size(IniFileEntity.Instance.WindowWidth, IniFileEntity.Instance.WindowHeight);
            if (args.HiddenMode)
            {
                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
            }
            this.ShowVerify(this.verifyInfo);
        }

        /// <summary>
        /// Compares the two files of info again and shows the new result (after a merge has rewritten
        /// them, LadderDrawUserControl.OnMerge).
        /// </summary>
        public void RefreshTabPage(VerifyInfo info)
        {
            this.Controls.Remove(this.drawControl);
            this.drawControl.ClosePrintPreviewDlg();
            this.drawControl.Dispose();
            this.diffManager.EndProc();
            this.diffManager.Dispose();
            this.ShowVerify(info);
        }

        /// <summary>Runs the diff of the data kind and puts the kind's drawing control in the window.</summary>
        private void ShowVerify(VerifyInfo info)
        {
            this.diffManager = CreateDiffManager(info.DataType);
            this.diffManager.StartProc();
            this.diffManager.DoDiff(ref info);

            this.imageManager = CreateImageManager(info.DataType, this.diffManager);
            this.imageManager.VerifyInfo = info;
            this.imageManager.DataName = string.IsNullOrEmpty(info.SrcDataName) ? info.SrcPrjName : info.SrcDataName;
            this.drawControl = CreateDrawControl(info.DataType, this.imageManager);
            // The display lists are made (Draw) before the control is placed, whose size changes
            // redraw the images from them.
            this.drawControl.Draw();
            this.drawControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.drawControl);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            this.drawControl.ProcessCmdKeyFotToolStrip(keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>The diff manager of the data kind; kinds whose manager is not in this build are refused.</summary>
        internal static DiffManager CreateDiffManager(DataType dataType)
        {
            switch (dataType)
            {
                case DataType.DevComment:
                    return new DevCmntDiffManager();
                case DataType.LabelGlobal:
                case DataType.LabelProg:
                case DataType.LabelFB:
                case DataType.LabelFUN:
                case DataType.LabelStruct:
                    return new LabelDiffManager();
                case DataType.Ladder:
                    return new LadderDiffManager();
                case DataType.Sfc:
                    return new SfcDiffManager();
                case DataType.St:
                    return new StDiffManager();
                default:
                    // FBD: its view is built (FbdDrawUserControl) but the first commit holds no FBD diff manager.
                    throw new VerifyUnsupportedDataKind();
            }
        }

        /// <summary>The image manager of the data kind: images for ladder and SFC, the text rows for ST, the grid for comments and labels.</summary>
        internal static VerifyImageManager CreateImageManager(DataType dataType, DiffManager diffManager)
        {
            switch (dataType)
            {
                case DataType.Ladder:
                    return new LadderVerifyImageManager(diffManager);
                case DataType.Sfc:
                    return new SfcVerifyImageManager(diffManager);
                case DataType.St:
                    return new StVerifyImageManager(diffManager);
                default:
                    return new GridItemVerifyImageManager(diffManager);
            }
        }

        /// <summary>The drawing control of the data kind.</summary>
        internal static DrawUserControl CreateDrawControl(DataType dataType, VerifyImageManager imageManager)
        {
            switch (dataType)
            {
                case DataType.DevComment:
                    return new DevCmntDrawUserControl(imageManager);
                case DataType.Ladder:
                    return new LadderDrawUserControl(imageManager);
                case DataType.Sfc:
                    return new SfcDrawUserControl(imageManager);
                case DataType.St:
                    return new StDrawUserControl(imageManager);
                default:
                    return new LabelDrawUserControl(imageManager);
            }
        }

        /// <summary>Data kind of an exported project XML (device comments or labels) that the arguments did not name (/D: names FBD, ladder, SFC and ST only).</summary>
        internal static DataType DetectDataType(string filePath)
        {
            try
            {
                var document = new XmlDocument();
                document.Load(filePath);
                const string Project = "/*[local-name()='project']";
                foreach (XmlElement data in document.SelectNodes(Project + "/*[local-name()='addData']/*[local-name()='data']"))
                {
                    if (data.GetAttribute("name") == DevCmntDataName)
                    {
                        return DataType.DevComment;
                    }
                }
                // Labels: global labels under instances, local labels by the kind of their POU, structures under dataTypes.
                if (document.SelectSingleNode(Project + "/*[local-name()='instances']//*[local-name()='globalVars']") != null)
                {
                    return DataType.LabelGlobal;
                }
                var pou = document.SelectSingleNode(Project + "/*[local-name()='types']/*[local-name()='pous']/*[local-name()='pou']") as XmlElement;
                if (pou != null)
                {
                    switch (pou.GetAttribute("pouType"))
                    {
                        case "program":
                            return DataType.LabelProg;
                        case "functionBlock":
                            return DataType.LabelFB;
                        case "function":
                            return DataType.LabelFUN;
                    }
                }
                if (document.SelectSingleNode(Project + "/*[local-name()='types']/*[local-name()='dataTypes']/*[local-name()='dataType']") != null)
                {
                    return DataType.LabelStruct;
                }
            }
            catch (XmlException)
            {
            }
            return DataType.Unknown;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            this.drawControl.ClosePrintPreviewDlg();
            IniFileEntity.Instance.SaveIniFile(this.Width, this.Height);
            this.diffManager.EndProc();
            this.diffManager.Dispose();
            base.OnFormClosed(e);
        }
    }
}
