// Stand-in for the maker's utilities library (namespace RENBEMEX.Zeus.Utilities): the ini file
// reader and writer, handing on to the ini-parser package.
using System.IO;
using System.Text;
using IniParser;
using IniParser.Model;

namespace RENBEMEX.Zeus.Utilities
{
    public class IniFile
    {
        private readonly string path;
        private readonly FileIniDataParser parser = new FileIniDataParser();
        private readonly IniData data;

        public IniFile(string path)
        {
            this.path = path;
            parser.Parser.Configuration.AssigmentSpacer = "";
            data = File.Exists(path) ? parser.ReadFile(path) : new IniData();
        }

        public string GetString(string section, string key, string defaultValue)
        {
            return data.Sections.ContainsSection(section) && data[section].ContainsKey(key)
                ? data[section][key]
                : defaultValue;
        }

        public int GetInt32(string section, string key, int defaultValue)
        {
            int value;
            return int.TryParse(GetString(section, key, null), out value) ? value : defaultValue;
        }

        public void WriteValue(string section, string key, string value)
        {
            data.Sections.AddSection(section);
            data[section][key] = value;
            parser.WriteFile(path, data, new UTF8Encoding(false));
        }
    }
}
