/*
 * Declares the WCF service contracts that a macro client calls: switches for the acquisition
 * wizards, scan and instrument control, job and pattern control, and subscriptions to
 * notifications. Every member is marked as an operation contract, and most values travel as plain
 * strings and doubles. IMessage names ICallback as its callback contract. A client that uses
 * IMessage must therefore connect over a duplex channel and supply an ICallback implementation,
 * which the service uses to call NotifyClients.
 */
using System.ServiceModel;

namespace MacroInterface
{
    /// <summary>
    /// Macro service contract: the acquisition wizards.
    /// </summary>
    [ServiceContract]
    public interface IWizard
    {
        [OperationContract]
        void ActivateFCS(bool Activate);

        [OperationContract]
        void ActivateFRAP(bool Activate);
    }

    /// <summary>
    /// Macro service contract: scanning, instrument settings and hardware values.
    /// </summary>
    [ServiceContract]
    public interface IScan
    {
        [OperationContract]
        void StartScan();

        [OperationContract]
        void StopScan();

        [OperationContract]
        string GetScanState();

        [OperationContract]
        string GetIPSSettings();

        [OperationContract]
        void ExecuteIPS(string sIPS);

        [OperationContract]
        void SetDataExporterURL(string sUrl);

        [OperationContract]
        string GetDetectionUnits();

        /// <summary>
        /// Unlike the other setters of this contract, this one and the two after it return a bool
        /// to the caller.
        /// </summary>
        [OperationContract]
        bool SetPinhole(double Value);

        [OperationContract]
        bool SetDetectionUnitGain(string sUnit, double Voltage);

        [OperationContract]
        bool SetDetectionUnitOffset(string sUnit, double Offset);

        [OperationContract]
        string GetLasers();

        [OperationContract]
        void SetLaserIntensity(string sLaser, double dIntensity);

        [OperationContract]
        void SetStagePos(double PosX, double PosY);

        [OperationContract]
        void SetActuatorPos(double PosZ);

        [OperationContract]
        void SetZoom(double Val);
    }

    /// <summary>
    /// Macro service contract: job and pattern control.
    /// </summary>
    [ServiceContract]
    public interface ILDM
    {
        [OperationContract]
        string DALNELIOGetPatternList();

        [OperationContract]
        string DALNELIOGetJobList();

        [OperationContract]
        bool DALNELIOSelectJob(string block);

        [OperationContract]
        void DALNELIOSelectPattern(string pattern);

        [OperationContract]
        void DALNELIOStartPattern();

        [OperationContract]
        void DALNELIOStartJob(string name);

        [OperationContract]
        void DALNELIOLoadFromFile(string file);

        [OperationContract]
        string DALNELIOGetLoadableFileList();
    }

    /// <summary>
    /// Macro service contract: client subscriptions for notifications, and the data contract sample.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(ICallback))]
    public interface IMessage
    {
        /// <summary>
        /// ICallback is the callback contract of this interface, so this operation and the two
        /// after it can only be reached over a duplex binding.
        /// </summary>
        [OperationContract]
        void Subscribe();

        [OperationContract]
        void Unsubscribe();

        /// <summary>
        /// WCF serializes the returned DataContractExample, so its type must be one that the data
        /// contract serializer can handle.
        /// </summary>
        [OperationContract]
        DataContractExample DataContractTest();
    }

    /// <summary>
    /// Callback contract of the subscribed clients: receives the notifications.
    /// </summary>
    public interface ICallback
    {
        /// <summary>
        /// This operation is one-way, so the service does not wait for the client and gets no reply
        /// or fault back from it. A one-way operation must also return void.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NotifyClients(string sInfo);
    }
}
