/*
 * Turns an XML text blob into a lazy sequence of name/value pairs, one per child element of the
 * root, keyed by the camel-cased local name. Values stay strings, except a parsable
 * RelatedActivityId, which becomes an int.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Oblatix.ManicTime.Shared.Helpers;

namespace ClientPlugins.Timelines.ManicTimeDatabase
{
    public static class SourceEntityTextDataHelper
    {
        public static IEnumerable<KeyValuePair<string, object>> GetValuesFromTextData(string textData)
        {
            // Drops a leading U+FEFF byte order mark before parsing.
            if (!string.IsNullOrEmpty(textData) && textData[0] == 0xFEFF)
            {
                textData = textData.Substring(1);
            }

            // Null or empty input yields nothing. Since this is an iterator, a parse exception
            // surfaces only on enumeration.
            var root = string.IsNullOrEmpty(textData) ? null : XDocument.Parse(textData).Root;

            if (root == null)
                yield break;

            foreach (var element in root.Elements())
            {
                // Skips self-closing elements like <A/>, while <A></A> still yields an empty
                // string.
                if (element.IsEmpty)
                    continue;

                if (element.Name.LocalName == "IsOvernightActivity")
                    continue;

                object convertedElement;

                int relatedActivityId;
                // "12" becomes the int 12, while "abc" falls through and stays a string.
                if ((element.Name.LocalName == "RelatedActivityId") && int.TryParse(element.Value, out relatedActivityId))
                {
                    convertedElement = relatedActivityId;
                }
                else
                {
                    convertedElement = element.Value;
                }

                yield return
                    new KeyValuePair<string, object>(
                        element.Name.LocalName.ToCamelCase(), convertedElement);
            }
        }
    }
}
