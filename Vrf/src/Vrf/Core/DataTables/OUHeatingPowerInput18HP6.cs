namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Heating capacity table for one outdoor unit model. All of its content is built in the
    /// constructor and handed to TableBase through Comment and Data. With no access modifier, the
    /// class is internal to its assembly.
    /// </summary>
    class OUHeatingPowerInput18HP6 : TableBase
    {
        /// <summary>
        /// Parameterless, so the table can be created without arguments. Every instance builds the
        /// same fixed table, and nothing here depends on outside input.
        /// </summary>
        public OUHeatingPowerInput18HP6()
        {
            // Comment names the capacity data sheet these values were taken from. When figures are
            // changed to match a newer sheet, this name needs to change with them, or it will
            // point at a sheet the values no longer match.
            Comment = "" +
                     "TD831151-01_captable2way6_stand_and_highCOP.pdf";
            // data10 is laid out as [ratio block, row, column] with sizes 11 × 14 × 8. Each of the
            // 11 blocks covers one connection-ratio value, from 30 up to 130 in steps of 10. In
            // each block, row 0 is a header row and rows 1 to 13 hold capacities. Column 0 is a
            // label column and columns 1 to 7 hold capacities. The C# compiler rejects an
            // initializer whose nesting counts differ from the declared sizes. So adding or
            // removing a block, row or column means changing the matching size here in the same
            // edit, and repeating that change in every block.
            float?[,,] data10 = new float?[11, 14, 8]
            {
                // Indoor Temperature (DB/WB)
                // H31
                {
                    {
                        /* Indoor Temperature (DB/WB) */  30,
                        /* Indoor Temperature (WB) */  15,
                        /* Indoor Temperature (DB) */  17 ,
                        /* Indoor Temperature (DB) */ 19 ,
                        /* Indoor Temperature (DB) */ 20,
                        /* Indoor Temperature (DB) */ 21 ,
                        /* Indoor Temperature (DB) */ 23 ,
                        /* Indoor Temperature (DB) */ 25,
                    },
                    // H32
                    {
                         /* Outdoor Temperature (WB) */  -25.0F ,
                         /* Heating capacity(kW) */ 5.32F ,
                         /* Heating capacity(kW) */5.24F,
                         /* Heating capacity(kW) */5.11F ,
                         /* Heating capacity(kW) */5.04F ,
                         /* Heating capacity(kW) */ 4.97F ,
                         /* Heating capacity(kW) */ 4.82F,
                         /* Heating capacity(kW) */ 4.68F,
                    },
                    // H33
                    {
                         /* Outdoor Temperature (WB) */  -20.0F ,
                         /* Heating capacity(kW) */ 5.03F,
                         /* Heating capacity(kW) */ 4.96F ,
                         /* Heating capacity(kW) */ 4.88F,
                         /* Heating capacity(kW) */ 4.82F,
                         /* Heating capacity(kW) */ 4.75F,
                         /* Heating capacity(kW) */ 4.59F,
                         /* Heating capacity(kW) */ 4.43F,

                    },
                    // H34
                    {
                         /* Outdoor Temperature (WB) */  -15.0F,
                         /* Heating capacity(kW) */4.70F ,
                         /* Heating capacity(kW) */4.65F ,
                         /* Heating capacity(kW) */4.57F ,
                         /* Heating capacity(kW) */4.53F ,
                         /* Heating capacity(kW) */4.48F ,
                         /* Heating capacity(kW) */ 4.36F,
                         /* Heating capacity(kW) */ 4.19F,
                    },
                    // H35
                    {
                         /* Outdoor Temperature (WB) */  -10.0F ,
                         /* Heating capacity(kW) */ 4.32F ,
                         /* Heating capacity(kW) */4.28F ,
                         /* Heating capacity(kW) */ 4.22F,
                         /* Heating capacity(kW) */4.18F ,
                         /* Heating capacity(kW) */ 4.14F,
                         /* Heating capacity(kW) */4.04F ,
                         /* Heating capacity(kW) */ 3.90F,
                    },
                    // H36
                    {
                         /* Outdoor Temperature (WB) */  -5.0F ,
                         /* Heating capacity(kW) */3.84F ,
                         /* Heating capacity(kW) */ 3.81F,
                         /* Heating capacity(kW) */ 3.73F,
                         /* Heating capacity(kW) */ 3.67F,
                         /* Heating capacity(kW) */3.61F ,
                         /* Heating capacity(kW) */ 3.48F,
                         /* Heating capacity(kW) */3.34F ,
                    },
                    // H37
                    {
                        /* Outdoor Temperature (WB) */  -2.5F ,
                        /* Heating capacity(kW) */3.53F ,
                         /* Heating capacity(kW) */3.47F ,
                         /* Heating capacity(kW) */3.39F ,
                         /* Heating capacity(kW) */ 3.34F,
                         /* Heating capacity(kW) */3.29F ,
                         /* Heating capacity(kW) */ 3.19F,
                         /* Heating capacity(kW) */3.06F ,
                    },
                    // H38
                    {
                         /* Outdoor Temperature (WB) */ 0F ,
                         /* Heating capacity(kW) */3.16F ,
                         /* Heating capacity(kW) */3.12F ,
                         /* Heating capacity(kW) */ 3.06F,
                         /* Heating capacity(kW) */3.03F ,
                         /* Heating capacity(kW) */2.99F ,
                         /* Heating capacity(kW) */ 2.90F,
                         /* Heating capacity(kW) */ 2.80F,
                    },
                     // H39
                    {
                          /* Outdoor Temperature (WB) */  2F,
                         /* Heating capacity(kW) */2.88F,
                         /* Heating capacity(kW) */ 2.85F,
                         /* Heating capacity(kW) */2.81F ,
                         /* Heating capacity(kW) */ 2.78F,
                         /* Heating capacity(kW) */ 2.75F,
                         /* Heating capacity(kW) */2.69F ,
                         /* Heating capacity(kW) */2.60F ,

                    },
                     // H40
                     {
                          /* Outdoor Temperature (WB) */  5F,
                         /* Heating capacity(kW) */ 2.79F,
                         /* Heating capacity(kW) */2.66F ,
                         /* Heating capacity(kW) */2.53F ,
                         /* Heating capacity(kW) */ 2.46F,
                         /* Heating capacity(kW) */ 2.42F,
                         /* Heating capacity(kW) */ 2.38F,
                         /* Heating capacity(kW) */ 2.32F,
                     },
                     // H41
                     {
                          /* Outdoor Temperature (WB) */  6F,
                         /* Heating capacity(kW) */2.79F ,
                         /* Heating capacity(kW) */2.66F,
                         /* Heating capacity(kW) */2.53F ,
                         /* Heating capacity(kW) */ 2.46F,
                         /* Heating capacity(kW) */2.40F ,
                         /* Heating capacity(kW) */2.28F ,
                         /* Heating capacity(kW) */2.23F,
                     },
                     // H42
                     {
                          /* Outdoor Temperature (WB) */  7.5F,
                         /* Heating capacity(kW) */ 2.79F,
                         /* Heating capacity(kW) */2.66F ,
                         /* Heating capacity(kW) */2.53F ,
                         /* Heating capacity(kW) */2.46F ,
                         /* Heating capacity(kW) */2.40F ,
                         /* Heating capacity(kW) */ 2.27F,
                         /* Heating capacity(kW) */ 2.14F,

                     },
                     // H43
                     {
                          /* Outdoor Temperature (WB) */  10F,
                         /* Heating capacity(kW) */2.79F ,
                         /* Heating capacity(kW) */ 2.66F,
                         /* Heating capacity(kW) */2.53F ,
                         /* Heating capacity(kW) */2.46F ,
                         /* Heating capacity(kW) */ 2.40F,
                         /* Heating capacity(kW) */ 2.27F,
                         /* Heating capacity(kW) */2.14F ,
                     },
                     // H44
                     {
                          /* Outdoor Temperature (WB) */  15F,
                         /* Heating capacity(kW) */2.79F ,
                         /* Heating capacity(kW) */ 2.66F,
                         /* Heating capacity(kW) */2.53F ,
                         /* Heating capacity(kW) */2.46F ,
                         /* Heating capacity(kW) */ 2.40F,
                         /* Heating capacity(kW) */ 2.27F,
                         /* Heating capacity(kW) */2.14F ,
                     },
                },
                // Indoor Temperature (WB)
                // H46
                {
                     // H46
                     {
                         /* Outdoor Temperature (DB/WB) */  40,
                         /* Indoor Temperature (WB) */  15,
                         /* Indoor Temperature (DB) */  17 ,
                         /* Indoor Temperature (DB) */ 19 ,
                         /* Indoor Temperature (DB) */ 20,
                         /* Indoor Temperature (DB) */ 21 ,
                         /* Indoor Temperature (DB) */ 23 ,
                         /* Indoor Temperature (DB) */ 25,
                     },
                     // H47
                     {
                          /* Outdoor Temperature (WB) */  -25.0F  ,
                         /* Heating capacity(kW) */7.16F ,
                         /* Heating capacity(kW) */6.93F,
                         /* Heating capacity(kW) */6.69F ,
                         /* Heating capacity(kW) */6.57F ,
                         /* Heating capacity(kW) */6.45F ,
                         /* Heating capacity(kW) */ 6.22F,
                         /* Heating capacity(kW) */ 5.98F,
                     },
                     // H48
                     {
                         /* Outdoor Temperature (WB) */  -20.0F,
                         /* Heating capacity(kW) */ 6.80F ,
                         /* Heating capacity(kW) */ 6.62F,
                         /* Heating capacity(kW) */6.42F ,
                         /* Heating capacity(kW) */ 6.29F,
                         /* Heating capacity(kW) */ 6.17F,
                         /* Heating capacity(kW) */ 5.93F,
                         /* Heating capacity(kW) */5.68F ,
                     },
                     // H49
                     {
                          /* Outdoor Temperature (WB) */  -15.0F,
                         /* Heating capacity(kW) */ 6.39F,
                         /* Heating capacity(kW) */ 6.23F,
                         /* Heating capacity(kW) */6.05F ,
                         /* Heating capacity(kW) */ 5.96F,
                         /* Heating capacity(kW) */ 5.86F,
                         /* Heating capacity(kW) */ 5.64F,
                         /* Heating capacity(kW) */ 5.38F,
                     },
                     // H50
                     {
                         /* Outdoor Temperature (WB) */  -10.0F,
                         /* Heating capacity(kW) */ 5.91F,
                         /* Heating capacity(kW) */5.76F ,
                         /* Heating capacity(kW) */5.61F ,
                         /* Heating capacity(kW) */5.53F ,
                         /* Heating capacity(kW) */ 5.44F,
                         /* Heating capacity(kW) */ 5.25F,
                         /* Heating capacity(kW) */ 5.05F,
                     },
                     // H51
                     {
                          /* Outdoor Temperature (WB) */  -5.0F,
                         /* Heating capacity(kW) */ 5.32F,
                         /* Heating capacity(kW) */ 5.20F,
                         /* Heating capacity(kW) */ 5.07F,
                         /* Heating capacity(kW) */ 4.99F,
                         /* Heating capacity(kW) */4.92F ,
                         /* Heating capacity(kW) */ 4.75F,
                         /* Heating capacity(kW) */4.57F ,
                     },
                     // H52
                     {
                         /* Outdoor Temperature (WB) */  -2.5F,
                         /* Heating capacity(kW) */4.98F ,
                         /* Heating capacity(kW) */4.87F ,
                         /* Heating capacity(kW) */4.75F ,
                         /* Heating capacity(kW) */ 4.68F,
                         /* Heating capacity(kW) */4.61F ,
                         /* Heating capacity(kW) */4.43F ,
                         /* Heating capacity(kW) */4.20F ,
                     },
                     // H53
                      {
                          /* Outdoor Temperature (WB) */  0F,
                         /* Heating capacity(kW) */4.61F ,
                         /* Heating capacity(kW) */ 4.51F,
                         /* Heating capacity(kW) */4.38F ,
                         /* Heating capacity(kW) */ 4.30F,
                         /* Heating capacity(kW) */ 4.22F,
                         /* Heating capacity(kW) */ 4.03F,
                         /* Heating capacity(kW) */3.84F ,
                      },
                     // H54
                      {
                          /* Outdoor Temperature (WB) */  2F,
                         /* Heating capacity(kW) */ 4.27F,
                         /* Heating capacity(kW) */ 4.15F,
                         /* Heating capacity(kW) */4.03F ,
                         /* Heating capacity(kW) */ 3.96F,
                         /* Heating capacity(kW) */3.88F ,
                         /* Heating capacity(kW) */3.72F ,
                         /* Heating capacity(kW) */3.55F ,
                      },
                      // H55
                      {
                          /* Outdoor Temperature (WB) */  5F,
                         /* Heating capacity(kW) */ 3.68F,
                         /* Heating capacity(kW) */3.60F ,
                         /* Heating capacity(kW) */3.51F ,
                         /* Heating capacity(kW) */ 3.46F,
                         /* Heating capacity(kW) */ 3.41F,
                         /* Heating capacity(kW) */ 3.29F,
                         /* Heating capacity(kW) */ 3.15F,
                      },
                      // H56
                      {
                          /* Outdoor Temperature (WB) */  6F,
                        /* Heating capacity(kW) */ 3.50F,
                         /* Heating capacity(kW) */ 3.43F,
                         /* Heating capacity(kW) */3.35F ,
                         /* Heating capacity(kW) */ 3.30F,
                         /* Heating capacity(kW) */ 3.26F,
                         /* Heating capacity(kW) */ 3.15F,
                         /* Heating capacity(kW) */ 3.02F,
                      },
                      // H57
                      {
                          /* Outdoor Temperature (WB) */  7.5F,
                         /* Heating capacity(kW) */ 3.48F,
                         /* Heating capacity(kW) */3.30F ,
                         /* Heating capacity(kW) */ 3.13F,
                         /* Heating capacity(kW) */3.08F ,
                         /* Heating capacity(kW) */ 3.03F,
                         /* Heating capacity(kW) */ 2.94F,
                         /* Heating capacity(kW) */2.84F ,
                      },
                      // H58
                      {
                          /* Outdoor Temperature (WB) */  10F,
                        /* Heating capacity(kW) */ 3.48F,
                         /* Heating capacity(kW) */ 3.30F,
                         /* Heating capacity(kW) */3.13F ,
                         /* Heating capacity(kW) */ 3.05F,
                         /* Heating capacity(kW) */ 2.96F,
                         /* Heating capacity(kW) */ 2.79F,
                         /* Heating capacity(kW) */2.61F ,
                      },
                      // H59
                      {
                          /* Outdoor Temperature (WB) */  15F,
                         /* Heating capacity(kW) */3.48F ,
                         /* Heating capacity(kW) */ 3.30F,
                         /* Heating capacity(kW) */ 3.13F,
                         /* Heating capacity(kW) */3.05F ,
                         /* Heating capacity(kW) */2.96F ,
                         /* Heating capacity(kW) */2.79F ,
                         /* Heating capacity(kW) */2.61F ,
                      },
                },
                // H60
                {
                      // H61
                     {
                          /* Outdoor Temperature (DB/WB) */  50,
                         /* Indoor Temperature (WB) */  15 ,
                      /* Indoor Temperature (DB) */  17 ,
                      /* Indoor Temperature (DB) */ 19 ,
                      /* Indoor Temperature (DB) */ 20,
                      /* Indoor Temperature (DB) */ 21 ,
                      /* Indoor Temperature (DB) */ 23 ,
                      /* Indoor Temperature (DB) */ 25,
                     },
                     // H62
                     {
                          /* Outdoor Temperature (WB) */  -25.0F,
                         /* Heating capacity(kW) */9.34F ,
                         /* Heating capacity(kW) */8.95F ,
                         /* Heating capacity(kW) */8.56F ,
                         /* Heating capacity(kW) */ 8.36F,
                         /* Heating capacity(kW) */8.17F ,
                         /* Heating capacity(kW) */ 7.79F,
                         /* Heating capacity(kW) */ 7.42F,
                     },
                     // H63
                     {
                         /* Outdoor Temperature (WB) */  -20.0F,
                         /* Heating capacity(kW) */ 8.97F,
                         /* Heating capacity(kW) */ 8.58F,
                         /* Heating capacity(kW) */ 8.19F,
                         /* Heating capacity(kW) */8.00F ,
                         /* Heating capacity(kW) */7.81F ,
                         /* Heating capacity(kW) */7.42F ,
                         /* Heating capacity(kW) */7.05F ,
                     },
                     // H64
                     {
                          /* Outdoor Temperature (WB) */  -15.0F,
                         /* Heating capacity(kW) */ 8.52F,
                         /* Heating capacity(kW) */ 8.17F,
                         /* Heating capacity(kW) */ 7.82F,
                         /* Heating capacity(kW) */ 7.63F,
                         /* Heating capacity(kW) */7.44F ,
                         /* Heating capacity(kW) */ 7.06F,
                         /* Heating capacity(kW) */ 6.68F,
                     },
                     // H65
                     {
                         /* Outdoor Temperature (WB) */  -10.0F,
                         /* Heating capacity(kW) */ 7.93F,
                        /* Heating capacity(kW) */ 7.62F,
                         /* Heating capacity(kW) */ 7.30F,
                         /* Heating capacity(kW) */ 7.14F ,
                         /* Heating capacity(kW) */6.98F ,
                         /* Heating capacity(kW) */ 6.65F,
                         /* Heating capacity(kW) */ 6.30F,
                     },
                     // H66
                     {
                          /* Outdoor Temperature (WB) */  -5.0F,
                         /* Heating capacity(kW) */ 7.22F,
                        /* Heating capacity(kW) */ 6.94F ,
                         /* Heating capacity(kW) */ 6.65F,
                         /* Heating capacity(kW) */6.51F ,
                         /* Heating capacity(kW) */ 6.36F,
                         /* Heating capacity(kW) */ 6.06F,
                         /* Heating capacity(kW) */ 5.75F,
                     },
                     // H67
                     {
                          /* Outdoor Temperature (WB) */  -2.5F,
                         /* Heating capacity(kW) */6.81F ,
                         /* Heating capacity(kW) */6.55F ,
                         /* Heating capacity(kW) */6.28F ,
                         /* Heating capacity(kW) */ 6.14F,
                         /* Heating capacity(kW) */6.00F ,
                         /* Heating capacity(kW) */ 5.72F,
                         /* Heating capacity(kW) */5.43F ,
                     },
                     // H68
                     {
                         /* Outdoor Temperature (WB) */  0F,
                         /* Heating capacity(kW) */6.35F ,
                         /* Heating capacity(kW) */ 6.11F,
                         /* Heating capacity(kW) */5.86F ,
                         /* Heating capacity(kW) */5.74F ,
                         /* Heating capacity(kW) */ 5.61F,
                         /* Heating capacity(kW) */5.34F ,
                         /* Heating capacity(kW) */5.05F ,
                      },
                      // H69
                      {
                          /* Outdoor Temperature (WB) */  2F,
                        /* Heating capacity(kW) */ 5.95F,
                         /* Heating capacity(kW) */5.73F ,
                         /* Heating capacity(kW) */5.50F ,
                         /* Heating capacity(kW) */5.38F ,
                         /* Heating capacity(kW) */ 5.25F,
                         /* Heating capacity(kW) */4.97F ,
                         /* Heating capacity(kW) */ 4.68F,
                      },
                      // H70
                     {
                          /* Outdoor Temperature (WB) */  5F, 
                         /* Heating capacity(kW) */ 5.25F,
                        /* Heating capacity(kW) */ 5.05F ,
                         /* Heating capacity(kW) */ 4.84F,
                         /* Heating capacity(kW) */ 4.73F,
                         /* Heating capacity(kW) */ 4.62F,
                         /* Heating capacity(kW) */ 4.39F,
                         /* Heating capacity(kW) */ 4.15F,
                      },
                      // H71
                      {
                          /* Outdoor Temperature (WB) */  6F,
                         /* Heating capacity(kW) */5.00F ,
                        /* Heating capacity(kW) */ 4.82F,
                         /* Heating capacity(kW) */4.62F ,
                         /* Heating capacity(kW) */ 4.52F,
                         /* Heating capacity(kW) */4.42F ,
                         /* Heating capacity(kW) */4.21F ,
                         /* Heating capacity(kW) */3.98F ,
                      },
                      // H72
                      {
                          /* Outdoor Temperature (WB) */  7.5F,
                         /* Heating capacity(kW) */ 4.63F,
                        /* Heating capacity(kW) */ 4.47F ,
                         /* Heating capacity(kW) */4.31F ,
                         /* Heating capacity(kW) */4.22F ,
                         /* Heating capacity(kW) */ 4.13F,
                         /* Heating capacity(kW) */ 3.94F,
                         /* Heating capacity(kW) */3.73F ,
                      },
                      // H73
                      {
                          /* Outdoor Temperature (WB) */  10F,
                         /* Heating capacity(kW) */4.17F ,
                        /* Heating capacity(kW) */3.95F ,
                         /* Heating capacity(kW) */3.80F ,
                         /* Heating capacity(kW) */ 3.73F,
                         /* Heating capacity(kW) */3.66F ,
                         /* Heating capacity(kW) */3.51F ,
                         /* Heating capacity(kW) */ 3.34F,
                      },
                      // H74
                      {
                          /* Outdoor Temperature (WB) */  15F,
                         /* Heating capacity(kW) */4.17F ,
                         /* Heating capacity(kW) */3.95F,
                         /* Heating capacity(kW) */ 3.73F,
                         /* Heating capacity(kW) */3.63F ,
                         /* Heating capacity(kW) */3.52F,
                         /* Heating capacity(kW) */3.30F,
                         /* Heating capacity(kW) */3.09F ,
                      },
                },
                // H75
                {
                     // H76
                     {
                          /* Outdoor Temperature (DB/WB) */  60,
                         /* Indoor Temperature (WB) */  15,
                         /* Indoor Temperature (DB) */  17 ,
                         /* Indoor Temperature (DB) */  19,
                         /* Indoor Temperature (DB) */ 20,
                         /* Indoor Temperature (DB) */ 21 ,
                         /* Indoor Temperature (DB) */ 23 ,
                         /* Indoor Temperature (DB) */ 25,
                    },
                    // H77
                    {
                         /* Outdoor Temperature (WB) */  -25.0F,
                         /* Heating capacity(kW) */ 12.15F ,
                         /* Heating capacity(kW) */11.50F ,
                         /* Heating capacity(kW) */10.87F ,
                         /* Heating capacity(kW) */  10.56F ,
                         /* Heating capacity(kW) */10.26F ,
                         /* Heating capacity(kW) */ 9.66F ,
                         /* Heating capacity(kW) */9.09F ,
                    },
                    // H78
                     {
                          /* Outdoor Temperature (WB) */  -20.0F,
                         /* Heating capacity(kW) */11.59F ,
                        /* Heating capacity(kW) */ 10.97F,
                         /* Heating capacity(kW) */ 10.36F,
                         /* Heating capacity(kW) */ 10.06F,
                         /* Heating capacity(kW) */9.76F ,
                         /* Heating capacity(kW) */9.19F ,
                         /* Heating capacity(kW) */8.62F ,
                    },
                    // H79
                     {
                         /* Outdoor Temperature (WB) */  -15.0F,
                         /* Heating capacity(kW) */ 11.03F,
                        /* Heating capacity(kW) */ 10.43F,
                         /* Heating capacity(kW) */9.85F ,
                         /* Heating capacity(kW) */9.56F ,
                         /* Heating capacity(kW) */ 9.27F,
                         /* Heating capacity(kW) */ 8.71F,
                         /* Heating capacity(kW) */ 8.16F,
                    },
                    // H80
                    {
                         /* Outdoor Temperature (WB) */  -10.0F,
                         /* Heating capacity(kW) */10.44F ,
                         /* Heating capacity(kW) */ 9.87F,
                         /* Heating capacity(kW) */ 9.31F,
                         /* Heating capacity(kW) */ 9.04F,
                         /* Heating capacity(kW) */ 8.76F,
                         /* Heating capacity(kW) */8.22F ,
                         /* Heating capacity(kW) */7.68F ,
                     },
                     // H81
                    {
                         /* Outdoor Temperature (WB) */  -5.0F,
                         /* Heating capacity(kW) */9.59F ,
                        /* Heating capacity(kW) */ 9.08F,
                         /* Heating capacity(kW) */8.58F ,
                         /* Heating capacity(kW) */ 8.34F,
                         /* Heating capacity(kW) */8.09F ,
                         /* Heating capacity(kW) */ 7.60F,
                         /* Heating capacity(kW) */ 7.12F,
                      },
                      // H82
                      {
                          /* Outdoor Temperature (WB) */  -2.5F,
                         /* Heating capacity(kW) */ 9.09F,
                         /* Heating capacity(kW) */8.61F ,
                         /* Heating capacity(kW) */8.14F ,
                         /* Heating capacity(kW) */7.90F ,
                         /* Heating capacity(kW) */ 7.67F,
                         /* Heating capacity(kW) */7.20F ,
                         /* Heating capacity(kW) */ 6.74F,
                      },
                      // H83
                      {
                          /* Outdoor Temperature (WB) */  0F,
                         /* Heating capacity(kW) */ 8.53F,
                        /* Heating capacity(kW) */8.09F ,
                         /* Heating capacity(kW) */ 7.65F,
                         /* Heating capacity(kW) */ 7.43F,
                         /* Heating capacity(kW) */7.21F ,
                         /* Heating capacity(kW) */6.77F ,
                         /* Heating capacity(kW) */6.34F ,
                      },
                      // H84
                      {
                          /* Outdoor Temperature (WB) */  2F, 
                         /* Heating capacity(kW) */ 8.03F,
                         /* Heating capacity(kW) */ 7.62F, 
                         /* Heating capacity(kW) */7.21F ,
                         /* Heating capacity(kW) */ 7F,
                         /* Heating capacity(kW) */6.80F , 
                         /* Heating capacity(kW) */6.39F, 
                         /* Heating capacity(kW) */5.97F,
                      },
                      // H85
                      {
                          /* Outdoor Temperature (WB) */  5F,
                         /* Heating capacity(kW) */7.18F , 
                         /* Heating capacity(kW) */6.82F ,
                         /* Heating capacity(kW) */ 6.45F, 
                         /* Heating capacity(kW) */6.26F ,
                         /* Heating capacity(kW) */ 6.07F, 
                         /* Heating capacity(kW) */ 5.69F,
                         /* Heating capacity(kW) */5.31F ,
                      },
                      // H86
                      {
                          /* Outdoor Temperature (WB) */  6F, 
                         /* Heating capacity(kW) */6.86F ,
                         /* Heating capacity(kW) */6.52F , 
                         /* Heating capacity(kW) */6.17F,
                         /* Heating capacity(kW) */ 5.99F,
                         /* Heating capacity(kW) */5.82F , 
                         /* Heating capacity(kW) */5.46F, 
                         /* Heating capacity(kW) */5.10F,
                      },
                      // H87
                      {
                          /* Outdoor Temperature (WB) */  7.5F,
                         /* Heating capacity(kW) */ 6.38F,
                         /* Heating capacity(kW) */ 6.07F,
                         /* Heating capacity(kW) */5.76F , 
                         /* Heating capacity(kW) */5.60F,
                         /* Heating capacity(kW) */ 5.44F, 
                         /* Heating capacity(kW) */ 5.12F,
                         /* Heating capacity(kW) */ 4.78F,
                      },
                      // H88
                      {
                          /* Outdoor Temperature (WB) */  10F, 
                         /* Heating capacity(kW) */ 5.63F,
                         /* Heating capacity(kW) */ 5.37F,
                         /* Heating capacity(kW) */5.11F , 
                         /* Heating capacity(kW) */ 4.98F,
                         /* Heating capacity(kW) */4.85F , 
                         /* Heating capacity(kW) */ 4.57F,
                         /* Heating capacity(kW) */4.29F ,
                      },
                      // H89
                      {
                          /* Outdoor Temperature (WB) */  15F,
                         /* Heating capacity(kW) */4.86F , 
                         /* Heating capacity(kW) */4.60F , 
                         /* Heating capacity(kW) */4.34F, 
                         /* Heating capacity(kW) */4.21F, 
                         /* Heating capacity(kW) */ 4.08F,
                         /* Heating capacity(kW) */ 3.82F, 
                         /* Heating capacity(kW) */3.56F,
                 
                     },
                },
                //H90
                {
                      // H91
                      {
                          /* Outdoor Temperature (DB/WB) */  70,
                         /* Indoor Temperature (WB) */  15,
                         /* Indoor Temperature (DB) */  17, 
                         /* Indoor Temperature (DB) */  19,  
                         /* Indoor Temperature (DB) */ 20,
                         /* Indoor Temperature (DB) */ 21 ,
                         /* Indoor Temperature (DB) */ 23 ,
                         /* Indoor Temperature (DB) */ 25, 
                     },
                     // H92
                     {
                          /* Outdoor Temperature (WB) */  -25.0F,
                         /* Heating capacity(kW) */15.78F , 
                         /* Heating capacity(kW) */14.86F, 
                         /* Heating capacity(kW) */13.85F, 
                         /* Heating capacity(kW) */ 13.36F,
                         /* Heating capacity(kW) */ 12.89F,
                         /* Heating capacity(kW) */ 11.97F,
                         /* Heating capacity(kW) */ 11.10F,
                     },
                     // H93
                     {
                          /* Outdoor Temperature (WB) */  -20.0F, 
                         /* Heating capacity(kW) */ 15.04F,
                        /* Heating capacity(kW) */14.06F ,
                         /* Heating capacity(kW) */ 13.11F,
                         /* Heating capacity(kW) */12.65F ,
                         /* Heating capacity(kW) */12.20F ,
                         /* Heating capacity(kW) */ 11.33F,
                         /* Heating capacity(kW) */ 10.49F,
                     },
                     // H94
                    {
                          /* Outdoor Temperature (WB) */  -15.0F,
                         /* Heating capacity(kW) */14.17F , 
                         /* Heating capacity(kW) */13.26F , 
                         /* Heating capacity(kW) */12.37F, 
                         /* Heating capacity(kW) */11.94F, 
                         /* Heating capacity(kW) */ 11.51F,
                         /* Heating capacity(kW) */ 10.69F, 
                         /* Heating capacity(kW) */ 9.89F,
                     },
                     // H95
                      {
                         /* Outdoor Temperature (WB) */  -10.0F,
                         /* Heating capacity(kW) */13.29F, 
                         /* Heating capacity(kW) */ 12.44F, 
                         /* Heating capacity(kW) */ 11.61F,
                         /* Heating capacity(kW) */11.21F , 
                         /* Heating capacity(kW) */ 10.81F,
                         /* Heating capacity(kW) */10.03F , 
                         /* Heating capacity(kW) */ 9.28F,
                     },
                     // H96
                      {
                         /* Outdoor Temperature (WB) */  -5.0F, 
                         /* Heating capacity(kW) */ 12.36F,
                         /* Heating capacity(kW) */11.58F , 
                         /* Heating capacity(kW) */ 10.82F,
                         /* Heating capacity(kW) */ 10.45F,
                         /* Heating capacity(kW) */ 10.08F, 
                         /* Heating capacity(kW) */9.35F , 
                         /* Heating capacity(kW) */8.64F ,
                      },
                      // H97
                      {
                         /* Outdoor Temperature (WB) */  -2.5F, 
                         /* Heating capacity(kW) */ 11.84F,
                         /* Heating capacity(kW) */ 11.09F, 
                         /* Heating capacity(kW) */ 10.35F,
                         /* Heating capacity(kW) */9.99F ,
                         /* Heating capacity(kW) */9.64F , 
                         /* Heating capacity(kW) */8.94F , 
                         /* Heating capacity(kW) */8.26F ,
                      },
                      // H98
                      {
                         /* Outdoor Temperature (WB) */  0F, 
                         /* Heating capacity(kW) */ 11.15F,
                        /* Heating capacity(kW) */ 10.45F, 
                         /* Heating capacity(kW) */9.76F , 
                         /* Heating capacity(kW) */9.42F ,
                         /* Heating capacity(kW) */ 9.09F,
                         /* Heating capacity(kW) */8.43F , 
                         /* Heating capacity(kW) */7.79F ,
                      },
                      // H99
                      {
                         /* Outdoor Temperature (WB) */  2F,
                         /* Heating capacity(kW) */ 10.54F,
                         /* Heating capacity(kW) */9.88F , 
                         /* Heating capacity(kW) */9.24F, 
                         /* Heating capacity(kW) */8.92F ,
                         /* Heating capacity(kW) */ 8.61F, 
                         /* Heating capacity(kW) */ 7.99F, 
                         /* Heating capacity(kW) */7.38F,
                      },
                      // H100
                      {
                         /* Outdoor Temperature (WB) */  5F,
                         /* Heating capacity(kW) */9.50F , 
                         /* Heating capacity(kW) */8.92F ,
                         /* Heating capacity(kW) */ 8.34F, 
                         /* Heating capacity(kW) */8.05F , 
                         /* Heating capacity(kW) */7.77F, 
                         /* Heating capacity(kW) */7.21F , 
                         /* Heating capacity(kW) */ 6.65F,
                      },
                      // H101
                      {
                         /* Outdoor Temperature (WB) */  6F, 
                         /* Heating capacity(kW) */ 9.11F,
                         /* Heating capacity(kW) */8.55F ,
                         /* Heating capacity(kW) */ 8f, 
                         /* Heating capacity(kW) */ 7.73F,
                         /* Heating capacity(kW) */7.46F , 
                         /* Heating capacity(kW) */6.92F , 
                         /* Heating capacity(kW) */ 6.38F,
                      },
                      // H102
                      {
                         /* Outdoor Temperature (WB) */  7.5F,
                         /* Heating capacity(kW) */ 8.50F, 
                         /* Heating capacity(kW) */ 7.99F, 
                         /* Heating capacity(kW) */7.49F , 
                         /* Heating capacity(kW) */ 7.24F, 
                         /* Heating capacity(kW) */ 6.99F,
                         /* Heating capacity(kW) */  6.49F, 
                         /* Heating capacity(kW) */ 6F,
                      },
                      // H103
                      {
                         /* Outdoor Temperature (WB) */  10F, 
                         /* Heating capacity(kW) */7.55F , 
                         /* Heating capacity(kW) */ 7.11F, 
                         /* Heating capacity(kW) */ 6.68F,
                         /* Heating capacity(kW) */6.47F ,
                         /* Heating capacity(kW) */ 6.25F,
                         /* Heating capacity(kW) */ 5.82F,
                         /* Heating capacity(kW) */ 5.39F,
                      },
                      // H104
                      {
                         /* Outdoor Temperature (WB) */  15F, 
                         /* Heating capacity(kW) */ 5.85F,
                         /* Heating capacity(kW) */ 5.55F, 
                         /* Heating capacity(kW) */5.24F , 
                         /* Heating capacity(kW) */5.09F , 
                         /* Heating capacity(kW) */4.94F , 
                         /* Heating capacity(kW) */4.63F , 
                         /* Heating capacity(kW) */4.32F, 
                 
                     },
                 },
                //H105
                {
                     // H106
                     {
                          /* Outdoor Temperature (DB/WB) */  80,
                         /* Indoor Temperature (WB) */  15,
                         /* Indoor Temperature (DB) */  17 ,
                         /* Indoor Temperature (DB) */ 19, 
                         /* Indoor Temperature (DB) */ 20,
                         /* Indoor Temperature (DB) */  21,
                         /* Indoor Temperature (DB) */ 23 ,
                         /* Indoor Temperature (DB) */ 25, 
                     },
                      // H107
                     {
                          /* Outdoor Temperature (WB) */  -25.0F,
                         /* Heating capacity(kW) */16.19F , 
                         /* Heating capacity(kW) */15.22F , 
                         /* Heating capacity(kW) */14.26F, 
                         /* Heating capacity(kW) */ 13.79F,
                         /* Heating capacity(kW) */ 13.32F,
                         /* Heating capacity(kW) */12.41F , 
                         /* Heating capacity(kW) */ 11.52F,
                     },
                      // H108
                     {
                          /* Outdoor Temperature (WB) */  -20.0F,
                         /* Heating capacity(kW) */ 16.55F,
                         /* Heating capacity(kW) */ 15.55F,
                         /* Heating capacity(kW) */ 14.57F,
                         /* Heating capacity(kW) */14.09F ,
                         /* Heating capacity(kW) */ 13.61F,
                         /* Heating capacity(kW) */ 12.66F,
                         /* Heating capacity(kW) */ 11.74F,
                     },
                      // H109
                     {
                          /* Outdoor Temperature (WB) */  -15.0F,
                         /* Heating capacity(kW) */ 17.02F,
                         /* Heating capacity(kW) */ 16.00F,
                         /* Heating capacity(kW) */ 14.98F,
                         /* Heating capacity(kW) */ 14.47F,
                         /* Heating capacity(kW) */ 13.97F,
                         /* Heating capacity(kW) */ 12.99F,
                         /* Heating capacity(kW) */ 11.98F,
                     },
                      // H110
                     {
                          /* Outdoor Temperature (WB) */  -10.0F,
                         /* Heating capacity(kW) */ 16.99F,
                         /* Heating capacity(kW) */ 15.72F,
                         /* Heating capacity(kW) */14.50F ,
                         /* Heating capacity(kW) */ 13.91F,
                         /* Heating capacity(kW) */13.33F ,
                         /* Heating capacity(kW) */12.23F ,
                         /* Heating capacity(kW) */ 11.17F,
                     },
                      // H111
                     {
                          /* Outdoor Temperature (WB) */  -5.0F,
                         /* Heating capacity(kW) */ 15.57F ,
                         /* Heating capacity(kW) */14.44F , 
                         /* Heating capacity(kW) */ 13.35F,
                         /* Heating capacity(kW) */ 12.82F,
                         /* Heating capacity(kW) */12.30F ,
                         /* Heating capacity(kW) */ 11.30F,
                         /* Heating capacity(kW) */10.34F ,
                      },
                      // H112
                     {
                          /* Outdoor Temperature (WB) */  -2.5F,
                         /* Heating capacity(kW) */14.85F , 
                         /* Heating capacity(kW) */13.79F ,
                         /* Heating capacity(kW) */12.77F, 
                         /* Heating capacity(kW) */ 12.27F,
                         /* Heating capacity(kW) */11.78F , 
                         /* Heating capacity(kW) */ 10.83F,
                         /* Heating capacity(kW) */ 9.91F,
                     },
                     // H113
                     {
                         /* Outdoor Temperature (WB) */  0F, 
                         /* Heating capacity(kW) */14.11F , 
                         /* Heating capacity(kW) */13.13F ,
                         /* Heating capacity(kW) */12.18F , 
                         /* Heating capacity(kW) */ 11.71F,
                         /* Heating capacity(kW) */ 11.25F,
                         /* Heating capacity(kW) */ 10.34F,
                         /* Heating capacity(kW) */9.45F , 
                     },
                      // H114
                      {
                         /* Outdoor Temperature (WB) */  2F, 
                         /* Heating capacity(kW) */13.49F,
                         /* Heating capacity(kW) */12.53F, 
                         /* Heating capacity(kW) */ 11.60F,
                         /* Heating capacity(kW) */11.14F , 
                         /* Heating capacity(kW) */10.69F,
                         /* Heating capacity(kW) */ 9.82F,
                         /* Heating capacity(kW) */8.98F , 
                      },
                      // H115
                      {
                         /* Outdoor Temperature (WB) */  5F,
                         /* Heating capacity(kW) */12.22F , 
                         /* Heating capacity(kW) */11.36F , 
                         /* Heating capacity(kW) */10.53F, 
                         /* Heating capacity(kW) */10.12F , 
                         /* Heating capacity(kW) */9.71F,
                         /* Heating capacity(kW) */ 8.92F,
                         /* Heating capacity(kW) */ 8.15F,
                      },
                     // H116
                     {
                         /* Outdoor Temperature (WB) */  6F,
                         /* Heating capacity(kW) */11.74F , 
                         /* Heating capacity(kW) */ 10.92F, 
                         /* Heating capacity(kW) */ 10.12F,
                         /* Heating capacity(kW) */ 9.73F,
                         /* Heating capacity(kW) */9.34F ,
                         /* Heating capacity(kW) */ 8.58F,
                         /* Heating capacity(kW) */ 7.84F,
                      },
                      // H117
                     {
                         /* Outdoor Temperature (WB) */  7.5F, 
                         /* Heating capacity(kW) */11.01F , 
                         /* Heating capacity(kW) */ 10.25F,
                         /* Heating capacity(kW) */ 9.51F,
                         /* Heating capacity(kW) */ 9.14F,
                         /* Heating capacity(kW) */ 8.78F,
                         /* Heating capacity(kW) */8.07F , 
                         /* Heating capacity(kW) */7.38F ,
                      },
                      // H118
                     {
                         /* Outdoor Temperature (WB) */  10F,
                         /* Heating capacity(kW) */ 9.84F,
                         /* Heating capacity(kW) */9.17F ,
                         /* Heating capacity(kW) */8.52F , 
                         /* Heating capacity(kW) */8.20F ,
                         /* Heating capacity(kW) */ 7.88F, 
                         /* Heating capacity(kW) */7.26F , 
                         /* Heating capacity(kW) */ 6.65F,
                     },
                      // H119
                    {
                         /* Outdoor Temperature (WB) */  15F, 
                         /* Heating capacity(kW) */7.74F , 
                         /* Heating capacity(kW) */7.24F ,
                         /* Heating capacity(kW) */ 6.76F, 
                         /* Heating capacity(kW) */6.52F , 
                         /* Heating capacity(kW) */6.28F ,
                         /* Heating capacity(kW) */ 5.82F,
                         /* Heating capacity(kW) */ 5.36F,
                     },
                 },
                //H120
                { 
                     // H121
                     {
                          /* Outdoor Temperature (DB/WB) */  90,
                         /* Indoor Temperature (WB) */  15,
                         /* Indoor Temperature (DB) */  17,
                         /* Indoor Temperature (DB) */  19 ,
                         /* Indoor Temperature (DB) */ 20,
                         /* Indoor Temperature (DB) */ 21 ,
                         /* Indoor Temperature (DB) */ 23 ,
                         /* Indoor Temperature (DB) */ 25,
                     },
                      // H122
                     {
                          /* Outdoor Temperature (WB) */  -25.0F,
                         /* Heating capacity(kW) */16.93F , 
                         /* Heating capacity(kW) */15.85F , 
                         /* Heating capacity(kW) */14.79F, 
                         /* Heating capacity(kW) */ 14.26F,
                         /* Heating capacity(kW) */13.74F , 
                         /* Heating capacity(kW) */ 12.71F,
                         /* Heating capacity(kW) */11.73F, 
                     },
                     // H123
                     {
                          /* Outdoor Temperature (WB) */  -20.0F, 
                         /* Heating capacity(kW) */ 17.25F,
                         /* Heating capacity(kW) */16.15F , 
                         /* Heating capacity(kW) */15.07F,
                         /* Heating capacity(kW) */14.53F ,
                         /* Heating capacity(kW) */ 14.01F, 
                         /* Heating capacity(kW) */12.96F , 
                         /* Heating capacity(kW) */ 11.95F,
                     },
                     // H124
                    {
                         /* Outdoor Temperature (WB) */  -15.0F,
                         /* Heating capacity(kW) */ 17.67F,
                         /* Heating capacity(kW) */16.56F , 
                         /* Heating capacity(kW) */ 15.46F,
                         /* Heating capacity(kW) */14.91F , 
                         /* Heating capacity(kW) */ 14.37F,
                         /* Heating capacity(kW) */13.30F , 
                         /* Heating capacity(kW) */12.25F,
                     },
                     // H125
                    {
                         /* Outdoor Temperature (WB) */  -10.0F, 
                         /* Heating capacity(kW) */18.27F,
                         /* Heating capacity(kW) */ 17.13F, 
                         /* Heating capacity(kW) */15.99F,
                         /* Heating capacity(kW) */ 15.42F,
                         /* Heating capacity(kW) */ 14.86F,
                         /* Heating capacity(kW) */13.75F , 
                         /* Heating capacity(kW) */ 12.66F,
                     },
                      // H126
                    {
                         /* Outdoor Temperature (WB) */  -5.0F,
                         /* Heating capacity(kW) */ 18.86F, 
                         /* Heating capacity(kW) */17.89F , 
                         /* Heating capacity(kW) */ 16.51F,
                         /* Heating capacity(kW) */15.77F , 
                         /* Heating capacity(kW) */15.04F ,
                         /* Heating capacity(kW) */ 13.64F,
                         /* Heating capacity(kW) */ 12.33F,
                     },
                      // H127
                     {
                         /* Outdoor Temperature (WB) */  -2.5F, 
                         /* Heating capacity(kW) */18.64F , 
                         /* Heating capacity(kW) */17.11F, 
                         /* Heating capacity(kW) */15.66F,
                         /* Heating capacity(kW) */14.97F,
                         /* Heating capacity(kW) */ 14.29F,
                         /* Heating capacity(kW) */ 13.00F,
                         /* Heating capacity(kW) */ 11.77F,
                     },
                     // H128
                     {
                         /* Outdoor Temperature (WB) */  0F,
                         /* Heating capacity(kW) */ 17.52F, 
                         /* Heating capacity(kW) */16.13F , 
                         /* Heating capacity(kW) */ 14.81F,
                         /* Heating capacity(kW) */ 14.17F,
                         /* Heating capacity(kW) */ 13.55F,
                         /* Heating capacity(kW) */ 12.35F,
                         /* Heating capacity(kW) */ 11.20F,
                      },
                      // H129
                     {
                         /* Outdoor Temperature (WB) */  2F, 
                         /* Heating capacity(kW) */16.64F,
                         /* Heating capacity(kW) */15.35F , 
                         /* Heating capacity(kW) */ 14.13F,
                         /* Heating capacity(kW) */ 13.54F,
                         /* Heating capacity(kW) */12.96F , 
                         /* Heating capacity(kW) */ 11.83F,
                         /* Heating capacity(kW) */10.76F , 
                      },
                      // H130
                     {
                         /* Outdoor Temperature (WB) */  5F,
                         /* Heating capacity(kW) */15.33F , 
                         /* Heating capacity(kW) */ 14.16F,
                         /* Heating capacity(kW) */13.02F , 
                         /* Heating capacity(kW) */12.46F , 
                         /* Heating capacity(kW) */ 11.92F,
                         /* Heating capacity(kW) */ 10.85F,
                         /* Heating capacity(kW) */ 9.83F,
                      },
                      // H131 
                    {
                         /* Outdoor Temperature (WB) */  6F, 
                         /* Heating capacity(kW) */14.79F,
                         /* Heating capacity(kW) */ 13.64F,
                         /* Heating capacity(kW) */ 12.54F,
                         /* Heating capacity(kW) */ 12.00F,
                         /* Heating capacity(kW) */ 11.48F,
                         /* Heating capacity(kW) */10.46F , 
                         /* Heating capacity(kW) */9.47F ,
                      },
                      // H132
                    {
                         /* Outdoor Temperature (WB) */  7.5F, 
                         /* Heating capacity(kW) */13.90F , 
                         /* Heating capacity(kW) */ 12.83F, 
                         /* Heating capacity(kW) */ 11.80F,
                         /* Heating capacity(kW) */ 11.30F,
                         /* Heating capacity(kW) */ 10.81F,
                         /* Heating capacity(kW) */ 9.86F,
                         /* Heating capacity(kW) */ 8.94F,
                     },
                      // H133
                     {
                         /* Outdoor Temperature (WB) */  10F,
                         /* Heating capacity(kW) */ 12.50F, 
                         /* Heating capacity(kW) */11.55F , 
                         /* Heating capacity(kW) */10.63F, 
                         /* Heating capacity(kW) */10.19F ,
                         /* Heating capacity(kW) */9.75F , 
                         /* Heating capacity(kW) */8.90F , 
                         /* Heating capacity(kW) */8.08F ,
                      },
                      // H134
                     {
                         /* Outdoor Temperature (WB) */  15F, 
                         /* Heating capacity(kW) */9.95F,
                         /* Heating capacity(kW) */ 9.22F, 
                         /* Heating capacity(kW) */8.52F, 
                         /* Heating capacity(kW) */ 8.17F,
                         /* Heating capacity(kW) */7.83F,
                         /* Heating capacity(kW) */ 7.17F, 
                         /* Heating capacity(kW) */ 6.54F,
                 
                     },
                 },
                //H135
                {
                     // H136
                     {
                          /* Outdoor Temperature (DB/WB) */  100,
                         /* Indoor Temperature (WB) */  15,
                         /* Indoor Temperature (DB) */  17,
                         /* Indoor Temperature (DB) */  19 ,
                         /* Indoor Temperature (DB) */ 20,
                         /* Indoor Temperature (DB) */ 21 ,
                         /* Indoor Temperature (DB) */ 23,
                         /* Indoor Temperature (DB) */ 25,
                     },

                    // H137
                    {
                         /* Outdoor Temperature (WB) */  -25.0F,
                         /* Heating capacity(kW) */ 17.87F,
                         /* Heating capacity(kW) */16.66F ,
                         /* Heating capacity(kW) */ 15.48F, 
                         /* Heating capacity(kW) */ 14.89F,
                         /* Heating capacity(kW) */14.32F , 
                         /* Heating capacity(kW) */ 13.18F, 
                         /* Heating capacity(kW) */ 12.08F,
                     },
                    // H138
                    {
                         /* Outdoor Temperature (WB) */  -20.0F,
                         /* Heating capacity(kW) */18.14F,
                         /* Heating capacity(kW) */ 16.93F, 
                         /* Heating capacity(kW) */15.73F,
                         /* Heating capacity(kW) */ 15.14F,
                         /* Heating capacity(kW) */14.56F , 
                         /* Heating capacity(kW) */13.42F , 
                         /* Heating capacity(kW) */ 12.30F,
                     },
                    // H139
                    {
                         /* Outdoor Temperature (WB) */  -15.0F,
                         /* Heating capacity(kW) */18.52F,
                         /* Heating capacity(kW) */17.30F , 
                         /* Heating capacity(kW) */ 16.10F,
                         /* Heating capacity(kW) */ 15.50F,
                         /* Heating capacity(kW) */ 14.91F,
                         /* Heating capacity(kW) */13.74F ,
                         /* Heating capacity(kW) */ 12.61F,
                     },
                    // H140
                    {
                         /* Outdoor Temperature (WB) */  -10.0F, 
                         /* Heating capacity(kW) */18.86F ,
                         /* Heating capacity(kW) */ 17.85F, 
                         /* Heating capacity(kW) */ 16.63F,
                         /* Heating capacity(kW) */ 16.02F,
                         /* Heating capacity(kW) */ 15.41F,
                         /* Heating capacity(kW) */14.22F , 
                         /* Heating capacity(kW) */ 13.04F,
                     },
                    // H141
                    {
                         /* Outdoor Temperature (WB) */  -5.0F, 
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */18.64F , 
                         /* Heating capacity(kW) */17.37F,
                         /* Heating capacity(kW) */16.74F , 
                         /* Heating capacity(kW) */16.12F ,
                         /* Heating capacity(kW) */14.87F , 
                         /* Heating capacity(kW) */13.65F,
                     },
                    // H142
                    {
                         /* Outdoor Temperature (WB) */  -2.5F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 17.85F,
                         /* Heating capacity(kW) */17.20F ,
                         /* Heating capacity(kW) */ 16.56F,
                         /* Heating capacity(kW) */15.28F ,
                         /* Heating capacity(kW) */13.96F ,
                     },
                    // H143
                    {
                         /* Outdoor Temperature (WB) */  0F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.06F,
                         /* Heating capacity(kW) */17.18F ,
                         /* Heating capacity(kW) */16.33F ,
                         /* Heating capacity(kW) */ 14.71F,
                         /* Heating capacity(kW) */ 13.21F,
                     },
                    // H144
                    {
                         /* Outdoor Temperature (WB) */  2F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.77F,
                         /* Heating capacity(kW) */ 17.08F,
                         /* Heating capacity(kW) */16.27F ,
                         /* Heating capacity(kW) */15.49F , 
                         /* Heating capacity(kW) */14.01F ,
                         /* Heating capacity(kW) */12.61F ,
                     },
                    // H145
                    {
                         /* Outdoor Temperature (WB) */  5F,
                         /* Heating capacity(kW) */ 18.63F,
                         /* Heating capacity(kW) */ 17.09F,
                         /* Heating capacity(kW) */15.64F ,
                         /* Heating capacity(kW) */14.95F , 
                         /* Heating capacity(kW) */ 14.27F,
                         /* Heating capacity(kW) */12.96F ,
                         /* Heating capacity(kW) */ 11.69F,
                     },
                    // H146
                    {
                         /* Outdoor Temperature (WB) */  6F,
                         /* Heating capacity(kW) */18.00F ,
                         /* Heating capacity(kW) */ 16.55F,
                         /* Heating capacity(kW) */ 15.17F,
                         /* Heating capacity(kW) */14.51F ,
                         /* Heating capacity(kW) */13.86F ,
                         /* Heating capacity(kW) */12.55F , 
                         /* Heating capacity(kW) */ 11.29F,
                     },
                    // H147
                    {
                         /* Outdoor Temperature (WB) */  7.5F,
                         /* Heating capacity(kW) */ 17.12F,
                         /* Heating capacity(kW) */ 15.76F,
                         /* Heating capacity(kW) */ 14.40F,
                         /* Heating capacity(kW) */13.74F ,
                         /* Heating capacity(kW) */ 13.10F, 
                         /* Heating capacity(kW) */ 11.85F,
                         /* Heating capacity(kW) */10.66F ,
                     },
                    // H148
                    {
                         /* Outdoor Temperature (WB) */  10F,
                         /* Heating capacity(kW) */15.53F , 
                         /* Heating capacity(kW) */ 14.25F,
                         /* Heating capacity(kW) */ 13.02F,
                         /* Heating capacity(kW) */12.43F ,
                         /* Heating capacity(kW) */ 11.85F, 
                         /* Heating capacity(kW) */10.73F ,
                         /* Heating capacity(kW) */9.66F , 
                      },
                    // H149
                    {
                         /* Outdoor Temperature (WB) */  15F, 
                         /* Heating capacity(kW) */ 12.51F, 
                         /* Heating capacity(kW) */ 11.50F,
                         /* Heating capacity(kW) */10.52F , 
                         /* Heating capacity(kW) */ 10.06F,
                         /* Heating capacity(kW) */9.60F , 
                         /* Heating capacity(kW) */ 8.71F,
                         /* Heating capacity(kW) */ 7.86F,
                 
                     },
                 },
                //H150
                {
                      // H151
                     {
                          /* Outdoor Temperature (DB/WB) */  110,
                         /* Indoor Temperature (WB) */  15, 
                         /* Indoor Temperature (DB) */  17,
                         /* Indoor Temperature (DB) */  19 ,
                         /* Indoor Temperature (DB) */ 20,
                         /* Indoor Temperature (DB) */ 21 ,
                         /* Indoor Temperature (DB) */ 23 ,
                         /* Indoor Temperature (DB) */ 25,
                     },
                     // H152
                     {
                          /* Outdoor Temperature (WB) */  -25.0F,
                         /* Heating capacity(kW) */ 18.13F,
                         /* Heating capacity(kW) */ 16.89F,
                         /* Heating capacity(kW) */ 15.67F,
                         /* Heating capacity(kW) */15.07F ,
                         /* Heating capacity(kW) */ 15.07F, 
                         /* Heating capacity(kW) */14.57F , 
                         /* Heating capacity(kW) */13.33F ,
                     },
                      // H153
                     {
                          /* Outdoor Temperature (WB) */  -20.0F,
                         /* Heating capacity(kW) */ 18.38F,
                         /* Heating capacity(kW) */ 17.13F,
                         /* Heating capacity(kW) */15.91F , 
                         /* Heating capacity(kW) */ 15.31F,
                         /* Heating capacity(kW) */ 15.31F,
                         /* Heating capacity(kW) */14.83F, 
                         /* Heating capacity(kW) */ 13.57F ,
                     },
                    // H154
                     {
                          /* Outdoor Temperature (WB) */  -15.0F,
                         /* Heating capacity(kW) */ 18.76F,
                         /* Heating capacity(kW) */ 17.51F, 
                         /* Heating capacity(kW) */16.27F , 
                         /* Heating capacity(kW) */ 15.67F,
                         /* Heating capacity(kW) */ 15.67F,
                         /* Heating capacity(kW) */15.19F ,
                         /* Heating capacity(kW) */ 13.91F ,
                     },
                    // H155
                     {
                          /* Outdoor Temperature (WB) */  -10.0F,
                         /* Heating capacity(kW) */ 18.86F ,
                         /* Heating capacity(kW) */18.05F , 
                         /* Heating capacity(kW) */ 16.79F,
                         /* Heating capacity(kW) */ 16.18F,
                         /* Heating capacity(kW) */ 16.18F,
                         /* Heating capacity(kW) */ 16.18F ,
                         /* Heating capacity(kW) */14.39F ,
                     },
                    // H156
                     {
                          /* Outdoor Temperature (WB) */  -5.0F,
                         /* Heating capacity(kW) */ 18.86F, 
                         /* Heating capacity(kW) */ 18.84F,
                         /* Heating capacity(kW) */ 17.55F,
                         /* Heating capacity(kW) */16.91F , 
                         /* Heating capacity(kW) */16.91F ,
                         /* Heating capacity(kW) */16.91F ,
                         /* Heating capacity(kW) */15.07F ,
                     },
                    // H157
                     {
                          /* Outdoor Temperature (WB) */  -2.5F,
                         /* Heating capacity(kW) */18.86F , 
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */18.04F, 
                         /* Heating capacity(kW) */17.38F ,
                         /* Heating capacity(kW) */17.38F,
                         /* Heating capacity(kW) */17.38F ,
                         /* Heating capacity(kW) */15.50F,
                     },
                    // H158
                     {
                          /* Outdoor Temperature (WB) */  0F, 
                         /* Heating capacity(kW) */18.86F ,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.59F,
                         /* Heating capacity(kW) */17.93F ,
                         /* Heating capacity(kW) */17.93F ,
                         /* Heating capacity(kW) */ 16.84F,
                         /* Heating capacity(kW) */15.06F ,
                     },
                    // H159
                     {
                          /* Outdoor Temperature (WB) */  2F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */17.92F , 
                         /* Heating capacity(kW) */17.05F , 
                         /* Heating capacity(kW) */17.05F,
                         /* Heating capacity(kW) */ 16.00F,
                         /* Heating capacity(kW) */ 14.36F,
                     },
                    // H159
                     {
                          /* Outdoor Temperature (WB) */  5F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */17.91F , 
                         /* Heating capacity(kW) */16.35F , 
                        /* Heating capacity(kW) */15.60F , 
                         /* Heating capacity(kW) */15.60F , 
                         /* Heating capacity(kW) */14.76F ,
                         /* Heating capacity(kW) */ 13.31F,
                     },
                    // H160
                     {
                          /* Outdoor Temperature (WB) */  6F, 
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */17.31F , 
                         /* Heating capacity(kW) */15.84F , 
                         /* Heating capacity(kW) */ 15.13F,
                         /* Heating capacity(kW) */15.13F , 
                         /* Heating capacity(kW) */14.34F ,
                         /* Heating capacity(kW) */  12.87F,
                     },
                    // H161
                     {
                          /* Outdoor Temperature (WB) */  7.5F,
                         /* Heating capacity(kW) */17.92F , 
                         /* Heating capacity(kW) */16.48F, 
                         /* Heating capacity(kW) */15.09F, 
                         /* Heating capacity(kW) */14.39F ,
                         /* Heating capacity(kW) */ 14.39F,
                         /* Heating capacity(kW) */13.55F , 
                         /* Heating capacity(kW) */12.16F ,
                     },
                    // H162
                     {
                          /* Outdoor Temperature (WB) */  10F, 
                         /* Heating capacity(kW) */ 16.35F,
                         /* Heating capacity(kW) */14.98F,
                         /* Heating capacity(kW) */13.66F ,
                         /* Heating capacity(kW) */13.03F, 
                         /* Heating capacity(kW) */13.03F, 
                         /* Heating capacity(kW) */ 12.27F,
                         /* Heating capacity(kW) */ 11.02F,
                      },
                    // H163
                     {
                          /* Outdoor Temperature (WB) */  15F,
                         /* Heating capacity(kW) */13.21F , 
                         /* Heating capacity(kW) */12.11F , 
                         /* Heating capacity(kW) */11.07F , 
                         /* Heating capacity(kW) */ 10.56F,
                         /* Heating capacity(kW) */10.56F , 
                         /* Heating capacity(kW) */9.96F , 
                         /* Heating capacity(kW) */ 8.97F,
                 
                     },
                 },
                //H164
                {
                      // H165
                     {
                          /* Outdoor Temperature (DB/WB) */  120,
                         /* Indoor Temperature (WB) */  15, 
                         /* Indoor Temperature (DB) */  17, 
                         /* Indoor Temperature (DB) */ 19, 
                         /* Indoor Temperature (DB) */ 20,
                         /* Indoor Temperature (DB) */ 21 ,
                         /* Indoor Temperature (DB) */ 23 ,
                         /* Indoor Temperature (DB) */ 25,
                     },
                     // H166
                     {
                          /* Outdoor Temperature (WB) */  -25.0F,
                         /* Heating capacity(kW) */ 18.39F, 
                         /* Heating capacity(kW) */17.12F ,
                         /* Heating capacity(kW) */15.86F, 
                         /* Heating capacity(kW) */ 15.25F, 
                         /* Heating capacity(kW) */15.25F ,
                         /* Heating capacity(kW) */15.25F , 
                         /* Heating capacity(kW) */15.25F ,
                     },
                     // H167
                     {
                          /* Outdoor Temperature (WB) */  -20.0F, 
                         /* Heating capacity(kW) */ 18.64F,
                         /* Heating capacity(kW) */17.36F , 
                         /* Heating capacity(kW) */16.10F, 
                         /* Heating capacity(kW) */15.49F , 
                         /* Heating capacity(kW) */15.49F, 
                         /* Heating capacity(kW) */ 15.49F,
                         /* Heating capacity(kW) */ 15.49F,
                     },
                    //  H168
                    {
                          /* Outdoor Temperature (WB) */  -15.0F,
                         /* Heating capacity(kW) */18.86F , 
                         /* Heating capacity(kW) */17.72F, 
                         /* Heating capacity(kW) */16.45F , 
                         /* Heating capacity(kW) */15.83F, 
                         /* Heating capacity(kW) */15.83F ,
                         /* Heating capacity(kW) */ 15.83F,
                         /* Heating capacity(kW) */ 15.83F,
                    },
                    // H169
                    {
                          /* Outdoor Temperature (WB) */  -10.0F, 
                         /* Heating capacity(kW) */18.86F ,
                         /* Heating capacity(kW) */18.25F , 
                         /* Heating capacity(kW) */ 16.97F,
                         /* Heating capacity(kW) */ 16.34F,
                         /* Heating capacity(kW) */16.34F , 
                         /* Heating capacity(kW) */16.34F , 
                         /* Heating capacity(kW) */ 16.34F,
                    },
                     // H170
                    {
                          /* Outdoor Temperature (WB) */  -5.0F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */18.86F, 
                         /* Heating capacity(kW) */ 17.73F, 
                         /* Heating capacity(kW) */17.09F,
                         /* Heating capacity(kW) */ 17.09F,
                         /* Heating capacity(kW) */ 17.09F,
                         /* Heating capacity(kW) */ 17.09F,
                     },
                     // H171
                    {
                          /* Outdoor Temperature (WB) */  -2.5F,
                         /* Heating capacity(kW) */18.86F , 
                         /* Heating capacity(kW) */18.86F , 
                         /* Heating capacity(kW) */18.23F , 
                         /* Heating capacity(kW) */17.56F, 
                         /* Heating capacity(kW) */17.56F,
                         /* Heating capacity(kW) */17.56F ,
                         /* Heating capacity(kW) */ 17.56F,
                      },
                      //  H172
                    {
                          /* Outdoor Temperature (WB) */  0F, 
                         /* Heating capacity(kW) */18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */18.80F , 
                         /* Heating capacity(kW) */ 18.12F,
                         /* Heating capacity(kW) */18.12F , 
                         /* Heating capacity(kW) */ 18.12F,
                         /* Heating capacity(kW) */ 18.12F,
                      },
                    //  H173
                    {
                          /* Outdoor Temperature (WB) */  2F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.81F,
                         /* Heating capacity(kW) */17.86F,
                         /* Heating capacity(kW) */ 17.86F,
                         /* Heating capacity(kW) */ 17.86F,
                         /* Heating capacity(kW) */16.23F ,
                      },
                      //  H174
                    {
                          /* Outdoor Temperature (WB) */  5F,
                         /* Heating capacity(kW) */18.86F , 
                         /* Heating capacity(kW) */ 18.77F,
                         /* Heating capacity(kW) */17.09F , 
                         /* Heating capacity(kW) */16.29F, 
                         /* Heating capacity(kW) */16.29F ,
                         /* Heating capacity(kW) */ 16.29F,
                         /* Heating capacity(kW) */15.00F ,
                      },
                     // H175
                    {
                          /* Outdoor Temperature (WB) */  6F, 
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */18.12F , 
                         /* Heating capacity(kW) */16.53F , 
                         /* Heating capacity(kW) */15.77F, 
                         /* Heating capacity(kW) */15.77F , 
                         /* Heating capacity(kW) */ 15.77F,
                         /* Heating capacity(kW) */ 14.56F,
                      },
                    // H176
                    {
                          /* Outdoor Temperature (WB) */  7.5F, 
                         /* Heating capacity(kW) */18.76F ,
                         /* Heating capacity(kW) */ 17.21F,
                         /* Heating capacity(kW) */ 15.75F,
                         /* Heating capacity(kW) */ 15.05F, 
                         /* Heating capacity(kW) */15.05F ,
                         /* Heating capacity(kW) */ 15.05F,
                         /* Heating capacity(kW) */13.76F ,
                      },
                    // H177
                    {
                          /* Outdoor Temperature (WB) */  10F,
                         /* Heating capacity(kW) */ 17.20F,
                         /* Heating capacity(kW) */15.73F , 
                         /* Heating capacity(kW) */14.32F , 
                         /* Heating capacity(kW) */13.65F,
                         /* Heating capacity(kW) */ 13.65F,
                         /* Heating capacity(kW) */ 13.65F,
                         /* Heating capacity(kW) */ 12.48F,
                      },
                    // H178
                    {
                          /* Outdoor Temperature (WB) */  15F, 
                         /* Heating capacity(kW) */13.92F , 
                         /* Heating capacity(kW) */ 12.75F, 
                         /* Heating capacity(kW) */11.63F,
                         /* Heating capacity(kW) */ 11.09F,
                         /* Heating capacity(kW) */ 11.09F,
                         /* Heating capacity(kW) */ 11.09F,
                         /* Heating capacity(kW) */10.16F ,
                 
                     },
                 },
                //H179
                {
                      // H180
                     {
                          /* Outdoor Temperature (DB/WB) */  130,
                         /* Indoor Temperature (WB) */  15, 
                         /* Indoor Temperature (DB) */  17, 
                         /* Indoor Temperature (DB) */ 19, 
                         /* Indoor Temperature (DB) */ 20,
                         /* Indoor Temperature (DB) */ 21 ,
                         /* Indoor Temperature (DB) */ 23 ,
                         /* Indoor Temperature (DB) */ 25,
                     },
                     // H181
                     {
                          /* Outdoor Temperature (WB) */  -25.0F,
                         /* Heating capacity(kW) */ 18.67F,
                         /* Heating capacity(kW) */ 17.35F,
                         /* Heating capacity(kW) */ 16.07F,
                         /* Heating capacity(kW) */ 15.44F,
                         /* Heating capacity(kW) */ 15.44F,
                         /* Heating capacity(kW) */ 15.44F,
                         /* Heating capacity(kW) */ 15.44F,
                     },
                     // H182
                     {
                          /* Outdoor Temperature (WB) */  -20.0F,
                         /* Heating capacity(kW) */ 18.85F,
                         /* Heating capacity(kW) */ 17.59F,
                         /* Heating capacity(kW) */ 16.30F,
                         /* Heating capacity(kW) */ 15.67F,
                         /* Heating capacity(kW) */ 15.67F,
                         /* Heating capacity(kW) */ 15.67F,
                         /* Heating capacity(kW) */ 15.67F,
                     },
                     // H183
                     {
                          /* Outdoor Temperature (WB) */  -15.0F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 17.93F,
                         /* Heating capacity(kW) */ 16.64F,
                         /* Heating capacity(kW) */ 16.01F,
                         /* Heating capacity(kW) */ 16.01F,
                         /* Heating capacity(kW) */ 16.01F,
                         /* Heating capacity(kW) */ 16.01F,
                     },
                     // H184
                     {
                          /* Outdoor Temperature (WB) */  -10.0F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.46F,
                         /* Heating capacity(kW) */ 17.16F,
                         /* Heating capacity(kW) */ 16.51F,
                         /* Heating capacity(kW) */ 16.51F,
                         /* Heating capacity(kW) */ 16.51F,
                         /* Heating capacity(kW) */ 16.51F,
                     },
                     // H185
                     {
                          /* Outdoor Temperature (WB) */  -5.0F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 17.92F,
                         /* Heating capacity(kW) */ 17.26F,
                         /* Heating capacity(kW) */ 17.26F,
                         /* Heating capacity(kW) */ 17.26F,
                         /* Heating capacity(kW) */ 17.26F,
                     },
                     // H186
                     {
                          /* Outdoor Temperature (WB) */  -2.5F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.42F,
                         /* Heating capacity(kW) */ 17.75F,
                         /* Heating capacity(kW) */ 17.75F,
                         /* Heating capacity(kW) */ 17.75F,
                         /* Heating capacity(kW) */ 17.75F,
                     },
                     // H187
                     {
                          /* Outdoor Temperature (WB) */  0F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.32F,
                         /* Heating capacity(kW) */ 18.32F,
                         /* Heating capacity(kW) */ 18.32F,
                         /* Heating capacity(kW) */ 18.32F,
                     },
                     // H188
                     {
                          /* Outdoor Temperature (WB) */  2F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.72F,
                         /* Heating capacity(kW) */ 18.72F,
                         /* Heating capacity(kW) */ 18.72F,
                         /* Heating capacity(kW) */ 18.72F,
                     },
                     // H189
                     {
                          /* Outdoor Temperature (WB) */  5F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 17.87F,
                         /* Heating capacity(kW) */ 17.00F,
                         /* Heating capacity(kW) */ 17.00F,
                         /* Heating capacity(kW) */ 17.00F,
                         /* Heating capacity(kW) */ 17.00F,
                     },
                     // H190
                     {
                          /* Outdoor Temperature (WB) */  6F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 17.26F,
                         /* Heating capacity(kW) */ 16.44F,
                         /* Heating capacity(kW) */ 16.44F,
                         /* Heating capacity(kW) */ 16.44F,
                         /* Heating capacity(kW) */ 16.44F,
                     },
                     // H191
                     {
                          /* Outdoor Temperature (WB) */  7.5F,
                         /* Heating capacity(kW) */ 18.86F,
                         /* Heating capacity(kW) */ 17.98F,
                         /* Heating capacity(kW) */ 16.41F,
                         /* Heating capacity(kW) */ 15.66F,
                         /* Heating capacity(kW) */ 15.66F,
                         /* Heating capacity(kW) */ 15.66F,
                         /* Heating capacity(kW) */ 15.66F,
                     },
                     // H192
                     {
                          /* Outdoor Temperature (WB) */  10F,
                         /* Heating capacity(kW) */ 18.05F,
                         /* Heating capacity(kW) */ 16.50F,
                         /* Heating capacity(kW) */ 15.00F,
                         /* Heating capacity(kW) */ 14.28F,
                         /* Heating capacity(kW) */ 14.28F,
                         /* Heating capacity(kW) */ 14.28F,
                         /* Heating capacity(kW) */ 14.28F,
                     },
                     // H193
                     {
                          /* Outdoor Temperature (WB) */  15F,
                         /* Heating capacity(kW) */ 14.66F,
                         /* Heating capacity(kW) */ 13.40F,
                         /* Heating capacity(kW) */ 12.20F,
                         /* Heating capacity(kW) */ 11.63F,
                         /* Heating capacity(kW) */ 11.63F,
                         /* Heating capacity(kW) */ 11.63F,
                         /* Heating capacity(kW) */ 11.63F,
                     },
                 },
            };
            // The whole [ratio, row, column] layout above, including the header row and label
            // column in each block, is what gets stored. data10 is not used again after this line,
            // so Data is the only way to reach the table once the constructor returns.
            Data = data10;
        }

    }
}
