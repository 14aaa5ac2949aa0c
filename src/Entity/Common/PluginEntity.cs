/*
 * Describes a plugin that a menu item can launch. It names a file, a class and a method to invoke,
 * along with a Paras string, all stored as text.
 */
namespace Medical.Entity.Common
{
    public class PluginEntity
    {
        public string Crcs00 { get; set; }
        public string FileName { get; set; }
        public string GNLX00 { get; set; }
        public string InnerName { get; set; }
        public string InvokeClass { get; set; }
        /// <summary>
        /// Nothing is invoked here. InvokeClass, InvokeMethod and Paras are only names and text for
        /// the code that reads them.
        /// </summary>
        public string InvokeMethod { get; set; }
        public string InvokeWithSystem { get; set; }
        public string JHGNID { get; set; }
        public string MenuCode { get; set; }
        public string Name { get; set; }
        public string Paras { get; set; }
        public string PluginId { get; set; }
        public string SFCDGN { get; set; }
        public string SubSystemId { get; set; }
    }
}
