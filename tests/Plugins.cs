using System.IO;

namespace Tests
{
    /// <summary>
    /// Makes a plug-in from its DLL in the test's folder, as the host does.
    /// </summary>
    static class Plugins
    {
        public static readonly string Folder = Path.GetDirectoryName(typeof(Plugins).Assembly.Location);

        public static object Create(string dllName)
        {
            return Host.Program.CreatePlugin(Path.Combine(Folder, dllName));
        }
    }
}
