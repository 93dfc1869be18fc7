using System.Drawing;
using System.Reflection;

class ResourceLoader
{
  public static Image Load(string resourceName)
  {
    string fullname;
    string shortName = Assembly.GetAssembly(typeof(ResourceLoader)).GetName().Name;
    // Embedded names take the form AssemblyName.Images.FileName; a mismatched name makes the
    // constructor throw.
    fullname = shortName + ".Images." + resourceName;
  
    return new Bitmap(typeof(ResourceLoader), fullname);
  }

}
