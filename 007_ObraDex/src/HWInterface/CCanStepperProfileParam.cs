namespace ObraDex.HWInterface
{
  /// <summary>
  /// Each value field pairs with the Name field that holds its config property name; all values
  /// stay zero until bParameterReady is set.
  /// </summary>
  public class CCanStepperProfileParam
  {
    /// <summary>
    /// 
    /// Name for <see cfg property="OneWireStepperInitialSpeed"/>.
    /// </summary>
    public string dMinName = "OneWireStepperInitialSpeed";
    /// <summary>
    /// 
    /// Name for <see cfg property="OneWireStepperFinalSpeed"/>.
    /// </summary>
    public string dMaxName = "OneWireStepperFinalSpeed";
    /// <summary>
    /// 
    /// Name for <see cfg property="OneWireStepperAcceleration"/>.
    /// </summary>
    public string nAccelName = "OneWireStepperAcceleration";
    /// <summary>
    /// 
    /// Name for <see cfg property="OneWireStepperAmplitudeMoving"/>.
    /// </summary>
    public string Ampl_HName = "OneWireStepperAmplitudeMoving";
    /// <summary>
    /// 
    /// Name for <see cfg property="OneWireStepperAmplitudeNotMoving"/>.
    /// </summary>
    public string Ampl_LName = "OneWireStepperAmplitudeNotMoving";
    /// <summary>
    /// 
    /// Name for <see cfg property="OneWireStepperReversedDirection"/>.
    /// </summary>
    public string bReversedDirectionName = "OneWireStepperReversedDirection";

    /// <summary>
    /// 
    /// <see cfg property="OneWireStepperInitialSpeed"/> field storage. Shows the start frequency
    /// </summary>
    public ushort dMin;

    /// <summary>
    /// 
    /// see <see cref="OneWireStepperFinalSpeed"/> field storage. Shows the final frequency
    /// </summary>
    public ushort dMax;

    /// <summary>
    /// 
    /// see <see cref="OneWireStepperAcceleration"/> field storage. Shows the acceleration
    /// </summary>
    public byte nAccel;

    /// <summary>
    /// 
    /// see <see cref="OneWireStepperAmplitudeMoving"/> field storage. Shows the amplitude, when the motor is moving
    /// </summary>
    public byte Ampl_H;

    /// <summary>
    /// 
    /// see <see cref="OneWireStepperAmplitudeNotMoving"/> field storage. Shows the amplitude, when the motor is not moving
    /// </summary>
    public byte Ampl_L;

    /// <summary>
    /// 
    /// see <see cref="OneWireStepperReversedDirection"/> field storage. Shows the movin direction
    /// </summary>
    public bool bReversedDirection;

    /// <summary>
    /// 
    /// see <see cref="bParameterReady"/> field storage. Shows the ready flag
    /// </summary>
    public bool bParameterReady;


    /// <summary>
    /// Default constructor, initialises all paramters with 0.
    /// </summary>
    public CCanStepperProfileParam()
    {
      // Flag first, so the zero values that follow are marked as not yet read.
      bParameterReady = false;
      dMin = 0;
      dMax = 0;
      nAccel = 0;
      Ampl_H = 0;
      Ampl_L = 0;
      bReversedDirection = false;
    }
  };
}
