using System;
using System.Linq;

namespace TweetyBackup
{
    public sealed class Aufrufparameter
    {
        // Benutzerdefinierte Parameter
        public bool RunBackup;
        public string OutputDir;
        public bool AutoClose;
        public string TwitterName;

        /// <summary>
        /// Instances come only from ParseCommandline.
        /// </summary>
        private Aufrufparameter()
        {
            // kein Instanziieren durch die Nutzer
        }

        /// <summary>
        /// The first entry is the program path, and it is scanned like the others.
        /// </summary>
        public static Aufrufparameter ParseCommandline()
        {
            Aufrufparameter Ergebnis = new Aufrufparameter();

            /*
             * http://code.msdn.microsoft.com/Environment-GetCommand-08713142
             * http://msdn.microsoft.com/en-us/library/system.environment.getcommandlineargs.aspx
             * http://stackoverflow.com/questions/491595/best-way-to-parse-command-line-arguments-in-c-sharp
             */

            string[] args = Environment.GetCommandLineArgs();

            foreach (string Argument in args)
            {
                if (Argument.Contains("="))
                {
                    // The prefix match ignores case. The value is the text after the first '=' and
                    // before any second one, so a value containing '=' is cut short.
                    if (Argument.ToUpper().StartsWith("OUTPUTDIR"))
                    {
                        try { Ergebnis.OutputDir = Argument.Split(new char[] { '=' })[1]; }
                        catch (Exception ex) { ex.ToString(); Ergebnis.OutputDir = null; }
                    }

                    if (Argument.ToUpper().StartsWith("TWITTERNAME"))
                    {
                        try { Ergebnis.TwitterName = Argument.Split(new char[] { '=' })[1]; }
                        catch (Exception ex) { ex.ToString(); Ergebnis.TwitterName = null; }
                    }
                }

                // Matches the word anywhere in an argument, including inside a value given after
                // '='.
                if (Argument.ToUpper().Contains("AUTOCLOSE"))
                {
                    Ergebnis.AutoClose = true;
                }

                if (Argument.ToUpper().Contains("RUNBACKUP"))
                {
                    Ergebnis.RunBackup = true;
                }
            }

            return Ergebnis;
        }
    }
}
