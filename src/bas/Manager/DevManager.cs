using System.Drawing;

namespace Ixdenex.bas.Manager
{
    public static class DevManager
    {
        public static Font GlobalFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8.25f);

        /// <summary>
        /// The device being edited.
        /// </summary>
        public static Vertex CurrentVertex { get; set; }
    }

    /// <summary>
    /// Stands in for the device being edited, which this program does not connect to: it only
    /// keeps the flag, and nothing is sent.
    /// </summary>
    public class Vertex
    {
        /// <summary>
        /// Set when the views change routing that must be sent to the device.
        /// </summary>
        public bool IsSendToDevice { get; set; }
    }
}
