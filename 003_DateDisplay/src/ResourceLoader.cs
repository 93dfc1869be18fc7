/// <summary>
/// Loads a bitmap embedded in this assembly under the name assembly name, ".images.", then the
/// given file name.
/// </summary>
internal class ResourceLoader { 
    public static System.Drawing.Image Load(string resourceName) { 
        string assemblyName = System.Reflection.Assembly.GetAssembly(typeof(ResourceLoader)).GetName().Name;
        string resource = assemblyName + ".images." + resourceName;
        
        return new System.Drawing.Bitmap(typeof(ResourceLoader), resource);
    }
}
