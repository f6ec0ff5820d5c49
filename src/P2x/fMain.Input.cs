/*
 * Event handlers and helpers of the main form carry user edits from WinForms controls to device
 * parameters held in Port.Parameter and written through Port. Each edit handler follows the same
 * path. It skips work while Load_Akt is set or Port.InitOK is false, asks Check_PW on devices
 * whose P2xVersion lies in [3,4), sets the parameter named after the control to the control's
 * text, writes it, and colours the control red on a write error. Check_PW and bChg_Code_Click
 * share the LVF_Stat status characters in Port.LVF_Stat_arr and the Text_Pnt field, which is set
 * before each showing of a PW_Form dialog; both add and remove a temporary LVF_Code_out parameter
 * around every code write. The state helpers switch sync and LVF modes of parameter groups
 * together with the enabled or visible state of the matching controls, and bSend ends up enabled
 * only when no write in the handler failed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace P2x
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called with disposing true; the base call runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Zeige PW Form
        private void bChg_Code_Click(object sender, EventArgs e)
        {
            // Text_Pnt is set anew before each ShowDialog of the dialog below, which is created
            // with this form. Refresh of LVF_Stat is switched off before the code exchange starts.
            Text_Pnt = "PW_Text";
            Port.Parameter.SetRefresh("LVF_Stat", false);
            
            // LVF_Code_out is a temporary entry with the address text "?LVF_Code"; it only exists
            // between Add and Remove, so every write of the code is wrapped in its own Add/Remove
            // pair.
            Port.Parameter.Add("LVF_Code_out", "", "?LVF_Code", "LVF", dataType.String, scaleType.None, false, 0, 0, false, false, false);
            PW_Form pwForm = new PW_Form(this);
            pwForm.ShowDialog();
            // Writes the value LVF_Code_out holds once the dialog has closed, then drops the entry
            // again.
            Port.WriteParameter("LVF_Code_out");
            Port.Parameter.Remove("LVF_Code_out");

            // ReadParameter returns false when the status read fails, which leads to the NOK_Text
            // branch. The status string needs at least eight characters for Substring(0, 8).
            if (Port.ReadParameter("LVF_Stat"))
            {
                Port.LVF_Stat_arr = Port.Parameter.GetValue("LVF_Stat").Substring(0, 8).ToCharArray();
                // A '1' in the first status character leads to a second dialog round with
                // NPW_Text; any other character shows NOK_Text.
                if (Port.LVF_Stat_arr[0] == '1')
                {
                    Text_Pnt = "NPW_Text";
                    Port.Parameter.Add("LVF_Code_out", "", "?LVF_Code", "LVF", dataType.String, scaleType.None, false, 0, 0, false, false, false);
                    pwForm.ShowDialog();
                    
                    // The value entered in the second round is copied to LVF_Code, and LVF_Code
                    // and LVF_Code_out are written in that order before the temporary entry is
                    // removed.
                    Port.Parameter.SetValue("LVF_Code", Port.Parameter.GetValue("LVF_Code_out"));
                    Port.WriteParameter("LVF_Code");
                    Port.WriteParameter("LVF_Code_out");
                    Port.Parameter.Remove("LVF_Code_out");
                    // The status is read again after the second write: a '1' in its first
                    // character shows OK_Text, and NOK_Text is shown when the read itself fails.
                    if (Port.ReadParameter("LVF_Stat"))
                    {
                        Port.LVF_Stat_arr = Port.Parameter.GetValue("LVF_Stat").Substring(0, 8).ToCharArray();
                        if (Port.LVF_Stat_arr[0] == '1')
                        {
                            Text_Pnt = "OK_Text";
                            pwForm.ShowDialog();
                        }
                    }
                    else
                    {
                        Text_Pnt = "NOK_Text";
                        pwForm.ShowDialog();
                    }
                }
                else
                {
                    Text_Pnt = "NOK_Text";
                    pwForm.ShowDialog();
                }
            }
            else
            {
                Text_Pnt = "NOK_Text";
                pwForm.ShowDialog();
            }
            // Whatever path was taken, "0000" is written through a fresh LVF_Code_out entry before
            // the dialog is disposed, and LVF_Stat refresh stays off.
            Port.Parameter.Add("LVF_Code_out", "", "?LVF_Code", "LVF", dataType.String, scaleType.None, false, 0, 0, false, false, false);
            Port.Parameter.SetValue("LVF_Code_out", "0000");
            Port.WriteParameter("LVF_Code_out");
            Port.Parameter.Remove("LVF_Code_out");
            Port.Parameter.SetRefresh("LVF_Stat", false);
            pwForm.Dispose();
        }

        private void fMain_Paint(object sender, PaintEventArgs e)
        {
            // Every repaint of the form clears LVF_Res_Act.
            LVF_Res_Act = false;
        }

        // Helligkeit Einstellung
        private void Hell_ValueChanged(object sender, EventArgs e)
        {
        }

        // Kontrast Einstellung
        private void Kontrast_ValueChanged(object sender, EventArgs e)
        {
            // syntaxOK stays true unless a write fails, so bSend is enabled again whenever nothing
            // was written (Load_Akt set, no init, or a refused password).
            bool syntaxOK = true;
            bool pwOK = false;
            string name = ((NumericUpDown)sender).Name;
            // The value is sent as the text of the NumericUpDown value, e.g. 5 becomes "5".
            string text = ((NumericUpDown)sender).Value.ToString();

            // While Load_Akt is set nothing is written; only bSend and the focus are updated.
            if (!Load_Akt)
            {
                if (Port.InitOK)
                {
                    // Only versions from 3 up to but not including 4 ask for the password; others
                    // write directly. Without Port.InitOK pwOK stays false and nothing is written.
                    if (P2xVersion >= 3 && P2xVersion < 4)
                    {
                        pwOK = Check_PW();
                    }
                    else
                    {
                        pwOK = true;
                    }
                }
                if (pwOK)
                {
                    Port.Parameter.SetValue(name, text);
                    Port.WriteParameter(name);
                    // GetError after the write decides the colour: red and bSend disabled on any
                    // error, the ScrollBar colour otherwise.
                    if (Port.Parameter.GetError(name) != parameterError.None)
                    {
                        ((NumericUpDown)sender).BackColor = Color.Red;
                        syntaxOK = false;
                    }
                    else
                    {
                        ((NumericUpDown)sender).BackColor = SystemColors.ScrollBar;
                    }
                }
            }
            bSend.Enabled = syntaxOK;
            bLoad.Focus(); // workaround, else with Rel2 "selected all" is triggered
        }

        // PW abfragen, wenn P2x2 und P2x1
        private bool Check_PW() 
        {
            // Returns true at once for versions outside [3,4), so callers may call it for any
            // device.
            bool retValue = true;

            if (P2xVersion >= 3 && P2xVersion < 4)
            {
                PW_Form pwForm = new PW_Form(this);
                // The boolean result of this read is not used; the outcome is taken from GetError
                // just below, where Unused also counts as readable.
                Port.ReadParameter("LVF_Stat");
                retValue = false;
                if (Port.Parameter.GetError("LVF_Stat") == parameterError.None || Port.Parameter.GetError("LVF_Stat") == parameterError.Unused)
                {
                    Port.LVF_Stat_arr = Port.Parameter.GetValue("LVF_Stat").Substring(0, 8).ToCharArray();
                    // Status '0' in the first and '1' in the eighth character makes the dialog
                    // show with PW_Text, and the entered code is written through the temporary
                    // LVF_Code_out entry. Other combinations skip the prompt.
                    if (Port.LVF_Stat_arr[0] == '0' && Port.LVF_Stat_arr[7] == '1')
                    {
                        Port.Parameter.SetRefresh("LVF_Stat", false);
                        Text_Pnt = "PW_Text"; // Passwort sichtbar machen
                        Port.Parameter.Add("LVF_Code_out", "", "?LVF_Code", "LVF", dataType.String, scaleType.None, false, 0, 0, false, false, false);
                        // DoEvents processes pending window messages before the modal dialog opens
                        // and after the write.
                        Application.DoEvents();
                        pwForm.ShowDialog();
                        Port.WriteParameter("LVF_Code_out");
                        Application.DoEvents();
                        Port.Parameter.Remove("LVF_Code_out");
                    }
                    Application.DoEvents();
                    // The status is read again after a possible prompt; on a read error the array
                    // keeps the characters from the first read.
                    Port.ReadParameter("LVF_Stat");

                    if (Port.Parameter.GetError("LVF_Stat") == parameterError.None)
                    {
                        Port.LVF_Stat_arr = Port.Parameter.GetValue("LVF_Stat").Substring(0, 8).ToCharArray();
                    }

                    // Access is granted only when the first and eighth characters are both '1'.
                    // Example: "00000001" before the prompt opens the dialog; a re-read of
                    // "10000001" then returns true, while "00000001" again returns false.
                    if (Port.LVF_Stat_arr[0] == '1' && Port.LVF_Stat_arr[7] == '1')
                    {
                        retValue = true;
                    }
                    else
                    {
                        retValue = false;
                    }
                }
                else
                {
                    // Reached only when the first status read reports an error other than None or
                    // Unused; retValue is false here, so NOK_Text is shown whenever the port is
                    // initialised.
                    if (!retValue && Port.InitOK)
                    {
                        Text_Pnt = "NOK_Text"; // Zeige falsches Passwort
                        pwForm.ShowDialog();
                    }
                }
                // The dialog is disposed on every path inside the version check.
                pwForm.Dispose();
            }
            return retValue;
        }

        // Relais 1 Einstellungen sperren, wenn LVF 
        private void Enable_Rel1(bool State)
        {
            // On devices with P2xVersion below 2 or a Gerät text containing "P29", relay 1
            // settings are locked whenever the port is initialised, whatever State the caller
            // passed. Example: Enable_Rel1(true) on a "P29" device with InitOK ends with all relay
            // 1 controls disabled.
            if ((P2xVersion < 2) || (Gerät.Contains("P29")))
            {
                if (Port.InitOK)
                {
                    State = false;
                }
            }
            // The same State drives the sync mode of the seven relay 1 parameters and the Enabled
            // flag of their controls, so both stay in step.
            Port.Parameter.SetSyncMode("PRelai1", State);
            Port.Parameter.SetSyncMode("RRelai1", State);
            Port.Parameter.SetSyncMode("TRelai1", State);
            Port.Parameter.SetSyncMode("ARelai1", State);
            Port.Parameter.SetSyncMode("SRelai1", State);
            Port.Parameter.SetSyncMode("HRelai1", State);
            Port.Parameter.SetSyncMode("RFilter1", State);

            PRelai1.Enabled = State;
            RFilter1.Enabled = State;
            RRelai1.Enabled = State;
            TRelai1.Enabled = State;
            ARelai1.Enabled = State;
            HRelai1.Enabled = State;
            SRelai1.Enabled = State;
        }

        // Relais 2 Einstellungen sperren, wenn LVF 
        private void Enable_Rel2(bool State)
        {
            PRelai2.Enabled = State;
            // RFilter2 and ARelai2 follow State only for versions above 2; otherwise they stay
            // disabled even when State is true. Relay 2 sync modes are not changed here.
            if (P2xVersion > 2)
            {
                RFilter2.Enabled = State;
                ARelai2.Enabled = State;
            }
            else
            {
                RFilter2.Enabled = false;
                ARelai2.Enabled = false;
            }
            RRelai2.Enabled = State;
            TRelai2.Enabled = State;
            HRelai2.Enabled = State;
            SRelai2.Enabled = State;
        }

        // Prüfe Code auf Änderung
        private void code_Leave(object sender, EventArgs e)
        {
            // The MaskedTextBox name is used as the parameter name.
            string name = ((MaskedTextBox)sender).Name;
            string text = ((MaskedTextBox)sender).Text;

            // No password check is made here; the value is written whenever the port is
            // initialised.
            if (Port.InitOK)
            {
                // The error state is cleared before writing, so the colour set below reflects only
                // this write.
                Port.Parameter.SetErrorState(name, parameterError.None);
                Port.Parameter.SetValue(name, text);
                Port.WriteParameter(name);
                if (Port.Parameter.GetError(name) != parameterError.None)
                {
                    ((MaskedTextBox)sender).BackColor = Color.Red;
                }
                else
                {
                    ((MaskedTextBox)sender).BackColor = Color.White;
                }
            }
            
            ((MaskedTextBox)sender).Text = "0000";
            // The box has just been reset to "0000" whether or not a write took place; for the
            // Code box Modified is cleared as well, so the box no longer reports a change.
            if (name == "Code")
            {
                Code.Modified = false;
            }
        }

        /// <summary>
        /// Handles leaving a parameter TextBox. It writes the value after the version-dependent
        /// password check and shows the reformatted value. It then writes again every other
        /// parameter from UnitD onward that still has an error or a red control, and enables bSend
        /// only if none of these writes fails.
        /// </summary>
        private void Para_Leave(object sender, EventArgs e)
        {
            bool pwOK = false;
            bool syntaxOK = true;
            Color backcolor;
            string name = ((TextBox)sender).Name;
            string text = ((TextBox)sender).Text;
            // parameter keeps the edited name, because name is reused for each parameter inside
            // the loop below.
            string parameter = ((TextBox)sender).Name;

            // Nothing happens without Port.InitOK, while Load_Akt is set, or when the password
            // check fails; bSend and the focus are then left as they are.
            if (Port.InitOK)
            {
                if (!Load_Akt)
                {
                    if (P2xVersion >= 3 && P2xVersion < 4)
                    {
                        pwOK = Check_PW();
                    }
                    else
                    {
                        pwOK = true;
                    }

                    if (pwOK)
                    {
                        Port.Parameter.SetValue(name, text);
                        Port.WriteParameter(name);
                        if (Port.Parameter.GetError(name) != parameterError.None)
                        {
                            ((TextBox)sender).BackColor = Color.Red;
                            syntaxOK = false;
                        }
                        else
                        {
                            ((TextBox)sender).BackColor = Color.White;
                        }
                        // Colour and error state are saved before the value is converted to double
                        // and reformatted, and restored afterwards, so the calls in between cannot
                        // change the write result shown in the box.
                        backcolor = ((TextBox)sender).BackColor;
                        parameterError err_old = Port.Parameter.GetError(name);
                        Port.Parameter.SetDoubleValue(Port.Parameter.GetIndex(name));
                        // The order is SetDoubleValue for this index, then SetPFormat, then
                        // SetStringValuesFromDouble, before the formatted string is put back into
                        // the box.
                        SetPFormat();
                        Port.Parameter.SetStringValuesFromDouble();
                        Port.Parameter.SetErrorState(name, err_old);
                        ((TextBox)sender).Text = Port.Parameter.GetValue(name);
                        ((TextBox)sender).BackColor = backcolor;

                        Port.Parameter.SetErrorState(parameterError.Unused, false);
                        {
                            Control paraControl;
                            int ParaCount = Port.Parameter.GetParameterCount();
                            // The sweep covers every parameter from the index of UnitD up to the
                            // last one, so the order of the parameter list decides which ones are
                            // checked.
                            for (int i = Port.Parameter.GetIndex("UnitD"); i < ParaCount; i++)
                            {

                                parameterError err_new = Port.Parameter.GetError(i);
                                name = Port.Parameter.GetName(i);
                                // Rev and the parameter just written are left out.
                                if (name != "Rev" && name != parameter)
                                    try
                                    {
                                        // Unused and NoInit count as no error here, so such a
                                        // parameter is written again only if its control is red.
                                        if (err_new == parameterError.Unused || err_new == parameterError.NoInit)
                                        {
                                            err_new = parameterError.None;
                                        }
                                        // A name is skipped when it occurs anywhere in this joined
                                        // string, e.g. OVP, LVF_Stat or LVF_Code; because this is
                                        // a substring search, any name that forms part of the
                                        // string is skipped too.
                                        if (!("OVP_OVP_InternLVF_StatLVF_RCLLVF_CLRLVF_CodeLVF_UnitBetriebLVF_CCodeLVF_Mode".Contains(name)))
                                        {
                                            // Find with searchAllChildren true returns the
                                            // matching controls; when there is none, [0] throws
                                            // and the empty catch moves on, so parameters without
                                            // a control are passed over.
                                            paraControl = this.Controls.Find(name, true)[0];
                                            // A parameter with no error whose control is not red
                                            // is left alone; all others are written again.
                                            if ((err_new == parameterError.None) && (paraControl.BackColor != Color.Red))
                                            {
                                            }
                                            else
                                            {
                                                if (paraControl != null)
                                                {
                                                    Port.WriteParameter(name);
                                                    // After the rewrite the control turns red and bSend
                                                    // stays disabled on error. Otherwise ComboBoxes get
                                                    // the ScrollBar colour and other controls turn
                                                    // white, the same colours the edit handlers use.
                                                    if (Port.Parameter.GetError(i) != parameterError.None)
                                                    {
                                                        paraControl.BackColor = Color.Red;
                                                        syntaxOK = false;
                                                    }
                                                    else
                                                    {
                                                        if (paraControl is ComboBox)
                                                        {
                                                            paraControl.BackColor = SystemColors.ScrollBar;
                                                        }
                                                        else
                                                        {
                                                            paraControl.BackColor = Color.White;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                            }
                        }
                        // bSend reflects both the edited value and every rewrite in the sweep.
                        bSend.Enabled = syntaxOK;
                        bLoad.Focus(); // workaround, else with Rel2 "selected all" is triggered
                    }
                }
            }
        }

        // Für alle ComboBoxen 
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool syntaxOK = true;
            bool pwOK = false;
            string name = ((ComboBox)sender).Name;
            // The value written is the selected position as text, e.g. the third entry gives "2";
            // with no selection it is "-1".
            string text = ((ComboBox)sender).SelectedIndex.ToString();

            // Same rules as Kontrast_ValueChanged: nothing is written while Load_Akt is set,
            // without Port.InitOK, or when Check_PW refuses, and bSend is then left enabled.
            if (!Load_Akt)
            {
                if (Port.InitOK)
                {
                    if (P2xVersion >= 3 && P2xVersion < 4)
                    {
                        pwOK = Check_PW();
                    }
                    else
                    {
                        pwOK = true;
                    }
                }
                if (pwOK)
                {
                    Port.Parameter.SetValue(name, text);
                    Port.WriteParameter(name);
                    if (Port.Parameter.GetError(name) != parameterError.None)
                    {
                        ((ComboBox)sender).BackColor = Color.Red;
                        syntaxOK = false;
                    }
                    else
                    {
                        ((ComboBox)sender).BackColor = SystemColors.ScrollBar;
                    }
                }
            }
            bSend.Enabled = syntaxOK;
            bLoad.Focus(); // workaround, else with Rel2 "selected all" is triggered
        }

        // Prüfe, ob Wertobjekt ein Float ist
        private void Para_TextChanged(object sender, EventArgs e)
        {
            // Only the first eight characters are examined, so longer input is cut to eight:
            // "123456789" becomes "12345678" for an integer field.
            int length = ((TextBox)sender).Text.Length;
            if (length > 8)
            {
                length = 8;
            }
            char c;
            string temp = "";
            string name = ((TextBox)sender).Name;

            // For Float fields digits are kept, the first ',' or '.' becomes a single ',', and a
            // '-' survives only as the very first character. Example: "-1.5a,2" gives "-1,52": the
            // '.' turns into ',', 'a' is dropped, and the later ',' is ignored.
            if (Port.Parameter.GetDatatype(name) == dataType.Float)
            {
                for (int i = 0; i < length; i++)
                {
                    c = ((TextBox)sender).Text[i];
                    if ((c >= '0') && (c <= '9')) 
                    {
                        temp += c.ToString(); 
                    }
                    if ((c == ',') && (!temp.Contains(","))) 
                    { 
                        temp += c.ToString(); 
                    }
                    if ((c == '.') && (!temp.Contains(","))) 
                    { 
                        temp += ","; 
                    }
                    if (i == 0 && c == '-' && !temp.Contains("-")) 
                    { 
                        temp += "-"; 
                    }
                    ((TextBox)sender).SelectionStart = i+1;
                    ((TextBox)sender).SelectionLength = 0;
                }
            }

            // UFloat follows the same rules without the minus sign, e.g. "-2.5" gives "2,5".
            if (Port.Parameter.GetDatatype(name) == dataType.UFloat)
            {
                for (int i = 0; i < length; i++)
                {
                    c = ((TextBox)sender).Text[i];
                    if ((c >= '0') && (c <= '9')) 
                    { 
                        temp += c.ToString(); 
                    }
                    if ((c == ',') && (!temp.Contains(","))) 
                    { 
                        temp += c.ToString(); 
                    }
                    if ((c == '.') && (!temp.Contains(","))) 
                    { 
                        temp += ","; 
                    }

                    ((TextBox)sender).SelectionStart = i + 1;
                    ((TextBox)sender).SelectionLength = 0;
                }
            }
            // Int keeps digits and a leading '-' and drops separators: "-1,5" becomes "-15".
            if (Port.Parameter.GetDatatype(name) == dataType.Int)
            {
                for (int i = 0; i < length; i++)
                {
                    c = ((TextBox)sender).Text[i];
                    if ((c >= '0') && (c <= '9')) 
                    { 
                        temp += c.ToString(); 
                    }
                    if (i == 0 && c == '-' && !temp.Contains("-")) 
                    { 
                        temp += "-"; 
                    }
                    ((TextBox)sender).SelectionStart = i + 1;
                    ((TextBox)sender).SelectionLength = 0;
                }
            }
            // UInt keeps digits only, e.g. "-12.3" gives "123".
            if (Port.Parameter.GetDatatype(name) == dataType.UInt)
            {
                for (int i = 0; i < length; i++)
                {
                    c = ((TextBox)sender).Text[i];
                    if ((c >= '0') && (c <= '9')) 
                    { 
                        temp += c.ToString(); 
                    }

                    ((TextBox)sender).SelectionStart = i + 1;
                    ((TextBox)sender).SelectionLength = 0;
                }
            }
            ((TextBox)sender).BackColor = Color.Orange;
            ((TextBox)sender).Text = temp;
            // The text set just above is already filtered, so the TextChanged event it raises
            // passes it through unchanged. Orange marks the box as edited until Para_Leave writes
            // it and turns it white or red. Pending window messages are then processed.
            Application.DoEvents();
        }

        // Display Steuerung
        private void disp_state(bool State)
        {
            // State sets the sync mode of the four display parameters and widens the form to 1024
            // pixels when on and 835 when off; gbDisplay is made visible in both cases.
            Port.Parameter.SetSyncMode("BLight", State);
            Port.Parameter.SetSyncMode("Kontrast", State);
            Port.Parameter.SetSyncMode("Hell", State);
            Port.Parameter.SetSyncMode("Farbw", State);

            if (State)
            {
                this.Width = 1024;
            }
            else
            {
                this.Width = 835;
            }
            gbDisplay.Visible = true;
        }

        // Sperre alle LVF Parameter, wenn P2x2 oder P2x1
        private void LVF_state(bool State)
        {
            // Outside version [3,4) LVF is switched off, whatever State is passed.
            if ((P2xVersion < 3) || (P2xVersion >= 4))
            {
                State = false;
            }
            bChg_Code.Enabled = State;

            // LVF mode and sync mode are set for the same ten parameters: the eight LVF settings
            // plus LVF and LVF_Stat.
            Port.Parameter.SetLVFMode("LVF_Inc", State);
            Port.Parameter.SetLVFMode("LVF_Mode", State);
            Port.Parameter.SetLVFMode("LVF_Puls", State);
            Port.Parameter.SetLVFMode("LVF_Pause", State);
            Port.Parameter.SetLVFMode("LVF_Rel", State);
            Port.Parameter.SetLVFMode("LVF_Filter", State);
            Port.Parameter.SetLVFMode("LVF_Alt", State);
            Port.Parameter.SetLVFMode("LVF_Unit", State);

            Port.Parameter.SetLVFMode("LVF", State);
            Port.Parameter.SetLVFMode("LVF_Stat", State);

            Port.Parameter.SetSyncMode("LVF_Inc", State);
            Port.Parameter.SetSyncMode("LVF_Mode", State);
            Port.Parameter.SetSyncMode("LVF_Puls", State);
            Port.Parameter.SetSyncMode("LVF_Pause", State);
            Port.Parameter.SetSyncMode("LVF_Rel", State);
            Port.Parameter.SetSyncMode("LVF_Filter", State);
            Port.Parameter.SetSyncMode("LVF_Alt", State);
            Port.Parameter.SetSyncMode("LVF_Unit", State);

            Port.Parameter.SetSyncMode("LVF", State);
            Port.Parameter.SetSyncMode("LVF_Stat", State);

            // Code is synced only while LVF is off, the opposite of the LVF parameters.
            Port.Parameter.SetSyncMode("Code", !State);

            // The LVF groups and labels follow the final State, after ReSet_LVF has been called
            // with it.
            ReSet_LVF(State);
            gbLVF.Visible = State;
            gbLVF2.Visible = State;
            lVerbrauch.Visible = State;
            lLVF.Visible = State;
            lBetrieb.Visible = State;
            lBetrieb_Ist.Visible = State;
        }

        // Übernehme OVP Änderung zum OVP_OVP_intern (1002, 1002.1)
        // Update wegen non-blocking write
        private void OVP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only when the OVP parameter itself has no error. OVP_Intern is read first, so
            // the comparison below uses the device value.
            if (Port.Parameter.GetError("OVP") == parameterError.None)
            {
                Port.ReadParameter("OVP_Intern");
                // OVP_Intern is changed only when it disagrees with the selection: intern 0 with
                // index 1 writes "1", and index 0 with intern 1 writes "0". At most one branch
                // runs because they need different indexes, and MZ is written after each change.
                // Convert.ToInt16 expects OVP_Intern to hold a whole-number text.
                if (Convert.ToInt16(Port.Parameter.GetValue("OVP_Intern")) == 0 && OVP.SelectedIndex == 1)
                {
                    Port.Parameter.SetValue("OVP_Intern", "1");
                    Port.WriteParameter("OVP_Intern");
                    Port.WriteParameter("MZ"); // update -> nur 277 kann Meßzustand zurückfallen
                }
                if (OVP.SelectedIndex == 0 && Convert.ToInt16(Port.Parameter.GetValue("OVP_Intern")) == 1)
                {
                    Port.Parameter.SetValue("OVP_Intern", "0");
                    Port.WriteParameter("OVP_Intern");
                    Port.WriteParameter("MZ"); // update -> nur 277 kann Meßzustand zurückfallen
                }
            }
        }

        // LVF Parameter freigeben bzw. blockieren, abhängig von LVF_Rel
        private void LVF_Rel_State()
        {
            // Index 1 locks relay 1 and index 2 locks relay 2; index 0 enables both, and any other
            // index leaves them as they are. Enable_Rel1 may still disable relay 1 by itself on
            // devices below version 2 or P29 devices.
            switch (LVF_Rel.SelectedIndex)
            {
                case 0:
                    Enable_Rel1(true);
                    Enable_Rel2(true);
                    break;
                case 1:
                    Enable_Rel1(false);
                    Enable_Rel2(true);

                    break;
                case 2:
                    Enable_Rel1(true);
                    Enable_Rel2(false);
                    break;
                default:
                    break;
            }
        }


        // Wenn LVF relais set aktiv dann sperre Reserve
        // und wechsle UMini auf 0 oder 2V
        // Bei Change von Force 1
        // Update lokal wegen non-blocking write
        private void LVF_Rel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection at entry is kept so it can be compared with the value read back from
            // the device at the end.
            int LVF_Rel_old_Index = LVF_Rel.SelectedIndex;

            if (Port.InitOK)
            {
                // Reserve settings are changed only when the port is initialised and Check_PW
                // grants access; the rest of the method runs in any case.
                if (Check_PW()) // anmeldung könnte abgebrochen werden
                {
                    // Index 3 of RRelai1 and RRelai2 is reserve. Each case puts at most one relay
                    // on reserve and moves the other off reserve to index 1, updating the
                    // ComboBox, the parameter value and the device write together. Example: index
                    // 1 sets RRelai1 to 3 and, if RRelai2 was 3, sets it to 1.
                    switch (LVF_Rel.SelectedIndex)
                    {
                        case 0: // force 1
                            if (RRelai1.SelectedIndex == 3) // wenn Reserve, -> change to new or delete
                            {
                                RRelai1.SelectedIndex = 1; // return conc to new
                                Port.Parameter.SetValue("RRelai1", "1");
                                Port.WriteParameter("RRelai1");
                            }
                            if (RRelai2.SelectedIndex == 3) // wenn Reserve, -> change to new or delete
                            {
                                RRelai2.SelectedIndex = 1; // return conc to new
                                Port.Parameter.SetValue("RRelai2", "1");
                                Port.WriteParameter("RRelai2");
                            }
                            break;
                        case 1: // force 2
                            if (RRelai1.SelectedIndex != 3) // wenn Relai1 ist nicht auf Reserve
                            {
                                RRelai1.SelectedIndex = 3;
                                Port.Parameter.SetValue("RRelai1", "3");
                                Port.WriteParameter("RRelai1");
                            }
                            if (RRelai2.SelectedIndex == 3) // wenn Reserve, -> change to new or delete
                            {
                                RRelai2.SelectedIndex = 1; // return conc to new
                                Port.Parameter.SetValue("RRelai2", "1");
                                Port.WriteParameter("RRelai2");
                            }
                            break;
                        case 2: // off
                            if (RRelai1.SelectedIndex == 3) // wenn Reserve, -> change to new or delete
                            {
                                RRelai1.SelectedIndex = 1; // return conc to new
                                Port.Parameter.SetValue("RRelai1", "1");
                                Port.WriteParameter("RRelai1");
                            }
                            if (RRelai2.SelectedIndex != 3) // wenn Relai2 != Reserve
                            {
                                RRelai2.SelectedIndex = 3;
                                Port.Parameter.SetValue("RRelai2", "3");
                                Port.WriteParameter("RRelai2");
                            }
                            break;
                    }
                }

            }
            // Focus moves away from the ComboBox, and the relay controls are enabled or locked for
            // the current selection.
            bLoad.Focus();
            LVF_Rel_State();
            // LVF_Rel is read back from the device. If it differs from the selection captured on
            // entry the box is marked red; otherwise it gets the ScrollBar colour.
            Port.ReadParameter("LVF_Rel");
            if (Convert.ToInt16(Port.Parameter.GetValue("LVF_Rel")) == LVF_Rel_old_Index)
            {
                LVF_Rel.BackColor = SystemColors.ScrollBar;
            }
            else
            {
                LVF_Rel.BackColor = Color.Red;
            }
        }
    }
}
