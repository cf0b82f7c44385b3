using System;
using System.IO;
using System.Windows.Forms;

namespace pspVideo9
{
    /// <summary>
    /// Writes an AviSynth script for one input into the program's temp folder: the template with
    /// its &lt;%inputfile%&gt; placeholder filled in.
    /// </summary>
    public class AviSynthScriptWriter
    {
        private string scriptFile;

        public AviSynthScriptWriter(string inputFile, string scriptTemplate)
        {
            scriptFile = Application.StartupPath + "\\temp\\" + Path.GetFileNameWithoutExtension(inputFile.Replace('\\', '/')) + ".avs";
            string script = File.ReadAllText(scriptTemplate).Replace("<%inputfile%>", inputFile);
            File.WriteAllText(scriptFile, script);
        }

        public string GetScriptFile()
        {
            return scriptFile;
        }
    }
}
