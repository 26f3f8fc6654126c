namespace Icons_Extractor.Properties
{
    /// <summary>
    /// Typed access to the images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Icons_Extractor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap thumbnail_aspx
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("thumbnail_aspx"); }
        }
    }
}
