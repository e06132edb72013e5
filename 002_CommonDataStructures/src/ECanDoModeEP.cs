namespace CommonDataStructures
{
	/// <summary>
	/// Enumeration for the EP scan mode
	/// </summary>
	public enum ECanDoModeEP
	{
		eModeEPCannotDo = 0, //Hardware is not able to perform EP
		eModeEPCamera = 1, //Widefield modality
		eModeEPConfocal = 2 //Confocal modality
	}
}
