using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace AlarmConfiguration.FileSecurity
{
	/// <summary>
	/// CurrentUserSecurity class contains methods for checking permissions of the current user on specific directories and files.
	/// The CurrentUserSecurity class can check if the current user can perform some actions on a directory or file without really perform those actions.
	/// This class can check if it is possible to read, write or delete a directory or a file.
	/// </summary>
	public class CurrentUserSecurity
	{
		/// <summary>
		/// The identity is captured once, so a later change of user is not reflected.
		/// </summary>
		public CurrentUserSecurity()
		{
			m_CurrentUser       = WindowsIdentity.GetCurrent();
			m_CurrentPrincipal  = new WindowsPrincipal(m_CurrentUser);
		}

		/// <summary>
		/// Checks if the current user has a specific right for a directory.
		/// </summary>
		/// <param name="directory">The directory on which to check if the user has access.</param>
		/// <param name="right">The right to check for.</param>
		/// <returns>Returns true if the current user has the specified rights to the specified directory.</returns>
		public bool HasAccess(DirectoryInfo directory, FileSystemRights right)
		{
			// Get the collection of authorization rules that apply to the directory.
			AuthorizationRuleCollection acl = directory.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));
			// The rules include explicit and inherited entries as SIDs, which the casts below
			// require.
			return HasFileOrDirectoryAccess(right, acl);
		}

		/// <summary>
		/// Checks if the current user has a specific right for a file.
		/// </summary>
		/// <param name="file">The file on which to check if the user has access.</param>
		/// <param name="right">The right to check for.</param>
		/// <returns>Returns true if the current user has the specified rights to the specified file.</returns>
		public bool HasAccess(FileInfo file, FileSystemRights right)
		{
			// Get the collection of authorization rules that apply to the file.
			AuthorizationRuleCollection acl = file.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));
			return HasFileOrDirectoryAccess(right, acl);
		}

		/// <summary>
		/// Precedence: an explicit deny beats everything. Next comes an explicit allow. Then an
		/// inherited allow counts only if there is no inherited deny. A rule counts only if it
		/// covers every requested bit: with right = Read|Write, a rule on Write alone is ignored.
		/// No matching rule gives false.
		/// </summary>
		private bool HasFileOrDirectoryAccess(FileSystemRights right,AuthorizationRuleCollection acl)
		{
			bool allow = false;
			bool inheritedAllow = false;
			bool inheritedDeny = false;

			for (int i = 0; i < acl.Count; i++)
			{
				// The cast holds because file and directory ACLs return FileSystemAccessRule
				// entries.
				var currentRule = (FileSystemAccessRule)acl[i];
				// If the current rule applies to the current user.
				if (m_CurrentUser.User.Equals(currentRule.IdentityReference) || m_CurrentPrincipal.IsInRole((SecurityIdentifier)currentRule.IdentityReference))
				{
					if (currentRule.AccessControlType.Equals(AccessControlType.Deny))
					{
						if ((currentRule.FileSystemRights & right) == right)
						{
							if (currentRule.IsInherited)
							{
								inheritedDeny = true;
							}
							else { // Non inherited "deny" takes overall precedence.
								return false;
							}
						}
					}
					else if (currentRule.AccessControlType.Equals(AccessControlType.Allow))
					{
						if ((currentRule.FileSystemRights & right) == right)
						{
							if (currentRule.IsInherited)
							{
								inheritedAllow = true;
							}
							else
							{
								allow = true;
							}
						}
					}
				}
			}

			if (allow) { // Non inherited "allow" takes precedence over inherited rules.
				return true;
			}
			// For example, an inherited allow plus an inherited deny for the user's group gives
			// false.
			return inheritedAllow && !inheritedDeny;
		}

		#region member variables

		private WindowsIdentity m_CurrentUser;
		private WindowsPrincipal m_CurrentPrincipal;

		#endregion //member variables

	}
}
