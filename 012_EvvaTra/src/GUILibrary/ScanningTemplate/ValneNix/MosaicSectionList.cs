using System;
using System.Xml.Serialization;

namespace EvvaTra.GUILibrary.ScanningTemplate.ValneNix
{
    /// <summary>
    /// The mosaic sections of a template as they are saved to and loaded from a file.
    /// </summary>
    [XmlRoot("MosaicSections")]
    [Serializable]
    public class MosaicSectionList
    {
        [XmlArray("Sections")]
        [XmlArrayItem("MosaicSection")]
        public MosaicSection[] Items = new MosaicSection[0];

        public void AddItem(MosaicSection section)
        {
            Array.Resize(ref Items, Items.Length + 1);
            Items[Items.Length - 1] = section;
        }
    }
}
