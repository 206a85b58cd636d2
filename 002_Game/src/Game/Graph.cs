/*
 * Holds a grid map as a byte matrix in which each non-zero cell is a vertex carrying its byte as a
 * descriptor, and edges join the up, down, left and right neighbours. OptimalDir runs an A*-style
 * search from one cell toward another. Each edge in that search costs a random 0–7, drawn from a
 * generator seeded with the shared static Seed. OptimalDir then turns the first step of the found
 * path into a movement direction. Cells are turned into search keys and back through
 * Map.Map2IDCoord and Map.ID2MapCoord.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Game {
  public class Graph:System.Collections.IEnumerable, System.ICloneable {

    /// <summary>
    /// Indexed [row, column], that is [p.Y, p.X]; 0 means no vertex.
    /// </summary>
    private byte[,] A; // A[m,n]
    private int n;
    private int m; // m - rows, n - columns
    /// <summary>
    /// Each search builds a new Random from this value, so an unchanged Seed gives the same step
    /// costs for the same search.
    /// </summary>
    public static int Seed;

    public Graph(int n, int m) {
      A = new byte[m, n];
      this.n = n;
      this.m = m;

    }

    public object Clone() {
      // The byte array is copied, so vertices can change on the clone without touching this graph.
      return new Graph(n, m) { A = (byte[,])A.Clone() };
    }

    public bool VertexValid(Point p) {
      return p.X >= 0 && p.X < n && p.Y >= 0 && p.Y < m;
    }

    /// <summary>
    /// Out-of-range points are ignored; adding with desc 0 leaves the cell a non-vertex.
    /// </summary>
    public void AddVertex(Point p, byte desc) {
      if(VertexValid(p)) {
        A[p.Y, p.X] = desc;
      }
    }
    public void DelVertex(Point p) {
      if(VertexValid(p)) {
        A[p.Y, p.X] = 0;
      }
    }
    public bool IsVertex(Point p) {
      return VertexValid(p) && A[p.Y, p.X] != 0;
    }

    public byte VertexDesc(Point p) {
      if(!VertexValid(p)) return 0;
      return A[p.Y, p.X];
    }

    /// <summary>
    /// Yields neighbours in the order up, down, left, right, and only those that are vertices;
    /// there are no diagonals.
    /// </summary>
    public System.Collections.IEnumerable AdjacentVert(Point p) {
      Point p1 = new Point(p.X, p.Y - 1);
      Point p2 = new Point(p.X, p.Y + 1);
      Point p3 = new Point(p.X - 1, p.Y);
      Point p4 = new Point(p.X + 1, p.Y);

      if(IsVertex(p1)) yield return p1;
      if(IsVertex(p2)) yield return p2;
      if(IsVertex(p3)) yield return p3;
      if(IsVertex(p4)) yield return p4;
    }

    public System.Collections.IEnumerator GetEnumerator() {
      for(int j = 0;j < m;j++) {
        for(int i = 0;i < n;i++) {
          if(IsVertex(new Point(i, j))) yield return new Point(i, j);
        }
      }
    }

    /// <summary>
    /// Squared Euclidean distance, for example (0,0) to (3,4) gives 25.
    /// </summary>
    private int h(Point p1, Point p2) {
      return (p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y);
    }

    /// <summary>
    /// Only the target is checked to be a vertex; the start may be any cell. On success p holds at
    /// most two points: the start and the first step.
    /// </summary>
    private bool AStar(Point p1, Point p2, out Point[] p) {
      Random seed = new Random(Seed);
      p = null;

      if(!IsVertex(p2)) return false;

      HashSet<int> U = new HashSet<int>();
      Hashtable CLOSED = new Hashtable();
      Hashtable g = new Hashtable();
      Hashtable from = new Hashtable();
      p = null;

      int i = Map.Map2IDCoord(p1);
      int j = Map.Map2IDCoord(p2);

      U.Add(i);
      g[i] = 0;
      while(U.Count > 0) {
        int min = int.MaxValue;
        int mink = -1;
        //znajdz wartosci manjaca
        foreach(int key in U) {
          if(mink == -1) mink = key;
          Point ptmp = Map.ID2MapCoord(key);
          if(g[key] != null && (int)g[key] + h(ptmp, p2) < min) {
            min = (int)g[key] + h(ptmp, p2);
            mink = key;
          }
        }
        U.Remove(mink);
        CLOSED[mink] = true;
        if(mink == j) break;
        foreach(Point px in AdjacentVert(Map.ID2MapCoord(mink))) {
          int pk = Map.Map2IDCoord(px);
          if(CLOSED[pk] == null) {
            if(!U.Contains(pk)) U.Add(pk);
            // The random step cost means the chosen route is not always the one with the fewest
            // cells.
            int delta = seed.Next(8);
            if(g[mink] != null) {
              if(g[pk] == null || (g[pk] != null && (int)g[pk] > (int)g[mink] + delta)) {
                g[pk] = (int)g[mink] + delta;
                from[pk] = mink;
              }
            }
          }
        }
      }

      // If the target was never closed there is no route.
      if(!CLOSED.Contains(j)) return false;
      List<int> poly = new List<int>();
      poly.Add(j);
      int l = j;
      // Walks the from links back from the target, and stops early if a cell has no recorded
      // predecessor.
      do {
        if(from[l] == null) break;
        l = (int)from[l];
        poly.Add(l);
      } while(l != i);


      // poly runs from the target to the start, so it is read in reverse; for example poly [j, a,
      // i] gives p = [i, a].
      p = new Point[2 < poly.Count ? 2 : poly.Count];
      for(int ax = 0;ax < p.Length;ax++) {
        p[ax] = Map.ID2MapCoord(poly[poly.Count - ax - 1]);
      }
      return true;
    }

    /// <summary>
    /// Returns None when there is no route, and def when the path has a single point. Otherwise it
    /// returns the direction of the first step; a negative dy maps to Up.
    /// </summary>
    public GameObj.EDir OptimalDir(Point p1, Point p2, GameObj.EDir def) {
      Point[] p;
      if(!AStar(p1, p2, out p)) return GameObj.EDir.None;
      if(p.Length <= 1) return def;
      int dx = p[1].X - p[0].X;
      int dy = p[1].Y - p[0].Y;
      if(dy == 0) {
        if(dx <= 0) return GameObj.EDir.Left;
        return GameObj.EDir.Right;
      } else if(dx == 0) {
        if(dy <= 0) return GameObj.EDir.Up;
        return GameObj.EDir.Down;
      }
      return def;
    }
  }
}
