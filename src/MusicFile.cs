/*
 * Holds one music file of a folder: its name relative to that folder, its bitrate, its tags and
 * whether it may be played. An entry found on disk starts empty and gets its bitrate and tags when
 * process reads the media item. An entry rebuilt from XML takes its tags from Tag elements; if it
 * has none, it is pushed onto Common.smusicfiles for that later analysis. savetoxml writes the
 * name and tags in the form the XML constructor reads back.
 */
using System;
using System.Xml;
using WMPLib;

namespace MusicPlayer
{
    public class MusicFile
    {
        public string name="";
        public MusicFolder folder;
        public int bitrate;
        public MusicTags mtags;
        public bool flisplayable = true;

        public MusicFile(string name, MusicFolder folder)
        {
            this.name = name;
            this.folder = folder;
        }

        /// <summary>
        /// If no media item is found, bitrate and tags stay unchanged. On success the catalog is
        /// marked as changed so the new data gets saved.
        /// </summary>
        public void process()
        {
            if (folder == null) //shouldn't happen
                return;
            string absolutename = folder.getabsolutepath(name);
            IWMPMedia3 media = Common.getfilemedia(absolutename);
            if (media == null)
                return;
            string s = media.getItemInfo("Bitrate");
            if (s != null && s != "")
                bitrate = Convert.ToInt32(s);
           mtags = Tags.getalltags(media);
           folder.catalog.flneedssaving = true;
        }

        public XmlElement savetoxml(XmlDocument xd)
        {
            XmlElement ret = xd.CreateElement("MusicFile");
            ret.InnerText = name;
            if (mtags != null)
            {
                // Writes one Tag element per index that mtags reports, named through Tags.lnames;
                // the XML constructor reads them back by name.
                int[] aix = mtags.getallindices();
                for (int i = 0; i < aix.Length; i++)
                {
                    XmlElement xe = xd.CreateElement("Tag");
                    xe.SetAttribute("Name", Tags.lnames[aix[i]]);
                    xe.SetAttribute("Values", mtags.getbyindex(aix[i]));
                    ret.AppendChild(xe);
                }
            }
            return ret;
        }

        public MusicFile(XmlElement xe, MusicFolder folder)
        {
            name = xe.InnerText;
            this.folder = folder;
            if (Common.isfileremote(folder.path))
                flisplayable = false;
            mtags = new MusicTags();
            XmlNodeList nl = xe.SelectNodes("Tag");
            for (int i = 0; i < nl.Count; i++)
            {
                XmlAttribute xan = nl[i].Attributes["Name"], xav = nl[i].Attributes["Values"];
                if (xan != null && xav != null)
                    mtags.setbyname(xan.InnerText, xav.InnerText);
            }
            // No Tag elements means the file was never analysed, so it is queued for process like
            // a freshly scanned file.
            if (nl.Count == 0)
            {
                Common.smusicfiles.Push(this); //in order to analyze
                Common.brsmusicfiles++;
            }
            else
            {
                // If the Bitrate tag is missing or not a number, bitrate stays 0, and a remote
                // file keeps flisplayable false.
                string s = mtags.getbyname("Bitrate");
                if (s == null) //shouldn't happen
                    return;
                try
                {
                    this.bitrate = Convert.ToInt32(s);
                }
                catch
                {
                    return;
                }
                if (!flisplayable) //remote file - playable only if its bitrate fits the download and upload speed limits
                {
                    int maxspeed = Options.maximumdownloadspeed;
                    if (folder.catalog.mloc != null)
                    {
                        int maxuploadspeed = folder.catalog.mloc.maximumuploadspeed;
                        if (maxuploadspeed > 0)
                        {
                            // A zero limit means no limit; otherwise the smaller of the two limits
                            // wins. Example: a download limit of 0 and an upload limit of 128 give
                            // 128, so a bitrate of 192000 exceeds 128000 and the file stays
                            // unplayable.
                            if (maxspeed == 0 || maxspeed > maxuploadspeed)
                                maxspeed = maxuploadspeed;
                        }
                    }
                    if (this.bitrate > 0)
                        flisplayable = true;
                    if (maxspeed > 0 && this.bitrate > maxspeed*1000)
                        flisplayable = false;
                }
            }
        }
    }
}
