using System;
using System.Windows.Forms;
using System.Drawing; 
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using VelmeTro.Collections;
using VelmeTro.GUI; 
using VelmeTro.SubControls;

namespace VelmeTro.SubControls
{
	/// <summary>
	/// Summary description for AppDropDownCommand.
	/// </summary>
	public class AppDropDownCommand : MenuCommand
	{
        #region Data

        /// <summary>
        /// Member to store the image index value in the selected state on last check.
        /// </summary>
        protected int _selectedImageIndex;
        /// <summary>
        /// As with the selected image index, the selected and selected-running index fields are
        /// left at 0 by construction and so do not match their declared -1 defaults.
        /// </summary>
        protected System.Drawing.Image _selectedImage;
        protected int _selectedRunningImageIndex;
        protected System.Drawing.Image _selectedRunningImage;
        protected int _runningImageIndex;
        protected System.Drawing.Image _runningImage;
        protected bool _IsRunning;
        #endregion // Data

        #region Events
        /// <summary>
        /// When a <see cref="MenuCommand"/> is clicked, it performs an action based on that <see cref="MenuCommand"/>.  For 
        /// example:
        /// <list type="bullet">
        /// <item><description>When a <see cref="MenuCommand"/> is a command,  it activates code to perform a specified task.</description></item>
        /// <item><description>When a <see cref="MenuCommand"/> has a checked state it changes that state. </description></item>
        /// <item><description>When a <see cref="MenuCommand"/> has a collection of 
        /// sub-items, it displays a drop down shortcut menu containing those sub-items.</description></item>
        /// </list>
        /// 	
        /// <para>When a user clicks a <see cref="MenuCommand"/> or selects it with a shortcut key, a Click event occurs. Typically, 
        /// to make the <see cref="MenuCommand"/> perform something, you add code to its Click event handler.</para>
        /// </summary>
        public event EventHandler Click;

        /// <summary>
        /// Occurs when before the <see cref="MenuCommand"/> is about to clicked. You can place code for the command in this event, allow 
        /// you to decide wether to enable or disable the <see cref="MenuCommand"/> before it is displayed to the user.
        /// </summary>
        public event EventHandler Update;

        /// <summary>
        /// Occurs when a popup of the command is about to start.
        /// </summary>
        /// <remarks>
        /// The event is needed for a special Item reaction if a parent command 
        /// is about popping up.</remarks>
        public event CommandHandler PopupStart;

        /// <summary> 
        /// Occurs when a popup of the command has ended.
        /// </summary>
        public event CommandHandler	PopupEnd;

        /// <summary>
        /// Raised for each property whose value actually changes, so listeners can redraw or update
        /// just that aspect.
        /// </summary>
        public event PropChangeHandler PropertyChanged;
        #endregion // Events

        #region Construction and Finalization

        /// <summary>
		/// <see cref="AppDropDownCommand"/> constructor with all default constructor values. The command title is <b>"AppDropDownItem"</b> .
		/// </summary>
		public AppDropDownCommand()
			: this( "AppDropDownItem", null, -1, -1, null )
		{}

        /// <summary>
        /// <see cref="AppDropDownCommand"/>  constructor with no associated ImageList or handlers specified.
        /// </summary>
        /// <param name="text"> Item title text. </param>
        public AppDropDownCommand(string text)
			: this( text, null, -1, -1, null )
        {}

        /// <summary>
        /// <see cref="AppDropDownCommand"/>  constructor with no associated ImageList or click handler specified.
        /// </summary>
		/// <param name="text"> Item title text. </param>
        /// <param name="clickHandler"> Method to handle command click events. </param>
        public AppDropDownCommand( string text,  EventHandler clickHandler )
			: this( text, null, -1, -1, clickHandler )
        {}

        /// <summary>
        /// <see cref="AppDropDownCommand"/>  constructor with an associated ImageList, Image index, running ImaheIndex but no associated handlers specified.
        /// </summary>
        /// <param name="text"> Item title text. </param>
        /// <param name="imageList"> Icons to display.</param>
        /// <param name="imageIndex"> Index of the ImageList that this menu command uses.</param>
        public AppDropDownCommand( string text, ImageList imageList, int imageIndex )
			: this( text, imageList, imageIndex, -1, null )
        {}

        /// <summary>
        /// <see cref="AppDropDownCommand"/>  constructor with an associated ImageList, Image index, running ImaheIndex but no associated handlers specified.
        /// </summary>
        /// <param name="text"> Item title text. </param>
        /// <param name="imageList"> Icons to display.</param>
        /// <param name="imageIndex"> Index of the ImageList that this menu command uses.</param>
        /// <param name="runningImageIndex"> Index of the running ImageList that this menu command uses.</param>
        public AppDropDownCommand( string text, ImageList imageList, int imageIndex, int runningImageIndex)
			: this( text, imageList, imageIndex, runningImageIndex, null )
        {}

        /// <summary>
        /// <see cref="AppDropDownCommand"/>  constructor with an associated ImageList, Image index, running ImaheIndex,
        /// Click handler and Update handler.
        /// </summary>
        /// <param name="text"> Item title text. </param>
        /// <param name="imageList"> Icons to display.</param>
        /// <param name="imageIndex"> Index of the ImageList that this menu command uses.</param>
        /// <param name="runningImageIndex"> Index of the running ImageList that this menu command uses.</param>
        /// <param name="clickHandler"> Method to handle command click events.</param>
        public AppDropDownCommand( string text, ImageList imageList, int imageIndex, int runningImageIndex, EventHandler clickHandler )
		{
			// Every constructor chains here; the defaults are -1 image indices, no image list and
			// no handler.
			InternalConstruct( text, imageList, imageIndex, runningImageIndex, clickHandler) ;
		}
        #endregion //Contruction and Finalization

        #region Methods

        protected void InternalConstruct( string text, ImageList imageList, int imageIndex, int runningImageIndex, EventHandler clickHandler )
		{
			_text					= text;
			_imageList				= imageList;
			_imageIndex				= imageIndex;
            _runningImageIndex      = runningImageIndex;
            // The description starts out equal to the title and is not updated when Text changes
            // later.
            _description            = text;
            _IsRunning              = false;
            if (clickHandler != null)
                Click +=  clickHandler ; 

            _enabled				= true;
			_tag					= null;
            _visible                = true;
            _image                  = null;

        }

        /// <summary>
        /// Access to indicated property changed to overwrite if needed.
        /// </summary>
        /// <param name="prop">
        /// Enumeration type with all possible properties.
        /// </param>
        public override void OnPropertyChanged(VelmeTro.SubControls.MenuCommand.Property prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, prop);
        }
        /// <summary>
		/// Let only the current <see cref="MenuCommand"/> perform a click action.
		/// </summary>
		public override void PerformClick()
		{
            // Update runs before Click so handlers can refresh state such as Enabled before the
            // action is carried out.
            OnUpdate(EventArgs.Empty);
			OnClick(EventArgs.Empty);
		}

		/// <summary>
		/// Raises the <see cref="Click"/> event. 
		/// </summary>
		/// <remarks> Each command that should do more than show the hierarchical drop down menu 
		/// should overwrite this function (HelpCmd-Example).</remarks>
		/// <param name="e"> An <see cref="EventArgs"/> that contains the event data. </param>
		public override void OnClick(EventArgs e)
		{
			if ( Click != null )
				this.Click( this, e );
		}

		/// <summary>
		/// Raises the <see cref="Update"/> event.
		/// </summary>
		/// <param name="e"> An <see cref="EventArgs"/> that contains the event data. </param>
		public override void OnUpdate(EventArgs e)
		{
			if ( Update != null )
				this.Update( this, e );
		}

		/// <summary>
		/// Raises the PopupStart event.
		/// </summary>
		public override void OnPopupStart()
		{
			if (PopupStart != null)
			{	PopupStart(this);
			}
		}

		/// <summary>
		/// Raises the PopupEnd event.
		/// </summary>
		public override void OnPopupEnd()
		{
			if (PopupEnd != null)
			{
				PopupEnd(this);
			}
		}


        #endregion //Methods

        #region Properties

        /// <summary>
        /// Provides a <see cref="MenuCommand"/> for this <see cref="AppDropDownCommand"/>  via a 
        /// <see cref="MenuCommandCollection"/> collection.
        /// </summary>
        /// <remarks> Each <see cref="AppDropDownCommand"/> contains a MenuCommands collection that can be 
        /// filled with <see cref="AppDropDownCommand"/>  Items which make it a parent AppDropDownCommand. Since <see cref="AppDropDownCommand"/> 
        /// are children only, the MenuCommand-Collection will always be empty. </remarks>
        [Browsable(false)]
		public MenuCommandCollection MenuCommands
		{
			get
			{ 
				// Returns null rather than an empty collection, so callers must check for null
				// before enumerating.
				return null;
			}
		}




        /// <summary>
        /// Provides the shortcut key associated with the <see cref="MenuCommand"/>.
        /// </summary>
        [DefaultValue( typeof( Shortcut ), "None" ), Browsable( false )]
        public Shortcut Shortcut
        {
            get
            {
                // Shortcut, Checked and IsParent are fixed and read-only; this command never has a
                // shortcut, a check mark or children.
                return Shortcut.None;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a <see cref="AppDropDownCommand"/> displays a check mark next to its text.
		/// </summary>
		[DefaultValue( false ), Browsable( false )]
		public bool Checked
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets the value indicating whether the instance of <see cref="AppDropDownCommand"/>  is a placeholder for the <see cref="MenuCommand"/>.
		/// </summary>
        [Browsable( false )]
        public bool IsParent
        {
            get
            {
                return false;
            }
        }
		
		
		/// <summary>
		/// Gets or sets a value indicating whether a <see cref="AppDropDownCommand"/> is currently executed.
		/// </summary>
		[DefaultValue( false ), Localizable( true)]
		public bool IsRunning
		{
			get
			{
				return _IsRunning;
			}
			set
			{
				// Only a real change fires the notification, so setting the same value again
				// triggers no redraw.
				if (_IsRunning !=value)
				{
					_IsRunning =value;
					OnPropertyChanged(Property.IsRunning);
				}
			}
		}

        /// <summary>
        /// Gets or sets the text label of the <see cref="MenuCommand"/>.
        /// </summary>
        /// <remarks>Not only the title text of each command been shown, it also acts as identifier of the command
        /// so that special command controls (legend etc.) can self-organize their entries so sequences of layouts are commands are preserved. </remarks>
        [DefaultValue( "AppDropDownItem" ), Localizable( true )]
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                // Text also identifies the command to other controls, so changing it can affect
                // how their entries are matched and ordered.
                if (_text != value)
                {
                    _text = value;
                    OnPropertyChanged(Property.Text);
                }
            }
        }

        /// <summary>
        /// Specifies the icon to display when the <see cref="MenuCommand"/>  is in the selected state.
        /// </summary>
        [DefaultValue( -1 )]
        public int SelectedImageIndex
        {
            get
            {
                return _selectedImageIndex;
            }
            set
            {
                if (_selectedImageIndex != value)
                {
                    _selectedImageIndex = value;
                    OnPropertyChanged(Property.SelectedImageIndex);
                }
            }
        }

        /// <summary>
        /// Specifies the Image to display when the <see cref="MenuCommand"/>  is in the selected state.
        /// </summary>
        [DefaultValue( null )]
        public Image SelectedImage
        {
            get
            {
                return _selectedImage;
            }
            set
            {
                // Images are compared by reference, so assigning a different but identical-looking
                // image still raises the notification.
                if (_selectedImage != value)
                {
                    _selectedImage = value;
                    OnPropertyChanged(Property.SelectedImage);
                }
            }
        }

        /// <summary>
        /// Specifies the running icon to display when the <see cref="MenuCommand"/>  is in the IsRunning state.
        /// </summary>
        [DefaultValue( -1 )]
        public int RunningImageIndex
        {
            get
            {
                return _runningImageIndex;
            }
            set
            {
                if (_runningImageIndex != value)
                {
                    _runningImageIndex = value;
                    OnPropertyChanged(Property.RunningImageIndex);
                }
            }
        }

        /// <summary>
        /// Specifies the running image to display when the <see cref="MenuCommand"/>  is in the IsRunning state.
        /// </summary>
        [DefaultValue( null )]
        public Image RunningImage
        {
            get
            {
                return _runningImage;
            }
            set
            {
                if (_runningImage != value)
                {
                    _runningImage = value;
                    OnPropertyChanged(Property.RunningImage);
                }
            }
        }

        /// <summary>
        /// Specifies the icon to display when the <see cref="MenuCommand"/>  is in the selected IsRunning state.
        /// </summary>
        [DefaultValue( -1 )]
        public int SelectedRunningImageIndex
        {
            get
            {
                return _selectedRunningImageIndex;
            }
            set
            {
                if (_selectedRunningImageIndex != value)
                {
                    _selectedRunningImageIndex = value;
                    OnPropertyChanged(Property.SelectedRunningImageIndex);
                }
            }
        }

        /// <summary>
        /// Specifies the Image to display when the <see cref="MenuCommand"/>  is in the selected IsRunning state.
        /// </summary>
        [DefaultValue( null )]
        public Image SelectedRunningImage
        {
            get
            {
                return _selectedRunningImage;
            }
            set
            {
                if (_selectedRunningImage != value)
                {
                    _selectedRunningImage = value;
                    OnPropertyChanged(Property.SelectedRunningImage);
                }
            }
        }
        #endregion // Properties
    }
}
