using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using RadarControls;
using Range = RadarControls.Range;

namespace RadarExample
{
    /// <summary>
    /// Loads a radar's range rings from the XML file named on the command line, shows them over the game
    /// through Windower's text helper, and sends the commands typed in Windower's console back to the game.
    /// </summary>
    class Program
    {
        // DirectInput scan code of the Enter key
        const byte KeyEnter = 0x1C;

        static void Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : "ranges.xml";
            List<Range> ranges = Utilities.Serializer.DeserializeFromXml<List<Range>>(path);
            if (ranges == null)
            {
                // A broken file has shown its error in a message box: leave it as it is
                if (File.Exists(path))
                    return;

                ranges = new List<Range> { new Range(50, Color.Red), new Range(100, Color.Lime) };
                if (Utilities.Serializer.SerializeToXml(path, ranges))
                    Console.WriteLine("Saved {0} rings to {1}", ranges.Count, path);
                else
                    Console.WriteLine("Could not save the rings to {0}", path);
            }

            string name = "Radar";
            int text = Windower.CreateTextHelper(ref name);
            byte[] font = Encoding.ASCII.GetBytes("Arial\0");
            for (int i = 0; i < ranges.Count; i++)
            {
                string objectName = "Range" + i;
                string label = ranges[i].ToString();
                Color color = ranges[i].RangeColor;
                Windower.CTHCreateTextObject(text, ref objectName);
                Windower.CTHSetText(text, ref objectName, ref label);
                Windower.CTHSetColor(text, ref objectName, color.A, color.R, color.G, color.B);
                Windower.CTHSetFont(text, ref objectName, ref font[0], 10);
                Windower.CTHSetLocation(text, ref objectName, 10, 10 + 20 * i);
                Windower.CTHSetVisibility(text, ref objectName, true);
            }
            Windower.CTHFlushCommands(text);

            int console = Windower.CreateConsoleHelper(ref name);
            int keyboard = Windower.CreateKeyboardHelper(ref name);
            while (Windower.CCHIsNewCommand(console))
            {
                List<string> words = new List<string>();
                for (short i = 0; i < Windower.CCHGetArgCount(console); i++)
                {
                    string buffer = new string(' ', 256);
                    Windower.CCHGetArg(console, i, ref buffer);
                    words.Add(buffer.TrimEnd('\0', ' '));
                }

                string command = string.Join(" ", words);
                Windower.CKHBlockInput(keyboard, true);
                Windower.CKHSendString(keyboard, ref command);
                Windower.CKHSetKey(keyboard, KeyEnter, true);
                Windower.CKHSetKey(keyboard, KeyEnter, false);
                Windower.CKHBlockInput(keyboard, false);
            }

            Windower.DeleteKeyboardHelper(keyboard);
            Windower.DeleteConsoleHelper(console);
            Windower.DeleteTextHelper(text);
        }
    }
}
