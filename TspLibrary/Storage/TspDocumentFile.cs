/*
 * Converts between TspDocument.State and XML files, choosing the layout from the file extension.
 * Read loads the whole file into an XmlDocument. For the full format, it hands each child of the
 * Cities, Tours, Shapes and Groups containers to ReadElement, which builds one document element
 * per XML element and recurses into groups, and then sorts the results into the state's lists by
 * type. Write streams through an XmlWriter, and WriteList and WriteElement use the same element
 * and attribute names that ReadElement expects, so a full save reads back into the same lists. The
 * TspDocumentParts value decides which containers a full-format save includes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using TspLibrary.DocumentModel;

namespace TspLibrary.Storage
{
    /// <summary>
    /// Reads and writes documents as XML, by extension: .tspx (the whole document), .MapXml (map
    /// size and cities) and .TourXml (map size and the cities of one tour, in tour order, read
    /// only). Every element starts a line of its own, and a tour writes one point a line, so a
    /// tour saved with TspDocumentParts.TourAndLength alone has its points on lines 7 and on.
    /// </summary>
    internal static class TspDocumentFile
    {
        /// <summary>
        /// Every number goes through the invariant culture or XmlConvert, so a file reads the same
        /// whatever the machine's locale, even where the decimal separator is a comma.
        /// </summary>
        private static readonly CultureInfo s_invariant = CultureInfo.InvariantCulture;

        public static TspDocument.State Read(string fileName)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(fileName);
            XmlElement root = xml.DocumentElement;
            TspDocument.State state = new TspDocument.State();
            // Lower-cased so that .MapXml, .mapxml and .MAPXML all take the same branch; any
            // extension other than the two below is read as the full format.
            string extension = Path.GetExtension(fileName).ToLowerInvariant();

            if (extension == ".mapxml" || extension == ".tourxml")
            {
                // In the map and tour formats the size sits in the root's own attributes, not in a
                // MapSize child.
                state.MapSize = new Size2D(ReadInt(root, "Width"), ReadInt(root, "Height"));
                List<Point2D> cities = new List<Point2D>();
                foreach (XmlElement city in root.SelectNodes("City"))
                    cities.Add(ReadPoint(city, "X", "Y"));
                foreach (Point2D city in cities)
                    state.Cities.Add(new DocumentCity2D(city));
                if (extension == ".tourxml")
                {
                    // The cities were stored in tour order, so the tour visits its own city list
                    // in the identity order 0, 1, ..., n-1.
                    int[] indices = new int[cities.Count];
                    for (int i = 0; i < indices.Length; i++)
                        indices[i] = i;
                    // Without a Name attribute the tour is named after the file without its
                    // extension, so route.TourXml gives route.
                    string name = root.HasAttribute("Name") ? root.GetAttribute("Name") : Path.GetFileNameWithoutExtension(fileName);
                    state.Tours.Add(new DocumentTour2D(name, false, new Tour2D(cities, indices)));
                }
                return state;
            }

            XmlElement mapSize = (XmlElement)root.SelectSingleNode("MapSize");
            state.MapSize = new Size2D(ReadInt(mapSize, "Width"), ReadInt(mapSize, "Height"));
            // An absent attribute means visible, because only a save of all parts writes these
            // flags.
            state.CitiesVisible = !root.HasAttribute("CitiesVisible") || XmlConvert.ToBoolean(root.GetAttribute("CitiesVisible"));
            state.ShapesVisible = !root.HasAttribute("ShapesVisible") || XmlConvert.ToBoolean(root.GetAttribute("ShapesVisible"));
            // The union query returns nodes in document order, so each list keeps its saved order.
            // Only direct children of the four containers are read here; members of groups are
            // read by ReadElement.
            foreach (XmlElement child in root.SelectNodes("Cities/*|Tours/*|Shapes/*|Groups/*"))
            {
                DocumentElement element = ReadElement(child);
                if (element is DocumentCity2D) state.Cities.Add((DocumentCity2D)element);
                else if (element is DocumentTour2D) state.Tours.Add((DocumentTour2D)element);
                else if (element is DocumentRectangle) state.Rectangles.Add((DocumentRectangle)element);
                else if (element is DocumentLineSegment) state.LineSegments.Add((DocumentLineSegment)element);
                else state.Groups.Add((DocumentGroup)element);
            }
            return state;
        }

        public static void Write(string fileName, TspDocument.State state, TspDocumentParts parts)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // Indent puts each element on a line of its own. Leaving the using block, including
            // through the early return below, disposes the writer and so completes the file.
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                // Only .mapxml gets its own layout; every other extension, .tourxml included, is
                // written in the full format.
                if (Path.GetExtension(fileName).ToLowerInvariant() == ".mapxml")
                {
                    writer.WriteStartElement("Map");
                    WriteInt(writer, "Width", state.MapSize.Width);
                    WriteInt(writer, "Height", state.MapSize.Height);
                    foreach (DocumentCity2D city in state.Cities)
                        WriteElement(writer, city);
                    writer.WriteEndElement();
                    return;
                }

                // Only exactly All writes the visibility flags, shapes and groups; any other value
                // writes just the map size and the lists its flags select.
                bool all = parts == TspDocumentParts.All;
                writer.WriteStartElement("TspDocument");
                if (all)
                {
                    writer.WriteAttributeString("CitiesVisible", XmlConvert.ToString(state.CitiesVisible));
                    writer.WriteAttributeString("ShapesVisible", XmlConvert.ToString(state.ShapesVisible));
                }
                writer.WriteStartElement("MapSize");
                WriteInt(writer, "Width", state.MapSize.Width);
                WriteInt(writer, "Height", state.MapSize.Height);
                writer.WriteEndElement();

                if ((parts & TspDocumentParts.Cities) != 0)
                    WriteList(writer, "Cities", state.Cities);
                // The Tours flag takes precedence over TourAndLength. TourAndLength alone writes
                // only the last tour (with three tours, GetRange(2, 1)) and writes no Tours
                // container when there are none.
                if ((parts & TspDocumentParts.Tours) != 0)
                    WriteList(writer, "Tours", state.Tours);
                else if ((parts & TspDocumentParts.TourAndLength) != 0 && state.Tours.Count > 0)
                    WriteList(writer, "Tours", state.Tours.GetRange(state.Tours.Count - 1, 1));
                if (all)
                {
                    // Rectangles and line segments share one Shapes container, rectangles first;
                    // Read sorts them back into their own lists by element name.
                    List<DocumentElement> shapes = new List<DocumentElement>();
                    shapes.AddRange(state.Rectangles);
                    shapes.AddRange(state.LineSegments);
                    WriteList(writer, "Shapes", shapes);
                    WriteList(writer, "Groups", state.Groups);
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Generic so that List&lt;DocumentCity2D&gt;, List&lt;DocumentTour2D&gt; and the like can
        /// be passed directly, since List&lt;T&gt; does not convert to List&lt;DocumentElement&gt;.
        /// </summary>
        private static void WriteList<T>(XmlWriter writer, string name, List<T> elements) where T : DocumentElement
        {
            writer.WriteStartElement(name);
            foreach (T element in elements)
                WriteElement(writer, element);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Each branch opens exactly one element and writes its attributes before any child, as
        /// XmlWriter requires. The single WriteEndElement at the end closes that element, while
        /// nested points and group children close their own.
        /// </summary>
        private static void WriteElement(XmlWriter writer, DocumentElement element)
        {
            if (element is DocumentCity2D)
            {
                DocumentCity2D city = (DocumentCity2D)element;
                writer.WriteStartElement("City");
                WriteInt(writer, "X", city.X);
                WriteInt(writer, "Y", city.Y);
            }
            else if (element is DocumentTour2D)
            {
                DocumentTour2D tour = (DocumentTour2D)element;
                writer.WriteStartElement("Tour");
                writer.WriteAttributeString("Name", tour.Name);
                writer.WriteAttributeString("IsOptimal", XmlConvert.ToString(tour.IsOptimal));
                writer.WriteAttributeString("Visible", XmlConvert.ToString(tour.Visible));
                // The stored length is what ReadElement takes back; it is not recomputed from the
                // points on reading.
                writer.WriteElementString("Length", XmlConvert.ToString(tour.Length));
                foreach (DocumentTour2DPoint point in tour.Points)
                {
                    writer.WriteStartElement("Point");
                    WriteInt(writer, "X", point.X);
                    WriteInt(writer, "Y", point.Y);
                    writer.WriteEndElement();
                }
            }
            else if (element is DocumentRectangle)
            {
                DocumentRectangle rectangle = (DocumentRectangle)element;
                writer.WriteStartElement("Rectangle");
                WriteInt(writer, "Left", rectangle.Left);
                WriteInt(writer, "Right", rectangle.Right);
                WriteInt(writer, "Top", rectangle.Top);
                WriteInt(writer, "Bottom", rectangle.Bottom);
                // Only a set background colour is written: red, green, blue and alpha joined by
                // commas, such as 255,0,0,128. ReadElement splits it and passes the four numbers
                // to Color in the same order.
                Color color = rectangle.BackgroundColor;
                if (color != null)
                    writer.WriteAttributeString("BackgroundColor", string.Format(s_invariant, "{0},{1},{2},{3}", color.Red, color.Green, color.Blue, color.Alpha));
            }
            else if (element is DocumentLineSegment)
            {
                DocumentLineSegment segment = (DocumentLineSegment)element;
                writer.WriteStartElement("LineSegment");
                writer.WriteAttributeString("X1", XmlConvert.ToString(segment.Start.X));
                writer.WriteAttributeString("Y1", XmlConvert.ToString(segment.Start.Y));
                writer.WriteAttributeString("X2", XmlConvert.ToString(segment.End.X));
                writer.WriteAttributeString("Y2", XmlConvert.ToString(segment.End.Y));
            }
            else
            {
                DocumentGroup group = (DocumentGroup)element;
                writer.WriteStartElement("Group");
                writer.WriteAttributeString("Name", group.Name);
                writer.WriteAttributeString("Visible", XmlConvert.ToString(group.Visible));
                // Children are written recursively with the same element names, so groups can nest
                // to any depth and ReadElement rebuilds them the same way.
                foreach (DocumentElement child in group.Children)
                    WriteElement(writer, child);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Maps an element name to the document element it stands for; an unknown name throws
        /// FormatException.
        /// </summary>
        private static DocumentElement ReadElement(XmlElement xml)
        {
            switch (xml.Name)
            {
                case "City":
                    return new DocumentCity2D(ReadInt(xml, "X"), ReadInt(xml, "Y"));
                case "Tour":
                    List<DocumentTour2DPoint> points = new List<DocumentTour2DPoint>();
                    foreach (XmlElement point in xml.SelectNodes("Point"))
                        points.Add(new DocumentTour2DPoint(ReadInt(point, "X"), ReadInt(point, "Y")));
                    // Name comes back as an empty string when absent. IsOptimal and Visible must
                    // hold true, false, 1 or 0, or XmlConvert throws FormatException.
                    return new DocumentTour2D(xml.GetAttribute("Name"), XmlConvert.ToBoolean(xml.GetAttribute("IsOptimal")),
                        XmlConvert.ToBoolean(xml.GetAttribute("Visible")), XmlConvert.ToDouble(xml.SelectSingleNode("Length").InnerText), points);
                case "Rectangle":
                    DocumentRectangle rectangle = new DocumentRectangle(ReadInt(xml, "Left"), ReadInt(xml, "Right"), ReadInt(xml, "Top"), ReadInt(xml, "Bottom"));
                    if (xml.HasAttribute("BackgroundColor"))
                    {
                        string[] parts = xml.GetAttribute("BackgroundColor").Split(',');
                        rectangle.BackgroundColor = new Color(int.Parse(parts[0], s_invariant), int.Parse(parts[1], s_invariant),
                            int.Parse(parts[2], s_invariant), int.Parse(parts[3], s_invariant));
                    }
                    return rectangle;
                case "LineSegment":
                    return new DocumentLineSegment(ReadPoint(xml, "X1", "Y1"), ReadPoint(xml, "X2", "Y2"));
                case "Group":
                    DocumentGroup group = new DocumentGroup(xml.GetAttribute("Name"));
                    group.Visible = XmlConvert.ToBoolean(xml.GetAttribute("Visible"));
                    foreach (XmlElement child in xml.ChildNodes)
                        group.Children.Add(ReadElement(child));
                    return group;
                default:
                    throw new FormatException("Unknown document element <" + xml.Name + ">.");
            }
        }

        private static int ReadInt(XmlElement xml, string name)
        {
            // A missing attribute comes back as an empty string, which int.Parse rejects with
            // FormatException, so every integer attribute is required.
            return int.Parse(xml.GetAttribute(name), s_invariant);
        }

        private static void WriteInt(XmlWriter writer, string name, int value)
        {
            writer.WriteAttributeString(name, value.ToString(s_invariant));
        }

        private static Point2D ReadPoint(XmlElement xml, string x, string y)
        {
            // Coordinates are read as doubles through XmlConvert, which also accepts the whole
            // numbers WriteInt writes, such as 42 for a city saved by WriteElement.
            return new Point2D(XmlConvert.ToDouble(xml.GetAttribute(x)), XmlConvert.ToDouble(xml.GetAttribute(y)));
        }
    }
}
