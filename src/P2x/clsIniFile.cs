/*
 * Reads and writes keys of one INI file through the Windows profile functions, with the file name
 * set into path by File before any other call. Writes always go to the Settings section. Reads
 * either name a section or search all sections in file order for the first non-empty value, and
 * IsOldFile reports whether the file lacks a Settings section. GetSections supplies the section
 * list for both searches.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace P2x
{
    
    #region clsIni File

    public class clsIniFile
    {
        /// <summary>
        /// The only section WriteValue writes to, and the one IsOldFile looks for.
        /// </summary>
        private const string SaveSectionName = "Settings";

        #region DLL functions

        /// <summary>
        /// These functions look up a path without a directory in the Windows directory, not in the
        /// working directory.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
            string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
            string key, string def, StringBuilder retVal,
            int size, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileSectionNames(
          System.IntPtr retVal,
          int size,
          string filePath
        );

        #endregion

        #region members
        // filename
        public string path;
        #endregion

        #region functions
        
        // set filename for the ini-file operations
        public void File(string INIPath)
        {
            path = INIPath;
        }

        public void WriteValue(string Key, string Value)
        {
            // Constant Save section used for all writing
            WritePrivateProfileString(SaveSectionName, Key, Value, this.path);
        }

        public string ReadValue(string Section, string Key)
        {
            // Values longer than 254 characters come back cut off; a missing key or section yields
            // the empty default.
            StringBuilder temp = new StringBuilder(255);

            // load value from given section
            GetPrivateProfileString(Section, Key, "", temp,
                                            255, this.path);
            return temp.ToString();
        }

        // search all sections for key
        public string ReadValue(string Key)
        {
            string returnString = "";

            // For all existing sections
            string[] sections = GetSections();
            if (sections == null)
            {
                return returnString;
            }
            foreach (string iSection in sections)
            {
                returnString = ReadValue(iSection, Key);
                // An empty value counts as not found, so the search moves on; a key set in two
                // sections returns the first section's value.
                if (returnString != "")
                {
                    break;
                }
            }
            return returnString;
        }
        /// <summary>
        /// Also true when the file has no sections or doesn't exist.
        /// </summary>
        public bool IsOldFile()
        {
            bool ret = true;

            // For all existing sections
            string[] sections = GetSections();
            if (sections == null)
            {
                return ret;
            }
            foreach (string iSection in sections)
            {
                if (iSection == SaveSectionName)
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        #endregion

        #region private

        // get all existing sections from ini file
        private string[] GetSections()
        {
            // size of buffer
            int BUFFER_SIZE = 32767;

            // buffer handle
            System.IntPtr pReturnedString = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(BUFFER_SIZE);

            // retrieve section names into buffer pointer
            int retCnt = GetPrivateProfileSectionNames(pReturnedString, BUFFER_SIZE, this.path);

            // no sections found ?
            if (retCnt == 0)
            {
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pReturnedString);
                // Null when there are no sections. Otherwise the buffer holds the names, each
                // ending in a null, plus one final null that retCnt doesn't count: "A\0B\0\0"
                // gives 4, the last null is cut off and the split yields A and B.
                return null;
            }

            // read whole section string from buffer pointer
            string returnString = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(
                pReturnedString,
                retCnt);

            // free buffer again
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pReturnedString);

            // split sectionstring into array
            return returnString.Substring(0, returnString.Length - 1).Split('\0');
        }

        #endregion
    }
    #endregion
}
