/*
 * Loads label definitions from UTF-16 XML exports into flat variable lists and compares a source
 * list with a destination list, recording grid diff rows. LoadXML picks the global, local or
 * structure loader by data type, LoadVariableDetial copies add-on data such as line numbers and
 * comments, and the list is sorted by line number. CollectBlankLine pads missing line numbers with
 * nameless rows. DoDiff pairs variables by name through recursive longest-common-run matching,
 * compares each pair field by field and merges the rows in grid order, while DoSimpleDiff only
 * answers whether the lists match by position. Nested structure assignments, FB assignments and FB
 * initial values reuse the same pair-then-collect pattern.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.IO;
using System.Text;
using Mileria.Taldero.Utility;
using Mileria.Taldero.Exception;
using Mileria.Taldero.Properties;
using Mileria.Taldero.VerifyData.GridItem;
using Mileria.Taldero.VerifyData.LCS;
using Mileria.Taldero.VerifyData.GridItem.IF;
namespace Mileria.Taldero.VerifyData.Label
{
    /// <summary>ラベル差分管理クラスです。</summary>
    public class LabelDiffManager : GridItemDiffManager
    {
        // XMLタグ内容
        /// <summary>PRG POU名</summary>
        protected const string PrgPou = "program";
        /// <summary>FB POU名</summary>
        protected const string FbPou = "functionBlock";
        /// <summary>FUN POU名</summary>
        protected const string FunPou = "function";
        /// <summary>“分類名”VAR_GLOBAL</summary>
        protected const string ClassVarGlobal = "VAR_GLOBAL";
        /// <summary>“分類名”VAR_GLOBAL_CONSTANT</summary>
        protected const string ClassVarGlobalConstant = "VAR_GLOBAL_CONSTANT";
        /// <summary>“分類名”VAR_GLOBAL_RETAIN</summary>
        protected const string ClassVarGlobalRetain = "VAR_GLOBAL_RETAIN";
        /// <summary>“分類名”VAR</summary>
        protected const string ClassVar = "VAR";
        /// <summary>“分類名”VAR_CONSTANT</summary>
        protected const string ClassVarConstant = "VAR_CONSTANT";
        /// <summary>“分類名”VAR_RETAIN</summary>
        protected const string ClassVarRetain = "VAR_RETAIN";
        /// <summary>“分類名”VAR_INPUT</summary>
        protected const string ClassVarInput = "VAR_INPUT";
        /// <summary>“分類名”VAR_OUTPUT</summary>
        protected const string ClassVarOutput = "VAR_OUTPUT";
        /// <summary>“分類名”VAR_OUTPUT_RETAIN</summary>
        protected const string ClassVarOutputRetain = "VAR_OUTPUT_RETAIN";
        /// <summary>“分類名”VAR_IN_OUT</summary>
        protected const string ClassVarInOut = "VAR_IN_OUT";
        /// <summary>“分類名”VAR_PUBLIC</summary>
        protected const string ClassVarPublic = "VAR_PUBLIC";
        /// <summary>“分類名”VAR_PUBLIC_RETAIN</summary>
        protected const string ClassVarPublicRetain = "VAR_PUBLIC_RETAIN";
        /// <summary>NameSpace 行番号</summary>
        protected const string AddDataNameSpaceLineNum = "http://www.gallerex.com/xml/variableLineNumber";
        /// <summary>NameSpace コメント</summary>
        protected const string AddDataNameSpaceComments = "http://www.gallerex.com/xml/variableComments";
        /// <summary>NameSpace 備考</summary>
        protected const string AddDataNameSpaceRemark = "http://www.gallerex.com/xml/variableRemark";
        /// <summary>NameSpace 外部デバイスアクセス</summary>
        protected const string AddDataNameSpaceExtDevAccess = "http://www.gallerex.com/xml/variableExternalDeviceAccess";
        /// <summary>NameSpace システムラベル</summary>
        protected const string AddDataNameSpaceSysLabel = "http://www.gallerex.com/xml/variableSystemLabel";
        /// <summary>NameSpace 構造体デバイス割当</summary>
        protected const string AddDataNameSpaceStructAssign = "http://www.gallerex.com/xml/variableStructDeviceAssignment";
        /// <summary>NameSpace DTV機能</summary>
        protected const string AddDataNameSpaceDTV = "http://www.gallerex.com/xml/variableDtv";
        /// <summary>NameSpace FB初期値</summary>
        protected const string AddDataNameSpaceFBIniVal = "http://www.gallerex.com/xml/variableFbInitialValue";
        /// <summary>NameSpace FBデバイス割当</summary>
        protected const string AddDataNameSpaceFBAssign = "http://www.gallerex.com/xml/variableFbDeviceAssignment";
        /// <summary>コメント列情報の列番加数</summary>
        protected const int CommentColAddValue = 8;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelDiffManager()
        {
        }
        /// <summary>
        /// XMLファイルサイズ上限値判定<BR />
        /// XMLファイルを解析し、IDに紐づくデータの上限値チェックを実行する。
        /// </summary>
        /// <param name="dataType">チェック対象データ種別</param>
        /// <param name="filePath">XMLファイル名</param>
        /// <param name="dataName">チェック対象データ種別名</param>
        /// <returns>true:チェックOK false:チェックオーバー</returns>
        protected override bool OverFileSizeCheckXML(DataType dataType, string filePath, string dataName)
        {
            // Variable, member and comment elements all count toward one shared limit. The file is
            // rejected as soon as the count would exceed OverFileSizeMax.
            int variableCount = 0;
            // The file is streamed with an XmlReader instead of being deserialized, so the limit
            // can be enforced before the object tree is built. Skipping XML comment and whitespace
            // nodes only reduces the number of nodes visited, because only element nodes are
            // counted below.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;

            // XmlReader.Create opens the file by path. A missing file or malformed XML surfaces as
            // an exception from Create or Read and not as a false result, and the using block
            // disposes the reader on both paths.
            using (XmlReader xmlReader = XmlReader.Create(filePath, settings))
            {
                bool isSkipReader = false;
                while(isSkipReader || xmlReader.Read())
                {
                    isSkipReader = false;

                    // Only start tags are counted. End tags arrive as EndElement nodes and a
                    // self-closing tag arrives once as an Element node, so each variable, member
                    // or comment element adds exactly one to the count.
                    if (XmlNodeType.Element == xmlReader.NodeType)
                    {
                        //ラベル(変数)
                        if (string.Equals(xmlReader.Name, "variable", StringComparison.InvariantCulture))
                        {
                            // An exception is thrown rather than false returned, so callers see an
                            // exceeded size as TalderoOverFileSizeException and a normal return
                            // always means the check passed.
                            if (variableCount + 1 > OverFileSizeMax)
                            {
                                throw new TalderoOverFileSizeException(dataName);
                            }
                            else
                            {
                                // The test is count plus one against the limit, so with an
                                // OverFileSizeMax of 3 the third counted element is still accepted
                                // and the fourth throws before it is added.
                                variableCount++;
                            }
                        }
                        //ラベル(メンバ変数)
                        else if (string.Equals(xmlReader.Name, "member", StringComparison.InvariantCulture))
                        {
                            // Members share the counter with variables. A file holding 2 variables
                            // with 2 members each counts 6 elements against the limit.
                            if (variableCount + 1 > OverFileSizeMax)
                            {
                                throw new TalderoOverFileSizeException(dataName);
                            }
                            else
                            {
                                variableCount++;
                            }
                        }
                        //ラベル(コメント)
                        else if (string.Equals(xmlReader.Name, "comment", StringComparison.InvariantCulture))
                        {
                            // Comment elements count as well. Element names are matched
                            // case-sensitively, so a tag spelled with different capitalisation is
                            // not counted at all.
                            if (variableCount + 1 > OverFileSizeMax)
                            {
                                throw new TalderoOverFileSizeException(dataName);
                            }
                            else
                            {
                                variableCount++;
                            }
                        }
                    }
                }
            }

            // Reached only when the count stayed within the limit for the whole file.
            return true;
        }
        /// <summary>
        /// XMLファイル読込
        /// </summary>
        /// <param name="dataType">データ種別</param>
        /// <param name="filePath">フルパスファイル名</param>
        /// <param name="dataName">データ種別名</param>
        /// <returns>XMLのルートオブジェクト</returns>
        protected override ProjectIF LoadXML(DataType dataType, string filePath, string dataName)
        {
            ProjectIF ret = null;
            // Global, local and structure labels sit in different parts of the exported XML, so
            // the data type selects the loader. The program, function block and function kinds
            // share one loader, which branches again on dataType.
            switch (dataType)
            {
                case DataType.LabelGlobal:
                    ret = LoadGlobalLabelXML(filePath, dataName);
                    break;
                case DataType.LabelProg:
                case DataType.LabelFB:
                case DataType.LabelFUN:
                    // dataType is passed on because it decides which POU type is searched and
                    // which interface sections contribute variables.
                    ret = LoadLocalLabelXML(filePath, dataName, dataType);
                    break;
                case DataType.LabelStruct:
                    ret = LoadStructLabelXML(filePath, dataName);
                    break;

            }

            // The list is ordered by grid line number because blank-row filling, the pairing walk
            // and the simple positional diff all assume ascending line order. A variable without a
            // line-number entry keeps whatever default LineNumber the type holds.
            ret.VariableList.Sort((a, b) => {
                // Line numbers are compared in ascending order. List.Sort is not a stable sort, so
                // variables that share a line number can end up in any relative order.
                return a.LineNumber.CompareTo(b.LineNumber);
            });
            return ret;
        }
        /// <summary>
        /// グローバルラベルXML読込
        /// </summary>
        /// <param name="filePath">フルパスファイル名</param>
        /// <param name="dataName">データ種別名</param>
        /// <returns></returns>
        protected ProjectIF LoadGlobalLabelXML(string filePath, string dataName)
        {
            ProjectIF ret = null;

            // The files are read as UTF-16 (Encoding.Unicode).
            using (StreamReader sr = new StreamReader(filePath, Encoding.Unicode))
            {
                // The whole file is deserialized into the project object tree before any structure
                // checks run. The cast requires the root object to be a ProjectIF, and a failure
                // inside Deserialize propagates to the caller unchanged.
                ret = (ProjectIF)Serializer.Deserialize(sr);
                // Each missing level of the global-label structure throws with its own message, so
                // an empty or malformed export fails before any variables are read.
                if (ret.Instances == null)
                {
                    throw new System.Exception(Resources.ErrorMessage_2_6);
                }
                if (ret.Instances.Configurations == null)
                {
                    throw new System.Exception(Resources.ErrorMessage_2_7);
                }
                if (ret.Instances.Configurations.Count == 0)
                {
                    throw new System.Exception(Resources.ErrorMessage_2_8);
                }

                // Only the first configuration is read, and any others are ignored.
                ConfigurationIF configuration = ret.Instances.Configurations.FirstOrDefault();
                // VariableList is replaced with a new list, so anything the deserializer put there
                // is discarded and only variables from matching global blocks remain.
                ret.VariableList = new List<VariableIF>();
                // The blocks are scanned from the last to the first. When dataName is empty it is
                // set to the name of the last block, so that block and any others with the same
                // name are loaded.
                for (int index = configuration.GlobalVarsList.Count - 1; 0 <= index; index--)
                {
                    GlobalVarsIF globalVar = configuration.GlobalVarsList[index];
                    if (String.IsNullOrEmpty(dataName))
                    {
                        dataName = globalVar.Name;
                    }
                    // Names are compared case-sensitively. With blocks named A, B and A in file
                    // order and no dataName given, the scan starts at the last A, so dataName
                    // becomes A, both A blocks are loaded and B is skipped.
                    if (String.Equals(globalVar.Name, dataName, StringComparison.InvariantCulture))
                    {
                        foreach (VariableIF variable in globalVar.VariableList)
                        {
                            // Constant takes precedence over Retain when a block has both flags
                            // set.
                            if (globalVar.Constant)
                            {
                                variable.Class = ClassVarGlobalConstant;
                            }
                            else if (globalVar.Retain)
                            {
                                variable.Class = ClassVarGlobalRetain;
                            }
                            else
                            {
                                variable.Class = ClassVarGlobal;
                            }
                            // Only constant blocks store the initial value as ConstVal, and the
                            // others store it as InitialVal.
                            LoadVariableDetial(variable, globalVar.Constant);
                        }
                        // Blocks are appended in reverse order. The later sort by line number
                        // restores the grid order.
                        ret.VariableList.AddRange(globalVar.VariableList);
                    }
                }
            }

            // When no block matches, the result holds an empty VariableList and no exception is
            // thrown.
            return ret;
        }
        /// <summary>
        /// ローカルラベルXML読込
        /// </summary>
        /// <param name="filePath">フルパスファイル名</param>
        /// <param name="dataName">データ種別名</param>
        /// <param name="dataType">ローカルラベルの種類</param>
        /// <returns></returns>
        protected ProjectIF LoadLocalLabelXML(string filePath, string dataName, DataType dataType)
        {
            ProjectIF ret = null;

            using (StreamReader sr = new StreamReader(filePath, Encoding.Unicode))
            {
                // As in the global loader, the entire file is deserialized first and the types
                // section is then checked level by level, each missing level stopping the load
                // with its own message.
                ret = (ProjectIF)Serializer.Deserialize(sr);
                if (ret.ProjTypes == null)
                {
                    throw new System.Exception(Resources.ErrorMessage_2_1);
                }
                if (ret.ProjTypes.PouList == null)
                {
                    throw new System.Exception(Resources.ErrorMessage_2_2);
                }
                if (ret.ProjTypes.PouList.Count == 0)
                {
                    throw new System.Exception(Resources.ErrorMessage_2_3);
                }
                //POU種別
                string kindPou = string.Empty;
                //FBローカルラベル
                if (DataType.LabelFB == dataType)
                {
                    // Each label kind is mapped to the POU type text that the XML uses, so only
                    // POUs of that kind pass the filter inside the loop below.
                    kindPou = FbPou;
                }
                //ファンクションブロックインスタンス
                else if (DataType.LabelFUN == dataType)
                {
                    kindPou = FunPou;
                }
                //プログラムローカルラベル
                else if (DataType.LabelProg == dataType)
                {
                    kindPou = PrgPou;
                }

                // The deserialized list is replaced so that only variables of the chosen POU end
                // up in the result.
                ret.VariableList = new List<VariableIF>();
                // 要素の削除などを行っているので、後ろ方向からループを行います。
                for (int index = ret.ProjTypes.PouList.Count - 1; 0 <= index; index--)
                {
                    PouIF pou = ret.ProjTypes.PouList[index];
                    // Only POUs of the requested kind are considered. An unrecognized dataType
                    // leaves kindPou empty, which matches no POU unless its type is empty.
                    if (kindPou != pou.PouType)
                    {
                        continue;
                    }

                    // With no name given, the last POU of the requested kind in file order is
                    // chosen.
                    if (String.IsNullOrEmpty(dataName))
                    {
                        dataName = pou.Name;
                    }
                    // With POUs P1 and P2 of the requested kind and no name given, dataName
                    // becomes P2 and only P2 is read. POUs of other kinds never set the name,
                    // because they are skipped before this point.
                    if (pou.Name == dataName)
                    {
                        // A matching POU without an interface section is treated as malformed
                        // input.
                        if (pou.Interface == null)
                        {
                            throw new System.Exception(Resources.ErrorMessage_2_11);
                        }
                        // Local sections are read for all three kinds of POU, unlike the input,
                        // output, in-out and public sections below.
                        if (0 != pou.Interface.LocalVarsList.Count)
                        {
                            // FB/FUN/PRGローカルラベル
                            foreach (LocalVarsIF varRegion in pou.Interface.LocalVarsList)
                            {
                                foreach (VariableIF variable in varRegion.VariableList)
                                {
                                    if (varRegion.Constant)
                                    {
                                        variable.Class = ClassVarConstant;
                                    }
                                    else if ((DataType.LabelFUN != dataType) && varRegion.Retain)
                                    {
                                        // Functions never receive the retain class. A retain local
                                        // region inside a function is reported as plain VAR, so a
                                        // function local that only changes its retain flag
                                        // produces no class difference.
                                        variable.Class = ClassVarRetain;
                                    }
                                    else
                                    {
                                        variable.Class = ClassVar;
                                    }
                                    LoadVariableDetial(variable, varRegion.Constant);
                                }
                                // Each region is appended after its variables receive their class,
                                // so the list holds variables in region order until LoadXML sorts
                                // it by line number.
                                ret.VariableList.AddRange(varRegion.VariableList);
                            }
                        }
                        // Program labels take only local variables. Input and output sections are
                        // read for function blocks and functions.
                        if ((DataType.LabelProg != dataType) &&
                            0 != pou.Interface.InputVarsList.Count)
                        {
                            // FB/FUNローカルラベル
                            foreach (InputVarsIF inputRegion in pou.Interface.InputVarsList)
                            {
                                foreach (VariableIF variable in inputRegion.VariableList)
                                {
                                    // Input variables always get the input class, with no retain
                                    // or constant variant. LoadVariableDetial is called without
                                    // isConstant, so any initial value lands in InitialVal.
                                    variable.Class = ClassVarInput;
                                    LoadVariableDetial(variable);
                                }
                                ret.VariableList.AddRange(inputRegion.VariableList);
                            }
                        }
                        if ((DataType.LabelProg != dataType) &&
                            0 != pou.Interface.OutputVarsList.Count)
                        {
                            // FB/FUNローカルラベル
                            foreach (OutputVarsIF outputRegion in pou.Interface.OutputVarsList)
                            {
                                foreach (VariableIF variable in outputRegion.VariableList)
                                {
                                    // The output-retain class applies only to function blocks. For
                                    // functions, retain outputs are reported as VAR_OUTPUT.
                                    if ((DataType.LabelFB == dataType) &&
                                        outputRegion.Retain)
                                    {
                                        variable.Class = ClassVarOutputRetain;
                                    }
                                    else
                                    {
                                        variable.Class = ClassVarOutput;
                                    }
                                    // Output variables also store their initial value in
                                    // InitialVal, because isConstant is left at its default.
                                    LoadVariableDetial(variable);
                                }
                                ret.VariableList.AddRange(outputRegion.VariableList);
                            }
                        }
                        // In-out and public sections are read only for function blocks.
                        if ((DataType.LabelFB == dataType) &&
                            0 != pou.Interface.InOutVarsList.Count)
                        {
                            // FBローカルラベル
                            foreach (InOutVarsIF inOutRegion in pou.Interface.InOutVarsList)
                            {
                                foreach (VariableIF variable in inOutRegion.VariableList)
                                {
                                    // In-out variables receive a single class, with no retain or
                                    // constant variant.
                                    variable.Class = ClassVarInOut;
                                    LoadVariableDetial(variable);
                                }
                                ret.VariableList.AddRange(inOutRegion.VariableList);
                            }
                        }
                        // The add-data list may be absent, unlike the other section lists, which
                        // are assumed non-null here.
                        if ((DataType.LabelFB == dataType) &&
                            null != pou.Interface.InterfaceAddDataList &&
                            0 != pou.Interface.InterfaceAddDataList.Count)
                        {
                            // FBローカルラベル
                            foreach (InterfaceAddDataIF interfaceAddData in pou.Interface.InterfaceAddDataList)
                            {
                                // Public regions sit inside the interface add-data entries, not
                                // directly in the interface, so each entry is searched for them.
                                if (0 != interfaceAddData.PublicVarsList.Count)
                                {
                                    foreach (PublicVarsIF publicRegion in interfaceAddData.PublicVarsList)
                                    {
                                        foreach (VariableIF variable in publicRegion.VariableList)
                                        {
                                            // Retain public regions get the public-retain class.
                                            // There is no constant variant for public variables,
                                            // so their initial values go to InitialVal.
                                            if (publicRegion.Retain)
                                            {
                                                variable.Class = ClassVarPublicRetain;
                                            }
                                            else
                                            {
                                                variable.Class = ClassVarPublic;
                                            }
                                            LoadVariableDetial(variable);
                                        }
                                        ret.VariableList.AddRange(publicRegion.VariableList);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // With no matching POU, or a matching POU whose sections are all empty, the returned
            // VariableList is empty.
            return ret;
        }

        /// <summary>
        /// 構造体ラベルXML読込
        /// </summary>
        /// <param name="filePath">フルパスファイル名</param>
        /// <param name="dataName">データ種別名</param>
        /// <returns></returns>
        protected ProjectIF LoadStructLabelXML(string filePath, string dataName)
        {
            ProjectIF ret = null;

            using (StreamReader sr = new StreamReader(filePath, Encoding.Unicode))
            {
                ret = (ProjectIF)Serializer.Deserialize(sr);
                if (ret.ProjTypes == null)
                {
                    throw new System.Exception(Resources.ErrorMessage_2_1);
                }
                // Structure labels come from the data type list in the types section. A missing or
                // empty list throws with its own message before any structure is read.
                if (ret.ProjTypes.DataTypeList == null)
                {
                    throw new System.Exception(Resources.ErrorMessage_2_12);
                }
                if (ret.ProjTypes.DataTypeList.Count == 0)
                {
                    throw new System.Exception(Resources.ErrorMessage_2_13);
                }

                ret.VariableList = new List<VariableIF>();
                // 要素の削除などを行っているので、後ろ方向からループを行います。
                for (int index = ret.ProjTypes.DataTypeList.Count - 1; 0 <= index; index--)
                {
                    // This local dataType is a structure definition read from the file and not the
                    // DataType enum that the other loaders receive.
                    DataTypeIF dataType = ret.ProjTypes.DataTypeList[index];
                    // With no name given, the last structure definition in the file is chosen.
                    if (String.IsNullOrEmpty(dataName))
                    {
                        dataName = ret.ProjTypes.DataTypeList[index].Name;
                    }
                    // The == comparison on names is ordinal and case-sensitive, so only a
                    // structure whose name matches exactly is loaded.
                    if (dataName == dataType.Name)
                    {
                        // A matching data type must have a BaseType with a struct list, otherwise
                        // a NullReferenceException follows.
                        foreach (StructIF structVar in dataType.BaseType.StructList)
                        {
                            foreach (VariableIF variable in structVar.VariableList)
                            {
                                // Structure members receive no Class value here, unlike the
                                // variables of the global and local loaders. Any initial value is
                                // stored in InitialVal, because isConstant keeps its default.
                                LoadVariableDetial(variable);
                            }
                            ret.VariableList.AddRange(structVar.VariableList);
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Variableクラスの詳細読込
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="isConstant"></param>
        protected void LoadVariableDetial(VariableIF variable, bool isConstant = false)
        {
            // A variable without a type element keeps whatever DataType it already holds.
            if (null != variable.VarType)
            {
                // The type is turned into a display string so that data types can be compared as
                // text.
                variable.DataType = variable.VarType.MakeTypeString();
            }
            // Both the initial-value element and its simple value must exist. An initial value
            // that has no simple value leaves ConstVal and InitialVal untouched.
            if (null != variable.InitialValue &&
                null != variable.InitialValue.SimpleValue)
            {
                // isConstant decides which field receives the text, so the same initial text in a
                // constant and a non-constant region is reported in different value columns.
                if (isConstant)
                {
                    variable.ConstVal = variable.InitialValue.SimpleValue.Value;
                }
                else
                {
                    variable.InitialVal = variable.InitialValue.SimpleValue.Value;
                }
            }
            // アドオンデータ
            if (null != variable.VarAddDataList && 0 != variable.VarAddDataList.Count)
            {
                // Entries are handled in file order. If two entries share a namespace the later
                // one overwrites the fields set by the earlier one, and for comments it replaces
                // the whole dictionary.
                foreach (VarAddDataIF varAddData in variable.VarAddDataList)
                {
                    string varAddDataName = varAddData.Name;

                    // Add-on data is dispatched by its namespace name. Unknown namespaces are
                    // ignored, and a section missing its payload leaves the field untouched.
                    switch (varAddDataName)
                    {
                        // 行番号
                        case AddDataNameSpaceLineNum:
                            if (varAddData.VarLineNum == null) { break; }
                            // Without this entry the variable keeps its default line number, which
                            // affects sorting and blank-row filling.
                            variable.LineNumber = varAddData.VarLineNum.Number;
                            break;
                        // コメント
                        case AddDataNameSpaceComments:
                            if (varAddData.VarCmntList == null) { break; }

                            // ToDictionary throws if two comments share the same Number.
                            Func<List<CommentIF>, Dictionary<int, string>> loadCommentDict =
                                (List<CommentIF> cmnts) =>
                                    cmnts.ToDictionary(a => a.Number, b => b.Comment);

                            // A fresh dictionary is created for each comment entry. Its keys name
                            // the comment group: the empty key for the variable itself, a dot and
                            // hex digits for bits, and bracketed index paths for array elements,
                            // optionally followed by a bit suffix.
                            variable.VarCmntDic = new Dictionary<string, Dictionary<int, string>>();
                            // The base comments of the variable use the empty key, which the
                            // array-key sort orders by string comparison.
                            variable.VarCmntDic.Add(string.Empty, loadCommentDict(varAddData.VarCmntList.CommentList));

                            // Bit comment keys are "." plus the bit position in uppercase hex. For
                            // example bit 10 gives ".A". Two entries for the same bit position
                            // would make Add throw.
                            varAddData.VarCmntList.BitCommentList.ForEach(bitCmnts =>
                                variable.VarCmntDic.Add("." + bitCmnts.BitPosition.ToString("X"), loadCommentDict(bitCmnts.CommentList)));

                            // Each top-level array comment starts with a fresh index list. Keys
                            // already present, such as a repeated index path, make Add throw.
                            varAddData.VarCmntList.ArrayCommentList.ForEach(arrayCmnts =>
                                LoadArrayComments(arrayCmnts, new List<long>()).ForEach(arrayCmt =>
                                    variable.VarCmntDic.Add(arrayCmt.Key, arrayCmt.Value)));

                            break;
                        // 備考
                        case AddDataNameSpaceRemark:
                            if (varAddData.VarRemark == null) { break; }
                            // The remark, external access, system label and DTV values are stored
                            // as they are and are later compared with DoDiffString by
                            // DoDiffVariable.
                            variable.Remark = varAddData.VarRemark.Remark;
                            break;
                        // 外部デバイスアクセス
                        case AddDataNameSpaceExtDevAccess:
                            if (varAddData.VarExtDevAccess == null) { break; }
                            variable.ExAccess = varAddData.VarExtDevAccess.ExAccess;
                            break;
                        // システムラベル
                        case AddDataNameSpaceSysLabel:
                            if (varAddData.VarSysLabel == null) { break; }
                            // All three system-label fields are taken from the same entry, so one
                            // entry sets relation, name and attribute together.
                            variable.SysLblRelation = varAddData.VarSysLabel.SysLblRelation;
                            variable.SysLblName = varAddData.VarSysLabel.Name;
                            variable.SysLblAttribute = varAddData.VarSysLabel.SysLblAttribute;
                            break;
                        // 構造体デバイス割当
                        case AddDataNameSpaceStructAssign:
                            if (varAddData.VarStructDevAssign == null) { break; }
                            // The whole structure assignment tree is attached to the variable,
                            // because DoDiffVariable later compares it as a nested tree of members
                            // and array elements.
                            variable.VarStructDevAssign = varAddData.VarStructDevAssign;
                            break;
                        // DTV
                        case AddDataNameSpaceDTV:
                            if (varAddData.VarDtv == null) { break; }
                            variable.IsDtv = varAddData.VarDtv.IsDtv;
                            variable.HNE = varAddData.VarDtv.HNE;
                            break;
                        // FB初期値
                        case AddDataNameSpaceFBIniVal:
                            if (varAddData.VarFbIniVal == null) { break; }
                            // The FB initial-value tree is attached whole as well, and DoDiffFbIni
                            // later compares it by name.
                            variable.FbIniVal = varAddData.VarFbIniVal;
                            break;
                        // FB割当
                        case AddDataNameSpaceFBAssign:
                            // This case tests for non-null instead of breaking early, with the
                            // same effect: a missing payload leaves FbDevAssign unchanged.
                            if (varAddData.VarFbDevAssign != null)
                            {
                                variable.FbDevAssign = varAddData.VarFbDevAssign;
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// This flattens a nested array comment into (key, comments) pairs. The key holds the full
        /// index path in brackets, and bit comments of the element are added with a hex bit suffix.
        /// </summary>
        private List<KeyValuePair<string, Dictionary<int, string>>> LoadArrayComments(ArrayCommentIF arrayCmts, List<long> indices)
        {
            // Each comment list becomes a map from slot number to comment text. Two comments with
            // the same slot number make ToDictionary throw.
            Func<List<CommentIF>, Dictionary<int, string>> loadCommentDict =
                (List<CommentIF> cmnts) =>
                    cmnts.ToDictionary(a => a.Number, b => b.Comment);

            // The index list is shared by the whole recursion. The index of this level is pushed
            // here and popped before returning, so that siblings build correct paths.
            indices.Add(arrayCmts.Index);
            // For example an outer index 2 and an inner index 3 give "2,3", and the element key
            // becomes "[2,3]".
            string arrayCmntKey = string.Join(",", indices);

            // A list of pairs is returned instead of a dictionary, so duplicate keys are detected
            // only when the caller adds them to VarCmntDic.
            List<KeyValuePair<string, Dictionary<int, string>>> addCmntDic =
                new List<KeyValuePair<string, Dictionary<int, string>>>();

            string formatIndex = "[" + arrayCmntKey + "]";
            // The element's own comments come first, then its bit comments, then its nested
            // elements depth first. For index 1 holding index 0, the keys come out as [1], any [1]
            // bit keys, and then [1,0].
            addCmntDic.Add(new KeyValuePair<string, Dictionary<int, string>>(formatIndex, loadCommentDict(arrayCmts.CommentList)));

            foreach (var bitCmnt in arrayCmts.BitCommentList)
            {
                // With path "[2,3]" and bit 15 the key is "[2,3].F".
                var formatBitIndex = "[" + arrayCmntKey + "]" + "." + bitCmnt.BitPosition.ToString("X");
                addCmntDic.Add(new KeyValuePair<string, Dictionary<int, string>>(formatBitIndex, loadCommentDict(bitCmnt.CommentList)));
            }

            foreach (var innerTable in arrayCmts.ArrayCommentList)
            {
                // The same indices list is passed down, so the child builds its path on top of
                // this level's index, which is still at the end of the list.
                addCmntDic.AddRange(LoadArrayComments(innerTable, indices));
            }

            // This pops the index of this level so that the caller's next sibling does not inherit
            // it.
            indices.RemoveAt(indices.Count - 1);
            return addCmntDic;
        }
        /// <summary>
        /// 結果格納(比較キー生成あり
        /// </summary>
        protected override void DoDiff()
        {
            // Both lists come from the loaded projects. DoDiff chooses one of three paths: pair
            // the lists when both have entries, or report every entry as one-sided when only one
            // list has entries.
            List<VariableIF> srcList = SrcProjectIf.VariableList;
            List<VariableIF> dstList = DstProjectIf.VariableList;
            //存在チェックOK
            if (null != srcList && 0 != srcList.Count && null != dstList && 0 != dstList.Count)
            {
                //Lcsの実行(変数名による近似探索)
                DoDiffNameByLcs(srcList, dstList, LcsNameCompareMethod);

                //変数の差分結果格納
                CollectDiffResult(srcList, dstList);
            }
            else if (null != srcList && 0 != srcList.Count && (null == dstList || 0 == dstList.Count))
            {
                // When neither list has entries no branch runs, so no rows are added and no flag
                // bits change.
                foreach (VariableIF obj in srcList)
                {
                    // An inconsistent variable is reported as an inconsistency rather than as
                    // source-only, and the same holds for destination-only entries below.
                    if (!obj.ConsistencyCheck)
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_CONSISTENCY;
                        // Destination-side strings are empty because the destination list is
                        // empty.
                        AddDiffResult(DiffResultList, obj.Name, DiffSubType.CONSISTENCY, string.Empty, string.Empty, DiffTypeKind.SrcInconsistency, obj.LineNumber, ColumnID.COLUMNID_LABELNAME);
                    }
                    else
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                        // Source-only rows put the name in the source text, leave the destination
                        // text empty and use the variable's own line and the label-name column.
                        AddDiffResult(DiffResultList, obj.Name, DiffSubType.NAME, obj.Name, string.Empty, DiffTypeKind.SourceOnly, obj.LineNumber, ColumnID.COLUMNID_LABELNAME);
                    }
                }
            }
            else if ((null == srcList || 0 == srcList.Count) && null != dstList && 0 != dstList.Count)
            {
                // This mirrors the source-only branch for a destination list whose source
                // counterpart is empty or null.
                foreach (VariableIF obj in dstList)
                {
                    if (!obj.ConsistencyCheck)
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_CONSISTENCY;
                        AddDiffResult(DiffResultList, obj.Name, DiffSubType.CONSISTENCY, string.Empty, string.Empty, DiffTypeKind.DstInconsistency, obj.LineNumber, ColumnID.COLUMNID_LABELNAME);
                    }
                    else
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                        // Destination-only rows carry the name in the destination text and use the
                        // destination variable's own line number.
                        AddDiffResult(DiffResultList, obj.Name, DiffSubType.NAME, string.Empty, obj.Name, DiffTypeKind.DestinationOnly, obj.LineNumber, ColumnID.COLUMNID_LABELNAME);
                    }
                }
            }
        }
        /// <summary>
        /// Lcs比較メソッド(変数)
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dest"></param>
        /// <returns></returns>
        public bool LcsNameCompareMethod(VariableIF src, VariableIF dest)
        {
            //変数名が一致するか
            if (String.Equals(src.Name, dest.Name, StringComparison.InvariantCulture))
            {
                // Names must be equal under invariant-culture comparison, which is case-sensitive,
                // so Abc and abc are never paired. Two nameless blank rows compare equal and can
                // be paired, and DoDiffVariable then skips them without adding rows.
                return true;
            }

            return false;
        }
        /// <summary>
        /// 変数名・列挙子名によるLCSの実行
        /// </summary>
        /// <param name="srcList"></param>
        /// <param name="dstList"></param>
        /// <param name="compareMethod"></param>
        /// <param name="srcFixedIndex"></param>
        /// <param name="dstFixedIndex"></param>
        /// <returns></returns>
        protected int DoDiffNameByLcs(List<VariableIF> srcList, List<VariableIF> dstList, Mileria.Taldero.VerifyData.LCS.Lcs<VariableIF>.DelegateLcsCompare compareMethod, int srcFixedIndex = 0, int dstFixedIndex = 0)
        {
            //最長共通部分列の実行
            Lcs<VariableIF> Lcs = new Lcs<VariableIF>(compareMethod);
            // This finds the longest run of entries whose names match. Everything before and after
            // the run is resolved by recursion, so the depth grows with the number of separate
            // matched runs.
            Lcs.Exec(srcList, dstList);

            //共通部分列の長さ１以上ならば、比較結果リストに一致結果登録を行う。
            //二つのリストから、共通部分列を削除したリストの探索を再帰的に行う。
            if (0 < Lcs.Result.Count)
            {
                //共通部分を取得
                List<VariableIF> srcMatchedList = srcList.GetRange(Lcs.Result.SrcIdx, Lcs.Result.Count);
                // GetRange returns new lists that hold the same variable objects, so PairIndex and
                // Results set through them land on the variables of the full lists.
                List<VariableIF> dstMatchedList = dstList.GetRange(Lcs.Result.DestIdx, Lcs.Result.Count);

                //共通部分の比較
                for (int index = 0; index < Lcs.Result.Count; index++)
                {
                    VariableIF srcVariable = srcMatchedList[index];
                    VariableIF dstVariable = dstMatchedList[index];

                    // PairIndex holds the absolute index in the full counterpart list, not the
                    // index in this sub-range. With dstFixedIndex 5, DestIdx 2 and index 1, the
                    // source variable is paired with destination entry 8.
                    srcVariable.PairIndex = Lcs.Result.DestIdx + dstFixedIndex + index;
                    // The destination side records the absolute source index the same way.
                    // CollectDiffResult reads only the source side's PairIndex.
                    dstVariable.PairIndex = Lcs.Result.SrcIdx + srcFixedIndex + index;
                    // Each matched pair is compared in full mode, which appends difference rows to
                    // the source variable's Results for CollectDiffResult to gather later.
                    DoDiffVariable(srcVariable, dstVariable);
                }

                //未探索部分を取得
                List<VariableIF> srcUnknownList1 = Lcs.Result.SrcIdx != 0 ? srcList.GetRange(0, Lcs.Result.SrcIdx) : null;
                // A head segment is searched only when both sides have unmatched entries before
                // the run. If only one side does, those entries stay unpaired and are later
                // reported as one-sided.
                List<VariableIF> dstUnknownList1 = Lcs.Result.DestIdx != 0 ? dstList.GetRange(0, Lcs.Result.DestIdx) : null;
                // The head search keeps the incoming offsets, because the head segment starts at
                // the same absolute position as the current list.
                if (null != srcUnknownList1 && null != dstUnknownList1)
                {
                    //再帰的に探索実行
                    DoDiffNameByLcs(srcUnknownList1, dstUnknownList1, compareMethod, srcFixedIndex, dstFixedIndex);
                }

                //未探索部分を取得
                List<VariableIF> srcUnknownList2 = Lcs.Result.SrcIdx + Lcs.Result.Count < srcList.Count ?
                                                srcList.GetRange(Lcs.Result.SrcIdx + Lcs.Result.Count, srcList.Count - (Lcs.Result.SrcIdx + Lcs.Result.Count)) : null;
                // The tail segment is taken the same way. A side whose run ends at its last entry
                // gets null, and then no tail search runs.
                List<VariableIF> dstUnknownList2 = Lcs.Result.DestIdx + Lcs.Result.Count < dstList.Count ?
                                                dstList.GetRange(Lcs.Result.DestIdx + Lcs.Result.Count, dstList.Count - (Lcs.Result.DestIdx + Lcs.Result.Count)) : null;

                //次の探索時に実リストのインデックスを取得するため、探索済みインデックスを加算する。
                srcFixedIndex = srcFixedIndex + Lcs.Result.SrcIdx + Lcs.Result.Count;
                // The offsets are advanced past the matched run so that indices in the tail
                // segment convert back to full-list indices. With srcFixedIndex 0, SrcIdx 4 and
                // Count 3, the tail starts at absolute index 7.
                dstFixedIndex = dstFixedIndex + Lcs.Result.DestIdx + Lcs.Result.Count;
                if (null != srcUnknownList2 && null != dstUnknownList2)
                {
                    //再帰的に探索実行
                    DoDiffNameByLcs(srcUnknownList2, dstUnknownList2, compareMethod, srcFixedIndex, dstFixedIndex);
                }
            }

            // The method always returns 0, and the value is not used by the callers in this class.
            return 0;
        }
        /// <summary>
        /// 変数の差分結果格納します。<BR />
        /// 変数名でソートされた変数リスト同士の比較結果を、行番号昇順の結果リストに格納していきます。<BR />
        /// </summary>
        /// <param name="srcList">比較元変数リスト</param>
        /// <param name="dstList">比較先変数リスト</param>
        private void CollectDiffResult(List<VariableIF> srcList, List<VariableIF> dstList)
        {
            // This walks the source in order and emits destination-only rows for destination
            // entries skipped between consecutive pairs. The results then follow the row order of
            // both sides. A PairIndex of -1 is treated as having no counterpart.
            int destPairIndex = 0;
            for (int index = 0; index < srcList.Count; index++)
            {
                // A source entry counts as paired only when its PairIndex is not -1. Unpaired
                // entries must therefore carry -1, which the pairing step leaves untouched.
                int srcPairIndex = srcList[index].PairIndex;

                // 対応する変数インスタンスあり
                if (-1 != srcPairIndex)
                {
                    // 対応を取ったインスタンス間に、空白行ありならば同期ために結果リストを追加
                    for (int orphan = destPairIndex; orphan < srcPairIndex; orphan++)
                    {
                        // Destination entries between the previous pair and this one had no source
                        // partner. With destPairIndex 2 and srcPairIndex 5, destination entries 2,
                        // 3 and 4 are reported before this pair's rows.
                        if (!dstList[orphan].ConsistencyCheck)
                        {
                            BitDiffSub |= (int)SubTypeFlagID.FLAGID_CONSISTENCY;
                            AddDiffResult(DiffResultList, dstList[orphan].Name, DiffSubType.CONSISTENCY, string.Empty, string.Empty, DiffTypeKind.DstInconsistency, dstList[orphan].LineNumber, ColumnID.COLUMNID_LABELNAME);
                        }
                        else
                        {
                            BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                            AddDiffResult(DiffResultList, dstList[orphan].Name, DiffSubType.NAME, string.Empty, dstList[orphan].Name, DiffTypeKind.DestinationOnly, dstList[orphan].LineNumber, ColumnID.COLUMNID_LABELNAME);
                        }
                    }

                    // 一致変数の差分情報を追加し、次の探索位置を次の対応を取った位置１つ先に設定
                    DiffResultList.AddRange(srcList[index].Results);
                    // The next orphan scan starts just after this pair. Because the pairing came
                    // from ordered runs, pair indices rise as the source index rises.
                    destPairIndex = srcPairIndex + 1;
                }
                // 対応する変数なしならば、比較元のみのリストを追加
                else
                {
                    // Unpaired source entries are reported at their place in source order, so
                    // their rows stay interleaved with the destination-only rows emitted before
                    // later pairs.
                    if (!srcList[index].ConsistencyCheck)
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_CONSISTENCY;
                        AddDiffResult(DiffResultList, srcList[index].Name, DiffSubType.CONSISTENCY, string.Empty, string.Empty, DiffTypeKind.SrcInconsistency, srcList[index].LineNumber, ColumnID.COLUMNID_LABELNAME);
                    }
                    else
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                        AddDiffResult(DiffResultList, srcList[index].Name, DiffSubType.NAME, srcList[index].Name, string.Empty, DiffTypeKind.SourceOnly, srcList[index].LineNumber, ColumnID.COLUMNID_LABELNAME);
                    }
                }
            }

            // Destination entries after the last pair are destination-only.
            for (int index = destPairIndex; index < dstList.Count; index++)
            {
                if (!dstList[index].ConsistencyCheck)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_CONSISTENCY;
                    AddDiffResult(DiffResultList, dstList[index].Name, DiffSubType.CONSISTENCY, string.Empty, string.Empty, DiffTypeKind.DstInconsistency, dstList[index].LineNumber, ColumnID.COLUMNID_LABELNAME);
                }
                else
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                    AddDiffResult(DiffResultList, dstList[index].Name, DiffSubType.NAME, string.Empty, dstList[index].Name, DiffTypeKind.DestinationOnly, dstList[index].LineNumber, ColumnID.COLUMNID_LABELNAME);
                }
            }
        }

        /// <summary>
        /// 比較結果情報リストに情報追加
        /// </summary>
        /// <param name="list">比較結果情報リスト</param>
        /// <param name="itemName">ラベル変数名</param>
        /// <param name="diffSub">差分サブ種類</param>
        /// <param name="srcString">比較元文字列</param>
        /// <param name="dstString">比較先文字列</param>
        /// <param name="diffType">差分表示種類</param>
        /// <param name="rowNumber">表示行番号</param>
        /// <param name="colID">列ID</param>
        /// <param name="cmntNum">コメント列番号</param>
        private void AddDiffResult(List<GridDiffResult> list, string itemName, DiffSubType diffSub, string srcString, string dstString, DiffTypeKind diffType, int rowNumber, ColumnID colID, int cmntNum = 0)
        {
            // cmntNum keeps its default of 0 for non-comment rows. Only DoDiffComments passes a
            // slot number.
            GridDiffResult obj = new GridDiffResult(itemName, diffSub, srcString, dstString, diffType, rowNumber, colID, cmntNum);

            list.Add(obj);
        }
        /// <summary>
        /// 比較結果情報リストに情報追加
        /// </summary>
        /// <param name="list">比較結果情報リスト</param>
        /// <param name="itemName">ラベル変数名</param>
        /// <param name="diffSub">差分サブ種類</param>
        /// <param name="srcString">比較元文字列</param>
        /// <param name="dstString">比較先文字列</param>
        /// <param name="diffType">差分表示種類</param>
        /// <param name="rowNumber">表示行番号</param>
        /// <param name="colID">列ID</param>
        /// <param name="elem">構造体名.配列名</param>
        /// <param name="cmntNum">コメント列番号</param>
        private void AddDiffResult(List<GridDiffResult> list, string itemName, DiffSubType diffSub, string srcString, string dstString, DiffTypeKind diffType, int rowNumber, ColumnID colID, string elem, int cmntNum = 0)
        {
            GridDiffResult obj = new GridDiffResult(itemName, diffSub, srcString, dstString, diffType, rowNumber, colID, cmntNum);
            // This overload is used for comment rows. Elem receives the comment key, such as
            // [1,2].A, so the row can be tied back to its comment group.
            obj.Elem = elem;

            list.Add(obj);
        }

        /// <summary>
        /// 簡易差分チェックを行う。
        /// </summary>
        /// <returns></returns>
        protected override bool DoSimpleDiff()
        {
            // 戻り値
            bool ret = true;

            //変数リスト
            List<VariableIF> srcList = SrcProjectIf.VariableList;
            List<VariableIF> dstList = DstProjectIf.VariableList;

            // 双方に個数が存在する場合
            if (null != srcList && 0 != srcList.Count && null != dstList && 0 != dstList.Count)
            {
                //変数の個数が不一致であれば強制的に不一致
                if (srcList.Count != dstList.Count)
                {
                    // A count mismatch is enough for a negative answer. Simple mode records no
                    // rows and sets no flag bits on any path.
                    return false;
                }

                for (int index = 0; index < srcList.Count; index++)
                {
                    // 変数名に不一致があれば、処理を終了
                    if (!String.Equals(srcList[index].Name, dstList[index].Name, StringComparison.InvariantCulture))
                    {
                        // The check compares by position, so the same variables in a different
                        // order count as different.
                        return false;
                    }

                    // 各変数比較　問題があれば戻り値返却
                    ret = DoDiffVariable(srcList[index], dstList[index], true);
                    // The first pair that fails ends the check, so the remaining pairs are never
                    // compared.
                    if (!ret) { return ret; }
                }
            }
            //どちらかが個数０
            else if ((null != srcList && 0 != srcList.Count) ||
                (null != dstList && 0 != dstList.Count))
            {
                // One side with entries and the other without is a mismatch. When both sides are
                // empty or null, the method falls through and returns true.
                return false;
            }

            return ret;
        }

        /// <summary>
        /// 共通ラベルの差分比較処理
        /// </summary>
        /// <param name="srcVariable"></param>
        /// <param name="dstVariable"></param>
        /// <param name="isSimpleDiff"></param>
        /// <returns></returns>
        protected bool DoDiffVariable(VariableIF srcVariable, VariableIF dstVariable, bool isSimpleDiff = false)
        {
            bool ret = true;
            DiffTypeKind diffKind = DiffTypeKind.Match;
            // 簡易差分比較
            if (isSimpleDiff)
            {
                // 行番号が異なるなら同期作業が存在するため、一致していない
                if (srcVariable.LineNumber != dstVariable.LineNumber)
                {
                    return false;
                }
            }
            // 変数名がない場合は差分比較しない(空白行)
            else if (String.IsNullOrEmpty(srcVariable.Name))
            {
                // In full mode a nameless blank row ends the comparison with no rows. In simple
                // mode blank rows with equal line numbers go on into the field checks.
                return true;
            }

            //「整合性」の差分情報を追加
            if (srcVariable.ConsistencyCheck == dstVariable.ConsistencyCheck)
            {
                // When both sides are inconsistent, a single inconsistency row is recorded in full
                // mode and no field is compared, and the pair is still reported as matching.
                if (srcVariable.ConsistencyCheck == false)
                {
                    if (!isSimpleDiff)
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_CONSISTENCY;
                        AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.CONSISTENCY, string.Empty, string.Empty, DiffTypeKind.Inconsistency, srcVariable.LineNumber, ColumnID.COLUMNID_LABELNAME);
                    }
                    return true;
                }
            }
            else if (srcVariable.ConsistencyCheck == false && dstVariable.ConsistencyCheck == true)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_CONSISTENCY;
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.CONSISTENCY, string.Empty, string.Empty, DiffTypeKind.SrcInconsistency, srcVariable.LineNumber, ColumnID.COLUMNID_LABELNAME);
                }
                // An inconsistency on only one side stops the comparison of all the remaining
                // fields and returns false in both modes.
                return false;
            }
            else if (srcVariable.ConsistencyCheck == true && dstVariable.ConsistencyCheck == false)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_CONSISTENCY;
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.CONSISTENCY, string.Empty, string.Empty, DiffTypeKind.DstInconsistency, srcVariable.LineNumber, ColumnID.COLUMNID_LABELNAME);
                }
                return false;
            }

            // データタイプの差分比較
            bool isNotEqualsDataType = DoDiffStringIgnoreCase(srcVariable.DataType, dstVariable.DataType, out diffKind, isSimpleDiff);
            // 不一致
            if (!isNotEqualsDataType)
            {
                // isNotEqualsDataType holds the DoDiffStringIgnoreCase result, which is true when
                // the data types match without regard to case. It is kept for the structure
                // assignment check below.
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_DATATYPE;
                    // Full mode records the type difference and goes on to the other fields, so
                    // one pair can produce several rows in its Results.
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.DATATYPE, srcVariable.DataType, dstVariable.DataType, diffKind, srcVariable.LineNumber, ColumnID.COLUMNID_DATATYPE);
                }
                else
                {
                    return isNotEqualsDataType;
                }
            }

            ///////////////
            // クラスの差分比較
            ret = DoDiffString(srcVariable.Class, dstVariable.Class, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_CLASS;
                    // Class strings are set by the loaders, so a variable moved between a retain
                    // region and a plain region shows up here as a class difference.
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.CLASS, srcVariable.Class, dstVariable.Class, diffKind, srcVariable.LineNumber, ColumnID.COLUMNID_CLASS);
                }
                else
                {
                    return ret;
                }
            }

            // デバイスの差分比較
            ret = DoDiffString(srcVariable.Address, dstVariable.Address, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_ASSIGN;
                    // Address differences are placed in the device column at the variable's line.
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.ASSIGN, srcVariable.Address, dstVariable.Address, diffKind, srcVariable.LineNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                }
                else
                {
                    return ret;
                }
            }

            // 構造体デバイス割当の差分比較
            if (!isSimpleDiff)
            {
                // Structure device assignments are compared member by member only when the data
                // types are equal, because members of different types are not comparable by name.
                if (isNotEqualsDataType)
                {
                    DoDiffAssignStruct(srcVariable, srcVariable.VarStructDevAssign, dstVariable.VarStructDevAssign, srcVariable.Name, srcVariable.LineNumber);
                }
            }
            else
            {
                // Simple mode checks the structure assignment whatever the data types are, because
                // a data type mismatch has already returned false above.
                ret = DoSimpleDiffAssignStruct(srcVariable.VarStructDevAssign, dstVariable.VarStructDevAssign);
                if (!ret)
                {
                    return ret;
                }
            }

            ///////////////
            // FB割当の差分比較
            if (!isSimpleDiff)
            {
                // FB assignment differences are added to the source variable's Results under the
                // variable's name and line.
                DoDiffFbAssign(srcVariable, srcVariable.FbDevAssign, dstVariable.FbDevAssign, srcVariable.Name, srcVariable.LineNumber);
            }
            else
            {
                ret = DoSimpleDiffFbAssign(srcVariable.FbDevAssign, dstVariable.FbDevAssign);
                if (!ret)
                {
                    return ret;
                }
            }

            // 定数値の差分比較
            ret = DoDiffString(srcVariable.ConstVal, dstVariable.ConstVal, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_CONSTVALUE;
                    // ConstVal is filled only for constant regions and InitialVal only for others,
                    // so a variable with an initial value that moves between constant and
                    // non-constant regions shows differences in both value columns.
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.CONSTVALUE, srcVariable.ConstVal, dstVariable.ConstVal, diffKind, srcVariable.LineNumber, ColumnID.COLUMNID_DEFAULT_VALUE);
                }
                else
                {
                    return ret;
                }
            }
            // 初期値の差分比較
            ret = DoDiffString(srcVariable.InitialVal, dstVariable.InitialVal, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_INIVALUE;
                    // Initial-value differences go to the initial-value column, separate from the
                    // constant-value column above.
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.INIVALUE, srcVariable.InitialVal, dstVariable.InitialVal, diffKind, srcVariable.LineNumber, ColumnID.COLUMNID_INIT_VALUE);
                }
                else
                {
                    return ret;
                }
            }

            ///////////////
            // FB初期値の差分比較
            if (!isSimpleDiff)
            {
                // FB initial-value differences are added to the source variable's Results, named
                // from the variable and placed at its line.
                DoDiffFbIni(srcVariable, srcVariable.FbIniVal, dstVariable.FbIniVal, srcVariable.Name, srcVariable.LineNumber);
            }
            else
            {
                ret = DoSimpleDiffFbIni(srcVariable.FbIniVal, dstVariable.FbIniVal);
                if (!ret)
                {
                    return ret;
                }
            }

            // コメントの差分比較
            ret = DoDiffComments(srcVariable, srcVariable.VarCmntDic, dstVariable.VarCmntDic, isSimpleDiff);
            // In the full diff a comment difference does not stop later fields from being
            // compared.
            if (isSimpleDiff && !ret) { return ret; }

            // 備考の差分比較
            ret = DoDiffString(srcVariable.Remark, dstVariable.Remark, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_REMARK;
                    // Remark differences go to the memo column.
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.REMARK, srcVariable.Remark, dstVariable.Remark, diffKind, srcVariable.LineNumber, ColumnID.COLUMNID_MEMO);
                }
                else
                {
                    return ret;
                }
            }

            // システムラベルリレーションの差分比較
            ret = DoDiffString(srcVariable.SysLblRelation, dstVariable.SysLblRelation, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_SYSTEMLABEL_RELATION;
                    // The system label relation, name and attribute are compared separately, each
                    // with its own flag and column, so one changed system label can yield up to
                    // three rows.
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.SYSTEMLABEL_RELATION, srcVariable.SysLblRelation, dstVariable.SysLblRelation, diffKind, srcVariable.LineNumber, ColumnID.COLUMNID_SYSTEMLABEL_RELATION);
                }
                else
                {
                    return ret;
                }
            }

            // システムラベル名の差分比較
            ret = DoDiffString(srcVariable.SysLblName, dstVariable.SysLblName, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_SYSTEMLABEL_NAME;
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.SYSTEMLABEL_NAME, srcVariable.SysLblName, dstVariable.SysLblName, diffKind, srcVariable.LineNumber, ColumnID.COLUMNID_SYSTEMLABELNAME);
                }
                else
                {
                    return ret;
                }
            }

            // システムラベル属性の差分比較
            ret = DoDiffString(srcVariable.SysLblAttribute, dstVariable.SysLblAttribute, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_ATTRIBUTE;
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.ATTRIBUTE, srcVariable.SysLblAttribute, dstVariable.SysLblAttribute, diffKind, srcVariable.LineNumber, ColumnID.COLUMNID_ATTRIBUTE);
                }
                else
                {
                    return ret;
                }
            }

            // 外部デバイスアクセスの差分比較
            ret = DoDiffString(srcVariable.ExAccess, dstVariable.ExAccess, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_EXACCESS;
                    // External device access differences go to their own column.
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.EXACCESS, srcVariable.ExAccess, dstVariable.ExAccess, diffKind, srcVariable.LineNumber, ColumnID.COLUMNID_EXACCESS);
                }
                else
                {
                    return ret;
                }
            }

            ///////////////
            // DTVの差分比較
            ret = DoDiffString(srcVariable.IsDtv, dstVariable.IsDtv, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_DTV;
                    // IsDtv and HNE both come from the DTV add-on entry and are compared as
                    // separate text fields.
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.DTV, srcVariable.IsDtv, dstVariable.IsDtv, diffKind, srcVariable.LineNumber, ColumnID.COLUMNID_DTV);
                }
                else
                {
                    return ret;
                }
            }
            ret = DoDiffString(srcVariable.HNE, dstVariable.HNE, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_HNE;
                    AddDiffResult(srcVariable.Results, srcVariable.Name, DiffSubType.HNE, srcVariable.HNE, dstVariable.HNE, diffKind, srcVariable.LineNumber, ColumnID.COLUMNID_HNE);
                }
                else
                {
                    return ret;
                }
            }

            // In full mode this is the result of the last field comparison and not an overall
            // verdict. DoDiffNameByLcs ignores it, and only simple mode relies on it.
            return ret;
        }

        /// <summary>
        /// Compares the comment groups of a paired variable slot by slot. In full mode each
        /// differing slot adds a row to srcVar.Results and sets bits in BitDiffSub and
        /// BitCommentNum, while simple mode returns false at the first difference found.
        /// </summary>
        protected bool DoDiffComments(VariableIF srcVar, Dictionary<string, Dictionary<int, string>> srcDicDic, Dictionary<string, Dictionary<int, string>> dstDicDic, bool isSimpleDiff = false)
        {
            bool ret = true;
            DiffTypeKind diffKind = DiffTypeKind.Match;

            //check CommentList(ArrayCommentList 含む).Key
            List<string> catchCmntKeyList = null;
            // The keys of both sides are merged so that a comment group present on only one side
            // is still reported. When both dictionaries are null there is nothing to compare and
            // the result is a match.
            if (null != srcDicDic && null != dstDicDic)
            {
                // Concat followed by Distinct keeps each key once, and keys found on only one side
                // are included so that they can be reported as one-sided groups.
                catchCmntKeyList = srcDicDic.Select(kv => kv.Key).Concat(dstDicDic.Select(kv => kv.Key)).Distinct().ToList();
            }
            else if (null == srcDicDic && null != dstDicDic)
            {
                catchCmntKeyList = dstDicDic.Select(kv => kv.Key).ToList();
            }
            else if (null != srcDicDic && null == dstDicDic)
            {
                catchCmntKeyList = srcDicDic.Select(kv => kv.Key).ToList();
            }
            else { return ret; }

            // Array keys are ordered by their numeric indices, so "[10]" comes after "[2]" instead
            // of the ordinal string order. Keys without brackets fall back to string comparison.
            catchCmntKeyList.Sort((left, right) =>
            {
                //既存と同じ文字列比較でソート

                int leftBracket = left.IndexOf("[");
                // The close bracket position of each key bounds the index text that is parsed
                // below.
                int rightBracket = left.IndexOf("]");
                int leftBracket2 = right.IndexOf("[");
                int rightBracket2 = right.IndexOf("]");
                // When either key has no brackets, as with the empty base key or a bit key such as
                // .A, plain string comparison decides. The empty key then sorts before any
                // non-empty key.
                if (leftBracket == -1 || rightBracket == -1
                    || leftBracket2 == -1 || rightBracket2 == -1)
                { return string.Compare(left, right); }

                // The text between the brackets is the comma-separated index path. For example
                // "[1,12]" gives "1,12".
                string leftArrfKey = left.Substring(leftBracket + 1, rightBracket - leftBracket - 1);
                string rightArrfKey = right.Substring(leftBracket2 + 1, rightBracket2 - leftBracket2 - 1);

                // The keys [1,12] and [1,2] split into {1,12} and {1,2}. The first indices tie and
                // 2 is less than 12, so [1,2] sorts first.
                string[] splitbyComma1 = leftArrfKey.Split(',');
                string[] splitbyComma2 = rightArrfKey.Split(',');

                for (int count = 0; count < splitbyComma1.Length; count++)
                {
                    // When one key has fewer indices and all shared indices are equal, the tie is
                    // decided by string comparison below.
                    if (count == splitbyComma2.Length) { break; }

                    // Each comma-separated index must parse as an integer, otherwise
                    // Convert.ToInt64 throws a FormatException.
                    long valLeft = System.Convert.ToInt64(splitbyComma1[count]);
                    long valRight = System.Convert.ToInt64(splitbyComma2[count]);

                    if (valLeft != valRight)
                    {
                        if (valLeft < valRight) { return -1; }
                        else { return 1; }
                    }
                } // (end for count)

                // Equal numeric prefixes, including bit suffixes such as ".A", fall through to
                // plain string comparison.
                return string.Compare(left, right);

            });

            foreach (var key in catchCmntKeyList)
            {
                // A key missing from one side yields null there and is then handled as a
                // single-sided group.
                Dictionary<int, string> srcDic;
                if (null == srcDicDic || !srcDicDic.TryGetValue(key, out srcDic))
                {
                    srcDic = null;
                }

                Dictionary<int, string> dstDic;
                if (null == dstDicDic || !dstDicDic.TryGetValue(key, out dstDic))
                {
                    dstDic = null;
                }

                // The row name joins the variable name and the comment key. For example "Var" with
                // key "[1,2].A" gives "Var[1,2].A", and with the empty key it gives "Var".
                string colName = srcVar.Name + key;
                // Every comment row uses the variable's own line, whatever comment group it
                // belongs to. Groups that are empty on both sides match no branch below and
                // produce nothing.
                int srcVarRowNumber = srcVar.LineNumber;

                //双方に要素群が存在したとき
                if (null != srcDic && 0 < srcDic.Count &&
                    null != dstDic && 0 < dstDic.Count)
                {
                    // Comment slots are numbered 1 to 16. Any slot outside that range is never
                    // compared or reported.
                    for (int indexCmnt = 1; indexCmnt <= 16; indexCmnt++)
                    {
                        string valSrcCmnt = string.Empty;
                        string valDstCmnt = string.Empty;

                        // TryGetValue leaves the out string null when a slot is absent, so the
                        // existence flags decide the branch and not the strings.
                        bool existedSrcData = srcDic.TryGetValue(indexCmnt, out valSrcCmnt);
                        bool existedDstData = dstDic.TryGetValue(indexCmnt, out valDstCmnt);
                        //比較元コメント有
                        if (existedSrcData)
                        {
                            // 比較先コメント有
                            if (existedDstData)
                            {
                                // Comment texts are compared with DoDiffString, which also
                                // supplies the diffKind recorded on the row.
                                ret = DoDiffString(valSrcCmnt, valDstCmnt, out diffKind, isSimpleDiff);
                                // 不一致
                                if (!ret)
                                {
                                    if (!isSimpleDiff)
                                    {
                                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_COMMENT;
                                        // Each comment slot sets its own bit. Slot 3 sets bit 2, a
                                        // value of 4, so the mask records which comment columns
                                        // differ.
                                        BitCommentNum |= (1 << (indexCmnt - 1));
                                        // The comment column id is the slot plus
                                        // CommentColAddValue, so slot 1 maps to column 9 and slot
                                        // 16 to column 24.
                                        AddDiffResult(
                                            srcVar.Results, colName, DiffSubType.COMMENT,
                                            valSrcCmnt, valDstCmnt, diffKind, srcVarRowNumber,
                                            (ColumnID)(indexCmnt + CommentColAddValue), key, indexCmnt);
                                    }
                                    else
                                    {
                                        return ret;
                                    }
                                }
                            }
                            // 比較先コメント無
                            else
                            {
                                if (!isSimpleDiff)
                                {
                                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_COMMENT;
                                    BitCommentNum |= (1 << (indexCmnt - 1));
                                    // A slot filled only on the source side is reported as
                                    // SourceOnly, with empty destination text.
                                    AddDiffResult(
                                       srcVar.Results, colName, DiffSubType.COMMENT,
                                       valSrcCmnt, string.Empty, DiffTypeKind.SourceOnly, srcVarRowNumber,
                                       (ColumnID)(indexCmnt + CommentColAddValue), key, indexCmnt);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        //比較元コメント無
                        else
                        {
                            // 比較先コメント有
                            if (existedDstData)
                            {
                                if (!isSimpleDiff)
                                {
                                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_COMMENT;
                                    BitCommentNum |= (1 << (indexCmnt - 1));
                                    // A slot filled only on the destination side is reported as
                                    // DestinationOnly, with empty source text, still on the source
                                    // variable's Results.
                                    AddDiffResult(
                                        srcVar.Results, colName, DiffSubType.COMMENT,
                                        string.Empty, valDstCmnt, DiffTypeKind.DestinationOnly, srcVarRowNumber,
                                        (ColumnID)(indexCmnt + CommentColAddValue), key, indexCmnt);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }

                    }//check each comment
                }
                //比較元コメント要素群のみ存在したとき
                else if(null != srcDic && 0 < srcDic.Count &&
                    (null == dstDic || 0 == dstDic.Count) )
                {
                    // In the simple diff, a comment group on only one side is enough for a
                    // mismatch.
                    if (isSimpleDiff) { return false; }

                    // Each filled slot becomes its own SourceOnly row, so a group with 3 filled
                    // slots produces 3 rows with the same row name.
                    for (int indexCmnt = 1; indexCmnt <= 16; indexCmnt++)
                    {
                        string valSrcCmnt = string.Empty;
                        bool existedSrcData = srcDic.TryGetValue(indexCmnt, out valSrcCmnt);
                        if (existedSrcData)
                        {
                            BitDiffSub |= (int)SubTypeFlagID.FLAGID_COMMENT;
                            BitCommentNum |= (1 << (indexCmnt - 1));
                            AddDiffResult(srcVar.Results, colName, DiffSubType.COMMENT, valSrcCmnt, string.Empty, DiffTypeKind.SourceOnly, srcVarRowNumber, (ColumnID)(indexCmnt + CommentColAddValue), key, indexCmnt);
                        }
                    }
                }
                //比較先コメント要素群のみ存在したとき
                else if (null != dstDic && 0 < dstDic.Count &&
                    (null == srcDic || 0 == srcDic.Count))
                {
                    if (isSimpleDiff) { return false; }

                    // This mirrors the source-only loop. Each filled destination slot becomes a
                    // DestinationOnly row.
                    for (int indexCmnt = 1; indexCmnt <= 16; indexCmnt++)
                    {
                        string valDstCmnt = string.Empty;
                        bool existedDstData = dstDic.TryGetValue(indexCmnt, out valDstCmnt);
                        if (existedDstData)
                        {
                            BitDiffSub |= (int)SubTypeFlagID.FLAGID_COMMENT;
                            BitCommentNum |= (1 << (indexCmnt - 1));
                            AddDiffResult(srcVar.Results, colName, DiffSubType.COMMENT, string.Empty, valDstCmnt, DiffTypeKind.DestinationOnly, srcVarRowNumber, (ColumnID)(indexCmnt + CommentColAddValue), key, indexCmnt);
                        }
                    }
                }
            }

            // In the full diff the value returned is that of the last comparison made, and the
            // caller ignores it unless isSimpleDiff is set.
            return ret;
        }
        /// <summary>
        /// 構造体メンバの差分比較処理
        /// </summary>
        /// <param name="srcMember"></param>
        /// <param name="dstMember"></param>
        /// <param name="baseName"></param>
        /// <param name="rowNumber"></param>
        /// <param name="isSimpleDiff"></param>
        /// <returns></returns>
        protected bool DoDiffStructMember(StructMemberIF srcMember, StructMemberIF dstMember, string baseName, int rowNumber, bool isSimpleDiff = false)
        {
            bool ret = true;
            DiffTypeKind diffKind = DiffTypeKind.Match;
            // 行番号は初期値 0:"表示行番号をそのときの比較インスタンスで参照してくれている前提
            baseName = baseName + "." + srcMember.Name;

            // デバイスの差分比較
            ret = DoDiffString(srcMember.Address, dstMember.Address, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_ASSIGN;
                    // Member rows use a dotted path. Base V and member m give V.m, and the nested
                    // assignment diff below extends that path further.
                    AddDiffResult(srcMember.Results, baseName, DiffSubType.ASSIGN, srcMember.Address, dstMember.Address, diffKind, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                }
                else
                {
                    return ret;
                }
            }

            // 構造体デバイス割当の差分比較
            if (!isSimpleDiff)
            {
                // Recursing into the member's own structure assignment passes the extended path,
                // so deeper members appear as V.m.n at the same parent row.
                DoDiffAssignStruct(srcMember, srcMember.VarStructDevAssign, dstMember.VarStructDevAssign, baseName, rowNumber);
            }
            else
            {
                ret = DoSimpleDiffAssignStruct(srcMember.VarStructDevAssign, dstMember.VarStructDevAssign);
                // In the simple diff the result of the structure assignment is final, because no
                // later field is checked.
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// 構造体割付の簡易差分
        /// </summary>
        /// <param name="srcStruct"></param>
        /// <param name="dstStruct"></param>
        /// <returns></returns>
        protected bool DoSimpleDiffAssignStruct(VarStructDevAssignIF srcStruct, VarStructDevAssignIF dstStruct)
        {
            bool ret = true;
            // Two null assignments count as a match. Only one null is a mismatch, as handled at
            // the end.
            if (null != srcStruct && null != dstStruct)
            {
                if (null != srcStruct.StructMemberList && 0 != srcStruct.StructMemberList.Count &&
                    null != dstStruct.StructMemberList && 0 != dstStruct.StructMemberList.Count)
                {
                    // The simple diff needs equal member counts, and then the members are compared
                    // pairwise after sorting by name.
                    if (srcStruct.StructMemberList.Count != dstStruct.StructMemberList.Count)
                    {
                        return false;
                    }

                    //メンバ変数は、名前の昇順でソートされている前提
                    srcStruct.StructMemberList.Sort((a, b) => {
                        // Both member lists are sorted in place by name, which also changes their
                        // order in the loaded data. Equal member sets then line up index by index.
                        return a.Name.CompareTo(b.Name);
                    });
                    dstStruct.StructMemberList.Sort((a, b) => {
                        return a.Name.CompareTo(b.Name);
                    });

                    //比較元・比較先の昇順を比較するため、比較元・比較先ともにメンバ数で繰り返す
                    for (int index = 0; index < srcStruct.StructMemberList.Count; index++)
                    {
                        // 構造体メンバ名に不一致があれば、処理を終了
                        if (!String.Equals(srcStruct.StructMemberList[index].Name, dstStruct.StructMemberList[index].Name, StringComparison.InvariantCulture))
                        {
                            // After sorting, a name difference at any index means the sets differ.
                            // With {a,c} against {a,b}, the second position fails.
                            return false;
                        }

                        // 各構造体メンバの比較　問題があれば戻り値返却
                        ret = DoDiffStructMember(srcStruct.StructMemberList[index], dstStruct.StructMemberList[index], string.Empty, 0, true);
                        // Each member pair is compared in simple mode with an empty base name and
                        // row 0, because simple mode records no rows.
                        if (!ret) { return ret; }

                    }
                }
                else if (null != srcStruct.StructMemberList && 0 != srcStruct.StructMemberList.Count ||
                    null != dstStruct.StructMemberList && 0 != dstStruct.StructMemberList.Count)
                {
                    // Members on one side only make the assignments differ.
                    return false;
                }

                if (null != srcStruct.StructArray && null != dstStruct.StructArray)
                {
                    DiffTypeKind diffKind = DiffTypeKind.Match;

                    // The word and bit settings of the array must all match as text, checked in
                    // this order, before the elements are looked at.
                    ret = DoDiffString(srcStruct.StructArray.WordAddress, dstStruct.StructArray.WordAddress, out diffKind, true);
                    if (!ret) { return ret; }
                    ret = DoDiffString(srcStruct.StructArray.WordOffset, dstStruct.StructArray.WordOffset, out diffKind, true);
                    if (!ret) { return ret; }
                    ret = DoDiffString(srcStruct.StructArray.IsWordUseBit, dstStruct.StructArray.IsWordUseBit, out diffKind, true);
                    if (!ret) { return ret; }
                    ret = DoDiffString(srcStruct.StructArray.BitAddress, dstStruct.StructArray.BitAddress, out diffKind, true);
                    if (!ret) { return ret; }
                    ret = DoDiffString(srcStruct.StructArray.BitOffset, dstStruct.StructArray.BitOffset, out diffKind, true);
                    if (!ret) { return ret; }

                    if (null != srcStruct.StructArray.ArrayElementList && 0 != srcStruct.StructArray.ArrayElementList.Count &&
                        null != dstStruct.StructArray.ArrayElementList && 0 != dstStruct.StructArray.ArrayElementList.Count)
                    {
                        if (srcStruct.StructArray.ArrayElementList.Count != dstStruct.StructArray.ArrayElementList.Count)
                        {
                            return false;
                        }

                        //配列要素は、インデックスの昇順でソートされている前提
                        srcStruct.StructArray.ArrayElementList.Sort((a, b) => {
                            return a.Index.CompareTo(b.Index);
                        });
                        dstStruct.StructArray.ArrayElementList.Sort((a, b) => {
                            return a.Index.CompareTo(b.Index);
                        });

                        // 配列要素の最初だけ確認(子配列要素を持っている場合はさらに再帰したものと判定させるため)
                        ret = DoSimpleDiffArrayElement(srcStruct.StructArray.ArrayElementList[0], dstStruct.StructArray.ArrayElementList[0]);
                        // Only the first element of each sorted list is compared in depth. The
                        // other elements are covered only by the count check above.
                        if (!ret) { return ret; }
                    }
                    else if (null != srcStruct.StructArray.ArrayElementList && 0 != srcStruct.StructArray.ArrayElementList.Count ||
                        null != dstStruct.StructArray.ArrayElementList && 0 != dstStruct.StructArray.ArrayElementList.Count)
                    {
                        return false;
                    }
                }
                else if (null != srcStruct.StructArray || null != dstStruct.StructArray)
                {
                    // An array on one side only is a mismatch.
                    return false;
                }
            }
            else if (null != srcStruct || null != dstStruct)
            {
                return false;
            }

            return ret;
        }
        /// <summary>
        /// 配列の簡易差分チェック
        /// </summary>
        /// <param name="srcElement"></param>
        /// <param name="dstElement"></param>
        /// <returns></returns>
        protected bool DoSimpleDiffArrayElement(ArrayElementIF srcElement, ArrayElementIF dstElement)
        {
            bool ret = true;

            // Nested element lists are checked first and the element's own structure members after
            // them, mirroring the assignment check one level down.
            if (null != srcElement.ArrayElementList && 0 != srcElement.ArrayElementList.Count &&
                null != dstElement.ArrayElementList && 0 != dstElement.ArrayElementList.Count)
            {
                if (srcElement.ArrayElementList.Count != dstElement.ArrayElementList.Count)
                {
                    return false;
                }

                //配列要素は、インデックスの昇順でソートされている前提
                srcElement.ArrayElementList.Sort((a, b) => {
                    return a.Index.CompareTo(b.Index);
                });
                dstElement.ArrayElementList.Sort((a, b) => {
                    return a.Index.CompareTo(b.Index);
                });

                // 配列要素の最初だけ確認
                ret = DoSimpleDiffArrayElement(srcElement.ArrayElementList[0], dstElement.ArrayElementList[0]);
                // Recursion follows the first element at each depth, so a three-dimensional array
                // is walked along its first index path only.
                if (!ret) { return ret; }
            }
            else if (null != srcElement.ArrayElementList && 0 != srcElement.ArrayElementList.Count ||
                null != dstElement.ArrayElementList && 0 != dstElement.ArrayElementList.Count)
            {
                return false;
            }

            if (null != srcElement.StructMemberList && 0 != srcElement.StructMemberList.Count &&
                null != dstElement.StructMemberList && 0 != dstElement.StructMemberList.Count)
            {
                // Member counts must be equal before the sorted names are compared pairwise.
                if (srcElement.StructMemberList.Count != dstElement.StructMemberList.Count)
                {
                    return false;
                }

                //メンバ変数は、名前の昇順でソートされている前提
                srcElement.StructMemberList.Sort((a, b) => {
                    return a.Name.CompareTo(b.Name);
                });
                dstElement.StructMemberList.Sort((a, b) => {
                    return a.Name.CompareTo(b.Name);
                });

                //比較元・比較先の昇順を比較するため、比較元・比較先ともにメンバ数で繰り返す
                for (int index = 0; index < srcElement.StructMemberList.Count; index++)
                {
                    // 構造体メンバ名に不一致があれば、処理を終了
                    if (!String.Equals(srcElement.StructMemberList[index].Name, dstElement.StructMemberList[index].Name, StringComparison.InvariantCulture))
                    {
                        return false;
                    }

                    // 各構造体メンバの比較　問題があれば戻り値返却
                    ret = DoDiffStructMember(srcElement.StructMemberList[index], dstElement.StructMemberList[index], string.Empty, 0, true);
                    // The first member pair that differs ends the check.
                    if (!ret) { return ret; }
                }
            }
            else if (null != srcElement.StructMemberList && 0 != srcElement.StructMemberList.Count ||
                null != dstElement.StructMemberList && 0 != dstElement.StructMemberList.Count)
            {
                // Members on only one side make the result a mismatch. This is set rather than
                // returned, but no later check follows.
                ret = false;
            }

            return ret;
        }
        /// <summary>
        /// 構造体割付の差分比較処理
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="srcStruct"></param>
        /// <param name="dstStruct"></param>
        /// <param name="baseName"></param>
        /// <param name="rowNumber"></param>
        /// <returns></returns>
        protected int DoDiffAssignStruct(BaseIF obj, VarStructDevAssignIF srcStruct, VarStructDevAssignIF dstStruct, string baseName, int rowNumber)
        {
            // Rows from the nested comparisons are gathered into obj.Results, where obj is the
            // variable, member, element or FB variable that owns this assignment.
            if (null != srcStruct && null != dstStruct)
            {
                if (null != srcStruct.StructMemberList && 0 != srcStruct.StructMemberList.Count &&
                    null != dstStruct.StructMemberList && 0 != dstStruct.StructMemberList.Count)
                {
                    //メンバ変数は、名前の昇順でソートされている前提
                    srcStruct.StructMemberList.Sort((a, b) => {
                        return a.Name.CompareTo(b.Name);
                    });
                    dstStruct.StructMemberList.Sort((a,b) => {
                        return a.Name.CompareTo(b.Name);
                    });

                    //Lcsの実行(変数名・列挙子名による近狙探索)
                    DoDiffStructMemberByLcs(srcStruct.StructMemberList, dstStruct.StructMemberList,LcsMemberNameCompareMethod, baseName, rowNumber);

                    //構造体メンバの差分結果格納
                    CollectDiffStructResult(obj, srcStruct.StructMemberList, dstStruct.StructMemberList, baseName, rowNumber);
                }
                else
                {
                    //比較元にのみ要素群が存在したとき
                    if(null != srcStruct.StructMemberList && 0 != srcStruct.StructMemberList.Count &&
                        (null == dstStruct.StructMemberList || 0 == dstStruct.StructMemberList.Count))
                    {
                        // When only one side has members, each member of that side is reported as
                        // a single name row, without recursing into its own assignment.
                        SetStructMemberListResult(obj, srcStruct.StructMemberList, baseName, DiffTypeKind.SourceOnly, rowNumber);
                    }
                    //比較先にのみ要素群が存在したとき
                    else if ((null == srcStruct.StructMemberList || 0 == srcStruct.StructMemberList.Count) &&
                        null != dstStruct.StructMemberList && 0 != dstStruct.StructMemberList.Count)
                    {
                        SetStructMemberListResult(obj, dstStruct.StructMemberList, baseName, DiffTypeKind.DestinationOnly, rowNumber);
                    }
                }

                // The word and bit fields of the array are compared one by one, and each
                // difference gets its own flag but shares the device column.
                if (null != srcStruct.StructArray && null != dstStruct.StructArray)
                {
                    ////デフォルトはDiffTypeKind.Match
                    DiffTypeKind diffKind1 = DiffTypeKind.Match;

                    //ワード割付アドレスの差分比較
                    if (!DoDiffString(srcStruct.StructArray.WordAddress, dstStruct.StructArray.WordAddress, out diffKind1))
                    {
                        // Each differing array field adds a row under the same base name in the
                        // device column, so up to five rows can share one name.
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDADDRESS;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDADDRESS, srcStruct.StructArray.WordAddress, dstStruct.StructArray.WordAddress, diffKind1, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }

                    ////デフォルトはDiffTypeKind.Match
                    DiffTypeKind diffKind2 = DiffTypeKind.Match;

                    //ワードオフセットの差分比較
                    if (!DoDiffString(srcStruct.StructArray.WordOffset, dstStruct.StructArray.WordOffset, out diffKind2))
                    {
                        // The word offset is compared separately from the word address and carries
                        // its own flag.
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDOFFSET;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDOFFSET, srcStruct.StructArray.WordOffset, dstStruct.StructArray.WordOffset, diffKind2, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }

                    ////デフォルトはDiffTypeKind.Match
                    DiffTypeKind diffKind3 = DiffTypeKind.Match;

                    //ビット指定ONの差分比較
                    if (!DoDiffString(srcStruct.StructArray.IsWordUseBit, dstStruct.StructArray.IsWordUseBit, out diffKind3))
                    {
                        // The word-use-bit text is compared even when IsBitDesignation is false on
                        // both sides.
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDUSEBIT;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDUSEBIT, srcStruct.StructArray.IsWordUseBit, dstStruct.StructArray.IsWordUseBit, diffKind3, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }

                    ////デフォルトはDiffTypeKind.Match
                    DiffTypeKind diffKind4 = DiffTypeKind.Match;

                    //ビットアドレスの差分比較
                    if (!DoDiffString(srcStruct.StructArray.BitAddress, dstStruct.StructArray.BitAddress, out diffKind4))
                    {
                        // The bit address has its own flag and row.
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_BITADDRESS;
                        AddDiffResult(obj.Results, baseName, DiffSubType.BITADDRESS, srcStruct.StructArray.BitAddress, dstStruct.StructArray.BitAddress, diffKind4, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }

                    ////デフォルトはDiffTypeKind.Match
                    DiffTypeKind diffKind5 = DiffTypeKind.Match;

                    //ビットオフセットの差分比較
                    if (!DoDiffString(srcStruct.StructArray.BitOffset, dstStruct.StructArray.BitOffset, out diffKind5))
                    {
                        // The bit offset is the last array field compared before the elements.
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_BITOFFSET;
                        AddDiffResult(obj.Results, baseName, DiffSubType.BITOFFSET, srcStruct.StructArray.BitOffset, dstStruct.StructArray.BitOffset, diffKind5, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }

                    if (null != srcStruct.StructArray.ArrayElementList && 0 != srcStruct.StructArray.ArrayElementList.Count &&
                        null != dstStruct.StructArray.ArrayElementList && 0 != dstStruct.StructArray.ArrayElementList.Count)
                    {
                        //配列要素は、インデックスの昇順でソートされている前提
                        srcStruct.StructArray.ArrayElementList.Sort((a, b) => {
                            // Both element lists are sorted in place by index so that position 0
                            // holds the lowest index on each side.
                            return a.Index.CompareTo(b.Index);
                        });
                        dstStruct.StructArray.ArrayElementList.Sort((a, b) => {
                            return a.Index.CompareTo(b.Index);
                        });

                       // 配列要素の探索要素は、配列要素の最初からだけ確認(子配列要素を持っている場合はさらに再帰したものと判定させるため)
                        DoDiffArray(srcStruct.StructArray.ArrayElementList[0], dstStruct.StructArray.ArrayElementList[0],baseName, rowNumber);

                        //配列要素の差分結果格納
                        CollectDiffArrayElementResult(obj, srcStruct.StructArray.ArrayElementList, dstStruct.StructArray.ArrayElementList, baseName, rowNumber);
                    }
                    else
                    {
                        //比較元にのみ要素群が存在したとき
                        if (null != srcStruct.StructArray.ArrayElementList && 0 != srcStruct.StructArray.ArrayElementList.Count &&
                            (null == dstStruct.StructArray.ArrayElementList || 0 == dstStruct.StructArray.ArrayElementList.Count))
                        {
                            // When only one side has elements, each element becomes a single name
                            // row with its index in brackets.
                            SetArrayElementListResult(obj, srcStruct.StructArray.ArrayElementList, baseName, DiffTypeKind.SourceOnly, rowNumber);
                        }
                        //比較先にのみ要素群が存在したとき
                        else if ((null == srcStruct.StructArray.ArrayElementList || 0 == srcStruct.StructArray.ArrayElementList.Count) &&
                            null != dstStruct.StructArray.ArrayElementList && 0 != dstStruct.StructArray.ArrayElementList.Count)
                        {
                            SetArrayElementListResult(obj, dstStruct.StructArray.ArrayElementList, baseName, DiffTypeKind.DestinationOnly, rowNumber);
                        }
                    }
                }
                //比較元にのみ要素群が存在したとき
                else if (null != srcStruct.StructArray && null == dstStruct.StructArray)
                {
                    // When only one side has an array, only the non-empty fields are reported. The
                    // word-use-bit row depends on IsBitDesignation but shows the IsWordUseBit
                    // text.
                    if (!String.IsNullOrEmpty(srcStruct.StructArray.WordAddress))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDADDRESS;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDADDRESS, srcStruct.StructArray.WordAddress, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (!String.IsNullOrEmpty(srcStruct.StructArray.WordOffset))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDOFFSET;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDOFFSET, srcStruct.StructArray.WordOffset, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (false != srcStruct.StructArray.IsBitDesignation)
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDUSEBIT;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDUSEBIT, srcStruct.StructArray.IsWordUseBit, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (!String.IsNullOrEmpty(srcStruct.StructArray.BitAddress))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_BITADDRESS;
                        AddDiffResult(obj.Results, baseName, DiffSubType.BITADDRESS, srcStruct.StructArray.BitAddress, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (!String.IsNullOrEmpty(srcStruct.StructArray.BitOffset))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_BITOFFSET;
                        AddDiffResult(obj.Results, baseName, DiffSubType.BITOFFSET, srcStruct.StructArray.BitOffset, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    // Elements of a one-sided array are also reported, one row per element.
                    if (null != srcStruct.StructArray.ArrayElementList && 0 != srcStruct.StructArray.ArrayElementList.Count)
                    {
                        SetArrayElementListResult(obj, srcStruct.StructArray.ArrayElementList, baseName, DiffTypeKind.SourceOnly, rowNumber);
                    }
                }
                //比較先にのみ要素群が存在したとき
                else if (null == srcStruct.StructArray && null != dstStruct.StructArray)
                {
                    // This mirrors the source-only array branch, with each non-empty destination
                    // field reported as DestinationOnly.
                    if (!String.IsNullOrEmpty(dstStruct.StructArray.WordAddress))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDADDRESS;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDADDRESS, string.Empty, dstStruct.StructArray.WordAddress, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (!String.IsNullOrEmpty(dstStruct.StructArray.WordOffset))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDOFFSET;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDOFFSET, string.Empty, dstStruct.StructArray.WordOffset, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (false != dstStruct.StructArray.IsBitDesignation)
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDUSEBIT;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDUSEBIT, string.Empty, dstStruct.StructArray.IsWordUseBit, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (!String.IsNullOrEmpty(dstStruct.StructArray.BitAddress))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_BITADDRESS;
                        AddDiffResult(obj.Results, baseName, DiffSubType.BITADDRESS, string.Empty, dstStruct.StructArray.BitAddress, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (!String.IsNullOrEmpty(dstStruct.StructArray.BitOffset))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_BITOFFSET;
                        AddDiffResult(obj.Results, baseName, DiffSubType.BITOFFSET, string.Empty, dstStruct.StructArray.BitOffset, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (null != dstStruct.StructArray.ArrayElementList && 0 != dstStruct.StructArray.ArrayElementList.Count)
                    {
                        SetArrayElementListResult(obj, dstStruct.StructArray.ArrayElementList, baseName, DiffTypeKind.DestinationOnly, rowNumber);
                    }
                }
            }
            //比較元にのみ要素群が存在したとき(配列無)
            else if (null != srcStruct && null == dstStruct)
            {
                // When only one side has a structure assignment, all its members and array fields
                // are reported as single-sided.
                if (null != srcStruct.StructMemberList && 0 != srcStruct.StructMemberList.Count)
                {
                    SetStructMemberListResult(obj, srcStruct.StructMemberList, baseName, DiffTypeKind.SourceOnly, rowNumber);
                }
                if (null != srcStruct.StructArray)
                {
                    if (!String.IsNullOrEmpty(srcStruct.StructArray.WordAddress))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDADDRESS;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDADDRESS, srcStruct.StructArray.WordAddress, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (!String.IsNullOrEmpty(srcStruct.StructArray.WordOffset))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDOFFSET;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDOFFSET, srcStruct.StructArray.WordOffset, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (false != srcStruct.StructArray.IsBitDesignation)
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDUSEBIT;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDUSEBIT, srcStruct.StructArray.IsWordUseBit, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (!String.IsNullOrEmpty(srcStruct.StructArray.BitAddress))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_BITADDRESS;
                        AddDiffResult(obj.Results, baseName, DiffSubType.BITADDRESS, srcStruct.StructArray.BitAddress, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (!String.IsNullOrEmpty(srcStruct.StructArray.BitOffset))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_BITOFFSET;
                        AddDiffResult(obj.Results, baseName, DiffSubType.BITOFFSET, srcStruct.StructArray.BitOffset, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (null != srcStruct.StructArray.ArrayElementList && 0 != srcStruct.StructArray.ArrayElementList.Count)
                    {
                        SetArrayElementListResult(obj, srcStruct.StructArray.ArrayElementList, baseName, DiffTypeKind.SourceOnly, rowNumber);
                    }
                }
            }
            //比較先にのみ要素群が存在したとき(配列無)
            else if (null == srcStruct && null != dstStruct)
            {
                if (null != dstStruct.StructMemberList && 0 != dstStruct.StructMemberList.Count)
                {
                    SetStructMemberListResult(obj, dstStruct.StructMemberList, baseName, DiffTypeKind.DestinationOnly, rowNumber);
                }
                if (null != dstStruct.StructArray)
                {
                    if (!String.IsNullOrEmpty(dstStruct.StructArray.WordAddress))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDADDRESS;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDADDRESS, string.Empty, dstStruct.StructArray.WordAddress, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (!String.IsNullOrEmpty(dstStruct.StructArray.WordOffset))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDOFFSET;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDOFFSET, string.Empty, dstStruct.StructArray.WordOffset, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (false != dstStruct.StructArray.IsBitDesignation)
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_WORDUSEBIT;
                        AddDiffResult(obj.Results, baseName, DiffSubType.WORDUSEBIT, string.Empty, dstStruct.StructArray.IsWordUseBit, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (!String.IsNullOrEmpty(dstStruct.StructArray.BitAddress))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_BITADDRESS;
                        AddDiffResult(obj.Results, baseName, DiffSubType.BITADDRESS, string.Empty, dstStruct.StructArray.BitAddress, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (!String.IsNullOrEmpty(dstStruct.StructArray.BitOffset))
                    {
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_BITOFFSET;
                        AddDiffResult(obj.Results, baseName, DiffSubType.BITOFFSET, string.Empty, dstStruct.StructArray.BitOffset, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }
                    if (null != dstStruct.StructArray.ArrayElementList && 0 != dstStruct.StructArray.ArrayElementList.Count)
                    {
                        SetArrayElementListResult(obj, dstStruct.StructArray.ArrayElementList, baseName, DiffTypeKind.DestinationOnly, rowNumber);
                    }
                }
            }
            // The method always returns 0. The outcome is carried by the rows added to obj.Results
            // and the flag bits.
            return 0;
        }
        /// <summary>
        /// Lcs比較メソッド(構造体メンバ名)
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dest"></param>
        /// <returns></returns>
        public bool LcsMemberNameCompareMethod(StructMemberIF src, StructMemberIF dest)
        {
            //変数名が一致するか
            if (String.Equals(src.Name, dest.Name, StringComparison.InvariantCulture))
            {
                // Members pair only on exact, case-sensitive name equality.
                return true;
            }

            return false;
        }
        /// <summary>
        /// 構造体メンバ名によるLCSの実行
        /// </summary>
        /// <param name="srcList"></param>
        /// <param name="dstList"></param>
        /// <param name="compareMethod"></param>
        /// <param name="baseName"></param>
        /// <param name="rowNumber"></param>
        /// <param name="srcFixedIndex"></param>
        /// <param name="dstFixedIndex"></param>
        /// <returns></returns>
        protected int DoDiffStructMemberByLcs(List<StructMemberIF> srcList, 
            List<StructMemberIF> dstList, Lcs<StructMemberIF>.DelegateLcsCompare compareMethod, 
            string baseName, int rowNumber, int srcFixedIndex = 0, int dstFixedIndex = 0)
        {
            //最長共通部分列の実行
            Lcs<StructMemberIF> Lcs = new Lcs<StructMemberIF>(compareMethod);
            // This is the same run-and-recurse pairing as DoDiffNameByLcs, applied to structure
            // members, with baseName and rowNumber passed through to every member comparison.
            Lcs.Exec(srcList, dstList);

            //共通部分列の長さ１以上ならば、比較結果リストに一致結果登録を行う。
            //二つのリストから、共通部分列を削除したリストの探索を再帰的に行う。
            if (0 < Lcs.Result.Count)
            {
                //共通部分を取得
                List<StructMemberIF> srcMatchedList = srcList.GetRange(Lcs.Result.SrcIdx, Lcs.Result.Count);
                List<StructMemberIF> dstMatchedList = dstList.GetRange(Lcs.Result.DestIdx, Lcs.Result.Count);

                //共通部分の比較
                for (int index = 0; index < Lcs.Result.Count; index++)
                {
                    StructMemberIF srcMatched = srcMatchedList[index];
                    StructMemberIF dstMatched = dstMatchedList[index];

                    // PairIndex again holds an absolute index in the full member list, so offsets
                    // from enclosing calls are added.
                    srcMatched.PairIndex = Lcs.Result.DestIdx + dstFixedIndex + index;
                    dstMatched.PairIndex = Lcs.Result.SrcIdx + srcFixedIndex + index;
                    // Each matched pair is compared in full mode, which fills the source member's
                    // Results.
                    DoDiffStructMember(srcMatched, dstMatched, baseName, rowNumber);
                }

                //未探索部分を取得
                List<StructMemberIF> srcUnknownList1 = Lcs.Result.SrcIdx != 0 ? srcList.GetRange(0, Lcs.Result.SrcIdx) : null;
                List<StructMemberIF> dstUnknownList1 = Lcs.Result.DestIdx != 0 ? dstList.GetRange(0, Lcs.Result.DestIdx) : null;
                // Head and tail segments are searched only when both sides have leftovers there.
                if (null != srcUnknownList1 && null != dstUnknownList1)
                {
                    //再帰的に探索実行
                    DoDiffStructMemberByLcs(srcUnknownList1, dstUnknownList1, compareMethod, baseName, rowNumber, srcFixedIndex, dstFixedIndex);
                }

                //未探索部分を取得
                List<StructMemberIF> srcUnknownList2 = Lcs.Result.SrcIdx + Lcs.Result.Count < srcList.Count ? 
                                                srcList.GetRange(Lcs.Result.SrcIdx + Lcs.Result.Count, srcList.Count - (Lcs.Result.SrcIdx + Lcs.Result.Count)) : null;
                List<StructMemberIF> dstUnknownList2 = Lcs.Result.DestIdx + Lcs.Result.Count < dstList.Count ? 
                                                dstList.GetRange(Lcs.Result.DestIdx + Lcs.Result.Count, dstList.Count - (Lcs.Result.DestIdx + Lcs.Result.Count)) : null;

                //次の探索時に実リストのインデックスを取得するため、探索済みインデックスを加算する。
                srcFixedIndex = srcFixedIndex + Lcs.Result.SrcIdx + Lcs.Result.Count;
                // The offsets move past the matched run so that tail indices stay absolute.
                dstFixedIndex = dstFixedIndex + Lcs.Result.DestIdx + Lcs.Result.Count;
                if (null != srcUnknownList2 && null != dstUnknownList2)
                {
                    //再帰的に探索実行
                    DoDiffStructMemberByLcs(srcUnknownList2, dstUnknownList2, compareMethod, baseName, rowNumber, srcFixedIndex, dstFixedIndex);
                }
            }

            // The method always returns 0 and callers ignore the value.
            return 0;
        }
        /// <summary>
        /// 構造体のメンバの差分結果格納します。<BR />
        /// メンバ名でソートされた構造体メンバリスト同士の比較結果を、行番号昇順の結果リストに格納していきます。<BR />
        /// </summary>
        /// <param name="srcList">比較元構造体メンバリスト</param>
        /// <param name="dstList">比較先構造体メンバリスト</param>
        private void CollectDiffStructResult(BaseIF obj, List<StructMemberIF> srcList,
                                        List<StructMemberIF> dstList,string baseName, int rowNumber)
        {
            // destPairIndex marks the first destination member that has not yet been paired or
            // reported.
            int destPairIndex = 0;
            for (int srcIndex = 0; srcIndex < srcList.Count; srcIndex++)
            {
                int srcPairIndex = srcList[srcIndex].PairIndex;

                // 対応する変数インスタンスあり
                if (-1 != srcPairIndex)
                {
                    // 対応を取ったインスタンス間に、空白行ありならば同期ために結果リストを追加
                    for (int orphan = destPairIndex; orphan < srcPairIndex; orphan++)
                    {
                        // Member rows have no line of their own, so they use the row of the parent
                        // variable and the device column.
                        string itemName = baseName + "." + dstList[orphan].Name;
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                        AddDiffResult(obj.Results, itemName, DiffSubType.NAME, string.Empty, itemName, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }

                    // 一致変数の差分情報を追加し、次の探索位置を次の対応を取った位置１つ先に設定
                    obj.Results.AddRange(srcList[srcIndex].Results);
                    // Rows from the paired member were appended just above, and the orphan scan
                    // resumes after its partner.
                    destPairIndex = srcPairIndex + 1;
                }
                // 対応する変数なしならば、比較元のみのリストを追加
                else
                {
                    // Unpaired source members are named with the dotted path, for example V.m, and
                    // placed at the parent's row.
                    string itemName = baseName + "." + srcList[srcIndex].Name;
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                    AddDiffResult(obj.Results, itemName, DiffSubType.NAME, itemName, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                }
            }

            // Destination members after the last pair have no partner and are reported as
            // destination-only.
            for (int dstIndex = destPairIndex; dstIndex < dstList.Count; dstIndex++)
            {
                string itemName = baseName + "." + dstList[dstIndex].Name;
                BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                AddDiffResult(obj.Results, itemName, DiffSubType.NAME, string.Empty, itemName, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
            }
        }
        /// <summary>
        /// 構造体配列の差分結果格納します。<BR />
        /// 要素でソートされた構造体配列リスト同士の比較結果を、行番号昇順の結果リストに格納していきます。<BR />
        /// </summary>
        /// <param name="srcList">比較元構造体配列リスト</param>
        /// <param name="dstList">比較先構造体配列リスト</param>
        private void CollectDiffArrayElementResult(BaseIF obj, List<ArrayElementIF> srcList,
                                        List<ArrayElementIF> dstList, string baseName, int rowNumber)
        {
            //先頭の比較結果のみ取り込み
            obj.Results.AddRange(srcList[0].Results);

            // Elements beyond the shorter list are reported by index. With 4 source and 2
            // destination elements, the source elements at positions 2 and 3 become SourceOnly
            // rows.
            if (srcList.Count > dstList.Count)
            {
                for (int srcIndex = dstList.Count; srcIndex < srcList.Count; srcIndex++)
                {
                    // For example base "S" and element index 3 give "S[3]".
                    string itemName = baseName + "[" + srcList[srcIndex].Index.ToString() + "]";
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                    AddDiffResult(obj.Results, itemName, DiffSubType.NAME, itemName, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                }
            }
            // This mirrors the loop above for a longer destination list. Lists of equal length add
            // no extra rows here.
            if (srcList.Count < dstList.Count)
            {
                for (int dstIndex = srcList.Count; dstIndex < dstList.Count; dstIndex++)
                {
                    // Destination-only element names use the destination element's index.
                    string itemName = baseName + "[" + dstList[dstIndex].Index.ToString() + "]";
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                    AddDiffResult(obj.Results, itemName, DiffSubType.NAME, string.Empty, itemName, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                }
            }
        }

        /// <summary>
        /// 構造体配列の差分比較処理
        /// </summary>
        /// <param name="srcElement"></param>
        /// <param name="dstElement"></param>
        /// <param name="baseName"></param>
        /// <param name="rowNumber"></param>
        /// <returns></returns>
        protected int DoDiffArray(ArrayElementIF srcElement, ArrayElementIF dstElement, string baseName, int rowNumber)
        {
            // 行番号は初期値 0:"表示行番号をそのときの比較インスタンスで参照してくれている前提
            baseName = baseName + "[" + srcElement.Index.ToString() + "]";

            // baseName now ends with this element's index. With base S and index 0, nested
            // elements appear as S[0][i] and members as S[0].m.
            if (null != srcElement.ArrayElementList && 0 != srcElement.ArrayElementList.Count &&
                null != dstElement.ArrayElementList && 0 != dstElement.ArrayElementList.Count)
            {
                //配列要素は、インデックスの昇順でソートされている前提
                srcElement.ArrayElementList.Sort((a, b) => {
                    // The nested lists are sorted in place by index before the first elements are
                    // compared.
                    return a.Index.CompareTo(b.Index);
                });
                dstElement.ArrayElementList.Sort((a, b) => {
                    return a.Index.CompareTo(b.Index);
                });

                // 配列要素の比較先要素は、配列要素の最初から比較して、探索
                DoDiffArray(srcElement.ArrayElementList[0], dstElement.ArrayElementList[0], baseName, rowNumber);

                //配列要素の差分結果格納
                CollectDiffArrayElementResult(srcElement, srcElement.ArrayElementList, dstElement.ArrayElementList, baseName, rowNumber);

            }
            else
            {
                //比較元にのみ要素群が存在したとき
                if (null != srcElement.ArrayElementList && 0 != srcElement.ArrayElementList.Count &&
                    (null == dstElement.ArrayElementList || 0 == dstElement.ArrayElementList.Count))
                {
                    // Rows land on the source element, which the caller collects when this is the
                    // first element of its list.
                    SetArrayElementListResult(srcElement, srcElement.ArrayElementList, baseName, DiffTypeKind.SourceOnly, rowNumber);
                }
                //比較先にのみ要素群が存在したとき
                else if ((null == srcElement.ArrayElementList || 0 == srcElement.ArrayElementList.Count) &&
                    null != dstElement.ArrayElementList && 0 != dstElement.ArrayElementList.Count)
                {
                    // Destination-only rows are still stored on the source element, because only
                    // source-side results are gathered.
                    SetArrayElementListResult(srcElement, dstElement.ArrayElementList, baseName, DiffTypeKind.DestinationOnly, rowNumber);
                }
            }
            // The element's members are paired by name and collected in the same way as assignment
            // members.
            if (null != srcElement.StructMemberList && 0 != srcElement.StructMemberList.Count &&
                null != dstElement.StructMemberList && 0 != dstElement.StructMemberList.Count)
            {
                //メンバ変数は、名前の昇順でソートされている前提
                srcElement.StructMemberList.Sort((a, b) => {
                    return a.Name.CompareTo(b.Name);
                });
                dstElement.StructMemberList.Sort((a, b) => {
                    return a.Name.CompareTo(b.Name);
                });

                //Lcsの実行(構造体メンバ名による近似探索)
                DoDiffStructMemberByLcs(srcElement.StructMemberList, dstElement.StructMemberList,LcsMemberNameCompareMethod, baseName, rowNumber);

                //構造体メンバの差分結果格納
                CollectDiffStructResult(srcElement, srcElement.StructMemberList, dstElement.StructMemberList, baseName, rowNumber);
            }
            else
            {
                //比較元にのみ要素群が存在したとき
                if (null != srcElement.StructMemberList && 0 != srcElement.StructMemberList.Count &&
                    (null == dstElement.StructMemberList || 0 == dstElement.StructMemberList.Count))
                {
                    // A member list on one side only produces one name row per member.
                    SetStructMemberListResult(srcElement, srcElement.StructMemberList, baseName, DiffTypeKind.SourceOnly, rowNumber);
                }
                //比較先にのみ要素群が存在したとき
                else if ((null == srcElement.StructMemberList || 0 == srcElement.StructMemberList.Count) &&
                    null != dstElement.StructMemberList && 0 != dstElement.StructMemberList.Count)
                {
                    SetStructMemberListResult(srcElement, dstElement.StructMemberList, baseName, DiffTypeKind.DestinationOnly, rowNumber);
                }
            }
            // The method always returns 0. Results travel through srcElement.Results.
            return 0;
        }

        /// <summary>
        /// 比較結果情報リストに構造体比較情報追加
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="structMemberList"></param>
        /// <param name="baseName"></param>
        /// <param name="diffKind"></param>
        /// <param name="rowNumber"></param>
        protected void SetStructMemberListResult(BaseIF obj, List<StructMemberIF> structMemberList, string baseName, DiffTypeKind diffKind, int rowNumber)
        {
            // Each member produces one name row, and nothing recurses into a one-sided member's
            // own assignment.
            foreach (StructMemberIF structMember in structMemberList)
            {
                SetStructMemberResult(obj, structMember, baseName, diffKind, rowNumber);
            }
        }
        /// <summary>
        /// 比較結果情報リストに構造体比較情報追加
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="structMember"></param>
        /// <param name="baseName"></param>
        /// <param name="diffKind"></param>
        /// <param name="rowNumber"></param>
        protected void SetStructMemberResult(BaseIF obj, StructMemberIF structMember, string baseName, DiffTypeKind diffKind, int rowNumber)
        {
            // The dotted item name serves both as the row name and as the displayed text on the
            // side that holds the member.
            string itemName = baseName + "." + structMember.Name;
            string srcString = string.Empty;
            string dstString = string.Empty;
            // Only the side that holds the item shows its name. Any other kind leaves both strings
            // empty.
            if (DiffTypeKind.SourceOnly == diffKind)
            {
                srcString = itemName;
            }
            else if (DiffTypeKind.DestinationOnly == diffKind)
            {
                dstString = itemName;
            }
            BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
            AddDiffResult(obj.Results, itemName, DiffSubType.NAME, srcString, dstString, diffKind, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
        }
        /// <summary>
        /// 比較結果情報リストに配列要素比較情報追加
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="arrayElementList"></param>
        /// <param name="baseName"></param>
        /// <param name="diffKind"></param>
        /// <param name="rowNumber"></param>
        protected void SetArrayElementListResult(BaseIF obj, List<ArrayElementIF> arrayElementList, string baseName, DiffTypeKind diffKind, int rowNumber)
        {
            // Elements are reported one row per element, by index, with no rows for their nested
            // elements or members.
            foreach (ArrayElementIF arrayElement in arrayElementList)
            {
                SetArrayElementResult(obj, arrayElement, baseName, diffKind, rowNumber);
            }
        }
        /// <summary>
        /// 比較結果情報リストに配列要素比較情報追加
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="arrayElement"></param>
        /// <param name="baseName"></param>
        /// <param name="diffKind"></param>
        /// <param name="rowNumber"></param>
        protected void SetArrayElementResult(BaseIF obj, ArrayElementIF arrayElement, string baseName, DiffTypeKind diffKind, int rowNumber)
        {
            // Base S and index 2 give S[2].
            string itemName = baseName + "[" + arrayElement.Index.ToString() + "]";
            string srcString = string.Empty;
            string dstString = string.Empty;
            if (DiffTypeKind.SourceOnly == diffKind)
            {
                srcString = itemName;
            }
            else if (DiffTypeKind.DestinationOnly == diffKind)
            {
                dstString = itemName;
            }
            BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
            AddDiffResult(obj.Results, itemName, DiffSubType.NAME, srcString, dstString, diffKind, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
        }
        /// <summary>
        /// FB割付可変数の差分比較処理
        /// </summary>
        /// <param name="srcVariable"></param>
        /// <param name="dstVariable"></param>
        /// <param name="baseName"></param>
        /// <param name="rowNumber"></param>
        /// <param name="isSimpleDiff"></param>
        /// <returns></returns>
        protected bool DoDiffFbAssignVar(FbAssignVarIF srcVariable, FbAssignVarIF dstVariable, string baseName, int rowNumber, bool isSimpleDiff = false)
        {
            bool ret = true;
            DiffTypeKind diffKind = DiffTypeKind.Match;
            // 行番号は初期値 0:"表示行番号をそのときの比較インスタンスで参照してくれている前提
            baseName = baseName + "." + srcVariable.Name;

            // デバイスの差分比較
            ret = DoDiffString(srcVariable.Address, dstVariable.Address, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_ASSIGN;
                    // FB assignment variables report address differences under base.name at the
                    // parent's row in the device column.
                    AddDiffResult(srcVariable.Results, baseName, DiffSubType.ASSIGN, srcVariable.Address, dstVariable.Address, diffKind, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                }
                else
                {
                    return ret;
                }
            }

            // 構造体デバイス割当の比較
            if (!isSimpleDiff)
            {
                // An FB variable may carry its own structure assignment and its own nested FB
                // assignment, and both are compared with the extended name.
                DoDiffAssignStruct(srcVariable, srcVariable.VarStructDevAssign, dstVariable.VarStructDevAssign, baseName, rowNumber);
            }
            else
            {
                ret = DoSimpleDiffAssignStruct(srcVariable.VarStructDevAssign, dstVariable.VarStructDevAssign);
                if (!ret)
                {
                    return ret;
                }
            }

            // FB割当の差分比較
            if (!isSimpleDiff)
            {
                // The nested FB assignment is compared recursively, so deeper variables appear as
                // base.name.child.
                DoDiffFbAssign(srcVariable, srcVariable.VarFbDevAssign, dstVariable.VarFbDevAssign, baseName, rowNumber);
            }
            else
            {
                ret = DoSimpleDiffFbAssign(srcVariable.VarFbDevAssign, dstVariable.VarFbDevAssign);
                // In the simple diff the FB assignment result is final.
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// FB割可変の簡易差分
        /// </summary>
        /// <param name="srcFbAssign"></param>
        /// <param name="dstFbAssign"></param>
        /// <returns></returns>
        protected bool DoSimpleDiffFbAssign(VarFbDevAssignIF srcFbAssign, VarFbDevAssignIF dstFbAssign)
        {
            bool ret = true;
            // Two null assignments match, and a null on one side only is a mismatch.
            if (null != srcFbAssign && null != dstFbAssign)
            {
                if (null != srcFbAssign.FbAssignVarList && 0 != srcFbAssign.FbAssignVarList.Count &&
                    null != dstFbAssign.FbAssignVarList && 0 != dstFbAssign.FbAssignVarList.Count)
                {
                    // The simple diff needs equal counts and equal names after sorting, with each
                    // pair then compared in simple mode.
                    if (srcFbAssign.FbAssignVarList.Count != dstFbAssign.FbAssignVarList.Count)
                    {
                        return false;
                    }

                    //メンバ変数は、名前の昇順でソートされている前提
                    srcFbAssign.FbAssignVarList.Sort((a, b) => {
                        // Both lists are sorted in place by name so that equal sets line up by
                        // index.
                        return a.Name.CompareTo(b.Name);
                    });
                    dstFbAssign.FbAssignVarList.Sort((a, b) => {
                        return a.Name.CompareTo(b.Name);
                    });

                    //比較元・比較先の昇順を比較するため、比較元・比較先ともにメンバ数で繰り返す
                    for (int index = 0; index < srcFbAssign.FbAssignVarList.Count; index++)
                    {
                        // 構造体メンバ名に不一致があれば、処理を終了
                        if (!String.Equals(srcFbAssign.FbAssignVarList[index].Name, dstFbAssign.FbAssignVarList[index].Name, StringComparison.InvariantCulture))
                        {
                            // A name difference at any sorted position ends the check.
                            return false;
                        }

                        // 各構造体メンバの比較　問題があれば戻り値返却
                        ret = DoDiffFbAssignVar(srcFbAssign.FbAssignVarList[index], dstFbAssign.FbAssignVarList[index], string.Empty, 0, true);
                        // Each pair is compared in simple mode with an empty base name and row 0,
                        // since no rows are written.
                        if (!ret) { return ret; }

                    }
                }
                else if (null != srcFbAssign.FbAssignVarList && 0 != srcFbAssign.FbAssignVarList.Count ||
                    null != dstFbAssign.FbAssignVarList && 0 != dstFbAssign.FbAssignVarList.Count)
                {
                    // Variables on one side only make the FB assignments differ.
                    return false;
                }
            }
            else if (null != srcFbAssign || null != dstFbAssign)
            {
                return false;
            }

            return ret;
        }
        /// <summary>
        /// FB割付の差分比較処理
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="srcFbAssign"></param>
        /// <param name="dstFbAssign"></param>
        /// <param name="baseName"></param>
        /// <param name="rowNumber"></param>
        /// <returns></returns>
        protected int DoDiffFbAssign(BaseIF obj, VarFbDevAssignIF srcFbAssign, VarFbDevAssignIF dstFbAssign, string baseName, int rowNumber)
        {
            // This has the same shape as DoDiffAssignStruct without the array part. Variables are
            // paired by name when both sides have them, and otherwise the non-empty side is
            // reported.
            if (null != srcFbAssign && null != dstFbAssign)
            {
                if (null != srcFbAssign.FbAssignVarList && 0 != srcFbAssign.FbAssignVarList.Count &&
                    null != dstFbAssign.FbAssignVarList && 0 != dstFbAssign.FbAssignVarList.Count)
                {
                    //変数名の昇順でソートされている前提
                    srcFbAssign.FbAssignVarList.Sort((a, b) => {
                        // Both lists are sorted in place by name before pairing, so the collected
                        // rows follow name order.
                        return a.Name.CompareTo(b.Name);
                    });
                    dstFbAssign.FbAssignVarList.Sort((a, b) => {
                        return a.Name.CompareTo(b.Name);
                    });

                    //Lcsの実行(変数名近似探索)
                    DoDiffFbAssignVarByLcs(srcFbAssign.FbAssignVarList, dstFbAssign.FbAssignVarList, LcsFbAssignVarNameCompareMethod, 
                                        baseName, rowNumber);

                    //FB割当の差分結果格納
                    CollectDiffFbAssignResult(obj, srcFbAssign.FbAssignVarList, dstFbAssign.FbAssignVarList, baseName, rowNumber);
                }
                else
                {
                    //比較元にのみ要素が存在したとき
                    if (null != srcFbAssign.FbAssignVarList && 0 != srcFbAssign.FbAssignVarList.Count &&
                        (null == dstFbAssign.FbAssignVarList || 0 == dstFbAssign.FbAssignVarList.Count))
                    {
                        // Every variable of a source-only list becomes a SourceOnly name row.
                        SetFbAssignVarListResult(obj, srcFbAssign.FbAssignVarList, baseName, DiffTypeKind.SourceOnly, rowNumber);

                    }
                    //比較先にのみ要素が存在したとき
                    else if ((null == srcFbAssign.FbAssignVarList || 0 == srcFbAssign.FbAssignVarList.Count) &&
                        null != dstFbAssign.FbAssignVarList && 0 != dstFbAssign.FbAssignVarList.Count)
                    {
                        SetFbAssignVarListResult(obj, dstFbAssign.FbAssignVarList, baseName, DiffTypeKind.DestinationOnly, rowNumber);

                    }
                }
            }
            // 比較元のみFB割付が存在
            else if (null != srcFbAssign && null == dstFbAssign)
            {
                // With no destination assignment at all, the source variables are reported as
                // source-only.
                if (null != srcFbAssign.FbAssignVarList && 0 != srcFbAssign.FbAssignVarList.Count)
                {
                    SetFbAssignVarListResult(obj, srcFbAssign.FbAssignVarList, baseName, DiffTypeKind.SourceOnly, rowNumber);
                }
            }
            // 比較先のみFB割付が存在
            else if (null == srcFbAssign && null != dstFbAssign)
            {
                if (null != dstFbAssign.FbAssignVarList && 0 != dstFbAssign.FbAssignVarList.Count)
                {
                    SetFbAssignVarListResult(obj, dstFbAssign.FbAssignVarList, baseName, DiffTypeKind.DestinationOnly, rowNumber);
                }
            }

            // The method always returns 0, and the rows carry the outcome.
            return 0;
        }
        /// <summary>
        /// Lcs比較メソッド(FB割付可変数名)
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dest"></param>
        /// <returns></returns>
        public bool LcsFbAssignVarNameCompareMethod(FbAssignVarIF src, FbAssignVarIF dest)
        {
            //変数名が一致するか
            if (String.Equals(src.Name, dest.Name, StringComparison.InvariantCulture))
            {
                // FB assignment variables pair only on exact, case-sensitive name equality.
                return true;
            }

            return false;
        }
        /// <summary>
        /// FB割付可変数の名前によるLCSの実行
        /// </summary>
        /// <param name="srcList"></param>
        /// <param name="dstList"></param>
        /// <param name="compareMethod"></param>
        /// <param name="baseName"></param>
        /// <param name="rowNumber"></param>
        /// <param name="srcFixedIndex"></param>
        /// <param name="dstFixedIndex"></param>
        /// <returns></returns>
        protected int DoDiffFbAssignVarByLcs(List<FbAssignVarIF> srcList, List<FbAssignVarIF> dstList,
                                            Lcs<FbAssignVarIF>.DelegateLcsCompare compareMethod, string baseName, 
                                            int rowNumber, int srcFixedIndex = 0, int dstFixedIndex = 0)
        {
            //最長共通部分列の実行
            Lcs<FbAssignVarIF> Lcs = new Lcs<FbAssignVarIF>(compareMethod);
            // This pairs FB assignment variables with the same run-and-recurse scheme used for
            // labels and structure members.
            Lcs.Exec(srcList, dstList);

            //共通部分列の長さ１以上ならば、比較結果リストに一致結果登録を行う。
            //二つのリストから、共通部分列を削除したリストの探索を再帰的に行う。
            if (0 < Lcs.Result.Count)
            {
                //共通部分を取得
                List<FbAssignVarIF> srcMatchedList = srcList.GetRange(Lcs.Result.SrcIdx, Lcs.Result.Count);
                List<FbAssignVarIF> dstMatchedList = dstList.GetRange(Lcs.Result.DestIdx, Lcs.Result.Count);

                //共通部分の比較
                for (int index = 0; index < Lcs.Result.Count; index++)
                {
                    FbAssignVarIF srcMatched = srcMatchedList[index];
                    FbAssignVarIF dstMatched = dstMatchedList[index];

                    // PairIndex is the absolute index of the partner in the full list, formed from
                    // the run start, the offset and the position in the run.
                    srcMatched.PairIndex = Lcs.Result.DestIdx + dstFixedIndex + index;
                    dstMatched.PairIndex = Lcs.Result.SrcIdx + srcFixedIndex + index;
                    // Each matched pair is compared in full mode, which fills the source
                    // variable's Results.
                    DoDiffFbAssignVar(srcMatched, dstMatched, baseName, rowNumber);
                }

                //未探索部分を取得
                List<FbAssignVarIF> srcUnknownList1 = Lcs.Result.SrcIdx != 0 ? srcList.GetRange(0, Lcs.Result.SrcIdx) : null;
                List<FbAssignVarIF> dstUnknownList1 = Lcs.Result.DestIdx != 0 ? dstList.GetRange(0, Lcs.Result.DestIdx) : null;
                // The head segment is searched only when both sides have unmatched variables
                // before the run.
                if (null != srcUnknownList1 && null != dstUnknownList1)
                {
                    //再帰的に探索実行
                    DoDiffFbAssignVarByLcs(srcUnknownList1, dstUnknownList1, compareMethod, baseName, rowNumber, srcFixedIndex, dstFixedIndex);
                }

                //未探索部分を取得
                List<FbAssignVarIF> srcUnknownList2 = Lcs.Result.SrcIdx + Lcs.Result.Count < srcList.Count ?
                                                srcList.GetRange(Lcs.Result.SrcIdx + Lcs.Result.Count, srcList.Count - (Lcs.Result.SrcIdx + Lcs.Result.Count)) : null;
                List<FbAssignVarIF> dstUnknownList2 = Lcs.Result.DestIdx + Lcs.Result.Count < dstList.Count ?
                                                dstList.GetRange(Lcs.Result.DestIdx + Lcs.Result.Count, dstList.Count - (Lcs.Result.DestIdx + Lcs.Result.Count)) : null;

                //次の探索時に実リストのインデックスを取得するため、探索済みインデックスを加算する。
                srcFixedIndex = srcFixedIndex + Lcs.Result.SrcIdx + Lcs.Result.Count;
                // Offsets are moved past the run so that indices found in the tail stay absolute.
                dstFixedIndex = dstFixedIndex + Lcs.Result.DestIdx + Lcs.Result.Count;
                if (null != srcUnknownList2 && null != dstUnknownList2)
                {
                    //再帰的に探索実行
                    DoDiffFbAssignVarByLcs(srcUnknownList2, dstUnknownList2, compareMethod, baseName, rowNumber, srcFixedIndex, dstFixedIndex);
                }
            }

            return 0;
        }
        /// <summary>
        /// FB割付可変数の差分結果格納します。<BR />
        /// メンバ名でソートされた構造体メンバリスト同士の比較結果を、行番号昇順の結果リストに格納していきます。<BR />
        /// </summary>
        /// <param name="srcList">比較元構造体メンバリスト</param>
        /// <param name="dstList">比較先構造体メンバリスト</param>
        private void CollectDiffFbAssignResult(BaseIF obj, List<FbAssignVarIF> srcList,
                                        List<FbAssignVarIF> dstList,
                                        string baseName, int rowNumber)
        {
            // destPairIndex marks the first destination FB variable that has not yet been
            // reported.
            int destPairIndex = 0;
            for (int srcIndex = 0; srcIndex < srcList.Count; srcIndex++)
            {
                int srcPairIndex = srcList[srcIndex].PairIndex;

                // 対応する変数インスタンスあり
                if (-1 != srcPairIndex)
                {
                    // 対応を取ったインスタンス間に、空白行ありならば同期ために結果リストを追加
                    for (int orphan = destPairIndex; orphan < srcPairIndex; orphan++)
                    {
                        string itemName = baseName + "." + dstList[orphan].Name;
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                        // Skipped destination variables are reported as destination-only rows just
                        // before the pair that follows them.
                        AddDiffResult(obj.Results, itemName, DiffSubType.NAME, string.Empty, itemName, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }

                    // 一致変数の差分情報を追加し、次の探索位置を次の対応を取った位置１つ先に設定
                    obj.Results.AddRange(srcList[srcIndex].Results);
                    // After this pair's rows are gathered, the next orphan scan starts after its
                    // partner.
                    destPairIndex = srcPairIndex + 1;
                }
                // 対応する変数なしならば、比較元のみのリストを追加
                else
                {
                    string itemName = baseName + "." + srcList[srcIndex].Name;
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                    // Unpaired source variables produce SourceOnly name rows at the parent's row.
                    AddDiffResult(obj.Results, itemName, DiffSubType.NAME, itemName, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                }
            }

            // Destination variables after the last pair are reported as destination-only.
            for (int dstIndex = destPairIndex; dstIndex < dstList.Count; dstIndex++)
            {
                string itemName = baseName + "." + dstList[dstIndex].Name;
                BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                AddDiffResult(obj.Results, itemName, DiffSubType.NAME, string.Empty, itemName, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
            }
        }
        /// <summary>
        /// 比較結果情報リストに情報追加
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="FbVarList"></param>
        /// <param name="baseName"></param>
        /// <param name="diffKind"></param>
        /// <param name="rowNumber"></param>
        protected void SetFbAssignVarListResult(BaseIF obj, List<FbAssignVarIF> FbVarList, string baseName, DiffTypeKind diffKind, int rowNumber)
        {
            // Each FB variable in the list produces one name row, without recursing into its
            // nested assignments.
            foreach (FbAssignVarIF FbVar in FbVarList)
            {
                SetFbAssignVarResult(obj, FbVar, baseName, diffKind, rowNumber);
            }
        }
        /// <summary>
        /// 比較結果情報リストに情報追加
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="FbVar"></param>
        /// <param name="baseName"></param>
        /// <param name="diffKind"></param>
        /// <param name="rowNumber"></param>
        protected void SetFbAssignVarResult(BaseIF obj, FbAssignVarIF FbVar, string baseName, DiffTypeKind diffKind, int rowNumber)
        {
            string itemName = baseName + "." + FbVar.Name;
            string srcString = string.Empty;
            string dstString = string.Empty;
            // Only the side that holds the variable shows its name, and any other kind leaves both
            // texts empty.
            if (DiffTypeKind.SourceOnly == diffKind)
            {
                srcString = itemName;
            }
            else if (DiffTypeKind.DestinationOnly == diffKind)
            {
                dstString = itemName;
            }
            BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
            AddDiffResult(obj.Results, itemName, DiffSubType.NAME, srcString, dstString, diffKind, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
        }
        /// <summary>
        /// FB初期値可変数の差分比較処理
        /// </summary>
        /// <param name="srcVariable"></param>
        /// <param name="dstVariable"></param>
        /// <param name="baseName"></param>
        /// <param name="rowNumber"></param>
        /// <param name="isSimpleDiff"></param>
        /// <returns></returns>
        protected bool DoDiffFbIniVar(FbIniVarIF srcVariable, FbIniVarIF dstVariable, string baseName, int rowNumber, bool isSimpleDiff = false)
        {
            // FB initial values are compared by value first, and then any nested FB initial values
            // are compared with the extended name.
            bool ret = true;
            DiffTypeKind diffKind = DiffTypeKind.Match;
            // 行番号は初期値 0:"表示行番号をそのときの比較インスタンスで参照してくれている前提
            baseName = baseName + "." + srcVariable.Name;

            // 初期値値の差分比較
            ret = DoDiffString(srcVariable.Value, dstVariable.Value, out diffKind, isSimpleDiff);
            // 不一致
            if (!ret)
            {
                if (!isSimpleDiff)
                {
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_INIVALUE;
                    // FB initial value rows use the device column and the row of the parent
                    // variable.
                    AddDiffResult(srcVariable.Results, baseName, DiffSubType.INIVALUE, srcVariable.Value, dstVariable.Value, diffKind, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                }
                else
                {
                    return ret;
                }
            }

            // FB初期値の差分比較
            if (!isSimpleDiff)
            {
                // The nested initial values are compared recursively, so deeper entries appear as
                // base.name.child at the parent row.
                DoDiffFbIni(srcVariable, srcVariable.VarFbIniVal, dstVariable.VarFbIniVal, baseName, rowNumber);
            }
            else
            {
                // In simple mode the value check has passed by this point, so the nested
                // comparison decides the result.
                ret = DoSimpleDiffFbIni(srcVariable.VarFbIniVal, dstVariable.VarFbIniVal);
                // In the simple diff the nested FB initial value result is final.
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// FB初期値の簡易差分
        /// </summary>
        /// <param name="srcFbIniVal"></param>
        /// <param name="dstFbIniVal"></param>
        /// <returns></returns>
        protected bool DoSimpleDiffFbIni(VarFbIniValIF srcFbIniVal, VarFbIniValIF dstFbIniVal)
        {
            bool ret = true;
            // Two null initial-value trees match, and a null on one side only is a mismatch.
            if (null != srcFbIniVal && null != dstFbIniVal)
            {
                if (null != srcFbIniVal.FbIniVarList && 0 != srcFbIniVal.FbIniVarList.Count &&
                    null != dstFbIniVal.FbIniVarList && 0 != dstFbIniVal.FbIniVarList.Count)
                {
                    // The simple diff needs equal counts and equal names after sorting, with each
                    // pair then compared in simple mode.
                    if (srcFbIniVal.FbIniVarList.Count != dstFbIniVal.FbIniVarList.Count)
                    {
                        // Counts must match before the sorted names are compared pairwise.
                        return false;
                    }

                    //メンバ変数は、名前の昇順でソートされている前提
                    srcFbIniVal.FbIniVarList.Sort((a, b) => {
                        return a.Name.CompareTo(b.Name);
                    });
                    dstFbIniVal.FbIniVarList.Sort((a, b) => {
                        return a.Name.CompareTo(b.Name);
                    });

                    //比較元・比較先の昇順を比較するため、比較元・比較先ともにメンバ数で繰り返す
                    for (int index = 0; index < srcFbIniVal.FbIniVarList.Count; index++)
                    {
                        // FB初期値可変名に不一致があれば、処理を終了
                        if (!String.Equals(srcFbIniVal.FbIniVarList[index].Name, dstFbIniVal.FbIniVarList[index].Name, StringComparison.InvariantCulture))
                        {
                            // A name difference at any sorted position ends the check.
                            return false;
                        }

                        // FB初期値可変の比較　問題があれば戻り値返却
                        ret = DoDiffFbIniVar(srcFbIniVal.FbIniVarList[index], dstFbIniVal.FbIniVarList[index], string.Empty, 0, true);
                        if (!ret) { return ret; }

                    }
                }
                else if (null != srcFbIniVal.FbIniVarList && 0 != srcFbIniVal.FbIniVarList.Count ||
                    null != dstFbIniVal.FbIniVarList && 0 != dstFbIniVal.FbIniVarList.Count)
                {
                    // Entries on one side only make the initial values differ.
                    return false;
                }
            }
            else if (null != srcFbIniVal || null != dstFbIniVal)
            {
                return false;
            }

            return ret;
        }
        /// <summary>
        /// FB初期値の差分比較処理
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="srcFbIniVal"></param>
        /// <param name="dstFbIniVal"></param>
        /// <param name="baseName"></param>
        /// <param name="rowNumber"></param>
        /// <returns></returns>
        protected int DoDiffFbIni(BaseIF obj, VarFbIniValIF srcFbIniVal, VarFbIniValIF dstFbIniVal, string baseName, int rowNumber)
        {
            // This has the same shape as DoDiffFbAssign. Entries are paired by name when both
            // sides have them, and otherwise the non-empty side is reported.
            if (null != srcFbIniVal && null != dstFbIniVal)
            {
                if (null != srcFbIniVal.FbIniVarList && 0 != srcFbIniVal.FbIniVarList.Count &&
                    null != dstFbIniVal.FbIniVarList && 0 != dstFbIniVal.FbIniVarList.Count)
                {
                    //変数名の昇順でソートされている前提
                    srcFbIniVal.FbIniVarList.Sort((a, b) => {
                        return a.Name.CompareTo(b.Name);
                    });
                    dstFbIniVal.FbIniVarList.Sort((a, b) => {
                        return a.Name.CompareTo(b.Name);
                    });

                    //Lcsの実行(変数名近似探索)
                    DoDiffFbIniVarByLcs(srcFbIniVal.FbIniVarList, dstFbIniVal.FbIniVarList, LcsFbIniVarNameCompareMethod,
                                        baseName, rowNumber);

                    //FB初期値の差分結果格納
                    CollectDiffFbIniResult(obj, srcFbIniVal.FbIniVarList, dstFbIniVal.FbIniVarList, baseName, rowNumber);
                }
                else
                {
                    //比較元にのみ要素が存在したとき
                    if (null != srcFbIniVal.FbIniVarList && 0 != srcFbIniVal.FbIniVarList.Count &&
                        (null == dstFbIniVal.FbIniVarList || 0 == dstFbIniVal.FbIniVarList.Count))
                    {
                        // Every entry of a source-only list becomes a SourceOnly name row.
                        SetFbIniVarListResult(obj, srcFbIniVal.FbIniVarList, baseName, DiffTypeKind.SourceOnly, rowNumber);

                    }
                    //比較先にのみ要素が存在したとき
                    else if ((null == srcFbIniVal.FbIniVarList || 0 == srcFbIniVal.FbIniVarList.Count) &&
                        null != dstFbIniVal.FbIniVarList && 0 != dstFbIniVal.FbIniVarList.Count)
                    {
                        SetFbIniVarListResult(obj, dstFbIniVal.FbIniVarList, baseName, DiffTypeKind.DestinationOnly, rowNumber);
                    }
                }
            }
            // 比較元のみFB初期値が存在
            else if (null != srcFbIniVal && null == dstFbIniVal)
            {
                // With no destination tree at all, the source entries are reported as source-only.
                if (null != srcFbIniVal.FbIniVarList && 0 != srcFbIniVal.FbIniVarList.Count)
                {
                    SetFbIniVarListResult(obj, srcFbIniVal.FbIniVarList, baseName, DiffTypeKind.SourceOnly, rowNumber);
                }
            }
            // 比較先のみFB初期値が存在
            else if (null == srcFbIniVal && null != dstFbIniVal)
            {
                if (null != dstFbIniVal.FbIniVarList && 0 != dstFbIniVal.FbIniVarList.Count)
                {
                    SetFbIniVarListResult(obj, dstFbIniVal.FbIniVarList, baseName, DiffTypeKind.DestinationOnly, rowNumber);
                }
            }

            // The method always returns 0, and the rows carry the outcome.
            return 0;
        }
        /// <summary>
        /// Lcs比較メソッド(FB初期値)
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dest"></param>
        /// <returns></returns>
        public bool LcsFbIniVarNameCompareMethod(FbIniVarIF src, FbIniVarIF dest)
        {
            //変数名が一致するか
            if (String.Equals(src.Name, dest.Name, StringComparison.InvariantCulture))
            {
                // FB initial-value entries pair only on exact, case-sensitive name equality.
                return true;
            }

            return false;
        }
        /// <summary>
        /// FB初期値可変数の名前によるLCSの実行
        /// </summary>
        /// <param name="srcList"></param>
        /// <param name="dstList"></param>
        /// <param name="compareMethod"></param>
        /// <param name="baseName"></param>
        /// <param name="rowNumber"></param>
        /// <param name="srcFixedIndex"></param>
        /// <param name="dstFixedIndex"></param>
        /// <returns></returns>
        protected int DoDiffFbIniVarByLcs(List<FbIniVarIF> srcList, List<FbIniVarIF> dstList,
                                            Lcs<FbIniVarIF>.DelegateLcsCompare compareMethod, string baseName,
                                            int rowNumber, int srcFixedIndex = 0, int dstFixedIndex = 0)
        {
            //最長共通部分列の実行
            Lcs<FbIniVarIF> Lcs = new Lcs<FbIniVarIF>(compareMethod);
            // This pairs FB initial-value entries with the same run-and-recurse scheme as the
            // other name-based pairings.
            Lcs.Exec(srcList, dstList);

            //共通部分列の長さ１以上ならば、比較結果リストに一致結果登録を行う。
            //二つのリストから、共通部分列を削除したリストの探索を再帰的に行う。
            if (0 < Lcs.Result.Count)
            {
                //共通部分を取得
                List<FbIniVarIF> srcMatchedList = srcList.GetRange(Lcs.Result.SrcIdx, Lcs.Result.Count);
                List<FbIniVarIF> dstMatchedList = dstList.GetRange(Lcs.Result.DestIdx, Lcs.Result.Count);

                //共通部分の比較
                for (int index = 0; index < Lcs.Result.Count; index++)
                {
                    FbIniVarIF srcMatched = srcMatchedList[index];
                    FbIniVarIF dstMatched = dstMatchedList[index];

                    // PairIndex stores the absolute partner index so that CollectDiffFbIniResult
                    // can walk the full lists.
                    srcMatched.PairIndex = Lcs.Result.DestIdx + dstFixedIndex + index;
                    dstMatched.PairIndex = Lcs.Result.SrcIdx + srcFixedIndex + index;
                    // Each matched pair is compared in full mode, which fills the source entry's
                    // Results.
                    DoDiffFbIniVar(srcMatched, dstMatched, baseName, rowNumber);
                }

                //未探索部分を取得
                List<FbIniVarIF> srcUnknownList1 = Lcs.Result.SrcIdx != 0 ? srcList.GetRange(0, Lcs.Result.SrcIdx) : null;
                List<FbIniVarIF> dstUnknownList1 = Lcs.Result.DestIdx != 0 ? dstList.GetRange(0, Lcs.Result.DestIdx) : null;
                // The head segment is searched only when both sides have leftovers before the run.
                if (null != srcUnknownList1 && null != dstUnknownList1)
                {
                    //再帰的に探索実行
                    DoDiffFbIniVarByLcs(srcUnknownList1, dstUnknownList1, compareMethod, baseName, rowNumber, srcFixedIndex, dstFixedIndex);
                }

                //未探索部分を取得
                List<FbIniVarIF> srcUnknownList2 = Lcs.Result.SrcIdx + Lcs.Result.Count < srcList.Count ?
                                                srcList.GetRange(Lcs.Result.SrcIdx + Lcs.Result.Count, srcList.Count - (Lcs.Result.SrcIdx + Lcs.Result.Count)) : null;
                List<FbIniVarIF> dstUnknownList2 = Lcs.Result.DestIdx + Lcs.Result.Count < dstList.Count ?
                                                dstList.GetRange(Lcs.Result.DestIdx + Lcs.Result.Count, dstList.Count - (Lcs.Result.DestIdx + Lcs.Result.Count)) : null;

                //次の探索時に実リストのインデックスを取得するため、探索済みインデックスを加算する。
                srcFixedIndex = srcFixedIndex + Lcs.Result.SrcIdx + Lcs.Result.Count;
                dstFixedIndex = dstFixedIndex + Lcs.Result.DestIdx + Lcs.Result.Count;
                // The tail segment is searched with offsets moved past the run.
                if (null != srcUnknownList2 && null != dstUnknownList2)
                {
                    //再帰的に探索実行
                    DoDiffFbIniVarByLcs(srcUnknownList2, dstUnknownList2, compareMethod, baseName, rowNumber, srcFixedIndex, dstFixedIndex);
                }
            }

            return 0;
        }
        /// <summary>
        /// FB初期値可変数の差分結果格納します。<BR />
        /// メンバ名でソートされた構造体メンバリスト同士の比較結果を、行番号昇順の結果リストに格納していきます。<BR />
        /// </summary>
        /// <param name="srcList">比較元構造体メンバリスト</param>
        /// <param name="dstList">比較先構造体メンバリスト</param>
        private void CollectDiffFbIniResult(BaseIF obj, List<FbIniVarIF> srcList,
                                            List<FbIniVarIF> dstList,
                                            string baseName, int rowNumber)
        {
            // destPairIndex marks the first destination entry that has not yet been reported.
            int destPairIndex = 0;
            for (int srcIndex = 0; srcIndex < srcList.Count; srcIndex++)
            {
                int srcPairIndex = srcList[srcIndex].PairIndex;

                // 対応する変数インスタンスあり
                if (-1 != srcPairIndex)
                {
                    // 対応を取ったインスタンス間に、空白行ありならば同期ために結果リストを追加
                    for (int orphan = destPairIndex; orphan < srcPairIndex; orphan++)
                    {
                        string itemName = baseName + "." + dstList[orphan].Name;
                        BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                        // Skipped destination entries become destination-only rows ahead of the
                        // next pair.
                        AddDiffResult(obj.Results, itemName, DiffSubType.NAME, string.Empty, itemName, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                    }

                    // 一致変数の差分情報を追加し、次の探索位置を次の対応を取った位置１つ先に設定
                    obj.Results.AddRange(srcList[srcIndex].Results);
                    // The orphan scan resumes just after this pair's destination partner.
                    destPairIndex = srcPairIndex + 1;
                }
                // 対応する変数なしならば、比較元のみのリストを追加
                else
                {
                    string itemName = baseName + "." + srcList[srcIndex].Name;
                    BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                    // Unpaired source entries produce SourceOnly name rows at the parent's row.
                    AddDiffResult(obj.Results, itemName, DiffSubType.NAME, itemName, string.Empty, DiffTypeKind.SourceOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
                }
            }

            // Destination entries after the last pair are reported as destination-only.
            for (int dstIndex = destPairIndex; dstIndex < dstList.Count; dstIndex++)
            {
                string itemName = baseName + "." + dstList[dstIndex].Name;
                BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
                AddDiffResult(obj.Results, itemName, DiffSubType.NAME, string.Empty, itemName, DiffTypeKind.DestinationOnly, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
            }
        }
        /// <summary>
        /// 比較結果情報リストに情報追加
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="FbVarList"></param>
        /// <param name="baseName"></param>
        /// <param name="diffKind"></param>
        /// <param name="rowNumber"></param>
        protected void SetFbIniVarListResult(BaseIF obj, List<FbIniVarIF> FbVarList, string baseName, DiffTypeKind diffKind, int rowNumber)
        {
            // Each entry in the list produces one name row, without recursing into nested initial
            // values.
            foreach (FbIniVarIF FbVar in FbVarList)
            {
                SetFbIniVarResult(obj, FbVar, baseName, diffKind, rowNumber);
            }
        }
        /// <summary>
        /// 比較結果情報リストに情報追加
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="FbVar"></param>
        /// <param name="baseName"></param>
        /// <param name="diffKind"></param>
        /// <param name="rowNumber"></param>
        protected void SetFbIniVarResult(BaseIF obj, FbIniVarIF FbVar, string baseName, DiffTypeKind diffKind, int rowNumber)
        {
            // The dotted item name is shown only on the side given by diffKind.
            string itemName = baseName + "." + FbVar.Name;
            string srcString = string.Empty;
            string dstString = string.Empty;
            if (DiffTypeKind.SourceOnly == diffKind)
            {
                srcString = itemName;
            }
            else if (DiffTypeKind.DestinationOnly == diffKind)
            {
                dstString = itemName;
            }
            BitDiffSub |= (int)SubTypeFlagID.FLAGID_NAME;
            AddDiffResult(obj.Results, itemName, DiffSubType.NAME, srcString, dstString, diffKind, rowNumber, ColumnID.COLUMNID_MELSEC_DEVICE);
        }
        /// <summary>
        /// 空白行の補填
        /// </summary>
        protected override void CollectBlankLine()
        {
            //比較元
            int prevLineNumber = 0;
            // Count is read again on each pass, so the entries inserted during the loop are taken
            // into account.
            for (int srcindex = 0; srcindex < SrcProjectIf.VariableList.Count; srcindex++)
            {
                // Blank rows fill every missing line number before this variable. With a previous
                // line of 2 and a current line of 5, the gap is 2 and blank rows for lines 3 and 4
                // are inserted.
                int gap = Math.Max(0, SrcProjectIf.VariableList[srcindex].LineNumber - prevLineNumber - 1);
                // Math.Max keeps the gap at zero when two variables share a line number or when
                // line numbers go backwards.
                for (int insertindex = 0; insertindex < gap; insertindex++)
                {
                    // Blank rows are new variables holding only an empty name and a line number.
                    // DoDiffVariable skips them in full mode, and name pairing can match them with
                    // each other.
                    VariableIF newBlank = new VariableIF();
                    // 補填は厳密には行ではない故、全て不一致の判定に通ってしまうため、名称の初期化にとどめる
                    newBlank.Name = string.Empty;
                    // Blank rows are numbered consecutively after the previous real line, so the
                    // grid rows of the source and destination line up.
                    newBlank.LineNumber = prevLineNumber + insertindex + 1;

                    // Each blank is inserted ahead of the current variable, so after the loop the
                    // current variable sits at srcindex + gap.
                    SrcProjectIf.VariableList.Insert(srcindex + insertindex, newBlank);
                }

                // Skip past the inserted blanks so that the index points at the real variable
                // again and none of the blanks is visited.
                srcindex += gap;
                // Later gaps are measured from this line, so after this pass the list holds one
                // entry for each line from 1 up to the last line number.
                prevLineNumber = SrcProjectIf.VariableList[srcindex].LineNumber;
            }

            // The destination pass starts again from line zero, independently of the source pass.
            prevLineNumber = 0;
            // Count is read again on each pass because blanks are inserted while the loop runs.
            for (int dstindex = 0; dstindex < DstProjectIf.VariableList.Count; dstindex++)
            {
                // This pass does the same gap filling for the destination list. With a previous
                // line of 0 and a first variable on line 3, blank rows for lines 1 and 2 are
                // inserted.
                int gap = Math.Max(0, DstProjectIf.VariableList[dstindex].LineNumber - prevLineNumber - 1);
                // The destination gap uses the same formula and the same Math.Max floor as the
                // source pass.
                for (int insertindex = 0; insertindex < gap; insertindex++)
                {
                    // Destination blank rows also carry only an empty name and a line number.
                    VariableIF newBlank = new VariableIF();
                    // 補填は厳密には行ではない故、全て不一致の判定に通ってしまうため、名称の初期化にとどめる
                    newBlank.Name = string.Empty;
                    newBlank.LineNumber = prevLineNumber + insertindex + 1;

                    // The blanks are inserted ahead of the real variable, which keeps the list in
                    // line-number order.
                    DstProjectIf.VariableList.Insert(dstindex + insertindex, newBlank);
                }

                // Step over the blanks just inserted, as in the source pass.
                dstindex += gap;
                // prevLineNumber now holds the real variable's line, measured after skipping the
                // inserted blanks.
                prevLineNumber = DstProjectIf.VariableList[dstindex].LineNumber;
            }
        }
    }
}
