// Stand-in for BepInEx's config files: entries bound by section and key, read from and written
// back to a plain .cfg file of [Section] headers and Key = Value lines.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;

namespace BepInEx.Configuration
{
    public abstract class AcceptableValueBase { }

    public class ConfigDefinition
    {
        public ConfigDefinition(string section, string key) { Section = section; Key = key; }

        public string Section { get; }
        public string Key { get; }
    }

    public class ConfigDescription
    {
        /// <summary>
        /// acceptableValues is ignored in this stub, so no range or list is kept or enforced,
        /// whereas BepInEx stores it as AcceptableValues and clamps set values to it.
        /// </summary>
        public ConfigDescription(string description, AcceptableValueBase acceptableValues = null, params object[] tags)
        {
            Description = description;
            Tags = tags ?? new object[0];
        }

        public string Description { get; }
        public object[] Tags { get; }
    }

    public abstract class ConfigEntryBase
    {
        protected ConfigEntryBase(ConfigFile file, ConfigDefinition definition, ConfigDescription description)
        {
            ConfigFile = file;
            Definition = definition;
            Description = description;
        }

        internal ConfigFile ConfigFile { get; }
        public ConfigDefinition Definition { get; }
        public ConfigDescription Description { get; }
        internal abstract object BoxedValue { get; }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T _value;

        internal ConfigEntry(ConfigFile file, ConfigDefinition definition, T value, ConfigDescription description)
            : base(file, definition, description)
        {
            _value = value;
        }

        /// <summary>Setting the value writes the file back.</summary>
        public T Value
        {
            get { return _value; }
            // This stub saves on every set and raises no SettingChanged event; BepInEx raises that
            // event and saves only while SaveOnConfigSet is on.
            set { _value = value; ConfigFile.Save(); }
        }

        internal override object BoxedValue { get { return _value; } }
    }

    public class ConfigFile
    {
        private readonly string _path;
        private readonly Dictionary<string, string> _stored = new Dictionary<string, string>();
        private readonly List<ConfigEntryBase> _entries = new List<ConfigEntryBase>();

        public ConfigFile(string path)
        {
            _path = path;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            if (!File.Exists(path)) return;
            string section = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2);
                else if (eq > 0 && !line.StartsWith("#")) _stored[section + "|" + line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            return Bind(section, key, defaultValue, new ConfigDescription(description));
        }

        /// <summary>
        /// Binding a section and key pair again returns the existing entry. A value already in the
        /// file wins over the default.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription)
        {
            var existing = _entries.FirstOrDefault(e => e.Definition.Section == section && e.Definition.Key == key);
            if (existing != null) return (ConfigEntry<T>)existing;
            T value = defaultValue;
            string text;
            if (_stored.TryGetValue(section + "|" + key, out text))
                value = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
            var entry = new ConfigEntry<T>(this, new ConfigDefinition(section, key), value, configDescription);
            _entries.Add(entry);
            Save();
            return entry;
        }

        internal void Save()
        {
            var lines = new List<string>();
            foreach (var section in _entries.GroupBy(e => e.Definition.Section))
            {
                if (lines.Count > 0) lines.Add("");
                lines.Add("[" + section.Key + "]");
                foreach (var entry in section)
                    lines.Add(entry.Definition.Key + " = " + Convert.ToString(entry.BoxedValue, CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(_path, lines);
        }
    }
}
