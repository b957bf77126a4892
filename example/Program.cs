/*
 * Takes a BSSID, an SSID and one or more client addresses from the command line and records them
 * in the shared static Model tables: SSID by BSSID, and BSSID by client. It then prints each
 * address's packed value and flags. Next it builds one descriptor per client, finding the SSID by
 * chaining client to BSSID to SSID. Last, it opens a capture file through Wrapper and reports its
 * file type and descriptor count.
 */
using System;
using System.Linq;
using ParserLibInterface;
using ParserLibWrapper;

/// <summary>
/// Usage: BSSID SSID CLIENT [CLIENT...], addresses written aa:bb:cc:dd:ee:ff.
/// </summary>
public class Program {
    public static int Main(string[] args) {
        // With fewer than three arguments there is no client to record, so the program exits with
        // code 1.
        if (args.Length < 3) {
            Console.Error.WriteLine("usage: example BSSID SSID CLIENT [CLIENT...]");
            return 1;
        }

        IMacAddress bssid = parse(args[0]);
        // Skip(2) passes over the BSSID and SSID, so every later argument is read as a client.
        IMacAddress[] clients = args.Skip(2).Select(parse).ToArray();
        // Keys are toLong values, so any instance with the same six bytes finds this entry;
        // 00:11:22:33:44:55 keys as 0x001122334455.
        Model.BssidToSsidDictionary[bssid.toLong()] = args[1];
        foreach (IMacAddress client in clients)
            Model.ClientToBssidDictionary[client.toLong()] = bssid;

        // Prepend prints the BSSID first, and X12 pads the 48-bit value to twelve hex digits.
        foreach (IMacAddress address in clients.Prepend(bssid))
            Console.WriteLine("{0} {1:X12} special={2} null={3} bssid={4}", address.toString(), address.toLong(), address.isSpecial(), address.isNull(), address.isEqualTo(bssid));

        foreach (IMacAddress client in clients) {
            IPacketDescriptor descriptor = new PacketDescriptorWrapper();
            // Both lookups hit only because each client was mapped to bssid, and bssid to args[1],
            // above.
            descriptor.ItsSsid = Model.BssidToSsidDictionary[Model.ClientToBssidDictionary[client.toLong()].toLong()];
            Model.PacketDescriptorList.Add(descriptor);
        }

        foreach (IPacketDescriptor descriptor in Model.PacketDescriptorList)
            Console.WriteLine("ssid={0} type={1} subtype={2} supertype={3} retry={4} time={5:o}", descriptor.ItsSsid, descriptor.ItsFrameType, descriptor.ItsFrameSubtype, descriptor.ItsFrameSupertype, descriptor.ItsRetryFlag, descriptor.ItsTimeStamp);

        Wrapper wrapper = new Wrapper("capture.pcap");
        // When getFileType or getPdArray returns null, the line prints "none" instead.
        Console.WriteLine("fileType={0} pdArray={1}", wrapper.getFileType() ?? "none", wrapper.getPdArray()?.Length.ToString() ?? "none");
        return 0;
    }

    private static IMacAddress parse(string text) {
        // Non-hex parts or values over 255 make Convert.ToByte throw, fewer than six parts make
        // b[5] throw, and parts past the sixth are ignored.
        byte[] b = text.Split(':').Select(part => Convert.ToByte(part, 16)).ToArray();
        return new MacAddressWrapper(b[0], b[1], b[2], b[3], b[4], b[5]);
    }
}
