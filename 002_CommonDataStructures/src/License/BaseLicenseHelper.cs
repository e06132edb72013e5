/*
 * Answers feature-license questions through static checks that combine cached LMSLicense lookups
 * by ProductCodes with one process-wide system-type flag. Most feature checks first accept a
 * broader license through HasFullBaseLicense or HasAF6000ELicense. They then return true while the
 * flag is cleared, and otherwise require their own code. The matrix-screener checks run from
 * HasMatrixLicense through HasValidMSLicense to the wellplate helpers, which grant nothing unless
 * the flag is set. Queries made before SetSystemTypeWideField see the default of false.
 */
using TaldeVel;

namespace CommonDataStructures.License
{
   public class BaseLicenseHelper
   {
       /// <summary>
       /// Defaults to false and is assigned only in SetSystemTypeWideField; most checks below
       /// branch on it.
       /// </summary>
       private static bool m_bSystemWidefield = false;

       #region Main License methods
       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasMinimalBaseLicense()
       {
           LMSLicense license = LMSLicense.GetCachedLicense(ProductCodes.LASAFBaseLicense);
           LMSLicense license2 = LMSLicense.GetCachedLicense(ProductCodes.LASAFAF6000E);

           bool bHasValidMainLicense = license.IsValid() || license2.IsValid();

           // With the flag cleared, the result is base or AF6000E validity; with it set, the
           // method returns true whatever either license says.
           if (!m_bSystemWidefield)
           {
               return bHasValidMainLicense;
           }
           
           return m_bSystemWidefield;
       }

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasFullBaseLicense()
       {
           // The base license alone suffices; otherwise the AF6000E code and its upgrade code must
           // both be valid, so AF6000E without the upgrade gives false.
           LMSLicense license = LMSLicense.GetCachedLicense(ProductCodes.LASAFBaseLicense);
           if (license.IsValid())
           {
               return true;
           }

           LMSLicense license2 = LMSLicense.GetCachedLicense(ProductCodes.LASAFAF6000E);
           LMSLicense license3 = LMSLicense.GetCachedLicense(ProductCodes.LASAFAF6000EUpgrade);

           bool bHasValidMainLicense = license3.IsValid() && license2.IsValid();

           return bHasValidMainLicense;
       }//End HasFullBaseLicense

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasAF6000ELicense()
       {
          // The same test as the main check in HasMinimalBaseLicense, but without the flag: base
          // or AF6000E.
          LMSLicense license = LMSLicense.GetCachedLicense(ProductCodes.LASAFBaseLicense);
          if (license.IsValid())
          {
             return true;
          }

          LMSLicense license2 = LMSLicense.GetCachedLicense(ProductCodes.LASAFAF6000E);
          bool bHasValidMainLicense = license2.IsValid();

          return bHasValidMainLicense;
       }//End HasAF6000ELicense

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasAcquisition()
       {
           // Returns true in two cases. In the first, the acquisition code is valid together with
           // the base or AF6000E code. In the second, the flag is set and none of acquisition,
           // base and AF6000E is valid. For example, with the flag set, acquisition valid and no
           // base code, the first test fails because HasAcquisitionAndNotOldBase is true, and the
           // last branch is skipped, giving false.
           LMSLicense license = LMSLicense.GetCachedLicense(ProductCodes.LASAFAcquisition);
           bool bHasValidAcquisitionLicense = BaseLicenseHelper.HasAcquisitionAndNotOldBase();
           if (license.IsValid() && !bHasValidAcquisitionLicense)
           {
               return true;
           }

           // 2. compare with confocal license
           LMSLicense LicenseBase = LMSLicense.GetCachedLicense(ProductCodes.LASAFBaseLicense);
           LMSLicense LicenseAF6000 = LMSLicense.GetCachedLicense(ProductCodes.LASAFAF6000E);

           bool bHasBaseLicense = LicenseBase.IsValid() || LicenseAF6000.IsValid();

           if (!m_bSystemWidefield)
           {
               bHasValidAcquisitionLicense = false; // License is only legal for widefield 
           }
           else
           {
               if (!bHasBaseLicense)
               {
                   if (!bHasValidAcquisitionLicense)
                   {
                       return true;
                   }
               }//Keine Basis Lizenz

           }

           return false;
       }//End HasAcquisition

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasAcquisitionAndNotOldBase()
       {
           LMSLicense license = LMSLicense.GetCachedLicense(ProductCodes.LASAFAcquisition);
           LMSLicense license2 = LMSLicense.GetCachedLicense(ProductCodes.LASAFBaseLicense);
           LMSLicense license3 = LMSLicense.GetCachedLicense(ProductCodes.LASAFAF6000E);

           // Base or AF6000E counts as an older license here; acquisition is accepted only when
           // neither of them is valid.
           bool isOldLicense = license2.IsValid() || license3.IsValid();
           if (license.IsValid() && !isOldLicense)
           {
               return true;
           }
           
           return false;
       }

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasMultiChannelLicense()
       {
           // The broader license is checked first, and passing it skips the feature-code lookup.
           if (HasAF6000ELicense())
           {
               return true;
           }

           LMSLicense license1 = LMSLicense.GetCachedLicense(ProductCodes.LASAF_MultiChannelAcquisition);

           bool bHasMCALicense = license1.IsValid();
           // The flag is tested after the lookup. With the flag cleared, the result is true
           // whether or not the multichannel code is valid; only a set flag lets that code decide.
           if (!m_bSystemWidefield)
           {
               return true;
           }

           return bHasMCALicense;
       }//HasMultiChannelLicense

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasZControllLicense()
       {
           // Z control starts from the full base license (base, or AF6000E plus upgrade) rather
           // than the AF6000E-level gate used by HasMultiChannelLicense.
           if (HasFullBaseLicense())
           {
               return true;
           }

           LMSLicense license1 = LMSLicense.GetCachedLicense(ProductCodes.LASAF_ZControlAutofocus);

           bool bHasZControllLicense = license1.IsValid();
           // Same pattern as HasMultiChannelLicense: a cleared flag returns true regardless of the
           // autofocus code.
           if (!m_bSystemWidefield)
           {
               return true;
           }

           return bHasZControllLicense;
       }//HasZControllLicense

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasTimeLapseLicense()
       {
           // Time lapse, ratio imaging and camera driver share the AF6000E-level gate and the
           // cleared-flag shortcut of HasMultiChannelLicense.
           if (HasAF6000ELicense())
           {
               return true;
           }

           LMSLicense license1 = LMSLicense.GetCachedLicense(ProductCodes.LASAF_TimeLapse);

           bool bHasLicense = license1.IsValid();
           if (!m_bSystemWidefield)
           {
               return true;
           }

           return bHasLicense;
       }//HasTimeLapseLicense

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasMarkAndFindLicense()
       {
           // Mark-and-find and mosaic use the full base gate, like HasZControllLicense.
           if (HasFullBaseLicense())
           {
               return true;
           }

           LMSLicense license1 = LMSLicense.GetCachedLicense(ProductCodes.LASAF_MarkAndFind);

           bool bLicenseValid = license1.IsValid();
           if (!m_bSystemWidefield)
           {
               return true;
           }

           return bLicenseValid;
       }//HasMarkAndFindLicense

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasRatioImgLicense()
       {
           if (HasAF6000ELicense())
           {
               return true;
           }

           LMSLicense license1 = LMSLicense.GetCachedLicense(ProductCodes.LASAF_RatioImaging);

           bool bLicenseValid = license1.IsValid();
           if (!m_bSystemWidefield)
           {
               return true;
           }

           return bLicenseValid;
       }//HasRatioImgLicense

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasCameraDriverLicense()
       {
           if (HasAF6000ELicense())
           {
               return true;
           }

           LMSLicense license1 = LMSLicense.GetCachedLicense(ProductCodes.LASAF_CameraDriver);

           bool bLicenseValid = license1.IsValid();
           if (!m_bSystemWidefield)
           {
               return true;
           }

           return bLicenseValid;
       }//HasCameraDriverLicense

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasMosaicLicense()
       {
           if (HasFullBaseLicense())
           {
               return true;
           }

           LMSLicense license1 = LMSLicense.GetCachedLicense(ProductCodes.LASAF_MosaicPlus);

           bool bLicenseValid = license1.IsValid();
           if (!m_bSystemWidefield)
           {
               return true;
           }

           return bLicenseValid;
       }//HasMosaicLicense

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasAdvancedTileScanLicense()
       {
           bool bValid = true;

           LMSLicense license = LMSLicense.GetCachedLicense(ProductCodes.LASAFAdvancedTileScan);
           bool bHasMosaicLicense = HasMosaicLicense();
           // Passes on either the tile-scan code or HasMosaicLicense. Because HasMosaicLicense is
           // true whenever the flag is cleared, so is this check.
           if (license.IsValid() || bHasMosaicLicense)
           {
               bValid = true;
           }
           else
           {
               bValid = false;
           }

           return bValid;
       }//HasAdvancedTileScanLicense

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasFRETSELicense()
       {
           bool bValid = false;

           LMSLicense licenseFRET = LMSLicense.GetCachedLicense(ProductCodes.LASAFFRET);

           bool bValidFret = licenseFRET.IsValid();

           // Both branches assign the FRET result, and the cleared-flag path returns it directly,
           // so in every path the outcome equals the FRET code's validity.
           bool bHasBaseLicense = BaseLicenseHelper.HasFullBaseLicense();

           if (bHasBaseLicense)
           {
               bValid = bValidFret;
           }
           else
           {
               bValid = bValidFret;
           }

           if (!m_bSystemWidefield)
           {
               return bValidFret;
           }

           return bValid;
       }//HasFRETSELicense

       //****************************************************************************************************
       //****************************************************************************************************
       public static void SetSystemTypeWideField(bool bSystemWidefield)
       {
           // From the next call on, this changes the results of most checks in this class; no
           // check result is stored here.
           m_bSystemWidefield = bSystemWidefield;

       }//SetSystemTypeWideField

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool IsSystemTypeWideField()
       {
           if (!m_bSystemWidefield)
           {
               return false;
           }
           return true;
       }//IsSystemTypeWideField

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasDALNELIOSupportInMatrixScreener()
       {
           bool bHasDALNELIOSupport = false;
           // With the flag set, this is true when any of the ten matrix codes is valid on its own,
           // with no wellplate fallback. With the flag cleared, it is true unless the
           // widefield-only code is valid.
           if (m_bSystemWidefield)
           {
               bHasDALNELIOSupport = BaseLicenseHelper.HasMatrixLicense(true);
           }
           else
           {
               LMSLicense licenseWidefieldOnly = LMSLicense.GetCachedLicense(ProductCodes.LASAFWidefieldOnly);
               bHasDALNELIOSupport = !licenseWidefieldOnly.IsValid();
           }

           return bHasDALNELIOSupport;
       }//HasDALNELIOSupportInMatrixScreener

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasMatrixLicense(bool bAskWithoutReinterpreteWellplate)
       {
           bool bValid = false;
           // True selects the raw validity of each code; false sends each code through
           // HasValidMSLicense, which applies the flag and wellplate rules. The || chain stops at
           // the first code that passes, so later codes are not looked up.
           if (bAskWithoutReinterpreteWellplate)
           {
               bValid =    BaseLicenseHelper.HasValidMSLicenseWithoutWellplate(ProductCodes.LASAFSingleRegularMatrix) ||
                           BaseLicenseHelper.HasValidMSLicenseWithoutWellplate(ProductCodes.LASAFMultipleRegularMatrices) ||
                           BaseLicenseHelper.HasValidMSLicenseWithoutWellplate(ProductCodes.LASAFMultipleRegularMatricesDifferentPositions) ||
                           BaseLicenseHelper.HasValidMSLicenseWithoutWellplate(ProductCodes.LASAFMultipleRegularMatricesDifferentSubmatrices) ||
                           BaseLicenseHelper.HasValidMSLicenseWithoutWellplate(ProductCodes.LASAFMatrixwithMarkFindModeRandomFields) ||
                           BaseLicenseHelper.HasValidMSLicenseWithoutWellplate(ProductCodes.LASAFSingleMosaicFixSize) ||
                           BaseLicenseHelper.HasValidMSLicenseWithoutWellplate(ProductCodes.LASAFMultipleMosaicsFixSize) ||
                           BaseLicenseHelper.HasValidMSLicenseWithoutWellplate(ProductCodes.LASAFSingleSelectedMosaicFixSize) ||
                           BaseLicenseHelper.HasValidMSLicenseWithoutWellplate(ProductCodes.LASAFMultipleSelectedMosaicsFixSize) ||
                           BaseLicenseHelper.HasValidMSLicenseWithoutWellplate(ProductCodes.LASAFMultipleSelectedMosaicsFlexibleSize);
           }
           else
           {
               bValid = BaseLicenseHelper.HasValidMSLicense(ProductCodes.LASAFSingleRegularMatrix) ||
                        BaseLicenseHelper.HasValidMSLicense(ProductCodes.LASAFMultipleRegularMatrices) ||
                        BaseLicenseHelper.HasValidMSLicense(ProductCodes.LASAFMultipleRegularMatricesDifferentPositions) ||
                        BaseLicenseHelper.HasValidMSLicense(ProductCodes.LASAFMultipleRegularMatricesDifferentSubmatrices) ||
                        BaseLicenseHelper.HasValidMSLicense(ProductCodes.LASAFMatrixwithMarkFindModeRandomFields) ||
                        BaseLicenseHelper.HasValidMSLicense(ProductCodes.LASAFSingleMosaicFixSize) ||
                        BaseLicenseHelper.HasValidMSLicense(ProductCodes.LASAFMultipleMosaicsFixSize) ||
                        BaseLicenseHelper.HasValidMSLicense(ProductCodes.LASAFSingleSelectedMosaicFixSize) ||
                        BaseLicenseHelper.HasValidMSLicense(ProductCodes.LASAFMultipleSelectedMosaicsFixSize) ||
                        BaseLicenseHelper.HasValidMSLicense(ProductCodes.LASAFMultipleSelectedMosaicsFlexibleSize);
           }

           return bValid;
       }//HasMatrixLicense

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasValidMSLicenseWithoutWellplate(ProductCodes eCode)
       {
           bool bValid = false;
           // Plain validity of this one code, with no flag or wellplate rule applied.
           LMSLicense license = LMSLicense.GetCachedLicense(eCode);
           bValid = license.IsValid();

           return bValid;
       }//HasValidMSLicenseWithoutWellplate

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool HasValidMSLicense(ProductCodes eCode)
       {
           bool bValid = false;

           LMSLicense license = LMSLicense.GetCachedLicense(eCode);
           bValid = license.IsValid();

           // With the flag set, an invalid code can still pass through the wellplate licenses. The
           // five listed codes accept either wellplate code, while ZDriftCompensation accepts only
           // WellPlateScreening. So SingleRegularMatrix invalid with WellPlateScreeningBase valid
           // gives true, but ZDriftCompensation in the same state gives false. With the flag
           // cleared, a valid code still fails when the widefield-only code is valid.
           if (m_bSystemWidefield)
           {
               if (!bValid)
               {
                   if (eCode == ProductCodes.LASAFSingleRegularMatrix ||
                        eCode == ProductCodes.LASAFMultipleRegularMatrices ||
                        eCode == ProductCodes.LASAFSingleMosaicFixSize ||
                        eCode == ProductCodes.LASAFMultipleMosaicsFixSize ||
                        eCode == ProductCodes.LASAFAdjustableScanningTemplates)
                   {
                       bValid = BaseLicenseHelper.IsWellplate();
                   }
                   else if (eCode == ProductCodes.LASAFMatrixZDriftCompensation)
                   {
                       bValid = BaseLicenseHelper.IsOldWellplate();
                   }
               }
           }
           else
           {
               bValid = bValid && !BaseLicenseHelper.IsWidefieldOnly();
           }

           return bValid;
       }//HasValidMSLicense

       //****************************************************************************************************
       //****************************************************************************************************
       private static bool IsWellplate()
       {
           bool bWellplate = false;
           // Returns false whenever the flag is cleared; otherwise either wellplate screening code
           // counts.
           if (m_bSystemWidefield)
           {
               LMSLicense licenseMS = LMSLicense.GetCachedLicense(ProductCodes.LASAFWellPlateScreening);
               LMSLicense licenseBase = LMSLicense.GetCachedLicense(ProductCodes.LASAFWellPlateScreeningBase);
               bWellplate = licenseMS.IsValid() || licenseBase.IsValid();
           }

           return bWellplate;
       }//IsWellplate

       //****************************************************************************************************
       //****************************************************************************************************
       private static bool IsOldWellplate()
       {
           bool bWellplate = false;
           // Like IsWellplate, except that only WellPlateScreening counts, not its base code.
           if (m_bSystemWidefield)
           {
               LMSLicense licenseMS = LMSLicense.GetCachedLicense(ProductCodes.LASAFWellPlateScreening);
               bWellplate = licenseMS.IsValid();
           }

           return bWellplate;
       }//IsOldWellplate

       //****************************************************************************************************
       //****************************************************************************************************
       public static bool IsWidefieldOnly()
       {
           LMSLicense licenseWidefieldOnly = LMSLicense.GetCachedLicense(ProductCodes.LASAFWidefieldOnly);
        
           // Read directly, without the system-type flag; HasValidMSLicense uses it on the
           // cleared-flag path.
           return licenseWidefieldOnly.IsValid();
       }//IsWidefieldOnly

       //****************************************************************************************************
       //****************************************************************************************************
       #endregion Main License methods
   }//End class BaseLicenseHelper
}//End namespace
