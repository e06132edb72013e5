using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using VelmeTro.General;


namespace VelmeTro.Collections {
	#region ColumnStates

	/// <summary>
	/// States that a <see cref="CtrlHeaderColumn"/> might be in.
	/// <code>
	/// <b>csNone</b> : Best known as normal state.
	/// <b>csPressed</b> : Column header is pressed.
	/// <b>csHot</b> : Column header is hot.
	/// <b>csSelected</b> : Column header is selected.
	/// </code>
	/// </summary>	
	public enum ColumnStates	
	{			
		/// <summary>
		/// Best known as normal state.
		/// </summary>			
		csNone			= 0,
		
		/// <summary>
		/// Column header is pressed.
		/// </summary>
		csPressed		= 1,
		
		/// <summary>
		/// Column header is hot.
		/// </summary>		
		csHot			= 2,
		
			/// <summary>
			/// Column header is selected.
			/// </summary>
		csSelected		= 3			
	}
	#endregion
}
