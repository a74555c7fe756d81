/*
 * Checks the Graph class through xUnit facts, building graphs either from a point count plus
 * AddEdge calls or from text written to a temporary file by ReadGraph. Each fact asserts the point
 * and edge counts, the neighbour lists from adj, the exceptions expected for bad input, or the
 * text from toString.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace UndirectedGraphs.Tests
{
    public class GraphTests
    {
        private static Graph ReadGraph(string text)
        {
            // writes the text to a temporary file and reads the graph from it
            string path = Path.GetTempFileName();
            // The finally block deletes the temporary file even when the constructor throws, so
            // the malformed-input facts leave no file behind.
            try
            {
                File.WriteAllText(path, text);
                return new Graph(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void NewGraphHasPointsAndNoEdgesUntilOneIsAdded()
        {
            var graph = new Graph(3);
            Assert.Equal(3, graph.V());
            Assert.Equal(0, graph.E());
            for (int i = 0; i < 3; i++)
            {
                Assert.Empty(graph.adj(i));
            }

            graph.AddEdge(0, 1);
            Assert.Equal(new List<int> { 1 }, graph.adj(0));
            Assert.Equal(new List<int> { 0 }, graph.adj(1));
            Assert.Equal(1, graph.E());
        }

        [Fact]
        public void AddEdgeKeepsSelfLoopsAndRepeatsAndRejectsUnknownPoints()
        {
            var graph = new Graph(3);
            graph.AddEdge(2, 2);
            Assert.Equal(new List<int> { 2, 2 }, graph.adj(2));
            // A self-loop is listed twice in adj(2) but is expected to count as one edge.
            Assert.Equal(1, graph.E());

            graph.AddEdge(0, 1);
            graph.AddEdge(0, 1);
            Assert.Equal(new List<int> { 1, 1 }, graph.adj(0));
            // Both copies of the repeated 0-1 edge are kept, so E goes from 1 to 3.
            Assert.Equal(3, graph.E());

            // Point 3 is outside 0..2 in a three-point graph, and the expected exception is
            // KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => graph.AddEdge(0, 3));
        }

        [Fact]
        public void FileGivesPointsAndLinksAndCountsEdgesItself()
        {
            // The second line says 9, but only three link lines follow, and E is expected to be 3,
            // counted from the links rather than taken from that line.
            var graph = ReadGraph("4\n9\n0 1\n0 2\n3 1\n");
            Assert.Equal(4, graph.V());
            Assert.Equal(3, graph.E());
            Assert.Equal(new List<int> { 1, 2 }, graph.adj(0));
            Assert.Equal(new List<int> { 0, 3 }, graph.adj(1));
        }

        [Fact]
        public void FileWithMalformedLinkLineThrows()
        {
            // A link line holding one number is expected to throw IndexOutOfRangeException, and a
            // double space between the numbers is expected to throw FormatException.
            Assert.Throws<IndexOutOfRangeException>(() => ReadGraph("2\n1\n0\n"));
            Assert.Throws<FormatException>(() => ReadGraph("2\n1\n0  1\n"));
        }

        [Fact]
        public void ToStringListsCountsThenEachPointsNeighbours()
        {
            var graph = new Graph(3);
            graph.AddEdge(0, 1);
            graph.AddEdge(0, 2);
            string nl = Environment.NewLine;
            // Each neighbour is followed by a space, so every point line ends with a trailing
            // space before the newline.
            Assert.Equal(
                "3 vertices, 2 edges" + nl + "0: 1 2 " + nl + "1: 0 " + nl + "2: 0 " + nl,
                graph.toString());
        }
    }
}
