// Stand-in for the WMI query classes of System.Management, which Mono does not implement (they
// throw NotImplementedException there). WMI reads the machine's devices; this stand-in does not:
// it answers "SELECT ... FROM <class>" with the instances listed in the XML file named by the
// WMI_DATA environment variable, one element per instance, named after its WMI class, with its
// properties as attributes (see stubs/wmi.xml). It is compiled into the library only when not
// building on Windows; on Windows the real System.Management is referenced.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace System.Management
{
    internal class ManagementObjectSearcher
    {
        private string queryString;

        internal ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        /// <summary>
        /// The instances of the class named after FROM, in the file's order. No file, or no
        /// instance of the class, gives an empty collection.
        /// </summary>
        internal ManagementObjectCollection Get()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            string className = queryString.Substring(queryString.ToUpperInvariant().LastIndexOf(" FROM ") + 6).Trim();
            string dataFile = Environment.GetEnvironmentVariable("WMI_DATA");

            if (!string.IsNullOrEmpty(dataFile) && File.Exists(dataFile))
            {
                XmlDocument document = new XmlDocument();
                document.Load(dataFile);
                foreach (XmlElement element in document.DocumentElement.GetElementsByTagName(className))
                {
                    instances.Add(new ManagementObject(element));
                }
            }
            return new ManagementObjectCollection(instances);
        }
    }

    internal class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        public IEnumerator GetEnumerator()
        {
            return instances.GetEnumerator();
        }
    }

    internal class ManagementObject
    {
        private XmlElement element;

        internal ManagementObject(XmlElement element)
        {
            this.element = element;
        }

        /// <summary>
        /// The property's value, or null when the instance does not have it.
        /// </summary>
        internal object this[string propertyName]
        {
            get { return element.HasAttribute(propertyName) ? element.GetAttribute(propertyName) : null; }
        }
    }
}
