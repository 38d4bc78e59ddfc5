// Stand-in for the DotNetSeleniumExtras.WaitHelpers package, which NuGet does not serve here.
using System;
using OpenQA.Selenium;

namespace SeleniumExtras.WaitHelpers
{
    public static class ExpectedConditions
    {
        // WebDriverWait.Until ignores NotFoundException, so this polls until the element exists.
        public static Func<IWebDriver, IWebElement> ElementExists(By locator)
        {
            return driver => driver.FindElement(locator);
        }
    }
}
