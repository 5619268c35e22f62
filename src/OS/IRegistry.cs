/*
 * Opens user or machine root registry keys, in the default view or an explicit bitness view.
 */
namespace Foundation.OS
{
    public interface IRegistry
    {
        IRegistryKey OpenUserHive(bool writable);

        IRegistryKey OpenUserHiveNoWow(bool writable);

        IRegistryKey OpenMachineHive(bool writable);

        IRegistryKey OpenMachineHiveNoWow(bool writable);
    }
}
