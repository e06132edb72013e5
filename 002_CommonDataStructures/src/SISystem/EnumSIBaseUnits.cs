namespace CommonDataStructures.SISystem
{
    // defining the SI Base units which can be used with SIDouble-class
    public enum EnumSIBaseUnits
    {
        eLength,
        eMass,
        eTime,
        eCurrent,
        eTemperature,
        eMolarMass,
        eLightStrength,
        eByte,
        eDegree,
        eSteradiant,
        eFrequency,
        eForce,
        ePressure,
        eEnergy,
        ePower,
        ePotential,
        eLightcurrent,
        eLightningStrength
    }; 

}
