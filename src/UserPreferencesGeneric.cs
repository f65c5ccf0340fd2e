/*
 * An in-memory list of name/value pairs, saved and loaded as a whole through the XML helpers in
 * FileFunctions.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    public class UserPreference
    {
        public string Name;
        public string Value;
    }

    // Name/value pairs kept in an XML file
    public class UserPreferencesGeneric
    {
        private List<UserPreference> preferences = new List<UserPreference>();

        public void UpdateUserPreferences(string name, string value)
        {
            // Names match exactly, including case. Because existing names are overwritten, names
            // added through this method stay unique.
            UserPreference preference = preferences.Find(p => p.Name == name);
            if (preference == null)
            {
                preferences.Add(new UserPreference { Name = name, Value = value });
            }
            else
            {
                preference.Value = value;
            }
        }

        public string GetUserPerferences(string name, string defaultValue)
        {
            UserPreference preference = preferences.Find(p => p.Name == name);
            // A name that is not found returns the caller's default.
            return preference == null ? defaultValue : preference.Value;
        }

        public void SaveSettingsFile(string path)
        {
            FileFunctions.WriteXmlFile(path, preferences);
        }

        public void LoadSettingsFile(string path)
        {
            // The loaded list replaces every in-memory value. A missing file makes StreamReader
            // throw.
            preferences = FileFunctions.ReadXmlFile<List<UserPreference>>(path);
        }
    }
}
