/*
 * Holds the module description in a static settings object, which is replaced whole when an XML
 * file is deserialized into it. Until Load runs, ModuleInfo returns a default instance with zero
 * counts and false flags.
 */
using System.IO;
using System.Xml.Serialization;

namespace Ixdenex.bas.Configuration
{
    /// <summary>
    /// The module being edited. In the full program the connected device reports it; here it is
    /// read from the module settings file.
    /// </summary>
    public static class BasicConfig
    {
        public static ModuleConfig ModuleConfig { get; set; } = new ModuleConfig();

        public static ModuleInfo ModuleInfo
        {
            get { return ModuleConfig.ModuleInfo; }
        }

        /// <summary>
        /// ModuleConfig is assigned only after deserialization succeeds. A missing file or
        /// malformed XML throws and leaves the previous value in place.
        /// </summary>
        public static void Load(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                ModuleConfig = (ModuleConfig)new XmlSerializer(typeof(ModuleConfig)).Deserialize(stream);
            }
        }
    }

    public class ModuleConfig
    {
        /// <summary>
        /// The initializer keeps ModuleInfo non-null when the XML has no ModuleInfo element.
        /// </summary>
        public ModuleInfo ModuleInfo { get; set; } = new ModuleInfo();
    }

    /// <summary>
    /// The channel counts are bytes, so each lies in 0 to 255. The tests change InChnnNum,
    /// OutChnnNum and these flags and expect the views' widths and button visibility to follow.
    /// </summary>
    public class ModuleInfo
    {
        public byte InChnnNum { get; set; }
        public byte OutChnnNum { get; set; }
        public byte InDigitChnNum { get; set; }
        public byte OutDigitChnNum { get; set; }
        public bool IsHaveDante { get; set; }
        public bool IsHaveDoubleDsp { get; set; }
        public bool IsUnNormal { get; set; }
        public bool IsHaveUSB { get; set; }
        public bool IsHaveTEL { get; set; }
        public bool IsHaveDuck { get; set; }
        public bool IsHaveAutoMixer { get; set; }
        public bool IsHaveSPL { get; set; }
        public bool IsHaveANS { get; set; }
        public bool IsHaveAEC { get; set; }
    }
}
