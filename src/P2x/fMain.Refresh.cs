/*
 * Keeps the form and the parameter store in step, and shows the device's live values while a
 * connection is up. RefreshObjects walks the control tree, fills in localized texts, loads values
 * from Port.Parameter, marks faulty fields and shows min/max ranges; RefreshParameter walks the
 * same tree and writes control contents back into Port.Parameter. The tRefresh timer handler reads
 * live values, sets which controls are enabled, scales the measured value onto the analog output
 * range, feeds the chart and appends log lines. The unit menu handlers run in a fixed order:
 * RefreshParameter, SetAllDoubleValues, change the scale unit, SetStringValuesFromDouble, then
 * RefreshObjects. Shared form state such as WE_Enable, Old_I_IDX, Old_L_IDX, LogTime and
 * Old_Log_Sec carries over from one timer tick to the next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

using SpPerfChart;

namespace P2x
{
	public partial class fMain : System.Windows.Forms.Form
	{
		//*****************************************************************
		private void fMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Only firmware 3.x gets this write before the port is released; other versions go
			// straight to DeInit.
			if (P2xVersion >= 3.0 && P2xVersion < 4.0)
			{
				// A temporary parameter is registered only so that WriteParameter can send "0000"
				// under the "?LVF_Code" key. It is removed afterwards, so the parameter list is
				// left as it was.
				Port.Parameter.Add("LVF_Code_out", "", "?LVF_Code", "LVF", dataType.String, scaleType.None, false, 0, 0, false, false, false);
				Port.Parameter.SetValue("LVF_Code_out", "0000");
				Port.WriteParameter("LVF_Code_out");
				Port.Parameter.Remove("LVF_Code_out");
			}
			Port.DeInit();
		}
		//*****************************************************************
		private void RefreshObjects(Control cont)
		{
			// Recursive: group boxes, tab controls and tab pages are descended into, while leaf
			// controls are updated according to their type. A text from Language replaces a
			// control's text only when it is non-empty, so controls with no translation keep their
			// designer text.
			int index = 0;
			int cnt = 0;
			string text = "";
			decimal value;
			parameterError Err = parameterError.None;
			MinMax minMax = MinMax.None;

			// Layout is suspended here and resumed at the end of each call, including each
			// recursive call.
			this.SuspendLayout();
			foreach (Control cc in cont.Controls)
			{
				if (cc is GroupBox)
				{
					text = Language.GetText(cc.Name);
					if (text != "")
					{
						((GroupBox)cc).Text = text;
					}
					RefreshObjects(cc);
				}
				else if (cc is TabControl)
				{
					RefreshObjects(cc);
				}
				else if (cc is NumericUpDown)
				{
					text = Port.Parameter.GetValue(cc.Name);
					if (text != "")
					{
						value = Convert.ToDecimal(text);
						// An out-of-range stored value is replaced by half the maximum instead of
						// throwing. For example, with Maximum 100, a stored "150" or "-3" shows as
						// 50.
						if (value < 0 || value > ((NumericUpDown)cc).Maximum)
						{
							value = ((NumericUpDown)cc).Maximum / 2;
						}
						((NumericUpDown)cc).Value = value;
					}
				}
				else if (cc is TabPage)
				{
					text = Language.GetText(cc.Name);
					if (text != "")
					{
						((TabPage)cc).Text = text;
					}
					RefreshObjects(cc);
				}
				else if (cc is StatusStrip)
				{
					foreach (ToolStripStatusLabel ss in ((StatusStrip)cc).Items)
					{
						text = Language.GetText(ss.Name);
						if (text != "")
						{
							ss.Text = text;
						}
					}
				}
				else if (cc is CheckBox)
				{
					text = Language.GetText(cc.Name);
					if (text != "")
					{
						((CheckBox)cc).Text = text;
					}
				}
				else if (cc is TextBox)
				{
					text = Language.GetText(cc.Name);
					if (text != "")
					{
						((TextBox)cc).Text = text;
					}
					// Only names found in the parameter list get their value, error colour and
					// enabled state. Otherwise the translated text set just above stays.
					if (Port.Parameter.GetIndex(cc.Name) >= 0)
					{
						text = Port.Parameter.GetValue(cc.Name);
						((TextBox)cc).Text = text;

						// Any error other than None or Unused turns the field red and raises
						// Port.Parameter.Rotes_Feld. This method never clears that flag.
						Err = Port.Parameter.GetError(cc.Name);
						if (Err == parameterError.None || Err == parameterError.Unused)
						{
							cc.BackColor = System.Drawing.SystemColors.Window;
						}
						else
						{
							cc.BackColor = System.Drawing.Color.Red;
							// Liste mit roten Feldern aktualisieren
							Port.Parameter.Rotes_Feld = true;
						}

						// Controls whose parameter is in LVF mode keep their enabled state; all
						// others follow the parameter's user mode.
						if (Port.Parameter.GetLVFMode(cc.Name) == false)
						{
							((TextBox)cc).Enabled = Port.Parameter.GetUserMode(cc.Name);
						}
						// ScalU follows user mode even in LVF mode, because this second check runs
						// after the LVF-mode check.
						if (cc.Name == "ScalU")
						{
							((TextBox)cc).Enabled = Port.Parameter.GetUserMode(cc.Name);
						}
					}
				}
				else if (cc is MaskedTextBox)
				{
					// The value is set twice on purpose: once here whenever it is non-empty, and
					// again below when the name is a known parameter, even if that value is empty.
					text = Port.Parameter.GetValue(cc.Name);
					if (text != "")
					{
						((MaskedTextBox)cc).Text = text;
					}
					if (Port.Parameter.GetIndex(cc.Name) >= 0)
					{
						text = Port.Parameter.GetValue(cc.Name);
						((MaskedTextBox)cc).Text = text;

						Err = Port.Parameter.GetError(cc.Name);
						if (Err == parameterError.None || Err == parameterError.Unused)
						{
							cc.BackColor = System.Drawing.SystemColors.Window;
						}
						else
						{
							cc.BackColor = System.Drawing.Color.Red;
							// Liste mit roten Feldern aktualisieren
							Port.Parameter.Rotes_Feld = true;
						}

						if (Port.Parameter.GetLVFMode(cc.Name) == false)
						{
							((MaskedTextBox)cc).Enabled = Port.Parameter.GetUserMode(cc.Name);
						}
					}
				}
				else if (cc is Label)
				{
					String labelName = "";
					// A trailing '_' marks a label whose text depends on the unit. The name gets
					// the parameter's unit appended for the Language lookups and is set back to
					// labelName afterwards. For "lFoo_", the parameter looked up is "Foo" (first
					// character dropped, trailing '_' trimmed).
					if (cc.Name.EndsWith("_"))
					{
						labelName = cc.Name;
						cc.Name = cc.Name + Port.Parameter.GetUnit(cc.Name.Substring(1).TrimEnd('_'));
					}
					text = Language.GetText(cc.Name);
					string unitName = Language.GetUnitD(cc.Name);
					// G0 is used by default; a label with a unit entry in Language uses the
					// precision that SetPFormat derives from ScalO instead.
					string format = "{0:G0}";
					if (unitName != "")
					{
						format = SetPFormat();
					}
					if (text != "")
					{
						((Label)cc).Text = text;
						minMax = Language.GetMinMax(cc.Name);
						if (minMax != MinMax.None)
						{
							// Here the parameter name is the label name minus its first character.
							// For unit-suffixed labels this still includes the '_' and the unit,
							// because the name is restored only further down.
							index = Port.Parameter.GetIndex(cc.Name.Substring(1));
							if (index >= 0 && Port.Parameter.Parameter[index].checkMinMax)
							{
								switch (minMax)
								{
									case MinMax.MinMax:
										// Long labels with a non-zero minimum get a line break and
										// padding before the range, so the range text starts on a
										// new line.
										if (((Label)cc).Text.Length > 24 && Port.Parameter.Parameter[index].minValue != 0)
										{
                                            ((Label)cc).Text = ((Label)cc).Text + "\n\r" + "                                       ";
										}
                                        ((Label)cc).Text = ((Label)cc).Text + " (" + string.Format(format, Port.Parameter.GetScale(index) * Port.Parameter.Parameter[index].minValue)
											  + " .. " + string.Format(format, Port.Parameter.GetScale(index) * Port.Parameter.Parameter[index].maxValue) + ")";
										break;
									case MinMax.Min:
										((Label)cc).Text = ((Label)cc).Text + " (" + string.Format(format, Port.Parameter.GetScale(index) * Port.Parameter.Parameter[index].minValue)
											  + " .. )";
										break;
									case MinMax.Max:
										((Label)cc).Text = ((Label)cc).Text + " (.. " + string.Format(format, Port.Parameter.GetScale(index) * Port.Parameter.Parameter[index].maxValue) + ")";
										break;
								}
							}
						}
						// The original name must be restored before the enable lookup below and
						// before the next refresh. Otherwise the unit suffix would pile up on
						// every call.
						if (labelName != "")
						{
							cc.Name = labelName;
						}
						index = Port.Parameter.GetIndex(cc.Name.Substring(1).TrimEnd('_'));
						if (index >= 0)
						{
							if (Port.Parameter.GetLVFMode(cc.Name.Substring(1).TrimEnd('_')) == false)
							{
								((Label)cc).Enabled = Port.Parameter.GetUserMode(cc.Name.Substring(1).TrimEnd('_'));
							}
						}
					}
					else if (labelName != "")
					{
						cc.Name = labelName;
					}
				}
				else if (cc is ComboBox)
				{
					// Items come from Language keys Name_0, Name_1, and so on. Loading stops at
					// the first key whose GetState is false or whose text is empty, and the list
					// is filled only when Name_0 exists.
					cnt = 0;
					text = Language.GetText(cc.Name + "_" + cnt.ToString());
					if (text != "")
					{
						// The old selection is kept over the rebuild: it is 0 for a list that was
						// empty, and otherwise the previous SelectedIndex.
						if (((ComboBox)cc).Items.Count == 0)
						{
							index = 0;
						}
						else
						{
							index = ((ComboBox)cc).SelectedIndex;
						}
						((ComboBox)cc).Items.Clear();
						while (text != "")
						{
							((ComboBox)cc).Items.Add(text);
							cnt++;
							if (Language.GetState(cc.Name + "_" + cnt.ToString()) != false)
							{
								text = Language.GetText(cc.Name + "_" + cnt.ToString());
							}
							else
							{
								text = "";
							}
						}
						((ComboBox)cc).SelectedIndex = index;
						// Unlike text boxes, a combo box in error does not set Rotes_Feld, and the
						// normal colour is ScrollBar rather than Window.
						Err = Port.Parameter.GetError(cc.Name);
						if (Err == parameterError.None || Err == parameterError.Unused)
						{
							cc.BackColor = System.Drawing.SystemColors.ScrollBar;
						}
						else
						{
                            cc.BackColor = System.Drawing.Color.Red;
						}
					}
					if (Port.Parameter.GetIndex(cc.Name) >= 0)
					{
						text = Port.Parameter.GetValue(cc.Name);
						// For OVP, a stored value of 2 is shown as entry 1.
						if (text == "2" && cc.Name == "OVP")
						{
							text = "1";
						}
						// The stored value overrides the kept selection only when it is a valid
						// index into the rebuilt list. Convert.ToInt32 throws on a value that is
						// not numeric.
						if (text != "" && ((ComboBox)cc).Items.Count > Convert.ToInt32(text))
						{
							((ComboBox)cc).SelectedIndex = Convert.ToInt32(text);
						}
						if (Port.Parameter.GetLVFMode(cc.Name) == false)
						{
							((ComboBox)cc).Enabled = Port.Parameter.GetUserMode(cc.Name);
						}
					}
				}
				else if (cc is Button)
				{
					text = Language.GetText(cc.Name);
					if (text != "")
					{
						((Button)cc).Text = text;
					}
				}
				else if (cc is MenuStrip)
				{
					foreach (ToolStripMenuItem TSMI in ((MenuStrip)cc).Items)
					{
						text = Language.GetText(TSMI.Name);
						if (text != "")
						{
							TSMI.Text = text;
						}
						// Each top-level menu item also has its whole drop-down tree translated.
						RefreshTSMI(TSMI);
					}
				}
			}
			this.ResumeLayout();
		}

		private string SetPFormat ()
		{
			// Chooses a fixed number of decimals so that scaled values have about five digits
			// before and after the separator together, based on ScalO's scaled maximum. For
			// example, 1234.5 puts the separator at position 4, giving F1. 250 has no separator,
			// so its length 3 gives F2. 123456 gives -1, which is raised to F0.
			int index = Port.Parameter.GetIndex("ScalO");
            string maxText = string.Format("{0:G0}", (Port.Parameter.GetScale(index) * Port.Parameter.Parameter[index].maxValue));
			int digits = maxText.LastIndexOf(Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
			if ( digits < 0)
			{
				digits = maxText.Length;
			}
			digits = 5 - digits;
			if (digits < 0)
			{
				digits = 0;
			}
			string format = "{0:F" + Convert.ToString(digits) + "}";
			// The format is also stored in Port.Parameter.Format, so the string conversions in the
			// parameter store use the same precision.
			Port.Parameter.Format = format;
			return (format);
		}

		//****************
		private void RefreshParameter(Control cont)
		{
			// Nothing is written back during a file import, so the controls cannot overwrite
			// values that were just loaded.
			if (FileImport == false)
			{
				// Unlike RefreshObjects, only containers and value controls are visited. Labels,
				// buttons and check boxes are never written to the store.
				foreach (Control cc in cont.Controls)
				{
					if (cc is GroupBox)
					{
						RefreshParameter(cc);
					}
					else if (cc is TabControl)
					{
						RefreshParameter(cc);
					}
					else if (cc is TabPage)
					{
						RefreshParameter(cc);
					}
					else if (cc is TextBox)
					{
						Port.Parameter.SetValue(cc.Name, ((TextBox)cc).Text);
					}
					else if (cc is NumericUpDown)
					{
						Port.Parameter.SetValue(cc.Name, ((NumericUpDown)cc).Value.ToString());
					}
					else if (cc is MaskedTextBox)
					{
						Port.Parameter.SetValue(cc.Name, ((MaskedTextBox)cc).Text);
					}
					else if (cc is ComboBox)
					{
						// An empty combo box stores "0", and a filled one stores its SelectedIndex
						// as a decimal string (-1 when nothing is selected).
						if (((ComboBox)cc).Items.Count == 0)
						{
							Port.Parameter.SetValue(cc.Name, "0");
						}
						else
						{
							Port.Parameter.SetValue(cc.Name, Convert.ToString(((ComboBox)cc).SelectedIndex));
						}
					}
				}
			}
		}
		//****
		private void RefreshTSMI(ToolStripMenuItem TSMI)
		{
			string text = "";

			// Recurses depth-first through the drop-down items. Each item must be a
			// ToolStripMenuItem, because the foreach casts every entry.
			if (TSMI.DropDownItems.Count > 0)
			{
				foreach (ToolStripMenuItem TSMI1 in TSMI.DropDownItems)
				{
					text = Language.GetText(TSMI1.Name);
					if (text != "")
					{
						TSMI1.Text = text;
					}
					RefreshTSMI(TSMI1);
				}
			}
		}
		//*****************************************************************
		private void SetCulture(LangType L)
		{
			// Aktuelle Sprache einstellen
			Language.CurrentLang = L;
			System.Globalization.CultureInfo ci;
			// Setting both CurrentCulture and CurrentUICulture here affects number parsing and
			// formatting across the whole UI thread. That includes the separator replacements in
			// tRefresh_Tick. Any language without its own case falls back to en-GB.
			switch (L)
			{
				case LangType.D:
					ci = new System.Globalization.CultureInfo("de-DE");
					break;
				case LangType.E:
					ci = new System.Globalization.CultureInfo("en-GB");
					break;
				case LangType.F:
					ci = new System.Globalization.CultureInfo("fr-FR");
					break;
				case LangType.I:
					ci = new System.Globalization.CultureInfo("it-IT");
					break;
				default:
					ci = new System.Globalization.CultureInfo("en-GB");
					break;
			}
			System.Threading.Thread.CurrentThread.CurrentCulture = ci;
			System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
			// A full refresh is needed after the switch so that every control picks up the texts
			// for the new language.
			RefreshObjects(this);
		}

		/// <summary>
		/// Runs on each timer tick. During a firmware transfer it only moves the progress bar.
		/// While connected it reads the live values and updates the display, the output value, the
		/// chart and the log. When disconnected it resets the displays and, after a lost
		/// connection, triggers a reconnect.
		/// </summary>
		private void tRefresh_Tick(object sender, System.EventArgs e)
		{
			// Zeitgeber für Refresh
			char decsep = Application.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
			double DoubleValue;
			string Istwert = "";
			string Ist_SoM = "";
			string LVF_IstK = "";
			string LVF_Ist = "";
			string IP_IstK = "";
			double Istwerttemp = 0;
			int LVF_Einh = 0;
			int P2_Einheit = 0;

			// laeuft Firmware-Up/Download?
			if (progressBar1.Visible == true)
			{
				progressBar1.Value = Port.Progress_Cnt;
				return;
			}

			// Schnittstelle verbunden
			if (Port.InitOK && !Port.ConnectionLost)
			{
				SetButtonState();
				// Benutzereingaben einlesen
				System.Windows.Forms.Application.DoEvents();
				// No_Refresh is raised and the loop waits while Port.timerActive is set. This
				// keeps the values read below from being updated by the port's own cycle while
				// they are taken.
				Port.No_Refresh = true;
				System.Windows.Forms.Application.DoEvents();
				while (Port.timerActive) //Problem 5.7.16
				{ 
					System.Windows.Forms.Application.DoEvents();
				}
				// WE_Enable starts true on each tick and is cleared below when the fan is running
				// or LVF_Mode is not 0; it then decides whether cbLoadWE can be used.
				WE_Enable = true;
				if (Port.Parameter.GetError("Einheit") == parameterError.None && Port.Parameter.GetError("IP") == parameterError.None)
				{
					IP_IstK = Port.Parameter.GetValue("IP");
					P2_Einheit = Convert.ToInt32(Port.Parameter.GetValue("Einheit"));
					// A unit index that has no UnitD entry is replaced by the last valid one, so
					// one bad reading does not break the display. Old_I_IDX keeps that value
					// between ticks.
					if (P2_Einheit >= UnitD.Items.Count)
					{
						P2_Einheit = Old_I_IDX;
					}
					else
					{
						Old_I_IDX = P2_Einheit;
					}
				}
				// ab Firmware 3
				if (P2xVersion >= 3.0 && P2xVersion < 4.0)
				{
					if (Port.Parameter.GetError("Betrieb") == parameterError.None && Port.Parameter.GetError("LVF") == parameterError.None)
					{
						LVF_IstK = Port.Parameter.GetValue("Betrieb");
					}
					if (Port.Parameter.GetError("LVF_Unit") == parameterError.None && Port.Parameter.GetError("LVF") == parameterError.None)
					{
						LVF_Ist = Port.Parameter.GetValue("LVF");
						LVF_Einh = Convert.ToInt32(Port.Parameter.GetValue("LVF_Unit"));
						// The same fallback applies to the LVF unit, checked against the sKPos
						// format table and kept in Old_L_IDX.
						if (LVF_Einh >= Port.Parameter.sKPos.Length)
						{
							LVF_Einh = Old_L_IDX;
						}
						else
						{
							Old_L_IDX = LVF_Einh;
						}
					}

					// Polling is allowed again before the display work, which continues with
					// values already read.
					Port.No_Refresh = false;
					if (Port.Parameter.GetError("LVF_Unit") == parameterError.None && Port.Parameter.GetError("LVF") == parameterError.None)
					{
						LVF_Ist = Port.Parameter.GetValue("LVF");
						LVF_Ist = LVF_Ist.Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
						LVF_Ist = LVF_Ist.Replace(",", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
						Istwerttemp = Convert.ToDouble(LVF_Ist);
						// UnitD can be changed only when the LVF value is 0 and LVF_Mode is at
						// index 0. In both branches, a relay selector is disabled exactly when its
						// selection is index 3.
						if (Istwerttemp == 0 && LVF_Mode.SelectedIndex == 0)
						{
							// Lüfter ist aus --> Einheit ist variabel
							UnitD.Enabled = true;
							if (RRelai1.SelectedIndex != 3)
							{
								RRelai1.Enabled = true;
							}
							else
							{
								RRelai1.Enabled = false;
							}
							if (RRelai2.SelectedIndex != 3)
							{
								RRelai2.Enabled = true;
							}
							else
							{
								RRelai2.Enabled = false;
							}
						}
						else
						{
							// Lüfter ist an --> Einheit ist fix
							if (RRelai1.SelectedIndex == 3)
							{
								RRelai1.Enabled = false;
							}
							else
							{
								RRelai1.Enabled = true;
							}
							if (RRelai2.SelectedIndex == 3)
							{
								RRelai2.Enabled = false;
							}
							else
							{
								RRelai2.Enabled = true;
							}
							UnitD.Enabled = false;
							WE_Enable = false;
						}
						// LVF units 1..3 show whole numbers. Any other unit uses the sKPos format
						// string at that index, although the display text is then replaced by "
						// 0.0" in the switch below.
						if (LVF_Einh > 0 && LVF_Einh <= 3)
						{
							LVF_Ist = string.Format("{0:F0}", Istwerttemp);
						}
						else
						{
							LVF_Ist = string.Format(Port.Parameter.sKPos[LVF_Einh], Istwerttemp);
						}
						lLVF.Text = LVF_Ist;
						Istwert = LVF_Ist;
						switch (LVF_Einh)
						{
							case 1:
								lLVF.Text = LVF_Ist + " m³";
                                Ist_SoM = "m³";
								break;
							case 2:
								lLVF.Text = LVF_Ist + " ft³";
                                Ist_SoM = "ft³";
								break;
							case 3:
								lLVF.Text = LVF_Ist + " kg";
                                Ist_SoM = "kg";
								break;
							default:
								lLVF.Text = " 0.0";
                                Ist_SoM = "";
								break;
						}
					}
					if (Port.Parameter.GetError("Betrieb") == parameterError.None && Port.Parameter.GetError("LVF") == parameterError.None)
					{
						LVF_IstK = LVF_IstK.Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
						LVF_IstK = LVF_IstK.Replace(",", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
						Istwerttemp = Convert.ToDouble(LVF_IstK);
						// The operating value is rounded to the nearest whole number by
						// Convert.ToInt32 (ties to even) and shown with " h".
						lBetrieb_Ist.Text = Convert.ToInt32(Istwerttemp).ToString() + " h";
					}
				}

				if (LVF_Mode.SelectedIndex != 0)
				{
					WE_Enable = false;
				}
				// The checkbox is also unchecked whenever it becomes disabled, so a hidden
				// selection never carries over.
				cbLoadWE.Enabled = WE_Enable;

				if (WE_Enable == false)
				{
					cbLoadWE.Checked = false;
				}
				Port.No_Refresh = false;
				if (Port.Parameter.GetError("Einheit") == parameterError.None && Port.Parameter.GetError("IP") == parameterError.None)
				{
					IP_IstK = IP_IstK.Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
					IP_IstK = IP_IstK.Replace(",", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
					DoubleValue = Convert.ToDouble(IP_IstK);

					// Units above 7 use six fixed decimals; lower units use their sKPos format
					// string.
					if (P2_Einheit < UnitD.Items.Count)
					{
						if (P2_Einheit > 7)
						{
							IP_IstK = string.Format("{0:F6}", DoubleValue);
						}
						else
						{
							IP_IstK = string.Format(Port.Parameter.sKPos[P2_Einheit], DoubleValue);
						}
					}
					// Decimal results longer than 8 characters are cut to 8, for example
					// "12.3456789" becomes "12.34567" when '.' is the separator.
					if (IP_IstK.IndexOf(decsep) >= 0 && IP_IstK.Length > 8)
					{
						IP_IstK = IP_IstK.Substring(0, 8);
					}
					lIstwert.Text = IP_IstK;
					lIstwert.Text = lIstwert.Text + " " + UnitD.Items[P2_Einheit].ToString();
					Istwerttemp = Convert.ToDouble(IP_IstK);
					// The output range limits are read from fixed character positions around the
					// first '.' in DAC_Out.Text.
					double outMin = Convert.ToDouble(DAC_Out.Text.Substring(0, DAC_Out.Text.IndexOf(".") - 1));
					double outMax = Convert.ToDouble(DAC_Out.Text.Substring(DAC_Out.Text.IndexOf(".") + 3, 2));
                    if (DAC_Out.Text.Contains("mA"))
                    {
                        lIstOut.Text = "mA";
                    }
                    // The V check runs after the mA check, so V wins if the text contains both.
                    if (DAC_Out.Text.Contains("V"))
                    {
                        lIstOut.Text = "V";
                    }

                    double minSkala, maxSkala, skalaOUT;
					switch (P2_Einheit)
					{
						case 0: // m3/h
						case 1: // l/s
						case 2: // l/min
						case 3: // m3/min
						case 4: // USgpm
						case 5: // ft3/s
						case 6: // ft3/min
						case 7: // ft3/h
						case 8: // Nm3/h
							// Defaults of 1 and 1 make the range empty if both fields fail to
							// parse, which leads to the "- " branch.
							minSkala = 1;
							maxSkala = 1;
							skalaOUT = 0;
							try
							{
								// '.' and ',' both become the culture's decimal separator before
								// conversion, as the field may hold either. A FormatException
								// leaves the default in place, while other exceptions are not caught.
								minSkala = Convert.ToDouble(ScalU.Text.Replace(".", ",").Replace(",", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator));
							}
							catch (FormatException)
							{
							}
							try
							{
								maxSkala = Convert.ToDouble(ScalO.Text.Replace(".", ",").Replace(",", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator));
							}
							catch (FormatException)
							{
							}
							if (minSkala != maxSkala && Port.InitOK)
							{
								// Maps the value linearly from the ScalU..ScalO span onto
								// outMin..outMax. For example, with a span of 0..100, a value of
								// 50 and an output of 4..20, the result is 0.5 and then 4 + 0.5*16
								// = 12.
								skalaOUT = (Istwerttemp - minSkala) / (maxSkala - minSkala);
								skalaOUT = outMin + skalaOUT * (outMax - outMin);
                                // For a range starting at 4, the value is held within 3.8..20.
                                // After that, any range is limited to 20% of its span beyond
                                // either end: 3.2..23.2 for 4..20. A current output never goes
                                // below 0.
                                if (outMin == 4.0 && skalaOUT > 20.0)
                                {
                                    skalaOUT = 20.0;
                                }
                                if (outMin == 4.0 && skalaOUT < 3.8)
                                {
                                    skalaOUT = 3.8;
                                }
                                if (skalaOUT < outMin - ((outMax - outMin) * 0.2))
                                {
                                    skalaOUT = outMin - ((outMax - outMin) * 0.2);
                                }
                                if (skalaOUT > outMax + ((outMax - outMin) * 0.2))
                                {
                                    skalaOUT = outMax + ((outMax - outMin) * 0.2);
                                }
                                if (lIstOut.Text.Contains("mA") && skalaOUT < 0)
                                {
                                    skalaOUT = 0;
                                }
								lIstOut.Text = skalaOUT.ToString("F2") + " " + lIstOut.Text;
							}
							else
							{
								// With no usable scale range, or no port initialization, only a
								// dash and the unit are shown.
								lIstOut.Text = "- " + lIstOut.Text;
							}
							break;

						case 9: // m/s
						case 10: // ft/s
						case 19: // mm/s
							// These units use ScalVS as the full-scale value with zero as the
							// origin. A blank or unparsable field leaves 0, which selects the dash
							// branch.
							maxSkala = 0;
							try
							{
								maxSkala = Convert.ToDouble(ScalVS.Text.Replace(".", ",").Replace(",", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator));
							}
							catch (FormatException)
							{
							}
							if (maxSkala != 0)
							{
								// Zero-origin mapping: with ScalVS 10, a value of 5 and an output
								// of 0..10, the result is 0.5 and then 0 + 0.5*10 = 5. The same
								// limits as above follow.
								skalaOUT = Istwerttemp / maxSkala;
								skalaOUT = outMin + skalaOUT * (outMax - outMin);
                                if (outMin == 4.0 && skalaOUT > 20.0)
                                {
                                    skalaOUT = 20.0;
                                }
                                if (outMin == 4.0 && skalaOUT < 3.8)
                                {
                                    skalaOUT = 3.8;
                                }
                                if (skalaOUT < outMin - ((outMax - outMin) * 0.2))
                                {
                                    skalaOUT = outMin - ((outMax - outMin) * 0.2);
                                }
                                if (skalaOUT > outMax + ((outMax - outMin) * 0.2))
                                {
                                    skalaOUT = outMax + ((outMax - outMin) * 0.2);
                                }
                                if (lIstOut.Text.Contains("mA") && skalaOUT < 0)
                                {
                                    skalaOUT = 0;
                                }
								lIstOut.Text = skalaOUT.ToString("F2") + " " + lIstOut.Text;
							}
							else
							{
								lIstOut.Text = "- " + lIstOut.Text;
							}
							break;

						case 11: // °C
						case 12: // °K
						case 13: // °F
							// Same zero-origin mapping, using ScalMF as the full-scale value.
							maxSkala = 0;
							try
							{
								maxSkala = Convert.ToDouble(ScalMF.Text.Replace(".", ",").Replace(",", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator));
							}
							catch (FormatException)
							{
							}
							if (maxSkala != 0)
							{
								skalaOUT = Istwerttemp / maxSkala;
								skalaOUT = outMin + skalaOUT * (outMax - outMin);
                                if (outMin == 4.0 && skalaOUT > 20.0)
                                {
                                    skalaOUT = 20.0;
                                }
                                if (outMin == 4.0 && skalaOUT < 3.8)
                                {
                                    skalaOUT = 3.8;
                                }
                                if (skalaOUT < outMin - ((outMax - outMin) * 0.2))
                                {
                                    skalaOUT = outMin - ((outMax - outMin) * 0.2);
                                }
                                if (skalaOUT > outMax + ((outMax - outMin) * 0.2))
                                {
                                    skalaOUT = outMax + ((outMax - outMin) * 0.2);
                                }
                                if (lIstOut.Text.Contains("mA") && skalaOUT < 0)
                                {
                                    skalaOUT = 0;
                                }
								lIstOut.Text = skalaOUT.ToString("F2") + " " + lIstOut.Text;
							}
							else
							{
								lIstOut.Text = "- " + lIstOut.Text;
							}
							break;

						case 14: // m
						case 15: // ft
						case 16: // mm
						case 17: // cm
						case 18: // in
							// Same zero-origin mapping, using ScalSG as the full-scale value.
							maxSkala = 0;
							try
							{
								maxSkala = Convert.ToDouble(ScalSG.Text.Replace(".", ",").Replace(",", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator));
							}
							catch (FormatException)
							{
							}
							if (maxSkala != 0)
							{
								skalaOUT = Istwerttemp / maxSkala;
								skalaOUT = outMin + skalaOUT * (outMax - outMin);
                                if (outMin == 4.0 && skalaOUT > 20.0)
                                {
                                    skalaOUT = 20.0;
                                }
                                if (outMin == 4.0 && skalaOUT < 3.8)
                                {
                                    skalaOUT = 3.8;
                                }
                                if (skalaOUT < outMin - ((outMax - outMin) * 0.2))
                                {
                                    skalaOUT = outMin - ((outMax - outMin) * 0.2);
                                }
                                if (skalaOUT > outMax + ((outMax - outMin) * 0.2))
                                {
                                    skalaOUT = outMax + ((outMax - outMin) * 0.2);
                                }
                                if (lIstOut.Text.Contains("mA") && skalaOUT < 0)
                                {
                                    skalaOUT = 0;
                                }
								lIstOut.Text = skalaOUT.ToString("F2") + " " + lIstOut.Text;
							}
							else
							{
								lIstOut.Text = "- " + lIstOut.Text;
							}
							break;
					}
					//*********************************************
					if (IP_IstK != "NaN")
					{
						// The chart gets a point on every tick unless the formatted value is the
						// text "NaN".
						pcIstwert.SetUnit(UnitD.Items[P2_Einheit].ToString());
						pcIstwert.AddValue(Convert.ToDecimal(IP_IstK));
					}
					// Daten protokollieren
					if (cbLogActive.Checked)
					{
						DateTime now = DateTime.Now;
						// LogTime goes up once each time the clock's second changes between ticks,
						// so it counts seconds only as finely as the timer runs.
						if (now.Second != Old_Log_Sec)
						{
							LogTime++;
							Old_Log_Sec = now.Second;
						}
						// Once the seconds counted reach nudLogTime, one semicolon-separated line
						// is added. It holds date, time, value and unit, plus the LVF value and
						// its unit when LVF_Mode is not 0.
						if (LogTime >= nudLogTime.Value)
						{
							if (LVF_Mode.SelectedIndex == 0)
							{
								lbLog.Items.Add((string.Format("{0:d}", now) + ";" + string.Format("{0:T}", now) + ";   "
												 + Port.Parameter.GetDoubleValue("IP") + ";" + UnitD.Items[P2_Einheit].ToString()));
							}
							else
							{
								lbLog.Items.Add((string.Format("{0:d}", now) + ";" + string.Format("{0:T}", now) + ";   "
												 + Port.Parameter.GetDoubleValue("IP") + ";" + UnitD.Items[P2_Einheit].ToString()
												 + ";" + Istwert + ";" + Ist_SoM));
							}
							if (lbLog.Items.Count > 0)
							{
								// Scrolls the list so the newest entry is visible.
								lbLog.TopIndex = (lbLog.Items.Count - 1);
							}
							LogTime = 0;
						}
					}
				}
				else // Benutzereingaben sind ungültig
				{
					lIstwert.Text = Language.GetText("lIstwert");
				}
			}
			else // Schnittstelle ist nicht verbunden
			{
				// While disconnected, the live displays go back to their Language texts and
				// bChg_Code is disabled.
				bChg_Code.Enabled = false;
				lIstwert.Text = Language.GetText("lIstwert");
				tsslRevInfo.Text = Language.GetText("tsslRevInfo");
				if (Port.ConnectionLost)
				{
					// After a lost connection the timer is stopped and the connect button's
					// handler is run once. The flag is cleared so the reconnect is not repeated on
					// a later tick.
					tRefresh.Enabled = false;
					bConnect.PerformClick();
					System.Windows.Forms.Application.DoEvents();
					Port.ConnectionLost = false;
				}
			}
		}
		//*****************************************************************
		private void UnitD_Click(object sender, System.EventArgs e)
		{
			// Messgröße ändern
			string UnitStr = "";

			// Alle Markierungen löschen
			foreach (object cc in tsmiViewD.DropDownItems)
			{
				((ToolStripMenuItem)cc).Checked = false;
			}
			((ToolStripMenuItem)sender).Checked = true;
			// While Load_Akt is set, the controls are not copied into the store, so values being
			// loaded are not overwritten. Otherwise the current values are saved in double form
			// first, so they can be converted into the new unit.
			if (Load_Akt == false)
			{
				RefreshParameter(this);
				Port.Parameter.SetAllDoubleValues();
			}
			// Einheit bestimmen
			UnitStr = ((ToolStripMenuItem)sender).Name.Remove(0, 9); // Name abschneiden
			// The menu item name minus its 9-character prefix must match a unitD enum member
			// exactly; Enum.Parse throws otherwise. The choice is kept in the user settings.
			P2x.Properties.Settings.Default.UnitD = UnitStr;
            Port.Parameter.SetScaleUnit(scaleType.D, (unitD)System.Enum.Parse(typeof(unitD), UnitStr));
			// LVF_Inc gets unit "0" for this measurement type.
			Port.Parameter.SetUnit("LVF_Inc", "0");
			ReSet_LVF(false);
			P2x.Properties.Settings.Default.Save();
			// The scale changed, so the displayed precision is worked out again before the strings
			// are rebuilt from the saved double values.
			SetPFormat();
			Port.Parameter.SetStringValuesFromDouble();
			RefreshObjects(this);
		}
		//*****************************************************************
		private void UnitVS_Click(object sender, System.EventArgs e)
		{
			// Messgröße ändern
			string UnitStr = "";

			// Alle Markierungen löschen
			foreach (object cc in tsmiViewVS.DropDownItems)
			{
				((ToolStripMenuItem)cc).Checked = false;
			}
			((ToolStripMenuItem)sender).Checked = true;
			if (Load_Akt == false)
			{
				RefreshParameter(this);
				Port.Parameter.SetAllDoubleValues();
			}
			// Einheit bestimmen
			UnitStr = ((ToolStripMenuItem)sender).Name.Remove(0, 10); // Name abschneiden
			P2x.Properties.Settings.Default.UnitVS = UnitStr;
            Port.Parameter.SetScaleUnit(scaleType.VS, (unitVS)System.Enum.Parse(typeof(unitVS), UnitStr));
			// A volume-flow unit containing "ft" switches the totalizer to ft3 with LVF_Inc unit
			// "2"; all other units switch it to m3 with "1".
			if (UnitStr.Contains("ft"))
			{
				UnitStr = "ft3";
				Port.Parameter.SetUnit("LVF_Inc", "2");
			}
			else
			{
				UnitStr = "m3";
				Port.Parameter.SetUnit("LVF_Inc", "1");
			}
			ReSet_LVF(true);
			P2x.Properties.Settings.Default.UnitLVF = UnitStr;
            Port.Parameter.SetScaleUnit(scaleType.LVF, (unitLVF)System.Enum.Parse(typeof(unitLVF), UnitStr));
			P2x.Properties.Settings.Default.Save();
			Port.Parameter.SetStringValuesFromDouble();
			RefreshObjects(this);
		}
		//*****************************************************************
		private void UnitMF_Click(object sender, System.EventArgs e)
		{
			// Messgröße ändern
			string UnitStr = "";

			// Alle Markierungen löschen
			foreach (object cc in tsmiViewMF.DropDownItems)
			{
				((ToolStripMenuItem)cc).Checked = false;
			}
			((ToolStripMenuItem)sender).Checked = true;
			if (Load_Akt == false)
			{
				RefreshParameter(this);
				Port.Parameter.SetAllDoubleValues();
			}
			// Einheit bestimmen
			UnitStr = ((ToolStripMenuItem)sender).Name.Remove(0, 10); // Name abschneiden
			P2x.Properties.Settings.Default.UnitMF = UnitStr;
            Port.Parameter.SetScaleUnit(scaleType.MF, (unitMF)System.Enum.Parse(typeof(unitMF), UnitStr));
			// Mass flow always switches the totalizer to kg with LVF_Inc unit "3". Here the LVF
			// scale unit is set before ReSet_LVF runs.
			UnitStr = "kg";
			Port.Parameter.SetUnit("LVF_Inc", "3");
			P2x.Properties.Settings.Default.UnitLVF = UnitStr;
            Port.Parameter.SetScaleUnit(scaleType.LVF, (unitLVF)System.Enum.Parse(typeof(unitLVF), UnitStr));
			ReSet_LVF(true);
			P2x.Properties.Settings.Default.Save();
			Port.Parameter.SetStringValuesFromDouble();
			RefreshObjects(this);
		}
		//*****************************************************************
		private void UnitSG_Click(object sender, System.EventArgs e)
		{
			// Messgröße ändern
			string UnitStr = "";

			// Alle Markierungen löschen
			foreach (object cc in tsmiViewSG.DropDownItems)
			{
				((ToolStripMenuItem)cc).Checked = false;
			}
			((ToolStripMenuItem)sender).Checked = true;
			// Unlike the other unit handlers, this one syncs the controls into the store without
			// checking Load_Akt.
			RefreshParameter(this);
			Port.Parameter.SetAllDoubleValues();
			// Einheit bestimmen
			UnitStr = ((ToolStripMenuItem)sender).Name.Remove(0, 10); // Name abschneiden
			P2x.Properties.Settings.Default.UnitSG = UnitStr;
            // The rest of the name after the 10-character prefix must match a unitSG member;
            // LVF_Inc is left unchanged here.
            Port.Parameter.SetScaleUnit(scaleType.SG, (unitSG)System.Enum.Parse(typeof(unitSG), UnitStr));
			ReSet_LVF(false);
			P2x.Properties.Settings.Default.Save();
			Port.Parameter.SetStringValuesFromDouble();
			RefreshObjects(this);
		}
	}
}
