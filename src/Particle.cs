/*
 * Holds one detected point: its pixel position, colour, running number and the image it came from.
 * It can be copied under a new number or merged with another point.
 */
using System;

namespace ParticleCO
{
	public class Particle
	{
		public int X;
		public int Y;
        public ParticleColor Color;
        public int Index;
        public int ImageIndex;

        public Particle(int x, int y, ParticleColor color, int index, int imageIndex)
		{
			this.X = x;
			this.Y = y;
			this.Color = color;
            this.Index = index;
            this.ImageIndex = imageIndex;
		}

        /// <summary>
        /// Copies every field except Index, which the caller supplies, so a list can be renumbered
        /// without changing the particles.
        /// </summary>
        public Particle(Particle particle, int index)
        {
            this.X = particle.X;
            this.Y = particle.Y;
            this.Color = particle.Color;
            this.Index = index;
            this.ImageIndex = particle.ImageIndex;
        }

        /// <summary>
        /// Merges two particles into their integer midpoint and ORs their colours together; Index
        /// is set to 0 for the caller to replace. For example, (10,20) in image 3 plus (15,24) in
        /// image 6 gives (12,22) in image 4.
        /// </summary>
        public static Particle operator +(Particle particle, Particle otherParticle)
        {
            ParticleColor colorIntersection = particle.Color | otherParticle.Color;
            return new Particle((particle.X + otherParticle.X) / 2, (particle.Y + otherParticle.Y) / 2, colorIntersection, 0, (particle.ImageIndex + otherParticle.ImageIndex) / 2);
        }
	}
}
