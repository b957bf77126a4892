namespace ParserLibInterface {

    /// <summary>
    /// A six-byte hardware address as the capture parser gives it.
    /// </summary>
    public interface IMacAddress {
        byte[] ItsBytes { get; }

        ulong toLong();

        bool isNull();

        bool isSpecial();

        string toString();

        bool isEqualTo(IMacAddress value);
    }
}
