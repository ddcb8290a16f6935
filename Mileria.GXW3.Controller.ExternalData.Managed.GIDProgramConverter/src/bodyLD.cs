using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using Mileria.GXW3.Utility.Managed.IlConverter;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
public class bodyLD {
    
    private bool _importBlockAddData;
    private ulong _id;
    
    private object[] itemsField;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ImportBlockAddData
    {
        get
        {
            return _importBlockAddData;
        }
        set
        {
            _importBlockAddData = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ulong Id
    {
        get
        {
            _id ++;
            return _id;
        }
        set
        {
            _id = value;
        }
    }

    public void ReadContent(XmlExportManager manager, LdFbdNetwork network)
    {
        if (!this.BuildStructure(network))
        {
            manager.ProgressLogger.Write(LogType.Error, network.LinePosition, Singleton<StringResource>.Instance.GetString(GXW3StringID.DIC_ERR_TRANS_MIL_NETWORK));
            return;
        }
        List<object> bodyLDList = new List<object>();
        foreach (LdFbdElement element in network.NetworkBody)
        {
            if (element is LdFbdBox) // 組み込みブロック(コンタクト, コイル, 変数, ファンクション・ブロック)
            {
                if (!this.ConvertLdBox(manager, element as LdFbdBox, bodyLDList)) return;
            }
            else if (element is LdFbdLine) // 回路の接続線(LINEベンダ固有要素に変換される)
            {
                if (!this.ConvertLdLine(manager, element as LdFbdLine, bodyLDList)) return;
            }
        }
        this.Items = bodyLDList.ToArray();
    }

    public void ReadContent(XmlExportManager manager, IList<LdFbdNetwork> networkList)
    {
        List<object> bodyLDList = new List<object>();
        foreach (LdFbdNetwork network in networkList)
        {
            if (!BuildStructure(network))
            {
                manager.ProgressLogger.Write(LogType.Error, network.LinePosition, Singleton<StringResource>.Instance.GetString(GXW3StringID.DIC_ERR_TRANS_MIL_NETWORK));
                return;
            }
            foreach (LdFbdBox element in network.NetworkBody.OfType<LdFbdBox>()) // 組み込みブロック(コンタクト, コイル, 変数, ファンクション・ブロック)
            {
                if (!this.ConvertLdBox(manager, element, bodyLDList)) return;
            }
        }
        this.Items = bodyLDList.ToArray();
    }


    /// <summary>
    /// 回路構造を構築する(変換前処理)
    /// </summary>
    /// <param name="network">回路</param>
    /// <returns>true(変換可), false(変換不可)</returns>
    private bool BuildStructure(LdFbdNetwork network)
    {
        // 同名の入力ピンと出力ピンを入出力ピンにまとめる
        IList<Pin> connectedPins = new List<Pin>();
        foreach (LdFbdBox box in network.NetworkBody.OfType<LdFbdBox>().Where(box => box.Type == BoxType.F || box.Type == BoxType.FB).ToList())
        {
            connectedPins.Clear();
            foreach (Pin inputPin in box.Pins.Where(p => p.PinType == PinType.Input))
            {
                Pin outputPin = box.Pins.Where(p => p.PinType == PinType.OutFb && p.Name == inputPin.Name && p.Name.Length > 0).FirstOrDefault();
                if (outputPin != null)
                {
                    inputPin.PinType = PinType.BothIOFb;
                    connectedPins.Add(outputPin);
                }
            }
            if (connectedPins.Count() > 0) box.Pins = box.Pins.Except(connectedPins).ToList();
        }
        // 反転付きのRETURN/JUMPの前にNOTファンクションを挿入し、反転を解除する
        foreach (LdFbdBox jump in network.NetworkBody.OfType<LdFbdBox>().Where(box => (box.Type == BoxType.Return || box.Type == BoxType.Jump) && box.SignalConf == BoxSignalConf.Negation).ToList())
        {
            LdFbdBox notNode = new LdFbdBox();
            notNode.Type = BoxType.F;
            notNode.FunctionType = "NOT";
            notNode.Name = string.Empty;
            notNode.Left = jump.Left;
            notNode.Top = jump.Top - 1;
            notNode.Right = notNode.Left + 5;
            notNode.Bottom = notNode.Top + 3;
            Pin notIn = new Pin();
            notIn.PinType = PinType.Input;
            notIn.Name = "_IN";
            notIn.SignalConf = BoxSignalConf.Normal;
            notNode.Pins.Add(notIn);
            Pin notOut = new Pin();
            notOut.PinType = PinType.OutFb;
            notOut.Name = "";
            notOut.SignalConf = BoxSignalConf.Normal;
            notNode.Pins.Add(notOut);
            network.NetworkBody.Add(notNode);
            jump.Left += 5;
            jump.Right += 3;
            jump.SignalConf = BoxSignalConf.Normal;
        }
        return true;
    }

    /// <summary>
    /// 組み込みブロックの変換
    /// </summary>
    /// <param name="manager">エクスポート管理</param>
    /// <param name="element">組み込みブロック要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    /// <returns>true(変換可), false(変換不可)</returns>
    private bool ConvertLdBox(XmlExportManager manager, LdFbdBox element, List<object> items)
    {
        bool result = true;
        switch (element.Type)
        {
            case BoxType.Contact: // コンタクト
                this.ConvertLdContact(element, items);
                break;
            case BoxType.Coil: // コイル
                this.ConvertLdCoil(element, items);
                break;
            case BoxType.VarIn: // 入力変数
                this.ConvertLdVarIn(element, items);
                break;
            case BoxType.VarOut: // 出力変数
                this.ConvertLdVarOut(element, items);
                break;
            case BoxType.VarInOut: // 入出力変数
                this.ConvertLdVarInOut(element, items);
                break;
            case BoxType.Return: // RETURN命令
                this.ConvertLdReturn(manager, element, items);
                break;
            case BoxType.Jump: // JUMP命令
                this.ConvertLdJump(manager, element, items);
                break;
            case BoxType.F: // ファンクション
            case BoxType.FB: // ファンクション・ブロック
                this.ConvertLdFunFB(manager, element, items);
                break;
            case BoxType.Comment: // インラインコメント
                this.ConvertLdComment(manager, element, items);
                break;
            case BoxType.Label: // ラベル
                this.ConvertLdLabel(manager, element, items);
                break;
            case BoxType.Inline: // インラインST
                this.ConvertLdInline(manager, element, items);
                break;
            default: // 変換対象外
                result = false;
                break;
        }
        return result;
    }

    /// <summary>
    /// コンタクトの変換
    /// </summary>
    /// <param name="element">コンタクト要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    private void ConvertLdContact(LdFbdBox element, List<object> items)
    {
        bodyLDContact bodyContact = new bodyLDContact
        {
            localId = element.LocalId > -1 ? (ulong)element.LocalId : this.Id,
            height = (decimal)(element.Bottom - element.Top),
            heightSpecified = true,
            width = (decimal)(element.Right - element.Left),
            widthSpecified = true,
            negated = element.SignalConf == BoxSignalConf.Negation || element.SignalConf == BoxSignalConf.NegaPositive || element.SignalConf == BoxSignalConf.NegaNegative,
            edge = element.SignalConf == BoxSignalConf.Normal ? edgeModifierType.none :
                   element.SignalConf == BoxSignalConf.Negation ? edgeModifierType.none :
                   element.SignalConf == BoxSignalConf.RisingEdge ? edgeModifierType.rising :
                   element.SignalConf == BoxSignalConf.NegaPositive ? edgeModifierType.rising :
                   element.SignalConf == BoxSignalConf.FallingEdge ? edgeModifierType.falling :
                   element.SignalConf == BoxSignalConf.NegaNegative ? edgeModifierType.falling :
                   edgeModifierType.none,
            position = new position { x = (decimal)element.Left, y = (decimal)element.Top },
            variable = element.Name
        };
        items.Add(bodyContact);
    }

    /// <summary>
    /// コイルの変換
    /// </summary>
    /// <param name="element">コイル要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    private void ConvertLdCoil(LdFbdBox element, List<object> items)
    {
        bodyLDCoil bodyCoil = new bodyLDCoil
        {
            localId = element.LocalId > -1 ? (ulong)element.LocalId : this.Id,
            height = (decimal)(element.Bottom - element.Top),
            heightSpecified = true,
            width = (decimal)(element.Right - element.Left),
            widthSpecified = true,
            negated = element.SignalConf == BoxSignalConf.Negation,
            storage = element.SignalConf == BoxSignalConf.Set ? storageModifierType.set :
                      element.SignalConf == BoxSignalConf.Reset ? storageModifierType.reset :
                      storageModifierType.none,
            position = new position { x = (decimal)element.Left, y = (decimal)element.Top },
            variable = element.Name
        };
        items.Add(bodyCoil);
    }

    /// <summary>
    /// 入力変数の変換
    /// </summary>
    /// <param name="element">入力変数要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    private void ConvertLdVarIn(LdFbdBox element, List<object> items)
    {
        bodyFBDInVariable bodyVarIn = new bodyFBDInVariable
        {
            localId = element.LocalId > -1 ? (ulong)element.LocalId : this.Id,
            height = (decimal)(element.Bottom - element.Top),
            heightSpecified = true,
            width = (decimal)(element.Right - element.Left),
            widthSpecified = true,
            position = new position { x = (decimal)element.Left, y = (decimal)element.Top },
            expression = element.Name
        };
        items.Add(bodyVarIn);
    }

    /// <summary>
    /// 出力変数の変換
    /// </summary>
    /// <param name="element">出力変数要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    private void ConvertLdVarOut(LdFbdBox element, List<object> items)
    {
        bodyFBDOutVariable bodyVarOut = new bodyFBDOutVariable
        {
            localId = element.LocalId > -1 ? (ulong)element.LocalId : this.Id,
            height = (decimal)(element.Bottom - element.Top),
            heightSpecified = true,
            width = (decimal)(element.Right - element.Left),
            widthSpecified = true,
            position = new position { x = (decimal)element.Left, y = (decimal)element.Top },
            expression = element.Name,
            connectionPointIn = new connectionPointIn()
        };
        if (-1 != element.RefLocalId) bodyVarOut.connectionPointIn.Items = CreateConnections(element); 
        items.Add(bodyVarOut);
    }

    /// <summary>
    /// 入出力変数の変換
    /// </summary>
    /// <param name="element">入出力変数要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    private void ConvertLdVarInOut(LdFbdBox element, List<object> items)
    {
        bodyFBDInOutVariable bodyVarInOut = new bodyFBDInOutVariable
        {
            localId = element.LocalId > -1 ? (ulong)element.LocalId : this.Id,
            height = (decimal)(element.Bottom - element.Top),
            heightSpecified = true,
            width = (decimal)(element.Right - element.Left),
            widthSpecified = true,
            position = new position { x = (decimal)element.Left, y = (decimal)element.Top },
            expression = element.Name,
            connectionPointIn = new connectionPointIn()
        };
        if (-1 != element.RefLocalId) bodyVarInOut.connectionPointIn.Items = CreateConnections(element);
        items.Add(bodyVarInOut);
    }

    /// <summary>
    /// RETURN命令の変換
    /// </summary>
    /// <param name="element">RETURN命令要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    private void ConvertLdReturn(XmlExportManager manager, LdFbdBox element, List<object> items)
    {
        bodyFBDReturn bodyReturn = new bodyFBDReturn
        {
            localId = element.LocalId > -1 ? (ulong)element.LocalId : this.Id,
            height = (decimal)(element.Bottom - element.Top),
            heightSpecified = true,
            width = (decimal)(element.Right - element.Left),
            widthSpecified = true,
            position = new position { x = (decimal)element.Left, y = (decimal)element.Top },
            connectionPointIn = new connectionPointIn()
        };
        if (element.SignalConf == BoxSignalConf.Negation)
        {
            // Negativeに対する反転は拡張アドデータの ElemConf に出力する。
            ldFbdElemConf elemConf = new ldFbdElemConf()
            {
                negated = true,
                negatedSpecified = true
            };
            bodyReturn.addData = new List<addDataData>() { XmlExportUtility.WriteGxw2AddData<ldFbdElemConf>(elemConf, null, "addLdFbdElemConf", ref manager.ElemConfSerializer) }.ToArray();
        }
        if (-1 != element.RefLocalId) bodyReturn.connectionPointIn.Items = CreateConnections(element);
        items.Add(bodyReturn);
    }

    /// <summary>
    /// JUMP命令の変換
    /// </summary>
    /// <param name="element">JUMP命令要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    private void ConvertLdJump(XmlExportManager manager, LdFbdBox element, List<object> items)
    {
        bodyFBDJump bodyJump = new bodyFBDJump
        {
            localId = element.LocalId > -1 ? (ulong)element.LocalId : this.Id,
            height = (decimal)(element.Bottom - element.Top),
            heightSpecified = true,
            width = (decimal)(element.Right - element.Left),
            widthSpecified = true,
            position = new position { x = (decimal)element.Left, y = (decimal)element.Top },
            label = element.Name,
            connectionPointIn = new connectionPointIn()
        };
        if (element.SignalConf == BoxSignalConf.Negation)
        {
            // Negativeに対する反転は拡張アドデータの ElemConf に出力する。
            ldFbdElemConf elemConf = new ldFbdElemConf()
            {
                negated = true,
                negatedSpecified = true
            };
            bodyJump.addData = new List<addDataData>() { XmlExportUtility.WriteGxw2AddData<ldFbdElemConf>(elemConf, null, "addLdFbdElemConf", ref manager.ElemConfSerializer) }.ToArray();
        }
        if (-1 != element.RefLocalId) bodyJump.connectionPointIn.Items = CreateConnections(element);
        items.Add(bodyJump);
    }

    /// <summary>
    /// ファンクション・ブロックの変換
    /// </summary>
    /// <param name="element">ファンクション・ブロック要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    private void ConvertLdFunFB(XmlExportManager manager, LdFbdBox element, List<object> items)
    {
        bodyFBDBlock bodyBlock = new bodyFBDBlock
        {
            localId = element.LocalId > -1 ? (ulong)element.LocalId : this.Id,
            height = (decimal)(element.Bottom - element.Top),
            heightSpecified = true,
            width = (decimal)(element.Right - element.Left),
            widthSpecified = true,
            position = new position { x = (decimal)element.Left, y = (decimal)element.Top },
            typeName = ConvertFunctionType(manager, element.FunctionType),
            instanceName = BoxType.FB == element.Type ? element.Name : null,
        };

        int inputPinY = 2; // 入力ピンY相対座標
        int outputPinY = 2; // 出力ピンY相対座標
        int blockInOutHeight = Math.Max(element.Pins.Where(pin => pin.PinType == PinType.Input).Count(), element.Pins.Where(pin => pin.PinType == PinType.OutFb).Count()) + 2; // 入出力ピンY相対座標の基点(入力ピン数と出力ピン数で大きい方)
        List<bodyFBDBlockVariable> inputVariables = new List<bodyFBDBlockVariable>();
        List<bodyFBDBlockVariable2> outputVariables = new List<bodyFBDBlockVariable2>();
        List<bodyFBDBlockVariable1> inoutVariables = new List<bodyFBDBlockVariable1>();
        foreach (Pin pin in element.Pins)
        {
            connectionPointIn connectionPointIn = null;
            connectionPointOut connectionPointOut = null;

            if (pin.PinType == PinType.Input || pin.PinType == PinType.BothIOFb)
            {
                connectionPointIn = new connectionPointIn
                {
                    relPosition = new position { x = 0, y = (pin.PinType != PinType.Input) ? blockInOutHeight : inputPinY++ }, // 入力・入出力ピンの接続ポイント
                    addData = ConvertPinSignalConf(manager, pin)
                };
                if (-1 != pin.RefLocalId)
                {
                    List<object> connections = new List<object>();
                    connection connect = new connection() {
                        refLocalId = (ulong)pin.RefLocalId,
                        position = new List<position>(){ new position() {x = 0, y = 0} }.ToArray()
                    };
                    if (!string.IsNullOrEmpty(pin.FormalParameter)) connect.formalParameter = pin.FormalParameter;
                    connections.Add(connect);
                    connectionPointIn.Items = connections.ToArray();
                }
            }
            if (pin.PinType == PinType.OutFb || pin.PinType == PinType.BothIOFb)
            {
                connectionPointOut = new connectionPointOut { relPosition = new position { x = element.Right - element.Left, y = (pin.PinType != PinType.OutFb) ? blockInOutHeight : outputPinY++ }, addData = ConvertPinSignalConf(manager, pin) }; // 出力・入出力ピンの接続ポイント
            }
            if (pin.PinType == PinType.BothIOFb) { // 入出力ピンのY相対座標を次へ進める
                blockInOutHeight++;
                if (pin.SignalConf == BoxSignalConf.Negation) manager.ProgressLogger.Write(LogType.Warning, element.LinePosition, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.MSG_DEBUG_XML_0226), pin.Name, bodyBlock.instanceName));
            }

            // 入力変数
            if (pin.PinType == PinType.Input)
            {
                inputVariables.Add(new bodyFBDBlockVariable()
                {
                    formalParameter = pin.Name,
                    connectionPointIn = connectionPointIn,
                    hidden = pin.Hidden,
                    negated = pin.SignalConf == BoxSignalConf.Negation
                });
            }
            // 出力変数
            else if (pin.PinType == PinType.OutFb)
            {
                outputVariables.Add(new bodyFBDBlockVariable2()
                {
                    formalParameter = pin.Name,
                    connectionPointOut = connectionPointOut,
                    hidden = pin.Hidden,
                    negated = pin.SignalConf == BoxSignalConf.Negation
                });
            }
            // 入出力変数
            else if (pin.PinType == PinType.BothIOFb)
            {
                inoutVariables.Add(new bodyFBDBlockVariable1()
                {
                    formalParameter = pin.Name,
                    connectionPointIn = connectionPointIn,
                    connectionPointOut = connectionPointOut,
                    hidden = pin.Hidden,
                    negated = pin.SignalConf == BoxSignalConf.Negation
                });
            }
        }
        bodyBlock.inputVariables = inputVariables.ToArray();
        bodyBlock.outputVariables = outputVariables.ToArray();
        bodyBlock.inOutVariables = inoutVariables.ToArray();
        ConvertLdFunFBAddData(manager, element, bodyBlock); // ブロックにパラメータ情報を付加する
        items.Add(bodyBlock);
    }

    /// <summary>
    /// ファンクション・ブロックのアドデータを追加する(バイパス可能)
    /// </summary>
    /// <param name="manager">エクスポート管理</param>
    /// <param name="element">ファンクション・ブロック要素</param>
    /// <param name="block">ファンクション・ブロック</param>
    protected virtual void ConvertLdFunFBAddData(XmlExportManager manager, LdFbdBox element, bodyFBDBlock block)
    {
        if (this._importBlockAddData)
        {
            List<parameterInformation> parameterInformations = new List<parameterInformation>();
            foreach (Pin pin in element.Pins)
            {
                parameterInformation parameterInformation = new parameterInformation()
                {
                    formalParameter = pin.Name,
                    localId = pin.RefLocalId,
                    executionOrder = 0
                };
                parameterInformations.Add(parameterInformation);
            }
            parameterInformations parameterInformationsSt = new parameterInformations { parameterInformation = parameterInformations.ToArray() };
            System.Xml.Serialization.XmlSerializerNamespaces namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            namespaces.Add("xsd", "http://www.w3.org/2001/XMLSchema");
            addDataData parameterInformationData = XmlExportUtility.WriteAddData<parameterInformations>(parameterInformationsSt, null, null, ref manager.ParameterInformationsSerializer, namespaces);
            block.addData = new List<addDataData> { parameterInformationData }.ToArray();
        }
    }

    /// <summary>
    /// ファンクション文字列の変換
    /// </summary>
    /// <param name="manager">エクスポート管理</param>
    /// <param name="functionType">ファンクション文字列</param>
    /// <returns>ファンクション文字列の変換結果</returns>
    private string ConvertFunctionType(XmlExportManager manager, string functionType)
    {
        string prefix = string.Empty;
        string suffix = string.Empty;
        string conv = string.Empty;
        if (!string.IsNullOrEmpty(functionType) && functionType[0] == '@')
        {
            prefix = "@";
            int hyphenIndex = functionType.IndexOf('-');
            if (hyphenIndex != -1)
            {
                suffix = functionType.Substring(hyphenIndex);
                conv = functionType.Substring(1, hyphenIndex - 1);
            }
            else
            {
                conv = functionType.Substring(1);
            }
        }
        else conv = functionType;
        if (manager.IsGidImport)
        {
            // GIDインポート時: 一部のブロック名を置き換え、または先頭文字を付与する
            switch (conv)
            {
                case "MIN": conv = "MINIMUM"; break;    // MIN -> MINIMUM
                case "MIN_E": conv = "MINIMUM_E"; break;    // MIN_E -> MINIMUM_E
                case "MAX": conv = "MAXIMUM"; break;    // MAX -> MAXIMUM
                case "MAX_E": conv = "MAXIMUM_E"; break;    // MAX_E -> MAXIMUM_E
                case "LIMIT": conv = "LIMITATION"; break;   // LIMIT -> LIMITATION
                case "LIMIT_E": conv = "LIMITATION_E"; break;   // LIMIT_E -> LIMITATION_E
                case "ROL":
                case "ROR":
                case "SIN":
                case "COS":
                case "TAN":
                case "ASIN":
                case "ACOS":
                case "ATAN":
                case "LOG":
                case "EXP":
                case "LN":
                case "LEN":
                case "LEFT":
                case "RIGHT":
                case "CTD":
                case "CTD_E":
                case "CTU":
                case "CTU_E":
                case "CTUD":
                case "CTUD_E":
                case "F_TRIG":
                case "F_TRIG_E":
                case "R_TRIG":
                case "R_TRIG_E":
                case "SR":
                case "SR_E":
                case "RS":
                case "RS_E":
                    prefix = "€" + prefix; // 溶けなかったブロックの先頭文字
                    break;
            }
        }
        return prefix + conv + suffix;
    }

    /// <summary>
    /// ピンのシグナル設定を変換する
    /// </summary>
    /// <param name="manager">エクスポート管理</param>
    /// <param name="pin">ピン</param>
    /// <returns>変換結果</returns>
    private static addDataData[] ConvertPinSignalConf(XmlExportManager manager, Pin pin)
    {
        // 反転ピンは拡張アドデータに反転を出力する
        if (pin.SignalConf == BoxSignalConf.Negation)
        {
            ConnectPtConf cpc = new ConnectPtConf()
            {
                negated = true,
                negatedSpecified = true
            };
            return new List<addDataData>() { XmlExportUtility.WriteGxw2AddData<ConnectPtConf>(cpc, null, "addConnectPtConf", ref manager.ConnectPtConfSerializer) }.ToArray();
        }
        return null;
    }

    /// <summary>
    /// コメントの変換
    /// </summary>
    /// <param name="manager">エクスポート管理</param>
    /// <param name="element">コメントボックス要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    private void ConvertLdComment(XmlExportManager manager, LdFbdBox element, List<object> items)
    {
        System.Xml.XmlElement formattedTextElement = manager.FormattedTextDocument.CreateElement("html", "http://www.w3.org/1999/xhtml");
        if (element.Name != null)
        {
            System.Xml.XmlNode node = formattedTextElement.AppendChild(manager.FormattedTextDocument.CreateNode(System.Xml.XmlNodeType.Element, "body", "")).AppendChild(
                manager.FormattedTextDocument.CreateNode(System.Xml.XmlNodeType.Element, "p", ""));
            node.AppendChild(manager.FormattedTextDocument.CreateTextNode(element.Name));
            if (manager.IsGidImport) (node as System.Xml.XmlElement).SetAttribute("style", "text-align:left;");
        }
        bodyFBDComment bodyComment = new bodyFBDComment
        {
            localId = element.LocalId > -1 ? (ulong)element.LocalId : this.Id,
            height = (decimal)(element.Bottom - element.Top),
            width = (decimal)(element.Right - element.Left),
            position = new position { x = (decimal)element.Left, y = (decimal)element.Top },
            content = formattedTextElement
        };
        // アドデータに自動リサイズ無効を付加
        commentInformation ci = new commentInformation() { autoSize = false };
        bodyComment.addData = new List<addDataData>() { XmlExportUtility.WriteAddData<commentInformation>(ci, null, "commentInformation", ref manager.CommentInfoSerializer) }.ToArray();
        items.Add(bodyComment);
    }

    /// <summary>
    /// ラベルの変換
    /// </summary>
    /// <param name="element">ラベル要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    private void ConvertLdLabel(XmlExportManager manager, LdFbdBox element, List<object> items)
    {
        bodyFBDLabel bodyLabel = new bodyFBDLabel
        {
            localId = element.LocalId > -1 ? (ulong)element.LocalId : this.Id,
            height = (decimal)(element.Bottom - element.Top),
            heightSpecified = true,
            width = (decimal)(element.Right - element.Left),
            widthSpecified = true,
            position = new position { x = (decimal)element.Left, y = (decimal)element.Top },
            label = element.Name
        };
        items.Add(bodyLabel);
    }

    /// <summary>
    /// インラインSTの変換
    /// </summary>
    /// <param name="manager">エクスポート管理</param>
    /// <param name="element">インラインSTボックス要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    private void ConvertLdInline(XmlExportManager manager, LdFbdBox element, List<object> items)
    {
        // インラインSTの本体
        body body = new body() { WorksheetName = element.FunctionType, Item = XmlExportUtility.CreateFormattedTextElement(manager, element.Name), ItemElementName = ItemChoiceType.ST };
        bodyFBDActionBlockAction bodyInlineST = new bodyFBDActionBlockAction
        {
            localId = element.LocalId > -1 ? (ulong)element.LocalId : this.Id,
            inline = body
        };
        bodyFBDActionBlock bodyActionBlock = new bodyFBDActionBlock
        {
            action = new List<bodyFBDActionBlockAction>() { bodyInlineST }.ToArray()
        };
        items.Add(bodyActionBlock);
    }

    /// <summary>
    /// 回路の接続線の変換
    /// </summary>
    /// <param name="manager">エクスポート管理</param>
    /// <param name="element">回路の接続線要素</param>
    /// <param name="items">変換結果を格納するリスト</param>
    /// <returns>true(変換可), false(変換不可)</returns>
    private bool ConvertLdLine(XmlExportManager manager, LdFbdLine element, List<object> items)
    {
        bool result = true;
        bodyFBDVendorElement bodyLine = new bodyFBDVendorElement
        {
            localId = this.Id,
            height = (decimal)(element.Bottom - element.Top),
            heightSpecified = true,
            width = (decimal)(element.Right - element.Left),
            widthSpecified = true,
            position = new position { x = (decimal)element.Left, y = (decimal)element.Top },
            alternativeText = XmlExportUtility.CreateFormattedTextElement(manager, "LINE")
        };
        vendorElemConf vendorElemConf = new vendorElemConf()
        {
            elemType = vendorElemType.LINE
        };
        bodyLine.addData = new List<addDataData>() { XmlExportUtility.WriteGxw2AddData<vendorElemConf>(vendorElemConf, null, "addLdFbdVendorElemConf", ref manager.VendorElemConfSerializer) }.ToArray();
        items.Add(bodyLine);
        return result;
    }

    /// <summary>
    /// 回路の接続の作成
    /// </summary>
    /// <param name="element">組み込みブロック要素</param>
    /// <returns>回路の接続</returns>
    private object[] CreateConnections(LdFbdBox element)
    {
        return new List<object>() {
            new connection() {
                formalParameter = element.FormalParameter,
                refLocalId = (ulong)element.RefLocalId,
                position = new List<position>(){ new position() {x = 0, y = 0} }.ToArray()
            }
        }.ToArray();
    }
    

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("actionBlock", typeof(bodyFBDActionBlock))]
    [System.Xml.Serialization.XmlElementAttribute("block", typeof(bodyFBDBlock))]
    [System.Xml.Serialization.XmlElementAttribute("coil", typeof(bodyLDCoil))]
    [System.Xml.Serialization.XmlElementAttribute("comment", typeof(bodyFBDComment))]
    [System.Xml.Serialization.XmlElementAttribute("connector", typeof(bodyFBDConnector))]
    [System.Xml.Serialization.XmlElementAttribute("contact", typeof(bodyLDContact))]
    [System.Xml.Serialization.XmlElementAttribute("continuation", typeof(bodyFBDContinuation))]
    [System.Xml.Serialization.XmlElementAttribute("error", typeof(bodyFBDError))]
    [System.Xml.Serialization.XmlElementAttribute("inOutVariable", typeof(bodyFBDInOutVariable))]
    [System.Xml.Serialization.XmlElementAttribute("inVariable", typeof(bodyFBDInVariable))]
    [System.Xml.Serialization.XmlElementAttribute("jump", typeof(bodyFBDJump))]
    [System.Xml.Serialization.XmlElementAttribute("label", typeof(bodyFBDLabel))]
    [System.Xml.Serialization.XmlElementAttribute("leftPowerRail", typeof(bodyLDLeftPowerRail))]
    [System.Xml.Serialization.XmlElementAttribute("outVariable", typeof(bodyFBDOutVariable))]
    [System.Xml.Serialization.XmlElementAttribute("return", typeof(bodyFBDReturn))]
    [System.Xml.Serialization.XmlElementAttribute("rightPowerRail", typeof(bodyLDRightPowerRail))]
    [System.Xml.Serialization.XmlElementAttribute("vendorElement", typeof(bodyFBDVendorElement))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}
}
