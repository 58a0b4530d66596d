/*
 * Wraps the Ionic.Zip library. ZipFile packs one file into a new archive named after it with
 * ".zip" appended. ExtrctFile first checks the free space on the drive that holds the archive
 * against the first entry's uncompressed size, then unpacks every entry into a target folder. The
 * two-argument overload unpacks next to the archive itself.
 */
using System;
using System.IO;
using Ionic.Zip;
using System.Windows.Forms;
using System.Linq;

namespace Lib
{
    public class Zip
    {
        public static void ZipFile(string FilePath, bool  ReplaceTheFile)
        {
            //Save the Zip File.
            using (ZipFile zipFile = new ZipFile())
            {

                FileInfo finf = new FileInfo(FilePath);
                // An empty directory path stores the file at the archive root, with no folder
                // prefix.
                zipFile.AddFile(FilePath, "");


                zipFile.Save(FilePath + ".zip");
            }
        }
        public static string ExtrctFile(string FilePath, string desPath, bool  ReplaceTheFile)
        {
            // A path that is not a zip archive comes back unchanged, so callers can tell "nothing
            // extracted" by a result that still ends in ".zip".
            if (!Ionic.Zip.ZipFile.IsZipFile(FilePath)) return FilePath;
            using (ZipFile zipFile = Ionic.Zip.ZipFile.Read(FilePath))
            {
                FileInfo finf = new FileInfo(FilePath);

                if (zipFile.Entries.Count > 0)
                {
                    DriveInfo drv = new DriveInfo(finf.Directory.Root.Name);
                    // Only the first entry's size is compared with the free space, so a
                    // multi-entry archive can pass this check and still fill the drive.
                    if (drv.AvailableFreeSpace < zipFile.Entries.Cast<ZipEntry>().First().UncompressedSize)
                    {
                        MessageBox.Show("فضای مورد نیاز برای باز کردن فایل zip شده در پارتیشن  "
                            + finf.Directory.Root.Name.TrimEnd('\\') + "  وجود ندارد."
                            , "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RtlReading);
                        return "";
                    }
                    zipFile.ExtractAll(desPath, ExtractExistingFileAction.OverwriteSilently);
                    // Every ".zip" in the path is removed, not just the suffix: "C:\App\Files.zip"
                    // gives "C:\App\Files".
                    return FilePath.Replace(".zip", "");

                }
            }
            // An archive with no entries extracts nothing and returns an empty string.
            return "";
        }
    
        public static string ExtrctFile(string FilePath, bool  ReplaceTheFile)
        {
            return ExtrctFile(FilePath, new FileInfo(FilePath).Directory.FullName, ReplaceTheFile);
        }

    }

}
