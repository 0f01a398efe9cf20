using System;
using System.IO;
using CommonLibrary.Rss;
using Xunit;

public class RssTests
{
    [Fact]
    public void ItemsAreReadFromLocalFeed()
    {
        string file = Path.Combine(Path.GetTempPath(), "rss-" + Guid.NewGuid() + ".xml");
        // a10 is bound to the Atom namespace, so a10:updated is read as the Atom updated element.
        // The second item's date cannot be parsed.
        File.WriteAllText(file, "<?xml version=\"1.0\"?><rss version=\"2.0\" xmlns:a10=\"http://www.w3.org/2005/Atom\"><channel>" +
            "<title>Feed</title><link>http://example.com/</link><description>All</description>" +
            "<item><title>One</title><link>http://example.com/1</link><description>First</description>" +
            "<a10:updated>2020-01-02T03:04:05+02:00</a10:updated></item>" +
            "<item><title>Two</title><a10:updated>yesterday</a10:updated></item></channel></rss>");
        try
        {
            RssFeed feed = new RssFeed(file);
            Assert.Equal("Feed", feed.Title);
            Assert.Equal(2, feed.Items.Count);
            RssItem first = feed.Items[0];
            Assert.Equal("One", first.Title);
            Assert.Equal("http://example.com/1", first.Link);
            Assert.Equal("First", first.Description);
            // The +02:00 offset is applied first: 03:04:05 at +02:00 is 01:04:05 UTC, which is
            // then shown in this machine's zone.
            Assert.Equal(new DateTimeOffset(2020, 1, 2, 3, 4, 5, TimeSpan.FromHours(2)).LocalDateTime, first.Date);
            // An unparsable date falls back to the current time, checked here within a minute.
            Assert.True(DateTime.Now - feed.Items[1].Date < TimeSpan.FromMinutes(1));
        }
        finally
        {
            File.Delete(file);
        }
    }
}
