using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Fun = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid.RowType;
using vType = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;	//ビューセルの名前空間を別名定義
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    [Serializable]
    [XmlRoot(Namespace = "http://www.plcopen.org/xml/tc6_0201", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public partial class bodyMLD2
    {
        [XmlIgnore]
        private Dictionary<Type, CreateAddDataCell> _createFuncs;

        private ulong colsField;

        private object[] ladderBlocksField;

        //row/col属性の出力抑止
        [XmlIgnore]
        public bool Normalized { get; set; }

        [XmlIgnore]
        private Dictionary<Type, CreateAddDataCell> CreateFuncs
        {
            get
            {
                if (this._createFuncs == null)
                {
                    this._createFuncs = new Dictionary<Type, CreateAddDataCell>()
                    {
                        {typeof(ArgumentViewCell), this.ConvertArgumentViewCell},               //引数(ブロック/ファンクション/ボックスの引数)
                        {typeof(BlankViewCell), this.ConvertBlankViewCell},                     //空白
                        {typeof(CommandViewCell), this.ConvertCommandViewCell},                 //命令
                        {typeof(DisableEditViewCell), this.ConvertDisableEditViewCell},         //命令以外の要素で実行条件が付けられるもの(比較／割込／RST)
                        {typeof(DstViewCell), this.ConvertDstViewCell},                         //出力先デバイス
                        {typeof(DummyViewCell), (viewPos, viewCell, box) => { return null; }},  //ダミー
                        {typeof(EndViewCell), this.ConvertEndViewCell},                         //ENDセル
                        {typeof(FoldViewCell), (viewPos, viewCell, box) => { return null; }},   //折り返し
                        {typeof(FunctionBlockViewCell), this.ConvertFunctionBlockViewCell},     //ファンクションブロック
                        {typeof(FunctionViewCell), this.ConvertFunctionViewCell},               //ファンクション
                        {typeof(HiddenViewCell), (viewPos, viewCell, box) => { return null; }}, //非表示
                        {typeof(HLineViewCell), this.ConvertHLineViewCell},                     //接続線
                        {typeof(IstViewCell), this.ConvertIstViewCell},                         //IST命令
                        {typeof(IconViewCell), (viewPos, viewCell, box) => { return null; }},   //アイコン      インポートしないということで、処理しない
                        {typeof(McNameViewCell), this.ConvertMcNameViewCell},                   //MC接点
                        {typeof(McNestNoViewCell), this.ConvertMcNestNoViewCell},               //MC
                        {typeof(NoArgElementViewCell), this.ConvertNoArgElementViewCell},       //引数のない命令要素
                        {typeof(NopViewCell), (viewPos, viewCell, box) => { return null; }},    //NOP
                        {typeof(NoteViewCell), this.ConvertNoteViewCell},                       //注釈
                        {typeof(PIStatementViewCell), this.ConvertPIStatementViewCell},         //P/I文
                        {typeof(PointerViewCell), this.ConvertPointerViewCell},                 //Pointer
                        {typeof(SingleCellElementViewCell), this.ConvertSingleCellElementViewCell},                                         //シーケンス文
                        {typeof(SrcViewCell), this.ConvertSrcViewCell},                         //出力元(BLKMOV/FMOV)
                        {typeof(StatementViewCell), this.ConvertStatementViewCell},             //マルチライン接点
                        {typeof(StepNoViewCell), this.ConvertStepNoViewCell},                   //実行条件の縦線のない場所のNo
                        {typeof(VariableViewCell), this.ConvertVariableViewCell}                //変数
                    };
                }

                return this._createFuncs;
            }
        }

        public object CreateCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            //特定のビューセルをXML要素に変換する

            CreateAddDataCell createFunc = null;
            this.CreateFuncs.TryGetValue(viewCell.GetType(), out createFunc);
            if (createFunc != null)
            {
                return createFunc(viewPos, viewCell, box);
            }
            return null;
        }

        public void AddFunctionBlockCellAddData(bodyMLD2CBFunctionBlockCell cell, vType.ViewCell viewCell, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid ladderBlock, LdFbdBox box)
        {
            List<Object> items = new List<Object>();

            int inputPinsCount = 0;
            int outputPinsCount = 0;
            List<Mileria.GXW3.Utility.Managed.GIDProgramConverter.Pin> pinsIn = box.Pins.Where(pin => pin.PinType == Mileria.GXW3.Utility.Managed.GIDProgramConverter.PinType.Input).ToList();
            List<Mileria.GXW3.Utility.Managed.GIDProgramConverter.Pin> pinsOut = box.Pins.Where(pin => pin.PinType == Mileria.GXW3.Utility.Managed.GIDProgramConverter.PinType.Output).ToList();
            List<Mileria.GXW3.Utility.Managed.GIDProgramConverter.Pin> pinsPublic = box.Pins.Where(pin => pin.PinType == Mileria.GXW3.Utility.Managed.GIDProgramConverter.PinType.Public).ToList();

            foreach (Tuple<Fun, Fun> arg in ladderBlock.RowsPinsConnectionMap())
            {
                bodyMLD2CBFunctionBlockParameterInformations functionBlockParameterInformations = new bodyMLD2CBFunctionBlockParameterInformations();
                if (arg.Item1 == Fun.Note)
                {
                    functionBlockParameterInformations.prop = "note";
                }

                List<Object> FunctionBlockParameterInformationsFormalParamters = new List<Object>();
                if (arg.Item1 == Fun.Label)
                {
                    FunctionBlockParameterInformationsFormalParamters.Add(new bodyMLD2CBFunctionBlockParameterInformationsFormalParamter()
                    {
                        refLocalId = (UInt64)pinsIn[inputPinsCount++].RefLocalId,
                        className = "input"
                    });
                }

                if (arg.Item2 == Fun.Label)
                {
                    FunctionBlockParameterInformationsFormalParamters.Add(new bodyMLD2CBFunctionBlockParameterInformationsFormalParamter()
                    {
                        refLocalId = (UInt64)pinsOut[outputPinsCount++].RefLocalId,
                        className = "output"
                    });
                }
                functionBlockParameterInformations.Items = FunctionBlockParameterInformationsFormalParamters.ToArray();
                items.Add(functionBlockParameterInformations);
            }

            if (pinsPublic.Count > 0)
            {
                bodyMLD2CBFunctionBlockParameterInformations functionBlockParameterInformations = new bodyMLD2CBFunctionBlockParameterInformations()
                {
                    prop = "public"
                };

                List<Object> FunctionBlockParameterInformationsFormalParamters = new List<Object>();
                foreach (Mileria.GXW3.Utility.Managed.GIDProgramConverter.Pin pin in pinsPublic)
                {
                    FunctionBlockParameterInformationsFormalParamters.Add(new bodyMLD2CBFunctionBlockParameterInformationsFormalParamter()
                    {
                        refLocalId = (UInt64)pin.RefLocalId,
                        className = "public",
                        initialValue = pin.InitialValue,
                        initialValueSpecified = true
                    });
                }
                functionBlockParameterInformations.Items = FunctionBlockParameterInformationsFormalParamters.ToArray();
                items.Add(functionBlockParameterInformations);
            }
            cell.Items = items.ToArray();
        }

        public void AddFunctionCellAddData(bodyMLD2CBFunctionCell cell, vType.ViewCell viewCell, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid ladderBlock, LdFbdBox box)
        {
            List<Object> items = new List<Object>();

            ladderBlock.RowsPinsConnectionMap();
            int inputPinsCount = 0;
            int outputPinsCount = 0;
            List<Mileria.GXW3.Utility.Managed.GIDProgramConverter.Pin> pinsIn = box.Pins.Where(pin => pin.PinType == Mileria.GXW3.Utility.Managed.GIDProgramConverter.PinType.Input).ToList();
            List<Mileria.GXW3.Utility.Managed.GIDProgramConverter.Pin> pinsOut = box.Pins.Where(pin => pin.PinType == Mileria.GXW3.Utility.Managed.GIDProgramConverter.PinType.Output).ToList();
            List<Mileria.GXW3.Utility.Managed.GIDProgramConverter.Pin> pinsPublic = box.Pins.Where(pin => pin.PinType == Mileria.GXW3.Utility.Managed.GIDProgramConverter.PinType.Public).ToList();

            foreach (Tuple<Fun, Fun> arg in ladderBlock.RowsPinsConnectionMap())
            {
                bodyMLD2CBFunctionBlockParameterInformations functionParameterInformations = new bodyMLD2CBFunctionBlockParameterInformations();
                if (arg.Item1 == Fun.Note)
                {
                    functionParameterInformations.prop = "note";
                }

                List<Object> FunctionParameterInformationsFormalParamters = new List<Object>();
                if (arg.Item1 == Fun.Label)
                {
                    FunctionParameterInformationsFormalParamters.Add(new bodyMLD2CBFunctionBlockParameterInformationsFormalParamter()
                    {
                        refLocalId = (UInt64)pinsIn[inputPinsCount++].RefLocalId,
                        className = "input"
                    });
                }

                if (arg.Item2 == Fun.Label)
                {
                    FunctionParameterInformationsFormalParamters.Add(new bodyMLD2CBFunctionBlockParameterInformationsFormalParamter()
                    {
                        refLocalId = (UInt64)pinsOut[outputPinsCount++].RefLocalId,
                        className = "output"
                    });
                }
                functionParameterInformations.Items = FunctionParameterInformationsFormalParamters.ToArray();
                items.Add(functionParameterInformations);
            }
            cell.Items = items.ToArray();
        }

        private object ConvertArgumentViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            return new bodyMLD2CBArgumentCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                refLocalId = (box == null) ? 0 : (UInt64)box.LocalId
            };
        }

        private object ConvertBlankViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            vlineType vline = ConvertVLineInfo(viewPos, viewCell);
            return new bodyMLD2CBBlankCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                vline = vline,
                vlineSpecified = (vline != vlineType.none),
            };
        }

        private object ConvertCommandViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            vlineType vline = ConvertVLineInfo(viewPos, viewCell);
            return new bodyMLD2CBCommandCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                refLocalId = (box == null) ? 0 : (UInt64)box.LocalId,
                vline = vline,
                vlineSpecified = (vline != vlineType.none)
            };
        }

        private object ConvertDisableEditViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            vlineType vline = ConvertVLineInfo(viewPos, viewCell);
            return new bodyMLD2CBDisableEditCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                vline = vline,
                vlineSpecified = (vline != vlineType.none),
            };
        }

        private object ConvertEndViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            return new bodyMLD2CBEndCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
            };
        }

        private object ConvertFunctionBlockViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            return new bodyMLD2CBFunctionBlockCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                refLocalId = (box == null) ? 0 : (UInt64)box.LocalId
            };
        }

        private object ConvertFunctionViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            return new bodyMLD2CBFunctionCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                refLocalId = (box == null) ? 0 : (UInt64)box.LocalId
            };
        }

        private object ConvertHLineViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            vlineType vline = ConvertVLineInfo(viewPos, viewCell);
            return new bodyMLD2CBHLineCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                vline = vline,
                vlineSpecified = (vline != vlineType.none),
            };
        }

        public object ConvertIstViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            return new bodyMLD2CBIstCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                refLocalId = (box == null) ? 0 : (UInt64)box.LocalId
            };
        }

        private object ConvertNoArgElementViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            vlineType vline = ConvertVLineInfo(viewPos, viewCell);
            return new bodyMLD2CBNoArgumentCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                refLocalId = (box == null) ? 0 : (UInt64)box.LocalId,
                vline = vline,
                vlineSpecified = (vline != vlineType.none),
            };
        }

        private object ConvertPIStatementViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            return new bodyMLD2CBPiStatementCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                refLocalId = (box == null) ? 0 : (UInt64)box.LocalId
            };
        }

        private object ConvertPointerViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            return new bodyMLD2CBPointerCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                refLocalId = (box == null) ? 0 : (UInt64)box.LocalId
            };
        }

        private object ConvertStatementViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            return new bodyMLD2CBStatementCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                refLocalId = (box == null) ? 0 : (UInt64)box.LocalId
            };
        }

        private object ConvertStepNoViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            return new bodyMLD2CBStepNoCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
            };
        }

        private object ConvertVariableViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            if (viewPos.Col < ((int)((this.cols - 1) / 2) + 2))
            {
                return new bodyMLD2CBInVariableCell()
                {
                    row = (UInt64)viewPos.Row,
                    col = (UInt64)viewPos.Col,
                    rowSpecified = !this.Normalized,
                    colSpecified = !this.Normalized,
                    refLocalId = (box == null) ? 0 : (UInt64)box.LocalId
                };
            }
            else
            {
                return new bodyMLD2CBOutVariableCell()
                {
                    row = (UInt64)viewPos.Row,
                    col = (UInt64)viewPos.Col,
                    rowSpecified = !this.Normalized,
                    colSpecified = !this.Normalized,
                    refLocalId = (box == null) ? 0 : (UInt64)box.LocalId,
                };
            }
        }

        public static vlineType ConvertVLineInfo(GridPos viewPos, vType.ViewCell viewCell)
        {
            if ((viewCell.IsMCRRow == true) && (viewPos.Col == Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon.PointerGridGeometry.ColSize))
            {
                return vlineType.mcr;
            }
            else
            {
                if ((viewCell.IsConnectedToLeftTop == true) && (viewCell.IsConnectedToLeftBottom == true))
                {
                    return vlineType.updown;
                }
                else if (viewCell.IsConnectedToLeftTop == true)
                {
                    return vlineType.up;
                }
                else if (viewCell.IsConnectedToLeftBottom == true)
                {
                    return vlineType.down;
                }
            }
            return vlineType.none;
        }

        [XmlAttribute]
        public ulong cols
        {
            get
            {
                return this.colsField;
            }
            set
            {
                this.colsField = value;
            }
        }

        [XmlElement("cb", typeof(bodyMLD2CB), IsNullable = false)]
        [XmlElement("end", typeof(bodyMLD2End), IsNullable = false)]
        [XmlElement("fbcs", typeof(bodyMLD2Fbcs), IsNullable = false)]
        [XmlElement("funcs", typeof(bodyMLD2Funcs), IsNullable = false)]
        [XmlElement("st", typeof(bodyMLD2ST), IsNullable = false)]
        public object[] ladderBlocks
        {
            get
            {
                return this.ladderBlocksField;
            }
            set
            {
                this.ladderBlocksField = value;
            }
        }

        public bodyMLD2()
        {
        }
    }
}
