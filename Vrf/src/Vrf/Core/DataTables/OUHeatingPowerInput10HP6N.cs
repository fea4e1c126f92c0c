/*
 * Supplies one fixed data table. The constructor fills a three-dimensional nullable-float array of
 * heating input power in kW, then stores it through the Comment and Data members inherited from
 * TableBase, along with a note naming the source document. Nothing here interpolates or searches.
 * The row and column headers are kept inside the array itself rather than in separate axis arrays,
 * so any code reading Data has to follow the layout described at the array declaration. The type
 * holds no other state, so constructing it is all that is needed before the table can be read.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Because the class is internal, only code in the same assembly can construct it. All of its
    /// content is set up in the constructor, and both members it writes come from TableBase.
    /// </summary>
    internal class OUHeatingPowerInput10HP6N : TableBase
    {
        /// <summary>
        /// Each construction builds a new array from the literal below and assigns it. The extra
        /// pair of braces inside the region limits the local c to that block. Comment is set before
        /// Data, but neither assignment depends on the other here.
        /// </summary>
        public OUHeatingPowerInput10HP6N()
        {
            // Records the file name of the document the figures come from. It is plain text, and
            // nothing else in this constructor reads it.
            Comment = "TD831159-01_captable2way6Nstandard.pdf";

            #region varsion 0
            {
                // The dimensions are [11, 14, 8]. The first index picks a block. In each block,
                // row 0 holds the block's key in column 0 (30 to 130 in steps of 10) and the
                // indoor temperatures 15, 17, 19, 20, 21, 23 and 25 in columns 1 to 7. Rows 1 to
                // 13 each hold an outdoor temperature in column 0, from -25 up to 15, and the
                // input power in kW for each indoor temperature in columns 1 to 7. For example,
                // c[2,7,4] is block 50, outdoor 0.0, indoor 20.0, which gives 3.10.
                float?[,/*outdoor temperature*/,/*indoor temperature*/] c = new float?[,,]
                {
                    { // outdoor temperature
                        { // [8 indoor temperature]
                            30.0f ,
                            15.0f, 17.0f, 19.0f, 20.0f, 21.0f, 23.0f, 25.0f
                        },
                        { // [2 Input power kW]
                            -25.0f ,
                            2.93f, 2.89f, 2.81f, 2.77f, 2.74f, 2.66f, 2.58f
                        },
                        { // [3 Input power kW]
                            -20.0f ,
                            2.76f, 2.73f, 2.69f, 2.66f, 2.61f, 2.53f, 2.44f
                        },
                        { // [4 Input power kW]
                            -15.0f ,
                            2.58f, 2.56f, 2.52f, 2.50f, 2.47f, 2.40f, 2.31f
                        },
                        { // [5 Input power kW]
                            -10.0f ,
                            2.37f, 2.34f, 2.31f, 2.30f, 2.27f, 2.22f, 2.12f
                        },
                        { // [6 Input power kW]
                            -5.0f ,
                            2.10f, 2.07f, 2.02f, 1.99f, 1.96f, 1.89f, 1.81f
                        },
                        { // [7 Input power kW]
                            -2.5f ,
                            1.90f, 1.87f, 1.84f, 1.81f, 1.78f, 1.73f, 1.67f
                        },
                        { // [8 Input power kW]
                            0.0f ,
                            1.70f, 1.68f, 1.65f, 1.64f, 1.62f, 1.57f, 1.52f
                        },
                        { // [9 Input power kW]
                            2.0f ,
                            1.54f, 1.54f, 1.52f, 1.51f, 1.49f, 1.46f, 1.41f
                        },
                        { // [A Input power kW]
                            5.0f ,
                            1.53f, 1.46f, 1.39f, 1.35f, 1.32f, 1.29f, 1.26f
                        },
                        { // [B Input power kW]
                            6.0f ,
                            1.53f, 1.46f, 1.39f, 1.35f, 1.32f, 1.25f, 1.21f
                        },
                        { // [10 Input power kW]
                            7.5f ,
                            1.53f, 1.46f, 1.39f, 1.35f, 1.32f, 1.25f, 1.18f
                        },
                        { // [C Input power kW]
                            10.0f ,
                            1.53f, 1.46f, 1.39f, 1.35f, 1.32f, 1.25f, 1.18f
                        },
                        { // [11 Input power kW]
                            15.0f ,
                            1.53f, 1.46f, 1.39f, 1.35f, 1.32f, 1.25f, 1.18f
                        },
                    },
                    { // outdoor temperature
                        { // [8 indoor temperature]
                            40.0f ,
                            15.0f, 17.0f, 19.0f, 20.0f, 21.0f, 23.0f, 25.0f
                        },
                        { // [2 Input power kW]
                            -25.0f ,
                            3.90f, 3.79f, 3.66f, 3.60f, 3.54f, 3.42f, 3.29f
                        },
                        { // [3 Input power kW]
                            -20.0f ,
                            3.70f, 3.62f, 3.51f, 3.45f, 3.39f, 3.26f, 3.12f
                        },
                        { // [4 Input power kW]
                            -15.0f ,
                            3.47f, 3.39f, 3.31f, 3.26f, 3.21f, 3.10f, 2.96f
                        },
                        { // [5 Input power kW]
                            -10.0f ,
                            3.21f, 3.14f, 3.06f, 3.02f, 2.97f, 2.88f, 2.77f
                        },
                        { // [6 Input power kW]
                            -5.0f ,
                            2.88f, 2.83f, 2.76f, 2.72f, 2.68f, 2.60f, 2.48f
                        },
                        { // [7 Input power kW]
                            -2.5f ,
                            2.69f, 2.64f, 2.58f, 2.55f, 2.50f, 2.40f, 2.27f
                        },
                        { // [8 Input power kW]
                            0.0f ,
                            2.49f, 2.43f, 2.36f, 2.31f, 2.27f, 2.17f, 2.07f
                        },
                        { // [9 Input power kW]
                            2.0f ,
                            2.28f, 2.23f, 2.17f, 2.13f, 2.09f, 2.01f, 1.92f
                        },
                        { // [A Input power kW]
                            5.0f ,
                            1.97f, 1.93f, 1.88f, 1.86f, 1.84f, 1.77f, 1.70f
                        },
                        { // [B Input power kW]
                            6.0f ,
                            1.91f, 1.84f, 1.80f, 1.77f, 1.75f, 1.70f, 1.64f
                        },
                        { // [10 Input power kW]
                            7.5f ,
                            1.91f, 1.81f, 1.72f, 1.67f, 1.63f, 1.59f, 1.54f
                        },
                        { // [C Input power kW]
                            10.0f ,
                            1.91f, 1.81f, 1.72f, 1.67f, 1.63f, 1.53f, 1.44f
                        },
                        { // [11 Input power kW]
                            15.0f ,
                            1.91f, 1.81f, 1.72f, 1.67f, 1.63f, 1.53f, 1.44f
                        },
                    },
                    { // outdoor temperature
                        { // [8 indoor temperature]
                            50.0f ,
                            15.0f, 17.0f, 19.0f, 20.0f, 21.0f, 23.0f, 25.0f
                        },
                        { // [2 Input power kW]
                            -25.0f ,
                            5.05f, 4.85f, 4.65f, 4.55f, 4.45f, 4.26f, 4.06f
                        },
                        { // [3 Input power kW]
                            -20.0f ,
                            4.85f, 4.65f, 4.45f, 4.35f, 4.25f, 4.06f, 3.86f
                        },
                        { // [4 Input power kW]
                            -15.0f ,
                            4.58f, 4.42f, 4.25f, 4.15f, 4.06f, 3.86f, 3.66f
                        },
                        { // [5 Input power kW]
                            -10.0f ,
                            4.26f, 4.11f, 3.95f, 3.87f, 3.79f, 3.62f, 3.44f
                        },
                        { // [6 Input power kW]
                            -5.0f ,
                            3.88f, 3.74f, 3.59f, 3.52f, 3.45f, 3.29f, 3.13f
                        },
                        { // [7 Input power kW]
                            -2.5f ,
                            3.65f, 3.52f, 3.39f, 3.32f, 3.25f, 3.10f, 2.96f
                        },
                        { // [8 Input power kW]
                            0.0f ,
                            3.39f, 3.28f, 3.16f, 3.10f, 3.03f, 2.90f, 2.72f
                        },
                        { // [9 Input power kW]
                            2.0f ,
                            3.17f, 3.06f, 2.95f, 2.89f, 2.82f, 2.67f, 2.52f
                        },
                        { // [A Input power kW]
                            5.0f ,
                            2.79f, 2.69f, 2.59f, 2.53f, 2.47f, 2.36f, 2.23f
                        },
                        { // [B Input power kW]
                            6.0f ,
                            2.65f, 2.57f, 2.47f, 2.42f, 2.37f, 2.26f, 2.14f
                        },
                        { // [10 Input power kW]
                            7.5f ,
                            2.45f, 2.37f, 2.30f, 2.25f, 2.20f, 2.11f, 2.00f
                        },
                        { // [C Input power kW]
                            10.0f ,
                            2.29f, 2.17f, 2.05f, 2.00f, 1.96f, 1.88f, 1.80f
                        },
                        { // [11 Input power kW]
                            15.0f ,
                            2.29f, 2.17f, 2.05f, 2.00f, 1.94f, 1.81f, 1.70f
                        },
                    },
                    { // outdoor temperature
                        { // [8 indoor temperature]
                            60.0f ,
                            15.0f, 17.0f, 19.0f, 20.0f, 21.0f, 23.0f, 25.0f
                        },
                        { // [2 Input power kW]
                            -25.0f ,
                            6.50f, 6.17f, 5.85f, 5.70f, 5.54f, 5.24f, 4.95f
                        },
                        { // [3 Input power kW]
                            -20.0f ,
                            6.21f, 5.89f, 5.58f, 5.43f, 5.28f, 4.98f, 4.69f
                        },
                        { // [4 Input power kW]
                            -15.0f ,
                            5.91f, 5.61f, 5.31f, 5.16f, 5.02f, 4.72f, 4.44f
                        },
                        { // [5 Input power kW]
                            -10.0f ,
                            5.58f, 5.30f, 5.02f, 4.88f, 4.74f, 4.46f, 4.18f
                        },
                        { // [6 Input power kW]
                            -5.0f ,
                            5.11f, 4.85f, 4.60f, 4.48f, 4.35f, 4.11f, 3.86f
                        },
                        { // [7 Input power kW]
                            -2.5f ,
                            4.83f, 4.60f, 4.36f, 4.24f, 4.12f, 3.89f, 3.65f
                        },
                        { // [8 Input power kW]
                            0.0f ,
                            4.53f, 4.31f, 4.09f, 3.98f, 3.87f, 3.65f, 3.43f
                        },
                        { // [9 Input power kW]
                            2.0f ,
                            4.26f, 4.06f, 3.85f, 3.75f, 3.64f, 3.43f, 3.21f
                        },
                        { // [A Input power kW]
                            5.0f ,
                            3.79f, 3.62f, 3.43f, 3.33f, 3.24f, 3.05f, 2.85f
                        },
                        { // [B Input power kW]
                            6.0f ,
                            3.62f, 3.46f, 3.28f, 3.19f, 3.10f, 2.92f, 2.73f
                        },
                        { // [10 Input power kW]
                            7.5f ,
                            3.36f, 3.22f, 3.06f, 2.98f, 2.90f, 2.73f, 2.57f
                        },
                        { // [C Input power kW]
                            10.0f ,
                            2.96f, 2.84f, 2.71f, 2.64f, 2.58f, 2.44f, 2.30f
                        },
                        { // [11 Input power kW]
                            15.0f ,
                            2.66f, 2.53f, 2.38f, 2.31f, 2.24f, 2.10f, 1.96f
                        },
                    },
                    { // outdoor temperature
                        { // [8 indoor temperature]
                            70.0f ,
                            15.0f, 17.0f, 19.0f, 20.0f, 21.0f, 23.0f, 25.0f
                        },
                        { // [2 Input power kW]
                            -25.0f ,
                            8.38f, 7.86f, 7.37f, 7.13f, 6.88f, 6.43f, 5.98f
                        },
                        { // [3 Input power kW]
                            -20.0f ,
                            7.94f, 7.46f, 6.99f, 6.76f, 6.53f, 6.09f, 5.67f
                        },
                        { // [4 Input power kW]
                            -15.0f ,
                            7.51f, 7.05f, 6.60f, 6.39f, 6.17f, 5.75f, 5.35f
                        },
                        { // [5 Input power kW]
                            -10.0f ,
                            7.07f, 6.64f, 6.21f, 6.01f, 5.81f, 5.41f, 5.02f
                        },
                        { // [6 Input power kW]
                            -5.0f ,
                            6.60f, 6.19f, 5.80f, 5.61f, 5.42f, 5.05f, 4.68f
                        },
                        { // [7 Input power kW]
                            -2.5f ,
                            6.27f, 5.89f, 5.51f, 5.33f, 5.15f, 4.80f, 4.45f
                        },
                        { // [8 Input power kW]
                            0.0f ,
                            5.90f, 5.54f, 5.19f, 5.02f, 4.85f, 4.52f, 4.19f
                        },
                        { // [9 Input power kW]
                            2.0f ,
                            5.57f, 5.24f, 4.92f, 4.75f, 4.59f, 4.28f, 3.96f
                        },
                        { // [A Input power kW]
                            5.0f ,
                            5.01f, 4.72f, 4.42f, 4.28f, 4.13f, 3.84f, 3.56f
                        },
                        { // [B Input power kW]
                            6.0f ,
                            4.79f, 4.52f, 4.24f, 4.10f, 3.96f, 3.69f, 3.41f
                        },
                        { // [10 Input power kW]
                            7.5f ,
                            4.47f, 4.22f, 3.96f, 3.84f, 3.71f, 3.46f, 3.20f
                        },
                        { // [C Input power kW]
                            10.0f ,
                            3.96f, 3.75f, 3.53f, 3.43f, 3.32f, 3.10f, 2.88f
                        },
                        { // [11 Input power kW]
                            15.0f ,
                            3.06f, 2.91f, 2.76f, 2.69f, 2.61f, 2.46f, 2.30f
                        },
                    },
                    { // outdoor temperature
                        { // [8 indoor temperature]
                            80.0f ,
                            15.0f, 17.0f, 19.0f, 20.0f, 21.0f, 23.0f, 25.0f
                        },
                        { // [2 Input power kW]
                            -25.0f ,
                            8.79f, 8.28f, 7.78f, 7.53f, 7.29f, 6.81f, 6.35f
                        },
                        { // [3 Input power kW]
                            -20.0f ,
                            8.99f, 8.47f, 7.96f, 7.70f, 7.45f, 6.95f, 6.47f
                        },
                        { // [4 Input power kW]
                            -15.0f ,
                            9.25f, 8.72f, 8.18f, 7.91f, 7.60f, 6.99f, 6.42f
                        },
                        { // [5 Input power kW]
                            -10.0f ,
                            8.92f, 8.29f, 7.68f, 7.38f, 7.10f, 6.54f, 6.00f
                        },
                        { // [6 Input power kW]
                            -5.0f ,
                            8.22f, 7.65f, 7.10f, 6.84f, 6.57f, 6.06f, 5.56f
                        },
                        { // [7 Input power kW]
                            -2.5f ,
                            7.86f, 7.33f, 6.80f, 6.55f, 6.30f, 5.81f, 5.34f
                        },
                        { // [8 Input power kW]
                            0.0f ,
                            7.50f, 6.98f, 6.48f, 6.24f, 5.99f, 5.52f, 5.07f
                        },
                        { // [9 Input power kW]
                            2.0f ,
                            7.10f, 6.62f, 6.14f, 5.91f, 5.68f, 5.24f, 4.80f
                        },
                        { // [A Input power kW]
                            5.0f ,
                            6.43f, 5.99f, 5.57f, 5.36f, 5.15f, 4.75f, 4.35f
                        },
                        { // [B Input power kW]
                            6.0f ,
                            6.17f, 5.76f, 5.35f, 5.15f, 4.95f, 4.56f, 4.19f
                        },
                        { // [10 Input power kW]
                            7.5f ,
                            5.78f, 5.39f, 5.02f, 4.83f, 4.65f, 4.29f, 3.93f
                        },
                        { // [C Input power kW]
                            10.0f ,
                            5.15f, 4.82f, 4.49f, 4.33f, 4.17f, 3.86f, 3.54f
                        },
                        { // [11 Input power kW]
                            15.0f ,
                            4.03f, 3.79f, 3.55f, 3.43f, 3.31f, 3.08f, 2.85f
                        },
                    },
                    { // outdoor temperature
                        { // [8 indoor temperature]
                            90.0f ,
                            15.0f, 17.0f, 19.0f, 20.0f, 21.0f, 23.0f, 25.0f
                        },
                        { // [2 Input power kW]
                            -25.0f ,
                            9.09f, 8.53f, 7.99f, 7.72f, 7.45f, 6.92f, 6.41f
                        },
                        { // [3 Input power kW]
                            -20.0f ,
                            9.27f, 8.71f, 8.15f, 7.87f, 7.60f, 7.06f, 6.53f
                        },
                        { // [4 Input power kW]
                            -15.0f ,
                            9.52f, 8.94f, 8.36f, 8.08f, 7.80f, 7.23f, 6.69f
                        },
                        { // [5 Input power kW]
                            -10.0f ,
                            9.85f, 9.25f, 8.66f, 8.36f, 8.06f, 7.48f, 6.91f
                        },
                        { // [6 Input power kW]
                            -5.0f ,
                            9.98f, 9.47f, 8.69f, 8.32f, 7.95f, 7.25f, 6.59f
                        },
                        { // [7 Input power kW]
                            -2.5f ,
                            9.75f, 8.99f, 8.27f, 7.93f, 7.58f, 6.93f, 6.30f
                        },
                        { // [8 Input power kW]
                            0.0f ,
                            9.21f, 8.52f, 7.85f, 7.53f, 7.21f, 6.60f, 6.01f
                        },
                        { // [9 Input power kW]
                            2.0f ,
                            8.78f, 8.13f, 7.51f, 7.21f, 6.91f, 6.32f, 5.75f
                        },
                        { // [A Input power kW]
                            5.0f ,
                            8.06f, 7.46f, 6.87f, 6.59f, 6.31f, 5.76f, 5.24f
                        },
                        { // [B Input power kW]
                            6.0f ,
                            7.76f, 7.17f, 6.61f, 6.34f, 6.07f, 5.55f, 5.05f
                        },
                        { // [10 Input power kW]
                            7.5f ,
                            7.28f, 6.74f, 6.22f, 5.97f, 5.71f, 5.23f, 4.75f
                        },
                        { // [C Input power kW]
                            10.0f ,
                            6.54f, 6.06f, 5.59f, 5.37f, 5.15f, 4.71f, 4.29f
                        },
                        { // [11 Input power kW]
                            15.0f ,
                            5.18f, 4.82f, 4.46f, 4.29f, 4.12f, 3.79f, 3.46f
                        },
                    },
                    { // outdoor temperature
                        { // [8 indoor temperature]
                            100.0f ,
                            15.0f, 17.0f, 19.0f, 20.0f, 21.0f, 23.0f, 25.0f
                        },
                        { // [2 Input power kW]
                            -25.0f ,
                            9.52f, 8.90f, 8.30f, 8.00f, 7.70f, 7.12f, 6.56f
                        },
                        { // [3 Input power kW]
                            -20.0f ,
                            9.68f, 9.06f, 8.45f, 8.15f, 7.85f, 7.25f, 6.68f
                        },
                        { // [4 Input power kW]
                            -15.0f ,
                            9.91f, 9.28f, 8.66f, 8.35f, 8.04f, 7.43f, 6.84f
                        },
                        { // [5 Input power kW]
                            -10.0f ,
                            9.98f, 9.58f, 8.95f, 8.63f, 8.31f, 7.69f, 7.07f
                        },
                        { // [6 Input power kW]
                            -5.0f ,
                            9.98f, 9.98f, 9.35f, 9.02f, 8.69f, 8.03f, 7.39f
                        },
                        { // [7 Input power kW]
                            -2.5f ,
                            9.98f, 9.98f, 9.59f, 9.25f, 8.92f, 8.25f, 7.42f
                        },
                        { // [8 Input power kW]
                            0.0f ,
                            9.98f, 9.98f, 9.48f, 9.04f, 8.61f, 7.80f, 7.03f
                        },
                        { // [9 Input power kW]
                            2.0f ,
                            9.98f, 9.84f, 8.99f, 8.59f, 8.20f, 7.45f, 6.74f
                        },
                        { // [A Input power kW]
                            5.0f ,
                            9.79f, 9.02f, 8.29f, 7.94f, 7.60f, 6.89f, 6.21f
                        },
                        { // [B Input power kW]
                            6.0f ,
                            9.48f, 8.76f, 8.04f, 7.68f, 7.33f, 6.64f, 5.99f
                        },
                        { // [10 Input power kW]
                            7.5f ,
                            9.00f, 8.27f, 7.58f, 7.24f, 6.91f, 6.27f, 5.66f
                        },
                        { // [C Input power kW]
                            10.0f ,
                            8.11f, 7.46f, 6.84f, 6.54f, 6.24f, 5.68f, 5.12f
                        },
                        { // [11 Input power kW]
                            15.0f ,
                            6.50f, 6.00f, 5.51f, 5.28f, 5.04f, 4.59f, 4.16f
                        },
                    },
                    { // outdoor temperature
                        { // [8 indoor temperature]
                            110.0f ,
                            15.0f, 17.0f, 19.0f, 20.0f, 21.0f, 23.0f, 25.0f
                        },
                        { // [2 Input power kW]
                            -25.0f ,
                            9.64f, 9.02f, 8.39f, 8.09f, 8.09f, 7.86f, 7.23f
                        },
                        { // [3 Input power kW]
                            -20.0f ,
                            9.80f, 9.16f, 8.54f, 8.23f, 8.23f, 8.00f, 7.36f
                        },
                        { // [4 Input power kW]
                            -15.0f ,
                            9.98f, 9.38f, 8.74f, 8.42f, 8.42f, 8.21f, 7.54f
                        },
                        { // [5 Input power kW]
                            -10.0f ,
                            9.98f, 9.68f, 9.03f, 8.71f, 8.71f, 8.49f, 7.80f
                        },
                        { // [6 Input power kW]
                            -5.0f ,
                            9.98f, 9.98f, 9.43f, 9.10f, 9.10f, 9.10f, 8.16f
                        },
                        { // [7 Input power kW]
                            -2.5f ,
                            9.98f, 9.98f, 9.68f, 9.35f, 9.35f, 9.35f, 8.37f
                        },
                        { // [8 Input power kW]
                            0.0f ,
                            9.98f, 9.98f, 9.94f, 9.46f, 9.46f, 8.91f, 8.01f
                        },
                        { // [9 Input power kW]
                            2.0f ,
                            9.98f, 9.98f, 9.42f, 8.99f, 8.99f, 8.49f, 7.66f
                        },
                        { // [A Input power kW]
                            5.0f ,
                            9.98f, 9.43f, 8.65f, 8.27f, 8.27f, 7.86f, 7.08f
                        },
                        { // [B Input power kW]
                            6.0f ,
                            9.93f, 9.15f, 8.40f, 8.03f, 8.03f, 7.60f, 6.84f
                        },
                        { // [10 Input power kW]
                            7.5f ,
                            9.45f, 8.69f, 7.94f, 7.58f, 7.58f, 7.17f, 6.45f
                        },
                        { // [C Input power kW]
                            10.0f ,
                            8.54f, 7.84f, 7.18f, 6.86f, 6.86f, 6.48f, 5.84f
                        },
                        { // [11 Input power kW]
                            15.0f ,
                            6.87f, 6.32f, 5.79f, 5.54f, 5.54f, 5.25f, 4.74f
                        },
                    },
                    { // outdoor temperature
                        { // [8 indoor temperature]
                            120.0f ,
                            15.0f, 17.0f, 19.0f, 20.0f, 21.0f, 23.0f, 25.0f
                        },
                        { // [2 Input power kW]
                            -25.0f ,
                            9.77f, 9.12f, 8.49f, 8.17f, 8.17f, 8.17f, 8.17f
                        },
                        { // [3 Input power kW]
                            -20.0f ,
                            9.91f, 9.27f, 8.63f, 8.31f, 8.31f, 8.31f, 8.31f
                        },
                        { // [4 Input power kW]
                            -15.0f ,
                            9.98f, 9.48f, 8.83f, 8.51f, 8.51f, 8.51f, 8.51f
                        },
                        { // [5 Input power kW]
                            -10.0f ,
                            9.98f, 9.78f, 9.12f, 8.79f, 8.79f, 8.79f, 8.79f
                        },
                        { // [6 Input power kW]
                            -5.0f ,
                            9.98f, 9.98f, 9.52f, 9.19f, 9.19f, 9.19f, 9.19f
                        },
                        { // [7 Input power kW]
                            -2.5f ,
                            9.98f, 9.98f, 9.78f, 9.43f, 9.43f, 9.43f, 9.43f
                        },
                        { // [8 Input power kW]
                            0.0f ,
                            9.98f, 9.98f, 9.98f, 9.72f, 9.72f, 9.72f, 9.05f
                        },
                        { // [9 Input power kW]
                            2.0f ,
                            9.98f, 9.98f, 9.85f, 9.38f, 9.38f, 9.38f, 8.64f
                        },
                        { // [A Input power kW]
                            5.0f ,
                            9.98f, 9.86f, 9.02f, 8.62f, 8.62f, 8.62f, 8.01f
                        },
                        { // [B Input power kW]
                            6.0f ,
                            9.98f, 9.55f, 8.75f, 8.36f, 8.36f, 8.36f, 7.73f
                        },
                        { // [10 Input power kW]
                            7.5f ,
                            9.88f, 9.10f, 8.32f, 7.93f, 7.93f, 7.93f, 7.30f
                        },
                        { // [C Input power kW]
                            10.0f ,
                            8.98f, 8.23f, 7.52f, 7.18f, 7.18f, 7.18f, 6.60f
                        },
                        { // [11 Input power kW]
                            15.0f ,
                            7.24f, 6.65f, 6.08f, 5.81f, 5.81f, 5.81f, 5.37f
                        },
                    },
                    { // outdoor temperature
                        { // [8 indoor temperature]
                            130.0f ,
                            15.0f, 17.0f, 19.0f, 20.0f, 21.0f, 23.0f, 25.0f
                        },
                        { // [2 Input power kW]
                            -25.0f ,
                            9.9f, 9.24f, 8.58f, 8.26f, 8.26f, 8.26f, 8.26f
                        },
                        { // [3 Input power kW]
                            -20.0f ,
                            9.98f, 9.38f, 8.72f, 8.39f, 8.39f, 8.39f, 8.39f
                        },
                        { // [4 Input power kW]
                            -15.0f ,
                            9.98f, 9.58f, 8.92f, 8.59f, 8.59f, 8.59f, 8.59f
                        },
                        { // [5 Input power kW]
                            -10.0f ,
                            9.98f, 9.88f, 9.21f, 8.87f, 8.87f, 8.87f, 8.87f
                        },
                        { // [6 Input power kW]
                            -5.0f ,
                            9.98f, 9.98f, 9.62f, 9.27f, 9.27f, 9.27f, 9.27f
                        },
                        { // [7 Input power kW]
                            -2.5f ,
                            9.98f, 9.98f, 9.88f, 9.52f, 9.52f, 9.52f, 9.52f
                        },
                        { // [8 Input power kW]
                            0.0f ,
                            9.98f, 9.98f, 9.98f, 9.82f, 9.82f, 9.82f, 9.82f
                        },
                        { // [9 Input power kW]
                            2.0f ,
                            9.98f, 9.98f, 9.98f, 9.82f, 9.82f, 9.82f, 9.82f
                        },
                        { // [A Input power kW]
                            5.0f ,
                            9.98f, 9.98f, 9.42f, 8.98f, 8.98f, 8.98f, 8.98f
                        },
                        { // [B Input power kW]
                            6.0f ,
                            9.98f, 9.97f, 9.12f, 8.71f, 8.71f, 8.71f, 8.71f
                        },
                        { // [10 Input power kW]
                            7.5f ,
                            9.98f, 9.49f, 8.69f, 8.29f, 8.29f, 8.29f, 8.29f
                        },
                        { // [C Input power kW]
                            10.0f ,
                            9.43f, 8.63f, 7.87f, 7.51f, 7.51f, 7.51f, 7.51f
                        },
                        { // [11 Input power kW]
                            15.0f ,
                            7.62f, 6.99f, 6.38f, 6.09f, 6.09f, 6.09f, 6.09f
                        },
                    },
                };

                // Hands the finished array to the inherited Data member. The axis values travel
                // with the data, so any edit must keep them in row 0 and column 0 of every block,
                // in the same rising order, and keep every row at eight entries. The compiler
                // rejects a literal that is not rectangular. The type allows null, but every cell
                // here has a value. The largest entry is 9.98, and it repeats across many cells
                // with low outdoor temperatures in blocks 90 to 130.
                Data = c;
            }
            #endregion
        }
    }
}
