/*
 * A particle with one neighbour slot for each primary colour and a flag marking it as already
 * merged. OverlapAnalyser fills the slots in pairs: each particle is stored in the slot of the
 * other's colour. Consolidate later averages the particle with its filled slots and picks the
 * mixed colour from which slots are set.
 */
using System;

namespace ParticleCO
{
    internal class OverlapParticle : Particle
    {
        public OverlapParticle redNeighbor;
        public OverlapParticle greenNeighbor;
        public OverlapParticle blueNeighbor;

        /// <summary>
        /// Set on the neighbours of a particle that has just been emitted, so the consolidation
        /// loop skips them.
        /// </summary>
        public bool Deleted = false;

        public OverlapParticle(int x, int y, ParticleColor color, int index, int imageIndex)
            : base(x, y, color, index, imageIndex)
        {
        }

        public OverlapParticle(Particle particle)
            : base(particle.X, particle.Y, particle.Color, particle.Index, particle.ImageIndex)
        {
        }

        /// <summary>
        /// Stores the particle in the slot for its colour. If that slot already held a particle,
        /// that old neighbour first clears its slot for this particle's colour. A particle that is
        /// not red, green or blue fills no slot.
        /// </summary>
        public void SetNeighbor(OverlapParticle particle)
        {
            if (particle.Color == ParticleColor.Red)
            {
                if (redNeighbor != null)
                    redNeighbor.ResetNeighbor(this);
                redNeighbor = particle;
            }

            if (particle.Color == ParticleColor.Green)
            {
                if (greenNeighbor != null)
                    greenNeighbor.ResetNeighbor(this);
                greenNeighbor = particle;
            }

            if (particle.Color == ParticleColor.Blue)
            {
                if (blueNeighbor != null)
                    blueNeighbor.ResetNeighbor(this);
                blueNeighbor = particle;
            }

        }

        public OverlapParticle NeighborFromColor(ParticleColor color)
        {
            if (color == ParticleColor.Red)
                return redNeighbor;

            if (color == ParticleColor.Green)
                return greenNeighbor;

            if (color == ParticleColor.Blue)
                return blueNeighbor;

            return null;
        }

        /// <summary>
        /// Clears the slot named by the argument's colour, whatever particle that slot holds.
        /// </summary>
        public void ResetNeighbor(OverlapParticle particle)
        {
            if (particle.Color == ParticleColor.Red)
                redNeighbor = null;

            if (particle.Color == ParticleColor.Green)
                greenNeighbor = null;

            if (particle.Color == ParticleColor.Blue)
                blueNeighbor = null;
        }

        public void DeleteNeighbours()
        {
            if (redNeighbor != null)
                redNeighbor.Deleted = true;
            if (greenNeighbor != null)
                greenNeighbor.Deleted = true;
            if (blueNeighbor != null)
                blueNeighbor.Deleted = true;
        }

        /// <summary>
        /// Integer average of the particle and its linked neighbours, truncated toward zero. For
        /// example, red at (10,20) on image 2 with green at (13,21) on image 3 gives count 2 and
        /// the result (11,20) on image 2. The index is left at 0.
        /// </summary>
        public Particle Consolidate()
        {
            int count = 1;
            int newX = X, newY = Y, newImageIndex = ImageIndex;
            count += AddAtributes(redNeighbor, ref newX, ref newY, ref newImageIndex);
            count += AddAtributes(greenNeighbor, ref newX, ref newY, ref newImageIndex);
            count += AddAtributes(blueNeighbor, ref newX, ref newY, ref newImageIndex);
            newX /= count;
            newY /= count;
            newImageIndex /= count;

            return (new Particle(newX, newY, ConsolidatedColor, 0, newImageIndex));
        }

        /// <summary>
        /// Returns 1 when a neighbour was added and 0 for an empty slot, so count ends up equal to
        /// the group size.
        /// </summary>
        private int AddAtributes(Particle particle, ref int x, ref int y, ref int imageIndex)
        {
            if (particle == null)
                return 0;
            x += particle.X;
            y += particle.Y;
            imageIndex += particle.ImageIndex;
            return 1;
        }

        /// <summary>
        /// The mixed colour equals the bitwise OR of the group's colour values. Red 1 with Green 2
        /// gives Yellow 3, and all three give White 7. A particle with no other-colour neighbours,
        /// or one that is not primary, keeps its own colour.
        /// </summary>
        private ParticleColor ConsolidatedColor
        {
            get
            {
                if (this.Color == ParticleColor.Red)
                {
                    if (greenNeighbor != null && blueNeighbor != null)
                        return ParticleColor.White;
                    else if (greenNeighbor != null)
                        return ParticleColor.Yellow;
                    else if (blueNeighbor != null)
                        return ParticleColor.Magenta;
                }
                else if (this.Color == ParticleColor.Green)
                {
                    if (redNeighbor != null && blueNeighbor != null)
                        return ParticleColor.White;
                    else if (redNeighbor != null)
                        return ParticleColor.Yellow;
                    else if (blueNeighbor != null)
                        return ParticleColor.Cyan;
                }
                else if (this.Color == ParticleColor.Blue)
                {
                    if (redNeighbor != null && greenNeighbor != null)
                        return ParticleColor.White;
                    else if (redNeighbor != null)
                        return ParticleColor.Magenta;
                    else if (greenNeighbor != null)
                        return ParticleColor.Cyan;
                }
                return this.Color;
            }
        }
    }
}
