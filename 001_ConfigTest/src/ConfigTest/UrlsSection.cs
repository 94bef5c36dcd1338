/*
 * Defines a configuration section that holds a keyed collection of URL entries, each with a name,
 * an address and a port. The section reaches the collection through its "urls" element. The
 * configuration system calls CreateNewElement for each entry it reads. Entries are keyed by Name,
 * so Remove(name) finds its target by that key.
 */
using System.Configuration;

namespace ConfigTest
{
    public class UrlsSection : ConfigurationSection
    {
        [ConfigurationProperty("urls")]
        public UrlsCollection Urls
        {
            get { return (UrlsCollection)this["urls"]; }
        }
    }

    public class UrlsCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new UrlConfigElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((UrlConfigElement)element).Name;
        }

        public void Add(UrlConfigElement url)
        {
            BaseAdd(url);
        }

        public void Remove(string name)
        {
            BaseRemove(name);
        }
    }

    public class UrlConfigElement : ConfigurationElement
    {
        public UrlConfigElement()
        {
        }

        public UrlConfigElement(string name, string url, int port)
        {
            Name = name;
            Url = url;
            Port = port;
        }

        /// <summary>
        /// An entry with no name attribute gets the key "Home", and missing url and port attributes
        /// take these defaults too.
        /// </summary>
        [ConfigurationProperty("name", DefaultValue = "Home", IsKey = true)]
        public string Name
        {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }

        [ConfigurationProperty("url", DefaultValue = "http://www.home.example")]
        public string Url
        {
            get { return (string)this["url"]; }
            set { this["url"] = value; }
        }

        [ConfigurationProperty("port", DefaultValue = 0)]
        public int Port
        {
            get { return (int)this["port"]; }
            set { this["port"] = value; }
        }
    }
}
