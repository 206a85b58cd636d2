namespace Game
{
    /// <summary>
    /// Klasa reprezentujaca kaczki
    /// </summary>
    public class Duck : DuckObj
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pos">Pozycja</param>
        /// <param name="oc"></param>
        public Duck(Vector pos, ObjContainer oc)
            : base(pos, oc)
        {
            // The sprite is the opposite sex of the player: a male player gets the female duck
            // picture.
            pic = new Graphics.Animation(GameEngine.Info.IsPlayerMale ?
                Dravano.Resources.FemaleDuckPic : Dravano.Resources.MaleDuckPic);
            CreateFrames();

        }

        /// <summary>
        /// Aktualizacja:
        /// wykonuje wszystek czynnosci z klasy Duck
        /// a takze, jesli nie osiagna on jeszcze nory,
        /// zlecenie przejscia do niej
        /// </summary>
        public override void Update()
        {
            base.Update();
            // While outside the nest, the duck is sent toward it again on every update, after the
            // base logic has run.
            if (!IsInNest)
            {
                Move(ToNest);
            }
        }
    }
}
