/*
 * Stores macro data as one whole text file at the path given to the constructor, reading it all at
 * once and replacing it on each write.
 */
using System;
using System.IO;

namespace MacroEventLib
{
    internal class MacroDataFileHandler : IMacroDataHandler
    {
        private string _path;

        public MacroDataFileHandler(string path)
        {
            _path = path;
        }

        public string RetrieveMacroData()
        {
            string retVal = "";
            // Throws if the file does not exist yet.
            using (StreamReader reader = new StreamReader(_path))
            {
                retVal = reader.ReadToEnd();
                reader.Close();
                reader.Dispose();
            }
            return retVal;
        }

        public void WriteMacroData(String data)
        {
            // This constructor creates the file or overwrites it, so earlier content is lost
            // rather than appended to.
            using (StreamWriter writer = new StreamWriter(_path))
            {
                writer.Write(data);
                writer.Close();
            }
        }
    }
}
