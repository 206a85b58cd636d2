using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;
using System.Collections;

namespace Game
{
    /// <summary>
    /// Mapa w postaci grafu
    /// </summary>
    public class Graph : IEnumerable, ICloneable
    {
        /// <summary>
        /// Dana ziarnowa dla generatora
        /// </summary>
        static public int Seed { get { return seed; } set { seed = value; } }
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="n">Wymiar poziomy pomocniczej tablicy A</param>
        /// <param name="m">Wymiar pionowy pomocniczej tablicy A</param>
        public Graph(int n, int m)
        {
            // The array is indexed [row, column], that is [y, x], so it has m rows of n cells
            // each.
            A = new byte[m, n];
            this.n = n;
            this.m = m;
        }
        /// <summary>
        /// Metoda klonuje mape
        /// </summary>
        /// <returns>Sklonowana mapa</returns>
        public object Clone()
        {
            // The clone gets its own copy of the cell array, so later edits to either map do not
            // affect the other.
            return new Graph(n, m) { A = (byte[,])this.A.Clone() };
        }
        /// <summary>
        /// Metoda sprawdza czy podany punkt nie wychodzi poza maksymalny rozmiar mapy
        /// </summary>
        /// <param name="p">Punkt</param>
        /// <returns>Czy jest to poprawny punkt - true/false</returns>
        public bool VertexValid(Point p)
        {
            // Valid points have X in 0..n-1 and Y in 0..m-1. For a 10 by 5 map, (10, 0) and (0, 5)
            // are both outside.
            if (p.X < 0 || p.X >= n || p.Y < 0 || p.Y >= m)
                return false;
            return true;
        }
        /// <summary>
        /// Metoda ustawia rodzaj punktu
        /// </summary>
        /// <param name="p">Punkt</param>
        /// <param name="desc">Rodzaj - 0 - brak, reszta - istnieje</param>
        public void AddVertex(Point p, byte desc)
        {
            // Points outside the map are silently ignored rather than raising an error.
            if (VertexValid(p)) A[p.Y, p.X] = desc;
        }
        /// <summary>
        /// Metoda usuwa punkt
        /// </summary>
        /// <param name="p"></param>
        public void DelVertex(Point p)
        {
            if (VertexValid(p)) A[p.Y, p.X] = 0;
        }

        /// <summary>
        /// Metoda sprawdza czy dany punkt istnieje
        /// </summary>
        /// <param name="p">Punkt</param>
        /// <returns>true - jesli istnieje</returns>
        public bool IsVertex(Point p)
        {
            return VertexValid(p) && A[p.Y, p.X] != 0;
        }
        /// <summary>
        /// Metoda zwraca rodzaj punktu
        /// </summary>
        /// <param name="p">Punkt</param>
        /// <returns>Odczytany rodzaj punktu</returns>
        public byte VertexDesc(Point p)
        {
            // A point outside the map reads as 0, the same as an empty cell.
            return VertexValid(p) ? A[p.Y, p.X] : (byte)0;
        }
        /// <summary>
        /// Metoda zwraca ciag istniejacych wierzcholkow sasiadujacych z podanym punktem
        /// </summary>
        /// <param name="p">Punkt</param>
        /// <returns>Ciag wierzcholkow</returns>
        public IEnumerable AdjacentVert(Point p)
        {
            // Only the four orthogonal neighbours are checked, in the order up, down, left, right.
            // Missing or out-of-map cells are skipped.
            Point p1 = new Point(p.X, p.Y-1), p2 = new Point(p.X, p.Y + 1), p3 = new Point(p.X - 1, p.Y), p4 = new Point(p.X + 1, p.Y);
            if (IsVertex(p1)) yield return p1;
            if (IsVertex(p2)) yield return p2;
            if (IsVertex(p3)) yield return p3;
            if (IsVertex(p4)) yield return p4;
        }
        /// <summary>
        /// Metoda zwraca enumerator dla zbioru wierzcholkow
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < m; i++)
                for (int j = 0; j < n; j++)
                    if (IsVertex(new Point(j, i))) yield return new Point(j, i);
        }

        /// <summary>
        /// Metoda liczy odleglosc miedzy punktami
        /// </summary>
        /// <param name="p1">Pierwszy punkt</param>
        /// <param name="p2">Drugi punkt</param>
        /// <returns>Odleglosc</returns>
        int h(Point p1, Point p2)
        {
            // Squared Euclidean distance with no square root. From (0,0) to (3,4) this gives 25,
            // not 5. Step costs are only 0..7, so this estimate can exceed the real cost and the
            // route found is not guaranteed to be shortest.
            return (p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y);
        }
        /// <summary>
        /// Metoda bazujaca na algorytmie A* znajdujaca najkrotsza trase miedzy dwoma punktami
        /// </summary>
        /// <param name="p1">Punkt startowy</param>
        /// <param name="p2">Punkt koncowy</param>
        /// <param name="p">Uzyskana trasa</param>
        /// <returns>Czy udalo sie znalezc trase</returns>
        bool AStar(Point p1, Point p2, out Point[] p)
        {
            // A fresh generator is seeded from Seed on every call, so the same Seed and endpoints
            // always give the same route.
            Random r = new Random(Seed);
            //dzialanie A*
            p = null;
            if (!IsVertex(p1)) return false;
            if (!IsVertex(p2)) return false;
            HashSet<int> V = new HashSet<int>();
            Hashtable S = new Hashtable();
            Hashtable h1 = new Hashtable();
            Hashtable p0 = new Hashtable();
            p = null;
            // Cells are keyed by integer ids from Map, and all three tables use these ids.
            int id1 = Map.Map2IDCoord(p1), id2 = Map.Map2IDCoord(p2);
            V.Add(id1);
            h1[id1] = 0;
            while (V.Count > 0) //dopusc wierzcholka w
            {
                // Picks the open cell with the lowest cost so far plus estimate. Ties keep the
                // first one found. Setting w to the first element ensures something is always
                // removed, which lets the loop end.
                int ret = int.MaxValue, w = -1;
                foreach (var v in V)
                {
                    if (w == -1) w = v;
                    Point pt = Map.ID2MapCoord(v);
                    if (h1[v] != null && (int)h1[v] + h(pt, p2) < ret)
                    {
                        ret = (int)h1[v] + h(pt, p2);
                        w = v;
                    }
                }
                V.Remove(w);
                // Closed cells are marked here and skipped as neighbours below.
                S[w] = true;
                if (w == id2)
                {
                    break;//udalo sie
                }
                foreach (Point v in AdjacentVert(Map.ID2MapCoord(w)))
                {
                    int idv = Map.Map2IDCoord(v);
                    if (S[idv] != null) continue;
                    if (!V.Contains(idv))
                    {
                        V.Add(idv);
                    }
                    // Each edge gets a random cost from 0 to 7. This varies the route between
                    // different seeds.
                    int r1 = r.Next(8);//randomowe elementy
                    if (h1[w] != null && ((h1[idv] == null) || (h1[idv] != null && (int)h1[idv] > (int)h1[w] + r1)))
                    {
                        h1[idv] = (int)h1[w] + r1;
                        p0[idv] = w;
                    }
                }
            }
            // The target was never closed, so no route exists.
            if (!S.Contains(id2))
                return false;//nie udalo sie
            List<int> s = new List<int>();
            s.Add(id2);
            int sl = id2;
            // Walks back through predecessors from the target toward the start, so s[0] is the
            // target.
            while (true)
            {
                if (p0[sl] == null) break;
                sl = (int)p0[sl];
                s.Add(sl);
                if (sl == id1) break;
            }
            // Only the target and the cell before it are kept. OptimalDir swaps its arguments, so
            // this pair is the mover's cell and its next step.
            p = new Point[(2 < s.Count) ? 2 : s.Count];
            for (int i = 0; i < p.Length; i++)
            {
                p[i] = Map.ID2MapCoord(s[i]);
            }
            return true;
        }

        /// <summary>
        /// Metoda znajdujaca optymalny kierunek
        /// </summary>
        /// <param name="p1">Punkt startowy</param>
        /// <param name="p2">Punkt koncowy</param>
        /// <returns>Optymalny kierunek</returns>
        public GameObj.EDir OptimalDir(Point p1, Point p2)
        {
            Point[] p;
            // The arguments are reversed so that the first two path cells start at p1.
            if (!AStar(p2, p1, out p)) return GameObj.EDir.None;
            // A length of 1 means the start and target are the same cell.
            if (p.Length <= 1) return GameObj.EDir.None;
            int x = p[1].X - p[0].X, y = p[1].Y - p[0].Y;
            if (y == 0) return x > 0 ? GameObj.EDir.Right : GameObj.EDir.Left;
            if (x == 0) return y > 0 ? GameObj.EDir.Down : GameObj.EDir.Up;
            return GameObj.EDir.None;
        }

        //Dane         
        private byte[,] A;
        private int n;
        private int m;
        private static int seed;
    }
}
