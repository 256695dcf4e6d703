/*
 * Reads the command line, picks an action from the set of arguments it contains, and runs that
 * action. The help action lists every argument; the CSV action prints each row of the named file
 * with its cells joined by " | ". Main builds the argument objects and gives the same instances to
 * both the parser and the rule table. Parsing fills those shared objects, and CsvAction reads them
 * through its references, so parsing must finish before Run. Any command-line error is printed and
 * gives exit code 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sap.Talritec.Utilities.CommandLine;
using Sap.Talritec.Utilities.CommandLine.Arguments;
using Sap.Talritec.Utilities.CommandLine.Exceptions;
using Sap.Talritec.Utilities.FileAccess.Csv;

namespace Example
{
    /// <summary>
    /// Prints a CSV file's rows, or the help, as chosen by the command line.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Main can run whatever action the validator returns, because the validator hands back
        /// only the plain action interface.
        /// </summary>
        private interface IRunnableAction : ICommandLineAction
        {
            void Run();
        }

        private class HelpAction : IRunnableAction
        {
            public List<IArgument> Arguments { get; set; }

            public void Run()
            {
                foreach (var argument in Arguments)
                {
                    Console.WriteLine($"-{argument.ShortName}, -{argument.LongName}: {argument.Description} Example: {argument.Example}");
                }
            }
        }

        private class CsvAction : IRunnableAction
        {
            public CommandLineValueArgument<string> File { get; set; }

            public CommandLineMultiValueArgument<int> Columns { get; set; }

            public void Run()
            {
                foreach (var row in CsvParser.Parse(System.IO.File.ReadAllText(File.Value)))
                {
                    // With no columns given, the whole row is printed. Otherwise each 1-based
                    // number picks one cell: "-columns 1 3" on row [a, b, c] prints "a | c". A
                    // number past the end of the row yields null, which is printed as "<null>".
                    var cells = Columns.Values.Count == 0 ? row : Columns.Values.Select(column => row.ElementAtOrDefault(column - 1));
                    Console.WriteLine(string.Join(" | ", cells.Select(cell => cell ?? "<null>")));
                }
            }
        }

        public static int Main(string[] args)
        {
            var help = new CommandLineArgument("help", "h", "help", "Shows this help.", "-help");
            // The check runs on the given path and reports an error when no file exists there.
            var file = new CommandLineValueArgument<string>("file", "f", "file", "The CSV file to print.", "-file data.csv",
                path => new ValidationDetails { IsError = !System.IO.File.Exists(path), Reason = $"The file '{path}' does not exist." });
            var columns = new CommandLineMultiValueArgument<int>("columns", "c", "columns", "The 1-based columns to print.", "-columns 1 3");
            var arguments = new List<IArgument> { help, file, columns };

            var csvAction = new CsvAction { File = file, Columns = columns };
            // Each key lists the arguments of one allowed combination. File alone and file with
            // columns both map to the same CsvAction instance.
            var validator = new CommandLineRuleValidator(new Dictionary<List<IArgument>, ICommandLineAction>
            {
                { new List<IArgument> { help }, new HelpAction { Arguments = arguments } },
                { new List<IArgument> { file }, csvAction },
                { new List<IArgument> { file, columns }, csvAction },
            });

            try
            {
                var parsed = new CommandLineArgumentParser(arguments).Parse(args);
                ((IRunnableAction)validator.GetValidRule(parsed)).Run();
                return 0;
            }
            catch (CommandLineArgumentException e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
