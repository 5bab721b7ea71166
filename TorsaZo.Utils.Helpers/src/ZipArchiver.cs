/*
 * Packs a folder tree into a zip archive with SharpZipLib and extracts archives back to disk.
 * GenerateFileList collects every file plus a marker for each empty leaf directory, and both
 * ZipFiles overloads name entries relative to the source folder's parent, so the folder's own name
 * sits at the top of the archive. UnZipFiles writes entries under the output folder, skipping
 * names that contain ".ini" and any path that IsInsideFolder rejects. IsValidPassword tests a
 * password by reading one byte of the first entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.ComponentModel;

namespace TorsaZo.Utils.Helpers
{
    public class ZipArchiver
    {
        /// <summary>
        /// The progress values are a running count starting at 0, not percentages, so they pass 100
        /// for large trees; the worker must have WorkerReportsProgress set, or ReportProgress
        /// throws.
        /// </summary>
        public static void ZipFiles(string sourceFolder, string destinationZipFilePath, string password, 
                                    BackgroundWorker bkgWorkerArchive, ref bool bStop)
        {
            int i = 0;
            List<string> files = GenerateFileList(sourceFolder);

            string Parent = Directory.GetParent(sourceFolder).ToString();
            int parentPathLength = Parent.Length;
            // With sourceFolder "C:\data\logs", the parent "C:\data" has length 7, and one more
            // for the separator gives 8, so "C:\data\logs\a.txt" becomes the entry "logs\a.txt"; a
            // root parent such as "C:\" already ends with the separator.
            if (!Parent.EndsWith("\\"))
            {
                parentPathLength++;
            }

            if(bkgWorkerArchive!=null)
            {
                bkgWorkerArchive.ReportProgress(i++);
            }
            // Because bStop is passed by reference, the caller's current value is read here and
            // again before each entry; stopping at this point leaves no archive file.
            if (bStop)
                return;

            using (ZipOutputStream output = new ZipOutputStream(File.Create(destinationZipFilePath)))
            {
                if (password != null && password != string.Empty)
                    output.Password = password;

                output.SetLevel(1);

                foreach (string file in files)
                {
                    if (bStop)
                    {
                        // Finishing writes the archive's central directory, so a stopped run
                        // leaves a readable zip that holds the entries written so far.
                        output.Finish();
                        output.Close();

                        return;
                    }

                    if (bkgWorkerArchive != null)
                    {
                        bkgWorkerArchive.ReportProgress(i++);
                    }

                    ZipEntry entry = new ZipEntry(file.Remove(0, parentPathLength));
                    output.PutNextEntry(entry);

                    // Paths ending in "/" are the empty-directory markers from GenerateFileList,
                    // and they become entries with no data.
                    if (!file.EndsWith("/"))
                    {
                        using (FileStream fs = File.OpenRead(file))
                        {
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            output.Write(buffer, 0, buffer.Length);
                        }
                    }
                }

                output.Finish();
                output.Close();
            }
        }        

        public static void ZipFiles(string sourceFolder, string destinationZipFilePath, string password)
        {
            List<string> files = GenerateFileList(sourceFolder);
            // Adds one for the separator unless the parent path already ends with one, as in the
            // overload above.
            int parentPathLength = Directory.GetParent(sourceFolder).ToString().Length;
            if (!Directory.GetParent(sourceFolder).ToString().EndsWith("\\"))
                parentPathLength++;

            using (ZipOutputStream output = new ZipOutputStream(File.Create(destinationZipFilePath)))
            {
                if (password != null && password != string.Empty)
                    output.Password = password;

                output.SetLevel(1);

                foreach (string file in files)
                {
                    ZipEntry entry = new ZipEntry(file.Remove(0, parentPathLength));
                    output.PutNextEntry(entry);

                    if (!file.EndsWith("/"))
                    {
                        using (FileStream fs = File.OpenRead(file))
                        {
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            output.Write(buffer, 0, buffer.Length);
                        }
                    }
                }
                output.Finish();
                output.Close();
            }
        }
        
        private static List<string> GenerateFileList(string directory)
        {
            List<string> fileList = new List<string>();
            bool directoryEmpty = true;

            // add files of this directory
            foreach (string file in Directory.GetFiles(directory))
            {
                fileList.Add(file);
                directoryEmpty = false;
            }

            // Only a directory with neither files nor subdirectories gets a marker, written as its
            // path plus "/"; a directory holding only subdirectories is covered by their entries.
            if (directoryEmpty)
                if (Directory.GetDirectories(directory).Length == 0)
                {
                    fileList.Add(directory + "/");
                }

            //recursive
            foreach (string dir in Directory.GetDirectories(directory))
            {
                // Files of this directory come before those of its subdirectories, which are
                // walked depth first.
                fileList.AddRange(GenerateFileList(dir));
            }
            
            return fileList;
        }

        public static void UnZipFiles(string zipFilePath, string outputFolder, string password, bool deleteZipFile)
        {
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
            {
                if (password != null && password != string.Empty)
                    s.Password = password;

                if (outputFolder != "")
                    Directory.CreateDirectory(outputFolder);

                ZipEntry theEntry;
                int size = 2048;
                byte[] data = new byte[size];

                while ((theEntry = s.GetNextEntry()) != null)
                {
                    string name = Path.GetFileName(theEntry.Name);
                    // Directory entries have names ending in a separator, so their file-name part
                    // is empty and they go to the else branch.
                    if (name != string.Empty)
                    {
                        // Any entry whose full name contains ".ini", such as "cfg/slave_db.ini",
                        // is skipped; the match is case-sensitive.
                        if (theEntry.Name.IndexOf(".ini") < 0)
                        {
                            string fileName = Path.Combine(outputFolder, theEntry.Name.Trim());
                            // Entries that resolve outside outputFolder, such as "../x.txt", are
                            // skipped rather than written.
                            if (!IsInsideFolder(outputFolder, fileName))
                                continue;
                            string directoryName = Path.GetDirectoryName(fileName);

                            if (!Directory.Exists(directoryName))
                                Directory.CreateDirectory(directoryName);

                            using (FileStream fileWriter = File.Create(fileName))
                            {
                                // Read returns 0 at the end of the current entry, so this copies
                                // only that entry, in chunks of up to 2048 bytes.
                                while ((size = s.Read(data, 0, data.Length)) > 0)
                                {
                                    fileWriter.Write(data, 0, size);
                                }

                                fileWriter.Close();
                            }
                        }
                    }
                    else
                    {
                        // if directory is empty
                        string directoryName = Path.Combine(outputFolder, theEntry.Name.Trim());
                        if (IsInsideFolder(outputFolder, directoryName) && !Directory.Exists(directoryName))
                        {
                            Directory.CreateDirectory(directoryName);
                        }
                    }
                }
                s.Close();
            }

            // remove zip file
            if (deleteZipFile)
            {
                // The zip is deleted only after every entry was processed; an exception thrown
                // earlier leaves it in place.
                File.Delete(zipFilePath);
            }
        }

        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // The trailing separator keeps a sibling such as "/home/u/out2" from matching the base
            // "/home/u/out".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;

            string fullPath = Path.GetFullPath(path);
            // Both sides are full paths, so ".." parts are resolved before the case-insensitive
            // prefix test.
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsValidPassword(string zipPathAndFile, string password)
        {
            try
            {
                using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipPathAndFile)))
                {
                    if (password != null && password != string.Empty)
                        s.Password = password;

                    s.GetNextEntry();
                    int size = 1;
                    byte[] data = new byte[size];

                    // The result is true only when the first entry yields at least one byte; an
                    // empty first entry or any exception gives false.
                    if ((size = s.Read(data, 0, data.Length)) > 0)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
