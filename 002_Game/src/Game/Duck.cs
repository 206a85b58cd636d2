namespace Game
{
    /// <summary>
    /// The player's partner duck that heads for the nest.
    /// </summary>
    public class Duck : DuckObj
    {
        public Duck(Vector pos, ObjContainer oc) : base(pos, oc)
        {
            // The partner always uses the picture opposite to the player's gender.
            pic = new Graphics.Animation(GameEngine.Info.IsPlayerMale ? Dravano.Resources.FemaleDuckPic : Dravano.Resources.MaleDuckPic);
            CreateFrames();
        }

        public override void Update()
        {
            base.Update();
            // It stops steering once it reaches the nest.
            if (!IsInNest)
                Move(ToNest);
        }
    }
}
