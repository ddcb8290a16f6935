
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// 構造体型デバイス割付のクラス
    /// </summary>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [XmlRootAttribute("variableStructDeviceAssignment", Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
    public class structDeviceAssignment {
        
        private object[] itemsField;

        /// <remarks/>
        [XmlElementAttribute("array", typeof(structDeviceAssignmentArray))]
        [XmlElementAttribute("member", typeof(structDeviceAssignmentMember))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// 明細を出力
        /// </summary>
        /// <param name="manager"></param>
        /// <returns></returns>
        public bool ReadContent(XmlExportManager manager, Variable var)
        {
            bool isSetValue = false;
            if (var is GlobalVariable)
            {
                GlobalVariable gVar = var as GlobalVariable;

                // ローカル変数には出さない
                // グローバル変数は出力
                if (!gVar.IsSdtType || gVar.ClassType == VariableClassType.VAR_GLOBAL_CONSTANT)
                {
                    return isSetValue;
                }

                List<object> deviceAssignmentMemberList = new List<object>();
                if (gVar.IsArrayType)
                {
                    // 配列型の場合は、array
                    this.GetArrayAssignment(manager, gVar.SdtArrayInfo, deviceAssignmentMemberList);
                }
                else
                {
                    // 配列型以外の場合は、member
                    this.GetMemberDeviceAssignment(manager, gVar.SdtMembers, deviceAssignmentMemberList);
                }

                if (0 < deviceAssignmentMemberList.Count)
                {
                    this.Items = deviceAssignmentMemberList.ToArray();
                    isSetValue = true;
                }
            }
            return isSetValue;
        }

        /// <summary>
        /// memberの変数リストを取得する
        /// </summary>
        /// <param name="manager"></param>
        private void GetMemberDeviceAssignment(XmlExportManager manager, IList<SdtMember> sdtMembers, List<object> deviceAssignmentMemberList)
        {
            foreach (SdtMember member in sdtMembers)
            {
                structDeviceAssignmentMember deviceAssignMemberVar = new structDeviceAssignmentMember();
                deviceAssignMemberVar.name = member.Name;
                deviceAssignMemberVar.address = member.MELSECAddr;
                deviceAssignmentMemberList.Add(deviceAssignMemberVar);
            }
        }

        /// <summary>
        /// arrayの変数リストを取得する
        /// </summary>
        /// <param name="manager"></param>
        private void GetArrayAssignment(XmlExportManager manager, SdtArrayInfo sdtArrayInfo, List<object> deviceAssignmentMemberList)
        {
            structDeviceAssignmentArray deviceAssignArrayVar = new structDeviceAssignmentArray();
            bool isSetValue = false;
            if (!string.IsNullOrEmpty(sdtArrayInfo.WordAddress))
            {
                isSetValue = true;
                deviceAssignArrayVar.wordAddress = sdtArrayInfo.WordAddress;
                if (-1 < sdtArrayInfo.WordOffset)
                {
                    deviceAssignArrayVar.wordOffsetSpecified = true;
                    deviceAssignArrayVar.wordOffset = sdtArrayInfo.WordOffset;
                }
                deviceAssignArrayVar.isBitDesignation = sdtArrayInfo.UseBit;
            }
            if (!string.IsNullOrEmpty(sdtArrayInfo.BitAddress))
            {
                isSetValue = true;
                deviceAssignArrayVar.bitAddress = sdtArrayInfo.BitAddress;
                if (-1 < sdtArrayInfo.BitOffset)
                {
                    deviceAssignArrayVar.bitOffsetSpecified = true;
                    deviceAssignArrayVar.bitOffset = sdtArrayInfo.BitOffset;
                }
            }

            // デバイス割付があれば追加
            if (isSetValue)
            {
                deviceAssignmentMemberList.Add(deviceAssignArrayVar);
            }
        }
    }
}
