/*
 * Runs the host on one display file from the command line. It decodes the file into its
 * configuration and prints every value by key and the My menu's parameter Ids. When an output path
 * is given, it applies the changes and writes the file encoded from the model. Returns 2 without
 * arguments, 1 when the file can't be read and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Files;

namespace DisplayFileHost
{
    /// <summary>
    /// Reads a display file into the model, prints its values and My menu,
    /// and writes the file built from the model with the changes given
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Usage: &lt;display file&gt; [&lt;output file&gt;] [&lt;attribute&gt;=&lt;value&gt; ...]
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: DisplayFileHost <display file> [<output file>] [<attribute>=<value> ...]");
                return 2;
            }

            Host host = new Host();
            // Only the file name, not its directory, picks the configuration, so the file must be
            // named like 21.0.0.0.Conf1.
            string fileName = Path.GetFileName(args[0]);
            byte[] fileData = File.ReadAllBytes(args[0]);
            FileContent content = host.GetFileContent(fileName);

            if (!host.Encoder.CanWriteData(content, fileData))
            {
                Console.Error.WriteLine("{0} is not a valid display file", args[0]);
                return 1;
            }
            // WriteInFile runs only after CanWriteData has accepted the bytes.
            host.Encoder.WriteInFile(content, fileData);

            IDictionary<string, IAttribute> attributes = Host.GetAttributesByKey(content);
            foreach (KeyValuePair<string, IAttribute> pair in attributes)
            {
                Console.WriteLine("{0} = {1}", pair.Key, pair.Value.AsString());
            }
            Console.WriteLine("My menu: {0}", string.Join(", ", host.GetMyMenu(fileName).GetParameterIds()));

            if (args.Length > 1)
            {
                // Changes start at the third argument because the second is the output path; each
                // key is one printed above, and the text after the first '=' is converted to the
                // attribute's type.
                for (int i = 2; i < args.Length; i++)
                {
                    string[] change = args[i].Split('=', 2);
                    attributes[change[0]].ChangeFrom(host, change[1]);
                }
                // With an output path and no changes, the file is still rebuilt from the model.
                File.WriteAllBytes(args[1], host.Encoder.EncodeContent(content));
            }

            return 0;
        }
    }
}
