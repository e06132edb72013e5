/*
 * Routes the click, focus, resize, mouse, key and paint events of one Windows Forms control to
 * decorator objects. The constructor subscribes to the control's events. Decorators then join one
 * or more event sets through RegisterDecoratorWithEventSet, and each handler passes the event to
 * the decorators in the matching set. If a decorator has locked that event with LockEvents, only
 * that decorator is called. Decorators leave on Unregister or when they are disposed, and Dispose
 * detaches from the control and disposes every decorator handed over through AssumeOwnershipOf.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace Viewer
{
  /// <summary>
  /// A ViewerEventPRoxy class is conceptionally a replacement for the misdesigned .Net event concept
  /// </summary>
  public class ViewerEventProxy  
  {
    #region Member variables

    /// <summary>
    /// May be null, in which case no control events are subscribed or unsubscribed; Dispose sets it
    /// to null so that a second Dispose skips the disconnect.
    /// </summary>
    private Control m_AssociatedControl;

    /// <summary>
    /// Used for ownership management, e.g. disposal
    /// </summary>
    private ArrayList m_OwnedListeners = new ArrayList();

    /// <summary>
    /// A decorator which has locked an event to its exclusive use, is in this hash table listed.
    /// </summary>
    private Hashtable m_ExclusiveEventListeners = new Hashtable();

    /// <summary>
    /// Each decorator can register itself to one or more event sets, indirectly enabling its set of delegates.
    /// </summary>
    private Hashtable m_EventSetListeners = new Hashtable();

    /// <summary>
    ///	AllEventSetIDs
    /// </summary>
    private Array m_AllEventSetIDs = System.Enum.GetValues(typeof(EDecoratorEventSet));

	/// <summary>
	///	AllEventIDs
	/// </summary>
	private Array m_AllEventIDs = System.Enum.GetValues(typeof(EDecoratorEvent));
		#endregion Member variables

		#region Constructor

		/// <summary>
		/// Constructor. An instance of a ViewerEventProxy class always belongs to a particular control.
		/// </summary>
		/// <param name="associatedControl"></param>
		public ViewerEventProxy(Control associatedControl)
    {
      // Store the referenced object
      m_AssociatedControl = associatedControl;

      // Invoke the Connect method ...
      ConnectAssociatedControl();

      // Initialize the event listener hashtable
	  foreach (EDecoratorEventSet eventSetID in m_AllEventSetIDs)
      {
        // One list per enum value, so later lookups by any single set ID always find a list until
        // Dispose clears the table.
        m_EventSetListeners[eventSetID] = new ArrayList();
      }
    }

    /// <summary>
    /// Connects the events of the associated control.
    /// </summary>
    private void ConnectAssociatedControl()
    {
      if (m_AssociatedControl != null)
      {
        // Connect events ...
        m_AssociatedControl.Click += new EventHandler(OnClick);
        m_AssociatedControl.DoubleClick += new EventHandler(OnDoubleClick);
        m_AssociatedControl.Enter += new EventHandler(OnEnter);
        m_AssociatedControl.Leave += new EventHandler(OnLeave);
        m_AssociatedControl.Resize += new EventHandler(OnResize);
        m_AssociatedControl.MouseDown += new MouseEventHandler(OnMouseDown);
        m_AssociatedControl.MouseMove += new MouseEventHandler(OnMouseMove);
        m_AssociatedControl.MouseUp += new MouseEventHandler(OnMouseUp);
        m_AssociatedControl.KeyDown += new KeyEventHandler(OnKeyDown);
        m_AssociatedControl.KeyUp += new KeyEventHandler(OnKeyUp);

		// Only controls that implement this interface raise DecoratorPaint, and only
		// ViewerDisplayImage raises the two rectangle events below.
		if(m_AssociatedControl is IViewerDecoratable) 
          ((IViewerDecoratable)m_AssociatedControl).DecoratorPaint
            += new DecoratorPaintHandler(OnDecoratorPaint);

        if(m_AssociatedControl is ViewerDisplayImage)
        {
          ((ViewerDisplayImage)m_AssociatedControl).VisibleRectChanged
            += new VisibleRectChangedHandler(OnVisibleRectChanged);
          ((ViewerDisplayImage)m_AssociatedControl).VirtualRectChanged
            += new VirtualRectChangedHandler(OnVirtualRectChanged);
        }
      }
    }
    #endregion Constructor

    #region Disposal

    /// <summary>
    /// Detaches the Disposed handlers before disposing the owned decorators, because their Disposed
    /// events would otherwise call Unregister against set lists that have already been cleared and
    /// no longer exist in the table.
    /// </summary>
    public void Dispose()
    {
      // Unregister the disposed member variable from any event listener

      foreach(Viewer.Decorator.BDecorator decorator in m_ExclusiveEventListeners.Values)
        decorator.Disposed -= new EventHandler(OnDecoratorDisposed);
      // Emptying the tables here means any event that still arrives cannot reach a decorator that
      // is being torn down.
      m_ExclusiveEventListeners.Clear();

      foreach(ArrayList decorators in m_EventSetListeners.Values)
      {
        foreach(Viewer.Decorator.BDecorator decorator in decorators)
          decorator.Disposed -= new EventHandler(OnDecoratorDisposed);

        decorators.Clear();
      }
      m_EventSetListeners.Clear();

      // Disconnect events of the associated control
      DisconnectAssociatedControl();

      // Dispose any owned listeners
      foreach (Viewer.Decorator.BDecorator decorator in m_OwnedListeners)
      {
        // Owned decorators are disposed whether or not they were registered with any event set.
        decorator.Dispose();
      }
      m_OwnedListeners.Clear();
      m_ExclusiveEventListeners.Clear();

      // finally, dereference the associated control 
      m_AssociatedControl = null;
    }

    /// <summary>
    /// Disconnects the event handlers at the associated control
    /// </summary>
    private void DisconnectAssociatedControl()
    {
      if (m_AssociatedControl != null)
      {
        // Disconnect events ...
        m_AssociatedControl.Click -= new EventHandler(OnClick);
        // Removing a freshly created delegate works because delegates compare equal when they have
        // the same target and method.
        m_AssociatedControl.DoubleClick -= new EventHandler(OnDoubleClick);
        m_AssociatedControl.Enter -= new EventHandler(OnEnter);
        m_AssociatedControl.Leave -= new EventHandler(OnLeave);
        m_AssociatedControl.Resize -= new EventHandler(OnResize);
        m_AssociatedControl.MouseDown -= new MouseEventHandler(OnMouseDown);
        m_AssociatedControl.MouseMove -= new MouseEventHandler(OnMouseMove);
        m_AssociatedControl.MouseUp -= new MouseEventHandler(OnMouseUp);
        m_AssociatedControl.KeyDown -= new KeyEventHandler(OnKeyDown);
        m_AssociatedControl.KeyUp -= new KeyEventHandler(OnKeyUp);

        if(m_AssociatedControl is IViewerDecoratable) 
          ((IViewerDecoratable)m_AssociatedControl).DecoratorPaint
            -= new DecoratorPaintHandler(OnDecoratorPaint);

        if(m_AssociatedControl is ViewerDisplayImage)
        {
          ((ViewerDisplayImage)m_AssociatedControl).VisibleRectChanged
            -= new VisibleRectChangedHandler(OnVisibleRectChanged);
          ((ViewerDisplayImage)m_AssociatedControl).VirtualRectChanged
            -= new VirtualRectChangedHandler(OnVirtualRectChanged);
        }
      }
    }

    #endregion Disposal

    #region Decorator registration

    /*
     * Most decorators create their own brushes, pens and shurcuts (objects which dont 
     * have a disposal mechanism from .Net).
     * In order for these objects to be disposed, the ownership must be forwared to the
     * ViewerEventProxy owner object:
     */
    public void AssumeOwnershipOf(Viewer.Decorator.BDecorator decorator)
    {
      // Ownership only schedules disposal; it does not register the decorator for any event.
      m_OwnedListeners.Add(decorator);
    }

    public void RegisterDecoratorWithEventSet(Viewer.Decorator.BDecorator decorator, EDecoratorEventSet eventSetID)
    {
		// The set ID is treated as flags: the decorator joins every set whose bits overlap the
		// mask, so a mask of eMouse combined with eKeyboard adds it to both lists.
		foreach (EDecoratorEventSet iEventSetID in m_AllEventSetIDs)
		{
			// The cast to byte keeps only the low eight bits of the overlap before testing for
			// zero.
			if((byte)(eventSetID & iEventSetID) != 0)
			{
				// The Contains check keeps a decorator from being listed twice in the same set, so
				// it receives each event only once per set.
				if(!(((ArrayList)(m_EventSetListeners[iEventSetID])).Contains(decorator)))
				{
					((ArrayList)(m_EventSetListeners[iEventSetID])).Add(decorator);
					// A Disposed handler is attached for each set the decorator is newly added to.
					decorator.Disposed += new EventHandler(OnDecoratorDisposed);
				}
			}
		}
    }

    /// <summary>
    /// Removing a decorator that is not registered has no effect on the lists. Any event the
    /// decorator has locked is released.
    /// </summary>
    public void Unregister(Viewer.Decorator.BDecorator decorator)
    {
      // Removing from all lists, not only the ones the decorator joined, lets callers unregister
      // without remembering which sets were used.
      foreach (EDecoratorEventSet iEventSetID in m_AllEventSetIDs)
        ((ArrayList)(m_EventSetListeners[iEventSetID])).Remove(decorator);

      decorator.Disposed -= new EventHandler(OnDecoratorDisposed);
      // Releasing locks here means an unregistered decorator cannot keep receiving events through
      // an exclusive lock.
      UnlockEvents(decorator);
    }

    /*
     * Decorators may exclusively lock an event to deliver it only to itself:
     */
    public void LockEvents(EDecoratorEvent eventIDs, Viewer.Decorator.BDecorator decorator)
    {
		// Each event bit in the mask is mapped to this decorator, replacing any decorator that
		// held the lock before, so the last caller wins.
		foreach (EDecoratorEvent iEventID in m_AllEventIDs)
		{
			// The cast to short keeps only the low sixteen bits of the overlap before testing for
			// zero.
			if((short)(eventIDs & iEventID) != 0)
			{
				m_ExclusiveEventListeners[iEventID] = decorator;
			}
		}
    }

    public void UnlockEvents(Viewer.Decorator.BDecorator decorator)
    {
      // Keys are collected first and removed afterwards because changing a Hashtable while
      // enumerating its keys throws an exception.
      ArrayList removeKeyList = new ArrayList();
	  foreach (EDecoratorEvent eventID in m_ExclusiveEventListeners.Keys)
	  {
		  if(m_ExclusiveEventListeners[eventID] == decorator)
		  {
			  removeKeyList.Add(eventID);
		  }
	  }

	  foreach(EDecoratorEvent keyToRemove in removeKeyList)
	  {
		  m_ExclusiveEventListeners.Remove(keyToRemove);
	  }
    }

    #endregion Decorator registration

    #region Control event handling

    /// <summary>
    /// An exclusive lock on the specific event wins over the shared set, and the lock holder is
    /// called even if it never joined that set.
    /// </summary>
    private ArrayList GetRelevantListeners(EDecoratorEvent eventID, EDecoratorEventSet eventSetID)
    {
      ArrayList relevantListeners = null;
      // Exclusive event handling... (locked by one listener)
      if(m_ExclusiveEventListeners.Contains(eventID))
      {
        relevantListeners = new ArrayList();
        relevantListeners.Add(m_ExclusiveEventListeners[eventID]);
      }
      else  
      { // Shared event handling ....
        // A copy is returned so that a decorator can register or unregister during dispatch
        // without invalidating the loop that is enumerating the list.
        relevantListeners = (ArrayList)((ArrayList)(m_EventSetListeners[eventSetID])).Clone();
      }

      return relevantListeners;
    }

    protected void OnClick(object sender, EventArgs e)
    {
      // Click, double-click and the three mouse button and move events all use the mouse set, so
      // one registration with eMouse covers them all.
      ArrayList relevantListeners = GetRelevantListeners(EDecoratorEvent.eClick, EDecoratorEventSet.eMouse);

      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) listener.OnClick(sender, e);
    }

    protected void OnDoubleClick(object sender, EventArgs e)
    {
      ArrayList relevantListeners = GetRelevantListeners(
        EDecoratorEvent.eDoubleClick, EDecoratorEventSet.eMouse);
      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) listener.OnDoubleClick(sender, e);
    }

    protected void OnEnter(object sender, EventArgs e)
    {
      // Enter and Leave share the focus set.
      ArrayList relevantListeners = GetRelevantListeners(EDecoratorEvent.eEnter, EDecoratorEventSet.eFocus);
      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) listener.OnEnter(sender, e);
    }

    protected void OnLeave(object sender, EventArgs e)
    {
      ArrayList relevantListeners = GetRelevantListeners(EDecoratorEvent.eLeave, EDecoratorEventSet.eFocus);
      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) listener.OnLeave(sender, e);
    }

    protected void OnResize(object sender, EventArgs e)
    {
      // Resize, decorator painting and both rectangle changes all fall under the painting set.
      ArrayList relevantListeners = GetRelevantListeners(EDecoratorEvent.eResize, EDecoratorEventSet.ePainting);
      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) listener.OnResize(sender, e);
    }

    protected void OnDecoratorPaint(object sender, Graphics g)
    {
      ArrayList relevantListeners = GetRelevantListeners(EDecoratorEvent.eDecoratorPaint,
        EDecoratorEventSet.ePainting);

      // All painting decorators draw on the same Graphics object, in the order in which they
      // registered.
      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) listener.OnDecoratorPaint(sender, g);
    }

    protected void OnMouseDown(object sender, MouseEventArgs e)
    {
      ArrayList relevantListeners = GetRelevantListeners(EDecoratorEvent.eMouseDown, EDecoratorEventSet.eMouse);
      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) listener.OnMouseDown(sender, e);
    }

    protected void OnMouseMove(object sender, MouseEventArgs e)
    {
      ArrayList relevantListeners = GetRelevantListeners(EDecoratorEvent.eMouseMove, EDecoratorEventSet.eMouse);
      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) listener.OnMouseMove(sender, e);
    }

    protected void OnMouseUp(object sender, MouseEventArgs e)
    {
      ArrayList relevantListeners = GetRelevantListeners(EDecoratorEvent.eMouseUp, EDecoratorEventSet.eMouse);
      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) listener.OnMouseUp(sender, e);

		// A right-button release additionally rebuilds and shows the control's context menu, after
		// the ordinary MouseUp dispatch has finished.
		if(e.Button == MouseButtons.Right && m_AssociatedControl is IViewerContextMenuOwner)
		{ // Show context menu:
			// The listeners that fill the menu come from the mouse set, or are the single
			// decorator that locked the context-menu event.
			relevantListeners = GetRelevantListeners(EDecoratorEvent.eContextMenu, EDecoratorEventSet.eMouse);

			VelmeTro.GUI.RALVONOContextMenu menu = (m_AssociatedControl as IViewerContextMenuOwner).CustomContextMenu;
			// Commands from the previous menu are disposed and cleared, so every decorator starts
			// from an empty menu on each right click.
			foreach(VelmeTro.SubControls.MenuCommand menuComand in menu.MenuCommands)
				menuComand.Dispose();
			menu.MenuCommands.Clear();

			foreach(Viewer.Decorator.BDecorator listener in relevantListeners)
				listener.FillContextMenu(menu);

			// The menu is shown only if a decorator added something; the screen cursor position is
			// converted to control coordinates for Show.
			if(menu.MenuCommands.Count > 0)
				menu.Show(m_AssociatedControl, m_AssociatedControl.PointToClient(Control.MousePosition));
		}
    }

    protected void OnKeyDown(object sender, KeyEventArgs e)
    {
      // KeyDown and KeyUp are handled alike and use the keyboard set.
      ArrayList relevantListeners = GetRelevantListeners(EDecoratorEvent.eKeyDown, EDecoratorEventSet.eKeyboard);
      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) listener.OnKeyDown(sender, e);
    }

    protected void OnKeyUp(object sender, KeyEventArgs e)
    {
      ArrayList relevantListeners = GetRelevantListeners(EDecoratorEvent.eKeyUp, EDecoratorEventSet.eKeyboard);
      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) listener.OnKeyUp(sender, e);
    }

    protected void OnVisibleRectChanged(object sender, Rectangle visibleRect)
    {
      // Both rectangle handlers exist only for ViewerDisplayImage controls and pass the new
      // rectangle on unchanged.
      ArrayList relevantListeners = GetRelevantListeners(EDecoratorEvent.eVisibleRectChanged,
                                                         EDecoratorEventSet.ePainting);
      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) 
        listener.OnVisibleRectChanged(sender, visibleRect);
    }

    protected void OnVirtualRectChanged(object sender, System.Drawing.Rectangle virtualRect)
    {
      ArrayList relevantListeners = GetRelevantListeners(EDecoratorEvent.eVirtualRectChanged,
        EDecoratorEventSet.ePainting);
      foreach(Viewer.Decorator.BDecorator listener in relevantListeners) 
        listener.OnVirtualRectChanged(sender, virtualRect);
    }

    #endregion Control event handling

    #region Decorator callbacks

    /// <summary>
    /// Runs when a registered decorator is disposed, so a disposed decorator is removed from every
    /// list and loses its locks before any later event can reach it.
    /// </summary>
    private void OnDecoratorDisposed(object sender, EventArgs e)
    {
      Unregister((Viewer.Decorator.BDecorator)sender);
      UnlockEvents((Viewer.Decorator.BDecorator)sender);
    }

    #endregion Decorator callbacks
	}
}
