/*
 * Checks that PacketDivider reads bytes back in the order PacketPacker wrote them, that packing an
 * array with too little room throws without changing the length, and that dividing past the end
 * throws.
 */
using System;
using Xunit;

public class PacketTests
{
    [Fact]
    public void DividerReadsBackWhatPackerPacked()
    {
        byte[] data = { 1, 2, 3 };
        using PacketPacker packer = new PacketPacker();
        packer.Pack(7);
        packer.Pack(ref data);
        // One byte for 7 plus three array bytes gives 4.
        Assert.Equal(4, packer.Length);

        PacketDivider divider = new PacketDivider(ref packer.Packet);
        Assert.Equal(7, divider.Divide());
        Assert.Equal(data, divider.Divide(3));
    }

    [Fact]
    public void PackerRefusesArrayPastRoomAndClearZeroes()
    {
        byte[] data = new byte[512];
        using PacketPacker packer = new PacketPacker();
        packer.Pack(9);
        // With one byte already packed, the 512-byte array no longer fits.
        Assert.Throws<ArgumentException>(() => packer.Pack(ref data));
        Assert.Equal(1, packer.Length);

        packer.Clear();
        Assert.Equal(0, packer.Length);
        Assert.Equal(new byte[512], packer.Packet);
    }

    [Fact]
    public void DividerRefusesLengthPastEnd()
    {
        byte[] datagram = new byte[4];
        PacketDivider divider = new PacketDivider(ref datagram);
        divider.Divide(3);
        Assert.Throws<ArgumentOutOfRangeException>(() => divider.Divide(2));
    }
}
