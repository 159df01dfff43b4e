/*
 * Declares a delegate type for handlers that take no arguments and return nothing.
 */
namespace communication
{
    public delegate void ChangedEventHandler();
}
