/*
 * Code-behind for the root page, whose constructor only loads its XAML content.
 */
namespace Xaml09
{
  public partial class MainPage : System.Windows.Controls.UserControl
  {
    // constructor
    public MainPage()
    {
      InitializeComponent();
    }
  }
}
