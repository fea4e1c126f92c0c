/*
 * Prices the equipment of each system for the print preview and builds the equipment list table.
 * For one system, each category's price comes from IPriceProvider, is multiplied by a quantity or
 * length and is added to a running total. The pipework, wire and refrigerant charge helpers update
 * that total through a ref parameter. Each priced line either becomes a pipe-delimited row in a
 * TPrintTable or a PrintEquipmentItem in a list, depending on whether a table is passed. The
 * equipment list entry point defines the table columns, feeds each system through
 * printEquipmentListSystem and ends with project-level controllers under an empty system row.
 */
namespace LanriDor
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing.Imaging;
	using System.Drawing.Printing;
	using System.Drawing.Text;
	using DevExpress.XtraPrinting;
	using Vrf.Core;
	using System.Linq;
	using VrfPrintExtension;
    using VrfPrintExtension.Adapters.DataSystem;
    using LanriDor.Classes;

    public partial class TfrmPrintPreview : System.Windows.Forms.Form
    {

        /// <summary>
        /// Runs in one of two modes, chosen by table. With a table, each line becomes a LEVEL2 row
        /// under this system's LEVEL1 row; with a null table, each line is appended to priceList,
        /// which must then be non-null. Categories are handled in a fixed order: indoor units, AHU
        /// kits, expansion valves, controllers, panels, sensors, FSM adaptors, optional extras,
        /// T10, charge and composite items. A final line carrying the summed totalPrice is always
        /// added last.
        /// </summary>
        public void printPriceListSystem(CreateAreaEventArgs e, TProject project, SystemModel systemModel, TPrintTable table, IPriceProvider loadedFields, 
            bool isPrintAdditionalInfo, List<PrintEquipmentItem> priceList)
        {
            TSystem currSystem = systemModel.LegacyModel;
            double price;
            double totalPrice = 0;
            // The LEVEL1 row uses the same "key=value" form as child rows; "system" is the data
            // name of the first table column.
            string line = "system=" + currSystem.SystemName + "\r\n";
            // In list mode no LEVEL1 row is created and systemID stays 0; it is read only inside
            // the table branches, so that 0 never reaches a row.
            int systemID = table != null ? table.addDataRowLEVEL1(line) : 0;
            string row = string.Empty;           
            ArrayList groups = SystemObjectHelper.GetGroupedIndoorUnits(currSystem);

            for (int i = 0; i < groups.Count; i++)
            {
                // The grouped list is untyped, so each element is cast; an element of any other
                // type throws InvalidCastException.
                TIndoorGroup item = (TIndoorGroup)groups[i];                
                // Example: a unit priced 150 with qty 3 gives 450, formatted as "450.00" when the
                // current culture uses two number decimals.
                price = loadedFields.GetPriceForUnit(item.model) * item.qty;              
                totalPrice += price;                                           

                if (table == null)
                {
                    // List-mode items keep Qty and Model separate and tag a GroupOrder, so they
                    // can be sorted and shown by category after this method returns.
                    priceList.Add(new PrintEquipmentItem
                    {
                        Model = item.model,
                        Qty = item.qty,
                        Type = item.unitRef.IndoorDataObject.division.divisionName,
                        GroupOrder = GroupOrder.IndoorUnit,
                        Price = price.ToString("F"),
                    });
                }
                else
                {
                    // The indoor unit's Type is its division name, and no Code pair is written for
                    // indoor units.
                    row = "Qty=" + item.qty.ToString() + "|IUModelName=" + item.model + "|Type=" +
                        item.unitRef.IndoorDataObject.division.divisionName + "|Sum=" + price.ToString("F");
                    table.addDataRowLEVEL2(row, systemID);
                }                                   
            }

            // Print branches
            List<TBranchGroup> junctions;
            List<TBranchGroup> ahuKitsInBranches;
            // The helper fills two out lists: AHU kits inside branches, priced right away, and
            // junctions. The junctions are read only in the additional-info block, where they are
            // merged with the grouped branches.
            SystemObjectHelper.GetAhuKitsInsideBranches(currSystem, out junctions, out ahuKitsInBranches);

            foreach (var ahukit in ahuKitsInBranches)
            {
                price = loadedFields.GetPriceForUnit(ahukit.model) * ahukit.qty;
                totalPrice += price;

                if (table == null)
                {
                    priceList.Add(new PrintEquipmentItem
                    {
                        Model = ahukit.model,
                        Qty = ahukit.qty,
                        Type = _sa.translateString(75),
                        Code = string.Format("{0}", ahukit.branchRef != null ? ahukit.branchRef.branchModelID : ahukit.branchModelID),
                        GroupOrder = GroupOrder.Branches,
                        Price = string.Format("{0:F}", price)
                    });
                }
                else
                {
                    // Both arms differ only in the Code argument: the referenced branch's model ID
                    // when branchRef is set, otherwise the kit's own branchModelID.
                    row = ahukit.branchRef != null
                              ? string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}|Sum={4:F}", ahukit.qty, ahukit.model,
                                              _sa.translateString(75), ahukit.branchRef.branchModelID, price)
                              : string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}|Sum={4:F}", ahukit.qty, ahukit.model,
                                              _sa.translateString(75), ahukit.branchModelID, price);
                    table.addDataRowLEVEL2(row, systemID);
                }
            }

            // Print expansion valves (with code)
            foreach (var expansionValvePair in SystemObjectHelper.GroupExpansionValves(currSystem))
            {
                // The valve key serves twice: its string form is the price lookup model and the
                // printed model, and its Code fills the Code column. The pair's Value is the
                // quantity.
                price = loadedFields.GetPriceForUnit(expansionValvePair.Key.ToString()) * expansionValvePair.Value;
                totalPrice += price;

                if (table == null)
                {
                    // Expansion valves use the application translator directly for their label,
                    // while other categories go through _sa.
                    priceList.Add(new PrintEquipmentItem
                    {
                        Model = string.Format("{0}", expansionValvePair.Key),
                        Qty = expansionValvePair.Value,
                        Type = TSApplication.Instance.translator.getString(993),
                        Code = expansionValvePair.Key.Code.ToString(),
                        GroupOrder = GroupOrder.ExpansionValves,
                        Price = string.Format("{0:F}", price)
                    });
                }
                else
                {
                    table.addDataRowLEVEL2(string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}|Sum={4:F}", expansionValvePair.Value, expansionValvePair.Key,
                                                          TSApplication.Instance.translator.getString(993), expansionValvePair.Key.Code, price), systemID);
                }
            }

            //print controllers
            List<TSystem.TRemoteGroup> rcList = SystemObjectHelper.GetRemoteControllers(currSystem, _sa);
            // Remote controllers and the remote sensors below share the TRemoteGroup shape, so
            // both print each group's own type text instead of a translated label.
            foreach (TSystem.TRemoteGroup item in rcList)
            {
                price = loadedFields.GetPriceForUnit(item.model) * item.qty;
                totalPrice += price;

                if (table == null)
                {
                    priceList.Add(new PrintEquipmentItem {
                        Model = item.model,
                        Qty = item.qty,
                        Type = item.type,
                        GroupOrder = GroupOrder.RemoteControllers,
                        Price = string.Format("{0:F}", price)
                    });
                }
                else
                {
                    row = string.Format("Qty={0}|IUModelName={1}|Type={2}|Sum={3:F}", item.qty, item.model, item.type, price);
                    table.addDataRowLEVEL2(row, systemID);
                }
            }

            // panels
            ArrayList panels = GetGroupedPanels(currSystem.DrawingObjects);

            // Panels come from the system's drawing objects. All panel lines share translated
            // label 625 as Type and carry no Code.
            for (int i = 0; i < panels.Count; i++)
            {
                TPanelGroup item = (TPanelGroup)panels[i];
                price = loadedFields.GetPriceForUnit(item.model.ToString()) * item.qty;
                totalPrice += price;

                if (table == null)
                {
                    priceList.Add(new PrintEquipmentItem
                    {
                        Model = item.model,
                        Qty = item.qty,
                        Type = _sa.translateString(625),
                        GroupOrder = GroupOrder.Panels,
                        Price = string.Format("{0:F}", price)                     
                    });
                }
                else
                {
                    row = "Qty=" + item.qty.ToString() + "|IUModelName=" + item.model + "|Type=" + _sa.translateString(625) + "|Sum=" + price.ToString("F");
                    table.addDataRowLEVEL2(row, systemID);
                }
            }

            // other controllers (remote sensors for example)
            List<TSystem.TRemoteGroup> otherControllers = SystemObjectHelper.GetRemoteSensors(currSystem, _sa);
            foreach (TSystem.TRemoteGroup item in otherControllers)
            {
                price = loadedFields.GetPriceForUnit(item.model) * item.qty;
                totalPrice += price;

                if (table == null)
                {
                    // Sensors are tagged OtherRemoteControllers so list consumers can keep them
                    // apart from ordinary remote controllers.
                    priceList.Add(new PrintEquipmentItem { Model = item.model, Qty = item.qty, Type = item.type, GroupOrder = GroupOrder.OtherRemoteControllers,
                                                           Price = string.Format("{0:F}", price) });
                }
                else
                {
                    row = string.Format("Qty={0}|IUModelName={1}|Type={2}|Sum={3:F}", item.qty, item.model, item.type, price);
                    table.addDataRowLEVEL2(row, systemID);
                }
            }

            // Price for FSM
            int interfaceAdaptorForFSM = SystemObjectHelper.countFsmInterfaceAdaptors(currSystem);
            // The FSM interface adaptor is one fixed model constant priced by count; a count of
            // zero adds no line and nothing to the total.
            if (interfaceAdaptorForFSM > 0)
            {
                price = loadedFields.GetPriceForUnit(CompanyRelatedConstants.InterfaceAdaptorForFSMAsRemoteControl.ToString()) * interfaceAdaptorForFSM;
                totalPrice += price;
                if (table == null)
                {
                    priceList.Add(new PrintEquipmentItem
                    {
                        Model = CompanyRelatedConstants.InterfaceAdaptorForFSMAsRemoteControl,
                        Qty = interfaceAdaptorForFSM,
                        Type = _sa.txt.InterfaceAdaptor, 
                        GroupOrder = GroupOrder.InterfaceAdapter,
                        Price = string.Format("{0:F}", price)
                    });
                }
                else
                {
                    row = string.Format("Qty={0}|IUModelName={1}|Type={2}|Sum={3:F}", interfaceAdaptorForFSM, 
                                        CompanyRelatedConstants.InterfaceAdaptorForFSMAsRemoteControl, _sa.txt.InterfaceAdaptor,  price);
                    table.addDataRowLEVEL2(row, systemID);
                }
            }

            // The extras in this block are branches, headers, pipework, wires, ball valves and
            // system controllers. T10 adapters and additional charge below are handled either way.
            if (isPrintAdditionalInfo)
            {
                List<TBranchGroup> mergedBranchGroup = new List<TBranchGroup>();
                // Junctions and the system's grouped branches are merged into one fresh list,
                // which is then priced as a single Branches category.
                SystemObjectHelper.MergeBranchGroups(mergedBranchGroup, junctions);
                SystemObjectHelper.MergeBranchGroups(mergedBranchGroup, SystemObjectHelper.GetGroupedBranches(currSystem));

                int OilSeparators = systemModel.Solenoids.Where(s => !s.DataObject.IsMultiHRBox).Count();
                List<SystemObjectHelper.PrintPipeSize> groupedPipeSizes = SystemObjectHelper.GetGroupedPipeSizes(currSystem);
                // Bolt-ons are gathered first because GetSystemControllers takes them as input
                // when building the system-level controller groups.
                ArrayList iduBoltOns = getIduBoltOnsAsGroups(currSystem);
                ArrayList systemControllers = GetSystemControllers(project, currSystem, iduBoltOns);

                // Print Branches
                for (int i = 0; i < mergedBranchGroup.Count; i++)
                {
                    TBranchGroup item = mergedBranchGroup[i];
                    price = loadedFields.GetPriceForUnit(item.model.ToString()) * item.qty;
                    totalPrice += price;

                    if (table == null)
                    {
                        priceList.Add(new PrintEquipmentItem
                        {
                            Model = item.model,
                            Qty = item.qty,
                            Type = _sa.translateString(75),
                            Code = string.Format("{0}", item.branchRef != null ? item.branchRef.branchModelID : item.branchModelID),
                            GroupOrder = GroupOrder.Branches,
                            Price = string.Format("{0:F}", price)
                        });
                    }
                    else
                    {
                        // As with AHU kits, the Code is the referenced branch's model ID when
                        // branchRef exists, else the group's own branchModelID.
                        row = item.branchRef != null
                                  ? string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}|Sum={4:F}", item.qty, item.model, _sa.translateString(75),
                                                  item.branchRef.branchModelID, price)
                                  : string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}|Sum={4:F}", item.qty, item.model, _sa.translateString(75),
                                                  item.branchModelID, price);
                        table.addDataRowLEVEL2(row, systemID);                                     
                    }
                }

                // Headers
                ArrayList headers = GetGroupedHeaders(currSystem.Branches);

                // Print Headers
                for (int i = 0; i < headers.Count; i++)
                {
                    // Headers come from the system's branches but are typed with the Header label
                    // and tagged GroupOrder.Headers, not Branches.
                    TBranchGroup item = (TBranchGroup)headers[i];
                    price = loadedFields.GetPriceForUnit(item.model.ToString()) * item.qty;
                    totalPrice += price;

                    if (table == null)
                    {
                        priceList.Add(new PrintEquipmentItem
                        {
                            Model = item.model,
                            Qty = item.qty,
                            Type = _sa.txt.Header,
                            Code = string.Format("{0}", item.branchRef != null ? _sa.TALVATOData.getHeaderCodeFromModel(item.branchRef.headerModel) : item.branchModelID.ToString()),
                            GroupOrder = GroupOrder.Headers,
                            Price = string.Format("{0:F}", price)
                        });
                    }
                    else
                    {
                        row = item.branchRef != null
                                  ? string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}|Sum={4:F}", item.qty, item.model, _sa.txt.Header,
                                                  _sa.TALVATOData.getHeaderCodeFromModel(item.branchRef.headerModel), price)
                                  : string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}|Sum={4:F}", item.qty, item.model, _sa.txt.Header,
                                                  item.branchModelID, price);
                        table.addDataRowLEVEL2(row, systemID);
                    }
                }

                #region Pipes

                // Pipework is added before wires, and both helpers add into the same totalPrice by
                // ref. The pipework helper may also append an oil pipe entry to groupedPipeSizes.
                PrintPipeWorkInPriceList(currSystem, table, loadedFields, priceList, groupedPipeSizes, ref totalPrice, systemID);

                PrintWiresInPriceList(currSystem, table, loadedFields, priceList, ref totalPrice, systemID);

                #endregion

                #region Ball Valve

                var listOfBallValveSizes = SystemObjectHelper.GetListOfBallValveSizes(currSystem);
                // Each pair maps a valve diameter to how many valves of that size the system has.
                foreach (KeyValuePair<float, int> ballValve in listOfBallValveSizes)
                {
                    float sizeOfValve = ballValve.Key;
                    int quantity = ballValve.Value;
                    // The composed label plus converted diameter is both the price lookup key and
                    // the printed Model and Type.
                    string model = _sa.txt.BallValve + " " + TPipe.ConvertPipeDiameter(sizeOfValve, true);

                    // Ball valves are priced through the non-standard lookup, keyed by this
                    // composed text rather than a catalogue model.
                    price = loadedFields.GetPriceForNonStandartUnit(model) * quantity;
                    totalPrice += price;
                    if (table == null)
                    {
                        priceList.Add(new PrintEquipmentItem {Qty = quantity, Model = model, Type = model, GroupOrder = GroupOrder.VCB,
                                                              Price = string.Format("{0:F}", price)});
                    }
                    else
                    {
                        // No Code pair is written, so ball valve rows leave the Code column empty.
                        row = "Qty=" + quantity + "|IUModelName=" + model + "|Type=" + model + "|Sum=" + price.ToString("F");
                        table.addDataRowLEVEL2(row, systemID);
                    }
                }

                #endregion

                #region Controllers on system
                // System controllers print their own description as Type and are tagged
                // GroupOrder.Ctrls.
                for (int i = 0; i < systemControllers.Count; i++)
                {
                    var item = (TSystemControllerGroup)systemControllers[i];
                    price = loadedFields.GetPriceForUnit(item.model.ToString()) * item.qty;
                    totalPrice += price;

                    if (table == null)
                    {
                        priceList.Add(new PrintEquipmentItem { Qty = item.qty, Model = item.model, Type = item.desc, GroupOrder = GroupOrder.Ctrls, 
                                                               Price = string.Format("{0:F}", price)});
                    }
                    else
                    {
                        row = "Qty=" + item.qty.ToString() + "|IUModelName=" + item.model + "|Type=" + item.desc + "|Sum=" + price.ToString("F");
                        table.addDataRowLEVEL2(row, systemID);
                    }
                }
                #endregion
            }

            #region T10
            // T10 adapters are counted and priced whether or not additional info is requested; a
            // count of zero adds nothing.
            int t10Num = SystemObjectHelper.countOfT10(currSystem);
            if (t10Num > 0)
            {
                price = loadedFields.GetPriceForUnit(CompanyRelatedConstants.CZ_T10) * t10Num;
                totalPrice += price;
                if (table == null)
                {
                    priceList.Add(new PrintEquipmentItem { Qty = t10Num, Model = CompanyRelatedConstants.CZ_T10, Type = _sa.txt.Ctrls_T10, 
                                                           GroupOrder = GroupOrder.T10Adapter, Price = string.Format("{0:F}", price)});
                }
                else
                {
                    row = "Qty=" + t10Num.ToString() + "|IUModelName=" + CompanyRelatedConstants.CZ_T10 + "|Type=" + _sa.txt.Ctrls_T10 + "|Sum=" + price.ToString("F");
                    table.addDataRowLEVEL2(row, systemID);
                }
            }
            #endregion

            #region Additional charge
            // Runs regardless of isPrintAdditionalInfo; the helper itself returns early when
            // PrintOptions disables charge lines.
            PrintAdditionalChargeInPriceList(currSystem, table, loadedFields, priceList, ref totalPrice, systemID);
            #endregion

            #region Print equipment items from composite equipment items
            // Composite items are merged into priceList without a table, and get rows of their own
            // in the table otherwise.
            foreach (var compositeEquipmentItem in systemModel.GetCompositeEquipmentItems)
            {
                // Main items are priced first, then additional items, each as unit price times
                // quantity. The product is held as a float before it is added to the double total.
                foreach (EquipmentInfo itemInfo in compositeEquipmentItem.GetMainEquipmentItemsInfo()) {
                    float additionalPrice = loadedFields.GetPriceForUnit(itemInfo.Model) * itemInfo.Quantity;
                    if (table == null) {
                        // In list mode, the first entry with an equal Model, possibly a category
                        // line added earlier, absorbs this item instead of a new line being added.
                        var equipmentToAdd = priceList.FirstOrDefault(eq => eq.Model.Equals(itemInfo.Model));
                        if (equipmentToAdd != null) {
                            equipmentToAdd.Qty = equipmentToAdd.Qty + itemInfo.Quantity;
                            equipmentToAdd.Price = string.Format("{0:F}",
                                                                 Convert.ToDouble(equipmentToAdd.Price) + additionalPrice);
                        } else {
                            priceList.Add(new PrintEquipmentItem {
                                                                      Model = itemInfo.Model,
                                                                      Code = itemInfo.Code,
                                                                      Qty = itemInfo.Quantity,
                                                                      Type = itemInfo.Type,
                                                                      GroupOrder = itemInfo.GroupOrder,
                                                                      Price = string.Format("{0:F}", additionalPrice)
                                                                  });
                        }
                    } else {
                        // In table mode each composite item always gets its own row, even when the
                        // same model already has a row above.
                        table.addDataRowLEVEL2(string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}|Sum={4:F}", itemInfo.Quantity, itemInfo.Model,
                                                             itemInfo.Type, itemInfo.Code, additionalPrice), systemID);
                    }
                    // The total grows once per item whichever branch ran, so merging into an
                    // existing entry does not count the price twice.
                    totalPrice += additionalPrice;
                }

                foreach (EquipmentInfo additionalItemInfo in compositeEquipmentItem.GetAdditionalEquipmentItemsInfo()) {
                    float additionalPrice = loadedFields.GetPriceForUnit(additionalItemInfo.Model) * additionalItemInfo.Quantity;
                    if (table == null) {
                        var equipmentToAdd = priceList.FirstOrDefault(eq => eq.Model.Equals(additionalItemInfo.Model));
                        if (equipmentToAdd != null) {
                            equipmentToAdd.Qty = equipmentToAdd.Qty + additionalItemInfo.Quantity;
                            equipmentToAdd.Price = string.Format("{0:F}",
                                                                 Convert.ToDouble(equipmentToAdd.Price) + additionalPrice);
                        } else {
                            priceList.Add(new PrintEquipmentItem {
                                                                      Model = additionalItemInfo.Model,
                                                                      Code = additionalItemInfo.Code,
                                                                      Qty = additionalItemInfo.Quantity,
                                                                      Type = additionalItemInfo.Type,
                                                                      GroupOrder = additionalItemInfo.GroupOrder,
                                                                      Price = string.Format("{0:F}", additionalPrice)
                                                                  });
                        }
                    } else {
                        table.addDataRowLEVEL2(string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}|Sum={4:F}", additionalItemInfo.Quantity, additionalItemInfo.Model,
                                                             additionalItemInfo.Type, additionalItemInfo.Code, additionalPrice), systemID);
                    }
                    totalPrice += additionalPrice;
                }
            }
            #endregion

            // The total line carries only Type and Price. It sums every priced line above,
            // including helper lines and composite items.
            if (table == null)
            {
                priceList.Add(new PrintEquipmentItem
                {
                    Type = _sa.translator.getString(724),
                    Price = string.Format("{0:F}", totalPrice),
                    GroupOrder = GroupOrder.TotalPrice
                });
            }
            else
            {
                row = "Type=" + _sa.translator.getString(724) + "|Sum=" + totalPrice.ToString("F");
                table.addDataRowLEVEL2(row, systemID);                                  
            }
        }

        /// <summary>
        /// Control wires are priced when a length is set. Group wires are priced only when a length
        /// is set and the system type is Mounting. Both use the translated title as the price key
        /// and as the printed Model and Type.
        /// </summary>
        private void PrintWiresInPriceList(TSystem currSystem, TPrintTable table, IPriceProvider loadedFields, List<PrintEquipmentItem> priceList, 
                                           ref double totalPrice, int systemID) 
        {
            if (!PrintOptions.TableItemOptions.Wires) {
                return;
            }

            double price;

            // control wires
            if (currSystem.ControlWiresLength.HasValue) {
                // Example: 12.5 m at 2 per metre adds 25 to the total and shows Qty as "12.50 m".
                var controlWiresTitle = _sa.translateString(130);
                var controlWiresMeters = currSystem.ControlWiresLength.Value;
                price = loadedFields.GetPriceForNonStandartUnit(controlWiresTitle) * controlWiresMeters;
                totalPrice += price;
                if (table == null) {
                    priceList.Add(
                     new PrintEquipmentItem {
                         Qty = controlWiresMeters,
                         Format = "{0:N2} m",
                         Model = controlWiresTitle,
                         Type = controlWiresTitle,
                         GroupOrder = GroupOrder.ControlWires,
                         Price = string.Format("{0:F}", price)
                     });
                } else {
                    // The leading "Code=" pair has no value, so the row's Code column is empty.
                    table.addDataRowLEVEL2(
                        string.Format("Code=|Qty={0:N2} m|IUModelName={1}|Type={2}|Sum={3:F}",
                                      controlWiresMeters, controlWiresTitle, controlWiresTitle, price), systemID);
                }
            }

            // group wires
            if (currSystem.GroupWiresLength.HasValue && currSystem.SystemType == SystemType.Mounting) {
                var groupWiresTitle = _sa.translateString(984);
                var groupWiresMeters = currSystem.GroupWiresLength.Value;
                price = loadedFields.GetPriceForNonStandartUnit(groupWiresTitle) * groupWiresMeters;
                totalPrice += price;
                if (table == null) {
                    priceList.Add(
                    new PrintEquipmentItem {
                        Qty = groupWiresMeters,
                        Format = "{0:N2} m",
                        Model = groupWiresTitle,
                        Type = groupWiresTitle,
                        Price = string.Format("{0:F}", price)
                    });
                } else {
                    table.addDataRowLEVEL2(
                        string.Format("Code=|Qty={0:N2} m|IUModelName={1}|Type={2}|Sum={3:F}",
                                      groupWiresMeters, groupWiresTitle, groupWiresTitle, price), systemID);
                }
            }
        }

        /// <summary>
        /// Charge price is the non-standard price for translated label 318 times AdditionalCharge
        /// in kg. When the option is enabled, the line is written even for a zero charge.
        /// </summary>
        private void PrintAdditionalChargeInPriceList(TSystem currSystem, TPrintTable table, IPriceProvider loadedFields, 
                                                      List<PrintEquipmentItem> priceList, ref double totalPrice, int systemID) 
        {
            if (!PrintOptions.TableItemOptions.AdditionalCharge) {
                return;
            }

            var chargeTitle = _sa.translator.getString(318);
            var price = loadedFields.GetPriceForNonStandartUnit(chargeTitle) *
                        currSystem.AdditionalCharge;
            totalPrice += price;
            if (table == null) {
                priceList.Add(new PrintEquipmentItem
                {
                    Qty = currSystem.AdditionalCharge,
                    Format = "{0:N2} kg",
                    Model = chargeTitle,
                    Type = chargeTitle,
                    GroupOrder = GroupOrder.Charge,
                    Price = string.Format("{0:F}", price)
                });
            } else {
                // Table rows format the charge with the custom "0.00" pattern, while list items
                // use N2, which also inserts group separators for large values.
                string
                    row = "IUModelName=" + chargeTitle + "|Type=" + chargeTitle + "|Qty=" +
                          currSystem.AdditionalCharge.ToString("0.00") + " kg|Sum=" + price.ToString("F");
                table.addDataRowLEVEL2(row, systemID);

            }
        }

        /// <summary>
        /// Prices pipework per diameter as the per-metre pipe price times total length. The option
        /// check returns before anything is added to the total.
        /// </summary>
        private void PrintPipeWorkInPriceList(TSystem currSystem, TPrintTable table, IPriceProvider loadedFields, List<PrintEquipmentItem> priceList, 
                                              List<SystemObjectHelper.PrintPipeSize> groupedPipeSizes, ref double totalPrice, int systemID) 
        {
            if (!PrintOptions.TableItemOptions.PipeWork) {
                return;
            }

            // An oil pipe length is folded into groupedPipeSizes as a 6.35 diameter entry labelled
            // with translated string 697. The list belongs to the caller, so the entry stays after
            // this method returns.
            if (currSystem.OilPipeLength.HasValue) {
                SystemObjectHelper.AddPipeSize(groupedPipeSizes, 6.35f, Convert.ToSingle(currSystem.OilPipeLength.Value), _sa.translateString(697));
            }
            // PipeDiameter is a string here, so ordering follows text comparison rather than
            // numeric size.
            foreach (SystemObjectHelper.PrintPipeSize printSize in groupedPipeSizes.OrderBy(ps => ps.PipeDiameter))
            {
                // price for this pipe
                string pipe = printSize.PipeDiameter;
                double price = loadedFields.GetPriceForPipeUnit(pipe) * printSize.PipeDiameterLength;
                totalPrice += price;
                if (table == null) {
                    priceList.Add(new PrintEquipmentItem {
                       Model = pipe,
                       Qty = printSize.PipeDiameterLength,
                       Format = "{0:N2} (m)",
                       Type = _sa.translateString(45),
                       Code = printSize.PipeCodes,
                       GroupOrder = GroupOrder.Pipes,
                       Price =  string.Format("{0:F}", price)
                   });
                } else {
                    // The diameter text is printed in the IUModelName column, and the collected
                    // pipe codes fill Code.
                    string row = string.Format("Code={0}|Qty={1:N2} (m)|IUModelName={2}|Type={3}|Sum={4:F}",
                                               printSize.PipeCodes,
                                               printSize.PipeDiameterLength,
                                               printSize.PipeDiameter,
                                               _sa.translateString(45),
                                               price);

                    table.addDataRowLEVEL2(row, systemID);
                }
            }   
        }

        /// <summary>
        /// Builds one table for all systems: bands and columns first, then one block per system,
        /// then the project-level controller block, and finally the print call.
        /// </summary>
        private void PrintEquipmentList(CreateAreaEventArgs e, List<SystemModel> systemModels, TProject project, System.Windows.Forms.TreeView pTV)
        {
            // Legacy models are copied into an untyped list because GetProjectControllers takes an
            // ArrayList.
            ArrayList systems = new ArrayList(systemModels.Select(systemModel => systemModel.LegacyModel).ToList());
            BrickGraphics graphics = GetGraphics(e);
            // Landscape pages use TableFont; portrait pages use the portrait table font.
            if (graphics.PrintingSystem.PageSettings.Landscape)
            {
                graphics.Font = TableFont;
            }
            else
            {
                graphics.Font = TableFontPortrait7;
            }
            TPrintTable table = new TPrintTable();

            table.cellPadding = 2.5f;
            table.showBandHeader = true;

            // Three bands are created with centred titles; the third holds the four columns that
            // LEVEL2 rows fill through the IUModelName, Type, Code and Qty keys.
            TPrintTableBand systemBand = table.addBand(_sa.translateString(16));
            systemBand.bandTitleAlignment = "C";
            systemBand.bandTitleVAlignment = "C";
            TPrintTableBand ouModelBand = table.addBand(_sa.translateString(24));
            ouModelBand.bandTitleAlignment = "C";
            ouModelBand.bandTitleVAlignment = "C";
            TPrintTableBand iuBand = table.addBand(_sa.translateString(43));
            iuBand.bandTitleAlignment = "C";
            iuBand.bandTitleVAlignment = "C";

            systemBand.overwriteColumnTitle = true;
            // The system column has an empty title and reads the "system" key of LEVEL1 rows.
            systemBand.addColumn("", "system", 1, 1.0f);
            ouModelBand.addColumn(_sa.translateString(57), "OUModel", 1, 1.0f);

            // Relative widths are 1.6, 1.6, 0.7 and 0.6 for model, type, code and qty.
            TPrintTableColumn IUModelName = iuBand.addColumn(_sa.translateString(57), "IUModelName", 2, 1.6f); //Model Name DB Code = 57 Model
            IUModelName.columnTitleAlignment = "C";
            TPrintTableColumn Type = iuBand.addColumn(_sa.translateString(415), "Type", 2, 1.6f); //IU type DB Code = 415 Type 
            Type.columnTitleAlignment = "C";
            TPrintTableColumn Code = iuBand.addColumn(_sa.translateString(125), "Code", 2, 0.7f); //Code DB Code = 125 Code
            Code.columnTitleAlignment = "C";
            Code.alignment = "C";
            TPrintTableColumn Qty = iuBand.addColumn(_sa.translateString(223), "Qty", 2, 0.6f); //Qty DB Code = 223 Qty
            Qty.columnTitleAlignment = "C";
            Qty.alignment = "C";

            // Project controllers are collected before the loop but printed once, after every
            // system.
            ArrayList projectControllers = GetProjectControllers(pTV, systems);

            for (int i = 0; i < systemModels.Count; i++)
            {
                // A system with an extension is split into two SystemModels, and each is printed
                // as its own block. The flag is true for the first part and false for the second.
                if (systemModels[i].LegacyModel.IsHasExtension()) {
                    SystemModel firstSystem, secondSystem;
                    TSystem.SeparateSystemAccordingToExtension(_sa, systemModels[i], out firstSystem, out secondSystem);
                    // Each call gets a fresh list that is discarded, since table mode writes only
                    // into the table.
                    printEquipmentListSystem(e, project, firstSystem, table, true, new List<PrintEquipmentItem>());
                    printEquipmentListSystem(e, project, secondSystem, table, false, new List<PrintEquipmentItem>());
                } else {
                    printEquipmentListSystem(e, project, systemModels[i], table, true, new List<PrintEquipmentItem>());
                }
            }

            // An empty system and OUModel LEVEL1 row heads the project-level controller rows at
            // the end of the table.
            int projectID = table.addDataRowLEVEL1("system=|OUModel=");
            PrintProjectEquipmentList(table, projectID, projectControllers);
            // All position and width arguments are fractions of the client page width: 0.5%
            // margins and 99% width.
            table.Print(graphics.ClientPageSize.Width * 0.005f, graphics.ClientPageSize.Width * 0.005f, graphics.ClientPageSize.Width * 0.99f, e);
        }

        /// <summary>
        /// Copies the untyped controller list into a typed one in the same order. Each element must
        /// be a TSystemControllerGroup, or the cast throws.
        /// </summary>
        public static List<TSystemControllerGroup> PrintProjectControllers(ArrayList projectControllers)
        {
            var controllers = new List<TSystemControllerGroup>();
            for (int i = 0; i < projectControllers.Count; i++)
            {
                controllers.Add((TSystemControllerGroup)projectControllers[i]);
            }
            return controllers;
        }

        /// <summary>
        /// Project-level controllers are written without a price or Sum. With a null table they go
        /// into equipments, which must then be non-null despite the default.
        /// </summary>
        public static void PrintProjectEquipmentList(TPrintTable table, int projectID, ArrayList projectControllers, List<PrintEquipmentItem> equipments = null)
        {
            //print project level controllers
            for (int i = 0; i < projectControllers.Count; i++)
            {
                var item = (TSystemControllerGroup)projectControllers[i];

                if (table == null) {
                    equipments.Add(new PrintEquipmentItem {Qty = item.qty, Model = item.model, Type = item.desc, GroupOrder = GroupOrder.MainCtrl});
                } else {
                    string row = "Qty=" + item.qty.ToString() + "|IUModelName=" + item.model + "|Type=" + item.desc;
                    table.addDataRowLEVEL2(row, projectID);
                }                
            }
        }

        public ArrayList GetProjectControllers(TreeView pTV, ArrayList systems)
        {
            // Passes the application's printAllSystems setting as the third argument.
            return GetProjectControllers(pTV, systems, _sa.printAllSystems);
        }
    }
}
