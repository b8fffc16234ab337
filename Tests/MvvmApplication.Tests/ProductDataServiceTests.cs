/*
 * Checks that loading products fills a non-empty Products list. The asserts run inside the
 * ProductsLoaded handler, which is subscribed before LoadProducts is called so the event cannot be
 * missed.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvvmSample.Services;
using Microsoft.Silverlight.Testing;

namespace MvvmApplication.Tests
{
    [TestClass]
    public class ProductDataServiceTests : SilverlightTest
    {
        /// <summary>
        /// Marked asynchronous so the test stays open until the handler calls EnqueueTestComplete,
        /// rather than ending when the method returns.
        /// </summary>
        [TestMethod]
        [Asynchronous]
        public void TestProductServiceCallReturnsData()
        {
            // Arrange
            var service = new ProductDataService();

            // Subscribe to event
            service.ProductsLoaded += (s, e) =>
            {
                // Assert
                Assert.IsNotNull(service.Products);
                Assert.IsTrue(service.Products.Count > 0);

                // Document we are finished
                EnqueueTestComplete();
            };

            // Act
            service.LoadProducts();
        }
    }
}
