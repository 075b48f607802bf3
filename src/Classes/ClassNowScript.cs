/*
 * Drives a Chrome browser through Selenium against one site. The constructor starts the driver,
 * reduces the given address to its scheme and host, and opens it. Start then runs a script by
 * loading the page named in the ScriptPage setting in the first browser window, filling its
 * "script" field, clicking "runscript" and returning the first pre element's text together with
 * the whole page source. GoToTable opens a further window on a table list page, Hide toggles the
 * visibility of Chrome windows through the Win32 ShowWindow call, and Destroy or Dispose quits the
 * driver, after which driver is null and no other method can be used.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft;
using System.Web;
using System.Diagnostics;

using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.IE;
using OpenQA.Selenium.Support.Events;
using System.Runtime.InteropServices;

namespace callalio.explorer.windows.Classes
{
    public class ClassNowScript
    {
        public IWebDriver driver;
        public EventFiringWebDriver firingDriver;
        public string URL;

        [DllImport("User32", EntryPoint = "ShowWindow")]
        static extern int ShowWindow(int hwnd, int nCmdShow);

        /// <summary>
        /// Standard ShowWindow commands: 0 hides the window, and 5 shows it at its current size and
        /// position.
        /// </summary>
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;

        /// <summary>
        /// hWnd keeps the handle that Hide hid last, and isHidden records which way the next call
        /// toggles.
        /// </summary>
        int hWnd;
        Boolean isHidden = false;

        public ClassNowScript(string iURL)
        {
            ChromeOptions iOptions = new ChromeOptions();
            ChromeDriverService iService = OpenQA.Selenium.Chrome.ChromeDriverService.CreateDefaultService();
            if (!Properties.Settings.Default.ViewSeleniumCmd) {
                iService.HideCommandPromptWindow = true;
            }

            URL = iURL;
            Uri iUri = new Uri(iURL);
            URL = string.Format("{0}://{1}/", iUri.Scheme, iUri.Host);

            driver = new ChromeDriver(iService, iOptions);
            // These waits let element lookups and page loads block for up to 150 seconds before
            // failing.
            driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(150);
            driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(150);

            firingDriver = new EventFiringWebDriver(driver);
            firingDriver.Navigated += Navigated;


            // A failed first navigation quits the browser and driver it started.
            try { driver.Navigate().GoToUrl(URL); }
            catch (Exception) { driver.Quit(); throw; }
        }

        public void Navigated(object sender, WebDriverNavigationEventArgs args)
        {
            MessageBox.Show("Hi");
        }

        public string getValue(string iId)
        {
            return getValue(iId, string.Empty);
        }

        /// <summary>
        /// Returns iDefault if no element has that id or reading it fails.
        /// </summary>
        public string getValue(string iId, string iDefault)
        {
            string iValue = iDefault;
            try
            {
                // FindElements returns an empty list when nothing matches, after waiting out the
                // implicit wait; indexing that list then throws, and the catch turns this into the
                // default.
                IWebElement iSTDout = driver.FindElements(By.Id(iId))[0];
                iValue = iSTDout.Text;
            }
            catch (Exception) { }
            return iValue;
        }

        /// <summary>
        /// Returns true only when the script was submitted and a pre element was read; any
        /// exception comes back through oErrOut with false, and a hidden script field gives false
        /// with oErrOut null.
        /// </summary>
        public bool Start(string iScript, out string oLog, out String oLogPlain, out Exception oErrOut)
        {
            oLog = string.Empty;
            oLogPlain = string.Empty;
            oErrOut = null;
            try
            {
                try
                {
                    // The script runs in the first window; if the current window was closed,
                    // reading its handle throws, and the catch moves to the first remaining window
                    // and reloads the base address.
                    if (driver.CurrentWindowHandle != driver.WindowHandles.First())
                    {
                        driver.SwitchTo().Window(driver.WindowHandles.First());
                    }
                }
                catch (Exception iException)
                {
                    if (0 < driver.WindowHandles.Count)
                    {
                        driver.SwitchTo().Window(driver.WindowHandles.First());
                    }
                    driver.Navigate().GoToUrl(URL);
                }

                Uri iUri = new Uri(driver.Url.ToString());
                string iScriptURL = string.Format("{0}://{1}/{2}", iUri.Scheme, iUri.Host, Properties.Settings.Default.ScriptPage);

                driver.Navigate().GoToUrl(iScriptURL);

                // With the implicit wait at zero, a missing script field throws at once instead of
                // after 150 seconds; the waits are set back only when the field is displayed, so a
                // hidden field leaves them at zero for later calls.
                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(0);
                if (driver.FindElement(By.Name("script")).Displayed)
                {
                    driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(150);
                    driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(150);

                    var iInput = driver.FindElement(By.Name("script"));
                    var iSubmit = driver.FindElement(By.Name("runscript"));

                    if (iInput != null && iSubmit != null)
                    {
                        iInput.Clear();
                        iInput.SendKeys(iScript);
                        iSubmit.Click();
                        // After the click, this waits up to the implicit wait for the result's pre
                        // element; its text becomes the plain log, and the full page source
                        // becomes the other log.
                        var iElement = driver.FindElement(By.TagName("pre"));
                        oLogPlain = iElement.Text;
                        oLog = driver.PageSource;

                        return true;
                    }
                }
            }
            catch (Exception iException)
            {
                oErrOut = iException;
                return false;
            }
            return false;
        }

        public bool GoToTable(string iTable)
        {
            try
            { 
                string iScript = "window.open();";
                ((IJavaScriptExecutor)driver).ExecuteScript(iScript);
                driver.SwitchTo().Window(driver.WindowHandles.Last());
                string iTableURL = string.Format("{0}{1}_list.do", URL, iTable);
                driver.Navigate().GoToUrl(iTableURL);
            }
            catch (Exception iException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Showing restores only the one handle kept in hWnd; hiding walks every process named
        /// "chrome", not only the one this driver started, hides each main window and keeps the
        /// last handle. Any exception returns false and leaves isHidden unchanged.
        /// </summary>
        public bool Hide()
        {
            try
            {
                if (isHidden)
                {

                    ShowWindow(hWnd, SW_SHOW);
                    this.hWnd = 0;
                }
                else
                {
                    Process[] iAuxProcesses = Process.GetProcesses();
                    
                    foreach (Process iProcess in iAuxProcesses)
                    {
                        if (iProcess.ProcessName == "chrome")
                        {
                            if (0 < iProcess.MainWindowHandle.ToInt32()) {
                                this.hWnd = iProcess.MainWindowHandle.ToInt32();
                                ShowWindow(hWnd, SW_HIDE);
                            }
                        }
                    }
                }
                isHidden = !isHidden;
            }
            catch (Exception iException)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// With iDoClosing, each window is switched to and closed first, with errors ignored; Quit
        /// then always runs and driver is cleared, so a second call throws on the null driver.
        /// </summary>
        public void Destroy(bool iDoClosing = false)
        {
            if (iDoClosing)
            {
                try
                {
                    foreach (string winHandle in driver.WindowHandles)
                    {
                        driver.SwitchTo().Window(winHandle);
                        driver.Close();
                    }
                }
                catch (Exception) { }
            }

            driver.Quit();
            driver = null;
        }

        /// <summary>
        /// Releases the browser without closing its windows one by one.
        /// </summary>
        public void Dispose()
        {
            Destroy();
        }

    }

}
