/*
 * Sends configuration commands from the form's controls to an LNS app device and handles device
 * commissioning and polling. Each Send method copies the shared device reference under
 * Locker_Device, looks up a network variable by programmatic name and writes a hex string to its
 * first data point. The click handlers ask for confirmation, call the matching Send method, store
 * the command kind in CommandType and then call InvokeSetToolProcess. The write therefore happens
 * before the command is recorded. Commissioning runs on thread-pool threads and starts the polling
 * timer under Locker_UpdateTimerStatus.
 */
namespace ZENRETIX
{
    using Echelon.LNS.Interop;
    using Echelon.LNS.Plugin;
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    
    public partial class iEM3275PluginForm : PluginFormBase
    {
        /// <summary>
        /// Guards every read and assignment of theDevice in this file. Each method copies the
        /// reference inside the lock and uses its local copy outside it, so the lock is held only
        /// for the copy.
        /// </summary>
        public static object Locker_Device = new object();
        /// <summary>
        /// Makes the check and set of b_PollingTimerStarted one step, so commissioning callbacks
        /// running at the same time create at most one polling timer.
        /// </summary>
        public static object Locker_UpdateTimerStatus = new object();

        /// <summary>
        /// Each value is cast to int and stored in CommandType. The numbers follow declaration
        /// order, 0 through 8, so reordering or inserting members changes the stored values.
        /// </summary>
        enum Command
        {

            WiringConfigCommand,
            DigitalEnergyResetConfigCommand,
            InputMeteringConfigCommand,
            PowerAlarmConfigCommand,
            PowerAlarmAckConfigCommand,
            MultiTariffModeCommand,
            DateTimeCommand,
            SystermTimeSyncConfigCommand,
            NormalDigitalInput
        }

        private delegate void Del();

        /// <summary>
        /// Packs the alarm flag as 4 hex digits followed by the pickup setpoint as 8 hex digits.
        /// For example, mode index 1 with a setpoint of 300 gives "0001" + "0000012C" =
        /// "00010000012C".
        /// </summary>
        private void SendAlarmSetCommand()
        {

            LcaAppDevice lcaAppDevice = null;
            lock (Locker_Device)
            {
                lcaAppDevice = theDevice;
            }
                

            LcaInterface lcaInterface = (LcaInterface)lcaAppDevice.Interface;
            LcaNetworkVariables lcaNVs = (LcaNetworkVariables)lcaInterface.NetworkVariables;

            LcaNetworkVariable lcaNV = (LcaNetworkVariable)lcaNVs.ItemByProgrammaticName("nciCfgOvLoadAlm");
	          LcaDataPoint lcaDP = (LcaDataPoint)lcaNV.GetDataPoint(0);
            
            // Only index 1 enables the alarm. Any other index, including -1 when nothing is
            // selected, sends 0.
            int EnDisableAlm=0;
            if (cbPowerAlarmMode.SelectedIndex==1)
                EnDisableAlm = 1;
            

            // The cast from decimal drops any fractional part of the setpoint.
            int IntAlmArmTime = (int )numAlmPkUpSetPoint.Value;

            string H1 = string.Format("{0:X4}", EnDisableAlm);
            string H2 = string.Format("{0:X8}", IntAlmArmTime);
            string hexaValue = H1 + H2;

            lcaDP.FormattedValue = hexaValue;
        }

        /// <summary>
        /// Nothing is sent unless the user answers Yes.
        /// </summary>
        private void btnAckAlarm_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Send Power Alarm Acknowledge command?", "Power Alarm Acknowledge", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {

                SendPowerAlmAckCommand();
                CommandType = (int)Command.PowerAlarmAckConfigCommand;
                InvokeSetToolProcess();
            }

        }

        private void SendPowerAlmAckCommand()
        {
            LcaAppDevice lcaAppDevice = null;
            lock (Locker_Device)
            {
                lcaAppDevice = theDevice;
            }
            LcaInterface lcaInterface = (LcaInterface)lcaAppDevice.Interface;
            LcaNetworkVariables lcaNVs = (LcaNetworkVariables)lcaInterface.NetworkVariables;

            LcaNetworkVariable lcaNV = (LcaNetworkVariable)lcaNVs.ItemByProgrammaticName("nciCfgOvLoadAck");
            LcaDataPoint lcaDP = (LcaDataPoint)lcaNV.GetDataPoint(0);

            // A fixed value of 1, as four hex digits, acknowledges the alarm.
            lcaDP.FormattedValue = "0001";
        }

        private void btnMultiTariffMode_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Send Multi-Tariff Mode command?", "Multi-Tariff Mode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                SendMultiTariffModeCommand();
                CommandType = (int)Command.MultiTariffModeCommand;
                InvokeSetToolProcess();
            }
        }

        /// <summary>
        /// Writes two variables. nciCfgCommTariff gets "0000" for index 0 and "0001" for any other
        /// index. nciCfgTariffSel gets indexes 1 to 4 as they are, and "0001" otherwise. For
        /// example, index 3 gives "0001" and "0003", while index 0 gives "0000" and "0001".
        /// </summary>
        private void SendMultiTariffModeCommand()
        {
            LcaAppDevice lcaAppDevice = null;
            lock (Locker_Device)
            {
                lcaAppDevice = theDevice;
            }

            LcaInterface lcaInterface = (LcaInterface)lcaAppDevice.Interface;
            LcaNetworkVariables lcaNVs = (LcaNetworkVariables)lcaInterface.NetworkVariables;

            LcaNetworkVariable lcaNV = (LcaNetworkVariable)lcaNVs.ItemByProgrammaticName("nciCfgCommTariff");
            LcaDataPoint lcaDP = (LcaDataPoint)lcaNV.GetDataPoint(0);

            if (cbMultiTariffMode.SelectedIndex == 0)
            {
                lcaDP.FormattedValue = "0000";
            }

            else
            {
                lcaDP.FormattedValue = "0001";    
            }

            lcaNV = (LcaNetworkVariable)lcaNVs.ItemByProgrammaticName("nciCfgTariffSel");
            lcaDP = (LcaDataPoint)lcaNV.GetDataPoint(0);

            if (cbMultiTariffMode.SelectedIndex == 1)
            {
                lcaDP.FormattedValue = "0001";
            }

            else if (cbMultiTariffMode.SelectedIndex == 2)
            {
                lcaDP.FormattedValue = "0002"; 
            }
               
            else if (cbMultiTariffMode.SelectedIndex == 3)
            {
                lcaDP.FormattedValue = "0003";
            }
            else if (cbMultiTariffMode.SelectedIndex == 4)
            {
                lcaDP.FormattedValue = "0004"; 
            }

            else
            {
                lcaDP.FormattedValue = "0001"; 
            }

        }

        /// <summary>
        /// Answering No sends nothing and calls GetSysDateTime instead.
        /// </summary>
        private void btnDateTime_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Send Set Date Time command?", "Set Date Time", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {

                SendDateTimeCommand();
                CommandType = (int)Command.DateTimeCommand;
                InvokeSetToolProcess();
            }
            else
                GetSysDateTime();

        }


        /// <summary>
        /// Builds a 24-character value from six fields of 4 hex digits each. The order is year,
        /// month, day, hour, minute, second. The date comes from the date picker and the time from
        /// the time picker.
        /// </summary>
        private void SendDateTimeCommand()
        {
            LcaAppDevice lcaAppDevice = null;
            lock (Locker_Device)
            {
                lcaAppDevice = theDevice;
            }
            LcaInterface lcaInterface = (LcaInterface)lcaAppDevice.Interface;
            LcaNetworkVariables lcaNVs = (LcaNetworkVariables)lcaInterface.NetworkVariables;
            LcaNetworkVariable lcaNV = (LcaNetworkVariable)lcaNVs.ItemByProgrammaticName("nciCfgDateTime");
            LcaDataPoint lcaDP = (LcaDataPoint)lcaNV.GetDataPoint(0);

            // The "= 0" initialises only IntSecond. Every field is assigned below anyway.
            int IntYear, IntMonth, IntDay, IntHour, IntMinute, IntSecond = 0;

            DateTime date = dtDatePicker.Value;
            DateTime time = dtTimePicker.Value;

            IntYear = date.Year;
            IntMonth = date.Month;
            IntDay = date.Day;
            IntHour = time.Hour;
            IntMinute = time.Minute;
            IntSecond = time.Second;

            // Each field is padded to four hex digits, so hour 13 becomes "000D" and minute 5
            // becomes "0005".
            string H1 = string.Format("{0:X4}", IntYear);
            string H2 = string.Format("{0:X4}", IntMonth);
            string H3 = string.Format("{0:X4}", IntDay);
            string H4 = string.Format("{0:X4}", IntHour);
            string H5 = string.Format("{0:X4}", IntMinute);
            string H6 = string.Format("{0:X4}", IntSecond);

            string hexaValue = H1 + H2 + H3 + H4 + H5 + H6;
          
            lcaDP.FormattedValue = hexaValue;
            
        }

        /// <summary>
        /// Same flow as the date-time button, but the value sent comes from this machine's clock
        /// rather than the pickers.
        /// </summary>
        private void btnSystemSync_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Send System Time Sync command?", "Set Date Time", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {

                SendSysTimeSyncCommand();
                CommandType = (int)Command.SystermTimeSyncConfigCommand;
                InvokeSetToolProcess();
            }
            else
                GetSysDateTime();

        }


        private void SendSysTimeSyncCommand()
        {
            LcaAppDevice lcaAppDevice = null;
            lock (Locker_Device)
            {
                lcaAppDevice = theDevice;
            }
                
            LcaInterface lcaInterface = (LcaInterface)lcaAppDevice.Interface;
            LcaNetworkVariables lcaNVs = (LcaNetworkVariables)lcaInterface.NetworkVariables;
            LcaNetworkVariable lcaNV = (LcaNetworkVariable)lcaNVs.ItemByProgrammaticName("nciCfgDateTime");
            LcaDataPoint lcaDP = (LcaDataPoint)lcaNV.GetDataPoint(0);

            int IntYear, IntMonth, IntDay, IntHour, IntMinute, IntSecond = 0;

            // DateTime.Now is local time, not UTC. It is read once, so all six fields come from
            // the same instant.
            DateTime date = DateTime.Now;

            IntYear = date.Year;
            IntMonth = date.Month;
            IntDay = date.Day;
            IntHour = date.Hour;
            IntMinute = date.Minute;
            IntSecond = date.Second;

            string H1 = string.Format("{0:X4}", IntYear);
            string H2 = string.Format("{0:X4}", IntMonth);
            string H3 = string.Format("{0:X4}", IntDay);
            string H4 = string.Format("{0:X4}", IntHour);
            string H5 = string.Format("{0:X4}", IntMinute);
            string H6 = string.Format("{0:X4}", IntSecond);

            string hexaValue = H1 + H2 + H3 + H4 + H5 + H6;


            lcaDP.FormattedValue = hexaValue;

        }

        /// <summary>
        /// Opens the propagation settings dialog for the current device.
        /// </summary>
        private void propagationSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigPropertyForm config = new ConfigPropertyForm();

            lock (Locker_Device)
            {
                // The device must be set before PreLoadPropagation, which runs next.
                config.device = theDevice;
            }

            config.PreLoadPropagation();
            config.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly.
            config.Dispose();

        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About ab = new About();
            ab.ShowDialog();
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

        /// <summary>
        /// Runs on a thread-pool thread, with ob being the LcaObject of one plugin action.
        /// Commissioning counts as successful only when IsDeviceResponsive returns exactly 1.
        /// </summary>
        private void CommissioningPlugin(object ob)
        {

            ILcaAppDevice thisDevice = (ILcaAppDevice)ob;
            try
            {
                InvokeAddLine(String.Format("AppDevice: \"{0}\"", thisDevice.Name));

                int iReadState = IsDeviceResponsive();
                if (iReadState == 1)
                {
                    InvokeAddLine("   ...Commissioning Device Success.");
                    InvokeSetStatusText1("Commissioning Success!",10); 

                    lock (Locker_UpdateTimerStatus)
                    {
                        if (b_PollingTimerStarted == false)
                        {
                            // The timer first fires after 1 ms and then every iNewPollRate
                            // seconds, with the device as its state. For example, iNewPollRate = 5
                            // gives a 5000 ms period.
                            PollingTimer = new System.Threading.Timer(PollDeviceValues, thisDevice, 1, iNewPollRate * 1000);
                            b_PollingTimerStarted = true;
                            InvokeAddLine("Polling Thread Started");
                        }
                    }
                }
                else
                {
                    InvokeSetStatusText1("Commissioning Device Fail，Please Retry Again! ", 15);
                }
            }
            catch (COMException comException)
            {
                InvokeAddLine("Failure accessing device: " + comException.Message);
                InvokeSetStatusText1("Failure accessing device", 15);
            }

        }

        /// <summary>
        /// For each action, sets theDevice and then queues a commissioning callback. With several
        /// actions, theDevice ends up as the last action's object, while each callback still
        /// receives its own object.
        /// </summary>
        private void CommisionDevice()
        {

            InvokeSetStatusText1("Try Commission Device", 15);
            foreach (PluginAction action in Plugin.Actions)
            {

                lock (Locker_Device)
                {
                    theDevice = (LcaAppDevice)action.LcaObject;
                }

                ThreadPool.QueueUserWorkItem(new WaitCallback(CommissioningPlugin), action.LcaObject);
            }

        }

        private void commissionDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommisionDevice();
        }

        
        /// <summary>
        /// Empties the log text box that InvokeAddLine writes to.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            textBoxMain.Text = "";
        }

        /// <summary>
        /// The setpoint can be edited only in mode index 1, the same index that SendAlarmSetCommand
        /// treats as enabled.
        /// </summary>
        private void cbPowerAlarmMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPowerAlarmMode.SelectedIndex == 1)
                numAlmPkUpSetPoint.Enabled = true;
            else
                numAlmPkUpSetPoint.Enabled = false;
        }

        /// <summary>
        /// The pulse constant can be edited only when digital input status index 1 is selected.
        /// </summary>
        private void cbDIStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDIStatus.SelectedIndex == 1)
                numPulseConst.Enabled = true;
            else
                numPulseConst.Enabled = false;
        }
    }
}
