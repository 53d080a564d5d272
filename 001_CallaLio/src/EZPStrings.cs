/*
 * Loads display strings from an XML file next to the assembly into a name-to-text dictionary, once
 * per process, and hands them out by name. Forms call Substitute per control to replace its text
 * with the entry keyed by form and control name, if one exists.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace CallaLio
{
    public class EZPStrings
    {
        private StringDictionary m_dictionary;
        protected static readonly Logger Log = Logger.GetLogger();
        /// <summary>
        /// Shared instance, built on the first GetStrings call and reused afterwards.
        /// </summary>
        private static EZPStrings s_strings = null;

        public static EZPStrings GetStrings()
        {
            if (s_strings == null)
            {
                s_strings = new EZPStrings();
            }
            return s_strings;
        }

        private EZPStrings()
        {
            try
            {
                m_dictionary = new StringDictionary();

                // Get our path
                String path = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
                // The file is found in the assembly's own directory, not the working directory; if
                // it is missing the exception is caught below and the dictionary stays empty.
                FileStream filestream = new FileStream(path + @"\EZPrinter.strings.xml", FileMode.Open, FileAccess.Read);
                XmlReader reader = XmlReader.Create(filestream);
                while (reader.Read())
                {
                    if (reader.Name.Equals("data"))
                    {
                        String name = reader.GetAttribute("name");
                        if (name != null)
                        {
                            if (m_dictionary.ContainsKey(name))
                            {
                                Log.Error(String.Format("EZPStrings.EZPStrings duplicate name \"{0}\" found", name));
                                // This break ends the whole read, so entries before the duplicate
                                // stay loaded and all later ones are skipped.
                                break;
                            }
                            // The subtree keeps the search inside this data element; only its
                            // first value element is stored.
                            XmlReader reader2 = reader.ReadSubtree();
                            while (reader2.Read())
                            {
                                if (reader2.Name.Equals("value"))
                                {
                                    String value = reader2.ReadString();
                                    m_dictionary.Add(name, value);
                                    break;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The object is still created, holding whatever entries were read before the
                // failure.
                Log.Error("EZPStrings.EZPStrings exception " + ex.Message);
            }
        }

        public String Get(String name)
        {
            // StringDictionary matches keys case-insensitively and returns null for an unknown
            // name.
            return m_dictionary[name];
        }

        public void Substitute(Form form, Control control)
        {
            try
            {
                // For form "MainForm" and control "okButton" the key is "MainForm_okButton".
                String key = String.Format("{0}_{1}", form.Name, control.Name);
                String val = Get(key);
                // No entry leaves the control's existing text unchanged.
                if (val != null)
                {
                    control.Text = val;
                }
            }
            catch (Exception ex)
            {
                Log.Error("EZPStrings.Substitute exception " + ex.Message);
            }
        }
    }
}
