/*
 * Restricts a text box to numeric input of the kind chosen by InputType, checking it at three
 * points. OnKeyPress refuses single keystrokes that would break the format by setting Handled.
 * OnTextChanged parses the whole text after each change and rolls it back to the last accepted
 * value on failure. OnTextSubmitted, hooked to the base class's TextSubmitted event, turns empty
 * or unparseable text into "0". The decimal separator and minus sign come from the current
 * culture, and DecimalPlacesAllowed caps the digits after the separator when it is above zero.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace VelmeTro.GUI
{
	/// <summary>
	/// Summary description for NumericTextBox.
	/// </summary>
	public class NumericTextBox : RALVONOTextBox
	{
		/// <summary>
		/// Character codes that KeyPress reports for backspace, Ctrl+C and Ctrl+V; they skip every
		/// key filter, so pasted text is checked only by OnTextChanged.
		/// </summary>
		private const int BACKSPACE = 8;
		private const int COPY_CHAR = 3;
		private const int PASTE_CHAR = 22;

		private RALVONOGridEditInputOptions m_InputType;
		private int m_decPlaces;
		/// <summary>
		/// Last text that passed OnTextChanged; invalid text is rolled back to it, and it starts as
		/// "0" to match the constructor's text.
		/// </summary>
		private string m_PreviousValue="0";	
		char m_DecimalSeparator='.';
		char m_MinusSign='-';
		
		public NumericTextBox()
		{
			// Build Code For NumericTextBox
			this.Text="0";

			this.KeyPress+=new KeyPressEventHandler(OnKeyPress);
			this.TextChanged+=new EventHandler(OnTextChanged);
			TextSubmitted+=new EventHandler(OnTextSubmitted);
			
			NumberFormatInfo LocalNumberFormat=CultureInfo.CurrentCulture.NumberFormat;
			// Only the first character of each culture string is kept, so the key and text checks
			// compare single characters.
			m_DecimalSeparator = LocalNumberFormat.NumberDecimalSeparator[0];
			m_MinusSign = LocalNumberFormat.NegativeSign[0];
		}
		
		public RALVONOGridEditInputOptions InputType  
		{
			get
			{
				return m_InputType;
			}
			set
			{
				m_InputType=value;
				// Switching to String clears the text; other modes keep the current text, which is
				// checked again only on its next change.
				if(m_InputType==RALVONOGridEditInputOptions.String)
				{
					this.Text="";
				}
			}
		}

		public int DecimalPlacesAllowed
		{
			get
			{
				return m_decPlaces;	
			}
			set
			{
				m_decPlaces=value;
			}
		}


		// The keypress event to restrict valid keys
		private void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			// For Backspce, Copy and Paste Characters
			if(e.KeyChar!=BACKSPACE && e.KeyChar!=COPY_CHAR && e.KeyChar!=PASTE_CHAR)
			{
				if(this.m_InputType==RALVONOGridEditInputOptions.Numeric)
				{
					if(!Char.IsNumber(e.KeyChar) && e.KeyChar!=m_DecimalSeparator && e.KeyChar!=m_MinusSign)
					{
						e.Handled=true;
					}
					// CheckDecimal refuses a second separator when the text already holds one.
					if(!CheckDecimal(e))
					{
						e.Handled=true;
					}
					if(m_decPlaces>0)
					{
						// With a limit of 2 and text "1.25", a key typed with the caret after the
						// separator is refused, while one before it is still allowed.
						if(!WithinDecimalLimit(e))
						{
							e.Handled=true;
						}
					}
					// A minus key is never inserted at the caret: on non-empty text it is refused
					// if a minus is present, otherwise prepended; on empty text it is typed
					// normally.
					if(e.KeyChar==m_MinusSign)
					{
						string text;
						text=this.Text;
						if(text.Length>0)
						{
							int indx=text.IndexOf(m_MinusSign);
							if(indx>=0)
							{
								e.Handled=true;
							}
							else
							{
								this.Text=m_MinusSign+text;
								// Moves the caret to the end after the text has been replaced by
								// the prepended minus.
								this.SelectionStart+=this.Text.Length;
								e.Handled=true;
							}
						}
					}
				}
				else if(this.m_InputType==RALVONOGridEditInputOptions.Integer)
				{
					if(!Char.IsNumber(e.KeyChar) && e.KeyChar!=m_MinusSign)
					{
						e.Handled=true;
					}
					if(e.KeyChar==m_MinusSign)
					{
						string text;
						text=this.Text;
						if(text.Length>0)
						{
							int indx=text.IndexOf(m_MinusSign);
							if(indx>=0)
							{
								e.Handled=true;
							}
							else
							{
								this.Text=m_MinusSign+text;
								e.Handled=true;
							}
						}
					}
				}
				else if(this.m_InputType==RALVONOGridEditInputOptions.UnsignedInteger)
				{
					if(!Char.IsNumber(e.KeyChar))
					{
						e.Handled=true;
					}
				}
				else if(this.m_InputType==RALVONOGridEditInputOptions.UnsignedNumeric)
				{
					if(!Char.IsNumber(e.KeyChar) && e.KeyChar!=m_DecimalSeparator )
					{
						e.Handled=true;
					}
					if(!CheckDecimal(e))
					{
						e.Handled=true;
					}
					if(m_decPlaces>0)
					{
						if(!WithinDecimalLimit(e))
						{
							e.Handled=true;
						}
					}
				}
			}
		}

		// The text changed event for the final validation of the values
		private void OnTextChanged(object sender, EventArgs e)
		{
			bool IsErroneous=false;
			if(this.Text.Length>0)
			{
				// The lone separator, lone minus and minus-plus-separator are let through
				// unchecked so values being typed, such as "-.", survive; they are not stored as
				// m_PreviousValue.
				if(this.Text!=m_DecimalSeparator.ToString() && this.Text!=m_MinusSign.ToString() && this.Text!=(m_MinusSign.ToString()+m_DecimalSeparator))
				{
					switch(m_InputType)
					{
						case RALVONOGridEditInputOptions.Numeric:
						case RALVONOGridEditInputOptions.UnsignedNumeric:
						{
							try
							{
								Convert.ToDouble(this.Text);
							}
							catch(Exception ex)
							{
								string str = ex.Message;
								IsErroneous=true;
							}
							if(!IsErroneous)
							{
								// The parse accepts a leading minus, so the unsigned mode rejects
								// it here.
								if(this.Text[0]==m_MinusSign && m_InputType==RALVONOGridEditInputOptions.UnsignedNumeric)
								{
									IsErroneous=true;
								}
							}
							if(!IsErroneous)
							{
								if(m_decPlaces>0)
								{
									// Checks the whole text, which covers pasted values that never
									// passed the key filters.
									if(!WithinDecimalLimit())
									{
										IsErroneous=true;
									}
								}
							}
						}
						break;
						case RALVONOGridEditInputOptions.Integer:
						{
							try
							{
								Convert.ToInt64(this.Text);
							}
							catch(Exception ex)
							{
								string str = ex.Message;
								IsErroneous=true;
							}
						}
						break;
						case RALVONOGridEditInputOptions.UnsignedInteger:
						{
							try
							{
								Convert.ToUInt64(this.Text);
							}
							catch(Exception ex)
							{
								string str = ex.Message;
								IsErroneous=true;
							}
						}
						break;
					}

					if(IsErroneous)
					{
						// Setting Text raises TextChanged again; the restored value already
						// passed, so that nested call just stores it once more.
						this.Text=m_PreviousValue;
					}
					else
					{
						m_PreviousValue=this.Text;
					}
				}
			}
		}

		private void OnTextSubmitted(object sender, EventArgs e)
		{
			// Empty text becomes "0" in every mode but String; String text is left alone, since
			// the switch below has no case for it.
			if(this.Text.Length==0)
			{
				if((int)m_InputType!=(int)RALVONOGridEditInputOptions.String)
				{
					this.Text="0";
					return;
				}
			}
			// Partial inputs that OnTextChanged let through, such as "-" or ".", fail to parse
			// here and are replaced with "0".
			switch(m_InputType)
			{
				case RALVONOGridEditInputOptions.Integer:
				{
					try
					{
						Convert.ToInt64(this.Text);
					}
					catch(Exception ex)
					{
						string str = ex.Message;
						this.Text="0";
					}
				}
				break;
				case RALVONOGridEditInputOptions.Numeric:
				{
					try
					{
						Convert.ToDouble(this.Text);
					}
					catch(Exception ex)
					{
						string str = ex.Message;
						this.Text="0";
					}
				}
				break;
				case RALVONOGridEditInputOptions.UnsignedInteger:
				{
					try
					{
						Convert.ToUInt64(this.Text);
					}
					catch(Exception ex)
					{
						string str = ex.Message;
						this.Text="0";
					}
				}
				break;
				case RALVONOGridEditInputOptions.UnsignedNumeric:
				{
					try
					{
						Convert.ToDouble(this.Text);
					}
					catch(Exception ex)
					{
						string str = ex.Message;
						this.Text="0";
					}
				}
				break;
			}
		}

		/// <summary>
		/// The separator counts in str, so with 2 places "1.2" (str ".2", length 2) still takes one
		/// more digit, while "1.25" (length 3) blocks digits typed after the separator.
		/// </summary>
		private bool WithinDecimalLimit(KeyPressEventArgs e)
		{
			bool isvalid=true;
			int indx=this.Text.IndexOf(m_DecimalSeparator);
			string str=null;
			if(indx>=0)
			{
				str=this.Text.Substring(indx);
			}
			if(indx>=0 && str.Length>m_decPlaces)
			{
				if(this.SelectionStart>indx)
				{
					isvalid=false;
				}
			}
			return isvalid;
		}

		/// <summary>
		/// Allows the separator plus up to m_decPlaces digits: with 2 places, "3.14" passes (".14",
		/// length 3) and "3.141" fails.
		/// </summary>
		private bool WithinDecimalLimit()
		{
			bool isvalid=true;
			int indx=this.Text.IndexOf(m_DecimalSeparator);
			string str=null;
			if(indx>=0)
			{
				str=this.Text.Substring(indx);
			}
			if(indx>=0 && str.Length>m_decPlaces+1)
			{
				isvalid=false;
			}
			return isvalid;
		}

		/// <summary>
		/// Returns false only when the key is the separator and the text already contains one; any
		/// other key returns true.
		/// </summary>
		private bool CheckDecimal(KeyPressEventArgs e)
		{
			if(e.KeyChar==m_DecimalSeparator)
			{
				string text;
				text=this.Text;
				if(text.Length>0)
				{
					int indx=text.IndexOf(m_DecimalSeparator);
					if(indx>=0)
					{
						return false;
					}
				}
			}
			return true;
		}

	}
}
