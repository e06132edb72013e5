/*
 * A chart view that holds a list of chart items, draws them and converts between world and screen
 * coordinates through its shared scale transform, using linear or base-ten log mapping per axis.
 * Adding or removing an item notifies subscribers. Before each draw the view copies its marker,
 * discrete-value and axis-scaling settings onto every line graph. Autoscaling merges the bounds of
 * all items that offer autoscale data and rounds each axis to tidy limits. Callers can then feed
 * those limits back into the transform.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using CommonDataStructures;

namespace ChartControl
{
  /// <summary>
  /// Starts with linear scaling on all three axes and a fresh scale transform whose limits feed the
  /// no-autoscale fallback in GetAutoScaleParameters.
  /// </summary>
  public class ChartView : CompositeGraphicsObject
  {
    public ChartView()
    {
      m_TheTransform = new ScaleTransform();
      m_eXScaling = EScalingType.Linear;
      m_eYScaling = EScalingType.Linear;
      m_eZScaling = EScalingType.Linear;
    }

    /// <summary>
    /// Returns true when any item implements ILineGraph, but only items that are actually LineGraph
    /// instances receive the settings, so other ILineGraph types count without being changed.
    /// </summary>
    public bool SetLineGraphProperties()
    {
      bool bRes = false;
      int Count = m_GraphicsObjList.Count;
      for(int i=0; i<Count; i++)
      {
        object TheOne = m_GraphicsObjList[i];
        if(TheOne is ILineGraph)
        {
          bRes = true;
          
          ILineGraph LG = (ILineGraph)TheOne;
          LineGraph ThisLineGraph = LG as LineGraph;
          
          if(ThisLineGraph != null)
          {
            ThisLineGraph.ShowDataMarkers = ShowLineGraphPoints;
            ThisLineGraph.DrawDiscreteValues = DrawDiscreteValues;
            ThisLineGraph.XScaling = XScaling;
            ThisLineGraph.YScaling = YScaling;
            ThisLineGraph.ZScaling = ZScaling;
          }
        }
      }
      return bRes;
    }

    /// <summary>
    /// The item is registered as a child before it enters the list, and the line-graph event fires
    /// before the general added event. The returned value is whatever the list's Add yields, not a
    /// recomputed count.
    /// </summary>
    public int AddObject(ChartGraphicsObjectBase NewOne)
    {
      SetChild(NewOne);
      int Count = m_GraphicsObjList.Add(NewOne);
      if(NewOne is ILineGraph)
      {
	if(EventLineGraphAdded != null) EventLineGraphAdded(this, new EventArgs());	  
      }
      if(EventGraphicsObjectAdded != null)
      {
	EventGraphicsObjectAdded(this, NewOne);
      }
      return Count;
    }

    /// <summary>
    /// Events fire and the remaining count is returned even when the item was not in the list,
    /// since the result of Remove is not checked.
    /// </summary>
    public int RemoveObject(ChartGraphicsObjectBase ThisOne)
    {
      m_GraphicsObjList.Remove(ThisOne);
      ReleaseChild(ThisOne);
      int Count = m_GraphicsObjList.Count;
      if(ThisOne is ILineGraph)
      {
	if(EventLineGraphRemoved != null) EventLineGraphRemoved(this, new EventArgs());	  
      }
      if(EventGraphicsObjectRemoved != null)
      {
	EventGraphicsObjectRemoved(this, ThisOne);
      }
      return Count;
    }

    public bool IsContained(ChartGraphicsObjectBase ThisOne)
    {
      return m_GraphicsObjList.Contains(ThisOne);
    }

    public bool ContainsLineGraph
    {
      get
      {
	bool bRes=false;
	foreach(ChartGraphicsObjectBase ThisOne in m_GraphicsObjList)
	{
	  if(ThisOne is ILineGraph)
	  {
	    bRes = true;
	    break;
	  }
	}
	return bRes;
      }
    }

    #region AutoScale

    /// <summary>
    /// Returns false, leaving every ref argument untouched, when the merged items have no valid Y
    /// bounds. When no item offers autoscale data it instead pulls each limit inward by half its
    /// own magnitude from the transform, e.g. xmin -10 becomes -5 and xmax 10 becomes 5.
    /// </summary>
    public bool GetAutoScaleParameters(ref double xmin, ref double xmax,
				       ref double ymin, ref double ymax,
				       ref double zmin, ref double zmax)
    {
      bool bRes = true;
      if(HasAutoScaleProperties() == false)
      {
	xmin = m_TheTransform.m_xmin;
	xmin += Math.Abs(0.5*xmin);
	xmax = m_TheTransform.m_xmax;
	xmax -= Math.Abs(0.5*xmax);
	ymin = m_TheTransform.m_ymin;
	ymin += Math.Abs(0.5*ymin);
	ymax = m_TheTransform.m_ymax;
	ymax -= Math.Abs(0.5*ymax);
	zmin = m_TheTransform.m_zmin;
	zmin += Math.Abs(0.5*zmin);
	zmax = m_TheTransform.m_zmax;
	zmax -= Math.Abs(0.5*zmax);
	return bRes;
      }
      double erg=0.0;
      int VZ = 1;

      XYZBounds TheBounds = this.GetBounds();
      bool bRes2 = TheBounds.HasValidYBounds();
      if(bRes2 == false)
      {
	bRes = false;
	return bRes;
      }

      xmin = TheBounds.XBounds.Min;
      xmax = TheBounds.XBounds.Max;
      ymin = TheBounds.YBounds.Min;
      ymax = TheBounds.YBounds.Max;
      zmin = TheBounds.ZBounds.Min;
      zmax = TheBounds.ZBounds.Max;

      // Linear X rounds outward to a step two decades below the span. For a span of 37, Log10 is
      // 1.57, and rounding 2.07 gives 2, so Digits becomes 0 and 3.2..40.2 becomes 3..41. A span
      // of 0.05 gives Digits -4, a step of 0.0001. A span of exactly 1 rounds 0.5 to even 0, so
      // Digits stays 0 and is not reduced.
      if(this.XScaling == EScalingType.Linear)
      {
	// Equal limits get a tiny nudge. If the nudge is lost to rounding on large values, the axis
	// falls back to 0..1e-11.
	if(xmin == xmax)
	{
	  xmax = xmin +1.0E-11;
	  if(xmin == xmax)
	  {
	    xmin = 0.0;
	    xmax = 1.0E-11;
	  }
	}
	else
	{
	  double erg2 = 1.0;
	  double diff = Math.Abs(xmax-xmin);
	  double Digits = Math.Log10(diff);
	  // Log10 of a zero span is negative infinity, so the range falls back to 0..1e-11, as it does
	  // above when the equal-limit nudge is lost in rounding.
	  if(double.IsInfinity(Digits))
	  {
	    xmin = 0.0;
	    xmax = 1.0E-11;
	    Digits = 1;
	  }
	  if(Digits < 0.0)
	  {
	    erg2 = -1.0;
	  }
	  Digits = Math.Abs(Digits);
	  Digits = Math.Round(Digits+0.5,0);
	  Digits *= erg2;
	  if(Digits != 0.0)
	  {
	    Digits -= 2.0;
	  }
	  xmin *= Math.Pow(10,-Digits);
	  xmin = Math.Floor(xmin);
	  xmin *= Math.Pow(10, Digits);
	  xmax *= Math.Pow(10,-Digits);
	  xmax = Math.Ceiling(xmax);
	  xmax *= Math.Pow(10, Digits);
	}
      }
      else if(XScaling == EScalingType.LogTen)
      {
	// Log X first keeps three significant figures of each nonzero limit, e.g. 0.03472 becomes
	// 0.0347, and keeps its sign through VZ.
	if(xmin != 0.0)
	{
	  if(xmin < 0.0)
	  {
	    VZ = -1;
	  }
	  xmin = Math.Abs(xmin);
	  erg = Math.Floor(Math.Log10(xmin));
	  xmin = xmin * Math.Pow(10,-erg);
	  xmin = Math.Round(xmin, 2);
	  xmin = xmin*(Math.Pow(10,erg)*VZ);
	}
	if(xmax != 0.0)
	{
	  VZ = 1;
	  if(xmax<0.0)
	  {
	    VZ = -1;
	  }
	  xmax=Math.Abs(xmax);
	  erg=Math.Floor(Math.Log10(xmax));
	  xmax = xmax*Math.Pow(10, -erg); 
	  xmax = Math.Round(xmax,2);
	  xmax = xmax*(Math.Pow(10,erg)*VZ);
	}
	// When both limits are positive they snap outward to whole decades, e.g. 0.0347..520 becomes
	// 0.01..1000.
	if(xmin > 0.0 && xmax > 0.0)
	{
	  double ergx = Math.Log10(xmax);
	  double ergn = Math.Log10(xmin);
	  ergx = Math.Ceiling(ergx);
	  ergn = Math.Floor(ergn);
	  xmax =  Math.Pow(10,ergx);
	  xmin =  Math.Pow(10,ergn);
	}
      }


      // now the ymin, ymax
      if(YScaling == EScalingType.Linear)
      {
	// Equal Y limits widen by 1% each way, e.g. 50 becomes 49.5..50.5. A zero value stays zero, so
	// the span is zero and the infinity branch below sets 0..10.
	if(ymin == ymax)
	{
	  ymax = ymax + Math.Abs(ymax) * 0.01;
	  ymin = ymin - Math.Abs(ymin) * 0.01;
	}
	double erg2 = 1.0;
	double diff = Math.Abs(ymax-ymin);
	double Digits = Math.Log10(diff);
	if(double.IsInfinity(Digits))
	{
	  ymin = 0.0;
	  ymax = 10;
	  Digits = 1;
	}
	if(Digits < 0.0)
	{
	  erg2 = -1.0;
	}
	Digits = Math.Abs(Digits);
	Digits = Math.Round(Digits+0.5,0);
	Digits *= erg2;
	if(Digits != 0.0)
	{
	  Digits -= 2.0;
	}
	// Unlike X and Z, linear Y is not rounded. It only gets headroom on top, e.g. 0..10 becomes
	// 0..10.5.
	double GS = Math.Abs(ymax-ymin)*AutoScaleYExtraSpace;
	ymax = ymax + GS;
      }
      else if(YScaling == EScalingType.LogTen)
      {
	// A zero Y minimum becomes 0.1 so that it has a finite logarithm on a log axis.
	if(ymin != 0.0)
	{
	  VZ = 1;
	  if(ymin<0.0)
	  {
	    VZ = -1;
	  }
	  ymin=Math.Abs(ymin);
	  erg=Math.Floor(Math.Log10(ymin));
	  ymin = ymin * Math.Pow(10,-erg);
	  ymin = Math.Round(ymin,2);
	  ymin = ymin*(Math.Pow(10,erg)*VZ);
	}
	else
	{
	  ymin = 0.1;
	}
	if(ymax != 0.0)
	{
	  VZ = 1;
	  if(ymax<0.0)
	  {	      
	    VZ = -1;
	  }
	  ymax=Math.Abs(ymax);
	  erg=Math.Floor(Math.Log10(ymax));
	  ymax = ymax*Math.Pow(10, -erg); 
	  ymax = Math.Round(ymax,2);	      
	  ymax = ymax*(Math.Pow(10,erg)*VZ);
	}
	// Both Y limits snap to decades whenever the maximum is positive; the minimum's sign is not
	// checked here.
	if(ymax > 0.0)
	{
	  double ergx = Math.Log10(ymax);
	  double ergn = Math.Log10(ymin);
	  ergx = Math.Ceiling(ergx);
	  ergn = Math.Floor(ergn);
	  ymax = Math.Pow(10,ergx);
	  ymin = Math.Pow(10,ergn);
}
      }

      if(ZScaling == EScalingType.Linear)
      {
	// Equal Z limits raise only the maximum by 0.1%. A zero value gives a zero span and the 0..10
	// fallback. There Digits 1 rounds 1.5 to even 2, leaving Digits 0, so the limits are rounded
	// to whole numbers.
	if(zmin == zmax)
	{
	  zmax = zmax + Math.Abs(zmax) * 0.001;
	}
	double erg2 = 1.0;
	double diff = Math.Abs(zmax-zmin);
	double Digits = Math.Log10(diff);
	if(double.IsInfinity(Digits))
	{
	  zmin = 0.0;
	  zmax = 10;
	  Digits = 1;
	}
	if(Digits < 0.0)
	{
	  erg2 = -1.0;
	}
	Digits = Math.Abs(Digits);
	Digits = Math.Round(Digits+0.5,0);
	Digits *= erg2;
	if(Digits != 0.0)
	{
	  Digits -= 2.0;
	}
	zmin *= Math.Pow(10,-Digits);
	zmin = Math.Floor(zmin);
	zmin *= Math.Pow(10, Digits);
	zmax *= Math.Pow(10,-Digits);
	zmax = Math.Ceiling(zmax);
	zmax *= Math.Pow(10, Digits);
      }
      return bRes;
    }

    /// <summary>
    /// Widens the caller's limits to the union with this view's autoscale limits. If
    /// GetAutoScaleParameters fails, the temporaries keep the inputs, so nothing changes.
    /// </summary>
    public void UpdateAutoScaleMinMaxParameters(ref double xmin, ref double xmax,
						ref double ymin, ref double ymax,
						ref double zmin, ref double zmax)
    {
      double TmpXMin = xmin;
      double TmpXMax = xmax;
      double TmpYMin = ymin;
      double TmpYMax = ymax;
      double TmpZMin = zmin;
      double TmpZMax = zmax;

      this.GetAutoScaleParameters(ref TmpXMin, ref TmpXMax, ref TmpYMin, ref TmpYMax, 
				  ref TmpZMin, ref TmpZMax);
      xmin = Math.Min(xmin, TmpXMin);
      xmax = Math.Max(xmax, TmpXMax);
      ymin = Math.Min(ymin, TmpYMin);
      ymax = Math.Max(ymax, TmpYMax);
      zmin = Math.Min(zmin, TmpZMin);
      zmax = Math.Max(zmax, TmpZMax);    
    }

    #endregion
    #region ScaleterScreenToWorld

    /// <summary>
    /// This and the following conversions pick the transform method matching the axis scaling. Any
    /// scaling value other than Linear or LogTen yields 0.0.
    /// </summary>
    public double ScaleWorldToScreen_X(double Xw)
    {
      double Xs = 0.0;
      if(XScaling == EScalingType.Linear)
      {
	Xs = m_TheTransform.TransWorldToScreen_X(Xw);
      }
      if(XScaling == EScalingType.LogTen)
      {
	Xs = m_TheTransform.TransLogWorldToScreen_X(Xw);
      }
      return Xs;
    }

    public double ScaleWorldToScreen_Y(double Yw)
    {
      double Ys=0.0;
      if(YScaling == EScalingType.Linear)
      {
	Ys = m_TheTransform.TransWorldToScreen_Y(Yw);
      }
      if(YScaling == EScalingType.LogTen)
      {
	Ys = m_TheTransform.TransLogWorldToScreen_Y(Yw);
      }
      return Ys;
    }

    
    public double ScaleScreenToWorld_X(float Xs)
    {
      double Xw=0.0;
      if(XScaling == EScalingType.Linear)
      {
	Xw = m_TheTransform.TransScreenToWorld_X(Xs);
      }
      if(XScaling == EScalingType.LogTen)
      {
	Xw = m_TheTransform.TransLogScreenToWorld_X(Xs);
      }
      return Xw;
    }

    public double ScaleScreenToWorld_Y(float Ys)
    {
      double Yw=0.0;
      if(YScaling == EScalingType.Linear)
      {
	Yw = m_TheTransform.TransScreenToWorld_Y(Ys);
      }
      if(YScaling == EScalingType.LogTen)
      {
	Yw = m_TheTransform.TransLogScreenToWorld_Y(Ys);
      }
      return Yw;
    }

    /// <summary>
    /// Converts a world length, not a position, so no axis origin is involved.
    /// </summary>
    public double ScaleWorldToScreenLength_DX(double dXw)
    {
      double Xs = 0.0;
      if(XScaling == EScalingType.Linear)
      {
	Xs = m_TheTransform.TransWorldToScreenLenght_DX(dXw);
      }
      if(XScaling == EScalingType.LogTen)
      {
	Xs = m_TheTransform.TransLogWorldToScreenLenght_DX(dXw);
      }
      return Xs;
    }

    public double ScaleWorldToScreenLength_DY(double dYw)
    {
      double Ys=0.0;
      if(YScaling == EScalingType.Linear)
      {
	Ys = m_TheTransform.TransWorldToScreenLenght_DY(dYw);
      }
      if(YScaling == EScalingType.LogTen)
      {
	Ys = m_TheTransform.TransLogWorldToScreenLenght_DY(dYw);
      }
      return Ys;
    }
    
    public double ScaleScreenToWorldLength_DX(float dXs)
    {
      double Xw=0.0;
      if(XScaling == EScalingType.Linear)
      {
	Xw = m_TheTransform.TransScreenToWorldLenght_DX(dXs);
      }
      if(XScaling == EScalingType.LogTen)
      {
	Xw = m_TheTransform.TransLogScreenToWorldLenght_DX(dXs);
      }
      return Xw;
    }


    public double ScaleScreenToWorldLength_DY(float dYs)
    {
      double Yw=0.0;
      if(YScaling == EScalingType.Linear)
      {
	Yw = m_TheTransform.TransScreenToWorldLenght_DY(dYs);
      }
      if(YScaling == EScalingType.LogTen)
      {
	Yw = m_TheTransform.TransLogScreenToWorldLenght_DY(dYs);
      }
      return Yw;
    }

    #endregion
    #region CompositeGraphicsObject Overrides

    /// <summary>
    /// Line graphs receive the current view settings before anything is drawn. Every list entry
    /// must be a ChartItem or the cast throws. A missing transform skips drawing entirely.
    /// </summary>
    public override void Draw(System.Drawing.Graphics grfx)
    {
      if(m_TheTransform == null)
      {
	return;
      }
      RectangleF Rect = m_TheTransform.ChartArea;
      int Count = m_GraphicsObjList.Count;
      SetLineGraphProperties();
      for(int i=0; i<Count; i++)
      {
        ChartItem TheOne = (ChartItem)(m_GraphicsObjList[i]);
        // move the range control to the end so that the range lines will be displayed over the lines
        if(TheOne is RangeControl)  continue;
        TheOne.Draw(grfx);
      }
      // now draw all range controlers
      for(int i = 0; i<Count; i++)
      {
        ChartItem TheOne = (ChartItem)(m_GraphicsObjList[i]);
        // move the range controller to the end so that the range lines will be displayed over the lines
        if(!(TheOne is RangeControl))  continue;
        TheOne.Draw(grfx);
      }
    }

    /// <summary>
    /// The first item with autoscale properties and valid data supplies the starting bounds, and
    /// CheckBounds merges each later one. With no such item, a default XYZBounds is returned.
    /// </summary>
    public override XYZBounds GetBounds()
    {
      XYZBounds Res = new XYZBounds();
      bool AtStart = true;
      foreach(ChartItem TheOne in m_GraphicsObjList)
      {
        if(TheOne.HasAutoScaleProperties() && TheOne.ValidData)
        {
	  XYZBounds TmpBound = TheOne.GetBounds();
	  if(AtStart)
	  {
	    Res = TmpBound;
	    AtStart = false;
	  }
	  else
	  {
	    Res.CheckBounds(TmpBound);
	  }
        }
      }
      return Res;
    }

    /// <summary>
    /// True if at least one item offers autoscale properties. Every item is still visited and cast
    /// to ChartItem.
    /// </summary>
    public override bool HasAutoScaleProperties()
    {
      bool Res=false;
      int Count = m_GraphicsObjList.Count;
      for(int i=0; i<Count; i++)
      {
        ChartItem TheOne = (ChartItem) (m_GraphicsObjList[i]);
        Res = Res || TheOne.HasAutoScaleProperties();
      }
      return Res;
    }

    #endregion
    #region Properties

    public bool ShowLineGraphPoints
    {
      get
      {
	return m_ShowLineGraphPoints;
      }
      set
      {
	m_ShowLineGraphPoints = value;
      }
    }

    public bool DrawDiscreteValues
    {
      get
      {
	return m_DrawDiscreteValues;
      }
      set
      {
	m_DrawDiscreteValues = value;
      }
    }

    public EScalingType XScaling
    {
      set
      {
	m_eXScaling = value;
      }
      get
      {
	return m_eXScaling;
      }
    }

    public EScalingType YScaling
    {
      set
      {
	m_eYScaling = value;
      }
      get
      {
	return m_eYScaling;
      }
    }

    public EScalingType ZScaling
    {
      set
      {
	m_eZScaling = value;
      }
      get
      {
	return m_eZScaling;
      }
    }
    
    public Color GridColor
    {
      set
      {
	m_GridColor = value;
      }
      get
      {
	return m_GridColor;
      }
    }

    public Color BackColor
    {
      set
      {
	m_BackColor = value;
      }
      get
      {
	return m_BackColor;
      }
    }
    
    /// <summary>
    /// The setter discards its value and the getter always returns true.
    /// </summary>
    public bool ShowDescText
    {
      set
      {
      }
      get
      {
	return true;
      }
    }

    public Font FontDescText
    {
      set
      {
	m_FontDescText = value;
      }
      get
      {
	return m_FontDescText;
      }
    }

    #endregion
    #region Members

    // Color
    private Color m_BackColor;
    private Color m_GridColor;

    // Font
    private Font m_FontDescText;

    // data seting
    private bool m_ShowLineGraphPoints;
    private bool m_DrawDiscreteValues;
    
    // Axis Scaling
    private EScalingType m_eXScaling; // linear or log
    private EScalingType m_eYScaling;
    private EScalingType m_eZScaling;

    // LineGraph Added to ChartView
    public event EventHandler EventLineGraphAdded;
    // LineGraph Removed from ChartView
    public event EventHandler EventLineGraphRemoved;
    // Added to ChartView
    public delegate void EventGraphicsObjectListChanged(object sender, ChartGraphicsObjectBase GraphicsObject);
    public event EventGraphicsObjectListChanged EventGraphicsObjectAdded;
    // Removed from ChartView
    public event EventGraphicsObjectListChanged EventGraphicsObjectRemoved;
    /// <summary>
    /// Fraction of the linear Y span added above the maximum during autoscaling.
    /// </summary>
    private const double AutoScaleYExtraSpace=0.05;
    #endregion
  }
}
