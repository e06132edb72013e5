/*
 * Kinds of events recorded during an acquisition, from user comments to trigger outputs.
 */
namespace TCSLIB
{
    public enum ELDMEventType
    {
        /// <summary>
        /// Unspecific is -1, so a default 0 reads as a user comment and not as unspecific.
        /// </summary>
        eDALNELIOEventUnspecific = -1,
        eDALNELIOEventUserComment = 0,
        eDALNELIOEventChangeRequest = 1,
        eDALNELIOEventChangeStart = 2,
        eDALNELIOEventChangeEnd = 3,
        eDALNELIOEventPrepareScanStart = 4,
        eDALNELIOEventPrepareScanFinish = 5,
        /// <summary>
        /// Start and end events sit in pairs with consecutive values, for example pause begin 6 and
        /// end 7.
        /// </summary>
        eDALNELIOEventPauseBegin = 6,
        eDALNELIOEventPauseEnd = 7,
        eDALNELIOEventTriggerIn = 8,
        eDALNELIOEventWaitForTriggerIn = 9,
        eDALNELIOEventBleachPointLightOn = 10,
        eDALNELIOEventBleachPointLightOff = 11,
        eDALNELIOEventTriggerOutOnStart = 12,
        eDALNELIOEventTriggerOutOnEnd = 13,
        eDALNELIOEventTriggerOutOnFrame = 14
    }
}
