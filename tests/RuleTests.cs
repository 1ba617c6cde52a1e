/*
 * Unit tests for the TORVAVO device class: checksum, IEEE 754 float and hex-record rules run on
 * unconnected instances, while fault replies, multi-point addressing, auto-report detection and
 * widget enabling run against a device on the shared fixture's port. Each test that connects goes
 * through Connect, which records the device so that Dispose can close it after the test.
 */
using System;
using System.Windows.Forms;
using WELRATRA;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    [Collection("Device")]
    public class RuleTests : IDisposable
    {
        private readonly DeviceFixture myFixture;
        /// <summary>
        /// Set by Connect; stays null in tests that never connect, so Dispose has nothing to close.
        /// </summary>
        private EMC_DEVICE_TORVAVO myDevice;

        /// <summary>
        /// The 6613 without a crest factor on its second phase.
        /// </summary>
        public class NoCFDevice : EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20
        {
            protected override void InitAddresses()
            {
                base.InitAddresses();
                CF_ADDR[1] = -1;
            }
        }

        public RuleTests(DeviceFixture lFixture)
        {
            myFixture = lFixture;
        }

        /// <summary>
        /// The device is stored before connecting, so Dispose still disconnects it if Connect or
        /// the IsOpen check fails.
        /// </summary>
        private EMC_DEVICE_TORVAVO Connect(EMC_DEVICE_TORVAVO lDevice)
        {
            myDevice = lDevice;
            lDevice.Connect(myFixture.Port, 9600);
            Assert.True(lDevice.IsOpen);
            return lDevice;
        }

        /// <summary>
        /// xUnit calls this after each test, freeing the port for the next test in the collection.
        /// </summary>
        public void Dispose()
        {
            if (myDevice != null)
            {
                myDevice.Disconnect();
            }
        }

        [Fact]
        public void Checksum_MakesTheFrameSumToZeroAndAMismatchIsReported()
        {
            EMC_DEVICE_TORVAVO device = new EMC_DEVICE_TORVAVO();
            // 0xA5+0x00+0xFF+0x03 = 0x1A7, and adding 0x59 gives 0x200, whose low byte is zero.
            Assert.Equal(0x59, device.CalculateCheckSum(new byte[] { 0xA5, 0x00, 0xFF, 0x03 }, 4));
            // 0xAA+0x01+0x05+0x50 = 0x100, which sums to zero; changing the last byte to 0x51
            // leaves 0x01, and the error text then shows the whole frame.
            Assert.True(device.CheckCheckSum(new byte[] { 0xAA, 0x01, 0x05, 0x50 }, 4));
            Assert.False(device.CheckCheckSum(new byte[] { 0xAA, 0x01, 0x05, 0x51 }, 4));
            Assert.Equal("CheckCheckSum:Checksum Mismatch 0xAA010551", device.GetErrorText());
        }

        [Fact]
        public void Float_ConvertsBothWays()
        {
            EMC_DEVICE_TORVAVO device = new EMC_DEVICE_TORVAVO();
            // These are IEEE 754 single-precision bit patterns, and 0.0 maps to all zero bits.
            Assert.Equal(0x3F800000u, device.TORVAVO_Double_to_Float(1.0));
            Assert.Equal(0xC0200000u, device.TORVAVO_Double_to_Float(-2.5));
            Assert.Equal(0x4B189680u, device.TORVAVO_Double_to_Float(10000000.0));
            Assert.Equal(0u, device.TORVAVO_Double_to_Float(0.0));
            Assert.Equal(1.0, device.TORVAVO_Float_to_Double(0x3F800000));
            Assert.Equal(-2.5, device.TORVAVO_Float_to_Double(0xC0200000));
            Assert.Equal(10000000.0, device.TORVAVO_Float_to_Double(0x4B189680));
        }

        [Fact]
        public void HexRecord_ThatIsMalformedIsNotSent()
        {
            EMC_DEVICE_TORVAVO device = new EMC_DEVICE_TORVAVO();
            // Each record breaks one rule in turn: the leading colon is missing, the checksum is
            // F3 where 04+00+00+00+01+02+03+04 = 0x0E needs F2, one data byte is missing for the
            // length 04, and G is not a hex digit.
            Assert.False(device.SendHexRecord("0400000001020304F2"));
            Assert.False(device.SendHexRecord(":0400000001020304F3"));
            Assert.False(device.SendHexRecord(":04000000010203F2"));
            Assert.False(device.SendHexRecord(":040000000102030GF2"));
            Assert.False(device.SendBootLoaderFile(null));
        }

        [Fact]
        public void Fault_ReplyIsReturnedWithTheNackInTheErrorText()
        {
            Connect(new EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20());
            // The buffer is sized for the reply because SendCommandGetResponse writes the response
            // back into frame and len.
            byte[] frame = new byte[256];
            new byte[] { 0xA5, 0x64, 0x00, 0xF6 }.CopyTo(frame, 0);
            int len = 4;
            // A NACK still returns true, so callers must check frame[0] and the error text.
            Assert.True(myDevice.SendCommandGetResponse(ref frame, ref len));
            Assert.Equal(0xA0, frame[0]);
            Assert.StartsWith("GetResponse:NACK 0xA0", myDevice.GetErrorText());
        }

        [Fact]
        public void MultiPoint_AddressesTheDeviceAndAnotherAddressTimesOut()
        {
            Connect(new EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20());
            uint value = 0;
            myDevice.multi_point = true;
            myDevice.device_address = 0x01;
            Assert.True(myDevice.SetRegister32(0x700, 0xCAFE));
            Assert.True(myDevice.GetRegister32(0x700, ref value));
            Assert.Equal(0xCAFEu, value);

            // No device answers at 0x42, so the read fails rather than returning a value.
            myDevice.device_address = 0x42;
            Assert.False(myDevice.GetRegister32(0x700, ref value));
            Assert.Equal("GetResponse:failed to get a valid response", myDevice.GetErrorText());
        }

        [Fact]
        public void Connect_FindsADeviceThatStreamsUnaskedInAutoReport()
        {
            Assert.True(Connect(new EMC_DEVICE_TORVAVO()).SetAutoReporting(true, false));
            myDevice.Disconnect();

            // The new instance must find the auto-report state for itself, since the earlier
            // instance that set it was disconnected.
            Connect(new EMC_DEVICE_TORVAVO());
            Assert.Equal(EMC_DEVICE_COM.AUTOREPORT, myDevice.GetMELLENEXtate());
            Assert.Equal(EMC_DEVICE_COM.INTERACTIVE, myDevice.SetMELLENEXtate((int)MELLENEX_STATE.MELLENEX_COMMAND));
        }

        [Fact]
        public void Widgets_EnableWhatTheDeviceSupportsOnThePhase()
        {
            NoCFDevice device = new NoCFDevice();
            device.AllowSetRegister64 = false;
            Form form = device.GetForm();
            Control metrology = UI.Find<Control>(form, "widget_Metrology1");
            NumericUpDown phase = UI.Find<NumericUpDown>(metrology, "numericUpDownPhase");
            // Phases are numbered 0 and 1; CF_ADDR[1] = -1 leaves only phase 1 without a crest
            // factor, so the CF button turns off there while PF stays on.
            Assert.Equal(1, phase.Maximum);
            Assert.True(UI.Find<Button>(metrology, "buttonGetCF").Enabled);
            phase.Value = 1;
            Assert.False(UI.Find<Button>(metrology, "buttonGetCF").Enabled);
            Assert.True(UI.Find<Button>(metrology, "buttonGetPF").Enabled);
            Assert.False(device.SupportsGetP(2));

            // With AllowSetRegister64 false only the set button is disabled, while the get button
            // stays enabled.
            Assert.False(UI.Find<Button>(form, "buttonSetRegister64").Enabled);
            Assert.True(UI.Find<Button>(form, "buttonGetRegister64").Enabled);
            form.Dispose();
        }
    }
}
