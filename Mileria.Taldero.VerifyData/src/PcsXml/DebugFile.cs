/*
 * Turns the networks of a loaded project into plain-text coordinate dumps and writes them to log
 * files, but only when the ini settings turn coordinate logging on. ClassName, Network, Part and
 * Position each format one or two CRLF-terminated lines. An integer mode picks the coordinate set
 * they show: 0 original, 1 local, 2 aligned, 3 display. OutputDebugText walks every network and
 * each of its part collections in a fixed order and concatenates those lines. OutputDebugFile and
 * OutputLcsString take the first POU's first body, prefer its SFC content over its LD content, and
 * build file names from a prefix, the identifier and the ini log name. Any exception raised inside
 * their try blocks is reported through DebugLog instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Mileria.Taldero.Entity;
using Mileria.Taldero.Utility;
using Mileria.Taldero.VerifyData.PcsXml.IF;

namespace Mileria.Taldero.VerifyData.PcsXml
{
    /// <summary>
    /// デバッグファイル出力をするクラス
    /// </summary>
    public static class DebugFile
    {
        /// <summary>
        /// 対象のクラス名を取得する
        /// </summary>
        /// <param name="obj">対象のクラス名</param>
        /// <param name="indent">インデント</param>
        /// <returns>対象のクラス名</returns>
        public static string ClassName(object obj, string indent)
        {
            // Uses the runtime type name, so a concrete class implementing NetworkIF prints its
            // own class name rather than the interface name. For example, indent "    " and a
            // Contact object give "    [Contact]" followed by CRLF. A null obj throws a
            // NullReferenceException here.
            return indent + "[" + obj.GetType().Name + "]\r\n";
        }


        /// <summary>
        /// 対象のネットワーク座標を取得する
        /// </summary>
        /// <param name="network">ネットワーク</param>
        /// <param name="mode">モード</param>
        /// <param name="indent">インデント</param>
        /// <returns>対象のネットワーク座標</returns>
        public static string Network(NetworkIF network, int mode, string indent)
        {
            // Every branch appends to this indent. A mode outside 0–3 falls through the switch, so
            // the result is just the indent followed by CRLF.
            string str = indent;
            // Each mode reads a different set of properties from the same network, so the same
            // dump can show coordinates before and after alignment.
            switch (mode)
            {
                case 0: // original
                    // Original mode prints the index with the original position and original size,
                    // for example "Idx:2, x:0, y:120, w:30, h:8".
                    str += string.Format("Idx:{0}, x:{1}, y:{2}, w:{3}, h:{4}", network.No, network.OriginalX, network.OriginalY, network.OriginalWidth, network.OriginalHeight);
                    break;
                case 1: // local
                    // Local mode does not read any position property. It prints literal zeros for
                    // x and y and keeps the original width and height.
                    str += string.Format("Idx:{0}, x:{1}, y:{2}, w:{3}, h:{4}", network.No, 0, 0, network.OriginalWidth, network.OriginalHeight);
                    break;
                case 2: // aligned
                    // Aligned mode appends the diff type, the blank flag and the pair network's
                    // number. PairNetwork is dereferenced without a check, so every network dumped
                    // in modes 2 and 3 must have a pair set.
                    str += string.Format("Idx:{0}, x:{1}, y:{2}, w:{3}, h:{4}, diff:{5}, blank:{6}, paireIdx:{7}", network.No, network.AlignedX, network.AlignedY, network.OriginalWidth, network.OriginalHeight, network.DiffType, network.IsBlank(), network.PairNetwork.No);
                    str += "\r\n";
                    // The second line describes the network number label: its aligned position and
                    // aligned size, at the same indent as the first line.
                    str += indent + string.Format("No:{0}, x:{1}, y:{2}, w:{3}, h:{4}", network.NetworkNo.No, network.NetworkNo.Position.AlignedX, network.NetworkNo.Position.AlignedY, network.NetworkNo.AlignedWidth, network.NetworkNo.AlignedHeight);
                    break;
                case 3: // display
                    // Display mode reads the plain X, Y, Width and Height properties instead of
                    // the Original or Aligned ones. The second line does the same for the network
                    // number label.
                    str += string.Format("Idx:{0}, x:{1}, y:{2}, w:{3}, h:{4}, diff:{5}, blank:{6}, paireIdx:{7}", network.No, network.X, network.Y, network.Width, network.Height, network.DiffType, network.IsBlank(), network.PairNetwork.No);
                    str += "\r\n";
                    // ネットワーク番号位置
                    str += indent + string.Format("No:{0}, x:{1}, y:{2}, w:{3}, h:{4}", network.NetworkNo.No, network.NetworkNo.Position.X, network.NetworkNo.Position.Y, network.NetworkNo.Width, network.NetworkNo.Height);
                    // Modes 2 and 3 end up with two lines, because one CRLF is added inside the
                    // case and the final one is added after the switch.
                    break;
            }
            // Terminates the last line, so callers can concatenate results directly without adding
            // separators.
            str += "\r\n";

            // Callers append this directly to the accumulated dump text.
            return str;
        }


        /// <summary>
        /// 対象のパーツ座標を取得する
        /// </summary>
        /// <param name="localId">LocalId</param>
        /// <param name="pos">座標</param>
        /// <param name="size">サイズ</param>
        /// <param name="mode">モード</param>
        /// <param name="indent">インデント</param>
        /// <returns>対象のパーツ座標</returns>
        public static string Part(int localId, PositionIF pos, SizeIF size, int mode, string indent)
        {
            // The same mode switch as in Network, but applied to a part described by a separate
            // position object and size object.
            string str = indent;
            // In modes 0 to 2 the size always comes from OriginalWidth and OriginalHeight; only
            // display mode uses Width and Height.
            switch (mode)
            {
                case 0: // original
                    // Original mode example: LocalId 5 at original (10, 20) with size 3×1 gives
                    // "LocalId:5, x:10, y:20, w:3, h:1".
                    str += string.Format("LocalId:{0}, x:{1}, y:{2}, w:{3}, h:{4}", localId, pos.OriginalX, pos.OriginalY, size.OriginalWidth, size.OriginalHeight);
                    break;
                case 1: // local
                    // Unlike Network, local mode here reads real values from LocalX and LocalY on
                    // the position object.
                    str += string.Format("LocalId:{0}, x:{1}, y:{2}, w:{3}, h:{4}", localId, pos.LocalX, pos.LocalY, size.OriginalWidth, size.OriginalHeight);
                    break;
                case 2: // aligned
                    // Aligned coordinates are paired with the unaligned original size.
                    str += string.Format("LocalId:{0}, x:{1}, y:{2}, w:{3}, h:{4}", localId, pos.AlignedX, pos.AlignedY, size.OriginalWidth, size.OriginalHeight);
                    break;
                case 3: // display
                    // Only this branch reads the display-sized Width and Height from the size
                    // object.
                    str += string.Format("LocalId:{0}, x:{1}, y:{2}, w:{3}, h:{4}", localId, pos.X, pos.Y, size.Width, size.Height);
                    break;
            }
            // With an unknown mode, the result is only the indent plus CRLF, and the part's id is
            // not printed.
            str += "\r\n";

            return str;
        }

        /// <summary>
        /// 対象のポジション座標を取得する
        /// </summary>
        /// <param name="pos">ポジション</param>
        /// <param name="mode">モード</param>
        /// <param name="indent">インデント</param>
        /// <returns>対象のポジション座標</returns>
        public static string Position(PositionIF pos, int mode, string indent)
        {
            // Prints one x,y pair without any identifier. The caller's indent and the preceding
            // ClassName header show which element the point belongs to.
            string str = indent;
            // Uses the same four-way mode mapping as Part, so a part and its connection points are
            // always dumped in the same coordinate set.
            switch (mode)
            {
                case 0: // original
                    // Example for original mode: a waypoint at (4, 9) gives "x:4, y:9".
                    str += string.Format("x:{0}, y:{1}", pos.OriginalX, pos.OriginalY);
                    break;
                case 1: // local
                    // Local mode reads LocalX and LocalY.
                    str += string.Format("x:{0}, y:{1}", pos.LocalX, pos.LocalY);
                    break;
                case 2: // aligned
                    // Aligned mode reads AlignedX and AlignedY.
                    str += string.Format("x:{0}, y:{1}", pos.AlignedX, pos.AlignedY);
                    break;
                case 3: // display
                    // Display mode reads X and Y.
                    str += string.Format("x:{0}, y:{1}", pos.X, pos.Y);
                    break;
            }
            // Each waypoint therefore takes exactly one line in the dump.
            str += "\r\n";

            return str;
        }


        /// <summary>
        /// ネットワークの内容を取得する
        /// </summary>
        /// <param name="networks">ネットワーク</param>
        /// <param name="mode">モード</param>
        /// <returns>ネットワークの内容</returns>
        public static string OutputDebugText(List<NetworkIF> networks, int mode)
        {
            // Builds the whole dump as a single string. An empty network list returns "".
            string text = "";

            string strIndentNetwork = "    ";
            // For each network, the output order is fixed: blocks, in/in-out/out variables,
            // labels, returns, jumps, connectors, left power rails, contacts, coils, comments,
            // steps, action blocks, transitions, and the four divergence/convergence kinds. Every
            // collection is enumerated without a null check, so each must be non-null.
            foreach (NetworkIF network in networks)
            {
                //--------------------------------------------------------------
                // Network
                //--------------------------------------------------------------
                text += DebugFile.ClassName(network, "");
                // The network header has no indent, and its coordinate lines use the four-space
                // indent.
                text += DebugFile.Network(network, mode, strIndentNetwork);

                // Eight spaces, used for part coordinate lines and for connection point headers.
                string strIndentNetworkParts = strIndentNetwork + strIndentNetwork;

                //--------------------------------------------------------------
                // Block
                //--------------------------------------------------------------
                foreach (BlockIF block in network.Blocks)
                {
                    // Block
                    text += DebugFile.ClassName(block, strIndentNetwork);
                    // The block itself is passed where a SizeIF is expected, so it supplies the
                    // size while its Position supplies the coordinates.
                    text += DebugFile.Part(block.LocalId, block.Position, block, mode, strIndentNetworkParts);

                    // InputVariables
                    foreach (VariableIF variable in block.InputVariables)
                    {
                        // The connection header uses the eight-space indent, and the waypoints use
                        // the twelve-space literal.
                        string indentVariables = strIndentNetworkParts;
                        // Both the connection point and its connection list must be present. A
                        // variable missing either produces no lines at all, not even a header.
                        if (variable.ConnectionPointIn != null && variable.ConnectionPointIn.Connections != null)
                        {
                            // The header names the runtime type of the connection point object.
                            text += DebugFile.ClassName(variable.ConnectionPointIn, indentVariables);
                            // Each connection's Positions list is iterated without a null check,
                            // so it must exist whenever Connections does.
                            foreach (ConnectionIF connection in variable.ConnectionPointIn.Connections)
                            {
                                // Waypoints are printed in list order, one Position line each.
                                foreach (PositionIF pos in connection.Positions)
                                {
                                    // The waypoint indent is a literal here, so it does not follow
                                    // changes to strIndentNetwork.
                                    text += DebugFile.Position(pos, mode, "            ");
                                }
                            }
                        }
                    }


                    // InOutVariables
                    foreach (VariableIF variable in block.InOutVariables)
                    {
                        // The literal eight spaces equal strIndentNetworkParts, so in-out variable
                        // output lines up with input variable output.
                        string indentVariables = "        ";
                        // Uses the same double null guard as the input variables, so an in-out
                        // variable without incoming connections prints nothing.
                        if (variable.ConnectionPointIn != null && variable.ConnectionPointIn.Connections != null)
                        {
                            text += DebugFile.ClassName(variable.ConnectionPointIn, indentVariables);
                            foreach (ConnectionIF connection in variable.ConnectionPointIn.Connections)
                            {
                                foreach (PositionIF pos in connection.Positions)
                                {
                                    text += DebugFile.Position(pos, mode, "            ");
                                }
                            }
                        }
                    }


                    // OutputVariables
                    foreach (VariableIF variable in block.OutputVariables)
                    {
                        // Output variables are dumped through the same ConnectionPointIn path,
                        // with the same indent and null guard.
                        string indentVariables = "        ";
                        // A variable that fails this guard contributes no lines.
                        if (variable.ConnectionPointIn != null && variable.ConnectionPointIn.Connections != null)
                        {
                            text += DebugFile.ClassName(variable.ConnectionPointIn, indentVariables);
                            foreach (ConnectionIF connection in variable.ConnectionPointIn.Connections)
                            {
                                foreach (PositionIF pos in connection.Positions)
                                {
                                    text += DebugFile.Position(pos, mode, "            ");
                                }
                            }
                        }
                    }



                }


                //--------------------------------------------------------------
                // InVariables
                //--------------------------------------------------------------
                foreach (InVariableIF variable in network.InVariables)
                {
                    // InVariable
                    text += DebugFile.ClassName(variable, strIndentNetwork);
                    // In-variables print only their header and coordinates; no connection data is
                    // read for them.
                    text += DebugFile.Part(variable.LocalId, variable.Position, variable, mode, strIndentNetworkParts);
                }

                //--------------------------------------------------------------
                // InOutVariables
                //--------------------------------------------------------------
                foreach (InOutVariableIF variable in network.InOutVariables)
                {
                    // InOutVariable
                    text += DebugFile.ClassName(variable, strIndentNetwork);
                    // In-out variables at network level print their own coordinates before their
                    // incoming connections.
                    text += DebugFile.Part(variable.LocalId, variable.Position, variable, mode, strIndentNetworkParts);
                    // The connection header is indented one level below the part header, using
                    // strIndentNetworkParts.
                    if (variable.ConnectionPointIn != null && variable.ConnectionPointIn.Connections != null)
                    {
                        // The runtime type name of the connection point becomes the header line
                        // for the waypoints that follow.
                        text += DebugFile.ClassName(variable.ConnectionPointIn, strIndentNetworkParts);
                        foreach (ConnectionIF connection in variable.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF pos in connection.Positions)
                            {
                                text += DebugFile.Position(pos, mode, "            ");
                            }
                        }
                    }
                }

                //--------------------------------------------------------------
                // OutVariables
                //--------------------------------------------------------------
                foreach (OutVariableIF variable in network.OutVariables)
                {
                    // OutVariable
                    text += DebugFile.ClassName(variable, strIndentNetwork);
                    // Out-variables follow the same pattern: coordinates first, then incoming
                    // connection waypoints when present.
                    text += DebugFile.Part(variable.LocalId, variable.Position, variable, mode, strIndentNetworkParts);
                    // Skipped entirely when the connection point or its connection list is null.
                    if (variable.ConnectionPointIn != null && variable.ConnectionPointIn.Connections != null)
                    {
                        text += DebugFile.ClassName(variable.ConnectionPointIn, strIndentNetworkParts);
                        foreach (ConnectionIF connection in variable.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF pos in connection.Positions)
                            {
                                text += DebugFile.Position(pos, mode, "            ");
                            }
                        }
                    }
                }

                //--------------------------------------------------------------
                // Labels
                //--------------------------------------------------------------
                foreach (LabelIF label in network.Labels)
                {
                    // Label
                    text += DebugFile.ClassName(label, strIndentNetwork);
                    // Labels are dumped with coordinates only.
                    text += DebugFile.Part(label.LocalId, label.Position, label, mode, strIndentNetworkParts);
                }

                //--------------------------------------------------------------
                // Returns
                //--------------------------------------------------------------
                foreach (ReturnIF ret in network.Returns)
                {
                    // Return
                    text += DebugFile.ClassName(ret, strIndentNetwork);
                    // Returns are dumped like out-variables: coordinates, then any incoming
                    // connection waypoints.
                    text += DebugFile.Part(ret.LocalId, ret.Position, ret, mode, strIndentNetworkParts);
                    // Uses the same double null guard before touching Connections.
                    if (ret.ConnectionPointIn != null && ret.ConnectionPointIn.Connections != null)
                    {
                        text += DebugFile.ClassName(ret.ConnectionPointIn, strIndentNetworkParts);
                        foreach (ConnectionIF connection in ret.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF pos in connection.Positions)
                            {
                                text += DebugFile.Position(pos, mode, "            ");
                            }
                        }
                    }
                }

                //--------------------------------------------------------------
                // Jumps
                //--------------------------------------------------------------
                foreach (JumpIF jump in network.Jumps)
                {
                    // Jump
                    text += DebugFile.ClassName(jump, strIndentNetwork);
                    // Jumps print coordinates, then any incoming connection waypoints.
                    text += DebugFile.Part(jump.LocalId, jump.Position, jump, mode, strIndentNetworkParts);
                    if (jump.ConnectionPointIn != null && jump.ConnectionPointIn.Connections != null)
                    {
                        text += DebugFile.ClassName(jump.ConnectionPointIn, strIndentNetworkParts);
                        foreach (ConnectionIF connection in jump.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF pos in connection.Positions)
                            {
                                text += DebugFile.Position(pos, mode, "            ");
                            }
                        }
                    }
                }

                //--------------------------------------------------------------
                // Connectors
                //--------------------------------------------------------------
                foreach (ConnectorIF connector in network.Connectors)
                {
                    // Connector
                    text += DebugFile.ClassName(connector, strIndentNetwork);
                    // Connectors print coordinates, then any incoming connection waypoints.
                    text += DebugFile.Part(connector.LocalId, connector.Position, connector, mode, strIndentNetworkParts);
                    if (connector.ConnectionPointIn != null && connector.ConnectionPointIn.Connections != null)
                    {
                        text += DebugFile.ClassName(connector.ConnectionPointIn, strIndentNetworkParts);
                        foreach (ConnectionIF connection in connector.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF pos in connection.Positions)
                            {
                                text += DebugFile.Position(pos, mode, "            ");
                            }
                        }
                    }
                }

                //--------------------------------------------------------------
                // LeftPowerRails
                //--------------------------------------------------------------
                foreach (LeftPowerRailIF leftpowerRail in network.LeftPowerRails)
                {
                    // LeftPowerRail
                    text += DebugFile.ClassName(leftpowerRail, strIndentNetwork);
                    // Left power rails have outgoing connection points instead of a single
                    // incoming one.
                    text += DebugFile.Part(leftpowerRail.LocalId, leftpowerRail.Position, leftpowerRail, mode, strIndentNetworkParts);
                    // Requires a non-null, non-empty list. An empty list skips even the header
                    // line.
                    if (leftpowerRail.ConnectionPointOuts != null && leftpowerRail.ConnectionPointOuts.Count != 0)
                    {
                        // The header names the runtime type of the collection object itself, not
                        // of its elements, and is printed once for all outgoing points.
                        text += DebugFile.ClassName(leftpowerRail.ConnectionPointOuts, strIndentNetworkParts);
                        // All outgoing points' waypoints are printed under that single header,
                        // with no separator between points.
                        foreach (ConnectionPointIF pointOut in leftpowerRail.ConnectionPointOuts)
                        {
                            // Unlike the incoming-point paths, Connections is not null-checked
                            // here, so every outgoing point must carry a connection list.
                            foreach (ConnectionIF connection in pointOut.Connections)
                            {
                                foreach (PositionIF pos in connection.Positions)
                                {
                                    text += DebugFile.Position(pos, mode, "            ");
                                }
                            }
                        }
                    }
                }

                //--------------------------------------------------------------
                // Contacts
                //--------------------------------------------------------------
                foreach (ContactIF nc in network.Contacts)
                {
                    // Contact
                    text += DebugFile.ClassName(nc, strIndentNetwork);
                    // Contacts print coordinates, then incoming connection waypoints when present.
                    text += DebugFile.Part(nc.LocalId, nc.Position, nc, mode, strIndentNetworkParts);
                    if (nc.ConnectionPointIn != null && nc.ConnectionPointIn.Connections != null)
                    {
                        text += DebugFile.ClassName(nc.ConnectionPointIn, strIndentNetworkParts);
                        foreach (ConnectionIF connection in nc.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF pos in connection.Positions)
                            {
                                text += DebugFile.Position(pos, mode, "            ");
                            }
                        }
                    }
                }

                //--------------------------------------------------------------
                // Coils
                //--------------------------------------------------------------
                foreach (CoilIF coil in network.Coils)
                {
                    // Coil
                    text += DebugFile.ClassName(coil, strIndentNetwork);
                    // Coils print coordinates, then incoming connection waypoints when present.
                    text += DebugFile.Part(coil.LocalId, coil.Position, coil, mode, strIndentNetworkParts);
                    if (coil.ConnectionPointIn != null && coil.ConnectionPointIn.Connections != null)
                    {
                        text += DebugFile.ClassName(coil.ConnectionPointIn, strIndentNetworkParts);
                        foreach (ConnectionIF connection in coil.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF pos in connection.Positions)
                            {
                                text += DebugFile.Position(pos, mode, "            ");
                            }
                        }
                    }
                }

                //--------------------------------------------------------------
                // Comments
                //--------------------------------------------------------------
                foreach (CommentIF comment in network.Comments)
                {
                    // Comment
                    text += DebugFile.ClassName(comment, strIndentNetwork);
                    // Comments are dumped with coordinates only.
                    text += DebugFile.Part(comment.LocalId, comment.Position, comment, mode, strIndentNetworkParts);
                }

                //--------------------------------------------------------------
                // Steps
                //--------------------------------------------------------------
                foreach (StepIF step in network.Steps)
                {
                    // Step
                    text += DebugFile.ClassName(step, strIndentNetwork);
                    // Steps print coordinates first, then the step name, incoming connections, and
                    // additional data.
                    text += DebugFile.Part(step.LocalId, step.Position, step, mode, strIndentNetworkParts);
                    // The step name line uses a hard-coded eight-space prefix. A null Name prints
                    // as an empty value, because string concatenation treats null as "".
                    text += "        step.name:" + step.Name + "\r\n";
                    // The incoming connection block is skipped when either level is null.
                    if (step.ConnectionPointIn != null && step.ConnectionPointIn.Connections != null)
                    {
                        text += DebugFile.ClassName(step.ConnectionPointIn, strIndentNetworkParts);
                        foreach (ConnectionIF connection in step.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF pos in connection.Positions)
                            {
                                text += DebugFile.Position(pos, mode, "            ");
                            }
                        }
                    }
                    // Both AddData and its Data must be present before the name and handle-unknown
                    // values are printed.
                    if (step.AddData != null && step.AddData.Data != null)
                    {
                        // Prints the additional data's name at the eight-space level.
                        text += "        adddata.name:" + step.AddData.Data.Name + "\r\n";
                        text += "        adddata.handleunknown:" + step.AddData.Data.HandleUnknown + "\r\n";
                        // StepInformation is optional and guarded separately, so a step can print
                        // its name lines without any step information lines.
                        if (step.AddData.Data.StepInformation != null)
                        {
                            // These step information lines use a four-space prefix, so they sit
                            // shallower than the other step detail lines.
                            text += "    adddata.stepInformation.endStep:" + step.AddData.Data.StepInformation.EndStep + "\r\n";
                            text += "    adddata.stepInformation.startStep:" + step.AddData.Data.StepInformation.EndStep + "\r\n";
                            text += "    adddata.stepInformation.stepProperty:" + step.AddData.Data.StepInformation.StepProperty + "\r\n";
                            text += "    adddata.stepInformation.stepPropertyTarget:" + step.AddData.Data.StepInformation.StepPropertyTarget + "\r\n";
                            text += "    adddata.stepInformation.stepDevice:" + step.AddData.Data.StepInformation.StepDevice + "\r\n";
                        }
                    }
                }

                //--------------------------------------------------------------
                // ActionBlocks
                //--------------------------------------------------------------
                foreach (ActionBlockIF actionblock in network.ActionBlocks)
                {
                    // ActionBlock
                    text += DebugFile.ClassName(actionblock, strIndentNetwork);
                    // Action blocks print coordinates, then incoming connections, then details of
                    // the attached action.
                    text += DebugFile.Part(actionblock.LocalId, actionblock.Position, actionblock, mode, strIndentNetworkParts);
                    // Uses the same double null guard as the other incoming connection points.
                    if (actionblock.ConnectionPointIn != null && actionblock.ConnectionPointIn.Connections != null)
                    {
                        text += DebugFile.ClassName(actionblock.ConnectionPointIn, strIndentNetworkParts);
                        foreach (ConnectionIF connection in actionblock.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF pos in connection.Positions)
                            {
                                text += DebugFile.Position(pos, mode, "            ");
                            }
                        }
                    }
                    // An action block without an Action prints only its coordinates and
                    // connections.
                    if (actionblock.Action != null)
                    {
                        if (actionblock.Action.GetType() == typeof(SfcActionIF))
                        {
                            // SfcAction
                            if (((SfcActionIF)actionblock.Action).Reference != null)
                            {
                                text += "        reference.name:" + ((SfcActionIF)actionblock.Action).Reference.Name + "\r\n";
                            }
                        }
                        else if (actionblock.Action.GetType() == typeof(FbdActionIF))
                        {
                            // FbdAction
                            if (((FbdActionIF)actionblock.Action).Inline != null)
                            {
                                text += "        inline.WorksheetName:" + ((FbdActionIF)actionblock.Action).Inline.WorksheetName + "\r\n";
                            }
                        }
                    }
                }

                //--------------------------------------------------------------
                // Transitions
                //--------------------------------------------------------------
                foreach (TransitionIF transision in network.Transitions)
                {
                    // Transition
                    text += DebugFile.ClassName(transision, strIndentNetwork);
                    // Transitions print coordinates, incoming connections, condition details, and
                    // finally the transition device.
                    text += DebugFile.Part(transision.LocalId, transision.Position, transision, mode, strIndentNetworkParts);
                    // The transition's own incoming connection is dumped separately from the
                    // condition's connection below.
                    if (transision.ConnectionPointIn != null && transision.ConnectionPointIn.Connections != null)
                    {
                        text += DebugFile.ClassName(transision.ConnectionPointIn, strIndentNetworkParts);
                        foreach (ConnectionIF connection in transision.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF pos in connection.Positions)
                            {
                                text += DebugFile.Position(pos, mode, "            ");
                            }
                        }
                    }
                    // A condition may carry a reference name, its own incoming connection, both,
                    // or neither. Each part is printed only when present.
                    if (transision.Condition != null)
                    {
                        // Prints the referenced name at the eight-space level.
                        if (transision.Condition.Reference != null)
                        {
                            text += "        condition.reference.name:" + transision.Condition.Reference.Name + "\r\n";
                        }
                        // The condition's connection waypoints use the same header and indent
                        // layout as a part's incoming connection.
                        if (transision.Condition.ConnectionPointIn != null && transision.Condition.ConnectionPointIn.Connections != null)
                        {
                            text += DebugFile.ClassName(transision.Condition.ConnectionPointIn, strIndentNetworkParts);
                            foreach (ConnectionIF connection in transision.Condition.ConnectionPointIn.Connections)
                            {
                                foreach (PositionIF pos in connection.Positions)
                                {
                                    text += DebugFile.Position(pos, mode, "            ");
                                }
                            }
                        }
                    }
                    // Requires both AddData and Data. Only the transition device value is printed
                    // from them.
                    if (transision.AddData != null && transision.AddData.Data != null)
                    {
                        // Transition
                        if (transision.AddData.Data.TransitionInformation != null)
                        {
                            // Printed only when TransitionInformation exists.
                            text += "        adddata.data.transitionInformation.transitionDevice:" + transision.AddData.Data.TransitionInformation.TransitionDevice + "\r\n";
                        }
                    }
                }

                //--------------------------------------------------------------
                // SelectionDivergences
                //--------------------------------------------------------------
                foreach (SelectionDivergenceIF selectionDivergence in network.SelectionDivergences)
                {
                    // SelectionDivergence
                    text += DebugFile.ClassName(selectionDivergence, strIndentNetwork);
                    // Selection divergences have one incoming point and a list of outgoing points.
                    text += DebugFile.Part(selectionDivergence.LocalId, selectionDivergence.Position, selectionDivergence, mode, strIndentNetworkParts);
                    // Dumps the single incoming connection's waypoints when present.
                    if (selectionDivergence.ConnectionPointIn != null && selectionDivergence.ConnectionPointIn.Connections != null)
                    {
                        text += DebugFile.ClassName(selectionDivergence.ConnectionPointIn, strIndentNetworkParts);
                        foreach (ConnectionIF connection in selectionDivergence.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF pos in connection.Positions)
                            {
                                text += DebugFile.Position(pos, mode, "            ");
                            }
                        }
                    }
                    // ConnectionPointOuts is read without a null check, so it must be non-null. An
                    // empty list prints nothing.
                    if (selectionDivergence.ConnectionPointOuts.Count != 0)
                    {
                        // j numbers the outgoing points in list order starting at 0, so the first
                        // line reads "connectionPointOut0.x:…".
                        int j = 0;
                        // Each outgoing point prints its relative original position whatever the
                        // mode. For example, a point at (0, 2) gives "
                        // connectionPointOut0.x:0, y:2".
                        foreach (ConnectionPointIF connectionPointOut in selectionDivergence.ConnectionPointOuts)
                        {
                            // Unlike the connection waypoints, these coordinates do not follow the
                            // mode argument.
                            text += "        connectionPointOut" + j + ".x:" + connectionPointOut.RelPosition.OriginalX + ", y:" + connectionPointOut.RelPosition.OriginalY + "\r\n";
                            j++;
                        }
                    }
                }

                //--------------------------------------------------------------
                // SelectionConvergences
                //--------------------------------------------------------------
                foreach (SelectionConvergenceIF selectionConvergence in network.SelectionConvergences)
                {
                    // SelectionConvergence
                    text += DebugFile.ClassName(selectionConvergence, strIndentNetwork);
                    // Selection convergences mirror divergences: a list of incoming points and one
                    // outgoing point.
                    text += DebugFile.Part(selectionConvergence.LocalId, selectionConvergence.Position, selectionConvergence, mode, strIndentNetworkParts);
                    // ConnectionPointIns must be non-null, and an empty list prints nothing.
                    if (selectionConvergence.ConnectionPointIns.Count != 0)
                    {
                        // Each incoming point gets its own header line followed by its waypoints.
                        foreach (ConnectionPointInIF connectionPointIn in selectionConvergence.ConnectionPointIns)
                        {
                            // Incoming points without a connection list are skipped, and the
                            // remaining points still print.
                            if (connectionPointIn.Connections != null)
                            {
                                text += DebugFile.ClassName(connectionPointIn, strIndentNetworkParts);
                                foreach (ConnectionIF connection in connectionPointIn.Connections)
                                {
                                    foreach (PositionIF pos in connection.Positions)
                                    {
                                        text += DebugFile.Position(pos, mode, "            ");
                                    }
                                }
                            }
                        }
                    }
                    // Prints the single outgoing point's relative original position only when it
                    // exists.
                    if (selectionConvergence.ConnectionPointOut != null)
                    {
                        // Always uses original relative coordinates, regardless of mode.
                        text += "        connectionPointOut.x:" + selectionConvergence.ConnectionPointOut.RelPosition.OriginalX + ", y:" + selectionConvergence.ConnectionPointOut.RelPosition.OriginalY + "\r\n";
                    }
                }

                //--------------------------------------------------------------
                // SimultaneousDivergences
                //--------------------------------------------------------------
                foreach (SimultaneousDivergenceIF simultaneousDivergence in network.SimultaneousDivergences)
                {
                    // SimultaneousDivergence
                    text += DebugFile.ClassName(simultaneousDivergence, strIndentNetwork);
                    // Simultaneous divergences are dumped exactly like selection divergences.
                    text += DebugFile.Part(simultaneousDivergence.LocalId, simultaneousDivergence.Position, simultaneousDivergence, mode, strIndentNetworkParts);
                    // Prints the incoming connection's waypoints when both levels exist.
                    if (simultaneousDivergence.ConnectionPointIn != null && simultaneousDivergence.ConnectionPointIn.Connections != null)
                    {
                        text += DebugFile.ClassName(simultaneousDivergence.ConnectionPointIn, strIndentNetworkParts);
                        foreach (ConnectionIF connection in simultaneousDivergence.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF pos in connection.Positions)
                            {
                                text += DebugFile.Position(pos, mode, "            ");
                            }
                        }
                    }
                    // ConnectionPointOuts must be non-null. Its indexed lines restart at 0 for
                    // each divergence.
                    if (simultaneousDivergence.ConnectionPointOuts.Count != 0)
                    {
                        int j = 0;
                        foreach (ConnectionPointIF connectionPointOut in simultaneousDivergence.ConnectionPointOuts)
                        {
                            // Uses relative original coordinates whatever the mode.
                            text += "        connectionPointOut" + j + ".x:" + connectionPointOut.RelPosition.OriginalX + ", y:" + connectionPointOut.RelPosition.OriginalY + "\r\n";
                            j++;
                        }
                    }
                }

                //--------------------------------------------------------------
                // SimultaneousConvergences
                //--------------------------------------------------------------
                foreach (SimultaneousConvergenceIF simultaneousConvergence in network.SimultaneousConvergences)
                {
                    // SimultaneousConvergence
                    text += DebugFile.ClassName(simultaneousConvergence, strIndentNetwork);
                    // Simultaneous convergences are dumped exactly like selection convergences.
                    text += DebugFile.Part(simultaneousConvergence.LocalId, simultaneousConvergence.Position, simultaneousConvergence, mode, strIndentNetworkParts);
                    // ConnectionPointIns must be non-null, and each incoming point with
                    // connections gets its own header.
                    if (simultaneousConvergence.ConnectionPointIns.Count != 0)
                    {
                        foreach (ConnectionPointInIF connectionPointIn in simultaneousConvergence.ConnectionPointIns)
                        {
                            if (connectionPointIn.Connections != null)
                            {
                                text += DebugFile.ClassName(connectionPointIn, strIndentNetworkParts);
                                foreach (ConnectionIF connection in connectionPointIn.Connections)
                                {
                                    foreach (PositionIF pos in connection.Positions)
                                    {
                                        text += DebugFile.Position(pos, mode, "            ");
                                    }
                                }
                            }
                        }
                    }
                    // Prints the outgoing point's relative original position when it exists.
                    if (simultaneousConvergence.ConnectionPointOut != null)
                    {
                        text += "        connectionPointOut.x:" + simultaneousConvergence.ConnectionPointOut.RelPosition.OriginalX + ", y:" + simultaneousConvergence.ConnectionPointOut.RelPosition.OriginalY + "\r\n";
                    }
                }


            } // End foreach


            // Returns the dump for all networks as one string, with CRLF line endings throughout.
            return text;
        }

        /// <summary>
        /// 対象のパーツ座標を出力する
        /// </summary>
        /// <param name="project">PCSXMLファイルから取得した情報</param>
        /// <param name="mode">モード</param>
        /// <param name="identifier">識別ID</param>
        public static void OutputDebugFile(ProjectIF project, int mode, string identifier)
        {
            // ログ出力モードOFF、または、
            // 座標ログ出力モードOFF、または、
            // ログ出力フォルダー名に何も無い、または、
            // ログファイル名に何もない場合はなにもしない
            if (IniFileEntity.Instance.LogMode != "ON" ||
                IniFileEntity.Instance.OutputPosFile != "ON" ||
                string.IsNullOrEmpty(IniFileEntity.Instance.LogDir) ||
                string.IsNullOrEmpty(IniFileEntity.Instance.LogName))
            {
                // Returns silently unless LogMode and OutputPosFile are both exactly "ON" (an
                // ordinal, case-sensitive match) and both LogDir and LogName are non-empty.
                return;
            }

            // Any exception raised from here on, whether from null project data or from file IO,
            // is logged once and swallowed, so callers never see it.
            try
            {
                // ネットワーク
                PouIF pou = project.Types.Pous.FirstOrDefault();
                // Only the first POU and its first body are dumped; any further POUs or bodies are
                // ignored.
                BodyIF body = pou != null ? pou.Bodies.FirstOrDefault() : null;
                // ldsfc stays null when there is no POU or body. In that case no network text is
                // produced, but the file header is still written.
                LdIF ldsfc = null;
                if (body != null)
                {
                    // SFC content wins when present; LD content is used only when Sfc is null.
                    ldsfc = body.Sfc != null ? body.Sfc : body.Ld;
                }
                // Stays null for a mode outside 0–3, so such a file gets only its header lines.
                List<NetworkIF> networks = null;
                // Modes 0 and 1 dump the networks as read, while modes 2 and 3 dump the aligned
                // network list.
                switch (mode)
                {
                    case 0: // original
                        // Original mode uses the unaligned network list.
                        networks = ldsfc != null ? ldsfc.Networks : null;
                        break;
                    case 1: // local
                        networks = ldsfc != null ? ldsfc.Networks : null;
                        break;
                    case 2: // aligned
                    case 3: // display
                        // Aligned and display modes share AlignedNetworks, and the formatters then
                        // choose aligned or display coordinates from it.
                        networks = ldsfc != null ? ldsfc.AlignedNetworks : null;
                        break;
                    default:
                        break;
                }

                // 座標ログファイル作成
                string mod = "";
                // The mode name is used both as the file-name prefix and in the header line.
                switch (mode)
                {
                    case 0: // original
                        // Original mode gets the prefix "original".
                        mod = "original";
                        break;
                    case 1: // local
                        mod = "local";
                        break;
                    case 2: // aligned
                        mod = "aligned";
                        break;
                    case 3: // display
                        mod = "display";
                        break;
                    // An unknown mode leaves mod empty, so the file name starts with "_" and the
                    // header reads "Mode: ".
                    default:
                        break;
                }
                // Builds the file name as mode, identifier and log name joined by underscores. For
                // example, mode 2, identifier "before" and log name "pos.log" give
                // "aligned_before_pos.log" under LogDir. The false argument overwrites any
                // existing file.
                using (StreamWriter sw = new StreamWriter(Path.Combine(IniFileEntity.Instance.LogDir, mod + "_" + identifier + "_" + IniFileEntity.Instance.LogName), false))
                {
                    // Local time with millisecond precision, so files written in quick succession
                    // can still be told apart.
                    string strLine = string.Format("Output Time: {0}", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")) + "\r\n";
                    strLine += string.Format("Mode: {0}", mod) + "\r\n";
                    // A blank line separates the header from the network dump.
                    strLine += "\r\n";

                    // 「変更後ネットワーク一覧」のネットワｰク情報
                    if (networks != null)
                    {
                        // The file is already open and truncated at this point. If building the
                        // dump throws, the file is left empty and the catch logs the failure.
                        strLine += OutputDebugText(networks, mode);
                    }
                    // The entire content is written in a single call once the dump is complete.
                    sw.Write(strLine);
                }

            }
            catch
            {
                // Logs a fixed message saying the coordinate debug log cannot be output because
                // the XML was not read correctly.
                DebugLog.LogWrite("デバッグ座標ログ出力はできません。XMLが正常に読み込まれていません。");
            }

        }

        /// <summary>
        /// パーツのLCS文字列を出力する
        /// </summary>
        /// <param name="project">プロジェクト情報</param>
        /// <param name="identifier">識別ID</param>
        public static void OutputLcsString(ProjectIF project, string identifier)
        {
            // ログ出力モードOFF、または、 座標ログ出力モードOFF、または、 ログ出力フォルダー名に何も無い、または、 ログファイル名に何もない場合はなにもしない
            if (IniFileEntity.Instance.LogMode != "ON" ||
                IniFileEntity.Instance.OutputPosFile != "ON" ||
                string.IsNullOrEmpty(IniFileEntity.Instance.LogDir) ||
                string.IsNullOrEmpty(IniFileEntity.Instance.LogName))
            {
                // Uses the same settings gate as OutputDebugFile, so both outputs are switched on
                // and off together.
                return;
            }

            // Failures anywhere below, including a missing ParentNetwork or an IO error, are
            // reduced to a single log message.
            try
            {
                // ネットワーク
                PouIF pou = project.Types.Pous.FirstOrDefault();
                // Selects the same first POU and first body as OutputDebugFile.
                BodyIF body = pou != null ? pou.Bodies.FirstOrDefault() : null;
                LdIF ldsfc = null;
                if (body != null)
                {
                    // Prefers SFC over LD; its Parts list then feeds both files written below.
                    ldsfc = body.Sfc != null ? body.Sfc : body.Ld;
                }
                //当該プロジェクト内の座標に影響を及ぼす要素 SizeIF の抽出・出力	
                List<SizeIF> sizes = ldsfc != null ? ldsfc.Parts : null;

                // 座標ログファイル作成
                using (StreamWriter sw = new StreamWriter(Path.Combine(IniFileEntity.Instance.LogDir, "ex_parts_" + identifier + "_" + IniFileEntity.Instance.LogName), false))
                {
                    // 「当該プロジェクト内の座標に影響を及ぼす要素」内容を出力
                    string strLine = "";
                    // This file, prefixed "ex_parts_", gets one line per part describing its ids,
                    // network, execution order and aligned position. A null Parts list yields an
                    // empty file.
                    if (sizes != null)
                    {
                        foreach (SizeIF expart in sizes)
                        {
                            // The execution order id and local id come from methods on the part
                            // itself rather than from stored fields.
                            int exeOrderId = expart.GetExecutionOrderId();

                            int id = expart.GetLocalId();
                            // A part without a pair prints 0 for both the pair part id and the
                            // pair network number.
                            int pairPartId = expart.PairPart != null ? expart.PairPart.GetLocalId() : 0;
                            // ParentNetwork of the pair is dereferenced directly, so a paired part
                            // must belong to a network.
                            int pairNetworkNo = expart.PairPart != null ? expart.PairPart.ParentNetwork.No : 0;
                            // Always prints aligned coordinates. For example, "Id:12, Network:3,
                            // ExeOrd:7, x:40, y:5, LcsString:…, PairNetwork:0, PairPart:0"
                            // describes an unpaired part.
                            strLine += string.Format("Id:{0}, Network:{1}, ExeOrd:{2}, x:{3}, y:{4}, LcsString:{5}, PairNetwork:{6}, PairPart:{7}",
                                id,
                                expart.ParentNetwork.No,
                                exeOrderId,
                                expart.Position.AlignedX,
                                expart.Position.AlignedY,
                                expart.LcsStringStrict,
                                pairNetworkNo,
                                pairPartId
                                );
                            strLine += "\r\n";
                        }
                    }

                    // The first file is fully written and closed before the second is opened, so a
                    // failure while building the second leaves the first intact.
                    sw.Write(strLine);
                }

                // 座標グ「パーツ配置座標等一覧」ファイル作成
                using (StreamWriter sw = new StreamWriter(Path.Combine(IniFileEntity.Instance.LogDir, "parts_" + identifier + "_" + IniFileEntity.Instance.LogName), false))
                {
                    // The second file, prefixed "parts_", holds only the strict LCS strings, one
                    // per line, in the same order as the first file.
                    string strLine = "";
                    // With no parts, this file is created empty, like the first.
                    if (sizes != null)
                    {
                        foreach (SizeIF part in sizes)
                        {
                            strLine += string.Format("LcsString:{0}",
                                part.LcsStringStrict);
                            strLine += "\r\n";
                        }
                    }

                    // Writes the whole list in one call.
                    sw.Write(strLine);
                }

            }
            catch
            {
                // Logs the same fixed message as OutputDebugFile, so the log does not say which of
                // the two outputs failed.
                DebugLog.LogWrite("デバッグ座標ログ出力はできません。XMLが正常に読み込まれていません。");
            }

        }

    }
}
