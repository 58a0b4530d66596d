// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary, the COM interop of
// wshom.ocx): only the shortcut members that 009_Startup calls. There is no COM here, so Save
// writes the shortcut as a plain text file at the path given: a freedesktop desktop entry that
// starts the target under Mono with the arguments, in the working directory.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        /// <summary>A shortcut to be written at PathLink by its Save.</summary>
        object CreateShortcut(string PathLink);
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut { FullName = PathLink };
        }
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string WorkingDirectory { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    class WshShortcut : IWshShortcut
    {
        public string FullName;
        public string TargetPath { get; set; } = "";
        public string Arguments { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";
        public string Description { get; set; } = "";
        public string IconLocation { get; set; } = "";

        /// <summary>Windows paths (backslashes) as this system's paths.</summary>
        static string Local(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        /// <summary>An Exec argument: quoted, then its backslashes doubled as a desktop entry value.</summary>
        static string Quote(string s)
        {
            return ("\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("`", "\\`").Replace("$", "\\$") + "\"").Replace("\\", "\\\\");
        }

        public void Save()
        {
            string file = Local(FullName);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file,
                "[Desktop Entry]\nType=Application\n" +
                "Name=" + Path.GetFileNameWithoutExtension(file) + "\n" +
                "Comment=" + Description + "\n" +
                "Exec=mono " + Quote(Local(TargetPath)) + (Arguments == "" ? "" : " " + Quote(Arguments)) + "\n" +
                "Path=" + Local(WorkingDirectory) + "\n" +
                "Icon=" + Local(IconLocation) + "\n");
        }
    }
}
