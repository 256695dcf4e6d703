/*
 * Checks CsvParser, which splits text into rows of cells using ';' and '"' by default. It also
 * checks CsvExport, which writes objects in the order of a given property list. The exporter
 * quotes cells that contain the delimiter and guards cells that start with certain characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sap.Talritec.Utilities.FileAccess.Csv;
using Xunit;

namespace Sap.Talritec.Utilities.Tests.FileAccess
{
    public class CsvTests
    {
        private class Row
        {
            public string B { get; set; }

            public int A { get; set; }
        }

        [Fact]
        public void ParseReadsQuotesLineBreaksAndNullCells()
        {
            // An empty quoted cell becomes "", and an empty unquoted cell becomes null. The blank
            // line is dropped, and so is the space before the opening quote. Doubled quotes become
            // one quote, and line breaks inside quotes stay in the cell. A trailing delimiter adds
            // a null cell, and the last row needs no closing line break.
            var rows = CsvParser.Parse("a;\"\";;b\r\n\n \"x;\"\"y\"\"\r\nz\";c;\nlast;row");

            Assert.Equal(3, rows.Count);
            Assert.Equal(new[] { "a", "", null, "b" }, rows[0]);
            Assert.Equal(new[] { "x;\"y\"\r\nz", "c", null }, rows[1]);
            Assert.Equal(new[] { "last", "row" }, rows[2]);
        }

        [Fact]
        public void ParseUsesTheGivenDelimiterAndQuote()
        {
            var rows = CsvParser.Parse("'a,b',c\n", ',', '\'');

            Assert.Equal(new[] { "a,b", "c" }, rows.Single());
        }

        [Fact]
        public void WriteFollowsTheHeaderAndGuardsCells()
        {
            var rows = new[] { new Row { B = "x;\"y\"", A = 1 }, new Row { B = "=sum", A = 2 }, new Row { A = -3 } };
            var header = new List<System.Reflection.PropertyInfo> { typeof(Row).GetProperty("A"), typeof(Row).GetProperty("B") };

            var csv = CsvExport.Write(rows, header);
            var withoutHeader = CsvExport.Write(rows.Take(1), header, false, ',');
            var tabbed = CsvExport.Write(rows.Skip(2), header, false, CsvExport.TabCharacter);

            var n = Environment.NewLine;
            // Cells starting with "=" or "-" get a tab put in front of them, and the null B is
            // written as an empty cell. The cell holding ";" and quotes is quoted, with its quotes
            // doubled.
            Assert.Equal($"A;B{n}1;\"x;\"\"y\"\"\"{n}2;\t=sum{n}\t-3;{n}", csv);
            Assert.Equal($"1,\"x;\"\"y\"\"\"{n}", withoutHeader);
            // With a tab as the delimiter, the guarded cell now contains the delimiter, so it is
            // quoted as well.
            Assert.Equal($"\"\t-3\"\t{n}", tabbed);
        }
    }
}
