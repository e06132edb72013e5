using System.Drawing;

namespace ImageConversion.GraphicsObjects
{
    /// <summary>
    /// Defines an add enum that allows the addressing of header elements.
    /// </summary>
    public enum EnumHeaderType
    {
        /// <summary>
        /// The numeric values are explicit, so they can index per-axis header data. None marks a
        /// non-header cell.
        /// </summary>
        xHeader = 0,
        yHeader = 1,
        None = 2
    }

    /// <summary>
    /// Used to define cell element objects.
    /// </summary>
    public interface ICellElement
    {
        /// <summary>
        /// Gets or sets the row index.
        /// </summary>
        /// <value>The row index.</value>
        int RowIndex { get; set; }
        /// <summary>
        /// Gets or sets the column index.
        /// </summary>
        /// <value>The column index.</value>
        int ColumnIndex { get; set; }
        /// <summary>
        /// Gets or sets the index of the header.
        /// </summary>
        /// <value>The index of the header.</value>
        int HeaderIndex { get; set; }
        /// <summary>
        /// Gets or sets the cell text.
        /// </summary>
        /// <value>The cell text.</value>
        string CellText { get; set; }
        /// <summary>
        /// Gets or sets the color back.
        /// </summary>
        /// <value>The color back.</value>
        Color ColorBack { get; set; }
        /// <summary>
        /// Gets or sets the color text.
        /// </summary>
        /// <value>The color text.</value>
        Color ColorText { get; set; }
        /// <summary>
        /// Gets or sets the color header.
        /// </summary>
        /// <value>The color header.</value>
        Color ColorHeader { get; set; }
        /// <summary>
        /// Gets a value indicating whether this instance is header element.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is header element; otherwise, <c>false</c>.
        /// </value>
        bool IsHeaderElement { get; }
        /// <summary>
        /// Gets or sets a value indicating whether [use tooltip].
        /// </summary>
        /// <value><c>true</c> if [use tooltip]; otherwise, <c>false</c>.</value>
        bool UseTooltip { get; set; }
    }
}
