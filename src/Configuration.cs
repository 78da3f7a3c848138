/*
 * Keeps process-wide search options as static properties, so every reader and writer shares one
 * copy with no instance needed. The four switches start as false, and the folder name stays null
 * until something assigns it.
 */
namespace SQLColumnSearch
{
    public class Configuration
    {
        public static string AppDataFolderName { get; set; }

        private static bool _UseRegEx = false;
        public static bool UseRegEx
        {
            get { return _UseRegEx; }
            set { _UseRegEx = value; }
        }

        private static bool _ShowInvalid = false;
        public static bool ShowInvalid
        {
            get { return _ShowInvalid; }
            set { _ShowInvalid = value; }
        }

        private static bool _ShowZero = false;
        public static bool ShowZero
        {
            get { return _ShowZero; }
            set { _ShowZero = value; }
        } 

        private static bool _ShowNotSupported = false;
        public static bool ShowNotSupported
        {
            get { return _ShowNotSupported; }
            set { _ShowNotSupported = value; }
        } 

    }
}
