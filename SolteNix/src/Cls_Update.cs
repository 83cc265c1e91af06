/*
 * Checks a stored license key against a fixed key, then reads version text or downloads zip
 * packages over HTTPS for several products. AddLicense puts the key in a static field that
 * Get_Version compares before any request, so AddLicense must be called first; DownloadURL does no
 * check. The public fields pair each product's package URL with its version page and file names,
 * and downloads are saved beside the running executable.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;

namespace SolteNix
{
    public  class Cls_Update
    {
        /// <summary>
        /// Set only by AddLicense and null until then, so Get_Version refuses every request before
        /// that call.
        /// </summary>
        private static string licenseKey = null;
        private static string apiLicenseKey = "YOUR_API_LICENSE_KEY";
        /// <summary>
        /// One client shared by every DownloadURL call, so its event subscriptions last between
        /// calls.
        /// </summary>
        private static WebClient wc = new WebClient();
        public static string evrotoURL = "https://updates.example/files/versions/EvroTo.zip";
        public static string evrotoVersionURL = "https://updates.example/files/versions/EvroTo_Version.html";
        public static string evrotoFile = "EvroTo.zip";

        public static string evrotoAPIURL = "https://updates.example/files/versions/EvroTo_API.zip";
        public static string evrotoAPIVersionURL = "https://updates.example/files/versions/EvroTo_API_Version.html";
        public static string evrotoAPIFile = "EvroTo_API.zip";

        public static string evrotoExpressURL = "https://updates.example/files/versions/EvroTo_Express.zip";
        public static string evrotoExpressVersionURL = "https://updates.example/files/versions/EvroTo_Express_Version.html";
        public static string evrotoExpressFile = "EvroTo_Express.zip";
        public static string evrotoEXEFile = "EvroTo.exe";

        public static string gatewayURL = "https://updates.example/files/versions/Gateway_Server.zip";
        public static string gatewayVersionURL = "https://updates.example/files/versions/Gateway_Server_Version.html";
        public static string gatewayFile = "Gateway_Server.zip";
        public static string gatewayEXEFile = "Gateway_Server.exe";

        public static string gatewaySolutionURL = "https://updates.example/files/versions/Gateway_Solution.zip";
        public static string gatewaySolutionVersionURL = "https://updates.example/files/versions/Gateway_Solution_Version.html";
        public static string gatewaySolutionFile = "Gateway_Solution.zip";
        public static string gatewaySolutionEXEFile = "Gateway_Solution.exe";

        public static string SolteNix_APP = "SolteNix_APP.exe";


        public static void AddLicense(string licenseKey) => Cls_Update.licenseKey = licenseKey;

        /// <summary>
        /// Validates without storing anything: a null argument falls back to the key given to
        /// AddLicense, and a mismatch throws.
        /// </summary>
        public Cls_Update(string licenseKey)
        {
            if ((licenseKey ?? Cls_Update.licenseKey) != apiLicenseKey)
                throw new Exception("Invalid License Key");
        }

        public static string Get_Version(string url)
        {
            if (apiLicenseKey != Cls_Update.licenseKey)
            {
                MessageBox.Show("Invalid SolteNix Lib License Key");

                return "";
            }
            else
            {
                string html = "";
                var uri = new Uri(url);
                // Forces TLS 1.2 for the whole process before connecting; a failed request throws
                // from OpenRead to the caller.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (WebClient wc = new WebClient())
                {
                    // Disposing the reader below also closes this stream, and the whole response
                    // body is returned as the version text.
                    Stream stream = wc.OpenRead(uri);
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        html = sr.ReadToEnd();
                    }
                }
                return html;
            }
        }



        public static void DownloadURL(string url)
        {
            // Saves under the URL's own file name next to the executable, e.g. evrotoURL becomes
            // StartupPath\EvroTo.zip; an existing copy is deleted first.
            string NewFile = Application.StartupPath + @"\" + Path.GetFileName(url);
            if (System.IO.File.Exists(NewFile))
                System.IO.File.Delete(NewFile);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Removing before adding keeps a single subscription on the shared client however
            // often this runs.
            wc.DownloadProgressChanged -= wc_DownloadProgressChanged;
            wc.DownloadProgressChanged += wc_DownloadProgressChanged;
            // Blocks until the file is written, and download errors throw to the caller.
            wc.DownloadFile(url, NewFile);

        }

        private static void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
           
            
        }
    }
}
