/*
 * Collects facts about the running Windows system and turns them into HTTP identity strings for
 * map tile requests. IsAdministrator checks the current user's role on its own. MakeUserAgent
 * builds its text from GetWindowsVersion, Get32or64bit and GetWindowsBuildNr, so a change to any
 * of these changes the user agent too. MakeReferrer picks a fixed referrer from the same provider
 * index. The class keeps no state, and its methods can be called in any order.
 */
using System;
using GMap.NET;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Security.Principal;
using Microsoft.Win32;


namespace ValteLor
{
    /// <summary>
    /// System and environment helper functions
    /// </summary>
    public class SysTool
    {
        /// <summary>
        /// Returns true only if the current process token is in the built-in Administrators role.
        /// With UAC on, a member of that group who is running without elevation usually gets false.
        /// </summary>
        public static bool IsAdministrator()
        {
            // The identity wraps a Windows token handle, so the using block disposes it after the
            // role check.
            using (WindowsIdentity _identity = WindowsIdentity.GetCurrent())
            {
                WindowsPrincipal _principal = new WindowsPrincipal(_identity);
                return _principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
        }
        
        /// <summary>
        /// Make specific webserver useragent string
        /// </summary>
        public static string MakeUserAgent(int p_mapProviderIndex)
        {
            // The product name and version are joined with a slash. For example, "Name" and "1.2"
            // give "Name/1.2".
            string appName = velmelix.Program.ProductName + "/" + velmelix.Program.AppVersion;
            // Gives a bracketed system part. For example, product "Windows 10 Pro", a 64-bit OS
            // and version 10.0.19045 give "(Windows 10 Pro; 64 bits; 10.0 build 19045)". If
            // GetWindowsVersion returns null, concatenation treats it as empty, which leaves "(;
            // 64 bits; ...)".
            string windowsVersion = "(" + GetWindowsVersion() + "; " + Get32or64bit() + "; " + GetWindowsBuildNr() + ")";
            string output = "";
            // Every named web provider case gives the same "app (system)" order. Only FromFile and
            // unknown indices take the reversed "localhost (system) app" form. A new provider
            // value falls through to default until it gets its own case.
            switch (p_mapProviderIndex)
            {
                case (int)velmelix.MapProvider.MicrosoftMap: // 0
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.MicrosoftSatellite: // 1
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.MicrosoftHybrid: // 2
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.GoogleMap: // 3
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.GoogleSatellite: // 4
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.GoogleHybrid: // 5
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.GoogleTerrain: // 6
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.OpenStreetmap: // 9
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.OpenCycleMaps: // 10
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.OpenCycleTransport: // 11
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.BingMap: // 13
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.BingSatellite: // 14
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.BingHybrid: // 15
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.BingOSMap: // 16
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.CloudMadeStandard: // 17
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.ArcGIS_World_Topo_Map: // 19
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.ArcGIS_World_Street_Map: // 20
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.ArcGIS_World_Imagery: // 21
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.ArcGIS_World_Physical_Map: // 22
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.ArcGIS_World_Shaded_Relief: // 23
                    output = appName + " " + windowsVersion;
                    break;
                case (int)velmelix.MapProvider.YandexMap: // 50
                    output = appName + " " + windowsVersion;
                    break;
                // For a file source the string begins with "localhost" instead of the application
                // name.
                case (int)velmelix.MapProvider.FromFile: // 100
                    output = "localhost " + windowsVersion + " " + appName;
                    break;
                // Any index without a case, including negative ones, gets the same result as
                // FromFile.
                default:
                    output = "localhost " + windowsVersion + " " + appName;
                    break;
            }
            return output;
        }

        /// <summary>
        /// Make specific webserver referrer (website) string
        /// </summary>
        public static string MakeReferrer(int p_mapProviderIndex)
        {
            string output = "";
            // Every named web provider gets an empty referrer. FromFile gets "localhost", and any
            // index without a case gets "Mozilla/5.0", so an unknown index never gives an empty
            // string here.
            switch (p_mapProviderIndex)
            {
                case (int)velmelix.MapProvider.MicrosoftMap: // 0
                    output = "";
                    break;
                case (int)velmelix.MapProvider.MicrosoftSatellite: // 1
                    output = "";
                    break;
                case (int)velmelix.MapProvider.MicrosoftHybrid: // 2
                    output = "";
                    break;
                case (int)velmelix.MapProvider.GoogleMap: // 3
                    output = "";
                    break;
                case (int)velmelix.MapProvider.GoogleSatellite: // 4
                    output = "";
                    break;
                case (int)velmelix.MapProvider.GoogleHybrid: // 5
                    output = "";
                    break;
                case (int)velmelix.MapProvider.GoogleTerrain: // 6
                    output = "";
                    break;
                case (int)velmelix.MapProvider.OpenStreetmap: // 9
                    output = "";
                    break;
                case (int)velmelix.MapProvider.OpenCycleMaps: // 10
                    output = "";
                    break;
                case (int)velmelix.MapProvider.OpenCycleTransport: // 11
                    output = "";
                    break;
                case (int)velmelix.MapProvider.BingMap: // 13
                    output = "";
                    break;
                case (int)velmelix.MapProvider.BingSatellite: // 14
                    output = "";
                    break;
                case (int)velmelix.MapProvider.BingHybrid: // 15
                    output = "";
                    break;
                case (int)velmelix.MapProvider.BingOSMap: // 16
                    output = "";
                    break;
                case (int)velmelix.MapProvider.CloudMadeStandard: // 17
                    output = "";
                    break;
                case (int)velmelix.MapProvider.ArcGIS_World_Topo_Map: // 19
                    output = "";
                    break;
                case (int)velmelix.MapProvider.ArcGIS_World_Street_Map: // 20
                    output = "";
                    break;
                case (int)velmelix.MapProvider.ArcGIS_World_Imagery: // 21
                    output = "";
                    break;
                case (int)velmelix.MapProvider.ArcGIS_World_Physical_Map: // 22
                    output = "";
                    break;
                case (int)velmelix.MapProvider.ArcGIS_World_Shaded_Relief: // 23
                    output = "";
                    break;
                case (int)velmelix.MapProvider.YandexMap: // 50
                    output = "";
                    break;
                case (int)velmelix.MapProvider.FromFile: // 100
                    output = "localhost";
                    break;
                default:
                    output = "Mozilla/5.0";
                    break;
            }
            return output;
        }

        /// <summary>
        /// Read windows version from registry
        /// </summary>
        public static string GetWindowsVersion()
        {
            string output;
            try
            {
                // Reads from the 64/32-bit shared CurrentVersion key under HKLM. If the key is
                // missing, OpenSubKey returns null, and the next line then throws, so the catch
                // falls back to "Windows NT".
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion");
                // Registry value names are not case-sensitive, so "productName" matches the
                // ProductName value. If the value is absent, GetValue returns null and no
                // exception is thrown, so the method returns null rather than the fallback.
                output = (string)rk.GetValue("productName");
            }
            catch
            {
                output = "Windows NT";
            }
            return output;
        }
        /// <summary>
        /// Check 32 / 64 bit environment
        /// </summary>
        public static string Get32or64bit()
        {
            // Checks the operating system, not the process. A 32-bit process on 64-bit Windows
            // still reports "64 bits".
            if (Environment.Is64BitOperatingSystem)
            {
                return "64 bits";
            }
            return "32 bits";
        }
        /// <summary>
        /// Get windows build number
        /// </summary>
        public static string GetWindowsBuildNr()
        {
            // Formats the version as "Major.Minor build Build". For example, version 10.0.19045
            // gives "10.0 build 19045". The revision number is left out.
            return Environment.OSVersion.Version.Major.ToString() + "." + Environment.OSVersion.Version.Minor.ToString() + " build " + Environment.OSVersion.Version.Build.ToString();
        }

    } // end of SysTool class
}
