/*
 * Looks up the state entries of confocal shutters by light-source qualifier. Callers that hold an
 * AOTF qualifier are served by overloads that first translate it to a light-source qualifier. Each
 * lookup scans the server-state shutter list and returns the requested entry (active, blocked or
 * can-do) of the first shutter whose qualifier matches, or null if none does. CanDoShutter turns
 * that entry into a plain bool, treating a missing shutter as false.
 */
using HWServerConnection;
using SoftwarePatterns;
using TCSLIB;
namespace GUISubject.Helper
{
    public static class ShutterHelper 
    {

        /// <summary>
        /// Maps AOTF qualifiers onto light-source qualifiers. Both eFura_StochastikLaser and eFura
        /// map to eFura, and eeGFP_Combined maps to eeGFP_Both. Any unlisted qualifier becomes
        /// eNone, which can then match only a shutter that reports eNone.
        /// </summary>
        private static ELightSourceQualifier AOTFToLightSourceQualifier(EAotfQualifier AotfQualifier)
        {
            switch (AotfQualifier)
            {
                case EAotfQualifier.eWhiteLightLaser1: return ELightSourceQualifier.eWhiteLightLaser1;
                case EAotfQualifier.eWhiteLightLaser2: return ELightSourceQualifier.eWhiteLightLaser2;
                case EAotfQualifier.eWhiteLightLaser3: return ELightSourceQualifier.eWhiteLightLaser3;
                case EAotfQualifier.eFura_StochastikLaser: return ELightSourceQualifier.eFura;
                case EAotfQualifier.eWhiteLightLaserCombined: return ELightSourceQualifier.eWhiteLightLaserCombined;

                case EAotfQualifier.eFura: return ELightSourceQualifier.eFura;
                case EAotfQualifier.eHXP120: return ELightSourceQualifier.eHXP120;

                case EAotfQualifier.eeGFP_D1: return ELightSourceQualifier.eeGFP_D1;
                case EAotfQualifier.eeGFP_DRIVE: return ELightSourceQualifier.eeGFP_DRIVE;
                case EAotfQualifier.eeGFP_SP8: return ELightSourceQualifier.eeGFP_SP8;
                case EAotfQualifier.eeGFP_SP9: return ELightSourceQualifier.eeGFP_SP9;
                case EAotfQualifier.eeGFP_Combined: return ELightSourceQualifier.eeGFP_Both;
                case EAotfQualifier.ePA_GFP_UV: return ELightSourceQualifier.ePA_GFP_UV;
                case EAotfQualifier.eeGFPBypass: return ELightSourceQualifier.eeGFPBypass;
                case EAotfQualifier.eQTracker: return ELightSourceQualifier.eQTracker;
                default: return ELightSourceQualifier.eNone;
            }
        }

        /// <summary>
        /// Get the Subject Entry for shutter status
        /// </summary>
        public static ITSubjectEntry<bool> GetShutterActive(ELightSourceQualifier LSQualifier)
        {
            // The stored qualifier is read as an object and cast to the enum before comparing. The
            // first matching shutter wins, so any later shutter with the same qualifier is never
            // returned.
            foreach (ServerStateNode_Shutter Shutter in ServerStateNode_Root.Instance.Confocal.ShutterList)
                if (LSQualifier == (ELightSourceQualifier)Shutter.LightSourceQualifier.Get())
                    return Shutter.IsShutterActive;

            // Null means no shutter has this qualifier, so callers must check before subscribing
            // or reading.
            return null;
        }

        /// <summary>
        /// Get the Subject Entry for shutter status
        /// </summary>
        public static ITSubjectEntry<bool> GetShutterActive(EAotfQualifier AotfQualifier)
        {
            ELightSourceQualifier LSQualifier = AOTFToLightSourceQualifier(AotfQualifier);
            return GetShutterActive(LSQualifier);
        }

        /// <summary>
        /// Get the Subject Entry for shutter blocked status
        /// </summary>
        public static ITSubjectEntryReadOnly<bool> GetShutterBlocked(ELightSourceQualifier LSQualifier)
        {
            // Same first-match scan as GetShutterActive, but it returns the read-only blocked
            // entry.
            foreach (ServerStateNode_Shutter Shutter in ServerStateNode_Root.Instance.Confocal.ShutterList)
                if (LSQualifier == (ELightSourceQualifier)Shutter.LightSourceQualifier.Get())
                    return Shutter.IsShutterBlocked;

            return null;
        }

        /// <summary>
        /// Get the Subject Entry for shutter blocked status
        /// </summary>
        public static ITSubjectEntryReadOnly<bool> GetShutterBlocked(EAotfQualifier AotfQualifier)
        {
            ELightSourceQualifier LSQualifier = AOTFToLightSourceQualifier(AotfQualifier);
            return GetShutterBlocked(LSQualifier);
        }

        /// <summary>
        /// Get the Subject Entry for the existence of the shutter
        /// </summary>
        public static ITSubjectEntryReadOnly<bool> GetShutterCanDo(ELightSourceQualifier LSQualifier)
        {
            // Same first-match scan, returning the entry that tells whether the shutter can be
            // used.
            foreach (ServerStateNode_Shutter Shutter in ServerStateNode_Root.Instance.Confocal.ShutterList)
                if (LSQualifier == (ELightSourceQualifier)Shutter.LightSourceQualifier.Get())
                    return Shutter.CanDoShutter;

            return null;
        }

        /// <summary>
        /// Checks whether the shutter exists
        /// </summary>
        public static bool CanDoShutter(ELightSourceQualifier LSQualifier)
        {
            // Defaults to false, so a qualifier with no matching shutter reads as "cannot shutter"
            // instead of failing.
            bool bRet = false;

            ITSubjectEntryReadOnly<bool> CanDo = GetShutterCanDo(LSQualifier);
            if (CanDo != null)
            {
                // The entry's value is unboxed, so it must hold a bool.
                bRet = (bool)CanDo.Get();
            }

            return bRet;
        }

        /// <summary>
        /// Get the Subject Entry for the existence of the shutter
        /// </summary>
        public static ITSubjectEntryReadOnly<bool> GetShutterCanDo(EAotfQualifier AotfQualifier)
        {
            // Translates through the same mapping, so an unmapped AOTF qualifier is looked up as
            // eNone.
            ELightSourceQualifier LSQualifier = AOTFToLightSourceQualifier(AotfQualifier);
            return GetShutterCanDo(LSQualifier);
        }

    }
}
