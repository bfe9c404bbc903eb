/*
 * Packs a list of file paths into a new zip archive with SharpZipLib, and unpacks an archive into
 * a folder named after it that sits next to the archive. zipFiles reads lstFileName, which callers
 * must fill first. Both extract overloads skip directory entries, keep only each entry's file
 * name, and copy its bytes through a 1024-byte buffer. The second overload also reports the path
 * of the last file it wrote.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace TelveLor
{
    public class clsZipFile
    {
        /// <summary>
        /// The Zip files List.
        /// </summary>
        public List<string> lstFileName;

        #region metod

       /// <summary>
       /// Nén và file, lưu thành 1 file khác .izp
       /// </summary> 
       /// <param name="strZipFileName">Tên file Zip</param>
        public bool zipFiles(string strZipFileName)
        {
            bool flag = false;
            try
            {
                // A null list skips archive creation entirely, so flag stays false.
                if (lstFileName != null)
                {
                    using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = ICSharpCode.SharpZipLib.Zip.ZipFile.Create(strZipFileName))
                    {
                        // Adds are queued between BeginUpdate and CommitUpdate, and the archive is
                        // written out at the commit.
                        zip.BeginUpdate();
                        foreach (string str in lstFileName)
                        {
                            zip.Add(str);
                        }
                        zip.CommitUpdate();
                    }
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return flag;
        }
        public void extractZipFiles(string zipFileName)
        {
            // Output folder is the archive path without its extension, e.g. C:\data\pack.zip gives
            // C:\data\pack.
            string strOutputPath = Path.GetDirectoryName(zipFileName) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(zipFileName);
            ZipInputStream s = new ZipInputStream(File.Open(zipFileName,FileMode.Open));
            if (!Directory.Exists(strOutputPath))
                Directory.CreateDirectory(strOutputPath);
            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {
              
                if (theEntry.IsDirectory)
                    continue;
                // Folder parts of the entry name are dropped, so all files land flat in one
                // folder, and File.Create overwrites, so same-named entries leave only the later
                // one.
                string fileName = Path.GetFileName(theEntry.Name);

                    FileStream streamWriter = File.Create(strOutputPath + Path.DirectorySeparatorChar + fileName);   
                    
                    int size = 1024;
                    byte[] data = new byte[1024];

                    while (true)
                    {
                        // Read returns 0 at the end of the current entry, which ends the copy for
                        // that entry.
                        size = s.Read(data, 0, size);
                        if (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }

                    streamWriter.Close();
            }
            s.Close();
        }

        public void extractZipFiles(string zipFileName, out string fileNameOutput)
        {
            fileNameOutput= "";
            fileNameOutput = "";
            // Builds the path with a fixed backslash rather than Path.DirectorySeparatorChar.
            string strOutputPath = Path.GetDirectoryName(zipFileName) + "\\" + Path.GetFileNameWithoutExtension(zipFileName);
            ZipInputStream s = new ZipInputStream(File.Open(zipFileName, FileMode.Open));
            if (!Directory.Exists(strOutputPath))
                Directory.CreateDirectory(strOutputPath);
            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {

                if (theEntry.IsDirectory)
                    continue;
                string fileName = Path.GetFileName(theEntry.Name);

                // Reassigned for each entry, so after the loop it holds the last file written, or
                // stays empty when the archive has no file entries.
                fileNameOutput = strOutputPath + "\\" + fileName;
                FileStream streamWriter = File.Create(fileNameOutput);

                int size = 1024;
                byte[] data = new byte[1024];

                while (true)
                {
                    size = s.Read(data, 0, size);
                    if (size > 0)
                    {
                        streamWriter.Write(data, 0, size);
                    }
                    else
                    {
                        break;
                    }
                }

                streamWriter.Close();

            }
            s.Close();
        }

        #endregion
    }
}
