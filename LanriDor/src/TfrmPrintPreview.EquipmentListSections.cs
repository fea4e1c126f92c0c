/*
 * These methods add one system's rows to an equipment list or price list, each in one of two
 * modes. When the table argument is null they append PrintEquipmentItem objects to the caller's
 * list. Otherwise they build a pipe-delimited Key=Value string and add it as a level-2 row under
 * the given row id. Each equipment-list section first checks its PrintOptions.TableItemOptions
 * flag and returns if it is off. PrintPriceList builds a two-band table, prints every system
 * (split in two when it has an extension), then adds one project row whose controller lines come
 * from PrintProjectPriceList, and finally prints the table.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LanriDor.Classes;
using System.Drawing.Printing;
using Vrf.Core;
using Vrf.Dxf;
using DevExpress.XtraPrinting;
using VrfPrintExtension.Adapters.DataSystem;
namespace LanriDor
{
	public partial class TfrmPrintPreview : Form
	{

        /// <summary>
        /// Adds one row per pipe size and then an oil-pipe row, in either output mode. Every
        /// PipeSizes element must be a pipeWrapper, or the cast below throws.
        /// </summary>
        private void PrintPipeWorkInEquipmentList(TSystem currSystem, TPrintTable table, List<PrintEquipmentItem> equipments, ArrayList PipeSizes, int systemID)
        {
            if (!PrintOptions.TableItemOptions.PipeWork)
                return;
            // Sorts the caller's ArrayList in place by code, so the caller sees the new order
            // after this returns.
            PipeSizes.Sort(new pipeWrapperComparerByCode());
            for (int j = 0; j < PipeSizes.Count; j++)
            {
                pipeWrapper pwpr = (pipeWrapper)PipeSizes[j];
                if (table == null)
                {
                    string pipeString;
                    // Three-pipe sizes show liquid x suction x discharge; the others show only
                    // liquid x suction.
                    if (pwpr.ps.ps_3pipes)
                        pipeString = string.Format("{0} x {1} x {2}", TPipe.ConvertPipeDiameter(pwpr.ps.liquid), TPipe.ConvertPipeDiameter(pwpr.ps.suction), TPipe.ConvertPipeDiameter(pwpr.ps.discharge));
                    else
                        pipeString = string.Format("{0} x {1}", TPipe.ConvertPipeDiameter(pwpr.ps.liquid), TPipe.ConvertPipeDiameter(pwpr.ps.suction));

                    // Length is shown with two decimals followed by "(m)", so a length of 12.5
                    // prints as "12.50 (m)".
                    equipments.Add(new PrintEquipmentItem { Model = pipeString,
                                                            Qty = pwpr.length, 
                                                            Format = "{0:N2} (m)", 
                                                            Type = _sa.translateString(45),
                                                            Code = pwpr.ps.code,
                                                            GroupOrder = GroupOrder._3_8
                    });
                }
                else
                {
                    string itemString;
                    if (pwpr.ps.ps_3pipes)
                        itemString = String.Format("Code={0}|Qty={1:N2} (m)|IUModelName={2} x {3} x {4}|Type={5}", pwpr.ps.code, pwpr.length, 
                            TPipe.ConvertPipeDiameter(pwpr.ps.liquid), TPipe.ConvertPipeDiameter(pwpr.ps.suction), TPipe.ConvertPipeDiameter(pwpr.ps.discharge), 
                            _sa.translateString(45));
                    else
                        itemString = String.Format("Code={0}|Qty={1:N2} (m)|IUModelName={2} x {3}|Type={4}", pwpr.ps.code, pwpr.length,
                            TPipe.ConvertPipeDiameter(pwpr.ps.liquid), TPipe.ConvertPipeDiameter(pwpr.ps.suction),
                            _sa.translateString(45));

                    // The keys name the row's fields, and each value follows its "=". The same
                    // pipe text and translated type are used as in list mode.
                    table.addDataRowLEVEL2(itemString, systemID);
                }
            }
            // The oil-pipe row is optional and comes after all sizes. It uses the fixed diameter
            // 6.35 and an empty code, and its unit is written "m" rather than "(m)".
            if (currSystem.OilPipeLength != null)
            {
                if (table == null){
                    equipments.Add(new PrintEquipmentItem
                    {
                        Model = TPipe.ConvertPipeDiameter((float)6.35),
                        Qty = (double)currSystem.OilPipeLength,
                        Format = "{0:N2} m",
                        Type = _sa.translateString(697),
                        GroupOrder = GroupOrder._3_9
                    });
                }
                else
                    table.addDataRowLEVEL2(String.Format("Code=|Qty={0:N2} m|IUModelName={1}|Type={2}", (double)currSystem.OilPipeLength, TPipe.ConvertPipeDiameter((float)6.35),
                                _sa.translateString(697)), systemID);
            }
        }
        private void PrintWiresInEquipmentList(TSystem currSystem, TPrintTable table, List<PrintEquipmentItem> equipments, int systemID)
        {
            if (!PrintOptions.TableItemOptions.Wires)
                return;
            if (currSystem.ControlWiresLength != null)
            {
                // The cast is safe because of the null check above; a null length adds no row at
                // all.
                double lgth = (double)currSystem.ControlWiresLength;
                if (table == null)
                {
                    equipments.Add(new PrintEquipmentItem
                    {
                        Model = string.Empty,
                        Qty = lgth,
                        Format = "{0:N2} m",
                        Type = _sa.translateString(130),
                        GroupOrder = GroupOrder._3_11
                    });
                }
                else
                    table.addDataRowLEVEL2(string.Format("Code=|Qty={0:N2} m|IUModelName=|Type={1}", lgth, _sa.translateString(130)), systemID);
            }
            // Group wiring is listed only for mounting systems, even when a length is set for
            // another system type.
            if ((currSystem.GroupWiresLength != null) && (currSystem.SystemType == SystemType.Mounting))
            {
                double lgth = (double)currSystem.GroupWiresLength;
                if (table == null)
                {
                    equipments.Add(new PrintEquipmentItem
                    {
                        Model = string.Empty,
                        Qty = lgth,
                        Format = "{0:N2} m",
                        Type = _sa.translateString(984),
                        GroupOrder = GroupOrder._3_12
                    });
                }
                else
                    table.addDataRowLEVEL2(string.Format("Code=|Qty={0:N2} m|IUModelName=|Type={1}", lgth, _sa.translateString(984)), systemID);
            }
        }

        /// <summary>
        /// Always adds one row when the option is on, because the charge is read without a null
        /// check. The table row carries only Type and Qty, so other columns stay empty.
        /// </summary>
        void PrintAdditionalChargeInEquipmentList(TSystem currSystem, TPrintTable table, List<PrintEquipmentItem> equipments, int systemID)
        {
            if (!PrintOptions.TableItemOptions.AdditionalCharge)
                return;
            if (table == null)
            {
                equipments.Add(new PrintEquipmentItem(){Model = string.Empty, Qty = currSystem.AdditionalCharge, Format = "{0:N2} kg", Type = _sa.translator.getString(318), GroupOrder = GroupOrder._3_16});
            }
            else
            {
                // "0.00" has no group separator, while list mode uses N2. Under a culture that
                // groups thousands, 1234.5 becomes "1234.50 kg" here but "1,234.50 kg" in the
                // list.
                string itemString = "Type=" + _sa.translator.getString(318) + "|Qty=" + currSystem.AdditionalCharge.ToString("0.00") + " kg";
                table.addDataRowLEVEL2(itemString, systemID);
            }
        }

        /// <summary>
        /// Follows the same pattern as the additional charge, with two decimals and kg. Table mode
        /// again uses "0.00" rather than N2.
        /// </summary>
        void PrintTotalAmountOfRefrigerantInEquipmentList(TSystem currSystem, TPrintTable table, List<PrintEquipmentItem> equipments, int systemID)
        {
            if (!PrintOptions.TableItemOptions.TotalAmountOfRefrigerant)
                return;
            if (table == null)
            {
                equipments.Add(new PrintEquipmentItem
                {
                    Model = string.Empty,
                    Qty = currSystem.TotalAmountOfRefrigerant,
                    Format = "{0:N2} kg",
                    Type = _sa.translator.getString(1668),
                    GroupOrder = GroupOrder._3_19
                });
            }
            else
            {
                string itemString = "Type=" + _sa.translator.getString(1668) + "|Qty=" + currSystem.TotalAmountOfRefrigerant.ToString("0.00") + " kg";
                table.addDataRowLEVEL2(itemString, systemID);
            }
        }

        /// <summary>
        /// Density is shown with three decimals in both modes. Only table mode may add a second
        /// water-quantity row.
        /// </summary>
        void PrintLimitDensityInEquipmentList(TSystem currSystem, TPrintTable table, List<PrintEquipmentItem> equipments, int systemID)
        {
            if (!PrintOptions.TableItemOptions.LimitDensity)
                return;
            if (table == null)
            {
                equipments.Add(new PrintEquipmentItem(){Model = string.Empty, Qty = currSystem.LimitDensity, Format = "{0:N3} kg/m3", Type = _sa.translator.getString(317), GroupOrder = GroupOrder._3_17});
            }
            else
            {
                string itemString = "Type=" + _sa.translator.getString(317) + "|Qty=" + currSystem.LimitDensity.ToString("0.000") + " kg/m3";
                table.addDataRowLEVEL2(itemString, systemID);
                // The Any check keeps a zero-litre row out when no indoor unit has IsWhe set.
                if (currSystem.DrawingObjects.OfType<TIndoor>().Any(indoor => indoor.IsWhe))
                {
                    // Sums the integer MinimumWaterQuantity of each IsWhe indoor unit, so units
                    // with 20 and 30 give a row reading "Qty= 50 L".
                    int whiPumpQty = currSystem.DrawingObjects.OfType<TIndoor>().Where(indoor => indoor.IsWhe).Sum(indoor => indoor.IndoorDataObject.MinimumWaterQuantity);
                    string whiPumpString = String.Format("Type={0} |Qty= {1} {2}", _sa.translator.getString(1063), whiPumpQty, "L");
                    table.addDataRowLEVEL2(whiPumpString, systemID);
                }
            }
        }

        /// <summary>
        /// Builds a price table with a system band and a detail band, fills it per system, then
        /// adds project-level controllers beneath.
        /// </summary>
        private void PrintPriceList(CreateAreaEventArgs e, List<SystemModel> systemModels, TProject project, TreeView pTV)
        {
            // GetProjectControllers takes the legacy models as an ArrayList.
            ArrayList AllSystems = new ArrayList(systemModels.Select(systemModel => systemModel.LegacyModel).ToList());

            BrickGraphics graph = GetGraphics(e);    // Get a reference to the BrickGraphics

            // Landscape pages use TableFont, and portrait pages use the smaller-named
            // TableFontPortrait7.
            if (graph.PrintingSystem.PageSettings.Landscape)
                graph.Font = TableFont;
            else
                graph.Font = TableFontPortrait7;

            TPrintTable table = new TPrintTable();
            table.cellPadding = 2.5f;

            table.showBandHeader = true;

            TPrintTableBand band0 = table.addBand(_sa.translateString(16));
            band0.bandTitleAlignment = "C";
            band0.bandTitleVAlignment = "C";

            TPrintTableBand band1 = table.addBand(_sa.translateString(738));
            band1.bandTitleAlignment = "C";
            band1.bandTitleVAlignment = "C";

            // The system column has an empty title, and the band is marked to overwrite column
            // titles.
            band0.overwriteColumnTitle = true;
            band0.addColumn("", "system", 1, 1.0f);
            // The field names passed here (IUModelName, Type, Code, Qty, Sum) are the keys that
            // row strings use to fill these columns.
            band1.addColumn(_sa.translateString(57), "IUModelName", 2, 1.6f).columnTitleAlignment = "C";
            band1.addColumn(_sa.translateString(415), "Type", 2, 1.6f).columnTitleAlignment = "C";
            TPrintTableColumn pc = band1.addColumn(_sa.translateString(125), "Code", 2, 0.7f);
            pc.columnTitleAlignment = "C";
            pc.alignment = "C";
            TPrintTableColumn qc = band1.addColumn(_sa.translateString(223), "Qty", 2, 0.6f);
            qc.columnTitleAlignment = "C";
            qc.alignment = "C";
            band1.addColumn(_sa.translateString(729), "Sum", 2, 1.0f);
            qc.columnTitleAlignment = "C";
            qc.alignment = "C";

            ArrayList projectControllers = GetProjectControllers(pTV, AllSystems);

            // One price provider is shared by every system call and by the project rows.
            TfrmPrintOptions.PriceProvider priceProvider = new TfrmPrintOptions.PriceProvider();
            for (int Cnt = 0; Cnt < systemModels.Count; ++Cnt)
            {
                // A system with an extension is split into two SystemModels, which are printed one
                // after the other into the same table. The first is passed true and the second
                // false.
                if (systemModels[Cnt].LegacyModel.IsHasExtension())
                {
                    SystemModel sys112, sys16; 
                    TSystem.SeparateSystemAccordingToExtension(_sa, systemModels[Cnt], out sys112, out sys16);
                    // Each call gets a new item list that is never read again, since the rows go
                    // to the table.
                    printPriceListSystem(e, project, sys112, table, priceProvider, true, new List<PrintEquipmentItem>());
                    printPriceListSystem(e, project, sys16, table, priceProvider, false, new List<PrintEquipmentItem>());
                }
                else
                    printPriceListSystem(e, project, systemModels[Cnt], table, priceProvider, true, new List<PrintEquipmentItem>());
            }

            // The project row has empty system and OUModel values. Its id becomes the parent of
            // the controller rows.
            int projectRowID = table.addDataRowLEVEL1("system=|OUModel=");
            // Passing null for prices works only because the table is non-null, so list mode is
            // never reached.
            PrintProjectPriceList(table, projectRowID, projectControllers, priceProvider, null);

            // The first two arguments are each 0.5% of the client page width and the third is 99%,
            // so a width of 1000 gives 5, 5 and 990.
            table.Print(graph.ClientPageSize.Width * 0.005f, graph.ClientPageSize.Width * 0.005f, graph.ClientPageSize.Width * 0.99f, e);        
        }

        /// <summary>
        /// Public and static so it can also fill a list. When table is null, prices must be
        /// non-null or the Add call throws. Every element of projectControllers must be a
        /// TSystemControllerGroup.
        /// </summary>
        public static void PrintProjectPriceList(TPrintTable table, int projectID, ArrayList projectControllers, 
            TfrmPrintOptions.PriceProvider priceProvider, List<PrintEquipmentItem> prices)
        {
            for (int Cnt = 0; Cnt < projectControllers.Count; ++Cnt)
            {
                TSystemControllerGroup g = (TSystemControllerGroup)projectControllers[Cnt];

                // When the model is null or empty, the description is used as the code.
                string outCode = !String.IsNullOrEmpty(g.model) ? g.model : g.desc;

                // The per-unit price for the code is multiplied by the quantity, so a price of
                // 12.5 with qty 4 gives 50. "F" then formats it with the culture's default decimal
                // digits, for example "50.00".
                double sum = priceProvider.GetPriceForPipeUnit(outCode)*g.qty;

                if (table == null)
                {
                    prices.Add(new PrintEquipmentItem
                    {
                        Qty = g.qty,
                        Model = outCode,
                        Type = g.desc,
                        Price = sum.ToString("F"),
                        GroupOrder = GroupOrder._3_20
                    });
                    continue;
                }
                else
                {
                    // Code is left out, so the Code column stays blank for controller rows.
                    string s = "Qty=" + g.qty.ToString() +
                               "|IUModelName=" + outCode +
                               "|Type=" + g.desc +
                               "|Sum=" + sum.ToString("F");
                    table.addDataRowLEVEL2(s, projectID);
                }
            }
        }
    }
}
