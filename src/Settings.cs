using AddinExpress.MSO;
using Microsoft.Office.Core;
using Belmetra;
using AddinExpress.OL;

namespace Belmetra
{
    public class Settings
    {
        public const bool IS_DESKTOP_BYDEFAULT = false;
        /// <summary>
        /// Starts equal to IS_DESKTOP_BYDEFAULT; public static, so any code may change it.
        /// </summary>
        public static bool _isDesktopSearch = false;


    }



}
