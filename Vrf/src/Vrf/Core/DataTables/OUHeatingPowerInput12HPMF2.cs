/*
 * Builds a fixed three-dimensional grid of nullable floats and passes it to the TableBase base
 * class through its inherited Data member, along with a Comment string. The grid has 12 slices of
 * 14 rows by 8 columns. In each slice, row 0 holds a slice key in column 0 followed by seven
 * column keys. Rows 1 to 13 each hold a row key in column 0 followed by seven values. All the work
 * happens in the constructor, and this class performs no lookups itself, so the grid is only read
 * by code that receives it through Data.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declared internal, so it is visible only inside its own assembly. Comment and Data are not
    /// declared here, so both come from TableBase. Each instance owns the array built by its own
    /// constructor call, because the array is a local created fresh every time.
    /// </summary>
    internal class OUHeatingPowerInput12HPMF2 : TableBase
    {
        /// <summary>
        /// The constructor sets Comment first and Data last, and each call allocates a new array of
        /// 12 × 14 × 8 = 1344 elements. The slice keys run 20, 30 … 130 in steps of 10. In every
        /// slice, the row keys ascend through the same thirteen values, from -20 to 18. The column
        /// keys 15, 18, 20, 22, 24, 27 and 30 are repeated in row 0 of every slice. The element
        /// type is nullable, but no entry in this grid is null. The #region markers only fold the
        /// source in an editor. Their index ranges match real array positions, but they have no
        /// effect on the data.
        /// </summary>
        public OUHeatingPowerInput12HPMF2()
        {
            #region Table Data
            // Comment is a plain string naming a document file. Nothing in this class reads it
            // back, and it plays no part in the grid layout.
            Comment = "TD831170_3way6NMF2_captable_stand.pdf";
            // This is a rectangular initializer, so C# requires every slice to have exactly 14
            // rows and every row exactly 8 entries. Adding or dropping a single number anywhere is
            // a compile error rather than a silent shift of the remaining cells. Whole numbers
            // convert implicitly to float?. A decimal literal needs the f suffix, because a double
            // literal such as 2.5 does not convert implicitly to float? and will not compile.
            // Example: data[1,0,0] is 30, data[1,3,0] is -10 and data[1,0,3] is 20, so data[1,3,3]
            // = 2.87 is the value stored under slice key 30, row key -10 and column key 20.
            float?[,,] data = { 
                #region Table[0, 0, 0] ~ Table[0, 13, 7]
                {
                    #region Table[0, 0, 0] ~ Table[0, 2, 7]
                    {20,15,18,20,22,24,27,30},
                    {-20,2.49f,2.49f,2.46f,2.42f,2.35f,2.25f,2.14f},
                    {-15,2.33f,2.33f,2.31f,2.28f,2.21f,2.08f,1.91f},
                    #endregion

                    #region Table[0, 3, 0] ~ Table[0, 5, 7]
                    {-10,2.1f,2.07f,2.04f,2f,1.94f,1.85f,1.73f},
                    {-5,1.76f,1.75f,1.74f,1.72f,1.68f,1.62f,1.53f},
                    {-2.5f,1.6f,1.6f,1.6f,1.59f,1.56f,1.51f,1.44f},
                    #endregion

                    #region Table[0, 6, 0] ~ Table[0, 7, 7]
                    {0,1.58f,1.49f,1.46f,1.46f,1.45f,1.4f,1.35f},
                    {2,1.58f,1.49f,1.43f,1.37f,1.35f,1.33f,1.28f},
                    #endregion

                    #region Table[0, 8, 0] ~ Table[0, 13, 7]
                    {5,1.58f,1.49f,1.43f,1.37f,1.31f,1.22f,1.18f},
                    {6,1.58f,1.49f,1.43f,1.37f,1.31f,1.22f,1.15f},
                    {7.5f,1.58f,1.49f,1.43f,1.37f,1.31f,1.22f,1.12f},
                    {10,1.58f,1.49f,1.43f,1.37f,1.31f,1.22f,1.12f},
                    {15,1.58f,1.49f,1.43f,1.37f,1.31f,1.22f,1.12f},
                    {18,1.58f,1.49f,1.43f,1.37f,1.31f,1.22f,1.12f},
                    #endregion
                },
                #endregion
                #region Table[1, 0, 0] ~ Table[1, 13, 7]
                {
                    #region Table[1, 0, 0] ~ Table[1, 2, 7]
                    {30,15,18,20,22,24,27,30},
                    {-20,3.39f,3.35f,3.3f,3.24f,3.15f,2.98f,2.81f},
                    {-15,3.17f,3.14f,3.1f,3.05f,2.99f,2.83f,2.64f},
                    #endregion

                    #region Table[1, 3, 0] ~ Table[1, 5, 7]
                    {-10,2.9f,2.9f,2.87f,2.83f,2.76f,2.6f,2.38f},
                    {-5,2.58f,2.58f,2.53f,2.47f,2.39f,2.25f,2.08f},
                    {-2.5f,2.38f,2.35f,2.3f,2.26f,2.19f,2.08f,1.94f},
                    #endregion

                    #region Table[1, 6, 0] ~ Table[1, 7, 7]
                    {0,2.14f,2.12f,2.09f,2.06f,2.01f,1.92f,1.8f},
                    {2,2.06f,1.94f,1.93f,1.9f,1.87f,1.79f,1.69f},
                    #endregion

                    #region Table[1, 8, 0] ~ Table[1, 13, 7]
                    {5,2.06f,1.92f,1.83f,1.74f,1.66f,1.61f,1.53f},
                    {6,2.06f,1.92f,1.83f,1.74f,1.65f,1.55f,1.48f},
                    {7.5f,2.06f,1.92f,1.83f,1.74f,1.65f,1.52f,1.41f},
                    {10,2.06f,1.92f,1.83f,1.74f,1.65f,1.52f,1.39f},
                    {15,2.06f,1.92f,1.83f,1.74f,1.65f,1.52f,1.39f},
                    {18,2.06f,1.92f,1.83f,1.74f,1.65f,1.52f,1.39f},
                    #endregion
                },
                #endregion
                #region Table[2, 0, 0] ~ Table[2, 13, 7]
                {
                    #region Table[2, 0, 0] ~ Table[2, 2, 7]
                    {40,15,18,20,22,24,27,30},
                    {-20,4.45f,4.33f,4.23f,4.12f,3.96f,3.71f,3.46f},
                    {-15,4.18f,4.07f,3.98f,3.88f,3.77f,3.53f,3.27f},
                    #endregion

                    #region Table[2, 3, 0] ~ Table[2, 5, 7]
                    {-10,3.85f,3.76f,3.69f,3.6f,3.5f,3.31f,3.07f},
                    {-5,3.46f,3.38f,3.32f,3.25f,3.17f,2.96f,2.69f},
                    {-2.5f,3.24f,3.17f,3.11f,3.05f,2.94f,2.73f,2.49f},
                    #endregion

                    #region Table[2, 6, 0] ~ Table[2, 7, 7]
                    {0,2.98f,2.93f,2.87f,2.78f,2.68f,2.5f,2.3f},
                    {2,2.76f,2.69f,2.63f,2.56f,2.48f,2.33f,2.15f},
                    #endregion

                    #region Table[2, 8, 0] ~ Table[2, 13, 7]
                    {5,2.53f,2.35f,2.3f,2.25f,2.19f,2.08f,1.94f},
                    {6,2.53f,2.35f,2.23f,2.15f,2.1f,2.01f,1.87f},
                    {7.5f,2.53f,2.35f,2.23f,2.12f,2f,1.88f,1.78f},
                    {10,2.53f,2.35f,2.23f,2.12f,2f,1.81f,1.64f},
                    {15,2.53f,2.35f,2.23f,2.12f,2f,1.81f,1.64f},
                    {18,2.53f,2.35f,2.23f,2.12f,2f,1.81f,1.64f},
                    #endregion
                },
                #endregion
                #region Table[3, 0, 0] ~ Table[3, 13, 7]
                {
                    #region Table[3, 0, 0] ~ Table[3, 2, 7]
                    {50,15,18,20,22,24,27,30},
                    {-20,5.78f,5.5f,5.31f,5.08f,4.85f,4.5f,4.14f},
                    {-15,5.45f,5.19f,5.01f,4.82f,4.63f,4.27f,3.91f},
                    #endregion

                    #region Table[3, 3, 0] ~ Table[3, 5, 7]
                    {-10,5.06f,4.82f,4.67f,4.49f,4.31f,4.02f,3.68f},
                    {-5,4.58f,4.38f,4.24f,4.09f,3.92f,3.66f,3.37f},
                    {-2.5f,4.3f,4.12f,3.99f,3.85f,3.71f,3.45f,3.12f},
                    #endregion

                    #region Table[3, 6, 0] ~ Table[3, 7, 7]
                    {0,3.99f,3.84f,3.71f,3.59f,3.45f,3.18f,2.87f},
                    {2,3.73f,3.58f,3.48f,3.35f,3.2f,2.95f,2.68f},
                    #endregion

                    #region Table[3, 8, 0] ~ Table[3, 13, 7]
                    {5,3.26f,3.14f,3.05f,2.94f,2.83f,2.62f,2.4f},
                    {6,3.1f,2.99f,2.9f,2.82f,2.7f,2.52f,2.31f},
                    {7.5f,3.01f,2.79f,2.7f,2.62f,2.53f,2.37f,2.19f},
                    {10,3.01f,2.79f,2.63f,2.49f,2.34f,2.14f,1.99f},
                    {15,3.01f,2.79f,2.63f,2.49f,2.34f,2.12f,1.89f},
                    {18,3.01f,2.79f,2.63f,2.49f,2.34f,2.12f,1.89f},
                    #endregion
                },
                #endregion
                #region Table[4, 0, 0] ~ Table[4, 13, 7]
                {
                    #region Table[4, 0, 0] ~ Table[4, 2, 7]
                    {60,15,18,20,22,24,27,30},
                    {-20,7.41f,6.88f,6.53f,6.18f,5.85f,5.35f,4.86f},
                    {-15,7.03f,6.56f,6.24f,5.91f,5.58f,5.08f,4.6f},
                    #endregion

                    #region Table[4, 3, 0] ~ Table[4, 5, 7]
                    {-10,6.55f,6.12f,5.83f,5.55f,5.25f,4.8f,4.33f},
                    {-5,5.97f,5.59f,5.33f,5.08f,4.8f,4.4f,3.99f},
                    {-2.5f,5.63f,5.28f,5.04f,4.8f,4.55f,4.17f,3.78f},
                    #endregion

                    #region Table[4, 6, 0] ~ Table[4, 7, 7]
                    {0,5.26f,4.94f,4.72f,4.49f,4.26f,3.91f,3.5f},
                    {2,4.93f,4.64f,4.44f,4.23f,4.01f,3.65f,3.26f},
                    #endregion

                    #region Table[4, 8, 0] ~ Table[4, 13, 7]
                    {5,4.36f,4.12f,3.94f,3.76f,3.56f,3.25f,2.92f},
                    {6,4.15f,3.92f,3.77f,3.59f,3.41f,3.12f,2.81f},
                    {7.5f,3.84f,3.64f,3.5f,3.35f,3.19f,2.93f,2.65f},
                    {10,3.49f,3.22f,3.09f,2.96f,2.84f,2.63f,2.4f},
                    {15,3.49f,3.22f,3.04f,2.86f,2.69f,2.42f,2.15f},
                    {18,3.49f,3.22f,3.04f,2.86f,2.69f,2.42f,2.15f},
                    #endregion
                },
                #endregion
                #region Table[5, 0, 0] ~ Table[5, 13, 7]
                {
                    #region Table[5, 0, 0] ~ Table[5, 2, 7]
                    {70,15,18,20,22,24,27,30},
                    {-20,9.27f,8.49f,7.99f,7.49f,7.01f,6.31f,5.64f},
                    {-15,8.83f,8.09f,7.61f,7.13f,6.67f,5.99f,5.34f},
                    #endregion

                    #region Table[5, 3, 0] ~ Table[5, 5, 7]
                    {-10,8.35f,7.66f,7.21f,6.77f,6.31f,5.66f,5.01f},
                    {-5,7.66f,7.04f,6.63f,6.23f,5.82f,5.24f,4.67f},
                    {-2.5f,7.26f,6.67f,6.29f,5.9f,5.53f,4.97f,4.42f},
                    #endregion

                    #region Table[5, 6, 0] ~ Table[5, 7, 7]
                    {0,6.79f,6.26f,5.9f,5.55f,5.21f,4.68f,4.16f},
                    {2,6.38f,5.89f,5.56f,5.24f,4.91f,4.42f,3.91f},
                    #endregion

                    #region Table[5, 8, 0] ~ Table[5, 13, 7]
                    {5,5.69f,5.27f,4.99f,4.7f,4.4f,3.95f,3.49f},
                    {6,5.42f,5.03f,4.77f,4.5f,4.22f,3.79f,3.36f},
                    {7.5f,5.03f,4.68f,4.44f,4.2f,3.95f,3.57f,3.17f},
                    {10,4.39f,4.12f,3.92f,3.73f,3.52f,3.2f,2.86f},
                    {15,3.97f,3.65f,3.44f,3.24f,3.03f,2.71f,2.4f},
                    {18,3.97f,3.65f,3.44f,3.24f,3.03f,2.71f,2.4f},
                    #endregion
                },
                #endregion
                #region Table[6, 0, 0] ~ Table[6, 13, 7]
                {
                    #region Table[6, 0, 0] ~ Table[6, 2, 7]
                    {80,15,18,20,22,24,27,30},
                    {-20,9.71f,8.98f,8.49f,8f,7.51f,6.78f,6.08f},
                    {-15,9.97f,9.22f,8.71f,8.2f,7.69f,6.93f,6.15f},
                    #endregion

                    #region Table[6, 3, 0] ~ Table[6, 5, 7]
                    {-10,10.29f,9.34f,8.71f,8.09f,7.48f,6.61f,5.78f},
                    {-5,9.62f,8.72f,8.13f,7.55f,6.99f,6.18f,5.4f},
                    {-2.5f,9.15f,8.28f,7.73f,7.19f,6.65f,5.88f,5.14f},
                    #endregion

                    #region Table[6, 6, 0] ~ Table[6, 7, 7]
                    {0,8.59f,7.8f,7.27f,6.77f,6.27f,5.55f,4.85f},
                    {2,8.09f,7.36f,6.88f,6.4f,5.94f,5.26f,4.59f},
                    #endregion

                    #region Table[6, 8, 0] ~ Table[6, 13, 7]
                    {5,7.25f,6.61f,6.19f,5.77f,5.35f,4.74f,4.12f},
                    {6,6.92f,6.32f,5.93f,5.53f,5.14f,4.55f,3.97f},
                    {7.5f,6.44f,5.89f,5.54f,5.17f,4.81f,4.27f,3.74f},
                    {10,5.67f,5.21f,4.91f,4.6f,4.3f,3.84f,3.37f},
                    {15,4.45f,4.09f,3.85f,3.61f,3.38f,3.07f,2.74f},
                    {18,4.45f,4.09f,3.85f,3.61f,3.37f,3.01f,2.65f},
                    #endregion
                },
                #endregion
                #region Table[7, 0, 0] ~ Table[7, 13, 7]
                {
                    #region Table[7, 0, 0] ~ Table[7, 2, 7]
                    {90,15,18,20,22,24,27,30},
                    {-20,10.05f,9.26f,8.73f,8.19f,7.66f,6.86f,6.1f },
                    {-15,10.27f,9.48f,8.93f,8.39f,7.84f,7.02f,6.22f},
                    #endregion

                    #region Table[7, 3, 0] ~ Table[7, 5, 7]
                    {-10,10.59f,9.77f,9.22f,8.65f,8.08f,7.23f,6.38f},
                    {-5,11.01f,10.18f,9.59f,8.96f,8.22f,7.17f,6.17f},
                    {-2.5f,11.2f,10.05f,9.31f,8.6f,7.9f,6.89f,5.93f},
                    #endregion

                    #region Table[7, 6, 0] ~ Table[7, 7, 7]
                    {0,10.66f,9.56f,8.84f,8.15f,7.48f,6.51f,5.61f},
                    {2,10.06f,9.03f,8.36f,7.72f,7.09f,6.18f,5.32f},
                    #endregion

                    #region Table[7, 8, 0] ~ Table[7, 13, 7]
                    {5,9.05f,8.14f,7.56f,6.98f,6.43f,5.61f,4.81f},
                    {6,8.67f,7.81f,7.26f,6.71f,6.17f,5.39f,4.63f},
                    {7.5f,8.08f,7.29f,6.78f,6.28f,5.79f,5.07f,4.36f},
                    {10,7.15f,6.48f,6.03f,5.61f,5.18f,4.55f,3.94f},
                    {15,5.48f,5.01f,4.71f,4.4f,4.1f,3.64f,3.19f},
                    {18,4.93f,4.52f,4.25f,3.99f,3.71f,3.31f,2.9f},
                    #endregion
                },
                #endregion
                #region Table[8, 0, 0] ~ Table[8, 13, 7]
                {
                    #region Table[8, 0, 0] ~ Table[8, 2, 7]
                    {100,15,18,20,22,24,27,30},
                    {-20,10.47f,9.61f,9.03f,8.45f,7.87f,7f   ,6.17f},
                    {-15,10.66f,9.81f,9.23f,8.64f,8.05f,7.17f,6.3f},
                    #endregion

                    #region Table[8, 3, 0] ~ Table[8, 5, 7]
                    {-10,10.95f,10.09f,9.5f,8.91f,8.31f,7.39f,6.5f},
                    {-5,11.38f,10.51f,9.9f,9.29f,8.66f,7.72f,6.77f},
                    {-2.5f,11.65f,10.77f,10.15f,9.53f,8.89f,7.93f,6.74f},
                    #endregion

                    #region Table[8, 6, 0] ~ Table[8, 7, 7]
                    {0,11.97f,11.07f,10.45f,9.63f,8.79f,7.59f,6.44f},
                    {2,12.2f,10.88f,10.04f,9.19f,8.38f,7.21f,6.11f},
                    #endregion

                    #region Table[8, 8, 0] ~ Table[8, 13, 7]
                    {5,11.11f,9.87f,9.09f,8.34f,7.6f,6.56f,5.56f},
                    {6,10.66f,9.48f,8.72f,8.01f,7.32f,6.31f,5.35f},
                    {7.5f,9.97f,8.89f,8.19f,7.53f,6.87f,5.94f,5.05f},
                    {10,8.86f,7.92f,7.32f,6.73f,6.17f,5.35f,4.56f},
                    {15,6.88f,6.19f,5.75f,5.32f,4.9f,4.29f,3.7f},
                    {18,5.85f,5.29f,4.94f,4.59f,4.25f,3.75f,3.26f},
                    #endregion
                },
                #endregion
                #region Table[9, 0, 0] ~ Table[9, 13, 7]
                {
                    #region Table[9, 0, 0] ~ Table[9, 2, 7]
                    {110,15,18,20,22,24,27,30},
                    {-20,10.59f,9.71f,9.12f,9.12f,8.66f,7.69f,6.75f},
                    {-15,10.77f,9.91f,9.31f,9.31f,8.86f,7.87f,6.9f},
                    #endregion

                    #region Table[9, 3, 0] ~ Table[9, 5, 7]
                    {-10,11.06f,10.18f,9.58f,9.58f,9.14f,8.13f,7.12f},
                    {-5,11.48f,10.59f,9.98f,9.98f,9.54f,8.48f, 7.43f},
                    {-2.5f,11.75f,10.86f,10.24f, 10.24f,9.79f,8.71f,7.6f},
                    #endregion

                    #region Table[9, 6, 0] ~ Table[9, 7, 7]
                    {0,12.07f,11.16f,10.54f,10.54f,9.97f,8.57f,7.26f},
                    {2,12.21f, 11.34f,10.45f,10.45f,9.53f,8.17f,6.9f},
                    #endregion

                    #region Table[9, 8, 0] ~ Table[9, 13, 7]
                    {5,11.66f,10.34f,9.5f,9.5f,8.65f,7.43f,6.27f},
                    {6,11.19f,9.93f,9.13f,9.13f,8.32f,7.15f,6.03f},
                    {7.5f,10.47f,9.3f,8.56f,8.56f,7.81f,6.72f,5.69f},
                    {10,9.32f,8.31f,7.66f,7.66f,7.01f,6.05f,5.14f},
                    {15,7.26f,6.51f,6.03f,6.03f,5.56f,4.85f,4.15f},
                    {18,6.18f,5.57f,5.19f,5.19f,4.82f,4.23f,3.65f},
                    #endregion
                },
                #endregion
                #region Table[10, 0, 0] ~ Table[10, 13, 7]
                {
                    #region Table[10, 0, 0] ~ Table[10, 2, 7]
                    {120,15,18,20,22,24,27,30},
                    {-20,10.7f,9.81f,9.21f,9.21f,9.21f,8.39f,7.34f},
                    {-15,10.88f,9.99f,9.39f,9.39f,9.39f,8.58f,7.51f},
                    #endregion

                    #region Table[10, 3, 0] ~ Table[10, 5, 7]
                    {-10,11.16f,10.27f,9.66f,9.66f,9.66f,8.87f,7.75f},
                    {-5,11.57f,10.68f,10.06f,10.06f,10.06f,9.27f,8.1f},
                    {-2.5f,11.85f,10.94f,10.32f,10.32f,10.32f,9.52f,8.33f},
                    #endregion

                    #region Table[10, 6, 0] ~ Table[10, 7, 7]
                    {0,12.17f,11.27f,10.63f,10.63f,10.63f,9.62f,8.12f},
                    {2,12.21f,11.55f,10.87f,10.87f,10.87f,9.19f,7.72f},
                    #endregion

                    #region Table[10, 8, 0] ~ Table[10, 13, 7]
                    {5,12.21f,10.82f,9.92f,9.92f,9.92f,8.35f,7.02f},
                    {6,11.75f, 10.39f,9.54f,9.54f,9.54f,8.04f,6.76f},
                    {7.5f,11f,9.75f,8.96f,8.96f,8.96f,7.57f,6.37f},
                    {10,9.8f,8.71f,8.01f,8.01f,8.01f,6.8f,5.75f},
                    {15,7.65f,6.84f,6.31f,6.31f,6.31f,5.44f,4.64f},
                    {18,6.52f,5.87f,5.44f,5.44f,5.44f,4.74f,4.07f},
                    #endregion
                },
                #endregion
                #region Table[11, 0, 0] ~ Table[11, 13, 7]
                {
                    #region Table[11, 0, 0] ~ Table[11, 2, 7]
                    {130,15,18,20,22,24,27,30},
                    {-20,10.83f,9.91f,9.3f,9.3f,9.3f,9.3f,7.94f},
                    {-15,11f,10.09f,9.48f,9.48f,9.48f,9.48f,8.13f},
                    #endregion

                    #region Table[11, 3, 0] ~ Table[11, 5, 7]
                    {-10,11.27f,10.36f ,9.75f,9.75f,9.75f,9.75f,8.4f},
                    {-5,11.68f,10.77f,10.15f,10.15f,10.15f,10.15f,8.78f},
                    {-2.5f,11.95f,11.04f,10.41f,10.41f,10.41f,10.41f,9.03f},
                    #endregion

                    #region Table[11, 6, 0] ~ Table[11, 7, 7]
                    {0,12.21f,11.35f,10.72f,10.72f,10.72f,10.72f,9.02f},
                    {2,12.21f,11.66f,11.01f,11.01f,11.01f,10.27f,8.6f},
                    #endregion

                    #region Table[11, 8, 0] ~ Table[11, 13, 7]
                    {5,12.21f,11.31f,10.36f,10.36f,10.36f,9.34f,7.82f},
                    {6,12.21f,10.87f,9.96f,9.96f,9.96f,8.99f,7.53f},
                    {7.5f,11.53f,10.19f,9.35f,9.35f,9.35f,8.46f,7.09f},
                    {10,10.3f,9.12f,8.38f,8.38f,8.38f,7.6f,6.39f},
                    {15,8.05f,7.17f,6.61f,6.61f,6.61f,6.08f,5.15f},
                    {18,6.88f,6.17f,5.7f,5.7f,5.7f,5.29f,4.53f},
                    #endregion
                },
                #endregion

                };
            #endregion Table Data
            // Data is assigned only after the whole initializer has been evaluated, so it receives
            // the complete 12 by 14 by 8 array. The first row and first column of each slice hold
            // keys, not values. For example, cell [0,0,0] is the slice key 20 and cell [0,1,0] is
            // the row key -20. Any code indexing Data has to skip those positions to reach the
            // seven-by-thirteen block of values in each slice.
            Data = data;
        }
    }
}
