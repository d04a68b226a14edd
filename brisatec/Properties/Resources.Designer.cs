namespace brisatec.Ordinace.Properties
{
    /// <summary>
    /// Typed access to the program's resources (Properties/Resources.resx).
    /// </summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null) resourceMan = new global::System.Resources.ResourceManager("brisatec.Ordinace.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap unlock_48
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("unlock_48"); }
        }
    }
}
