/*
 * Reads installed physical memory through a WMI query on Win32_PhysicalMemory. One method counts
 * the returned module rows; the other adds up their Capacity values in whole gigabytes. Both print
 * any exception message to the console and return 0, so a result of 0 can mean no rows or a failed
 * query.
 */
using System;
using System.Management;

namespace EvvaTra.ScanningTemplate
{
    public static class MemoryInfo
    {
        public static int AvailableRAMBanks()
        {
            try
            {
                ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_PhysicalMemory");
                ManagementObjectSearcher wmiSearch = new ManagementObjectSearcher(query);
                ManagementObjectCollection objectsCol = wmiSearch.Get();
                int banks = 0;
                // Adds one for each Win32_PhysicalMemory row, that is, for each reported memory
                // device.
                foreach (ManagementObject mObject in objectsCol)
                    ++banks;                
                return banks;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);                
            }
            return 0;
        }

        public static long AvailableRAM()
        {
            try
            {
                ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_PhysicalMemory");
                ManagementObjectSearcher wmiSearch = new ManagementObjectSearcher(query);
                ManagementObjectCollection objectsCol = wmiSearch.Get();
                long gigabytes = 0;
                long moduleGigabytes = 0;
                foreach (ManagementObject mObject in objectsCol)
                {
                    // Each module is converted with integer division before it is added, so
                    // fractions are lost per module. For example, 8589934592 bytes adds 8, but a
                    // 536870912-byte module adds 0.
                    moduleGigabytes = Convert.ToInt64(mObject["Capacity"]) / 1024L / 1024L / 1024L;
                    gigabytes += moduleGigabytes;
                }                
                return gigabytes;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 0;
        }
    }
}
