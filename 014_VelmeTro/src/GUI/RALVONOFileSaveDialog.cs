/*
 * Wraps a RALVONOFileSaveDialogForm as a designer component: each public property forwards to the
 * property of the same name on the form, and ShowDialog shows that form modally and returns its
 * DialogResult. The form is given CallCreatePreviewImage as its preview callback. That callback
 * either forwards to the caller's DelegateCreateImage or loads the file at the form's PathName as
 * an image. The form is created in the constructor, so properties can be set before ShowDialog.
 * When ShowDialog has to build a new form because the old one is null or disposed, values set
 * earlier are not carried over.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.Management;
using Shell32;
using System.Security.Principal;
using VelmeTro.ViewController;
using VelmeTro.Drawing;
using VelmeTro.General;
using VelmeTro.BaseControls;

#endregion

namespace VelmeTro.GUI
{
	[System.Drawing.ToolboxBitmap(typeof(RALVONOFileSaveDialog), "RALVONOFileSaveDialog.bmp")]
	[System.ComponentModel.ToolboxItem(true)]
	public class RALVONOFileSaveDialog : System.ComponentModel.Component
	{
		/// <summary>
		/// Preview factory: it receives an object and returns the image to show, or null for no
		/// preview.
		/// </summary>
		public delegate System.Drawing.Image DelegateCreateImage(object AObject);
		/// <summary>
		/// Null when the parameterless constructor is used, which makes the preview fall back to
		/// loading the file directly.
		/// </summary>
		private DelegateCreateImage m_DelegateCreateImage;
		protected RALVONOFileSaveDialogForm m_TheFileDialog;

		public RALVONOFileSaveDialog(DelegateCreateImage CallCreateImage)
		{
			this.m_DelegateCreateImage = CallCreateImage;
			// The form calls back into this wrapper rather than the caller's delegate, so the
			// wrapper can choose between the caller's factory and the file-based fallback.
			this.m_TheFileDialog = new RALVONOFileSaveDialogForm(new RALVONOFileSaveDialog.DelegateCreateImage(this.CallCreatePreviewImage));
		}

		/// <summary>
		/// This constructor creates the form with no caller preview factory, so the wrapped
		/// properties can be set before ShowDialog is called.
		/// </summary>
		public RALVONOFileSaveDialog()
		{
			this.m_TheFileDialog = new RALVONOFileSaveDialogForm(new RALVONOFileSaveDialog.DelegateCreateImage(this.CallCreatePreviewImage));
		}

		public System.Windows.Forms.DialogResult ShowDialog()
		{
			// A new form is built only when none is usable, so property values set on the
			// existing form are kept for the one shown.
			if (this.m_TheFileDialog == null || this.m_TheFileDialog.IsDisposed)
				this.m_TheFileDialog = new RALVONOFileSaveDialogForm(new RALVONOFileSaveDialog.DelegateCreateImage(this.CallCreatePreviewImage));
			this.m_TheFileDialog.BringToFront();
			// Passing null gives the dialog no owner window; the form's DialogResult after closing
			// is returned.
			this.m_TheFileDialog.ShowDialog(null);
			return this.m_TheFileDialog.DialogResult;
		}

		private System.Drawing.Image CallCreatePreviewImage(object Object)
		{
			if (this.m_DelegateCreateImage == null)
			{
				// In this branch the callback argument must be the form itself, since it is cast
				// to read PathName.
				RALVONOFileSaveDialogForm Form = (RALVONOFileSaveDialogForm)Object;
				return this.CreateImage(Form.PathName);
			}

			// The caller's factory receives this wrapper, not the form, so it reads the selection
			// through properties such as PathName here.
			System.Drawing.Image BackResult = this.m_DelegateCreateImage(this);
			return BackResult;
		}

		private System.Drawing.Image CreateImage(string pathName)
		{
			System.Drawing.Image Image = null;
			try
			{
				// Image.FromFile keeps the file open until the image is disposed; any load failure
				// yields a null preview.
				Image = System.Drawing.Image.FromFile(pathName);
				return Image;
			}
			catch (System.Exception e)
			{
				string s = e.Source;
				return null;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("Misc")]
		public string PathName
		{
			get
			{
				return this.m_TheFileDialog.PathName;
			}
			set
			{
				this.m_TheFileDialog.PathName = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Misc")]
		public string FileName
		{
			get
			{
				return this.m_TheFileDialog.FileName;
			}
			set
			{
				this.m_TheFileDialog.FileName = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Misc")]
		public string DefaultExt
		{
			get
			{
				return this.m_TheFileDialog.DefaultExt;
			}
			set
			{
				this.m_TheFileDialog.DefaultExt = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Category("Misc")]
    public System.Collections.ArrayList FileNames
    {
      get
      {
        return this.m_TheFileDialog.FileNames;
      }
    }

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("Misc")]
		public System.Collections.ArrayList PathNames
		{
			get
			{
				return this.m_TheFileDialog.PathNames;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Misc")]
		public string Filter
		{
			get
			{
				return this.m_TheFileDialog.Filter;
			}
			set
			{
        // The form's Filter is assigned only when the value actually differs from the current one.
        if (value != this.m_TheFileDialog.Filter)
        {
          this.m_TheFileDialog.Filter = value;
				}
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Misc")]
		public string InitialDirectory
		{
			get
			{
				return this.m_TheFileDialog.InitialDirectory;
			}
			set
			{
				this.m_TheFileDialog.InitialDirectory = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Misc")]
		public bool Multiselect
		{
			get
			{
				return this.m_TheFileDialog.Multiselect;
			}
			set
			{
				// Like the other forwarding properties, it reads and writes the current form, so a
				// value set before a form is rebuilt is lost.
				this.m_TheFileDialog.Multiselect = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Misc")]
		public bool CheckFileExists
		{
			get
			{
				return this.m_TheFileDialog.CheckFileExists;
			}
			set
			{
				this.m_TheFileDialog.CheckFileExists = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Misc")]
		public bool CheckPathExists
		{
			get
			{
				return this.m_TheFileDialog.CheckPathExists;
			}
			set
			{
				this.m_TheFileDialog.CheckPathExists = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Misc")]
		public bool AddExtension
		{
			get
			{
				return this.m_TheFileDialog.AddExtension;
			}
			set
			{
				this.m_TheFileDialog.AddExtension = value;
			}
		}
	}
}
