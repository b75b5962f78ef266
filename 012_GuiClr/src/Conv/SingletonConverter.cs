/*
 * Gives each converter type one lazily created, shared instance, reachable as Instance from XAML;
 * each closed generic type has its own static field.
 */
using System.Windows.Data;

namespace GuiClr.Conv
{
  public class SingletonConverter<T> where T : IValueConverter, new()
  { 
    private static IValueConverter ms_instance;
    public static IValueConverter Instance
    {
      get { return ms_instance ?? (ms_instance = new T()); }
    }
  }

  public class SingletonMultiConverter<T> where T : IMultiValueConverter, new()
  { 
    private static IMultiValueConverter ms_instance;
    public static IMultiValueConverter Instance
    {
      get { return ms_instance ?? (ms_instance = new T()); }
    }
  }
}
