using System.Collections.Generic;
using System.Collections;

namespace Game
{
    /// <summary>
    /// Klasa reprezentujaca pojemnik na rozne obiekty
    /// </summary>
    public class ObjContainer
    {
        /// <summary>
        /// Dodawanie do kontenera
        /// </summary>
        /// <param name="obj">Dodawany obiekt</param>
        public void Add(GameObj obj)
        {
            lastadded = obj;
            // While Objects is being looped over, the object joins at Update, like a removal.
            if (looping > 0) toadd.Add(obj);
            // The player is placed at index 0, which is where FollowedObj reads from.
            else if (obj is BackgroundObj) backgroundobjects.Add(obj);
            else if (obj is Player) AddFollowed(obj);
            else objects.Add(obj);
        }
        /// <summary>
        /// Dodajnaie obiektu do sledzenia - pierwsza na liscie
        /// </summary>
        /// <param name="obj">Dodawany obiekt</param>
        public void AddFollowed(GameObj obj)
        {
            objects.Insert(0, obj);
        }
        /// <summary>
        /// Oznacza obiekt do usuniecia
        /// </summary>
        /// <param name="obj">Obiekt do usuniecia</param>
        public void Del(GameObj obj)
        {
            // Removal is deferred until Update, so the object list is not changed while it is
            // being enumerated.
            toremove.Add(obj);
        }
        /// <summary>
        /// Czysci liste obiektow
        /// </summary>
        public void ClearObjects()
        {
            objects.Clear();
        }
        /// <summary>
        /// Usuwa pierszy obiekt
        /// </summary>
        public void DelFollowed()
        {
            // List.RemoveAt throws if the list is empty.
            if (looping > 0) toremove.Add(objects[0]);
            else objects.RemoveAt(0);
        }
        /// <summary>
        /// Aktualizuje liste obiektow - usuwa oznaczone do usuniecia, dodaje odlozone
        /// </summary>
        public void Update()
        {
            if (toremove.Count > 0)
            {
                foreach (var obj in toremove) { objects.Remove(obj); backgroundobjects.Remove(obj); }
                toremove.Clear();
            }
            if (toadd.Count > 0)
            {
                List<GameObj> added = toadd;
                toadd = new List<GameObj>();
                foreach (var obj in added) Add(obj);
            }
        }
        /// <summary>
        /// Lista obiektow
        /// </summary>
        public IEnumerable Objects { get { looping++; try { foreach (var o in objects) yield return o; } finally { looping--; } } }
        /// <summary>
        /// Lista obiektow tla
        /// </summary>
        public IEnumerable BackgroundObjects { get { foreach (var o in backgroundobjects) yield return o; } }
        /// <summary>
        /// Lista wszystkich obiektow
        /// </summary>
        public IEnumerable AllObjects { get { foreach (var o in backgroundobjects) yield return o; foreach (var o in objects) yield return o; } }

        private List<GameObj> backgroundobjects = new List<GameObj>();
        private List<GameObj> objects = new List<GameObj>();
        private List<GameObj> toremove = new List<GameObj>();
        private List<GameObj> toadd = new List<GameObj>();
        private int looping = 0;
        /// <summary>
        /// Obiekt sledzacy
        /// </summary>
        public GameObj FollowedObj { get { return objects.Count > 0 ? objects[0] : null; } }
        /// <summary>
        /// Ostatnio dodany obiekt
        /// </summary>
        public GameObj LastAdded { get { return lastadded; } }
        private GameObj lastadded;

    }
}
