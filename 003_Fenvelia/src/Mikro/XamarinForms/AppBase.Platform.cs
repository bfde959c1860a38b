namespace Fenvelia.Mikro.XamarinForms
{
    public static partial class AppBase
    {
        /// <summary>The platform's services (files, device id, network ...), set at the app's start.</summary>
        public static Fenvelia.Mikro.Interface.IFenveliaPlatformTools FenveliaPlatformTools;
    }
}
