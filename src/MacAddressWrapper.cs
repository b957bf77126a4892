/*
 * Wraps a six-byte hardware address and computes its 48-bit integer form and a special-prefix flag
 * once, at construction; equality, the integer accessor and the text form all read these stored
 * values.
 */
using ParserLibInterface;

namespace ParserLibWrapper {

    public class MacAddressWrapper : IMacAddress {
        private readonly byte[] _bytes;
        private readonly ulong _intVal;
        private readonly bool _isNull;
        private readonly bool _isSpecial;

        public MacAddressWrapper(byte n1, byte n2, byte n3, byte n4, byte n5, byte n6) {
            // The bytes are kept in the order given, so index 0 is the first byte of the printed
            // address.
            _bytes = new byte[6];
            _bytes[0] = n1;
            _bytes[1] = n2;
            _bytes[2] = n3;
            _bytes[3] = n4;
            _bytes[4] = n5;
            _bytes[5] = n6;

            _intVal = 0;

            // Packs the bytes big-endian, so 00:11:22:33:44:55 becomes 0x001122334455.
            for (int i = 0; i < 6; i++) {
                _intVal <<= 8;
                _intVal |= _bytes[i];
            }

            _isNull = false;

            // True only when the first two bytes are 01-00, 33-33 or 01-80; later bytes are
            // ignored.
            if ((n1 == 0x01 && n2 == 0x00) || (n1 == 0x33 && n2 == 0x33) || (n1 == 0x01 && n2 == 0x80))
                _isSpecial = true;
            else
                _isSpecial = false;
        }

        /// <summary>
        /// Returns the stored array itself, so a caller's change alters toString but not the packed
        /// value.
        /// </summary>
        public virtual byte[] ItsBytes {
            get {
                return _bytes;
            }
        }

        public virtual ulong toLong() {
            return _intVal;
        }

        public virtual bool isNull() {
            return _isNull;
        }

        public virtual bool isSpecial() {
            return _isSpecial;
        }

        public virtual string toString() {
            return string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", _bytes[0], _bytes[1], _bytes[2], _bytes[3], _bytes[4], _bytes[5]);
        }

        /// <summary>
        /// Compares packed values, so two instances with the same six bytes are equal.
        /// </summary>
        public virtual bool isEqualTo(IMacAddress value) {
            return (this.toLong() == value.toLong());
        }
    }
}
