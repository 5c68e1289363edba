using System.Drawing;

namespace Ixdenex.bas.Helper
{
    public static class ConfigHelper
    {
        /// <summary>
        /// Reads a colour setting written as "#RRGGBB" or a colour name.
        /// </summary>
        public static Color GetColor(string setting)
        {
            return ColorTranslator.FromHtml(setting);
        }
    }
}
