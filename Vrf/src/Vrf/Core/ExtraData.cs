/*
 * Builds five keyed tables of default values and limits for a system-design model and answers
 * typed lookups against them. There is one table for subject-less constants and one each for
 * SystemModel, TSystem, IndoorModel and OutdoorModel subjects. Each table maps an enum key to a
 * tree of ExtraDataValueTreeNode objects, whose conditions are the private filter methods at the
 * bottom of the class or inline lambdas over the same subject type. A GetParam overload picks the
 * table from its key's enum type, downcasts the stored node to the caller's value type and asks it
 * for a value given the subject. Initialize has to run first, because only the Fill methods put
 * anything into the tables. The filters classify a subject by its series flags, pipe layout, split
 * layout, summed outdoor HP or indoor nominal capacity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanriDor;

namespace Vrf.Core
{
    /// <summary>
    /// Declared static because C# allows extension methods only in a non-generic, non-nested static
    /// class, so callers can write
    /// systemModel.GetParam&lt;float&gt;(SystemModelDataParams.MaxPipeLength). The five tables and
    /// the four pipe-diameter mappings are static fields, so every caller in the process reads the
    /// same tables, and any call to Initialize rebuilds them for all callers at once.
    /// </summary>
    public static class ExtraData
    {
        /// <summary>
        /// <see cref="SimpleDataParams"/> for detailed information about value semantics.
        /// </summary>
        private static readonly Dictionary<SimpleDataParams, ExtraDataBaseTreeNode<object>> _simpleDataCollection = new Dictionary<SimpleDataParams, ExtraDataBaseTreeNode<object>>();

        /// <summary>
        /// <see cref="SystemModelDataParams"/> for detailed information about value semantics.
        /// </summary>
        private static readonly Dictionary<SystemModelDataParams, ExtraDataBaseTreeNode<SystemModel>> _systemModelDataCollection = new Dictionary<SystemModelDataParams, ExtraDataBaseTreeNode<SystemModel>>();

        /// <summary>
        /// <see cref="TSystemDataParams"/> for detailed information about value semantics.
        /// </summary>
        private static readonly Dictionary<TSystemDataParams, ExtraDataBaseTreeNode<TSystem>> _tSystemDataCollection = new Dictionary<TSystemDataParams, ExtraDataBaseTreeNode<TSystem>>();

        /// <summary>
        /// <see cref="IndoorModelDataParams"/> for detailed information about value semantics.
        /// </summary>
        private static readonly Dictionary<IndoorModelDataParams, ExtraDataBaseTreeNode<IndoorModel>> _indoorModelDataCollection = new Dictionary<IndoorModelDataParams, ExtraDataBaseTreeNode<IndoorModel>>();

        /// <summary>
        /// <see cref="OutdoorModelDataParams"/> for detailed information about value semantics.
        /// </summary>
        private static readonly Dictionary<OutdoorModelDataParams, ExtraDataBaseTreeNode<OutdoorModel>> _outdoorModelDataCollection = new Dictionary<OutdoorModelDataParams, ExtraDataBaseTreeNode<OutdoorModel>>();

        /// <summary>
        /// Keys are pipe diameters and values are the additional charge per unit length for that
        /// size. Lookups must use the same float literals (for example 9.52F), because a dictionary
        /// key must match exactly, and a diameter not listed here has no entry.
        /// </summary>
        private static readonly Dictionary<float, float> _defaultPipeDiametersRefrigerantMapping = new Dictionary<float, float>
                                                                                                   {
                                                                                                       { 6.35F, 0.026F },
                                                                                                       { 9.52F, 0.056F },
                                                                                                       { 12.7F, 0.128F },
                                                                                                       { 15.88F, 0.185F },
                                                                                                       { 19.05F, 0.259F },
                                                                                                       { 22.22F, 0.366F }
                                                                                                   };

        /// <summary>
        /// Covers only the three smaller diameters used by split systems.
        /// </summary>
        private static readonly Dictionary<float, float> _defaultSplitPipeDiametersRefrigerantMapping = new Dictionary<float, float>
                                                                                                        {
                                                                                                            { 6.35F, 0.02F },
                                                                                                            { 9.52F, 0.05F },
                                                                                                            { 12.7F, 0.08F }
                                                                                                        };

        /// <summary>
        /// Shares its keys with the split mapping but differs at 9.52F (0.04 against 0.05). It is
        /// also reused for standard PACi with a small outdoor unit.
        /// </summary>
        private static readonly Dictionary<float, float> _bigPACiPipeDiametersRefrigerantMapping = new Dictionary<float, float>
                                                                                                   {
                                                                                                       { 6.35F, 0.02F },
                                                                                                       { 9.52F, 0.04F },
                                                                                                       { 12.7F, 0.08F }
                                                                                                   };

        /// <summary>
        /// Holds a single diameter and is used only for Elite PACi with a mini outdoor unit.
        /// </summary>
        private static readonly Dictionary<float, float> _miniElitePACiOutdoorsPipeDiametersRefrigerantMapping = new Dictionary<float, float>
                                                                                                                 {
                                                                                                                     { 9.52F, 0.02F }
                                                                                                                 };

        /// <summary>
        /// Indoor tables are keyed first by the system series (ECOi 6N, GHP, split) and then by AHU
        /// size. The AHU size is read from nominalCooling50High, so a capacity not listed falls
        /// through to the table's DefaultValue entry.
        /// </summary>
        private static void FillIndoorModelData()
        {
            // Clearing first is what makes a repeated Initialize safe. Dictionary.Add would throw
            // ArgumentException on a key that already exists.
            _indoorModelDataCollection.Clear();

            // Within each series the AHU sizes are matched by exact nominal capacity: 56–168 for
            // ECOi 6N, and 5–25 for split. GHP instead uses the summed outdoor HP, and only for
            // two-pipe systems.
            _indoorModelDataCollection.Add(IndoorModelDataParams.AhuNumberOfPaths, new ExtraDataValueTreeNode<IndoorModel, int>
            {
                new ExtraDataValueTreeNode<IndoorModel, int>(IsEcoi6N)
                {
                    // Each series node in this tree is built with a condition and no value, so the
                    // numbers sit only on the leaves. Here they are two levels down, under
                    // IsAhuUnit. An ECOi 6N indoor model that is not an AHU therefore meets no
                    // valued node inside this branch. The same series-then-IsAhuUnit layering
                    // repeats in every AHU sizing table in this method.
                    new ExtraDataValueTreeNode<IndoorModel, int>(IsAhuUnit)
                    {
                        // Each size filter compares Data.nominalCooling50High with one fixed
                        // figure. An ECOi 6N AHU with a nominal capacity of 56 satisfies only this
                        // leaf and gets 16 paths. The 84 and 112 sizes both carry 20, and 168
                        // carries the largest value, 30. A capacity of, say, 70 satisfies none of
                        // the five leaves.
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu56, 16),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu84, 20),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu112, 20),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu140, 26),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu168, 30)
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, int>(IsGhp)
                {
                    new ExtraDataValueTreeNode<IndoorModel, int>(IsAhuUnit)
                    {
                        // Three-pipe GHP systems have no entry under this branch.
                        new ExtraDataValueTreeNode<IndoorModel, int>(indoorModel => !indoorModel.SystemModel.ThreePipe)
                        {
                            // Small and big are the two outdoor HP groups that IsSmallGhpOutdoors
                            // and IsBigGhpOutdoors test exactly. A two-pipe GHP AHU on a 20 HP
                            // total gives 11 paths, and on 30 HP it gives 18. Both filters
                            // dereference indoorModel.SystemModel, so the indoor model must be
                            // attached to a system when this branch is evaluated.
                            new ExtraDataValueTreeNode<IndoorModel, int>(IsSmallGhpOutdoors, 11),
                            new ExtraDataValueTreeNode<IndoorModel, int>(IsBigGhpOutdoors, 18)
                        }
                    }
                },
                new ExtraDataValueTreeNode<IndoorModel, int>(IsSplit)
                {
                    new ExtraDataValueTreeNode<IndoorModel, int>(IsAhuUnit)
                    {
                        // Several sizes share one value, for example 10, 12.5 and 14 all give 5
                        // paths.
                        new ExtraDataValueTreeNode<IndoorModel, int>(indoorModel => IsAhu5(indoorModel) || IsAhu6(indoorModel), 3),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu71, 4),
                        new ExtraDataValueTreeNode<IndoorModel, int>(indoorModel => IsAhu10(indoorModel) || IsAhu125(indoorModel) || IsAhu14(indoorModel), 5),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu20, 8),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu25, 10)
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, int>(DefaultValue, 8)
            });

            // This table stores float distances, so it has to be read with GetParam<float>.
            // AhuNumberOfPaths above stores int, and reading either key with the other type makes
            // the downcast in GetParam throw InvalidCastException.
            _indoorModelDataCollection.Add(IndoorModelDataParams.AhuDistanceBetweenTubeSheets, new ExtraDataValueTreeNode<IndoorModel, float>
            {
                new ExtraDataValueTreeNode<IndoorModel, float>(IsEcoi6N)
                {
                    // Like the paths table, only AHU indoor models of the ECOi 6N series reach the
                    // size leaves beneath this node.
                    new ExtraDataValueTreeNode<IndoorModel, float>(IsAhuUnit)
                    {
                        // The three smaller ECOi 6N sizes are grouped into one leaf with a
                        // combined OR, so 56, 84 and 112 all give 1500. Only 140 (4100) and 168
                        // (5000) have their own distances.
                        new ExtraDataValueTreeNode<IndoorModel, float>(indoorModel => IsAhu56(indoorModel) || IsAhu84(indoorModel) || IsAhu112(indoorModel), 1500),
                        new ExtraDataValueTreeNode<IndoorModel, float>(IsAhu140, 4100),
                        new ExtraDataValueTreeNode<IndoorModel, float>(IsAhu168, 5000)
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, float>(IsGhp)
                {
                    new ExtraDataValueTreeNode<IndoorModel, float>(IsAhuUnit)
                    {
                        // This is an inline lambda because no named two-pipe filter exists for
                        // indoor models. Like the named series filters, it reaches through
                        // indoorModel.SystemModel.
                        new ExtraDataValueTreeNode<IndoorModel, float>(indoorModel => !indoorModel.SystemModel.ThreePipe)
                        {
                            // For GHP the distance depends only on the outdoor HP total counted
                            // with extensions. Totals of 16, 20 or 25 give 2000, and 30 gives
                            // 2500.
                            new ExtraDataValueTreeNode<IndoorModel, float>(IsSmallGhpOutdoors, 2000),
                            new ExtraDataValueTreeNode<IndoorModel, float>(IsBigGhpOutdoors, 2500)
                        }
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, float>(IsSplit)
                {
                    new ExtraDataValueTreeNode<IndoorModel, float>(IsAhuUnit)
                    {
                        // Split sizes 5 and 6 share one path count in the table above, but here
                        // they get separate distances, 600 and 700. Sizes 7.1 through 14 collapse
                        // to 800.
                        new ExtraDataValueTreeNode<IndoorModel, float>(IsAhu5, 600),
                        new ExtraDataValueTreeNode<IndoorModel, float>(IsAhu6, 700),
                        new ExtraDataValueTreeNode<IndoorModel, float>(indoorModel => IsAhu71(indoorModel) || IsAhu10(indoorModel) || IsAhu125(indoorModel) || IsAhu14(indoorModel), 800),
                        new ExtraDataValueTreeNode<IndoorModel, float>(IsAhu20, 1000),
                        new ExtraDataValueTreeNode<IndoorModel, float>(IsAhu25, 1150)
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, float>(DefaultValue, 1190)
            });

            // Air volumes are stored as int, not float, so this key is read with GetParam<int>.
            // The split leaves range from 620 to 3500, while ECOi 6N and GHP leaves start at 7000.
            _indoorModelDataCollection.Add(IndoorModelDataParams.AirVolumeOfAhu, new ExtraDataValueTreeNode<IndoorModel, int>
            {
                new ExtraDataValueTreeNode<IndoorModel, int>(IsEcoi6N)
                {
                    // As in the other AHU tables, the ECOi 6N sizes are reached only through this
                    // IsAhuUnit node.
                    new ExtraDataValueTreeNode<IndoorModel, int>(IsAhuUnit)
                    {
                        // Each ECOi 6N air volume is 125 times the nominal capacity. For example,
                        // 56 × 125 = 7000, 112 × 125 = 14000 and 168 × 125 = 21000, which matches
                        // every leaf in this group.
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu56, 7000),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu84, 10500),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu112, 14000),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu140, 17500),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu168, 21000)
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, int>(IsGhp)
                {
                    new ExtraDataValueTreeNode<IndoorModel, int>(IsAhuUnit)
                    {
                        // Three-pipe GHP systems satisfy IsGhp and IsAhuUnit but fail this lambda,
                        // so no GHP leaf below it applies to them.
                        new ExtraDataValueTreeNode<IndoorModel, int>(indoorModel => !indoorModel.SystemModel.ThreePipe)
                        {
                            // The two GHP air volumes reuse the ECOi 6N figures for sizes 56 and
                            // 84: 7000 for a small total and 10500 for 30 HP.
                            new ExtraDataValueTreeNode<IndoorModel, int>(IsSmallGhpOutdoors, 7000),
                            new ExtraDataValueTreeNode<IndoorModel, int>(IsBigGhpOutdoors, 10500)
                        }
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, int>(IsSplit)
                {
                    new ExtraDataValueTreeNode<IndoorModel, int>(IsAhuUnit)
                    {
                        // Every split size has its own volume in this table, unlike paths and
                        // steps, which group several sizes. The largest, size 25 at 3500, is equal
                        // to the DefaultValue leaf at the end of the table.
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu5, 620),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu6, 750),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu71, 1100),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu10, 1400),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu125, 1450),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu14, 1500),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu20, 3000),
                        new ExtraDataValueTreeNode<IndoorModel, int>(IsAhu25, 3500)
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, int>(DefaultValue, 3500)
            });

            // GHP has no branch here, so a GHP AHU reaches DefaultValue and gets 8.52. ECOi 6N 140
            // and 168 likewise fall through to that default.
            _indoorModelDataCollection.Add(IndoorModelDataParams.DefaultAhuInsideDiameter, new ExtraDataValueTreeNode<IndoorModel, float>
            {
                new ExtraDataValueTreeNode<IndoorModel, float>(IsEcoi6N)
                {
                    // This ECOi 6N node and the split node below it carry no value themselves;
                    // only their IsAhuUnit size leaves do.
                    new ExtraDataValueTreeNode<IndoorModel, float>(IsAhuUnit)
                    {
                        // The int literal 10 is converted to float when it is passed as the node's
                        // value, because the node's value type is float.
                        new ExtraDataValueTreeNode<IndoorModel, float>(indoorModel => IsAhu56(indoorModel) || IsAhu84(indoorModel) || IsAhu112(indoorModel), 10)
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, float>(IsSplit)
                {
                    new ExtraDataValueTreeNode<IndoorModel, float>(IsAhuUnit)
                    {
                        // (float)8.52 converts a double literal to the nearest float, which is the
                        // same value as the literal 8.52F. Split sizes 20 and 25 therefore store
                        // exactly the same number as the default leaf at the end of this table.
                        new ExtraDataValueTreeNode<IndoorModel, float>(indoorModel => IsAhu5(indoorModel) || IsAhu6(indoorModel) || IsAhu71(indoorModel) || IsAhu10(indoorModel) || IsAhu125(indoorModel) || IsAhu14(indoorModel), 6),
                        new ExtraDataValueTreeNode<IndoorModel, float>(indoorModel => IsAhu20(indoorModel) || IsAhu25(indoorModel), (float)8.52)
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, float>(DefaultValue, (float)8.52 )
            });

            // ECOi 6N 56, 140 and 168 have no step count listed, and GHP has no branch.
            _indoorModelDataCollection.Add(IndoorModelDataParams.DefaultAhuNumberOfSteps, new ExtraDataValueTreeNode<IndoorModel, float>
            {
                new ExtraDataValueTreeNode<IndoorModel, float>(IsEcoi6N)
                {
                    // Only AHU indoor models of ECOi 6N reach the two step-count leaves under this
                    // node.
                    new ExtraDataValueTreeNode<IndoorModel, float>(IsAhuUnit)
                    {
                        // Step counts are whole numbers but are stored as float, so this key needs
                        // GetParam<float> even though AhuNumberOfPaths uses int.
                        new ExtraDataValueTreeNode<IndoorModel, float>(IsAhu84, 30),
                        new ExtraDataValueTreeNode<IndoorModel, float>(IsAhu112, 40)
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, float>(IsSplit)
                {
                    new ExtraDataValueTreeNode<IndoorModel, float>(IsAhuUnit)
                    {
                        // Split step counts climb with size: 5 and 6 give 8, 7.1 gives 10, 10 to
                        // 14 give 12, 20 gives 16 and 25 gives 18. The table default of 20 is
                        // higher than every split leaf.
                        new ExtraDataValueTreeNode<IndoorModel, float>(indoorModel => IsAhu5(indoorModel) || IsAhu6(indoorModel), 8),
                        new ExtraDataValueTreeNode<IndoorModel, float>(IsAhu71, 10),
                        new ExtraDataValueTreeNode<IndoorModel, float>(indoorModel => IsAhu10(indoorModel) || IsAhu125(indoorModel) || IsAhu14(indoorModel), 12),
                        new ExtraDataValueTreeNode<IndoorModel, float>(IsAhu20, 16),
                        new ExtraDataValueTreeNode<IndoorModel, float>(IsAhu25, 18)
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, float>(DefaultValue, 20)
            });

            // Only ECOi 6N 56, 84 and 112 get 4 rows; every other indoor model gets 3.
            _indoorModelDataCollection.Add(IndoorModelDataParams.DefaultAhuNumberOfRows, new ExtraDataValueTreeNode<IndoorModel, float>
            {
                new ExtraDataValueTreeNode<IndoorModel, float>(IsEcoi6N)
                {
                    // The row table has the ECOi 6N branch and the default only; split and GHP
                    // have no branch of their own.
                    new ExtraDataValueTreeNode<IndoorModel, float>(IsAhuUnit)
                    {
                        // The combined OR groups the same three sizes as the diameter table, 56,
                        // 84 and 112.
                        new ExtraDataValueTreeNode<IndoorModel, float>(indoorModel => IsAhu56(indoorModel) || IsAhu84(indoorModel) || IsAhu112(indoorModel), 4)
                    }
                },

                new ExtraDataValueTreeNode<IndoorModel, float>(DefaultValue, 3)
            });

            // FSM indoor units use terminals A/B; every other indoor unit uses R1/R2. Both are
            // anchored bottom-right.
            _indoorModelDataCollection.Add(IndoorModelDataParams.GroupWireConnection, new ExtraDataValueTreeNode<IndoorModel, WireConnection>()
            {
                new ExtraDataValueTreeNode<IndoorModel, WireConnection>(IsFSMIndoor, new WireConnection(ConnectionUsage.GroupWireMode, ConnectionAnchor.BottomRight, new List<string>{"A", "B"})),
                new ExtraDataValueTreeNode<IndoorModel, WireConnection>(DefaultValue, new WireConnection(ConnectionUsage.GroupWireMode, ConnectionAnchor.BottomRight, new List<string>{"R1", "R2"}))
            });
        }

        /// <summary>
        /// Fills the single outdoor-model table, where the value is a WireConnection of terminal
        /// labels anchored bottom-centre. No node here uses DefaultValue. The last node is built
        /// from a value alone, with no condition, and it carries the four-terminal 1 to 4
        /// labelling.
        /// </summary>
        private static void FillOutdoorModelData()
        {
            // Cleared before refilling, for the same duplicate-key reason as the other tables.
            _outdoorModelDataCollection.Clear();

            // The FSM/split check comes before the Data null guard, and the ECOi 6N / MF2 test
            // sits under that guard. This matters because those two filters read Data.division
            // directly.
            _outdoorModelDataCollection.Add(OutdoorModelDataParams.OutdoorUnitWireConnections, new ExtraDataValueTreeNode<OutdoorModel, WireConnection>()
                                                                                            {
                                                                                                new ExtraDataValueTreeNode<OutdoorModel, WireConnection>(outdoorModel => IsFSMOutdoor(outdoorModel) || IsSplitOutdoor(outdoorModel), new WireConnection(ConnectionUsage.WireMode, ConnectionAnchor.BottomCenter, new List<string>{"U1", "U2"})),
                                                                                                new ExtraDataValueTreeNode<OutdoorModel, WireConnection>(outdoorModel => outdoorModel.Data != null)
                                                                                                {
                                                                                                    new ExtraDataValueTreeNode<OutdoorModel, WireConnection>(outdoorModel => IsECOi6NOutdoor(outdoorModel) || IsMF2Outdoor(outdoorModel), new WireConnection( ConnectionUsage.WireMode, ConnectionAnchor.BottomCenter, new List<string>{"U1", "U2", "1", "2"}))
                                                                                                },
                                                                                                new ExtraDataValueTreeNode<OutdoorModel, WireConnection>(new WireConnection( ConnectionUsage.WireMode, ConnectionAnchor.BottomCenter, new List<string>{"1", "2", "3", "4"}))
                                                                                            });
        }

        /// <summary>
        /// Every node in the subject-less table is built from a value alone, with no condition, so
        /// each key here stands for one fixed value. A number literal takes the node's declared
        /// value type, for example float or MinMaxValuePair&lt;double&gt;. That declared type is
        /// the T a caller has to pass to GetParam.
        /// </summary>
        private static void FillSimpleData()
        {
            // Cleared before refilling, for the same duplicate-key reason.
            _simpleDataCollection.Clear();

            // These defaults are evaluated once, in Initialize.
            _simpleDataCollection.Add(SimpleDataParams.DefaultDesignConditions, new ExtraDataValueTreeNode<object, TDesignConditions>(
                                                                                                                                       new TDesignConditions()
                                                                                                                                       {
                                                                                                                                           cooling = new TDesignConditionsCooling()
                                                                                                                                                     {
                                                                                                                                                         indoorDryBulb = 27,
                                                                                                                                                         indoorWetBulb = 19,
                                                                                                                                                         indoorRH = (float) 46.3,
                                                                                                                                                         outdoorDryBulb = 35.0F
                                                                                                                                                     },
                                                                                                                                           heating = new TDesignConditionsHeating()
                                                                                                                                                     {
                                                                                                                                                         indoorDryBulb = 20,
                                                                                                                                                         outdoorDryBulb = 7,
                                                                                                                                                         outdoorWetBulb = 6,
                                                                                                                                                         outdoorRH = 87
                                                                                                                                                     }
                                                                                                                                       }));
            // The int literal 0 is stored as a float because the node's value type is float.
            // Callers therefore read these numeric defaults with GetParam<float>, not
            // GetParam<int>.
            _simpleDataCollection.Add(SimpleDataParams.DefaultAdditionalCharge, new ExtraDataValueTreeNode<object, float>(0));
            // Limit density also starts from 0 as a float, the same as the additional charge
            // default above.
            _simpleDataCollection.Add(SimpleDataParams.DefaultLimitDensity, new ExtraDataValueTreeNode<object, float>(0));
            // The water outlet defaults, 7 for cooling and 45 for heating, lie inside both series
            // ranges in the WaterOutletTemperatures system table: ECOi allows 5–15 and 35–45, GHP
            // −15–15 and 35–55. For ECOi, 45 is exactly the heating ceiling.
            _simpleDataCollection.Add(SimpleDataParams.DefaultCoolingWaterOutletTemperature, new ExtraDataValueTreeNode<object, float>(7));
            _simpleDataCollection.Add(SimpleDataParams.DefaultHeatingWaterOutletTemperature, new ExtraDataValueTreeNode<object, float>(45));
            // These ranges hold the AHU length, width and height bounds. The DefaultAhu sizes
            // below (2, 1, 1) lie within them.
            _simpleDataCollection.Add(SimpleDataParams.DefaultLengthAhuLimits, new ExtraDataValueTreeNode<object, MinMaxValuePair<double>>(new MinMaxValuePair<double>() { Min = 0.5, Max = 25.0 }));
            // The three limit pairs are MinMaxValuePair<double>, so they have to be read with
            // GetParam<MinMaxValuePair<double>>. The default sizes below are plain floats and are
            // read with GetParam<float>.
            _simpleDataCollection.Add(SimpleDataParams.DefaultWidthAhuLimits, new ExtraDataValueTreeNode<object, MinMaxValuePair<double>>(new MinMaxValuePair<double>() { Min = 0.25, Max = 7.5 }));
            // The height limits span 0.15 to 10.0, and the default height of 1 lies between them.
            _simpleDataCollection.Add(SimpleDataParams.DefaultHeightAhuLimits, new ExtraDataValueTreeNode<object, MinMaxValuePair<double>>(new MinMaxValuePair<double>() { Min = 0.15, Max = 10.0 }));
            // The default length 2 is four times the 0.5 minimum length and far below the 25.0
            // maximum.
            _simpleDataCollection.Add(SimpleDataParams.DefaultAhuLength, new ExtraDataValueTreeNode<object, float>(2));
            // The default width 1 lies inside the 0.25–7.5 width limits above.
            _simpleDataCollection.Add(SimpleDataParams.DefaultAhuWidth, new ExtraDataValueTreeNode<object, float>(1));
            // The int literals 2, 1 and 1 become floats when they are stored, the same as the
            // other numeric defaults.
            _simpleDataCollection.Add(SimpleDataParams.DefaultAhuHeight, new ExtraDataValueTreeNode<object, float>(1));
            // The AHU electrical defaults, 2600, 16 and 12, are three separate float entries;
            // nothing in this table links one to another.
            _simpleDataCollection.Add(SimpleDataParams.DefaultInputPowerForAhu, new ExtraDataValueTreeNode<object, float>(2600));
            // The fused isolator default is the int literal 16, stored as a float.
            _simpleDataCollection.Add(SimpleDataParams.DefaultFusedIsolatorForAhu, new ExtraDataValueTreeNode<object, float>(16));
            // The running current default is 12, also stored as a float.
            _simpleDataCollection.Add(SimpleDataParams.DefaultRunningCurrentForAhu, new ExtraDataValueTreeNode<object, float>(12));
            // Indoor units get a two-terminal U1/U2 connection anchored top-right. Outdoor units
            // in the outdoor table are anchored bottom-centre instead. The list and the
            // WireConnection are created anew on each Initialize call.
            _simpleDataCollection.Add(SimpleDataParams.IndoorUnitWireConnections, new ExtraDataValueTreeNode<object, WireConnection>( new WireConnection( ConnectionUsage.WireMode, ConnectionAnchor.TopRight, new List<string>{"U1", "U2"})));
            // The interface adaptor uses terminals 2 and 3, anchored top-centre, which is the
            // third anchor used in this class for WireMode connections.
            _simpleDataCollection.Add(SimpleDataParams.InterfaceAdaptorWireConnections, new ExtraDataValueTreeNode<object, WireConnection>(new WireConnection(ConnectionUsage.WireMode, ConnectionAnchor.TopCenter, new List<string>{"2", "3"})));
            // Cooling defaults to 0 and heating to 100.
            _simpleDataCollection.Add(SimpleDataParams.CoolingContemporaryRatio, new ExtraDataValueTreeNode<object, float>(0));
            // Both ratios are floats. With defaults of 0 and 100 they sit at the two ends of a 0
            // to 100 scale.
            _simpleDataCollection.Add(SimpleDataParams.HeatingContemporaryRatio, new ExtraDataValueTreeNode<object, float>(100));
            // The SEER range spans 17 to 40 and the SCOP range spans -10 to 15, both inclusive of
            // their endpoints as stored.
            _simpleDataCollection.Add(SimpleDataParams.SummerAmbientTemperatureRangeForSEER, new ExtraDataValueTreeNode<object, MinMaxValuePair<int>>(new MinMaxValuePair<int>() { Min = 17, Max = 40 }));
            // These ranges are MinMaxValuePair<int>, unlike the float ranges in the system table,
            // so they are read with GetParam<MinMaxValuePair<int>>.
            _simpleDataCollection.Add(SimpleDataParams.WinterAmbientTemperatureRangeForSCOP, new ExtraDataValueTreeNode<object, MinMaxValuePair<int>>(new MinMaxValuePair<int>() { Min = -10, Max = 15 }));
            // Each profile's four weights sum to 100: 3+33+41+23, 12+32+36+20 and 25×4.
            _simpleDataCollection.Add(SimpleDataParams.EuroventProfile, new ExtraDataValueTreeNode<object, IList<WeightingFactor>>(new List<WeightingFactor>{new WeightingFactor{FactorWeightName = FactorWeightName.A, FactorValue = 3},
                                                                                                                                                                  new WeightingFactor{FactorWeightName = FactorWeightName.B, FactorValue = 33},
                                                                                                                                                                  new WeightingFactor{FactorWeightName = FactorWeightName.C, FactorValue = 41},
                                                                                                                                                                  new WeightingFactor{FactorWeightName = FactorWeightName.D, FactorValue = 23}}));

            // Each profile is built as its own new List<WeightingFactor>, so no two profiles share
            // a list. All three list the factor names A, B, C, D in the same order.
            _simpleDataCollection.Add(SimpleDataParams.OfficeBuildingUKProfile, new ExtraDataValueTreeNode<object, IList<WeightingFactor>>(new List<WeightingFactor>{new WeightingFactor{FactorWeightName = FactorWeightName.A, FactorValue = 12},
                                                                                                                                                                        new WeightingFactor{FactorWeightName = FactorWeightName.B, FactorValue = 32},
                                                                                                                                                                        new WeightingFactor{FactorWeightName = FactorWeightName.C, FactorValue = 36},
                                                                                                                                                                        new WeightingFactor{FactorWeightName = FactorWeightName.D, FactorValue = 20}}));
            // The standard-building profile gives an even weight of 25 to every factor.
            _simpleDataCollection.Add(SimpleDataParams.StandardBuildingUKProfile, new ExtraDataValueTreeNode<object, IList<WeightingFactor>>(new List<WeightingFactor>{new WeightingFactor{FactorWeightName = FactorWeightName.A, FactorValue = 25},
                                                                                                                                                                        new WeightingFactor{FactorWeightName = FactorWeightName.B, FactorValue = 25},
                                                                                                                                                                        new WeightingFactor{FactorWeightName = FactorWeightName.C, FactorValue = 25},
                                                                                                                                                                        new WeightingFactor{FactorWeightName = FactorWeightName.D, FactorValue = 25}}));
            // 1.5 m, the length the valve box add-item presenter works its example with.
            _simpleDataCollection.Add(SimpleDataParams.DefaultIncreasingPipeLengthToValveBox, new ExtraDataValueTreeNode<object, float>(1.5f));
            // The header extension has the same 1.5 as the valve box extension but a separate key,
            // so either one can be changed on its own. The f suffix makes 1.5f a float literal
            // directly, with no cast.
            _simpleDataCollection.Add(SimpleDataParams.DefaultIncreasingPipeLengthToHeader, new ExtraDataValueTreeNode<object, float>(1.5f));
        }

        /// <summary>
        /// System-model tables are keyed by series predicates; a parameter with no matching entry
        /// and no DefaultValue has no value for that system.
        /// </summary>
        private static void FillSystemModelData()
        {
            // Cleared before refilling, for the same duplicate-key reason.
            _systemModelDataCollection.Clear();

            // GHP gives 200, but the three-pipe child entry below it gives 145.
            _systemModelDataCollection.Add(SystemModelDataParams.AdditionalCharge, new ExtraDataValueTreeNode<SystemModel,float>
                                                                                           {
                                                                                               new ExtraDataValueTreeNode<SystemModel, float>(IsGhp, 200)
                                                                                               {
                                                                                                   // A three-pipe GHP system satisfies both IsGhp and
                                                                                                   // this child, which carries 145. A two-pipe GHP
                                                                                                   // system satisfies only the parent, whose own value
                                                                                                   // is 200.
                                                                                                   new ExtraDataValueTreeNode<SystemModel, float>(systemModel => systemModel.ThreePipe, 145)
                                                                                               },
                                                          
                                                                                               new ExtraDataValueTreeNode<SystemModel, float>(IsAllMini, 140),
                                                                                               new ExtraDataValueTreeNode<SystemModel, float>(systemModel => IsAllEcoi(systemModel) || IsAllMf2Series(systemModel), 200),
                                                                                               new ExtraDataValueTreeNode<SystemModel, float>(IsFsm456, 55),
                                                                                               new ExtraDataValueTreeNode<SystemModel, float>(IsFsm810, 190),
                                                                                               new ExtraDataValueTreeNode<SystemModel, float>(IsSplit)
                                                                                               {
                                                                                                   new ExtraDataValueTreeNode<SystemModel, float>(systemModel => systemModel.HasAHUs())
                                                                                                   {
                                                                                                       // Under a split system with AHUs the legacy outdoor
                                                                                                       // HP total decides the value. A 4 HP total satisfies
                                                                                                       // IsMediumSplitOutdoor and carries 50, and big PACi
                                                                                                       // carries 70. A split system with AHUs that
                                                                                                       // satisfies neither leaf has no valued node in this
                                                                                                       // sub-branch.
                                                                                                       new ExtraDataValueTreeNode<SystemModel, float>(IsMediumSplitOutdoor, 50),
                                                                                                       new ExtraDataValueTreeNode<SystemModel, float>(IsBigPACi, 70)
                                                                                                   },
                                                                                                   new ExtraDataValueTreeNode<SystemModel, float>(IsStandardPACi, 50),
                                                                                                   new ExtraDataValueTreeNode<SystemModel, float>(IsElitePACi)
                                                                                                   {
                                                                                                       new ExtraDataValueTreeNode<SystemModel, float>(IsMiniSplitOutdoor, 40),
                                                                                                       new ExtraDataValueTreeNode<SystemModel, float>(IsSmallSplitOutdoor, 50),
                                                                                                       new ExtraDataValueTreeNode<SystemModel, float>(IsMediumSplitOutdoor, 75)
                                                                                                   },
                                                                                                   new ExtraDataValueTreeNode<SystemModel, float>(IsBigPACi, 100),
                                                                                               },

                                                                                               new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 175)
                                                                                           });

            // MF2 (all series) is given 0.
            _systemModelDataCollection.Add(SystemModelDataParams.MainRiserEquivalent, new ExtraDataValueTreeNode<SystemModel,float>
                                                                                      {
                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(systemModel => IsAllMini(systemModel) || IsGhp(systemModel), 120),
                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(IsAllEcoi, 1000),
                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(IsFsm456, 40),
                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(IsFsm810, 135),
                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(IsAllMf2Series, 0),
                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 80),
                                                                                      });
            
            // Only two-pipe GHP systems have an entry; there is no default.
            _systemModelDataCollection.Add(SystemModelDataParams.MainRefrigerantPipe, new ExtraDataValueTreeNode<SystemModel, float>
                                                                                      {
                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(IsGhp)
                                                                                          {
                                                                                                // The GHP node itself is built without a value, so
                                                                                                // only this two-pipe child holds a number. GetParam
                                                                                                // passes on whatever the node returns for a system
                                                                                                // that reaches no valued node.
                                                                                                new ExtraDataValueTreeNode<SystemModel, float>(systemModel => !systemModel.ThreePipe, 7)
                                                                                          }
                                                                                      });

            // An ECOi system gives 50, narrowed to 10 when it has AHUs. GHP gives 70, narrowed to
            // 30 when three-pipe.
            _systemModelDataCollection.Add(SystemModelDataParams.MaxIndividualRefrigerantPipe, new ExtraDataValueTreeNode<SystemModel, float>
                                                                                               {
                                                                                                   new ExtraDataValueTreeNode<SystemModel, float>(IsAllEcoi, 50)
                                                                                                   {
                                                                                                       // The node stores the lambda itself, so HasAHUs is
                                                                                                       // consulted on whichever system is passed to
                                                                                                       // GetParam, not decided when the table is built.
                                                                                                       // Single split layouts have no valued child in the
                                                                                                       // split branch that follows.
                                                                                                       new ExtraDataValueTreeNode<SystemModel, float>(systemModel => systemModel.HasAHUs(), 10)
                                                                                                   },
                                                                                                   new ExtraDataValueTreeNode<SystemModel, float>(IsSplit)
                                                                                                   {
                                                                                                       new ExtraDataValueTreeNode<SystemModel, float>(systemModel => IsSplitDouble(systemModel) || IsSplitTriple(systemModel) || IsSplitDoubleTwin(systemModel), 10)
                                                                                                   },
                                                                                                   new ExtraDataValueTreeNode<SystemModel, float>(IsGhp, 70)
                                                                                                   {
                                                                                                       new ExtraDataValueTreeNode<SystemModel, float>(systemModel => systemModel.ThreePipe, 30)
                                                                                                   },
                                                                                                   new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 40),
                                                                                               });

            // ECOi systems get a value of their own only with AHUs (12). An ECOi system without
            // AHUs satisfies IsAllEcoi but no child beneath it, so among the valued leaves only
            // DefaultValue's 30 remains true for it.
            _systemModelDataCollection.Add(SystemModelDataParams.MaxIndoorPipeLength, new ExtraDataValueTreeNode<SystemModel, float>
                                                                                      {
                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(IsAllEcoi)
                                                                                          {
                                                                                              new ExtraDataValueTreeNode<SystemModel, float>(systemModel => systemModel.HasAHUs(), 12),
                                                                                          },
                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(IsFsm456, 15),
                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 30),
                                                                                      });

            // The ECOi-with-AHU entry (100) is listed ahead of the plain ECOi entry (1000).
            // High-COP MF2 appears only for totals outside 24–30 HP.
            _systemModelDataCollection.Add(SystemModelDataParams.MaxPipeLength, new ExtraDataValueTreeNode<SystemModel, float>
                                                                                {
                                                                                    new ExtraDataValueTreeNode<SystemModel, float>(IsAllEcoi)
                                                                                    {
                                                                                        // For an ECOi system without AHUs this child is
                                                                                        // false, and the IsAllEcoi sibling further down
                                                                                        // (1000) is the ECOi leaf whose condition holds. In
                                                                                        // the high-COP MF2 node below, IsExceptionModels
                                                                                        // binds to its SystemModel overload: a 22 HP total
                                                                                        // makes it true and carries 500, while 28 HP makes
                                                                                        // it false.
                                                                                        new ExtraDataValueTreeNode<SystemModel, float>(systemModel => systemModel.HasAHUs(), 100),
                                                                                    },
                                                                                    new ExtraDataValueTreeNode<SystemModel, float>(IsMf2, 500),
                                                                                    new ExtraDataValueTreeNode<SystemModel, float>(IsMf2HighCop)
                                                                                    {
                                                                                        new ExtraDataValueTreeNode<SystemModel, float>(IsExceptionModels, 500),
                                                                                    },
                                                                                    new ExtraDataValueTreeNode<SystemModel, float>(IsAllMini, 150),
                                                                                    new ExtraDataValueTreeNode<SystemModel, float>(IsAllEcoi, 1000),
                                                                                    new ExtraDataValueTreeNode<SystemModel, float>(IsFsm456, 90),
                                                                                    new ExtraDataValueTreeNode<SystemModel, float>(IsGhp, 900),
                                                                                    new ExtraDataValueTreeNode<SystemModel, float>(IsSplit)
                                                                                    {
                                                                                        new ExtraDataValueTreeNode<SystemModel, float>(IsBigPACi, 120),
                                                                                        new ExtraDataValueTreeNode<SystemModel, float>(IsElitePACi)
                                                                                        {
                                                                                            new ExtraDataValueTreeNode<SystemModel, float>(IsMiniSplitOutdoor, 40),
                                                                                            new ExtraDataValueTreeNode<SystemModel, float>(IsSmallSplitOutdoor, 50),
                                                                                            new ExtraDataValueTreeNode<SystemModel, float>(IsMediumSplitOutdoor, 75)
                                                                                        },
                                                                                        new ExtraDataValueTreeNode<SystemModel, float>(IsStandardPACi, 50)
                                                                                    },

                                                                                    new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 300)
                                                                                });

            // Split double, triple and double-twin give 0.5; ECOi with AHUs gives 10; everything
            // else gives 15.
            _systemModelDataCollection.Add(SystemModelDataParams.MaxCapacityRatioOfOuterDoor, new ExtraDataValueTreeNode<SystemModel, float>
                                                                                              {
                                                                                                  new ExtraDataValueTreeNode<SystemModel, float>(IsAllEcoi)
                                                                                                  {
                                                                                                      // (float)0.5 is exactly representable in binary, so
                                                                                                      // the split leaf's value equals 0.5F.
                                                                                                      new ExtraDataValueTreeNode<SystemModel, float>(systemModel => systemModel.HasAHUs(), 10)
                                                                                                  },
                                                                                                  new ExtraDataValueTreeNode<SystemModel, float>(IsSplit)
                                                                                                  {
                                                                                                      new ExtraDataValueTreeNode<SystemModel, float>(systeModel => IsSplitDouble(systeModel) || IsSplitTriple(systeModel) || IsSplitDoubleTwin(systeModel), (float)0.5)
                                                                                                  },
                                                                                                  new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 15)
                                                                                              });

            // Only two-pipe GHP appears under the GHP branch. Mini and all FSM systems give 0.
            _systemModelDataCollection.Add(SystemModelDataParams.MinCapacityRatioOfOuterDoor, new ExtraDataValueTreeNode<SystemModel, float>
                                                                                              {
                                                                                                  new ExtraDataValueTreeNode<SystemModel, float>(IsGhp)
                                                                                                  {
                                                                                                      // IsAllFsm covers both FSM456 and FSM810, so the two
                                                                                                      // FSM series share 0 here. Other tables, such as
                                                                                                      // AdditionalCharge (55 and 190), give them different
                                                                                                      // values.
                                                                                                      new ExtraDataValueTreeNode<SystemModel, float>(systemModel => !systemModel.ThreePipe, 1)
                                                                                                  },
                                                                                                  new ExtraDataValueTreeNode<SystemModel, float>(systemModel => IsAllMini(systemModel) || IsAllFsm(systemModel), 0),
                                                                                                  new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 4)
                                                                                              });

            // The restriction views read these two limits for every system; no series values are
            // known here, so one default each: 30 is where the GHP 2-pipe height equation
            // (35 - spread / 2) starts to apply at a 10 m spread, 40 the first-branch limit.
            _systemModelDataCollection.Add(SystemModelDataParams.HeightBetweenIndoors, new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 30));
            // Both entries are single DefaultValue nodes with no children, built with a condition
            // that always returns true and a value. So every system reads 30 and 40, whatever its
            // series.
            _systemModelDataCollection.Add(SystemModelDataParams.LongestShortestDiff, new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 40));

            // FSM456 allows 30 and GHP 35 for indoor units above the outdoor unit. FSM810 has no
            // leaf here, so like every other unlisted series it meets only the 40 default.
            _systemModelDataCollection.Add(SystemModelDataParams.MaxIndoorAboveOutdoor, new ExtraDataValueTreeNode<SystemModel, float>
                                                                                        {
                                                                                            new ExtraDataValueTreeNode<SystemModel, float>(IsFsm456, 30),
                                                                                            new ExtraDataValueTreeNode<SystemModel, float>(IsGhp, 35),
                                                                                            new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 40)
                                                                                        });
            // Only FSM456 has its own below-outdoor leaf (30). GHP, although it has an
            // above-outdoor value, meets only the 50 default here.
            _systemModelDataCollection.Add(SystemModelDataParams.MaxIndoorBelowOutdoor, new ExtraDataValueTreeNode<SystemModel, float>
                                                                                        {
                                                                                            new ExtraDataValueTreeNode<SystemModel, float>(IsFsm456, 30),
                                                                                            new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 50)
                                                                                        });

            // There is no default, so only FSM810 and FSM456 have values.
            _systemModelDataCollection.Add(SystemModelDataParams.FromFirstBranchToFarthestIU, new ExtraDataValueTreeNode<SystemModel, float>
                                                                                              {
                                                                                                  new ExtraDataValueTreeNode<SystemModel, float>(IsFsm810, 40),
                                                                                                  new ExtraDataValueTreeNode<SystemModel, float>(IsFsm456, 30)
                                                                                              });
            // This node has both a predicate and a value, with no children.
            _systemModelDataCollection.Add(SystemModelDataParams.BranchIndoorPipeLengthForLessPowerfullIU, new ExtraDataValueTreeNode<SystemModel, float>(IsFsm810, 15));
            // (float)7.1 is the nearest float to 7.1, the same value as the 7.1F literal that
            // IsAhu71 compares against. Both FSM810 keys here are single nodes, so any other
            // series fails the condition.
            _systemModelDataCollection.Add(SystemModelDataParams.IUCapacityLimitForFSMForBranchIndoorPipeLength, new ExtraDataValueTreeNode<SystemModel, float>(IsFsm810, (float)7.1));


            // ElevationUsage has no DefaultValue leaf. ECOi systems without AHUs, two-pipe GHP and
            // every series other than ECOi, GHP and the two FSM series meet no valued node.
            _systemModelDataCollection.Add(SystemModelDataParams.ElevationUsage, new ExtraDataValueTreeNode<SystemModel, float>
                                                                                 {
                                                                                     new ExtraDataValueTreeNode<SystemModel, float>(IsAllEcoi)
                                                                                     {
                                                                                         // ECOi with AHUs gives 10, and three-pipe GHP gives
                                                                                         // 7 in the sibling below. FSM810 and FSM456 give 15
                                                                                         // and 20 with no further condition.
                                                                                         new ExtraDataValueTreeNode<SystemModel, float>(systeModel => systeModel.HasAHUs(), 10)
                                                                                     },
                                                                                     new ExtraDataValueTreeNode<SystemModel, float>(IsGhp)
                                                                                     {
                                                                                         new ExtraDataValueTreeNode<SystemModel, float>(systeModel => systeModel.ThreePipe, 7)
                                                                                     },
                                                                                     new ExtraDataValueTreeNode<SystemModel, float>(IsFsm810, 15),
                                                                                     new ExtraDataValueTreeNode<SystemModel, float>(IsFsm456, 20)
                                                                                 });

            // Big PACi gives 0; split AHU systems and Elite or standard PACi give 5.
            _systemModelDataCollection.Add(SystemModelDataParams.SplitMinimumTubingEquivalentLength, new ExtraDataValueTreeNode<SystemModel, float>(IsSplit)
                                                                                                      {
                                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(systemModel => systemModel.HasAHUs(), 5),
                                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(IsBigPACi, 0),
                                                                                                          new ExtraDataValueTreeNode<SystemModel, float>(systemModel => IsElitePACi(systemModel) || IsStandardPACi(systemModel), 5)
                                                                                                      });
            
            // Only double-twin layouts of big or Elite PACi have values.
            _systemModelDataCollection.Add(SystemModelDataParams.SplitLongestShortestFromSecondBranchDiff, new ExtraDataValueTreeNode<SystemModel, float>(IsSplit)
                                                                                                           {
                                                                                                               new ExtraDataValueTreeNode<SystemModel, float>(IsBigPACi)
                                                                                                               {
                                                                                                                   // Big PACi double twin carries 15 and Elite PACi
                                                                                                                   // double twin carries 10. Standard PACi has no
                                                                                                                   // branch, so a standard PACi double twin has no
                                                                                                                   // value.
                                                                                                                   new ExtraDataValueTreeNode<SystemModel, float>(IsSplitDoubleTwin, 15)
                                                                                                               },
                                                                                                               new ExtraDataValueTreeNode<SystemModel, float>(IsElitePACi)
                                                                                                               {
                                                                                                                   new ExtraDataValueTreeNode<SystemModel, float>(IsSplitDoubleTwin, 10)
                                                                                                               }
                                                                                                           });
            

            // This is a single node with both a condition and a value: FSM456 systems get 50, and
            // any other system fails the condition.
            _systemModelDataCollection.Add(SystemModelDataParams.TotalSubPipeLength, new ExtraDataValueTreeNode<SystemModel, float>(IsFsm456, 50));

            // Only ECOi and GHP have limits. GHP allows a lower cooling floor (-15) and a higher
            // heating ceiling (55).
            _systemModelDataCollection.Add(SystemModelDataParams.WaterOutletTemperatures, new ExtraDataValueTreeNode<SystemModel, WaterOutletTemperatures>()
                                                                                          {
                                                                                              new ExtraDataValueTreeNode<SystemModel, WaterOutletTemperatures>(IsAllEcoi, new WaterOutletTemperatures
                                                                                                                                                                          {
                                                                                                                                                                              CoolingLowerLimit = 5,
                                                                                                                                                                              CoolingUpperLimit = 15,
                                                                                                                                                                              HeatingLowerLimit = 35,
                                                                                                                                                                              HeatingUpperLimit = 45
                                                                                                                                                                          }),
                                                                                              new ExtraDataValueTreeNode<SystemModel, WaterOutletTemperatures>(IsGhp, new WaterOutletTemperatures
                                                                                                                                                                          {
                                                                                                                                                                              CoolingLowerLimit = -15,
                                                                                                                                                                              CoolingUpperLimit = 15,
                                                                                                                                                                              HeatingLowerLimit = 35,
                                                                                                                                                                              HeatingUpperLimit = 55
                                                                                                                                                                          })
                                                                                          });

            // For a split system the lower limit is 95 and the split leaf in the upper-limit table
            // below is 105, which leaves a 10-point band. Other series get 50.
            _systemModelDataCollection.Add(SystemModelDataParams.CapacityRatioLowerLimit, new ExtraDataValueTreeNode<SystemModel, float>
                                                                                          {
                                                                                              new ExtraDataValueTreeNode<SystemModel, float>(IsSplit, 95),
                                                                                              new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 50)
                                                                                          });

            // When the application-wide limit flag is set, this 130 entry is listed first, ahead
            // of every series-specific ceiling.
            _systemModelDataCollection.Add(SystemModelDataParams.CapacityRatioUpperLimit, new ExtraDataValueTreeNode<SystemModel, float>
                                                                                          {
                                                                                              new ExtraDataValueTreeNode<SystemModel, float>(IsSpecialLimitRestriction, 130),
                                                                                              new ExtraDataValueTreeNode<SystemModel, float>(IsGhp, 200)
                                                                                              {
                                                                                                  new ExtraDataValueTreeNode<SystemModel, float>(x => IsGhp2WayMoreThanOneOutdoor(x) || HasAhuWhe(x), 130),
                                                                                                  new ExtraDataValueTreeNode<SystemModel, float>(Is30Hp2WayGhpOutdoor, 170)
                                                                                              },
                                                                                              new ExtraDataValueTreeNode<SystemModel, float>(IsAllEcoi, 200),
                                                                                              new ExtraDataValueTreeNode<SystemModel, float>(IsAllMf2Series, 150),
                                                                                              new ExtraDataValueTreeNode<SystemModel, float>(IsSplit, 105),
                                                                                              new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 130)
                                                                                          });

            // Above-outdoor differences give all three PACi kinds 30. The Below table that follows
            // keeps 30 only for big PACi.
            _systemModelDataCollection.Add(SystemModelDataParams.SplitMaxOutdoorIndoorDiffAbove, new ExtraDataValueTreeNode<SystemModel, float>(IsSplit)
                                                                                                 {
                                                                                                     new ExtraDataValueTreeNode<SystemModel, float>(systemModel => IsElitePACi(systemModel) || IsBigPACi(systemModel) || IsStandardPACi(systemModel), 30)
                                                                                                 });

            // Elite and standard PACi allow 15 below the outdoor unit. A split system that is none
            // of the three PACi kinds meets no valued node in either table.
            _systemModelDataCollection.Add(SystemModelDataParams.SplitMaxOutdoorIndoorDiffBelow, new ExtraDataValueTreeNode<SystemModel, float>(IsSplit)
                                                                                                 {
                                                                                                     new ExtraDataValueTreeNode<SystemModel, float>(IsBigPACi, 30),
                                                                                                     new ExtraDataValueTreeNode<SystemModel, float>(systemModel => IsElitePACi(systemModel) || IsStandardPACi(systemModel), 15)
                                                                                                 });

            // The Elite-or-standard node below is a combined lambda with no value of its own; only
            // its multi-layout child carries 15.
            _systemModelDataCollection.Add(SystemModelDataParams.SplitMaxIndoorPipeLength, new ExtraDataValueTreeNode<SystemModel, float>(IsSplit)
                                                                                            {
                                                                                               new ExtraDataValueTreeNode<SystemModel, float>(IsBigPACi)
                                                                                               {
                                                                                                   // Big PACi double, triple and double-twin layouts
                                                                                                   // get 20. A single layout has no value under any
                                                                                                   // PACi branch of this table.
                                                                                                   new ExtraDataValueTreeNode<SystemModel, float>(systemModel => IsSplitDouble(systemModel) || IsSplitTriple(systemModel) || IsSplitDoubleTwin(systemModel), 20),
                                                                                               },
                                                                                               new ExtraDataValueTreeNode<SystemModel, float>(systemModel => IsElitePACi(systemModel) || IsStandardPACi(systemModel))
                                                                                               {
                                                                                                    new ExtraDataValueTreeNode<SystemModel, float>(systemModel => IsSplitDouble(systemModel) || IsSplitTriple(systemModel) || IsSplitDoubleTwin(systemModel), 15)
                                                                                                }
                                                                                           });

            // Double twin gives 10 both here and in SplitMaxDiff1 below. Other split layouts and
            // non-split systems meet no valued node.
            _systemModelDataCollection.Add(SystemModelDataParams.SplitMaxIndoorBranchLength, new ExtraDataValueTreeNode<SystemModel, float>(IsSplit)
                                                                                             {
                                                                                                 new ExtraDataValueTreeNode<SystemModel, float>(IsSplitDoubleTwin, 10)
                                                                                             });

            // SplitMaxDiff1 has the same shape and value as SplitMaxIndoorBranchLength, but it is
            // a separate key that can diverge.
            _systemModelDataCollection.Add(SystemModelDataParams.SplitMaxDiff1, new ExtraDataValueTreeNode<SystemModel, float>(IsSplit)
                                                                                 {
                                                                                     new ExtraDataValueTreeNode<SystemModel, float>(IsSplitDoubleTwin, 10)
                                                                                 });

            // One range (-10 to 43) is shared by ECOi, GHP and split.
            _systemModelDataCollection.Add(SystemModelDataParams.DesignConditionsOutdoorDBCoolingLimits, new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>
                                                                                                          {
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(systemModel => IsAllEcoi(systemModel) || IsGhp(systemModel) || IsSplit(systemModel), new MinMaxValuePair<float> { Min = -10, Max = 43 })
                                                                                                          });

            // GHP gets a slightly wider range (-21 to 15.5) than ECOi and split (-20 to 15).
            _systemModelDataCollection.Add(SystemModelDataParams.DesignConditionsOutdoorWBHeatingLimits, new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>
                                                                                                          {
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(systemModel => IsAllEcoi(systemModel) || IsSplit(systemModel), new MinMaxValuePair<float> { Min = -20, Max = 15 }),
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(IsGhp, new MinMaxValuePair<float> { Min = -21, Max = (float) 15.5 })
                                                                                                          });

            // GHP's indoor cooling dry-bulb floor is 13.5, lower than the 18 that ECOi and split
            // share. Both ranges top out at 32.
            _systemModelDataCollection.Add(SystemModelDataParams.DesignConditionsIndoorDBCoolingLimits, new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>
                                                                                                          {
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(systemModel => IsAllEcoi(systemModel) || IsSplit(systemModel), new MinMaxValuePair<float> { Min = 18, Max = 32 }),
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(IsGhp, new MinMaxValuePair<float> { Min = (float) 13.5, Max = 32 })
                                                                                                          });

            // The DefaultDesignConditions above fall inside every one of these ranges. Indoor
            // cooling 27 is inside 18–32 and 13.5–32, indoor heating 20 inside 16–30 and 10–31,
            // outdoor cooling 35 inside −10–43, and outdoor heating wet bulb 6 inside −20–15 and
            // −21–15.5.
            _systemModelDataCollection.Add(SystemModelDataParams.DesignConditionsIndoorDBHeatingLimits, new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>
                                                                                                          {
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(systemModel => IsAllEcoi(systemModel) || IsSplit(systemModel), new MinMaxValuePair<float> { Min = 16, Max = 30 }),
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(IsGhp, new MinMaxValuePair<float> { Min = 10, Max = 31 })
                                                                                                          });


            // Only two-pipe GHP systems have a value (7), the same figure as MainRefrigerantPipe.
            // There is no default leaf.
            _systemModelDataCollection.Add(SystemModelDataParams.DistanceBetweenOutdoors, new ExtraDataValueTreeNode<SystemModel, float>(IsGhp)
                                                                                          {
                                                                                              new ExtraDataValueTreeNode<SystemModel, float>(systemModel => !systemModel.ThreePipe, 7)
                                                                                          });
            
            // The off-coil default of 12 sits on a DefaultValue node, so every system reads 12
            // whatever its series.
            _systemModelDataCollection.Add(SystemModelDataParams.DefaultOffCoilTemperature, new ExtraDataValueTreeNode<SystemModel, float>(DefaultValue, 12));

            // Each range is selected by the SystemCapacity flag on AhuCalculations.AhuForVrf, so
            // that object must be present when this key is read. Each minimum and maximum rises in
            // proportion with capacity, for example 2.8–5.4 at 10 HP and 5.6–10.7 at 20 HP.
            _systemModelDataCollection.Add(SystemModelDataParams.AhuInsideVolumeOfHeatExchangerLimits, new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>()
                                                                                                        {
                                                                                                            new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(systemModel => systemModel.AhuCalculations.AhuForVrf.SystemCapacity10HP, new MinMaxValuePair<float>{Min = (float) 2.8, Max = (float) 5.4}),
                                                                                                            new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(systemModel => systemModel.AhuCalculations.AhuForVrf.SystemCapacity20HP, new MinMaxValuePair<float>{Min = (float) 5.6, Max = (float) 10.7}),
                                                                                                            new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(systemModel => systemModel.AhuCalculations.AhuForVrf.SystemCapacity30HP, new MinMaxValuePair<float>{Min = (float) 8.4, Max = (float) 16.1}),
                                                                                                            new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(systemModel => systemModel.AhuCalculations.AhuForVrf.SystemCapacity40HP, new MinMaxValuePair<float>{Min = (float) 11.2, Max = (float) 21.4}),
                                                                                                            new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(systemModel => systemModel.AhuCalculations.AhuForVrf.SystemCapacity50HP, new MinMaxValuePair<float>{Min = (float) 14, Max = (float) 26.8}),
                                                                                                            new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<float>>(systemModel => systemModel.AhuCalculations.AhuForVrf.SystemCapacity60HP, new MinMaxValuePair<float>{Min = (float) 16.8, Max = (float) 32.1}),
                                                                                                        });

            // In this condition && binds tighter than ||. It reads as ECOi 6N, or GHP that is not
            // three-pipe.
            _systemModelDataCollection.Add(SystemModelDataParams.AhuAirVoulumeLimits, new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>()
                                                                                                  {
                                                                                                      new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(systemModel => systemModel.IsEcoi6N() || IsGhp(systemModel) && !systemModel.ThreePipe)
                                                                                                      {
                                                                                                          // HasAHUs is nested under the series test, so an
                                                                                                          // ECOi 6N or two-pipe GHP system without AHUs meets
                                                                                                          // no valued node. The capacity leaves dereference
                                                                                                          // AhuCalculations.AhuForVrf, so a
                                                                                                          // NullReferenceException is thrown if that object is
                                                                                                          // missing when they run.
                                                                                                          new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(systemModel => systemModel.HasAHUs())
                                                                                                          {
                                                                                                              // The ranges scale linearly with HP, at 350 to 500
                                                                                                              // per HP. For example, 20 HP gives 7000–10000.
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(systemModel => systemModel.AhuCalculations.AhuForVrf.SystemCapacity10HP, new MinMaxValuePair<int>{Min = 3500, Max = 5000}),
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(systemModel => systemModel.AhuCalculations.AhuForVrf.SystemCapacity20HP, new MinMaxValuePair<int>{Min = 7000, Max = 10000}),
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(systemModel => systemModel.AhuCalculations.AhuForVrf.SystemCapacity30HP, new MinMaxValuePair<int>{Min = 10500, Max = 15000}),
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(systemModel => systemModel.AhuCalculations.AhuForVrf.SystemCapacity40HP, new MinMaxValuePair<int>{Min = 14000, Max = 20000}),
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(systemModel => systemModel.AhuCalculations.AhuForVrf.SystemCapacity50HP, new MinMaxValuePair<int>{Min = 17500, Max = 25000}),
                                                                                                              new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(systemModel => systemModel.AhuCalculations.AhuForVrf.SystemCapacity60HP, new MinMaxValuePair<int>{Min = 21000, Max = 30000})
                                                                                                          },
                                                                                                      },
                                                                                                      new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(systemModel => IsSplit(systemModel) && systemModel.HasAHUs())
                                                                                                      {
                                                                                                          new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(IsSplitSystemCapacity2HP, new MinMaxValuePair<int>{Min = 480, Max = 780}),
                                                                                                          new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(IsSplitSystemCapacity2_5HP, new MinMaxValuePair<int>{Min = 540, Max = 960}),
                                                                                                          new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(IsSplitSystemCapacity3HP, new MinMaxValuePair<int>{Min = 720, Max = 1500}),
                                                                                                          new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(IsSplitSystemCapacity4HP, new MinMaxValuePair<int>{Min = 840, Max = 1980}),
                                                                                                          new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(IsSplitSystemCapacity5HP, new MinMaxValuePair<int>{Min = 1140, Max = 2100}),
                                                                                                          new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(IsSplitSystemCapacity6HP, new MinMaxValuePair<int>{Min = 1140, Max = 2160}),
                                                                                                          new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(IsSplitSystemCapacity8HP, new MinMaxValuePair<int>{Min = 1680, Max = 3960}),
                                                                                                          new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<int>>(IsSplitSystemCapacity10HP, new MinMaxValuePair<int>{Min = 2280, Max = 4440})
                                                                                                      }
                                                                                                  });

            // Only split systems with AHUs get a range. The 8 and 10 HP entries have an upper
            // bound of 1.0.
            _systemModelDataCollection.Add(SystemModelDataParams.AhuFrontAreaLimits, new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<double>>()
                                                                                                    {
                                                                                                        new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<double>>(systemModel => IsSplit(systemModel) && systemModel.HasAHUs())
                                                                                                        {
                                            	                                                            // Each (float) cast rounds the literal to float
                                            	                                                            // before it widens to double, so a bound holds the
                                            	                                                            // float nearest to the written number; 0.23 is
                                            	                                                            // stored as the value of 0.23F. The 2 and 2.5 HP
                                            	                                                            // leaves share 0.23–0.3, and 4, 5 and 6 HP share
                                            	                                                            // 0.43–0.51.
                                            	                                                            new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<double>>(systemModel => IsSplitSystemCapacity2HP(systemModel) || IsSplitSystemCapacity2_5HP(systemModel), new MinMaxValuePair<double>{Min = (float)0.23, Max = (float)0.3}),
                                            	                                                            new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<double>>(IsSplitSystemCapacity3HP, new MinMaxValuePair<double>{Min = (float)0.27, Max = (float)0.41}),
                                            	                                                            new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<double>>(systemModel => IsSplitSystemCapacity4HP(systemModel) || IsSplitSystemCapacity5HP(systemModel) || IsSplitSystemCapacity6HP(systemModel), new MinMaxValuePair<double>{Min = (float)0.43, Max = (float)0.51}),
                                            	                                                            new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<double>>(IsSplitSystemCapacity8HP, new MinMaxValuePair<double>{Min = (float)0.54, Max = 1.0}),
                                            	                                                            new ExtraDataValueTreeNode<SystemModel, MinMaxValuePair<double>>(IsSplitSystemCapacity10HP, new MinMaxValuePair<double>{Min = (float)0.66, Max = 1.0})
                                            	                                                            }
                                                                                                    }
                                                                                                );

        }

        /// <summary>
        /// Builds the TSystem table, the counterpart of the system-model table for callers that
        /// hold a TSystem. Method groups such as IsSplit, IsBigPACi and DefaultValue bind here to
        /// their TSystem overloads, because the node's subject type selects the matching delegate
        /// signature. Split layouts are tested by comparing tSystem.SplitSystemType with (int)
        /// casts of the enum values.
        /// </summary>
        private static void FillTSystemData()
        {
            // Cleared before refilling, for the same duplicate-key reason.
            _tSystemDataCollection.Clear();

            // Mirrors SystemModelDataParams.CapacityRatioLowerLimit: split systems use 95 and
            // everything else uses 50.
            _tSystemDataCollection.Add(TSystemDataParams.CapacityRatioLowerLimit, new ExtraDataValueTreeNode<TSystem, float>
                                                                                  {
                                                                                      new ExtraDataValueTreeNode<TSystem, float>(IsSplit, 95),
                                                                                      new ExtraDataValueTreeNode<TSystem, float>(DefaultValue, 50)
                                                                                  });
            
            // This entry mirrors the SystemModel CapacityRatioUpperLimit table entry for entry;
            // when one changes, the other should change too.
            _tSystemDataCollection.Add(TSystemDataParams.CapacityRatioUpperLimit, new ExtraDataValueTreeNode<TSystem, float>
                                                                                  {
                                                                                      new ExtraDataValueTreeNode<TSystem, float>(tSystem => IsSpecialLimitRestriction(null), 130),
                                                                                      new ExtraDataValueTreeNode<TSystem, float>(IsGhp, 200)
                                                                                      {
                                                                                          new ExtraDataValueTreeNode<TSystem, float>(x => IsGhp2WayMoreThanOneOutdoor(x) || HasAhuWhe(x), 130),
                                                                                          new ExtraDataValueTreeNode<TSystem, float>(Is30Hp2WayGhpOutdoor, 170)
                                                                                      },
                                                                                      new ExtraDataValueTreeNode<TSystem, float>(IsAllEcoi, 200),
                                                                                      new ExtraDataValueTreeNode<TSystem, float>(IsAllMf2Series, 150),
                                                                                      new ExtraDataValueTreeNode<TSystem, float>(IsSplit, 105),
                                                                                      new ExtraDataValueTreeNode<TSystem, float>(DefaultValue, 130)
                                                                                  });

            // The bands used here run (100,200], (200,300], (300,400], (400,500] and then above
            // 500. The last two bands share the value 6, so any total above 400 yields 6. A total
            // of 100 or less matches none of these entries.
            _tSystemDataCollection.Add(TSystemDataParams.AdditionalRefrigerantChanrge, new ExtraDataValueTreeNode<TSystem, float>(IsAllMf2Series)
                                                                                        {
                                                                                            new ExtraDataValueTreeNode<TSystem, float>(tSystem => IsTotalTubingLengthIsInRange(tSystem, (float)100, (float)200), 2),
                                                                                            new ExtraDataValueTreeNode<TSystem, float>(tSystem => IsTotalTubingLengthIsInRange(tSystem, (float)200, (float)300), 3),
                                                                                            new ExtraDataValueTreeNode<TSystem, float>(tSystem => IsTotalTubingLengthIsInRange(tSystem, (float)300, (float)400), 5),
                                                                                            new ExtraDataValueTreeNode<TSystem, float>(tSystem => IsTotalTubingLengthIsInRange(tSystem, (float)400, (float)500) || IsTotalTubingLengthIsInRange(tSystem, (float)500, null), 6)
                                                                                        });

            // The high-COP exception range of 24–30 HP total gives 80. Other MF2 systems depend
            // only on the outdoor unit count (1, 2 or 3). Four or more units match no entry.
            _tSystemDataCollection.Add(TSystemDataParams.MaxAllowedRefrigerant, new ExtraDataValueTreeNode<TSystem, float>
                                                                                {
                                                                                    new ExtraDataValueTreeNode<TSystem, float>(IsMf2HighCop)
                                                                                    {
                                                                                        // IsMf2HighCop is listed ahead of IsAllMf2Series,
                                                                                        // and a high-COP system satisfies both, since
                                                                                        // IsAllMf2Series includes high COP. A high-COP pair
                                                                                        // of 12 + 16 HP sums to 28 and satisfies this child
                                                                                        // (80). A high-COP pair of 10 + 10 HP fails it, yet
                                                                                        // its count of two also carries 80 in the MF2
                                                                                        // branch.
                                                                                        new ExtraDataValueTreeNode<TSystem, float>(IsExceptionCombinations, 80)
                                                                                    },
                                                                                    new ExtraDataValueTreeNode<TSystem, float>(IsAllMf2Series)
                                                                                    {
                                                                                        new ExtraDataValueTreeNode<TSystem, float>(tSystem => tSystem.OutdoorUnits.Count == 1, 50),
                                                                                        new ExtraDataValueTreeNode<TSystem, float>(tSystem => tSystem.OutdoorUnits.Count == 2, 80),
                                                                                        new ExtraDataValueTreeNode<TSystem, float>(tSystem => tSystem.OutdoorUnits.Count == 3, 100)
                                                                                    }
                                                                                });
            // Only split systems are covered. Elite PACi types 1–2 give 30 and types 3–4 give 20;
            // a standard PACi with a small outdoor unit gives 20 instead of 30.
            _tSystemDataCollection.Add(TSystemDataParams.ChargelessTubingLengthForAdditionalCharge, new ExtraDataValueTreeNode<TSystem, float>(tSystem => tSystem.IsSplit())
                                                                                                    {
                                                                                                        new ExtraDataValueTreeNode<TSystem, float>(IsBigPACi, 30),
                                                                                                        new ExtraDataValueTreeNode<TSystem, float>(IsElitePACi)
                                                                                                        {
                                                                                                            new ExtraDataValueTreeNode<TSystem, float>(tSystem => tSystem.SplitSystemType == (int)SplitSystemType.Single || tSystem.SplitSystemType == (int)SplitSystemType.Double, 30),
                                                                                                            new ExtraDataValueTreeNode<TSystem, float>(tSystem => tSystem.SplitSystemType == (int)SplitSystemType.Triple || tSystem.SplitSystemType == (int)SplitSystemType.DoubleTwin, 20),
                                                                                                        },
                                                                                                        new ExtraDataValueTreeNode<TSystem, float>(IsStandardPACi, 30)
                                                                                                        {
                                                                                                            new ExtraDataValueTreeNode<TSystem, float>(IsSmallSplitOutdoor, 20),
                                                                                                        }
                                                                                                    });

            // FSM456 systems get no entry, since the root predicate excludes them. Split systems
            // start from the split mapping, then are narrowed: big PACi, standard PACi with a
            // small outdoor unit, and Elite PACi with a mini outdoor unit each get their own
            // table.
            _tSystemDataCollection.Add(TSystemDataParams.AdditionalChargePerPipeDiameter, new ExtraDataValueTreeNode<TSystem, Dictionary<float, float>>(tSystem => !tSystem.IsFsm456())
                                                                                           {                                                                                               
                                                                                               new ExtraDataValueTreeNode<TSystem, Dictionary<float, float>>(IsSplit, _defaultSplitPipeDiametersRefrigerantMapping)
                                                                                               {
                                                                                                  // A standard PACi keeps the default split table
                                                                                                  // unless its outdoor HP is in the (2, 3] band.
                                                                                                  new ExtraDataValueTreeNode<TSystem, Dictionary<float, float>>(IsBigPACi, _bigPACiPipeDiametersRefrigerantMapping),
                                                                                                  new ExtraDataValueTreeNode<TSystem, Dictionary<float, float>>(IsStandardPACi, _defaultSplitPipeDiametersRefrigerantMapping)
                                                                                                  {
                                                                                                      new ExtraDataValueTreeNode<TSystem, Dictionary<float, float>>(IsSmallSplitOutdoor, _bigPACiPipeDiametersRefrigerantMapping),
                                                                                                  },
                                                                                                  new ExtraDataValueTreeNode<TSystem, Dictionary<float, float>>(IsElitePACi)
                                                                                                  {
                                                                                                      new ExtraDataValueTreeNode<TSystem, Dictionary<float, float>>(IsMiniSplitOutdoor, _miniElitePACiOutdoorsPipeDiametersRefrigerantMapping)
                                                                                                  },
                                                                                               }, 
                                                                                               new ExtraDataValueTreeNode<TSystem, Dictionary<float, float>>(DefaultValue, _defaultPipeDiametersRefrigerantMapping),
                                                                                           });
            
            // Values exist only for SplitSystemType 2, 3 and 4 of a big PACi. Type 3 has a
            // multiplier for 8 HP only, so a 10 HP type-3 combination matches no entry here.
            _tSystemDataCollection.Add(TSystemDataParams.TCMultiplierForMultiCombinationsForBigPACi, new ExtraDataValueTreeNode<TSystem, float>(tSystem => IsBigPACi(tSystem))
                                                                                                      {
                                                                                                          new ExtraDataValueTreeNode<TSystem, float>(tSystem => tSystem.SplitSystemType == (int)SplitSystemType.Double)
                                                                                                          {
                                                                                                              // First() throws InvalidOperationException when no
                                                                                                              // outdoor unit is a TOutdoor. OfType, unlike Cast,
                                                                                                              // silently skips other element types before First is
                                                                                                              // taken. Only exactly 8 and 10 HP have values; other
                                                                                                              // HP values match no entry.
                                                                                                              new ExtraDataValueTreeNode<TSystem, float>(tSystem => MathUtils.Equals(tSystem.OutdoorUnits.OfType<TOutdoor>().First().OutdoorDataObject.HP, 8F), (float)1.8),
                                                                                                              new ExtraDataValueTreeNode<TSystem, float>(tSystem => MathUtils.Equals(tSystem.OutdoorUnits.OfType<TOutdoor>().First().OutdoorDataObject.HP, 10F), (float)1.6)
                                                                                                          },
                                                                                                          new ExtraDataValueTreeNode<TSystem, float>(tSystem => tSystem.SplitSystemType == (int)SplitSystemType.Triple)
                                                                                                          {
                                                                                                              new ExtraDataValueTreeNode<TSystem, float>(tSystem => MathUtils.Equals(tSystem.OutdoorUnits.OfType<TOutdoor>().First().OutdoorDataObject.HP, 8F), (float)2.8)
                                                                                                          },
                                                                                                          new ExtraDataValueTreeNode<TSystem, float>(tSystem => tSystem.SplitSystemType == (int)SplitSystemType.DoubleTwin)
                                                                                                          {
                                                                                                              new ExtraDataValueTreeNode<TSystem, float>(tSystem => MathUtils.Equals(tSystem.OutdoorUnits.OfType<TOutdoor>().First().OutdoorDataObject.HP, 8F), (float)4),
                                                                                                              new ExtraDataValueTreeNode<TSystem, float>(tSystem => MathUtils.Equals(tSystem.OutdoorUnits.OfType<TOutdoor>().First().OutdoorDataObject.HP, 10F), (float)2)
                                                                                                          }
                                                                                                      });
            
            // The cooling and heating multipliers, and the indoor model below, depend on the HP of
            // the first outdoor unit only, not the summed HP.
            _tSystemDataCollection.Add(TSystemDataParams.PICoolingMultiplierForMultiCombinationsForBigPACi, new ExtraDataValueTreeNode<TSystem, float>(tSystem => IsBigPACi(tSystem))
                                                                                                            {
                                                                                                                new ExtraDataValueTreeNode<TSystem, float>(tSystem => MathUtils.Equals(tSystem.OutdoorUnits.OfType<TOutdoor>().First().OutdoorDataObject.HP, 8F), (float)0.88),
                                                                                                                new ExtraDataValueTreeNode<TSystem, float>(tSystem => MathUtils.Equals(tSystem.OutdoorUnits.OfType<TOutdoor>().First().OutdoorDataObject.HP, 10F), (float)0.86)
                                                                                                            });

            // The heating multipliers are 0.95 at 8 HP and 0.97 at 10 HP, next to the cooling
            // ones, 0.88 and 0.86. Any other first-unit HP meets no leaf.
            _tSystemDataCollection.Add(TSystemDataParams.PIHeatingMultiplierForMultiCombinationsForBigPACi, new ExtraDataValueTreeNode<TSystem, float>(tSystem => IsBigPACi(tSystem))
                                                                                                             {
                                                                                                                 new ExtraDataValueTreeNode<TSystem, float>(tSystem => MathUtils.Equals(tSystem.OutdoorUnits.OfType<TOutdoor>().First().OutdoorDataObject.HP, 8F), (float)0.95),
                                                                                                                 new ExtraDataValueTreeNode<TSystem, float>(tSystem => MathUtils.Equals(tSystem.OutdoorUnits.OfType<TOutdoor>().First().OutdoorDataObject.HP, 10F), (float)0.97)
                                                                                                             });             
            
            // This key stores strings, so it is read with GetParam<string>. The model code is
            // chosen by the first TOutdoor unit's HP alone, 8 or 10.
            _tSystemDataCollection.Add(TSystemDataParams.IndoorModelForBigPACiMulticombination, new ExtraDataValueTreeNode<TSystem, string>(tSystem => IsBigPACi(tSystem))
                                                                                                {
                                                                                                     new ExtraDataValueTreeNode<TSystem, string>(tSystem => MathUtils.Equals(tSystem.OutdoorUnits.OfType<TOutdoor>().First().OutdoorDataObject.HP, 8F), "S-200PE1E8"),
                                                                                                     new ExtraDataValueTreeNode<TSystem, string>(tSystem => MathUtils.Equals(tSystem.OutdoorUnits.OfType<TOutdoor>().First().OutdoorDataObject.HP, 10F), "S-250PE1E8")
                                                                                                });

            // A single unconditional value with no predicate.
            _tSystemDataCollection.Add(TSystemDataParams.MaxPipeLengthToExtensionBallValve, new ExtraDataValueTreeNode<TSystem, float>((float) 0.4));
        }

        /// <summary>
        /// The simple table has no subject, so a throwaway object is passed only to satisfy the
        /// node's input type. T must be exactly the value type stored for that key (for example
        /// float, not double), or the cast throws InvalidCastException. The indexer throws
        /// KeyNotFoundException if Initialize has not run or the key was never added.
        /// </summary>
        public static T GetParam<T>(SimpleDataParams paramName)
        {
            // C# classes have no generic variance, so the downcast succeeds only for a node
            // created with exactly this T. Even a WireConnection node cannot be read as
            // GetParam<object>.
            ExtraDataValueTreeNode<object, T> extraDataValueTreeNodeValue = (ExtraDataValueTreeNode<object, T>) _simpleDataCollection[paramName];
            // new object() is allocated on each call only to give the node an input. No simple
            // node was built with a condition that would read it.
            return extraDataValueTreeNodeValue.GetValue(new object());
        }
        
        /// <summary>
        /// Throws KeyNotFoundException for a key missing from the system-model table, for instance
        /// TSystem-only keys such as MaxAllowedRefrigerant. Throws InvalidCastException when T
        /// differs from the stored node's value type.
        /// </summary>
        public static T GetParam<T>(this SystemModel systemModel, SystemModelDataParams paramName)
        {
            // The enum type of the key decides which dictionary is searched. SystemModelDataParams
            // reaches only the keys that FillSystemModelData added.
            ExtraDataValueTreeNode<SystemModel,T> extraDataValueTreeNodeValue = (ExtraDataValueTreeNode<SystemModel, T>) _systemModelDataCollection[paramName];
            // The system passed in is the subject on which every condition in the key's tree is
            // evaluated.
            return extraDataValueTreeNodeValue.GetValue(systemModel);
        }

        /// <summary>
        /// Same rules as the SystemModel overload, but against the TSystem table. Keys shared by
        /// name with SystemModelDataParams are separate entries here.
        /// </summary>
        public static T GetParam<T>(this TSystem systemModel, TSystemDataParams paramName)
        {
            // The TSystemDataParams key type selects this overload, and the TSystem table is
            // filled only by FillTSystemData.
            ExtraDataValueTreeNode<TSystem, T> extraDataValueTreeNodeValue = (ExtraDataValueTreeNode<TSystem, T>) _tSystemDataCollection[paramName];
            // The TSystem given here is the one that every TSystem filter in the tree receives.
            return extraDataValueTreeNodeValue.GetValue(systemModel);
        }

        /// <summary>
        /// Same cast rule. Only AHU sizing keys and GroupWireConnection are registered for indoor
        /// models.
        /// </summary>
        public static T GetParam<T>(this IndoorModel indoorModel, IndoorModelDataParams paramName)
        {
            // The stored types differ from key to key. AhuNumberOfPaths and AirVolumeOfAhu are
            // int, the other AHU sizes are float, and GroupWireConnection is a WireConnection.
            ExtraDataValueTreeNode<IndoorModel, T> extraDataValueTreeNodeValue = (ExtraDataValueTreeNode<IndoorModel, T>)_indoorModelDataCollection[paramName];
            // Most indoor filters go through indoorModel.SystemModel or indoorModel.Data, so the
            // model handed on here needs both.
            return extraDataValueTreeNodeValue.GetValue(indoorModel);
        }

        /// <summary>
        /// Only OutdoorUnitWireConnections is registered for outdoor models.
        /// </summary>
        public static T GetParam<T>(this OutdoorModel outdoorModel, OutdoorModelDataParams paramName)
        {
            // Read with
            // GetParam<WireConnection>(OutdoorModelDataParams.OutdoorUnitWireConnections); any
            // other T makes the cast fail.
            ExtraDataValueTreeNode<OutdoorModel, T> extraDataValueTreeNodeValue = (ExtraDataValueTreeNode<OutdoorModel, T>)_outdoorModelDataCollection[paramName];
            // The outdoor filters receive this model and read either its SystemModel or its
            // Data.division.
            return extraDataValueTreeNodeValue.GetValue(outdoorModel);
        }


        /// <summary>
        /// Must run before any GetParam call, since every table starts empty. Each Fill method
        /// clears its table first, so calling Initialize again rebuilds the tables instead of
        /// failing with duplicate keys. The five tables do not read each other, so their order here
        /// is free.
        /// </summary>
        public static void Initialize()
        {
            // None of the Fill methods calls a filter itself; they only build delegates and
            // values. So neither TSApplication.Instance nor any system needs to exist while
            // Initialize runs.
            FillSystemModelData();
            FillTSystemData();
            FillIndoorModelData();
            FillOutdoorModelData();
            // FillSimpleData creates new WireConnection, list and TDesignConditions objects on
            // each Initialize, replacing the previous nodes.
            FillSimpleData();                      
        }

        
        #region SystemModel method filters

        //SystemModel filters

        //ALL
        private static bool IsAllMini (SystemModel inputSystemModel)
        {
            // This one-line filter, like the ones after it, lets a table pass a method group whose
            // parameter type matches the node's subject type.
            return inputSystemModel.IsMini();
        }

        /// <summary>
        /// In this class ECOi means IsEcoi. IsEcoi6N, used by the indoor AHU tables and
        /// AhuAirVoulumeLimits, is a separate test.
        /// </summary>
        private static bool IsAllEcoi(SystemModel inputSystemModel)
        {
            // The SystemModel tables use this test in AdditionalCharge, pipe lengths and the upper
            // limits.
            return inputSystemModel.IsEcoi();
        }

        /// <summary>
        /// The TSystem overload, bound by the IsAllEcoi method group in the TSystem upper-limit
        /// table.
        /// </summary>
        private static bool IsAllEcoi(TSystem tSystem)
        {
            // Delegates to the TSystem's own IsEcoi test.
            return tSystem.IsEcoi();
        }

        /// <summary>
        /// Covers both plain MF2 and high-COP MF2, so a table that uses this filter gives both the
        /// same value, for example 150 in CapacityRatioUpperLimit.
        /// </summary>
        private static bool IsAllMf2Series (SystemModel inputSystemModel)
        {
            // For a plain MF2 system the || returns after the first test, so IsMf2HighCop is
            // called only for systems that are not plain MF2.
            return inputSystemModel.IsMf2() || inputSystemModel.IsMf2HighCop();
        }

        //MF2
        private static bool IsMf2 (SystemModel inputSystemModel)
        {
            // Plain MF2 only. MaxPipeLength gives it 500 directly, while high COP goes through
            // IsExceptionModels.
            return inputSystemModel.IsMf2();
        }

        /// <summary>
        /// The TSystem high-COP test guards the IsExceptionCombinations child in
        /// MaxAllowedRefrigerant.
        /// </summary>
        private static bool IsMf2HighCop(TSystem inputSystem)
        {
            // Delegates to the TSystem's IsMf2HighCop.
            return inputSystem.IsMf2HighCop();
        }

        /// <summary>
        /// The TSystem plain-MF2 overload is not referenced by any table built in this class.
        /// </summary>
        private static bool IsMf2(TSystem inputSystem)
        {
            // Delegates to the TSystem's IsMf2.
            return inputSystem.IsMf2();
        }

        /// <summary>
        /// The SystemModel high-COP overload, bound by the IsMf2HighCop node in MaxPipeLength.
        /// </summary>
        private static bool IsMf2HighCop(SystemModel inputSystemModel)
        {
            // Delegates to the SystemModel's IsMf2HighCop.
            return inputSystemModel.IsMf2HighCop();
        }

        /// <summary>
        /// The TSystem version of the all-MF2 test, the root of AdditionalRefrigerantChanrge and
        /// the count-based MaxAllowedRefrigerant branch.
        /// </summary>
        private static bool IsAllMf2Series(TSystem tSystem)
        {
            // The same two tests as the SystemModel overload, run on the TSystem.
            return tSystem.IsMf2() || tSystem.IsMf2HighCop();
        }

        /// <summary>
        /// This is the exact complement of IsExceptionCombinations. Here the summed outdoor HP must
        /// lie outside 24–30 inclusive; there it must lie inside. For example, a sum of 28 is not
        /// an exception model, while 22 or 32 is. If one bound is changed, change the other so the
        /// two stay consistent.
        /// </summary>
        private static bool IsExceptionModels (SystemModel inputSystemModel)
        {
            // outdoor.Data is dereferenced for every outdoor unit. An empty Outdoors list sums to
            // 0, which is below 24, so it counts as an exception model.
            var outdoorsHeatPower = inputSystemModel.Outdoors.Sum(outdoor => outdoor.Data.HP);

            // For example, 20 + 12 = 32 is greater than 30, so the method returns true.
            return outdoorsHeatPower < 24 || outdoorsHeatPower > 30;
        }

        /// <summary>
        /// Sums HP across all outdoor units, so a combination counts only by its total. For
        /// example, 12 + 16 = 28 qualifies, and both ends of the range, 24 and 30, are included.
        /// Cast&lt;TOutdoor&gt; throws if any outdoor unit is not a TOutdoor.
        /// </summary>
        private static bool IsExceptionCombinations(TSystem tSystem)
        {
            // Unlike IsExceptionModels, this reads the TSystem's OutdoorUnits through
            // OutdoorDataObject. An empty list sums to 0 and fails the range.
            var outdoorsHeatPower = tSystem.OutdoorUnits.Cast<TOutdoor>().Sum(outdoor => outdoor.OutdoorDataObject.HP);

            // Both comparisons are inclusive, so totals of 24.0 and 30.0 return true.
            return outdoorsHeatPower >= 24 && outdoorsHeatPower <= 30;
        }

        /// <summary>
        /// Classifies the total piping length into half-open bands: the lower bound is exclusive
        /// and the upper bound inclusive, so adjacent bands such as (100, 200] and (200, 300] never
        /// overlap. For example, a total of exactly 200 falls in the first band, and 200.1 falls in
        /// the second. A null upper bound means there is no ceiling, so only the lower bound is
        /// tested. A total at or below the smallest lower bound used by the callers (100) matches
        /// no band.
        /// </summary>
        private static bool IsTotalTubingLengthIsInRange(this TSystem tSystem, float lowerValue, float? upperValue)
        {
            // Each band test calls GetTotalPiping again. The AdditionalRefrigerantChanrge tree
            // calls this method with several bound pairs, so the total is recomputed on each call.
            var totalLength = tSystem.GetTotalPiping();

            // With no upper bound the test is strictly greater than the lower bound, so a total of
            // exactly 500 falls in the (400, 500] band rather than the open-ended one.
            if (upperValue == null)
                return lowerValue < totalLength;

            // The <= against the nullable upper bound is the lifted operator, and the bound is
            // known to be non-null at this point. A total of 250 with bounds 200 and 300 returns
            // true.
            if (lowerValue < totalLength && totalLength <= upperValue)
                return true;

            // Reached when the total lies outside the band, for example 150 with bounds 200 and
            // 300.
            return false;
        }

        //ALL GHP SERIES
        private static bool IsGhp(SystemModel inputSystemModel)
        {
            // GHP is tested for both pipe types here; tables that need a difference test ThreePipe
            // separately.
            return inputSystemModel.IsGhp();
        }

        /// <summary>
        /// The TSystem GHP test is the parent of the two-pipe and AHU/WHE leaves in the TSystem
        /// upper-limit table.
        /// </summary>
        private static bool IsGhp(TSystem tSystem)
        {
            // Delegates to the TSystem's IsGhp.
            return tSystem.IsGhp();
        }

        //ALL FSM (FSMulti)

        private static bool IsAllFsm(SystemModel inputSystemModel)
        {
            // Combines both FSM series. It is used only in MinCapacityRatioOfOuterDoor, where they
            // share 0.
            return inputSystemModel.IsFsm456() || inputSystemModel.IsFsm810();
        }

        //FSM456 series
        private static bool IsFsm456(SystemModel inputSystemModel)
        {
            // FSM456 has its own leaves in many system tables, including a 50 total sub-pipe
            // length.
            return inputSystemModel.IsFsm456();
        }

        //FSM810 series
        private static bool IsFsm810(SystemModel inputSystemModel)
        {
            // FSM810 appears in AdditionalCharge (190), the risers and the first-branch lengths.
            return inputSystemModel.IsFsm810();
        }


        //Capacity
        private static bool IsSplitSystemCapacity2HP(SystemModel inputSystemModel)
        {
            // Each split capacity filter counts extension units only when HasExtension returns
            // true, then compares the total with one exact figure through MathUtils.Equals. A 2.5
            // HP system satisfies only the 2_5HP filter, and 7 HP satisfies none of the eight.
            return MathUtils.Equals(inputSystemModel.GetOutdoorsHP(inputSystemModel.HasExtension()), 2F);
        }

        private static bool IsSplitSystemCapacity2_5HP(SystemModel inputSystemModel)
        {
            // 2.5F is exact in binary, so the literal itself carries no rounding.
            return MathUtils.Equals(inputSystemModel.GetOutdoorsHP(inputSystemModel.HasExtension()), 2.5F);
        }

        private static bool IsSplitSystemCapacity3HP(SystemModel inputSystemModel)
        {
            // 3 HP has its own leaf in both AHU split tables, AhuAirVoulumeLimits (720–1500) and
            // AhuFrontAreaLimits (0.27–0.41).
            return MathUtils.Equals(inputSystemModel.GetOutdoorsHP(inputSystemModel.HasExtension()), 3F);
        }

        private static bool IsSplitSystemCapacity4HP(SystemModel inputSystemModel)
        {
            // 4, 5 and 6 HP share one front-area range but have separate air-volume ranges.
            return MathUtils.Equals(inputSystemModel.GetOutdoorsHP(inputSystemModel.HasExtension()), 4F);
        }

        private static bool IsSplitSystemCapacity5HP(SystemModel inputSystemModel)
        {
            // 5 HP carries 1140–2100 in the air volume table.
            return MathUtils.Equals(inputSystemModel.GetOutdoorsHP(inputSystemModel.HasExtension()), 5F);
        }

        private static bool IsSplitSystemCapacity6HP(SystemModel inputSystemModel)
        {
            // 6 HP keeps the 1140 air volume minimum of 5 HP but raises the maximum to 2160.
            return MathUtils.Equals(inputSystemModel.GetOutdoorsHP(inputSystemModel.HasExtension()), 6F);
        }

        private static bool IsSplitSystemCapacity8HP(SystemModel inputSystemModel)
        {
            // 8 HP starts the pair of capacities whose air volume maxima jump to 3960 and 4440.
            return MathUtils.Equals(inputSystemModel.GetOutdoorsHP(inputSystemModel.HasExtension()), 8F);
        }

        private static bool IsSplitSystemCapacity10HP(SystemModel inputSystemModel)
        {
            // 10 HP is the highest split capacity with a filter here; anything larger satisfies
            // none of the eight.
            return MathUtils.Equals(inputSystemModel.GetOutdoorsHP(inputSystemModel.HasExtension()), 10F);
        }

        //All Split Series
        private static bool IsSplit(SystemModel inputSystemModel)
        {
            // The SystemModel overload, bound by IsSplit throughout the system tables.
            return inputSystemModel.IsSplit();
        }

        /// <summary>
        /// The indoor overload reads the attached SystemModel, so in the indoor tables IsSplit
        /// describes the system, not the indoor unit.
        /// </summary>
        private static bool IsSplit(IndoorModel indoorModel)
        {
            // A null SystemModel here throws NullReferenceException before IsSplit is reached.
            return indoorModel.SystemModel.IsSplit();
        }

        /// <summary>
        /// The TSystem overload; ChargelessTubingLengthForAdditionalCharge calls tSystem.IsSplit()
        /// directly instead of using it.
        /// </summary>
        private static bool IsSplit(TSystem tSystem)
        {
            // Delegates to the TSystem's IsSplit.
            return tSystem.IsSplit();
        }

        /// <summary>
        /// SystemModel exposes SplitSystemType as the enum, so it is compared with
        /// SplitSystemType.Double directly, while the TSystem tables cast the enum to int.
        /// </summary>
        private static bool IsSplitDouble(SystemModel inputSystemModel)
        {
            // True only for the double layout; single, triple and double twin are tested elsewhere
            // or not at all.
            return inputSystemModel.SplitSystemType == SplitSystemType.Double;
        }

        private static bool IsSplitTriple(SystemModel inputSystemModel)
        {
            // Triple is grouped with double and double twin in every table that uses it.
            return inputSystemModel.SplitSystemType == SplitSystemType.Triple;
        }

        private static bool IsSplitDoubleTwin(SystemModel inputSystemModel)
        {
            // Double twin alone keys SplitMaxIndoorBranchLength, SplitMaxDiff1 and the
            // second-branch difference.
            return inputSystemModel.SplitSystemType == SplitSystemType.DoubleTwin;
        }


        /// <summary>
        /// Big PACi keys split leaves such as 70 or 100 additional charge and 120 maximum pipe
        /// length.
        /// </summary>
        private static bool IsBigPACi(SystemModel inputSystemModel)
        {
            // Delegates to the SystemModel's IsBigPACi.
            return inputSystemModel.IsBigPACi();
        }

        /// <summary>
        /// A TSystem overload exists for each of big, standard and Elite PACi, because the TSystem
        /// tables test all three.
        /// </summary>
        private static bool IsBigPACi(TSystem inputSystem)
        {
            // Delegates to the TSystem's IsBigPACi.
            return inputSystem.IsBigPACi();
        }

        /// <summary>
        /// Standard PACi is grouped with Elite in most split limit tables.
        /// </summary>
        private static bool IsStandardPACi(SystemModel inputSystemModel)
        {
            // Delegates to the SystemModel's IsStandardPACi.
            return inputSystemModel.IsStandardPACi();
        }

        /// <summary>
        /// The TSystem standard-PACi test guards the small-outdoor refinements for chargeless
        /// length and diameter mapping.
        /// </summary>
        private static bool IsStandardPACi(TSystem inputSystem)
        {
            // Delegates to the TSystem's IsStandardPACi.
            return inputSystem.IsStandardPACi();
        }

        /// <summary>
        /// Elite PACi leaves are refined by the mini, small and medium outdoor HP bands.
        /// </summary>
        private static bool IsElitePACi(SystemModel inputSystemModel)
        {
            // Delegates to the SystemModel's IsElitePACi.
            return inputSystemModel.IsElitePACi();
        }

        /// <summary>
        /// The TSystem Elite test carries the type-based chargeless lengths and the mini-outdoor
        /// diameter mapping.
        /// </summary>
        private static bool IsElitePACi(TSystem inputSystem)
        {
            // Delegates to the TSystem's IsElitePACi.
            return inputSystem.IsElitePACi();
        }

        /// <summary>
        /// The split outdoor size bands are contiguous: mini is at most 2 HP, small is above 2 up
        /// to 3, and medium is above 3 up to 6. For example, 2.5 HP is small and exactly 3 HP is
        /// still small. The total comes from the legacy model's outdoor units, not from
        /// SystemModel.Outdoors.
        /// </summary>
        private static bool IsMiniSplitOutdoor(SystemModel inputSystemModel)
        {
            // Cast<TOutdoor> throws InvalidCastException if an outdoor unit is of another type.
            // The summed HP of an empty list is 0, which counts as mini.
            var outdoorsHeatPower = inputSystemModel.LegacyModel.OutdoorUnits.Cast<TOutdoor>().Sum(ou => ou.OutdoorDataObject.HP);
            // For example, two 1 HP units sum to 2, and 2 <= 2, so the system counts as mini.
            return outdoorsHeatPower <= 2;
        }

        /// <summary>
        /// Small covers the (2, 3] band of the legacy outdoor HP total.
        /// </summary>
        private static bool IsSmallSplitOutdoor(SystemModel inputSystemModel)
        {
            // Cast<TOutdoor> throws if any legacy outdoor unit is not a TOutdoor.
            var outdoorsHeatPower = inputSystemModel.LegacyModel.OutdoorUnits.Cast<TOutdoor>().Sum(ou => ou.OutdoorDataObject.HP);
            // The lower bound is strict, so exactly 2 HP counts as mini and never as small; the
            // mini and small filters cannot both be true for one system.
            return outdoorsHeatPower > 2 && outdoorsHeatPower <= 3;
        }
        
        /// <summary>
        /// Mirrors the SystemModel overload but reads the TSystem's own outdoor units. Keep the
        /// thresholds identical to that overload so both lookups classify a system the same way.
        /// </summary>
        private static bool IsMiniSplitOutdoor(TSystem inputSystem)
        {
            // Reads the TSystem's OutdoorUnits directly, the same list its other HP filters use.
            var outdoorsHeatPower = inputSystem.OutdoorUnits.Cast<TOutdoor>().Sum(ou => ou.OutdoorDataObject.HP);
            // An empty list sums to 0 and counts as mini, the same as in the SystemModel overload.
            return outdoorsHeatPower <= 2;
        }

        /// <summary>
        /// Uses the same (2, 3] band as the SystemModel overload.
        /// </summary>
        private static bool IsSmallSplitOutdoor(TSystem inputSystem)
        {
            // Cast<TOutdoor> throws if a unit of another type is in the list.
            var outdoorsHeatPower = inputSystem.OutdoorUnits.Cast<TOutdoor>().Sum(ou => ou.OutdoorDataObject.HP);
            // A 3.0 HP total is small here and in the SystemModel overload alike.
            return outdoorsHeatPower > 2 && outdoorsHeatPower <= 3;
        }

        /// <summary>
        /// Only a SystemModel overload exists for the medium band. Above 6 HP, none of the mini,
        /// small or medium filters match.
        /// </summary>
        private static bool IsMediumSplitOutdoor(SystemModel inputSystemModel)
        {
            // Sums the legacy outdoor units, as the mini and small SystemModel filters do.
            var outdoorsHeatPower = inputSystemModel.LegacyModel.OutdoorUnits.Cast<TOutdoor>().Sum(ou => ou.OutdoorDataObject.HP);
            // Exactly 6 HP is still medium, while 3 HP is small, not medium.
            return outdoorsHeatPower > 3 && outdoorsHeatPower <= 6;
        }

        /// <summary>
        /// True when the system has AHUs, WHE units, or both.
        /// </summary>
        private static bool HasAhuWhe(SystemModel inputSystemModel)
        {
            // In the upper-limit table this lowers GHP to 130, alongside two-pipe GHP with more
            // than one outdoor unit.
            return inputSystemModel.HasAHUs() || inputSystemModel.HasWhe();
        }

        /// <summary>
        /// The TSystem counterpart, bound through the lambda in the TSystem upper-limit table.
        /// </summary>
        private static bool HasAhuWhe(TSystem tSystem)
        {
            // Uses the TSystem's HasAhus and HasWhe.
            return tSystem.HasAhus() || tSystem.HasWhe();
        }

        /// <summary>
        /// The parameter is ignored; the result comes only from the application-wide
        /// LimitCapacityRatioRange flag. This is why the TSystem table can call it with null.
        /// </summary>
        private static bool IsSpecialLimitRestriction(SystemModel systemModel = null)
        {
            // TSApplication.Instance is read each time the filter runs, so it must be available at
            // lookup time.
            return TSApplication.Instance.LimitCapacityRatioRange;
        }

        /// <summary>
        /// Always returns true, so each table's final DefaultValue entry is its catch-all. These
        /// entries are placed after all the specific siblings.
        /// </summary>
        private static bool DefaultValue(SystemModel inputSystemModel)
        {
            // inputSystemModel is unused; the three overloads exist only to match the three
            // subject types.
            return true;
        }

        /// <summary>
        /// The TSystem version of the catch-all filter.
        /// </summary>
        private static bool DefaultValue(TSystem tSystem)
        {
            // Always true, whatever the system.
            return true;
        }

        /// <summary>
        /// The indoor version of the catch-all filter, used at the end of every indoor table except
        /// GroupWireConnection's FSM leaf.
        /// </summary>
        private static bool DefaultValue(IndoorModel indoorModel)
        {
            // Always true for any indoor model, including one with no system.
            return true;
        }

        #endregion
        #region TSystem method filters
        //TSystem filters
        private static bool Is30Hp2WayGhpOutdoor(SystemModel inputSystemModel)
        {
            // The model string is compared case-insensitively and invariantly, so a lowercase
            // entry in the unit data still matches. Only two-pipe systems qualify.
            return  !inputSystemModel.ThreePipe &&
                                    inputSystemModel.LegacyModel.OutdoorUnits.Cast<TOutdoor>().Any(outdoorModel => outdoorModel.Model.Equals("U-30GE2E5", StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// The TSystem version reads the threePipe field of the TSystem.
        /// </summary>
        private static bool Is30Hp2WayGhpOutdoor(TSystem tSystem)
        {
            // Any() stops at the first unit whose model matches. Cast<TOutdoor> throws if a unit
            // of another type is reached first, and a null Model throws NullReferenceException.
            return  !tSystem.threePipe &&
                                    tSystem.OutdoorUnits.Cast<TOutdoor>().Any(outdoorModel => outdoorModel.Model.Equals("U-30GE2E5", StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Counts every legacy outdoor unit regardless of type; only two-pipe systems qualify.
        /// </summary>
        private static bool IsGhp2WayMoreThanOneOutdoor(SystemModel inputSystemModel)
        {
            // Count > 1 needs two or more legacy outdoor units. A two-pipe GHP with one U-30GE2E5
            // unit fails this test, has neither AHUs nor WHE, and satisfies Is30Hp2WayGhpOutdoor,
            // which carries 170.
            return !inputSystemModel.ThreePipe && inputSystemModel.LegacyModel.OutdoorUnits.Count>1;
        }

        /// <summary>
        /// The TSystem version counts tSystem.OutdoorUnits.
        /// </summary>
        private static bool IsGhp2WayMoreThanOneOutdoor(TSystem tSystem)
        {
            // A three-pipe TSystem fails at once, whatever its unit count.
            return !tSystem.threePipe && tSystem.OutdoorUnits.Count > 1;
        }

        #endregion
        #region IndoorModel method filters
        //IndoorModel filters
        private static bool IsAhu56(IndoorModel indoorModel)
        {
            // nominalCooling50High is read from indoorModel.Data, so Data must be non-null. Each
            // AHU size filter compares it with one float literal.
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 56F);
        }

        private static bool IsAhu84(IndoorModel indoorModel)
        {
            // 84 is shared by the ECOi 6N paths (20), the distance (1500) and the steps (30).
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 84F);
        }

        private static bool IsAhu112(IndoorModel indoorModel)
        {
            // 112 carries 40 steps, the largest ECOi 6N step count listed.
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 112F);
        }

        private static bool IsAhu140(IndoorModel indoorModel)
        {
            // 140 has a distance (4100) and an air volume (17500) but no diameter or step leaf.
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 140F);
        }

        private static bool IsAhu168(IndoorModel indoorModel)
        {
            // 168 has the largest ECOi 6N path count (30), distance (5000) and air volume (21000).
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 168F);
        }

        private static bool IsAhu5(IndoorModel indoorModel)
        {
            // 5 is the smallest split AHU size and has the lowest air volume, 620.
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 5F);
        }

        private static bool IsAhu6(IndoorModel indoorModel)
        {
            // 6 shares its path, step and diameter leaves with 5 but has its own distance and air
            // volume.
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 6F);
        }

        /// <summary>
        /// 7.1F and 12.5F are float literals; the stored capacity is compared through
        /// MathUtils.Equals rather than ==.
        /// </summary>
        private static bool IsAhu71(IndoorModel indoorModel)
        {
            // 7.1F is not exactly representable in binary, unlike 12.5F, 5F or 25F.
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 7.1F);
        }

        private static bool IsAhu10(IndoorModel indoorModel)
        {
            // Size 10 shares its leaves with 12.5 and 14 in the paths, steps and diameter tables.
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 10F);
        }

        private static bool IsAhu14(IndoorModel indoorModel)
        {
            // Size 14 carries an air volume of 1500.
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 14F);
        }

        private static bool IsAhu125(IndoorModel indoorModel)
        {
            // 12.5F is exact in binary.
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 12.5F);
        }

        private static bool IsAhu20(IndoorModel indoorModel)
        {
            // Size 20 is grouped with 25 in the diameter table (8.52).
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 20F);
        }

        private static bool IsAhu25(IndoorModel indoorModel)
        {
            // Size 25 is the largest split AHU size.
            return MathUtils.Equals(indoorModel.Data.nominalCooling50High, 25F);
        }

        /// <summary>
        /// Dereferences SystemModel, so an indoor model reaching these table filters needs an
        /// attached system.
        /// </summary>
        private static bool IsEcoi6N(IndoorModel indoorModel)
        {
            // IsEcoi6N is separate from IsAllEcoi; only the indoor AHU tables and
            // AhuAirVoulumeLimits use it.
            return indoorModel.SystemModel.IsEcoi6N();
        }

        private static bool IsGhp(IndoorModel indoorModel)
        {
            // The indoor GHP check reads the attached system, as IsEcoi6N does.
            return indoorModel.SystemModel.IsGhp();
        }

        /// <summary>
        /// The only indoor filter that reads neither SystemModel nor Data.
        /// </summary>
        private static bool IsAhuUnit(IndoorModel indoorModel)
        {
            // Reads the indoor model's own IsAhuUnit flag.
            return indoorModel.IsAhuUnit;
        }

        /// <summary>
        /// Counts outdoor HP including extensions (true). Only totals of exactly 16, 20 or 25 count
        /// as small and exactly 30 as big; other totals match neither.
        /// </summary>
        private static bool IsSmallGhpOutdoors(IndoorModel indoorModel)
        {
            // GetOutdoorsHP(true) always includes extensions here, unlike the split capacity
            // filters, which pass HasExtension(). A 25 HP total counts as small, and 26 HP
            // satisfies neither this filter nor the big one.
            var newOutdoorHp = indoorModel.SystemModel.GetOutdoorsHP(true);

            // Three exact totals, each compared through MathUtils.Equals.
            return MathUtils.Equals(newOutdoorHp, 16F) || MathUtils.Equals(newOutdoorHp, 20F) || MathUtils.Equals(newOutdoorHp, 25F);
        }

        /// <summary>
        /// Big means a total of exactly 30 HP with extensions counted.
        /// </summary>
        private static bool IsBigGhpOutdoors(IndoorModel indoorModel)
        {
            var newOutdoorHp = indoorModel.SystemModel.GetOutdoorsHP(true);

            // A 30 HP total gives the larger GHP values, such as 18 paths and 2500 distance.
            return MathUtils.Equals(newOutdoorHp, 30F);
        }

        #endregion
        #region OutdoorModel method filters

        //OutdoorModel filters
        private static bool IsMF2Outdoor(OutdoorModel indoorModel)
        {
            // Matches on the division's system-type code string, case-insensitively. Data and
            // division must be non-null.
            return indoorModel.Data.division.systemType.Equals("5_MF2", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Compares division.systemType with the fixed code case-insensitively, as IsMF2Outdoor
        /// does.
        /// </summary>
        private static bool IsECOi6NOutdoor(OutdoorModel indoorModel)
        {
            // Data.division and systemType must be non-null, or the call throws
            // NullReferenceException.
            return indoorModel.Data.division.systemType.Equals("6_1", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Prefers the attached system's flag. The unit's own division data is consulted only when
        /// the outdoor model has no system.
        /// </summary>
        private static bool IsFSMOutdoor(OutdoorModel outdoorModel)
        {
            // With a system attached, FsMulti is taken from the system even if the unit's own
            // division differs. Without one, Data.division must be non-null.
            return outdoorModel.SystemModel != null ? outdoorModel.SystemModel.FsMulti : outdoorModel.Data.division.IsFSMulti;
        }

        /// <summary>
        /// Uses the same fallback as IsFSMOutdoor, but for the split flag.
        /// </summary>
        private static bool IsSplitOutdoor(OutdoorModel outdoorModel)
        {
            // The system's SplitSystem flag wins; division.IsSplit is read only when no system is
            // attached.
            return outdoorModel.SystemModel != null ? outdoorModel.SystemModel.SplitSystem : outdoorModel.Data.division.IsSplit;
        }

        /// <summary>
        /// Same fallback pattern as the outdoor filters: the system flag first, then the indoor
        /// data's group.
        /// </summary>
        private static bool IsFSMIndoor(IndoorModel indoorModel)
        {
            // The indoor fallback calls group.IsFSMulti() as a method, where the outdoor filter
            // reads division.IsFSMulti as a property.
            return indoorModel.SystemModel != null ? indoorModel.SystemModel.FsMulti : indoorModel.Data.division.group.IsFSMulti();
        }

        #endregion
    }
}
