using Echelon.LNS.Plugin;

namespace ZENRETIX
{
    public partial class iEM3175PluginForm : PluginFormBase
    {
        private delegate void Del();

        /// <summary>The CommandType values that CommandResult handles for these commands.</summary>
        enum SetCommands
        {
            MULTI_TARIFF_MODE = 5,
            SET_DATE_TIME = 6,
            SYS_TIME_SYNC = 7
        }

        /// <summary>IsDeviceResponsive's pass value.</summary>
        enum CheckComms
        {
            COMM_OK = 1
        }

        /// <summary>The seconds before the status text clears.</summary>
        enum StatusBarValue
        {
            IDLE = 10,
            ERROR = 15
        }

        /// <summary>The cbDIStatus entry of input metering, which uses the pulse constant.</summary>
        enum DIStatusResource
        {
            STATUS_PULSE_OUTPUT = 1
        }

        /// <summary>The nciSystemType codes.</summary>
        enum eSystemType
        {
            SerApp1ph2wLN = 0,
            SerApp1ph2wLL = 1,
            SerApp1ph3wLLN = 2,
            SerApp3ph3w = 3,
            SerApp3ph4w = 11,
            SerAppUnknown = 12,
            SerApp1ph4wMultiL = 13
        }
    }
}
