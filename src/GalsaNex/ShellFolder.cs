namespace GalsaNex {
    using System;
    using System.IO;

    /// <summary>
    /// The program's own folder and its log file.
    /// </summary>
    public static class ShellFolder {
        /// <summary>
        /// "TextAsImage" under the user's documents folder, created when it is missing, with no
        /// trailing separator.
        /// </summary>
        public static string TextAsImageDefaultFolder() {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "TextAsImage");
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Appends one entry (time, point, the exception's text) to log.txt in the program's folder.
        /// </summary>
        public static void LogFileAppendException(Exception ex, int point) {
            File.AppendAllText(Path.Combine(TextAsImageDefaultFolder(), "log.txt"), DateTime.Now + " POINT: " + point + Environment.NewLine + ex + Environment.NewLine);
        }
    }
}
