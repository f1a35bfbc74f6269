/*
 * Counts how many pixels of a bitmap file have each exact Color, scanning column by column with
 * GetPixel. The path constructor fills the table. HasMoreColors rebuilds the same table but stops
 * as soon as the number of distinct colors exceeds the threshold, so after an early return Get
 * holds only a partial count. Any failure while loading or reading the image is swallowed.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Library
{
    public class Histogram
    {
        private Dictionary<Color, int> _histogram = null;

        /// <summary>
        /// Get returns null until a path has been loaded.
        /// </summary>
        public Histogram()
        {
            
        }
        public Histogram(string path)
        {
            // If the bitmap cannot be opened the table stays null; a failure during the scan
            // leaves it partly filled.
            try
            {
                using Bitmap tmp = new Bitmap(path);
                _histogram = new Dictionary<Color,int>();
                for (int i = 0; i < tmp.Width; i++)
                {
                    for (int j = 0; j < tmp.Height; j++)
                    {
                        Color key = tmp.GetPixel(i,j);
                        if(_histogram.ContainsKey(key))
                            _histogram[key]=_histogram[key]+1;
                        else
                            _histogram.Add(key, 1);
                            
                    }
                }
            }
            catch
            {
            }
        }
        public Dictionary<Color, int> Get()
        {
            return _histogram;
        }
        /// <summary>
        /// Wenn der Kanal mehr Farben enthält als der Schwellwert, dann gibt es ein Ergebnis True zurück.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="treshold"></param>
        /// <returns></returns>
        public bool HasMoreColors(string path, int treshold)
        {
            try
            {
                using Bitmap tmp = new Bitmap(path);
                _histogram = new Dictionary<Color, int>();
                for (int i = 0; i < tmp.Width; i++)
                {
                    for (int j = 0; j < tmp.Height; j++)
                    {
                        Color key = tmp.GetPixel(i, j);
                        if (_histogram.ContainsKey(key))
                            _histogram[key]=_histogram[key]+1;
                        else
                            _histogram.Add(key, 1);

                        // With treshold 2, the third distinct color makes Count 3, which is
                        // greater than 2, and the method returns true; an image with exactly two
                        // colors returns false.
                        if (_histogram.Count > treshold)
                            return true;
                    }
                }
            }
            catch
            {
            }
            // Also reached when the file cannot be read, so a load failure reads as not having
            // more colors.
            return false;
        }
    }
}
