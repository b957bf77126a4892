/*
 * Process-wide shared store: a list of parsed packets, plus lookups keyed by a packed address
 * value from toLong().
 */
using System.Collections.Generic;
using ParserLibInterface;

namespace ParserLibWrapper
{
    public class Model
    {
        public static List<IPacketDescriptor> PacketDescriptorList = new List<IPacketDescriptor>();
        public static Dictionary<ulong, string> BssidToSsidDictionary = new Dictionary<ulong, string>();
        public static Dictionary<ulong, IMacAddress> ClientToBssidDictionary = new Dictionary<ulong, IMacAddress>();
    }
}
