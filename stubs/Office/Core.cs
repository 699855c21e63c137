// Stand-in for Microsoft Office's core types (Microsoft.Office.Core): the language settings that
// Outlook's application object answers; the UI language is this machine's.
using System.Globalization;

namespace Microsoft.Office.Core
{
    public enum MsoAppLanguageID { msoLanguageIDUI = 2 }

    public class LanguageSettings
    {
        public int get_LanguageID(MsoAppLanguageID id)
        {
            return CultureInfo.CurrentUICulture.LCID;
        }
    }
}
