/*
 * Reads INI files through the kernel32 profile functions. INIGetStringValue fetches one value with
 * the Unicode import and a buffer of 10240 characters. ReadKeys lists the key names in a section
 * by calling the ANSI import with a null key, then splits the returned bytes on zero bytes.
 * ReadSectionKeys only forwards to ReadKeys.
 */
using System;
using System.Runtime.InteropServices;//引用命名空间
using System.Text;
using System.Collections.Generic;

namespace CommonClassGrp
{
    public static class  ClassRorWINI
    {
        //下面代码是导入的动态链接库的函数
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString", CharSet = CharSet.Unicode, SetLastError = true)]//返回0表示失败，非0为成功,其中key注册表中的关键字（类别名称），val是key的参数，filePath是Ini文件的完整的路径。
        public static extern long WritePrivateProfileString(string section, string key,string val, string filePath);
        
        /// <summary>
        /// The Unicode import used by INIGetStringValue. It returns the number of characters copied
        /// into the StringBuilder, not counting the terminating null.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Unicode, SetLastError = true)]//返回取得字符串缓冲区的长度
        public static extern UInt32 GetPrivateProfileString(string section,string  KeyName,string dealfValue, StringBuilder sb, int size, string file);

        /// <summary>
        /// No CharSet is given, so the default ANSI marshalling applies. The byte buffer therefore
        /// receives ANSI bytes, which ReadKeys decodes with Encoding.Default.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        public static extern uint GetPrivateProfileStringA(string section, string key, string def,Byte[] retVal, int size, string filePath); 
        public static  string INIGetStringValue(string iniFile, string section,string key,string defaultValue) 
        {
            string findValue = defaultValue;
            if(string.IsNullOrEmpty(section) )
                throw new ArgumentException("必须指定节点名称","section");
            if(string.IsNullOrEmpty(key) )
                throw new ArgumentException("必须指定键名称(key)","key");
            StringBuilder sb = new StringBuilder(1024*10);
            // A zero return means nothing was copied, which happens when the stored value and the
            // default are both empty. In that case findValue keeps the default passed in.
            UInt32 i = GetPrivateProfileString(section, key, defaultValue, sb, 1024*10, iniFile);
            if(i!=0)
                findValue = sb.ToString();
            sb=null;
            return findValue;
        }
        
        /// <summary>
        /// 读取INI文件中，指定节点下的所有KEY
        /// </summary>
        /// <param name="SectionName">指定的节点</param>
        /// <param name="iniFilename">ini文件完整路径</param>
        /// <returns>返回键名列表</returns>
        public static List<string> ReadKeys(string SectionName, string iniFilename)
        {
            List<string> keyList = new List<string>();
            byte[] buf = new byte[65536];
            // A null key makes the API fill buf with every key name in the section, each ending in
            // a zero byte. len counts the bytes written, without the final extra terminator.
            uint len = GetPrivateProfileStringA(SectionName, null, null, buf, buf.Length, iniFilename);
            int j = 0;
            // Each zero byte ends one name, and j marks where the next one starts. For example,
            // the bytes "ab\0cd\0" with len 6 yield "ab" from offset 0, length 2, then "cd" from
            // offset 3, length 2.
            for (int i = 0; i < len; i++)
                if (buf[i] == 0)
                {
                    keyList.Add(Encoding.Default.GetString(buf, j, i - j));
                    j = i + 1;
                }
            return keyList;

        }


        /// <summary>
        /// 读取INI文件中，指定节点下的所有KEY
        /// </summary>
        /// <param name="SectionName">指定的节点</param>
        /// <returns>返回键名列表</returns>
        public static List<string> ReadSectionKeys(string SectionName, string iniFile)
        {
            List<string> key = new List<string>();
            // The result is the list ReadKeys builds, returned unchanged.
            key = ReadKeys(SectionName, iniFile);
            return key;
        }
    }
}
