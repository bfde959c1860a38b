/*
 * Sends lines of text to a printer over either a Bluetooth RFCOMM link or a TCP socket.
 * InitPrinter finds a paired device by name, connects to it, and keeps the socket and its output
 * stream in fields. Print then writes to that stream and closes the link, so InitPrinter must have
 * run before the first Print. PrintNetwork sends the same byte sequence to a host and port without
 * needing InitPrinter. Failures return false and leave a message that GetErrorMessage reads back.
 */
using Acr.UserDialogs;
using Android.Bluetooth;
using Android.Content;
using Fenvelia.Mikro.Interface;
using Fenvelia.Mikro.Locale.Resx;
using Java.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Fenvelia.Mikro.Platform
{
    public class PrintToDotMatrix : IPrintToDotMatrix
    {

        /// <summary>
        /// Set to a message on each false return of the public operations, stays empty until a
        /// failure, and becomes null after Dispose.
        /// </summary>
        public string HataMesaji = "";

        string _aygitismi = "";
        /// <summary>
        /// Milliseconds slept after each text line in both print paths; stays 100 unless
        /// InitPrinter replaces it.
        /// </summary>
        int _YaziciSatirlarArasiBeklemeSuresi = 100;

        public bool InitPrinter(string aygitismi, int YaziciSatirlarArasiBeklemeSuresi)
        {
            _aygitismi = aygitismi;
            _YaziciSatirlarArasiBeklemeSuresi = YaziciSatirlarArasiBeklemeSuresi;

            if (_aygitismi == "")
            {
                HataMesaji = AppResource.genel_bluetooth_aygit_ismi_tanimlanmamis_durumda;
                return false;
            }

            try
            {
                bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
                // Only asks the system to show the enable prompt and does not wait; NewTask is
                // needed because the activity is started from the application context.
                if (!bluetoothAdapter.IsEnabled)
                {
                    Intent enableBluetooth = new Intent(BluetoothAdapter.ActionRequestEnable);
                    enableBluetooth.AddFlags(ActivityFlags.NewTask);
                    Android.App.Application.Context.StartActivity(enableBluetooth);
                }

                ICollection<BluetoothDevice> pairedDevices = bluetoothAdapter.BondedDevices;
                if (pairedDevices.Count > 0)
                {
                    foreach (BluetoothDevice device in pairedDevices)
                    {
                        // The first paired device whose name matches exactly (case-sensitive) is
                        // used.
                        if (device.Name == _aygitismi)
                        {
                            mmDevice = device;
                            break;
                        }
                    }

                    if (mmDevice == null)
                    {
                        HataMesaji = AppResource.genel_aygit_bulunamadi + " : " + _aygitismi;
                        return false;
                    }

                    Java.Util.UUID uuid = Java.Util.UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");//SerialPortServiceClass_UUID
                    mmSocket = mmDevice.CreateRfcommSocketToServiceRecord(uuid);

                    // Only a bonded device is connected; Connect blocks until the link is up or
                    // throws a Java exception, which is handled below.
                    if (mmDevice.BondState == Bond.Bonded)
                    {
                        mmSocket.Connect();
                        mmOutputStream = mmSocket.OutputStream;
                    }
                    else
                    {
                        HataMesaji = AppResource.genel_aygit_bagli_degil + " : " + _aygitismi;
                        return false;
                    }
                }
                else
                {
                    HataMesaji = AppResource.genel_aygit_bulunamadi + " : " + _aygitismi;
                    return false;
                }
            }
            catch (Java.Lang.Exception e)
            {
                // Only Java-side exceptions become a false result here; other exceptions reach the
                // caller.
                HataMesaji = AppResource.genel_yazici_tanimlama_hatasi + " : " + e.ToString();
                return false;
            }

            return true;
        }

        public bool Print(List<string> yazilacaktext, string BaslangicHexKomutlari, string BitisHexKomutlari, int TextEncoder, bool SayfaBasiGonder, int YazdirmaSonunaEklenecekSatirSayisi)
        {
            try
            {
                // The link is closed at the end of each Print, so later calls reconnect here using
                // the stored name and delay.
                if (mmSocket.IsConnected == false)
                {
                    InitPrinter(_aygitismi, _YaziciSatirlarArasiBeklemeSuresi);
                }

                // A fixed two-byte prefix goes out first on every job, before any caller-supplied
                // commands.
                mmOutputStream.Write(new byte[] { 27, 64 }, 0, 2);

                // Start and end commands arrive as hex text and are converted by
                // StringToByteArray.
                if (BaslangicHexKomutlari != "")
                {
                    var aa = StringToByteArray(BaslangicHexKomutlari);
                    mmOutputStream.Write(aa, 0, aa.Length);
                }

                mmOutputStream.Write(new byte[] { (byte)0x0A }, 0, 1);   //new line


                // Without a form feed, trailing empty lines are dropped from the caller's own
                // list. For example, ["A","",""] becomes ["A"], and blank lines inside the list
                // are kept.
                if (SayfaBasiGonder == false)
                {
                    for (int i = yazilacaktext.Count; i > 0; i--)
                    {
                        if (yazilacaktext[i - 1] != "") break;
                        yazilacaktext.RemoveAt(i - 1);
                    }
                }

                // Appends blank lines, so 2 turns ["A"] into ["A","",""]. A negative count adds
                // nothing.
                if (YazdirmaSonunaEklenecekSatirSayisi != 0)
                {
                    for (int i = 0; i < YazdirmaSonunaEklenecekSatirSayisi; i++)
                    {
                        yazilacaktext.Add("");
                    }
                }

                foreach (var s in yazilacaktext)
                {
                    // TextEncoder is a code page number passed to Encoding.GetEncoding, and each
                    // line is sent with "\n" appended. An unavailable code page throws and ends up
                    // in the catch.
                    var myStringBytes = Encoding.GetEncoding(TextEncoder).GetBytes(s + "\n");
                    mmOutputStream.Write(myStringBytes, 0, myStringBytes.Length);
                    // The pause also follows every appended blank line, so a job takes roughly
                    // lines × delay.
                    Thread.Sleep(_YaziciSatirlarArasiBeklemeSuresi);
                }

                if (SayfaBasiGonder)
                {
                    //this void used to close the paper after finish printing
                    mmOutputStream.Write(new byte[] { 0x0c }, 0, 1);      // SayfaBasiGonder
                }


                if (BitisHexKomutlari != "")
                {
                    var aa = StringToByteArray(BitisHexKomutlari);
                    mmOutputStream.Write(aa, 0, aa.Length);
                }

                // Closing after every job is what makes the next Print reconnect.
                mmOutputStream.Close();
                mmSocket.Close();
            }
            catch (Exception e)
            {
                // Any exception, .NET or Java, turns into a false result carrying its text.
                HataMesaji = AppResource.genel_yazdirma_hatasi + " : " + e.ToString();
                return false;
            }

            return true;
        }

        public bool PrintNetwork(List<string> yazilacaktext, string BaslangicHexKomutlari, string BitisHexKomutlari, int TextEncoder, bool SayfaBasiGonder, int YazdirmaSonunaEklenecekSatirSayisi, string ipadresi, int port)
        {
            try
            {
                // The header bytes are collected and sent in one Send after connecting, while the
                // text lines go out one Send each.
                List<byte> prtBytes = new List<byte>();

                prtBytes.AddRange(new byte[] { 27, 64 });


                if (BaslangicHexKomutlari != "")
                {
                    var aa = StringToByteArray(BaslangicHexKomutlari);
                    prtBytes.AddRange(aa);
                }

                prtBytes.AddRange(new byte[] { (byte)0x0A });

                if (SayfaBasiGonder == false)
                {
                    for (int i = yazilacaktext.Count; i > 0; i--)
                    {
                        if (yazilacaktext[i - 1] != "") break;
                        yazilacaktext.RemoveAt(i - 1);
                    }
                }

                if (YazdirmaSonunaEklenecekSatirSayisi != 0)
                {
                    for (int i = 0; i < YazdirmaSonunaEklenecekSatirSayisi; i++)
                    {
                        yazilacaktext.Add("");
                    }
                }


                // SendTimeout of 2500 ms bounds each Send; no timeout is set on Connect.
                var soc = new Socket(SocketType.Stream, ProtocolType.IP);
                soc.SendTimeout = 2500;
                soc.Connect(ipadresi, port);
                soc.Send(prtBytes.ToArray());

                foreach (var s in yazilacaktext)
                {
                    var myStringBytes = Encoding.GetEncoding(TextEncoder).GetBytes(s + "\n");
                    soc.Send(myStringBytes);
                    // The delay comes from the last InitPrinter call, or the default 100 if it was
                    // never called.
                    Thread.Sleep(_YaziciSatirlarArasiBeklemeSuresi);
                }

                if (SayfaBasiGonder)
                {
                    //this void used to close the paper after finish printing
                    soc.Send(new byte[] { 0x0c });  // SayfaBasiGonder
                }


                if (BitisHexKomutlari != "")
                {
                    var aa = StringToByteArray(BitisHexKomutlari);
                    soc.Send(aa);
                }

                soc.Close();
            }
            catch (Exception e)
            {
                HataMesaji = AppResource.genel_yazdirma_hatasi + " : " + e.ToString();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads hex in pairs: every even index starts a two-character slice parsed in base 16, so
        /// "0A0C" yields {10, 12}. An odd length makes the last Substring throw, and non-hex
        /// characters make Convert.ToByte throw.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
        }


        #region properties

        private bool disposed = false;
        BluetoothAdapter bluetoothAdapter;
        BluetoothDevice mmDevice;
        BluetoothSocket mmSocket;
        /// <summary>
        /// Assigned only after a successful Bluetooth connect in InitPrinter.
        /// </summary>
        Stream mmOutputStream;

        #endregion

        #region Implement IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public string GetErrorMessage()
        {
            return HataMesaji;
        }

        /// <summary>
        /// The disposed flag makes repeat calls no-ops. Each Java handle is disposed and nulled,
        /// and the disposing argument is not consulted.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            HataMesaji = null;
            _aygitismi = null;

            if (bluetoothAdapter != null)
            {
                bluetoothAdapter.Dispose();
                bluetoothAdapter = null;
            }

            if (mmDevice != null)
            {
                mmDevice.Dispose();
                mmDevice = null;
            }

            if (mmSocket != null)
            {
                mmSocket.Dispose();
                mmSocket = null;
            }

            if (mmOutputStream != null)
            {
                mmOutputStream.Dispose();
                mmOutputStream = null;
            }

            disposed = true;
        }
        #endregion
    }
}
