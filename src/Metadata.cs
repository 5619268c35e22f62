internal static class Metadata
{
    public const string COMPANY = "IxreVex A/S";
    public const string PRODUCT = "Ixrevex";
    public const string DESCRIPTION = "";

    public const string TITLE = PRODUCT;
    public const string COPYRIGHT_NOTICE = "Copyright © " + COMPANY + " 2020";

    /// <summary>
    /// The file version always equals the assembly version.
    /// </summary>
    public const string FILE_VERSION = ASSEMBLY_VERSION;
    public const string ASSEMBLY_VERSION = PRODUCT_VERSION_MAJOR + "." +
                         PRODUCT_VERSION_MINOR + "." +
                         PRODUCT_VERSION_BUILD + "." +
                         PRODUCT_VERSION_REVISION;

    public const string ASSEMBLY_INFO_VERSION = ASSEMBLY_VERSION + " " + BUILD_INFO;
    public const string ASSEMBLY_DESCRIPTION = " (" + BUILD_INFO + ")";

    public const string BUILD_YEAR = "2020";
    public const string PRODUCT_VERSION_MAJOR = "2";
    public const string PRODUCT_VERSION_MINOR = "3";
    public const string PRODUCT_VERSION_BUILD = "57";
    public const string PRODUCT_VERSION_REVISION = "0";
    public const int VERSION_MAJOR = 2;
    public const int VERSION_MINOR = 3;
    public const int VERSION_BUILD = 57;
    public const int VERSION_REVISION = 0;
    public const string BUILD_INFO = "Custom";
}
