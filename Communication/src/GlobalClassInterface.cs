/*
 * Holds one process-wide interface ID string in a static field, initially empty.
 */
namespace Communication
{
    public class GlobalClassInterface
    {
        public static string InterfaceID = "";
    }
}
