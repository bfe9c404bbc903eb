// Stands in for the program's own IFS2008_Controls.RegistryPrinter: the printers listed under the user's
// Windows registry (Devices, and the default in Windows\Device). Where the registry lists none (Mono), the
// printers come from System.Drawing.Printing.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace IFS2008_Controls
{
    public class RegistryPrinter
    {
        /// <summary>
        /// Each value under this key is one printer: the value name is the printer name and the
        /// data is its "driver,port" text, which becomes Value.
        /// </summary>
        private const string DevicesKey = @"Software\Microsoft\Windows NT\CurrentVersion\Devices";
        private const string WindowsKey = @"Software\Microsoft\Windows NT\CurrentVersion\Windows";

        public string Name;
        /// <summary>The port part of the registry entry ("winspool,Ne00:").</summary>
        public string Value;

        public RegistryPrinter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public static RegistryPrinter[] InstalledPrinters
        {
            get
            {
                List<RegistryPrinter> list = new List<RegistryPrinter>();
                // Any error while reading the registry (no access, no such hive) is ignored, so
                // the list can still fall back below.
                try
                {
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DevicesKey))
                    {
                        if (key != null)
                            foreach (string name in key.GetValueNames())
                                list.Add(new RegistryPrinter(name, Convert.ToString(key.GetValue(name))));
                    }
                }
                catch (Exception)
                {
                }
                // Fallback printers get "winspool" as Value, with no port after it.
                if (list.Count == 0)
                {
                    foreach (string name in PrinterSettings.InstalledPrinters)
                        list.Add(new RegistryPrinter(name, "winspool"));
                }
                return list.ToArray();
            }
        }

        public static RegistryPrinter GetDefaultPrinter()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(WindowsKey))
                {
                    string device = key == null ? null : Convert.ToString(key.GetValue("Device"));
                    if (!string.IsNullOrEmpty(device))
                    {
                        // Splits at the first comma only: "Printer A,winspool,Ne00:" gives Name
                        // "Printer A" and Value "winspool,Ne00:". Text with no comma becomes the
                        // whole name with an empty Value.
                        int comma = device.IndexOf(',');
                        return comma < 0 ? new RegistryPrinter(device, "") : new RegistryPrinter(device.Substring(0, comma), device.Substring(comma + 1));
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached when the Device value is missing, empty or unreadable. A new PrinterSettings
            // names the system's default printer.
            return new RegistryPrinter(new PrinterSettings().PrinterName, "winspool");
        }

        /// <summary>Makes this printer the user's default printer.</summary>
        public void SetAsDefaultPrinter()
        {
            // CreateSubKey opens the key or creates it. "Name,Value" is written in the same form
            // GetDefaultPrinter splits, so the printer reads back unchanged. Unlike the readers,
            // registry errors here reach the caller.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(WindowsKey))
                key.SetValue("Device", Name + "," + Value);
        }
    }
}
