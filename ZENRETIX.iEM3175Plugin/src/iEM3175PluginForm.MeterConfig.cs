/*
 * Reads meter settings from the device's network variables into the form's controls, and writes
 * operator changes back as commands. Every read and write looks up one network variable by its
 * programmatic name on the device interface and uses its first data point. Reads use Value or
 * FormattedValue, and commands assign a hex string to FormattedValue. Command clicks ask for
 * confirmation, write the data point, store a number in CommandType and call InvokeSetToolProcess,
 * which disables the tabs and starts a chain of one-shot timer ticks in ToolProcess. When the
 * chain reaches its last tick, CommandResult reads the device response, reports it, refreshes the
 * affected controls according to CommandType and enables the tabs again, while the last* fields
 * keep a copy of the wiring values taken before sending and after a successful wiring command.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Echelon;
using System.Threading;


using Echelon.LNS.Interop;
using Echelon.LNS.Plugin;
using ZENRETIX.Properties;

namespace ZENRETIX
{
    public partial class iEM3175PluginForm : PluginFormBase
    {
        #region Data And Initialization Code

        // Actions

        /**
         * Get Input metering pulse const
         */
        private void GetInputMeterPulseConst()
        {
            LcaAppDevice theDevice = this.theDevice;
            LcaInterface theInterface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;
            LcaNetworkVariable lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nciDIPulseConst");
            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);
            // The boxed value is cast to int and shown unchanged; assigning a number outside the
            // NumericUpDown's Minimum to Maximum range throws ArgumentOutOfRangeException.
            int value = (int)lcaDataPoint.Value;
            numPulseConst.Value = value;
        }

        /**
         * get Power Alarm Info
         */
        private void GetPowerAlarmInfo()
        {
            LcaAppDevice theDevice = this.theDevice;
            LcaInterface theInterface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;
            LcaNetworkVariable lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nciAlmEnable");
            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);
            int value = (int)lcaDataPoint.Value;
            // Only a stored 1 selects index 1; 0 and every other value select index 0, which
            // matches SendAlarmSetCommand writing action 1 only for index 1.
            if (value == 1)
            {
                this.cbPowerAlarmMode.SelectedIndex = 1;
            }
            else
            {
                this.cbPowerAlarmMode.SelectedIndex = 0;
            }

            lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nciAlmPkUpSetPt");
            lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);
            // The stored pickup set point is divided by 1000 and rounded to a whole number by the
            // F0 format before being parsed back, because the NumericUpDown is filled with an int;
            // for example 12400 becomes 12.4f, then "12", then 12.
            float value_pkup = ((float)lcaDataPoint.Value) / 1000.0f;

            String ssetpoint = value_pkup.ToString("F0");

            this.numAlmPkUpSetPoint.Value = int.Parse(ssetpoint);
        }

        /**
         * get Multi Tartff Control Mode 
         */
        private void GetMultTariffControlMode()
        {
            LcaAppDevice theDevice = this.theDevice;
            LcaInterface theInterface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;
            LcaNetworkVariable lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nvoTariffActRate");
            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);
            int value = (int)lcaDataPoint.Value;
            // Value 0 maps to index 0 and returns early; values 1 to 4 map to the same index in
            // the switch below, so the combo box items must stay in that order.
            if (value == 0)
            {
                this.cbMultiTariffMode.SelectedIndex = 0;
                return;
            }
            // Index 1 is selected first, so a value outside 0 to 4, such as 7, reaches the last
            // line with index 1 already selected before the text is set to "Error!".
            this.cbMultiTariffMode.SelectedIndex = 1;
            switch (value)
            {
                case 1:
                    this.cbMultiTariffMode.SelectedIndex = 1;
                    return;
                case 2:
                    this.cbMultiTariffMode.SelectedIndex = 2;
                    return;
                case 3:
                    this.cbMultiTariffMode.SelectedIndex = 3;
                    return;
                case 4:
                    this.cbMultiTariffMode.SelectedIndex = 4;
                    return;
            }
            cbMultiTariffMode.Text = "Error!";
        }

        /**
         * get system date and time
         */
        private void GetSysDateTime()
        {
            LcaAppDevice theDevice = this.theDevice;
            LcaInterface theInterface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;
            LcaNetworkVariable lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nvoDateTime");
            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);

            // DateTime.Parse reads the device's formatted text by the current culture's rules;
            // text it cannot read throws FormatException before either picker is touched,
            // otherwise the same DateTime goes to both pickers.
            DateTime time = DateTime.Parse(lcaDataPoint.FormattedValue.ToString());
            this.dtDatePicker.Value = time;
            this.dtTimePicker.Value = time;

        }

        /**
         * fill Power System Configuration
         */
        private void FillPowerSystemConfiguration(int systemType, int vtConnType, int ctNum)
        {
            // Maps the device's system type to the combo index and wiring picture; the index order
            // (LL 0, LN 1, LLN 2, multi-L 3, 3Ph3W 4, 3Ph4W 5) must match
            // cbPwrSysConfig_SelectedIndexChanged and the switch in SendWireCommand.
            switch ((eSystemType)systemType)
            {
                case eSystemType.SerApp1ph2wLN:
                    this.cbPwrSysConfig.SelectedIndex = 1;
                    this.pbSetWirePic.Image = Resources._1Ph2W_LN__160x120_;
                    break;
                case eSystemType.SerApp1ph2wLL:
                    this.cbPwrSysConfig.SelectedIndex = 0;
                    this.pbSetWirePic.Image = Resources._1Ph2W_LL__160x120_;
                    break;
                case eSystemType.SerApp1ph3wLLN:
                    this.cbPwrSysConfig.SelectedIndex = 2;
                    this.pbSetWirePic.Image = Resources._1Ph3W_LLN__160x120_;
                    break;
                case eSystemType.SerApp3ph3w:
                    this.cbPwrSysConfig.SelectedIndex = 4;
                    this.pbSetWirePic.Image = Resources._3Ph3W__160x120_;
                    break;
                case eSystemType.SerApp3ph4w:
                    this.cbPwrSysConfig.SelectedIndex = 5;
                    this.pbSetWirePic.Image = Resources._3Ph4W__160x120_;
                    break;
                case eSystemType.SerApp1ph4wMultiL:
                    this.cbPwrSysConfig.SelectedIndex = 3;
                    this.pbSetWirePic.Image = Resources._1Ph4W_multi_L_with_N__160x120_;
                    break;
                // SerAppUnknown and any value not listed clear the picture and put "Error!" in the
                // box text.
                case eSystemType.SerAppUnknown:
                default:
                    cbPwrSysConfig.Text = "Error!";
                    this.pbSetWirePic.Image = null;
                    break;
            }
        }
        #endregion

        /**
         * Invoke correspond command
         */
        private void InvokeSetToolProcess()
        {
            this.toolStripProgressBar1.Visible = true;

            // Each tick waits iNewCommandDly * 10 ms and is one-shot (period Infinite). The timer
            // is re-armed in ToolProcess, so the progress bar runs 100 ticks, about 1000 *
            // iNewCommandDly ms, before the result is read.
            // Reset before the timer is armed, because ToolProcess compares the count against
            // exactly 100.
            this.processcount = 0;
            this.ToolProcessTimer.Change(iNewCommandDly * 10, Timeout.Infinite);
            // The tabs stay disabled until CommandResult finishes and enables them again at its
            // end.
            tabControl.Enabled = false;
            // The status label is hidden while the bar runs; ToolProcess shows it again on the
            // last tick.
            toolStripStatusLabel1.Visible = false;
        }
        
        /**
         * Tool Process, used to time control
         */
        private void ToolProcess(object ob)
        {
            // Runs as the timer callback; processcount doubles as the progress bar value, going 1,
            // 2, up to 100.
            processcount++;
            this.toolStripProgressBar1.Value = processcount;

            // On the hundredth tick the bar is hidden and reset and the result is read; the timer
            // is not re-armed on this path, so it stays idle until InvokeSetToolProcess starts it
            // again.
            if (processcount == 100)
            {
                this.toolStripProgressBar1.Visible = false;
                this.toolStripProgressBar1.Value = 0;
                toolStripStatusLabel1.Visible = true;

                CommandResult();
                return;
            }
            // Any earlier tick arms the next one-shot tick with the same delay; with
            // iNewCommandDly 5, for example, each tick waits 50 ms.
            ToolProcessTimer.Change(iNewCommandDly * 10, Timeout.Infinite);
        }

        /***
         * Read Command Result
         * return boolean value true: Success, false: Failed
         */
        private bool ReadCommandResult()
        {
            bool iresult = false;
            LcaAppDevice theDevice = this.theDevice;

            LcaInterface theInterface = (LcaInterface)theDevice.Interface;

            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;

            LcaNetworkVariable lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nvoResponse");

            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);
            // Reads data point 0 of nvoResponse; only a value of 1 counts as success, and 0 or any
            // other number returns false.
            int iExecResponse = (int)lcaDataPoint.Value;

            if (iExecResponse == 1)
            {
                iresult = true;
            }
            else
            {
                iresult = false;
            }
            return iresult;
        }

        /**
         * Show correspond command Result
         */
        private void CommandResult()
        {
            // CommandType was set by the click handler that started the timer and picks the report
            // and refresh below; literal cases 0 to 4 and 8 share this switch with SetCommands
            // members, and the compiler rejects duplicate case labels, so those enum values must
            // differ from these numbers.
            switch (CommandType)
            {
                case 0:    // Set wire command
                    // GetSetupWireInfo runs before the response is checked, so it is called
                    // whatever the outcome; on success SetLastWireValues then copies the current
                    // wiring fields into the last* fields.
                    GetSetupWireInfo();

                    if (ReadCommandResult())
                    {
                        SetLastWireValues();

                        InvokeSetStatusText1("Send wiring command successfully!", (int)StatusBarValue.IDLE);
                    }
                    else
                    {
                        // A failed wiring command is the only case reported with a message box
                        // instead of the status bar.
                        MessageBox.Show("Send Set Wire command failed, please check COMM.Protect setting.", "Set Wire", MessageBoxButtons.OK, MessageBoxIcon.Warning);  

                    }
                    break;

                case 1:   // DI partial energy reset command
                    if (ReadCommandResult())
                    {
                        InvokeSetStatusText1("Send DI partial energy command successfully!", (int)StatusBarValue.IDLE);

                        // DI partial energy and input metering refresh the DI controls only after
                        // success; a failure leaves the controls as the operator set them.
                        GetDIStatus();
                    }
                    else
                    {
                        InvokeSetStatusText1("Send DI partial energy command failed!", (int)StatusBarValue.IDLE);
                    }

                    break;

                case 2:   // Set input metering pulse const command
                    if (ReadCommandResult())
                    {
                        InvokeSetStatusText1("Send Input Metering command successfully!", (int)StatusBarValue.IDLE);
                        GetDIStatus();

                    }
                    else
                    {
                        InvokeSetStatusText1("Send Input Metering command failed!", (int)StatusBarValue.IDLE);
                    }
                    break;

                case 3:   // Set power alarm command
                    if (ReadCommandResult())
                    {
                        InvokeSetStatusText1("Send Power Alarm command successfully!", (int)StatusBarValue.IDLE);
                    }
                    else
                    {
                        InvokeSetStatusText1("Send Power Alarm command failed!", (int)StatusBarValue.IDLE);
                    }
                    // Both alarm commands reload the alarm controls whether they succeeded or
                    // failed, so after either outcome the controls show what the device reports.
                    GetPowerAlarmInfo();

                    break;

                case 4:   // Acknowledge power alarm command
                    if (ReadCommandResult())
                    {
                        InvokeSetStatusText1("Send Power Alarm Acknowledge command successfully!", (int)StatusBarValue.IDLE);
                    }
                    else
                    {
                        InvokeSetStatusText1("Send Power Alarm Acknowledge command failed!", (int)StatusBarValue.IDLE);
                    }
                    GetPowerAlarmInfo();

                    break;

                 case (int)SetCommands.MULTI_TARIFF_MODE:   // Set Multi-tariff mode command
                       if (ReadCommandResult())
                       {
                           InvokeSetStatusText1("Send Multi-Tariff Mode command successfully!", (int)StatusBarValue.IDLE);

                           // The tariff box is reloaded only after success; a failure leaves the
                           // operator's choice in place.
                           GetMultTariffControlMode();
                       }
                       else
                       {
                           InvokeSetStatusText1("Send Multi-Tariff Mode command failed!", (int)StatusBarValue.IDLE);

                       }
                       break;

                 case (int)SetCommands.SET_DATE_TIME:   // Set Date time command
                       if (ReadCommandResult())
                       {
                           InvokeSetStatusText1("Send Set Date Time command successfully!", (int)StatusBarValue.IDLE);
                       }
                       else
                       {
                           InvokeSetStatusText1("Send Set Date Time command failed!", (int)StatusBarValue.IDLE);

                       }
                       // Date and time are reloaded from the device after either outcome, as for
                       // the sync command below.
                       GetSysDateTime();
                       break;
                case (int)SetCommands.SYS_TIME_SYNC:   // sync time command
                       if (ReadCommandResult())
                       {
                           InvokeSetStatusText1("Send System Time Sync successfully!", (int)StatusBarValue.IDLE);
                       }
                       else
                       {
                           InvokeSetStatusText1("Send System Time Sync failed!", (int)StatusBarValue.IDLE);
                       }
                       GetSysDateTime();
                       break;
               case 8:   // DI normal status command
                       if (ReadCommandResult())
                       {
                           InvokeSetStatusText1("Send DI Normal Status successfully!", (int)StatusBarValue.IDLE);
                       }
                       else
                       {
                           InvokeSetStatusText1("Send DI Normal Status failed!", (int)StatusBarValue.IDLE);
                       }
                       // Normal status reports the outcome only and does not reload the DI
                       // controls.
                       break;         
            }
            // Reached after every case, and also when no case matches, so the tabs disabled in
            // InvokeSetToolProcess become usable again.
            tabControl.Enabled = true;
        }



        /**
         * Wire Command button action
         */
        private void WireCommand_Click(object sender, EventArgs e)
        {
            // The four values below are written into the CT and VT fields right after the question
            // is answered, whichever answer is given, so the check for result 2 compares VT
            // primary 100 with VT secondary text "100" and passes.
            DialogResult result = MessageBox.Show("Send Set Wire command?", "Set Wire",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);      //default value should display
            cbCtSecondary.Text = "5";
            cbVtSecondary.Text = "100";
            numVtPrimary.Value = 100;
            numCtPrimary.Value = 5;

            if (result == DialogResult.Yes)
            {
                // CheckSetupWireinfo is evaluated again for the second test; result 1 stops with a
                // general message and result 2 with the VT primary range message, and in either
                // case nothing is written to the device.
                if (1 == CheckSetupWireinfo())
                {
                    InvokeSetStatusText1("Invalid value contained", (int)StatusBarValue.IDLE);
                    return;
                }
                else if (2 == CheckSetupWireinfo())
                {
                    InvokeSetStatusText1("Vt primary value should be [Vt Secondary - 1000000]", (int)StatusBarValue.IDLE);
                    return;
                }
                // The last-sent copy is taken before the command is written, and CommandResult
                // takes it again after a successful response.
                SetLastWireValues();
                SendWireCommand();
            }
            else
            {
                // Declining calls GetSetupWireInfo, the same call CommandResult makes after a
                // wiring command.
                GetSetupWireInfo();
            }
        }

        /**
         * Set LastWire Values command
         */
        private void SetLastWireValues()
        {
            // Copies all eight current wiring fields into their last* counterparts;
            // ValidateWireValues compares the same eight pairs, so a new wiring field must be
            // added to both.
            lastSystemType = iSystemType;
            lastVtConnType = iVtConnType;
            lastCTNum = iCTNum;
            lastNominalFreq = iNominalFreq;
            lastVTSecondary = iVTSecondary;
            lastCTSecondary = iCTSecondary;
            lastVtPrimary = iVtPrimary;
            lastCtPrimary = iCtPrimary;
        }

        /**
         * Validate Wire value, whether changed
         */
        private bool ValidateWireValues()
        {
            // Returns true when any of the eight pairs differs, meaning the current wiring values
            // have changed since the last copy, and false when all eight match.
            if ((lastSystemType != iSystemType) ||
                (lastVtConnType != iVtConnType) ||
                (lastCTNum != iCTNum) ||
                (lastNominalFreq != iNominalFreq) ||
                (lastVTSecondary != iVTSecondary) ||
                (lastCTSecondary != iCTSecondary) ||
                (lastVtPrimary != iVtPrimary) ||
                (lastCtPrimary != iCtPrimary))
            {
                return true;
            }
            return false;
        }

        /**
         * Send Wire command
         */
        private void SendWireCommand()
        {
            int systype = 0, vttype = 0, ctnum = 0;
            int nomfreq = 0, vtsec = 0, ctsec = 0;
            int ctpri = 0;
            float vtpri = 0.0f;
            LcaAppDevice theDevice;
            // The lock covers only reading the theDevice field; the calls on the interface below
            // run after it is released.
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }
            LcaInterface theInterface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;
            LcaNetworkVariable lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nciCfgWiring");
            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);

            // Maps the combo index to the system type in the same order as
            // FillPowerSystemConfiguration; every branch sends VT connection type 0 and CT number
            // 0.
            switch (this.cbPwrSysConfig.SelectedIndex)
            {
                //1Ph2W L-L
                case 0:
                    systype = (int)eSystemType.SerApp1ph2wLL;
                    vttype = 0;
                    ctnum = 0;
                    break;
                //1Ph2W L-N
                case 1:
                    systype = (int)eSystemType.SerApp1ph2wLN;
                    vttype = 0;
                    ctnum = 0;
                    break;
                //1Ph3W L-L-N
                case 2:
                    systype = (int)eSystemType.SerApp1ph3wLLN;
                    vttype = 0;
                    ctnum = 0;
                    break;
               //1Ph4W Multi-L with N
                case 3:
                    systype = (int)eSystemType.SerApp1ph4wMultiL;
                    vttype = 0;
                    ctnum = 0;
                    break;
               //3Ph3W
                case 4:
                    systype = (int)eSystemType.SerApp3ph3w;
                    vttype = 0;
                    ctnum = 0;
                    break;
               //3Ph4W
                case 5:
                    systype = (int)eSystemType.SerApp3ph4w;
                    vttype = 0;
                    ctnum = 0;
                    break;
                // With no valid selection the command is still sent as 3Ph4W; the error only shows
                // in the status bar.
                default:
                    //Error!
                    systype = (int)eSystemType.SerApp3ph4w;
                    vttype = 0;
                    ctnum = 0;
                    InvokeSetStatusText1("Error! Select power system configuration error!", (int)StatusBarValue.IDLE);
                    break;
            }
            switch (this.cbNominalFreq.SelectedIndex)
            {
                //50Hz
                case 0:
                    nomfreq = 50;
                    break;
                //60Hz
                case 1:
                    nomfreq = 60;
                    break;
                // An unknown frequency selection is sent as 50 Hz after the error text is posted.
                default:
                    //Error!
                    nomfreq = 50;
                    InvokeSetStatusText1("Error! Select nominal frequency error!", (int)StatusBarValue.IDLE);
                    break;
            }
            
            ctpri = (int)numCtPrimary.Value;
            // The secondaries come from the selected items' text parsed as 16-bit numbers, which
            // needs a selection in both boxes; WireCommand_Click returns before calling here
            // whenever CheckSetupWireinfo finds a box without one.
            ctsec = Int16.Parse(this.cbCtSecondary.SelectedItem.ToString());
            // VT primary is carried as a float and must hold a whole number for
            // GenerateWireCommand to parse it.
            vtpri = (float)numVtPrimary.Value;
            vtsec = Int16.Parse(this.cbVtSecondary.SelectedItem.ToString());

            //systemType, nominalFreq, VtPrimary, VtSecondary, CTNumber, CTPrimary, CTSecondary, VtConnectionType
            String dataFormatted = GenerateWireCommand(systype, nomfreq, vtpri, vtsec, ctnum, ctpri, ctsec, vttype);
            // Assigning FormattedValue writes the wiring payload to the device; CommandType and
            // the progress timer are set only after it.
            lcaDataPoint.FormattedValue = dataFormatted;

            //response id
            CommandType = 0;

            //tool time progress
            this.InvokeSetToolProcess();
        }


         /**
         * Wire input information combines to string for send Wire command
         * in:
         *      systemType
         *      nominalFreq
         *      vtPrimary
         *      vtSecondary
         *      ctNum
         *      ctPrimary
         *      ctSecondary
         *      vtConnType
         * return: input values combine string 
         */
        private static String GenerateWireCommand(int systemtype, int nominalfreq, float vtprimary,
                                            int vtsecondary, int ctnum, int ctprimary, int ctsecondary, int vtconntype)
        {
            // Each field becomes uppercase hex padded to 4 digits, VT primary to 8, and they are
            // joined in parameter order into 36 characters; X4 only sets a minimum width, so a
            // value above 0xFFFF or a negative one gives more digits and shifts every later field.
            String SystemType = String.Format("{0:X4}", systemtype);
            String NominalFreq = String.Format("{0:X4}", nominalfreq);
            // The float goes through its string form and int.Parse, so 100f gives "100", then 100,
            // then "00000064"; a fractional value such as 100.5f gives text that int.Parse rejects
            // with FormatException.
            String VtPrimary = String.Format("{0:X8}", int.Parse(vtprimary.ToString()));
            String VtSecondary = String.Format("{0:X4}", vtsecondary);
            String CTNum = String.Format("{0:X4}", ctnum);
            String CTPrimary = String.Format("{0:X4}", ctprimary);
            String CTSecondary = String.Format("{0:X4}", ctsecondary);
            String VtConnType = String.Format("{0:X4}", vtconntype);

            // For example nominal frequency 50 gives "0032", VT secondary 100 gives "0064", CT
            // primary 5 gives "0005" and VT connection type 0 gives "0000".
            return SystemType + NominalFreq + VtPrimary + VtSecondary +
                CTNum + CTPrimary + CTSecondary + VtConnType;
        }

        /**
         * check Setup Wire information
         * out:
         *  0:  information setting ok
         *  1:  information setting with error value
         *  2:  information vt primary should bigger than vt secondary 
         */
        private int CheckSetupWireinfo()
        {
            int iret = 0;
            // Result 1 is returned when any of the four fields has nothing chosen.
            if (cbPwrSysConfig.SelectedIndex < 0 ||
                cbCtSecondary.SelectedIndex < 0 ||
                cbVtSecondary.SelectedIndex < 0 ||
                cbNominalFreq.SelectedIndex < 0)
            {
                iret = 1;
            }
            // This check runs even after result 1 and replaces it, so when both hold the result is
            // 2; equal values pass (100 against "100" returns 0), and box text that is not a
            // number makes int.Parse throw FormatException.
            if (numVtPrimary.Value < int.Parse(cbVtSecondary.Text))
            {
                   iret = 2;
            }
            return iret;
        }

        /** 
         *  get different power system configuration value,
         *  and display corresspond image 
         */
        private void cbPwrSysConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the wiring picture for the index in the same order as
            // FillPowerSystemConfiguration and SendWireCommand; index -1 or any other value clears
            // the picture.
            if (cbPwrSysConfig.SelectedIndex == 0)
            {
                //1Ph2W L-L
                this.pbSetWirePic.Image = Resources._1Ph2W_LL__160x120_;
            }
            else if (cbPwrSysConfig.SelectedIndex == 1)
            {
                //1Ph2W L-N
                this.pbSetWirePic.Image = Resources._1Ph2W_LN__160x120_;
            }
            else if (cbPwrSysConfig.SelectedIndex == 2)
            {
                //1Ph3W L-L-N
                this.pbSetWirePic.Image = Resources._1Ph3W_LLN__160x120_;
            }
            else if (cbPwrSysConfig.SelectedIndex == 3)
            {
                //1Ph4W Multi-L with N
                this.pbSetWirePic.Image = Resources._1Ph4W_multi_L_with_N__160x120_;
            }
            else if (cbPwrSysConfig.SelectedIndex == 4)
            {
                //3Ph3W
                this.pbSetWirePic.Image = Resources._3Ph3W__160x120_;
            }
            else if (cbPwrSysConfig.SelectedIndex == 5)
            {
                //3Ph4W
                this.pbSetWirePic.Image = Resources._3Ph4W__160x120_;
            }
            else
            {
                this.pbSetWirePic.Image = null;
            }
        }

       
       
        /**
         * Send DI partial energy Reset command 
         */ 
        private void SendDIPartialEResetCommand()
        {
            // The mode word defaults to 0000 and becomes 0001 only when the DI box is on index 2;
            // the normal-status branch of InputMeteringSet_Click also calls this with the box on
            // index 0, so it sends 0000 there.
            int diMode = 0x0000;
            LcaAppDevice theDevice;
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }
            LcaInterface theInterface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;
            LcaNetworkVariable lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nciCfgDigitInpt");
            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);

            if (this.cbDIStatus.SelectedIndex == 2)
            {   //partial energy
                diMode = 0x0001;
            }
            string disendvalue = String.Format("{0:X4}", diMode);
            // Writes the four-digit mode to nciCfgDigitInpt; this method neither sets CommandType
            // nor starts the timer, which its callers do next.
            lcaDataPoint.FormattedValue = disendvalue;

        }

        /**
         * get DI current Status
         */
        private void GetDIStatus()
        {
            LcaAppDevice theDevice = this.theDevice;
            LcaInterface theInterface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;
            LcaNetworkVariable lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nciDICtrMode");
            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);
            // Device modes map to the DI box as 0 and 2 to index 0, 3 to index 1 and 5 to index 2;
            // any other value leaves the box unchanged.
            int value = (int)lcaDataPoint.Value;
            if (value == 0)
            {
                this.cbDIStatus.SelectedIndex = 0;
            }
            else if (value == 2)
            {
                this.cbDIStatus.SelectedIndex = 0;
                // Mode 2 disables numPulseConst, and no branch here enables it again.
                numPulseConst.Enabled = false;
            }
            else if (value == 3)
            {
                this.cbDIStatus.SelectedIndex = 1;
                // Only mode 3 loads the pulse constant into numPulseConst.
                GetInputMeterPulseConst();
            }
            else if (value == 5)
            {
                this.cbDIStatus.SelectedIndex = 2;
            }
        }

        /**
         * input metering set button action
         */
        private void InputMeteringSet_Click(object sender, EventArgs e)
        {
            // The DI box index picks the command: 2 sends the partial energy reset as CommandType
            // 1, the pulse output index sends the pulse constant as CommandType 2, and 0 undoes
            // the device's current mode as CommandType 8.
            if (this.cbDIStatus.SelectedIndex == 2)
            {
                DialogResult result = MessageBox.Show("Send DI partial energy command?", "DI partial energy",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    SendDIPartialEResetCommand();

                    CommandType = 1;
                    //tool time progress
                    this.InvokeSetToolProcess();

                }
                else
                {
                    // Declining reloads the DI controls from nciDICtrMode, as in the other two
                    // branches.
                    GetDIStatus();
                }
            }
            else if (this.cbDIStatus.SelectedIndex == (int)DIStatusResource.STATUS_PULSE_OUTPUT)
            {
                DialogResult result = MessageBox.Show("Send Input Metering Setup command?", "Input Metering",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    SendInputMeterPulseConstCommand();

                    CommandType = 2;
                    //tool time progress
                    this.InvokeSetToolProcess();
                }
                else
                {
                    GetDIStatus();
                }

            }
            else if (this.cbDIStatus.SelectedIndex == 0)
            {
                DialogResult result = MessageBox.Show("Send DI Normal Status Command?", "Normal Status",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // GetDIMode reads the device on each call, so this chain reads nciDICtrMode up
                    // to three times; mode 2 clears the tariff setting, while 3 and 5 resend their
                    // commands with mode word 0000 because the box is on index 0 here; any other
                    // mode, such as 0, sends nothing and starts no timer.
                    if (2 == GetDIMode())
                    {
                        DisableInptMeteringTariffMode();

                        CommandType = 8;
                        //tool time progress
                        this.InvokeSetToolProcess();
                    }
                    else if (3 == GetDIMode())
                    {
                        SendInputMeterPulseConstCommand();

                        CommandType = 8;
                        //tool time progress
                        this.InvokeSetToolProcess();
                    }
                    else if (5 == GetDIMode())
                    {
                        SendDIPartialEResetCommand();

                        CommandType = 8;
                        //tool time progress
                        this.InvokeSetToolProcess();
                    }

                }
                else
                {
                    GetDIStatus();
                }

            }


        }

        /**
         * get DI mode
         */
        private int GetDIMode()
        {
            LcaAppDevice theDevice = this.theDevice;
            LcaInterface theInterface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;
            LcaNetworkVariable lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nciDICtrMode");
            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);
            // Returns the raw mode number; GetDIStatus maps the same values 0, 2, 3 and 5 to the
            // DI box.
            int value = (int)lcaDataPoint.Value;

            return value;
        }

        /**
         * normal status, disable input metering tariffMode command
         */ 
        private void DisableInptMeteringTariffMode()
        {
            LcaAppDevice theDevice;
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }
            LcaInterface theInterface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;

            LcaNetworkVariable lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nciCfgCommTariff");

            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);
            // Writes the fixed value 0000 to nciCfgCommTariff; InputMeteringSet_Click calls this
            // when the device reports DI mode 2.
            lcaDataPoint.FormattedValue = "0000";

        }

        /**
         * Send Input Meter Pulse Const command
         */
        private void SendInputMeterPulseConstCommand()
        {
            int diMode = 0;
            LcaAppDevice theDevice;
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }
            // Mode word 0001 is used only when the box is on the pulse output index; called from
            // the normal-status branch it stays 0000.
            if (this.cbDIStatus.SelectedIndex == (int)DIStatusResource.STATUS_PULSE_OUTPUT)
            {   //Input metering
                diMode = 0x0001;
            }

            LcaInterface theInterface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;

            LcaNetworkVariable lcaNetworkVariable =
                (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nciCfgInptMetAcc");
            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);

            // The cast from the control's decimal Value drops any fraction.
            int pulseConst = (int)this.numPulseConst.Value;

            String diModeHex = String.Format("{0:X4}", diMode);
            String pulseConstHex = String.Format("{0:X8}", pulseConst);
            // The payload puts the 8-digit pulse constant before the 4-digit mode, the reverse of
            // the alarm payload; for example 1000 with mode 1 gives "000003E80001".
            String dataFormatted = pulseConstHex + diModeHex;

            lcaDataPoint.FormattedValue = dataFormatted;
      
        }

        /**
         * powerAlarm
         */
        private void btnAlarmSet_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Send Power Alarm command?", "Power Alarm",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {

                SendAlarmSetCommand();

                //response id
                CommandType = 3;

                //tool time progress
                this.InvokeSetToolProcess();
            }
            else
            {
                // Declining reloads the alarm controls from the device, replacing edits that were
                // not sent.
                GetPowerAlarmInfo();

            }
        }

        /**
         * Send Alarm command
         */
        private void SendAlarmSetCommand()
        {
            int pwrAlarmAct = 0;
            LcaAppDevice theDevice;
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }
            LcaInterface theInterface = (LcaInterface)theDevice.Interface;

            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;

            LcaNetworkVariable lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nciCfgOvLoadAlm");

            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);

            if (this.cbPowerAlarmMode.SelectedIndex == 1) //1  Notify on High, 
            {
                pwrAlarmAct = 0x0001;
            }

            int powerAlarmIntValue = (int)this.numAlmPkUpSetPoint.Value;

            String str_pwrAlarmAct = String.Format("{0:X4}", pwrAlarmAct);
            String str_pwrAlarmIntValue = String.Format("{0:X8}", powerAlarmIntValue);
            // The 4-digit action comes first, then the set point as 8 hex digits; for example
            // action 1 with set point 25 gives "000100000019".
            String dataFormatted = str_pwrAlarmAct + str_pwrAlarmIntValue;

            lcaDataPoint.FormattedValue = dataFormatted;

        }

        /**
         * handle power alarm message
         */
        private void btnAckAlarm_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Send Power Alarm Acknowledge command?", "Power Alarm Acknowledge",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only Yes sends the acknowledge; No leaves the alarm controls as they are, unlike
            // btnAlarmSet_Click, which reloads them.
            if (result == DialogResult.Yes)
            {

                SendPowerAlmAckCommand();

                //response id
                CommandType = 4;

                //tool time progress
                this.InvokeSetToolProcess();
            }
        }

       /**
        * send power alarm acknowledge command
        */
        private void SendPowerAlmAckCommand()
        {
            LcaAppDevice theDevice;
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }
            LcaInterface theInterface = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables lcaNetworkVariables = (LcaNetworkVariables)theInterface.NetworkVariables;
            LcaNetworkVariable lcaNetworkVariable = (LcaNetworkVariable)lcaNetworkVariables.get_ItemByProgrammaticName("nciCfgOvLoadAck");
            LcaDataPoint lcaDataPoint = (LcaDataPoint)lcaNetworkVariable.GetDataPoint(0);

            // The acknowledge payload is always the fixed value 0001 on nciCfgOvLoadAck.
            lcaDataPoint.FormattedValue = "0001";

        }
    }
}
