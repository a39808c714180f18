/*
 * Opens the UserRole_List source with ID through the base DataObject as soon as it is constructed,
 * and removes a role by loading a UserRole for that ID and calling its Remove.
 */
using System.Collections.Generic;

namespace Cello
{
    /// <summary>
    /// Contains a list of <see cref="User"/> roles.
    /// </summary>
    public class UserRoleList : DataObject
    {
        public UserRoleList()
        {
            // Open runs during construction, so callers never need to call Open themselves before
            // using a new list.
            Open();
        }

        public override bool Open()
        {
            return (Open("UserRole_List", "ID"));
        }

        public override bool Refresh()
        {
            return (base.Refresh());
        }

        public static bool Remove(int ID)
        {
            // The using block disposes the role whether Remove returns true, returns false or
            // throws.
            using (UserRole Role = new UserRole(ID))
            {
                return (Role.Remove());
            }
        }
    }
}
