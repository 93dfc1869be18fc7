/*
 * Loads an embedded image by building its manifest name from the assembly name and an Images
 * folder.
 */
using System.Drawing;
using System.Reflection;

class ResourceLoader
{
  public static Image Load(string resourceName)
  {
    string shortName = Assembly.GetAssembly(typeof(ResourceLoader)).GetName().Name;
    string fullname = shortName + ".Images." + resourceName;
  
    return new Bitmap(typeof(ResourceLoader), fullname);
  }

}
