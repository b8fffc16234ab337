/*
 * Holds the product selected in a list as a plain settable property, with no change notification.
 */
using MvvmSample.Services;

namespace MvvmSample.ViewModels
{
    public class ProductListViewModel
    {
        public Product SelectedProduct { get; set; }
    }
}
