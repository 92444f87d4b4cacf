/*
 * Builds outgoing packets and reads incoming ones in order. PacketPacker appends bytes into a
 * fixed 512-byte buffer with Length as the write offset. PacketDivider slices a received datagram
 * from the front with Length as the read offset, so fields must be read in the order they were
 * packed.
 */
using System;

public class PacketPacker : IDisposable
{
    public int Length;
    public byte[] Packet;

    public PacketPacker()
    {
        Length = 0;
        Packet = new byte[512];
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing == true)
        {
            DisposeManaged();
        }
    }

    private void DisposeManaged()
    {
        if (Packet != null)
        {
            Packet = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public void Pack(ref byte[] data)
    {
        // Rejects an array that would not fit in the space left; with Length 500, at most 12 more
        // bytes fit.
        if (data.Length > Packet.Length - Length)
        {
            throw new ArgumentException("Packet buffer too small.", "data");
        }

        Array.Copy(data, 0, Packet, Length, data.Length);

        Length += data.Length;
    }
    public void Pack(byte data)
    {
        Packet[Length] = data;
        Length += 1;
    }
    /// <summary>
    /// Resets the write offset and zeroes the whole buffer so bytes from an earlier packet do not
    /// remain.
    /// </summary>
    public void Clear()
    {
        Length = 0;
        for (int i = 0; i < Packet.Length; i++)
        {
            Packet[i] = 0;
        }
    }
}

public class PacketDivider
{
    public int Length;
    public byte[] Packet;

    public PacketDivider(ref byte[] datagram)
    {
        Length = 0;
        Packet = datagram;
    }

    public byte[] Divide(int length)
    {
        // Example: with a 10-byte datagram and Length 8, at most 2 more bytes can be taken.
        if (length < 0 || length > Packet.Length - Length)
        {
            throw new ArgumentOutOfRangeException("length");
        }

        byte[] dividedData = new byte[length];

        Array.Copy(Packet, Length, dividedData, 0, length);

        Length += length;

        return dividedData;
    }
    public byte Divide()
    {
        byte result = Packet[Length];
        Length += 1;
        return result;
    }
}
