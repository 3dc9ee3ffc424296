using System;
namespace TordeRix.Global
{
    public static class PermissionExtension
    {
        /// <summary>
        /// Check whether Has any access having in the permission.
        /// Returns true value if found FullAccess; otherwise, returns false.
        /// </summary>
        /// <returns><c>true</c>, if any acces was  hased, <c>false</c> otherwise.</returns>
        /// <param name="permission">Permission.</param>
        public static bool HasAccess(this string permission)
        {
            // ToLower means the stored constants must be lowercase, or the check never matches. A
            // null permission throws.
            if (permission.ToLower() == Constant.FullAccess)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only for an exact match with Constant.ReadOnly after lowercasing.
        /// </summary>
        public static bool CanReadOnly(this string permission)
        {
            if (permission.ToLower() == Constant.ReadOnly)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only for an exact match with Constant.NoAccess; any other value is false in all
        /// three checks.
        /// </summary>
        public static bool NoAccess(this string permission)
        {
            if (permission.ToLower() == Constant.NoAccess)
            {
                return true;
            }
            return false;
        }
    }
}
