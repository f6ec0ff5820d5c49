/*
 * Handles the main form's button, menu and selection events for working with a P2x-family device
 * over a serial port. These cover connecting and identifying the device revision, reading every
 * parameter into the form, sending edited parameters back, resetting or clearing the LVF values,
 * and moving parameters to and from files. State is shared through Port (InitOK, Error and the
 * Parameter store) and the form fields P2xVersion, Load_Akt and FileImport, which the handlers set
 * and check. bConnect_Click has to run first, because it sets P2xVersion and the per-revision sync
 * modes that the later reads and writes depend on. Revision ranges steer behaviour throughout: 3.x
 * is treated as the LVF variant that needs Check_PW. SetButtonState is the common exit that
 * matches buttons, status bar and refresh timer to the link state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace P2x
{
    public partial class fMain : System.Windows.Forms.Form
    {
        

        /// <summary>
        /// Reads all parameters from the device into the form. Load_Akt and FileImport stay true
        /// for the whole run, so handlers fired along the way, such as UnitD_SelectedIndexChanged,
        /// do not write back to the device. The steps are an optional RecallWE, reading UnitD (and
        /// LVF_Unit on 3.x), ReadAllParameter, fixing up Filter, OVP and Code in the store, and
        /// refreshing the controls.
        /// </summary>
        private void bLoad_Click(object sender, EventArgs e)
        {
            // Load_Akt has to be set before anything can raise UnitD_SelectedIndexChanged, because
            // that handler writes UnitD, ScalO and ScalU only while Load_Akt is false.
            Load_Akt = true;
            FileImport = true;
            bChg_Code.Enabled = false;
            bLClr.Enabled = false;
            bLRcl.Enabled = false;
            progressBar1.Value = 0;
            Port.Progress_Cnt = 0;
            // The DoEvents calls let the disabled buttons and the progress bar repaint while this
            // handler keeps running on the UI thread.
            Application.DoEvents();
            progressBar1.Visible = true;
            // The refresh timer ticks every 100 ms during the transfer and is set back to 1000 ms
            // once ReadAllParameter returns.
            tRefresh.Interval = 100;
            Application.DoEvents();
            bConnect.Enabled = false;
            bLoad.Enabled = false;
            bSend.Enabled = false;
            bMZ.Enabled = false;
            cbLoadWE.Enabled = false;
            Application.DoEvents();
            // When cbLoadWE is checked, the RecallWE write goes out before any read, and a 200 ms
            // pause separates it from the reads that follow.
            if (cbLoadWE.Checked)
            {
                Port.WriteParameter("RecallWE");
                Thread.Sleep(200);
            }
            // UnitD müsste ausgelesen werden um Einheit zu wechseln
            Port.ReadParameter("UnitD");
            // Only revisions from 3.0 up to but not including 4 read LVF_Unit; the same range test
            // marks the LVF variant in every handler here.
            if (P2xVersion >= 3 && P2xVersion < 4)
            {
                Port.ReadParameter("LVF_Unit");
            }
            // Parameter auslesen
            bLoad.Enabled = false;
            bSend.Enabled = false;
            Application.DoEvents();
            // When the unit combo and UnitD differ, the UnitD handler is called directly. Because
            // Load_Akt is true, it only switches the view and skips its write-back block.
            if (cbChangeUnitD.SelectedIndex != UnitD.SelectedIndex)
            {
                UnitD_SelectedIndexChanged(this, e);
            }



            // The status text is set before the long ReadAllParameter call, and the DoEvents below
            // lets it show.
            tsslStatusR.Text = Language.GetText("DatenLaden");

            progressBar1.Value = 0;
            progressBar1.Visible = true;
            Application.DoEvents();
            tRefresh.Interval = 100;
            Application.DoEvents();

            // ReadAllParameter runs on the UI thread and returns only after the whole read, so the
            // timer and progress bar are reset right after it.
            Port.ReadAllParameter();
            tRefresh.Interval = 1000;
            progressBar1.Value = 0;

            progressBar1.Visible = false;
            // After this repaint, a negative Filter value (if it read without error) is moved into
            // the unsigned 16-bit range by adding 65536. For example, -1 becomes 65535 and -32768
            // becomes 32768.
            Application.DoEvents();
            // Filterkonstante umrechnen bei aeltern Versionen
            if (Port.Parameter.GetError("Filter") == parameterError.None && Convert.ToInt32(Port.Parameter.GetValue("Filter")) < 0)
                Port.Parameter.SetValue("Filter", Convert.ToString(65536 + Convert.ToInt32(Port.Parameter.GetValue("Filter"))));

            // OVP umrechnen
            if (Port.Parameter.GetError("OVP") == parameterError.None)
            {
                // A device value of "2" is stored as "1", and any other value passes unchanged.
                // bConnect_Click applies the same mapping when it reads OVP.
                string temp = Port.Parameter.GetValue("OVP");
                if (temp == "2")
                    temp = "1";
                Port.Parameter.SetValue("OVP", temp);
            }
            // Code is always set to "0000" in the store after a load, whatever value was read for
            // it.
            Port.Parameter.SetValue("Code", "0000");

            progressBar1.Value = 0;
            Port.Progress_Cnt = 0;

            // Anzeige aktualisieren
            RefreshObjects(this);

            // The LVF labels are shown only for UnitD indices 9 to 13 and 19, the m3/s, m3/h,
            // kg/s, kg/min, kg/h and Sft3/h entries of UnitD_SelectedIndexChanged. For example,
            // index 14 (Nm3/s) hides them. Unlike bSend_Click, this test does not also check the
            // revision.
            bool enable = true;
            if (UnitD.SelectedIndex == 19)
                enable = true;
            else if (UnitD.SelectedIndex >= 9 && UnitD.SelectedIndex < 14)
                enable = true;
            else
                enable = false;
            lLVF.Visible = enable;
            lBetrieb.Visible = enable;
            lBetrieb_Ist.Visible = enable;
            lVerbrauch.Visible = enable;

            bLRcl.Enabled = true;
            bLClr.Enabled = true;
            bConnect.Enabled = true;
            bChg_Code.Enabled = true;
            // LVF relay state and LVF view are applied again after the refresh. SetButtonState
            // then matches the buttons to the link and may close it if Port.Error shows a
            // communication fault.
            LVF_Rel_State();
            ReSet_LVF(true);
            SetButtonState();
            Application.DoEvents();
            // Load_Akt is cleared last, after all refreshing, so any handler fired by
            // RefreshObjects above still sees a load in progress.
            FileImport = false;
            bSend.BackColor = Color.Transparent;
            Load_Akt = false;
            bLoad.Enabled = true;
            bSend.Enabled = true;
        }

        /// <summary>
        /// Applies a display unit picked in UnitD. Indices below 9 are stored directly and mirrored
        /// into cbChangeUnitD, with the LVF view off. Indices 9 to 19 raise the click of the
        /// matching view menu item; the LVF view is on for the volume and mass units (9 to 13 and
        /// 19) and off for the standard gas units (14 to 18). After that, outside a load and only
        /// when Check_PW passes, UnitD, ScalO and ScalU are sent to the device.
        /// </summary>
        private void UnitD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UnitD.SelectedIndex < 9)
            {// rev2.13 Behandlung der alten Revisionsstaende
                Port.Parameter.SetValue("UnitD", UnitD.SelectedIndex.ToString());
                pbRad.Visible = false;
                // Setting cbChangeUnitD's index raises its SelectedIndexChanged event whenever the
                // index actually changes.
                cbChangeUnitD.SelectedIndex = UnitD.SelectedIndex;
                ReSet_LVF(false);
            }
            //P2x Displayrevision
            else
            {
                pbRad.Visible = true;
                // The switch has no default branch. An index above 19 shows pbRad but changes
                // neither the view nor the LVF state.
                switch (UnitD.SelectedIndex)
                {
                    case 9: // m3/s
                        tsmiViewVSm3_s.PerformClick();
                        ReSet_LVF(true);
                        break;
                    case 10: // m3/h
                        tsmiViewVSm3_h.PerformClick();
                        ReSet_LVF(true);
                        break;
                    case 11:// kg/s
                        tsmiViewMFkg_s.PerformClick();
                        ReSet_LVF(true);
                        break;
                    case 12:// kg/min
                        tsmiViewMFkg_min.PerformClick();
                        ReSet_LVF(true);
                        break;
                    case 13:// kg/h
                        tsmiViewMFkg_h.PerformClick();
                        ReSet_LVF(true);
                        break;
                    case 14:// Nm3/s
                        tsmiViewSGm_s.PerformClick();
                        ReSet_LVF(false);
                        break;
                    case 15:// Nm3/h
                        tsmiViewSGmph.PerformClick();
                        ReSet_LVF(false);
                        break;
                    case 16:// Nft3/s
                        tsmiViewSGf_s.PerformClick();
                        ReSet_LVF(false);
                        break;
                    case 17:// Nft3/min
                        tsmiViewSGf_min.PerformClick();
                        ReSet_LVF(false);
                        break;
                    case 18:// Nl/h
                        tsmiViewSGkm_h.PerformClick();
                        ReSet_LVF(false);
                        break;
                    case 19:// Sft3/h
                        tsmiViewVSft3_h.PerformClick();
                        ReSet_LVF(true);
                        break;
                }
            }
            Application.DoEvents();
            // Because of the && short circuit, Check_PW is not called at all during a load. Each
            // of the three values is written to the store, sent only while the port is open, and
            // its error state sets the control colour. While offline the value is only staged in
            // the store.
            if (!Load_Akt && Check_PW())
            {
                Port.Parameter.SetValue("UnitD", UnitD.SelectedIndex.ToString());
                if (Port.InitOK)
                    Port.WriteParameter("UnitD");
                if (Port.Parameter.GetError("UnitD") != parameterError.None)
                    UnitD.BackColor = Color.Red;
                else
                    UnitD.BackColor = SystemColors.ScrollBar;
                Application.DoEvents();
                // ScalO and ScalU are taken from their text boxes as they stand, after the new
                // unit view has been applied above.
                Port.Parameter.SetValue("ScalO", ScalO.Text);
                if (Port.InitOK)
                    Port.WriteParameter("ScalO");
                if (Port.Parameter.GetError("ScalO") != parameterError.None)
                    ScalO.BackColor = Color.Red;
                else
                    ScalO.BackColor = Color.White;
                Port.Parameter.SetValue("ScalU", ScalU.Text);
                if (Port.InitOK)
                    Port.WriteParameter("ScalU");
                if (Port.Parameter.GetError("ScalU") != parameterError.None)
                    ScalU.BackColor = Color.Red;
                else
                    ScalU.BackColor = Color.White;
            }
            // The final refresh runs on every path, including during a load and when the password
            // check fails.
            RefreshObjects(this);
            bLoad.Focus();
        }

        /// <summary>
        /// Connects or disconnects, depending on Port.InitOK. Disconnecting clears the LVF code on
        /// 3.x, closes the port and sets sync flags, refresh flags and window defaults back.
        /// Connecting opens the saved COM port, checks the link by reading Einheit, finds DMB (by
        /// teaching if needed), widens limits, reads OVP and the revision, and enables features by
        /// revision range. Both paths end with Enable_Rel1 and SetButtonState.
        /// </summary>
        private void bConnect_Click(object sender, EventArgs e)
        {
            // DMB stays 0 when it cannot be read, and that skips the limit widening further down.
            double DMB = 0;
            if (Port.InitOK) // Disconnect
            { // bei der P26LVF muss der codeaus 0 sein sonst blockiert er den Port
                if (P2xVersion >= 3 && P2xVersion < 4)
                {
                    // A temporary LVF_Code_out parameter is added, set to "0000", written and
                    // removed again, so the store holds no LVF_Code_out afterwards. bSend_Click,
                    // bLRcl_Click and bLClr_Click use the same four steps.
                    Port.Parameter.Add("LVF_Code_out", "", "?LVF_Code", "LVF", dataType.String, scaleType.None, false, 0, 0, false, false, false);
                    Port.Parameter.SetValue("LVF_Code_out", "0000");
                    Port.WriteParameter("LVF_Code_out");
                    Port.Parameter.Remove("LVF_Code_out");
                }
                //RRelai3
                Language.SetAktiv("RRelai1_3", true);
                Language.SetAktiv("RRelai2_3", true);
                
                // The port is closed before the flags are reset. P2xVersion is set to 0 below, so
                // later handlers treat the device as not LVF.
                Port.DeInit();
                ReSet_LVF(false);
                disp_state(false);
                LVF_state(false);
                // Synchronisations-Flags wieder auf default setzen
                Port.Parameter.SetSyncMode("PRelai1", true);
                // Every sync flag that connect may turn off (both relay channels, RFilter and OVP)
                // is set back to true, and the LVF refresh flags are cleared, so the next connect
                // starts from the same state.
                Port.Parameter.SetSyncMode("RRelai1", true);
                Port.Parameter.SetSyncMode("TRelai1", true);
                Port.Parameter.SetSyncMode("ARelai1", true);
                Port.Parameter.SetSyncMode("SRelai1", true);
                Port.Parameter.SetSyncMode("HRelai1", true);
                Port.Parameter.SetSyncMode("RFilter1", true);
                Port.Parameter.SetSyncMode("PRelai2", true);
                Port.Parameter.SetSyncMode("RRelai2", true);
                Port.Parameter.SetSyncMode("TRelai2", true);
                Port.Parameter.SetSyncMode("ARelai2", true);
                Port.Parameter.SetSyncMode("SRelai2", true);
                Port.Parameter.SetSyncMode("HRelai2", true);
                Port.Parameter.SetSyncMode("RFilter2", true);
                Port.Parameter.SetSyncMode("OVP", true);
                Port.Parameter.SetRefresh("LVF", false);
                Port.Parameter.SetRefresh("LVF_Unit", false);
                Port.Parameter.SetRefresh("LVF_Stat", false);
                Port.Parameter.SetRefresh("Betrieb", false);
                // This removes the ft³/h unit that a 3.x connect appends. If the item is absent,
                // the collection's Remove does nothing.
                UnitD.Items.Remove("ft³/h");
                bSend.Enabled = false;
                gbRelai2.Enabled = true;
                this.Text = "P2x";
                P2xVersion = 0;
                RefreshObjects(this);
            }
            else // Connect
            {
                // Init uses the COM port name saved in the settings. If Init returns false,
                // nothing else in this branch runs, and the SetButtonState at the end shows the
                // link as disconnected.
                if (Port.Init(P2x.Properties.Settings.Default.ComPort, 50, RS232_Timeout, 27))
                {
                    //RRelai3
                    if (RRelai1.SelectedIndex == 3)
                        RRelai1.SelectedIndex = 1;
                    // Relay option 3 is allowed only on the LVF revision. A selection of 3 falls
                    // back to 1 and the option is switched off here, to be switched on again in
                    // the 3.x branch below.
                    if (RRelai2.SelectedIndex == 3)
                        RRelai2.SelectedIndex = 1;
                    Language.SetAktiv("RRelai1_3", false);
                    Language.SetAktiv("RRelai2_3", false);

                    Port.Parameter.SetErrorState(parameterError.Unused, false);
                    Port.ReadParameter("Einheit");
                    RefreshParameter(this);
                    // This second Einheit read is the link test. If it fails, the port is closed
                    // again and a connection error message is shown, and all revision handling
                    // below is skipped.
                    if (!Port.ReadParameter("Einheit"))
                    {
                        Port.DeInit();
                        MessageBox.Show(Language.GetText("Verbindungsfehler"));
                    }
                    else
                    {
                        // prüfen ob DMB-Wert verfügbar, Teach-Modus beenden
                        if (Port.ReadParameter("DMB"))
                        {
                            DMB = Convert.ToDouble(Port.Parameter.GetValue("DMB"));
                        }
                        else  // rev. < 2.18 -> kein DMB -> DMB ermitteln durch teachen
                        {
                            Port.ReadParameter("ST");
                            // Bit 7 of the status string is polled and MTeach is written until it
                            // turns '1', so the device is in teach mode before DMB is read; both
                            // loops end when the status cannot be read or after ten tries.
                            int tries = 0;
                            while (Port.Parameter.GetError("ST") == parameterError.None && Port.Parameter.GetValue("ST")[7] == '0' && tries++ < 10)
                            {
                                Port.WriteParameter("MTeach");
                                Port.ReadParameter("ST");
                            }
                            // DMB is read while teach mode is on. The second loop then writes
                            // MTeach again until index 7 of ST is no longer '1'.
                            if (Port.ReadParameter("DMB"))
                            {
                                DMB = Convert.ToDouble(Port.Parameter.GetValue("DMB"));
                            }
                            tries = 0;
                            while (Port.Parameter.GetError("ST") == parameterError.None && Port.Parameter.GetValue("ST")[7] == '1' && tries++ < 10)
                            {
                                Port.WriteParameter("MTeach");
                                Port.ReadParameter("ST");
                            }
                        }
                        // Grenzwerte für Scaling, Volumenstromausgänge und Impulsmengen erhöhen
                        if (DMB != 0)
                        {
                            // The limits are set to ±1.2 × DMB, and the hold values to 0…1.2 ×
                            // DMB. For example, DMB = 100 gives ScalU, ScalO and PRelai a range of
                            // -120 to 120 and HRelai a range of 0 to 120. Language.SetMinMax then
                            // updates the matching labels.
                            Port.Parameter.SetMinMaxValue("ScalU", -1.2 * DMB, 1.2 * DMB);
                            Port.Parameter.SetMinMaxValue("ScalO", -1.2 * DMB, 1.2 * DMB);

                            Port.Parameter.SetMinMaxValue("PRelai1", -1.2 * DMB, 1.2 * DMB);
                            Port.Parameter.SetMinMaxValue("HRelai1", 0, 1.2 * DMB);
                            Port.Parameter.SetMinMaxValue("PRelai2", -1.2 * DMB, 1.2 * DMB);
                            Port.Parameter.SetMinMaxValue("HRelai2", 0, 1.2 * DMB);
                            Language.SetMinMax("lScalU", MinMax.MinMax);
                            Language.SetMinMax("lScalO", MinMax.MinMax);
                            Language.SetMinMax("lPRelai1", MinMax.MinMax);
                            Language.SetMinMax("lHRelai1", MinMax.MinMax);
                            Language.SetMinMax("lPRelai2", MinMax.MinMax);
                            Language.SetMinMax("lHRelai2", MinMax.MinMax);
                        }
                        // OVP einlesen, keine LVF
                        Port.ReadParameter("OVP");
                        // A ReadErr is taken to mean the device has no OVP: OVP is left out of
                        // syncing, shown grey and marked Unused. Any other result stores the
                        // "2"→"1" mapped value and updates its numeric copy through
                        // SetDoubleValue.
                        if (Port.Parameter.GetError("OVP") == parameterError.ReadErr)
                        {
                            Port.Parameter.SetSyncMode("OVP", false);
                            OVP.BackColor = SystemColors.ScrollBar;
                            Port.Parameter.SetErrorState("OVP", parameterError.Unused);
                        }
                        else
                        {
                            string temp = Port.Parameter.GetValue("OVP");
                            if (temp == "2")
                                temp = "1";
                            Port.Parameter.SetValue("OVP", temp);
                            Port.Parameter.SetDoubleValue(Port.Parameter.GetIndex("OVP"));
                            Port.Parameter.SetSyncMode("OVP", true);
                        }
                        // These four start out unsynced here, and only the revision branches below
                        // switch them back on.
                        Port.Parameter.SetSyncMode("ARelai1", false);
                        Port.Parameter.SetSyncMode("ARelai2", false);
                        Port.Parameter.SetSyncMode("RFilter1", false);
                        Port.Parameter.SetSyncMode("RFilter2", false);
                        LVF_state(false);
                        Port.Parameter.SetRefresh("Betrieb", false);
                        disp_state(false);
                        bChg_Code.Visible = false;
                        
                        // The version is reset and Rev is rebuilt on each connect, first as the
                        // "?Rev" query. If that fails, the plain "Rev" command is tried further
                        // down.
                        P2xVersion = 0;
                        Port.Parameter.Remove("Rev");
                        Port.Parameter.Add("Rev", "?Rev", "", "", dataType.String, scaleType.None, false, 0, 0, false, false, false);

                        if (Port.ReadParameter("Rev")) //Unit->Verson auslesen
                        {
                            P2xVersion = Convert.ToDouble(Port.Parameter.GetValue("Rev").Remove(0, Port.Parameter.GetValue("Rev").IndexOf(":") + 2).Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                            Gerät = Port.Parameter.GetValue("Rev");
                            // Gerät is set to "P29" when the revision text contains P29, otherwise
                            // to "P26". It is used as the window title for revisions 2.13 to 2.x
                            // and 4 and above.
                            if(Gerät.Contains("P29"))
                            {
                                Gerät="P29";
                            }
                            else
                            {
                                Gerät="P26"; 
                            }
                            Enable_Rel1(true);
                            Application.DoEvents();
                            Port.Parameter.SetSyncMode("ARelai1", true);
                            Port.Parameter.SetSyncMode("ARelai2", true);
                            Port.Parameter.SetSyncMode("Code", true);
                            // Revisions below 2.18 and from 3.0 to 3.05 get a narrower window and
                            // no display group. Revisions 3.06 to 3.x get the display back through
                            // disp_state further down.
                            if (P2xVersion < 2.18 || (P2xVersion >= 3 && P2xVersion < 3.06))
                            {
                                this.Width = 835;
                                gbDisplay.Visible = false;

                            }
                            // For 2.13 to 2.x and for 4 and above, Port.Init is called again with
                            // the same arguments as the first connect.
                            if ((P2xVersion >= 2.13 && P2xVersion < 3) || P2xVersion >= 4)
                            {
                                Port.Init(P2x.Properties.Settings.Default.ComPort, 50, RS232_Timeout, 27);
                                this.Text = Gerät;
                            }
                            //RFilter1 RFilter  ab Revision
                            if ((P2xVersion >= 2.14 && P2xVersion < 3) || P2xVersion >= 4)
                            {
                                // From revision 2.14 (or 4 and above), both RFilter values and
                                // Code take part in syncing.
                                Port.Parameter.SetSyncMode("RFilter1", true);
                                Port.Parameter.SetSyncMode("RFilter2", true);
                                Port.Parameter.SetSyncMode("Code", true);
                            }
                            // From revision 2.18 (or 4 and above), the display settings are
                            // switched on.
                            if ((P2xVersion >= 2.18 && P2xVersion < 3) || P2xVersion >= 4)
                            {
                                disp_state(true);
                            }
                            if ((P2xVersion >= 3 && P2xVersion < 4)) // P26LVF
                            {
                                // The LVF variant turns on the LVF controls, takes Code out of
                                // syncing, enables relay option 3 again and marks the LVF values
                                // for periodic refresh. It then appends the ft³/h entry to UnitD,
                                // which disconnecting removes again.
                                LVF_state(true);
                                this.Text = "P26_LVF";
                                Port.Parameter.SetSyncMode("Code", false);
                                Port.Parameter.SetSyncMode("RFilter1", true);
                                Port.Parameter.SetSyncMode("RFilter2", true);
                                bChg_Code.Visible = true;
                                //RRelai3
                                Language.SetAktiv("RRelai1_3", true);
                                Language.SetAktiv("RRelai2_3", true);
                                Port.Parameter.SetRefresh("LVF", true);
                                Port.Parameter.SetRefresh("LVF_Unit", true);
                                Port.Parameter.SetRefresh("Betrieb", true);
                                
                                Port.ReadParameter("LVF_Unit");
                                Port.ReadParameter("LVF");
                                UnitD.Items.Add("ft³/h");
                                //Prüfen ob es eine LVF gibt.
                                if (!Port.ReadParameter("LVF_Stat")) // wenn es die Varible LVF_State nicht gibt - eigentlich überflüssig
                                {
                                    Port.Parameter.Remove("LVF_Stat");
                                    ReSet_LVF(false);
                                    gbLVF.Visible = false;
                                    gbLVF2.Visible = false;
                                }
                                else
                                {
                                    // Only the first eight characters of LVF_Stat are kept, so the
                                    // value has to be at least eight characters long. Index 7
                                    // shows whether an LVF exists. Elsewhere, index 0 and index 7
                                    // both being '1' is treated as auto mode.
                                    Port.LVF_Stat_arr = Port.Parameter.GetValue("LVF_Stat").Substring(0, 8).ToCharArray();
                                    if (Port.LVF_Stat_arr[7] == '0') // es gibt keine LVF - LVF nicht im Display anzeigen
                                    {
                                        ReSet_LVF(false);
                                        gbLVF.Visible = false;
                                        gbLVF2.Visible = false;
                                    }
                                    else
                                    {
                                        ReSet_LVF(true);
                                        gbLVF.Visible = true;
                                        gbLVF2.Visible = true;
                                    }
                                }
                                if (P2xVersion >= 3.06 && P2xVersion < 4) // revision ab 3.06
                                    disp_state(true);
                            }
                            else
                            {
                                // Revisions other than 3.x get an all-'0' status, so LVF_Stat_arr
                                // always holds eight characters after a successful "?Rev" read.
                                Port.LVF_Stat_arr = "00000000".ToCharArray();
                                
                                gbLVF.Visible = false;
                                gbLVF2.Visible = false;
                            }

                        }
                        else
                        {
                            // If "?Rev" fails, it is dropped and the version stays 0, which
                            // triggers the "Rev" fallback below.
                            Port.Parameter.Remove("Rev");
                            P2xVersion = 0;
                        }

                        if (P2xVersion == 0)
                        {
                            // The fallback "Rev" command serves older units. These are set up as
                            // single-relay devices: the second channel's parameters and RFilter1
                            // are unsynced, gbRelai2 is disabled and the LVF groups are hidden.
                            // Version 1.4 or higher gets the display; older versions get a fixed
                            // 839×683 window without it.
                            Port.Parameter.Add("Rev", "Rev", "", "", dataType.String, scaleType.None, false, 0, 0, false, false, false);
                            if (!Port.ReadParameter("Rev"))
                            {
                                Port.Parameter.Remove("Rev");
                                P2xVersion = 0;
                            }
                            else
                            {
                                P2xVersion = Convert.ToDouble(Port.Parameter.GetValue("Rev").Remove(0, Port.Parameter.GetValue("Rev").IndexOf(":") + 2).Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                                Port.Parameter.SetSyncMode("ARelai1", false);
                                Port.Parameter.SetSyncMode("PRelai2", false);
                                Port.Parameter.SetSyncMode("RRelai2", false);
                                Port.Parameter.SetSyncMode("TRelai2", false);
                                Port.Parameter.SetSyncMode("ARelai2", false);
                                Port.Parameter.SetSyncMode("SRelai2", false);
                                Port.Parameter.SetSyncMode("HRelai2", false);
                                Port.Parameter.SetSyncMode("RFilter2", false);
                                Port.Parameter.SetSyncMode("RFilter1", false);
                                Port.Parameter.SetSyncMode("Code", true);
                                gbRelai2.Enabled = false;
                                ReSet_LVF(false);
                                gbLVF.Visible = false;
                                gbLVF2.Visible = false;
                                if (P2xVersion >= 1.4)
                                    disp_state(true);
                                else
                                {
                                    Size = new Size(839, 683);
                                    gbDisplay.Visible = false;
                                }
                            }
                        }
                        // Code's error is cleared and the controls are refreshed. Rotes_Feld is
                        // saved in Old_Feld and then cleared, and the live chart is emptied for
                        // the new link.
                        Port.Parameter.SetErrorState("Code", parameterError.None);
                        RefreshObjects(this);
                        Old_Feld = Port.Parameter.Rotes_Feld;
                        Port.Parameter.Rotes_Feld = false;
                        pcIstwert.Clear();
                        bChg_Code.Enabled = true;
                    }
                }
            }
            // This runs after both connect and disconnect, whatever the outcome.
            Enable_Rel1(true);
            Application.DoEvents();
            SetButtonState();
            bSend.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Derives the controls from Port.InitOK and Port.Error. The menu strip is usable only
        /// while disconnected. Communication errors (WriteErr, ReadErr, Unused, ReadTimeout,
        /// NoInit) close the port through DeInit. Limit errors (MinErr, MaxErr, NaNErr) only change
        /// the status text.
        /// </summary>
        private void SetButtonState()
        {
            bLoad.Enabled = Port.InitOK;
            bMZ.Enabled = Port.InitOK;
            // cbLoadWE follows WE_Enable rather than the link state.
            cbLoadWE.Enabled = WE_Enable;
            msMain.Enabled = !Port.InitOK;
            
            if (Port.InitOK)
            {
                // The revision text read at connect is shown in the status strip.
                tsslRevInfo.Text = Port.Parameter.GetValue("Rev");
                bConnect.Text = Language.GetText("bDisconnect");
                tsslStatus.Text = Language.GetText("Verbunden");
                tsslStatus.BackColor = Color.Green;
            }
            else
            {
                bConnect.Text = Language.GetText("bConnect");
                tsslStatus.Text = Language.GetText("Getrennt");
                tsslStatus.BackColor = Color.Red;
                lIstwert.Text = Language.GetText("lIstwert");
                tsslRevInfo.Text = Language.GetText("tsslRevInfo");
            }

            switch (Port.Error)
            {
                case parameterError.WriteErr:
                case parameterError.ReadErr:
                case parameterError.Unused:
                case parameterError.ReadTimeout:
                case parameterError.NoInit:
                    tsslStatusR.Text = Language.GetText("Verbindungsfehler");
                    tsslStatus.Text = Language.GetText("Getrennt");
                    tsslStatus.BackColor = Color.Red;
                    bConnect.Text = Language.GetText("bConnect");
                    // DeInit runs here after the connected texts were already set above. The
                    // captions are set back to disconnected just before.
                    Port.DeInit();
                    break;
                case parameterError.MinErr:
                case parameterError.MaxErr:
                case parameterError.NaNErr:
                    tsslStatusR.Text = Language.GetText("Grenzwertfehler");
                    break;
                default:
                    tsslStatusR.Text = Language.GetText("tsslStatusR");
                    break;
            }

            // This is read after the switch, so a DeInit above also stops the refresh timer.
            tRefresh.Enabled = Port.InitOK;
        }

        /// <summary>
        /// Sends all parameters to the device, with Load_Akt true throughout. On 3.x it needs
        /// Check_PW, an error-free LVF_Stat, and LVF status indices 0 and 7 both '1'. Other
        /// revisions only need an open port. The sequence is RefreshParameter, an optional LVF_Mode
        /// write, WriteAllParameter, and SaveSet when no error occurred. The cleanup after that
        /// runs in every case.
        /// </summary>
        private void bSend_Click(object sender, EventArgs e)
        {
            tRefresh.Enabled = false;
            bSend.Enabled = false;
            Load_Akt = true;
            // OVP and Code are kept out of the bulk write. OVP is synced again only if it has no
            // error, and Code is always synced again near the end.
            Port.Parameter.SetSyncMode("OVP", false);
            Port.Parameter.SetSyncMode("Code", false);
            bool pw_ok = false;
            // With the port closed, pw_ok stays false, so nothing is sent but the cleanup still
            // runs.
            if (Port.InitOK)
            {
                if (P2xVersion >= 3 && P2xVersion < 4)
                {
                    pw_ok = Check_PW();
                }
                else
                {
                    pw_ok = true;
                }
            }
            if (pw_ok)
            {
                if (P2xVersion >= 3 && P2xVersion < 4)
                {
                    Port.ReadParameter("LVF_Stat");
                    Port.LVF_Stat_arr = Port.Parameter.GetValue("LVF_Stat").Substring(0, 8).ToCharArray();
                }
                // For revisions other than 3.x the condition passes on the version alone, and the
                // LVF_Stat_arr set at connect is used.
                if (Port.Parameter.GetError("LVF_Stat") == parameterError.None || P2xVersion < 3 || P2xVersion >= 4)
                {
                    if (P2xVersion >= 3 && P2xVersion < 4)
                    {
                        Port.LVF_Stat_arr = Port.Parameter.GetValue("LVF_Stat").Substring(0, 8).ToCharArray();
                    }
                    // For example, a status of "10000001" passes on 3.x, but "00000001" does not
                    // (index 0 is '0').
                    if ((Port.LVF_Stat_arr[0] == '1' && Port.LVF_Stat_arr[7] == '1') || (P2xVersion < 3 || P2xVersion >= 4))
                    {
                        bChg_Code.Enabled = false;
                        bLClr.Enabled = false;
                        bLRcl.Enabled = false;
                        progressBar1.Value = 0;
                        Port.Progress_Cnt = 0;
                        // UnitD is made part of the sync so it goes out with WriteAllParameter.
                        Port.Parameter.SetSyncMode("UnitD", true);
                        bConnect.Enabled = false;
                        tRefresh.Enabled = false;
                        bLoad.Enabled = false;
                        bSend.Enabled = false;
                        bMZ.Enabled = false;
                        cbLoadWE.Enabled = false;
                        tsslStatusR.Text = Language.GetText("DatenSenden");
                        Application.DoEvents();
                        progressBar1.Value = 0;
                        progressBar1.Visible = true;
                        tRefresh.Interval = 100;
                        // The timer runs at 100 ms during the write, as in bLoad_Click, and is set
                        // back to 1000 ms afterwards.
                        tRefresh.Enabled = true;
                        Application.DoEvents();
                        // Parameter übernehmen
                        RefreshParameter(this);
                        if (P2xVersion >= 3 && Port.LVF_Stat_arr[0] == '1' && P2xVersion < 4)
                        {
                            Port.WriteParameter("LVF_Mode"); // LVF_start wieder eingeschalten
                            lVerbrauch.Focus();
                        }
                        progressBar1.Value = 0;
                        // SaveSet is sent only when WriteAllParameter reports no error.
                        if (Port.WriteAllParameter() == parameterError.None)
                        {
                            Port.WriteParameter("SaveSet"); // nicht unbedingt notwendig deshalb kein Status auslesen
                        }
                    }
                }
            }
            if (Port.Parameter.GetError("OVP") == parameterError.None)
                Port.Parameter.SetSyncMode("OVP", true);
            Application.DoEvents();
            tRefresh.Interval = 1000;
            Port.Progress_Cnt = 0;

            progressBar1.Visible = false;


            // Unlike in bLoad_Click, the LVF labels here also depend on the revision: outside 3.x
            // they are always hidden. On 3.x the same UnitD indices (9 to 13 and 19) apply.
            bool enable = true;
            if (P2xVersion >= 3 && P2xVersion < 4) //LVF-Revision
            {
                if (UnitD.SelectedIndex == 19)
                    enable = true;
                else if (UnitD.SelectedIndex >= 9 && UnitD.SelectedIndex < 14)
                    enable = true;
                else
                    enable = false;
            }
            else
                enable = false;
            lLVF.Visible = enable;
            lBetrieb.Visible = enable;
            lBetrieb_Ist.Visible = enable;
            lVerbrauch.Visible = enable;

            bLRcl.Enabled = true;
            bLClr.Enabled = true;
            Application.DoEvents();
            bConnect.Enabled = true;
            if (P2xVersion >= 3 && P2xVersion < 4)  //alleine um die LVF auf AUTO zu stzen-> Anzeige ok
            {
                Port.Parameter.Add("LVF_Code_out", "", "?LVF_Code", "LVF", dataType.String, scaleType.None, false, 0, 0, false, false, false);
                Port.Parameter.SetValue("LVF_Code_out", "0000");
                Port.WriteParameter("LVF_Code_out");
                Port.Parameter.Remove("LVF_Code_out");
                bChg_Code.Enabled = true;
                LVF_Rel_State();
            }
            else
            {
                // On revisions other than the LVF one, the Code field is enabled again instead.
                Code.Enabled = true;
            }
            bSend.BackColor = Color.Transparent;
            SetButtonState();
            Port.Parameter.SetSyncMode("Code", true);
            RefreshObjects(this);
            // The connect button caption is set from InitOK again after SetButtonState, which may
            // have closed the port.
            bConnect.Text = Language.GetText(Port.InitOK ? "bDisconnect" : "bConnect");
            Application.DoEvents();
            
            bSend.Enabled = true;
            tRefresh.Enabled = Port.InitOK;
            lVerbrauch.Focus();
            Application.DoEvents();
            // Load_Akt is cleared only at the very end, so events raised during the cleanup still
            // see the send as running.
            Load_Akt = false;
        }

        private void bMZ_Click(object sender, EventArgs e)
        {
            // Sends the single MZ write without checking its result.
            Port.WriteParameter("MZ");
        }
        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            
            // FileImport is true only while the file is loaded and shown; nothing is sent to the
            // device here.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileImport = true;
                Port.Parameter.LoadParameterFromFile(ofd.FileName);
                RefreshObjects(this);
                FileImport = false;
            }
            
        }

        private void tsmiSave_Click(object sender, EventArgs e)
        {
            // The filter limits the dialog to .P2x files. bLogSave_Click resets sfd.Filter, so it
            // is set on each use.
            sfd.Filter = "P2x Data|*.P2x";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The form's values are pulled into the store first, so the saved file matches
                // what is shown.
                RefreshParameter(this);
                Port.Parameter.SaveParameterToFile(sfd.FileName);
                RefreshObjects(this);
            }
        }

        private void tsmiHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens Help.html from the program's folder with the shell's default handler. Any
                // exception, such as a missing file, is shown as a message box.
                System.Diagnostics.Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + @"\Help.html");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cbChangeUnitD_SelectedIndexChanged(object sender, EventArgs e)
        {
            unitD UnitDTemp;
            // Outside a load, the current form values are captured as numbers in the old unit
            // before the unit changes. Afterwards SetStringValuesFromDouble rewrites the text in
            // the new unit, so shown values are converted rather than relabelled.
            if (!Load_Akt)
            {
                RefreshParameter(this);
                Port.Parameter.SetAllDoubleValues();
            }
            // The combo index is cast straight to unitD, so entry N maps to the enum member with
            // value N. The setting stores that member's name.
            UnitDTemp = (unitD)cbChangeUnitD.SelectedIndex;
            P2x.Properties.Settings.Default.UnitD = UnitDTemp.ToString();
            Port.Parameter.SetScaleUnit(scaleType.D, UnitDTemp);
            P2x.Properties.Settings.Default.Save();
            SetPFormat();
            Port.Parameter.SetStringValuesFromDouble();
            RefreshObjects(this);
        }

        private void llLinkPELDEZA_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a fixed web address with the shell's default handler.
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        private void bClearDiag_Click(object sender, EventArgs e)
        {
            // Clears the live value chart; no device call is made.
            pcIstwert.Clear();
        }

        private void cbLogActive_CheckedChanged(object sender, EventArgs e)
        {
            // LogTime is copied from nudLogTime whenever the box is toggled, whether it was
            // checked or unchecked.
            LogTime = (int)nudLogTime.Value;
        }

        private void bLogClear_Click(object sender, EventArgs e)
        {
            lbLog.Items.Clear();
        }

        private void bLogSave_Click(object sender, EventArgs e)
        {
            // The shared sfd dialog is set to text files here. Each log entry's ToString() becomes
            // one line.
            sfd.Filter = "*.txt|*.txt";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(sfd.FileName);
                foreach (object Item in lbLog.Items)
                    sw.WriteLine(Item.ToString());
                sw.Close();
            }
        }

        private void tsmiComPort_Click(object sender, EventArgs e)
        {
            // The submenu is rebuilt on each click from the ports present now, so lambdas on
            // earlier items do not pile up. The saved port gets a check mark.
            tsmiComPort.DropDownItems.Clear();
            foreach (string PortName in System.IO.Ports.SerialPort.GetPortNames())
            {
                tsmiComPort.DropDownItems.Add(PortName);
                if (P2x.Properties.Settings.Default.ComPort == PortName)
                    ((ToolStripMenuItem)tsmiComPort.DropDownItems[tsmiComPort.DropDownItems.Count - 1]).CheckState = CheckState.Checked;
                ((ToolStripMenuItem)tsmiComPort.DropDownItems[tsmiComPort.DropDownItems.Count - 1]).Click += (clicker, args) =>
                {
                    // Clicking a port unchecks every entry, checks the clicked one and saves its
                    // name as the ComPort setting. The new port is used on the next connect.
                    foreach (object Obj in tsmiComPort.DropDownItems)
                        ((ToolStripMenuItem)Obj).Checked = false;
                    P2x.Properties.Settings.Default.ComPort = ((ToolStripMenuItem)clicker).Text;
                    ((ToolStripMenuItem)clicker).Checked = true;
                    P2x.Properties.Settings.Default.Save();
                };
            }
        }
        //LVF 
        //button schreibt auf LVF-Rückstellung -> am besten auch im Code vorkehrungen treffen
        private void bLRcl_Click(object sender, EventArgs e)
        {
            // Same password rule as bSend_Click: on 3.x, Check_PW must pass, and on other
            // revisions an open port is enough. LVF_RCL is written only when LVF_Stat reads
            // cleanly and shows auto mode, and LVF_Alt is then read back for display.
            bool pw_ok = false;
            if (Port.InitOK)
            {
                if (P2xVersion >= 3 && P2xVersion < 4)
                {
                    pw_ok = Check_PW();
                }
                else
                {
                    pw_ok = true;
                }
            }
            if (pw_ok)
            {
                if (Port.ReadParameter("LVF_Stat") && Port.Parameter.GetError("LVF_Stat") == parameterError.None)
                {
                    Port.LVF_Stat_arr = Port.Parameter.GetValue("LVF_Stat").Substring(0, 8).ToCharArray();
                    if (Port.LVF_Stat_arr[0] == '1' && Port.LVF_Stat_arr[7] == '1') // LVF im Auto-Modus!
                    {
                        Port.WriteParameter("LVF_RCL");
                        Port.ReadParameter("LVF_Alt");
                        RefreshObjects(this);
                    }
                }
            }
            // The LVF code is written back to "0000" on every path, even when no password was
            // given or the port is closed. The write's result is not checked.
            Port.Parameter.Add("LVF_Code_out", "", "?LVF_Code", "LVF", dataType.String, scaleType.None, false, 0, 0, false, false, false);
            Port.Parameter.SetValue("LVF_Code_out", "0000"); // Code setzen damit es geschickt wird
            Port.WriteParameter("LVF_Code_out");
            Port.Parameter.Remove("LVF_Code_out");
            bSend.BackColor = Color.Transparent;
        }

        private void bLClr_Click(object sender, EventArgs e)
        {
            // Works like bLRcl_Click but writes LVF_CLR. It also sets the stored LVF value to "0"
            // at the end.
            bool pw_ok = false;
            if (Port.InitOK)
            {
                if (P2xVersion >= 3 && P2xVersion < 4) //Revision mit LVF
                {
                    pw_ok = Check_PW();
                }
                else
                {
                    pw_ok = true;
                }
            }
            if (pw_ok)
            {
                if (Port.ReadParameter("LVF_Stat"))
                {
                    //nochmal einlesen miot Fehlerauswertung!!!!     
                    Port.ReadParameter("LVF_Stat");
                    // The decision uses the error state after the second LVF_Stat read.
                    if (Port.Parameter.GetError("LVF_Stat") == parameterError.None)
                    {
                        Port.LVF_Stat_arr = Port.Parameter.GetValue("LVF_Stat").Substring(0, 8).ToCharArray();
                        if (Port.LVF_Stat_arr[0] == '1' && Port.LVF_Stat_arr[7] == '1') // LVF im Auto-Modus!
                        {
                            Port.WriteParameter("LVF_CLR");
                            Port.ReadParameter("LVF_Alt");
                            RefreshObjects(this);
                        }
                    }
                }
            }
            Port.Parameter.Add("LVF_Code_out", "", "?LVF_Code", "LVF", dataType.String, scaleType.None, false, 0, 0, false, false, false);
            Port.Parameter.SetValue("LVF_Code_out", "0000"); // Code setzen damit natürlich auch bei Clear geschickt wird
            Port.WriteParameter("LVF_Code_out");
            Port.Parameter.Remove("LVF_Code_out");
            bSend.BackColor = Color.Transparent;
            // Only the local store's LVF value is set to "0" here, whether or not LVF_CLR was
            // actually sent.
            Port.Parameter.SetValue("LVF", "0");
        }

    }
}
