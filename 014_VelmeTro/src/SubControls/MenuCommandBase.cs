using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelmeTro.Collections;

namespace VelmeTro.SubControls
{
	/// <summary>
	/// Handler invoked when a property of a menu command changed.
	/// </summary>
	public delegate void PropChangeHandler(MenuCommand item, MenuCommand.Property prop);

	/// <summary>
	/// One entry of a <see cref="VelmeTro.GUI.RALVONOContextMenu"/>: text, image, state and the
	/// Click that it raises when chosen. It can hold child commands.
	/// </summary>
	[ToolboxItem(false)]
	public class MenuCommand : Component
	{
		/// <summary>
		/// The properties whose change <see cref="PropertyChanged"/> reports.
		/// </summary>
		public enum Property
		{
			Text,
			Description,
			Enabled,
			Checked,
			Visible,
			Break,
			Shortcut,
			Image,
			ImageList,
			ImageIndex,
			IsRunning,
			SelectedImage,
			SelectedImageIndex,
			RunningImage,
			RunningImageIndex,
			SelectedRunningImage,
			SelectedRunningImageIndex
		}

		protected string _text = string.Empty;
		protected string _description = string.Empty;
		protected bool _enabled = true;
		protected bool _checked;
		protected bool _visible = true;
		protected bool _break;
		protected Image _image;
		protected ImageList _imageList;
		protected int _imageIndex = -1;
		protected Shortcut _shortcut = Shortcut.None;
		protected object _tag;
		private MenuCommandCollection m_MenuCommands = new MenuCommandCollection();

		public event EventHandler Click;
		public event EventHandler Update;
		public event CommandHandler PopupStart;
		public event CommandHandler PopupEnd;
		public event PropChangeHandler PropertyChanged;

		public MenuCommand()
		{
		}

		public MenuCommand(string text)
		{
			_text = text;
		}

		public MenuCommand(string text, EventHandler clickHandler)
		{
			_text = text;
			if (clickHandler != null)
				Click += clickHandler;
		}

		public string Text
		{
			get { return _text; }
			set { if (_text != value) { _text = value; OnPropertyChanged(Property.Text); } }
		}

		public string Description
		{
			get { return _description; }
			set { if (_description != value) { _description = value; OnPropertyChanged(Property.Description); } }
		}

		public bool Enabled
		{
			get { return _enabled; }
			set { if (_enabled != value) { _enabled = value; OnPropertyChanged(Property.Enabled); } }
		}

		public bool Checked
		{
			get { return _checked; }
			set { if (_checked != value) { _checked = value; OnPropertyChanged(Property.Checked); } }
		}

		public bool Visible
		{
			get { return _visible; }
			set { if (_visible != value) { _visible = value; OnPropertyChanged(Property.Visible); } }
		}

		/// <summary>
		/// Starts a new column of the menu.
		/// </summary>
		public bool Break
		{
			get { return _break; }
			set { if (_break != value) { _break = value; OnPropertyChanged(Property.Break); } }
		}

		/// <summary>
		/// The image shown; when none is set, the image of ImageList at ImageIndex.
		/// </summary>
		public Image Image
		{
			get
			{
				if (_image == null && _imageList != null && _imageIndex >= 0 && _imageIndex < _imageList.Images.Count)
					return _imageList.Images[_imageIndex];
				return _image;
			}
			set { if (_image != value) { _image = value; OnPropertyChanged(Property.Image); } }
		}

		public ImageList ImageList
		{
			get { return _imageList; }
			set { if (_imageList != value) { _imageList = value; OnPropertyChanged(Property.ImageList); } }
		}

		public int ImageIndex
		{
			get { return _imageIndex; }
			set { if (_imageIndex != value) { _imageIndex = value; OnPropertyChanged(Property.ImageIndex); } }
		}

		public Shortcut Shortcut
		{
			get { return _shortcut; }
			set { if (_shortcut != value) { _shortcut = value; OnPropertyChanged(Property.Shortcut); } }
		}

		public object Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		public MenuCommandCollection MenuCommands
		{
			get { return m_MenuCommands; }
		}

		public bool IsParent
		{
			get { return m_MenuCommands != null && m_MenuCommands.Count > 0; }
		}

		public virtual void OnPropertyChanged(Property prop)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, prop);
		}

		/// <summary>
		/// Updates the command, then raises Click.
		/// </summary>
		public virtual void PerformClick()
		{
			OnUpdate(EventArgs.Empty);
			OnClick(EventArgs.Empty);
		}

		public virtual void OnClick(EventArgs e)
		{
			if (Click != null)
				Click(this, e);
		}

		public virtual void OnUpdate(EventArgs e)
		{
			if (Update != null)
				Update(this, e);
		}

		public virtual void OnPopupStart()
		{
			if (PopupStart != null)
				PopupStart(this);
		}

		public virtual void OnPopupEnd()
		{
			if (PopupEnd != null)
				PopupEnd(this);
		}
	}

	/// <summary>
	/// A strongly typed collection of <see cref="MenuCommand"/> objects.
	/// </summary>
	public class MenuCommandCollection : CollectionWithEvents
	{
		public MenuCommand Add(MenuCommand value)
		{
			base.List.Add(value);
			return value;
		}

		public void AddRange(MenuCommand[] values)
		{
			foreach (MenuCommand command in values)
				Add(command);
		}

		public void Insert(int index, MenuCommand value)
		{
			base.List.Insert(index, value);
		}

		public void Remove(MenuCommand value)
		{
			base.List.Remove(value);
		}

		public bool Contains(MenuCommand value)
		{
			return base.List.Contains(value);
		}

		public int IndexOf(MenuCommand value)
		{
			return base.List.IndexOf(value);
		}

		public MenuCommand this[int index]
		{
			get { return (MenuCommand)base.List[index]; }
		}

		public MenuCommand this[string text]
		{
			get
			{
				foreach (MenuCommand command in base.List)
					if (command.Text == text)
						return command;
				return null;
			}
		}
	}

	/// <summary>
	/// Shows a collection of <see cref="MenuCommand"/> objects as a popup menu at a screen
	/// position; choosing an entry performs its click.
	/// </summary>
	public class PopupMenu
	{
		private ContextMenuStrip m_Strip;
		private bool m_AllowLayeredShadow = true;

		public bool AllowLayeredShadow
		{
			get { return m_AllowLayeredShadow; }
			set { m_AllowLayeredShadow = value; }
		}

		/// <summary>
		/// Opens the menu at screenPos and returns at once; the chosen command performs its click
		/// when the user picks it. Returns the menu's first command, or null for an empty menu.
		/// </summary>
		public MenuCommand TrackPopup(Point screenPos, Point aboveScreenPos, MenuCommandCollection menuCollection, int borderGap, bool selectFirst, Control parentControl, bool animate, ref int returnDir)
		{
			Dismiss();
			m_Strip = new ContextMenuStrip();
			m_Strip.DropShadowEnabled = m_AllowLayeredShadow;
			Fill(m_Strip.Items, menuCollection);
			if (m_Strip.Items.Count == 0)
				return null;
			m_Strip.Show(screenPos);
			returnDir = 0;
			return menuCollection.Count > 0 ? menuCollection[0] : null;
		}

		private static void Fill(ToolStripItemCollection items, MenuCommandCollection commands)
		{
			foreach (MenuCommand command in commands)
			{
				if (!command.Visible)
					continue;
				if (command.Text == "-")
				{
					items.Add(new ToolStripSeparator());
					continue;
				}
				command.OnUpdate(EventArgs.Empty);
				ToolStripMenuItem item = new ToolStripMenuItem(command.Text, command.Image);
				item.Enabled = command.Enabled;
				item.Checked = command.Checked;
				MenuCommand chosen = command;
				if (command.IsParent)
					Fill(item.DropDownItems, command.MenuCommands);
				else
					item.Click += delegate { chosen.OnClick(EventArgs.Empty); };
				items.Add(item);
			}
		}

		public void Dismiss()
		{
			if (m_Strip != null)
			{
				m_Strip.Close();
				m_Strip = null;
			}
		}
	}
}
