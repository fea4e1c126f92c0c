
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Power table for the second pairing. It has the same shape and the same header values as
    /// CoolingPowerConsumptionU_140PEY1E8xS_140PT2E5, and only the kW cells differ.
    /// </summary>
    class CoolingPowerConsumptionU_140PEY1E8xS_140PU1E5 : TableBase
    {
        /// <summary>
        /// The table is filled once, when the object is built.
        /// </summary>
        public CoolingPowerConsumptionU_140PEY1E8xS_140PU1E5()
        {
            // Records the source of these values and has no effect on any calculation.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The indexing is [slab, row, column]. Slab [0,0] holds 23..32, row 0 holds the
            // headers 25..43, and column 0 holds 16, 19, 22. The remaining cells are kW. Example:
            // [2,3,4] is slab 27, row 22, column 40, giving 6.46 kW. The slab, row and column
            // header values must match the other pairing's table exactly, so that both can be read
            // with the same lookup.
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
new float?(4.87f),//o1=1
new float?(5.23f),//o1=2
new float?(5.56f),//o1=3
new float?(5.79f),//o1=4
new float?(4.73f),//o1=5
},
{//i1=2
new float?(19f),//o1=0
new float?(5.08f),//o1=1
new float?(5.46f),//o1=2
new float?(5.8f),//o1=3
new float?(6.04f),//o1=4
new float?(4.93f),//o1=5
},
{//i1=3
new float?(22f),//o1=0
new float?(5.25f),//o1=1
new float?(5.64f),//o1=2
new float?(6f),//o1=3
new float?(6.25f),//o1=4
new float?(5.1f),//o1=5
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
new float?(4.95f),//o1=1
new float?(5.32f),//o1=2
new float?(5.66f),//o1=3
new float?(5.88f),//o1=4
new float?(4.81f),//o1=5
},
{//i1=2
new float?(19f),//o1=0
new float?(5.16f),//o1=1
new float?(5.55f),//o1=2
new float?(5.9f),//o1=3
new float?(6.14f),//o1=4
new float?(5.02f),//o1=5
},
{//i1=3
new float?(22f),//o1=0
new float?(5.34f),//o1=1
new float?(5.74f),//o1=2
new float?(6.11f),//o1=3
new float?(6.35f),//o1=4
new float?(5.19f),//o1=5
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
new float?(5.03f),//o1=1
new float?(5.41f),//o1=2
new float?(5.75f),//o1=3
new float?(5.98f),//o1=4
new float?(4.89f),//o1=5
},
{//i1=2
new float?(19f),//o1=0
new float?(5.25f),//o1=1
new float?(5.64f),//o1=2
new float?(6f),//o1=3
new float?(6.24f),//o1=4
new float?(5.1f),//o1=5
},
{//i1=3
new float?(22f),//o1=0
new float?(5.43f),//o1=1
new float?(5.83f),//o1=2
new float?(6.21f),//o1=3
new float?(6.46f),//o1=4
new float?(5.28f),//o1=5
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
new float?(5.05f),//o1=1
new float?(5.42f),//o1=2
new float?(5.77f),//o1=3
new float?(6f),//o1=4
new float?(4.9f),//o1=5
},
{//i1=2
new float?(19f),//o1=0
new float?(5.26f),//o1=1
new float?(5.65f),//o1=2
new float?(6.01f),//o1=3
new float?(6.26f),//o1=4
new float?(5.11f),//o1=5
},
{//i1=3
new float?(22f),//o1=0
new float?(5.44f),//o1=1
new float?(5.85f),//o1=2
new float?(6.22f),//o1=3
new float?(6.47f),//o1=4
new float?(5.29f),//o1=5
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
new float?(5.06f),//o1=1
new float?(5.43f),//o1=2
new float?(5.78f),//o1=3
new float?(6.01f),//o1=4
new float?(4.91f),//o1=5
},{//i1=2
new float?(19f),//o1=0
new float?(5.28f),//o1=1
new float?(5.67f),//o1=2
new float?(6.03f),//o1=3
new float?(6.27f),//o1=4
new float?(5.13f),//o1=5
},{//i1=3
new float?(22f),//o1=0
new float?(5.46f),//o1=1
new float?(5.86f),//o1=2
new float?(6.24f),//o1=3
new float?(6.49f),//o1=4
new float?(5.3f),//o1=5
},
}

                    };
            // Headers and kW values are stored together in Data.
            this.Data = T;

        }
    }
}
