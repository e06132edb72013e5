/*
 * Builds remote-care commands. CommandsRemoteCare passes the command name "RemoteCare" to its
 * base, and its DoCommand calls Send and then returns true. Each subclass exposes public fields as
 * parameters, copies them into named values with Set, and then calls base.DoCommand, so Send runs
 * only after every value has been set. The "Command" value picks the action: SendDataItem,
 * SendAlarm, SendFile or RunTests. The fields are read only when DoCommand runs, so a caller must
 * fill them before then.
 */
namespace HWServerConnection
{
    public class CommandsRemoteCare : CommandHWServer
    {
        /// <summary>
        /// None of the subclasses declares a constructor, so each one chains here, takes the name
        /// "RemoteCare" and gets m_bInit set to true.
        /// </summary>
        public CommandsRemoteCare()
            : base("RemoteCare")
        {
            m_bInit = true;
        }

        protected override bool DoCommand()
        {
            // The result is true whenever Send returns without throwing; nothing here inspects any
            // outcome of the send.
            Send();
            return true;
        }
    }

    public class Command_RemoteCare_SendDataItem : CommandsRemoteCare
    {
        // Parameters

        public int nDataItemID = (int)-1;

        public string sDataitemValue = string.Empty;

        public bool bForceToAgent;

     

        // Command Definition

        protected override bool DoCommand()
        {
            Set("Command", "SendDataItem");
            // nDataItemID starts at -1, so a command sent without setting it carries the text
            // "-1".
            Set("DataItemID", nDataItemID.ToString());
            Set("DataItemValue", sDataitemValue);
            // Unlike the other values in these commands, this one reaches Set as a bool rather
            // than a string.
            Set("ForcetoAgent", bForceToAgent);

            return base.DoCommand();
        }
    }

    public class Command_RemoteCare_SendAlarm : CommandsRemoteCare
    {
        // Parameters
        public string sAlarmName = string.Empty;

        public string sAlarmMessage = string.Empty;

        public int nAlarmSeverity = (int)100;

        // Command Definition

        protected override bool DoCommand()
        {
            Set("Command", "SendAlarm");
            Set("AlarmName", sAlarmName);
            Set("AlarmMessage", sAlarmMessage);
            // If the severity is left unset, it goes out as "100".
            Set("AlarmSeverity", nAlarmSeverity.ToString());

            return base.DoCommand();
        }
    }

    public class Command_RemoteCare_SendFile : CommandsRemoteCare
    {
        // Parameters
        public string sFileName = string.Empty;

        // Command Definition

        protected override bool DoCommand()
        {
            Set("Command", "SendFile");
            Set("FileName", sFileName);
            
            return base.DoCommand();
        }
    }

    /// <summary>
    /// Runs remote-care tests on the server: one test by its name, or the XML list of the tests
    /// scheduled for an event.
    /// </summary>
    public class Command_RemoteCare : CommandsRemoteCare
    {
        // Parameters
        public string sTestName = string.Empty;

        public string sXMLTestList = string.Empty;

        /// <summary>
        /// Image the test scans into.
        /// </summary>
        public int CurrentDCObjectID;

        // Command Definition

        protected override bool DoCommand()
        {
            Set("Command", "RunTests");
            Set("TestName", sTestName);
            // TestName and TestList are both set every time, so the one not in use goes out as an
            // empty string; CurrentDCObjectID goes out as "0" if left unset.
            Set("TestList", sXMLTestList);
            Set("CurrentDCObjectID", CurrentDCObjectID.ToString());

            return base.DoCommand();
        }
    }
}
