/*
 * Reads and writes string values in the CONFIG section of config.ini through the Win32
 * profile-string functions. GetValue and SetValue are the entry points and always use the fixed
 * section and path, while the Read and Write methods take any section and file. A failed write
 * becomes an IOException, which SetValue turns into a warning dialog instead of passing it on.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace VideoPlayer
{
    class INIhelper
    {
        #region STRUCT
        //文件名
        public static string inifilename = "config.ini";
        //段落名
        public static string sectionname = "CONFIG";
        /// <summary>
        /// Worked out once, when the class is first used, from the current directory at that
        /// moment. Later changes to inifilename or to the current directory do not move the file.
        /// </summary>
        private static string inifilepath = Directory.GetCurrentDirectory() + "\\" + inifilename;
        #endregion

        #region API函数声明

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString", CharSet = CharSet.Unicode)]
        public static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Unicode)]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        #endregion
        public static string GetValue(string key)
        {
            // A missing key or file yields the empty default.
            return ReadValueFromIniFile(sectionname, key, "", inifilepath);
        }
        public static void SetValue(string key, string value)
        {
            try
            {
                WriteValueToIniFile(sectionname, key, value, inifilepath);
            }
            catch (Exception err)
            {
                // The error is only shown, so a caller of SetValue cannot tell whether the value
                // was saved.
                MessageBox.Show(err.Message, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
           
        }


        #region 读Ini文件
        /// <summary>
        /// 读Ini文件
        /// </summary>
        /// <param name="Section">项目名称(如 [TypeName] )</param>
        /// <param name="Key">键</param>
        public static string ReadValueFromIniFile(string Section, string Key, string def, string filePath)
        {
            // Values longer than 4095 characters are cut, since the buffer also holds the
            // terminating null.
            StringBuilder temp = new StringBuilder(4096);
            GetPrivateProfileString(Section, Key, def, temp, 4096, filePath);
            return temp.ToString();
        }
        #endregion

        #region 写Ini文件
        /// <summary>
        /// 写入Ini文件
        /// </summary>
        /// <param name="Section">项目名称(如 [TypeName] )</param>
        /// <param name="Key">键</param>
        /// <param name="Value">值</param>
        public static void WriteValueToIniFile(string Section, string Key, string Value, string filePath)
        {
            // A failed write is thrown, so the catch in SetValue shows it.
            if (!WritePrivateProfileString(Section, Key, Value, filePath))
            {
                throw new IOException("Failed to save the setting in " + filePath);
            }
        }
        #endregion

    }
}
