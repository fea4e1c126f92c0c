/*
 * Builds a fixed cooling power consumption table by filling a three-dimensional nullable float
 * array in the constructor and handing it to the Data member of TableBase, together with a Comment
 * naming the source document. No lookup happens here; whatever reads Data decides how it is
 * searched.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_125PE1E5_8xS_45PF1E5x3 : TableBase
    {
        public CoolingPowerConsumptionU_125PE1E5_8xS_45PF1E5x3()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // C# rejects the initializer unless every nesting level matches these 5, 4 and 6
            // counts, so adding a slab, row or column means changing them too. In each slab, row 0
            // holds a slab key in column 0 (23, 25, 27, 29, 32) and the headings 25, 30, 35, 40,
            // 46. Rows 1 to 3 start with 16, 19 or 22 and then hold five values. Integer cells
            // convert implicitly to float?, and no cell is null.
            var d = new float?[5, 4, 6]
                        {
                            {
                                //0
                                {23, 25, 30, 35, 40, 46},
                                {16, 3.73f, 4.01f,  4.27f,  4.44f,  3.63f},
                                {19, 3.89f, 4.18f,  4.45f,  4.63f,  3.78f},
                                {22, 4.03f, 4.33f,  4.6f,   4.79f,  3.91f}
                            },
                            {
                                //1
                                {25, 25, 30, 35, 40, 46},
                                {16, 3.80f, 4.08f, 4.34f, 4.51f, 3.69f},
                                {19, 3.96f, 4.25f, 4.52f, 4.71f, 3.85f},
                                {22, 4.1f , 4.4f , 4.68f, 4.87f, 3.98f}
                            },
                            {
                                //2
                                {27, 25, 30, 35, 40, 46},
                                {16, 3.86f, 4.15f, 4.41f, 4.59f, 3.75f},
                                {19, 4.03f, 4.32f, 4.6f , 4.78f, 3.91f},
                                {22, 4.16f, 4.47f, 4.76f, 4.95f, 4.05f},      
                            },
                            {
                                //3
                                {29, 25, 30, 35, 40, 46},
                                {16, 3.87f, 4.16f, 4.42f, 4.6f , 3.76f},
                                {19, 4.03f, 4.33f, 4.61f, 4.8f , 3.92f},
                                {22, 4.17f, 4.48f, 4.77f, 4.96f, 4.06f}                                  
                            },
                            {
                                //4
                                {32, 25, 30, 35, 40, 46},
                                {16, 3.88f, 4.17f, 4.43f, 4.61f, 3.77f},
                                {19, 4.04f, 4.35f, 4.62f, 4.81f, 3.93f},
                                {22, 4.18f, 4.5f , 4.78f, 4.97f, 4.07f},    
                            },                          
                        };
            // Data is set last, after Comment, so the base class receives a fully built array.
            Data = d;
        }
    }
}
