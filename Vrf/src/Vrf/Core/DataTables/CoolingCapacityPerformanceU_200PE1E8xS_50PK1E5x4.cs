
/*
 * Builds one fixed lookup table when constructed: the constructor sets Comment to a source note
 * and assigns a 5×4×6 array of nullable floats to Data, both TableBase members.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Cooling capacity performance: 100% RH, SHF 1.0 Cooling capacity in total cooling load [kW]; PE-160xS-50PK160x4
    ///  Source: FROM SM830211-11CE_captables.pdf
    ///  This data is unverified, do not trust this data without verification.
    /// </summary>
    internal class CoolingCapacityPerformanceU_200PE1E8xS_50PK1E5x4 : TableBase
    {
        public CoolingCapacityPerformanceU_200PE1E8xS_50PK1E5x4()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";
            
            // A rectangular array needs every row the same length, so adding or dropping one entry
            // here fails to compile. The shape is 5 blocks × 4 rows × 6 values. The blocks differ
            // only in the first value of their first row (23, 25, 27, 29, 32), and rows 1–3 are
            // the same in every block. Integer literals such as 5 convert to float? implicitly.
            float?[, ,] data = new float?[,,] {
			
                {
			
                    {	23,	25,	30,	35,	40,	46,	 },	{	16,	5.9f , 5.6f , 5.2F , 5, 3.9F,},{	19,	6.4f,	6,	5.6f,	5.4f,	4.2f},	{	22,	7,	6.5f,	6.1f,	5.9f,	4.6f}
                
                }	,
			
                {
			
                    {	25,	25,	30,	35,	40,	46,	},	{	16,	5.9f , 5.6f , 5.2F , 5, 3.9F,},{	19,	6.4f,	6,	5.6f,	5.4f,	4.2f},	{	22,	7,	6.5f,	6.1f,	5.9f,	4.6f}
                
                }	,
			
                {
			
                    {	27,	25,	30,	35,	40,	46,	},	{	16,	5.9f , 5.6f , 5.2F , 5, 3.9F,},{	19,	6.4f,	6,	5.6f,	5.4f,	4.2f},	{	22,	7,	6.5f,	6.1f,	5.9f,	4.6f}
                
                }	,
			
                {
			
                    {	29,	25,	30,	35,	40,	46,	},	{	16,	5.9f , 5.6f , 5.2F , 5, 3.9F,},{	19,	6.4f,	6,	5.6f,	5.4f,	4.2f},	{	22,	7,	6.5f,	6.1f,	5.9f,	4.6f}
                
                }	,
			
                {
			
                    {	32,	25,	30,	35,	40,	46,	},	{	16,	5.9f , 5.6f , 5.2F , 5, 3.9F,},{	19,	6.4f,	6,	5.6f,	5.4f,	4.2f},	{	22,	7,	6.5f,	6.1f,	5.9f,	4.6f}}
            };
            
            this.Data = data;
        }
    }
}
