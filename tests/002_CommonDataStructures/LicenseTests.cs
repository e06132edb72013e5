/*
 * Checks that with no dongle present the license layer grants nothing. There is no base licence or
 * acquisition, zero serial numbers, an empty expired list, and an invalid cached licence with an
 * error text. Encrypt and Decrypt both return false and leave the buffer unchanged. Init and Exit
 * bracket the checks, so the checker is shut down even when an assertion fails.
 */
using CommonDataStructures.License;
using Xunit;

namespace Tests.CommonDataStructuresTests
{
	public class LicenseTests
	{
		[Fact]
		public void WithoutADongleNoLicenceIsGrantedAndNoStickIsReported()
		{
			LicenseLiveTimeChecker.Init();
			try
			{
				Assert.False(BaseLicenseHelper.HasMinimalBaseLicense());
				Assert.False(BaseLicenseHelper.HasAcquisition());

				uint[] serialNumbers;
				Assert.Equal(0u, LicenseLiveTimeChecker.Instance().GetSerialNumbers(out serialNumbers));
				Assert.Empty(serialNumbers);
				Assert.Empty(LicenseLiveTimeChecker.Instance().ExpiredStickInfo);
				Assert.False(LMSLicense.IsHardwareDongle);

				LMSLicense license = LMSLicense.GetCachedLicense(ProductCodes.LASAF3D);
				Assert.False(license.IsValid());
				Assert.NotEqual("", license.GetLastError());
				uint crc = 0;
				byte[] buffer = { 1, 2, 3 };
				Assert.False(license.Encrypt(0, buffer, ref crc));
				Assert.False(new LicenseHelper().Decrypt((uint)ProductCodes.LASAF3D, 0, buffer, crc));
				Assert.Equal(new byte[] { 1, 2, 3 }, buffer);
			}
			finally
			{
				LicenseLiveTimeChecker.Exit();
			}
		}
	}
}
