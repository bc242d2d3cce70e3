namespace FileWrapper.Properties
{
    /// <summary>
    /// The ribbon buttons' images: blank placeholders, embedded in the assembly beside this file.
    /// </summary>
    internal class Resources
    {
        internal static System.Drawing.Bitmap simpleDocumentFile
        {
            get { return GetBitmap("simpleDocumentFile"); }
        }

        internal static System.Drawing.Bitmap key1
        {
            get { return GetBitmap("key1"); }
        }

        internal static System.Drawing.Bitmap setting_eclips
        {
            get { return GetBitmap("setting_eclips"); }
        }

        private static System.Drawing.Bitmap GetBitmap(string name)
        {
            using (System.IO.Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("FileWrapper.Properties." + name + ".png"))
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream))
            {
                return new System.Drawing.Bitmap(image);
            }
        }
    }
}
