using System;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Xml.Schema;

[SerializableAttribute()]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true)]
[XmlRootAttribute(Namespace="", IsNullable=false)]
public class SimpleDeviceCommunication {
    
    ushort formatVersionField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public ushort FormatVersion {
        get {
            return this.formatVersionField;
        }
        set {
            this.formatVersionField = value;
        }
    }
    
    ushort schemaVersionField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public ushort SchemaVersion {
        get {
            return this.schemaVersionField;
        }
        set {
            this.schemaVersionField = value;
        }
    }
    
    ushort libraryVersionField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public ushort LibraryVersion {
        get {
            return this.libraryVersionField;
        }
        set {
            this.libraryVersionField = value;
        }
    }
    
    SimpleDeviceCommunicationTargetModule targetModuleField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public SimpleDeviceCommunicationTargetModule TargetModule {
        get {
            return this.targetModuleField;
        }
        set {
            this.targetModuleField = value;
        }
    }
    
    string authorField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="token")]
    public string Author {
        get {
            return this.authorField;
        }
        set {
            this.authorField = value;
        }
    }
    
    System.DateTime createdDateField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="date")]
    public System.DateTime CreatedDate {
        get {
            return this.createdDateField;
        }
        set {
            this.createdDateField = value;
        }
    }
    
    SimpleDeviceCommunicationExternalDevice externalDeviceField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public SimpleDeviceCommunicationExternalDevice ExternalDevice {
        get {
            return this.externalDeviceField;
        }
        set {
            this.externalDeviceField = value;
        }
    }
}

[SerializableAttribute()]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true)]
public class SimpleDeviceCommunicationExternalDevice {
    
    string settingNumberField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string SettingNumber {
        get {
            return this.settingNumberField;
        }
        set {
            this.settingNumberField = value;
        }
    }
    
    SimpleDeviceCommunicationExternalDeviceSettingType settingTypeField;
    bool settingTypeFieldSpecified;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public SimpleDeviceCommunicationExternalDeviceSettingType SettingType {
        get {
            return this.settingTypeField;
        }
        set {
            this.settingTypeField = value;
        }
    }

	[System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SettingTypeSpecified {
        get {
            return this.settingTypeFieldSpecified;
        }
        set {
            this.settingTypeFieldSpecified = value;
        }
    }
    
    string productIdField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string ProductId {
        get {
            return this.productIdField;
        }
        set {
            this.productIdField = value;
        }
    }
    
    TypeMultilingualStringString[] manufactureField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("String", Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public TypeMultilingualStringString[] Manufacture {
        get {
            return this.manufactureField;
        }
        set {
            this.manufactureField = value;
        }
    }
    
    TypeMultilingualStringString[] categoryField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("String", Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public TypeMultilingualStringString[] Category {
        get {
            return this.categoryField;
        }
        set {
            this.categoryField = value;
        }
    }
    
    TypeMultilingualStringString[] productNameField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("String", Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public TypeMultilingualStringString[] ProductName {
        get {
            return this.productNameField;
        }
        set {
            this.productNameField = value;
        }
    }
    
    string ipAddressField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="token")]
    public string IpAddress {
        get {
            return this.ipAddressField;
        }
        set {
            this.ipAddressField = value;
        }
    }
    
    string localPortNumberField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string LocalPortNumber {
        get {
            return this.localPortNumberField;
        }
        set {
            this.localPortNumberField = value;
        }
    }
    
    string remotePortNumberField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string RemotePortNumber {
        get {
            return this.remotePortNumberField;
        }
        set {
            this.remotePortNumberField = value;
        }
    }
    
    SimpleDeviceCommunicationExternalDeviceTransportProtocol transportProtocolField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public SimpleDeviceCommunicationExternalDeviceTransportProtocol TransportProtocol {
        get {
            return this.transportProtocolField;
        }
        set {
            this.transportProtocolField = value;
        }
    }
    
    string commentField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string Comment {
        get {
            return this.commentField;
        }
        set {
            this.commentField = value;
        }
    }
    
    System.Collections.Generic.List<SimpleDeviceCommunicationExternalDeviceProtocol> protocolsField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("Protocol", Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public System.Collections.Generic.List<SimpleDeviceCommunicationExternalDeviceProtocol> Protocols {
        get {
            return this.protocolsField;
        }
        set {
            this.protocolsField = value;
        }
    }
}

[SerializableAttribute()]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true)]
public class TypeMultilingualStringString {
    
    TypeMultilingualStringStringLanguage languageField;
    [XmlAttribute]
    public TypeMultilingualStringStringLanguage Language {
        get {
            return this.languageField;
        }
        set {
            this.languageField = value;
        }
    }
    
    string valueField;
    [XmlText(DataType="token")]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[SerializableAttribute()]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
public class TypePacket {
    
    TypeMultilingualStringString[] packetNameField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("String", Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public TypeMultilingualStringString[] PacketName {
        get {
            return this.packetNameField;
        }
        set {
            this.packetNameField = value;
        }
    }
    
    System.Collections.Generic.List<object> elementsField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("CheckCode", typeof(TypeElementsCheckCode), Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    [XmlArrayItem("ConversionVariable", typeof(TypeElementsConversionVariable), Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    [XmlArrayItem("Length", typeof(TypeElementsLength), Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    [XmlArrayItem("Length_Ex", typeof(TypeElementsLength_Ex), Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    [XmlArrayItem("NonConversionVariable", typeof(TypeElementsNonConversionVariable), Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    [XmlArrayItem("NonVerifiedReception", typeof(TypeElementsNonVerifiedReception), Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    [XmlArrayItem("StaticData", typeof(TypeElementsStaticData), Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public System.Collections.Generic.List<object> Elements {
        get {
            return this.elementsField;
        }
        set {
            this.elementsField = value;
        }
    }
}

[SerializableAttribute()]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true)]
public partial class TypeElementsCheckCode {
    
    TypeMultilingualStringString[] nameField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("String", Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public TypeMultilingualStringString[] Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    TypeElementsCheckCodeProcessingMethod processingMethodField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeElementsCheckCodeProcessingMethod ProcessingMethod {
        get {
            return this.processingMethodField;
        }
        set {
            this.processingMethodField = value;
        }
    }
    
    TypeCodeType codeTypeField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeCodeType CodeType {
        get {
            return this.codeTypeField;
        }
        set {
            this.codeTypeField = value;
        }
    }
    
    string checkCodeLengthField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string CheckCodeLength {
        get {
            return this.checkCodeLengthField;
        }
        set {
            this.checkCodeLengthField = value;
        }
    }
    
    string rangeStartField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string RangeStart {
        get {
            return this.rangeStartField;
        }
        set {
            this.rangeStartField = value;
        }
    }
    
    string rangeEndField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string RangeEnd {
        get {
            return this.rangeEndField;
        }
        set {
            this.rangeEndField = value;
        }
    }
    
    TypeElementsCheckCodeComplementOperation complementOperationField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeElementsCheckCodeComplementOperation ComplementOperation {
        get {
            return this.complementOperationField;
        }
        set {
            this.complementOperationField = value;
        }
    }
    
    TypeDataFlow dataFlowField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeDataFlow DataFlow {
        get {
            return this.dataFlowField;
        }
        set {
            this.dataFlowField = value;
        }
    }
}

[SerializableAttribute()]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true)]
public partial class TypeElementsConversionVariable {
    
    TypeMultilingualStringString[] nameField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("String", Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public TypeMultilingualStringString[] Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    TypeFixedOrVariable fixedOrVariableField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeFixedOrVariable FixedOrVariable {
        get {
            return this.fixedOrVariableField;
        }
        set {
            this.fixedOrVariableField = value;
        }
    }
    
    string numberOfDataField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string NumberOfData {
        get {
            return this.numberOfDataField;
        }
        set {
            this.numberOfDataField = value;
        }
    }
    
    TypeElementsConversionVariableConversionUnit conversionUnitField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeElementsConversionVariableConversionUnit ConversionUnit {
        get {
            return this.conversionUnitField;
        }
        set {
            this.conversionUnitField = value;
        }
    }
    
    TypeElementsConversionVariableConversion conversionField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeElementsConversionVariableConversion Conversion {
        get {
            return this.conversionField;
        }
        set {
            this.conversionField = value;
        }
    }
    
    string numberOfDigitsField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string NumberOfDigits {
        get {
            return this.numberOfDigitsField;
        }
        set {
            this.numberOfDigitsField = value;
        }
    }
    
    TypeElementsConversionVariableBlankPaddedCharacter blankPaddedCharacterField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeElementsConversionVariableBlankPaddedCharacter BlankPaddedCharacter {
        get {
            return this.blankPaddedCharacterField;
        }
        set {
            this.blankPaddedCharacterField = value;
        }
    }
    
    TypeElementsConversionVariableSignCharacter signCharacterField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeElementsConversionVariableSignCharacter SignCharacter {
        get {
            return this.signCharacterField;
        }
        set {
            this.signCharacterField = value;
        }
    }
    
    string numberOfDecimalsField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="token")]
    public string NumberOfDecimals {
        get {
            return this.numberOfDecimalsField;
        }
        set {
            this.numberOfDecimalsField = value;
        }
    }
    
    TypeElementsConversionVariableDelimiter delimiterField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeElementsConversionVariableDelimiter Delimiter {
        get {
            return this.delimiterField;
        }
        set {
            this.delimiterField = value;
        }
    }
    
    string deviceField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string Device {
        get {
            return this.deviceField;
        }
        set {
            this.deviceField = value;
        }
    }
}

[SerializableAttribute()]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true)]
public partial class TypeElementsLength {
    
    TypeMultilingualStringString[] nameField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("String", Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public TypeMultilingualStringString[] Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    TypeCodeType codeTypeField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeCodeType CodeType {
        get {
            return this.codeTypeField;
        }
        set {
            this.codeTypeField = value;
        }
    }
    
    string dataLengthField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string DataLength {
        get {
            return this.dataLengthField;
        }
        set {
            this.dataLengthField = value;
        }
    }
    
    string rangeStartField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string RangeStart {
        get {
            return this.rangeStartField;
        }
        set {
            this.rangeStartField = value;
        }
    }
    
    string rangeEndField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string RangeEnd {
        get {
            return this.rangeEndField;
        }
        set {
            this.rangeEndField = value;
        }
    }
    
    TypeDataFlow dataFlowField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeDataFlow DataFlow {
        get {
            return this.dataFlowField;
        }
        set {
            this.dataFlowField = value;
        }
    }
}

[SerializableAttribute()]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true)]
public partial class TypeElementsLength_Ex {
    
    TypeMultilingualStringString[] nameField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("String", Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public TypeMultilingualStringString[] Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    TypeCodeType codeTypeField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeCodeType CodeType {
        get {
            return this.codeTypeField;
        }
        set {
            this.codeTypeField = value;
        }
    }
    
    string dataLengthField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string DataLength {
        get {
            return this.dataLengthField;
        }
        set {
            this.dataLengthField = value;
        }
    }
    
    string rangeStartField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string RangeStart {
        get {
            return this.rangeStartField;
        }
        set {
            this.rangeStartField = value;
        }
    }
    
    string rangeEndField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string RangeEnd {
        get {
            return this.rangeEndField;
        }
        set {
            this.rangeEndField = value;
        }
    }
    
    TypeDataFlow dataFlowField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeDataFlow DataFlow {
        get {
            return this.dataFlowField;
        }
        set {
            this.dataFlowField = value;
        }
    }
    
    string dataUnitField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string DataUnit {
        get {
            return this.dataUnitField;
        }
        set {
            this.dataUnitField = value;
        }
    }
}

[SerializableAttribute()]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true)]
public partial class TypeElementsNonConversionVariable {
    
    TypeMultilingualStringString[] nameField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("String", Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public TypeMultilingualStringString[] Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    TypeFixedOrVariable fixedOrVariableField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeFixedOrVariable FixedOrVariable {
        get {
            return this.fixedOrVariableField;
        }
        set {
            this.fixedOrVariableField = value;
        }
    }
    
    string dataLengthField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string DataLength {
        get {
            return this.dataLengthField;
        }
        set {
            this.dataLengthField = value;
        }
    }
    
    TypeElementsNonConversionVariableUnitOfStoredData unitOfStoredDataField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeElementsNonConversionVariableUnitOfStoredData UnitOfStoredData {
        get {
            return this.unitOfStoredDataField;
        }
        set {
            this.unitOfStoredDataField = value;
        }
    }
    
    string byteSwapField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string ByteSwap {
        get {
            return this.byteSwapField;
        }
        set {
            this.byteSwapField = value;
        }
    }
    
    string deviceField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string Device {
        get {
            return this.deviceField;
        }
        set {
            this.deviceField = value;
        }
    }
}

[SerializableAttribute()]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true)]
public partial class TypeElementsNonVerifiedReception {
    
    TypeMultilingualStringString[] nameField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("String", Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public TypeMultilingualStringString[] Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    string dataLengthField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="integer")]
    public string DataLength {
        get {
            return this.dataLengthField;
        }
        set {
            this.dataLengthField = value;
        }
    }
}

[SerializableAttribute()]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true)]
public partial class TypeElementsStaticData {
    
    TypeMultilingualStringString[] nameField;
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("String", Form = XmlSchemaForm.Unqualified, IsNullable=false)]
    public TypeMultilingualStringString[] Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    TypeElementInputMethod inputMethodField;
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypeElementInputMethod InputMethod {
        get {
            return this.inputMethodField;
        }
        set {
            this.inputMethodField = value;
        }
    }
    
    byte[] valueField;
    [XmlElement(Form = XmlSchemaForm.Unqualified, DataType="hexBinary")]
    public byte[] Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}
