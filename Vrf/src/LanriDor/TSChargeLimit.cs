/*
 * Holds an OUCount paired with an integer Limit, with no behavior.
 */
namespace LanriDor {
    public class TSChargeLimit {
        public int OUCount;
        public int Limit;
    }
}
