/*
 * Declares an empty handler class with no members or behavior.
 */
using System.Windows.Forms;

namespace Medical.Common.Handler
{
    public class EMRClientBrowserHandler
    {
    }
}
