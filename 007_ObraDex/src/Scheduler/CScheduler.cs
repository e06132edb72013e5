using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using ObraDex.Global.Environment;
using SoftwarePatterns;
using TCSLIB;

namespace ObraDex.Scheduler
{
    /// <summary>
    /// Represents a class that reads all scheduled tests from a configuration file. It provides functions to save and update the scheduler.
    /// </summary>
    public class CScheduler
    {
        /// <summary>
        /// Gets the singleton instance of the CScheduler class
        /// </summary>
        /// <value>The singleton instance of the CScheduler class.</value>
        public static CScheduler Instance
        {
            // Get the singleton instance of the CScheduler class
            get { return m_Instance; }
        }

        /// <summary>
        /// Gets the remote care scheduler version.
        /// </summary>
        /// <value>
        /// The version number.
        /// </value>
        public int nVersion
        {
            // the scheduler version
            get { return m_nVersion; }
        }
        /// <summary>
        /// Gets or sets the list of remote care tests from the scheduler    
        /// </summary>
        /// <value>
        /// The list of all remote care tests from the scheduler.
        /// </value>
        public List<CRemoteCareTest> lRemoteCareTests
        {
            // the XMLSchedulerFile as a list of RemoteCareTests
            get { return m_lRemoteCareTests; }
            // The setter replaces the list by reference; Save writes whatever list is held at that
            // moment.
            set { m_lRemoteCareTests = value; }
        }

        /// <summary>
        /// Sets the m_nVersion to either 1 (initially) or 2 (txt-format).
        /// Sets the list with RemoteCareTests from scheduler in this m_lRemoteCareTests.
        /// </summary>
        private CScheduler()                                                                   
        {
            // A fixed "." decimal separator makes version and duration parsing independent of the
            // machine's regional settings, e.g. "1.5" parses as 1.5 even on a German system.
            m_NumberFormatinfo = new NumberFormatInfo();
            m_NumberFormatinfo.NumberDecimalSeparator = ".";
            
            // Look up the directory for the SchedulerFile (Uploads always localized in AppData directory)
            m_sXMLSchedulerFile = CAppEnvironment.Instance.sSchedulerPath + "Scheduler.xml";

            // Loading happens inside the static singleton's construction, so any exception thrown
            // here surfaces as a type initialisation failure of CScheduler.
            Update();
        }

        /// <summary>
        /// Returns all scheduled RemoteCare tests.
        /// </summary>
        /// <param name="eEventType">The Remote Care event type of the tests that shall be returned.</param>
        /// <returns>A list of CRemoteCareTests.</returns>
        public List<CRemoteCareTest> GetScheduledTests(ERemoteCareEventType eEventType)
        {
            List<CRemoteCareTest> AllScheduledTests = new List<CRemoteCareTest>();

            AllScheduledTests = FilterScheduledTests(m_lRemoteCareTests, eEventType);

            return AllScheduledTests;
        }

        /// <summary>
        /// Saves the current RemoteCareTests back in the scheduler file.
        /// </summary>
        /// <returns>Returns true if workflow was successful.</returns>
        public bool Save()
        {
            // Stays false when the file is missing: Save only rewrites an existing file and never
            // creates one.
            bool bSaveXmlFile = false;

            try
            {
                if (File.Exists(m_sXMLSchedulerFile))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(m_sXMLSchedulerFile);

                    // The file must already contain the Scheduler root and all four occurrence
                    // sections; a missing section gives a null node and the exception is traced,
                    // returning false.
                    XmlNode xmlNodeRoot = doc.SelectSingleNode("Scheduler");

                    XmlNode xmlEntryEverytime = doc.SelectSingleNode("Scheduler/Everytime");
                    XmlNode xmlEntryDaily = doc.SelectSingleNode("Scheduler/Daily");
                    XmlNode xmlEntryWeekly = doc.SelectSingleNode("Scheduler/Weekly");
                    XmlNode xmlEntryMonthly = doc.SelectSingleNode("Scheduler/Monthly");

                    // RemoveAll also strips the section's own attributes, not just its child
                    // tests.
                    xmlEntryEverytime.RemoveAll();
                    xmlEntryDaily.RemoveAll();
                    xmlEntryWeekly.RemoveAll();
                    xmlEntryMonthly.RemoveAll();

                    foreach(CRemoteCareTest RCTest in m_lRemoteCareTests)
                    {
                        XmlNode xmlTest = doc.CreateElement("DiagTest");

                        // add new XML attributes
                        XmlAttribute xmlName = doc.CreateAttribute("name");
                        XmlAttribute xmlResult = doc.CreateAttribute("result");
                        XmlAttribute xmlTrigger = doc.CreateAttribute("trigger");
                        XmlAttribute xmlLastDuration = doc.CreateAttribute("lastduration");
                        XmlAttribute xmlLastExecuted = doc.CreateAttribute("lastexecuted");

                        xmlName.Value = RCTest.sName;
                        xmlResult.Value = CRemoteCareTest.ConvertERemoteCareTestResultToString(
                                                                                                RCTest.eTestResultID
                                                                                            );
                        // The trigger is stored as its integer value, which GetTestsForEntryNode
                        // casts back directly.
                        xmlTrigger.Value = ((int)RCTest.eTestEventType).ToString();
                        // Saved as an integer for version 2; a version 1 file keeps its version
                        // node, so the duration is written back in its decimal form.
                        xmlLastDuration.Value = (m_nVersion == 1)
                            ? ((decimal)RCTest.nTestDuration / 1000000m).ToString(m_NumberFormatinfo)
                            : RCTest.nTestDuration.ToString();
                        xmlLastExecuted.Value = CRemoteCareTest.ConvertExecutionTimeToString(RCTest.dtLastExecution);

                        // append the new attributes to the xmlChildNode
                        xmlTest.Attributes.Append(xmlName);
                        xmlTest.Attributes.Append(xmlResult);
                        xmlTest.Attributes.Append(xmlTrigger);
                        xmlTest.Attributes.Append(xmlLastDuration);
                        xmlTest.Attributes.Append(xmlLastExecuted);

                        // Tests with an occurrence outside these four, such as kUnknown, are
                        // dropped from the saved file.
                        switch (RCTest.eOccurrenceType)
                        {
                            case ERemoteCareOccurrenceType.kEveryTime: xmlEntryEverytime.AppendChild(xmlTest);
                                break;
                            case ERemoteCareOccurrenceType.kDaily: xmlEntryDaily.AppendChild(xmlTest);
                                break;
                            case ERemoteCareOccurrenceType.kMonthly: xmlEntryMonthly.AppendChild(xmlTest);
                                break;
                            case ERemoteCareOccurrenceType.kWeekly: xmlEntryWeekly.AppendChild(xmlTest);
                                break;
                        }
                    }

                    // These sections are already children of the root, so re-appending them moves
                    // each to the end, fixing the order Everytime, Daily, Weekly, Monthly.
                    xmlNodeRoot.AppendChild(xmlEntryEverytime);
                    xmlNodeRoot.AppendChild(xmlEntryDaily);
                    xmlNodeRoot.AppendChild(xmlEntryWeekly);
                    xmlNodeRoot.AppendChild(xmlEntryMonthly);
                    doc.AppendChild(xmlNodeRoot);
                    
                    doc.Save(m_sXMLSchedulerFile);
                    
                    bSaveXmlFile = true;
                }
            }
            catch (Exception e)
            {
                DebugTracer dTracer = new DebugTracer();

                dTracer.Write(e);
                dTracer.Trace();
            }
            // return true if workflow was ok 
            return bSaveXmlFile;
        }

        /// <summary>
        /// Updates the scheduler with new input.
        /// </summary>
        public void Update()
        {
            // The version must be read before the tests, because GetTestsForEntryNode chooses the
            // duration format from m_nVersion.
            m_nVersion = GetSchedulerFileVersion();

            m_lRemoteCareTests = GetAllTests();    
        }

        /// <summary>
        /// Gets all scheduled RemoteCare tests.
        /// </summary>
        /// <returns>A list of CRemoteCareTests.</returns>
        private List<CRemoteCareTest> GetAllTests()
        {
            List<CRemoteCareTest> AllScheduledTests = new List<CRemoteCareTest>();

            try
            {
                // A missing file yields an empty list rather than an error.
                if (File.Exists(m_sXMLSchedulerFile))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(m_sXMLSchedulerFile);

                    // "*" selects every child element of the section regardless of its tag name.
                    string nodepath = "/Scheduler/Everytime/*";
                    XmlNodeList EntryEveryTime = doc.SelectNodes(nodepath);
                    AllScheduledTests.AddRange(GetTestsForEntryNode(ERemoteCareOccurrenceType.kEveryTime, EntryEveryTime));

                    nodepath = "/Scheduler/Daily/*";
                    XmlNodeList EntryDaily = doc.SelectNodes(nodepath);
                    AllScheduledTests.AddRange(GetTestsForEntryNode(ERemoteCareOccurrenceType.kDaily, EntryDaily));

                    nodepath = "/Scheduler/Weekly/*";
                    XmlNodeList EntryWeekly = doc.SelectNodes(nodepath);
                    AllScheduledTests.AddRange(GetTestsForEntryNode(ERemoteCareOccurrenceType.kWeekly, EntryWeekly));

                    nodepath = "/Scheduler/Monthly/*";
                    XmlNodeList EntryMonthly = doc.SelectNodes(nodepath);
                    AllScheduledTests.AddRange(GetTestsForEntryNode(ERemoteCareOccurrenceType.kMonthly, EntryMonthly));

                }
                else
                {
                    DebugTracer dTracer = new DebugTracer();

                    dTracer.WriteLine("No RemoteCare SchedulerFile found!");
                    dTracer.Trace();
                }
            
            }
            catch (Exception exc)
            {
                DebugTracer dTracer = new DebugTracer();

                dTracer.Write(exc);
                dTracer.Trace();
            }

            // .. return list
            return AllScheduledTests;
        }

        /// <summary>
        /// Determines the file type of the scheduler file: either initial XML format (version 1, deprecated) or the current txt format (version 2).
        /// </summary>
        /// <returns>File Version.</returns>
        private int GetSchedulerFileVersion()
        {
            // Without a /Scheduler/node element the file counts as version 2.
            int nVersion = 2;

            try
            {
            if (File.Exists(m_sXMLSchedulerFile))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(m_sXMLSchedulerFile);

                XmlNode xmlNode = doc.SelectSingleNode("/Scheduler/node");

                if (xmlNode != null)
                {
                    // Only the integer part counts, e.g. version "1.5" gives 1; an absent
                    // "version" attribute throws here and is traced, keeping version 2.
                    double nNodeFileVersion = Convert.ToDouble(xmlNode.Attributes["version"].Value, m_NumberFormatinfo);
                    nVersion = (int)nNodeFileVersion;
                }
            }
            }
            catch (Exception exc)
            {
                DebugTracer dTracer = new DebugTracer();

                dTracer.Write(exc);
                dTracer.Trace();
            }

            return nVersion;
        }

        /// <summary>
        /// Selects only scheduled tests from the list of tests in the XML Scheduler. 
        /// </summary>
        /// <param name="RCTests">A list of RemoteCareTests.</param>
        /// <param name="eEventType">The Remote Care event type of the tests that shall be returned.</param>
        /// <returns>A list of CRemoteCareTests.</returns>
        private List<CRemoteCareTest> FilterScheduledTests(List<CRemoteCareTest> RCTests, ERemoteCareEventType eEventType)
        {
            List<CRemoteCareTest> ScheduledRCTests = new List<CRemoteCareTest>();
            
            // filterung for events
            foreach (CRemoteCareTest RCTest in RCTests)
            {
                // Event types are bit flags; IsScheduled also checks whether the next execution
                // date has been reached.
                if (RCTest.IsScheduled(eEventType))
                {
                    ScheduledRCTests.Add(RCTest);
                }
            }

            return ScheduledRCTests;
        }

        /// <summary>
        /// Gets the RemoteCare tests of a specific entry node.
        /// </summary>
        /// <param name="eOccurrence">The Remote Care occurrence type of the entry node path.</param>
        /// <param name="RemoteCareTestNodes">The XML remote care test nodes.</param>
        /// <returns>A list of CRemoteCareTests.</returns>
        private List<CRemoteCareTest> GetTestsForEntryNode(ERemoteCareOccurrenceType eOccurrence, XmlNodeList RemoteCareTestNodes)
        {
            List<CRemoteCareTest> CurrentRCTests = new List<CRemoteCareTest>();

            try
            {
                // One malformed test node aborts the loop; tests read before it are kept and the
                // rest of this section is lost.
                foreach (XmlNode RemoteCareTestNode in RemoteCareTestNodes)
                {
                    string sName = RemoteCareTestNode.Attributes["name"].Value;
                    ERemoteCareTestResult eResult = CRemoteCareTest.ConvertStringToERemoteCareTestResultID(RemoteCareTestNode.Attributes["result"].Value);
                    ERemoteCareEventType eTrigger = (ERemoteCareEventType)(Convert.ToInt32(RemoteCareTestNode.Attributes["trigger"].Value));
                    DateTimeOffset dtLastTest = CRemoteCareTest.ConvertStringToExecutionTime(RemoteCareTestNode.Attributes["lastexecuted"].Value);
                    int nDuration;
                    if (m_nVersion == 1)
                    {
                        double duration = Convert.ToDouble(RemoteCareTestNode.Attributes["lastduration"].Value, m_NumberFormatinfo);
                        // Version 1 stores duration as a decimal that is scaled by 1,000,000 into
                        // the integer field, e.g. "0.25" becomes 250000.
                        nDuration = (int)(duration * 1000000);
                    }
                    else                                    // txt-file
                    {
                        // Version 2 stores the integer duration directly; a decimal value here
                        // throws FormatException.
                        nDuration = Convert.ToInt32(RemoteCareTestNode.Attributes["lastduration"].Value, m_NumberFormatinfo);
                    }

                    CRemoteCareTest AddRCTest = new CRemoteCareTest(sName, eResult, eTrigger, nDuration, dtLastTest, eOccurrence);

                    CurrentRCTests.Add(AddRCTest);
                }
            }
            catch (Exception exc)
            {
                DebugTracer dTracer = new DebugTracer();

                dTracer.Write(exc);
                dTracer.Trace();
            }

            return CurrentRCTests;
        }

        #region fields

        // RemoteCare scheduler version
        private int m_nVersion;

        // The XML scheduler file as a RemoteCareTest list
        private List<CRemoteCareTest> m_lRemoteCareTests;

        // The path of the XML scheduler file
        private string m_sXMLSchedulerFile;

        // global Number format (decimal seperator)
        private NumberFormatInfo m_NumberFormatinfo;

        /// <summary>
        /// The m_instance field is singleton!
        /// </summary>
        private static readonly CScheduler m_Instance = new CScheduler();

        #endregion
    }
}
