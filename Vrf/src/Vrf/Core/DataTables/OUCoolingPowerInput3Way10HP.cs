using System;

namespace Vrf.Core.DataTables
{
    internal class OUCoolingPowerInput3Way10HP : TableBase
    {
        /// <summary>
        /// Fills Comment and Data once, at construction. Nothing here computes or interpolates.
        /// Lookup and any bounds handling belong to whatever reads Data through TableBase.
        /// </summary>
        public OUCoolingPowerInput3Way10HP()
        {
            //Các cột dữ liệu tham khảo
            this.Comment = "FROM FILE ECO-i3WAY5ser_Capacity Table_Capacity Ratio 50-130_100309.xls";

            Single?[,,] arrData = new Single?[9, 13, 8]
                
                {
           
/*Hang0 */ {{/* Capacity Ratio % (Setting)*/    50,     16,  17,  18,  19,  20,  21,  22},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/-10, 1.07f, 1.25f,1.41f,  1.60f,  1.72f, 1.85f, 1.99f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ -5, 1.08f, 1.27f, 1.43f, 1.62f,1.74f,1.87f,2.01f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 0, 1.11f,1.30f,1.46f, 1.63f,1.77f, 1.93f,2.09f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 5, 1.14f, 1.33f, 1.49f,1.66f,1.84f,2.00f, 2.15f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 10, 1.22f, 1.36f, 1.52f, 1.68f,1.90f,2.09f, 2.31f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 15, 1.31f,1.46f, 1.62f, 1.74f,2.00f,2.28f,2.53f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 20, 1.43f, 1.58f,1.71f,1.87f,2.19f, 2.53f,2.85f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 25, 1.65f,1.81f,1.96f, 2.12f,2.47f, 2.95f, 3.03f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 30, 1.90f, 2.09f,2.31f,2.50f,3.04f, 3.10f,3.22f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 35, 2.25f, 2.57f,2.85f,3.17f, 3.26f,3.33f, 3.41f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 40, 2.79f, 3.10f,3.26f,3.33f,3.42f,3.52f, 3.59f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 43, 3.23f, 3.29f,3.36f,3.42f,3.52f, 3.61f,3.71f}},

/*Hang1 */ {{/* Capacity Ratio % (Setting)*/    60,     16,  17,  18,  19,  20,  21,  22},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/-10, 1.39f, 1.64f,1.84f,  2.09f,  2.25f, 2.42f, 2.60f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ -5, 1.41f, 1.66f, 1.86f, 2.11f,2.28f,2.44f,2.63f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 0, 1.45f,1.70f,1.90f, 2.13f,2.32f, 2.53f,2.73f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 5, 1.49f, 1.74f, 1.95f,2.17f,2.40f,2.61f, 2.82f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 10, 1.59f, 1.78f, 1.99f, 2.19f,2.48f,2.73f, 3.02f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 15, 1.72f,1.90f, 2.11f, 2.28f,2.61f,2.98f,3.31f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 20, 1.86f, 2.07f,2.24f,2.44f,2.86f, 3.31f,3.73f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 25, 2.15f,2.36f,2.57f, 2.77f,3.23f, 3.85f, 3.97f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 30, 2.48f, 2.73f,3.02f,3.27f,3.98f, 4.06f,4.21f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 35, 2.94f, 3.35f,3.73f,4.14f, 4.27f,4.35f, 4.46f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 40, 3.64f, 4.06f,4.27f,4.35f,4.47f,4.60f, 4.70f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 43, 4.22f, 4.31f,4.39f,4.47f,4.60f, 4.72f,4.85f}},

/*Hang2 */ {{/* Capacity Ratio % (Setting)*/    70,     16,  17,  18,  19,  20,  21,  22},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/-10, 1.72f, 2.03f,2.28f,  2.58f,  2.79f, 2.99f, 3.22f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ -5, 1.74f, 2.05f, 2.30f, 2.61f,2.81f,3.02f,3.25f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 0, 1.79f,2.10f,2.35f, 2.63f,2.86f, 3.12f,3.38f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 5, 1.84f, 2.15f, 2.40f,2.69f,2.97f,3.22f, 3.48f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 10, 1.97f, 2.20f, 2.46f, 2.71f,3.07f,3.38f, 3.73f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 15, 2.12f,2.35f, 2.61f, 2.81f,3.22f,3.68f,4.09f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 20, 2.30f, 2.56f,2.76f,3.02f,3.53f, 4.09f,4.60f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 25, 2.66f,2.92f,3.17f, 3.43f,3.99f, 4.76f, 4.90f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 30, 3.07f, 3.38f,3.73f,4.04f,4.91f, 5.01f,5.20f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 35, 3.63f, 4.14f,4.60f,5.12f, 5.27f,5.37f, 5.50f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 40, 4.50f, 5.01f,5.27f,5.37f,5.52f,5.68f, 5.81f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 43, 5.22f, 5.32f,5.42f,5.52f,5.68f, 5.83f,5.99f}},

/*Hang3 */ {{/* Capacity Ratio % (Setting)*/    80,     16,  17,  18,  19,  20,  21,  22},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/-10, 2.05f, 2.41f,2.71f,  3.07f,  3.32f, 3.56f, 3.83f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ -5, 2.07f, 2.44f, 2.74f, 3.11f,3.35f,3.59f,3.87f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 0, 2.13f,2.50f,2.80f, 3.14f,3.41f, 3.71f,4.02f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 5, 2.19f, 2.56f, 2.86f,3.20f,3.53f,3.84f, 4.14f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 10, 2.34f, 2.62f, 2.92f, 3.23f,3.65f,4.02f, 4.45f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 15, 2.53f,2.80f, 3.11f, 3.35f,3.84f,4.38f,4.87f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 20, 2.74f, 3.05f,3.29f,3.59f,4.20f, 4.87f,5.48f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 25, 3.17f,3.47f,3.78f, 4.08f,4.75f, 5.66f, 5.83f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 30, 3.65f, 4.02f,4.45f,4.81f,5.85f, 5.97f,6.19f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 35, 4.32f, 4.93f,5.48f,6.09f, 6.27f,6.39f, 6.55f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 40, 5.36f, 5.97f,6.27f,6.39f,6.58f,6.76f, 6.91f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 43, 6.21f, 6.33f,6.46f,6.58f,6.76f, 6.94f,7.13f}},

/*Hang4 */ {{/* Capacity Ratio % (Setting)*/    90,     16,  17,  18,  19,  20,  21,  22},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/-10, 2.41f, 2.83f,3.18f,  3.61f,  3.89f, 4.17f, 4.49f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ -5, 2.43f, 2.86f, 3.22f, 3.64f,3.93f,4.22f,4.54f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 0, 2.50f,2.93f,3.29f, 3.68f,4.00f, 4.36f,4.72f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 5, 2.57f, 3.00f, 3.36f,3.75f,4.14f,4.50f, 4.86f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 10, 2.75f, 3.07f, 3.43f, 3.79f,4.29f,4.72f, 5.22f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 15, 2.97f,3.29f, 3.64f, 3.93f,4.50f,5.14f,5.72f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 20, 3.22f, 3.57f,3.86f,4.22f,4.93f, 5.72f,6.43f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 25, 3.72f,4.07f,4.43f, 4.79f,5.57f, 6.65f, 6.85f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 30, 4.29f, 4.72f,5.22f,5.65f,6.86f, 7.00f,7.27f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 35, 5.07f, 5.79f,6.43f,7.15f, 7.36f,7.50f, 7.69f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 40, 6.29f, 7.00f,7.36f,7.50f,7.72f,7.93f, 8.11f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 43, 7.29f, 7.43f,7.57f,7.72f,7.93f, 8.15f,8.36f}},

/*Hang5 */ {{/* Capacity Ratio % (Setting)*/    100,     16,  17,  18,  19,  20,  21,  22},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/-10, 2.73f, 3.22f,3.62f,  4.10f,  4.42f, 4.74f, 5.10f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ -5, 2.76f, 3.25f, 3.65f, 4.14f,4.47f,4.79f,5.16f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 0, 2.84f,3.33f,3.74f, 4.18f,4.55f, 4.95f,5.36f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 5, 2.92f, 3.41f, 3.82f,4.26f,4.71f,5.12f, 5.52f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 10, 3.13f, 3.49f, 3.90f, 4.30f,4.87f,5.36f, 5.93f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 15, 3.37f,3.74f, 4.14f, 4.47f,5.12f,5.85f,6.50f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 20, 3.65f, 4.06f,4.38f,4.79f,5.60f, 6.50f,7.31f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 25, 4.22f,4.63f,5.03f, 5.44f,6.33f, 7.55f, 7.78f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 30, 4.87f, 5.36f,5.93f,6.41f,7.80f, 7.96f,8.26f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 35, 5.77f, 6.58f,7.31f,8.12f, 8.36f,8.53f, 8.74f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 40, 7.15f, 7.96f,8.36f,8.53f,8.77f,9.01f, 9.22f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 43, 8.28f, 8.44f,8.61f,8.77f,9.01f, 9.26f,9.50f}},

/*Hang6 */ {{/* Capacity Ratio % (Setting)*/    110,     16,  17,  18,  19,  20,  21,  22},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/-10, 2.78f, 3.27f,3.68f,  4.17f,  4.50f, 4.83f, 5.20f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ -5, 2.81f, 3.31f, 3.72f, 4.22f,4.55f,4.88f,5.25f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 0, 2.89f,3.39f,3.80f, 4.26f,4.63f, 5.04f,5.46f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 5, 2.98f, 3.47f, 3.89f,4.34f,4.79f,5.21f, 5.62f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 10, 3.18f, 3.55f, 3.97f, 4.38f,4.96f,5.46f, 6.03f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 15, 3.43f,3.80f, 4.22f, 4.55f,5.21f,5.95f,6.61f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 20, 3.72f, 4.13f,4.46f,4.88f,5.70f, 6.61f,7.44f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 25, 4.30f,4.71f,5.13f, 5.54f,6.45f, 7.69f, 7.92f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 30, 4.96f, 5.46f,6.03f,6.53f,7.94f, 8.10f,8.41f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 35, 5.87f, 6.70f,7.44f,8.27f, 8.51f,8.68f, 8.89f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 40, 7.27f, 8.10f,8.51f,8.68f,8.93f,9.18f, 9.38f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 43, 8.43f, 8.60f,8.76f,8.93f,9.18f, 9.42f,9.67f}},

/*Hang7 */ {{/* Capacity Ratio % (Setting)*/    120,     16,  17,  18,  19,  20,  21,  22},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/-10, 2.84f, 3.34f,3.76f,  4.26f,  4.60f, 4.93f, 5.31f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ -5, 2.87f, 3.38f, 3.80f, 4.31f,4.64f,4.98f,5.36f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 0, 2.96f,3.46f,3.88f, 4.35f,4.73f, 5.15f,5.57f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 5, 3.04f, 3.55f, 3.97f,4.43f,4.90f,5.32f, 5.74f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 10, 3.25f, 3.63f, 4.05f, 4.48f,5.07f,5.57f, 6.16f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 15, 3.50f,3.88f, 4.31f, 4.64f,5.32f,6.08f,6.76f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 20, 3.80f, 4.22f,4.56f,4.98f,5.83f, 6.76f,7.60f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 25, 4.39f,4.81f,5.24f, 5.66f,6.59f, 7.85f, 8.09f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 30, 5.07f, 5.57f,6.16f,6.67f,8.11f, 8.28f,8.59f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 35, 6.00f, 6.84f,7.60f,8.44f, 8.70f,8.87f, 9.09f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 40, 7.43f, 8.28f,8.70f,8.87f,9.12f,9.37f, 9.58f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 43, 8.61f, 8.78f,8.95f,9.12f,9.37f, 9.63f,9.88f}},

/*Hang8 */ {{/* Capacity Ratio % (Setting)*/    130,     16,  17,  18,  19,  20,  21,  22},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/-10, 2.88f, 3.39f,3.81f,  4.32f,  4.66f, 5.00f, 5.38f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ -5, 2.91f, 3.42f, 3.85f, 4.36f,4.71f,5.05f,5.43f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 0, 3.00f,3.51f,3.94f, 4.41f,4.79f, 5.22f,5.65f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 5, 3.08f, 3.59f, 4.02f,4.49f,4.96f,5.39f, 5.82f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 10, 3.30f, 3.68f, 4.11f, 4.54f,5.14f,5.65f, 6.25f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 15, 3.55f,3.94f, 4.36f, 4.71f,5.39f,6.16f,6.85f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 20, 3.85f, 4.28f,4.62f,5.05f,5.91f, 6.85f,7.70f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 25, 4.45f,4.88f,5.31f, 5.73f,6.68f, 7.96f, 8.20f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 30, 5.14f, 5.65f,6.25f,6.76f,8.22f, 8.39f,8.70f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 35, 6.08f, 6.93f,7.70f,8.56f, 8.82f,8.99f, 9.21f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 40, 7.53f, 8.39f,8.82f,8.99f,9.24f,9.50f, 9.71f},
            {/*(COOLING) INDOOR TEMPERATURE INLET [DB/WB deg. C]*/ 43, 8.73f, 8.90f,9.07f,9.24f,9.50f, 9.76f,10.01f}}

            };

            // Data holds this array object itself, with the header rows and key columns still
            // embedded. Consumers must skip index 0 on the second and third axes when they read
            // power values.
            this.Data = arrData;
        }
    }

}
