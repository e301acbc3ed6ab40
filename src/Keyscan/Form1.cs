/*
 * Drives one USB2AnyModule from a form. Each button or check box handler parses the text fields
 * and calls one module method. It hands the outcome to Do, which appends exactly one line to the
 * read-only log. Result turns the module's bool into either the text to show or the module's
 * LastError, and Do turns parse errors into a "bad input" line. The module is opened by the Open
 * button and closed by Close or when the form closes. Scan registers OnInterrupt, which moves to
 * the UI thread and then reads Count bytes from the current Address and Register.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using USB2ANY;

namespace Keyscan {
    public partial class Form1 : Form {
        private readonly USB2AnyModule module = new USB2AnyModule();
        // Held for as long as the form lives: the DLL keeps only a pointer to it.
        private readonly USB2AnyModule.IntCallBackDelegate interruptHandler;

        /// <summary>
        /// The delegate is stored in its field before any Scan click, so the instance handed to
        /// SetInterruptChannel stays referenced by the form. The drop-downs hold enum values, so
        /// each handler can cast SelectedItem straight back to its enum type.
        /// </summary>
        public Form1() {
            InitializeComponent();
            interruptHandler = OnInterrupt;
            Fill(cmbSpeed, typeof(I2C_Speed));
            Fill(cmbVref, typeof(ADC_VREF));
            Fill(cmbEdge, typeof(Interrupt_PinFunction));
        }

        /// <summary>
        /// Items are boxed enum values, not strings, in the order Enum.GetValues returns them.
        /// Selecting index 0 keeps SelectedItem from being null when a handler casts it, and an
        /// enum with no members would make that assignment throw.
        /// </summary>
        private static void Fill(ComboBox box, Type values) {
            foreach (object value in Enum.GetValues(values))
                box.Items.Add(value);
            box.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds one line to the log: what was done, then the result of action, or why the input
        /// did not parse.
        /// </summary>
        private void Do(string what, Func<string> action) {
            // Only FormatException and OverflowException become a log line; any other exception
            // from action passes on to the event's caller and no line is written.
            string result;
            try {
                result = action();
            } catch (Exception e) when (e is FormatException || e is OverflowException) {
                result = "bad input: " + e.Message;
            }
            txtLog.AppendText(what + ": " + result + Environment.NewLine);
        }

        /// <summary>
        /// When ok is false the shown text is dropped, so a failed read logs the error, not the
        /// untouched buffer.
        /// </summary>
        private string Result(bool ok, string shown = "ok") {
            return ok ? shown : "failed: " + module.LastError;
        }

        /// <summary>
        /// Hex digits only, with no 0x prefix: "AB" gives 171, "1FF" overflows a byte, and "0x10"
        /// is a FormatException; Do catches both.
        /// </summary>
        private static byte HexByte(string text) {
            return byte.Parse(text, NumberStyles.HexNumber);
        }

        /// <summary>
        /// BitConverter gives "12-AB", and replacing the dashes yields "12 AB", the form the tests
        /// look for; an empty array gives an empty string.
        /// </summary>
        private static string Hex(byte[] data) {
            return BitConverter.ToString(data).Replace('-', ' ');
        }

        /// <summary>
        /// Hex into a ushort, so "20" is 0x20 = 32, and "G0" throws FormatException.
        /// </summary>
        private ushort Address() {
            return ushort.Parse(txtAddress.Text, NumberStyles.HexNumber);
        }

        private byte Register() {
            return HexByte(txtRegister.Text);
        }

        /// <summary>
        /// Count, Port and Value parse as decimal, unlike the hex address, register and data
        /// fields, so "10" here means ten.
        /// </summary>
        private byte Count() {
            return byte.Parse(txtCount.Text);
        }

        private byte[] DataBytes() {
            // Splits on any whitespace and drops empty pieces, so "12  AB" gives {0x12, 0xAB} and
            // blank text gives an empty array.
            return Array.ConvertAll(txtData.Text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries), HexByte);
        }

        private byte Port() {
            return byte.Parse(txtPort.Text);
        }

        private byte Value() {
            return byte.Parse(txtValue.Text);
        }

        private void btnOpen_Click(object sender, EventArgs e) {
            Do("Open", () => Result(module.Open(), "serial " + module.SerialNumber + ", version " + module.Version));
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Do("Close", () => { module.Close(); return "ok"; });
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e) {
            module.Close();
        }

        private void btnI2CSetup_Click(object sender, EventArgs e) {
            I2C_PullUps pullUps = chkPullUps.Checked ? I2C_PullUps.ON : I2C_PullUps.OFF;
            Do("I2C setup", () => Result(module.Set8bitI2CParam((I2C_Speed)cmbSpeed.SelectedItem, pullUps)));
        }

        private void chkRepeatStart_CheckedChanged(object sender, EventArgs e) {
            module.UseRepeatStart = chkRepeatStart.Checked;
            Do("Repeat start", () => chkRepeatStart.Checked ? "on" : "off");
        }

        private void btnRead_Click(object sender, EventArgs e) {
            Do("Read", () => {
                // Count is parsed before Address and Register, so with several bad fields the
                // count's error is the one logged. A single byte goes through ReadOneByte into
                // data[0]; any other length goes through ReadnBytes.
                byte[] data = new byte[Count()];
                bool ok = data.Length == 1 ? module.ReadOneByte(Address(), Register(), ref data[0])
                                           : module.ReadnBytes(Address(), Register(), (byte)data.Length, ref data);
                return Result(ok, Hex(data));
            });
        }

        private void btnWrite_Click(object sender, EventArgs e) {
            Do("Write", () => {
                byte[] data = DataBytes();
                return Result(data.Length == 1 ? module.WriteOneByte(Address(), Register(), data[0])
                                               : module.WriteNbytes(Address(), Register(), (byte)data.Length, data));
            });
        }

        private void chkLed_CheckedChanged(object sender, EventArgs e) {
            Do("LED " + (chkLed.Checked ? "on" : "off"), () => Result(module.LedControl(chkLed.Checked)));
        }

        private void btnToggle_Click(object sender, EventArgs e) {
            Do("Toggle LED", () => Result(module.Toogle()));
        }

        private void btnAdc_Click(object sender, EventArgs e) {
            Do("ADC", () => {
                // All four pins are set as analog inputs with the chosen reference. The && skips
                // ADCAcquire when ADCSetControl fails, so LastError then describes the set-up
                // call. The twelve-byte buffer is logged whole.
                byte[] data = new byte[12];
                ADC_PinFunction analog = ADC_PinFunction.ADC_Analog_In;
                bool ok = module.ADCSetControl(analog, analog, analog, analog, (ADC_VREF)cmbVref.SelectedItem)
                          && module.ADCAcquire(ref data);
                return Result(ok, Hex(data));
            });
        }

        private void btnSetGpio_Click(object sender, EventArgs e) {
            Do("Set GPIO", () => Result(module.SetGPIO(Port(), Value())));
        }

        private void btnWriteGpio_Click(object sender, EventArgs e) {
            Do("Write GPIO", () => Result(module.WriteGPIO(Port(), Value())));
        }

        private void btnReadGpio_Click(object sender, EventArgs e) {
            Do("Read GPIO", () => {
                byte state = 0;
                return Result(module.ReadGPIO(Port(), ref state), state.ToString());
            });
        }

        private void btnWriteAllGpio_Click(object sender, EventArgs e) {
            Do("Write all GPIO", () => {
                // Up to thirteen data bytes fill the arguments in order. Missing ones stay 0 and
                // extra ones are dropped, so "1 2" sends 1, 2 and eleven zeros.
                byte[] given = DataBytes(), f = new byte[13];
                Array.Copy(given, f, Math.Min(given.Length, f.Length));
                return Result(module.WriteAllGPIO(Port(), f[0], f[1], f[2], f[3], f[4], f[5], f[6],
                                                  f[7], f[8], f[9], f[10], f[11], f[12]));
            });
        }

        private void btnResponse_Click(object sender, EventArgs e) {
            Do("Response", () => {
                byte[] data = new byte[Count()];
                return Result(module.ResponseRead((byte)data.Length, ref data), Hex(data));
            });
        }

        private void btnScan_Click(object sender, EventArgs e) {
            // The pin parses as decimal. The stored interruptHandler field is passed rather than a
            // fresh delegate, so the registered instance lives as long as the form.
            Do("Scan", () => Result(module.SetInterruptChannel(byte.Parse(txtPin.Text),
                                                               (Interrupt_PinFunction)cmbEdge.SelectedItem,
                                                               interruptHandler)));
        }

        // The DLL calls this on a thread of its own, so the key event is read on the UI thread.
        private void OnInterrupt(int channel, int count) {
            // BeginInvoke queues the work and returns at once. The read therefore uses whatever
            // Count, Address and Register hold when the queued work runs, not what they held when
            // the interrupt arrived.
            BeginInvoke((MethodInvoker)delegate {
                Do("Interrupt on channel " + channel + ", count " + count, () => {
                    byte[] data = new byte[Count()];
                    return Result(module.ReadnBytes(Address(), Register(), (byte)data.Length, ref data), Hex(data));
                });
            });
        }
    }
}
