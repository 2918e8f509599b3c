namespace TreeXtractor.Properties
{
    /// <summary>
    /// Strongly-typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("TreeXtractor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The LCD's 480x272 background, which UsbLcdDraw draws the gear on.
        /// </summary>
        internal static global::System.Drawing.Bitmap sfondo
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("sfondo");
            }
        }
    }
}
