using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace MvvmSample.Services
{
    public class ProductDataService
    {
        public event EventHandler ProductsLoaded;

        public ObservableCollection<Product> Products { get; private set; }

        // Loads the products in the background from the data file that ships with the application;
        // ProductsLoaded is raised on the thread that asked for them, once Products is filled.
        public void LoadProducts()
        {
            // Captured on the calling thread, so the completion is posted back to that thread's
            // synchronization context rather than the pool thread.
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            Task.Run(() =>
            {
                XElement data;
                // The name must match the embedded resource exactly; an exception here ends the
                // task and ProductsLoaded is never raised.
                using (var stream = typeof(ProductDataService).Assembly.GetManifestResourceStream("Products.xml"))
                    data = XElement.Load(stream);
                var products = new ObservableCollection<Product>(data.Elements("Product").Select(p => new Product
                {
                    Name = (string)p.Attribute("Name"),
                    Price = decimal.Parse((string)p.Attribute("Price"), CultureInfo.InvariantCulture)
                }));
                operation.PostOperationCompleted(state =>
                {
                    // Products stays null until this runs and is replaced whole, so consumers
                    // should read it after ProductsLoaded.
                    Products = products;
                    if (ProductsLoaded != null)
                        ProductsLoaded(this, EventArgs.Empty);
                }, null);
            });
        }
    }
}
