/*
 * Runs the connected window against the Device on a Line: connecting and disconnecting, an
 * unanswered port, teach mode on old firmware, live readings with chart and log, loading, storing,
 * single-field writes, zeroing and closing. Most tests open the Line first and then an App that
 * connects, and afterwards check both the controls and the device's Table or command Log. A test
 * that changes the Table or Log directly locks it, as Device locks Table while answering and Log
 * while adding a command.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace P2x.Tests
{
    public class SerialJobTests
    {
        [Fact]
        public void ConnectReadsTheDeviceAndDisconnectCloses()
        {
            using (Line line = new Line())
            using (App app = App.Connected())
            {
                ToolStripStatusLabel status = app.Get<ToolStripStatusLabel>("tsslStatus");
                Assert.Equal("Verbunden mit P2x", status.Text.Trim());
                Assert.Equal(Color.Green, status.BackColor);
                // Device's default Rev is shown as is in the status bar, and the title becomes
                // P26.
                Assert.Equal("P26 Rev: 2.20", app.Get<ToolStripStatusLabel>("tsslRevInfo").Text);
                Assert.Equal("P26", app.Form.Text);
                // Connected, the label adds a range; the old-firmware test below shows it missing
                // when ?DMB fails.
                Assert.Equal("Unten [Pa] (-1200,0 .. 1200,0)", app.Text("lScalU").Trim());
                Assert.Equal("Trennen", app.Text("bConnect").Trim());

                app.Click("bConnect");
                Assert.Equal("Verbindung zu P2x getrennt", status.Text.Trim());
                Assert.Equal(Color.Red, status.BackColor);
                Assert.Equal("P2x", app.Form.Text);
                // InitOK false confirms the port was released on disconnect.
                Assert.False(app.Form.Port.InitOK);
            }
        }

        [Fact]
        public void ConnectWithoutAnswerShowsTheConnectionError()
        {
            using (new Line(false))
            using (App app = new App())
            {
                // With no answer on the port, connecting ends in one error dialog and a red
                // status.
                app.Click("bConnect");
                App.Pump(300);
                Assert.Equal("Fehler beim Datenaustausch mit dem P2x", Assert.Single(app.Dialogs.Shown).Trim());
                Assert.False(app.Form.Port.InitOK);
                Assert.Equal(Color.Red, app.Get<ToolStripStatusLabel>("tsslStatus").BackColor);
            }
        }

        [Fact]
        public void ConnectToOldFirmwareTeachesAndLeavesTeachMode()
        {
            // 2.10 is below 2.18, where Device answers ?DMB only while ST character 7 is '1';
            // MTeach goes once to enter teach mode and once to leave it, so ST ends as it began.
            using (Line line = new Line("Rev=P26 Rev: 2.10"))
            using (App app = App.Connected())
            {
                lock (line.Device.Log)
                    Assert.Equal(2, line.Device.Log.Count(c => c == "MTeach"));
                Assert.Equal("00000000", line["ST"]);
                Assert.Equal("Unten [Pa] (-1200,0 .. 1200,0)", app.Text("lScalU").Trim());
                Assert.Equal("Hysterese [Pa] (0,0 .. 1200,0)", app.Text("lHRelai1").Trim());
            }

            // A status that cannot be read ends the teaching at once.
            using (Line line = new Line("Rev=P26 Rev: 2.10", "ST="))
            using (App app = App.Connected())
            {
                // Without ST, Device answers Err to ?ST and to ?DMB, so no MTeach is sent and the
                // label has no range.
                Assert.False(line.Sent("MTeach"));
                Assert.Equal("Unten [Pa]", app.Text("lScalU").Trim());
            }
        }

        [Fact]
        public void LiveReadingShowsValueOutputChartAndLog()
        {
            using (Line line = new Line("IP=50", "ScalO=100"))
            using (App app = App.Connected())
            {
                app.Click("bLoad");
                app.Get<CheckBox>("cbLogActive").Checked = true;
                ListBox log = app.Get<ListBox>("lbLog");
                Assert.True(App.WaitFor(() => log.Items.Count > 0));
                // With ScalU 0 and ScalO 100, a reading of 50 gives 12,00 mA, which fits 4 mA plus
                // 16 mA times 50/100.
                Assert.Equal("50,00 Pa", app.Text("lIstwert"));
                Assert.Equal("12,00 mA", app.Text("lIstOut"));
                Assert.EndsWith(";   50;Pa", (string)log.Items[0]);

                SpPerfChart.PerfChart chart = app.Get<SpPerfChart.PerfChart>("pcIstwert");
                // The chart's values and unit are private, so reflection reads them; the list read
                // here is the one the clear button empties.
                List<decimal> values = (List<decimal>)typeof(SpPerfChart.PerfChart).GetField("drawValues", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(chart);
                Assert.Equal(50m, values[0]);
                Assert.Equal("Pa", typeof(SpPerfChart.PerfChart).GetField("DisplayUnit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(chart));
                app.Get<TabControl>("tcMain").SelectedIndex = 1;
                app.Get<Button>("bClearDiag").PerformClick();
                Assert.Empty(values);

                string file = Path.Combine(Path.GetTempPath(), "p2x-log-" + System.Guid.NewGuid() + ".txt");
                app.Get<TabControl>("tcMain").SelectedIndex = 2;
                // Logging stops before the save, so the file and the list hold the same lines.
                app.Get<CheckBox>("cbLogActive").Checked = false;
                app.Dialogs.File(app.Get<SaveFileDialog>("sfd"), file);
                app.Click("bLogSave");
                string[] saved = File.ReadAllLines(file);
                Assert.NotEmpty(saved);
                Assert.Equal(log.Items.Cast<string>(), saved);
                app.Get<Button>("bLogClear").PerformClick();
                Assert.Empty(log.Items);

                // Another reading of the device is shown as it comes.
                lock (line.Device.Table)
                    line.Device.Table["IP"] = "250";
                Assert.True(App.WaitFor(() => app.Text("lIstwert") == "250,00 Pa"));
                // 250 is past ScalO 100, and the output stops at 20,00 mA.
                Assert.Equal("20,00 mA", app.Text("lIstOut"));

                // A unit code past the list is logged with the last known unit.
                lock (line.Device.Table)
                    line.Device.Table["UnitD"] = "25";
                app.Get<CheckBox>("cbLogActive").Checked = true;
                Assert.True(App.WaitFor(() => log.Items.Count > 0));
                // Device code 25 has no unit in the list, so the log keeps Pa.
                Assert.EndsWith(";   250;Pa", (string)log.Items[0]);
            }
        }

        [Fact]
        public void LiveOutputInEnglishReadsTheScaleWithItsDecimals()
        {
            using (Line line = new Line("IP=50", "ScalO=100"))
            using (App app = new App("E"))
            {
                app.Click("bConnect");
                app.Click("bLoad");
                app.Get<TextBox>("ScalO").Text = "100.5";
                // In English a dot is the decimal separator: 4 + 16 × 50/100.5 is about 11.96 mA.
                Assert.True(App.WaitFor(() => app.Text("lIstOut") == "11.96 mA"));
            }
        }

        [Fact]
        public void LoadFillsTheFieldsAndFactorySettingsResetFirst()
        {
            using (Line line = new Line("Filter=300", "PRelai1=250", "Lang=1", "Kontrast=20"))
            using (App app = App.Connected())
            {
                app.Click("bLoad");
                Assert.Equal("300", app.Text("Filter"));
                Assert.Equal("250", app.Text("PRelai1"));
                // Device language 1 is the first combo entry, named Englisch in the German window.
                Assert.Equal("Englisch", app.Get<ComboBox>("Lang").Text.Trim());
                Assert.Equal(20, app.Get<NumericUpDown>("Kontrast").Value);

                // Device's factory values include the settings it started with, so RecallWE brings
                // back Filter 300 and the 500 set here is gone after the load.
                lock (line.Device.Table)
                    line.Device.Table["Filter"] = "500";
                app.Get<CheckBox>("cbLoadWE").Checked = true;
                app.Click("bLoad");
                Assert.True(line.Sent("RecallWE"));
                Assert.Equal("300", app.Text("Filter"));
            }
        }

        [Fact]
        public void StoreWritesEveryFieldAndMarksOutOfRangeRed()
        {
            using (Line line = new Line())
            using (App app = App.Connected())
            {
                app.Click("bLoad");
                app.Get<TextBox>("ScalO").Text = "800";
                app.Get<TextBox>("PRelai2").Text = "300";
                app.Get<ComboBox>("DAC_Out").SelectedIndex = 3;
                app.Click("bSend");
                Assert.Equal("800", line["ScalO"]);
                Assert.Equal("300", line["PRelai2"]);
                // The combo DAC_Out writes the device name "DAC Out", with a space.
                Assert.Equal("3", line["DAC Out"]);
                Assert.True(line.Sent("SaveSet"));
                Assert.NotEqual(Color.Red, app.Get<TextBox>("Filter").BackColor);

                // 10 is below Filter's lower limit of 25, so the field turns red.
                app.Get<TextBox>("Filter").Text = "10";
                app.Click("bSend");
                Assert.Equal(Color.Red, app.Get<TextBox>("Filter").BackColor);

                // A write the device refuses is no success: no SaveSet, and the connection ends.
                lock (line.Device.Table)
                    line.Device.Table.Remove("Sound");
                lock (line.Device.Log)
                    line.Device.Log.Clear();
                app.Click("bSend");
                Assert.False(line.Sent("SaveSet"));
                Assert.Equal(Color.Red, app.Get<ToolStripStatusLabel>("tsslStatus").BackColor);
            }
        }

        [Fact]
        public void StoreOnFirmware4WritesToo()
        {
            using (Line line = new Line("Rev=P26 Rev: 4.00"))
            using (App app = App.Connected())
            {
                app.Click("bLoad");
                app.Get<TextBox>("ScalO").Text = "800";
                app.Click("bSend");
                Assert.Equal("800", line["ScalO"]);
            }
        }

        [Fact]
        public void EditingOneValueWritesItAtOnce()
        {
            using (Line line = new Line())
            using (App app = App.Connected())
            {
                app.Click("bLoad");
                // Changing OVP also sends MZ, which sets IP to 0 in Device.
                app.Choose("OVP", 1);
                Assert.Equal("1", line["OVP"]);
                Assert.True(line.Sent("MZ"));
                app.Enter("PRelai1", "300");
                Assert.Equal("300", line["PRelai1"]);
                // A value written successfully gets a white background.
                Assert.Equal(Color.White, app.Get<TextBox>("PRelai1").BackColor);
                app.Choose("Sound", 1);
                Assert.Equal("1", line["Sound"]);
                app.Choose("RRelai1", 2);
                // Combo index 2 is relay mode 1, one lower on the device.
                Assert.Equal("1", line["RRelai1"]);
                app.Get<NumericUpDown>("Kontrast").Value = 30;
                Assert.Equal("30", line["Kontrast"]);
                app.Get<NumericUpDown>("Hell").Value = 3;
                // The Hell control writes the device name Helligk.
                Assert.Equal("3", line["Helligk."]);
                app.Enter("Code", "4321");
                Assert.Equal("4321", line["Code"]);
                // The code is written and the field is then masked as 0000.
                Assert.Equal("0000", app.Text("Code"));

                app.Enter("Filter", "10");
                Assert.Equal(Color.Red, app.Get<TextBox>("Filter").BackColor);
            }
        }

        [Fact]
        public void ZeroPointZeroesTheReading()
        {
            using (Line line = new Line())
            using (App app = App.Connected())
            {
                app.Click("bMZ");
                // MZ sets IP to 0 in Device, and the live reading follows.
                Assert.Equal("0", line["IP"]);
                Assert.True(App.WaitFor(() => app.Text("lIstwert") == "0,00 Pa"));
            }
        }

        [Fact]
        public void ClosingTheWindowClosesThePort()
        {
            using (Line line = new Line())
            {
                // No using here: the window is closed first, and the private serPort field is read
                // to check that the port itself was closed.
                App app = App.Connected();
                app.Form.Close();
                Assert.False(app.Form.Port.InitOK);
                Assert.False(((System.IO.Ports.SerialPort)typeof(clsHWserial).GetField("serPort", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(app.Form.Port)).IsOpen);
                app.Dispose();
            }
        }
    }
}
