/*
 * Puts the assembly-resolve setup and the default folder lookup behind an interface.
 */
namespace Foundation
{
    public interface ICbfsLoaderHelper
    {
        void InitializeCbfsLoader(string cbfsDllPath);

        string GetDefaultDllPath();
    }
}
