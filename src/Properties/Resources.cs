namespace Medical.Common.Properties {
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// The library's images, in place of a designer-generated Resources class: each is a PNG from
    /// Properties/Images embedded as "Medical.Common.Properties.Images.&lt;name&gt;.png" (the .NET SDK
    /// cannot compile image .resx entries for net48 without an extra package). As with the generated
    /// class, every read gives a new Bitmap.
    /// </summary>
    internal class Resources {

        private static Bitmap Load(string name) {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("Medical.Common.Properties.Images." + name + ".png"))
            using (Bitmap image = new Bitmap(stream)) {
                // A copy, so the bitmap does not depend on the stream staying open.
                return new Bitmap(image);
            }
        }

        internal static Bitmap Error { get { return Load("Error"); } }

        internal static Bitmap Find { get { return Load("Find"); } }

        internal static Bitmap Forbidden { get { return Load("Forbidden"); } }

        internal static Bitmap Help { get { return Load("Help"); } }

        internal static Bitmap Info { get { return Load("Info"); } }

        internal static Bitmap Tips { get { return Load("Tips"); } }

        internal static Bitmap Warning { get { return Load("Warning"); } }

        internal static Bitmap 提示 { get { return Load("提示"); } }

        internal static Bitmap 确定 { get { return Load("确定"); } }

        internal static Bitmap 刷新 { get { return Load("刷新"); } }

        internal static Bitmap 查询 { get { return Load("查询"); } }
    }
}
