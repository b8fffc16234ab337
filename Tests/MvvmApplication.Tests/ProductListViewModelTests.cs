/*
 * Verifies that SelectedProduct returns the exact instance assigned to it, checking reference
 * identity rather than equality.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvvmSample.Services;
using MvvmSample.ViewModels;

namespace MvvmApplication.Tests
{
    [TestClass]
    public class ProductListViewModelTests
    {
        [TestMethod]
        public void SelectedProductCanBeSetAndRetrieved()
        {
            // Arrange
            var viewModel = new ProductListViewModel();
            // A default product is enough, since AreSame compares references, not property values.
            var product = new Product();

            // Act
            viewModel.SelectedProduct = product;

            // Assert
            Assert.AreSame(product, viewModel.SelectedProduct);
        }
    }
}
