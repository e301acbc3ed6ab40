/*
 * Drives the form only through its controls, looked up by name, as a user would. It sets up the
 * bus, writes two bytes and arms an interrupt. Then it toggles a GPIO to fire the interrupt and
 * checks the log lines that result.
 */
using System.Windows.Forms;
using USB2ANY;
using Xunit;

namespace Keyscan.Tests {
    // Needs a display: run under xvfb-run.
    public class Form1Tests {
        [Fact]
        public void KeyScanLogsTheInterruptWithTheKeyBytes_AndBadInputStaysOnItsLine() {
            using (Form1 form = new Form1()) {
                form.Show();
                Set(form, "txtAddress", "20");
                Set(form, "txtRegister", "40");
                Set(form, "txtCount", "2");
                Set(form, "txtData", "12 AB");
                Click(form, "btnOpen");
                Click(form, "btnI2CSetup");
                // Writes 0x12 0xAB to register 0x40 at address 0x20; with Count 2, the interrupt's
                // read of that register should log exactly these bytes.
                Click(form, "btnWrite");
                ((ComboBox)Find(form, "cmbEdge")).SelectedItem = Interrupt_PinFunction.Intr_Falling_Edge;
                Set(form, "txtPin", "0");
                Click(form, "btnScan");
                Set(form, "txtPort", "0");
                Set(form, "txtValue", "1");
                // Port 0 driven to 1 and then 0 is one falling edge, matching the edge armed on
                // pin 0.
                Click(form, "btnWriteGpio");
                Set(form, "txtValue", "0");
                Click(form, "btnWriteGpio");
                // The interrupt's log line is queued by BeginInvoke, so pending messages must be
                // pumped before txtLog is read.
                Application.DoEvents();
                Assert.Contains("Interrupt on channel 0, count 1: 12 AB", Find(form, "txtLog").Text);

                // G is not a hex digit, so Address throws inside Do and the test expects a log
                // line, not an exception.
                Set(form, "txtAddress", "G0");
                Click(form, "btnRead");
                Assert.Contains("Read: bad input: ", Find(form, "txtLog").Text);
                form.Close();
            }
        }

        private static Control Find(Form form, string name) {
            // Searches nested controls too, and [0] throws if no control has that name.
            return form.Controls.Find(name, true)[0];
        }

        private static void Set(Form form, string name, string text) {
            Find(form, name).Text = text;
        }

        private static void Click(Form form, string name) {
            ((Button)Find(form, name)).PerformClick();
        }
    }
}
