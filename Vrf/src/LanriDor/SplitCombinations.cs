/*
 * Plain data holders: an untyped list, and a record of class, quantity and model fields.
 */
using System.Collections;

namespace LanriDor
{
    public class TSplitCombinations
    {
        public ArrayList combinations = new ArrayList();


    }

    public class TSplitComination
    {
        public int OUClass,  IDUQty,  IDUClass;
        public string IDUModel;
    }
}
