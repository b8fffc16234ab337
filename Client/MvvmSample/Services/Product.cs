/*
 * The name and decimal price of a product; ProductDataService fills both from XML attributes.
 */
namespace MvvmSample.Services
{
    public class Product
    {
        public string Name { get; set; }

        public decimal Price { get; set; }
    }
}
