namespace GuiClr.UserMgmt
{
    // The slots of UserDelegateMap, GroupDelegateMap and GroupPrivilegesDelegateMap: like
    // FavouriteDelegateEntry, `map[id] += h` changes the entry in place and stores it back.

    public class UserChangedEntry
    {
        public UserChangedHandler pDelegate;

        public static UserChangedEntry operator +(UserChangedEntry pInstance, UserChangedHandler pDelegate)
        {
            pInstance.pDelegate += pDelegate;
            return pInstance;
        }

        public static UserChangedEntry operator -(UserChangedEntry pInstance, UserChangedHandler pDelegate)
        {
            pInstance.pDelegate -= pDelegate;
            return pInstance;
        }
    }

    public class GroupChangedEntry
    {
        public GroupChangedHandler pDelegate;

        public static GroupChangedEntry operator +(GroupChangedEntry pInstance, GroupChangedHandler pDelegate)
        {
            pInstance.pDelegate += pDelegate;
            return pInstance;
        }

        public static GroupChangedEntry operator -(GroupChangedEntry pInstance, GroupChangedHandler pDelegate)
        {
            pInstance.pDelegate -= pDelegate;
            return pInstance;
        }
    }

    public class GroupPrivilegesChangedEntry
    {
        public GroupPrivilegesChangedHandler pDelegate;

        public static GroupPrivilegesChangedEntry operator +(GroupPrivilegesChangedEntry pInstance, GroupPrivilegesChangedHandler pDelegate)
        {
            pInstance.pDelegate += pDelegate;
            return pInstance;
        }

        public static GroupPrivilegesChangedEntry operator -(GroupPrivilegesChangedEntry pInstance, GroupPrivilegesChangedHandler pDelegate)
        {
            pInstance.pDelegate -= pDelegate;
            return pInstance;
        }
    }
}
