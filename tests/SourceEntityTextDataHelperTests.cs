/*
 * Checks how SourceEntityTextDataHelper turns XML text data into key/value pairs: order is kept,
 * names get a lower-case first letter, a numeric RelatedActivityId becomes an int, self-closing
 * and IsOvernightActivity elements are dropped, and empty input gives nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ClientPlugins.Timelines.ManicTimeDatabase;
using Xunit;

namespace Tests
{
    public class SourceEntityTextDataHelperTests
    {
        private static KeyValuePair<string, object>[] Read(string textData)
        {
            return SourceEntityTextDataHelper.GetValuesFromTextData(textData).ToArray();
        }

        [Fact]
        public void ReadsPairsInOrder()
        {
            // The leading byte-order mark does not stop parsing, and the empty Notes element still
            // yields an empty string.
            var pairs = Read("\uFEFF<D><RelatedActivityId>42</RelatedActivityId><Title>Report</Title><Notes></Notes></D>");
            Assert.Equal(new[]
            {
                new KeyValuePair<string, object>("relatedActivityId", 42),
                new KeyValuePair<string, object>("title", "Report"),
                new KeyValuePair<string, object>("notes", "")
            }, pairs);
            Assert.IsType<int>(pairs[0].Value);
        }

        [Fact]
        public void SkipsSelfClosingAndOvernightAndKeepsNonNumericIdAsText()
        {
            var pairs = Read("<D><Gap/><IsOvernightActivity>true</IsOvernightActivity><RelatedActivityId>n/a</RelatedActivityId></D>");
            Assert.Equal(new[] { new KeyValuePair<string, object>("relatedActivityId", "n/a") }, pairs);
        }

        [Fact]
        public void EmptyTextDataGivesNothing()
        {
            Assert.Empty(Read(""));
        }

        [Fact]
        public void MalformedXmlThrowsWhenEnumerated()
        {
            var values = SourceEntityTextDataHelper.GetValuesFromTextData("<D>");
            // Creating the sequence does not throw; the XmlException only appears once ToArray
            // enumerates it, so parsing is deferred.
            Assert.Throws<XmlException>(() => values.ToArray());
        }
    }
}
