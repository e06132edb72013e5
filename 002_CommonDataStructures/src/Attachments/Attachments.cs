/*
 * Stores an intensity byte for each laser line index and round-trips that map through child
 * elements named LASER_LINE. Callers see each line as an on/off flag. InitializeFromXML rebuilds
 * the map from a node that passes VerifyAttachmentNode, and ToXML writes it back under the node
 * from CreateAttachmentNode. The two subclasses keep the same storage and serialization and only
 * report a different Name.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.Net.Sockets;

using ResLibrary;
using TaldeVel;

namespace CommonDataStructures.Attachments
{
	public class LaserLinesAttachment : DMAttachment, ICloneable
	{
		/// <summary>
		/// Keys are boxed ushort and values are boxed byte, so lookups must use a ushort; a key
		/// boxed as int does not match.
		/// </summary>
		private Hashtable m_LaserLinesMap = new Hashtable();

		public LaserLinesAttachment()
			: base()
		{
		}

		public override string Name
		{
			get	{return "LaserLines";}
		}

		public override string Application
		{
			get	{return "LAS AF";}
		}

		public override bool InitializeFromXML (XmlElement AttachmentNode)
		{
			bool bSuccess = false;

			if (VerifyAttachmentNode (AttachmentNode))
			{
				try
				{
					int iCount = AttachmentNode.ChildNodes.Count;

					// The map is cleared before parsing, so a parse failure returns false with
					// only the lines read so far kept.
					m_LaserLinesMap.Clear();

					bSuccess = true;
					for (int i=0; i<iCount; i++)
					{
						XmlElement Node = AttachmentNode.ChildNodes[i] as XmlElement;
						// Non-element children and other element names are skipped; a repeated
						// index keeps the last Intensity read.
						if (Node != null && Node.Name == "LASER_LINE")
						{
							m_LaserLinesMap[ushort.Parse(Node.GetAttribute("LaserLineIndex"))] = byte.Parse(Node.GetAttribute("Intensity"));
						}
					}
				}
				catch
				{
					bSuccess = false;
				}
			}
			return bSuccess;
		}

		public override XmlElement ToXML ()
		{
			XmlElement AttachmentNode = CreateAttachmentNode ();
			XmlDocument Owner = AttachmentNode.OwnerDocument;

			// Hashtable enumeration order is unspecified, so the order of LASER_LINE elements may
			// vary between calls.
			foreach (ushort laserLineIndex in m_LaserLinesMap.Keys)
			{
				XmlElement LaserLine = Owner.CreateElement ("LASER_LINE");

				LaserLine.SetAttribute ("LaserLineIndex", laserLineIndex.ToString ());
				LaserLine.SetAttribute ("Intensity", ((byte)m_LaserLinesMap[laserLineIndex]).ToString ());

				AttachmentNode.AppendChild (LaserLine);
			}
			return AttachmentNode;
		}

		/// <summary>
		/// Absent lines read as false, and any stored intensity above zero reads as true (a parsed
		/// 200 gives true); setting stores 1 or 0 instead of removing, so Contains stays true after
		/// setting false.
		/// </summary>
		public bool this[ushort laserLineIndex]
		{
			get
			{
				byte intensity = 0;

				object o = m_LaserLinesMap[laserLineIndex];
				if (o != null)
				{
					intensity = (byte) o;
				}
				return intensity > 0;
			}
			set
			{
				byte intensity = 0;

				if (value)
				{
					intensity = 1;
				}
				m_LaserLinesMap[laserLineIndex] = intensity;
			}
		}

		public void Clear ()
		{
			m_LaserLinesMap.Clear ();
		}

		public bool Contains (ushort laserLineIndex)
		{
			return m_LaserLinesMap.Contains (laserLineIndex);
		}

		public void Remove (ushort laserLineIndex)
		{
			m_LaserLinesMap.Remove (laserLineIndex);
		}

		public object Clone()
		{
			LaserLinesAttachment laserLine = (LaserLinesAttachment) MemberwiseClone();
			// MemberwiseClone would share the map, so the clone gets its own copy; the boxed
			// values are immutable, so the two maps stay independent.
			laserLine.m_LaserLinesMap = (Hashtable) m_LaserLinesMap.Clone();

			return laserLine;
		}
	}

	public class SuperContinuumAOTFAttachment : LaserLinesAttachment
	{
		public override string Name
		{
			get	{return "SUPERCONTINUUM_AOTF_SETTING";}
		}
	}

	public class AOBSAttachment : LaserLinesAttachment
	{
		public override string Name
		{
			get	{return "AOBS_SETTING";}
		}
	}
}
