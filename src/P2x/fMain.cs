/*
 * Holds the form's shared device state and the serial port and language helpers, and enables or
 * disables the consumption (LVF) controls. ReSet_LVF decides from the device version and the
 * selected display unit whether these controls can be used. It then sets Enabled on them and
 * Visible on the consumption labels from that result. It also passes the result to
 * Port.Parameter.SetRefresh for the LVF-related parameter names.
 */
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace P2x
{
    public partial class fMain : Form
    {
        public const int RS232_Timeout = 2000;
        public bool Old_Feld;
        public double P2xVersion;
        public bool Load_Akt;
        public bool FileImport;
        public int LogTime;
        public int Old_Log_Sec;
        public int Old_I_IDX;
        public int Old_L_IDX;
        public bool WE_Enable;
        public bool LVF_Res_Act;
        public int Old_LVF_Rel_State;

        public fMain()
        {
            this.InitializeComponent();
        }

        public clsHWserial Port = new clsHWserial();
        public clsLang Language = new clsLang();
        public string Gerät = "";
        public string Text_Pnt = "PW_Text";
        public string PW_Check_Str = "ScalUScalOScalVSScalMFLVF_ModeLVF_IncLVF_PulsLVF_PauseLVF_FilterLVF_RelUnitDMIncVInc";

        #region enable / disable LVF Observer

        /// <summary>
        /// State is forced false unless P2xVersion is in [3, 4). For any UnitD index other than 19,
        /// the index must also be 9 to 13, which are the m³ and kg flow units in the UnitD list.
        /// For example, version 3.2 with m³/h (index 10) keeps State, while mbar (index 3) clears
        /// it.
        /// </summary>
        public void ReSet_LVF(bool State)
        {
            if ((this.P2xVersion < 3) | (this.P2xVersion >= 4))
            {
                State = false;
            }
            if (this.UnitD.SelectedIndex != 19)
            {
                if ((this.UnitD.SelectedIndex < 9) | (this.UnitD.SelectedIndex >= 14))
                {
                    State = false;
                }
            }
            this.lLVF_Inc_.Enabled = State;
            this.LVF_Inc.Enabled = State;
            this.LVF_Mode.Enabled = State;
            this.LVF_Puls.Enabled = State;
            this.LVF_Pause.Enabled = State;
            this.LVF_Rel.Enabled = State;
            this.LVF_Filter.Enabled = State;
            this.LVF_Alt.Enabled = State;
            // The recall, reset and send buttons stay enabled whatever State ends up as.
            this.bLRcl.Enabled = true;
            this.bLClr.Enabled = true;
            this.lLVF_Mode.Enabled = State;
            this.lLVF_Puls.Enabled = State;
            this.lLVF_Pause.Enabled = State;
            this.lLVF_Rel.Enabled = State;
            this.lLVF_Filter.Enabled = State;
            this.lLVF_Alt.Enabled = State;
            this.LVF_ms_1.Enabled = State;
            this.LVF_ms_2.Enabled = State;
            this.bLClr.Enabled = true;
            this.bLRcl.Enabled = true;
            this.bSend.Enabled = true;
            Port.Parameter.SetRefresh("LVF", State);
            Port.Parameter.SetRefresh("LVF_Unit", State);
            Port.Parameter.SetRefresh("Betrieb", State);
            // The consumption readout labels are hidden rather than greyed out.
            lBetrieb_Ist.Visible = State;
            lBetrieb.Visible = State;
            lVerbrauch.Visible = State;
            lLVF.Visible = State;
        }

        #endregion
    }
}
