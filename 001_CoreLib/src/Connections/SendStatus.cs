/*
 * Result codes for send operations: unset, success, timeout or no connection.
 */
namespace CoreLib.Connections
{

    public enum SendStatus { NOT_SET, OK, SEND_TIMEOUT, NOT_CONNECTED };
}
