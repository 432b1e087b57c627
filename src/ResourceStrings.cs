/// <summary>
/// The program's hidden resource strings. Their texts are not part of this source, so each id
/// yields a placeholder made from the id alone, e.g. "#19042". It holds no braces, so string.Format
/// on it still runs.
/// </summary>
internal static class ResourceStrings
{
    internal static string GetString(int id)
    {
        return "#" + id;
    }
}
