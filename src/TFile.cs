/*
 * Copies a file to a read-only ".bak" beside it, and deletes files; exceptions are caught and
 * turned into a false result.
 */
using System;
using System.IO;

namespace MIS
{
    public static class TFile
    {
        public static bool BackUpFile(string Path, out string gotException)
        {
            bool Status = true;
            gotException = string.Empty;
            try
            {
                // A missing source file is not an error: nothing is copied and the result stays
                // true.
                if (File.Exists(Path))
                {
                    // Backups are left read-only by this method, so that attribute is cleared
                    // first because File.Delete refuses a read-only file.
                    if (File.Exists(Path + ".bak"))
                    {
                        File.SetAttributes(Path + ".bak", FileAttributes.Normal);
                        File.Delete(Path + ".bak");
                    }
                    File.Copy(Path, Path + ".bak");
                    File.SetAttributes(Path + ".bak", FileAttributes.ReadOnly);
                }
            }
            catch (Exception exp)
            {
                Status = false;
                gotException = exp.Message;
            }
            return Status;
        }
        public static bool DeleteFile(string FilePath)
        {
            bool Status = false;
            try
            {
                // True only when the file existed and was deleted; a missing file or a failure
                // gives false.
                if (File.Exists(FilePath))
                {
                    File.SetAttributes(FilePath, FileAttributes.Normal);
                    File.Delete(FilePath);
                    Status = true;
                }
            }
            catch (Exception exp)
            {

            }
            return Status;
        }
    }
}
