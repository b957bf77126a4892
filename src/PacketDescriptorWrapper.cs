/*
 * Holds the decoded fields of one captured frame behind getters. Only the problem flags, SSID and
 * vendor names can be set through the class; the rest come back as stored. A few getters derive
 * values instead: a combined type and subtype code, a retry bit taken from the flags byte, and a
 * local timestamp built from whole seconds plus microseconds.
 */
using ParserLibInterface;
using System;

namespace ParserLibWrapper {
    public class PacketDescriptorWrapper : IPacketDescriptor {

        private IMacAddress _bssidMacAddress;
        private IMacAddress _clientMacAddress;
        private IMacAddress _destinationAddress;
        private IMacAddress _receiverAddress;
        private IMacAddress _sourceAddress;
        private IMacAddress _transmitterAddress;

        private uint _byteCount;
        private double _airTimeMs;
        private double _arbitrationTimeMs;
        private double _dataRate;

        private bool _fromBssidToClientFlag;

        private byte _flags;
        private byte _problemFlags;

        private uint _channel;

        private int _rssi;

        private ushort _duration;

        private uint _reason;

        private uint _packetCount;
        private uint _payloadLength;

        /// <summary>
        /// 65535 (ushort.MaxValue) stored in a uint field is the starting value for both frame type
        /// and subtype until other values are stored.
        /// </summary>
        private uint _frameSubtype = ushort.MaxValue;
        private uint _frameType = ushort.MaxValue;

        private string _bssidVendor;
        private string _clientVendor;

        private long _secondsSinceEpoch;
        private uint _microseconds;
        private string _ssid;

        /// <summary>
        /// Leaves every field at its default (null, zero or false) apart from the frame type and
        /// subtype.
        /// </summary>
        public PacketDescriptorWrapper() { }

        public virtual double ItsAirTimeMs {
            get {
                return _airTimeMs;
            }
        }

        public virtual double ItsArbitrationTimeMs {
            get {
                return _arbitrationTimeMs;
            }
        }

        public virtual IMacAddress ItsBssidMacAddress {
            get {
                return _bssidMacAddress;
            }
        }

        public virtual uint ItsByteCount {
            get {
                return _byteCount;
            }
        }

        public virtual uint ItsChannel {
            get {
                return _channel;
            }
        }

        public virtual IMacAddress ItsClientMacAddress {
            get {
                return _clientMacAddress;
            }
        }

        public virtual double ItsDataRate {
            get {
                return _dataRate;
            }
        }

        public virtual IMacAddress ItsDestinationMacAddress {
            get {
                return _destinationAddress;
            }
        }

        public virtual ushort ItsDuration {
            get {
                return _duration;
            }
        }

        public virtual byte ItsFlags {
            get {
                return _flags;
            }
        }

        public virtual uint ItsFrameSubtype {
            get {
                return _frameSubtype;
            }
        }

        /// <summary>
        /// Combines type above the four-bit subtype: type 2, subtype 8 gives (2 &lt;&lt; 4) | 8 =
        /// 32 | 8 = 40, so each type and subtype pair gives its own result.
        /// </summary>
        public virtual uint ItsFrameSupertype {
            get {
                // With both fields still at 65535, this gives (65535 << 4) | 65535 = 1048560 |
                // 65535 = 1048575.
                return (_frameType << 4) | _frameSubtype;
            }
        }

        public virtual uint ItsFrameType {
            get {
                return _frameType;
            }
        }

        public virtual bool ItsFromBssidToClientFlag {
            get {
                return _fromBssidToClientFlag;
            }
        }

        public virtual uint ItsMicroseconds {
            get {
                return _microseconds;
            }
        }

        public virtual uint ItsPacketCount {
            get {
                return _packetCount;
            }
        }

        public virtual uint ItsPayloadLength {
            get {
                return _payloadLength;
            }
        }

        public virtual byte ItsProblemFlags {
            set {
                _problemFlags = value;
            }
            get {
                return _problemFlags;
            }
        }

        public virtual uint ItsReason {
            get {
                return _reason;
            }
        }

        public virtual IMacAddress ItsReceiverMacAddress {
            get {
                return _receiverAddress;
            }
        }

        public virtual bool ItsRetryFlag {
            get {
                // Tests bit 3 (value 8): flags 0x48 gives 0x48 & 8 = 8, so true; flags 0x40 gives
                // 0, so false.
                return (_flags & 8) == 8;
            }
        }

        public virtual int ItsRssi {
            get {
                return _rssi;
            }
        }

        public virtual uint ItsSecondsSinceEpoch {
            get {
                // The cast keeps only the low 32 bits of the stored long, so a negative count
                // comes back as a large unsigned value.
                return (uint)_secondsSinceEpoch;
            }
        }

        public virtual IMacAddress ItsSourceMacAddress {
            get {
                return _sourceAddress;
            }
        }

        public virtual string ItsSsid {
            set {
                _ssid = value;
            }
            get {
                return _ssid;
            }
        }

        public virtual DateTime ItsTimeStamp {
            get {
                // Adds whole seconds to the Unix epoch, then the microseconds as ticks (10 ticks
                // each), then converts UTC to local time. For example, 0 s and 1500 µs add 15000
                // ticks, which is 1.5 ms after the epoch before conversion.
                return DateTime.UnixEpoch.AddSeconds(_secondsSinceEpoch).AddTicks(_microseconds * TimeSpan.TicksPerMicrosecond).ToLocalTime();
            }
        }

        public virtual IMacAddress ItsTransmitterMacAddress {
            get {
                return _transmitterAddress;
            }
        }

        public virtual string ItsBssidVendor {
            set {
                _bssidVendor = value;
            }
            get {
                return _bssidVendor;
            }
        }

        public virtual string ItsClientVendor {
            set {
                _clientVendor = value;
            }
            get {
                return _clientVendor;
            }
        }
    }
}
