/*
 * Builds zip archives from a single file or a whole folder tree, and extracts archives, using
 * SharpZipLib. The short Zip overloads fill in level 6 or no password and hand off to the
 * four-argument Zip. That method creates the target folder, opens the output stream and picks a
 * Compress method by whether source is a file or a folder. The folder version recurses, writing
 * each folder entry before its contents. Files that cannot be read are skipped silently, so an
 * archive can lack entries without any error.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Commons.Backup
{
    public class ZipHelper
    {
        public static void Zip(string source, string targetFile)
        {
            Zip(source, targetFile, 6, null);
        }

        public static void Zip(string source, string targetFile, int level)
        {
            Zip(source, targetFile, level, null);
        }

        public static void Zip(string source, string targetFile, string password)
        {
            Zip(source, targetFile, 6, password);
        }

        /// <summary>
        /// Extracts every entry of the archive into the folder, keeping the entries' folders.
        /// </summary>
        public static void UnZip(string zipFile, string targetDirectory)
        {
            new FastZip().ExtractZip(zipFile, targetDirectory, null);
        }

        /// <summary>
        /// Compress a file or directory.
        /// </summary>
        /// <param name="source">the file or directory what you want to compress.</param>
        /// <param name="targetFile">the compress file.</param>
        /// <param name="level">Compress level 0-9.</param>
        /// <param name="password">password</param>
        public static void Zip(string source, string targetFile, int level, string password)
        {
            // For a bare file name such as backup.zip, GetDirectoryName gives an empty string,
            // which CreateDirectory rejects, so targetFile needs a folder part.
            Directory.CreateDirectory(Path.GetDirectoryName(targetFile));
            using (ZipOutputStream s = new ZipOutputStream(File.Create(targetFile)))
            {
                if (!string.IsNullOrEmpty(password))
                    s.Password = password;
                s.SetLevel(level);
                // If source is neither an existing file nor a folder, no entry is added, but an
                // empty archive is still written.
                if (File.Exists(source))
                {
                    Compress(source, s);
                }
                else if (Directory.Exists(source))
                {
                    string root = source;
                    // The trailing separator makes entry names relative. With source C:\site, the
                    // file C:\site\img\a.png becomes img\a.png.
                    if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        root += Path.DirectorySeparatorChar;
                    }
                    Compress(source, s, root);
                }
                s.Finish();
                s.Close();
            }
        }

        private static void Compress(string source, ZipOutputStream s, string root)
        {
            // Lists files and folders at this level only; folders recurse with the same root, so
            // every entry name stays relative to the top source.
            string[] filesOrDirectories = Directory.GetFileSystemEntries(source);
            foreach (string fileOrDirectory in filesOrDirectories)
            {
                if (Directory.Exists(fileOrDirectory))
                {
                    // The trailing backslash marks a folder entry, so empty folders are kept in
                    // the archive.
                    var zipEntryOfDir = new ZipEntry(fileOrDirectory.Replace(root, "") + "\\");
                    s.PutNextEntry(zipEntryOfDir);
                    Compress(fileOrDirectory, s, root);
                }
                else if (File.Exists(fileOrDirectory))
                {
                    try
                    {
                        using (FileStream fs = File.OpenRead(fileOrDirectory))
                        {
                            byte[] buffer = new byte[4096];

                            var fileEntry = new ZipEntry(fileOrDirectory.Replace(root, ""));
                            // Entries are stamped with the time of zipping, not the file's own
                            // modified time.
                            fileEntry.DateTime = DateTime.Now;
                            s.PutNextEntry(fileEntry);
                            int sourceBytes;
                            // Copies 4096 bytes per pass until Read returns 0; that last pass
                            // writes zero bytes and adds nothing.
                            do
                            {
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                s.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                    }
                    catch
                    {
                        // A file that cannot be opened or read, for example one locked by another
                        // process, is left out and the walk moves to the next entry.
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the file under its bare name with no folder part, so C:\data\a.txt becomes the
        /// entry a.txt.
        /// </summary>
        private static void Compress(string source, ZipOutputStream s)
        {
            if (File.Exists(source))
            {
                try
                {
                    using (FileStream fs = File.OpenRead(source))
                    {
                        byte[] buffer = new byte[4096];
                        //如果是指定文件名则直接创建文件实体
                        var fileEntry = new ZipEntry(Path.GetFileName(source));
                        fileEntry.DateTime = DateTime.Now;
                        s.PutNextEntry(fileEntry);
                        int sourceBytes;
                        do
                        {
                            sourceBytes = fs.Read(buffer, 0, buffer.Length);
                            s.Write(buffer, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }
                }
                catch
                {
                    return;
                }
            }
        }
    }
}
