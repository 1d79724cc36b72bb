/*
 * Joins a list of embedded JavaScript resources into one script and parses it with Jint's parser
 * into a Program syntax tree. Parsing waits until Program is first read, and the result is then
 * cached. The resources are therefore read once per instance, unless parsing throws, in which case
 * the next read tries again.
 */
using Jint.Parser;
using Jint.Parser.Ast;
using ValvaRex.Workflows.Utils;
using System;
using System.Text;

namespace ValvaRex.Workflows.Formula.Javascript
{
    public class JavascriptProgram
    {
        private JavaScriptParser javascriptParser;
        private Program program;
        private String[] resourcesPath;
        public JavascriptProgram(params String[] resourcesPath)
        {
            this.resourcesPath = resourcesPath;

            this.javascriptParser = new JavaScriptParser(true);
        }

        private Program buildResourcesProgram()
        {
            StringBuilder resourcesScript = new StringBuilder();

            foreach (var resourcePath in this.resourcesPath)
            {
                // A line break between resources keeps the end of one file from running into the
                // start of the next.
                if (resourcesScript.Length > 0)
                {
                    resourcesScript.AppendLine();
                }

                string resourceContent = ResourceManager.GetResourceTextFile(resourcePath);
                resourcesScript.Append(resourceContent);
            }

            return this.javascriptParser.Parse(resourcesScript.ToString());
        }

        public Program Program
        {
            get
            {
                if (this.program == null)
                {
                    this.program = this.buildResourcesProgram();
                }

                return this.program;
            }
        }
    }
}
