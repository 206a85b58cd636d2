/*
 * A short-lived particle spawned in bursts by GenerateN. It fades with its lifetime, dies on
 * touching the ground, and uses a different image under AdultVersion.
 */
namespace Game
{
    public class Particle : DummyObj
    {
        public Particle(Vector pos, Vector vel, ObjContainer oc)
            : base(pos, oc, Dravano.Settings.Default.ParticleLifeTime)
        {
            pic = new Graphics.Img(Dravano.Settings.Default.AdultVersion ? Dravano.Resources.RedSeedPic : Dravano.Resources.ParticlePic);
            Vel = vel;
            VMax = new Vector(Dravano.Settings.Default.DefaultVMaxY, Dravano.Settings.Default.DefaultVMaxY);
        }
        public override void Update()
        {
            base.Update();
            pic.Alpha = lifetime.LifeTime;
        }

        public static void GenerateN(Vector pos, ObjContainer oc, int n)
        {
            // x is one random draw, halved under AdultVersion; y is another draw, lowered by 1
            // under AdultVersion. Both are then scaled by ParticleVel, so a draw of 0.6 gives x
            // 0.3 and y -0.4 in the adult case.
            for (int i = 0; i < n; i++)
                new Particle(pos, new Vector(Sys.Rand( -1.0, 1.0 ) * (Dravano.Settings.Default.AdultVersion ? 0.5 : 1), Sys.Rand(-1.0, 1.0 ) - (Dravano.Settings.Default.AdultVersion ? 1 : 0)) * Dravano.Settings.Default.ParticleVel, oc);
        }
        public override void GCollision(EDir dir)
        {
            IsAlive = false;
        }
    }
}
