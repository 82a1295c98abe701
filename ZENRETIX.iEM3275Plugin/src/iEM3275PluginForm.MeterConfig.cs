/*
 * Sends meter setup commands from a plugin form to an LNS device and reports how they turned out.
 * The click handlers ask the user to confirm, build hex strings from the form controls and write
 * them to device network variables such as nciCfgWiring, nciCfgDigitInpt and nciCfgInptMetAcc,
 * then set CommandType and start a timed wait. During the wait the tab control is disabled and
 * ToolProcessTimer is re-armed until a counter reaches 100. CommandResult then reads nvoResponse,
 * shows a status message and re-reads the affected settings. FillPowerSystemConfiguration and
 * SendWireCommand map in opposite directions between device wiring codes and combo indices 0 to
 * 16, so the two mappings must change together.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Echelon.LNS.Interop;
using Echelon.LNS.Plugin;
using ZENRETIX.Properties;

namespace ZENRETIX
{
	public partial class iEM3275PluginForm : Echelon.LNS.Plugin.PluginFormBase
    {
        //select and set the power system configuration
        private void FillPowerSystemConfiguration(int systemType, int vtConnType, int ctNum)
        {
            // The combo index comes from the system type code and, for codes 13, 3 and 11, also
            // from the CT count and VT connection type; codes 0, 1 and 2 ignore both. For example
            // systemType 11, vtConnType 2, ctNum 3 selects index 16, while systemType 3 with
            // vtConnType 2 matches no branch and shows the error state.
            switch (systemType) 
            {
                case 0:
                    cbPwrSysConfig.SelectedIndex = 0;
                    pbSetWirePic.Image = Resources._1Ph2W_LN__160x120_;
                    break;
                case 1:
                    cbPwrSysConfig.SelectedIndex = 1;
                    pbSetWirePic.Image = Resources._1Ph2W_LL__160x120_;
                    break;
                case 2:
                    cbPwrSysConfig.SelectedIndex = 2;
                    pbSetWirePic.Image = Resources._1Ph3W_LLN__160x120_;
                    break;
                case 13:
                    // Code 13 accepts only two or three CTs and does not check vtConnType here;
                    // SendWireCommand sends 0 for the VT connection type with indices 3 and 4.
                    if (ctNum == 2)
                    {
                        cbPwrSysConfig.SelectedIndex = 3;
                        pbSetWirePic.Image = Resources._1Ph4W_multi_L_with_N_2CT__160x120_;
                    }
                    else if (ctNum == 3)
                    {
                        cbPwrSysConfig.SelectedIndex = 4;
                        pbSetWirePic.Image = Resources._1Ph4W_multi_L_with_N_3CT__160x120_;
                    }
                    else
                    {
                        // An unmatched combination writes error text into the combo and clears the
                        // wiring picture instead of throwing; nothing here resets the previous
                        // SelectedIndex.
                        cbPwrSysConfig.Text = "Error!";
                        pbSetWirePic.Image = null;
                    }
                    break;
                case 3:
                    // VT connection type 1 pairs only with code 3 and type 2 only with code 11,
                    // matching what SendWireCommand sends as its last field for indices 8 to 10
                    // and 14 to 16.
                    if (ctNum == 1 && vtConnType == 0)
                    {
                        cbPwrSysConfig.SelectedIndex = 5;
                        pbSetWirePic.Image = Resources._3Ph3W_1CT_160x120_;
                    }
                    else if (ctNum == 2 && vtConnType == 0)
                    {
                        cbPwrSysConfig.SelectedIndex = 6;
                        pbSetWirePic.Image = Resources._3Ph3W_2CT_160x120_;
                    }
                    else if (ctNum == 3 && vtConnType == 0)
                    {
                        cbPwrSysConfig.SelectedIndex = 7;
                        pbSetWirePic.Image = Resources._3Ph3W_3CT_160x120_;
                    }
                    else if (ctNum == 1 && vtConnType == 1)
                    {
                        cbPwrSysConfig.SelectedIndex = 8;
                        pbSetWirePic.Image = Resources._3Ph3W_2VT_1CT_160x120_;
                    }
                    else if (ctNum == 2 && vtConnType == 1)
                    {
                        cbPwrSysConfig.SelectedIndex = 9;
                        pbSetWirePic.Image = Resources._3Ph3W_2VT_2CT_160x120_;
                    }
                    else if (ctNum == 3 && vtConnType == 1)
                    {
                        cbPwrSysConfig.SelectedIndex = 10;
                        pbSetWirePic.Image = Resources._3Ph3W_2VT_3CT_160x120_;
                    }
                    else
                    {
                        cbPwrSysConfig.Text = "Error!";
                        pbSetWirePic.Image = null;
                    }
                    break;
                case 11:
                    if (ctNum == 1 && vtConnType == 0)
                    {
                        cbPwrSysConfig.SelectedIndex = 11;
                        pbSetWirePic.Image = Resources._3Ph4W_1CT_160x120_;
                    }
                    else if (ctNum == 2 && vtConnType == 0)
                    {
                        cbPwrSysConfig.SelectedIndex = 12;
                        pbSetWirePic.Image = Resources._3Ph4W_2CT_160x120_;
                    }
                    else if (ctNum == 3 && vtConnType == 0)
                    {
                        cbPwrSysConfig.SelectedIndex = 13;
                        pbSetWirePic.Image = Resources._3Ph4W_3CT_160x120_;
                    }
                    else if (ctNum == 1 && vtConnType == 2)
                    {
                        cbPwrSysConfig.SelectedIndex = 14;
                        pbSetWirePic.Image = Resources._3Ph4W_3VT_1CT_160x120_;
                    }
                    else if (ctNum == 2 && vtConnType == 2)
                    {
                        cbPwrSysConfig.SelectedIndex = 15;
                        pbSetWirePic.Image = Resources._3Ph4W_3VT_2CT_160x120_;
                    }
                    else if (ctNum == 3 && vtConnType == 2)
                    {
                        cbPwrSysConfig.SelectedIndex = 16;
                        pbSetWirePic.Image = Resources._3Ph4W_3VT_3CT_160x120_;
                    }
                    else
                    {
                        cbPwrSysConfig.Text = "Error!";
                        pbSetWirePic.Image = null;
                    }
                    break;
                // Code 12 has no combo entry and is handled like any unknown code.
                case 12:
                default:
                    cbPwrSysConfig.Text = "Error!";
                    pbSetWirePic.Image = null;
                    break;
            }
        }
        
        //set time duration for get command result
        private void InvokeSetToolProcess()
        {
            // Starts the wait for a command's response. The counter is reset to zero and the timer
            // gets a single due time of iNewCommandDly times 10 milliseconds with an infinite
            // period, so it fires once and ToolProcess re-arms it. The tab control stays disabled
            // until CommandResult finishes. Callers set CommandType before calling this.
            toolStripProgressBar1.Visible = true;
            processcount = 0;
            ToolProcessTimer.Change(iNewCommandDly * 10, Timeout.Infinite);
            tabControl.Enabled = false;
            toolStripStatusLabel1.Visible = false;
        }

        /// <summary>
        /// Runs once each time the timer expires. Every call adds one to the counter; the hundredth
        /// call ends the wait and hands over to CommandResult, and any earlier call schedules the
        /// next single expiry. The whole wait is about 100 × iNewCommandDly × 10 ms, so
        /// iNewCommandDly 3 gives 30 ms steps and roughly 3 seconds in total.
        /// </summary>
        private void ToolProcess(object ob)
        {
            processcount++;
            // The bar's value follows the counter from 1 up to 100.
            toolStripProgressBar1.Value = processcount;

            if (processcount == 100)
            {
                toolStripProgressBar1.Visible = false;
                // The bar is hidden and set back to 0 before the result is read, so the next wait
                // starts from an empty bar.
                toolStripProgressBar1.Value = 0;
                toolStripStatusLabel1.Visible = true;

                CommandResult();
            }
            else
            {
                ToolProcessTimer.Change(iNewCommandDly * 10, Timeout.Infinite);
            }
        }

        //read command result
        private bool ReadCommandResult()
        {
            // Reads the device's nvoResponse variable once. Only a value of exactly 1 counts as
            // success; every other value, including 0, is reported as failure. The device
            // reference is read without taking Locker_Device.
            bool bSuccessOrFail = false;

            LcaInterface iface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables nvs = (LcaNetworkVariables)iface.NetworkVariables;
            LcaNetworkVariable nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nvoResponse");
            LcaDataPoint dp = (LcaDataPoint)nv.GetDataPoint(0);
            int iExecResponse = (int)dp.Value;

            if (iExecResponse == 1)
            {
                bSuccessOrFail = true;
            }
            else { bSuccessOrFail = false; }

            return bSuccessOrFail;
        }
        //show different status text depend on the process state.
        private void CommandResult()
        {
            // CommandType holds the value the sending method stored before it started the wait.
            // Wiring, DI and multi-tariff commands re-read their settings only on success. Alarm,
            // alarm acknowledge, date-time and time-sync commands re-read them whatever the
            // outcome, and DI normal status re-reads nothing.
            switch (CommandType)
            {
                case (int)Command.WiringConfigCommand:
                    // The wiring settings are read back before the response is checked, so on
                    // success SetLastWireValues snapshots the values just reloaded.
                    GetSetupWireInfo();

                    if (ReadCommandResult())
                    {
                        SetLastWireValues();

                        InvokeSetStatusText1("Send wiring command successfully!", 10);
                    }
                    else
                    {
                        // Only the wiring command reports failure with a modal warning; the other
                        // commands report through the status text.
                        System.Windows.Forms.MessageBox.Show("Send Set Wire command failed, please check COMM.Protect setting.", "Set Wire", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    break;
                case (int)Command.DigitalEnergyResetConfigCommand:

                    if (ReadCommandResult())
                    {
                        InvokeSetStatusText1("Send DI partial energy command successfully!", 10);
                        // Only a successful DI command re-reads the DI mode, so after a failure
                        // the combo keeps the user's choice.
                        GetDIStatus();
                    }
                    else
                    {
                        InvokeSetStatusText1("Send DI partial energy command failed!", 10);
                    }

                    break;
                case (int)Command.InputMeteringConfigCommand:

                    if (ReadCommandResult())
                    {
                        InvokeSetStatusText1("Send Input Metering command successfully!", 10);
                        GetDIStatus();
                    }

                    else
                    {
                        InvokeSetStatusText1("Send Input Metering command failed!", 10);
                    }

                    break;
                case (int)Command.PowerAlarmConfigCommand:

                    if (ReadCommandResult())
                    {
                        InvokeSetStatusText1("Send Power Alarm command successfully!", 10);
                    }
                    else
                    {
                        InvokeSetStatusText1("Send Power Alarm command failed!", 10);
                    }
                    // This call sits after the if and else, so the alarm settings are reloaded
                    // after success and failure alike.
                    GetPowerAlarmInfo();

                    break;

                case (int)Command.PowerAlarmAckConfigCommand:

                    if (ReadCommandResult())
                    {
                        InvokeSetStatusText1("Send Power Alarm Acknowledge command successfully!", 10);
                    }
                    else
                    {
                        InvokeSetStatusText1("Send Power Alarm Acknowledge command failed!", 10);
                    }

                    GetPowerAlarmInfo();

                    break;

                case (int)Command.MultiTariffModeCommand:
                    if (ReadCommandResult())
                    {
                        InvokeSetStatusText1("Send Multi-Tariff Mode command successfully!", 10);
                        GetMultTariffControlMode();
                    }
                    else
                    {
                        InvokeSetStatusText1("Send Multi-Tariff Mode command failed!", 10);
                    }

                    break;

                case (int)Command.DateTimeCommand:

                    if (ReadCommandResult())
                    {
                        InvokeSetStatusText1("Send Set Date Time command successfully!", 10);
                    }
                    else
                    {
                        InvokeSetStatusText1("Send Set Date Time command failed!", 10);
                    }

                    GetSysDateTime();

                    break;

                case (int)Command.SystermTimeSyncConfigCommand:

                    if (ReadCommandResult())
                    {
                        InvokeSetStatusText1("Send System Time Sync successfully!", 10);
                    }
                    else
                    {
                        InvokeSetStatusText1("Send System Time Sync failed!", 10);
                    }

                    GetSysDateTime();

                    break;

                case (int)Command.NormalDigitalInput:

                    // No settings are re-read after a normal-status command, so the DI combo keeps
                    // its current entry.
                    if (ReadCommandResult())
                    {
                        InvokeSetStatusText1("Send DI Normal Status successfully!", 10);
                    }
                    else
                    {
                        InvokeSetStatusText1("Send DI Normal Status failed!", 10);
                    }

                    break;                
            }

            // Re-enabling comes after the switch, so it also happens for a CommandType that
            // matches no case.
            tabControl.Enabled = true;
        }

        #region Wire Related Functions

        /// <summary>
        /// Only a Yes answer can lead to a send; No calls GetSetupWireInfo and sends nothing. A
        /// validation failure leaves the form as it is and starts no wait.
        /// </summary>
        private void WireCommand_Click(object sender, System.EventArgs e)
        {
            DialogResult iChoice = System.Windows.Forms.MessageBox.Show("Send Set Wire command?", "Set Wire", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

            if (iChoice == DialogResult.Yes)
            {
                // Both checks call CheckSetupWireinfo again. An empty box returns 1 before the
                // VT range is tested.
                if (CheckSetupWireinfo() == 1)
                { 
                    InvokeSetStatusText1("Invalid value contained", 10);
                }
                else if (CheckSetupWireinfo() == 2)
                { 
                    InvokeSetStatusText1("Vt primary value should be [Vt Secondary - 1000000]", 10);
                }
                else
                {
                    // The i-prefixed wire fields are snapshotted before the send and again in
                    // CommandResult after a successful response.
                    SetLastWireValues();
                    SendWireCommand();
                }
            }
            else
            {
                GetSetupWireInfo();
            }
        }
        
        /// <summary>
        /// Copies the eight current wire fields into their last-prefixed counterparts, which
        /// ValidateWireValues compares against.
        /// </summary>
        private void SetLastWireValues()
        {
            lastSystemType = iSystemType;
            lastVtConnType = iVtConnType;
            lastCTNum = iCTNum;
            lastNominalFreq = iNominalFreq;
            lastVTSecondary = iVTSecondary;
            lastCTSecondary = iCTSecondary;
            lastVtPrimary = iVtPrimary;
            lastCtPrimary = iCtPrimary;
        }
        
        /// <summary>
        /// Returns true as soon as any of the eight current wire fields differs from its snapshot
        /// in SetLastWireValues, and false only when all eight match. Right after SetLastWireValues
        /// it returns false.
        /// </summary>
        private bool ValidateWireValues()
        {

            if (lastSystemType != iSystemType || lastVtConnType != iVtConnType || lastCTNum != iCTNum
                 || lastNominalFreq != iNominalFreq || lastVTSecondary != iVTSecondary || lastCTSecondary != iCTSecondary
                 || lastVtPrimary != iVtPrimary || lastCtPrimary != iCtPrimary)
            {
               
                return true;
            }
            else
            {
                return false;
            }
        }
        
        private void SendWireCommand()
        {
            LcaAppDevice theDevice;
            // The device reference is copied under Locker_Device, and the local copy is used for
            // the rest of the method.
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }

            LcaInterface iface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables nvs = (LcaNetworkVariables)iface.NetworkVariables;
            LcaNetworkVariable nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciCfgWiring");
            LcaDataPoint dp = (LcaDataPoint)nv.GetDataPoint(0);

            // iothreed is the VT connection type sent as the last field: 0, or 1 for indices 8 to
            // 10, or 2 for indices 14 to 16.
            int systemtype, vtconntype, iothreed, ctnum, nominalfreq, ctprimary, ctsecondary;
            float vtprimary;
            int vtsecondary;
            string wirecommand;
            //Wiring
            if (cbPwrSysConfig.SelectedIndex == 0)
            {
                // Each index gives back the system code, CT count and VT connection type that
                // FillPowerSystemConfiguration turns into the same index. For indices 0 to 2 the
                // CT count is fixed here, because the reverse mapping ignores it.
                systemtype = 0;
                ctnum = 1;
                iothreed = 0;
            }
            else if (cbPwrSysConfig.SelectedIndex == 1)
            {
                systemtype = 1;
                ctnum = 1;
                iothreed = 0;
            }
            else if (cbPwrSysConfig.SelectedIndex == 2)
            {
                systemtype = 2;
                ctnum = 2;
                iothreed = 0;
            }
            else if (cbPwrSysConfig.SelectedIndex == 3)
            {
                systemtype = 13;
                ctnum = 2;
                iothreed = 0;
            }
            else if (cbPwrSysConfig.SelectedIndex == 4)
            {
                systemtype = 13;
                ctnum = 3;
                iothreed = 0;
            }
            else if (cbPwrSysConfig.SelectedIndex == 5)
            {
                systemtype = 3;
                ctnum = 1;
                iothreed = 0;
            }
            else if (cbPwrSysConfig.SelectedIndex == 6)
            {
                systemtype = 3;
                ctnum = 2;
                iothreed = 0;
            }
            else if (cbPwrSysConfig.SelectedIndex == 7)
            {
                systemtype = 3;
                ctnum = 3;
                iothreed = 0;
            }
            else if (cbPwrSysConfig.SelectedIndex == 8)
            {
                systemtype = 3;
                ctnum = 1;
                iothreed = 1;
            }
            else if (cbPwrSysConfig.SelectedIndex == 9)
            {
                systemtype = 3;
                ctnum = 2;
                iothreed = 1;
            }
            else if (cbPwrSysConfig.SelectedIndex == 10)
            {
                systemtype = 3;
                ctnum = 3;
                iothreed = 1;
            }
            else if (cbPwrSysConfig.SelectedIndex == 11)
            {
                systemtype = 11;
                ctnum = 1;
                iothreed = 0;
            }
            else if (cbPwrSysConfig.SelectedIndex == 12)
            {
                systemtype = 11;
                ctnum = 2;
                iothreed = 0;
            }
            else if (cbPwrSysConfig.SelectedIndex == 13)
            {
                systemtype = 11;
                ctnum = 3;
                iothreed = 0;
            }
            else if (cbPwrSysConfig.SelectedIndex == 14)
            {
                systemtype = 11;
                ctnum = 1;
                iothreed = 2;
            }
            else if (cbPwrSysConfig.SelectedIndex == 15)
            {
                systemtype = 11;
                ctnum = 2;
                iothreed = 2;
            }
            else if (cbPwrSysConfig.SelectedIndex == 16)
            {
                systemtype = 11;
                ctnum = 3;
                iothreed = 2;
            }
            else
            {
                // An index outside 0 to 16 shows an error message but still continues with code
                // 11, three CTs and connection type 0, and the command is written with those
                // values.
                systemtype = 11;
                ctnum = 3;
                iothreed = 0;
                InvokeSetStatusText1("Error! Select power system configuration error!", 10);
            }

            //Nominal Frequency
            if (cbNominalFreq.SelectedIndex == 0)
            {
                nominalfreq = 50;
            }
            else if (cbNominalFreq.SelectedIndex == 1)
            {
                nominalfreq = 60;
            }
            else
            {
                // Any frequency choice other than the first two is sent as 50 after the error
                // message.
                nominalfreq = 50;
                InvokeSetStatusText1("Error! Select nominal frequency error!", 10);
            }

            ctprimary = (int)numCtPrimary.Value;

            // Both secondary values come from the selected item's text through short.Parse. A
            // missing selection or a non-numeric item throws here, so CheckSetupWireinfo must have
            // returned 0 first.
            ctsecondary = short.Parse(cbCtSecondary.SelectedItem.ToString());

            // VT primary is kept as a float here and becomes an integer only inside
            // GenerateWireCommand.
            vtprimary = (float)numVtPrimary.Value;

            vtsecondary = short.Parse(cbVtSecondary.SelectedItem.ToString());

            wirecommand = GenerateWireCommand(systemtype, nominalfreq, vtprimary, vtsecondary, ctnum, ctprimary, ctsecondary, iothreed);
            // CommandType is set after the string is written and before the wait starts, because
            // CommandResult reads it when the wait ends.
            dp.FormattedValue = wirecommand;

            CommandType = (int)Command.WiringConfigCommand;
            InvokeSetToolProcess();

        }
        
        /// <summary>
        /// Builds the wiring string as eight fixed-width uppercase hex fields: four digits each,
        /// except VT primary, which takes eight, so 36 characters in all. The order is system type,
        /// frequency, VT primary, VT secondary, CT count, CT primary, CT secondary, VT connection
        /// type. For example (11, 50, 400, 100, 3, 5, 5, 0) gives 000B 0032 00000190 0064 0003 0005
        /// 0005 0000 run together. A four-digit field holds 0 to 65535; larger or negative values
        /// print more digits and shift every later field.
        /// </summary>
        private static string GenerateWireCommand(int systemtype, int nominalfreq, float vtprimary,
            int vtsecondary, int ctnum, int ctprimary, int ctsecondary, int vtconntype)
        {
            string systemTypeHex = string.Format("{0:X4}", systemtype);
            string nominalFreqHex = string.Format("{0:X4}", nominalfreq);
            // VT primary goes through its string form and int.Parse, so only a whole-number value
            // parses; a value such as 400.5 makes int.Parse throw.
            string vtPrimaryHex = string.Format("{0:X8}", int.Parse(vtprimary.ToString()));
            string vtSecondaryHex = string.Format("{0:X4}", vtsecondary);
            string ctNumHex = string.Format("{0:X4}", ctnum);
            string ctPrimaryHex = string.Format("{0:X4}", ctprimary);
            string ctSecondaryHex = string.Format("{0:X4}", ctsecondary);
            string vtConnTypeHex = string.Format("{0:X4}", vtconntype);

            return systemTypeHex + nominalFreqHex + vtPrimaryHex + vtSecondaryHex + ctNumHex + ctPrimaryHex + ctSecondaryHex + vtConnTypeHex;
        }
        
        /// <summary>
        /// Returns 0 when the values are valid, 1 when any of the four boxes has nothing chosen,
        /// and 2 when VT primary is below VT secondary.
        /// </summary>
        private int CheckSetupWireinfo()
        {
            // Result 1 takes precedence over 2, because the range check is reached only when all
            // four combo boxes have a selection. The VT comparison also runs for configurations
            // whose VT controls are disabled; for example VT secondary 100 with VT primary 50
            // returns 2.
            int ValueError = 0;
            if (cbPwrSysConfig.SelectedIndex < 0 || cbCtSecondary.SelectedIndex < 0 ||
                cbVtSecondary.SelectedIndex < 0 || cbNominalFreq.SelectedIndex < 0)
            {
                ValueError = 1;
            }
            // This parses the VT secondary box text as a whole number, so it runs only when the
            // box holds a choice.
            else if (numVtPrimary.Value < int.Parse(cbVtSecondary.Text))
            {
                ValueError = 2;
            }

            return ValueError;
        }
        
        /// <summary>
        /// Enables the VT controls only for indices 8 to 10 and 14 to 16, the entries that send a
        /// nonzero VT connection type; the CT controls are enabled for every index from 0 to 16. An
        /// index of -1 matches neither range, so the Enabled states are left as they were and the
        /// picture is cleared.
        /// </summary>
        private void cbPwrSysConfig_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ((cbPwrSysConfig.SelectedIndex >= 0 && cbPwrSysConfig.SelectedIndex <= 7) ||
                (cbPwrSysConfig.SelectedIndex >= 11 && cbPwrSysConfig.SelectedIndex <= 13))
            {
                cbVtSecondary.Enabled = false;
                numVtPrimary.Enabled = false;
                cbCtSecondary.Enabled = true;
                numCtPrimary.Enabled = true;

                
            }
            else if ((cbPwrSysConfig.SelectedIndex >= 8 && cbPwrSysConfig.SelectedIndex <= 10) ||
                (cbPwrSysConfig.SelectedIndex >= 14 && cbPwrSysConfig.SelectedIndex <= 16))
            {
                cbVtSecondary.Enabled = true;
                numVtPrimary.Enabled = true;
                cbCtSecondary.Enabled = true;
                numCtPrimary.Enabled = true;
            }
            
            // The picture for each index matches the one FillPowerSystemConfiguration shows for
            // the same index.
            switch (cbPwrSysConfig.SelectedIndex)
            { 
            	case 0:
                    pbSetWirePic.Image = Resources._1Ph2W_LN__160x120_;
                    break;
                case 1:
                    pbSetWirePic.Image = Resources._1Ph2W_LL__160x120_;
                    break;
                case 2:
                    pbSetWirePic.Image = Resources._1Ph3W_LLN__160x120_;
                    break;
                case 3:
                    pbSetWirePic.Image = Resources._1Ph4W_multi_L_with_N_2CT__160x120_;
                    break;
                case 4:
                    pbSetWirePic.Image = Resources._1Ph4W_multi_L_with_N_3CT__160x120_;
                    break;
                case 5:
                    pbSetWirePic.Image = Resources._3Ph3W_1CT_160x120_;
                    break;
                case 6:
                    pbSetWirePic.Image = Resources._3Ph3W_2CT_160x120_;
                    break;
                case 7:
                    pbSetWirePic.Image = Resources._3Ph3W_3CT_160x120_;
                    break;
                case 8:
                    pbSetWirePic.Image = Resources._3Ph3W_2VT_1CT_160x120_;
                    break;
                case 9:
                    pbSetWirePic.Image = Resources._3Ph3W_2VT_2CT_160x120_;
                    break;
                case 10:
                    pbSetWirePic.Image = Resources._3Ph3W_2VT_3CT_160x120_;
                    break;
                case 11:
                    pbSetWirePic.Image = Resources._3Ph4W_1CT_160x120_;
                    break;
                case 12:
                    pbSetWirePic.Image = Resources._3Ph4W_2CT_160x120_;
                    break;
                case 13:
                    pbSetWirePic.Image = Resources._3Ph4W_3CT_160x120_;
                    break;
                case 14:
                    pbSetWirePic.Image = Resources._3Ph4W_3VT_1CT_160x120_;
                    break;
                case 15:
                    pbSetWirePic.Image = Resources._3Ph4W_3VT_2CT_160x120_;
                    break;
                case 16:
                    pbSetWirePic.Image = Resources._3Ph4W_3VT_3CT_160x120_;
                    break;
                default:
                    pbSetWirePic.Image = null;
                    break;
            
            }
            
        }
        #endregion

        #region Input metering functions
        /// <summary>
        /// Writes nciCfgDigitInpt as four hex digits: 0001 when the DI combo is on entry 2, and
        /// 0000 otherwise, which the normal-status path relies on. It neither sets CommandType nor
        /// starts the wait; its callers do both.
        /// </summary>
        private void SendDIPartialEResetCommand()
        {
            LcaAppDevice theDevice;
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }

            int divalue = 0;

            LcaInterface iface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables nvs = (LcaNetworkVariables)iface.NetworkVariables;
            LcaNetworkVariable nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciCfgDigitInpt");//Set Configuration Parameter Of Digital Inputs
            LcaDataPoint dp = (LcaDataPoint)nv.GetDataPoint(0);

            if (cbDIStatus.SelectedIndex == 2)
            { 
            	divalue = 1;
            }
            string commandtxt = string.Format("{0:X4}", divalue);
            dp.FormattedValue = commandtxt;

        }

        /// <summary>
        /// Reads the DI counter mode from nciDICtrMode and selects the matching combo entry. Modes
        /// 0 and 2 show entry 0 and disable the pulse constant box, mode 3 shows entry 1 and loads
        /// the pulse constant, and mode 5 shows entry 2. Any other mode leaves the combo and the
        /// pulse box unchanged. The device reference is read without Locker_Device.
        /// </summary>
        private void GetDIStatus()
        {
            LcaAppDevice theDevice = this.theDevice;
            LcaInterface iface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables nvs = (LcaNetworkVariables)iface.NetworkVariables;
            LcaNetworkVariable nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciDICtrMode");
            LcaDataPoint dp = (LcaDataPoint)nv.GetDataPoint(0);

            int mode = (int)dp.Value;

            if (mode == 0)
            {
                cbDIStatus.SelectedIndex = 0;
                numPulseConst.Enabled = false;
            }
            else if (mode == 2)
            {
                cbDIStatus.SelectedIndex = 0;
                numPulseConst.Enabled = false;
            }
            else if (mode == 3)
            {
                cbDIStatus.SelectedIndex = 1;
                GetInputMeterPulseConst();
            }
            else if (mode == 5)
            {
                cbDIStatus.SelectedIndex = 2;
            }

        }

        /// <summary>
        /// The selected DI entry decides which variable is written. Entry 2 sends the partial
        /// energy value, entry 1 the pulse constant, and entry 0 undoes whichever mode the device
        /// reports. A No answer calls GetDIStatus so the combo is set back from the device; with no
        /// entry selected nothing happens.
        /// </summary>
        private void InputMeteringSet_Click(object sender, System.EventArgs e)
        {
            if (cbDIStatus.SelectedIndex == 2)
            {
                DialogResult iChoice = System.Windows.Forms.MessageBox.Show("Send DI partial energy command?", "DI partial energy", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

                if (iChoice == DialogResult.Yes)
                {
                    SendDIPartialEResetCommand();
                    CommandType = (int)Command.DigitalEnergyResetConfigCommand;
                    InvokeSetToolProcess();
                }
                else
                {
                    GetDIStatus();
                }
            }
            else if (cbDIStatus.SelectedIndex == 1)
            {
                DialogResult iChoice = System.Windows.Forms.MessageBox.Show("Send Input Metering Setup command?", "Input Metering", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

                if (iChoice == DialogResult.Yes)
                {
                    SendInputMeterPulseConstCommand();
                    CommandType = (int)Command.InputMeteringConfigCommand;
                    InvokeSetToolProcess();
                }
                else
                {
                    GetDIStatus();
                }
            }
            else if (cbDIStatus.SelectedIndex == 0)
            {
                DialogResult iChoice = System.Windows.Forms.MessageBox.Show("Send DI Normal Status Command?", "Normal Status", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

                if (iChoice == DialogResult.Yes)
                {
                    // The device mode is read again for each comparison. Mode 2 is undone through
                    // the tariff variable, mode 3 by resending the pulse constant with mode field
                    // 0000, and mode 5 by writing 0000 to nciCfgDigitInpt. Mode 0 and any other
                    // value send nothing, start no wait and leave the tab control enabled.
                    if (2 == GetDIMode())//disable multi-tariff mode
                    {
                        DisableInptMeteringTariffMode();//set 0x0000 to nciCfgCommTariff
                        CommandType = (int)Command.NormalDigitalInput;
                        InvokeSetToolProcess();
                    }
                    else if (3 == GetDIMode())
                    {
                        SendInputMeterPulseConstCommand();
                        CommandType = (int)Command.NormalDigitalInput;
                        InvokeSetToolProcess();
                    }
                    else if (5 == GetDIMode())
                    {
                        SendDIPartialEResetCommand();//set 0x0000 to nciCfgDigitInpt
                        CommandType = (int)Command.NormalDigitalInput;
                        InvokeSetToolProcess();

                    }
                }
                else
                {
                    GetDIStatus();
                }
                
            }
        }

        /// <summary>
        /// Returns the raw nciDICtrMode value without changing the form; InputMeteringSet_Click
        /// uses it to choose how to return to normal status.
        /// </summary>
        private int GetDIMode()
        {
            LcaAppDevice theDevice = this.theDevice;
            LcaInterface iface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables nvs = (LcaNetworkVariables)iface.NetworkVariables;
            LcaNetworkVariable nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciDICtrMode");
            LcaDataPoint dp = (LcaDataPoint)nv.GetDataPoint(0);

            int mode = (int)dp.Value;
            return mode;
        }

        /// <summary>
        /// Writes the fixed string 0000 to nciCfgCommTariff; callers set CommandType and start the
        /// wait.
        /// </summary>
        private void DisableInptMeteringTariffMode()
        {
            LcaAppDevice theDevice;
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }

            LcaInterface iface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables nvs = (LcaNetworkVariables)iface.NetworkVariables;
            LcaNetworkVariable nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciCfgCommTariff");
            LcaDataPoint dp = (LcaDataPoint)nv.GetDataPoint(0);

            dp.FormattedValue = "0000";

        }

        /// <summary>
        /// Writes nciCfgInptMetAcc as the pulse constant in eight hex digits followed by the mode
        /// in four, 12 characters in all. The mode field is 0001 only when the DI combo is on entry
        /// 1. For example pulse constant 1000 on entry 1 gives 000003E80001, and the same constant
        /// from entry 0 gives 000003E80000.
        /// </summary>
        private void SendInputMeterPulseConstCommand()
        {
            LcaAppDevice theDevice;
            int divalue = 0;
            if (cbDIStatus.SelectedIndex == 1) 
            { 
            	divalue = 1; 
            }
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }

            // The explicit cast truncates the numeric box value toward zero before formatting.
            int pulseconst = (int)numPulseConst.Value;

            LcaInterface iface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables nvs = (LcaNetworkVariables)iface.NetworkVariables;
            LcaNetworkVariable nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciCfgInptMetAcc");
            LcaDataPoint dp = (LcaDataPoint)nv.GetDataPoint(0);

            string diModeHex = string.Format("{0:X4}", divalue);
            string pulseConstHex = string.Format("{0:X8}", pulseconst);
            string dataFormatted = pulseConstHex + diModeHex;

            dp.FormattedValue = dataFormatted;


        }

        #endregion

        #region Power Alarms and Other functions
        /// <summary>
        /// Yes writes the alarm settings and starts the wait; No calls GetPowerAlarmInfo and sends
        /// nothing.
        /// </summary>
        private void btnAlarmSet_Click(object sender, EventArgs e)
        {
            DialogResult iChoice = System.Windows.Forms.MessageBox.Show("Send Power Alarm command?", "Power Alarm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

            if (iChoice == DialogResult.Yes)
            {
                // The alarm command is written first. PowerAlarmConfigCommand then makes
                // CommandResult report it and re-read the alarm settings whatever the outcome.
                SendAlarmSetCommand();
                CommandType = (int)Command.PowerAlarmConfigCommand;
                InvokeSetToolProcess();
            }
            else
            {
                GetPowerAlarmInfo();
            }
        }
        #endregion
    }
}
