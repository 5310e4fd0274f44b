using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace DRASAFEN.Schemas
{
    /// <summary>
    /// A list element whose child elements, all named ItemName, are the items.
    /// </summary>
    public class XmlList<T> : IEnumerable<T> where T : XmlObject
    {
        private readonly XmlElement _element;
        private readonly string _itemName;

        public XmlList(XmlElement element, string itemName)
        {
            _element = element;
            _itemName = itemName;
        }

        public XmlElement Element
        {
            get { return _element; }
        }

        public int Count
        {
            get { return Items().Count; }
        }

        public T this[int index]
        {
            get { return Wrap(Items()[index]); }
        }

        public void RemoveAt(int index)
        {
            _element.RemoveChild(Items()[index]);
        }

        /// <summary>
        /// Adds a new, empty item and returns it.
        /// </summary>
        public T AddItem()
        {
            return Wrap((XmlElement)_element.AppendChild(_element.OwnerDocument.CreateElement(_itemName)));
        }

        /// <summary>
        /// Adds a deep copy of the item, so the original stays as it is. Returns its index.
        /// </summary>
        protected int AddCopy(XmlObject item)
        {
            XmlElement copy = (XmlElement)_element.OwnerDocument.ImportNode(item.Element, true);
            _element.AppendChild(copy);
            return Count - 1;
        }

        protected virtual T Wrap(XmlElement element)
        {
            return (T)new XmlObject(element);
        }

        private List<XmlElement> Items()
        {
            List<XmlElement> items = new List<XmlElement>();
            foreach (XmlNode node in _element.ChildNodes)
                if (node is XmlElement && node.Name == _itemName)
                    items.Add((XmlElement)node);
            return items;
        }

        public IEnumerator<T> GetEnumerator()
        {
            foreach (XmlElement item in Items())
                yield return Wrap(item);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
