/*
 * Sends configuration commands to an LNS-managed device and handles the plugin window's menu and
 * control events. Each set command asks for confirmation, writes a value into a network variable's
 * data point, stores the command kind in CommandType and then calls InvokeSetToolProcess. Every
 * device access first copies theDevice under Locker_Device, and commissioning swaps that reference
 * from the plugin actions. Commissioning runs on thread-pool threads and starts one polling timer,
 * guarded by Locker_UpdateTimerStatus and b_PollingTimerStarted, which the exit handler disposes
 * before killing the plugin's processes by name.
 */
namespace ZENRETIX
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Threading;
    using Echelon.LNS.Interop;
    using Echelon.LNS.Plugin;

    public partial class iEM3175PluginForm : Echelon.LNS.Plugin.PluginFormBase
    {
        #region set command

        private void btnMultiTariffMode_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(
                "Send Multi-Tariff Mode command?",
                "Multi-Tariff Mode",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // The data points are written before CommandType is set and InvokeSetToolProcess
                // runs, so that step finds the new values already in place.
                SendMultiTariffModeCommand();
                CommandType = (int)SetCommands.MULTI_TARIFF_MODE;
                this.InvokeSetToolProcess();
            }
        }

        private void SendMultiTariffModeCommand()
        {
            LcaAppDevice theDevice;
            // The lock guards only the read of the shared field; the copied reference is used
            // after the lock is released, so a later commissioning pass cannot swap the device
            // partway through this method.
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }

            LcaInterface li = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables nvs = (LcaNetworkVariables)li.NetworkVariables;
            LcaNetworkVariable inv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciCfgCommTariff");
            LcaDataPoint dp = (LcaDataPoint)inv.GetDataPoint(0);

            // Selection 0 writes "0000" to the tariff-mode variable and every other selection
            // writes "0001".
            if (this.cbMultiTariffMode.SelectedIndex == 0)
                dp.FormattedValue = "0000";
            else
                dp.FormattedValue = "0001";

            inv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciCfgTariffSel");
            dp = (LcaDataPoint)inv.GetDataPoint(0);

            // Selections 1 to 4 map to "0001" to "0004"; selection 0, or no selection (-1), falls
            // through to "0001", so the tariff selector always gets a valid tariff even when
            // multi-tariff mode is off.
            if (this.cbMultiTariffMode.SelectedIndex == 1)
                dp.FormattedValue = "0001";
            else if (this.cbMultiTariffMode.SelectedIndex == 2)
                dp.FormattedValue = "0002";
            else if (this.cbMultiTariffMode.SelectedIndex == 3)
                dp.FormattedValue = "0003";
            else if (this.cbMultiTariffMode.SelectedIndex == 4)
                dp.FormattedValue = "0004";
            else  //default to T1
                dp.FormattedValue = "0001";

        }

        private void btnDateTime_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(
                "Send Set Date Time command?",
                "Set Date Time",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                SendDateTimeCommand();
                CommandType = (int)SetCommands.SET_DATE_TIME;
                this.InvokeSetToolProcess();
            }
            else
                this.GetSysDateTime();  //update returned date time on the iEM3175 GUI
        }

        private void SendDateTimeCommand()
        {
            LcaAppDevice theDevice;
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }

            LcaInterface li = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables nvs = (LcaNetworkVariables)li.NetworkVariables;
            LcaNetworkVariable inv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciCfgDateTime");
            LcaDataPoint dp = (LcaDataPoint)inv.GetDataPoint(0);

            int iYear = 0;
            int iMonth = 0;
            int iDay = 0;
            int iHour = 0;
            int iMinute = 0;
            int iSecond = 0;

            DateTime sDate;
            DateTime sTime;

            // The date comes from one picker and the time from another; only the year, month and
            // day of the first and the hour, minute and second of the second are used.
            sDate = this.dtDatePicker.Value;
            sTime = this.dtTimePicker.Value;

            iYear = sDate.Year;
            iMonth = sDate.Month;
            iDay = sDate.Day;
            iHour = sTime.Hour;
            iMinute = sTime.Minute;
            iSecond = sTime.Second;

            string strYear, strMonth, strDay, strHour, strMin, strSec, strFull;

            // Each field becomes exactly four uppercase hex digits, zero-padded; for example hour
            // 13 gives "000D" and minute 45 gives "002D".
            strYear = String.Format("{0:X4}", iYear);
            strMonth = String.Format("{0:X4}", iMonth);
            strDay = String.Format("{0:X4}", iDay);
            strHour = String.Format("{0:X4}", iHour);
            strMin = String.Format("{0:X4}", iMinute);
            strSec = String.Format("{0:X4}", iSecond);

            // The six four-digit fields join in year, month, day, hour, minute, second order into
            // a 24-character hex string.
            strFull = strYear + strMonth + strDay + strHour + strMin + strSec;

            dp.FormattedValue = strFull;
        }

        private void btnSystemSync_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(
                "Send System Time Sync command?",
                "Set Date Time",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                SendSysTimeSyncCommand();
                CommandType = (int)SetCommands.SYS_TIME_SYNC;
                this.InvokeSetToolProcess();
            }
            else
                this.GetSysDateTime();  //update returned date time on the iEM3175 GUI
        }

        private void SendSysTimeSyncCommand()
        {
            LcaAppDevice theDevice;
            lock (Locker_Device)
            {
                theDevice = this.theDevice;
            }

            LcaInterface li = (LcaInterface)theDevice.Interface;
            LcaNetworkVariables nvs = (LcaNetworkVariables)li.NetworkVariables;
            LcaNetworkVariable inv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciCfgDateTime");
            LcaDataPoint dp = (LcaDataPoint)inv.GetDataPoint(0);

            int iYear = 0;
            int iMonth = 0;
            int iDay = 0;
            int iHour = 0;
            int iMinute = 0;
            int iSecond = 0;

            // Uses the PC's local clock at the moment of the click instead of the pickers, but
            // encodes it in the same 24-digit layout as SendDateTimeCommand.
            DateTime sDateTime = DateTime.Now;

            iYear = sDateTime.Year;
            iMonth = sDateTime.Month;
            iDay = sDateTime.Day;
            iHour = sDateTime.Hour;
            iMinute = sDateTime.Minute;
            iSecond = sDateTime.Second;

            string strYear, strMonth, strDay, strHour, strMin, strSec, strFull;

            strYear = String.Format("{0:X4}", iYear);
            strMonth = String.Format("{0:X4}", iMonth);
            strDay = String.Format("{0:X4}", iDay);
            strHour = String.Format("{0:X4}", iHour);
            strMin = String.Format("{0:X4}", iMinute);
            strSec = String.Format("{0:X4}", iSecond);

            strFull = strYear + strMonth + strDay + strHour + strMin + strSec;

            dp.FormattedValue = strFull;
        }

        #endregion

        #region tabCommand properties update

        private void propagationSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigPropertyForm config = new ConfigPropertyForm();
            lock (Locker_Device)
            {
                config.device = this.theDevice;
            }
            // Propagation settings are preloaded from the device before the modal dialog opens,
            // and the form is disposed only after ShowDialog returns.
            config.PreLoadPropagation();
            config.ShowDialog();
            config.Dispose();
        }

        #endregion 

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About aboutform = new About();
            aboutform.ShowDialog();
        }

        private void tabPageEnergy_Enter(object sender, EventArgs e)
        {

        }

        private void tabPageRMS_Enter(object sender, EventArgs e)
        {

        }

        private void tabPageMeterStatus_Enter(object sender, EventArgs e)
        {

        }

        private void groupBox8_Enter(object sender, EventArgs e)
        {

        }

        private void tbSystemType_TextChanged(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Does the same as the propagation settings menu handler.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ConfigPropertyForm config = new ConfigPropertyForm();
            lock (Locker_Device)
            {
                config.device = this.theDevice;
            }
            config.PreLoadPropagation();
            config.ShowDialog();
            config.Dispose();
        }

        /// <summary>
        /// Kills every running process whose name matches, not only the first; any exception from
        /// the lookup or a Kill is rethrown to the caller.
        /// </summary>
        public static void StopProcess(string processName)
        {
            try
            {
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(processName);
                foreach (System.Diagnostics.Process p in processes)
                {
                    p.Kill();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The polling timer is disposed after the window closes, so a timer callback could
            // still be running while the form closes.
            this.Close();   //close plugin main window

            if (PollingTimer != null)
                PollingTimer.Dispose(); //stop polling timer
            this.b_PollingTimerStarted = false;

            // Kills all processes with the plugin's name, after the timer flag is cleared.
            StopProcess("ZENRETIX.iEM3175Plugin"); //force plugin to exit
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            About aboutform = new About();
            aboutform.ShowDialog();
        }

        private void preUninstallPluginToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            UnregisterForm unregister = new UnregisterForm();
            lock (Locker_Device)
            {
                unregister.device = this.theDevice;
            }
            

            // The uninstall form is shown non-modally and activated before RunPreUninstall starts,
            // so it is visible while that work runs.
            unregister.ViewPreUninstall();
            unregister.Show();
            unregister.Activate();
            unregister.RunPreUninstall();
        }

        /// <summary>
        /// Runs on a thread-pool thread, queued by CommisionDevice, with the action's LCA object as
        /// its state argument; status and log updates go through the Invoke helpers.
        /// </summary>
        private void CommissioningPlugin(Object ob)
        {
            Echelon.LNS.Interop.ILcaAppDevice theDevice = (Echelon.LNS.Interop.ILcaAppDevice)ob;

            try
            {
                InvokeAddLine(String.Format("AppDevice: \"{0}\"", theDevice.Name));              

                //try to communicate with device
                int check = this.IsDeviceResponsive();

                if (check == (int)CheckComms.COMM_OK)
                {
                    this.InvokeAddLine("   ...Commissioning Device Success.");
                    this.InvokeSetStatusText1("Commissioning Success!", (int)StatusBarValue.IDLE);
                    lock (Locker_UpdateTimerStatus)
                    {
                        // The flag checked under the lock ensures that only one polling timer is
                        // created when several actions commission at the same time or
                        // commissioning is repeated.
                        if (!b_PollingTimerStarted)
                        {
                            // First poll after 1 ms, then every iNewPollRate seconds; for example
                            // a rate of 5 gives a period of 5000 ms, and the device passed as
                            // timer state is the one being commissioned.
                            PollingTimer = new System.Threading.Timer(new TimerCallback(PollDeviceValues),
                                theDevice, 1, iNewPollRate * 1000);
                            b_PollingTimerStarted = true;
                            this.InvokeAddLine("Polling Thread Started");
                        }
                    }
                   
                }
                else
                {
                    this.InvokeSetStatusText1("Commissioning Device Fail，Please Retry Again! ", (int)StatusBarValue.ERROR);
                }
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                this.InvokeAddLine("Failure accessing device: " + e.Message);
                this.InvokeSetStatusText1("Failure accessing device", (int)StatusBarValue.ERROR);
            }

        }

        private void CommisionDevice()
        {
            // The status is shown with the error style while commissioning is pending, until a
            // success or failure message replaces it.
            this.InvokeSetStatusText1("Try Commission Device", (int)StatusBarValue.ERROR);
            foreach (Echelon.LNS.Plugin.PluginAction act in Plugin.Actions)
            {
                lock (Locker_Device)
                {
                    // Each action overwrites theDevice, so after the loop the shared device is the
                    // last action's object, while each queued worker keeps its own object.
                    this.theDevice = (Echelon.LNS.Interop.LcaAppDevice)act.LcaObject;
                }
                System.Threading.ThreadPool.QueueUserWorkItem(CommissioningPlugin, act.LcaObject);
            }
        }

        private void commissionDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CommisionDevice();
        }

        private void cbPowerAlarmMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection 0 disables the alarm pickup set point; any other mode enables it.
            if (this.cbPowerAlarmMode.SelectedIndex == 0)
                this.numAlmPkUpSetPoint.Enabled = false;
            else
                this.numAlmPkUpSetPoint.Enabled = true;
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            this.textBoxMain.Text = "";
        }

        private void cbDIStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The pulse constant can be edited only while the digital input is set to pulse
            // output.
            if (this.cbDIStatus.SelectedIndex == (int)DIStatusResource.STATUS_PULSE_OUTPUT)
                this.numPulseConst.Enabled = true;
            else
                this.numPulseConst.Enabled = false;
        }

        /// <summary>
        /// Frees the designer components, then lets the base class finish disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
