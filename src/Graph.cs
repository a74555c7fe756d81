using System.IO;
using System.Text;
using System.Collections.Generic;

namespace UndirectedGraphs
{
    public class Graph
    {
        private Dictionary<int, List<int>> dictionary;

        private void Initialize()
        {
            dictionary = new Dictionary<int, List<int>>();
            for (int i = 0; i < _V; ++i)
            {
                // Every point from 0 to V-1 gets an empty list up front, so adj and AddEdge need
                // no existence check for points in range.
                dictionary.Add(i, new List<int>());
            }
            
        }

        private int _V;
        private int _E = 0;

        public Graph(int V)
        {
            // initializes an empty graph with V vertices 
            // and 0 edges
            _V = V;

            Initialize();
        }

        public Graph(string inputFile)
        {

            // initializes a graph from a file
            int lineNo = 0;
            using (StreamReader streamReader = new StreamReader(inputFile))
            {
                string line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    ++lineNo;
                    // The first line must come before any link, because it sets the point count
                    // and builds the lists that AddEdge writes into.
                    if (lineNo == 1)
                    {
                        _V = System.Convert.ToInt32(line.Trim());
                        Initialize();
                    }
                    else if (lineNo == 2)
                    {
                        // the edge count is built up as the edges are added
                        System.Convert.ToInt32(line.Trim());
                    }
                    else
                    {
                        var linePieces = line.Split(' ');
                        // Each link line must hold two integers separated by a single space; extra
                        // spaces or a missing second number make the conversion or indexing throw.
                        var edgePiece1 = System.Convert.ToInt32(linePieces[0]);
                        var edgePiece2 = System.Convert.ToInt32(linePieces[1]);

                        AddEdge(edgePiece1, edgePiece2);
                    }
                }
            }
        }

        public void AddEdge(int v, int w)
        {
            // add an undirected edge
            dictionary[v].Add(w);
            // A self-loop adds v to its own list twice yet counts as one edge.
            dictionary[w].Add(v);
            // Adding the same link twice stores it twice and counts it twice.
            _E++;

        }

        /// <summary>
        /// The returned list is the stored one, so changes made by a caller alter the graph.
        /// </summary>
        public List<int> adj(int v)
        {
            // returns all vertices associated (neighbors) with v
            return dictionary[v];
        }

        public int V()
        {
            // returns the number vertices in the graph
            return _V;
        }
        public int E()
        {
            // returns the number of edges in the graph
            return _E;
        }

        public string toString()
        {
            // returns the string representation of this graph

            var sb = new StringBuilder();
            sb.AppendLine(_V + " vertices, " + _E + " edges");
            for (int i = 0; i < _V; i++)
            {
                sb.Append(i + ": ");
                foreach (int w in this.adj(i))
                {
                    sb.Append(w + " ");
                }
                sb.Append(System.Environment.NewLine);
            }
            return sb.ToString();

        }



    }
}
