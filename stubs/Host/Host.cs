// Stand-in for the host program's start: it loads a stone or a toy from its DLL and shows it.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Krento.RollingStones;
using Krento.Toys;

namespace Host
{
    public static class Program
    {
        /// <summary>
        /// Usage: Host.exe path-to-plug-in.dll. A toy runs as its own window; a stone as a window with
        /// one button showing its Logo and TargetDescription, whose click calls Run().
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: Host.exe <plug-in DLL>");
                return 1;
            }
            object plugin = CreatePlugin(Path.GetFullPath(args[0]));
            RollingStoneTask stone = plugin as RollingStoneTask;
            if (stone == null)
            {
                Application.Run((ToyBase)plugin);
                return 0;
            }
            Form window = new Form();
            window.Text = stone.TargetDescription;
            window.ClientSize = new Size(FileImage.ImageSize + 40, FileImage.ImageSize + 60);
            Button button = new Button();
            button.Dock = DockStyle.Fill;
            button.Image = stone.Logo;
            button.Text = stone.TargetDescription;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.Click += delegate { stone.Run(); };
            window.Controls.Add(button);
            Application.Run(window);
            return 0;
        }

        /// <summary>
        /// Makes the first stone or toy class of the DLL: a toy with the DLL's folder as its current
        /// folder, a stone with a StonesManager.
        /// </summary>
        public static object CreatePlugin(string fileName)
        {
            foreach (Type type in Assembly.LoadFrom(fileName).GetExportedTypes())
            {
                if (type.IsSubclassOf(typeof(ToyBase)))
                    return Activator.CreateInstance(type, Path.GetDirectoryName(fileName));
                if (type.IsSubclassOf(typeof(RollingStoneTask)))
                    return Activator.CreateInstance(type, new StonesManager());
            }
            throw new ArgumentException("No stone or toy in " + fileName);
        }
    }
}
