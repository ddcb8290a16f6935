namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Device
{
    /// <summary>
    /// These numbers are the rule indexes of the grammar tables, and they are matched against the
    /// reduced rule. They must keep the table order, so adding or reordering grammar rules requires
    /// renumbering here.
    /// </summary>
    internal enum RuleConstants
    {
        /// <summary>
        /// Rules 0 to 7 cover notations that parse only so that a warning can be given rather than
        /// a device.
        /// </summary>
        RULE_DeterrenceOfWarning_of_WarningStart_WarningToken = 0, // <DeterrenceOfWarning> ::= WarningStart WarningToken
        RULE_WarningToken_of_BitSpec_HexDigit_KetaSpec_IntLiteral_IntDevice_IntLiteral = 1, // WarningToken ::= {BitSpec} HexDigit | {KetaSpec} IntLiteral | IntDevice IntLiteral
        RULE_WarningToken_of_HexDevice_HexDigit_RealDevice_RealNumber_RealDevice_RealNumberE = 2, // WarningToken ::= HexDevice HexDigit | RealDevice RealNumber | RealDevice RealNumberE
        RULE_WarningToken_of_DeviceNameH_HexDigit1_DeviceNameH_HexDigit2_DeviceNameH_HexDigit3 = 3, // WarningToken ::= {DeviceNameH} HexDigit1 | {DeviceNameH} HexDigit2 | {DeviceNameH} HexDigit3
        RULE_WarningToken_of_IndexRegisterEx1_IntLiteral_YEN_IndexRegisterEx2_IntLiteral_YEN_IntLiteral_YEN = 4, // WarningToken ::= {IndexRegisterEx1} IntLiteral YEN | {IndexRegisterEx2} IntLiteral YEN | IntLiteral YEN
        RULE_WarningToken_of_IntelliDevice_HexDigit = 5, // WarningToken ::= {IntelliDevice} HexDigit
        RULE_WarningToken_of_COLON_DeviceType = 6, // WarningToken ::= {COLON} DeviceType
        RULE_WarningToken_of_KetaSpecLoCase = 7, // WarningToken ::= {KetaSpecLoCase}
		/// <summary>
		/// Rules 8 and 9 are the two entry forms: a device spec, or a notation that draws a
		/// warning.
		/// </summary>
		RULE_ENTRY_of_MELSECDeviceSpec = 8, // <ENTRY> ::= <MELSECDeviceSpec>
        RULE_ENTRY_of_DeterrenceOfWarning = 9, // <ENTRY> ::= <DeterrenceOfWarning>
        RULE_MELSECDeviceSpec_of_TypedDeviceSpec = 10, // <MELSECDeviceSpec> ::= <TypedDeviceSpec>
        RULE_TypedDeviceSpec_of_DeviceSpec = 11, // <TypedDeviceSpec> ::= <DeviceSpec>
        /// <summary>
        /// The TypeSpecifier written after a device is a colon followed by a device type, as rule
        /// 80 shows.
        /// </summary>
        RULE_TypedDeviceSpec_of_DeviceSpec_TypeSpecifier = 12, // <TypedDeviceSpec> ::= <DeviceSpec> <TypeSpecifier>
        RULE_DeviceSpec_of_ModifiedDevice = 13, // <DeviceSpec> ::= <ModifiedDevice>
        RULE_DeviceSpec_of_ModifierDevice = 14, // <DeviceSpec> ::= <ModifierDevice>
        RULE_DeviceSpec_of_ModifiedConstantDevice = 15, // <DeviceSpec> ::= <ModifiedConstantDevice>
        RULE_DeviceSpec_of_SafetyDevice = 16, // <DeviceSpec> ::= <SafetyDevice>
        RULE_ModifiedDevice_of_BittedDevice = 17, // <ModifiedDevice> ::= <BittedDevice>
        RULE_ModifiedDevice_of_KetaedDevice = 18, // <ModifiedDevice> ::= <KetaedDevice>
        RULE_ModifiedDevice_of_KetaedExtendedDevice = 19, // <ModifiedDevice> ::= <KetaedExtendedDevice>
        RULE_ModifiedDevice_of_BittedExtendedDevice = 20, // <ModifiedDevice> ::= <BittedExtendedDevice>
        RULE_ModifierDevice_of_IndexDevice = 21, // <ModifierDevice> ::= <IndexDevice>
        RULE_ModifierDevice_of_ExtendWordDevice = 22, // <ModifierDevice> ::= <ExtendWordDevice>
        RULE_ModifierDevice_of_ExtendWordDevice_IndexModifier = 23, // <ModifierDevice> ::= <ExtendWordDevice> <IndexModifier>
        RULE_BittedDevice_of_IndirectedDevice_BitIndexModifier = 24, // <BittedDevice> ::= <IndirectedDevice> <BitIndexModifier>
        RULE_BittedDevice_of_IndirectedDevice = 25, // <BittedDevice> ::= <IndirectedDevice>
        RULE_BitIndexModifier_of_BitModifier_IndexModifier = 26, // <BitIndexModifier> ::= <BitModifier> <IndexModifier>
        RULE_BitIndexModifier_of_BitModifier = 27, // <BitIndexModifier> ::= <BitModifier>
        RULE_IndirectedDevice_of_IndirectModifier_IndexedDevice = 28, // <IndirectedDevice> ::= <IndirectModifier> <IndexedDevice>
        RULE_IndirectedDevice_of_IndexedDevice = 29, // <IndirectedDevice> ::= <IndexedDevice>
        RULE_KetaedDevice_of_KetaModifier_IndexedDevice = 30, // <KetaedDevice> ::= <KetaModifier> <IndexedDevice>
        RULE_IndexedDevice_of_PrimaryDevice_IndexModifier = 31, // <IndexedDevice> ::= <PrimaryDevice> <IndexModifier>
        RULE_IndexedDevice_of_PrimaryDevice = 32, // <IndexedDevice> ::= <PrimaryDevice>
        RULE_PrimaryDevice_of_Device = 33, // <PrimaryDevice> ::= <Device>
        RULE_Device_of_NormalDevice = 34, // <Device> ::= <NormalDevice>
        RULE_Device_of_ExtendBitDevice = 35, // <Device> ::= <ExtendBitDevice>
        /// <summary>
        /// An extended device is a modifier, then YEN, then a normal device.
        /// </summary>
        RULE_ExtendedDevice_of_ExtendedModifier_YEN_NormalDevice = 36, // <ExtendedDevice> ::= <ExtendedModifier> YEN <NormalDevice>
        RULE_KetaedExtendedDevice_of_ExtendedModifier_YEN_KetaedDevice = 37, // <KetaedExtendedDevice> ::= <ExtendedModifier> YEN <KetaedDevice>
        RULE_ExtendedModifier_of_ExtendDevice = 38, // <ExtendedModifier> ::= <ExtendDevice>
        RULE_ExtendedModifier_of_ExtendDevice_IndexModifierEx = 39, // <ExtendedModifier> ::= <ExtendDevice> <IndexModifierEx>
        RULE_ExtendDevice_of_ExtendWordDevice = 40, // <ExtendDevice> ::= <ExtendWordDevice>
        RULE_ExtendDevice_of_ExtendBitDevice = 41, // <ExtendDevice> ::= <ExtendBitDevice>
        RULE_ExtendWordDevice_of_LinkDirectDevice = 42, // <ExtendWordDevice> ::= <LinkDirectDevice>
        RULE_ExtendWordDevice_of_UnitAccessDevice = 43, // <ExtendWordDevice> ::= <UnitAccessDevice>
        RULE_ExtendBitDevice_of_BlockDevice = 44, // <ExtendBitDevice> ::= <BlockDevice>
        RULE_BittedExtendedDevice_of_IndirectedExtendedDevice_BitIndexModifier = 45, // <BittedExtendedDevice> ::= <IndirectedExtendedDevice> <BitIndexModifier>
        RULE_BittedExtendedDevice_of_IndirectedExtendedDevice = 46, // <BittedExtendedDevice> ::= <IndirectedExtendedDevice>
        RULE_IndirectedExtendedDevice_of_IndirectModifier_IndexedExtendedDevice = 47, // <IndirectedExtendedDevice> ::= <IndirectModifier> <IndexedExtendedDevice>
        RULE_IndirectedExtendedDevice_of_IndexedExtendedDevice = 48, // <IndirectedExtendedDevice> ::= <IndexedExtendedDevice>
        RULE_IndexedExtendedDevice_of_ExtendedDevice_IndexModifier = 49, // <IndexedExtendedDevice> ::= <ExtendedDevice> <IndexModifier>
        RULE_IndexedExtendedDevice_of_ExtendedDevice = 50, // <IndexedExtendedDevice> ::= <ExtendedDevice>
        /// <summary>
        /// A safety prefix can only stand before a modifier, keta or bitted device. It cannot be
        /// combined with indirect forms.
        /// </summary>
        RULE_SafetyDevice_of_SafetyModifier_ModifierDevice = 51, // <SafetyDevice> ::= <SafetyModifier> <ModifierDevice>
        RULE_SafetyDevice_of_SafetyModifier_KetaedDevice = 52, // <SafetyDevice> ::= <SafetyModifier> <KetaedDevice>
        RULE_SafetyDevice_of_SafetyModifier_SafetyBittedDevice = 53, // <SafetyDevice> ::= <SafetyModifier> <SafetyBittedDevice>
        RULE_SafetyBittedDevice_of_IndexedDevice_BitIndexModifier = 54, // <SafetyBittedDevice> ::= <IndexedDevice> <BitIndexModifier>
        RULE_SafetyBittedDevice_of_IndexedDevice = 55, // <SafetyBittedDevice> ::= <IndexedDevice>
        RULE_ModifiedConstantDevice_of_IndexableConstantDevice = 56, // <ModifiedConstantDevice> ::= <IndexableConstantDevice>
        RULE_ModifiedConstantDevice_of_IndexableConstantDevice_IndexModifier = 57, // <ModifiedConstantDevice> ::= <IndexableConstantDevice> <IndexModifier>
        /// <summary>
        /// A real constant device takes no index modifier. Only int and hex constants can be
        /// indexed.
        /// </summary>
        RULE_ModifiedConstantDevice_of_UnindexableConstantDevice = 58, // <ModifiedConstantDevice> ::= <UnindexableConstantDevice>
        RULE_IndexableConstantDevice_of_IntConstantDevice = 59, // <IndexableConstantDevice> ::= <IntConstantDevice>
        RULE_IndexableConstantDevice_of_HexConstantDevice = 60, // <IndexableConstantDevice> ::= <HexConstantDevice>
        RULE_UnindexableConstantDevice_of_RealConstantDevice = 61, // <UnindexableConstantDevice> ::= <RealConstantDevice>
        RULE_NormalDevice_of_DeviceName_DeviceNo = 62, // <NormalDevice> ::= <DeviceName> <DeviceNo>
        RULE_NormalDevice_of_DeviceNameH_HexDigit = 63, // <NormalDevice> ::= <DeviceNameH> <HexDigit>
        RULE_IndexDevice_of_IndexRegister_DeviceNo = 64, // <IndexDevice> ::= <IndexRegister> <DeviceNo>
        RULE_IndexDeviceEx_of_IndexRegisterEx_DeviceNo = 65, // <IndexDeviceEx> ::= <IndexRegisterEx> <DeviceNo>
        RULE_LinkDirectDevice_of_NetworkDevice_DeviceNo = 66, // <LinkDirectDevice> ::= <NetworkDevice> <DeviceNo>
        RULE_UnitAccessDevice_of_IntelliDevice_HexDigit = 67, // <UnitAccessDevice> ::= <IntelliDevice> <HexDigit>
        RULE_BlockDevice_of_BlockDevice_DeviceNo = 68, // <BlockDevice> ::= <BlockDevice><DeviceNo>
        RULE_IntConstantDevice_of_KetaSpec_IntDigit = 69, // <IntConstantDevice> ::= <KetaSpec> <IntDigit>
        RULE_IntConstantDevice_of_IntDevice_IntDigit = 70, // <IntConstantDevice> ::= <IntDevice> <IntDigit>
        RULE_HexConstantDevice_of_HexDevice_HexDigit = 71, // <HexConstantDevice> ::= <HexDevice> <HexDigit>
        RULE_RealConstantDevice_of_RealDevice_RealNumber = 72, // <RealConstantDevice> ::= <RealDevice> <RealNumber>
        RULE_RealConstantDevice_of_RealDevice_RealNumberE = 73, // <RealConstantDevice> ::= <RealDevice> <RealNumberE>
        RULE_IndirectModifier_of_INDIRECT = 74, // <IndirectModifier> ::= INDIRECT
        RULE_IndexModifier_of_IndexDevice = 75, // <IndexModifier> ::= IndexDevice
        RULE_IndexModifierEx_of_IndexDeviceEx = 76, // <IndexModifierEx> ::= IndexDeviceEx
        RULE_BitModifier_of_BitSpec_HexDigit = 77, // <BitModifier> ::= BitSpec HexDigit
        RULE_KetaModifier_of_KetaSpec_IntDigit = 78, // <KetaModifier> ::= KetaSpec IntDigit
        RULE_SafetyModifier_of_SafetyDevicePrefix = 79, // <SafetyModifier> ::= SafetyDevicePrefix
        RULE_TypeSpecifier_of_COLON_DeviceType = 80, // <TypeSpecifier> ::= COLON DeviceType
        RULE_DeviceNo_of_IntLiteral = 81, // <DeviceNo> ::= IntLiteral
        RULE_HexDigit_of_HexDigit = 82, // <HexDigit> ::= HexDigit
        RULE_IntDigit_of_IntLiteral = 83, // <IntDigit> ::= IntLiteral
        /// <summary>
        /// This marks the end of the table and is equal to the rule count. It is not a rule itself.
        /// </summary>
        RULE__END_OF_TABLE = 84
    }
}
