/*
 * Callback that identifies the chosen document by tag, enum_cha_evrak_tip, an int record number
 * and a Guid.
 */
using System;

namespace Fenvelia.Mikro.Evraklar
{
    using Fenvelia.Mikro.CariHesapHareket;
    using System;

    public interface GenelEvrakSecimiListener
    {
        void OnGenelEvrakSelected(string tag, enum_cha_evrak_tip cha_evrak_tip, int cha_RECid_RECno, Guid cha_Guid);
    }
}
