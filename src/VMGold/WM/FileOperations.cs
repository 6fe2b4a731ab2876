/*
 * Copies a directory tree recursively in two ways. The first CopyDirectory replaces the
 * destination outright, deleting it if it exists, then copies files and recurses into
 * subdirectories; any I/O error propagates. The second merges into the destination, creating it
 * only if missing, and reports failure through its bool result instead of throwing.
 */
using System;
using System.IO;
 

namespace Bralerio.Shared.VMGold.WM
{
  public static class FileOperations
  {
    public static void CopyDirectory(string sourcePath, string destPath, DirectoryInfo sourceDirInfo)
    {
     
      try
      {
        // Deleting first means files that exist only in the destination are lost; the result is a
        // full replacement, not a merge.
        if (Directory.Exists(destPath))
        {
            Directory.Delete(destPath,true);
        }

        Directory.CreateDirectory(destPath);

        DirectoryInfo[] subDirs = sourceDirInfo.GetDirectories();
        FileInfo[] files = sourceDirInfo.GetFiles();

        foreach (FileInfo file in files)
        {
            File.Copy(sourcePath + "\\" + file.Name, destPath + "\\" + file.Name, true);
        }

        foreach (DirectoryInfo subDir in subDirs)
        {
            CopyDirectory(sourcePath + "\\" + subDir.Name, destPath + "\\" + subDir.Name, subDir);
        }
        }
        catch (Exception ex)
        {
            throw ex;
        }
        finally
        {
        }

    }

    public static bool CopyDirectory(string SourcePath, string DestinationPath, bool overwriteexisting)
    {
      bool ret = false;
      try
      {
        // Trailing backslashes are added when missing so a name can be appended directly, e.g. src
        // becomes src\ and file a.txt goes to DestinationPath + a.txt.
        SourcePath = SourcePath.EndsWith(@"\") ? SourcePath : SourcePath + @"\";
        DestinationPath = DestinationPath.EndsWith(@"\") ? DestinationPath : DestinationPath + @"\";
        // ret is set true before the source check, so a missing source copies nothing and still
        // returns true.
        ret = true;

        if (Directory.Exists(SourcePath))
        {
            if (!Directory.Exists(DestinationPath)) Directory.CreateDirectory(DestinationPath);

            foreach (string fls in Directory.GetFiles(SourcePath))
            {
                FileInfo flinfo = new FileInfo(fls);
                // When overwriteexisting is false, an existing target file makes CopyTo throw, and
                // the catch turns that into false for this level.
                flinfo.CopyTo(DestinationPath + flinfo.Name, overwriteexisting);
            }

            foreach (string drs in Directory.GetDirectories(SourcePath))
            {
                DirectoryInfo drinfo = new DirectoryInfo(drs);

                // A failing subdirectory marks the result false, but the loop goes on with the
                // remaining subdirectories.
                if (!CopyDirectory(drs, DestinationPath + drinfo.Name, overwriteexisting)) ret = false;

            }

        }
      }
      catch (Exception ex)
      {
        ret = false;
      }
      finally
      {
      }

      return ret;
    }

  }
}
