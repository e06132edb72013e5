/*
 * Keeps a list of tile entries, each with integer field indices and double positions, and converts
 * it to and from XML "Tile" child elements of an attachment node. InitializeFromXML replaces the
 * list with the node's "Tile" children. ToXML writes one "Tile" element per list entry into the
 * node returned by CreateAttachmentNode. Both directions format the positions with one fixed en-US
 * culture, so the text reads back the same whatever the current locale.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using TaldeVel;
using SoftwarePatterns;


namespace CommonDataStructures.Attachments
{
    /// <summary>
    /// One tile entry; FieldX/FieldY go to XML as "FieldX"/"FieldY" and PositionX/PositionY as
    /// "PosX"/"PosY".
    /// </summary>
    public class TilePos
    {
        public Int32 FieldX
        {
            get;
            set;
        }
        
        public Int32 FieldY
        {
            get;
            set;
        }

        public double PositionX
        {
            get;
            set;
        }

        public double PositionY
        {
            get;
            set;
        }
    }
    
    public class TileAttachment : TaldeVel.DMAttachment
    {
        public List<TilePos> TilePosList
        {
            get;
            set;
        }


        #region Constructors and Destructors

        // werden vom ContainerManagement erzeugt

        public TileAttachment()
        {
            // A fresh instance starts empty, so ToXML on it emits a node with no Tile children.
            TilePosList = new List<TilePos>();
        }

        #endregion

        #region implementation of abstract and virtual methods

        public override string Name
        {
            get { return "TileScanInfo"; }
        }

        public override string Application
        {
            get { return "LAS AF"; }
        }

        /// <summary>
        /// Shared by parse and write so "." is always the decimal separator, e.g. 1.5 is written
        /// and read as "1.5", never "1,5".
        /// </summary>
        private static readonly CultureInfo DefaultCultureInfo = new CultureInfo("en-US",false);

        public override bool InitializeFromXML(XmlElement AttachmentNode)
        {
            bool bRetVal = true;

            // A node rejected here leaves TilePosList unchanged, because the Clear below has not
            // run yet.
            if (this.VerifyAttachmentNode(AttachmentNode) == false)
                return false;

            //Einlesen und zurückmelden
            try
            {
                // Clearing makes repeated calls replace rather than append; if parsing fails
                // partway, the tiles read before the failure stay in the list.
                TilePosList.Clear();

                foreach ( XmlElement tileElement in AttachmentNode ) 
                {
                    if (tileElement.Name.CompareTo("Tile") == 0)
                    {
                        TilePos tilePos = new TilePos();
                        // GetAttribute returns an empty string for a missing attribute, so Parse
                        // throws and the whole read reports false.
                        tilePos.FieldX = Int32.Parse( tileElement.GetAttribute( "FieldX" ) );
                        tilePos.FieldY = Int32.Parse( tileElement.GetAttribute( "FieldY" ) );
                        tilePos.PositionX = Double.Parse( tileElement.GetAttribute( "PosX" ), DefaultCultureInfo );
                        tilePos.PositionY = Double.Parse( tileElement.GetAttribute( "PosY" ), DefaultCultureInfo );
                        TilePosList.Add( tilePos );
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a non-element child that fails the foreach cast, is
                // traced and turned into a false result instead of propagating.
                DebugTracer debug = new DebugTracer();
                debug.Write( ex );
                debug.Trace();
                bRetVal = false;
            }

            return bRetVal;
        }

        public override XmlElement ToXML()
        {
            XmlElement AttachmentNode = this.CreateAttachmentNode();
            XmlDocument xmlDoc = AttachmentNode.OwnerDocument;
            foreach (TilePos tile in this.TilePosList)
            {
                XmlElement xmlTile = xmlDoc.CreateElement("Tile");
                xmlTile.SetAttribute("FieldX", tile.FieldX.ToString());
                xmlTile.SetAttribute("FieldY", tile.FieldY.ToString());
                xmlTile.SetAttribute("PosX", tile.PositionX.ToString(DefaultCultureInfo));
                xmlTile.SetAttribute("PosY", tile.PositionY.ToString(DefaultCultureInfo));
                AttachmentNode.AppendChild(xmlTile);
            }

            return AttachmentNode;
        }
        #endregion
    }
}
