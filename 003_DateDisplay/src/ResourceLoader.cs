internal class ResourceLoader { 
    public static System.Drawing.Image Load(string resourceName) { 
        string resource;
        string assemblyName = System.Reflection.Assembly.GetAssembly(typeof(ResourceLoader)).GetName().Name;
        resource= (assemblyName + "." + "images" + "." + resourceName);
        
        return new System.Drawing.Bitmap(typeof(ResourceLoader), resource);
    }
}
