/*
 * Holds one fixed lookup grid of single-precision values, built entirely in the constructor and
 * stored in the inherited Data and Comment members, so any reading or lookup is done by TableBase
 * or its callers. The grid is split into eight blocks, keyed 30 through 100 in steps of 10. Each
 * block has a header row of seven column keys, 7, 10, 15, 18, 20, 25 and 30, then thirteen rows
 * keyed -10 through 46. The values grow with the block key, and in the highest rows of the larger
 * blocks they stop at fixed ceilings.
 */
using System;

namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Adds no members of its own; an instance differs from an empty TableBase only through the
	/// Data and Comment values the constructor assigns.
	/// </summary>
	internal class OUAirToWaterCoolingCapacityU14MF2E8 : TableBase
    {
        /// <summary>
        /// Builds a new array on every construction, so instances share no state through Data
        /// unless TableBase or a caller shares it.
        /// </summary>
        public OUAirToWaterCoolingCapacityU14MF2E8()
        {
            // Only a text label naming the source the figures were taken from; nothing in this
            // class reads it back.
            this.Comment = "FROM FILE Air-to-WaterCapacityTable.pdf";
			Data = new Single?[,,]
				{
					{
					{new Single?(30f), new Single?(7f), new Single?(10f), new Single?(15f), new Single?(18f), new Single?(20f), new Single?(25f), new Single?(30f)},
					{new Single?(-10f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)},
					{new Single?(-5f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)},
					{new Single?(0f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)},
					{new Single?(5f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)},
					{new Single?(10f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)},
					{new Single?(15f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)},
					{new Single?(20f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)},
					{new Single?(25f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)},
					{new Single?(30f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)},
					{new Single?(35f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)},
					{new Single?(40f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)},
					{new Single?(43f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)},
					{new Single?(46f), new Single?(8f), new Single?(9.1f), new Single?(10.9f), new Single?(12f), new Single?(12.4f), new Single?(13.4f), new Single?(14.4f)}
					},
					{
					{new Single?(40f), new Single?(7f), new Single?(10f), new Single?(15f), new Single?(18f), new Single?(20f), new Single?(25f), new Single?(30f)},
					{new Single?(-10f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)},
					{new Single?(-5f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)},
					{new Single?(0f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)},
					{new Single?(5f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)},
					{new Single?(10f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)},
					{new Single?(15f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)},
					{new Single?(20f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)},
					{new Single?(25f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)},
					{new Single?(30f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)},
					{new Single?(35f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)},
					{new Single?(40f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)},
					{new Single?(43f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)},
					{new Single?(46f), new Single?(10.7f), new Single?(12.1f), new Single?(14.5f), new Single?(16f), new Single?(16.5f), new Single?(17.9f), new Single?(19.2f)}
					},
					{
					{new Single?(50f), new Single?(7f), new Single?(10f), new Single?(15f), new Single?(18f), new Single?(20f), new Single?(25f), new Single?(30f)},
					{new Single?(-10f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)},
					{new Single?(-5f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)},
					{new Single?(0f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)},
					{new Single?(5f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)},
					{new Single?(10f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)},
					{new Single?(15f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)},
					{new Single?(20f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)},
					{new Single?(25f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)},
					{new Single?(30f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)},
					{new Single?(35f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)},
					{new Single?(40f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)},
					{new Single?(43f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)},
					{new Single?(46f), new Single?(13.3f), new Single?(15.2f), new Single?(18.2f), new Single?(20f), new Single?(20.7f), new Single?(22.3f), new Single?(24f)}
					},
					{
					{new Single?(60f), new Single?(7f), new Single?(10f), new Single?(15f), new Single?(18f), new Single?(20f), new Single?(25f), new Single?(30f)},
					{new Single?(-10f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.8f)},
					{new Single?(-5f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.8f)},
					{new Single?(0f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.8f)},
					{new Single?(5f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.8f)},
					{new Single?(10f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.8f)},
					{new Single?(15f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.8f)},
					{new Single?(20f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.8f)},
					{new Single?(25f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.8f)},
					{new Single?(30f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.8f)},
					{new Single?(35f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.8f)},
					{new Single?(40f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.8f)},
					{new Single?(43f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.8f)},
					{new Single?(46f), new Single?(16f), new Single?(18.2f), new Single?(21.8f), new Single?(24f), new Single?(24.8f), new Single?(26.8f), new Single?(28.6f)}
					},
					{
					{new Single?(70f), new Single?(7f), new Single?(10f), new Single?(15f), new Single?(18f), new Single?(20f), new Single?(25f), new Single?(30f)},
					{new Single?(-10f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.9f), new Single?(31.3f), new Single?(33.6f)},
					{new Single?(-5f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.9f), new Single?(31.3f), new Single?(33.6f)},
					{new Single?(0f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.9f), new Single?(31.3f), new Single?(33.6f)},
					{new Single?(5f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.9f), new Single?(31.3f), new Single?(33.6f)},
					{new Single?(10f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.9f), new Single?(31.3f), new Single?(33.6f)},
					{new Single?(15f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.9f), new Single?(31.3f), new Single?(33.6f)},
					{new Single?(20f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.9f), new Single?(31.3f), new Single?(33.6f)},
					{new Single?(25f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.9f), new Single?(31.3f), new Single?(33.6f)},
					{new Single?(30f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.9f), new Single?(31.3f), new Single?(33.6f)},
					{new Single?(35f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.9f), new Single?(31.3f), new Single?(33.6f)},
					{new Single?(40f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.9f), new Single?(31.3f), new Single?(33.6f)},
					{new Single?(43f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.9f), new Single?(31.3f), new Single?(33.6f)},
					{new Single?(46f), new Single?(18.7f), new Single?(21.2f), new Single?(25.5f), new Single?(28f), new Single?(28.6f), new Single?(28.6f), new Single?(28.6f)}
					},
					{
					{new Single?(80f), new Single?(7f), new Single?(10f), new Single?(15f), new Single?(18f), new Single?(20f), new Single?(25f), new Single?(30f)},
					{new Single?(-10f), new Single?(21.3f), new Single?(24.2f), new Single?(29.1f), new Single?(32f), new Single?(33.1f), new Single?(35.7f), new Single?(38.4f)},
					{new Single?(-5f), new Single?(21.3f), new Single?(24.2f), new Single?(29.1f), new Single?(32f), new Single?(33.1f), new Single?(35.7f), new Single?(38.4f)},
					{new Single?(0f), new Single?(21.3f), new Single?(24.2f), new Single?(29.1f), new Single?(32f), new Single?(33.1f), new Single?(35.7f), new Single?(38.4f)},
					{new Single?(5f), new Single?(21.3f), new Single?(24.2f), new Single?(29.1f), new Single?(32f), new Single?(33.1f), new Single?(35.7f), new Single?(38.4f)},
					{new Single?(10f), new Single?(21.3f), new Single?(24.2f), new Single?(29.1f), new Single?(32f), new Single?(33.1f), new Single?(35.7f), new Single?(38.4f)},
					{new Single?(15f), new Single?(21.3f), new Single?(24.2f), new Single?(29.1f), new Single?(32f), new Single?(33.1f), new Single?(35.7f), new Single?(38.4f)},
					{new Single?(20f), new Single?(21.3f), new Single?(24.2f), new Single?(29.1f), new Single?(32f), new Single?(33.1f), new Single?(35.7f), new Single?(38.4f)},
					{new Single?(25f), new Single?(21.3f), new Single?(24.2f), new Single?(29.1f), new Single?(32f), new Single?(33.1f), new Single?(35.7f), new Single?(38.4f)},
					{new Single?(30f), new Single?(21.3f), new Single?(24.2f), new Single?(29.1f), new Single?(32f), new Single?(33.1f), new Single?(35.7f), new Single?(38.4f)},
					{new Single?(35f), new Single?(21.3f), new Single?(24.2f), new Single?(29.1f), new Single?(32f), new Single?(33.1f), new Single?(35.7f), new Single?(38.4f)},
					{new Single?(40f), new Single?(21.3f), new Single?(24.2f), new Single?(29.1f), new Single?(32f), new Single?(33.1f), new Single?(35.7f), new Single?(38.4f)},
					{new Single?(43f), new Single?(21.3f), new Single?(24.2f), new Single?(29.1f), new Single?(32f), new Single?(33.1f), new Single?(35.7f), new Single?(36.3f)},
					{new Single?(46f), new Single?(21.3f), new Single?(24.2f), new Single?(28.6f), new Single?(28.6f), new Single?(28.6f), new Single?(28.6f), new Single?(28.6f)}
					},
					{
					{new Single?(90f), new Single?(7f), new Single?(10f), new Single?(15f), new Single?(18f), new Single?(20f), new Single?(25f), new Single?(30f)},
					{new Single?(-10f), new Single?(24f), new Single?(27.3f), new Single?(32.7f), new Single?(36f), new Single?(37.2f), new Single?(40.2f), new Single?(43.2f)},
					{new Single?(-5f), new Single?(24f), new Single?(27.3f), new Single?(32.7f), new Single?(36f), new Single?(37.2f), new Single?(40.2f), new Single?(43.2f)},
					{new Single?(0f), new Single?(24f), new Single?(27.3f), new Single?(32.7f), new Single?(36f), new Single?(37.2f), new Single?(40.2f), new Single?(43.2f)},
					{new Single?(5f), new Single?(24f), new Single?(27.3f), new Single?(32.7f), new Single?(36f), new Single?(37.2f), new Single?(40.2f), new Single?(43.2f)},
					{new Single?(10f), new Single?(24f), new Single?(27.3f), new Single?(32.7f), new Single?(36f), new Single?(37.2f), new Single?(40.2f), new Single?(43.2f)},
					{new Single?(15f), new Single?(24f), new Single?(27.3f), new Single?(32.7f), new Single?(36f), new Single?(37.2f), new Single?(40.2f), new Single?(43.2f)},
					{new Single?(20f), new Single?(24f), new Single?(27.3f), new Single?(32.7f), new Single?(36f), new Single?(37.2f), new Single?(40.2f), new Single?(43.2f)},
					{new Single?(25f), new Single?(24f), new Single?(27.3f), new Single?(32.7f), new Single?(36f), new Single?(37.2f), new Single?(40.2f), new Single?(43.2f)},
					{new Single?(30f), new Single?(24f), new Single?(27.3f), new Single?(32.7f), new Single?(36f), new Single?(37.2f), new Single?(40.2f), new Single?(43.2f)},
					{new Single?(35f), new Single?(24f), new Single?(27.3f), new Single?(32.7f), new Single?(36f), new Single?(37.2f), new Single?(40.2f), new Single?(43.2f)},
					{new Single?(40f), new Single?(24f), new Single?(27.3f), new Single?(32.7f), new Single?(36f), new Single?(37.2f), new Single?(40.2f), new Single?(41.4f)},
					{new Single?(43f), new Single?(24f), new Single?(27.3f), new Single?(32.7f), new Single?(36f), new Single?(36.3f), new Single?(36.3f), new Single?(36.3f)},
					{new Single?(46f), new Single?(24f), new Single?(27.3f), new Single?(28.6f), new Single?(28.6f), new Single?(28.6f), new Single?(28.6f), new Single?(28.6f)}
					},
					{
					{new Single?(100f), new Single?(7f), new Single?(10f), new Single?(15f), new Single?(18f), new Single?(20f), new Single?(25f), new Single?(30f)},
					{new Single?(-10f), new Single?(26.7f), new Single?(30.3f), new Single?(36.4f), new Single?(40f), new Single?(41.3f), new Single?(44.7f), new Single?(48f)},
					{new Single?(-5f), new Single?(26.7f), new Single?(30.3f), new Single?(36.4f), new Single?(40f), new Single?(41.3f), new Single?(44.7f), new Single?(48f)},
					{new Single?(0f), new Single?(26.7f), new Single?(30.3f), new Single?(36.4f), new Single?(40f), new Single?(41.3f), new Single?(44.7f), new Single?(48f)},
					{new Single?(5f), new Single?(26.7f), new Single?(30.3f), new Single?(36.4f), new Single?(40f), new Single?(41.3f), new Single?(44.7f), new Single?(48f)},
					{new Single?(10f), new Single?(26.7f), new Single?(30.3f), new Single?(36.4f), new Single?(40f), new Single?(41.3f), new Single?(44.7f), new Single?(48f)},
					{new Single?(15f), new Single?(26.7f), new Single?(30.3f), new Single?(36.4f), new Single?(40f), new Single?(41.3f), new Single?(44.7f), new Single?(48f)},
					{new Single?(20f), new Single?(26.7f), new Single?(30.3f), new Single?(36.4f), new Single?(40f), new Single?(41.3f), new Single?(44.7f), new Single?(48f)},
					{new Single?(25f), new Single?(26.7f), new Single?(30.3f), new Single?(36.4f), new Single?(40f), new Single?(41.3f), new Single?(44.7f), new Single?(48f)},
					{new Single?(30f), new Single?(26.7f), new Single?(30.3f), new Single?(36.4f), new Single?(40f), new Single?(41.3f), new Single?(44.7f), new Single?(48f)},
					{new Single?(35f), new Single?(26.7f), new Single?(30.3f), new Single?(36.4f), new Single?(40f), new Single?(41.3f), new Single?(43.9f), new Single?(45.1f)},
					{new Single?(40f), new Single?(26.7f), new Single?(30.3f), new Single?(36.4f), new Single?(38.7f), new Single?(39.1f), new Single?(40.2f), new Single?(41.4f)},
					{new Single?(43f), new Single?(26.7f), new Single?(30.3f), new Single?(35.5f), new Single?(36.3f), new Single?(36.3f), new Single?(36.3f), new Single?(36.3f)},
					{new Single?(46f), new Single?(26.7f), new Single?(28.6f), new Single?(28.6f), new Single?(28.6f), new Single?(28.6f), new Single?(28.6f), new Single?(28.6f)}
					}
				};
        }
    }
}
