/*
 * Checks the tree helpers, which take a children selector and walk the roots level by level. It
 * also checks a set of sequence and collection helpers. The focus is on null sources, missing
 * matches, duplicates and order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Sap.Talritec.Utilities.CommandLine.Arguments;
using Sap.Talritec.Utilities.Extensions;
using Xunit;

namespace Sap.Talritec.Utilities.Tests.Extensions
{
    public class EnumerableExtensionsTests
    {
        private class Node
        {
            public Node(string name, params Node[] children)
            {
                Name = name;
                Children = children;
            }

            public string Name { get; }

            public Node[] Children { get; }
        }

        // a(c(e), d), b(f)
        private static readonly Node[] Tree =
        {
            new Node("a", new Node("c", new Node("e")), new Node("d")),
            new Node("b", new Node("f")),
        };

        [Fact]
        public void TreesAreWalkedLevelByLevel()
        {
            // The walk is breadth-first: roots a and b, then their children c, d and f, then e,
            // which gives "abcdfe".
            Assert.Equal("abcdfe", string.Concat(Tree.Flatten(n => n.Children).Select(n => n.Name)));
            Assert.Equal(6, Tree.TreeCount(n => n.Children));
            // Both d and e match, but d is one level higher, so the level-by-level walk reaches it
            // first.
            Assert.Equal("d", Tree.TreeFirstOrDefault(n => n.Children, n => n.Name == "d" || n.Name == "e").Name);
            Assert.Null(Tree.TreeFirstOrDefault(n => n.Children, n => n.Name == "x"));
            Assert.True(Tree.TreeContains(n => n.Children, n => n.Name == "f"));
            Assert.False(Tree.TreeContains(n => n.Children, n => n.Name == "x"));
            // A null root array is expected to give an empty sequence rather than throw.
            Assert.Empty(((Node[])null).Flatten(n => n.Children));

            // The bag has no fixed order, so the names are sorted before they are compared.
            var mapped = new ConcurrentBag<string>();
            Tree.TreeMap(n => n.Children, n => mapped.Add(n.Name));
            Assert.Equal("abcdef", string.Concat(mapped.OrderBy(n => n)));

            var filtered = new ConcurrentBag<string>();
            // The third argument limits the action to the nodes that pass it, here the leaves d, e
            // and f.
            Tree.TreeMap(n => n.Children, n => filtered.Add(n.Name), n => n.Children.Length == 0);
            Assert.Equal("def", string.Concat(filtered.OrderBy(n => n)));
        }

        [Fact]
        public void SequenceHelpers()
        {
            var items = new[] { "x", "y", "x", "z" };

            Assert.Null(((string[])null).FirstOrDefaultNullable());
            Assert.True(((string[])null).IsNullOrEmpty());
            Assert.False(items.IsNullOrEmpty());
            Assert.Equal(1, items.IndexOf("y"));
            Assert.Equal(-1, items.FindIndex(i => i == "w"));
            // Indices are 1-based: "x" sits at 0 and 2 and is reported as 1 and 3.
            Assert.Equal(new[] { 1, 3 }, items.FindAllIndicesOneBased(i => i == "x"));
            Assert.Equal(new[] { "x", "y", "z" }, items.DistinctBy(i => i));
            // Four items taken two at a time give the chunks "xy" and "xz".
            Assert.Equal(new[] { "xy", "xz" }, items.Chunk(2).Select(c => string.Concat(c)));
            Assert.Empty(((string[])null).OrEmpty());
            Assert.Empty(((string[])null).SelectOrEmpty(i => i.Length));
            // With the flag set, null items are skipped before the selector runs, so three lengths
            // come back. Without the flag, as in the next line, the selector reaches the null.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { "a", null, "b", "c" }.Select(i => i.Length, true));
            // ToList makes the query run inside the assertion, where the exception can be caught.
            Assert.Throws<NullReferenceException>(() => new[] { "a", null }.Select(i => i.Length, false).ToList());
        }

        [Fact]
        public void CollectionHelpers()
        {
            var target = new List<int> { 1, 2 };
            target.AddRange(new[] { 2, 3 });
            // AddRange keeps duplicates, giving 1, 2, 2, 3. RemoveRange then removes one 2 and
            // ignores 9, which is absent.
            target.RemoveRange(new[] { 2, 9 });
            Assert.Equal(new[] { 1, 2, 3 }, target);
            Assert.Throws<ArgumentNullException>(() => ((ICollection<int>)null).AddRange(new[] { 1 }));

            Assert.Equal(new[] { 1, 2 }, new System.Collections.ArrayList { 1, 2 }.ToList<int>());
            var source = target.AsReadOnly();
            // AddToCopy returns a new sequence with the extra items and leaves the source at its
            // three items.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, source.AddToCopy(4, 5));
            Assert.Equal(3, source.Count);

            var argument = new CommandLineArgument("id", "s", "long", "d", "e");
            // Clone is expected to make new argument objects that keep the same names.
            var clones = new List<CommandLineArgument> { argument }.Clone();
            Assert.NotSame(argument, clones.Single());
            Assert.Equal("long", clones.Single().LongName);

            var values = new object[] { "a", 1, null, "b", 2 };
            Assert.Equal("a", values.GetFirstValueOfType<string>());
            // Items of other types and the null are skipped, so the last int is 2.
            Assert.Equal(2, values.GetLastValueOfType<int>());
            Assert.Null(values.GetFirstValueOfType<Node>());

            // A null string becomes a one-item sequence holding null, not an empty sequence.
            Assert.Equal(new string[] { null }, ((string)null).ToEnumerable());
            var seen = 0;
            // Tee runs the action exactly once and returns the same object.
            Assert.Same(argument, argument.Tee(a => seen++));
            Assert.Equal(1, seen);
        }
    }
}
