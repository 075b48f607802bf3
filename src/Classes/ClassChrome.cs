/*
 * Wraps a Selenium-driven Chrome browser for a single site. Both constructors reduce the given URL
 * to its scheme and host, start ChromeDriver with 150-second implicit and page-load waits, and
 * wrap it in an event-firing driver. The two-argument constructor opens a local loading page whose
 * {UID} placeholder is replaced by a fresh GUID, then finds Chrome's native window by that GUID in
 * its title, so Hide and Show can toggle it through User32 ShowWindow. getValue reads element text
 * by id with a fallback, and Destroy quits the driver and sets it to null.
 */
using callalio.explorer.windows.Properties;
using System;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.Events;
using System.Diagnostics;
using OpenQA.Selenium.Interactions;
using System.Runtime.InteropServices;

namespace callalio.explorer.windows.Classes
{
    class ClassChrome
    {
        public IWebDriver driver;
        public EventFiringWebDriver firingDriver;
        public string URL;

        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;
        /// <summary>
        /// Native handle of this instance's Chrome window; 0 means not yet found, and Hide and Show
        /// leave the window alone while it stays 0.
        /// </summary>
        private int hWnd = 0;
        private bool isHidden = false;
        /// <summary>
        /// A new GUID per instance, used both as the temp file name and as the marker that
        /// identifies this instance's window by its title.
        /// </summary>
        private string UID;

        [DllImport("User32")]
        private static extern int ShowWindow(int hwnd, int nCmdShow);

        public ClassChrome(string iURL, int iDelay)
        {
            this.UID = Guid.NewGuid().ToString();

            ChromeOptions options = new ChromeOptions();
            ChromeDriverService service = ChromeDriverService.CreateDefaultService();
            service.HideCommandPromptWindow = !Settings.Default.ViewSeleniumCmd;

            this.URL = iURL;
            Uri u = new Uri(iURL);
            this.URL = u.Scheme + "://" + u.Host + "/";

            this.driver = new ChromeDriver(service, options);
            this.driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(150);
            this.driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(150);

            this.firingDriver = new EventFiringWebDriver(this.driver);
            this.firingDriver.Navigated += Navigated;

            // The returned string must parse as an absolute Uri for the navigation below to work.
            string loadingHTML = ClassGlobal.setTemp(UID + ".html", Resources.ChromeLoad.Replace("{UID}", UID));

            this.driver.Navigate().GoToUrl(new Uri(loadingHTML));

            // Runs after the loading page is shown, so the window title can already contain the
            // UID.
            this.setHwnd();
        }

        public ClassChrome(string iURL)
        {
            this.UID = Guid.NewGuid().ToString();

            ChromeOptions options = new ChromeOptions();
            ChromeDriverService service = ChromeDriverService.CreateDefaultService();
            if (!Settings.Default.ViewSeleniumCmd)
            {
                service.HideCommandPromptWindow = true;
            }

            this.URL = iURL;
            Uri u = new Uri(iURL);
            this.URL = u.Scheme + "://" + u.Host + "/";

            this.driver = new ChromeDriver(service, options);
            this.driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(150);
            this.driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(150);

            this.firingDriver = new EventFiringWebDriver(this.driver);
            this.firingDriver.Navigated += Navigated;

            // A failed first navigation quits the browser and driver it started.
            try { this.driver.Navigate().GoToUrl(this.URL); }
            catch (Exception) { this.driver.Quit(); throw; }
        }

        public void NavTo()
        {
            this.driver.Navigate().GoToUrl(this.URL);
        }

        public void Navigated(object sender, WebDriverNavigationEventArgs args)
        {
            MessageBox.Show("Hi");
        }

        public string getValue(string iId)
        {
            return this.getValue(iId, String.Empty);
        }

        /// <summary>
        /// Returns the text of the first element with the given id, or iDefault when none is found
        /// or the lookup fails.
        /// </summary>
        public string getValue(string iId,string iDefault)
        {
            // Starts as the default so any failure below leaves the fallback in place.
            string r = iDefault;
            try
            {
                // FindElements returns an empty list when nothing matches, so indexing [0] throws
                // and the catch keeps iDefault.
                IWebElement element = this.driver.FindElements(By.Id(iId))[0];
                r = element.Text;
            }
            catch (Exception)
            {
            }
            return r;
        }

        public bool setHwnd()
        {
            try
            {
                // The search runs once; a found handle is kept and later calls return true at
                // once.
                if (this.hWnd == 0)
                {
                    foreach (Process proc in Process.GetProcesses())
                    {
                        // Each process object is disposed when its turn ends, releasing its handle.
                        using (proc)
                        if (proc.ProcessName == "chrome")
                        {
                            if (0 < proc.MainWindowHandle.ToInt32())
                            {
                                string pTitle = proc.MainWindowTitle;
                                // Chrome titles its window as "<page title> - Google Chrome", so
                                // this matches only the window showing this instance's loading
                                // page.
                                if (pTitle == this.UID + " - Google Chrome")
                                {
                                    this.hWnd = proc.MainWindowHandle.ToInt32();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return false;
            }
            // True also when no window matched; only an exception yields false.
            return true;
        }

        public bool Hide()
        {
            try
            {
                if (this.hWnd != 0)
                {
                    ShowWindow(this.hWnd, SW_HIDE);
                    this.isHidden = true;
                }

                string cwh = this.driver.CurrentWindowHandle;
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        public bool Show()
        {
            try
            {
                if (this.hWnd != 0)
                {
                    ShowWindow(this.hWnd, SW_SHOW);
                    this.isHidden = false;
                }
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        public void Destroy(bool iDoClosing=false)
        {
            if (iDoClosing)
            {
                // Closes every window one by one before Quit ends the session.
                foreach (string handle in this.driver.WindowHandles)
                {
                    this.driver.SwitchTo().Window(handle);
                    this.driver.Close();
                }
            }
            this.driver.Quit();
            // Any later call that uses driver, including another Destroy, throws a
            // NullReferenceException.
            this.driver = null;
        }

        public void Dispose()
        {
            this.Destroy();
        }
    }
}
