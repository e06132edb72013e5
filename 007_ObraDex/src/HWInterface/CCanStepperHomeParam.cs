namespace ObraDex.HWInterface
{
    /// <summary>
    /// The name fields hold config property names; the value fields stay zero and bParameterReady
    /// stays false until the parameters have been read.
    /// </summary>
    public class CCanStepperHomeParam
    {
        /// <summary>
        /// <see cfg property="OneWireStepperMaxHomeSteps"/> 
        /// </summary>
        public string Max_StepsName = "OneWireStepperMaxHomeSteps";

        /// <summary>
        /// <see cfg property="OneWireStepperHomeStrategy"/> 
        /// </summary>
        public string StrategyName = "OneWireStepperHomeStrategy";

        /// <summary>
        /// <see cref="OneWireStepperMaxHomeSteps"/> 
        /// </summary>
        public uint Max_Steps;

        /// <summary>
        /// Home strategy
        /// </summary> 
        public byte Strategy;

        /// <summary>
        /// Flag indicates, that home parameter was succesfull read
        /// if false parameter are unknown. 
        /// </summary> 
        public bool bParameterReady;

        /// <summary>
        /// Zero values are placeholders, not valid home parameters; check bParameterReady before
        /// using them.
        /// </summary>
        public CCanStepperHomeParam()
        {
            Strategy = 0;
            Max_Steps = 0;
            bParameterReady = false;
        }
    }
}
