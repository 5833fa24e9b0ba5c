namespace Agilent.SignalStudio.EmergingComms.Component
{
  /// <summary>
  /// Names the program's export files.
  /// </summary>
  public class SwapperFileNameGenerator
  {
    /// <summary>
    /// Marks the program's export file names; leftovers holding it are deleted at start.
    /// </summary>
    public const string _exportIdString = "ECExport~";
  } // class
} // ns
