/*
 * Wraps an XmlDocument that holds image processing command elements and exposes its child elements
 * through typed accessor objects. The static loaders parse a file, string or byte array into an
 * XmlDocument and pass it to the constructor. The constructor calls instantiateMembers, which
 * builds thirteen accessor objects, each bound to this instance and to one MemberInfo taken from
 * ImageProcessingCommandsXML_TypeInfo.binder. Every accessor call goes back to the owner's
 * TypeBase methods and wraps the node it gets in a fresh typed object, so nothing is cached
 * between calls. The save methods and DOM extensions cast Node to XmlDocument, so they need an
 * instance built around a whole document; the DOM extensions also need a root element.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Types;
using Altova.Xml;

namespace MacroInterface.ImageProcessingCommandsXML
{
	/// <summary>
	/// An instance of this class represents the document itself. It contains methods
	/// to access document data and to load and save the document.
	/// </summary>
	public class ImageProcessingCommandsXML2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType on every read, looked up in the shared binder's type table by
		/// this class's type index, so callers comparing two reads get different wrapper objects
		/// over the same type entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ImageProcessingCommandsXML_TypeInfo.binder.Types[ImageProcessingCommandsXML_TypeInfo._altova_ti_altova_ImageProcessingCommandsXML2]);
			}
		}

		#region Load and save functions

		/// <summary>
		/// Parsing is done entirely by XmlTreeOperations; the resulting XmlDocument becomes Node,
		/// and the constructor then wires up all member accessors against it.
		/// </summary>
		public static ImageProcessingCommandsXML2 LoadFromFile(string filename)
		{
			return new ImageProcessingCommandsXML2(XmlTreeOperations.LoadDocument(filename));
		}

		/// <summary>
		/// Same parse-then-wrap path as LoadFromFile, but the XML text comes from a string already
		/// in memory.
		/// </summary>
		public static ImageProcessingCommandsXML2 LoadFromString(string xmlstring)
		{
			return new ImageProcessingCommandsXML2(XmlTreeOperations.LoadXml(xmlstring));
		}

		/// <summary>
		/// Same parse-then-wrap path as LoadFromFile, with the XML supplied as raw bytes, so the
		/// byte content must hold a complete document.
		/// </summary>
		public static ImageProcessingCommandsXML2 LoadFromBinary(byte[] binary)
		{
			return new ImageProcessingCommandsXML2(XmlTreeOperations.LoadXmlBinary(binary));
		}

		/// <summary>
		/// Picks the output encoding from the document's own XML declaration, so the file keeps
		/// whatever encoding the document says it has.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint)
		{
			// Cast needs Node to be an XmlDocument; an instance wrapping any other kind of node
			// makes this throw InvalidCastException before anything is written.
			XmlDocument node = (XmlDocument) Node;
			// An XML declaration, when present, is the document's first child, so only FirstChild
			// is checked; a document with no declaration falls through to the UTF-8 branch.
			XmlNode declarationNode = node.FirstChild;
			if (declarationNode is XmlDeclaration)
			{
				string encoding = ((XmlDeclaration)declarationNode).Encoding;
				// XmlDeclaration.Encoding is the empty string when the declaration has no encoding
				// attribute; that case and the no-declaration case both write UTF-8 with
				// big-endian and BOM flags false, while a named encoding goes to the overload that
				// takes no flags.
				if (encoding == String.Empty)
					XmlTreeOperations.SaveDocument(node, filename, "UTF-8", false, false, prettyPrint);
				else
					XmlTreeOperations.SaveDocument(node, filename, encoding, prettyPrint);
			}
			else
				XmlTreeOperations.SaveDocument(node, filename, "UTF-8", false, false, prettyPrint);
		}

		/// <param name="encoding">
		///	"UTF-8"
		///	"UTF-16"
		///	"UTF-16BE"
		/// </param>
		public void SaveToFile(string filename, bool prettyPrint, string encoding)
		{
			// Derives the two flags from the encoding name with case-insensitive comparison:
			// "utf-16be" gives bigEndian true and BOM false, "UTF-16" gives bigEndian false and
			// BOM true, and "UTF-8" or any other name gives both false.
			SaveToFile(filename, prettyPrint, encoding, String.Compare(encoding, "UTF-16BE", true)==0,
				String.Compare(encoding, "UTF-16", true)==0);
		}

		/// <summary>
		/// Writes with exactly the caller's encoding and flags and does not look at the document's
		/// XML declaration, unlike the two-argument overload.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			XmlDocument node = (XmlDocument) Node;
			XmlTreeOperations.SaveDocument(node, filename, encoding, bBigEndian, bBOM, prettyPrint);
		}

		/// <summary>
		/// Returns the document as text; no encoding is chosen here because the result is a .NET
		/// string rather than bytes.
		/// </summary>
		public string SaveToString(bool prettyPrint)
		{
			XmlDocument node = (XmlDocument) Node;
			return XmlTreeOperations.SaveXml(node, prettyPrint);
		}

		/// <summary>
		/// Mirrors SaveToFile(filename, prettyPrint): the declaration's encoding decides the byte
		/// encoding, with UTF-8 and both flags false when the declaration is missing or has no
		/// encoding.
		/// </summary>
		public  byte[] SaveToBinary(bool prettyPrint)
		{
			XmlDocument node = (XmlDocument) Node;
			// As in SaveToFile, only the first child can be the declaration, so a document
			// starting with a comment or element takes the UTF-8 branch.
			XmlNode declarationNode = node.FirstChild;
			if (declarationNode is XmlDeclaration)
			{
				string encoding = ((XmlDeclaration)declarationNode).Encoding;
				// An empty Encoding means the declaration omits the encoding attribute, which is
				// treated the same as having no declaration at all.
				if (encoding == String.Empty)
					return XmlTreeOperations.SaveXmlBinary(node, "UTF-8", false, false, prettyPrint);
				else
					return XmlTreeOperations.SaveXmlBinary(node, encoding, prettyPrint);
			}
			else
				return XmlTreeOperations.SaveXmlBinary(node, "UTF-8", false, false, prettyPrint);
		}

		/// <summary>
		/// Saves the document into a byte array in XML format.
		/// </summary>
		/// <param name="prettyPrint">Whether to format the output to make reading easier.</param>
		/// <param name="encoding">The encoding to use. Encodings are "UTF-8", "UTF-16", and "UTF-16BE".</param>
		public byte[] SaveToBinary(bool prettyPrint, string encoding)
		{
			// Same flag derivation as the matching SaveToFile overload: "UTF-16BE" sets big-endian
			// without a BOM, "UTF-16" sets a BOM, and comparisons ignore case.
			return SaveToBinary(prettyPrint, encoding, String.Compare(encoding, "UTF-16BE", true)==0,
				String.Compare(encoding, "UTF-16", true)==0);
		}

		/// <summary>
		/// Passes the caller's encoding and flags straight through, ignoring any encoding named in
		/// the document's declaration.
		/// </summary>
		public  byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			XmlDocument node = (XmlDocument) Node;
			return XmlTreeOperations.SaveXmlBinary(node, encoding, bBigEndian, bBOM, prettyPrint);
		}
		
		#endregion // Load and save functions

		#region DOM extensions

		/// <summary>
		/// Creates an empty document that contains a root element.
		/// </summary>
		public static ImageProcessingCommandsXML2 CreateDocument()
		{
			// Uses "UTF-8" for the declaration, so the one-argument save methods later take the
			// named-encoding branch with that value.
			return CreateDocument("UTF-8");
		}

		/// <summary>
		/// Creates an empty document that contains a root element.
		/// </summary>
		/// <param name="encoding">The encoding to specify in the XML declaration.</param>
		public static ImageProcessingCommandsXML2 CreateDocument(string encoding)
		{
			// Only the declaration node is appended here; a root element must be added before
			// SetDTDLocation or SetSchemaLocation, which throw InvalidOperationException
			// otherwise.
			XmlDocument doc = new XmlDocument();
			// The null standalone argument leaves the standalone attribute out of the declaration;
			// passing an empty encoding leaves the encoding attribute out, which sends later saves
			// down the UTF-8 branch.
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
			return new ImageProcessingCommandsXML2(doc);
		}

		/// <summary>
		/// Sets the document's DTD location.
		/// </summary>
		/// <param name="dtdLocation">The URI where the DTD can be found.</param>
		/// <throws cref="System.InvalidOperationException">
		/// Document does not have a root element.
		/// </throws>
		public void SetDTDLocation(string dtdLocation)
		{
			// The cast requires this instance to wrap the document node itself, not an element
			// inside it.
			XmlDocument node = (XmlDocument) Node;
			// Stay null unless an earlier document type exists, so a first call creates a document
			// type that has only a system identifier.
			string publicId = null;
			string internalSubset = null;
			// A document type node takes its name from the root element and must be placed before
			// it, so there is nothing to attach to without a root.
			if (node.DocumentElement == null)
				throw new InvalidOperationException("SetDTDLocation requires a root element.");
			// Keeps the public identifier and internal subset of any existing document type, so
			// only the system identifier changes when the location is replaced.
			if (node.DocumentType != null)
			{
				publicId = node.DocumentType.PublicId;
				internalSubset = node.DocumentType.InternalSubset;
				// The old document type is removed before inserting the new one because a document
				// may hold only one document type node.
				node.RemoveChild(node.DocumentType);
			}
			// Inserting before DocumentElement keeps the required order of declaration, then
			// document type, then root; with root name Commands and location cmds.dtd and no
			// earlier values, this yields a SYSTEM document type naming cmds.dtd.
			node.InsertBefore(
				node.CreateDocumentType(node.DocumentElement.Name, publicId, dtdLocation, internalSubset),
				node.DocumentElement
			);
		}

		/// <summary>
		/// Sets the document's schema location.
		/// </summary>
		/// <param name="schemaLocation">The URI where the schema can be found. This is usually an XMLSchema document.</param>
		/// <throws cref="System.InvalidOperationException">
		/// Document does not have a root element.
		/// </throws>
		public void SetSchemaLocation(string schemaLocation)
		{
			// Adds the schema hint as an xsi attribute on the root element; which attribute is
			// used depends on whether the root is in a namespace.
			XmlDocument node = (XmlDocument) Node;
			// There is no element to put the attribute on without a root, so the method fails
			// early instead of changing the document.
			if (node.DocumentElement == null)
				throw new InvalidOperationException("SetSchemaLocation requires a root element.");
			XmlAttribute schemaLocationAttr;
			// An empty NamespaceURI means the root is in no namespace, which calls for
			// noNamespaceSchemaLocation holding only the location.
			if (node.DocumentElement.NamespaceURI == "")
			{
				schemaLocationAttr = node.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				schemaLocationAttr.Value = schemaLocation;
			}
			else
			{
				schemaLocationAttr = node.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				// schemaLocation holds space-separated pairs of namespace and location; a root in
				// namespace N with location L gives the value "N L".
				schemaLocationAttr.Value = node.DocumentElement.NamespaceURI + " " + schemaLocation;
			}
			// XmlAttributeCollection.Append replaces an attribute with the same qualified name, so
			// repeated calls update the value instead of duplicating it.
			node.DocumentElement.Attributes.Append(schemaLocationAttr);
		}

		#endregion // DOM extensions

		#region Constructors and initializers

		/// <summary>
		/// All access to document content goes through the node passed here; the base class stores
		/// it as Node and every member accessor reads it through this instance.
		/// </summary>
		public ImageProcessingCommandsXML2(XmlNode init)	: base(init)
		{
			// Member accessors must exist before any caller touches them, so they are built in the
			// constructor rather than on first use.
			instantiateMembers();
		}

		/// <summary>
		/// Assigns each of the thirteen public member fields once; each accessor gets this instance
		/// as owner and the MemberInfo at its own binder index, which decides which child elements
		/// it reaches.
		/// </summary>
		private void instantiateMembers()
		{
			// The cast to TypeBase only fixes the constructor parameter type; the accessor keeps a
			// reference to this same instance, so later changes to the document are seen by every
			// accessor.
			ArrPlanesToMatch = new ImageProcessingCommandsXML2.MemberElement_ArrPlanesToMatch((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_ArrPlanesToMatch]);
			ArrSearchChannels = new ImageProcessingCommandsXML2.MemberElement_ArrSearchChannels((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_ArrSearchChannels]);
			Command = new ImageProcessingCommandsXML2.MemberElement_Command((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_Command]);
			FindMatching = new ImageProcessingCommandsXML2.MemberElement_FindMatching((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_FindMatching]);
			FlipX = new ImageProcessingCommandsXML2.MemberElement_FlipX((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_FlipX]);
			FlipY = new ImageProcessingCommandsXML2.MemberElement_FlipY((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_FlipY]);
			IgnoreImagePos = new ImageProcessingCommandsXML2.MemberElement_IgnoreImagePos((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_IgnoreImagePos]);
			ImageProcessingCommands = new ImageProcessingCommandsXML2.MemberElement_ImageProcessingCommands((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_ImageProcessingCommands]);
			MultiFrameSearch = new ImageProcessingCommandsXML2.MemberElement_MultiFrameSearch((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_MultiFrameSearch]);
			PlaneToMatch = new ImageProcessingCommandsXML2.MemberElement_PlaneToMatch((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_PlaneToMatch]);
			SmoothComposing = new ImageProcessingCommandsXML2.MemberElement_SmoothComposing((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_SmoothComposing]);
			Stiching = new ImageProcessingCommandsXML2.MemberElement_Stiching((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_Stiching]);
			SwapXY = new ImageProcessingCommandsXML2.MemberElement_SwapXY((Altova.Xml.TypeBase)this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_ImageProcessingCommandsXML2_altova_SwapXY]);
		}

		/// <summary>
		/// Sets the xsi:type attribute to the element's type name.
		/// </summary>
		public void SetXsiType()
		{
			// Writes an xsi:type attribute on Node whose value is the qualified name
			// ImageProcessingCommandsXML in the empty namespace; how the value is turned into text
			// is handled by XmlTreeOperations.
			XmlTreeOperations.SetAttribute(
				Node,
				"xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance",
				new System.Xml.XmlQualifiedName("ImageProcessingCommandsXML", ""));
		}

		#endregion // Constructors and initializers
		#region Helper classes

		/// <summary>
		/// Adapts an enumerator over raw XmlNode objects so that each item comes out wrapped as an
		/// ImageProcessingCommandsXML2.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// A new wrapper is built on every read of Current, which also reruns
					// instantiateMembers; two reads of the same position return different objects
					// over one node.
					return new ImageProcessingCommandsXML2((XmlNode)InnerCurrent);
				}
			}
		}

		#endregion // Helper classes

		#region MemberElement classes
		/// <summary>
		/// Accessor for the ArrPlanesToMatch child elements; it stores no nodes itself and forwards
		/// each call to the owner with its MemberInfo, wrapping results as ArrPlanesToMatchType.
		/// </summary>
		public class MemberElement_ArrPlanesToMatch : System.Collections.IEnumerable
		{
			/// <summary>
			/// The instance whose node is searched and changed; set once by the constructor.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Identifies which child elements this accessor addresses; every owner call passes it
			/// along.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_ArrPlanesToMatch(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			/// <summary>
			/// Indexer form of At, so this[i] and At(i) behave the same, including for an index
			/// past the last element.
			/// </summary>
			public ArrPlanesToMatchType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			/// <summary>
			/// Each call asks the owner for the element at the given position and wraps it anew;
			/// results are not cached, so removing elements shifts what later indexes reach.
			/// </summary>
			public ArrPlanesToMatchType At(int index)
			{
				return new ArrPlanesToMatchType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Reads through owner.GetElementFirst on every access, so it follows the current first
			/// matching element after appends or removals.
			/// </summary>
			public ArrPlanesToMatchType First
			{
				get
				{
					return new ArrPlanesToMatchType(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Like First but through owner.GetElementLast, so it tracks the newest element after
			/// an Append.
			/// </summary>
			public ArrPlanesToMatchType Last
			{
				get
				{
					return new ArrPlanesToMatchType(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Creates a new child element through the owner and returns it wrapped, so the caller
			/// fills in the returned object to populate the element.
			/// </summary>
			public ArrPlanesToMatchType Append()
			{
				return new ArrPlanesToMatchType(owner.CreateElement(info));
			}

			/// <summary>
			/// True when Count is above zero, so each check walks the owner's elements again rather
			/// than using a stored flag.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Recounted through owner.CountElement on each read; a loop that appends or removes
			/// while testing Count sees the changing total.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Passes only the member info, unlike RemoveAt, so which elements go is decided inside
			/// owner.RemoveElement.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes by position; indexes after it refer to different elements once this returns.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Enumerates the nodes XmlTreeOperations.GetElements finds for this member and wraps
			/// each one as ArrPlanesToMatchType through that type's Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new ArrPlanesToMatchType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns new metadata for this member on each read, built from the same stored
			/// MemberInfo.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_ArrPlanesToMatch
		/// <summary>
		/// Same forwarding shape as MemberElement_ArrPlanesToMatch, but every node, including those
		/// yielded while enumerating, is wrapped as intArrayType.
		/// </summary>
		public class MemberElement_ArrSearchChannels : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_ArrSearchChannels(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			public intArrayType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			/// <summary>
			/// The position is passed unchanged to owner.GetElementAt; intArrayType only wraps
			/// whatever node comes back.
			/// </summary>
			public intArrayType At(int index)
			{
				return new intArrayType(owner.GetElementAt(info, index));
			}
			public intArrayType First
			{
				get
				{
					return new intArrayType(owner.GetElementFirst(info));
				}
			}

			public intArrayType Last
			{
				get
				{
					return new intArrayType(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Adds one more ArrSearchChannels child per call, so calling it twice produces two
			/// elements, not one reused element.
			/// </summary>
			public intArrayType Append()
			{
				return new intArrayType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new intArrayType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_ArrSearchChannels
		/// <summary>
		/// Accessor for Command children; results are wrapped as CommandType and all element
		/// lookups run through the owner with this member's info.
		/// </summary>
		public class MemberElement_Command : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Command(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			public CommandType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public CommandType At(int index)
			{
				return new CommandType(owner.GetElementAt(info, index));
			}
			public CommandType First
			{
				get
				{
					return new CommandType(owner.GetElementFirst(info));
				}
			}

			public CommandType Last
			{
				get
				{
					return new CommandType(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Each call creates a further Command element; read Count afterwards to see how many
			/// now exist.
			/// </summary>
			public CommandType Append()
			{
				return new CommandType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// The enumerator wraps nodes lazily as CommandType while iterating, so changing
				// Command children during a loop affects the underlying node sequence.
				return new CommandType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_Command
		/// <summary>
		/// Accessor for FindMatching children, wrapping each as the xs booleanType used by several
		/// members in this class.
		/// </summary>
		public class MemberElement_FindMatching : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_FindMatching(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType At(int index)
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementAt(info, index));
			}
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType First
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementFirst(info));
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Last
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Returns the created element wrapped as booleanType; its value is set through that
			/// wrapper.
			/// </summary>
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Append()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_FindMatching
		/// <summary>
		/// Uses the same booleanType wrapper as FindMatching; only the MemberInfo handed over by
		/// instantiateMembers makes it reach FlipX elements.
		/// </summary>
		public class MemberElement_FlipX : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_FlipX(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType At(int index)
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementAt(info, index));
			}
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType First
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementFirst(info));
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Last
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementLast(info));
				}
			}
			
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Append()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.CreateElement(info));
			}

			/// <summary>
			/// Like the other Exists properties, this answers from a fresh count each time.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_FlipX
		/// <summary>
		/// Identical forwarding to MemberElement_FlipX but bound to the FlipY member info, so the
		/// two never read each other's elements.
		/// </summary>
		public class MemberElement_FlipY : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_FlipY(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType At(int index)
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementAt(info, index));
			}
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType First
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementFirst(info));
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Last
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementLast(info));
				}
			}
			
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Append()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// The index counts only FlipY children, since the owner resolves it against this
			/// member's info.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_FlipY
		/// <summary>
		/// Accessor for IgnoreImagePos children, wrapped as booleanType on every access.
		/// </summary>
		public class MemberElement_IgnoreImagePos : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_IgnoreImagePos(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType At(int index)
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementAt(info, index));
			}
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType First
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementFirst(info));
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Last
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementLast(info));
				}
			}
			
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Append()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Enumeration yields booleanType wrappers over the IgnoreImagePos nodes found at the
			/// time GetEnumerator is called.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_IgnoreImagePos
		/// <summary>
		/// Accessor for nested ImageProcessingCommands children, each wrapped as
		/// ImageProcessingCommandsType rather than as this document class.
		/// </summary>
		public class MemberElement_ImageProcessingCommands : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_ImageProcessingCommands(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			public ImageProcessingCommandsType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public ImageProcessingCommandsType At(int index)
			{
				return new ImageProcessingCommandsType(owner.GetElementAt(info, index));
			}
			public ImageProcessingCommandsType First
			{
				get
				{
					return new ImageProcessingCommandsType(owner.GetElementFirst(info));
				}
			}

			public ImageProcessingCommandsType Last
			{
				get
				{
					return new ImageProcessingCommandsType(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Creates a nested ImageProcessingCommands element under this instance's node and
			/// returns it as ImageProcessingCommandsType.
			/// </summary>
			public ImageProcessingCommandsType Append()
			{
				return new ImageProcessingCommandsType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new ImageProcessingCommandsType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_ImageProcessingCommands
		/// <summary>
		/// Accessor for MultiFrameSearch children, wrapped as booleanType.
		/// </summary>
		public class MemberElement_MultiFrameSearch : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_MultiFrameSearch(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType At(int index)
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementAt(info, index));
			}
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType First
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementFirst(info));
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Last
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementLast(info));
				}
			}
			
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Append()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Removal goes through owner.RemoveElement with the MultiFrameSearch info, leaving
			/// other members' elements untouched.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_MultiFrameSearch
		/// <summary>
		/// Accessor for PlaneToMatch children, each wrapped as PlaneToMatchType; separate from
		/// ArrPlanesToMatch, which has its own member info and wrapper type.
		/// </summary>
		public class MemberElement_PlaneToMatch : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_PlaneToMatch(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			public PlaneToMatchType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public PlaneToMatchType At(int index)
			{
				return new PlaneToMatchType(owner.GetElementAt(info, index));
			}
			public PlaneToMatchType First
			{
				get
				{
					return new PlaneToMatchType(owner.GetElementFirst(info));
				}
			}

			public PlaneToMatchType Last
			{
				get
				{
					return new PlaneToMatchType(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Each call adds another PlaneToMatch element through the owner.
			/// </summary>
			public PlaneToMatchType Append()
			{
				return new PlaneToMatchType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new PlaneToMatchType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_PlaneToMatch
		/// <summary>
		/// Accessor for SmoothComposing children, wrapped as booleanType.
		/// </summary>
		public class MemberElement_SmoothComposing : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_SmoothComposing(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType At(int index)
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementAt(info, index));
			}
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType First
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementFirst(info));
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Last
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementLast(info));
				}
			}
			
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Append()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Counted by owner.CountElement with the SmoothComposing info on every read.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_SmoothComposing
		/// <summary>
		/// Accessor for Stiching children, each wrapped as StichingType; the member name is used as
		/// it appears in the binder constants.
		/// </summary>
		public class MemberElement_Stiching : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Stiching(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			public StichingType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public StichingType At(int index)
			{
				return new StichingType(owner.GetElementAt(info, index));
			}
			public StichingType First
			{
				get
				{
					return new StichingType(owner.GetElementFirst(info));
				}
			}

			public StichingType Last
			{
				get
				{
					return new StichingType(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Adds a Stiching element and returns the StichingType wrapper for filling it in.
			/// </summary>
			public StichingType Append()
			{
				return new StichingType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new StichingType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_Stiching
		/// <summary>
		/// Accessor for SwapXY children, wrapped as booleanType like the other flag-style members.
		/// </summary>
		public class MemberElement_SwapXY : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_SwapXY(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region IEnumerable methods

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType At(int index)
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementAt(info, index));
			}
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType First
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementFirst(info));
				}
			}

			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Last
			{
				get
				{
					return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.GetElementLast(info));
				}
			}
			
			public MacroInterface.ImageProcessingCommandsXML.xs.booleanType Append()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Wraps each SwapXY node as booleanType during enumeration through that type's
			/// Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MacroInterface.ImageProcessingCommandsXML.xs.booleanType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion
		} // End MemberElement_SwapXY
		#endregion // MemberElement classes

		#region Member Fields
		/// <summary>
		/// These public fields are set once by instantiateMembers; they are not readonly, so
		/// assigning another object replaces what callers reach through this instance.
		/// </summary>
		public MemberElement_ArrPlanesToMatch ArrPlanesToMatch;		// ArrPlanesToMatch elements (0->unbounded)
		public MemberElement_ArrSearchChannels ArrSearchChannels;		// ArrSearchChannels elements (0->unbounded)
		public MemberElement_Command Command;		// Command elements (0->unbounded)
		public MemberElement_FindMatching FindMatching;		// FindMatching elements (0->unbounded)
		public MemberElement_FlipX FlipX;		// FlipX elements (0->unbounded)
		public MemberElement_FlipY FlipY;		// FlipY elements (0->unbounded)
		public MemberElement_IgnoreImagePos IgnoreImagePos;		// IgnoreImagePos elements (0->unbounded)
		public MemberElement_ImageProcessingCommands ImageProcessingCommands;		// ImageProcessingCommands elements (0->unbounded)
		public MemberElement_MultiFrameSearch MultiFrameSearch;		// MultiFrameSearch elements (0->unbounded)
		public MemberElement_PlaneToMatch PlaneToMatch;		// PlaneToMatch elements (0->unbounded)
		public MemberElement_SmoothComposing SmoothComposing;		// SmoothComposing elements (0->unbounded)
		public MemberElement_Stiching Stiching;		// Stiching elements (0->unbounded)
		public MemberElement_SwapXY SwapXY;		// SwapXY elements (0->unbounded)
		#endregion // Member Fields
	} // End of document class.
} // End of namespace
