/*
 * Merges particle marks of different primary colours that overlap into one mixed-colour particle.
 * The constructor copies the input into OverlapParticle objects. Analyse then runs two passes over
 * that shared list: first it links each red, green or blue particle to at most one nearby particle
 * of each other primary colour, then it turns every linked group into a single particle. The
 * neighbour slots and Deleted flags set in the first pass are what drive the second pass. Report
 * compares per-colour counts of the lists before and after the merge.
 */
using System;
using System.Collections.Generic;

namespace ParticleCO
{
    internal class OverlapAnalyser
    {
        private int sliceDist;
        private int planeDist;
        private List<OverlapParticle> particles = new List<OverlapParticle>();

        /// <summary>
        /// Each input particle is copied into a new OverlapParticle, so linking and merging change
        /// the copies and leave the caller's list untouched. That list can later serve as the old
        /// list in Report.
        /// </summary>
        public OverlapAnalyser(List<Particle> Particles, int sliceDist, int planeDist)
        {
            foreach (Particle particle in Particles)
            {
                particles.Add(new OverlapParticle(particle));
            }
            this.sliceDist = sliceDist;
            this.planeDist = planeDist;
        }

        public List<Particle> Analyse()
        {
            AnalyseOverlap();
            return ConsolidateColors();
        }

        private void AnalyseOverlap()
        {
            for (int i = 0; i < particles.Count; i++)
            {
                OverlapParticle particle = particles[i];
                FindNeighbours(particle);
            }
        }

        /// <summary>
        /// Every other particle is tested against this one. The slice gap and the X/Y gap must both
        /// be within their limits before a link is made.
        /// </summary>
        private void FindNeighbours(OverlapParticle particle)
        {
            foreach (OverlapParticle otherParticle in particles)
            {
                if (particle == otherParticle)
                    continue;
                if (Math.Abs(particle.ImageIndex - otherParticle.ImageIndex) > sliceDist)
                    continue;
                if (otherParticle.Color == particle.Color)
                    continue;
                // Only the particle being scanned has to be primary. The other particle's colour
                // is not checked here.
                if (particle.Color != ParticleColor.Red && particle.Color != ParticleColor.Green && particle.Color != ParticleColor.Blue)
                    continue;
                if (Distance(particle, otherParticle) > planeDist)
                    continue;
                // A link is made only when both matching slots are still empty. An existing link
                // is therefore never replaced, and a particle ends up with at most one neighbour
                // of each colour.
                if (otherParticle.NeighborFromColor(particle.Color) != null)
                    continue;
                if (particle.NeighborFromColor(otherParticle.Color) != null)
                    continue;
                // This refuses a link that would put two different particles of the same colour in
                // one group. For example, red R is linked to blue B1 and green G is linked to blue
                // B2. R and G then stay unlinked.
                if (!CheckCompatible(particle, otherParticle))
                    continue;
                particle.SetNeighbor(otherParticle);
                otherParticle.SetNeighbor(particle);
            }
        }

        private bool CheckCompatible(OverlapParticle particle, OverlapParticle otherParticle)
        {
            if (!CheckIncompatibleNeighbors(particle.redNeighbor, otherParticle.redNeighbor))
                return false;
            if (!CheckIncompatibleNeighbors(particle.greenNeighbor, otherParticle.greenNeighbor))
                return false;
            if (!CheckIncompatibleNeighbors(particle.blueNeighbor, otherParticle.blueNeighbor))
                return false;
            return true;
        }

        /// <summary>
        /// Returns true when either slot is empty, or when both slots hold the same object.
        /// </summary>
        private bool CheckIncompatibleNeighbors(OverlapParticle particle, OverlapParticle otherParticle)
        {
            if (particle == null || otherParticle == null)
                return true;
            return (particle == otherParticle);
        }

        /// <summary>
        /// Plain Euclidean distance in X and Y, so (0,0) to (3,4) gives 5. A null argument gives
        /// decimal.MaxValue, which is larger than any planeDist.
        /// </summary>
        private decimal Distance(Particle particle, Particle otherParticle)
        {
            if (particle == null || otherParticle == null)
                return decimal.MaxValue;
            return (decimal)(Math.Pow(Math.Pow((particle.X - otherParticle.X), 2) + Math.Pow((particle.Y - otherParticle.Y), 2), 0.5));
        }

        /// <summary>
        /// Walks the particles in their original order. Each particle not marked Deleted yields one
        /// output particle, and output numbering starts at 1.
        /// </summary>
        private List<Particle> ConsolidateColors()
        {
            List<Particle> retList = new List<Particle>();
            int i = 1;
            foreach (OverlapParticle particle in particles)
            {
                if (particle.Deleted)
                    continue;
                // A neighbour merged into an earlier particle is not merged again
                foreach (OverlapParticle neighbour in new OverlapParticle[] { particle.redNeighbor, particle.greenNeighbor, particle.blueNeighbor })
                    if (neighbour != null && neighbour.Deleted)
                        particle.ResetNeighbor(neighbour);
                // Stale links are cleared before Consolidate runs, so the average and the colour
                // count only live members.
                retList.Add(new Particle(particle.Consolidate(), i++));
                // Runs after Consolidate, so the neighbours just merged are skipped later in the
                // outer loop.
                particle.DeleteNeighbours();
            }
            return retList;
        }

        /// <summary>
        /// Each colour with a changed count appends a clause ending in ", ". For example, 3 red and
        /// 2 green before, and 1 red plus 2 yellow after, gives "The analysis eliminated 2 Red
        /// particle(s), eliminated 2 Green particle(s), generated 2 Yellow particle(s)."
        /// </summary>
        public string Report(List<Particle> oldParticles, List<Particle> newParticles)
        {
            string report = "The analysis ";
            report += CompareCounts(oldParticles, newParticles, ParticleColor.Red);
            report += CompareCounts(oldParticles, newParticles, ParticleColor.Green);
            report += CompareCounts(oldParticles, newParticles, ParticleColor.Blue);
            report += CompareCounts(oldParticles, newParticles, ParticleColor.Yellow);
            report += CompareCounts(oldParticles, newParticles, ParticleColor.Cyan);
            report += CompareCounts(oldParticles, newParticles, ParticleColor.Magenta);
            report += CompareCounts(oldParticles, newParticles, ParticleColor.White);
            // When no clause was added, the text is still "The analysis ", which does not end in
            // ", ", so the no-change sentence is used.
            if (report.EndsWith(", "))
            {
                report = report.Remove(report.Length - 2);
                report += ".";
            }
            else
            {
                report = "The analysis yielded no changes.";
            }
            return report;
        }

        private string CompareCounts(List<Particle> oldParticles, List<Particle> newParticles, ParticleColor color)
        {
            int oldCount = GetCount(oldParticles, color);
            int newCount = GetCount(newParticles, color);
            if ((oldCount - newCount) < 0)
                return "generated " + (newCount - oldCount) + " " + color.ToString() + " particle(s), ";
            else if ((oldCount - newCount) > 0)
                return "eliminated " + (oldCount - newCount) + " " + color.ToString() + " particle(s), ";
            return string.Empty;
        }

        private int GetCount(List<Particle> particles, ParticleColor color)
        {
            int count = 0;
            foreach (Particle particle in particles)
                if (particle.Color == color)
                    count++;
            return count;
        }
    }
}
