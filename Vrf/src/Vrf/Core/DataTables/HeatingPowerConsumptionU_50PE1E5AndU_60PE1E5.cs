/*
 * Holds fixed lookup tables, one class per pairing named in the class name, each deriving from
 * TableBase and setting its inherited Comment and Data in the constructor. Every table shares one
 * layout: a single outer block, tagged in its comment as (Ti_W,To_WB) = (0, -5), holding four rows
 * of six cells. Row 0 is a header whose first cell is 0 and whose other five cells are the column
 * keys -5, 0, 6, 10 and 15. Rows 1 to 3 start with a row key of 16, 20 or 24 and carry five
 * readings under those columns. No class holds logic beyond setting these two values, so any
 * lookup behaviour comes from TableBase.
 */
namespace Vrf.Core.DataTables {
    /// <summary>
    /// The base constructor runs first, so the values assigned below replace whatever TableBase put
    /// in Comment and Data.
    /// </summary>
    class HeatingPowerConsumptionU_50PE1E5xS_50PK1E5 : TableBase {
        public HeatingPowerConsumptionU_50PE1E5xS_50PK1E5() : base() {
            // Every table here carries the same source string, so Comment cannot tell the tables
            // apart; only the class can.
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            // The declared dimensions must match the initializer exactly or the compiler rejects
            // it, and integer literals such as -5 or 16 convert to float implicitly. As a worked
            // read, Data[0,2,3] is 2.45: block 0, the row keyed 20, and column index 3, whose
            // header cell holds 6.
            Data = new float?[1,4,6]{
                { /* (Ti_W,To_WB) = (0, -5) */
                    { 0f, -5, 0, 6, 10, 15f}, /* drive freq=0 */
                    { 16, 1.91f, 1.96f, 2.33f, 2.79f, 2.67f}, /* drive freq=16 */
                    { 20, 2.01f, 2.06f, 2.45f, 2.93f, 2.81f}, /* drive freq=20 */
                    { 24, 2.07f, 2.13f, 2.52f, 3.02f, 2.89f} /* drive freq=24 */
                }
            };
        }
    }
    /// <summary>
    /// Same header row and row keys as the table above; only the five readings in each row differ.
    /// </summary>
    class HeatingPowerConsumptionU_50PE1E5xS_50PN1E5 : TableBase {
        public HeatingPowerConsumptionU_50PE1E5xS_50PN1E5() : base() {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            Data = new float?[1,4,6]{
                { /* (Ti_W,To_WB) = (0, -5) */
                    { 0f, -5, 0, 6, 10, 15f}, /* drive freq=0 */
                    { 16, 1.96f, 2.02f, 2.39f, 2.87f, 2.75f}, /* drive freq=16 */
                    { 20, 2.07f, 2.12f, 2.52f, 3.02f, 2.89f}, /* drive freq=20 */
                    { 24, 2.13f, 2.19f, 2.6f, 3.11f, 2.98f} /* drive freq=24 */
                }
            };
        }
    }
    /// <summary>
    /// In each column the readings rise with the row key; for example, the column keyed 6 goes
    /// 2.47, 2.6 and 2.68 for keys 16, 20 and 24.
    /// </summary>
    class HeatingPowerConsumptionU_50PE1E5xS_50PT1E5 : TableBase {
        public HeatingPowerConsumptionU_50PE1E5xS_50PT1E5() : base() {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            Data = new float?[1,4,6]{
                { /* (Ti_W,To_WB) = (0, -5) */
                    { 0f, -5, 0, 6, 10, 15f}, /* drive freq=0 */
                    { 16, 2.03f, 2.08f, 2.47f, 2.96f, 2.83f}, /* drive freq=16 */
                    { 20, 2.13f, 2.19f, 2.6f, 3.11f, 2.98f}, /* drive freq=20 */
                    { 24, 2.2f, 2.26f, 2.68f, 3.21f, 3.07f} /* drive freq=24 */
                }
            };
        }
    }
    /// <summary>
    /// This table and the next one hold identical values cell for cell.
    /// </summary>
    class HeatingPowerConsumptionU_50PE1E5xS_50PT2E5 : TableBase {
        public HeatingPowerConsumptionU_50PE1E5xS_50PT2E5() : base() {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            Data = new float?[1,4,6]{
                { /* (Ti_W,To_WB) = (0, -5) */
                    { 0f, -5, 0, 6, 10, 15f}, /* drive freq=0 */
                    { 16, 1.79f, 1.84f, 2.19f, 2.62f, 2.51f}, /* drive freq=16 */
                    { 20, 1.89f, 1.94f, 2.3f, 2.75f, 2.64f}, /* drive freq=20 */
                    { 24, 1.94f, 2, 2.37f, 2.84f, 2.72f} /* drive freq=24 */
                }
            };
        }
    }
    /// <summary>
    /// Each constructor builds its own array, so editing this table leaves the identical one above
    /// unchanged, and the reverse.
    /// </summary>
    class HeatingPowerConsumptionU_50PE1E5xS_50PU1E5 : TableBase {
        public HeatingPowerConsumptionU_50PE1E5xS_50PU1E5() : base() {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            Data = new float?[1,4,6]{
                { /* (Ti_W,To_WB) = (0, -5) */
                    { 0f, -5, 0, 6, 10, 15f}, /* drive freq=0 */
                    { 16, 1.79f, 1.84f, 2.19f, 2.62f, 2.51f}, /* drive freq=16 */
                    { 20, 1.89f, 1.94f, 2.3f, 2.75f, 2.64f}, /* drive freq=20 */
                    { 24, 1.94f, 2, 2.37f, 2.84f, 2.72f} /* drive freq=24 */
                }
            };
        }
    }
    /// <summary>
    /// The readings climb up to the column keyed 10 and drop at 15, as in the other tables of this
    /// group.
    /// </summary>
    class HeatingPowerConsumptionU_50PE1E5xS_50PY1E5 : TableBase {
        public HeatingPowerConsumptionU_50PE1E5xS_50PY1E5() : base() {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            Data = new float?[1,4,6]{
                { /* (Ti_W,To_WB) = (0, -5) */
                    { 0f, -5, 0, 6, 10, 15f}, /* drive freq=0 */
                    { 16, 2f, 2.06f, 2.44f, 2.92f, 2.8f}, /* drive freq=16 */
                    { 20, 2.11f, 2.17f, 2.57f, 3.08f, 2.95f}, /* drive freq=20 */
                    { 24, 2.17f, 2.23f, 2.65f, 3.17f, 3.04f} /* drive freq=24 */
                }
            };
        }
    }
    /// <summary>
    /// In this group the readings peak at the column keyed 0 or 6 and fall toward 15; for example,
    /// the row keyed 16 runs 2.54, 2.55, 2.55, 2.42 and 2.27.
    /// </summary>
    class HeatingPowerConsumptionU_60PE1E5xCZ_280PAH1 : TableBase {
        public HeatingPowerConsumptionU_60PE1E5xCZ_280PAH1() : base() {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            Data = new float?[1,4,6]{
                { /* (Ti_W,To_WB) = (0, -5) */
                    { 0f, -5, 0, 6, 10, 15f}, /* drive freq=0 */
                    { 16, 2.54f, 2.55f, 2.55f, 2.42f, 2.27f}, /* drive freq=16 */
                    { 20, 2.61f, 2.63f, 2.59f, 2.46f, 2.31f}, /* drive freq=20 */
                    { 24, 2.69f, 2.71f, 2.62f, 2.5f, 2.34f} /* drive freq=24 */
                }
            };
        }
    }
    /// <summary>
    /// Holds the same values as the next class, just as this group's first table matches its last.
    /// </summary>
    class HeatingPowerConsumptionU_60PE1E5xS_60PF1E5 : TableBase {
        public HeatingPowerConsumptionU_60PE1E5xS_60PF1E5() : base() {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            Data = new float?[1,4,6]{
                { /* (Ti_W,To_WB) = (0, -5) */
                    { 0f, -5, 0, 6, 10, 15f}, /* drive freq=0 */
                    { 16, 2.43f, 2.45f, 2.44f, 2.32f, 2.17f}, /* drive freq=16 */
                    { 20, 2.51f, 2.52f, 2.48f, 2.36f, 2.21f}, /* drive freq=20 */
                    { 24, 2.58f, 2.6f, 2.52f, 2.4f, 2.25f} /* drive freq=24 */
                }
            };
        }
    }
    /// <summary>
    /// Identical to the table above in every cell, so a correction to one must be repeated in the
    /// other.
    /// </summary>
    class HeatingPowerConsumptionU_60PE1E5xS_60PK1E5 : TableBase {
        public HeatingPowerConsumptionU_60PE1E5xS_60PK1E5() : base() {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            Data = new float?[1,4,6]{
                { /* (Ti_W,To_WB) = (0, -5) */
                    { 0f, -5, 0, 6, 10, 15f}, /* drive freq=0 */
                    { 16, 2.43f, 2.45f, 2.44f, 2.32f, 2.17f}, /* drive freq=16 */
                    { 20, 2.51f, 2.52f, 2.48f, 2.36f, 2.21f}, /* drive freq=20 */
                    { 24, 2.58f, 2.6f, 2.52f, 2.4f, 2.25f} /* drive freq=24 */
                }
            };
        }
    }
    /// <summary>
    /// Repeats the values of the first table in this group cell for cell.
    /// </summary>
    class HeatingPowerConsumptionU_60PE1E5xS_60PN1E5 : TableBase {
        public HeatingPowerConsumptionU_60PE1E5xS_60PN1E5() : base() {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            Data = new float?[1,4,6]{
                { /* (Ti_W,To_WB) = (0, -5) */
                    { 0f, -5, 0, 6, 10, 15f}, /* drive freq=0 */
                    { 16, 2.54f, 2.55f, 2.55f, 2.42f, 2.27f}, /* drive freq=16 */
                    { 20, 2.61f, 2.63f, 2.59f, 2.46f, 2.31f}, /* drive freq=20 */
                    { 24, 2.69f, 2.71f, 2.62f, 2.5f, 2.34f} /* drive freq=24 */
                }
            };
        }
    }
}
