/*
 * Sets up the same kind of fixed TableBase grid as the PF1E5x3 table, with the same shape and the
 * same leading values; only the inner cells differ.
 */
using System;

namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_125PE1E5_8xS_45PK1E5x3 : TableBase
    {
       public SensibleHeatCapacityU_125PE1E5_8xS_45PK1E5x3() : base()
        {                   
            Comment = @"FROM FILE SM830211-05_captables.pdf";
                  
            // Column 0 and each block's first row match the PF table cell for cell. Because the
            // element type is Nullable<float>, a blank cell would have to be written as an
            // explicit null rather than left out, which keeps the 5×4×6 shape intact.
            Data = new Nullable<float>[,,]
            {
                { { 23f, 25f, 30f, 35f, 40f, 46f},{ 16.0f,  9.7f,  9.7f,  9.6f,  9.2f,  7.8f},{ 19f, 7.3f, 7.4f, 7.1f, 6.8f, 5.4f},{ 22f, 5.1f, 5.0f, 4.9f, 4.5f, 3.3f}},
                { { 25f, 25f, 30f, 35f, 40f, 46f},{ 16.0f, 11.6f, 11.6f, 11.2f, 11.0f, 8.6f},{ 19f, 9.1f, 9.2f, 8.9f, 8.6f, 7.1f},{ 22f, 6.8f, 6.8f, 6.6f, 6.3f, 4.9f}},
                { { 27f, 25f, 30f, 35f, 40f, 46f},{ 16.0f, 13.4f, 13.5f, 13.1f, 12.2f, 8.9f},{ 19f,11.1f, 11.0f, 10.6f, 10.4f, 8.9f},{ 22f, 8.7f, 8.7f, 8.3f, 8.1f, 6.6f}},
                { { 29f, 25f, 30f, 35f, 40f, 46f},{ 16.0f, 13.8f, 13.8f, 13.3f, 12.4f, 9.0f},{ 19f,12.7f, 12.8f, 12.4f, 12.1f, 9.7f},{ 22f,10.4f, 10.5f, 10.1f, 9.9f, 8.3f}},
                { { 32f, 25f, 30f, 35f, 40f, 46f},{ 16.0f, 14.0f, 14.0f, 13.5f, 12.6f, 9.2f},{ 19f,12.9f, 13.0f, 12.6f, 12.3f, 9.8f},{ 22f,10.5f, 10.6f, 10.3f, 10.0f, 8.3f}}                     
            };
        } 
    }
}
