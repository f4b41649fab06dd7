namespace ScriptGenerator
{
    using System.IO;

    public static class Helper
    {
        public static void WriteIntoFile(string script, string fileName)
        {
            File.WriteAllText(fileName, script);
        }

        /// <summary>
        /// Brackets a name with its closing brackets doubled, as FormQuery does: a]b becomes [a]]b].
        /// </summary>
        public static string QuoteName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
