/*
 * Requests pages from the test server and checks the example page's markup. Get returns the
 * response even for error status codes, because GetResponse throws WebException for them and the
 * response is taken from the exception.
 */
using System.Net;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests
{
    [TestClass]
    public class PageTests
    {
        static HttpWebResponse Get(string page)
        {
            try { return (HttpWebResponse)WebRequest.Create(Server.Address("") + page).GetResponse(); }
            catch (WebException e) { return (HttpWebResponse)e.Response; }
        }

        [TestMethod]
        public void ExamplePageIsRenderedWithItsHeadAndSilverlightObject()
        {
            // A missing page must come back as 404 instead of an exception.
            Assert.AreEqual(HttpStatusCode.NotFound, Get("ClientBin/no-such-page.aspx").StatusCode);
            var response = Get("ClientBin/example-page.aspx");
            Assert.AreEqual(HttpStatusCode.OK, response.StatusCode);
            var page = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();
            StringAssert.Contains(page, "<head id=\"Head1\">");
            StringAssert.Contains(page, "<param name=\"source\" value=\"ClientBin/PaintEllipse.xap\" />");
        }
    }
}
