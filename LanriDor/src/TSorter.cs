/*
 * Sorts an ArrayList of TSortItem into ascending order by value, repeating passes of adjacent
 * swaps until a pass makes none.
 */
namespace LanriDor
{
    public class TSortItem
    {
        public float value;		// amount to be sorted
        public float value2;	// second amount, moved along with value
        public object objectRef;		// can store any sort of object here
    }

	public class TSorter
	{
        static public void sort(System.Collections.ArrayList a)
        {
            if (a.Count > 1)
            {
                int changes = 1;

                while (changes > 0)
                {
                    changes = 0;

                    for (int i = 0; i < a.Count - 1; i++)
                    {
                        TSortItem item = (TSortItem)(a[i]);
                        TSortItem itemNext = (TSortItem)(a[i + 1]);

                        // Equal values are never swapped, so their order is kept. The swap
                        // exchanges field contents, not list entries: each TSortItem stays at its
                        // index while its data moves, so any outside reference to an item sees
                        // different values afterwards.
                        if (item.value > itemNext.value)
                        {
                            // must switch
                            object switchObj = item.objectRef;
                            float switchVal = item.value;
                            float switchVal2 = item.value2;
                            item.objectRef = itemNext.objectRef;
                            item.value = itemNext.value;
                            item.value2 = itemNext.value2;
                            itemNext.objectRef = switchObj;
                            itemNext.value = switchVal;
                            itemNext.value2 = switchVal2;

                            changes++;
                        }
                    }
                }
            }
        }
	}
}
