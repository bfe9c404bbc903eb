/*
 * Stores key/value pairs in insertion order in two parallel lists and rejects duplicate keys by
 * Equals; ValidataField relies on that order when it walks GetKeys.
 */
using System;
using System.Collections;

namespace IFS2008_Util
{
    /// <summary>
    /// Summary description for CustomList.
    /// </summary>
    public class CustomList
    {
        ArrayList keys;
        ArrayList Values;

        public CustomList()
        {
            keys=new ArrayList();
            Values=new ArrayList();
        }

        public void Add(object key,object value)
        {
            //Kiểm tra xem key đã tồn tại hay chưa ?
              for(int i=0;i<keys.Count;i++)
              {
                   // Keys are compared with Equals, so a null stored key would fail here; the
                   // linear scan makes each Add cost grow with the list size.
                   if (keys[i].Equals(key))
                   {
                        throw (new Exception("không thể thêm trùng key"));
                   }
              }
            keys.Add(key);
            Values.Add(value);
        }

        public object GetValue(object key)
        {
            object ret=null;
            for(int i=0;i<keys.Count;i++)
            {
                if (keys[i].Equals(key))
                {
                    // The loop does not stop at a match, but Add keeps keys unique, so at most one
                    // value is found; a missing key returns null.
                    ret=Values[i];
                }
            }
            return ret;
        }

        public bool Contains(object key)
        {
            return keys.Contains(key);
        }
        public ArrayList GetKeys()
        {
            // Returns the live internal list, so changes a caller makes to it change this
            // CustomList and break its pairing with Values.
            return keys;
        }

    }
}
