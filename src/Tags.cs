using System;
using System.Collections;
using System.Collections.Generic;
using WMPLib;

namespace MusicPlayer
{
    /// <summary>
    /// Every tag name met so far gets a number (its index in lnames); MusicTags keep values by it.
    /// </summary>
    public static class Tags
    {
        public static List<string> lnames = new List<string>();
        public static SortedList slnames = new SortedList();

        public static int getnameix(string name)
        {
            lock (lnames) // catalogs load and tags are read by different workers
            {
                object o = slnames[name];
                if (o != null)
                    return (int)o;
                lnames.Add(name);
                slnames.Add(name, lnames.Count - 1);
                return lnames.Count - 1;
            }
        }

        public static MusicTags getalltags(IWMPMedia3 media)
        {
            MusicTags mt = new MusicTags();
            for (int i = 0; i < media.attributeCount; i++)
            {
                string name = media.getAttributeName(i);
                string value = media.getItemInfo(name);
                if (value != null && value != "")
                    mt.setbyname(name, value);
            }
            return mt;
        }

        public static bool setvalue(IWMPMedia3 media, string name, string value)
        {
            if (media.isReadOnlyItem(name))
                return false;
            try
            {
                media.setItemInfo(name, value);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }

    public class MusicTags
    {
        private SortedList<int, string> values = new SortedList<int, string>();

        public string getbyindex(int ix)
        {
            string s;
            values.TryGetValue(ix, out s);
            return s;
        }

        public int[] getallindices()
        {
            int[] ret = new int[values.Count];
            values.Keys.CopyTo(ret, 0);
            return ret;
        }

        public string getbyname(string name)
        {
            // An unknown name is not added: no file has it.
            object o = Tags.slnames[name];
            return o == null ? null : getbyindex((int)o);
        }

        public void setbyname(string name, string value)
        {
            values[Tags.getnameix(name)] = value;
        }
    }
}
