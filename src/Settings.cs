/*
 * Keeps one shared, writable desktop-search flag that starts off.
 */
namespace Belmetra
{
    public class Settings
    {
        public const bool IS_DESKTOP_BYDEFAULT = false;
        /// <summary>
        /// Static, so changing it affects every reader in the process.
        /// </summary>
        public static bool _isDesktopSearch = IS_DESKTOP_BYDEFAULT;


    }



}
