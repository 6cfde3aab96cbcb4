// Plain stand-in for Microsoft.Office.Interop.Access (Access is a host program that is absent here):
// NewCurrentDatabase makes the empty database file that the System.Data.OleDb stand-in then opens
// (SQLite takes an empty file as an empty database); Quit has nothing to close.
using System.IO;

namespace Microsoft.Office.Interop.Access
{
    public enum AcQuitOption
    {
        acQuitSaveAll = 1
    }

    public class Application
    {
        public void NewCurrentDatabase(string filepath)
        {
            if (File.Exists(filepath))
                throw new IOException("The database '" + filepath + "' already exists.");
            File.Create(filepath).Close();
        }

        public void Quit(AcQuitOption option) { }
    }

    public class ApplicationClass : Application { }
}
