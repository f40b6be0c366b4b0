namespace DotNet.Utilities
{
    /// <summary>
    /// Values shared between forms.
    /// </summary>
    public class SharedValues
    {
        /// <summary>
        /// The magnet link of the row last selected in the results list.
        /// </summary>
        public static string MagnetLink;
    }
}
