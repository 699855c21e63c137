/*
 * Languages for LanguageService; any code but German reads English.
 */
namespace Belmetra
{
    public enum LanguageCode
    {
        English,
        German
    }
}
