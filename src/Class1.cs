/*
 * Runs NUnit browser tests in Chrome against a demo web application, checking page identity and
 * driving form controls such as text boxes, checkboxes, radio buttons, alerts and drop-downs.
 * SetUp starts a fresh maximized Chrome window before each test, and TearDown closes it
 * afterwards, so tests share no browser state. Several tests depend on the page building the day
 * list only after a month is chosen. The WebDriverExtensions helper adds an optional wait to
 * element lookup, and the last test checks how it behaves.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using NUnit.Framework;

namespace Test02
{
    public static class WebDriverExtensions
    {
        /// <summary>
        /// With a positive timeout, WebDriverWait retries the lookup until it succeeds, ignoring
        /// not-found errors, and throws WebDriverTimeoutException once the time runs out. With zero
        /// or a negative value, it makes one immediate lookup that throws NoSuchElementException if
        /// nothing matches.
        /// </summary>
        public static IWebElement FindElement(this IWebDriver driver, By by, int timeoutInSeconds)
        {
            if (timeoutInSeconds > 0)
            {
                var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(timeoutInSeconds));
                return wait.Until(drv => drv.FindElement(by));
            }
            return driver.FindElement(by);
        }
    }

    public class UnitTest1
    {
        private IWebDriver driver;

        [SetUp]
        public void Setup()
        {
            var options = new OpenQA.Selenium.Chrome.ChromeOptions();
            // Reads a comma-separated list of Chrome switches from the test run parameters. Empty
            // entries are dropped, so the default empty string adds no arguments.
            options.AddArguments(TestContext.Parameters.Get("ChromeArguments", "").Split(',', StringSplitOptions.RemoveEmptyEntries));
            driver = new OpenQA.Selenium.Chrome.ChromeDriver(options);
            driver.Manage().Window.Maximize();
        }

        [TearDown]
        public void TearDown()
        {
            // Keeps the browser open for three seconds after each test before closing it.
            System.Threading.Thread.Sleep(3000);
            driver.Dispose();
            driver.Quit();
        }
        [Test]
        public void DemoPage()
        {
            driver.Navigate().GoToUrl("https://aspnetcoredemo.azurewebsites.net/");
            Assert.That(driver.Url, Is.EqualTo("https://aspnetcoredemo.azurewebsites.net/"));
            Assert.That(driver.Title, Is.EqualTo("Home page - ASP.NET Core Demo"));
        }

        [Test]
        public void TextBox()
        {
            driver.Navigate().GoToUrl("https://aspnetcoredemo.azurewebsites.net/AJAX");
            IWebElement AjaxUserName = driver.FindElement(By.Id("User"));
            AjaxUserName.Clear();
            AjaxUserName.SendKeys("demo.user");
        }

        [Test]
        public void CheckBox()
        {
            driver.Navigate().GoToUrl("https://aspnetcoredemo.azurewebsites.net/AJAX");
            IWebElement AjaxchbLocal = driver.FindElement(By.Id("UseLocalName"));
            AjaxchbLocal.Click();
        }

        [Test]
        public void RadioButton()
        {
            driver.Navigate().GoToUrl("https://aspnetcoredemo.azurewebsites.net/AJAX");
            IWebElement AjaxGender = driver.FindElement(By.XPath("//*[@id=\"Gender\"]/input[2]"));
            AjaxGender.Click();
        }

        [Test]
        public void Button()
        {
            driver.Navigate().GoToUrl("https://aspnetcoredemo.azurewebsites.net/AJAX");
            IWebElement Ajaxsubmitbtn = driver.FindElement(By.Id("Submit"));
            Ajaxsubmitbtn.Submit();
            // SwitchTo().Alert() throws if no alert is open yet, so the pause gives the submit
            // time to raise one.
            System.Threading.Thread.Sleep(1000);
            driver.SwitchTo().Alert().Accept();
        }

        [Test]
        public void ComboBox()
        {
            driver.Navigate().GoToUrl("https://aspnetcoredemo.azurewebsites.net/AJAX");
            System.Threading.Thread.Sleep(1000);
            IWebElement AjaxCountry = driver.FindElement(By.Id("Country"));
            SelectElement countryDropDown = new SelectElement(AjaxCountry);
            countryDropDown.SelectByText("China");

        }

        [Test]
        public void LeapYear()
        {
            int totaldays;
            driver.Navigate().GoToUrl("https://aspnetcoredemo.azurewebsites.net/AJAX");

            var Year = new SelectElement(driver.FindElement(By.Id("Years")));
            Year.SelectByText("2012");

            var Month = new SelectElement(driver.FindElement(By.Id("Months")));
            // Index 1 is the second option. Choosing a month is what causes the day drop-down to
            // appear, so the wait below covers the time it takes to be added.
            Month.SelectByIndex(1);

            var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(10));
            wait.Until(ExpectedConditions.ElementExists(By.XPath("//*[@id=\"tdDays\"]/select")));

            var Day = new SelectElement(driver.FindElement(By.XPath("//*[@id=\"tdDays\"]/select")));
            Day.SelectByIndex(11);
            totaldays = Day.Options.Count();
            // 2012 is a leap year, so the second month is expected to list 29 days, one option
            // each.
            Assert.That(totaldays, Is.EqualTo(29));
        }

        [Test]
        public void FindElementWithTimeout()
        {
            driver.Navigate().GoToUrl("https://aspnetcoredemo.azurewebsites.net/AJAX");
            By days = By.XPath("//*[@id=\"tdDays\"]/select");
            // No month is chosen yet, so the day list is absent. A zero timeout fails at once, and
            // a one-second timeout ends in a wait timeout.
            Assert.Throws<NoSuchElementException>(() => driver.FindElement(days, 0));
            Assert.Throws<WebDriverTimeoutException>(() => driver.FindElement(days, 1));

            new SelectElement(driver.FindElement(By.Id("Months"))).SelectByIndex(1);
            // Once a month is selected, the ten-second wait finds the day list.
            Assert.That(driver.FindElement(days, 10).TagName, Is.EqualTo("select"));
        }
    }
}
