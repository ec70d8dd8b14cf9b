using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace TalroFen.BLL
{
    /// <summary>
    /// Keeps a list of items in an XML file. Each call reads the file as it is at that moment, so
    /// managers on the same file see what the others saved.
    /// </summary>
    public abstract class XmlFileManager<T>
    {
        private readonly string _fileName;
        private readonly XmlSerializer _serializer = new XmlSerializer(typeof(List<T>));

        protected XmlFileManager(string fileName)
        {
            _fileName = fileName;
        }

        protected abstract int GetId(T item);

        protected abstract void SetId(T item, int id);

        public List<T> SelectAll()
        {
            using (var stream = File.OpenRead(_fileName))
            {
                return (List<T>)_serializer.Deserialize(stream);
            }
        }

        /// <summary>
        /// Stores an item with Id -1 under the next id, and replaces the stored item with the same
        /// Id otherwise.
        /// </summary>
        public void Save(T item)
        {
            var items = SelectAll();
            if (GetId(item) == -1)
            {
                SetId(item, items.Count == 0 ? 1 : items.Max(GetId) + 1);
                items.Add(item);
            }
            else
            {
                items[items.FindIndex(stored => GetId(stored) == GetId(item))] = item;
            }
            Write(items);
        }

        public void Delete(T item)
        {
            var items = SelectAll();
            items.RemoveAll(stored => GetId(stored) == GetId(item));
            Write(items);
        }

        private void Write(List<T> items)
        {
            using (var stream = File.Create(_fileName))
            {
                _serializer.Serialize(stream, items);
            }
        }
    }
}
