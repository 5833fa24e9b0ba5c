namespace Agilent.SignalStudio.EmergingComms.N7615
{
  /// <summary>
  /// Stand-in for the application: opens a bare main window.
  /// </summary>
  public class N7615API
  {
    /// <summary>
    /// How the application runs.
    /// </summary>
    public enum ApplicationMode
    {
      /// <summary>On this machine.</summary>
      Local
    }

    /// <summary>
    /// Creates the application in the given mode.
    /// </summary>
    public N7615API(ApplicationMode mode)
    {
    }

    /// <summary>
    /// Returns the program's main window.
    /// </summary>
    public System.Windows.Forms.Form GetMainWindow()
    {
      return new System.Windows.Forms.Form { Text = System.Windows.Forms.Application.ProductName };
    }
  } // class
} // ns
