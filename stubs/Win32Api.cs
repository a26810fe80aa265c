// Stand-in for the Windows API calls the program makes (kernel32 private-profile functions and
// user32 window activation). The Windows API is not on this machine, so the three INI-file
// functions are done here in managed code, for the program's own callers in Common.cs:
// sections and keys match without regard to case, a missing file, section or key gives the
// default, and a write creates the file, the section and the key or replaces the value while
// keeping the other lines. ShowWindow and SetForegroundWindow stay user32 calls (StartUp.cs);
// under Mono no other copy of the program is found, so they are not reached there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace XA_PB4
{
    public static class Win32Api
    {
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        public static int GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName)
        {
            string value = ReadValue(lpAppName, lpKeyName, lpFileName);
            if (value == null)
            {
                return nDefault;
            }
            // Like the Windows function: the leading digits count, anything else reads as 0.
            int i = (value.StartsWith("-") || value.StartsWith("+")) ? 1 : 0;
            while (i < value.Length && char.IsDigit(value[i]))
            {
                i++;
            }
            int result;
            int.TryParse(value.Substring(0, i), out result);
            return result;
        }

        public static int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName)
        {
            string value = ReadValue(lpAppName, lpKeyName, lpFileName) ?? (lpDefault ?? "");
            if (value.Length > nSize - 1)
            {
                value = value.Substring(0, Math.Max(nSize - 1, 0));
            }
            lpReturnedString.Length = 0;
            lpReturnedString.Append(value);
            return value.Length;
        }

        public static bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName)
        {
            List<string> lines = File.Exists(lpFileName) ? new List<string>(File.ReadAllLines(lpFileName, Encoding.Default)) : new List<string>();
            int section = FindSection(lines, lpAppName);
            if (section < 0)
            {
                lines.Add("[" + lpAppName + "]");
                lines.Add(lpKeyName + "=" + lpString);
            }
            else
            {
                int end = section + 1;
                int key = -1;
                while (end < lines.Count && !IsSection(lines[end]))
                {
                    if (key < 0 && KeyOf(lines[end]) != null && string.Equals(KeyOf(lines[end]), lpKeyName, StringComparison.OrdinalIgnoreCase))
                    {
                        key = end;
                    }
                    end++;
                }
                if (key >= 0)
                {
                    lines[key] = lpKeyName + "=" + lpString;
                }
                else
                {
                    // A new key goes after the section's last non-blank line.
                    while (end > section + 1 && lines[end - 1].Trim().Length == 0)
                    {
                        end--;
                    }
                    lines.Insert(end, lpKeyName + "=" + lpString);
                }
            }
            File.WriteAllLines(lpFileName, lines.ToArray(), Encoding.Default);
            return true;
        }

        private static string ReadValue(string section, string key, string fileName)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            string[] lines = File.ReadAllLines(fileName, Encoding.Default);
            int i = FindSection(lines, section);
            if (i < 0)
            {
                return null;
            }
            for (i++; i < lines.Length && !IsSection(lines[i]); i++)
            {
                string name = KeyOf(lines[i]);
                if (name != null && string.Equals(name, key, StringComparison.OrdinalIgnoreCase))
                {
                    string value = lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
                    // Quotes around the whole value are taken off, as Windows does.
                    if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                    {
                        value = value.Substring(1, value.Length - 2);
                    }
                    return value;
                }
            }
            return null;
        }

        private static int FindSection(IList<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (IsSection(lines[i]) && string.Equals(lines[i].Trim().Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static bool IsSection(string line)
        {
            string text = line.Trim();
            return text.StartsWith("[") && text.EndsWith("]");
        }

        private static string KeyOf(string line)
        {
            int eq = line.IndexOf('=');
            if (eq < 0 || line.TrimStart().StartsWith(";"))
            {
                return null;
            }
            return line.Substring(0, eq).Trim();
        }
    }
}
