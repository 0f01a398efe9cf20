/*
 * Loads an RSS document from a URL or file path into an RssFeed: the channel's title, description
 * and link, plus one RssItem per item element. Every load or parse error is swallowed, so a failed
 * feed yields an empty Items list and null text fields rather than an exception. RssItem copies
 * its own fields from an item node and parses the a10:updated element as a date. RssItems adds
 * title-based lookup on top of List.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

namespace CommonLibrary.Rss
{
    /// <summary>
    /// 
    /// </summary>
    public class RssFeed
    {
        /// <summary>
        /// 
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public string Link { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public RssItems Items { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Url"></param>
        public RssFeed(string Url)
        {
            // Created before anything can throw, so Items is never null even when loading fails.
            this.Items = new RssItems();

            XmlTextReader XmlReader = new XmlTextReader(Url);
            // Ignore skips any DOCTYPE instead of failing on it.
            XmlReader.DtdProcessing = DtdProcessing.Ignore;
            XmlDocument XmlDoc = new XmlDocument();
            try
            {

                XmlDoc.Load(XmlReader);
                XmlReader.Close();
                // Only the first channel element is read; the indexer yields null when there is
                // none.
                XmlNode channelTag = XmlDoc.GetElementsByTagName("channel")[0];
                if (channelTag != null)
                {
                    foreach (XmlNode DataTag in channelTag.ChildNodes)
                    {
                        // Names match exactly and case-sensitively, and other children are
                        // ignored. A repeated title, description or link keeps the last one.
                        switch (DataTag.Name)
                        {
                            case "title":
                                this.Title = DataTag.InnerText;
                                break;
                            case "description":
                                this.Description = DataTag.InnerText;
                                break;
                            case "link":
                                this.Link = DataTag.InnerText;
                                break;
                            case "item":
                                RssItem item = new RssItem(DataTag);
                                this.Items.Add(item);
                                break;
                        }
                    }
                }
            }
            catch (Exception e) { }
            finally
            {
                if (XmlReader != null)
                {
                    XmlReader.Close();
                }
            }
        }

    }

    /// <summary>
    /// 
    /// </summary>
    public class RssItem
    {
        /// <summary>
        /// 
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public string Link { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 'T' is copied as a literal, FFFFFFF allows zero to seven fractional-second digits, and K
        /// accepts a zone such as "Z" or "+02:00".
        /// </summary>
        private string RFC3339 = "yyyy-MM-ddTHH:mm:ss.FFFFFFFK";

        /// <summary>
        /// 
        /// </summary>
        public RssItem()
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ItemTag"></param>
        public RssItem(XmlNode ItemTag)
        {
            foreach (XmlNode Data in ItemTag.ChildNodes)
            {
                switch (Data.Name)
                {
                    case "title":
                        this.Title = Data.InnerText;
                        break;
                    case "description":
                        this.Description = Data.InnerText;
                        break;
                    case "link":
                        this.Link = Data.InnerText;
                        break;
                    // The element is matched by its literal prefixed name, so another prefix bound
                    // to the same namespace is missed. Items without this element keep
                    // DateTime.MinValue.
                    case "a10:updated":
                        try
                        {
                            this.Date = DateTime.ParseExact(Data.InnerText, this.RFC3339, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
                        }
                        catch (Exception e)
                        {
                            // Text that doesn't fit the format gets the current local time
                            // instead.
                            this.Date = DateTime.Now;
                        }
                        break;
                }
            }
        }
    }
    /// <summary>
    /// 
    /// </summary>
    public class RssItems : List<RssItem>
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(RssItem item)
        {
            // Hides List.Contains with a match on Title alone, using string equality, so two items
            // with the same title but different links count as one; a null item throws. Because it
            // hides rather than overrides, a call through a List<RssItem> reference still uses the
            // base equality.
            foreach (RssItem i in this)
            {
                if (item.Title == i.Title)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public RssItem GetItem(string title)
        {
            // Returns the first item whose title equals the given one, or null.
            foreach (RssItem i in this)
            {
                if (i.Title == title)
                {
                    return i;
                }
            }
            return null;
        }
    }
}
