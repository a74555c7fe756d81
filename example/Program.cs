using System;
using UndirectedGraphs;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // builds the graph from the file named on the command line and prints it
            var graph = new Graph(args[0]);
            Console.Write(graph.toString());
        }
    }
}
