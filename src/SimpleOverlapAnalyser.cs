/*
 * Merges particles that lie close together, both in image index and in the plane, and then reports
 * how the count for each colour changed. The constructor wraps the input in OverlapParticle
 * objects. Analyse repeats merge passes until a pass finds no pair, then drops the particles
 * marked deleted and renumbers the rest from 1. Report compares two lists, normally the input and
 * Analyse's result, and builds a single sentence from the colour counts.
 */
using System;
using System.Collections.Generic;

namespace ParticleCO
{
    class SimpleOverlapAnalyser
    {
        /// <summary>
        /// Largest allowed difference in ImageIndex for a pair; the test uses &lt;=, so equal
        /// values still count as close.
        /// </summary>
        int SliceDist;
        /// <summary>
        /// Largest Euclidean distance in pixels, also inclusive.
        /// </summary>
        int PlaneDist;

        List<OverlapParticle> Particles = new List<OverlapParticle>();

        public SimpleOverlapAnalyser(List<Particle> Particles, int sliceDist, int planeDist)
        {
            foreach (Particle particle in Particles)
            {
                this.Particles.Add(new OverlapParticle(particle));
            }

            this.SliceDist = sliceDist;
            this.PlaneDist = planeDist;
        }       

        public List<Particle> Analyse()
        {
            AnalyseOverlap();

            List<Particle> result = new List<Particle>();
            foreach (OverlapParticle particle in Particles)
            {
                if (!particle.Deleted)
                {
                    // Index is result.Count+1 at the moment of adding, so the kept particles are
                    // numbered 1, 2, 3 in list order.
                    result.Add(new Particle(particle, result.Count+1));
                }
            }           

            return result;
        }

        /// <summary>
        /// Merged particles are gathered in addList and added only after the pass, because adding
        /// to Particles during the foreach would throw. They take part in the next pass, so merges
        /// can chain, and the loop ends once a pass produces nothing.
        /// </summary>
        void AnalyseOverlap()
        {
            List<OverlapParticle> addList = null;

            do
            {
                addList = new List<OverlapParticle>();
                foreach (OverlapParticle particle in Particles)
                {
                    if (!particle.Deleted)
                    {
                        foreach (OverlapParticle otherParticle in Particles)
                        {
                            if (!ReferenceEquals(particle, otherParticle)) //Partikel selbst auslassen
                            {
                                if (!otherParticle.Deleted)
                                {
                                    // Checked again because a merge inside this inner loop marks
                                    // the particle deleted, which stops it from being merged a
                                    // second time.
                                    if (!particle.Deleted)
                                    {
                                        if (Math.Abs(particle.ImageIndex - otherParticle.ImageIndex) <= SliceDist) //Slicedistanz Test
                                        {
                                            // Example: (10,20) and (14,24) are sqrt(16+16), about
                                            // 5.66 apart, so with PlaneDist 6 they merge, provided
                                            // their images are at most SliceDist apart.
                                            if (Distance(particle, otherParticle) <= PlaneDist)
                                            {
                                                addList.Add(new OverlapParticle(particle + otherParticle)); //alten Partikel löschen, neu einfügen

                                                particle.Deleted = true;
                                                otherParticle.Deleted = true;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                foreach (OverlapParticle addParticle in addList)
                {
                    Particles.Add(addParticle);
                }
                
            }
            while (addList.Count != 0);
        }

        /// <summary>
        /// Returns the Euclidean distance as a decimal; a null argument yields decimal.MaxValue,
        /// which never passes the &lt;= test.
        /// </summary>
        decimal Distance(Particle particle, Particle otherParticle)
        {
            if (particle == null || otherParticle == null)
            {
                return decimal.MaxValue;
            }
            return (decimal)Math.Pow(Math.Pow(particle.X - otherParticle.X, 2) + Math.Pow(particle.Y - otherParticle.Y, 2), 0.5);
        }

        /// <summary>
        /// Each colour that changed adds a clause ending in ", ". If no colour changed, the text
        /// stays "The analysis " and the fixed sentence is returned instead.
        /// </summary>
        public string Report(List<Particle> oldParticles, List<Particle> newParticles)
        {
            string result = "The analysis ";

            result += CompareCounts(oldParticles, newParticles, ParticleColor.Red);
            result += CompareCounts(oldParticles, newParticles, ParticleColor.Green);
            result += CompareCounts(oldParticles, newParticles, ParticleColor.Blue);
            result += CompareCounts(oldParticles, newParticles, ParticleColor.Yellow);
            result += CompareCounts(oldParticles, newParticles, ParticleColor.Cyan);
            result += CompareCounts(oldParticles, newParticles, ParticleColor.Magenta);
            result += CompareCounts(oldParticles, newParticles, ParticleColor.White);

            if (result.EndsWith(", "))
            {
                // Replaces the trailing ", " of the last clause with a full stop.
                result = result.Remove(result.Length - 2);
                result += ".";
            }
            else
            {
                result = "The analysis yielded no changes.";
            }

            return result;
                
        }

        /// <summary>
        /// Example: 4 Red before and 2 after gives "eliminated 2 Red particle(s), ".
        /// </summary>
        string CompareCounts(List<Particle>oldParticles, List<Particle> newParticles, ParticleColor color)
        {
            int oldCount = GetCount(oldParticles, color);
            int newCount = GetCount(newParticles, color);

            if (oldCount - newCount < 0)
            {
                return "generated " + (newCount - oldCount) + " " + color.ToString() + " particle(s), ";
            }
            else if (oldCount - newCount > 0)
            {
                return "eliminated " + (oldCount - newCount) + " " + color.ToString() + " particle(s), ";
            }

            return string.Empty;
        }

        /// <summary>
        /// Counts exact colour matches only, so a merged colour counts toward no single colour
        /// unless it equals that colour.
        /// </summary>
        int GetCount(List<Particle> particles, ParticleColor color)
        {
            int result = 0;
            foreach (Particle particle in particles)
            {
                if (particle.Color == color)
                {
                    result++;
                }
            }
            return result;
        }
    }
}
