/*
 * Exercises USB2AnyModule directly, without the form. xUnit builds a new instance for each test,
 * so the constructor opens the adapter and Dispose closes it around every test. The tests check
 * that Open reports serial and version and that I2C transfers round-trip once the bus is set up.
 * They also check the ADC byte layout, that interrupts fire from GPIO edges, and that ResponseRead
 * repeats the last read.
 */
using System;
using System.Collections.Generic;
using USB2ANY;
using Xunit;

namespace Keyscan.Tests {
    // Runs against the USB2ANY.DLL stand-in in stubs/USB2ANY, whose one adapter each test opens and closes.
    public class USB2AnyModuleTests : IDisposable {
        private readonly USB2AnyModule module = new USB2AnyModule();

        public USB2AnyModuleTests() {
            Assert.True(module.Open());
        }

        public void Dispose() {
            module.Close();
        }

        [Fact]
        public void OpenReadsSerialAndVersion_AndFailsWithNoAdapter() {
            Assert.Equal("U2A-STUB-00", module.SerialNumber);
            Assert.Equal("2.7.0.1", module.Version);

            // A controller count of zero makes a second module find no adapter; finally clears the
            // variable so later tests open normally.
            Environment.SetEnvironmentVariable("USB2ANY_STUB_CONTROLLERS", "0");
            try {
                USB2AnyModule none = new USB2AnyModule();
                Assert.False(none.Open());
                Assert.Equal("No vailable module", none.LastError);
            } finally {
                Environment.SetEnvironmentVariable("USB2ANY_STUB_CONTROLLERS", null);
            }
        }

        [Fact]
        public void RegistersRoundTripOnlyOnceTheBusIsSetUp() {
            // 0x5A is a sentinel: it must survive the NACK, showing a failed read leaves the ref
            // argument alone.
            byte one = 0x5A;
            Assert.False(module.ReadOneByte(0x20, 0x10, ref one));
            Assert.Equal("I2C NACK: the target did not answer", module.LastError);
            Assert.Equal(0x5A, one);

            Assert.True(module.Set8bitI2CParam(I2C_Speed._400kHz, I2C_PullUps.ON));
            Assert.True(module.WriteOneByte(0x20, 0x10, 0xA5));
            Assert.True(module.ReadOneByte(0x20, 0x10, ref one));
            Assert.Equal(0xA5, one);

            // Each repeat-start setting writes a different last byte, so the second pass can't
            // succeed on bytes left over from the first.
            foreach (bool repeatStart in new[] { false, true }) {
                module.UseRepeatStart = repeatStart;
                byte[] written = { 1, 2, (byte)(repeatStart ? 3 : 4) }, read = new byte[3];
                Assert.True(module.WriteNbytes(0x20, 0x30, 3, written));
                Assert.True(module.ReadnBytes(0x20, 0x30, 3, ref read));
                Assert.Equal(written, read);
            }
        }

        [Fact]
        public void AdcBytesCarryTheVrefCode_AndAnUnselectedPinReadsZero() {
            ADC_PinFunction analog = ADC_PinFunction.ADC_Analog_In;
            byte[] data = new byte[12];
            // The second pin argument is ADC_No_Change, so its pair data[3..4] must read 0, while
            // the first pin's big-endian pair data[1..2] must not. For example, data[1] = 0x01 and
            // data[2] = 0x23 give 291.
            Assert.True(module.ADCSetControl(analog, ADC_PinFunction.ADC_No_Change, analog, analog, ADC_VREF.ADC_VREF_2V5));
            Assert.True(module.ADCAcquire(ref data));
            Assert.Equal((byte)ADC_VREF.ADC_VREF_2V5, data[9]);
            Assert.NotEqual(0, data[1] << 8 | data[2]);
            Assert.Equal(0, data[3] << 8 | data[4]);
        }

        [Fact]
        public void InterruptRejectsABadPinAndAClosedModule_AndFiresThroughTheGpioWiring() {
            List<int[]> events = new List<int[]>();
            USB2AnyModule.IntCallBackDelegate handler = (channel, count) => events.Add(new[] { channel, count });
            // Channel 4 is refused while channel 2 is accepted.
            Assert.False(module.SetInterruptChannel(4, Interrupt_PinFunction.Intr_Falling_Edge, handler));

            Assert.True(module.SetInterruptChannel(2, Interrupt_PinFunction.Intr_Falling_Edge, handler));
            Assert.True(module.WriteGPIO(2, 1));
            byte state = 0;
            Assert.True(module.ReadGPIO(2, ref state));
            Assert.Equal(1, state);
            Assert.True(module.WriteGPIO(2, 0));
            // The list is checked right after WriteGPIO, so the callback runs before that call
            // returns. The rise to 1 adds nothing and the fall to 0 adds one event, (2, 1).
            Assert.Equal(new[] { new[] { 2, 1 } }, events);

            // Close is called again by Dispose, so a second Close on a closed module must not fail
            // the test.
            module.Close();
            Assert.False(module.SetInterruptChannel(2, Interrupt_PinFunction.Intr_Falling_Edge, handler));
            Assert.Equal("Invalid Handle", module.LastError);
        }

        [Fact]
        public void ResponseReadReturnsTheLastReadBytes() {
            byte[] read = new byte[2], response = new byte[2];
            Assert.True(module.Set8bitI2CParam(I2C_Speed._100kHz, I2C_PullUps.OFF));
            Assert.True(module.WriteNbytes(0x21, 0, 2, new byte[] { 7, 9 }));
            Assert.True(module.ReadnBytes(0x21, 0, 2, ref read));
            // ResponseRead returns the bytes of the preceding ReadnBytes, {7, 9}.
            Assert.True(module.ResponseRead(2, ref response));
            Assert.Equal(new byte[] { 7, 9 }, response);
        }
    }
}
