/*
 * Keeps name/value pairs in insertion order and looks them up by exact name. The getter returns
 * the first match's value or null; the setter changes only the first match and ignores unknown
 * names; Add appends even when the name already exists.
 */
using System;
using System.Collections.Generic;

namespace Garvito.FTP
{
    [Serializable]
    public class OrderedTable: List<NameValuePair>
    {
        public string this[string key]
        {
            get 
            {
                string result = null;
                NameValuePair nvp = this.Find(delegate(NameValuePair p) { return p.Name == key; });
                if (nvp != null)
                {
                    result = nvp.Value;
                }
                return result;
            }
            set 
            { 
                NameValuePair nvp = this.Find(delegate(NameValuePair p) { return p.Name == key; });
            if (nvp != null)
            {
                nvp.Value = value;
            }
            }

        }

        public void Add(string key, string value)
        {
            this.Add(new NameValuePair(key, value));
        }
    }

}
