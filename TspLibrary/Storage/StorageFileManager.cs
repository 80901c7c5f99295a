using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace TspLibrary.Storage
{
    /// <summary>
    /// Reads the problem (.tsp) and tour (.tour) files of TSPLIB.
    /// </summary>
    public static class StorageFileManager
    {
        /// <summary>
        /// Reads the NODE_COORD_SECTION of a TSPLIB problem and scales the coordinates, keeping
        /// their proportions, so that the cities lie inside a map of the given size.
        /// </summary>
        public static Map2D LoadTsplibProblem(string path, Size2D mapSize)
        {
            List<Point2D> raw = new List<Point2D>();
            foreach (string[] fields in ReadSection(path, "NODE_COORD_SECTION"))
            {
                if (fields.Length < 3)
                    throw new FormatException("A line of NODE_COORD_SECTION in " + path + " has no coordinates.");
                raw.Add(new Point2D(ParseDouble(fields[1]), ParseDouble(fields[2])));
            }

            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (Point2D p in raw)
            {
                minX = Math.Min(minX, p.X);
                minY = Math.Min(minY, p.Y);
                maxX = Math.Max(maxX, p.X);
                maxY = Math.Max(maxY, p.Y);
            }
            // The largest scale at which the bounding box fits the map; the last unit is left free
            // because cities are at whole units from 0 to size - 1.
            double scale = Math.Min(
                maxX > minX ? (mapSize.Width - 1) / (maxX - minX) : double.MaxValue,
                maxY > minY ? (mapSize.Height - 1) / (maxY - minY) : double.MaxValue);
            if (scale == double.MaxValue)
                scale = 1;

            List<Point2D> cities = new List<Point2D>(raw.Count);
            foreach (Point2D p in raw)
                cities.Add(new Point2D(Math.Round((p.X - minX) * scale), Math.Round((p.Y - minY) * scale)));
            return new Map2D(cities, mapSize);
        }

        /// <summary>
        /// Reads the TOUR_SECTION of a TSPLIB tour, whose 1-based city numbers end at -1, as
        /// 0-based indices.
        /// </summary>
        public static IndexTour LoadTsplibTour(string path)
        {
            List<int> indices = new List<int>();
            foreach (string[] fields in ReadSection(path, "TOUR_SECTION"))
            {
                foreach (string field in fields)
                {
                    int number = int.Parse(field, CultureInfo.InvariantCulture);
                    if (number == -1)
                        return new IndexTour(indices.ToArray());
                    indices.Add(number - 1);
                }
            }
            return new IndexTour(indices.ToArray());
        }

        /// <summary>
        /// The lines after the named section, split at white space, up to EOF or another keyword.
        /// </summary>
        private static IEnumerable<string[]> ReadSection(string path, string section)
        {
            bool inSection = false;
            foreach (string line in File.ReadAllLines(path))
            {
                string trimmed = line.Trim();
                if (trimmed.Length == 0)
                    continue;
                if (!inSection)
                {
                    inSection = trimmed.StartsWith(section);
                    continue;
                }
                if (trimmed == "EOF" || char.IsLetter(trimmed[0]))
                    yield break;
                yield return trimmed.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        private static double ParseDouble(string text)
        {
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
