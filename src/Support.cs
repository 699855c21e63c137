/*
 * Returns whenTrue or whenFalse, depending on a boolean flag.
 */
namespace Belmetra
{
    public static class Support
    {
        public static string DescBool(bool value, string whenTrue, string whenFalse)
        {
            return value ? whenTrue : whenFalse;
        }
    }
}
