using System;
using Microsoft.Office.Interop.Outlook;

namespace Example
{
    /// <summary>
    /// Outlook's part: builds the stand-in Outlook from a mailbox file, loads the add-in into it and
    /// runs until its window closes. Arguments: the mailbox file, then the Outlook version to play
    /// (16.0.0.0 unless given; 12.0 plays Outlook 2007, which has no ribbon).
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string mailbox = args.Length > 0 ? args[0] : "stubs/mailbox.txt";
            string version = args.Length > 1 ? args[1] : "16.0.0.0";
            new _Application(mailbox, version).Run(new Belmetra.AddinModule());
        }
    }
}
