namespace Ixdenex.app.Configuration.DeviceConfig
{
    public static class SysConfig
    {
        /// <summary>
        /// Background colour of the mixer views.
        /// </summary>
        public static string InViewColor { get; set; } = "#091726";
    }
}
