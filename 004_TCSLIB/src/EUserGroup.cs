/*
 * User group scope: unknown 0, current user 1, company 2.
 */
namespace TCSLIB
{
	// TCSLIB.EUserGroup
	public enum EUserGroup
	{
		eUnknownUser,
		eCurrentUser,
		eCompany
	}
}
