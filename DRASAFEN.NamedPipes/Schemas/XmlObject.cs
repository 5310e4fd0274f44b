using System;
using System.Globalization;
using System.Xml;

namespace DRASAFEN.Schemas
{
    /// <summary>
    /// A payload object: one XML element whose child elements are its keys.
    /// </summary>
    public class XmlObject
    {
        private readonly XmlElement _element;

        /// <summary>
        /// A new, empty object in a document of its own.
        /// </summary>
        public XmlObject(string elementName)
        {
            XmlDocument document = new XmlDocument();
            _element = document.CreateElement(elementName);
            document.AppendChild(_element);
        }

        /// <summary>
        /// Wraps an element in place: changes go to the element's document.
        /// </summary>
        public XmlObject(XmlElement element)
        {
            _element = element;
        }

        public XmlElement Element
        {
            get { return _element; }
        }

        /// <summary>
        /// The text of the key, or "" when the object has no such key.
        /// </summary>
        public string Get(string key)
        {
            XmlElement child = _element[key];
            return child == null ? "" : child.InnerText;
        }

        public void Set(string key, string value)
        {
            XmlElement child = _element[key];
            if (child == null)
                child = (XmlElement)_element.AppendChild(_element.OwnerDocument.CreateElement(key));
            child.InnerText = value ?? "";
        }

        /// <summary>
        /// -1 when the key is missing or is not a whole number.
        /// </summary>
        public int GetInt32(string key)
        {
            int value;
            return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : -1;
        }

        /// <summary>
        /// -1 when the key is missing or is not a number.
        /// </summary>
        public double GetDouble(string key)
        {
            double value;
            return double.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : -1;
        }

        /// <summary>
        /// -1 when the key is missing or is not a number.
        /// </summary>
        public decimal GetDecimal(string key)
        {
            decimal value;
            return decimal.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : -1;
        }

        /// <summary>
        /// False when the key is missing; "true" and "1" (any case) are true.
        /// </summary>
        public bool GetBoolean(string key)
        {
            string value = Get(key).Trim();
            return value == "1" || string.Compare(value, "true", true) == 0;
        }
    }
}
