/*
 * Reads and writes single key=value entries in an INI text file in the program's folder, and
 * reloads the whole file on every call. Read_ini and Write_ini both run FindKey over the current
 * lines. A write then replaces the matching line, inserts a new line after the section's last
 * non-blank line, or appends a new section. It then rewrites the whole file as UTF-8 without a
 * byte-order mark.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LANRONOR
{
    /// <summary>
    /// 配置文件读写：程序目录下的 INI 文本（[节] 与 键=值，UTF-8），节和键不区分大小写。
    /// </summary>
    public class Ini_config
    {
        /// <summary>
        /// Absolute path, fixed at construction; the file itself need not exist until the first
        /// write.
        /// </summary>
        private readonly string path;

        public Ini_config(string fileName)
        {
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }

        /// <summary>
        /// 读取键值；文件、节或键不存在时返回空字符串。
        /// </summary>
        public string Read_ini(string key, string section)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, key, section, out _);
            // The value is everything after the first '=', trimmed, so the line 'a = b=c' yields
            // 'b=c'.
            return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 写入键值：替换已有的值，或在节末尾（节不存在时在文件末尾）添加，其它行保持不变。
        /// </summary>
        public void Write_ini(string key, string value, string section)
        {
            List<string> lines = ReadLines();
            int sectionEnd;
            int index = FindKey(lines, key, section, out sectionEnd);
            string line = key + "=" + value;
            if (index >= 0)
            {
                lines[index] = line;
            }
            else if (sectionEnd >= 0)
            {
                // sectionEnd points just past the section's last non-blank line, so blank lines
                // before the next header stay below the new key. Example: lines '[Node]', 'by=x',
                // '', '[Other]' give sectionEnd 2, so the new line goes at index 2, before the
                // blank line.
                lines.Insert(sectionEnd, line);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        /// <summary>
        /// 返回键所在的行号（没有时为 -1）；sectionEnd 为该节最后一个非空行之后的位置，节不存在时为 -1。
        /// </summary>
        private static int FindKey(List<string> lines, string key, string section, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A repeated header for the same section turns matching back on, so later
                    // copies of the section are also searched, and sectionEnd moves to the last
                    // copy.
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        sectionEnd = i + 1;
                    }
                    continue;
                }
                if (!inSection || line.Length == 0)
                {
                    continue;
                }
                sectionEnd = i + 1;
                int eq = line.IndexOf('=');
                // eq > 0 skips lines that start with '=' or have no '='; such lines still move
                // sectionEnd past them.
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
