/*
 * Appends timestamped messages to a log file in a subdirectory under a root path, which is read
 * once from the string table. The constructor builds the paths and creates the directory. Write
 * opens the file stream and writer on first use, then writes and flushes each message.
 * CloseStreams releases both and sets them to null, so the next Write reopens the file in append
 * mode. Exceptions are caught and printed to the console instead of being thrown.
 */
using StringPool;
using System;
using System.IO;
using System.Text;

namespace FileLogging
{
    internal class FileLogWriter
    {
        private static readonly String logRoot;

        private String filePath;
        private FileStream fileStream;
        private StreamWriter writer;

        public FileLogWriter(string directoryName, string fileName)
        {
            // Both path steps use the same table format: first the root with the directory name,
            // then that directory with the file name.
            String directory = string.Format(StringTable.Get(76), logRoot, directoryName);
            filePath = string.Format(StringTable.Get(76), directory, fileName);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        public void Write(string message)
        {
            // Streams open lazily; after CloseStreams or WriteAndClose sets the writer to null,
            // the next call opens them again.
            if (writer == null)
            {
                OpenStreams();
            }
            try
            {
                StringBuilder builder = new StringBuilder();
                string timestamp = DateTime.Now.ToLocalTime().ToString(StringTable.Get(94));
                builder.Append(timestamp).Append(StringTable.Get(136)).Append(message);
                writer.Write(builder.ToString());
                // Flushing after every message keeps the file up to date even if CloseStreams is
                // never called.
                writer.Flush();
            }
            catch (Exception ex)
            {
                // If OpenStreams failed, writer is still null here, and the resulting exception is
                // caught and printed as well.
                Console.WriteLine(ex.ToString());
            }
        }

        public void WriteAndClose(string message)
        {
            Write(message);
            CloseStreams();
        }

        private void OpenStreams()
        {
            try
            {
                if (fileStream == null || File.Exists(filePath))
                {
                    // Append mode creates the file when it is missing and writes at its end, so
                    // earlier content is kept.
                    fileStream = new FileStream(filePath, FileMode.Append);
                    Console.WriteLine(StringTable.Get(142) + filePath);
                }
                if (writer == null)
                {
                    writer = new StreamWriter(fileStream);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

        }

        public void CloseStreams()
        {
            try
            {
                if (writer != null)
                {
                    writer.Close();
                    writer = null;
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Runs once before the first instance is built, so logRoot is set before the constructor
        /// formats paths.
        /// </summary>
        static FileLogWriter()
        {
            logRoot = StringTable.Get(162);
        }
    }
}
