/*
 * A menu command for drop-downs that adds a running state, with its own images, alongside the
 * selected images. It raises its own Click, Update, popup and PropertyChanged events. Every
 * constructor goes through InternalConstruct, which fills the inherited fields and optionally
 * subscribes a click handler. Property setters raise PropertyChanged only when the value changes,
 * passing the Property value that names what changed. Submenus, shortcut and checked state are
 * hidden and read as fixed values.
 */
namespace GUILibraryLight.SubControls
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing.Design;

	using GUILibraryLight.Collections;

	/// <summary>
	/// Represents a command on a menu.  
	/// Handles the event <c>Click</c> on a menu item.
	/// </summary>

	public class AppDropDownCommand : MenuCommand
	{   
		/// <summary>
		/// Image indices default to -1 and images default to null, meaning none is set. The running
		/// and selected-running variants are only stored and reported here.
		/// </summary>
		protected int            _selectedImageIndex         = -1;
		protected Image          _selectedImage              = null;

		protected int            _selectedRunningImageIndex  = -1;
		protected Image          _selectedRunningImage       = null;

		protected int            _runningImageIndex          = -1;
		protected Image          _runningImage               = null;
        
		/// <summary>
		/// False after construction. It is changed through IsRunning, which reports the change.
		/// </summary>
		protected bool           _IsRunning;

		public event System.EventHandler	Click;
		public event CommandHandler		PopupStart;
		public event CommandHandler		PopupEnd;

		/// <summary>
		/// Raised by OnPropertyChanged with the Property value of the setting that changed.
		/// </summary>
		public event PropChangeHandler	PropertyChanged;

		public event EventHandler		Update;

		public AppDropDownCommand () 
		{
			// This default text matches the DefaultValue declared on Text.
			InternalConstruct("AppDropDownItem",null,-1,-1,null);
		}

		public AppDropDownCommand (string text) 
		{
			InternalConstruct(text,null,-1,-1,null);
		}

		public AppDropDownCommand (string text, EventHandler clickHandler) 
		{
			InternalConstruct(text,null,-1,-1,clickHandler);
		}

		public AppDropDownCommand (string text, ImageList imageList, 
			int imageIndex) 
		{
			InternalConstruct(text,imageList,imageIndex,-1,null);
		}

		public AppDropDownCommand (string text, ImageList imageList, 
			int imageIndex, int runningImageIndex) 
		{
			InternalConstruct(text,imageList,imageIndex,runningImageIndex,null);
		}

		public AppDropDownCommand (string text, ImageList imageList, 
			int imageIndex, int runningImageIndex, EventHandler clickHandler) 
		{
			InternalConstruct(text,imageList,imageIndex,runningImageIndex,
				clickHandler);
		}

		/// <summary>
		/// Shared by every constructor. The description starts as the text, running starts false,
		/// the item is enabled and visible, and the tag and base image are cleared. A null click
		/// handler is simply not subscribed. The selected image fields keep their field defaults.
		/// </summary>
		protected void InternalConstruct (string text, 
			ImageList imageList, 
			int imageIndex, 
			int runningImageIndex, EventHandler clickHandler) 
		{
			_text                       = text;
			_imageList                  = imageList;
			_imageIndex                 = imageIndex;
			_runningImageIndex          = runningImageIndex;
			_description                = text;

			_IsRunning                  = false; 

			if (clickHandler != null)
				this.Click +=clickHandler;

			_enabled                    = true;
			_tag                        = null;
			_visible                    = true;;
			_image                      = null;
		}

		public override void OnPropertyChanged(Property prop) 
		{
			if (PropertyChanged!= null)
				PropertyChanged(this, prop);
		}

		public override void PerformClick() 
		{
			// Update is raised before Click, so every Update handler runs before any Click
			// handler.
			OnUpdate(EventArgs.Empty); 
			OnClick(EventArgs.Empty);
		}

		public override void OnClick(EventArgs e) 
		{
			// Each On method raises its event only when it has subscribers, so calling one with no
			// subscribers does nothing.
			if (Click != null)
				Click(this,e);
		}

		public override void OnUpdate(EventArgs e) 
		{
			if (Update != null)
				Update(this,e);
		}

		public override void OnPopupStart() 
		{
			if (PopupStart != null)
				PopupStart(this);
		}


		public override void OnPopupEnd() 
		{
			if (PopupEnd != null)
				PopupEnd(this);
		}

		[Browsable(false)] 
		public MenuCommandCollection MenuCommands 
		{
			get 
			{
				// Always null, so this command exposes no child commands; this matches IsParent
				// reading false.
				return null;
			}
		}

		[DefaultValue(typeof(Shortcut), "None"),
		Browsable(false)]
		public new Shortcut Shortcut 
		{
			get 
			{
				// Hides the inherited shortcut with a read-only value that is always None.
				return Shortcut.None;
			}
		}
	
		[DefaultValue(false),
		Browsable(false)]
		public new bool Checked 
		{
			get 
			{
				return false;
			}
		}

		[Browsable(false)]
		public bool IsParent 
		{
			get 
			{
				return false;
			}
		}

		[DefaultValue(false),
		Localizable(true)]
		public bool IsRunning 
		{
			get 
			{
				return _IsRunning;
			}
			set 
			{
				// Setting the same value again raises nothing. For example, setting IsRunning to
				// true twice raises Property.IsRunning only once.
				if (_IsRunning != value) 
				{
					_IsRunning = value;
					OnPropertyChanged(Property.IsRunning);
				}
			}
		}

        [DefaultValue("AppDropDownItem"),
		Localizable(true)]
        public new string Text
		{
			get 
			{
				return _text;
			}
			set 
			{
				// Writes the inherited _text field. The description copied from the text at
				// construction is not updated when Text changes later.
				if (_text != value) 
				{
					_text = value;
					OnPropertyChanged(Property.Text);
				}
			}
		}

		[DefaultValue(-1)]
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
    
		[DefaultValue(null)]
		public Image SelectedImage 
		{
			get 
			{
				return _selectedImage;
			}
			set 
			{
				if (_selectedImage != value) 
				{
					_selectedImage = value;
					OnPropertyChanged(Property.SelectedImage);
				}
			}
		}

		[DefaultValue(-1)]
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
    
		[DefaultValue(null)]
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
    
		[DefaultValue(-1)]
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

		[DefaultValue(null)]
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
	
	}	
}
