using System;
using System.Xml.Serialization;

namespace EvvaTra.GUILibrary.ScanningTemplate.ValneNix
{
    /// <summary>
    /// One stage position of a mark-and-find list: x, y, z and the rotation of the field.
    /// </summary>
    [Serializable]
    public class MarkAndFindPoint
    {
        [XmlAttribute("X")]
        public double FieldXCoordinate { get; set; }

        [XmlAttribute("Y")]
        public double FieldYCoordinate { get; set; }

        [XmlAttribute("Z")]
        public double FieldZCoordinate { get; set; }

        [XmlAttribute("Rotation")]
        public double FieldRotation { get; set; }
    }

    /// <summary>
    /// The mark-and-find positions as they are saved to and loaded from a file.
    /// </summary>
    [XmlRoot("MarkAndFindPoints")]
    [Serializable]
    public class MarkAndFindPointList
    {
        [XmlArray("Points")]
        [XmlArrayItem("Point")]
        public MarkAndFindPoint[] Items = new MarkAndFindPoint[0];

        public void AddItem(MarkAndFindPoint point)
        {
            Array.Resize(ref Items, Items.Length + 1);
            Items[Items.Length - 1] = point;
        }
    }
}
