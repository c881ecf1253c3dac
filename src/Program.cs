/*
 * Creates a TrackTime folder under the user's application data and runs the main form on the
 * Tasks.xml file inside it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TrackTime {
    static class Program {

        [STAThread]
        static void Main() {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TrackTime");
            Directory.CreateDirectory(folder);
            Application.Run(new MainForm(Path.Combine(folder, "Tasks.xml")));
        }
    }
}
