/*
 * Ten classes each derive from TableBase and set two inherited members in their constructor: a
 * Comment naming a source document and a Data array holding one numeric table. Every class here
 * assigns the same Comment text and the same numbers, so the classes differ only in name. Each
 * constructor builds its own array, so editing one class's values leaves the other nine unchanged.
 * Nothing in the classes reads or changes the values after construction.
 */
using System.Windows.Forms;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Holds its table entirely in the constructor, so the table is set as soon as the object is
    /// created.
    /// </summary>
    class HeatingCapacityPerformanceU_71PEY1E5xS_36PK1E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_71PEY1E5xS_36PK1E5x2()
        {
            // The same source reference appears in all ten classes.
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            // The array has one outer block of 4 rows by 6 columns, so GetLength(0) is 1,
            // GetLength(1) is 4 and GetLength(2) is 6. After the leading 0, the first row holds
            // the ascending values -5, 0, 6, 10 and 15, and rows two to four start with the
            // ascending values 16, 20 and 24. In those rows the remaining cells rise from left to
            // right and fall from top to bottom; in the third column, for example, they read 6.1,
            // 6.0 and 5.7. The type allows nulls, but every cell here has a number.
            this.Data = new double?[,,]
            {
                //HeatingCapacityPerformanceU_71PEY1E5xS_36PK1E5x2
{{0  ,-5   ,0.0   , 6.0  , 10 , 15  },
{16 , 5.6  , 6.1  , 8.3  , 9.4 , 10.6},
{20 , 5.5  , 6.0  , 8.1  , 9.1 , 10.2},
{24 , 5.2  , 5.7  , 7.8  , 8.7 , 9.8}}
            };
        }
    }
    /// <summary>
    /// Has the same numbers as the class above, cell for cell.
    /// </summary>
    class HeatingCapacityPerformanceU_71PEY1E5xS_36PN1E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_71PEY1E5xS_36PN1E5x2()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            this.Data = new double?[,,]
            {
                //HeatingCapacityPerformanceU_71PEY1E5xS_36PN1E5x2
{{0  ,-5   ,0.0   , 6.0  , 10 , 15  },
{16 , 5.6  , 6.1  , 8.3  , 9.4 , 10.6},
{20 , 5.5  , 6.0  , 8.1  , 9.1 , 10.2},
{24 , 5.2  , 5.7  , 7.8  , 8.7 , 9.8}}
            };
        }
    }
    /// <summary>
    /// Has the same table again, so changing these values changes nothing for the other classes.
    /// </summary>
    class HeatingCapacityPerformanceU_71PEY1E5xS_36PT1E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_71PEY1E5xS_36PT1E5x2()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            this.Data = new double?[,,]
            {
                //HeatingCapacityPerformanceU_71PEY1E5xS_36PT1E5x2
{{0  ,-5   ,0.0   , 6.0  , 10 , 15  },
{16 , 5.6  , 6.1  , 8.3  , 9.4 , 10.6},
{20 , 5.5  , 6.0  , 8.1  , 9.1 , 10.2},
{24 , 5.2  , 5.7  , 7.8  , 8.7 , 9.8}}
            };
        }
    }
    /// <summary>
    /// Differs from the class above only in name; the Comment and Data are the same.
    /// </summary>
    class HeatingCapacityPerformanceU_71PEY1E5xS_36PT2E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_71PEY1E5xS_36PT2E5x2()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            this.Data = new double?[,,]
            {
                //HeatingCapacityPerformanceU_71PEY1E5xS_36PT2E5x2
{{0  ,-5   ,0.0   , 6.0  , 10 , 15  },
{16 , 5.6  , 6.1  , 8.3  , 9.4 , 10.6},
{20 , 5.5  , 6.0  , 8.1  , 9.1 , 10.2},
{24 , 5.2  , 5.7  , 7.8  , 8.7 , 9.8}}
            };
        }
    }
    /// <summary>
    /// Has the same source comment and the same 1 by 4 by 6 table.
    /// </summary>
    class HeatingCapacityPerformanceU_71PEY1E5xS_36PU1E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_71PEY1E5xS_36PU1E5x2()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            this.Data = new double?[,,]
            {
                //HeatingCapacityPerformanceU_71PEY1E5xS_36PU1E5x2
{{0  ,-5   ,0.0   , 6.0  , 10 , 15  },
{16 , 5.6  , 6.1  , 8.3  , 9.4 , 10.6},
{20 , 5.5  , 6.0  , 8.1  , 9.1 , 10.2},
{24 , 5.2  , 5.7  , 7.8  , 8.7 , 9.8}}
            };
        }
    }
    /// <summary>
    /// This is the last of the six classes whose names contain 36P, and its table is the same as in
    /// the other five.
    /// </summary>
    class HeatingCapacityPerformanceU_71PEY1E5xS_36PY1E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_71PEY1E5xS_36PY1E5x2()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            this.Data = new double?[,,]
            {
                //HeatingCapacityPerformanceU_71PEY1E5xS_36PY1E5x2
{{0  ,-5   ,0.0   , 6.0  , 10 , 15  },
{16 , 5.6  , 6.1  , 8.3  , 9.4 , 10.6},
{20 , 5.5  , 6.0  , 8.1  , 9.1 , 10.2},
{24 , 5.2  , 5.7  , 7.8  , 8.7 , 9.8}}
            };
        }
    }










    /// <summary>
    /// The four classes whose names contain 71P use the same 1 by 4 by 6 table as the 36P classes.
    /// </summary>
    class HeatingCapacityPerformanceU_71PEY1E5xS_71PF1E5 : TableBase
    {
        public HeatingCapacityPerformanceU_71PEY1E5xS_71PF1E5()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            this.Data = new double?[,,]
            {
                //HeatingCapacityPerformanceU_71PEY1E5xS_71PF1E5
{{0  ,-5   ,0.0   , 6.0  , 10 , 15  },
{16 , 5.6  , 6.1  , 8.3  , 9.4 , 10.6},
{20 , 5.5  , 6.0  , 8.1  , 9.1 , 10.2},
{24 , 5.2  , 5.7  , 7.8  , 8.7 , 9.8}}
            };
        }
    }
    /// <summary>
    /// Has the same table; if this model needs different values, edit only its own literal.
    /// </summary>
    class HeatingCapacityPerformanceU_71PEY1E5xS_71PK1E5 : TableBase
    {
        public HeatingCapacityPerformanceU_71PEY1E5xS_71PK1E5()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            this.Data = new double?[,,]
            {
                //HeatingCapacityPerformanceU_71PEY1E5xS_71PK1E5
{{0  ,-5   ,0.0   , 6.0  , 10 , 15  },
{16 , 5.6  , 6.1  , 8.3  , 9.4 , 10.6},
{20 , 5.5  , 6.0  , 8.1  , 9.1 , 10.2},
{24 , 5.2  , 5.7  , 7.8  , 8.7 , 9.8}}
            };
        }
    }
    /// <summary>
    /// Has the same values, including the leading 0 in the first row.
    /// </summary>
    class HeatingCapacityPerformanceU_71PEY1E5xS_71PN1E5 : TableBase
    {
        public HeatingCapacityPerformanceU_71PEY1E5xS_71PN1E5()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            this.Data = new double?[,,]
            {
                //HeatingCapacityPerformanceU_71PEY1E5xS_71PN1E5
{{0  ,-5   ,0.0   , 6.0  , 10 , 15  },
{16 , 5.6  , 6.1  , 8.3  , 9.4 , 10.6},
{20 , 5.5  , 6.0  , 8.1  , 9.1 , 10.2},
{24 , 5.2  , 5.7  , 7.8  , 8.7 , 9.8}}
            };
        }
    }
    /// <summary>
    /// This is the last table class in the namespace, and its values are the same as in the nine
    /// classes before it.
    /// </summary>
    class HeatingCapacityPerformanceU_71PEY1E5xS_71PT1E5 : TableBase
    {
        public HeatingCapacityPerformanceU_71PEY1E5xS_71PT1E5()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            this.Data = new double?[,,]
            {
                //HeatingCapacityPerformanceU_71PEY1E5xS_71PT1E5
{{0  ,-5   ,0.0   , 6.0  , 10 , 15  },
{16 , 5.6  , 6.1  , 8.3  , 9.4 , 10.6},
{20 , 5.5  , 6.0  , 8.1  , 9.1 , 10.2},
{24 , 5.2  , 5.7  , 7.8  , 8.7 , 9.8}}
            };
        }
    }
}
