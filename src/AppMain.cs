namespace Agilent.SignalStudio.EmergingComms
{
  /// <summary>
  ///  Main application uses this class to manage its startup
  /// </summary>
  public class AppMain
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [System.STAThread]
    static void Main()
    {
      // Fixing en-US makes number and date formatting independent of the machine's regional
      // settings.
      System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
      System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
      
      try
      {
        string appName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
	  using (System.Threading.Mutex mutex = new System.Threading.Mutex(false, appName + "_SINGLE_INSTANCE"))
		{
			// A zero timeout tests ownership without blocking. Only the first running copy deletes
			// leftovers, so a second copy cannot remove export files another live copy is still
			// using.
			if (mutex.WaitOne(0, false))
			{
				// Look for leftover files from previous instances of N7615A. They should have been deleted at last
				// application shutdown but are left over if application did not shutdown cleanly for some reason.
				string tempPath = System.IO.Path.GetTempPath();
				// Matches any file in the temp folder whose name contains the export id string
				// anywhere, not only as a prefix.
				string[] tempFileList = System.IO.Directory.GetFiles(tempPath, "*" + Component.SwapperFileNameGenerator._exportIdString + "*");
				foreach (string file in tempFileList)
				{
					try
					{
						System.IO.File.Delete(file);
					}
					catch (System.IO.IOException)
					{
					}
					catch (System.UnauthorizedAccessException)
					{
					}
				}
			}
			// Execute application.
			System.Windows.Forms.Application.Run(new N7615.N7615API(N7615.N7615API.ApplicationMode.Local).GetMainWindow());
		}
      }
      catch (System.Security.SecurityException e)
      {
        // A SecurityException raised anywhere in startup ends here with a message instead of an
        // unhandled crash.
        string msgstr = e.Message + "\n\nRefer to the Signal Studio Installation Guide for further details.";
        System.Windows.Forms.MessageBox.Show (msgstr, "Security Exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
      }
    }	
  } // class
} // ns
