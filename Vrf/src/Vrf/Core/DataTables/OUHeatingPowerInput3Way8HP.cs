/*
 * Builds a fixed three-dimensional lookup grid of nullable floats and hands it, with a source
 * note, to the Comment and Data members inherited from TableBase. All of the work happens in the
 * parameterless constructor. It allocates a 9 by 13 by 8 array, fills every slot with a literal,
 * and assigns the array to Data as its last step. Each of the nine first-index blocks has the same
 * layout: element [b,0,0] holds the block key, and row 0, columns 1 to 7, hold the column keys.
 * Column 0 of rows 1 to 12 holds the row keys, and every other element is a cell value. The class
 * keeps no other state and has no lookup logic of its own.
 */
namespace Vrf.Core.DataTables
{
	using System.Windows.Forms;

	//POWER INPUT OF 8 Horspower OU (3WAY)
	internal class OUHeatingPowerInput3Way8HP : TableBase
	{
		/// <summary>
		/// Takes no arguments and does all of its setup with hard-coded literals, so every instance
		/// gets an identical grid. The only inputs are the literals below. Changing a value means
		/// editing the matching assignment, and each assignment is addressed by its block, row and
		/// column index.
		/// </summary>
		public OUHeatingPowerInput3Way8HP()
		{
			// Sets the inherited Comment to the name of the spreadsheet the numbers are labelled
			// as coming from. The range 50-130 in that name matches the block keys stored at
			// [b,0,0] below, which run from 50 to 130.
			Comment = "FROM FILE ECO-i3WAY5ser_Capacity Table_Capacity Ratio 50-130_100309.xls";

			// The array has 9 blocks of 13 rows by 8 columns, which is 936 elements. A float?
			// element starts as null, so a slot that no assignment reaches would read back as
			// null. Each block below assigns all 13 rows across all 8 columns, so every slot ends
			// up with a number. An index past these bounds would throw IndexOutOfRangeException at
			// construction.
			float?[,,] values = new float?[9, 13, 8];

			// The corner element [0,0,0] is not a cell value but the key of block 0, here 50. The
			// corner keys rise by 10 per block: 60 at [1,0,0] and so on up to 130 at [8,0,0]. So
			// the first index maps to a block key as 50 + 10 × index.
			values[0, 0, 0] = 50F;
			// Columns 1 to 7 of row 0 hold the column keys 15, 17, 19, 20, 21, 23 and 25. They
			// ascend but are unevenly spaced, with steps of 2, 2, 1, 1, 2 and 2. All nine blocks
			// repeat this same header row, so column index 3 means key 19 in every block.
			values[0, 0, 1] = 15F;
			values[0, 0, 2] = 17F;
			values[0, 0, 3] = 19F;
			values[0, 0, 4] = 20F;
			values[0, 0, 5] = 21F;
			values[0, 0, 6] = 23F;
			values[0, 0, 7] = 25F;

			// Row 1 is the first data row. Column 0 holds its row key, -20, and columns 1 to 7
			// hold the cells for each column key. Down a block the row keys ascend as -20, -15,
			// -10, -5, -2.5, 0, 2, 5, 6, 7.5, 10 and 15. The spacing is uneven and includes two
			// non-integer keys.
			values[0, 1, 0] = -20F;
			// The leading zero is only padding. C# has no octal float literals, so 03.58F is 3.58.
			// As a worked example, values[0,1,1] = 3.58 is the cell for block key 50, row key -20
			// and column key 15.
			values[0, 1, 1] = 03.58F;
			values[0, 1, 2] = 03.54F;
			values[0, 1, 3] = 03.51F;
			values[0, 1, 4] = 03.49F;
			values[0, 1, 5] = 03.47F;
			values[0, 1, 6] = 03.44F;
			values[0, 1, 7] = 03.40F;

			// Row 2, with row key -15, repeats the pattern of row 1 a little higher. Column 1 goes
			// from 3.58 to 3.73, and column 7 goes from 3.40 to 3.56.
			values[0, 2, 0] = -15F;
			values[0, 2, 1] = 03.73F;
			values[0, 2, 2] = 03.70F;
			values[0, 2, 3] = 03.66F;
			values[0, 2, 4] = 03.65F;
			values[0, 2, 5] = 03.63F;
			values[0, 2, 6] = 03.60F;
			values[0, 2, 7] = 03.56F;

			// In row -10 the values fall only slightly across columns 1 to 4 (3.89 to 3.81). They
			// drop faster from column 5 onward (3.74, 3.51, 3.29), so the row is not a straight
			// line across column keys.
			values[0, 3, 0] = -10F;
			values[0, 3, 1] = 03.89F;
			values[0, 3, 2] = 03.86F;
			values[0, 3, 3] = 03.82F;
			values[0, 3, 4] = 03.81F;
			values[0, 3, 5] = 03.74F;
			values[0, 3, 6] = 03.51F;
			values[0, 3, 7] = 03.29F;

			// Row -5 holds block 0's largest first-column value, 4.05. Going down column 1, the
			// values climb from 3.58 at row -20 to this peak and then fall steadily to 2.89 at row
			// 15.
			values[0, 4, 0] = -05F;
			values[0, 4, 1] = 04.05F;
			values[0, 4, 2] = 03.88F;
			values[0, 4, 3] = 03.66F;
			values[0, 4, 4] = 03.55F;
			values[0, 4, 5] = 03.43F;
			values[0, 4, 6] = 03.21F;
			values[0, 4, 7] = 02.99F;

			// -02.5F is -2.5. This half-step key sits between the -5 and 0 rows. Values here fall
			// between those two rows in every column of block 0, for example 4.05 > 3.95 > 3.80 in
			// column 1.
			values[0, 5, 0] = -02.5F;
			values[0, 5, 1] = 03.95F;
			values[0, 5, 2] = 03.73F;
			values[0, 5, 3] = 03.50F;
			values[0, 5, 4] = 03.39F;
			values[0, 5, 5] = 03.28F;
			values[0, 5, 6] = 03.06F;
			values[0, 5, 7] = 02.84F;

			// 00F is simply 0. This row separates the negative row keys above from the positive
			// ones below.
			values[0, 6, 0] = 00F;
			values[0, 6, 1] = 03.80F;
			values[0, 6, 2] = 03.58F;
			values[0, 6, 3] = 03.35F;
			values[0, 6, 4] = 03.24F;
			values[0, 6, 5] = 03.13F;
			values[0, 6, 6] = 02.91F;
			values[0, 6, 7] = 02.69F;

			// Row key 2 follows 0 directly. The next rows step by 3, 1, 1.5, 2.5 and 5, so the row
			// keys cannot be rebuilt from the row index by a fixed step.
			values[0, 7, 0] = 02F;
			values[0, 7, 1] = 03.68F;
			values[0, 7, 2] = 03.45F;
			values[0, 7, 3] = 03.23F;
			values[0, 7, 4] = 03.12F;
			values[0, 7, 5] = 03.01F;
			values[0, 7, 6] = 02.79F;
			values[0, 7, 7] = 02.57F;

			values[0, 8, 0] = 05F;
			values[0, 8, 1] = 03.49F;
			values[0, 8, 2] = 03.27F;
			values[0, 8, 3] = 03.05F;
			values[0, 8, 4] = 02.94F;
			values[0, 8, 5] = 02.83F;
			values[0, 8, 6] = 02.61F;
			values[0, 8, 7] = 02.39F;

			// Row keys 5, 6 and 7.5 sit close together. Their cells differ by only about 0.06 to
			// 0.09 per row in column 1 (3.49, 3.43, 3.34).
			values[0, 9, 0] = 06F;
			values[0, 9, 1] = 03.43F;
			values[0, 9, 2] = 03.21F;
			values[0, 9, 3] = 02.99F;
			values[0, 9, 4] = 02.87F;
			values[0, 9, 5] = 02.77F;
			values[0, 9, 6] = 02.55F;
			values[0, 9, 7] = 02.33F;

			// 07.5F is 7.5, the second non-integer row key.
			values[0, 10, 0] = 07.5F;
			values[0, 10, 1] = 03.34F;
			values[0, 10, 2] = 03.12F;
			values[0, 10, 3] = 02.90F;
			values[0, 10, 4] = 02.79F;
			values[0, 10, 5] = 02.68F;
			values[0, 10, 6] = 02.46F;
			values[0, 10, 7] = 02.24F;

			// Row key 10 is the second-to-last data row. Values keep falling from left to right,
			// as they do in every data row of block 0, from 3.19 down to 2.09.
			values[0, 11, 0] = 10F;
			values[0, 11, 1] = 03.19F;
			values[0, 11, 2] = 02.97F;
			values[0, 11, 3] = 02.75F;
			values[0, 11, 4] = 02.64F;
			values[0, 11, 5] = 02.53F;
			values[0, 11, 6] = 02.31F;
			values[0, 11, 7] = 02.09F;

			// Row 12 is the last data row of the block, with row key 15. It holds the smallest
			// value of each column in block 0, from 2.89 in column 1 down to 1.79 in column 7.
			values[0, 12, 0] = 15F;
			values[0, 12, 1] = 02.89F;
			values[0, 12, 2] = 02.67F;
			values[0, 12, 3] = 02.45F;
			values[0, 12, 4] = 02.34F;
			values[0, 12, 5] = 02.23F;
			values[0, 12, 6] = 02.01F;
			values[0, 12, 7] = 01.79F;

			// Block 1, with key 60, starts here. Its header row and its column-0 row keys are
			// identical to block 0, and only the cell values differ. Cells grow with the block
			// key, so [0,1,1] = 3.58 becomes [1,1,1] = 4.34.
			values[1, 0, 0] = 60F;
			values[1, 0, 1] = 15F;
			values[1, 0, 2] = 17F;
			values[1, 0, 3] = 19F;
			values[1, 0, 4] = 20F;
			values[1, 0, 5] = 21F;
			values[1, 0, 6] = 23F;
			values[1, 0, 7] = 25F;

			// The same row key -20 as in block 0, now under block key 60. Across the row the
			// values fall from 4.34 to 4.13, the same left-to-right decline seen in block 0.
			values[1, 1, 0] = -20F;
			values[1, 1, 1] = 04.34F;
			values[1, 1, 2] = 04.29F;
			values[1, 1, 3] = 04.25F;
			values[1, 1, 4] = 04.23F;
			values[1, 1, 5] = 04.21F;
			values[1, 1, 6] = 04.17F;
			values[1, 1, 7] = 04.13F;

			values[1, 2, 0] = -15F;
			values[1, 2, 1] = 04.53F;
			values[1, 2, 2] = 04.49F;
			values[1, 2, 3] = 04.44F;
			values[1, 2, 4] = 04.42F;
			values[1, 2, 5] = 04.40F;
			values[1, 2, 6] = 04.36F;
			values[1, 2, 7] = 04.32F;

			values[1, 3, 0] = -10F;
			values[1, 3, 1] = 04.72F;
			values[1, 3, 2] = 04.68F;
			values[1, 3, 3] = 04.64F;
			values[1, 3, 4] = 04.61F;
			values[1, 3, 5] = 04.53F;
			values[1, 3, 6] = 04.26F;
			values[1, 3, 7] = 03.99F;

			// As in block 0, row -5 holds the column-1 peak of the block, 4.91. Rows above rise
			// toward it and rows below fall away from it.
			values[1, 4, 0] = -05F;
			values[1, 4, 1] = 04.91F;
			values[1, 4, 2] = 04.70F;
			values[1, 4, 3] = 04.43F;
			values[1, 4, 4] = 04.30F;
			values[1, 4, 5] = 04.17F;
			values[1, 4, 6] = 03.90F;
			values[1, 4, 7] = 03.63F;

			values[1, 5, 0] = -02.5F;
			values[1, 5, 1] = 04.79F;
			values[1, 5, 2] = 04.52F;
			values[1, 5, 3] = 04.25F;
			values[1, 5, 4] = 04.12F;
			values[1, 5, 5] = 03.98F;
			values[1, 5, 6] = 03.71F;
			values[1, 5, 7] = 03.45F;

			values[1, 6, 0] = 00F;
			values[1, 6, 1] = 04.60F;
			values[1, 6, 2] = 04.34F;
			values[1, 6, 3] = 04.07F;
			values[1, 6, 4] = 03.93F;
			values[1, 6, 5] = 03.80F;
			values[1, 6, 6] = 03.53F;
			values[1, 6, 7] = 03.26F;

			values[1, 7, 0] = 02F;
			values[1, 7, 1] = 04.46F;
			values[1, 7, 2] = 04.19F;
			values[1, 7, 3] = 03.92F;
			values[1, 7, 4] = 03.79F;
			values[1, 7, 5] = 03.65F;
			values[1, 7, 6] = 03.39F;
			values[1, 7, 7] = 03.12F;

			values[1, 8, 0] = 05F;
			values[1, 8, 1] = 04.24F;
			values[1, 8, 2] = 03.97F;
			values[1, 8, 3] = 03.70F;
			values[1, 8, 4] = 03.57F;
			values[1, 8, 5] = 03.43F;
			values[1, 8, 6] = 03.17F;
			values[1, 8, 7] = 02.90F;

			values[1, 9, 0] = 06F;
			values[1, 9, 1] = 04.17F;
			values[1, 9, 2] = 03.90F;
			values[1, 9, 3] = 03.63F;
			values[1, 9, 4] = 03.48F;
			values[1, 9, 5] = 03.36F;
			values[1, 9, 6] = 03.09F;
			values[1, 9, 7] = 02.82F;

			values[1, 10, 0] = 07.5F;
			values[1, 10, 1] = 04.06F;
			values[1, 10, 2] = 03.79F;
			values[1, 10, 3] = 03.52F;
			values[1, 10, 4] = 03.39F;
			values[1, 10, 5] = 03.25F;
			values[1, 10, 6] = 02.98F;
			values[1, 10, 7] = 02.71F;

			values[1, 11, 0] = 10F;
			values[1, 11, 1] = 03.87F;
			values[1, 11, 2] = 03.60F;
			values[1, 11, 3] = 03.34F;
			values[1, 11, 4] = 03.20F;
			values[1, 11, 5] = 03.07F;
			values[1, 11, 6] = 02.80F;
			values[1, 11, 7] = 02.53F; 

			// The last row of block 1 runs from 3.51 to 2.17. Compared with block 0's last row
			// (2.89 to 1.79), every cell is higher.
			values[1, 12, 0] = 15F;
			values[1, 12, 1] = 03.51F;
			values[1, 12, 2] = 03.24F;
			values[1, 12, 3] = 02.97F;
			values[1, 12, 4] = 02.84F;
			values[1, 12, 5] = 02.70F;
			values[1, 12, 6] = 02.43F;
			values[1, 12, 7] = 02.17F;
			 
			// Block 2, with key 70. It has the same header and row keys, and again every cell is
			// larger than the matching cell one block earlier: [1,1,1] = 4.34 becomes [2,1,1] =
			// 5.17.
			values[2, 0, 0] = 70F;
			values[2, 0, 1] = 15F;
			values[2, 0, 2] = 17F;
			values[2, 0, 3] = 19F;
			values[2, 0, 4] = 20F;
			values[2, 0, 5] = 21F;
			values[2, 0, 6] = 23F;
			values[2, 0, 7] = 25F;

			values[2, 1, 0] = -20F;
			values[2, 1, 1] = 05.17F;
			values[2, 1, 2] = 05.12F;
			values[2, 1, 3] = 05.07F;
			values[2, 1, 4] = 05.05F;
			values[2, 1, 5] = 05.02F;
			values[2, 1, 6] = 04.97F;
			values[2, 1, 7] = 04.92F;

			values[2, 2, 0] = -15F;
			values[2, 2, 1] = 05.40F;
			values[2, 2, 2] = 05.35F;
			values[2, 2, 3] = 05.30F;
			values[2, 2, 4] = 05.28F;
			values[2, 2, 5] = 05.25F;
			values[2, 2, 6] = 05.20F;
			values[2, 2, 7] = 05.15F;

			values[2, 3, 0] = -10F;
			values[2, 3, 1] = 05.63F;
			values[2, 3, 2] = 05.58F;
			values[2, 3, 3] = 05.53F;
			values[2, 3, 4] = 05.51F;
			values[2, 3, 5] = 05.41F;
			values[2, 3, 6] = 05.09F;
			values[2, 3, 7] = 04.77F;

			// The column-1 peak again falls on row -5, here 5.86. This keeps the row-wise shape of
			// blocks 0 and 1.
			values[2, 4, 0] = -05F;
			values[2, 4, 1] = 05.86F;
			values[2, 4, 2] = 05.61F;
			values[2, 4, 3] = 05.29F;
			values[2, 4, 4] = 05.13F;
			values[2, 4, 5] = 04.97F;
			values[2, 4, 6] = 04.65F;
			values[2, 4, 7] = 04.33F;

			values[2, 5, 0] = -02.5F;
			values[2, 5, 1] = 05.71F;
			values[2, 5, 2] = 05.39F;
			values[2, 5, 3] = 05.07F;
			values[2, 5, 4] = 04.91F;
			values[2, 5, 5] = 04.75F;
			values[2, 5, 6] = 04.43F;
			values[2, 5, 7] = 04.11F;

			values[2, 6, 0] = 00F;
			values[2, 6, 1] = 05.49F;
			values[2, 6, 2] = 05.17F;
			values[2, 6, 3] = 04.85F;
			values[2, 6, 4] = 04.69F;
			values[2, 6, 5] = 04.53F;
			values[2, 6, 6] = 04.21F;
			values[2, 6, 7] = 03.89F;

			values[2, 7, 0] = 02F;
			values[2, 7, 1] = 05.32F;
			values[2, 7, 2] = 05.00F;
			values[2, 7, 3] = 04.68F;
			values[2, 7, 4] = 04.52F;
			values[2, 7, 5] = 04.36F;
			values[2, 7, 6] = 04.04F;
			values[2, 7, 7] = 03.72F;

			values[2, 8, 0] = 05F;
			values[2, 8, 1] = 05.06F;
			values[2, 8, 2] = 04.74F;
			values[2, 8, 3] = 04.42F;
			values[2, 8, 4] = 04.26F;
			values[2, 8, 5] = 04.10F;
			values[2, 8, 6] = 03.78F;
			values[2, 8, 7] = 03.46F;

			values[2, 9, 0] = 06F;
			values[2, 9, 1] = 04.97F;
			values[2, 9, 2] = 04.65F;
			values[2, 9, 3] = 04.33F;
			values[2, 9, 4] = 04.15F;
			values[2, 9, 5] = 04.01F;
			values[2, 9, 6] = 03.69F;
			values[2, 9, 7] = 03.37F;

			values[2, 10, 0] = 07.5F;
			values[2, 10, 1] = 04.84F;
			values[2, 10, 2] = 04.52F;
			values[2, 10, 3] = 04.20F;
			values[2, 10, 4] = 04.04F;
			values[2, 10, 5] = 03.88F;
			values[2, 10, 6] = 03.56F;
			values[2, 10, 7] = 03.24F;

			values[2, 11, 0] = 10F;
			values[2, 11, 1] = 04.62F;
			values[2, 11, 2] = 04.30F;
			values[2, 11, 3] = 03.98F;
			values[2, 11, 4] = 03.82F;
			values[2, 11, 5] = 03.66F;
			values[2, 11, 6] = 03.34F;
			values[2, 11, 7] = 03.02F;

			values[2, 12, 0] = 15F;
			values[2, 12, 1] = 04.18F;
			values[2, 12, 2] = 03.86F;
			values[2, 12, 3] = 03.54F;
			values[2, 12, 4] = 03.38F;
			values[2, 12, 5] = 03.22F;
			values[2, 12, 6] = 02.90F;
			values[2, 12, 7] = 02.58F;

			// Block 3, with key 80. The header and row keys are unchanged, and the corner cell
			// [3,1,1] is 6.01.
			values[3, 0, 0] = 80F;
			values[3, 0, 1] = 15F;
			values[3, 0, 2] = 17F;
			values[3, 0, 3] = 19F;
			values[3, 0, 4] = 20F;
			values[3, 0, 5] = 21F;
			values[3, 0, 6] = 23F;
			values[3, 0, 7] = 25F;

			values[3, 1, 0] = -20F;
			values[3, 1, 1] = 06.01F;
			values[3, 1, 2] = 05.95F;
			values[3, 1, 3] = 05.89F;
			values[3, 1, 4] = 05.86F;
			values[3, 1, 5] = 05.84F;
			values[3, 1, 6] = 05.78F;
			values[3, 1, 7] = 05.72F;

			values[3, 2, 0] = -15F;
			values[3, 2, 1] = 06.27F;
			values[3, 2, 2] = 06.22F;
			values[3, 2, 3] = 06.16F;
			values[3, 2, 4] = 06.13F;
			values[3, 2, 5] = 06.10F;
			values[3, 2, 6] = 06.04F;
			values[3, 2, 7] = 05.99F;

			values[3, 3, 0] = -10F;
			values[3, 3, 1] = 06.54F;
			values[3, 3, 2] = 06.48F;
			values[3, 3, 3] = 06.42F;
			values[3, 3, 4] = 06.40F;
			values[3, 3, 5] = 06.28F;
			values[3, 3, 6] = 05.91F;
			values[3, 3, 7] = 05.54F;

			// Row -5 again holds the largest column-1 value of its block, 6.81.
			values[3, 4, 0] = -05F;
			values[3, 4, 1] = 06.81F;
			values[3, 4, 2] = 06.52F;
			values[3, 4, 3] = 06.14F;
			values[3, 4, 4] = 05.96F;
			values[3, 4, 5] = 05.77F;
			values[3, 4, 6] = 05.40F;
			values[3, 4, 7] = 05.03F;

			values[3, 5, 0] = -02.5F;
			values[3, 5, 1] = 06.63F;
			values[3, 5, 2] = 06.26F;
			values[3, 5, 3] = 05.89F;
			values[3, 5, 4] = 05.71F;
			values[3, 5, 5] = 05.52F;
			values[3, 5, 6] = 05.15F;
			values[3, 5, 7] = 04.78F;

			values[3, 6, 0] = 00F;
			values[3, 6, 1] = 06.38F;
			values[3, 6, 2] = 06.01F;
			values[3, 6, 3] = 05.64F;
			values[3, 6, 4] = 05.45F;
			values[3, 6, 5] = 05.27F;
			values[3, 6, 6] = 04.89F;
			values[3, 6, 7] = 04.52F;

			values[3, 7, 0] = 02F;
			values[3, 7, 1] = 06.18F;
			values[3, 7, 2] = 05.81F;
			values[3, 7, 3] = 05.44F;
			values[3, 7, 4] = 05.25F;
			values[3, 7, 5] = 05.06F;
			values[3, 7, 6] = 04.69F;
			values[3, 7, 7] = 04.32F;

			values[3, 8, 0] = 05F;
			values[3, 8, 1] = 05.87F;
			values[3, 8, 2] = 05.50F;
			values[3, 8, 3] = 05.13F;
			values[3, 8, 4] = 04.95F;
			values[3, 8, 5] = 04.76F;
			values[3, 8, 6] = 04.39F;
			values[3, 8, 7] = 04.02F;

			values[3, 9, 0] = 06F;
			values[3, 9, 1] = 05.77F;
			values[3, 9, 2] = 05.40F;
			values[3, 9, 3] = 05.03F;
			values[3, 9, 4] = 04.83F;
			values[3, 9, 5] = 04.66F;
			values[3, 9, 6] = 04.29F;
			values[3, 9, 7] = 03.91F;

			values[3, 10, 0] = 07.5F;
			values[3, 10, 1] = 05.62F;
			values[3, 10, 2] = 05.25F;
			values[3, 10, 3] = 04.88F;
			values[3, 10, 4] = 04.69F;
			values[3, 10, 5] = 04.51F;
			values[3, 10, 6] = 04.13F;
			values[3, 10, 7] = 03.76F;

			values[3, 11, 0] = 10F;
			values[3, 11, 1] = 05.37F;
			values[3, 11, 2] = 05.00F;
			values[3, 11, 3] = 04.62F;
			values[3, 11, 4] = 04.44F;
			values[3, 11, 5] = 04.25F;
			values[3, 11, 6] = 03.88F;
			values[3, 11, 7] = 03.51F;

			values[3, 12, 0] = 15F;
			values[3, 12, 1] = 04.86F;
			values[3, 12, 2] = 04.49F;
			values[3, 12, 3] = 04.12F;
			values[3, 12, 4] = 03.93F;
			values[3, 12, 5] = 03.75F;
			values[3, 12, 6] = 03.37F;
			values[3, 12, 7] = 03.00F;

			// Block 4, with key 90. The header and row keys match the earlier blocks, and [4,1,1]
			// is 6.77.
			values[4, 0, 0] = 90F;
			values[4, 0, 1] = 15F;
			values[4, 0, 2] = 17F;
			values[4, 0, 3] = 19F;
			values[4, 0, 4] = 20F;
			values[4, 0, 5] = 21F;
			values[4, 0, 6] = 23F;
			values[4, 0, 7] = 25F;

			values[4, 1, 0] = -20F;
			values[4, 1, 1] = 06.77F;
			values[4, 1, 2] = 06.70F;
			values[4, 1, 3] = 06.64F;
			values[4, 1, 4] = 06.61F;
			values[4, 1, 5] = 06.57F;
			values[4, 1, 6] = 06.51F;
			values[4, 1, 7] = 06.44F;

			values[4, 2, 0] = -15F;
			values[4, 2, 1] = 07.07F;
			values[4, 2, 2] = 07.00F;
			values[4, 2, 3] = 06.94F;
			values[4, 2, 4] = 06.91F;
			values[4, 2, 5] = 06.87F;
			values[4, 2, 6] = 06.81F;
			values[4, 2, 7] = 06.74F;

			values[4, 3, 0] = -10F;
			values[4, 3, 1] = 07.37F;
			values[4, 3, 2] = 07.30F;
			values[4, 3, 3] = 07.24F;
			values[4, 3, 4] = 07.21F;
			values[4, 3, 5] = 07.07F;
			values[4, 3, 6] = 06.66F;
			values[4, 3, 7] = 06.24F;

			// Row -5 peaks at 7.67 in column 1. This is the last block where that peak is a single
			// distinct value; from block 5 on, several neighbouring cells share one repeated
			// figure.
			values[4, 4, 0] = -05F;
			values[4, 4, 1] = 07.67F;
			values[4, 4, 2] = 07.34F;
			values[4, 4, 3] = 06.92F;
			values[4, 4, 4] = 06.71F;
			values[4, 4, 5] = 06.50F;
			values[4, 4, 6] = 06.09F;
			values[4, 4, 7] = 05.67F;

			values[4, 5, 0] = -02.5F;
			values[4, 5, 1] = 07.47F;
			values[4, 5, 2] = 07.06F;
			values[4, 5, 3] = 06.64F;
			values[4, 5, 4] = 06.43F;
			values[4, 5, 5] = 06.22F;
			values[4, 5, 6] = 05.80F;
			values[4, 5, 7] = 05.38F;

			values[4, 6, 0] = 00F;
			values[4, 6, 1] = 07.19F;
			values[4, 6, 2] = 06.77F;
			values[4, 6, 3] = 06.35F;
			values[4, 6, 4] = 06.14F;
			values[4, 6, 5] = 05.93F;
			values[4, 6, 6] = 05.51F;
			values[4, 6, 7] = 05.10F;

			values[4, 7, 0] = 02F;
			values[4, 7, 1] = 06.96F;
			values[4, 7, 2] = 06.54F;
			values[4, 7, 3] = 06.12F;
			values[4, 7, 4] = 05.91F;
			values[4, 7, 5] = 05.70F;
			values[4, 7, 6] = 05.29F;
			values[4, 7, 7] = 04.87F;

			values[4, 8, 0] = 05F;
			values[4, 8, 1] = 06.62F;
			values[4, 8, 2] = 06.20F;
			values[4, 8, 3] = 05.78F;
			values[4, 8, 4] = 05.57F;
			values[4, 8, 5] = 05.36F;
			values[4, 8, 6] = 04.94F;
			values[4, 8, 7] = 04.52F;

			values[4, 9, 0] = 06F;
			values[4, 9, 1] = 06.50F;
			values[4, 9, 2] = 06.09F;
			values[4, 9, 3] = 05.67F;
			values[4, 9, 4] = 05.44F;
			values[4, 9, 5] = 05.25F;
			values[4, 9, 6] = 04.83F;
			values[4, 9, 7] = 04.41F;

			values[4, 10, 0] = 07.5F;
			values[4, 10, 1] = 06.33F;
			values[4, 10, 2] = 05.91F;
			values[4, 10, 3] = 05.49F;
			values[4, 10, 4] = 05.29F;
			values[4, 10, 5] = 05.08F;
			values[4, 10, 6] = 04.66F;
			values[4, 10, 7] = 04.24F;

			values[4, 11, 0] = 10F;
			values[4, 11, 1] = 06.05F;
			values[4, 11, 2] = 05.63F;
			values[4, 11, 3] = 05.21F;
			values[4, 11, 4] = 05.00F;
			values[4, 11, 5] = 04.79F;
			values[4, 11, 6] = 04.37F;
			values[4, 11, 7] = 03.95F;

			values[4, 12, 0] = 15F;
			values[4, 12, 1] = 05.48F;
			values[4, 12, 2] = 05.06F;
			values[4, 12, 3] = 04.64F;
			values[4, 12, 4] = 04.43F;
			values[4, 12, 5] = 04.22F;
			values[4, 12, 6] = 03.80F;
			values[4, 12, 7] = 03.38F;

			// Block 5, with key 100. The header and row keys are as before. From here on, some
			// cells stop growing with the block key and hold a repeated value instead.
			values[5, 0, 0] = 100F;
			values[5, 0, 1] = 15F;
			values[5, 0, 2] = 17F;
			values[5, 0, 3] = 19F;
			values[5, 0, 4] = 20F;
			values[5, 0, 5] = 21F;
			values[5, 0, 6] = 23F;
			values[5, 0, 7] = 25F;

			values[5, 1, 0] = -20F;
			values[5, 1, 1] = 07.61F;
			values[5, 1, 2] = 07.53F;
			values[5, 1, 3] = 07.46F;
			values[5, 1, 4] = 07.42F;
			values[5, 1, 5] = 07.39F;
			values[5, 1, 6] = 07.31F;
			values[5, 1, 7] = 07.24F;

			values[5, 2, 0] = -15F;
			values[5, 2, 1] = 07.94F;
			values[5, 2, 2] = 07.87F;
			values[5, 2, 3] = 07.80F;
			values[5, 2, 4] = 07.76F;
			values[5, 2, 5] = 07.72F;
			values[5, 2, 6] = 07.65F;
			values[5, 2, 7] = 07.58F;

			// In row -10 of block 5, columns 1 to 5 all hold 7.94, so those five cells do not vary
			// with the column key. The same 7.94 also fills [5,2,1], the left of rows -5 and -2.5,
			// and [5,6,1]. Blocks 6 and 7 repeat 7.94 in matching regions.
			values[5, 3, 0] = -10F;
			values[5, 3, 1] = 07.94F;
			values[5, 3, 2] = 07.94F;
			values[5, 3, 3] = 07.94F;
			values[5, 3, 4] = 07.94F;
			values[5, 3, 5] = 07.94F;
			values[5, 3, 6] = 07.48F;
			values[5, 3, 7] = 07.01F;

			// Row -5 keeps 7.94 in columns 1 and 2 and only then starts falling (7.78, 7.54 and so
			// on). As a result, the column-1 value no longer peaks at this row as it did in blocks
			// 0 to 4.
			values[5, 4, 0] = -05F;
			values[5, 4, 1] = 07.94F;
			values[5, 4, 2] = 07.94F;
			values[5, 4, 3] = 07.78F;
			values[5, 4, 4] = 07.54F;
			values[5, 4, 5] = 07.31F;
			values[5, 4, 6] = 06.84F;
			values[5, 4, 7] = 06.37F;

			values[5, 5, 0] = -02.5F;
			values[5, 5, 1] = 07.94F;
			values[5, 5, 2] = 07.93F;
			values[5, 5, 3] = 07.46F;
			values[5, 5, 4] = 07.22F;
			values[5, 5, 5] = 06.99F;
			values[5, 5, 6] = 06.52F;
			values[5, 5, 7] = 06.05F;

			values[5, 6, 0] = 00F;
			values[5, 6, 1] = 07.94F;
			values[5, 6, 2] = 07.61F;
			values[5, 6, 3] = 07.14F;
			values[5, 6, 4] = 06.90F;
			values[5, 6, 5] = 06.67F;
			values[5, 6, 6] = 06.20F;
			values[5, 6, 7] = 05.73F;

			// From row key 2 downward, block 5 has no repeated 7.94 cells. The values fall
			// smoothly across and down again, starting at 7.82 in column 1.
			values[5, 7, 0] = 02F;
			values[5, 7, 1] = 07.82F;
			values[5, 7, 2] = 07.35F;
			values[5, 7, 3] = 06.88F;
			values[5, 7, 4] = 06.64F;
			values[5, 7, 5] = 06.41F;
			values[5, 7, 6] = 05.94F;
			values[5, 7, 7] = 05.47F;

			values[5, 8, 0] = 05F;
			values[5, 8, 1] = 07.44F;
			values[5, 8, 2] = 06.97F;
			values[5, 8, 3] = 06.49F;
			values[5, 8, 4] = 06.26F;
			values[5, 8, 5] = 06.02F;
			values[5, 8, 6] = 05.55F;
			values[5, 8, 7] = 05.08F;

			values[5, 9, 0] = 06F;
			values[5, 9, 1] = 07.31F;
			values[5, 9, 2] = 06.84F;
			values[5, 9, 3] = 06.37F;
			values[5, 9, 4] = 06.11F;
			values[5, 9, 5] = 05.90F;
			values[5, 9, 6] = 05.43F;
			values[5, 9, 7] = 04.96F;

			values[5, 10, 0] = 07.5F;
			values[5, 10, 1] = 07.12F;
			values[5, 10, 2] = 06.64F;
			values[5, 10, 3] = 06.17F;
			values[5, 10, 4] = 05.94F;
			values[5, 10, 5] = 05.70F;
			values[5, 10, 6] = 05.23F;
			values[5, 10, 7] = 04.76F;

			values[5, 11, 0] = 10F;
			values[5, 11, 1] = 06.79F;
			values[5, 11, 2] = 06.32F;
			values[5, 11, 3] = 05.85F;
			values[5, 11, 4] = 05.62F;
			values[5, 11, 5] = 05.38F;
			values[5, 11, 6] = 04.91F;
			values[5, 11, 7] = 04.44F;

			// The last row of block 5 runs from 6.15 to 3.80, still above block 4's last row (5.48
			// to 3.38).
			values[5, 12, 0] = 15F;
			values[5, 12, 1] = 06.15F;
			values[5, 12, 2] = 05.68F;
			values[5, 12, 3] = 05.21F;
			values[5, 12, 4] = 04.98F;
			values[5, 12, 5] = 04.74F;
			values[5, 12, 6] = 04.27F;
			values[5, 12, 7] = 03.80F;

			// Block 6, with key 110. Its cells differ from block 5 only by small amounts where
			// they are not the repeated 7.94, for example [5,1,1] = 7.61 against [6,1,1] = 7.65.
			values[6, 0, 0] = 110F;
			values[6, 0, 1] = 15F;
			values[6, 0, 2] = 17F;
			values[6, 0, 3] = 19F;
			values[6, 0, 4] = 20F;
			values[6, 0, 5] = 21F;
			values[6, 0, 6] = 23F;
			values[6, 0, 7] = 25F;

			values[6, 1, 0] = -20F;
			values[6, 1, 1] = 07.65F;
			values[6, 1, 2] = 07.58F;
			values[6, 1, 3] = 07.51F;
			values[6, 1, 4] = 07.47F;
			values[6, 1, 5] = 07.43F;
			values[6, 1, 6] = 07.36F;
			values[6, 1, 7] = 07.28F;

			values[6, 2, 0] = -15F;
			values[6, 2, 1] = 07.94F;
			values[6, 2, 2] = 07.92F;
			values[6, 2, 3] = 07.84F;
			values[6, 2, 4] = 07.81F;
			values[6, 2, 5] = 07.77F;
			values[6, 2, 6] = 07.70F;
			values[6, 2, 7] = 07.62F;

			// As in block 5, columns 1 to 5 of row -10 share 7.94, and only columns 6 and 7 fall
			// (7.52, 7.05).
			values[6, 3, 0] = -10F;
			values[6, 3, 1] = 07.94F;
			values[6, 3, 2] = 07.94F;
			values[6, 3, 3] = 07.94F;
			values[6, 3, 4] = 07.94F;
			values[6, 3, 5] = 07.94F;
			values[6, 3, 6] = 07.52F;
			values[6, 3, 7] = 07.05F;

			values[6, 4, 0] = -05F;
			values[6, 4, 1] = 07.94F;
			values[6, 4, 2] = 07.94F;
			values[6, 4, 3] = 07.82F;
			values[6, 4, 4] = 07.59F;
			values[6, 4, 5] = 07.35F;
			values[6, 4, 6] = 06.88F;
			values[6, 4, 7] = 06.40F;

			values[6, 5, 0] = -02.5F;
			values[6, 5, 1] = 07.94F;
			values[6, 5, 2] = 07.94F;
			values[6, 5, 3] = 07.50F;
			values[6, 5, 4] = 07.27F;
			values[6, 5, 5] = 07.03F;
			values[6, 5, 6] = 06.56F;
			values[6, 5, 7] = 06.08F;

			values[6, 6, 0] = 00F;
			values[6, 6, 1] = 07.94F;
			values[6, 6, 2] = 07.65F;
			values[6, 6, 3] = 07.18F;
			values[6, 6, 4] = 06.94F;
			values[6, 6, 5] = 06.71F;
			values[6, 6, 6] = 06.23F;
			values[6, 6, 7] = 05.76F;

			values[6, 7, 0] = 02F;
			values[6, 7, 1] = 07.87F;
			values[6, 7, 2] = 07.39F;
			values[6, 7, 3] = 06.92F;
			values[6, 7, 4] = 06.68F;
			values[6, 7, 5] = 06.45F;
			values[6, 7, 6] = 05.97F;
			values[6, 7, 7] = 05.50F;

			values[6, 8, 0] = 05F;
			values[6, 8, 1] = 07.48F;
			values[6, 8, 2] = 07.01F;
			values[6, 8, 3] = 06.53F;
			values[6, 8, 4] = 06.30F;
			values[6, 8, 5] = 06.06F;
			values[6, 8, 6] = 05.59F;
			values[6, 8, 7] = 05.11F;

			values[6, 9, 0] = 06F;
			values[6, 9, 1] = 07.35F;
			values[6, 9, 2] = 06.88F;
			values[6, 9, 3] = 06.40F;
			values[6, 9, 4] = 06.15F;
			values[6, 9, 5] = 05.93F;
			values[6, 9, 6] = 05.46F;
			values[6, 9, 7] = 04.98F;

			values[6, 10, 0] = 07.5F;
			values[6, 10, 1] = 07.16F;
			values[6, 10, 2] = 06.68F;
			values[6, 10, 3] = 06.21F;
			values[6, 10, 4] = 05.97F;
			values[6, 10, 5] = 05.74F;
			values[6, 10, 6] = 05.26F;
			values[6, 10, 7] = 04.79F;

			values[6, 11, 0] = 10F;
			values[6, 11, 1] = 06.84F;
			values[6, 11, 2] = 06.36F;
			values[6, 11, 3] = 05.89F;
			values[6, 11, 4] = 05.65F;
			values[6, 11, 5] = 05.42F;
			values[6, 11, 6] = 04.94F;
			values[6, 11, 7] = 04.47F;

			values[6, 12, 0] = 15F;
			values[6, 12, 1] = 06.19F;
			values[6, 12, 2] = 05.72F;
			values[6, 12, 3] = 05.24F;
			values[6, 12, 4] = 05.01F;
			values[6, 12, 5] = 04.77F;
			values[6, 12, 6] = 04.30F;
			values[6, 12, 7] = 03.82F;

			// Block 7, with key 120. It has the same layout. Its cells again sit slightly above
			// block 6: [6,1,1] = 7.65 becomes [7,1,1] = 7.69.
			values[7, 0, 0] = 120F;
			values[7, 0, 1] = 15F;
			values[7, 0, 2] = 17F;
			values[7, 0, 3] = 19F;
			values[7, 0, 4] = 20F;
			values[7, 0, 5] = 21F;
			values[7, 0, 6] = 23F;
			values[7, 0, 7] = 25F;

			values[7, 1, 0] = -20F;
			values[7, 1, 1] = 07.69F;
			values[7, 1, 2] = 07.62F;
			values[7, 1, 3] = 07.54F;
			// 7.51F has no padding zero, unlike its neighbours, but parses to the same value the
			// padded form 07.51F would.
			values[7, 1, 4] = 7.51F;
			values[7, 1, 5] = 07.47F;
			values[7, 1, 6] = 07.39F;
			values[7, 1, 7] = 07.32F;

			values[7, 2, 0] = -15F;
			values[7, 2, 1] = 07.94F;
			values[7, 2, 2] = 07.94F;
			values[7, 2, 3] = 07.88F;
			values[7, 2, 4] = 07.85F;
			values[7, 2, 5] = 07.81F;
			values[7, 2, 6] = 07.73F;
			values[7, 2, 7] = 07.66F;

			// Row -10 of block 7 shares 7.94 across columns 1 to 5, the same figure used in blocks
			// 5 and 6.
			values[7, 3, 0] = -10F;
			values[7, 3, 1] = 07.94F;
			values[7, 3, 2] = 07.94F;
			values[7, 3, 3] = 07.94F;
			values[7, 3, 4] = 07.94F;
			values[7, 3, 5] = 07.94F;
			values[7, 3, 6] = 07.56F;
			values[7, 3, 7] = 07.09F;

			values[7, 4, 0] = -05F;
			values[7, 4, 1] = 07.94F;
			values[7, 4, 2] = 07.94F;
			values[7, 4, 3] = 07.86F;
			values[7, 4, 4] = 07.63F;
			values[7, 4, 5] = 07.39F;
			values[7, 4, 6] = 06.91F;
			values[7, 4, 7] = 06.44F;

			values[7, 5, 0] = -02.5F;
			values[7, 5, 1] = 07.94F;
			values[7, 5, 2] = 07.94F;
			values[7, 5, 3] = 07.54F;
			values[7, 5, 4] = 07.30F;
			values[7, 5, 5] = 07.06F;
			values[7, 5, 6] = 06.59F;
			values[7, 5, 7] = 06.11F;

			values[7, 6, 0] = 00F;
			values[7, 6, 1] = 07.94F;
			values[7, 6, 2] = 07.69F;
			values[7, 6, 3] = 07.21F;
			values[7, 6, 4] = 06.98F;
			values[7, 6, 5] = 06.74F;
			values[7, 6, 6] = 06.26F;
			values[7, 6, 7] = 05.79F;

			values[7, 7, 0] = 02F;
			values[7, 7, 1] = 07.91F;
			values[7, 7, 2] = 07.43F;
			values[7, 7, 3] = 06.96F;
			values[7, 7, 4] = 06.72F;
			values[7, 7, 5] = 06.48F;
			values[7, 7, 6] = 06.00F;
			values[7, 7, 7] = 05.53F;

			values[7, 8, 0] = 05F;
			values[7, 8, 1] = 07.52F;
			values[7, 8, 2] = 07.04F;
			values[7, 8, 3] = 06.57F;
			values[7, 8, 4] = 06.33F;
			values[7, 8, 5] = 06.09F;
			values[7, 8, 6] = 05.62F;
			values[7, 8, 7] = 05.14F;

			values[7, 9, 0] = 06F;
			values[7, 9, 1] = 07.39F;
			values[7, 9, 2] = 06.91F;
			values[7, 9, 3] = 06.44F;
			values[7, 9, 4] = 06.18F;
			values[7, 9, 5] = 05.96F;
			values[7, 9, 6] = 05.49F;
			values[7, 9, 7] = 05.01F;

			values[7, 10, 0] = 07.5F;
			values[7, 10, 1] = 07.19F;
			values[7, 10, 2] = 06.72F;
			values[7, 10, 3] = 06.24F;
			values[7, 10, 4] = 06.00F;
			values[7, 10, 5] = 05.77F;
			values[7, 10, 6] = 05.29F;
			values[7, 10, 7] = 04.82F;

			values[7, 11, 0] = 10F;
			values[7, 11, 1] = 06.87F;
			values[7, 11, 2] = 06.39F;
			values[7, 11, 3] = 05.92F;
			values[7, 11, 4] = 05.68F;
			values[7, 11, 5] = 05.44F;
			values[7, 11, 6] = 04.97F;
			values[7, 11, 7] = 04.49F;

			values[7, 12, 0] = 15F;
			values[7, 12, 1] = 06.22F;
			values[7, 12, 2] = 05.74F;
			values[7, 12, 3] = 05.27F;
			values[7, 12, 4] = 05.03F;
			values[7, 12, 5] = 04.79F;
			values[7, 12, 6] = 04.32F;
			values[7, 12, 7] = 03.84F;

			// Block 8, with key 130, is the last block. Index 8 is the upper bound of the first
			// dimension of size 9. The header row is identical to all earlier blocks.
			values[8, 0, 0] = 130F;
			values[8, 0, 1] = 15F;
			values[8, 0, 2] = 17F;
			values[8, 0, 3] = 19F;
			values[8, 0, 4] = 20F;
			values[8, 0, 5] = 21F;
			values[8, 0, 6] = 23F;
			values[8, 0, 7] = 25F;

			values[8, 1, 0] = -20F;
			values[8, 1, 1] = 07.73F;
			values[8, 1, 2] = 07.65F;
			values[8, 1, 3] = 07.58F;
			values[8, 1, 4] = 07.54F;
			values[8, 1, 5] = 07.51F;
			values[8, 1, 6] = 07.43F;
			values[8, 1, 7] = 07.36F;

			// Column 1 of row -15 here is 8.07, not the 7.94 seen at the same spot in blocks 5 to
			// 7. 8.07 is the figure that repeats throughout block 8.
			values[8, 2, 0] = -15F;
			values[8, 2, 1] = 08.07F;
			values[8, 2, 2] = 08.00F;
			values[8, 2, 3] = 07.92F;
			values[8, 2, 4] = 07.88F;
			values[8, 2, 5] = 07.85F;
			values[8, 2, 6] = 07.77F;
			values[8, 2, 7] = 07.70F;

			// In row -10 of block 8, columns 1 to 5 all hold 8.07. This mirrors the shared 7.94
			// cells of blocks 5 to 7 with a higher figure.
			values[8, 3, 0] = -10F;
			values[8, 3, 1] = 08.07F;
			values[8, 3, 2] = 08.07F;
			values[8, 3, 3] = 08.07F;
			values[8, 3, 4] = 08.07F;
			values[8, 3, 5] = 08.07F;
			values[8, 3, 6] = 07.60F;
			values[8, 3, 7] = 07.12F;

			values[8, 4, 0] = -05F;
			values[8, 4, 1] = 08.07F;
			values[8, 4, 2] = 08.07F;
			values[8, 4, 3] = 07.90F;
			values[8, 4, 4] = 07.66F;
			values[8, 4, 5] = 07.42F;
			values[8, 4, 6] = 06.95F;
			values[8, 4, 7] = 06.47F;

			// Row -2.5 keeps 8.07 only in column 1, then drops to 8.05 and on down to 6.14. The
			// repeated region narrows going down the block, just as it does in blocks 5 to 7.
			values[8, 5, 0] = -02.5F;
			values[8, 5, 1] = 08.07F;
			values[8, 5, 2] = 08.05F;
			values[8, 5, 3] = 07.58F;
			values[8, 5, 4] = 07.34F;
			values[8, 5, 5] = 07.10F;
			values[8, 5, 6] = 06.62F;
			values[8, 5, 7] = 06.14F;

			values[8, 6, 0] = 00F;
			values[8, 6, 1] = 08.07F;
			values[8, 6, 2] = 07.73F;
			values[8, 6, 3] = 07.25F;
			values[8, 6, 4] = 07.01F;
			values[8, 6, 5] = 06.77F;
			values[8, 6, 6] = 06.29F;
			values[8, 6, 7] = 05.82F;

			values[8, 7, 0] = 02F;
			values[8, 7, 1] = 07.95F;
			values[8, 7, 2] = 07.47F;
			values[8, 7, 3] = 06.99F;
			values[8, 7, 4] = 06.75F;
			values[8, 7, 5] = 06.51F;
			values[8, 7, 6] = 06.03F;
			values[8, 7, 7] = 05.56F;

			values[8, 8, 0] = 05F;
			values[8, 8, 1] = 07.55F;
			values[8, 8, 2] = 07.08F;
			values[8, 8, 3] = 06.60F;
			values[8, 8, 4] = 06.36F;
			values[8, 8, 5] = 06.12F;
			values[8, 8, 6] = 05.64F;
			values[8, 8, 7] = 05.16F;

			values[8, 9, 0] = 06F;
			values[8, 9, 1] = 07.42F;
			values[8, 9, 2] = 06.95F;
			values[8, 9, 3] = 06.47F;
			values[8, 9, 4] = 06.21F;
			values[8, 9, 5] = 05.99F;
			values[8, 9, 6] = 05.51F;
			values[8, 9, 7] = 05.03F;

			values[8, 10, 0] = 07.5F;
			values[8, 10, 1] = 07.23F;
			values[8, 10, 2] = 06.75F;
			values[8, 10, 3] = 06.27F;
			values[8, 10, 4] = 06.03F;
			values[8, 10, 5] = 05.79F;
			values[8, 10, 6] = 05.32F;
			values[8, 10, 7] = 04.84F;

			values[8, 11, 0] = 10F;
			values[8, 11, 1] = 06.90F;
			values[8, 11, 2] = 06.43F;
			values[8, 11, 3] = 05.95F;
			values[8, 11, 4] = 05.71F;
			values[8, 11, 5] = 05.47F;
			values[8, 11, 6] = 04.99F;
			values[8, 11, 7] = 04.51F;

			// The last row of the last block, with row key 15. Its final assignment, [8,12,7] =
			// 3.86, fills the highest index in all three dimensions.
			values[8, 12, 0] = 15F;
			values[8, 12, 1] = 06.25F;
			values[8, 12, 2] = 05.77F;
			values[8, 12, 3] = 05.30F;
			values[8, 12, 4] = 05.06F;
			values[8, 12, 5] = 04.82F;
			values[8, 12, 6] = 04.34F;
			values[8, 12, 7] = 03.86F;

			// Data is assigned only after every element has been filled. So whatever reads Data
			// after the constructor returns sees all 936 slots set and none left null.
			Data = values;
		}
	}
}
