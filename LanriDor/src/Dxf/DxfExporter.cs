/*
 * Supplies derived DXF exporters with shared layer names and helpers that turn unit, pipe and
 * indoor-unit data into label strings. Cooling and heating labels work one of two ways. An indoor
 * unit reports its own distributed values. An outdoor unit reports a share of the system's summed
 * indoor load, weighted by its HP. Pipe labels depend on the system view model's PaintPipeCodes
 * and PaintPipeLengths flags, which decide whether diameters and lengths appear at all.
 */
using System.Linq;
using System.Text;
using Vrf.Dxf;
using Vrf.Presentation.ViewModels;
using Vrf.Core;

namespace LanriDor.Persistence
{
    /// <summary>
    /// An abstract base class for Dxf (AutoCAD) exporters.
    /// </summary>
    abstract class DxfExporter
    {
        /// <summary>
        /// Layer names that derived exporters can use; most drawn categories have a companion text
        /// layer.
        /// </summary>
        protected const string PipesLayer = "Pipes";
        protected const string PipesTextLayer = "PipesText";
        protected const string WiresLayer = "Wires";
        protected const string WiresTextLayer = "WiresText";
        protected const string UnitsLayer = "Units";
        protected const string UnitsTextLayer = "UnitsText";

        protected const string ModelAttributeTag = "MODEL";

        protected const string TextsLayer = "Texts";
        protected const string UnitsNameTextLayer = "UnitsNameText";
        protected const string UnitsModelTextLayer = "UnitsModelText";
        protected const string UnitsCoolCapacityLayer = "UnitsCoolingCapacity";
        protected const string UnitsHeatCapacityLayer = "UnitsHeatingCapacity";
        protected const string PipesSizesTextLayer = "PipesSizesText";
        protected const string PipesLengthTextLayer = "PipesLengthText";
        
        /// <summary>
        /// Indoor units return cooling and sensible values with two decimals: 3.6 and 2.8 give
        /// "3.60kW/ 2.80 kW". Outdoor units return their HP share of the cooling summed over every
        /// TIndoor in the system's drawing objects. Any other model type returns null.
        /// </summary>
        protected string GetCoolingText(VrfUnitModel unitModel)
        {
            var indoorModel = unitModel as IndoorModel;
            if (indoorModel != null)
            {
                return indoorModel.DistributedCooling.ToString("#0.00") +
                       "kW/ " +
                       indoorModel.DistributedSensible.ToString("#0.00") +
                       " kW";
            }

            var outdoorModel = unitModel as OutdoorModel;
            if (outdoorModel != null)
            {
                TSystem system = outdoorModel.SystemModel.LegacyModel;
                // The HP of all outdoor units in the system is the denominator of the share. With
                // an indoor sum of 28 kW and this unit at 10 HP out of 20 HP total, the label is
                // "14.00kW".
                float totalOutdoorHp = system.OutdoorUnits.Cast<TOutdoor>().Sum(ou => ou.OutdoorDataObject.HP);
                
                return (system.DrawingObjects.OfType<TIndoor>().Sum(iu => iu.distributedCooling) * outdoorModel.LegacyModel.OutdoorDataObject.HP / totalOutdoorHp).ToString("#0.00") + "kW";
            }
            return null;
        }
        /// <summary>
        /// Uses the same HP-weighted share as GetCoolingText, applied to distributed heating. An
        /// indoor unit flagged cooling-only skips the indoor branch.
        /// </summary>
        protected string GetHeatingText(VrfUnitModel unitModel)
        {
            var indoorModel = unitModel as IndoorModel;
            if (indoorModel != null && !indoorModel.IsCoolingOnly)
            {
                return indoorModel.DistributedHeating.ToString("#0.00") + "kW";
            }

            var outdoorModel = unitModel as OutdoorModel;
            if (outdoorModel != null)
            {
                TSystem system = outdoorModel.SystemModel.LegacyModel;
                float totalOutdoorHp = system.OutdoorUnits.Cast<TOutdoor>().Sum(ou => ou.OutdoorDataObject.HP);
                
                return (system.DrawingObjects.OfType<TIndoor>().Sum(iu => iu.distributedHeating) * outdoorModel.LegacyModel.OutdoorDataObject.HP / totalOutdoorHp).ToString("#0.00") + "kW";
            }
            return null;
        }

        /// <summary>
        /// Builds a "; "-separated label for pipe communications and returns an empty string for
        /// any other model. With PaintPipeCodes set, a two-way pipe whose liquid line is upsized
        /// gives "&lt;liquid&gt; &lt;suction&gt;; &lt;text 755&gt;".
        /// </summary>
        protected virtual string FormatSizeInfoForCommunication(CommunicationViewModelBase communicationViewModel, SystemViewModelBase systemViewModel)
        {
            var pipe = communicationViewModel.Model as PipeModel;
            if (pipe != null)
            {
                StringBuilder sb = new StringBuilder();

                string stringSizes = string.Empty;
                // The size is looked up by ID together with the three-way flag. A null result
                // leaves the diameters out, even when pipe codes are painted.
                TSPipeSize psize = TSApplication.Instance.TALVATOData.getPipeSizeFromID(pipe.PipeSizeId, pipe.Is3Way);
                if (psize != null)
                {
                    // Three-way pipes list liquid, suction and discharge diameters. All others
                    // list liquid and suction only, separated by spaces.
                    stringSizes = pipe.Is3Way
                                      ? TPipe.ConvertPipeDiameter(psize.liquid, true) + " " +
                                        TPipe.ConvertPipeDiameter(psize.suction, true) + " " +
                                        TPipe.ConvertPipeDiameter(psize.discharge, true)
                                      : TPipe.ConvertPipeDiameter(psize.liquid, true) + " " +
                                        TPipe.ConvertPipeDiameter(psize.suction, true);
                }

                if (systemViewModel.PaintPipeCodes)
                {
                    if (!string.IsNullOrEmpty(stringSizes))
                    {
                        sb.Append(stringSizes);
                    }
                }

                if (pipe.LiquidUpsized)
                {
                    // The separator is added only after earlier text, so the label never starts
                    // with "; ".
                    if (sb.Length > 0) sb.Append("; ");
                    sb.AppendFormat("{0}", TSApplication.Instance.translator.getString(755));
                }
                // The upsize notes are added whatever the PaintPipeCodes setting.
                if (pipe.SuctionDischargeUpsized)
                {
                    if (sb.Length > 0) sb.Append("; ");
                    sb.AppendFormat("{0}", TSApplication.Instance.translator.getString(756));
                }

                // The SuctionVG note uses a fixed 6.35 diameter and, unlike the upsize notes,
                // appears only when pipe codes are painted.
                if (pipe.State == DirectionState.SuctionVG && systemViewModel.PaintPipeCodes)
                {
                    if (sb.Length > 0)
                        sb.Append("; ");
                    sb.Append(TSApplication.Instance.translateString(697) + ": ");
                    sb.Append(TPipe.ConvertPipeDiameter(6.35f, true));
                }

                return sb.ToString();
            }

            return string.Empty;
        }
        /// <summary>
        /// Formats the length with two decimals in the current culture, e.g. 12.5 gives "L=12.50
        /// m". Returns an empty string when lengths are not painted.
        /// </summary>
        protected virtual string FormatLengthInfoForCommunication(double length, SystemViewModelBase systemViewModel)
        {
            if (systemViewModel.PaintPipeLengths)
            {
                return string.Format("L={0:N2} m", length);
            }

            return string.Empty;
        }

        protected string GetBranchModelForRapValve(IIndoorViewModel indoor)
        {
            TTranslator translator = TSApplication.Instance.translator;
            // Single() throws unless the indoor unit reports exactly one branch item. The result
            // reads "<label> : <quantity> x <model>".
            var branch = indoor.GetRapValveBranchesEquipmentItemsInfo().Single(); // Branch
            return string.Format("{0} : {1} x {2}", translator.getString(174), branch.Quantity, branch.Model);
        }

        protected string GetRapValveModel(IIndoorViewModel indoor)
        {
            TTranslator translator = TSApplication.Instance.translator;
            var rapValve = indoor.GetRapValvesEquipmentItemsInfo().Single(); // RAP valve
            return string.Format("{0} : {1} x {2}", translator.getString(599), rapValve.Quantity, rapValve.Model);
        }

        /// <summary>
        /// Returns the first AHU kit internal branch as "quantity x model", or an empty string when
        /// the list is empty.
        /// </summary>
        protected string GetAhuKitsInternalBranch1(IndoorModel indoorModel)
        {
            var internalBranches = indoorModel.AhuKitsInternalBranches;
            if (internalBranches.Count > 0)
            {
                return string.Format("{0} x {1}", internalBranches[0].qty, internalBranches[0].model);
            }
            return string.Empty;
        }

        /// <summary>
        /// Same as the previous helper but for the second entry, so a list with one branch yields
        /// an empty string.
        /// </summary>
        protected string GetAhuKitsInternalBranch2(IndoorModel indoorModel)
        {
            var internalBranches = indoorModel.AhuKitsInternalBranches;
            if (internalBranches.Count > 1)
            {
                return string.Format("{0} x {1}", internalBranches[1].qty, internalBranches[1].model);
            }
            return string.Empty;
        }

    }
}
