/*
 * Runs the built program as a child process whose temp folder is a fresh directory seeded with
 * three empty files, two holding the export marker. It then waits until only the unmarked file
 * remains and checks that the process is still running. Cleanup stops the process and deletes the
 * directory.
 */
namespace Agilent.SignalStudio.EmergingComms.Tests
{
  /// <summary>
  /// Starts the built program as its own process.
  /// </summary>
  public class AppMainTests
  {
    /// <summary>
    /// The first copy deletes leftover export files, keeps other files and opens its main window.
    /// </summary>
    [Xunit.Fact]
    public void StartDeletesLeftoversAndOpensMainWindow()
    {
      string id = Component.SwapperFileNameGenerator._exportIdString;
      string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString());
      System.IO.Directory.CreateDirectory(dir);
      // The marker sits at the start of one name and the end of another, so both positions must be
      // deleted.
      string[] files = { dir + "/other", dir + "/" + id + "a", dir + "/b" + id };
      foreach (string file in files)
      {
        System.IO.File.WriteAllText(file, "");
      }
      System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("mono", typeof(AppMain).Assembly.Location) { UseShellExecute = false };
      // The child resolves its temp path from this variable, so startup cleanup sees only this
      // directory.
      info.EnvironmentVariables["TMPDIR"] = dir;
      using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(info))
      {
        try
        {
          // Polls at most 100 times, 100 ms apart, which is about ten seconds, and stops once a
          // single file is left.
          for (int i = 0; i < 100 && System.IO.Directory.GetFiles(dir).Length > 1; i++)
          {
            System.Threading.Thread.Sleep(100);
          }
          // The extra second lets a failing start exit before the process is checked.
          System.Threading.Thread.Sleep(1000);
          Xunit.Assert.Equal(new[] { files[0] }, System.IO.Directory.GetFiles(dir));
          Xunit.Assert.False(process.HasExited);
        }
        finally
        {
          if (!process.HasExited)
          {
            // Stops the open main window so no child process outlives the test.
            process.Kill();
          }
          System.IO.Directory.Delete(dir, true);
        }
      }
    }
  } // class
} // ns
