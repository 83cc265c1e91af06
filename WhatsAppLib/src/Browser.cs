/*
 * One Chromium session driven through ChromeDriver, on its own profile folder so each channel
 * keeps its login. Find polls for an element and calls Interrupt between polls, so a paused or
 * stopped Messenger acts while it waits. InjectModuleRaid loads the library's client script
 * (ClientScript.js, embedded) that defines window.client for WhatsappWrapper. A profile folder can
 * be open in one browser only, so opening it again closes the browser that had it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;

namespace WhatsAppLib
{
    public class Browser : IDisposable
    {
        private static readonly System.Collections.Generic.Dictionary<string, Browser> openProfiles = new System.Collections.Generic.Dictionary<string, Browser>();
        private readonly string profile;

        public IWebDriver Driver { get; private set; }
        public IJavaScriptExecutor JSExecutor => (IJavaScriptExecutor)Driver;
        /// <summary>
        /// The browser's own process, found as the driver's child; null when it cannot be found.
        /// </summary>
        public Process Process { get; private set; }
        /// <summary>
        /// Called between polls; it may block (pause) or throw OperationCanceledException (stop).
        /// </summary>
        public Action Interrupt { get; set; }

        public Browser(string profilePath, string proxyAddress) : this(profilePath, proxyAddress, false, false, false)
        {
        }

        /// <summary>
        /// The profile path is taken relative to the program's folder and may use "\" as the
        /// callers write it. A proxy address, when given, is handed to the browser.
        /// </summary>
        public Browser(string profilePath, string proxyAddress, bool hide, bool maximize, bool headless)
        {
            var options = new ChromeOptions();
            options.UseSpecCompliantProtocol = true;
            if (File.Exists("/usr/bin/chromium"))
                options.BinaryLocation = "/usr/bin/chromium";
            if (!string.IsNullOrEmpty(profilePath))
            {
                profile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, profilePath.Replace('\\', Path.DirectorySeparatorChar)));
                options.AddArgument("--user-data-dir=" + profile);
                Browser previous;
                lock (openProfiles)
                    openProfiles.TryGetValue(profile, out previous);
                previous?.Dispose();
            }
            if (!string.IsNullOrEmpty(proxyAddress))
                options.AddArgument("--proxy-server=" + proxyAddress);
            if (headless)
                options.AddArgument("--headless");
            if (maximize)
                options.AddArgument("--start-maximized");
            options.AddArguments("--no-sandbox", "--disable-dev-shm-usage", "--no-first-run", "--disable-background-networking",
                "--disable-component-update", "--disable-sync", "--disable-quic");

            string driverFolder = File.Exists("/usr/bin/chromedriver") ? "/usr/bin" : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chromedriver");
            var service = ChromeDriverService.CreateDefaultService(driverFolder);
            service.HideCommandPromptWindow = true;
            service.SuppressInitialDiagnosticInformation = true;
            Driver = new ChromeDriver(service, options, TimeSpan.FromMinutes(3));
            Process = FindChildProcess(service.ProcessId);
            if (profile != null)
                lock (openProfiles)
                    openProfiles[profile] = this;
            if (hide)
                Hide();
        }

        private static Process FindChildProcess(int parentId)
        {
            try
            {
                foreach (string stat in Directory.GetDirectories("/proc").Select(d => Path.Combine(d, "stat")).Where(File.Exists))
                {
                    // Fields after the command name: state, then the parent id.
                    string[] fields = File.ReadAllText(stat).Split(')').Last().Trim().Split(' ');
                    if (fields[1] == parentId.ToString())
                        return Process.GetProcessById(int.Parse(Path.GetFileName(Path.GetDirectoryName(stat))));
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Polls every 200 ms until the locator matches, inside parent when given, and returns the
        /// first match; throws NoSuchElementException once timeoutInSeconds have passed. Interrupt
        /// is called before each poll; checkInterrupt false keeps it out of this wait.
        /// </summary>
        public IWebElement Find(By by, IWebElement parent = null, int timeoutInSeconds = 10, bool checkInterrupt = true)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                if (checkInterrupt)
                    Interrupt?.Invoke();
                var found = parent == null ? Driver.FindElements(by) : parent.FindElements(by);
                if (found.Count > 0)
                    return found[0];
                if (watch.Elapsed.TotalSeconds >= timeoutInSeconds)
                    throw new NoSuchElementException("Not found in " + timeoutInSeconds + "s: " + by);
                Thread.Sleep(200);
            }
        }

        public void Click(By by, int timeoutInSeconds)
        {
            Find(by, null, timeoutInSeconds).Click();
        }

        /// <summary>
        /// Inserts the text at the caret as typed text, so line breaks become new lines in the box
        /// and never reach it as the Enter key that would send.
        /// </summary>
        public void SetText(IWebElement element, string text)
        {
            JSExecutor.ExecuteScript("arguments[0].focus(); document.execCommand('insertText', false, arguments[1]);", element, text ?? "");
        }

        public T WaitUntil<T>(Func<IWebDriver, T> condition, int timeoutInSeconds)
        {
            return new WebDriverWait(Driver, TimeSpan.FromSeconds(timeoutInSeconds)).Until(condition);
        }

        /// <summary>
        /// Runs the library's client script in the page; it can run again after every page load.
        /// </summary>
        public void InjectModuleRaid()
        {
            using (var stream = typeof(Browser).Assembly.GetManifestResourceStream("WhatsAppLib.ClientScript.js"))
            using (var reader = new StreamReader(stream))
                JSExecutor.ExecuteScript(reader.ReadToEnd());
        }

        public void Hide()
        {
            Driver.Manage().Window.Minimize();
        }

        public void Dispose()
        {
            var driver = Driver;
            Driver = null;
            if (profile != null)
                lock (openProfiles)
                    if (openProfiles.TryGetValue(profile, out Browser holder) && holder == this)
                        openProfiles.Remove(profile);
            try
            {
                driver?.Quit();
            }
            catch (Exception)
            {
            }
        }
    }
}
