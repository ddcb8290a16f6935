/*
 * Compares the device comments of two XML project files and produces a sorted list of per-comment
 * differences. The overrides of GridItemDiffManager split the work: OverFileSizeCheckXML caps the
 * number of comment elements, LoadXML deserializes a file and flattens its device lists into
 * ProjectIF.DicDevice, and DoDiff or DoSimpleDiff then compare the source and destination
 * projects. Each difference goes through AddDiffResult into DiffResultList and is flagged in
 * BitDiffSub and BitCommentNum. DecomposeDevice splits device names into sort keys (display order,
 * module, device and bit number) using three prefix tables, which DoDiff fills before comparing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Globalization;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.Taldero.Exception;
using Mileria.Taldero.Utility;
using Mileria.Taldero.VerifyData.GridItem;
using Mileria.Taldero.VerifyData.GridItem.IF;
using Mileria.Taldero.Properties;
using System.IO;
using System.Text;
using System.Xml.Schema;

namespace Mileria.Taldero.VerifyData.DevCmnt
{
    /// <summary>
    /// Results of comparison of device comment
    /// </summary>
    public class DevCmntDiffManager : GridItemDiffManager
    {
        #region Structure
        /// <summary>
        /// Device information
        /// </summary>
        private struct DeviceInfo
        {
            /// <summary>
            /// Display order
            /// </summary>
            public int Order;
            /// <summary>
            /// Is hexadecimal notation
            /// </summary>
            public bool IsHex;
            /// <summary>
            /// Whether to use bit
            /// </summary>
            public bool IsUseBit;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="order"></param>
            public DeviceInfo(int order, bool isHex, bool isUseBit)
            {
                // The lookup loops below create new DeviceInfo() with Order 0 and both flags false
                // only as the out target of TryGetValue, which overwrites it.
                Order = order;
                IsHex = isHex;
                IsUseBit = isUseBit;
            }
        }
        #endregion

        /// <summary>
        /// XMLnamespace
        /// </summary>
        protected const string XmlDevCmntData = "http://www.gallerex.com/xml/projectDeviceCommentLists";

        #region Member variable
        /// <summary>
        /// Device display order dictionary
        /// </summary>
        private Dictionary<string, DeviceInfo> DicComDevInfo = new Dictionary<string, DeviceInfo>();

        /// <summary>
        /// Device display order dictionary(for safe device)
        /// </summary>
        private Dictionary<string, DeviceInfo> DicSafeDevInfo = new Dictionary<string, DeviceInfo>();

        /// <summary>
        /// Device display order dictionary(for link device)
        /// </summary>
        private Dictionary<string, DeviceInfo> DicLinkDevInfo = new Dictionary<string, DeviceInfo>();
        #endregion Member variable

        /// <summary>
        /// Constructor
        /// </summary>
        public DevCmntDiffManager()
            : base()
        {

        }

        /// <summary>
        /// Check file size(for XML file)
        /// <para>Check if the file size exceeds the specified value and return it as an error.</para>
        /// </summary>
        /// <param name="dataType">Data type information</param>
        /// <param name="filePath">File path</param>
        /// <param name="dataName">Comment information name</param>
        /// <returns>true:OK false:NG</returns>
        protected override bool OverFileSizeCheckXML(DataType dataType, string filePath, string dataName)
        {
            // Running total of comment elements read so far; the check below throws before it can
            // pass OverFileSizeMax.
            var commentCount = 0;

            //XML read setting
            var xmlSettings = new XmlReaderSettings
            {
                IgnoreComments = true,//Ignore comments
                IgnoreWhitespace = true//Ignore whitespaces
            };

            // The reader streams the file, so the limit is enforced without loading the whole
            // document; IgnoreComments drops XML comment nodes and has nothing to do with the
            // comment elements counted here.
            using (var reader = XmlReader.Create(filePath, xmlSettings))
            {
                while (reader.Read())
                {
                    if (XmlNodeType.Element == reader.NodeType)
                    {
                        // The match is on the full qualified name and is case-sensitive, so a
                        // prefixed or differently cased element is not counted.
                        if (string.Equals(reader.Name, "comment", StringComparison.InvariantCulture))
                        {
                            //Device comment max +1  > FileSizeMax
                            if (commentCount + 1 > OverFileSizeMax)
                            {
                                // With OverFileSizeMax of 3, the fourth comment element makes 3 +
                                // 1 > 3 true and throws here; the method has no false return, so
                                // callers see either true or this exception.
                                throw new TalderoOverFileSizeException(dataName);
                            }

                            ++commentCount;
                            // A comment element needs no further checks, so the loop goes straight
                            // to the next node.
                            continue;
                        }

                        if(string.Equals(reader.Name, "html", StringComparison.InvariantCulture) && !reader.IsEmptyElement)
                        {
                            // Skip jumps past the whole html subtree, so comment elements nested
                            // inside html are not counted; an empty html element has no subtree
                            // and is left to the normal Read.
                            reader.Skip();
                        }
                    }
                }
            }

            // Reached only after the whole file was read within the limit.
            return true;
        }

        /// <summary>
        /// Load file(for XML file)
        /// <para>Reading XML files.</para>
        /// </summary>
        /// <param name="dataType">Data type information</param>
        /// <param name="filePath">File path</param>
        /// <param name="dataName">Comment information name</param>
        /// <returns>Object that holds XML file content</returns>
        protected override ProjectIF LoadXML(DataType dataType, string filePath, string dataName)
        {
            ProjectIF project = null;

            // Encoding.Unicode is UTF-16 little-endian; this StreamReader constructor still
            // follows a byte order mark if the file starts with one.
            using (StreamReader reader = new StreamReader(filePath, Encoding.Unicode))
            {
                //Deserialize
                project = (ProjectIF)GridItemDiffManager.Serializer.Deserialize(reader);

                // A root with no additional-data list, or with an empty one, is rejected with a
                // localized message instead of producing an empty project.
                if (project.ProjAddData == null)
                {
                    throw new System.Exception(Resources.ErrorMessage_2_9); // don't have supported datatype. 
                }

                if (project.ProjAddData.Count == 0)
                {
                    throw new System.Exception(Resources.ErrorMessage_2_10); // don't have device comment.
                }

                // Device names are keyed case-insensitively, so x10 and X10 from different lists
                // end up in one entry, and later lookups in DoDiff ignore case too.
                project.DicDevice = new Dictionary<string, DevCmntIF>(StringComparer.InvariantCultureIgnoreCase);

                //Additional information acquisition
                for (int addDataNum = project.ProjAddData.Count - 1; addDataNum >= 0; addDataNum--)
                {
                    // Additional-data blocks and their device comment lists are both walked from
                    // last to first; this order decides which comments win when a device appears
                    // more than once (see CollectDevCmnt).
                    ProjAddDataIF addData = project.ProjAddData[addDataNum];

                    //Check if it is a device comment information
                    if (string.Equals(addData.Name, XmlDevCmntData, StringComparison.InvariantCulture)
                        && addData.DevCmntLists != null 
                        && addData.DevCmntLists.Count != 0)
                    {
                        //Device comment information acquisition
                        for (int devCmntNum = addData.DevCmntLists.Count - 1; 0 <= devCmntNum; devCmntNum--)
                        {
                            //Check device comment information name
                            if (string.IsNullOrEmpty(dataName))
                            {//Blank is check around before.
                                // With no name given, the name of the last list in the last
                                // matching block is taken, and from then on only lists with that
                                // exact, case-sensitive name are collected, in this block and in
                                // earlier ones.
                                dataName = addData.DevCmntLists[devCmntNum].Name;
                            }
                            if (string.Equals(addData.DevCmntLists[devCmntNum].Name, dataName, StringComparison.InvariantCulture))
                            {
                                // Several lists with the selected name are all merged into the one
                                // DicDevice.
                                this.CollectDevCmnt(project, addData.DevCmntLists[devCmntNum].DeviceList);
                            }
                        }
                    }
                }

            }

            // DicDevice can still be empty here when no block has the expected namespace or no
            // list has the requested name; DoDiff and DoSimpleDiff treat that as a side with no
            // devices.
            return project;
        }

        /// <summary>
        /// Collect device comment
        /// </summary>
        /// <param name="projectIF">Project information</param>
        /// <param name="deviceList">Device list</param>
        private void CollectDevCmnt(ProjectIF projectIF, List<DeviceIF> deviceList)
        {
            // OrderIndex values continue from the current entry count, so over several calls they
            // stay 0, 1, 2, … in insertion order, which DoDiff later uses as a position for
            // ElementAt.
            var orderIndex = projectIF.DicDevice.Count;//consider multiple device comment items

            for (int i = 0; i < deviceList.Count; i++)
            {
                // Devices with no comments are left out entirely, so they take no order index and
                // appear in no result.
                if (deviceList[i].CommentList != null && deviceList[i].CommentList.Count != 0)
                {
                    // The comment dictionary is built by grouping on Number and keeping the last
                    // item of each group, so a number repeated within one device keeps its later
                    // comment instead of making ToDictionary throw; for example numbers 1, 1, 2
                    // yield two entries, with the second text for 1.
                    DevCmntIF deviceCommentInfo = new DevCmntIF();
                    DevCmntIF existingInfo;
                    // A device already present keeps its first index and only new names consume
                    // the next one: after A(0) and B(1), a further list with B and C gives B index
                    // 1 and C index 2. The indexer assignment below then replaces B's earlier
                    // comments wholesale, and because lists are visited last to first, the list
                    // nearer the top of the file wins.
                    deviceCommentInfo.OrderIndex = projectIF.DicDevice.TryGetValue(deviceList[i].Name, out existingInfo) ? existingInfo.OrderIndex : orderIndex++;

                    //DicDevCmnt = (device comment number : Device comment character string) Dictionary
                    deviceCommentInfo.DicDevCmnt = 
                        //#7337 Report identical device number comment duplicatedly
                        deviceList[i].CommentList.GroupBy(x => x.Number).Select(g => g.Last()).ToDictionary(
                        a => a.Number,
                        a => a.Comment);
                    //Add (device name : device comment information) Dictionary object
                    projectIF.DicDevice[deviceList[i].Name] = deviceCommentInfo;
                }
            }
        }

        /// <summary>
        /// Perform comparison process
        /// </summary>
        protected override void DoDiff()
        {
            // Both dictionaries come from LoadXML, so both projects must be loaded before this
            // runs.
            var srcDic = this.SrcProjectIf.DicDevice;
            var dstDic = this.DstProjectIf.DicDevice;

            // The full comparison and sort happen only when both sides have devices; if one side
            // is empty, every device of the other side is reported whole as SourceOnly or
            // DestinationOnly in dictionary order without sorting; if both are empty nothing is
            // added.
            if (srcDic != null && srcDic.Count != 0
                && dstDic != null && dstDic.Count != 0)
            {
                //Create device comment order dictionary
                this.SetComDevInfo();
                // The tables must be filled before DoDiff(srcDic, dstDic), because DecomposeDevice
                // looks names up in them to get the sort keys. Add throws on a repeated key, so
                // this setup runs once per instance.
                this.SetSafeDevInfo();
                this.SetLinkDevInfo();

                //Device comment comparison
                this.DoDiff(srcDic, dstDic);

                //Sorting comparison results
                this.DiffResultList.Sort((a, b) => 
                    {
                        // Results sort ascending by display order, then module number, device
                        // number, bit number and comment number. A name that matches no table
                        // entry keeps order 0 and -1 for the numbers, so its results come before
                        // those of every table device.
                        int diffOrder = (a.DevOrder == b.DevOrder) ? 0 : ((a.DevOrder < b.DevOrder) ? -1 : 1);
                        if (diffOrder != 0)
                        {
                            return diffOrder;
                        }

                        // Example: J1\X10 (order 29, module 1, device 16) sorts before J2\X0
                        // (order 29, module 2), because modules are compared before device
                        // numbers.
                        int diffModNo = (a.ModNo == b.ModNo) ? 0 : ((a.ModNo < b.ModNo) ? -1 : 1);
                        if (diffModNo != 0)
                        {
                            return diffModNo;
                        }

                        int diffDevNo = (a.DevNo == b.DevNo) ? 0 : ((a.DevNo < b.DevNo) ? -1 : 1);
                        if (diffDevNo != 0)
                        {
                            return diffDevNo;
                        }

                        // BitNo stays -1 for names without a dot part, so D100 sorts before D100.0
                        // and D100.1.
                        int diffBitNo = (a.BitNo == b.BitNo) ? 0 : ((a.BitNo < b.BitNo) ? -1 : 1);
                        if (diffBitNo != 0)
                        {
                            return diffBitNo;
                        }

                        // Last key: the comment number, 1 to 16, of the same device.
                        if (a.CommentNumber != b.CommentNumber)
                        {
                            return (a.CommentNumber < b.CommentNumber) ? -1 : 1;
                        }

                        return 0;
                    }
                );
            }
            else if ((srcDic != null && srcDic.Count != 0) && (dstDic == null || dstDic.Count == 0))
            {
                // The destination is empty here, so each source device goes through
                // AddDeviceOnlyResult, which decomposes the name and emits one SourceOnly result
                // per comment number present from 1 to 16.
                foreach (var srcItem in srcDic)
                {
                    //Register results
                    this.AddDeviceOnlyResult(srcItem.Key, srcItem.Value.DicDevCmnt, DiffTypeKind.SourceOnly);
                }
            }
            else if (srcDic == null || srcDic.Count == 0)
            {
                // Mirror case: only the destination has devices. If neither side has any, nothing
                // is recorded.
                if (dstDic != null && dstDic.Count != 0)
                {
                    foreach (var dstItem in dstDic)
                    {
                        //Register results
                        this.AddDeviceOnlyResult(dstItem.Key, dstItem.Value.DicDevCmnt, DiffTypeKind.DestinationOnly);
                    }
                }
            }
        }

        /// <summary>
        /// Perform comparison process (for device comment)
        /// </summary>
        /// <param name="srcDic">Source device comment information</param>
        /// <param name="dstDic">Destination device comment information</param>
        private void DoDiff(Dictionary<string, DevCmntIF> srcDic, Dictionary<string, DevCmntIF> dstDic)
        {
            // Position in the destination's enumeration up to which entries are already handled;
            // each destination match moves it past the matched entry.
            var diffOrder = 0;//for source order

            foreach (var srcItem in srcDic)
            {
                DevCmntIF dstItem = new DevCmntIF();
                // TryGetValue uses the destination dictionary's case-insensitive comparer from
                // LoadXML, so source and destination names pair up regardless of case.
                if (dstDic.TryGetValue(srcItem.Key, out dstItem) == true)
                {
                    //for output dst only first
                    for (int i = diffOrder; i < dstItem.OrderIndex; i++)
                    {
                        // Destination entries between the previous match and this one are emitted
                        // as DestinationOnly before the comparison. Example: source A, C against
                        // destination A, B, C: A matches at 0 and diffOrder becomes 1; C matches
                        // at 2, so B at position 1 is emitted here, and diffOrder becomes 3.
                        var KeyValue = dstDic.ElementAt(i);
                        this.AddDeviceOnlyResult(KeyValue.Key, KeyValue.Value.DicDevCmnt, DiffTypeKind.DestinationOnly);
                    }

                    //Comparison of device comments
                    this.DoDiffComments(srcItem.Value.DicDevCmnt, dstItem.DicDevCmnt, srcItem.Key);

                    //Update order
                    diffOrder = dstItem.OrderIndex + 1;
                }
                else
                {
                    //Register results//Not found in target
                    this.AddDeviceOnlyResult(srcItem.Key, srcItem.Value.DicDevCmnt, DiffTypeKind.SourceOnly);
                }
            }

            //for output dst only the rest
            for (int i = diffOrder; i < dstDic.Count; i++)
            {
                // Destination entries after the last matched position were not reached by the loop
                // above and are emitted here; with no match at all diffOrder is still 0 and the
                // whole destination is emitted.
                var KeyValue = dstDic.ElementAt(i);
                this.AddDeviceOnlyResult(KeyValue.Key, KeyValue.Value.DicDevCmnt, DiffTypeKind.DestinationOnly);
            }
        }

        /// <summary>
        /// Perform comparison process for simply diff judge
        /// </summary>
        /// <returns>Comparison result(True:Match,False:Unmatch)</returns>
        protected override bool DoSimpleDiff()
        {
            // Stays true when neither side has devices, so two empty projects count as a match.
            var result = true;//initialize match

            //Check device comment comparison object
            if ((this.SrcProjectIf.DicDevice != null && this.SrcProjectIf.DicDevice.Count != 0)
                && (this.DstProjectIf.DicDevice != null && this.DstProjectIf.DicDevice.Count != 0))
            {
                //check count
                if (this.SrcProjectIf.DicDevice.Count != this.DstProjectIf.DicDevice.Count)
                {
                    // Different device counts fail at once, before any comments are read.
                    return false;
                }
                for (var i = 0; i < this.SrcProjectIf.DicDevice.Count; i++)
                {
                    // Devices are paired by position, not by name, so the same devices in a
                    // different order give false.
                    var srcPair = this.SrcProjectIf.DicDevice.ElementAt(i);
                    var dstPair = this.DstProjectIf.DicDevice.ElementAt(i);

                    //Check device name
                    if (string.Equals(srcPair.Key, dstPair.Key, StringComparison.InvariantCultureIgnoreCase))
                    {
                        //Check comments
                        result = this.DoDiffComments(srcPair.Value.DicDevCmnt, dstPair.Value.DicDevCmnt, srcPair.Key, true);
                        // In simple mode DoDiffComments records nothing and returns false at the
                        // first differing or one-sided comment, which ends the check here.
                        if (result == false)
                        {
                            return result;
                        }
                    }
                    else
                    {
                        // The names at the same position differ, ignoring case.
                        return false;
                    }
                }
            }
            else if ((this.SrcProjectIf.DicDevice != null && this.SrcProjectIf.DicDevice.Count != 0)
                || (this.DstProjectIf.DicDevice != null && this.DstProjectIf.DicDevice.Count != 0))
            {
                //Unmatch if only something has target
                return false;
            }

            return result;
        }

        /// <summary>
        /// Perform comparison process (for device comment's value)
        /// </summary>
        /// <param name="srcDic">Source dictionary(device comment number : device comment character string)</param>
        /// <param name="dstDic">Destination dictionary(device comment number : device comment character string)</param>
        /// <param name="itemName">Itemname</param>
        /// <param name="isSimpleDiff">Simple diff judge flag</param>
        /// <returns>Comparison result(True:Match,False:Unmatch)</returns>
        protected bool DoDiffComments(Dictionary<int, string> srcDic, Dictionary<int, string> dstDic, string itemName, bool isSimpleDiff = false)
        {
            // In simple mode the method only reports match or mismatch and leaves the result list
            // and bit fields untouched; in full mode it records every difference and keeps going.
            var result = true;//initialize match
            var diffType = DiffTypeKind.Match;//initialize match
            // The flag turns true only when DecomposeDevice succeeds, so a name it rejects is
            // decomposed again at each later difference and gives the same values each time.
            var convertDevice = false;//Flag for converting device number to digit number
            // Values passed to AddDiffResult until DecomposeDevice fills them: order 0 and -1 for
            // module, device and bit.
            var devOrder = 0;
            var modNo = -1;
            var devNo = (int)-1;
            var bitNo = (short)-1;

            if (srcDic != null && srcDic.Count != 0
                && dstDic != null && dstDic.Count != 0)
            {
                //Perform comparison process (for device comment)
                for (int i = 1; i <= 16; i++)
                {
                    // TryGetValue sets the out value to null when the key is absent, so the
                    // one-sided branches pass string.Empty for the missing side instead of these
                    // variables.
                    string srcCmnt = string.Empty;
                    string dstCmnt = string.Empty;
                    bool haveSrc = srcDic.TryGetValue(i, out srcCmnt);
                    bool haveDst = dstDic.TryGetValue(i, out dstCmnt);
                    if (haveSrc && haveDst)
                    {//source have,destination have
                        // DoDiffString also supplies through diffType the kind of difference
                        // stored with the result.
                        result = this.DoDiffString(srcCmnt, dstCmnt, out diffType, isSimpleDiff);//string comparison
                        if (result == false)
                        {
                            if (isSimpleDiff == false)
                            {//for not simply diff
                                //Device number convert
                                if (convertDevice == false)
                                {
                                    convertDevice = this.DecomposeDevice(itemName, out devOrder, out modNo, out devNo, out bitNo);
                                }

                                this.BitDiffSub |= 2048;//differences in device comments
                                // Bit i - 1 marks comment number i, so comment 1 sets 0x1 and
                                // comment 16 sets 0x8000; the bits accumulate over all devices
                                // compared by this instance.
                                this.BitCommentNum |= (1 << ((int)i - 1));//differences in comment number

                                //Register results
                                this.AddDiffResult(itemName, i, srcCmnt, dstCmnt, diffType, devOrder, modNo, devNo, bitNo);
                            }
                            else
                            {//for simply diff
                                // Simple mode stops at the first differing pair.
                                return result;
                            }
                        }
                    }
                    else if (haveSrc && !haveDst)
                    {//source have,destination not have
                        // The comment exists only in the source and is recorded with an empty
                        // destination string.
                        if (isSimpleDiff == false)
                        {//for not simply diff
                            //Device number convert
                            if (convertDevice == false)
                            {
                                convertDevice = this.DecomposeDevice(itemName, out devOrder, out modNo, out devNo, out bitNo);
                            }

                            this.BitDiffSub |= 2048;//differences in device comments
                            this.BitCommentNum |= (1 << ((int)i - 1));//differences in comment number

                            //Register results
                            this.AddDiffResult(itemName, i, srcCmnt, string.Empty, DiffTypeKind.SourceOnly, devOrder, modNo, devNo, bitNo);
                        }
                        else
                        {//for simply diff
                            return false;
                        }
                    }
                    else if (!haveSrc)
                    {
                        // When neither side has number i, this branch does nothing.
                        if (haveDst)
                        {//source not have,destination have
                            if (isSimpleDiff == false)
                            {//for not simply diff
                                //Device number convert
                                if (convertDevice == false)
                                {
                                    convertDevice = this.DecomposeDevice(itemName, out devOrder, out modNo, out devNo, out bitNo);
                                }

                                this.BitDiffSub |= 2048;//differences in device comments
                                this.BitCommentNum |= (1 << ((int)i - 1));//differences in comment number

                                //Register results
                                this.AddDiffResult(itemName, i, string.Empty, dstCmnt, DiffTypeKind.DestinationOnly, devOrder, modNo, devNo, bitNo);
                            }
                            else
                            {//for simply diff
                                return false;
                            }
                        }
                    }
                }
            }
            else
            {//not simple diff => NG.
                // At least one side has no comments: the other side's comments are reported whole
                // through AddDeviceOnlyResult; if both sides are empty nothing happens and true is
                // returned.
                if ((srcDic != null && srcDic.Count != 0) && (dstDic == null || dstDic.Count == 0))
                {
                    if (isSimpleDiff == false)
                    {//for not simply diff
                        //Register results
                        this.AddDeviceOnlyResult(itemName, srcDic, DiffTypeKind.SourceOnly);
                    }
                    else
                    {//for simply diff
                        return false;
                    }
                }
                else if (srcDic == null || srcDic.Count == 0)
                {
                    if (dstDic != null && dstDic.Count != 0)
                    {
                        if (isSimpleDiff == false)
                        {//for not simply diff
                            //Register results
                            this.AddDeviceOnlyResult(itemName, dstDic, DiffTypeKind.DestinationOnly);
                        }
                        else
                        {//for simply diff
                            return false;
                        }
                    }
                }
            }

            // In full mode this holds the outcome of the last DoDiffString call, or true if none
            // ran; DoDiff ignores it and relies on the recorded results.
            return result;
        }

        /// <summary>
        /// Register differential results (for Only one element)
        /// <para>Register the comparison result in the member.</para>
        /// </summary>
        /// <param name="itemName">Itemname</param>
        /// <param name="diffType">Difference type(Source only or Destination only)</param>
        private void AddDeviceOnlyResult(string itemName, Dictionary<int, string> cmntDic, DiffTypeKind diffType)
        {
            // Reports every comment of a device present on one side only; the name is decomposed
            // once up front and its outputs, even from a failed decomposition, are reused for all
            // comment numbers.
            var devOrder = 0;
            var modNo = -1;
            var devNo = (int)-1;
            var bitNo = (short)-1;

            //Device number convert
            var convertDevice = this.DecomposeDevice(itemName, out devOrder, out modNo, out devNo, out bitNo);

            //Perform comparison process (for device comment)
            for (int i = 1; i <= 16; i++)
            {
                // As in DoDiffComments, only numbers 1 to 16 are emitted, in ascending order; the
                // string for the absent side stays empty.
                string itemValue = string.Empty;
                if (cmntDic.TryGetValue(i, out itemValue))
                {
                    string srcValue = string.Empty;
                    string dstValue = string.Empty;

                    // A diffType other than SourceOnly or DestinationOnly would leave both strings
                    // empty; callers in this class pass only those two.
                    if (DiffTypeKind.SourceOnly == diffType)
                    {
                        srcValue = itemValue;
                    }
                    else if (DiffTypeKind.DestinationOnly == diffType)
                    {
                        dstValue = itemValue;
                    }

                    // Same flags as in DoDiffComments: bit i - 1 of BitCommentNum marks comment
                    // number i.
                    this.BitDiffSub |= 2048;//differences in device comments
                    this.BitCommentNum |= (1 << ((int)i - 1));//differences in comment number

                    //Register results
                    this.AddDiffResult(itemName, i, srcValue, dstValue, diffType, devOrder, modNo, devNo, bitNo);
                }
            }
        }

        /// <summary>
        /// Register differential results(for device comment)
        /// <para>Register the comparison result in the member.</para>
        /// </summary>
        /// <param name="itemName">Itemname</param>
        /// <param name="cmntNum">Comment number</param>
        /// <param name="srcString">Source string</param>
        /// <param name="dstString">Destination string</param>
        /// <param name="diffType">Difference type</param>
        /// <param name="devOrder">Device display order</param>
        /// <param name="modNo">Module number</param>
        /// <param name="devNo">Device number</param>
        /// <param name="bitNo">Bit number</param>
        private void AddDiffResult(string itemName, int cmntNum, string srcString, string dstString, DiffTypeKind diffType, int devOrder, int modNo, int devNo, short bitNo)
        {
            //Create comparison result object
            var gridDiffResult = new GridDiffResult(
                itemName,
                cmntNum,
                srcString,
                dstString,
                diffType,
                devOrder,
                modNo,
                devNo,
                bitNo);

            //ADD comparison result object
            this.DiffResultList.Add(gridDiffResult);

        }

        /// <summary>
        /// Convert device number of character string
        /// </summary>
        /// <param name="itemName">Device number of character string</param>
        /// <param name="devOrder">Device display order</param>
        /// <param name="modNo">Module number</param>
        /// <param name="devNo">Device number</param>
        /// <param name="bitNo">Bit number</param>
        /// <returns>Whether it is a device number(True:Success False:Fail)</returns>
        private bool DecomposeDevice(string itemName, out int devOrder, out int modNo, out int devNo, out short bitNo)
        {
            // The name is upper-cased first, so all prefix and table lookups below ignore case;
            // splitting on the backslash separates a module prefix from the device part.
            string matchItemName = itemName.ToUpper(GXW3CultureInfo.CurrentCulture);
            devOrder = 0;
            modNo = -1;
            devNo = -1;
            bitNo = -1;
            string[] matchString = matchItemName.Split('\\');

            // Exactly one backslash: the first part selects the branch. A name with no backslash
            // uses the common table, and more than one backslash is rejected.
            if (2 == matchString.Length)
            {//include (Backslash)

                // Example: J1\X10 gives module 1 in decimal, then tries the two-letter prefix X1,
                // which is no link device, then X, giving order 29 and hex device number 0x10 =
                // 16.
                if (matchString[0].IndexOf('J') == 0)
                {
                    //J\ start
                    if (!int.TryParse(matchString[0].Substring(1), out modNo))
                    {
                        // A failed parse returns false with modNo already reset to 0 by TryParse.
                        return false;
                    }

                    //Check whether the device name starts with two letters, the module number.
                    for (var i = 2; 0 < i; i--)
                    {
                        // The longer prefix is tried first, so SB and SW are taken whole instead
                        // of being cut to a shorter key.
                        var linkDevName = matchString[1].Substring(0, i);
                        DeviceInfo deviceInfo = new DeviceInfo();
                        if (this.DicLinkDevInfo.TryGetValue(linkDevName, out deviceInfo))
                        {
                            var devNoString = matchString[1].Substring(i);
                            return GetDevNo(devNoString, deviceInfo, out devOrder, out devNo, out bitNo);
                        }
                    }

                    // No link device prefix matched the device part.
                    return false;
                }
                else if (matchString[0].IndexOf("U3E") == 0)
                {
                    //U3E start
                    if (!int.TryParse(matchString[0].Substring(3), NumberStyles.AllowHexSpecifier, null, out modNo))
                    {
                        // The module part after U3E is read as hex, so U3E1F gives 31. This branch
                        // has to come before the plain U branch, because every U3E name also
                        // starts with U.
                        return false;
                    }

                    if (matchString[1].IndexOf('G') == 0)
                    {
                        string devNoString = matchString[1].Substring(1);
                        // Device part G100 gives order 36 and decimal device 100, and because the
                        // bit flag is set, an optional dot suffix is accepted; HG uses order 37
                        // the same way.
                        DeviceInfo deviceInfo = new DeviceInfo(36, false, true);
                        return GetDevNo(devNoString, deviceInfo, out devOrder, out devNo, out bitNo);
                    }
                    else if (matchString[1].IndexOf("HG") == 0)
                    {
                        string devNoString = matchString[1].Substring(2);
                        DeviceInfo deviceInfo = new DeviceInfo(37, false, true);
                        return GetDevNo(devNoString, deviceInfo, out devOrder, out devNo, out bitNo);
                    }

                    //Not device comment
                    return false;
                }
                else if (matchString[0].IndexOf('U') == 0)
                {
                    //U start
                    if (!int.TryParse(matchString[0].Substring(1), NumberStyles.AllowHexSpecifier, null, out modNo))
                    {
                        // Plain U prefix: the module is hex and only G devices are accepted, with
                        // order 35.
                        return false;
                    }

                    if (matchString[1].IndexOf('G') == 0)
                    {
                        string devNoString = matchString[1].Substring(1);
                        DeviceInfo deviceInfo = new DeviceInfo(35, false, true);
                        return GetDevNo(devNoString, deviceInfo, out devOrder, out devNo, out bitNo);
                    }

                    //Not device comment
                    return false;
                }
                else if (matchString[0].IndexOf("BL") == 0)
                {
                    //BL start
                    if (!int.TryParse(matchString[0].Substring(2), out modNo))
                    {
                        // BL modules are decimal; S devices take order 45 and TR devices 46, and
                        // neither accepts a bit suffix.
                        return false;
                    }

                    if (matchString[1].IndexOf('S') == 0)
                    {
                        string devNoString = matchString[1].Substring(1);
                        DeviceInfo deviceInfo = new DeviceInfo(45, false, false);
                        return GetDevNo(devNoString, deviceInfo, out devOrder, out devNo, out bitNo);
                    }
                    else if (matchString[1].IndexOf("TR") == 0)
                    {
                        string devNoString = matchString[1].Substring(2);
                        DeviceInfo deviceInfo = new DeviceInfo(46, false, false);
                        return GetDevNo(devNoString, deviceInfo, out devOrder, out devNo, out bitNo);
                    }

                    //Not device comment
                    return false;
                }
                else if (matchString[0].IndexOf("SA") == 0)
                {
                    // The SA branch leaves modNo at -1. Prefixes of up to three letters are tried
                    // longest first, and the loop bound leaves at least one character for the
                    // number; for example SA\#ST5 matches #ST with order 57 and device 5.
                    int len = Math.Min(3, matchString[1].Length - 1);

                    //Check whether the device name starts with three letters(for only safe devices).
                    for (var i = len; 0 < i; i--)
                    {
                        var safeDevName = matchString[1].Substring(0, i);
                        DeviceInfo deviceInfo = new DeviceInfo();
                        if (this.DicSafeDevInfo.TryGetValue(safeDevName, out deviceInfo))
                        {
                            var devNoString = matchString[1].Substring(i);
                            return GetDevNo(devNoString, deviceInfo, out devOrder, out devNo, out bitNo);
                        }
                    }

                    //Not device comment
                    return false;
                }
            }
            else if (1 == matchString.Length)
            {//exclude (Backslash)

                //can be device
                //Check whether the device name starts with four letters
                for (var i = Math.Min(4, matchString[0].Length - 1); 0 < i; i--)
                {
                    // Prefixes of up to four letters are tried longest first, so LST5 resolves to
                    // LST (order 17) rather than LT or L, and ZR10 to ZR rather than R; the bound
                    // keeps at least one character for the number.
                    var localDevName = matchString[0].Substring(0, i);
                    DeviceInfo deviceInfo = new DeviceInfo();
                    if (this.DicComDevInfo.TryGetValue(localDevName, out deviceInfo))
                    {
                        var devNoString = matchString[0].Substring(i);
                        return GetDevNo(devNoString, deviceInfo, out devOrder, out devNo, out bitNo);
                    }
                }

                //Not device comment
                return false;
            }
            else
            {//never
                // Two or more backslashes.
                return false;
            }

            // Reached only when a two-part name starts with none of the listed prefixes; the
            // outputs keep their initial values and true is returned.
            return true;

        }

        /// <summary>
        /// Get device number
        /// </summary>
        /// <param name="noString">Device number column(device name unnecessary)</param>
        /// <param name="deviceInfo">Display information for device</param>
        /// <param name="devOrder">Display order</param>
        /// <param name="devNo">Device number</param>
        /// <param name="bitNo">Bit number</param>
        /// <returns>Boolean(True:Success False:Fail)</returns>
        private bool GetDevNo(string noString, DeviceInfo deviceInfo, out int devOrder, out int devNo, out short  bitNo)
        {
            // If a parse below fails, TryParse has already reset devNo or bitNo to 0 and devOrder
            // keeps the table order, so a false return leaves values that differ from the initial
            // ones.
            devNo = -1;
            bitNo = -1;
            devOrder = deviceInfo.Order;
 
            // Without the bit flag the whole remainder must be a number, so a dotted form such as
            // X10.1 fails.
            if (!deviceInfo.IsUseBit)
            {
                //include '.'
                if (deviceInfo.IsHex)
                {
                    // Hex parsing accepts only hex digits, with no sign, whitespace or 0x prefix;
                    // X1F gives 31.
                    if (!int.TryParse(noString, System.Globalization.NumberStyles.AllowHexSpecifier, null, out devNo))
                    {
                        return false;
                    }
                }
                else
                {
                    // Decimal parsing uses the current culture with the default integer style, so
                    // surrounding whitespace and a leading sign are accepted.
                    if (!int.TryParse(noString, out devNo))
                    {
                        return false;
                    }
                }
            }
            else
            {
                // With the bit flag the remainder may be device or device.bit; more than one dot
                // fails.
                string[] devNoString = noString.Split('.');
                if (1 == devNoString.Length)
                {
                    if (deviceInfo.IsHex)
                    {
                        if (!int.TryParse(devNoString[0], System.Globalization.NumberStyles.AllowHexSpecifier, null, out devNo))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!int.TryParse(devNoString[0], out devNo))
                        {
                            return false;
                        }
                    }
                }
                else if (2 == devNoString.Length)
                {
                    if (deviceInfo.IsHex)
                    {
                        if (!int.TryParse(devNoString[0], System.Globalization.NumberStyles.AllowHexSpecifier, null, out devNo))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!int.TryParse(devNoString[0], out devNo))
                        {
                            return false;
                        }
                    }
                    // The bit part is always read as hex, even after a decimal device number:
                    // D100.A gives device 100 and bit 10.
                    if (!short.TryParse(devNoString[1], System.Globalization.NumberStyles.AllowHexSpecifier, null, out bitNo))
                    {
                        return false;
                    }
                }
                else
                {//never
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Set device order(for common device)
        /// </summary>
        private void SetComDevInfo()
        {
            // Orders are only sort keys for DoDiff: common devices take 1–28, 38–44, 47 and 48,
            // leaving 29–34 for link devices, 35–37 for U and U3E devices and 45–46 for BL
            // devices. The second argument makes the number hex (X, Y, B, SB, W, SW, U) and the
            // third allows a dot bit suffix (D, #D, W, SW, SD, R, ZR, RD).
            this.DicComDevInfo.Add("X", new DeviceInfo(1, true, false));
            this.DicComDevInfo.Add("Y", new DeviceInfo(2, true, false));
            this.DicComDevInfo.Add("M", new DeviceInfo(3, false, false));
            this.DicComDevInfo.Add("#M", new DeviceInfo(4, false, false));
            this.DicComDevInfo.Add("L", new DeviceInfo(5, false, false));
            this.DicComDevInfo.Add("B", new DeviceInfo(6, true, false));
            this.DicComDevInfo.Add("F", new DeviceInfo(7, false, false));
            this.DicComDevInfo.Add("SB", new DeviceInfo(8, true, false));
            this.DicComDevInfo.Add("V", new DeviceInfo(9, false, false));
            this.DicComDevInfo.Add("#V", new DeviceInfo(10, false, false));
            this.DicComDevInfo.Add("T", new DeviceInfo(11, false, false));
            this.DicComDevInfo.Add("#T", new DeviceInfo(12, false, false));
            this.DicComDevInfo.Add("ST", new DeviceInfo(13, false, false));
            this.DicComDevInfo.Add("#ST", new DeviceInfo(14, false, false));
            this.DicComDevInfo.Add("LT", new DeviceInfo(15, false, false));
            this.DicComDevInfo.Add("#LT", new DeviceInfo(16, false, false));
            this.DicComDevInfo.Add("LST", new DeviceInfo(17, false, false));
            this.DicComDevInfo.Add("#LST", new DeviceInfo(18, false, false));
            this.DicComDevInfo.Add("C", new DeviceInfo(19, false, false));
            this.DicComDevInfo.Add("#C", new DeviceInfo(20, false, false));
            this.DicComDevInfo.Add("LC", new DeviceInfo(21, false, false));
            this.DicComDevInfo.Add("#LC", new DeviceInfo(22, false, false));
            this.DicComDevInfo.Add("D", new DeviceInfo(23, false, true));
            this.DicComDevInfo.Add("#D", new DeviceInfo(24, false, true));
            this.DicComDevInfo.Add("W", new DeviceInfo(25, true, true));
            this.DicComDevInfo.Add("SW", new DeviceInfo(26, true, true));
            this.DicComDevInfo.Add("SM", new DeviceInfo(27, false, false));
            this.DicComDevInfo.Add("SD", new DeviceInfo(28, false, true));
            this.DicComDevInfo.Add("R", new DeviceInfo(38, false, true));
            this.DicComDevInfo.Add("ZR", new DeviceInfo(39, false, true));
            this.DicComDevInfo.Add("RD", new DeviceInfo(40, false, true));
            this.DicComDevInfo.Add("P", new DeviceInfo(41, false, false));
            this.DicComDevInfo.Add("#P", new DeviceInfo(42, false, false));
            this.DicComDevInfo.Add("I", new DeviceInfo(43, false, false));
            this.DicComDevInfo.Add("BL", new DeviceInfo(44, false, false));
            this.DicComDevInfo.Add("J", new DeviceInfo(47, false, false));
            this.DicComDevInfo.Add("U", new DeviceInfo(48, true, false));
        }

        /// <summary>
        /// Set device order(for safe device)
        /// </summary>
        private void SetSafeDevInfo()
        {
            // Safe devices, reached only through an SA prefix, take orders 49–64, so they sort
            // after every common, link and module device.
            this.DicSafeDevInfo.Add("X", new DeviceInfo(49, true, false));
            this.DicSafeDevInfo.Add("Y", new DeviceInfo(50, true, false));
            this.DicSafeDevInfo.Add("M", new DeviceInfo(51, false, false));
            this.DicSafeDevInfo.Add("#M", new DeviceInfo(52, false, false));
            this.DicSafeDevInfo.Add("B", new DeviceInfo(53, true, false));
            this.DicSafeDevInfo.Add("T", new DeviceInfo(54, false, false));
            this.DicSafeDevInfo.Add("#T", new DeviceInfo(55, false, false));
            this.DicSafeDevInfo.Add("ST", new DeviceInfo(56, false, false));
            this.DicSafeDevInfo.Add("#ST", new DeviceInfo(57, false, false));
            this.DicSafeDevInfo.Add("C", new DeviceInfo(58, false, false));
            this.DicSafeDevInfo.Add("#C", new DeviceInfo(59, false, false));
            this.DicSafeDevInfo.Add("D", new DeviceInfo(60, false, true));
            this.DicSafeDevInfo.Add("#D", new DeviceInfo(61, false, true));
            this.DicSafeDevInfo.Add("W", new DeviceInfo(62, true, true));
            this.DicSafeDevInfo.Add("SM", new DeviceInfo(63, false, false));
            this.DicSafeDevInfo.Add("SD", new DeviceInfo(64, false, true));
        }

        /// <summary>
        /// Set device order(for link device)
        /// </summary>
        private void SetLinkDevInfo()
        {
            // Link devices, reached only through a J prefix, take orders 29–34 and all parse hex;
            // only W and SW accept a bit suffix.
            this.DicLinkDevInfo.Add("X", new DeviceInfo(29, true, false));
            this.DicLinkDevInfo.Add("Y", new DeviceInfo(30, true, false));
            this.DicLinkDevInfo.Add("B", new DeviceInfo(31, true, false));
            this.DicLinkDevInfo.Add("SB", new DeviceInfo(32, true, false));
            this.DicLinkDevInfo.Add("W", new DeviceInfo(33, true, true));
            this.DicLinkDevInfo.Add("SW", new DeviceInfo(34, true, true));
        }
    }
}
