
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Power table for one outdoor/indoor pairing. Its layout matches
    /// CoolingPowerConsumptionU_140PEY1E8xS_140PU1E5, so code reading either table can use the same
    /// indices.
    /// </summary>
    class CoolingPowerConsumptionU_140PEY1E8xS_140PT2E5 : TableBase
    {
        /// <summary>
        /// All data is fixed at construction, and nothing here changes it afterwards.
        /// </summary>
        public CoolingPowerConsumptionU_140PEY1E8xS_140PT2E5()
        {
            // Names the source document for these values. It has no effect on any calculation.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The shape is [slab, row, column] = [5, 4, 6]. Each slab's [0,0] holds its condition
            // value (23, 25, 27, 29, 32). Row 0, columns 1..5 hold the temperature headers 25, 30,
            // 35, 40, 43. Rows 1..3, column 0 hold the headers 16, 19, 22. Every other cell is
            // power in kW. Example: slab 0, row 1 (16), column 3 (35) gives 4.63→5.29 kW at
            // [0,1,3]. Header cells and data cells share one array, so a reader must skip index 0
            // on both axes. The headers must stay ascending for interpolation between neighbours.
            float? [,,] T = new float?[5, 4, 6] {  
{//x=0
{//i1=0
new float?(23f),//o1=0
new float?(25f),//o1=1
new float?(30f),//o1=2
new float?(35f),//o1=3
new float?(40f),//o1=4
new float?(43f),//o1=5
},
{//i1=1
new float?(16f),//o1=0
new float?(4.63f),//o1=1
new float?(4.97f),//o1=2
new float?(5.29f),//o1=3
new float?(5.5f),//o1=4
new float?(4.49f),//o1=5
},
{//i1=2
new float?(19f),//o1=0
new float?(4.82f),//o1=1
new float?(5.18f),//o1=2
new float?(5.51f),//o1=3
new float?(5.73f),//o1=4
new float?(4.69f),//o1=5
},
{//i1=3
new float?(22f),//o1=0
new float?(4.99f),//o1=1
new float?(5.36f),//o1=2
new float?(5.7f),//o1=3
new float?(5.93f),//o1=4
new float?(4.85f),//o1=5
},
},
{//x=1
{//i1=0
new float?(25f),//o1=0
new float?(25f),//o1=1
new float?(30f),//o1=2
new float?(35f),//o1=3
new float?(40f),//o1=4
new float?(43f),//o1=5
},
{//i1=1
new float?(16f),//o1=0
new float?(4.7f),//o1=1
new float?(5.05f),//o1=2
new float?(5.38f),//o1=3
new float?(5.59f),//o1=4
new float?(4.57f),//o1=5
},
{//i1=2
new float?(19f),//o1=0
new float?(4.91f),//o1=1
new float?(5.27f),//o1=2
new float?(5.61f),//o1=3
new float?(5.83f),//o1=4
new float?(4.77f),//o1=5
},
{//i1=3
new float?(22f),//o1=0
new float?(5.08f),//o1=1
new float?(5.45f),//o1=2
new float?(5.8f),//o1=3
new float?(6.03f),//o1=4
new float?(4.93f),//o1=5
},
},
{ //x=2
{//i1=0
new float?(27f),//o1=0
new float?(25f),//o1=1
new float?(30f),//o1=2
new float?(35f),//o1=3
new float?(40f),//o1=4
new float?(43f),//o1=5
},
{//i1=1
new float?(16f),//o1=0
new float?(4.78f),//o1=1
new float?(5.14f),//o1=2
new float?(5.46f),//o1=3
new float?(5.68f),//o1=4
new float?(4.64f),//o1=5
},
{//i1=2
new float?(19f),//o1=0
new float?(4.99f),//o1=1
new float?(5.36f),//o1=2
new float?(5.7f),//o1=3
new float?(5.93f),//o1=4
new float?(4.85f),//o1=5
},
{//i1=3
new float?(22f),//o1=0
new float?(5.16f),//o1=1
new float?(5.54f),//o1=2
new float?(5.9f),//o1=3
new float?(6.13f),//o1=4
new float?(5.01f),//o1=5
},
}, 
{ //x=3
{//i1=0
new float?(29f),//o1=0
new float?(25f),//o1=1
new float?(30f),//o1=2
new float?(35f),//o1=3
new float?(40f),//o1=4
new float?(43f),//o1=5
},
{//i1=1
new float?(16f),//o1=0
new float?(4.79f),//o1=1
new float?(5.15f),//o1=2
new float?(5.48f),//o1=3
new float?(5.7f),//o1=4
new float?(4.66f),//o1=5
},
{//i1=2
new float?(19f),//o1=0
new float?(5f),//o1=1
new float?(5.37f),//o1=2
new float?(5.71f),//o1=3
new float?(5.94f),//o1=4
new float?(4.86f),//o1=5
},
{//i1=3
new float?(22f),//o1=0
new float?(5.17f),//o1=1
new float?(5.56f),//o1=2
new float?(5.91f),//o1=3
new float?(6.15f),//o1=4
new float?(5.02f),//o1=5
},
}, 
{ //x=4
{//i1=0
new float?(32f),//o1=0
new float?(25f),//o1=1
new float?(30f),//o1=2
new float?(35f),//o1=3
new float?(40f),//o1=4
new float?(43f),//o1=5
},{//i1=1
new float?(16f),//o1=0
new float?(4.81f),//o1=1
new float?(5.16f),//o1=2
new float?(5.49f),//o1=3
new float?(5.71f),//o1=4
new float?(4.67f),//o1=5
},{//i1=2
new float?(19f),//o1=0
new float?(5.01f),//o1=1
new float?(5.38f),//o1=2
new float?(5.73f),//o1=3
new float?(5.96f),//o1=4
new float?(4.87f),//o1=5
},{//i1=3
new float?(22f),//o1=0
new float?(5.19f),//o1=1
new float?(5.57f),//o1=2
new float?(5.93f),//o1=3
new float?(6.16f),//o1=4
new float?(5.04f),//o1=5
},
}

                    };
            // The whole array, headers included, becomes Data.
            this.Data = T;

        }
    }
}
