/// <summary>
/// The program's hidden encoded strings. Their texts are not part of this source, so each member
/// holds a placeholder made from its own name.
/// </summary>
internal static class EncodedStrings
{
    /// <summary>
    /// Name of the pipe on which MainForm receives file paths from a second instance.
    /// </summary>
    internal static readonly string WindowsApp = "#WindowsApp";

    /// <summary>
    /// Placeholder entry of the reader list; no reader folder is expected to bear this name.
    /// </summary>
    internal static readonly string UsbSubKey = "#UsbSubKey";
}
