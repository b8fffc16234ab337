using System.Windows.Controls;
using System.Windows.Navigation;

namespace CustomerModule.Views
{
    public partial class CustomerList : Page
    {
        public CustomerList()
        {
            // Loads the XAML markup; named elements stay null until this runs.
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }
}
