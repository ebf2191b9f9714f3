/*
 * Contract for types converted to bytes or BITMAP_N arrays and read back from a start offset.
 */
namespace CoreLib.EEProm
{
    public interface IByteArray
    {
        byte [] ToByteArray();
        BITMAP_N [] ToBitMapArray();
        int FromByteArray(byte[] array, int start_pos);
        int ByteCount { get; }

    }
}
