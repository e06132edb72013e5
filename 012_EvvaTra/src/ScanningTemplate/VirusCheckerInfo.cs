/*
 * Queries the local WMI security-center namespace for AntivirusProduct instances. One method
 * reports whether any exist; the other returns the first property value of the first instance.
 * Both choose the namespace the same way. Both print any exception and then return false or a
 * fixed not-found text.
 */
using System;
using System.Management;

namespace EvvaTra.ScanningTemplate
{
    public static class VirusCheckerInfo
    {
       
        public static bool IsAntivirusProgrammInstalled()
        {
            // The verbatim @"\\" supplies two backslashes and the regular "\\root\\..." supplies
            // single ones, which gives a path of the form \\<machine name>\root\SecurityCenter2.
            string objectQuery = @"\\" + Environment.MachineName + "\\root\\SecurityCenter2";            
            // Only the exact OSInfo.GetName value "Windows XP" switches to the older
            // SecurityCenter namespace; every other value uses SecurityCenter2.
            if (OSInfo.GetName == "Windows XP")
            {
                objectQuery = @"\\" + Environment.MachineName + "\\root\\SecurityCenter";
            }
            try
            {
                ManagementObjectSearcher wmiSearch = new ManagementObjectSearcher(objectQuery, "SELECT * FROM AntivirusProduct");
                var objectsCol = wmiSearch.Get();
                return (objectsCol.Count > 0);
            }
            catch (Exception e)
            {
                Console.WriteLine("IsAntivirusProgrammInstalled:" + e.Message);
            }
            return false;
        }

        public static string AntivirusProgramm()
        {
            string objectQuery = @"\\" + Environment.MachineName + "\\root\\SecurityCenter2";
            if (OSInfo.GetName == "Windows XP")
            {
                objectQuery = @"\\" + Environment.MachineName + "\\root\\SecurityCenter";
            }
            try
            {
                ManagementObjectSearcher wmiSearch = new ManagementObjectSearcher(objectQuery, "SELECT * FROM AntivirusProduct");
                var objectsCol = wmiSearch.Get();

                foreach (ManagementObject mObject in objectsCol)
                {
                    foreach (PropertyData property in mObject.Properties)
                    {
                        // Returns the value of the first property in WMI's enumeration order for
                        // the first product. If that value is null, ToString throws and the catch
                        // returns the fallback text; an empty result reaches the same fallback.
                        string av = property.Value.ToString();
                        return av;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return "Name of Aintivirud program not found";
        }
    }
}
