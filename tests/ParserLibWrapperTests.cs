/*
 * xUnit tests fix the visible behaviour of the wrapper types. They check how MacAddressWrapper
 * packs, formats, classifies and compares addresses. They check a fresh PacketDescriptorWrapper's
 * unset values and settable fields, read through the interface. They also check that Model lookups
 * chain client to BSSID to SSID by packed value. The Model test writes into static dictionaries,
 * and those entries stay after it runs.
 */
using System;
using ParserLibInterface;
using ParserLibWrapper;
using Xunit;

public class ParserLibWrapperTests {

    [Fact]
    public void MacAddressPacksBigEndianAndFormatsUpperCase() {
        MacAddressWrapper plain = new MacAddressWrapper(0x00, 0x11, 0x22, 0x33, 0x44, 0x55);
        MacAddressWrapper letters = new MacAddressWrapper(0x0a, 0x1b, 0x2c, 0x3d, 0x4e, 0x5f);

        // The first byte lands highest, so 00,11,22,33,44,55 packs to 0x001122334455.
        Assert.Equal(0x001122334455UL, plain.toLong());
        Assert.Equal("00:11:22:33:44:55", plain.toString());
        Assert.Equal(0x0A1B2C3D4E5FUL, letters.toLong());
        // Bytes given in lowercase hex still format as uppercase digits separated by colons.
        Assert.Equal("0A:1B:2C:3D:4E:5F", letters.toString());
        Assert.Equal(new byte[] { 0x0a, 0x1b, 0x2c, 0x3d, 0x4e, 0x5f }, letters.ItsBytes);
    }

    /// <summary>
    /// Only the pairs 01:00, 33:33 and 01:80 count as special; changing either byte, as in 01:01,
    /// 33:00 or 00:80, makes the address ordinary.
    /// </summary>
    [Theory]
    [InlineData(0x01, 0x00, true)]
    [InlineData(0x33, 0x33, true)]
    [InlineData(0x01, 0x80, true)]
    [InlineData(0x01, 0x01, false)]
    [InlineData(0x33, 0x00, false)]
    [InlineData(0x00, 0x80, false)]
    public void IsSpecialOnlyForTheThreePrefixes(byte n1, byte n2, bool expected) {
        Assert.Equal(expected, new MacAddressWrapper(n1, n2, 0, 0, 0, 1).isSpecial());
    }

    [Fact]
    public void IsEqualToComparesBytesNotInstances() {
        IMacAddress address = new MacAddressWrapper(1, 2, 3, 4, 5, 6);

        Assert.True(address.isEqualTo(new MacAddressWrapper(1, 2, 3, 4, 5, 6)));
        Assert.False(address.isEqualTo(new MacAddressWrapper(1, 2, 3, 4, 5, 7)));
        // A null argument throws NullReferenceException rather than returning false.
        Assert.Throws<NullReferenceException>(() => address.isEqualTo(null));
    }

    [Fact]
    public void NewDescriptorReadsUnsetValuesAndSettableFieldsThroughInterface() {
        IPacketDescriptor descriptor = new PacketDescriptorWrapper();

        // Unset type and subtype read as 65535, while the supertype reads as 0xFFFFF.
        Assert.Equal(65535u, descriptor.ItsFrameType);
        Assert.Equal(65535u, descriptor.ItsFrameSubtype);
        Assert.Equal(0xFFFFFu, descriptor.ItsFrameSupertype);
        Assert.False(descriptor.ItsRetryFlag);
        Assert.Equal(DateTime.UnixEpoch.ToLocalTime(), descriptor.ItsTimeStamp);

        descriptor.ItsProblemFlags = 5;
        descriptor.ItsSsid = "home";
        descriptor.ItsBssidVendor = "bssid vendor";
        descriptor.ItsClientVendor = "client vendor";
        Assert.Equal(5, descriptor.ItsProblemFlags);
        Assert.Equal("home", descriptor.ItsSsid);
        Assert.Equal("bssid vendor", descriptor.ItsBssidVendor);
        Assert.Equal("client vendor", descriptor.ItsClientVendor);
    }

    [Fact]
    public void ModelLooksUpSsidFromClientThroughBssidWithOtherInstances() {
        // Each call builds a new instance, so the lookup succeeds only because keys are toLong
        // values rather than object identity.
        Model.BssidToSsidDictionary[new MacAddressWrapper(0x00, 0x11, 0x22, 0x33, 0x44, 0x55).toLong()] = "home";
        Model.ClientToBssidDictionary[new MacAddressWrapper(0x0a, 0x1b, 0x2c, 0x3d, 0x4e, 0x5f).toLong()] = new MacAddressWrapper(0x00, 0x11, 0x22, 0x33, 0x44, 0x55);

        IMacAddress bssid = Model.ClientToBssidDictionary[new MacAddressWrapper(0x0a, 0x1b, 0x2c, 0x3d, 0x4e, 0x5f).toLong()];
        Assert.Equal("home", Model.BssidToSsidDictionary[bssid.toLong()]);
    }
}
