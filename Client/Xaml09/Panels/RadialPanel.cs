/*
 * Declares two attached properties, Degrees (double) and Level (int), that elements inside the
 * panel can carry. Both default to zero and use the static Get/Set pairs that XAML attached syntax
 * calls.
 */
namespace Xaml09.Panels
{
  public class RadialPanel : System.Windows.Controls.Panel
  {
    // attached dependency properties
    public static readonly System.Windows.DependencyProperty DegreesProperty =
      System.Windows.DependencyProperty.RegisterAttached("Degrees", typeof(double), typeof(RadialPanel), new System.Windows.PropertyMetadata(0d));
    /// <summary>
    /// Level is registered like Degrees, but as an int, so any value set for it must be a whole
    /// number.
    /// </summary>
    public static readonly System.Windows.DependencyProperty LevelProperty =
      System.Windows.DependencyProperty.RegisterAttached("Level", typeof(int), typeof(RadialPanel), new System.Windows.PropertyMetadata(0));

    // properties
    public static double GetDegrees(System.Windows.DependencyObject obj) { return (double)obj.GetValue(DegreesProperty); }
    public static void SetDegrees(System.Windows.DependencyObject obj, double value) { obj.SetValue(DegreesProperty, value); }
    public static int GetLevel(System.Windows.DependencyObject obj) { return (int)obj.GetValue(LevelProperty); }
    public static void SetLevel(System.Windows.DependencyObject obj, int value) { obj.SetValue(LevelProperty, value); }

    // constructor
    public RadialPanel() { }
  }
}
