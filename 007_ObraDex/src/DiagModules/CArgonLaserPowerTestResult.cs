/*
 * Holds the outcome of one laser power test as plain data: a name, then pairs of an "in range"
 * flag and a raw integer for the offset, the ADC reading at 0V, the ADC reading at 330V and the
 * LED value, plus two flags for the detector kind. Nothing in this class checks a flag against its
 * value, so whoever sets the value must also set the matching flag.
 */
namespace ObraDex.DiagModules
{
	internal class CArgonLaserPowerTestResult
	{
		#region members
		private string	m_sName;
		private bool	m_bOffsetinRange;
		private int		m_nOffset;
		private bool	m_bADC0VinRange;
		private int		m_nADCValue0V;
		private bool	m_bADC330VinRange;
		private int		m_nADCValue330V;
		private bool	m_bLEDinRange;
		private int		m_nLEDValue;
		private bool	m_bIsFLIMDetector;
		private bool	m_bIsAPDDetector;


		public bool bIsAPDDetector
		{
			get{return this.m_bIsAPDDetector;}
			set{this.m_bIsAPDDetector = value;}
		}

		public bool bIsFLIMDetector
		{
			get{return this.m_bIsFLIMDetector;}
			set{this.m_bIsFLIMDetector = value;}
		}

		public string sName
		{
			get			{ return this.m_sName; }
			set			{ this.m_sName = value; }
		}
		public bool bOffsetinRange
		{
			get			{ return this.m_bOffsetinRange; }
			set			{ this.m_bOffsetinRange = value; }
		}
		public int nOffset
		{
			get			{ return this.m_nOffset; }
			set			{ this.m_nOffset = value; }
		}
		public bool bADC0VinRange
		{
			get			{ return this.m_bADC0VinRange; }
			set			{ this.m_bADC0VinRange = value; }
		}
		public int nADCValue0V
		{
			get			{ return this.m_nADCValue0V; }
			set			{ this.m_nADCValue0V = value; }
		}
		public int nADCValue330V
		{
			get			{ return this.m_nADCValue330V; }
			set			{ this.m_nADCValue330V = value; }
		}
		public bool bADC330VinRange
		{
			get			{ return this.m_bADC330VinRange; }
			set			{ this.m_bADC330VinRange = value; }
		}
		public bool bLEDinRange
		{
			get			{ return this.m_bLEDinRange; }
			set			{ this.m_bLEDinRange = value; }
		}
		public int nLEDValue
		{
			get			{ return this.m_nLEDValue; }
			set			{ this.m_nLEDValue = value; }
		}
		#endregion members
    
		public CArgonLaserPowerTestResult(string sName)
		{
			// Every flag starts false and every value starts at zero, so a result that has not
			// been filled in reads as out of range rather than as passed.
			this.m_sName					= sName;
			this.m_bOffsetinRange			= false;
			this.m_nOffset					= 0;
			this.m_bADC0VinRange			= false;
			this.m_nADCValue0V				= 0;
			this.m_bADC330VinRange			= false;
			this.m_nADCValue330V			= 0;
			this.m_bLEDinRange				= false;
			this.m_nLEDValue				= 0;
			this.m_bIsFLIMDetector			= false;
			this.m_bIsAPDDetector			= false;
		}
	}
}
