namespace ObraDex.HWInterface
{
    /// <summary>
    /// Auxiliary class for Canstepper hardware interface to save calling both structures
    /// 'Profile' and 'Home' separetely. No hardware specific parameters.
    /// </summary>
    public class CCanDeviceParameters
    {
        private CCanStepperProfileParam CanStepperProfileParam = new CCanStepperProfileParam();
        private CCanStepperHomeParam CanStepperHomeParam = new CCanStepperHomeParam();

        public CCanDeviceParameters()
        {
        }

        /// <summary>
        /// Creator, parameters for the different structures.
        /// </summary>
        /// <param name="_dMax">Structure: CanStepperProfileParam: dmax</param>
        /// <param name="_dMin">Structure: CanStepperProfileParam: dmin</param>
        /// <param name="_ddIndex">Structure: CanStepperProfileParam: IDD</param>
        /// <param name="_AmpL">Structure: CanStepperProfileParam: current low low byte</param>
        /// <param name="_AmpH">Structure: CanStepperProfileParam: current high high byte</param>
        /// <param name="_HomeSteps">Structure: CanStepperHomeParam: Max steps</param>
        /// <param name="_HomeStrat">Structure: CanStepperHomeParam: strategy</param>
        /// <param name="_RevDir">Structure: CanStepperProfileParam: direction</param>
        public CCanDeviceParameters(ushort _dMax, ushort _dMin, byte _ddIndex, byte _AmpL, byte _AmpH,
            uint _HomeSteps, byte _HomeStrat, bool _RevDir)
        {
            this.CanStepperProfileParam.dMax = _dMax;
            this.CanStepperProfileParam.dMin = _dMin;
            this.CanStepperProfileParam.nAccel = _ddIndex;
            this.CanStepperProfileParam.Ampl_L = _AmpL;
            this.CanStepperProfileParam.Ampl_H = _AmpH;
            this.CanStepperProfileParam.bReversedDirection = _RevDir;

            this.CanStepperHomeParam.Max_Steps = _HomeSteps;
            this.CanStepperHomeParam.Strategy = _HomeStrat;
        }

        public ushort dMax
        {
            get { return this.CanStepperProfileParam.dMax; }
            set { this.CanStepperProfileParam.dMax = value; }
        }

        public ushort dMin
        {
            get { return this.CanStepperProfileParam.dMin; }
            set { this.CanStepperProfileParam.dMin = value; }
        }

        public byte ddIndex
        {
            get { return this.CanStepperProfileParam.nAccel; }
            set { this.CanStepperProfileParam.nAccel = value; }
        }

        public byte AmpL
        {
            get { return this.CanStepperProfileParam.Ampl_L; }
            set { this.CanStepperProfileParam.Ampl_L = value; }
        }

        public byte AmpH
        {
            get { return this.CanStepperProfileParam.Ampl_H; }
            set { this.CanStepperProfileParam.Ampl_H = value; }
        }

        public uint HomeSteps
        {
            get { return this.CanStepperHomeParam.Max_Steps; }
            set { this.CanStepperHomeParam.Max_Steps = value; }
        }

        public byte HomeStrat
        {
            get { return this.CanStepperHomeParam.Strategy; }
            set { this.CanStepperHomeParam.Strategy = value; }
        }

        public bool RevDir
        {
            get { return this.CanStepperProfileParam.bReversedDirection; }
            set { this.CanStepperProfileParam.bReversedDirection = value; }
        }

        /// <summary>
        /// Setting this replaces the whole profile object, so values set earlier through dMax, dMin
        /// and the others are dropped; it is stored by reference, not copied.
        /// </summary>
        public CCanStepperProfileParam ProfileParameters
        {
            get { return this.CanStepperProfileParam; }
            set { this.CanStepperProfileParam = value; }
        }

        /// <summary>
        /// Stored by reference, so changes made through HomeSteps or HomeStrat show up in any
        /// object that also holds this homing set.
        /// </summary>
        public CCanStepperHomeParam HomeParameters
        {
            get { return this.CanStepperHomeParam; }
            set { this.CanStepperHomeParam = value; }
        }
    }
}
