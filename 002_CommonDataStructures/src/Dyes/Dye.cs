/*
 * Holds the descriptive data of one fluorescent dye and, optionally, its excitation and emission
 * curves as arrays of points. The public properties carry XmlSerializer attributes, so a
 * serializer writes the scalar values as attributes of a Dye element. GetExcitationIntensity and
 * GetEmissionIntensity both pass their curve to one private routine, which interpolates linearly
 * at a whole-number wavelength and gives 0 outside the curve.
 */
using System;

using System.Xml;
using System.Xml.Serialization;
using System.Drawing;

namespace	CommonDataStructures.Dyes
{
  [XmlRoot("Dye"), Serializable]
  public	class	Dye 
  {
    private int			m_Fluorochrome;
    private string m_Name;
    private string m_Fullname;
    private int			m_DisplayColour;
    private int			m_Excitation;
    private int			m_Emission;
    private string m_Cube;
    private string m_Comment;
    private int			m_Predefined;
    private string m_ContrastingMethod;
    private DateTime	m_Date;

    private PointF[]			m_excitationGraph;
    private PointF[]			m_emissionGraph;


    /// <summary>
    /// Expects graph sorted by ascending X. Returns 0 for a null or empty graph, or for a
    /// wavelength outside the first and last X, each truncated to int. The right index stops at the
    /// first point whose truncated X is not below wavelength; the left index then walks back past
    /// points above it. Example: X 500, 510, 520 with Y 0.2, 0.6, 1.0 and wavelength 505 give right
    /// 1 and left 0, so 0.2 + 0.4*5/10 = 0.4; wavelength 510 gives left = right = 1 and returns
    /// 0.6.
    /// </summary>
    private float GetIntensity(int wavelength, PointF[] graph)
    {
        float fIntens = 0.0f;

        if (graph != null && graph.Length > 0 &&
            wavelength >= (int)graph[0].X &&
            wavelength <= (int)graph[graph.Length - 1].X)
        {

            int iRightIdx = 0;

            for (; iRightIdx < graph.Length && (int)graph[iRightIdx].X < wavelength; iRightIdx++);

            int	iLeftIdx = iRightIdx;

            for (; iLeftIdx > 0 && (int)graph[iLeftIdx].X > wavelength; iLeftIdx--) ;

            if (iLeftIdx == iRightIdx)
            {
                fIntens = graph[iLeftIdx].Y;
            }
            else
            {
                // Left and right differ only when the right point's truncated X is above
                // wavelength and the left point's is not, so for a sorted graph the denominator is
                // never zero.
                fIntens = graph[iLeftIdx].Y + (graph[iRightIdx].Y - graph[iLeftIdx].Y) *
                    (wavelength - graph[iLeftIdx].X)/(graph[iRightIdx].X - graph[iLeftIdx].X);

            }
        }

        return fIntens;
    }


    #region constructor level

    /// <summary>
    /// Fills fixed default values and stamps the creation time from the local clock.
    /// </summary>
    public Dye()
	{
	    m_Fluorochrome		= 666;
	    m_Name				= "octarine";
	    m_Fullname			= "octarine";
	    m_DisplayColour		= 0;
	    m_Excitation		= 666;
	    m_Emission			= 666;
	    m_Cube				= "none";
	    m_Comment			= "";
	    m_Predefined		= 0;
	    m_ContrastingMethod	= "";
            m_Date = DateTime.Now;
	}

    public Dye(int fluorochrome, string name, string fullname, int displayColour, 
		int excitation, int emission, string cube, string comment,
        int predefined, string contrastingMethod)
	{
	    m_Fluorochrome		= fluorochrome;
	    m_Name				= name;
	    m_Fullname			= fullname;
	    m_DisplayColour		= displayColour;
	    m_Excitation		= excitation;
	    m_Emission			= emission;
	    m_Cube				= cube;
	    m_Comment			= comment;
	    m_Predefined		= predefined;
	    m_ContrastingMethod	= contrastingMethod;
            m_Date = DateTime.Now;
	}

    /// <summary>
    /// Unlike the other constructors, this one keeps the given date, which lets Clone preserve the
    /// original timestamp.
    /// </summary>
    public Dye(int fluorochrome, string name, string fullname, int displayColour,
               int excitation, int emission, string cube, string comment,
                int predefined, string contrastingMethod, DateTime date)
	{
	    m_Fluorochrome		= fluorochrome;
	    m_Name				= name;
	    m_Fullname			= fullname;
	    m_DisplayColour		= displayColour;
	    m_Excitation		= excitation;
	    m_Emission			= emission;
	    m_Cube				= cube;
	    m_Comment			= comment;
	    m_Predefined		= predefined;
	    m_ContrastingMethod	= contrastingMethod;
	m_Date				= date;
	}

        #endregion


        #region public properties

    [XmlAttribute("Name")]
    public	string		Name 
    { 
        get	{	return m_Name;	} 
        set	{	m_Name = value;	} 
    }

    [XmlAttribute("Fullname")]
    public	string		Fullname 
    { 
        get	{	return m_Fullname;	} 
        set	{	m_Fullname = value;	} 
    }

    [XmlAttribute("Excitation")]
    public	int		Excitation
    { 
        get	{	return m_Excitation;   } 
        set	{	m_Excitation = value;	} 
    }

    [XmlAttribute("Emission")]
    public	int		Emission
    { 
        get	{	return m_Emission;   } 
        set	{	m_Emission = value;	} 
    }

        [XmlAttribute("Predefined")]
        public	int		Predefined
        { 
            get	{	return	m_Predefined;  } 
            set	{	m_Predefined = value; } 
        }

        [XmlAttribute("Cube")]
        public	string		Cube
        { 
            get	{	return	m_Cube;  } 
            set	{	m_Cube = value; } 
        }

        [XmlAttribute("Comment")]
        public	string		Comment
        { 
            get	{	return	m_Comment;  } 
            set	{	m_Comment = value; } 
        }

        [XmlAttribute("ContrastingMethod")]
        public	string		ContrastingMethod
        { 
            get	{	return	m_ContrastingMethod;  } 
            set	{	m_ContrastingMethod = value; } 
        }

        [XmlAttribute("Date")]
        public	System.DateTime		Date
        { 
            get	{	return	m_Date;  } 
            set	{	m_Date = value; } 
        }

        /// <summary>
        /// Has no XmlAttribute, so XmlSerializer writes this array as a child element, not as an
        /// attribute. A null array means no curve, and its intensity lookups return 0.
        /// </summary>
        public PointF[] ExcitationGraph
        {
            get
            {
                return m_excitationGraph;
            }
            set
            {
                m_excitationGraph = value;
            }
        }

        public PointF[] EmissionGraph
        {
            get
            {
                return m_emissionGraph;
            }
            set
            {
                m_emissionGraph = value;
            }
        }

        #endregion

        public override string ToString ()
        {
            return Name;
        }

        /// <summary>
        /// The point arrays are copied. Because PointF is a value type, changing points in the copy
        /// leaves the original's curves untouched.
        /// </summary>
        public Dye Clone()
        {
            Dye copy = new Dye(0, Name, Fullname, 0, Excitation, Emission, Cube, Comment, Predefined, ContrastingMethod, Date);
            if(ExcitationGraph!=null)
                copy.ExcitationGraph = (PointF[])ExcitationGraph.Clone();
            if(EmissionGraph!=null)
                copy.EmissionGraph = (PointF[])EmissionGraph.Clone();

            return copy;
        }

        #region public

        /// <summary>
        /// Returns 0 when no emission graph is set or when the wavelength lies outside it.
        /// </summary>
        public float GetEmissionIntensity(int wavelength)
        {
            return GetIntensity(wavelength, EmissionGraph);
        }

        public float GetExcitationIntensity(int wavelength)
        {
            return GetIntensity(wavelength, ExcitationGraph);
        }

    #endregion




    }
}
