/*
 * Static helpers that write, read and append whole text files, each opening and closing the file
 * within one call, plus a builder for timestamp strings used in file names. The main form pairs
 * WriteTextFile with GetTimestampForFilename to store each post in its own file.
 */
using System;
using System.IO;

namespace TweetyBackup.IO
{
    public sealed class TextFileHandler : BaseIOClass
    {
        public TextFileHandler()
        {

        }

        public static void WriteTextFile(string FilePath, string Text)
        {
            // This StreamWriter constructor creates the file or overwrites an existing one
            // completely; the using block disposes the writer even if Write throws.
            using (TextWriter OutputFile = new StreamWriter(FilePath))
            {
                OutputFile.Write(Text);
                OutputFile.Close();
            }
        }

        public static string ReadTextFile(string FilePath)
        {
            using (StreamReader InputFile = File.OpenText(FilePath))
            {
                return InputFile.ReadToEnd();
            }
        }

        public static void AppendTextFile(string FilePath, string Text)
        {
            using (StreamWriter OutputFile = File.AppendText(FilePath))
            {
                OutputFile.Write(Text);
                OutputFile.Flush(); // Daten sofort rausschreiben
                OutputFile.Close();
            }
        }

        public static string GetTimestampForFilename(DateTime Timestamp)
        {

            // Example: 2013-03-05 07:04:09 gives 2013-03-05_07-04-09. Hyphens and an underscore
            // stand in for colons and the space, and the zero padding keeps names of the same year
            // sorting by time.
            return Timestamp.Year.ToString() +
                "-" +
                Timestamp.Month.ToString().PadLeft(2, '0') +
                "-" +
                Timestamp.Day.ToString().PadLeft(2, '0') +
                "_" +
                Timestamp.Hour.ToString().PadLeft(2, '0') +
                "-" +
                Timestamp.Minute.ToString().PadLeft(2, '0') +
                "-" +
                Timestamp.Second.ToString().PadLeft(2, '0');
        }
    }
}
