using System;
using System.IO;
using System.Xml.Serialization;

namespace Solrivo
{
    /// <summary>
    /// Reads and writes the settings as an XML file.
    /// </summary>
    public class XmlConfig
    {
        private string m_FileName;

        public XmlConfig(string fileName)
        {
            this.m_FileName = fileName;
        }

        /// <summary>
        /// A missing or unreadable file gives the defaults.
        /// </summary>
        public Settings load()
        {
            try
            {
                using (FileStream stream = new FileStream(this.m_FileName, FileMode.Open, FileAccess.Read))
                {
                    // XmlSerializer reports malformed or mismatched XML as
                    // InvalidOperationException, caught below with a missing or locked file.
                    Settings settings = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(stream);
                    // A Gamma list that is missing or not the length of a new Settings' also gives
                    // the defaults, as if the file could not be read, so later indexing by monitor
                    // finds the full default count.
                    if (settings.Gamma != null && settings.Gamma.Length == new Settings().Gamma.Length)
                    {
                        return settings;
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            return new Settings();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool save(Settings settings)
        {
            try
            {
                // Creates the folder and any missing parents before the file is opened.
                Directory.CreateDirectory(Path.GetDirectoryName(this.m_FileName));
                // FileMode.Create truncates an existing file, so a shorter document leaves no old
                // tail.
                using (FileStream stream = new FileStream(this.m_FileName, FileMode.Create, FileAccess.Write))
                {
                    new XmlSerializer(typeof(Settings)).Serialize(stream, settings);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
