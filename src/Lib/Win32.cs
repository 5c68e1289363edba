namespace Ixdenex.app.Lib
{
    public static class Win32
    {
        /// <summary>
        /// While true the views ignore clicks.
        /// </summary>
        public static bool LockControl { get; set; }

        /// <summary>
        /// The user's rights, granted by the full program's sign-in. The start sets it, standing in
        /// for that sign-in.
        /// </summary>
        public static bool IsAdmin { get; set; }
    }
}
