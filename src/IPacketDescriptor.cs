/*
 * Lists what one decoded frame exposes: addresses, timing, rates, flags and frame classification,
 * almost all read-only. Only problem flags, SSID and the two vendor strings can be set, so callers
 * fill them in after decoding. Program sets the SSID from the Model lookup.
 */
using System;

namespace ParserLibInterface {

    /// <summary>
    /// The decoded fields of one captured frame, as callers of the library read them.
    /// </summary>
    public interface IPacketDescriptor {
        double ItsAirTimeMs { get; }
        double ItsArbitrationTimeMs { get; }
        IMacAddress ItsBssidMacAddress { get; }
        uint ItsByteCount { get; }
        uint ItsChannel { get; }
        IMacAddress ItsClientMacAddress { get; }
        double ItsDataRate { get; }
        IMacAddress ItsDestinationMacAddress { get; }
        ushort ItsDuration { get; }
        byte ItsFlags { get; }
        uint ItsFrameSubtype { get; }
        uint ItsFrameSupertype { get; }
        uint ItsFrameType { get; }
        bool ItsFromBssidToClientFlag { get; }
        uint ItsMicroseconds { get; }
        uint ItsPacketCount { get; }
        uint ItsPayloadLength { get; }
        /// <summary>
        /// Settable so problem flags can be recorded after decoding; tests write 5 and read it
        /// back.
        /// </summary>
        byte ItsProblemFlags { get; set; }
        uint ItsReason { get; }
        IMacAddress ItsReceiverMacAddress { get; }
        bool ItsRetryFlag { get; }
        int ItsRssi { get; }
        uint ItsSecondsSinceEpoch { get; }
        IMacAddress ItsSourceMacAddress { get; }
        string ItsSsid { get; set; }
        /// <summary>
        /// A new PacketDescriptorWrapper reports the Unix epoch in local time.
        /// </summary>
        DateTime ItsTimeStamp { get; }
        IMacAddress ItsTransmitterMacAddress { get; }
        /// <summary>
        /// The two vendor strings hold whatever a caller stores; tests read back the values they
        /// set.
        /// </summary>
        string ItsBssidVendor { get; set; }
        string ItsClientVendor { get; set; }
    }
}
