// Stands in for AudioGenie2, the tag reader class of the AudioGenie library (a native DLL with a
// .NET wrapper, not to be had here). Only the members frmMain calls; the reading is handed on to
// TagLibSharp.
using System;

namespace DORVIREL.AudioGenie
{
    public static class AudioGenie2
    {
        private static string popupKey;
        private static TagLib.Tag tag;
        private static TagLib.Properties properties;

        /// <summary>
        /// The library's licence key (it stops the library's own reminder popup); kept, nothing more.
        /// </summary>
        public static void SetPopupKey(string key)
        {
            popupKey = key;
        }

        /// <summary>
        /// Reads the file's tags and audio properties for the AUDIO* members that follow. Whatever
        /// a previous file left is cleared first, so a file that fails to read leaves them empty.
        /// </summary>
        public static bool AUDIOAnalyzeFile(string fileName)
        {
            tag = null;
            properties = null;
            using (TagLib.File file = TagLib.File.Create(fileName))
            {
                tag = file.Tag;
                properties = file.Properties;
            }
            return true;
        }

        public static string AUDIOTitle
        {
            get { return tag == null ? "" : tag.Title ?? ""; }
        }

        public static string AUDIOArtist
        {
            get { return tag == null ? "" : tag.JoinedPerformers ?? ""; }
        }

        public static string AUDIOAlbum
        {
            get { return tag == null ? "" : tag.Album ?? ""; }
        }

        public static string AUDIOYear
        {
            get { return tag == null || tag.Year == 0 ? "" : tag.Year.ToString(); }
        }

        public static string AUDIOGenre
        {
            get { return tag == null ? "" : tag.JoinedGenres ?? ""; }
        }

        /// <summary>
        /// The audio bitrate in kbit/s, 0 when unknown.
        /// </summary>
        public static int AUDIOGetBitrate()
        {
            return properties == null ? 0 : properties.AudioBitrate;
        }
    }
}
