using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace ParticleCO
{
	/// <summary>
	/// Holds the loaded pages, the particle list and the per-colour counts. The counts stay correct
	/// only while particles are changed through this class.
	/// </summary>
	public class ParticleImageCollection
	{
		// Class internal page containers
		List<ParticleImage> items = new List<ParticleImage>();

        public delegate void ModifiedEventHandler();
        private event ModifiedEventHandler modifiedEvent;
        public event ModifiedEventHandler ModifiedChanged
        {
            add
            {
                this.modifiedEvent += value;
            }
            remove
            {
                this.modifiedEvent -= value;
            }
        }
        private bool modified = false;
        /// <summary>
        /// The setter recounts colours and sets ParticleCount from the list, but does not renumber
        /// particle Index values. An unknown colour throws partway through the recount.
        /// </summary>
        public List<Particle> Particles
        {
            get { return particles; }
            set
            {
                particles = value;
                RedCount = 0;
                GreenCount = 0;
                BlueCount = 0;
                YellowCount = 0;
                CyanCount = 0;
                MagentaCount = 0;
                WhiteCount = 0;
                foreach (Particle p in particles)
                {
                    RegisterParticle(p.Color);
                }
                ParticleCount = particles.Count;
            }
        }

        List<Particle> particles = new List<Particle>();


        /// <summary>
        /// The event fires on every assignment, even when the value does not change.
        /// </summary>
        public bool Modified
        {
            get
            {
                return modified;
            }
            set
            {
                modified = value;
                if (modifiedEvent != null)
                    modifiedEvent();
            }
        }

        #region Image related 

        // Bool to signify if to mask out red or not
        public bool Red = true;
        // Bool to signify if to mask out green or not
        public bool Green = true;
        // Bool to signify if to mask out blue or not
        public bool Blue = true;

        // Bool to signify if to show red particles
        public bool ShowRed = true;
        // Bool to signify if to show green particles
        public bool ShowGreen = true;
        // Bool to signify if to show blue particles
        public bool ShowBlue = true;
        // Bool to signify if to show yellow particles
        public bool ShowYellow = true;
        // Bool to signify if to show cyan particles
        public bool ShowCyan = true;
        // Bool to signify if to show magenta particles
        public bool ShowMagenta = true;
        // Bool o signify if to show white particles
        public bool ShowWhite = true;

        // Returns the currently selected image among all color masked out
        public Image Image
        {
            // Throws when no pages are loaded. The collection's channel flags are pushed into the
            // selected page on every read.
            get
            {
                // Store the current color channel state in the current pageimage
                items[selectedIndex].Red   = Red;
                items[selectedIndex].Green = Green;
                items[selectedIndex].Blue  = Blue;

                // Get the current pageimage and turn the image into a Bitmap
                Bitmap img = new Bitmap(items[selectedIndex].GetImage());

                // Paint the particles on the image
                PaintParticles(img);

                // Return the new image
                return img;
            }
        }
        #endregion

        #region Other Properties

        // Returns the amount of files added to this instance
        public int Count
        {
            get { return items.Count; }
        }

        // The currently selected image
        private int selectedIndex = 0;
        public int SelectedIndex
        {
            get { return selectedIndex; }
            // Only the upper bound is checked.
            set 
            {
            	if (value > (items.Count-1)) throw new Exception("Item index out of bounds.");
            	selectedIndex = value;
            }
        }


        /// <summary>
        /// ParticleCount also serves as the last assigned 1-based Index.
        /// </summary>
        public int RedCount = 0;
        public int GreenCount = 0;
        public int BlueCount = 0;
        public int YellowCount = 0;
        public int CyanCount = 0;
        public int MagentaCount = 0;
        public int WhiteCount = 0;
        public int ParticleCount = 0;

        public bool DrawLabels = false;
        public int Thickness = 0;
        
        public LsmInfo Lsm = null;
        #endregion

        #region Add/Move/Remove Particle
        /// <summary>
        /// Update color count for particle of specified color
        /// </summary>
        /// <param name="color">ParticleColor</param>
        /// <param name="offset">Offset value (-1, 0, 1)</param>
       	void UpdateColorCount(ParticleColor color, int offset)
        {
            switch (color)
            {
            	case ParticleColor.Red:
		            RedCount += offset;
		            break;
		        case ParticleColor.Green:
		            GreenCount += offset;
		            break;
		        case ParticleColor.Blue:
		            BlueCount += offset;
		            break;
		        case ParticleColor.Yellow:
		            YellowCount += offset;
		            break;
		        case ParticleColor.Cyan:
		            CyanCount += offset;
		            break;
		        case ParticleColor.Magenta:
		            MagentaCount += offset;
		            break;
		        case ParticleColor.White:
		            WhiteCount += offset;
		            break;			            
				default :
					throw new Exception("Unknown particle color.");
			}        	
        }
        
        /// <summary>
        /// Moves the specified particle
        /// </summary>
        /// <param name="index">Particle index</param>
        /// <param name="x">new X coordinate</param>
        /// <param name="y">new Y coordinate</param>
        /// <param name="color">new color</param>
        public void MoveParticle(decimal index, int x, int y, ParticleColor color)
        {
        	// The collection is marked modified even when the index is out of range. The index is
        	// 1-based, like Particle.Index. Convert.ToInt32 rounds a decimal to the nearest
        	// integer, with ties going to the even number.
        	Modified = true;
        	int i = Convert.ToInt32(--index);
        	if (i < 0 || i >= this.ParticleCount) return;
        	
        	if (Particles[i].Color != color)
        	{
	        	// Update color counts
        		UpdateColorCount(Particles[i].Color, -1);
        		UpdateColorCount(color, 1);       			       		
        	}          		
            Particles[i].X = x;
            Particles[i].Y = y;
            Particles[i].Color = color;
            // A moved particle is always placed on the selected image.
            Particles[i].ImageIndex = this.SelectedIndex;
        }

        /// <summary>
        /// Adds a particle at specified location to selected image
        /// </summary>
        /// <param name="x">Horizontal axis coordinate (pixel)</param>
        /// <param name="y">Vertical axis coordinate (pixel)</param>
        /// <param name="color">Particle color</param>
        public void AddParticle(int x, int y, ParticleColor color)
        {
            AddParticle(x, y, color, this.SelectedIndex);
        }

        /// <summary>
        /// Adds a particle at specified location to specified image
        /// </summary>
        /// <param name="x">Horizontal axis coordinate (pixel)</param>
        /// <param name="y">Vertical axis coordinate (pixel)</param>
        /// <param name="color">Particle color</param>
        /// <param name="ImageIndex">Index of image to place the particle</param>
        public void AddParticle(int x, int y, ParticleColor color, int ImageIndex)
        {
            Modified = true;
            ParticleCount++;
            // The new Index equals the updated count, so it stays position + 1 as long as removals
            // renumber.
            Particles.Add(new Particle(x, y, color, ParticleCount, ImageIndex));
            RegisterParticle(color);
        }

        /// <summary>
        /// Increase the color count for a particle of specified color
        /// </summary>
        /// <param name="color">Particle color</param>
        private void RegisterParticle(ParticleColor color)
        {
            switch (color)
            {
                case ParticleColor.Red:
                    RedCount++;
                    break;
                case ParticleColor.Green:
                    GreenCount++;
                    break;
                case ParticleColor.Blue:
                    BlueCount++;
                    break;
                case ParticleColor.Yellow:
                    YellowCount++;
                    break;
                case ParticleColor.Cyan:
                    CyanCount++;
                    break;
                case ParticleColor.Magenta:
                    MagentaCount++;
                    break;
                case ParticleColor.White:
                    WhiteCount++;
                    break;
                default:
                    throw new Exception("Unknown particle color.");
            }
        }

        /// <summary>
        /// Removes the specified particle from the list
        /// </summary>
        /// <param name="index">Particle's index</param>
        public void RemoveParticle(int index)
        {
            // The collection is marked modified before validation, so an ignored index still sets
            // the flag.
            Modified = true;

            if (index <= 0) return;
            if (index > this.ParticleCount) return;

            // Decrease the color count depending particle color
            index--;
            switch (Particles[index].Color)
            {
                case ParticleColor.Red:
                    RedCount--;
                    break;
                case ParticleColor.Green:
                    GreenCount--;
                    break;
                case ParticleColor.Blue:
                    BlueCount--;
                    break;
                case ParticleColor.Yellow:
                    YellowCount--;
                    break;
                case ParticleColor.Cyan:
                    CyanCount--;
                    break;
                case ParticleColor.Magenta:
                    MagentaCount--;
                    break;
                case ParticleColor.White:
                    WhiteCount--;
                    break;
                default:
                    throw new Exception("Unknown particle color.");
            }

            // Update the particle index
            for (int i = index + 1; i < Particles.Count; i++)
                Particles[i].Index--;

            // Update the particle count and delete the particle
            ParticleCount--;
            Particles.Remove(Particles[index]);
        }

        #endregion

        #region Painting

        /// <summary>
        /// Paint the particles on the supplied image
        /// </summary>
        /// <param name="img">Image to paint the particles on</param>
        private void PaintParticles(Image img)
        {            
            Pen ppen;
            // Instantiate graphics object from image
            Graphics g = Graphics.FromImage(img);

        	
            // Draw on all particles
            foreach (Particle particle in Particles)
            {
            	// Thickness is the number of slices shown on each side of the selected one. With
            	// slice 5 and thickness 1, slices 4 to 6 are drawn, and those off the selected
            	// slice use a darker pen.
            	if ((particle.ImageIndex < SelectedIndex - Thickness) || (particle.ImageIndex > SelectedIndex + Thickness))
            		continue;
                switch (particle.Color)
                {
                    case ParticleColor.Red:
                        // Inside the switch, continue moves to the next particle, which hides this
                        // colour.
                        if (!ShowRed) continue;
                        if (particle.ImageIndex == SelectedIndex)
                            ppen = new Pen(Color.Red);
                        else
                            ppen = new Pen(Color.DarkRed);
                        break;
                    case ParticleColor.Green:
                        if (!ShowGreen) continue;
                        if (particle.ImageIndex == SelectedIndex)
                            ppen = new Pen(Color.Green);
                        else
                            ppen = new Pen(Color.DarkGreen);
                        break;
                    case ParticleColor.Blue:
                        if (!ShowBlue) continue;
                        if (particle.ImageIndex == SelectedIndex)
                            ppen = new Pen(Color.Blue);
                        else
                            ppen = new Pen(Color.DarkBlue);
                        break;
                    case ParticleColor.Yellow:
                        if (!ShowYellow) continue;
                        if (particle.ImageIndex == SelectedIndex)
                            ppen = new Pen(Color.Yellow);
                        else
                            ppen = new Pen(Color.Goldenrod);
                        break;
                    case ParticleColor.Cyan:
                        if (!ShowCyan) continue;
                        if (particle.ImageIndex == SelectedIndex)
                            ppen = new Pen(Color.Cyan);
                        else
                            ppen = new Pen(Color.DarkCyan);
                        break;
                    case ParticleColor.Magenta:
                        if (!ShowMagenta) continue;
                        if (particle.ImageIndex == SelectedIndex)
                            ppen = new Pen(Color.Magenta);
                        else
                            ppen = new Pen(Color.DarkMagenta);
                        break;
                    case ParticleColor.White:
                        if (!ShowWhite) continue;
                        if (particle.ImageIndex == SelectedIndex)
                            ppen = new Pen(Color.White);
                        else
                            ppen = new Pen(Color.Silver);
                        break;
                    default:
                        // An unknown colour stops painting for all remaining particles.
                        throw new Exception("Unknown particle color.");
                }           
                
                // Draw a 10x10 pixel ellipse and shift it 5 pixels up and to the left
                g.DrawEllipse(ppen, particle.X - 5, particle.Y - 5, 10, 10);
                if (DrawLabels)
                    g.DrawString(particle.Index.ToString(), new Font("Arial", 10), new SolidBrush(Color.Gray), particle.X + 10, particle.Y - 5);
        	}
        }

        #endregion

        #region Open the image(s)
        
        /// <summary>
        /// Opens the specified files
        /// </summary>
        /// <param name="files">String array of files names</param>
        public void FromFiles(string[] files)
        {
            // Ensure necessary values are set to defaults
            items.Clear();
            Lsm = null;

            // Sort the file list
            Array.Sort(files, new CannonicComparer());
            foreach (string file in files)
            {
                items.Add(new ParticleImage(file));
            }
            
            // Reset to 0 because the old index may be beyond the new page count.
            selectedIndex = 0;
        }

        /// <summary>
        /// Opens the specified file, supports multi page TIFs
        /// </summary>
        /// <param name="file">String of file name</param>
        public void FromFile(string file)
        {
            // Ensure necessary values are set to defaults
            items.Clear();
            Lsm = null;

            TifReader tif = new TifReader();
            tif.Read(file);

            // For each image create a new pagecontainer
            foreach (Bitmap bmp in tif.Bitmaps)
            {
                items.Add(new ParticleImage(file, bmp));
            }
            // A non-null Lsm marks that all pages come from this one file.
            this.Lsm = tif.Lsm;
            
            selectedIndex = 0;
        }
        
        #endregion

        #region Save
        public void Save(string fileName)
        {
            XmlTextWriter w = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            w.Formatting = Formatting.Indented;

            // Write header
            w.WriteStartDocument();
            w.WriteStartElement("Particles");

            // Write files
            foreach (ParticleImage page in items)
            {
                w.WriteStartElement("Image");
                w.WriteAttributeString("FileName", page.FileName);
                w.WriteEndElement();
                // When Lsm is set, all pages share one file, so only one Image element is written.
                // Load expands that file into pages again only if its name ends in "lsm".
                if (Lsm != null)
                    break;
            }     
       		
            // Write particles
            foreach (Particle particle in Particles)
            {
                w.WriteStartElement("Particle");
                // The colour is written by enum name, which ColorFromString parses back.
                w.WriteAttributeString("Color", particle.Color.ToString());
                w.WriteAttributeString("X", particle.X.ToString());
                w.WriteAttributeString("Y", particle.Y.ToString());
                // ImageIndex is saved 0-based; Export writes it 1-based.
                w.WriteAttributeString("ImageIndex", particle.ImageIndex.ToString());
                w.WriteEndElement();
            }

            // Write footer
            w.WriteEndElement();
            w.Close();

            // Only reached after the whole document is written.
            Modified = false;
        }
        #endregion

        #region Load

        public void Load(string fileName)
        {
            items.Clear();
            // The counts are reset by hand because the Particles setter is bypassed.
            Particles.Clear();
            RedCount = GreenCount = BlueCount = YellowCount = CyanCount = MagentaCount = WhiteCount = ParticleCount = 0;
            Lsm = null;

            XmlTextReader r = new XmlTextReader(fileName);
            r.WhitespaceHandling = WhitespaceHandling.None;
            // External resources referenced by the document are not fetched while reading.
            r.XmlResolver = null;

            while (r.Read())
            {
                if (r.Name == "Particle")
                {
                    // AddParticle numbers particles from 1 in file order and sets Modified, which
                    // is cleared at the end.
                    AddParticle(Convert.ToInt32(r.GetAttribute("X")), Convert.ToInt32(r.GetAttribute("Y")), ColorFromString(r.GetAttribute("Color")), Convert.ToInt32(r.GetAttribute("ImageIndex")));
                }
                else if (r.Name == "Image")
                {
                    string name = r.GetAttribute("FileName");
                    // A file of the same name next to the saved document takes precedence over the
                    // stored path, so a moved folder still loads.
                    if (File.Exists(Path.GetDirectoryName(fileName) + "\\" + Path.GetFileName(r.GetAttribute("FileName"))))
                        name = Path.GetDirectoryName(fileName) + "\\" + Path.GetFileName(r.GetAttribute("FileName"));
                    try
                    {
                        // The comparison is case-sensitive. A name shorter than three characters
                        // throws an exception that is not caught below.
                        if (name.Substring(name.Length - 3) == "lsm")
                        {
                            TifReader tif = new TifReader();
                            tif.Read(name);
                            // For each image create a new pagecontainer
                            foreach (Bitmap bmp in tif.Bitmaps)
                            {
                                items.Add(new ParticleImage(name, bmp));
                            }
                            Lsm = tif.Lsm;
                        }
                        else
                        {
                            items.Add(new ParticleImage(name));
                        }
                    }
                    catch (IOException)
                    {
                        items.Clear();
                        Lsm = null;

                        throw new Exception("File " + name + " not found!");
                    }
                }
            }
            r.Close();

            this.selectedIndex = 0;
            Modified = false;
        }
        #endregion

        #region Export
        public void Export(string fileName)
        {
            using (StreamWriter w = File.CreateText(fileName))
            {
                foreach (Particle p in Particles)
                    w.WriteLine("{0}\t{1}\t{2}\t{3}", p.X.ToString(), p.Y.ToString(), (p.ImageIndex + 1).ToString(), p.Color.ToString());
                w.Close();
            }
        }
        #endregion

        #region Helper functions

        /// <summary>
        /// Case-sensitive inverse of ParticleColor.ToString; throws for null or any other string.
        /// </summary>
        protected ParticleColor ColorFromString(string color)
        {
            switch (color)
            {
                case "Red":
                    return ParticleColor.Red;
                case "Green":
                    return ParticleColor.Green;
                case "Blue":
                    return ParticleColor.Blue;
                case "Yellow":
                    return ParticleColor.Yellow;
                case "Cyan":
                    return ParticleColor.Cyan;
                case "Magenta":
                    return ParticleColor.Magenta;
                case "White":
                    return ParticleColor.White;
                default:
                    throw new Exception("Unknown particle color.");
            }
        }

        #endregion
    }
}
