/*
 * Looks up the add-in's visible texts by key in one of two fixed tables, chosen by a language held
 * in static state. InitLanguageProvider sets that language and every later GetResourceString call
 * reads it, so texts already placed on controls keep the language they were read in. Several texts
 * are string.Format patterns whose arguments callers pass by position.
 */
using System.Collections.Generic;

namespace Belmetra
{
    /// <summary>
    /// The add-in's texts, one table a language. A key that the selected language lacks falls back
    /// to English, and a key that English lacks to the key itself.
    /// </summary>
    public static class LanguageService
    {
        /// <summary>
        /// Shared by all callers; it stays English until InitLanguageProvider is called.
        /// </summary>
        private static LanguageCode _language = LanguageCode.English;

        /// <summary>
        /// The fallback table, so a new key belongs here first. Keys match case-sensitively. A key
        /// added twice makes the collection initializer throw when the class is first used, and
        /// then no text can be read at all. A pattern with {0} or {1} must keep the same
        /// placeholders as its German twin, because callers pass the same arguments in both
        /// languages: IndexerPending gets the pending count and then the change-list path,
        /// SearchHits the hit count, TellFriendBody the download address.
        /// </summary>
        private static readonly Dictionary<string, string> English = new Dictionary<string, string>
        {
            { "Search...", "Search..." },
            { "SearchToolbarConversationText", "Conversation" },
            { "SearchToolbarFindeMoreText", "Subject" },
            { "GroupSearch", "Search" },
            { "GroupSettings", "Options" },
            { "toolbarDescPerson", "Conversation" },
            { "toolbarDescSubject", "Topic" },
            { "tbcaptionSearch", "Belmetra" },
            { "tbtooltipSearch", "Opens the search dialog!" },
            { "tbtooltipTextbox", "Type in your search text and press return" },
            { "tbcaptionOptions", "Options" },
            { "tbtooltipOptions", "Change options and settings!" },
            { "tbcaptionHelp", "Help" },
            { "tbcaptionConversation", "Conversation" },
            { "tbtooltipConversation", "See correspondence to selected mails or contacts!" },
            { "tbcaptionFindMore", "Topic" },
            { "tbtooltipFindMore", "Find more like the selected mail!" },
            { "tbcaptionRegister", "Buy and register..." },
            { "tbtooltipRegister", "Buy Belmetra and register your copy" },
            { "tbcaptionTellFriend", "Tell a Friend..." },
            { "tbtooltipTellFriend", "Recommend Belmetra to a friend" },
            { "tbcaptionAbout", "About" },
            { "tbtooltipAbout", "Shows the version of Belmetra" },
            { "tbcaptionUpdate", "Check for Updates..." },
            { "tbtooltipUpdate", "Looks for a newer version of Belmetra" },
            { "tbcaptionSendReport", "Send Report..." },
            { "tbtooltipSendReport", "Sends the log file to the Belmetra support" },
            { "tbcaptionOnlineSupport", "Help Center" },
            { "tbtooltipOnlineSupport", "Opens the Belmetra Help Center" },
            { "tbcaptionUserGuide", "User Guide" },
            { "tbtooltipUserGuide", "Opens the Belmetra User Guide" },
            { "SelectMailFirst", "Please select a mail first." },
            { "SearchEnterText", "Please enter a search text." },
            { "SearchHits", "{0} mails found" },
            { "ColumnFrom", "From" },
            { "ColumnSubject", "Subject" },
            { "ColumnFolder", "Folder" },
            { "OptionsShowToolbar", "Show the search toolbar" },
            { "OptionsNextStart", "The change takes effect at the next start of Outlook." },
            { "Cancel", "Cancel" },
            { "IndexerPending", "{0} changes are waiting for the indexer.\nChange list: {1}" },
            { "AboutText", "Belmetra\nVersion {0}" },
            { "ReportSubject", "Belmetra report" },
            { "ReportBody", "The Belmetra log file is attached." },
            { "TellFriendSubject", "Have a look at Belmetra" },
            { "TellFriendBody", "I use Belmetra to search my Outlook mails and can recommend it: {0}" }
        };

        /// <summary>
        /// Read only while German is selected; a key left out here shows the English text instead
        /// of failing, so partial translations still work.
        /// </summary>
        private static readonly Dictionary<string, string> German = new Dictionary<string, string>
        {
            { "Search...", "Suchen..." },
            { "SearchToolbarConversationText", "Konversation" },
            { "SearchToolbarFindeMoreText", "Betreff" },
            { "GroupSearch", "Suche" },
            { "GroupSettings", "Optionen" },
            { "toolbarDescPerson", "Konversation" },
            { "toolbarDescSubject", "Thema" },
            { "tbcaptionSearch", "Belmetra" },
            { "tbtooltipSearch", "Öffnet den Suchdialog!" },
            { "tbtooltipTextbox", "Suchtext eingeben und Enter drücken" },
            { "tbcaptionOptions", "Optionen" },
            { "tbtooltipOptions", "Optionen und Einstellungen ändern!" },
            { "tbcaptionHelp", "Hilfe" },
            { "tbcaptionConversation", "Konversation" },
            { "tbtooltipConversation", "Korrespondenz zu den ausgewählten Mails oder Kontakten anzeigen!" },
            { "tbcaptionFindMore", "Thema" },
            { "tbtooltipFindMore", "Mehr wie die ausgewählte Mail finden!" },
            { "tbcaptionRegister", "Kaufen und registrieren..." },
            { "tbtooltipRegister", "Belmetra kaufen und Ihre Kopie registrieren" },
            { "tbcaptionTellFriend", "Einem Freund empfehlen..." },
            { "tbtooltipTellFriend", "Belmetra einem Freund empfehlen" },
            { "tbcaptionAbout", "Info" },
            { "tbtooltipAbout", "Zeigt die Version von Belmetra" },
            { "tbcaptionUpdate", "Nach Updates suchen..." },
            { "tbtooltipUpdate", "Sucht nach einer neueren Version von Belmetra" },
            { "tbcaptionSendReport", "Bericht senden..." },
            { "tbtooltipSendReport", "Sendet die Protokolldatei an den Belmetra-Support" },
            { "tbcaptionOnlineSupport", "Hilfecenter" },
            { "tbtooltipOnlineSupport", "Öffnet das Belmetra-Hilfecenter" },
            { "tbcaptionUserGuide", "Benutzerhandbuch" },
            { "tbtooltipUserGuide", "Öffnet das Belmetra-Benutzerhandbuch" },
            { "SelectMailFirst", "Bitte wählen Sie zuerst eine Mail aus." },
            { "SearchEnterText", "Bitte geben Sie einen Suchtext ein." },
            { "SearchHits", "{0} Mails gefunden" },
            { "ColumnFrom", "Von" },
            { "ColumnSubject", "Betreff" },
            { "ColumnFolder", "Ordner" },
            { "OptionsShowToolbar", "Suchleiste anzeigen" },
            { "OptionsNextStart", "Die Änderung wird beim nächsten Start von Outlook wirksam." },
            { "Cancel", "Abbrechen" },
            { "IndexerPending", "{0} Änderungen warten auf den Indexer.\nÄnderungsliste: {1}" },
            { "AboutText", "Belmetra\nVersion {0}" },
            { "ReportSubject", "Belmetra-Bericht" },
            { "ReportBody", "Die Belmetra-Protokolldatei ist angehängt." },
            { "TellFriendSubject", "Schau dir Belmetra an" },
            { "TellFriendBody", "Ich nutze Belmetra für die Suche in meinen Outlook-Mails und kann es empfehlen: {0}" }
        };

        /// <summary>
        /// No check and no reload: the value just replaces the previous one and takes effect on the
        /// next lookup.
        /// </summary>
        public static void InitLanguageProvider(LanguageCode language)
        {
            _language = language;
        }

        /// <summary>
        /// Trace with German selected: "SearchHits" gives "{0} Mails gefunden"; a key present only
        /// in English gives the English text; a key in neither table, say "Foo", comes back as
        /// "Foo". With English selected the German table is not consulted.
        /// </summary>
        public static string GetResourceString(string key)
        {
            string text;
            // German is tried first, so it wins over English whenever both tables hold the key.
            if (_language == LanguageCode.German && German.TryGetValue(key, out text)) return text;
            if (English.TryGetValue(key, out text)) return text;
            // Returning the key instead of null or an exception keeps a misspelt key visible on
            // screen, and string.Format on such a key without placeholders just yields the key.
            return key;
        }
    }
}
