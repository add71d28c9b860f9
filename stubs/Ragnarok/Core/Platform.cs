// Stand-in for the maker's library (Ragnarok): processor counts of this machine.
using System;
using System.Collections.Generic;
using System.IO;

namespace Ragnarok.Utility
{
    public static class Platform
    {
        /// <summary>Physical cores: distinct (physical id, core id) pairs of /proc/cpuinfo where it exists.</summary>
        public static int GetPhysicalCpuCores()
        {
            try
            {
                if (File.Exists("/proc/cpuinfo"))
                {
                    var cores = new HashSet<string>();
                    string phys = "";
                    foreach (var line in File.ReadAllLines("/proc/cpuinfo"))
                    {
                        var p = line.Split(':');
                        if (p.Length != 2) continue;
                        if (p[0].Trim() == "physical id") phys = p[1].Trim();
                        else if (p[0].Trim() == "core id") cores.Add(phys + "/" + p[1].Trim());
                    }
                    if (cores.Count > 0) return cores.Count;
                }
            }
            catch (Exception ex) { Util.ThrowIfFatal(ex); }
            return Environment.ProcessorCount;
        }
    }

    public static class DeviceInventory
    {
        /// <summary>Logical processors.</summary>
        public static int CPUCount => Environment.ProcessorCount;
    }
}
