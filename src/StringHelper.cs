namespace Oblatix.ManicTime.Shared.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// Lower-cases the first character (invariant culture) and keeps the rest.
        /// </summary>
        public static string ToCamelCase(this string value)
        {
            return char.ToLowerInvariant(value[0]) + value.Substring(1);
        }
    }
}
