/*
 * Wraps an XML node as an xs.unsignedLongType and exposes its DimIdentifier attribute as a decimal
 * through a nested accessor. The constructor passes the node to the base class, then builds the
 * accessor from the binder's member metadata. The accessor keeps no value of its own and reads or
 * writes the owner's node on each call. The enumerator turns raw XmlNodes into instances of this
 * type.
 */
using Altova.Xml;
using System.Collections;
using System.Xml;
using Altova.Types;

namespace MacroInterface.ImageProcessingCommandsXML
{
	public class PlaneToMatchType : xs.unsignedLongType
	{
		public PlaneToMatchType.MemberAttribute_DimIdentifier DimIdentifier;


		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Types[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_ti_altova_PlaneToMatchType]);
			}
		}

		public PlaneToMatchType(System.Xml.XmlNode init) : base(init)
		{
			// DimIdentifier stays null until this runs.
			this.instantiateMembers();
		}

		private void instantiateMembers()
		{
			this.DimIdentifier = new PlaneToMatchType.MemberAttribute_DimIdentifier(this, ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo.binder.Members[ImageProcessingCommandsXML.ImageProcessingCommandsXML_TypeInfo._altova_mi_altova_PlaneToMatchType_altova_DimIdentifier]);
		}

		public void SetXsiType()
		{
			// Marks the node's type explicitly as XML Schema unsignedLong via an xsi:type
			// attribute.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("unsignedLong", "http://www.w3.org/2001/XMLSchema"));
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				// Every read of Current builds a new wrapper around the same node.
				get { return new PlaneToMatchType((XmlNode)this.InnerCurrent); }
			}
		}

		public class MemberAttribute_DimIdentifier
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DimIdentifier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				// The attribute is looked up again on every get, so changes to the node show at
				// once.
				get { return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(this.owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(this.owner.Node, info, value); }
			}

			public bool Exists()
			{
				return this.owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

	}
}
