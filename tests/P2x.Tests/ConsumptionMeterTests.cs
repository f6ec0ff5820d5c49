/*
 * Drives the main window against a device that reports firmware 3.10 and checks the consumption
 * meter: its extra boxes and units, and the security code that guards editing, storing, changing
 * the code, resetting and recalling the sum and choosing the pulse relay. Each test opens a Line
 * with Device3's settings and then an App that connects, and checks both the controls and the
 * values the device ends up with. The right code is 1234, the LVF_Code default in Device, and any
 * other answer must leave the device values unchanged. Several tests also check that the program
 * leaves code mode afterwards.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace P2x.Tests
{
    /// <summary>Firmware 3.x: the consumption meter and its code.</summary>
    public class ConsumptionMeterTests
    {
        /// <summary>
        /// Firmware 3.10, flow unit code 10, a meter sum of 123 and 42 operating hours; a test's
        /// own settings follow, and Device's constructor lets a later NAME=VALUE replace an earlier
        /// one, so "LVF=123456789.4" overrides the 123.
        /// </summary>
        private static Line Device3(params string[] settings)
        {
            return new Line(new[] { "Rev=P26 Rev: 3.10", "UnitD=10", "LVF=123", "Betrieb=42" }.Concat(settings).ToArray());
        }

        /// <summary>
        /// Device sets this character to '1' only when a ?LVF_Code read carries the stored code; a
        /// wrong code, or RecallWE with its factory "00000001", makes it '0'.
        /// </summary>
        private static bool CodeEntered(Line line)
        {
            return line["LVF_Stat"][0] == '1';
        }

        [Fact]
        public void ConnectShowsTheMeterWithConsumptionAndHours()
        {
            using (Line line = Device3())
            using (App app = App.Connected())
            {
                Assert.Equal("P26_LVF", app.Form.Text);
                Assert.True(app.Get<GroupBox>("gbLVF").Visible);
                Assert.True(app.Get<GroupBox>("gbLVF2").Visible);
                Assert.Equal("ft³/h", app.Get<ComboBox>("UnitD").Items[19]);
                app.Click("bLoad");
                // The label fills only after the load, so the check waits for it.
                Assert.True(App.WaitFor(() => app.Text("lLVF") == "123 m³"));
                Assert.Equal("42 h", app.Text("lBetrieb_Ist"));
                Assert.True(app.Get<Label>("lLVF").Visible);
            }
        }

        [Fact]
        public void EditingAsksForTheCodeAndWritesOnlyWithTheRightOne()
        {
            using (Line line = Device3())
            using (App app = App.Connected())
            {
                app.Click("bLoad");
                // Answer queues the text the next code dialog returns; 9999 is not the stored
                // 1234.
                app.Dialogs.Answer("9999");
                app.Enter("PRelai1", "300");
                // Device accepts >PRelai1 whatever the code, so the unchanged factory 500 shows
                // that the program held the write back itself.
                Assert.Equal("500", line["PRelai1"]);
                Assert.Equal(new[] { "Sicherheitscode eingeben" }, app.Dialogs.Shown.Select(s => s.Trim()));

                app.Dialogs.Answer("1234");
                app.Enter("PRelai1", "300");
                Assert.Equal("300", line["PRelai1"]);
            }
        }

        [Fact]
        public void StoreWithTheCodeWritesTheMeterSettingsAndLeavesCodeMode()
        {
            using (Line line = Device3())
            using (App app = App.Connected())
            {
                app.Click("bLoad");
                // LVF_Puls starts at 100, and with the wrong code 1111 the store must leave it
                // there.
                app.Get<TextBox>("LVF_Puls").Text = "200";
                app.Dialogs.Answer("1111");
                app.Click("bSend");
                Assert.Equal("100", line["LVF_Puls"]);

                app.Get<TextBox>("LVF_Puls").Text = "200";
                app.Dialogs.Answer("1234");
                app.Click("bSend");
                Assert.Equal("200", line["LVF_Puls"]);
                Assert.True(line.Sent("SaveSet"));
                Assert.False(CodeEntered(line));
            }
        }

        [Fact]
        public void ChangeCodeTakesOldThenNewCode()
        {
            using (Line line = Device3())
            using (App app = App.Connected())
            {
                // Device refuses >LVF_Code unless LVF_Stat starts with '1', so the new code can
                // only be written after the old one was entered.
                app.Dialogs.Answer("1111");
                app.Click("bChg_Code");
                Assert.Equal(new[] { "Sicherheitscode eingeben", "Sicherheitscode ungültig" }, app.Dialogs.Shown.Select(s => s.Trim()));
                Assert.Equal("1234", line["LVF_Code"]);

                app.Dialogs.Shown.Clear();
                // Two answers, taken in order: the old code, then the new one.
                app.Dialogs.Answer("1234", "5678");
                app.Click("bChg_Code");
                Assert.Equal(new[] { "Sicherheitscode eingeben", "neuen Sicherheitscode eingeben", "Sicherheitscode angenommen" },
                    app.Dialogs.Shown.Select(s => s.Trim()));
                Assert.Equal("5678", line["LVF_Code"]);
                Assert.False(CodeEntered(line));
            }
        }

        [Fact]
        public void ResetSumKeepsTheFormerSumAndRecallBringsItBack()
        {
            using (Line line = Device3("LVF=123456789.4"))
            using (App app = App.Connected())
            {
                app.Click("bLoad");
                // Only the whole part of 123456789.4 shows on the label.
                Assert.True(App.WaitFor(() => app.Text("lLVF") == "123456789 m³"));
                app.Dialogs.Answer("1234");
                app.Click("bLClr");
                // Device's LVF_Res moves the sum into LVF_Alt and sets LVF to 0; the field shows
                // the former sum with the German decimal comma.
                Assert.Equal("0", line["LVF"]);
                Assert.Equal("123456789,4", app.Text("LVF_Alt"));
                Assert.True(App.WaitFor(() => app.Text("lLVF") == "0 m³"));
                Assert.False(CodeEntered(line));

                // The former sum is only shown: leaving it asks for no code and writes nothing.
                int shown = app.Dialogs.Shown.Count;
                App.Raise(app.Get<TextBox>("LVF_Alt"), "OnLeave");
                App.Pump(300);
                Assert.Equal(shown, app.Dialogs.Shown.Count);

                app.Dialogs.Answer("1234");
                app.Click("bLRcl");
                // LVF_Rcl copies LVF_Alt back, so the device again holds the value with its dot.
                Assert.Equal("123456789.4", line["LVF"]);
                Assert.True(App.WaitFor(() => app.Text("lLVF") == "123456789 m³"));
            }
        }

        [Fact]
        public void PulseOutputTakesARelayAndOffFreesIt()
        {
            using (Line line = Device3())
            using (App app = App.Connected())
            {
                app.Click("bLoad");
                app.Dialogs.Answer("1234");
                // Entry 1 puts relay 1 into mode 2, for which Device answers ?LVF_Rel with 1; the
                // RRelai1 combo shows index 3 because relay modes are shown one above the device's
                // count, as RuleTests checks.
                app.Choose("LVF_Rel", 1);
                Assert.Equal("2", line["RRelai1"]);
                Assert.Equal(3, app.Get<ComboBox>("RRelai1").SelectedIndex);
                // The relay taken by the meter pulses has its switch point locked, while the other
                // relay stays editable.
                Assert.False(app.Get<TextBox>("PRelai1").Enabled);
                Assert.True(app.Get<TextBox>("PRelai2").Enabled);
                Assert.NotEqual(System.Drawing.Color.Red, app.Get<ComboBox>("LVF_Rel").BackColor);

                // Off puts relay 1 back to mode 0 and unlocks its switch point.
                app.Choose("LVF_Rel", 0);
                Assert.Equal("0", line["RRelai1"]);
                Assert.True(app.Get<TextBox>("PRelai1").Enabled);
            }
        }

        [Fact]
        public void DisconnectAndClosingLeaveCodeMode()
        {
            using (Line line = Device3())
            {
                using (App app = App.Connected())
                {
                    app.Dialogs.Answer("1234");
                    app.Enter("PRelai1", "300");
                    Assert.True(CodeEntered(line));
                    // On a connected window bConnect disconnects, and that drops code mode on the
                    // device.
                    app.Click("bConnect");
                    Assert.False(CodeEntered(line));

                    app.Click("bConnect");
                    app.Dialogs.Answer("1234");
                    app.Enter("PRelai1", "310");
                    Assert.True(CodeEntered(line));
                }
                // Disposing the App closes the window, which also leaves code mode.
                Assert.False(CodeEntered(line));
            }
        }
    }
}
