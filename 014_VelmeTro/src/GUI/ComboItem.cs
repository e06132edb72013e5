namespace VelmeTro.GUI
{
	/// <summary>
	/// An entry of a <see cref="RALVONOComboBox"/>: the text shown and the value it stands for.
	/// Two items are equal when their values are, so a list can be searched by value.
	/// </summary>
	public class ComboItem
	{
		private string m_Text;
		private object m_Value;

		public ComboItem(string text, object value)
		{
			m_Text = text;
			m_Value = value;
		}

		public string Text
		{
			get { return m_Text; }
		}

		public object Value
		{
			get { return m_Value; }
		}

		public override bool Equals(object obj)
		{
			ComboItem other = obj as ComboItem;
			return other != null && object.Equals(m_Value, other.m_Value);
		}

		public override int GetHashCode()
		{
			return m_Value == null ? 0 : m_Value.GetHashCode();
		}

		public override string ToString()
		{
			return m_Text;
		}
	}
}
