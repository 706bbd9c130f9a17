/*
 * Writes log entries as JSON into minute-stamped files under local application data, and later
 * hands those files to a sender that the caller supplies. LogInfo and LogError filter by LogLevel,
 * build a LogEntry and pass it to LogToFile. DeleteLogFiles prunes old files, reads the rest,
 * sends them and writes back whatever could not be sent. One static lock object, shared by all
 * instances, serializes each filesystem step. The send callback runs outside that lock because C#
 * does not allow an await inside a lock block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.XamarinApp.Utils;
using Newtonsoft.Json;

namespace Jaldazo.XamarinApp.Services
{
    public class ClientLog
    {
        /// <summary>
        /// Checked on every call: LogInfo writes only at Verbose, while LogError writes at any
        /// level other than None.
        /// </summary>
        public LogLevel LogLevel { get; set; }

        /// <summary>
        /// Shape of the JSON written for one entry; Method is filled from the caller's member name.
        /// </summary>
        private class LogEntry
        {
            public string Type { get; set; }
            public string Message { get; set; }
            public DateTime DateTime { get; set; }
            public Dictionary<string, string> Values { get; set; }
            public string Exception { get; set; }
            public string StackTrace { get; set; }
            public string Method { get; set; }

            public override string ToString() => Message;
        }

        /// <summary>
        /// Static, so every instance shares it for writes and for the prune-and-send pass.
        /// </summary>
        private static readonly object Lock = new object();

        private static string GetFileName()
        {
            string femailFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Uses local time to the minute, so all entries logged within the same minute target
            // the same file, named "Log-" plus twelve digits plus ".log".
            string filename = "Log-" + DateTime.Now.ToString("yyyyMMddHHmm") + ".log";
            return Path.Combine(femailFolderPath, filename);
        }

        /// <summary>
        /// Returns once every file has been handled. With a null callback, all log files are
        /// deleted and nothing is sent. Errors in the first block are swallowed, so a failure
        /// partway through leaves the remaining files as they were.
        /// </summary>
        public async Task<VoidType> DeleteLogFiles(Func<string, Task<bool>> sendCallback)
        {
            var filesToSend = new List<(string Filename, string ContentJson)>();

            lock (Lock)
            {
                try
                {
                    // delete old logs
                    string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                    foreach (string file in Directory.GetFiles(folderPath, "Log*.log").ToArray())
                    {
                        var fileInfo = new System.IO.FileInfo(file);
                        // Files not accessed for more than a day are discarded without being sent.
                        if (fileInfo.LastAccessTime < DateTime.Now.AddDays(-1))
                            fileInfo.Delete();
                    }

                    // prepare others for sending
                    foreach (string file in Directory.GetFiles(folderPath, "Log*.log"))
                    {
                        if (sendCallback == null)
                        {
                            File.Delete(file);
                            continue;
                        }
                        // The content is held in memory before the file is deleted, so a failed
                        // send can rewrite it later under the same path.
                        string json = File.ReadAllText(file);
                        File.Delete(file);
                        filesToSend.Add((file, json));
                    }
                }
                catch
                {
                }
            }

            // Walks backwards so RemoveAt does not shift entries that are not yet visited; an
            // entry stays in the list when the callback returns false or throws.
            for (int i = filesToSend.Count - 1; i >= 0; i--)
            {
                var file = filesToSend[i];
                try
                {
                    if (sendCallback == null || await sendCallback(file.ContentJson))
                        filesToSend.RemoveAt(i);
                }
                catch (Exception)
                {
                }
            }

            // Entries still listed were not sent and are written back for a later attempt.
            lock (Lock)
            {
                foreach (var file in filesToSend)
                {
                    try
                    {
                        File.WriteAllText(file.Filename, file.ContentJson);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return VoidType.Instance;
        }

        /// <returns>True on success</returns>
        public bool LogInfo(string message, Dictionary<string, string> values = null, [CallerMemberName] string method = "")
        {
            if (LogLevel != LogLevel.Verbose)
                return false;

            return LogToFile(new LogEntry
            {
                Type = "Info",
                DateTime = DateTime.UtcNow,
                Message = message,
                Values = values,
                Method = method
            });
        }

        /// <returns>True on success</returns>
        public bool LogError(string message, Exception ex, Dictionary<string, string> values = null, [CallerMemberName] string method = "")
        {
            if (LogLevel == LogLevel.None)
                return false;

            return LogToFile(new LogEntry
            {
                Type = "Error",
                DateTime = DateTime.UtcNow,
                Message = message,
                Values = values,
                Exception = ex?.Message,
                StackTrace = ex?.StackTrace,
                Method = method
            });
        }

        private static bool LogToFile(LogEntry entry)
        {
            try
            {
                string filename = GetFileName();
                string json = JsonConvert.SerializeObject(entry);

                // lock needed because we write to the filesystem
                lock (Lock)
                {
                    // WriteAllText replaces any existing content of this minute's file with this
                    // one entry's JSON.
                    File.WriteAllText(filename, json);
                }

                return true;
            }
            catch
            {
                // Any failure, serialization included, is reported as false rather than thrown.
                return false;
            }
        }
    }
}
