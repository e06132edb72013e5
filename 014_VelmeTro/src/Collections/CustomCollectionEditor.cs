using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Resources;
using System.Drawing.Design;
using VelmeTro.General;
using VelmeTro.GUI;
using VelmeTro.Collections;

namespace VelmeTro.Collections
{
	/// <summary>
	/// Collection editor for RALVONOListView columns that gives each new column a generated
	/// "ColumnN" name.
	/// </summary>
	internal class CustomCollectionEditor : System.ComponentModel.Design.CollectionEditor
	{
		private int m_nUnique = 1;
		private object m_editValue;
		public CustomCollectionEditor(Type type) : base(type)
		{
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider isp, object value)
		{
			// The cast assumes the edited property belongs to a RALVONOListView; any other owner
			// throws InvalidCastException.
			LMSListView ralvonoView = (LMSListView)context.Instance;
			m_editValue = value;
			object val = base.EditValue (context, isp, value);
			// Repaint the list view so column changes made in the dialog show at once.
			ralvonoView.Refresh();
			return val;
		}

		protected override object CreateInstance(Type itemType)
		{
			string strUnique;
			object[] objFindColumns;

			// Get a unique header name for the giving RALVONOListView
			do
			{
				// The counter lives on the editor and grows on every pass, so later calls continue
				// from the last number tried.
				strUnique = "Column" + m_nUnique.ToString();
				objFindColumns = FindColumns(strUnique);

				// Go on for the next Unique name
				m_nUnique++;

				// If no column with that same name is found, the new one can be added
			} while (objFindColumns.Length != 0);

			// Create new column with unique header name
			GLColumn cls = (GLColumn)(base.CreateInstance (itemType));
			cls.Name = strUnique;
			return cls;
		}

		private object[] FindColumns(string strName)
		{
			System.Collections.ArrayList found = new System.Collections.ArrayList();
			foreach (object obj in GetItems(m_editValue))
			{
				GLColumn col = obj as GLColumn;
				if (col != null && col.Name == strName)
					found.Add(obj);
			}
			return found.ToArray();
		}
	}
}
