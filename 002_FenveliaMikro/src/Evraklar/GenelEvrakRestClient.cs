/*
 * Fetches the general document list for one account code from a remote service and returns it as
 * an observable collection. The settings object gets the account code, is serialized to JSON and
 * posted. A 200 response body is buffered and deserialized; a missing or non-OK response leaves
 * the empty collection.
 */
using Fenvelia.Mikro.Utility;

namespace Fenvelia.Mikro.Evraklar
{
	public class GenelEvrakListItem
	{
		public bool Selected { get; set; }
		public int cha_RECid_RECno { get; set; }
		public System.Guid cha_Guid { get; set; }
		public string cha_evrakno_seri { get; set; }
		public int cha_evrakno_sira { get; set; }
		public System.DateTime cha_tarihi { get; set; }
		public string cha_kod { get; set; }
		public string cari_unvan1 { get; set; }
		public string cari_unvan2 { get; set; }
	}

	public struct GenelEvrakRestClient
	{
		public static CustomObservableCollection<GenelEvrakListItem> GetGenelEvrak(string servis_adresi, Fenvelia.Mikro.Senkronizasyon.ServisKontrolu servis_kontrolu, Fenvelia.Mikro.Fatura.FaturaSecimiSettings settings, string cari_kodu)
		{
			var ret = new CustomObservableCollection<GenelEvrakListItem>();
			var req_url = "http://" + servis_adresi + "/GetGenelEvrakList";
			// This mutates the caller's settings object, so it keeps this account code after the
			// call.
			settings.CariKodu = cari_kodu;
			var content = Newtonsoft.Json.JsonConvert.SerializeObject(settings);
			var res = Fenvelia.Mikro.Utility.HttpWebUtility.GetWebResponsePost(req_url, System.Text.Encoding.UTF8.GetBytes(content), false, "gzip, deflate", 120000, 120000, "application");
			if (res != null)
			{
				if (res.StatusCode == System.Net.HttpStatusCode.OK)
				{
					System.IO.Stream resultStream = new System.IO.MemoryStream();
					res.GetResponseStream().CopyTo(resultStream);
					// CopyTo leaves the position at the end, so it is rewound before reading the
					// buffered body.
					resultStream.Position = 0;

					string results;
					using (var file_str = new System.IO.StreamReader(resultStream))
					{
						results = file_str.ReadToEnd();
					}

					ret = Newtonsoft.Json.JsonConvert.DeserializeObject<CustomObservableCollection<GenelEvrakListItem>>(results);
				}

				// The response is closed whether or not the status was OK, and any close error is
				// swallowed so a deserialized result is still returned.
				try
				{
					res.Close();
					res.Dispose();
				}
				catch
				{
				}
			}

			return ret;
		}
	}
}
