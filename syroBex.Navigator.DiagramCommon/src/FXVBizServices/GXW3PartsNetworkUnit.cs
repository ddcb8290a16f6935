/*
 * Specializes the network unit part for GXW3. IsParameterDisplayUnit narrows the base answer:
 * parameters are not offered for a unit, or for one point of it, that can take an NQ06 network or
 * has a connection point of type NETWORK. DispStationNo looks for the first point that can take a
 * CCF network and has a usable station number parameter. If it finds one, it draws a station
 * number label on the shape. A double-click always asks to open the parameter settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;
using System.Drawing;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    [Serializable]
    public class GXW3PartsNetworkUnit : FXVPartsNetworkUnit
    {
        #region 実装
        #region 初期化

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GXW3PartsNetworkUnit()
        {
        }

        #endregion

        #region Clone

        /// <summary>
        /// 自分自身のクローンを生成する
        /// </summary>
        /// <param name="src">コピー元のインスタンス</param>
        public GXW3PartsNetworkUnit(GXW3PartsNetworkUnit src) : base(src)
        {
        }

        /// <summary>
        /// システム標準のクローン生成メソッド
        /// </summary>
        /// <returns>自分自身のクローンインスタンス</returns>
        public override object Clone()
        {
            return new GXW3PartsNetworkUnit(this);
        }
        #endregion

        #region その他

        /// <summary>
        /// ダブルクリックされたときの動作(PARTSIDによる分岐はここに書きましょう。)
        /// </summary>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // The ref arguments are not modified.
            return ActionType.OPEN_SWLIB_PARAMETER;
        }

        /// <summary>
        /// パラメータ変更が可能かどうかを判定する
        /// ネットワークの接続数06対応
        /// </summary>
        /// <param name="bPointCheck">点対応か</param>
        /// <param name="iIndex">点の位置</param>
        /// <returns>パラメータ変更できるか</returns>
        public override bool IsParameterDisplayUnit(bool bPointCheck, int iIndex)
        {
            bool bRet = false;

            // The base answer comes first, and a false there is returned without any further
            // checks.
            bRet = base.IsParameterDisplayUnit(bPointCheck, iIndex);
            if (!bRet)
            {
                return bRet;
            }

            // When the SC object has a connection point property, its per-point types decide;
            // otherwise the connectable network type lists from the part attributes are used.
            SCPropertyConnectionPoint objConnectPoint = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;

            if (objConnectPoint == null)
            {
                // There is one inner list per point. With bPointCheck only the list at iIndex is
                // examined, otherwise all of them are; an iIndex out of range matches no point and
                // leaves the base result. Example: lists [[CCF],[NQ06]] give false for iIndex 1 or
                // with bPointCheck false, but true for iIndex 0.
                List<List<NetworkType>> listNetwork = PartsAttributes.GetConnectableNetworkTypes();
                for (int i = 0; i < listNetwork.Count; i++)
                {
                    if (bPointCheck && i != iIndex)
                    {
                        continue;
                    }
                    foreach (NetworkType type in listNetwork[i])
                    {
                        if (NetworkType.NQ06 == type)
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                // The same point filter applies here: any examined point of type NETWORK turns the
                // result to false.
                for (int i = 0; i < objConnectPoint.ConnectionTypeArray.Count; i++)
                {
                    ConnectPointType connectPointType = objConnectPoint.ConnectionTypeArray[i];

                    if (bPointCheck && i != iIndex)
                    {
                        continue;
                    }

                    if (connectPointType == ConnectPointType.NETWORK)
                    {
                        return false;
                    }
                }
            }


            // Reached only with bRet still true, so the unit or point passed every check.
            return bRet;
        }
        /// <summary>
        /// Scans the points in order. A point that can take CCF is used only if it has a STATION_NO
        /// parameter whose UnitSetStationNumber is not 2; otherwise the flag is reset and the scan
        /// goes on to later points. Example: point 0 with CCF and setting 2, then point 1 with CCF
        /// and StationNo 5, gives a label ending in 5.
        /// </summary>
        public override void DispStationNo()
        {
            // The default of 1 is never shown, because a label is drawn only after StationNo has
            // overwritten it.
            UInt32 dStationNo = 1;
            bool bExistStationNo = false;
            //接続取得
            List<List<NetworkType>> listNetwork = PartsAttributes.GetConnectableNetworkTypes();
            for (int i = 0; i < listNetwork.Count; i++)
            {
                foreach (NetworkType type in listNetwork[i])
                {
                    if (NetworkType.CCF == type) 
                    {
                        bExistStationNo = true;
                        // Leaves only the loop over this point's network types; the outer loop
                        // stops at the break after a station number is taken.
                        break;
                    }
                }
                if (bExistStationNo)
                {
                    SCParameterUnit objSCParameterUnit = PartsAttributes.SCObject.GetParameterInfo(ParameterType.STATION_NO, i) as SCParameterUnit;
                    if (objSCParameterUnit == null)
                    {
                        bExistStationNo = false;
                    }
                    else
                    {
                        if (2 == objSCParameterUnit.UnitSetStationNumber)
                        {
                            bExistStationNo = false;
                        }
                        else
                        {
                            dStationNo = objSCParameterUnit.StationNo;
                            break;
                        }
                    }

                }
            }
            // When no CCF point is usable, no label is set and the shape is left as it is.
            if (!bExistStationNo)
            {
                return;
            }

            List<ConnectionPointProperty> listConnectionPointProperty = new List<ConnectionPointProperty>();
            StringBuilder StationNoString = new StringBuilder();
            // The label text is the station prefix resource, the IDS_ALL_PARAGRAPH resource and
            // the number, in that order.
            StationNoString.Append(MSGResources.IDS_PREFIX_STATION_NO);
            StationNoString.Append(MSGResources.IDS_ALL_PARAGRAPH);
            StationNoString.Append(dStationNo.ToString());
            ConnectionPointProperty objConnectionPointProperty = new ConnectionPointProperty();
            // This is one Parameter-type property at point index 1, offset 154 vertically, and
            // shown only when OptionInfo.ShowParameterInfo is set.
            objConnectionPointProperty.PointType = PointType.Parameter;
            objConnectionPointProperty.PointIndex = 1;
            objConnectionPointProperty.LabelOffset = new SizeF(0, 154);
            objConnectionPointProperty.StationNoString = StationNoString.ToString();
            objConnectionPointProperty.Visible = OptionInfo.ShowParameterInfo;
            // The shape node has to be a BaseBitmap for this one-item list to be applied to it.
            listConnectionPointProperty.Add(objConnectionPointProperty);

            (ShapeNode as BaseBitmap).SetParameterInfoByOffsetForNotConnect(listConnectionPointProperty);
        }

        #endregion
        #endregion
    }
}
