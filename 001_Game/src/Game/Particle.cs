/*
 * Short-lived DummyObj spark. GenerateN spawns n of them at one point with random velocities
 * scaled by ParticleVel, each one's alpha follows its remaining lifetime, and it dies when it
 * touches a tile.
 */
using Graphics;
using Dravano;

namespace Game
{
	public class Particle : DummyObj
	{
		public Particle(Vector pos, Vector vel, ObjContainer oc) : base(pos, oc,
			Settings.Default.ParticleLifeTime)
		{
			pic = new Img(Settings.Default.AdultVersion ? Resources.RedSeedPic : Resources.ParticlePic);
			Vel = vel;
			VMax = new Vector(Settings.Default.DefaultVMaxY, Settings.Default.DefaultVMaxY);
		}
		
		public override void Update()
		{
			base.Update();
			pic.Alpha = lifetime.LifeTime;
		}
		
		public static void GenerateN(Vector pos, ObjContainer oc, int n)
		{
			for (int i = 0; i < n; i++)
			{
				// With AdultVersion, the horizontal range halves to -0.5..0.5 and the vertical
				// range shifts to -2..0 before scaling.
				new Particle(pos, new Vector(Sys.Rand(-1.0, 1) * (Settings.Default.AdultVersion ? 0.5 : 1),
					Sys.Rand(-1.0, 1) - (Settings.Default.AdultVersion ? 1 : 0)) * Settings.Default.ParticleVel, oc);
			}
		}
		
		public override void GCollision(EDir dir)
		{
			IsAlive = false;
		}
	}
}
