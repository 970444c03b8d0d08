using System.Globalization;

/// <summary>
/// The program's hidden strings, each named by a number. This build holds no decoder: a hidden
/// string reads as its number.
/// </summary>
internal static class StringDecoder
{
    public static string Decode(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
