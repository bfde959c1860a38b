[Form]
Ad=Satış Faturası
Genislik=80
[Baslik]
1={firma_adi}
2=FATURA {evrak_seri}-{evrak_sira}  {evrak_tarihi}
3={cari_unvan1}
[Satir]
1={sto_isim,30} {miktar,8} {birim_fiyat,10} {tutar,12}
[Alt]
1=ARA TOPLAM {ara_toplam,12}
2=KDV        {vergi,12}
3=GENEL TOPLAM {genel_toplam,12}
