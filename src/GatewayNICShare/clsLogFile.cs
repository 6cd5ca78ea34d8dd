/*
 * Declares a public class with no fields or methods; its constructor does nothing.
 */
using System.Windows.Forms;

namespace GatewayNICShare
{
    public class clsLogFile
    {
        public clsLogFile()
        {
        }
    }
}
