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

    public class Vertex
    {
        /// <summary>
        /// Set when the views change routing that must be sent to the device.
        /// </summary>
        public bool IsSendToDevice { get; set; }
    }
}
