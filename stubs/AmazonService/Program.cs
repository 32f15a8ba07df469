// Stand-in for the Amazon E-Commerce SOAP service that the cover search calls. Not the real
// service: a small SOAP server on 127.0.0.1 (port on the command line) that answers ItemSearch
// from items.xml beside it, serves blank cover images of the sizes it reports and a detail page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace AmazonService
{
    static class Program
    {
        const string ns = "http://webservices.amazon.com/AWSECommerceService/2005-10-05";
        const int pagesize = 10;
        static readonly string[] fields = { "Title", "Artist", "MusicLabel", "Composer", "Orchestra", "Conductor", "Actor", "Publisher" };
        static XmlElement[] items;
        static string root;

        static void Main(string[] args)
        {
            XmlDocument xd = new XmlDocument();
            xd.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "items.xml"));
            items = xd.DocumentElement.ChildNodes.OfType<XmlElement>().ToArray();
            root = "http://127.0.0.1:" + args[0] + "/";
            HttpListener l = new HttpListener();
            l.Prefixes.Add(root);
            l.Start();
            Console.WriteLine("Listening on " + root);
            while (true)
            {
                HttpListenerContext c = l.GetContext();
                try
                {
                    if (c.Request.HttpMethod == "POST") itemsearch(c);
                    else get(c);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    c.Response.StatusCode = 500;
                }
                c.Response.Close();
            }
        }

        // Images are /images/ASIN.WxH.jpg, detail pages /detail/ASIN.
        static void get(HttpListenerContext c)
        {
            string path = c.Request.Url.AbsolutePath;
            Match m = Regex.Match(path, @"^/images/[^/]+\.(\d+)x(\d+)\.jpg$");
            XmlElement item = items.FirstOrDefault(i => path == "/detail/" + i.GetAttribute("ASIN"));
            if (m.Success)
            {
                c.Response.ContentType = "image/jpeg";
                using (Bitmap b = new Bitmap(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value)))
                using (MemoryStream ms = new MemoryStream())
                {
                    using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.LightGray);
                    b.Save(ms, ImageFormat.Jpeg);
                    ms.WriteTo(c.Response.OutputStream);
                }
            }
            else if (item != null)
            {
                c.Response.ContentType = "text/html; charset=utf-8";
                string st = "<html><body><h1>" + WebUtility.HtmlEncode(item.GetAttribute("Title")) + "</h1>" +
                    string.Concat(item.Attributes.Cast<XmlAttribute>().Select(a => "<p>" + a.Name + ": " + WebUtility.HtmlEncode(a.Value) + "</p>")) +
                    "</body></html>";
                byte[] b = Encoding.UTF8.GetBytes(st);
                c.Response.OutputStream.Write(b, 0, b.Length);
            }
            else c.Response.StatusCode = 404;
        }

        static void itemsearch(HttpListenerContext c)
        {
            XmlDocument rq = new XmlDocument();
            rq.Load(c.Request.InputStream);
            XmlNamespaceManager nm = new XmlNamespaceManager(rq.NameTable);
            nm.AddNamespace("a", ns);
            c.Response.ContentType = "text/xml; charset=utf-8";
            using (XmlWriter w = XmlWriter.Create(c.Response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                w.WriteStartElement("soap", "Body", null);
                w.WriteStartElement("ItemSearchResponse", ns);
                foreach (XmlElement r in rq.SelectNodes("//a:ItemSearch/a:Request", nm))
                    writeitems(w, r);
                w.WriteEndDocument();
            }
        }

        static void writeitems(XmlWriter w, XmlElement r)
        {
            Func<string, string> value = name => r[name, ns] == null ? "" : r[name, ns].InnerText;
            string index = value("SearchIndex");
            string[] keywords = words(value("Keywords"));
            int page = value("ItemPage") == "" ? 1 : int.Parse(value("ItemPage"));
            List<XmlElement> found = items.Where(i => i.GetAttribute("SearchIndex") == index &&
                fields.All(f => contains(i.GetAttribute(f), value(f))) &&
                keywords.All(k => words(i.GetAttribute("Artist") + " " + i.GetAttribute("Title")).Contains(k))).ToList();
            string error = null;
            if (!items.Any(i => i.GetAttribute("SearchIndex") == index))
                error = "The value you specified for SearchIndex is invalid.";
            else if (found.Count <= (page - 1) * pagesize)
                error = "We did not find any matches for your request.";

            w.WriteStartElement("Items");
            w.WriteStartElement("Request");
            if (error != null)
            {
                w.WriteStartElement("Errors");
                w.WriteStartElement("Error");
                w.WriteElementString("Message", error);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
            if (error == null)
                foreach (XmlElement i in found.Skip((page - 1) * pagesize).Take(pagesize))
                    writeitem(w, i);
            w.WriteEndElement();
        }

        static void writeitem(XmlWriter w, XmlElement i)
        {
            string asin = i.GetAttribute("ASIN");
            w.WriteStartElement("Item");
            w.WriteElementString("DetailPageURL", root + "detail/" + asin);
            foreach (string size in new[] { "Medium", "Large" })
            {
                string[] wh = i.GetAttribute(size).Split('x');
                if (wh.Length != 2) continue;
                w.WriteStartElement(size + "Image");
                w.WriteElementString("URL", root + "images/" + asin + "." + wh[0] + "x" + wh[1] + ".jpg");
                w.WriteStartElement("Height");
                w.WriteAttributeString("Units", "pixels");
                w.WriteString(wh[1]);
                w.WriteEndElement();
                w.WriteStartElement("Width");
                w.WriteAttributeString("Units", "pixels");
                w.WriteString(wh[0]);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteStartElement("ItemAttributes");
            foreach (string f in new[] { "Artist", "Format", "Title" })
                if (i.GetAttribute(f) != "") w.WriteElementString(f, i.GetAttribute(f));
            w.WriteEndElement();
            w.WriteEndElement();
        }

        static string[] words(string st)
        {
            return st.ToLowerInvariant().Split(new[] { ' ', ',', '-', '(', ')', '.' }, StringSplitOptions.RemoveEmptyEntries);
        }

        static bool contains(string itemvalue, string wanted)
        {
            return itemvalue.IndexOf(wanted, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
