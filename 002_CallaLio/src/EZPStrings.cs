/*
 * Loads named UI text from an XML strings file next to the executing assembly into a dictionary,
 * once, on the first call to GetStrings, and then serves the text by name. Substitute looks up a
 * key made from a form name and a control name and, when an entry is found, replaces the control's
 * Text. Failures while loading or substituting are logged and never thrown to the caller.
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
        #region members

        /// <summary>
        /// bridge to logger.
        /// </summary>
        protected static readonly Logger Log = Logger.GetLogger();

        /// <summary>
        /// singleton instance of this class.
        /// </summary>
        private static EZPStrings s_strings = null;

        /// <summary>
        /// Keyed by each data element's name attribute. StringDictionary stores keys in lower case,
        /// so lookups ignore case. It stays partly filled if loading stops early.
        /// </summary>
        private StringDictionary  m_dictionary;

        #endregion members

        #region constructor

        /// <summary>
        /// reads the name value pairs from the strings xml file.
        /// </summary>
        private EZPStrings()
        {
            try
            {
                m_dictionary = new StringDictionary();
                // The assembly's CodeBase is a file URI, and LocalPath turns it into a file system
                // path, so the strings file is found beside the program whatever the working
                // directory is.
                string directory = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
                XmlReader reader = XmlReader.Create(new FileStream(directory + @"\EZPrinter.strings.xml", FileMode.Open, FileAccess.Read));
                while (reader.Read())
                {
                    // Each text item looks like 
                    //  <data name="AboutForm_titleTextLabel">
                    //    <value>Version info</value>
                    //  </data>

                    if (reader.Name.Equals("data"))
                    {
                        // End elements are also named data but carry no attributes, so the null
                        // check skips them.
                        string name = reader.GetAttribute("name");
                        if (name != null)
                        {
                            if (m_dictionary.ContainsKey(name))
                            {
                                Log.Error(String.Format("EZPStrings.EZPStrings duplicate name \"{0}\" found", name));
                                // A repeated name stops the whole read. Entries already added are
                                // kept and everything after the duplicate is ignored.
                                break;
                            }

                            // Only the first value element inside this data element is used.
                            XmlReader sub = reader.ReadSubtree();
                            while (sub.Read())
                            {
                                if (sub.Name.Equals("value"))
                                {
                                    string value = sub.ReadString();
                                    m_dictionary.Add(name, value);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.Error("EZPStrings.EZPStrings exception " + exc.Message);
            }
        }

        #endregion constructor

        #region properties

        /// <summary>
        /// externally callable acccessor.
        /// </summary>
        /// <returns></returns>
        public static EZPStrings GetStrings()
        {
            // Created lazily on the first call and never reloaded. If the file was missing or
            // unreadable, the instance still exists with an empty or partial dictionary.
            if (s_strings == null)
            {
                s_strings = new EZPStrings();
            }
            return s_strings;
        }

        #endregion properties

        /// <summary>
        /// finds the given string
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string Get(string name)
        {
            // Returns null when the name is not present.
            return m_dictionary[name];
        }

        /// <summary>
        /// finds the given string and replaces the string in the control with it
        /// </summary>
        /// <param name="form"></param>
        /// <param name="control"></param>
        public void Substitute(Form form, Control control)
        {
            try
            {
                // For example, form AboutForm and control titleTextLabel give the key
                // AboutForm_titleTextLabel. When no entry exists, the control keeps its designer
                // text.
                string name = String.Format("{0}_{1}", form.Name, control.Name);
                string value = Get(name);
                if (value != null)
                {
                    control.Text = value;
                }
            }
            catch (Exception exc)
            {
                Log.Error("EZPStrings.Substitute exception " + exc.Message);
            }
        }
    }
}
