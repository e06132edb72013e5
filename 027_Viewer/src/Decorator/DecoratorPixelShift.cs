/*
 * Turns mouse drags on the control into step pixel offsets, published through the nested
 * SubjectNode and shown with open-hand and closed-hand cursors. A press resets the offset and sets
 * MouseDown. Each left-button move publishes the offset since the last reported point, so
 * consumers get steps and not the total drag. A release zeroes the offset and clears MouseDown.
 * Every change is followed by SubjectManager.Update.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using SoftwarePatterns;
using TaldeVel;
using ResLibrary;

namespace Viewer.Decorator
{
	/// <summary>
	/// Manipulates the image alignment subject
	/// according to user input on mouse-events.
	/// </summary>
	public class DecoratorPixelShift : BDecorator
	{
		#region private fields
		
		private SubjectNode m_ImageAlignmentSubject;

		private Point m_nStartPoint;

		private Cursor m_CursorOpen;
		private Cursor m_CursorClosed;
		#endregion constructor

		public DecoratorPixelShift (Control associatedControl,
			SubjectNode imageAlignSubject )
			: base (associatedControl)
		{
			m_ImageAlignmentSubject = imageAlignSubject;
			// If loading fails, only the cursor that is still null gets a fallback: Default for
			// open and Hand for closed.
			try
			{
				string szExeName = "ResLibrary.HandOpen.cur";
				
				// Load the Assembly where the cursor resource is defined. 
				Assembly assembly = Assembly.GetAssembly(ResObj.Instance.GetType());

				// Get a Stream for the cursor resource in the specified assembly.
				using (Stream s = assembly.GetManifestResourceStream(szExeName))
				{
					//Assign the stream to the cursor file
					this.m_CursorOpen = new Cursor(s);
				}
				szExeName = "ResLibrary.HandClosed.cur";

				using (Stream s = assembly.GetManifestResourceStream(szExeName))
				{
					// Assign the stream to the cursor file
					this.m_CursorClosed = new Cursor(s);
				}
			}
			catch (Exception ex)
			{
				DebugSystem.Trace(ex.ToString());
				if ( m_CursorOpen == null)
				{
					m_CursorOpen = Cursors.Default;
				}
				if ( m_CursorClosed == null)
				{
					m_CursorClosed = Cursors.Hand;
				}
			}
		}
		#region overwrite the standard behaviors

		public override void OnMouseDown(object sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender, e);
			m_AssociatedControl.Cursor = m_CursorClosed;
			
			// Zeroing the offset on press keeps a stale step from an earlier drag from being
			// applied again.
			m_ImageAlignmentSubject.MousePixelOffset.Set (new Point(0,0));
			m_ImageAlignmentSubject.MouseDown.Set (true);

			SubjectManager.Update();
			// Saved after the update, as the reference point for the first move's step.
			m_nStartPoint = new Point (e.X,e.Y);
		}
		public override void OnMouseUp(object sender, MouseEventArgs e)
		{
			base.OnMouseUp (sender, e);
			m_AssociatedControl.Cursor = m_CursorOpen;
			
			m_ImageAlignmentSubject.MousePixelOffset.Set (new Point(0,0));
			m_ImageAlignmentSubject.MouseDown.Set (false);

			SubjectManager.Update();
			
		}

		public override void OnMouseMove(object sender, MouseEventArgs e)
		{
			
			base.OnMouseMove (sender, e);
			if (e.Button == MouseButtons.Left)
			{
				Point currentPt = new Point (e.X,e.Y);
				Point move = new Point (currentPt.X - m_nStartPoint.X,
					currentPt.Y - m_nStartPoint.Y);

				m_ImageAlignmentSubject.MousePixelOffset.Set (move);
				SubjectManager.Update();

				// Advancing the reference makes each offset a step: a start at (10,10) and a move
				// to (13,8) publish (3,-2), and the next step is measured from (13,8).
				m_nStartPoint = currentPt;
			}
		}
		#endregion
		public class SubjectNode : SoftwarePatterns.SubjectNode
		{
			public ITSubjectEntry<Point> MousePixelOffset;
			public ITSubjectEntry<bool> MouseDown;

			public SubjectNode () : base ("DecoratorPixelShift")
			{
				InitializeEntries ();
			}
			
			private void InitializeEntries()
			{
				// Both entries start neutral: zero offset and button up.
				MousePixelOffset= m_Subject.CreateEntry<Point>("MousePixelOffset", new Point(0,0));
				MouseDown = m_Subject.CreateEntry<bool>("MouseDown", false);
			
			}
		}
	}
}
