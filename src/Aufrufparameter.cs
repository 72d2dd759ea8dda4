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
        /// The first entry is the program path and is skipped.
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

            foreach (string Argument in args.Skip(1))
            {
                if (Argument.Contains("="))
                {
                    // The prefix match ignores case. The value is all the text after the first '='.
                    if (Argument.ToUpper().StartsWith("OUTPUTDIR"))
                    {
                        try { Ergebnis.OutputDir = Argument.Split(new char[] { '=' }, 2)[1]; }
                        catch (Exception ex) { ex.ToString(); Ergebnis.OutputDir = null; }
                    }

                    if (Argument.ToUpper().StartsWith("TWITTERNAME"))
                    {
                        try { Ergebnis.TwitterName = Argument.Split(new char[] { '=' }, 2)[1]; }
                        catch (Exception ex) { ex.ToString(); Ergebnis.TwitterName = null; }
                    }
                    continue;
                }

                // Matches the word anywhere in an argument that holds no '='.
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
