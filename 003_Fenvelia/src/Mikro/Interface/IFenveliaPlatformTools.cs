using System.Collections.Generic;

namespace Fenvelia.Mikro.Interface
{
    /// <summary>
    /// The phone's files, paths, device id, network state and text helpers, given by the platform head
    /// (Fenvelia.Mikro.Platform.FenveliaPlatformTools) through DependencyService.
    /// </summary>
    public interface IFenveliaPlatformTools
    {
        void CreateDb(string filename);
        bool Delete(string filename);
        bool Exists(string filename);
        string GetFileNameWithPath(string filename);
        string GetFiyatEtiketiFileNameWithPath(string firmaid, string filename);
        string GetDeviceID();
        string GetPath();
        string GetPicturePath();
        string GetDownloadPath();
        bool NetworkKontrol();
        string MakeMD5(string metin);
        List<string> GetKullaniciAdiSifre();
        void SetKullaniciAdiSifre(bool HatirlaKullaniciAdi, string KullaniciAdi, bool HatirlaSifre, string Sifre);
        string EncryptText(string key, string toEncrypt, bool useHashing);
        string UrlEncode(string value);
        object ToObjectGZip(byte[] byteArray);
    }
}
