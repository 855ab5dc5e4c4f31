/*
 * Parses the first command-line argument as text data and prints each resulting key, value and the
 * value's runtime type name.
 */
using System;
using ClientPlugins.Timelines.ManicTimeDatabase;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            foreach (var pair in SourceEntityTextDataHelper.GetValuesFromTextData(args[0]))
            {
                Console.WriteLine("{0} = {1} ({2})", pair.Key, pair.Value, pair.Value.GetType().Name);
            }
        }
    }
}
