/*
 * Defines integer states 0 to 10 for a discovery sequence, covering initialise, DTR reset, address
 * search, short-address programming, info retrieval and stop.
 */
namespace Communication
{
    public class DALI_Comm
    {
        public enum discovery_state : int
        {
            DISCOVERY_IDLE = 0,
            DISCOVERY_START = 1,
            DISCOVERY_TERMINATE = 2,
            DISCOVERY_INITIALISE = 3,
            DISCOVERY_RESET_DTR = 4,
            DISCOVERY_STORE_DTR_AS_SHORT_ADDRESS = 5,
            DISCOVERY_REMOVE_FROM_GROUP = 6,
            DISCOVERY_SEARCH_ADDR = 7,
            DISCOVERY_PROGRAM_SHORT_ADDRESS = 8,
            DISCOVERY_GET_INFO = 9,
            DISCOVERY_STOP = 10,
        }
    }
}
