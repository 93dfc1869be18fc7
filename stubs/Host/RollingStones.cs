// Stand-in for the host program's stone types (namespace Krento.RollingStones): only the members
// that the stones use.
using System;
using System.Drawing;

namespace Krento.RollingStones
{
    /// <summary>
    /// The host's keeper of stones; the stand-in hands a new one to each stone.
    /// </summary>
    public class StonesManager
    {
    }

    /// <summary>
    /// Side in pixels of a stone's square logo.
    /// </summary>
    public static class FileImage
    {
        public const int ImageSize = 128;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class StoneDescriptionAttribute : Attribute
    {
        public StoneDescriptionAttribute(string description)
        {
        }
    }

    /// <summary>
    /// A stone that runs a task when the user clicks it.
    /// </summary>
    public class RollingStoneTask
    {
        public RollingStoneTask(StonesManager manager)
        {
        }

        public string ResourceName { get; set; }

        public Bitmap Logo { get; set; }

        public string TargetDescription { get; set; }

        public virtual void Run()
        {
        }
    }
}
