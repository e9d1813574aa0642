using System.IO;

namespace Notifications
{
    /// <summary>
    /// The built-in sounds, embedded WAV files. Both are blank placeholders: a short silence.
    /// </summary>
    internal static class SoundResources
    {
        internal static UnmanagedMemoryStream Melancholy()
        {
            return (UnmanagedMemoryStream) typeof(SoundResources).Assembly.GetManifestResourceStream("Melancholy.wav");
        }

        internal static UnmanagedMemoryStream InformativeOneNoteUp()
        {
            return (UnmanagedMemoryStream) typeof(SoundResources).Assembly.GetManifestResourceStream("InformativeOneNoteUp.wav");
        }
    }
}
