namespace CommonDataStructures
{
	/// <summary>
	/// Enumeration for the EP scan mode
	/// </summary>
	public enum ECanDoModeEP
	{
		eModeEPCannotDo = 0, //Hardware is not able to perform EP
		eModeEPCamera = 1, //Widefield modality
		eModeEPConfocal = 2, //Confocal modality
		// Callers' names
		Undefined = eModeEPCannotDo,
		EP_CANDO_OFF = eModeEPCannotDo,
		Disabled = eModeEPCannotDo,
		CANDO_MODE_FOR_EP_WIDEFIELD = eModeEPCamera
	}
}
