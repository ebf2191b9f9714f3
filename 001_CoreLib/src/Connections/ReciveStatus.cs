/*
 * Result codes for receive operations, from success through data, CRC and connection errors.
 */
namespace CoreLib.Connections
{

    public enum ReciveStatus
    {
        NOT_SET,
        OK,
        BAD_DATA,
        CRC_ERROR,
        RECIVE_TIMEOUT,
        NOT_CONNECTED,
        GENERIC_ERROR
    };
}
