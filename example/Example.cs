/*
 * Writes each command-line argument into one packet as a two-byte ID, a two-byte name length and
 * the UTF-8 name. It then reads the records back in that same order and prints them; an
 * ArgumentException while packing ends the program with exit code 1.
 */
#:project ../src/SongServer_v0810_Serv
using System.Text;

List<MemberInfo> members = new List<MemberInfo>();
using PacketPacker packer = new PacketPacker();
void PackBytes(byte[] data) => packer.Pack(ref data);

try
{
    foreach (string name in args)
    {
        MemberInfo member = new MemberInfo { ID = (ushort)(members.Count + 1), NAME = name };
        members.Add(member);
        byte[] nameBytes = Encoding.UTF8.GetBytes(member.NAME);
        PackBytes(BitConverter.GetBytes(member.ID));
        PackBytes(BitConverter.GetBytes((ushort)nameBytes.Length));
        PackBytes(nameBytes);
    }
}
catch (ArgumentException e)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}

PacketDivider divider = new PacketDivider(ref packer.Packet);
foreach (MemberInfo member in members)
{
    // Fields must be divided in the same order and widths they were packed.
    ushort id = BitConverter.ToUInt16(divider.Divide(2));
    int nameLength = BitConverter.ToUInt16(divider.Divide(2));
    Console.WriteLine($"{id} {Encoding.UTF8.GetString(divider.Divide(nameLength))}");
}
Console.WriteLine($"Length: {packer.Length}");
return 0;
