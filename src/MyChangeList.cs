/*
 * Keeps the mail changes waiting for the indexer and persists them as XML. LoadFromFile answers
 * null instead of throwing, while SaveToFile lets any failure reach its caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Belmetra
{
    public class MyChangeList
    {
        /// <summary>
        /// Built once and reused for every load and save.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(MyChangeList));

        /// <summary>
        /// Starts empty, so a new list never has null Items.
        /// </summary>
        public List<ChangeListItem> Items { get; set; } = new List<ChangeListItem>();

        public void AddToChangeList(ChangeListItem item)
        {
            Items.Add(item);
        }

        /// <summary>
        /// Appends the other list's items after this list's own.
        /// </summary>
        public void AddList(MyChangeList other)
        {
            // No deduplication: an item already present appears twice. A null other throws.
            Items.AddRange(other.Items);
        }

        /// <summary>
        /// Null when the file is missing or cannot be read as a change list.
        /// </summary>
        public static MyChangeList LoadFromFile(string path)
        {
            if (!File.Exists(path)) return null;
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    return (MyChangeList)Serializer.Deserialize(stream);
                }
            }
            catch (Exception e)
            {
                Logger.LogToFile("[cl1] change list unreadable " + path, e);
                return null;
            }
        }

        public void SaveToFile(string path)
        {
            // Creates the folder first, because File.Create fails on a missing directory.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Overwrites any earlier file.
            using (FileStream stream = File.Create(path))
            {
                Serializer.Serialize(stream, this);
            }
        }
    }
}
