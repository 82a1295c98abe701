/*
 * Reads values from the device's network variables and shows them on the form. Each reader looks
 * up a variable by its programmatic name, takes data point 0 and casts its Value to an int or
 * float. It then maps codes to text, scales numbers or picks an image or combo-box entry. The
 * wiring readers pass the raw system, CT and VT codes on to DisplayWiringPicture, and the alarm
 * reader flips the shared bAlarmIconBlink flag on each call. The reset buttons go the other way
 * and write a value into an input variable. The Meter Config tab reads its setup values only once
 * b_PollingTimerStarted is set.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin;

namespace ZENRETIX
{
    public partial class iEM3275PluginForm : PluginFormBase
    {
        #region Power factor

        /// <summary>
        /// Decodes a power factor that packs lead and lag into the range -2..2. Values strictly
        /// between -1 and 1 are inductive and shown as they are. Values between -2 and -1, or
        /// between 1 and 2, are capacitive and are folded back into -1..1. The label is set
        /// directly on the calling thread, but the text box is written through BeginInvoke.
        /// </summary>
        private void UpdatePowerFactor(string nvName, TextBox tb, Label lb, LcaNetworkVariables nvs, double dMultiplier, int iNumDecimalPlaces)
        {
            ILcaNetworkVariable nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName(nvName);
            ILcaDataPoint dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            float fVal = (float)dPoint.Value;

            // The boundary values 0, ±1 and ±2 clear the label and skip folding. A value outside
            // -2..2 falls to the else branch but matches none of its ranges, so the label keeps
            // whatever text it had.
            if (fVal == 0 || fVal == 1 || fVal == -1 || fVal == -2 || fVal == 2)
            {
                lb.Text = "";
                // A multiplier of -1 or less turns scaling off. Scaling comes after the fold, so
                // it acts on the displayed magnitude.
                if (dMultiplier > -1) fVal = (float)(fVal * dMultiplier);

                // The lambda captures fVal after folding and scaling. The format is built from the
                // count, so 2 gives "F2" and 0.8 prints as "0.80".
                Del d = () => { tb.Text = fVal.ToString("F" + iNumDecimalPlaces.ToString()); };
                // BeginInvoke queues the update on the form's UI thread and returns without
                // waiting for it.
                this.BeginInvoke(d);
            }
            else
            {
                if (fVal > -1 && fVal < 1)       //inductive, Lag
                {
                    lb.Text = "Ind";
                }
                else if (fVal > -2 && fVal < -1) // capacitive, Lead
                {
                    lb.Text = "Cap";
                    // Folds a lead value back toward -1..0, for example -1.2 becomes -2 - (-1.2) =
                    // -0.8.
                    fVal = -2 - fVal;
                }
                else if (fVal > 1 && fVal < 2)
                {
                    lb.Text = "Cap";
                    // Folds a value above 1 back into 0..1, for example 1.3 becomes 2 - 1.3 = 0.7.
                    fVal = 2 - fVal;
                }
                if (dMultiplier > -1) fVal = (float)(fVal * dMultiplier);

                Del d = () => { tb.Text = fVal.ToString("F" + iNumDecimalPlaces.ToString()); };
                this.BeginInvoke(d);
            }
        }


        #endregion Power factor

        #region Input metering

        /// <summary>
        /// Maps the input control-mode code to text: 0, 2, 3 and 5 are known, and any other code
        /// clears the box. UpdateDIPulseConstant tests tbCtrlMode for the exact string "Input
        /// Metering", so the text set for code 3 must stay in step with it.
        /// </summary>
        private void UpdateDICtrlMode(string nvName, TextBox tb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName(nvName);
            ILcaDataPoint dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            int iVal = (int)dPoint.Value;
            if (iVal == 0)
            {
                tb.Text = "Normal(Input Status)";
            }
            else if (iVal == 2)
            {
                tb.Text = "Multi-tariff Control";
            }
            else if (iVal == 3)
            {
                tb.Text = "Input Metering";
            }
            else if (iVal == 5)
            {
                tb.Text = "Partial Reset";
            }
            else
            {
                tb.Clear();
            }
        }

        /// <summary>
        /// Shows the pulse constant only when tbCtrlMode currently reads "Input Metering", and
        /// clears it otherwise. The mode box should therefore be refreshed before this runs, or the
        /// check sees the previous mode.
        /// </summary>
        private void UpdateDIPulseConstant(string nvName, TextBox tb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName(nvName);
            ILcaDataPoint dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            int iVal = (int)dPoint.Value;
            if (tbCtrlMode.Text.Equals("Input Metering"))
            {
                tb.Text = iVal.ToString();
            }
            else
            {
                tb.Clear();
            }
        }

        #endregion Input metering

        #region status checkbox

        /// <summary>
        /// Shows a 0/1 setting as a pair of checkboxes: 0 checks only cb1, 1 checks only cb2, and
        /// any other value unchecks both.
        /// </summary>
        private void UpdateCheckBoxStatus(string nvName, CheckBox cb1, CheckBox cb2, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName(nvName);
            ILcaDataPoint dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            int iVal = (int)dPoint.Value;
            if (iVal == 0)  // Disable
            {
                cb1.Checked = true;
                cb2.Checked = false;
            }
            else if (iVal == 1)     // Enable
            {
                cb1.Checked = false;
                cb2.Checked = true;
            }
            else
            {
                cb1.Checked = false;
                cb2.Checked = false;
            }
        }

        /// <summary>
        /// The device value is scaled down by 1000 and shown with three decimals, for example 1500
        /// becomes "1.500".
        /// </summary>
        private void UpdateAlarmPkSetPt(string nvName, TextBox tb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName(nvName);
            ILcaDataPoint dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            float raw = (float)dPoint.Value;
            float val = raw / 1000;
            tb.Text = val.ToString("F3");
        }

        /// <summary>
        /// Uses the same scaling as the set point, so 2750 is shown as "2.750".
        /// </summary>
        private void UpdateAlarmLastValue(string nvName, TextBox tb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName(nvName);
            ILcaDataPoint dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            float raw = (float)dPoint.Value;
            float val = raw / 1000;
            tb.Text = val.ToString("F3");
        }

        #endregion status checkbox

        #region Others

        /// <summary>
        /// Fills the wiring panel from several configuration variables read in sequence. iSys,
        /// iCtNum and iVtNum are kept apart from the reused iVal because DisplayWiringPicture needs
        /// all three after the last of them is read.
        /// </summary>
        private void UpdateWireConfig(LcaNetworkVariables nvs)
        {
            int iVal;
            int iSys;
            int iCtNum;
            int iVtNum;
            float fVal;

            #region Shows ST

            ILcaNetworkVariable nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName("nciSystemType");
            ILcaDataPoint dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iSys = (int)dPoint.Value;
            // The system-type codes are not contiguous: 0 to 3, 11 and 13 are known, and any other
            // code shows "NaN".
            switch (iSys)
            {
                case 0:
                    tbSystemType.Text = "1PH2W L–N";
                    break;
                case 1:
                    tbSystemType.Text = "1PH2W L–L";
                    break;
                case 2:
                    tbSystemType.Text = "1PH3W L–L with N";
                    break;
                case 3:
                    tbSystemType.Text = "3PH3W";
                    break;
                case 11:
                    tbSystemType.Text = "3PH4W";
                    break;
                case 13:
                    tbSystemType.Text = "1PH4W multi L with N";
                    break;
                default:
                    tbSystemType.Text = "NaN";
                    break;
            }
            #endregion Shows ST

            #region Shows VT CT Primary/Secondary

            nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName("nciVtConnType");
            dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iVal = (int)dPoint.Value;

            // Code 0 is direct connect, where no VTs are fitted, so the VT primary and secondary
            // controls are hidden. Any other code, even an unknown one, shows them.
            if (iVal == 0)
            {
                lbVTPrimary.Visible = false;
                tbVTPrimary.Visible = false;
                lbVTSecondary.Visible = false;
                tbVTSecondary.Visible = false;
            }
            else
            {
                lbVTPrimary.Visible = true;
                tbVTPrimary.Visible = true;
                lbVTSecondary.Visible = true;
                tbVTSecondary.Visible = true;
            }

            switch (iVal)
            {
                case 0:
                    tbVTConnType.Text = "Direct Connect";
                    break;
                case 1:
                    tbVTConnType.Text = "3PH3W (2 VTs)";
                    break;
                case 2:
                    tbVTConnType.Text = "3PH4W (3 VTs)";
                    break;
                default:
                    tbVTConnType.Text = "NaN";
                    break;
            }

            #endregion Shows VT CT Primary/Secondary

            #region Shows Nominal Freq

            nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName("nciNominalFreq");
            dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iVal = (int)dPoint.Value;

            // The frequency is stored in tens of hertz, so 5 means 50Hz and 40 means 400Hz.
            // GetSetupWireInfo applies the same factor of 10.
            switch (iVal)
            {
                case 5:
                    tbNominalFreq.Text = "50Hz";
                    break;
                case 6:
                    tbNominalFreq.Text = "60Hz";
                    break;
                case 40:
                    tbNominalFreq.Text = "400Hz";
                    break;
                default:
                    tbNominalFreq.Text = "NaN";
                    break;
            }

            #endregion Shows Nominal Freq

            #region CT/VT Num Config

            nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName("nciCtNum");
            dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iCtNum = (int)dPoint.Value;

            // Only CT counts 1 to 3 are shown as numbers; anything else shows "NaN".
            switch (iCtNum)
            {
                case 1:
                    tbCTNum.Text = "1";
                    break;
                case 2:
                    tbCTNum.Text = "2";
                    break;
                case 3:
                    tbCTNum.Text = "3";
                    break;
                default:
                    tbCTNum.Text = "NaN";
                    break;
            }

            nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName("nciVtNum");
            dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iVtNum = (int)dPoint.Value;
            tbVTNum.Text = iVtNum.ToString();

            // Counts above 10 show "NaN", but the raw count still goes to DisplayWiringPicture
            // below.
            if (iVtNum > 10)
            {
                tbVTNum.Text = "NaN";
            }

            // The picture is chosen from the raw codes, not from the text boxes, so a "NaN" code
            // simply finds no match there and clears the image.
            DisplayWiringPicture(iSys, iCtNum, iVtNum);

            #endregion CT/VT Num Config

            #region Shows VT CT Primary/Secondary

            nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName("nciVtPrimary");
            dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            fVal = (float)dPoint.Value;
            // The float goes through ToString and int.Parse, which needs it to print as a whole
            // number; for example 400 gives "400".
            tbVTPrimary.Text = int.Parse(fVal.ToString()).ToString();

            nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName("nciVtSecondary");
            dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iVal = (int)dPoint.Value;
            tbVTSecondary.Text = iVal.ToString();

            nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName("nciCtPrimary");
            dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iVal = (int)dPoint.Value;
            tbCTPrimary.Text = iVal.ToString();

            nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName("nciCtSecondary");
            dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iVal = (int)dPoint.Value;
            tbCTSecondary.Text = iVal.ToString();

            #endregion Shows VT CT Primary/Secondary
        }

        /// <summary>
        /// While the alarm value is 1, each call swaps between the alarm icon and no image and
        /// flips bAlarmIconBlink. Repeated polling therefore makes the icon blink. Any other value
        /// clears the image but leaves the flag as it is.
        /// </summary>
        private void UpdateAlarmStatus(string nvName, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName(nvName);
            ILcaDataPoint dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            int iVal = (int)dPoint.Value;
            if (iVal == 1)
            {
                if (!bAlarmIconBlink)
                {
                    this.pbAlarmPic.Image = Properties.Resources.AlarmIcon;
                    bAlarmIconBlink = true;
                }
                else
                {
                    this.pbAlarmPic.Image = null;
                    bAlarmIconBlink = false;
                }
            }
            else
            {
                pbAlarmPic.Image = null;
            }
        }

        /// <summary>
        /// Turns a running time in seconds into whole days and leftover hours and writes it to
        /// lbMeterRunningTime. For example, 200000 s is 55 hours, which shows as 2 days and 7
        /// hours.
        /// </summary>
        private void UpdateRunningTime(string nvName, Label lb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = (ILcaNetworkVariable)nvs.get_ItemByProgrammaticName(nvName);
            ILcaDataPoint dPoint = (ILcaDataPoint)nv.GetDataPoint(0);
            int iVal = (int)dPoint.Value;
            // The division is done in float and then truncated, so partial hours are dropped, for
            // example 7199 s gives 1.
            int iHour = (int)(iVal / 3600f);
            int iDay = iHour / 24;
            iHour -= iDay * 24;
            lbMeterRunningTime.Text = iDay.ToString() + "  days    " + iHour.ToString() + "  hours";
        }

        #endregion Others


        /// <summary>
        /// Copies the device reference under Locker_Device and hands it to an UnregisterForm. The
        /// form is prepared, shown and activated before RunPreUninstall starts, so the form is
        /// visible while that step runs.
        /// </summary>
        private void preUninstallPluginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UnregisterForm uf = new UnregisterForm();
            lock (Locker_Device)
            {
                uf.device = theDevice;
            }
            uf.ViewPreUninstall();
            uf.Show();
            uf.Activate();
            uf.RunPreUninstall();
        }



        /// <summary>
        /// Kills every running process with the given name, which is the name without the ".exe"
        /// extension. Any exception from the lookup or from Kill is thrown on to the caller, so a
        /// kill that fails stops the loop partway.
        /// </summary>
        public static void StopProcess(string processName)
        {
            try
            {
                // Obtain a list of processes
                Process[] processes = System.Diagnostics.Process.GetProcessesByName(processName);

                // Kill each one (just in case we have more than one instance running)
                foreach (Process proc in processes)
                {
                    proc.Kill();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Closes the form, disposes the polling timer and clears b_PollingTimerStarted so the tab
        /// handler stops reading from the device. It then kills all processes named after the
        /// plugin, which can include the one running this code, so this step must stay last.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
            if (PollingTimer != null) PollingTimer.Dispose();
            b_PollingTimerStarted = false;
            StopProcess("ZENRETIX.iEM3275Plugin");
        }

        private void btnClearErrorInfo_Click(object sender, EventArgs e)
        {
            txtErrorReport.Clear();
        }

        /// <summary>
        /// Resets only after the user answers Yes in the confirmation box.
        /// </summary>
        private void btnResetPartEnergy_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Reset Partial?", "Reset Partial", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                ResetEnergyButton("nviRstPartEnergy");
            }
        }

        /// <summary>
        /// Uses the same confirm-then-write pattern as the partial-energy reset, but targets the
        /// input-meter accumulation variable.
        /// </summary>
        private void btnResetInMeterAcc_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Reset Input Meter Accumulation?", "Reset Input Meter Accumulation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                ResetEnergyButton("nviRstInMeterAcc");
            }
        }

        /// <summary>
        /// Triggers a reset by writing a fixed formatted value into the named input network
        /// variable. The lock covers only reading theDevice. The interface lookup and the write run
        /// after it is released.
        /// </summary>
        private void ResetEnergyButton(string nviName)
        {
            LcaAppDevice appLayerDevice;
            LcaInterface attachedInterface;
            LcaNetworkVariables nvCollection;
            ILcaNetworkVariable nv;
            ILcaDataPoint dPoint;

            lock (Locker_Device)
            {
                appLayerDevice = theDevice;
            }

            attachedInterface = (LcaInterface)appLayerDevice.Interface;
            nvCollection = (LcaNetworkVariables)attachedInterface.NetworkVariables;
            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName(nviName);
            dPoint = (ILcaDataPoint)nv.GetDataPoint(0);

            // Writing FormattedValue makes the LNS data point parse the text into the variable's
            // type and send it to the device.
            dPoint.FormattedValue = "0.0 1";
        }

        /// <summary>
        /// Picks the wiring diagram from the system type, CT count and VT count. 3PH3W accepts VT
        /// counts 0 or 2, and 3PH4W accepts 0 or 3, each with 1 to 3 CTs. The multi-line type
        /// depends only on 2 or 3 CTs. Any other combination clears the image, for example type 11
        /// with 2 CTs and 3 VTs shows the 3VT 2CT diagram, while type 11 with 2 VTs shows nothing.
        /// </summary>
        private void DisplayWiringPicture(int wiretype, int ctnum, int vtnum)
        {
            switch (wiretype)
            {
                case 0:
                    this.pbWireConnectPic.Image = Properties.Resources._1Ph2W_LN__160x120_;
                    break;
                case 1:
                    this.pbWireConnectPic.Image = Properties.Resources._1Ph2W_LL__160x120_;
                    break;
                case 2:
                    this.pbWireConnectPic.Image = Properties.Resources._1Ph3W_LLN__160x120_;
                    break;
                case 3:
                    if (ctnum == 1 && vtnum == 0)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._3Ph3W_1CT_160x120_;
                    }
                    else if (ctnum == 2 && vtnum == 0)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._3Ph3W_2CT_160x120_;
                    }
                    else if (ctnum == 3 && vtnum == 0)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._3Ph3W_3CT_160x120_;
                    }
                    else if (ctnum == 1 && vtnum == 2)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._3Ph3W_2VT_1CT_160x120_;
                    }
                    else if (ctnum == 2 && vtnum == 2)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._3Ph3W_2VT_2CT_160x120_;
                    }
                    else if (ctnum == 3 && vtnum == 2)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._3Ph3W_2VT_3CT_160x120_;
                    }
                    else
                    {
                        this.pbWireConnectPic.Image = null;
                    }
                    break;
                case 11:
                    if (ctnum == 1 && vtnum == 0)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._3Ph4W_1CT_160x120_;
                    }
                    else if (ctnum == 2 && vtnum == 0)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._3Ph4W_2CT_160x120_;
                    }
                    else if (ctnum == 3 && vtnum == 0)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._3Ph4W_3CT_160x120_;
                    }
                    else if (ctnum == 1 && vtnum == 3)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._3Ph4W_3VT_1CT_160x120_;
                    }
                    else if (ctnum == 2 && vtnum == 3)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._3Ph4W_3VT_2CT_160x120_;
                    }
                    else if (ctnum == 3 && vtnum == 3)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._3Ph4W_3VT_3CT_160x120_;
                    }
                    else
                    {
                        this.pbWireConnectPic.Image = null;
                    } 
                    break;
                case 13:
                    if (ctnum == 2)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._1Ph4W_multi_L_with_N_2CT__160x120_;
                    }
                    else if (ctnum == 3)
                    {
                        this.pbWireConnectPic.Image = Properties.Resources._1Ph4W_multi_L_with_N_3CT__160x120_;
                    }
                    else
                    {
                        this.pbWireConnectPic.Image = null;
                    }
                    break;
                default:
                    this.pbWireConnectPic.Image = null;
                    break;
            }
        }

        /// <summary>
        /// Entering the Meter Config tab reloads its editors from the device, but only after
        /// polling has started. Before that, the controls are left untouched.
        /// </summary>
        private void tabPageMeterConfig_Enter(object sender, EventArgs e)
        {
            if (b_PollingTimerStarted)
            {
                GetSetupWireInfo();
                SetLastWireValues();
                GetPowerAlarmInfo();
                GetSysDateTime();
            }
        }

        /// <summary>
        /// Loads the wiring setup into the editable controls and into the fields iSystemType,
        /// iVtConnType, iCTNum, iNominalFreq, iVTSecondary, iCTSecondary, iVtPrimary and
        /// iCtPrimary. It reads theDevice directly, without Locker_Device. The system type, VT
        /// connection and CT count are all read before FillPowerSystemConfiguration is called with
        /// them.
        /// </summary>
        private void GetSetupWireInfo()
        {
            LcaAppDevice appLayerDevice = theDevice;
            LcaInterface attachedInterface = (LcaInterface)appLayerDevice.Interface;
            LcaNetworkVariables nvCollection = (LcaNetworkVariables)attachedInterface.NetworkVariables;
            ILcaNetworkVariable nv;
            ILcaDataPoint dpoint;
            
            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nciSystemType");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iSystemType = (int)dpoint.Value;
            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nciVtConnType");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iVtConnType = (int)dpoint.Value;
            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nciCtNum");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iCTNum = (int)dpoint.Value;
            FillPowerSystemConfiguration(iSystemType, iVtConnType, iCTNum);

            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nciNominalFreq");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            // Multiplying the stored code by 10 gives hertz, for example 6 becomes 60. A 400Hz
            // meter, code 40, becomes 400 and matches neither entry, so the box shows "Error!".
            iNominalFreq = (int)dpoint.Value*10;

            if (iNominalFreq == 50)
            {
                cbNominalFreq.SelectedIndex = 0;
            }
            else if (iNominalFreq == 60)
            {
                cbNominalFreq.SelectedIndex = 1;
            }
            else
            {
                cbNominalFreq.Text = "Error!";
            }

            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nciVtSecondary");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iVTSecondary = (int)dpoint.Value;
            // Each accepted secondary voltage maps to a fixed index, 100, 110, 115 and 120 to 0 to
            // 3, so the combo's item order has to match this mapping.
            if (iVTSecondary == 100)
            {
                cbVtSecondary.SelectedIndex = 0;
            }
            else if (iVTSecondary == 110)
            {
                cbVtSecondary.SelectedIndex = 1;
            }
            else if (iVTSecondary == 115)
            {
                cbVtSecondary.SelectedIndex = 2;
            }
            else if (iVTSecondary == 120)
            {
                cbVtSecondary.SelectedIndex = 3;
            }
            else
            {
                cbVtSecondary.Text = "Error!";
            }

            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nciCtSecondary");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iCTSecondary = (int)dpoint.Value;
            // Only 1 A and 5 A secondaries are accepted, at index 0 and 1; anything else shows
            // "Error!".
            if (iCTSecondary == 1)
            {
                cbCtSecondary.SelectedIndex = 0;
            }
            else if (iCTSecondary == 5)
            {
                cbCtSecondary.SelectedIndex = 1;
            }
            else
            {
                cbCtSecondary.Text = "Error!";
            }

            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nciVtPrimary");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            // The VT primary is a float on the meter, as in the Meter Status refresh.
            iVtPrimary = (int)(float)dpoint.Value;
            // NumericUpDown.Value throws ArgumentOutOfRangeException if the value is outside the
            // control's Minimum and Maximum.
            numVtPrimary.Value = iVtPrimary;

            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nciCtPrimary");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            iCtPrimary = (int)dpoint.Value;
            numCtPrimary.Value = iCtPrimary;

        }

        /// <summary>
        /// Copies the input-metering pulse constant into numPulseConst. The same range rule of
        /// NumericUpDown applies here.
        /// </summary>
        private void GetInputMeterPulseConst()
        {
            LcaAppDevice appLayerDevice = theDevice;
            LcaInterface attachedInterface = (LcaInterface)appLayerDevice.Interface;
            LcaNetworkVariables nvCollection = (LcaNetworkVariables)attachedInterface.NetworkVariables;
            ILcaNetworkVariable nv;
            ILcaDataPoint dpoint;

            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nciDIPulseConst");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            int iPulse = (int)dpoint.Value;
            numPulseConst.Value = iPulse;
        }

        /// <summary>
        /// Shows the alarm mode and pick-up set point. An enable value of 1 selects index 1, and
        /// any other value selects index 0.
        /// </summary>
        private void GetPowerAlarmInfo()
        {
            LcaAppDevice appLayerDevice = theDevice;
            LcaInterface attachedInterface = (LcaInterface)appLayerDevice.Interface;
            LcaNetworkVariables nvCollection = (LcaNetworkVariables)attachedInterface.NetworkVariables;
            ILcaNetworkVariable nv;
            ILcaDataPoint dpoint;

            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nciAlmEnable");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            int iVal = (int)dpoint.Value;
            if (iVal == 1)
            {
                cbPowerAlarmMode.SelectedIndex = 1;
            }
            else
            {
                cbPowerAlarmMode.SelectedIndex = 0;
            }

            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nciAlmPkUpSetPt");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            float raw = (float)dpoint.Value;
            float val = raw / 1000;
            // The set point is divided by 1000 and formatted with no decimals, which rounds it, so
            // 2600 becomes 2.6 and then "3". The string is parsed back into an int for the numeric
            // control.
            string strVal = val.ToString("F0");
            numAlmPkUpSetPoint.Value = int.Parse(strVal);
        }
        
        /// <summary>
        /// Shows the active tariff rate. Rate 0 selects index 0, and rates 1 to 4 select the index
        /// of the same number. Any other rate first selects index 1 and then replaces the text with
        /// "Error!".
        /// </summary>
        private void GetMultTariffControlMode()
        {
            LcaAppDevice appLayerDevice = theDevice;
            LcaInterface attachedInterface = (LcaInterface)appLayerDevice.Interface;
            LcaNetworkVariables nvCollection = (LcaNetworkVariables)attachedInterface.NetworkVariables;
            ILcaNetworkVariable nv;
            ILcaDataPoint dpoint;
            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nvoTariffActRate");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            int iVal = (int)dpoint.Value;

            if (iVal == 0) 
            {
                cbMultiTariffMode.SelectedIndex = 0;
            }
            else
            {
                cbMultiTariffMode.SelectedIndex = 1;
                if (iVal == 1) // Tariff 1
                {
                    cbMultiTariffMode.SelectedIndex = 1;
                }
                else if (iVal == 2) // Tariff 2
                {
                    cbMultiTariffMode.SelectedIndex = 2;
                }
                else if (iVal == 3) // Tariff 3
                {
                    cbMultiTariffMode.SelectedIndex = 3;
                }
                else if (iVal == 4) // Tariff 4
                {
                    cbMultiTariffMode.SelectedIndex = 4;
                }
                else
                {
                    cbMultiTariffMode.Text = "Error!";
                }
            }
        }

        /// <summary>
        /// Parses the device's formatted date-time text with DateTime.Parse in the current culture,
        /// which throws FormatException on text it cannot read. The same value goes into both the
        /// date picker and the time picker.
        /// </summary>
        private void GetSysDateTime()
        {
            LcaAppDevice appLayerDevice = theDevice;
            LcaInterface attachedInterface = (LcaInterface)appLayerDevice.Interface;
            LcaNetworkVariables nvCollection = (LcaNetworkVariables)attachedInterface.NetworkVariables;
            ILcaNetworkVariable nv;
            ILcaDataPoint dpoint;
            nv = (ILcaNetworkVariable)nvCollection.get_ItemByProgrammaticName("nvoDateTime");
            dpoint = (ILcaDataPoint)nv.GetDataPoint(0);
            DateTime dt = DateTime.Parse(dpoint.FormattedValue.ToString());
            dtDatePicker.Value = dt;
            dtTimePicker.Value = dt;
        }

    }

}
