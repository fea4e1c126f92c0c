/*
 * Fills the TableBase fields Comment and Data once, in the constructor, with a fixed grid of
 * numbers; the class has no other logic.
 */
using System;

namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_125PE1E5_8xS_45PF1E5x3 : TableBase
    {
       public SensibleHeatCapacityU_125PE1E5_8xS_45PF1E5x3() : base()
        {                   
            Comment = @"FROM FILE SM830211-05_captables.pdf";
                  
            // The grid is 5 blocks by 4 rows by 6 columns. C# requires a rectangular initializer
            // to have equal lengths, so a new column must go into all twenty rows. Each block's
            // first row starts with a value from 23 to 32, followed by 25, 30, 35, 40, 46; its
            // other rows start with 16, 19 and 22.
            Data = new Nullable<float>[,,]
            {
                { { 23f, 25f, 30f, 35f, 40f, 46f},{ 16.0f, 10.4f, 10.4f, 10.1f, 9.9f, 8.3f},{ 19f, 7.7f, 7.7f, 7.4f, 7.1f, 5.9f},{ 22f, 5.0f, 4.9f, 4.8f, 4.5f, 3.2f}},
                { { 25f, 25f, 30f, 35f, 40f, 46f},{ 16.0f, 12.6f, 12.7f, 12.3f, 11.8f, 8.6f},{ 19f, 9.8f, 9.8f, 9.4f, 9.3f, 7.8f},{ 22f, 7.0f, 6.9f, 6.8f, 6.5f, 5.1f}},
                { { 27f, 25f, 30f, 35f, 40f, 46f},{ 16.0f, 13.6f, 13.6f, 13.1f, 12.2f,  8.9f},{ 19f,12.0f, 12.0f, 11.5f, 11.4f,  9.5f},{ 22f, 9.2f, 9.1f, 8.9f, 8.5f, 7.1f}},
                { { 29f, 25f, 30f, 35f, 40f, 46f},{ 16.0f, 13.8f, 13.8f, 13.3f, 12.4f,  9.0f},{ 19f,14.0f, 14.1f, 13.6f, 13.2f,  9.7f},{ 22f,11.2f, 11.2f, 11.0f, 10.6f, 9.1f}},
                { { 32f, 25f, 30f, 35f, 40f, 46f},{ 16.0f, 14.0f, 14.0f, 13.5f, 12.6f,  9.2f},{ 19f,14.2f, 14.3f, 13.8f, 13.4f,  9.8f},{ 22f,11.4f, 11.3f, 11.1f, 10.7f, 9.2f}}               
            };
        } 
    }
}
