[Form]
Ad=Tahsilat Makbuzu
Genislik=80
[Baslik]
1={firma_adi}
2=MAKBUZ {evrak_seri}-{evrak_sira}  {evrak_tarihi}
3={cari_unvan1}
[Alt]
1=TUTAR {tutar,12}
