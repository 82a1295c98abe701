/*
 * Reads an energy meter's values from the device's network variables by programmatic name,
 * converts or maps them, and shows them in the form's text boxes, labels, check boxes and
 * pictures. Each of three polling routines takes the device as an untyped object, gets its network
 * variable collection and calls a chain of update helpers, pausing 100 ms after each read. A
 * fourth routine reads a comma-separated error flag string and appends one report line for each
 * set flag. The helpers used by the energy and RMS polls queue their value writes through
 * BeginInvoke, while the status, setup and error routines assign controls directly. Menu and
 * button handlers close the form, clear the error log, open an uninstall form, or write a reset
 * value to a device input after confirmation; entering the meter configuration tab reloads setup
 * data only once the polling flag is set.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using System.Threading;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin;


namespace ZENRETIX
{
    public partial class iEM3175PluginForm : PluginFormBase
    {
        /// <summary>
        /// The Object parameter has the shape of a WaitCallback or TimerCallback, and the argument
        /// must be an LcaAppDevice. Otherwise the as-cast yields null and the next line throws.
        /// </summary>
        void PollErrorsStatus(Object ob)
        {
            LcaAppDevice device = ob as LcaAppDevice;
            LcaNetworkVariables nvs = device.Interface.NetworkVariables as LcaNetworkVariables;

            LcaNetworkVariable nv_Error = nvs.get_ItemByProgrammaticName(@"nvoErrors") as LcaNetworkVariable;
            LcaDataPoint dp_Error = nv_Error.GetDataPoint(0) as LcaDataPoint;
            String s_ErrVal = dp_Error.FormattedValue as String;
            // The formatted value must hold at least ten comma-separated fields, one per error
            // flag. A shorter string makes the fixed indexing below throw
            // IndexOutOfRangeException.
            String[] sArray_ErrVal = s_ErrVal.Split(',');

            // A field counts as set only when it is exactly "1". For "0,0,1,0,0,0,0,0,0,0" only
            // the Code 201 line is appended. Lines accumulate across polls until
            // btnClearErrorInfo_Click clears the box, so a flag that stays set is reported again
            // on every pass.
            if (sArray_ErrVal[0] == "1")
            {
                txtErrorReport.AppendText("[Code 101] - EEPROM error." + System.Environment.NewLine);
            }

            if (sArray_ErrVal[1] == "1")
            {
                txtErrorReport.AppendText("[Code 102] - No calibration table." + System.Environment.NewLine);
            }

            if (sArray_ErrVal[2] == "1")
            {
                txtErrorReport.AppendText("[Code 201] - Mismatch between frequency settings and frequency measurements." + System.Environment.NewLine);
            }

            if (sArray_ErrVal[3] == "1")
            {
                txtErrorReport.AppendText("[Code 202] - Mismatch between wiring settings and wiring inputs." + System.Environment.NewLine);
            }

            if (sArray_ErrVal[4] == "1")
            {
                txtErrorReport.AppendText("[Code 203] - Phase Sequence Reverse." + System.Environment.NewLine);
            }

            if (sArray_ErrVal[5] == "1")
            {
                txtErrorReport.AppendText("[Code 204] - Total active energy negative due to incorrect voltage and current connections." + System.Environment.NewLine);
            }

            if (sArray_ErrVal[6] == "1")
            {
                txtErrorReport.AppendText("[Code 205] - Date and Time are reset due to last power failure." + System.Environment.NewLine);
            }

            if (sArray_ErrVal[7] == "1")
            {
                txtErrorReport.AppendText("[Code 206] - Pulse missing due to over speed of energy pulse output." + System.Environment.NewLine);
            }

            if (sArray_ErrVal[8] == "1")
            {
                txtErrorReport.AppendText("[Code 207] - Abnormal internal clock function." + System.Environment.NewLine);
            }

            if (sArray_ErrVal[9] == "1")
            {
                txtErrorReport.AppendText("[Communication Lost] - Internal data bus communication error." + System.Environment.NewLine);
            }

            // The pause matches the 100 ms spacing the other polling routines keep after each
            // read.
            Thread.Sleep(100);
        }

        /// <summary>
        /// Reads sixteen values in a fixed order with a 100 ms sleep after each, so one pass blocks
        /// its thread for at least 1.6 s plus the read time.
        /// </summary>
        void PollEnergyMeasValues(Object ob)
        {
            LcaAppDevice device = ob as LcaAppDevice;
            LcaNetworkVariables nvs = device.Interface.NetworkVariables as LcaNetworkVariables;

            // A multiplier of 0.001 with three decimals turns a raw reading of 123456 into the
            // text "123.456".
            UpdateOnePollValue("nvoTotWhImp", tbActEImp, lbActEImpUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoTotWhExp", tbActEExp, lbActEExpUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoTotVARhImp", tbReactEImp, lbReactEImpUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoTotVARhExp", tbReactEExp, lbReactEExpUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoPartialWh", tbPartialActE, lbPartialActEUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoPartialVARh", tbPartialReactE, lbPartialReactEUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoPh1Wh", tbPhase1ActE, lbPhase1ActEUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoPh2Wh", tbPhase2ActE, lbPhase2ActEUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoPh3Wh", tbPhase3ActE, lbPhase3ActEUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            // The active tariff is a small integer mapped to a name rather than a scaled number,
            // so it goes through its own helper.
            UpdateCurrentTariffRate("nvoTariffActRate", tbCurrentRate, nvs);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoTariffAWh", tbTariffA, lbTariffAUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoTariffBWh", tbTariffB, lbTariffBUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoTariffCWh", tbTariffC, lbTariffCUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoTariffDWh", tbTariffD, lbTariffDUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            // The reset timestamp goes to a label and shows N/A while the device holds the
            // 2000/1/1 00:00 placeholder.
            UpdateDateTime("nvoRstEnergyDT", lbResetPartEDT, nvs);
            Thread.Sleep(100);
            UpdateInputMeterAcc("nvoInMeterAcc", tbInMeterAcc, nvs);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Reads twenty values with a 100 ms sleep after each, so one pass takes at least 2 s.
        /// </summary>
        void PollRMSMeasValues(Object ob)
        {
            LcaAppDevice device = ob as LcaAppDevice;
            LcaNetworkVariables nvs = device.Interface.NetworkVariables as LcaNetworkVariables;

            // A multiplier of 1.0 leaves the reading as received; frequency alone is shown with
            // two decimals.
            UpdateOnePollValue("nvoFrequency", tbFrequency, lbFrequencyUnit, nvs, 1.0, 2);
            Thread.Sleep(100);
            // The power factor uses a separate helper because its raw value also encodes whether
            // the load is inductive or capacitive.
            UpdatePowerFactor("nvoAvgPwrFactor", tbPowerFactor, lbPowerFactUnit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoCurrentPh1", tbCurPhase1, lbCurPhase1Unit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoCurrentPh2", tbCurPhase2, lbCurPhase2Unit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoCurrentPh3", tbCurPhase3, lbCurPhase3Unit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoCurrentAvg", tbCurPhaseAvg, lbCurPhaseAvgUnit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoVoltsL1L2", tbVoltL1L2, lbVoltL1L2Unit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoVoltsL2L3", tbVoltL2L3, lbVoltL2L3Unit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoVoltsL3L1", tbVoltL3L1, lbVoltL3L1Unit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoVoltsLLAvg", tbVoltLLAvg, lbVoltLLAvgUnit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoVoltsL1N", tbVoltL1N, lbVoltL1NUnit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoVoltsL2N", tbVoltL2N, lbVoltL2NUnit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoVoltsL3N", tbVoltL3N, lbVoltL3NUnit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoVoltsLNAvg", tbVoltLNAvg, lbVoltLNAvgUnit, nvs, 1.0, 3);
            Thread.Sleep(100);
            // The power sums and per-phase powers are scaled by 0.001 like the energy counters,
            // whereas currents and voltages are not.
            UpdateOnePollValue("nvoActPowerSum", tbActPowerSum, lbActPowerSumUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoRctPowerSum", tbRctPowerSum, lbRctPowerSumUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoAppPowerSum", tbAppPowerSum, lbAppPowerSumUnit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoActPowerPh1", tbActPowerPh1, lbActPowerPh1Unit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoActPowerPh2", tbActPowerPh2, lbActPowerPh2Unit, nvs, 0.001, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoActPowerPh3", tbActPowerPh3, lbActPowerPh3Unit, nvs, 0.001, 3);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Reads status and setup values with a 100 ms sleep after each. Its helpers write controls
        /// directly instead of through BeginInvoke.
        /// </summary>
        void PollMeterStatusValues(Object ob)
        {
            LcaAppDevice device = ob as LcaAppDevice;
            LcaNetworkVariables nvs = device.Interface.NetworkVariables as LcaNetworkVariables;

            // Must run before UpdateDIPulseConstant, which decides what to show by reading the
            // text this call puts in tbCtrlMode.
            UpdateDICtrlMode("nciDICtrMode", tbCtrlMode, nvs);
            Thread.Sleep(100);
            UpdateDIPulseConstant("nciDIPulseConst", tbPulseConstant, nvs);
            Thread.Sleep(100);
            // Each pair of check boxes shows one two-state variable: a value of 0 checks the first
            // box, 1 checks the second, and anything else clears both.
            UpdateCheckBoxStatus("nvoDIStatus", cbDIOpen, cbDIClose, nvs);
            Thread.Sleep(100);
            UpdateCheckBoxStatus("nciAlmEnable", cbDisable, cbEnable, nvs);
            Thread.Sleep(100);
            UpdateCheckBoxStatus("nvoAlmUnAckState", cbAlarmAck, cbAlarmUnAck, nvs);
            Thread.Sleep(100);
            UpdateAlarmPkSetPt("nciAlmPkUpSetPt", tbPkUpSetPoint, nvs);
            Thread.Sleep(100);
            UpdateAlarmLastValue("nvoAlmLastValue", tbAlmLastValue, nvs);
            Thread.Sleep(100);
            UpdateDateTime("nvoAlmLastTime", lbLastDTValue, nvs);
            Thread.Sleep(100);
            // The alarm icon toggles on each pass while the alarm is active, so it blinks at the
            // pace of this polling loop.
            UpdateAlarmStatus("nvoAlmStatus", nvs);
            Thread.Sleep(100);

            //Meter Setup Read
            UpdateWireConfig(nvs);
            Thread.Sleep(100);
            // The meter clock and running time are read last, after the wiring setup.
            UpdateDateTime("nvoDateTime", lbMeterDT, nvs);
            Thread.Sleep(100);
            UpdateRunningTime("nvoOpTimer", lbMeterRunningTime, nvs);
            Thread.Sleep(100);
        }

        /// <summary>
        /// The reading is converted on the calling thread, and only the text write is queued to the
        /// form's thread. The closure captures the already converted float.
        /// </summary>
        void UpdateOnePollValue(string nvName, TextBox tb, Label lbUnit, LcaNetworkVariables nvs, double dMultiplier, int iNumDecimalPlaces)
        {
            ILcaNetworkVariable nv_Value = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv_Value.GetDataPoint(0) as ILcaDataPoint;
            // The explicit cast unboxes the data point value, so it only succeeds when the boxed
            // value is a float.
            float fVal = (float)dtp.Value;
            // Any multiplier above -1 is applied, including 1.0 and 0. Passing -1 or lower shows
            // the raw value unscaled.
            if (dMultiplier > -1)
            {
                fVal = (float)(fVal * dMultiplier);
            }

            Del refreshElement = delegate()
            {
                // The "F" format with a digit count always prints that many decimals, using the
                // current culture's decimal separator.
                tb.Text = fVal.ToString("F" + iNumDecimalPlaces);
            };

            // BeginInvoke returns without waiting, so the text box may update after this method
            // and the following sleep have already run.
            this.BeginInvoke(refreshElement);
        }

        void UpdateCurrentTariffRate(string nvName, TextBox tb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv_TariffCur = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp_TariffCur = nv_TariffCur.GetDataPoint(0) as ILcaDataPoint;
            // Unboxes the value as int, so the data point must hold a boxed int.
            int iTariffCur = (int)dtp_TariffCur.Value;

            Del refreshElement = delegate()
            {
                switch (iTariffCur)
                {
                    case 0: tb.Text = "Disable"; break;
                    case 1: tb.Text = "Tariff A"; break;
                    case 2: tb.Text = "Tariff B"; break;
                    case 3: tb.Text = "Tariff C"; break;
                    case 4: tb.Text = "Tariff D"; break;
                    // Values outside 0–4 empty the box instead of leaving the previous tariff
                    // name.
                    default: tb.Clear(); break;
                }
            };
            this.BeginInvoke(refreshElement);
        }

        void UpdateDateTime(string nvName, Label lb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;

            // A formatted value containing 2000/1/1 00:00 is treated as an unset timestamp and
            // shown as N/A instead of the raw date. The label is set on the UI thread, like the
            // other polled values.
            string sDateTime = dtp.FormattedValue.ToString();
            Del refreshElement = delegate()
            {
                // This is a substring test, so any formatted text that contains this date and
                // time, such as one followed by seconds, is also shown as N/A.
                if (sDateTime.Contains("2000/1/1 00:00"))
                {
                    lb.Text = "N/A";
                }
                else
                {
                    lb.Text = sDateTime;
                }
            };
            this.BeginInvoke(refreshElement);
        }

        void UpdateInputMeterAcc(string nvName, TextBox tb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;

            int iVal = (int)dtp.Value;

            Del refreshElement = delegate()
            {
                // A negative accumulation is shown as N/A; zero and positive counts are shown as
                // plain integers.
                if (iVal >= 0)
                {
                    tb.Text = iVal.ToString();
                }
                else
                {
                    tb.Text = "N/A";
                }
            };
            this.BeginInvoke(refreshElement);
        }

        /// <summary>
        /// Decodes a power factor sent in the range -2..2. Values strictly between -1 and 1 are
        /// shown unchanged and marked Ind. Values between 1 and 2, or between -2 and -1, are folded
        /// back and marked Cap.
        /// </summary>
        void UpdatePowerFactor(string nvName, TextBox tb, Label lb, LcaNetworkVariables nvs, double dMultiplier, int iNumDecimalPlaces)
        {
            ILcaNetworkVariable nvPwrFactor = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtpPwrFactor = nvPwrFactor.GetDataPoint(0) as ILcaDataPoint;
            float fVal = (float)dtpPwrFactor.Value;

            // object.Equals boxes both floats and compares them exactly, so only these five values
            // leave the label blank. A value such as 0.9999 still goes through the range tests.
            if (object.Equals(fVal, 0.00f) || object.Equals(fVal, 1.00f) || object.Equals(fVal, -1.00f) || object.Equals(fVal, -2.00f) || object.Equals(fVal, 2.00f))
            {
                lb.Text = "";
            }
            else
            {
                // A value outside -2..2 matches none of these ranges, so the label keeps its
                // previous text and the number is shown unchanged.
                if (fVal > -1.00f && fVal < 1.00f)
                {
                    lb.Text = "Ind";
                }
                else if (fVal > -2.00f && fVal < -1.00f)
                {
                    lb.Text = "Cap";
                    // Folds the lower band: -1.2 becomes -2 - (-1.2) = -0.8.
                    fVal = -2 - fVal;
                }
                else if (fVal > 1.00f && fVal < 2.00f)
                {
                    lb.Text = "Cap";
                    // Folds the upper band: 1.3 becomes 2 - 1.3 = 0.7.
                    fVal = 2 - fVal;
                }
            }

            // Scaling is applied after folding, so the Cap/Ind split always works on the raw
            // device value.
            if (dMultiplier > -1)
            {
                fVal = (float)(fVal * dMultiplier);
            }

            Del refreshElement = delegate()
            {
                tb.Text = fVal.ToString("F" + iNumDecimalPlaces);
            };

            this.BeginInvoke(refreshElement);
        }

        /// <summary>
        /// Only the codes 0, 2, 3 and 5 have names; any other code, including 1 and 4, clears the
        /// box.
        /// </summary>
        void UpdateDICtrlMode(string nvName, TextBox tb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nvDICtrMode = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtpDICtrMode = nvDICtrMode.GetDataPoint(0) as ILcaDataPoint;
            int iVal = (int)dtpDICtrMode.Value;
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

        void UpdateDIPulseConstant(string nvName, TextBox tb, LcaNetworkVariables nvs)
        { 
            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;
            int iVal = (int)dtp.Value;
            // The pulse constant is shown only when the mode box holds exactly "Input Metering",
            // which UpdateDICtrlMode writes for code 3. In every other mode the box is cleared,
            // though the value is still read.
            if (tbCtrlMode.Text.Equals("Input Metering"))
            {
                tb.Text = iVal.ToString();
            }
            else
            {
                tb.Clear();
            }
        }

        void UpdateCheckBoxStatus(string nvName, CheckBox cb1, CheckBox cb2, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;
            
            int iVal = (int)dtp.Value;
            // For the alarm pair, for example, nvoAlmUnAckState = 1 checks cbAlarmUnAck and
            // unchecks cbAlarmAck.
            if (iVal == 0)
            {
                cb1.Checked = true;
                cb2.Checked = false;
            }
            else if (iVal == 1)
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

        void UpdateAlarmPkSetPt(string nvName, TextBox tb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;
            // The raw value is divided by 1000 and shown with three decimals, so 2500 becomes
            // "2.500".
            float fVal = (float)dtp.Value / 1000;
            tb.Text = fVal.ToString("F3");
        }

        /// <summary>
        /// Uses the same /1000 scaling and three-decimal format as the pickup set point above.
        /// </summary>
        void UpdateAlarmLastValue(string nvName, TextBox tb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;
            float fVal = (float)dtp.Value / 1000;
            tb.Text = fVal.ToString("F3");
        }

        /// <summary>
        /// Maps the system type code through eSystemType to a wiring name and the nominal frequency
        /// code to a text, then shows the matching wiring diagram.
        /// </summary>
        void UpdateWireConfig(LcaNetworkVariables nvs)
        {
            int iSysType;
            int iFreType;

            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName("nciSystemType") as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;
            iSysType = (int)dtp.Value;

            // eSystemType.SerAppUnknown and any unlisted code share the NaN text; the same cases
            // clear the picture in DisplayWiringPicture.
            switch ((eSystemType)iSysType)
            {
                case eSystemType.SerApp1ph2wLN:
                    tbSystemType.Text = "1PH2W L–N";
                    break;
                case eSystemType.SerApp1ph2wLL:
                    tbSystemType.Text = "1PH2W L–L";
                    break;
                case eSystemType.SerApp1ph3wLLN:
                    tbSystemType.Text = "1PH3W L–L with N";
                    break;
                case eSystemType.SerApp3ph3w:
                    tbSystemType.Text = "3PH3W";
                    break;
                case eSystemType.SerApp3ph4w:
                    tbSystemType.Text = "3PH4W";
                    break;
                case eSystemType.SerApp1ph4wMultiL:
                    tbSystemType.Text = "1PH4W multi L with N";
                    break;
                case eSystemType.SerAppUnknown:
                default:
                    tbSystemType.Text = "NaN";
                    break;
            }

            nv = nvs.get_ItemByProgrammaticName("nciNominalFreq") as ILcaNetworkVariable;
            dtp = nv.GetDataPoint(0) as ILcaDataPoint;
            iFreType = (int)dtp.Value;
            // The device sends the frequency in units of 10 Hz, so 5, 6 and 40 stand for 50, 60
            // and 400 Hz. Any other code shows NaN.
            switch (iFreType)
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

            // The raw system type is passed on so that the diagram and the text box follow the
            // same code.
            this.DisplayWiringPicture(iSysType, 0, 0);
        }

        void UpdateAlarmStatus(string nvName, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;

            int iVal = (int)dtp.Value;

            // While the status is 1, each call flips bAlarmIconBlink and alternates between
            // showing the icon and clearing it.
            if (iVal == 1)
            {
                if (!bAlarmIconBlink)
                {
                    pbAlarmPic.Image = global::ZENRETIX.Properties.Resources.AlarmIcon;
                    bAlarmIconBlink = true;
                }
                else
                {
                    pbAlarmPic.Image = null;
                    bAlarmIconBlink = false;
                }
            }
            else
            {
                // Clears the icon but leaves bAlarmIconBlink as it was, so a new alarm may start
                // in either blink phase.
                pbAlarmPic.Image = null;
            }
        }

        void UpdateRunningTime(string nvName, Label lb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;

            int iVal = (int)dtp.Value;
            // convert it into hour and day
            int iTotalHours = (int)(iVal / 3600f);
            int iTotalDays = iTotalHours / 24;
            iTotalHours = iTotalHours - iTotalDays * 24;

            lbMeterRunningTime.Text = iTotalDays.ToString() + "  days    " + iTotalHours.ToString() + "  hours";
        }

        private void preUninstallPluginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UnregisterForm unregForm = new UnregisterForm();

            // The device reference is copied under Locker_Device; the uninstall form then works
            // with that copy.
            lock (Locker_Device)
            {
                unregForm.device = this.theDevice;
            }

            // The view is prepared and the form is shown and activated before RunPreUninstall, so
            // the form is already on screen when that step runs.
            unregForm.ViewPreUninstall();
            unregForm.Show();
            unregForm.Activate();
            unregForm.RunPreUninstall();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        private void btnClearErrorInfo_Click(object sender, EventArgs e)
        {
            this.txtErrorReport.Clear();
        }

        /// <summary>
        /// The reset is written only after the user answers Yes; No does nothing.
        /// </summary>
        private void btnResetPartEnergy_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Reset Partial?", "Reset Partial", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                ResetEnergyButton("nviRstPartEnergy");
            }
        }

        private void btnResetInMeterAcc_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Reset Input Meter Accumulation?", "Reset Input Meter Accumulation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                ResetEnergyButton("nviRstInMeterAcc");
            }
        }

        private void ResetEnergyButton(string nviName)
        {
            LcaAppDevice device;
            // Takes the current device under Locker_Device, the same lock the uninstall handler
            // uses. The reads that follow happen outside the lock.
            lock (Locker_Device)
            {
                device = this.theDevice;
            }
            LcaInterface iface = device.Interface as LcaInterface;

            LcaNetworkVariables nvs = iface.NetworkVariables as LcaNetworkVariables;
            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName(nviName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;
            // Writes the fixed formatted value "0.0 1" to the named input variable; both reset
            // buttons send the same value.
            dtp.FormattedValue = "0.0 1";
        }

        /// <summary>
        /// The picture is chosen by the eSystemType value of wiretype. Unknown or unlisted types
        /// remove the image.
        /// </summary>
        private void DisplayWiringPicture(int wiretype, int ctnum, int vtnum)
        {
            switch ((eSystemType)wiretype)
            {
                case eSystemType.SerApp1ph2wLN:
                    pbWireConnectPic.Image = global::ZENRETIX.Properties.Resources._1Ph2W_LN__160x120_;
                    break;
                case eSystemType.SerApp1ph2wLL:
                    pbWireConnectPic.Image = global::ZENRETIX.Properties.Resources._1Ph2W_LL__160x120_;
                    break;
                case eSystemType.SerApp1ph3wLLN:
                    pbWireConnectPic.Image = global::ZENRETIX.Properties.Resources._1Ph3W_LLN__160x120_;
                    break;
                case eSystemType.SerApp3ph3w:
                    pbWireConnectPic.Image = global::ZENRETIX.Properties.Resources._3Ph3W__160x120_;
                    break;
                case eSystemType.SerApp3ph4w:
                    pbWireConnectPic.Image = global::ZENRETIX.Properties.Resources._3Ph4W__160x120_;
                    break;
                case eSystemType.SerApp1ph4wMultiL:
                    pbWireConnectPic.Image = global::ZENRETIX.Properties.Resources._1Ph4W_multi_L_with_N__160x120_;
                    break;
                case eSystemType.SerAppUnknown:
                default:
                    pbWireConnectPic.Image = null;
                    break;
            }
        }

        private void tabPageMeterConfig_Enter(object sender, EventArgs e)
        {
            // The setup reads run only once b_PollingTimerStarted is set; before that, entering
            // the tab changes nothing.
            if (b_PollingTimerStarted)
            {
                this.GetSetupWireInfo();
                this.SetLastWireValues();
                this.GetPowerAlarmInfo();
                this.GetSysDateTime();
            }

        }

        private void GetSetupWireInfo()
        {
            // Reads theDevice directly, without Locker_Device, unlike ResetEnergyButton.
            LcaAppDevice device = this.theDevice;
            LcaInterface iface = device.Interface as LcaInterface;

            LcaNetworkVariables nvs = iface.NetworkVariables as LcaNetworkVariables;
            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName("nciSystemType") as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;

            iSystemType = (int)dtp.Value;

            // The stored iVtConnType and iCTNum are passed along with the freshly read system
            // type.
            FillPowerSystemConfiguration(iSystemType, iVtConnType, iCTNum);

            nv = nvs.get_ItemByProgrammaticName("nciNominalFreq") as ILcaNetworkVariable;
            dtp = nv.GetDataPoint(0) as ILcaDataPoint;

            // Scaling by 10 turns the device codes 5 and 6 into 50 and 60.
            iNominalFreq = (int)dtp.Value * 10; //Unit '10Hz'

            // Only 50 and 60 map to combo entries. A code of 40, which becomes 400 here and which
            // UpdateWireConfig shows as 400Hz, falls into the "Error!" branch, as does any other
            // value.
            if (iNominalFreq == 50)
                cbNominalFreq.SelectedIndex = 0;
            else if (iNominalFreq == 60)
                cbNominalFreq.SelectedIndex = 1;
            else
                cbNominalFreq.Text = "Error!";

            // The CT and VT primary and secondary fields get fixed values here rather than values
            // read from the device.
            iCtPrimary = 5;
            iCTSecondary = 5;
            iVtPrimary = 100;
            iVTSecondary = 100;
        }
    }
}
