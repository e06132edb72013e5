using TableControl;
namespace TableControl.Controls
{
	#region IEmbeddedControl
	/// <summary>
	/// interface for all embedded controls
	/// </summary>
	public interface IEmbeddedControl
	{
		/// <summary>
		/// row index of embedded control
		/// </summary>
		int RowIndex
		{
			get;
			set;
		} 

		/// <summary>
		/// column index of embedded control
		/// </summary>
		int ColumnIndex
		{
			get;
			set;
		} 

		/// <summary>
		/// subitem of embedded control
		/// </summary>
		TableControl.Items.CLSubItem SubItem
		{
			get;
			set;
		} 

		/// <summary>
		/// parent tablecontrol
		/// </summary>
		TableView TableControl
		{
			// Gives the table view that hosts the embedded control.
			get;
			set;
		} 

		/// <summary>
		/// return the text on subitem.Text
		/// </summary>
		string ReturnText( );

		/// <summary>
		/// add RowIndex, ColumnIndex, subitem, tablecontrol to control
		/// </summary>
		bool Load( int iRow, int iColumn, TableControl.Items.CLSubItem subItem, TableView TableControl );

		/// <summary>
		/// unload control
		/// </summary>
		void Unload( );
	}
	#endregion
}
