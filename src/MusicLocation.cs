/*
 * Holds one location's settings: a name, an upload speed limit, lists of catalog and playlist
 * paths, path mappings and site credentials. loadfromxml reads them from a Location element, and
 * savetoxml writes one back with the same element names, except that passwords are written only as
 * ProtectedPassword, encrypted with Windows DPAPI for the current user. applymappings rewrites a
 * path using the first mapping whose prefix it starts with.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Text;




namespace MusicPlayer
{
    public class MusicLocation
    {
        public string name = "";
        public List<string> catalogs = new List<string>();
        public List<string> playlists = new List<string>();
        public List<Mapping> mappings = new List<Mapping>();
        public List<Credential> credentials = new List<Credential>();
        /// <summary>
        /// Stays 0 unless a MaximumUploadSpeed element is read.
        /// </summary>
        public int maximumuploadspeed;

        /// <summary>
        /// Each list is cleared and refilled only when at least one matching element exists, so a
        /// location with none keeps what it already held. A MaximumUploadSpeed that is not an
        /// integer makes Convert.ToInt32 throw, which stops the load partway.
        /// </summary>
        public void loadfromxml(XmlElement xeloc)
        {
            XmlNodeList xn;
            XmlNode xen;
            XmlElement x;

            x = xeloc["Name"];
            if (x != null)
            {
                name = x.InnerText;
            }
            x = xeloc["MaximumUploadSpeed"];
            if (x != null)
            {
                maximumuploadspeed = Convert.ToInt32(x.InnerText);
            }
            xn = xeloc.SelectNodes("Catalog");
            if (xn.Count > 0)
            {
                catalogs.Clear();
                for (int i = 0; i < xn.Count; i++)
                {
                    catalogs.Add(xn[i].InnerText);
                }
            }
            xn = xeloc.SelectNodes("Playlist");
            if (xn.Count > 0)
            {
                playlists.Clear();
                for (int i = 0; i < xn.Count; i++)
                {
                    playlists.Add(xn[i].InnerText);
                }
            }
            xn = xeloc.SelectNodes("Mapping");
            if (xn.Count > 0)
            {
                mappings.Clear();
                for (int i = 0; i < xn.Count; i++)
                {
                    Mapping m = new Mapping();
                    xen = xn[i];
                    // A missing PathFrom or PathTo leaves that side at its field default.
                    x = xen["PathFrom"];
                    if (x != null)
                    {
                        m.pathfrom = x.InnerText;
                    }
                    x = xen["PathTo"];
                    if (x != null)
                    {
                        m.pathto = x.InnerText;
                    }
                    mappings.Add(m);
                }
            }
            xn = xeloc.SelectNodes("Credential");
            if (xn.Count > 0)
            {
                credentials.Clear();
                for (int i = 0; i < xn.Count; i++)
                {
                    Credential c = new Credential();
                    xen = xn[i];
                    x = xen["URL"];
                    if (x != null)
                    {
                        c.url = x.InnerText;
                    }
                    x = xen["UserName"];
                    if (x != null)
                    {
                        c.username = x.InnerText;
                    }
                    // A plain Password is read first; a ProtectedPassword, read after it, replaces
                    // it when decryption succeeds.
                    x = xen["Password"];
                    if (x != null)
                    {
                        c.password = x.InnerText;
                    }
                    // The settings file keeps the password encrypted for the current user; one that this user's key
                    // can't decrypt is left empty, as when the credential has no password.
                    x = xen["ProtectedPassword"];
                    if (x != null)
                    {
                        try
                        {
                            c.password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(x.InnerText), null, DataProtectionScope.CurrentUser));
                        }
                        catch (CryptographicException) { }
                    }
                    credentials.Add(c);
                }
            }
        }

        /// <summary>
        /// With no parent, the Location element becomes the document's root, so xd must not already
        /// have a root element.
        /// </summary>
        public void savetoxml(XmlDocument xd, XmlElement xeparent)
        {
            XmlElement xeloc = xd.CreateElement("Location");
            if (xeparent != null)
            {
                xeparent.AppendChild(xeloc);
            }
            else
            {
                xd.AppendChild(xeloc);
            }
            xeloc.AppendChild(Common.xmlstringelement(xd, "Name", name));
            xeloc.AppendChild(Common.xmlstringelement(xd, "MaximumUploadSpeed", maximumuploadspeed.ToString()));
            for (int i = 0; i < catalogs.Count; i++)
            {
                xeloc.AppendChild(Common.xmlstringelement(xd, "Catalog", catalogs[i]));
            }
            for (int i = 0; i < playlists.Count; i++)
            {
                xeloc.AppendChild(Common.xmlstringelement(xd, "Playlist", playlists[i]));
            }
            XmlNode xen = null;
            for (int i = 0; i < mappings.Count; i++)
            {
                Mapping m = mappings[i];
                // Mapping and Credential are written as empty elements and then given child
                // elements in the layout loadfromxml reads.
                xen = xeloc.AppendChild(Common.xmlstringelement(xd, "Mapping", ""));
                xen.AppendChild(Common.xmlstringelement(xd, "PathFrom", m.pathfrom));
                xen.AppendChild(Common.xmlstringelement(xd, "PathTo", m.pathto));
            }
            for (int i = 0; i < credentials.Count; i++)
            {
                Credential c = credentials[i];
                xen = xeloc.AppendChild(Common.xmlstringelement(xd, "Credential", ""));
                xen.AppendChild(Common.xmlstringelement(xd, "URL", c.url));
                xen.AppendChild(Common.xmlstringelement(xd, "UserName", c.username));
                // The password is stored only in protected form: its UTF-8 bytes are encrypted
                // with DPAPI for the current user and then Base64-encoded, so decryption depends
                // on that same Windows account.
                xen.AppendChild(Common.xmlstringelement(xd, "ProtectedPassword",
                    Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(c.password), null, DataProtectionScope.CurrentUser))));
            }
        }

        /// <summary>
        /// Returns the path with the first matching prefix replaced. The match ignores case and
        /// only the first mapping that fits is applied, so order matters. For example, pathfrom
        /// D:\Music with pathto E:\Songs turns d:\music\a.mp3 into E:\Songs\a.mp3, and a path that
        /// fits no mapping comes back as given.
        /// </summary>
        public string applymappings(string st)
        {
            for (int i = 0; i < mappings.Count; i++)
            {
                Mapping m = mappings[i];
                if (st.ToLower().StartsWith(m.pathfrom.ToLower()))
                {
                    st = st.Remove(0, m.pathfrom.Length);
                    return m.pathto + st;
                }
            }
            return st;
        }
    }

    public class Mapping
    {
        public string pathfrom = "";
        public string pathto = "";
    }

    public class Credential
    {
        public string url = "";
        public string username = "";
        public string password = "";
    }
}
