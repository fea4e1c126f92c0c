/*
 * Builds a fixed lookup table in its constructor and hands it to TableBase through the Comment and
 * Data properties; every value is a literal, so nothing is computed at run time.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;


namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_71PEY1E5xS_71PN1E5 : TableBase
    {
        public SensibleHeatCapacityU_71PEY1E5xS_71PN1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Five blocks of four rows by six columns; each block's first row opens with that
            // block's own key (23 to 32), and its other rows open with 16, 19 and 22.
            float?[, ,] dat = {
{{	23		,	25		,	30		,	35		,	40		,	43		}
,{	16		,	6.1f		,	5.9f		,	5.7f		,	5		,	4.6f		}
,{	19		,	4.6f		,	4.4f		,	4.2f		,	3.7f		,	3.4f		}
,{	22		,	3.1f		,	3		,	2.8f		,	2.4f		,	2.1f		}}

,{{	25		,	25		,	30		,	35		,	40		,	43		}
,{	16		,	7		,	6.8f		,	6.7f		,	5.7f		,	5.3f		}
,{	19		,	5.6f		,	5.3f		,	5.1f		,	4.5f		,	4.2f		}
,{	22		,	4		,	3.9f		,	3.7f		,	3.2f		,	2.9f		}}

,{{	27		,	25		,	30		,	35		,	40		,	43		}
,{	16		,	7.9f		,	7.5f		,	7.2f		,	6.1f		,	5.5f		}
,{	19		,	6.5f		,	6.3f		,	6.1f		,	5.2f		,	5		}
,{	22		,	4.9f		,	4.8f		,	4.7f		,	4		,	3.7f		}}

,{{	29		,	25		,	30		,	35		,	40		,	43		}
,{	16		,	7.9f		,	7.5f		,	7.2f		,	6.1f		,	5.5f		}
,{	19		,	7.5f		,	7.2f		,	6.9f		,	6.1f		,	5.7f		}
,{	22		,	6		,	5.7f		,	5.6f		,	4.9f		,	4.6f		}}

,{{	32		,	25		,	30		,	35		,	40		,	43		}
,{	16		,	7.9f		,	7.5f		,	7.2f		,	6.1f		,	5.5f		}
,{	19		,	7.5f		,	7.2f		,	6.9f		,	6.1f		,	5.7f		}
,{	22		,	6		,	5.7f		,	5.6f		,	4.9f		,	4.6f		}}

};

            // The three-dimensional array is assigned whole.
            Data = dat;
        }
    }
}
