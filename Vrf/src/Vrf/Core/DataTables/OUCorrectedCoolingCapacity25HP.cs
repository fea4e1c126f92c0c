/*
 * Builds a fixed lookup grid of nullable floats and a text note, and stores both on members that
 * come from TableBase when an instance is constructed. Nothing is computed here: the constructor
 * is the only code, and it assigns the two values once for each new object, so every instance gets
 * its own newly allocated array with the same contents. The grid has nine blocks of nine rows by
 * seven columns. In each block, row 0 and column 0 hold key values, and the remaining 8 by 6 cells
 * hold the tabulated numbers. Searching the keys or interpolating between them is left to whatever
 * reads Data.
 */
namespace Vrf.Core.DataTables {
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly. It adds no
    /// members of its own and only fills inherited state. Changing the number of blocks, rows or
    /// columns below changes what GetLength reports on Data, so any indexing done by position has
    /// to be kept in step with the initializer.
    /// </summary>
    class OUCorrectedCoolingCapacity25HP : TableBase {
        /// <summary>
        /// This constructor takes no parameters, so the table is complete as soon as the object
        /// exists. The TableBase constructor runs first, and these assignments then replace
        /// whatever Comment and Data it may have set.
        /// </summary>
        public OUCorrectedCoolingCapacity25HP() {
            // This is a provenance note held only as text. Nothing in this class reads it back, so
            // editing it cannot change any value taken from Data.
            this.Comment = "FROM FILE GHP Capacity ratio of outdoor unit(20120419).xls";
            // The array is indexed as [block, row, column]. Cell [b,0,0] is the block key, which
            // runs from 50 to 130 in steps of 10 for b = 0 to 8. Cells [b,0,1..6] hold the same
            // six column keys in every block: 16, 18, 19, 20, 22 and 24. Cells [b,1..8,0] are row
            // keys running from 25 to 39 in steps of 2. The tabulated values therefore start at
            // index 1 in both inner dimensions. Rows keyed 25 through 35 repeat identical values,
            // and rows 37 and 39 fall below them. For example, Data[5,1,3] is block 100, row 25,
            // column 19, and it holds 100.0. The same cell is 79.7 in block 80 and 107.0 in block
            // 130. No element is null.
            this.Data = new float?[,,] {
                {
                    {((float?)(50.0f)), ((float?)(16.0f)), ((float?)(18.0f)), ((float?)(19.0f)), ((float?)(20.0f)), ((float?)(22.0f)), ((float?)(24.0f))},
                    {((float?)(25.0f)), ((float?)(44.4f)), ((float?)(48.5f)), ((float?)(50.0f)), ((float?)(51.2f)), ((float?)(52.5f)), ((float?)(52.8f))},
                    {((float?)(27.0f)), ((float?)(44.4f)), ((float?)(48.5f)), ((float?)(50.0f)), ((float?)(51.2f)), ((float?)(52.5f)), ((float?)(52.8f))},
                    {((float?)(29.0f)), ((float?)(44.4f)), ((float?)(48.5f)), ((float?)(50.0f)), ((float?)(51.2f)), ((float?)(52.5f)), ((float?)(52.8f))},
                    {((float?)(31.0f)), ((float?)(44.4f)), ((float?)(48.5f)), ((float?)(50.0f)), ((float?)(51.2f)), ((float?)(52.5f)), ((float?)(52.8f))},
                    {((float?)(33.0f)), ((float?)(44.4f)), ((float?)(48.5f)), ((float?)(50.0f)), ((float?)(51.2f)), ((float?)(52.5f)), ((float?)(52.8f))},
                    {((float?)(35.0f)), ((float?)(44.4f)), ((float?)(48.5f)), ((float?)(50.0f)), ((float?)(51.2f)), ((float?)(52.5f)), ((float?)(52.8f))},
                    {((float?)(37.0f)), ((float?)(43.8f)), ((float?)(47.8f)), ((float?)(49.3f)), ((float?)(50.4f)), ((float?)(51.7f)), ((float?)(51.9f))},
                    {((float?)(39.0f)), ((float?)(42.8f)), ((float?)(46.1f)), ((float?)(47.6f)), ((float?)(48.8f)), ((float?)(50.0f)), ((float?)(50.3f))}
                },
                {
                    {((float?)(60.0f)), ((float?)(16.0f)), ((float?)(18.0f)), ((float?)(19.0f)), ((float?)(20.0f)), ((float?)(22.0f)), ((float?)(24.0f))},
                    {((float?)(25.0f)), ((float?)(53.3f)), ((float?)(58.2f)), ((float?)(60.0f)), ((float?)(61.4f)), ((float?)(62.9f)), ((float?)(63.3f))},
                    {((float?)(27.0f)), ((float?)(53.3f)), ((float?)(58.2f)), ((float?)(60.0f)), ((float?)(61.4f)), ((float?)(62.9f)), ((float?)(63.3f))},
                    {((float?)(29.0f)), ((float?)(53.3f)), ((float?)(58.2f)), ((float?)(60.0f)), ((float?)(61.4f)), ((float?)(62.9f)), ((float?)(63.3f))},
                    {((float?)(31.0f)), ((float?)(53.3f)), ((float?)(58.2f)), ((float?)(60.0f)), ((float?)(61.4f)), ((float?)(62.9f)), ((float?)(63.3f))},
                    {((float?)(33.0f)), ((float?)(53.3f)), ((float?)(58.2f)), ((float?)(60.0f)), ((float?)(61.4f)), ((float?)(62.9f)), ((float?)(63.3f))},
                    {((float?)(35.0f)), ((float?)(53.3f)), ((float?)(58.2f)), ((float?)(60.0f)), ((float?)(61.4f)), ((float?)(62.9f)), ((float?)(63.3f))},
                    {((float?)(37.0f)), ((float?)(52.6f)), ((float?)(57.3f)), ((float?)(59.1f)), ((float?)(60.5f)), ((float?)(62.0f)), ((float?)(62.3f))},
                    {((float?)(39.0f)), ((float?)(51.3f)), ((float?)(55.3f)), ((float?)(57.1f)), ((float?)(58.5f)), ((float?)(59.9f)), ((float?)(60.3f))}
                },
                {
                    {((float?)(70.0f)), ((float?)(16.0f)), ((float?)(18.0f)), ((float?)(19.0f)), ((float?)(20.0f)), ((float?)(22.0f)), ((float?)(24.0f))},
                    {((float?)(25.0f)), ((float?)(62.2f)), ((float?)(67.9f)), ((float?)(70.0f)), ((float?)(71.7f)), ((float?)(73.4f)), ((float?)(73.9f))},
                    {((float?)(27.0f)), ((float?)(62.2f)), ((float?)(67.9f)), ((float?)(70.0f)), ((float?)(71.7f)), ((float?)(73.4f)), ((float?)(73.9f))},
                    {((float?)(29.0f)), ((float?)(62.2f)), ((float?)(67.9f)), ((float?)(70.0f)), ((float?)(71.7f)), ((float?)(73.4f)), ((float?)(73.9f))},
                    {((float?)(31.0f)), ((float?)(62.2f)), ((float?)(67.9f)), ((float?)(70.0f)), ((float?)(71.7f)), ((float?)(73.4f)), ((float?)(73.9f))},
                    {((float?)(33.0f)), ((float?)(62.2f)), ((float?)(67.9f)), ((float?)(70.0f)), ((float?)(71.7f)), ((float?)(73.4f)), ((float?)(73.9f))},
                    {((float?)(35.0f)), ((float?)(62.2f)), ((float?)(67.9f)), ((float?)(70.0f)), ((float?)(71.7f)), ((float?)(73.4f)), ((float?)(73.9f))},
                    {((float?)(37.0f)), ((float?)(61.3f)), ((float?)(66.9f)), ((float?)(69.0f)), ((float?)(70.6f)), ((float?)(72.3f)), ((float?)(72.7f))},
                    {((float?)(39.0f)), ((float?)(59.9f)), ((float?)(64.5f)), ((float?)(66.6f)), ((float?)(68.3f)), ((float?)(69.9f)), ((float?)(70.4f))}
                },
                {
                    {((float?)(80.0f)), ((float?)(16.0f)), ((float?)(18.0f)), ((float?)(19.0f)), ((float?)(20.0f)), ((float?)(22.0f)), ((float?)(24.0f))},
                    {((float?)(25.0f)), ((float?)(70.8f)), ((float?)(77.3f)), ((float?)(79.7f)), ((float?)(81.6f)), ((float?)(83.6f)), ((float?)(84.1f))},
                    {((float?)(27.0f)), ((float?)(70.8f)), ((float?)(77.3f)), ((float?)(79.7f)), ((float?)(81.6f)), ((float?)(83.6f)), ((float?)(84.1f))},
                    {((float?)(29.0f)), ((float?)(70.8f)), ((float?)(77.3f)), ((float?)(79.7f)), ((float?)(81.6f)), ((float?)(83.6f)), ((float?)(84.1f))},
                    {((float?)(31.0f)), ((float?)(70.8f)), ((float?)(77.3f)), ((float?)(79.7f)), ((float?)(81.6f)), ((float?)(83.6f)), ((float?)(84.1f))},
                    {((float?)(33.0f)), ((float?)(70.8f)), ((float?)(77.3f)), ((float?)(79.7f)), ((float?)(81.6f)), ((float?)(83.6f)), ((float?)(84.1f))},
                    {((float?)(35.0f)), ((float?)(70.8f)), ((float?)(77.3f)), ((float?)(79.7f)), ((float?)(81.6f)), ((float?)(83.6f)), ((float?)(84.1f))},
                    {((float?)(37.0f)), ((float?)(69.8f)), ((float?)(76.1f)), ((float?)(78.5f)), ((float?)(80.3f)), ((float?)(82.3f)), ((float?)(82.7f))},
                    {((float?)(39.0f)), ((float?)(68.1f)), ((float?)(73.4f)), ((float?)(75.9f)), ((float?)(77.7f)), ((float?)(79.6f)), ((float?)(80.1f))}
                },
                {
                    {((float?)(90.0f)), ((float?)(16.0f)), ((float?)(18.0f)), ((float?)(19.0f)), ((float?)(20.0f)), ((float?)(22.0f)), ((float?)(24.0f))},
                    {((float?)(25.0f)), ((float?)(79.9f)), ((float?)(87.3f)), ((float?)(90.0f)), ((float?)(92.2f)), ((float?)(94.4f)), ((float?)(95.0f))},
                    {((float?)(27.0f)), ((float?)(79.9f)), ((float?)(87.3f)), ((float?)(90.0f)), ((float?)(92.2f)), ((float?)(94.4f)), ((float?)(95.0f))},
                    {((float?)(29.0f)), ((float?)(79.9f)), ((float?)(87.3f)), ((float?)(90.0f)), ((float?)(92.2f)), ((float?)(94.4f)), ((float?)(95.0f))},
                    {((float?)(31.0f)), ((float?)(79.9f)), ((float?)(87.3f)), ((float?)(90.0f)), ((float?)(92.2f)), ((float?)(94.4f)), ((float?)(95.0f))},
                    {((float?)(33.0f)), ((float?)(79.9f)), ((float?)(87.3f)), ((float?)(90.0f)), ((float?)(92.2f)), ((float?)(94.4f)), ((float?)(95.0f))},
                    {((float?)(35.0f)), ((float?)(79.9f)), ((float?)(87.3f)), ((float?)(90.0f)), ((float?)(92.2f)), ((float?)(94.4f)), ((float?)(95.0f))},
                    {((float?)(37.0f)), ((float?)(78.8f)), ((float?)(86.0f)), ((float?)(88.7f)), ((float?)(90.7f)), ((float?)(93.0f)), ((float?)(93.4f))},
                    {((float?)(39.0f)), ((float?)(77.0f)), ((float?)(82.9f)), ((float?)(85.7f)), ((float?)(87.8f)), ((float?)(89.9f)), ((float?)(90.5f))}
                },
                {
                    {((float?)(100.0f)), ((float?)(16.0f)), ((float?)(18.0f)), ((float?)(19.0f)), ((float?)(20.0f)), ((float?)(22.0f)), ((float?)(24.0f))},
                    {((float?)(25.0f)), ((float?)(88.8f)), ((float?)(97.0f)), ((float?)(100.0f)), ((float?)(102.4f)), ((float?)(104.9f)), ((float?)(105.5f))},
                    {((float?)(27.0f)), ((float?)(88.8f)), ((float?)(97.0f)), ((float?)(100.0f)), ((float?)(102.4f)), ((float?)(104.9f)), ((float?)(105.5f))},
                    {((float?)(29.0f)), ((float?)(88.8f)), ((float?)(97.0f)), ((float?)(100.0f)), ((float?)(102.4f)), ((float?)(104.9f)), ((float?)(105.5f))},
                    {((float?)(31.0f)), ((float?)(88.8f)), ((float?)(97.0f)), ((float?)(100.0f)), ((float?)(102.4f)), ((float?)(104.9f)), ((float?)(105.5f))},
                    {((float?)(33.0f)), ((float?)(88.8f)), ((float?)(97.0f)), ((float?)(100.0f)), ((float?)(102.4f)), ((float?)(104.9f)), ((float?)(105.5f))},
                    {((float?)(35.0f)), ((float?)(88.8f)), ((float?)(97.0f)), ((float?)(100.0f)), ((float?)(102.4f)), ((float?)(104.9f)), ((float?)(105.5f))},
                    {((float?)(37.0f)), ((float?)(87.6f)), ((float?)(95.5f)), ((float?)(98.5f)), ((float?)(100.8f)), ((float?)(103.3f)), ((float?)(103.8f))},
                    {((float?)(39.0f)), ((float?)(85.5f)), ((float?)(92.1f)), ((float?)(95.2f)), ((float?)(97.5f)), ((float?)(99.9f)), ((float?)(100.5f))}
                },
                {
                    {((float?)(110.0f)), ((float?)(16.0f)), ((float?)(18.0f)), ((float?)(19.0f)), ((float?)(20.0f)), ((float?)(22.0f)), ((float?)(24.0f))},
                    {((float?)(25.0f)), ((float?)(91.1f)), ((float?)(99.5f)), ((float?)(102.6f)), ((float?)(105.1f)), ((float?)(107.6f)), ((float?)(108.2f))},
                    {((float?)(27.0f)), ((float?)(91.1f)), ((float?)(99.5f)), ((float?)(102.6f)), ((float?)(105.1f)), ((float?)(107.6f)), ((float?)(108.2f))},
                    {((float?)(29.0f)), ((float?)(91.1f)), ((float?)(99.5f)), ((float?)(102.6f)), ((float?)(105.1f)), ((float?)(107.6f)), ((float?)(108.2f))},
                    {((float?)(31.0f)), ((float?)(91.1f)), ((float?)(99.5f)), ((float?)(102.6f)), ((float?)(105.1f)), ((float?)(107.6f)), ((float?)(108.2f))},
                    {((float?)(33.0f)), ((float?)(91.1f)), ((float?)(99.5f)), ((float?)(102.6f)), ((float?)(105.1f)), ((float?)(107.6f)), ((float?)(108.2f))},
                    {((float?)(35.0f)), ((float?)(91.1f)), ((float?)(99.5f)), ((float?)(102.6f)), ((float?)(105.1f)), ((float?)(107.6f)), ((float?)(108.2f))},
                    {((float?)(37.0f)), ((float?)(89.9f)), ((float?)(98.0f)), ((float?)(101.1f)), ((float?)(103.4f)), ((float?)(106.0f)), ((float?)(106.5f))},
                    {((float?)(39.0f)), ((float?)(87.7f)), ((float?)(94.5f)), ((float?)(97.7f)), ((float?)(100.0f)), ((float?)(102.5f)), ((float?)(103.1f))}
                },
                {
                    {((float?)(120.0f)), ((float?)(16.0f)), ((float?)(18.0f)), ((float?)(19.0f)), ((float?)(20.0f)), ((float?)(22.0f)), ((float?)(24.0f))},
                    {((float?)(25.0f)), ((float?)(93.2f)), ((float?)(101.8f)), ((float?)(104.9f)), ((float?)(107.4f)), ((float?)(110.0f)), ((float?)(110.7f))},
                    {((float?)(27.0f)), ((float?)(93.2f)), ((float?)(101.8f)), ((float?)(104.9f)), ((float?)(107.4f)), ((float?)(110.0f)), ((float?)(110.7f))},
                    {((float?)(29.0f)), ((float?)(93.2f)), ((float?)(101.8f)), ((float?)(104.9f)), ((float?)(107.4f)), ((float?)(110.0f)), ((float?)(110.7f))},
                    {((float?)(31.0f)), ((float?)(93.2f)), ((float?)(101.8f)), ((float?)(104.9f)), ((float?)(107.4f)), ((float?)(110.0f)), ((float?)(110.7f))},
                    {((float?)(33.0f)), ((float?)(93.2f)), ((float?)(101.8f)), ((float?)(104.9f)), ((float?)(107.4f)), ((float?)(110.0f)), ((float?)(110.7f))},
                    {((float?)(35.0f)), ((float?)(93.2f)), ((float?)(101.8f)), ((float?)(104.9f)), ((float?)(107.4f)), ((float?)(110.0f)), ((float?)(110.7f))},
                    {((float?)(37.0f)), ((float?)(91.9f)), ((float?)(100.2f)), ((float?)(103.3f)), ((float?)(105.7f)), ((float?)(108.4f)), ((float?)(108.9f))},
                    {((float?)(39.0f)), ((float?)(89.7f)), ((float?)(96.6f)), ((float?)(99.9f)), ((float?)(102.3f)), ((float?)(104.8f)), ((float?)(105.4f))}
                },
                {
                    {((float?)(130.0f)), ((float?)(16.0f)), ((float?)(18.0f)), ((float?)(19.0f)), ((float?)(20.0f)), ((float?)(22.0f)), ((float?)(24.0f))},
                    {((float?)(25.0f)), ((float?)(95.0f)), ((float?)(103.8f)), ((float?)(107.0f)), ((float?)(109.6f)), ((float?)(112.2f)), ((float?)(112.9f))},
                    {((float?)(27.0f)), ((float?)(95.0f)), ((float?)(103.8f)), ((float?)(107.0f)), ((float?)(109.6f)), ((float?)(112.2f)), ((float?)(112.9f))},
                    {((float?)(29.0f)), ((float?)(95.0f)), ((float?)(103.8f)), ((float?)(107.0f)), ((float?)(109.6f)), ((float?)(112.2f)), ((float?)(112.9f))},
                    {((float?)(31.0f)), ((float?)(95.0f)), ((float?)(103.8f)), ((float?)(107.0f)), ((float?)(109.6f)), ((float?)(112.2f)), ((float?)(112.9f))},
                    {((float?)(33.0f)), ((float?)(95.0f)), ((float?)(103.8f)), ((float?)(107.0f)), ((float?)(109.6f)), ((float?)(112.2f)), ((float?)(112.9f))},
                    {((float?)(35.0f)), ((float?)(95.0f)), ((float?)(103.8f)), ((float?)(107.0f)), ((float?)(109.6f)), ((float?)(112.2f)), ((float?)(112.9f))},
                    {((float?)(37.0f)), ((float?)(93.7f)), ((float?)(102.2f)), ((float?)(105.4f)), ((float?)(107.9f)), ((float?)(110.5f)), ((float?)(111.1f))},
                    {((float?)(39.0f)), ((float?)(91.5f)), ((float?)(98.5f)), ((float?)(101.9f)), ((float?)(104.3f)), ((float?)(106.9f)), ((float?)(107.5f))}
                }
            };
        }
    }
}
