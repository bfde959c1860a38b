/*
 * Builds the totals-and-actions panel for a document entry screen and sets it as this
 * ContentView's content. InitView lays out a two-column Grid inside a ScrollView, under a fixed
 * header label. Which rows appear depends on three things: the document type in
 * _evrakgirisi._evrak.evraktipi, user parameters read through AppBase.KullaniciParametreleri, and
 * _evrakgirisi.KayitEdebilir(). Each row block appends a RowDefinition, places controls at row
 * index sira, flips the satirrenklendi stripe flag and then increments sira. Value labels, pickers
 * and buttons go into class fields so other members can reach them, and each value label gets its
 * text from a matching Guncelle_ method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Fenvelia.Mikro;
using Fenvelia.Mikro.Evraklar;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisiKayit : ContentView
    {



        /// <summary>
        /// Rebuilds the whole panel from scratch: every control is created anew, handlers are
        /// attached to the new instances, and the final Content assignment replaces whatever was
        /// shown before. Rows are emitted in a fixed order: opening-slip rows, line count, retail
        /// averages, weight, the amount rows, quotation rows, profitability, save status, credit,
        /// then the action buttons and the price-label controls. A block whose condition fails adds
        /// no row and leaves its field unassigned by this call, so the rows below it move up by
        /// one.
        /// </summary>
        public void InitView()
        {
            // The lookup result is dereferenced directly for Kur_sembol, so this line requires
            // that the document's dovizcinsi resolves to a currency definition. The symbol is
            // stored with one leading space in front of it.
            ParaBirimi = " " + Fenvelia.Mikro.XamarinForms.AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrakgirisi._evrak.dovizcinsi).Kur_sembol;






            // The scroll view is created first but only receives the grid as its content at the
            // end, once every row has been added.
            var scroll_detay = new ScrollView();
            // Zero row and column spacing makes the striped background colours of neighbouring
            // labels touch, so each row reads as one continuous band.
            var grid = new Grid { ColumnSpacing = 0, RowSpacing = 0, };
            grid.RowDefinitions = new RowDefinitionCollection();
            grid.ColumnDefinitions = new ColumnDefinitionCollection();
            // Two equal star columns split the width in half. Captions sit right-aligned in column
            // 0 and values left-aligned in column 1, so each pair meets at the centre line.
            // Buttons and pickers that span both columns take the full width.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

     
            // sira is the index of the next row to fill. Every block adds exactly one
            // RowDefinition before placing its controls at sira, then increments it, so
            // RowDefinitions.Count equals sira between blocks. A new block must follow the same
            // add, place and increment order, or its controls land in a row with the wrong height.
            // satirrenklendi starts false and is flipped once per emitted row.
            int sira = 0;
            bool satirrenklendi = false;
            // row_height is used only by the line-count row. It is 50 when
            // AppBase._mobilfiyatgirisiacarken3satirolsun is true and 40 otherwise.
            GridLength row_height = new GridLength(AppBase._mobilfiyatgirisiacarken3satirolsun == true ? 50 : 40, GridUnitType.Absolute);
            // min_height (30) is the height of every caption/value row except the line count and
            // the price-label form row. Buttons, the save-status picker and the two price-label
            // option rows use min_height.Value * 2.0, which is 60.
            GridLength min_height = new GridLength(30, GridUnitType.Absolute);
            // Despite their names, both alignment values are also passed as VerticalTextAlignment.
            // There, Start places text at the top of its row.
            TextAlignment aligment_x_left = TextAlignment.Start;
            TextAlignment aligment_x_right = TextAlignment.End;


            double font_size_1 = 14;
            Thickness margin = new Thickness(0, 0, 0, 0);
            FontAttributes font_attributes_bold = FontAttributes.Bold;
            FontAttributes font_attributes_normal = FontAttributes.None;


            // Pairs 1 and 2 share a text colour and differ only in background, which gives the
            // grey stripe. Pairs 3 and 4 share a different text colour and reuse the same two
            // backgrounds. satirrenklendi picks 1 versus 2 (or 3 versus 4), so stripes alternate
            // while the text colour stays steady per role.
            Color text_color_value_1 = Color.FromHex("#101010");
            Color backcolor_value_1 = Color.FromHex("#F0F0F0");
            Color text_color_value_2 = Color.FromHex("#101010");
            Color backcolor_value_2 = Color.FromHex("#E9E9E9");

            Color text_color_value_3 = Color.FromHex("#005d8d");
            Color backcolor_value_3 = Color.FromHex("#F0F0F0");
            Color text_color_value_4 = Color.FromHex("#005d8d");
            Color backcolor_value_4 = Color.FromHex("#E9E9E9");





            // For an opening slip (ACILIS_FISI) the first row is a full-width message label, 50
            // high. With satirrenklendi still false, it takes pair 1 and then flips the flag. The
            // rows that follow are therefore opening seal on the second stripe, pallet count on
            // the first, and closing seal on the second.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ACILIS_FISI)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = 50 });

                // No text is set on l_muhur_mesaj here. It is kept in a field so its text can be
                // assigned by other members of the class.
                l_muhur_mesaj = new Label { Margin = margin, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = aligment_x_left, FontSize = 18, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_muhur_mesaj.TextColor = text_color_value_2;
                    l_muhur_mesaj.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_muhur_mesaj.TextColor = text_color_value_1;
                    l_muhur_mesaj.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_muhur_mesaj, sira);
                Grid.SetColumn(l_muhur_mesaj, 0);
                // A column span of 2 lets the message label cover both halves of its row.
                Grid.SetColumnSpan(l_muhur_mesaj, 2);
                grid.Children.Add(l_muhur_mesaj);
                // The flag flip is written as an if/else. It is equivalent to satirrenklendi =
                // !satirrenklendi. Every block, including button-only blocks that never read the
                // flag, performs this flip, so the stripe of any later row depends on how many
                // rows came before it.
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }


            // Opening-seal row, shown only for ACILIS_FISI. This row and the closing-seal row swap
            // colour roles compared with the other rows. Here the caption takes the blue-text
            // pairs 3 and 4 and the value takes the grey-text pairs 1 and 2.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ACILIS_FISI)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                var l_isim_muhur_acilis = new Label { InputTransparent = true, Margin = margin, Text = "Açılış mühürü : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                if (satirrenklendi == true)
                {
                    l_isim_muhur_acilis.TextColor = text_color_value_4;
                    l_isim_muhur_acilis.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_isim_muhur_acilis.TextColor = text_color_value_3;
                    l_isim_muhur_acilis.BackgroundColor = backcolor_value_3;
                }
                Grid.SetRow(l_isim_muhur_acilis, sira);
                Grid.SetColumn(l_isim_muhur_acilis, 0);
                grid.Children.Add(l_isim_muhur_acilis);

                // l_muhur_acilis gets no text in this method. No Guncelle call follows it here,
                // unlike the closing-seal value, which is filled by Guncelle_muhur.
                l_muhur_acilis = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_muhur_acilis.TextColor = text_color_value_2;
                    l_muhur_acilis.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_muhur_acilis.TextColor = text_color_value_1;
                    l_muhur_acilis.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_muhur_acilis, sira);
                Grid.SetColumn(l_muhur_acilis, 1);
                grid.Children.Add(l_muhur_acilis);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }

            // Line-count row for the two retail order/dispatch types and for opening slips. It is
            // the only row that uses row_height, so it is 40 or 50 high depending on the app flag.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_SIPARISI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ACILIS_FISI)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = row_height });
                var l_isim_satir_adet = new Label { InputTransparent = true, Margin = margin, Text = AppResource.evrakgirisi_satir_adet + " : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                // For an opening slip the resource caption is overwritten with a fixed
                // pallet-count caption. Label text is a plain property, so the last assignment
                // wins.
                if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ACILIS_FISI)
                {
                    l_isim_satir_adet.Text = "Palet adeti : ";
                }

                if (satirrenklendi == true)
                {
                    l_isim_satir_adet.TextColor = text_color_value_2;
                    l_isim_satir_adet.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_satir_adet.TextColor = text_color_value_1;
                    l_isim_satir_adet.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_isim_satir_adet, sira);
                Grid.SetColumn(l_isim_satir_adet, 0);
                grid.Children.Add(l_isim_satir_adet);

                // Standard colour roles apply from here on: the caption uses pairs 1 and 2, and
                // the value uses pairs 3 and 4.
                l_satir_adet = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_satir_adet.TextColor = text_color_value_4;
                    l_satir_adet.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_satir_adet.TextColor = text_color_value_3;
                    l_satir_adet.BackgroundColor = backcolor_value_3;
                }
                // Guncelle_satir_adet is called after l_satir_adet has been assigned to the new
                // label. Whatever it writes therefore goes to the label that is about to be placed
                // in the grid. The same create, colour, update, place order is used for every
                // value label below.
                Guncelle_satir_adet();
                Grid.SetRow(l_satir_adet, sira);
                Grid.SetColumn(l_satir_adet, 1);
                grid.Children.Add(l_satir_adet);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }


            // Closing-seal row for ACILIS_FISI. Its colours follow the same swapped roles as the
            // opening-seal row. It appears below the pallet-count row because blocks run in source
            // order.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ACILIS_FISI)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                var l_isim_muhur_kapanis = new Label { InputTransparent = true, Margin = margin, Text = "Kapanış mühürü : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                if (satirrenklendi == true)
                {
                    l_isim_muhur_kapanis.TextColor = text_color_value_4;
                    l_isim_muhur_kapanis.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_isim_muhur_kapanis.TextColor = text_color_value_3;
                    l_isim_muhur_kapanis.BackgroundColor = backcolor_value_3;
                }
                Grid.SetRow(l_isim_muhur_kapanis, sira);
                Grid.SetColumn(l_isim_muhur_kapanis, 0);
                grid.Children.Add(l_isim_muhur_kapanis);

                l_muhur_kapanis = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_muhur_kapanis.TextColor = text_color_value_2;
                    l_muhur_kapanis.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_muhur_kapanis.TextColor = text_color_value_1;
                    l_muhur_kapanis.BackgroundColor = backcolor_value_1;
                }
                // Guncelle_muhur runs after l_muhur_kapanis exists. It is the only update call in
                // the seal rows.
                Guncelle_muhur();
                Grid.SetRow(l_muhur_kapanis, sira);
                Grid.SetColumn(l_muhur_kapanis, 1);
                grid.Children.Add(l_muhur_kapanis);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }





            // For retail orders and retail dispatches, one block adds two consecutive rows:
            // average day and average term. Each row adds its own RowDefinition and advances sira
            // and the stripe flag separately, so the block contributes two rows in total.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_SIPARISI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = min_height });
                var l_isim_ortalama_gun = new Label { InputTransparent = true, Margin = margin, Text = AppResource.evrakgirisi_ortalama_gun + " : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                if (satirrenklendi == true)
                {
                    l_isim_ortalama_gun.TextColor = text_color_value_2;
                    l_isim_ortalama_gun.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_ortalama_gun.TextColor = text_color_value_1;
                    l_isim_ortalama_gun.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_isim_ortalama_gun, sira);
                Grid.SetColumn(l_isim_ortalama_gun, 0);
                grid.Children.Add(l_isim_ortalama_gun);

                l_ortalama_gun = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_ortalama_gun.TextColor = text_color_value_4;
                    l_ortalama_gun.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_ortalama_gun.TextColor = text_color_value_3;
                    l_ortalama_gun.BackgroundColor = backcolor_value_3;
                }
                Guncelle_ortalama_gun();
                Grid.SetRow(l_ortalama_gun, sira);
                Grid.SetColumn(l_ortalama_gun, 1);
                grid.Children.Add(l_ortalama_gun);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;



                // Second row of the retail block. It sits at the sira value the first row just
                // incremented and uses the opposite stripe.
                grid.RowDefinitions.Add(new RowDefinition { Height = min_height });
                var l_isim_ortalama_vade = new Label { InputTransparent = true, Margin = margin, Text = AppResource.evrakgirisi_ortalama_vade + " : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                if (satirrenklendi == true)
                {
                    l_isim_ortalama_vade.TextColor = text_color_value_2;
                    l_isim_ortalama_vade.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_ortalama_vade.TextColor = text_color_value_1;
                    l_isim_ortalama_vade.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_isim_ortalama_vade, sira);
                Grid.SetColumn(l_isim_ortalama_vade, 0);
                grid.Children.Add(l_isim_ortalama_vade);

                l_ortalama_vade = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_ortalama_vade.TextColor = text_color_value_4;
                    l_ortalama_vade.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_ortalama_vade.TextColor = text_color_value_3;
                    l_ortalama_vade.BackgroundColor = backcolor_value_3;
                }
                Guncelle_ortalama_vade();
                Grid.SetRow(l_ortalama_vade, sira);
                Grid.SetColumn(l_ortalama_vade, 1);
                grid.Children.Add(l_ortalama_vade);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }






            // Total-weight row. It needs the EvrakKayitToplamKiloGoster parameter and a document
            // type from the listed sales, purchase, return, count, quotation and transfer types.
            // Any other type skips it, even when the parameter is on.
            if (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitToplamKiloGoster")._GetBoolean == true)
            {
                // The nested type test is evaluated only when the parameter is true. A type
                // outside this list leaves l_toplam_kio unassigned by this call.
                if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_FATURASI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_SIPARISI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_SIPARISI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.TEKLIF || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.IADETALEP || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IADE_FATURASI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_FATURASI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IADE_FATURASI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SAYIM || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SALIHIYE_DEPO_TESLIM || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SALIHIYE_DEPO_TESLIM_IADE || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SIPARIS_MAKINEDE || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SIPARIS_UYGUNUNDA || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLAR_ARASI_TRANSFER || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLAR_ARASI_TRANSFER_2)
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                    var l_isim_toplam_kio = new Label { InputTransparent = true, Margin = margin, Text = "Toplam kg : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                    if (satirrenklendi == true)
                    {
                        l_isim_toplam_kio.TextColor = text_color_value_2;
                        l_isim_toplam_kio.BackgroundColor = backcolor_value_2;
                    }
                    else
                    {
                        l_isim_toplam_kio.TextColor = text_color_value_1;
                        l_isim_toplam_kio.BackgroundColor = backcolor_value_1;
                    }
                    Grid.SetRow(l_isim_toplam_kio, sira);
                    Grid.SetColumn(l_isim_toplam_kio, 0);
                    grid.Children.Add(l_isim_toplam_kio);


                    // The weight value label is named l_toplam_kio and filled by
                    // Guncelle_toplam_kilo.
                    l_toplam_kio = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                    if (satirrenklendi == true)
                    {
                        l_toplam_kio.TextColor = text_color_value_4;
                        l_toplam_kio.BackgroundColor = backcolor_value_4;
                    }
                    else
                    {
                        l_toplam_kio.TextColor = text_color_value_3;
                        l_toplam_kio.BackgroundColor = backcolor_value_3;
                    }
                    Guncelle_toplam_kilo();
                    Grid.SetRow(l_toplam_kio, sira);
                    Grid.SetColumn(l_toplam_kio, 1);
                    grid.Children.Add(l_toplam_kio);
                    if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                    sira++;
                }
            }



            // Subtotal row. It is gated by EvrakKayitAraToplamGoster and hidden for finalised
            // dispatches and invoices, opening and closing slips, the three retail types, counts
            // and return requests. PROFORMA is not in this exclusion list, so a proforma shows the
            // subtotal even though the discount, expense and VAT rows below exclude it.
            // KAPANIS_FISI appears twice in the test, which evaluates the same as once.
            if (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitAraToplamGoster")._GetBoolean == true && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IRSALIYE_SONLU && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SONLANDIRILMIS_IRSALIYE && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SONLANDIRILMIS_FATURA && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.ACILIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_SIPARISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SAYIM && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IADETALEP)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                var l_isim_ara_toplam = new Label { InputTransparent = true, Margin = margin, Text = AppResource.evrakgirisi_ara_toplam + " : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                if (satirrenklendi == true)
                {

                    l_isim_ara_toplam.TextColor = text_color_value_2;
                    l_isim_ara_toplam.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_ara_toplam.TextColor = text_color_value_1;
                    l_isim_ara_toplam.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_isim_ara_toplam, sira);
                Grid.SetColumn(l_isim_ara_toplam, 0);
                grid.Children.Add(l_isim_ara_toplam);


                l_ara_toplam = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_ara_toplam.TextColor = text_color_value_4;
                    l_ara_toplam.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_ara_toplam.TextColor = text_color_value_3;
                    l_ara_toplam.BackgroundColor = backcolor_value_3;
                }
                // Guncelle_ara_toplam fills the subtotal value once the label exists.
                Guncelle_ara_toplam();
                Grid.SetRow(l_ara_toplam, sira);
                Grid.SetColumn(l_ara_toplam, 1);
                grid.Children.Add(l_ara_toplam);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }

            // Discount-amount row. Its exclusions match the subtotal's, except that PROFORMA is
            // added here and ACILIS_FISI is not listed. So with EvrakKayitIskontoTutarGoster on,
            // an opening slip shows a discount row but no subtotal.
            if (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitIskontoTutarGoster")._GetBoolean == true && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IRSALIYE_SONLU && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SONLANDIRILMIS_IRSALIYE && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SONLANDIRILMIS_FATURA && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PROFORMA && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_SIPARISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SAYIM && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IADETALEP)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                // In the discount, expense and VAT rows the caption uses normal weight and the
                // value is bold. That is the reverse of the subtotal and total rows, where the
                // caption is bold.
                var l_isim_iskonto_tutari = new Label { InputTransparent = true, Margin = margin, Text = AppResource.evrakgirisi_iskonto_tutari + " : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_isim_iskonto_tutari.TextColor = text_color_value_2;
                    l_isim_iskonto_tutari.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_iskonto_tutari.TextColor = text_color_value_1;
                    l_isim_iskonto_tutari.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_isim_iskonto_tutari, sira);
                Grid.SetColumn(l_isim_iskonto_tutari, 0);
                grid.Children.Add(l_isim_iskonto_tutari);

                // The bold value label uses the blue-text pairs like the other value labels. Only
                // its font weight differs.
                l_iskonto_tutari = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                if (satirrenklendi == true)
                {
                    l_iskonto_tutari.TextColor = text_color_value_4;
                    l_iskonto_tutari.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_iskonto_tutari.TextColor = text_color_value_3;
                    l_iskonto_tutari.BackgroundColor = backcolor_value_3;
                }
                Guncelle_iskonto_tutari();
                Grid.SetRow(l_iskonto_tutari, sira);
                Grid.SetColumn(l_iskonto_tutari, 1);
                grid.Children.Add(l_iskonto_tutari);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }

            // Expense-amount row, gated by EvrakKayitMasrafTutarGoster. Its exclusions match the
            // discount row's. The repeated KAPANIS_FISI and SAYIM tests do not change the result.
            if (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMasrafTutarGoster")._GetBoolean == true && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IRSALIYE_SONLU && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SONLANDIRILMIS_IRSALIYE && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SONLANDIRILMIS_FATURA && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PROFORMA && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_SIPARISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SAYIM && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IADETALEP && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SAYIM)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                var l_isim_masraf_tutari = new Label { InputTransparent = true, Margin = margin, Text = AppResource.evrakgirisi_masraf_tutari + " : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_isim_masraf_tutari.TextColor = text_color_value_2;
                    l_isim_masraf_tutari.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_masraf_tutari.TextColor = text_color_value_1;
                    l_isim_masraf_tutari.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_isim_masraf_tutari, sira);
                Grid.SetColumn(l_isim_masraf_tutari, 0);
                grid.Children.Add(l_isim_masraf_tutari);

                l_masraf_tutari = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                if (satirrenklendi == true)
                {
                    l_masraf_tutari.TextColor = text_color_value_4;
                    l_masraf_tutari.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_masraf_tutari.TextColor = text_color_value_3;
                    l_masraf_tutari.BackgroundColor = backcolor_value_3;
                }
                Guncelle_masraf_tutari();
                Grid.SetRow(l_masraf_tutari, sira);
                Grid.SetColumn(l_masraf_tutari, 1);
                grid.Children.Add(l_masraf_tutari);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }

            // VAT-amount row, gated by EvrakKayitKdvTutarGoster, with the same exclusions as the
            // discount row. When all four amount parameters are on for an ordinary sales invoice,
            // subtotal, discount, expense, VAT and total appear as consecutive striped rows.
            if (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitKdvTutarGoster")._GetBoolean == true && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IRSALIYE_SONLU && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SONLANDIRILMIS_IRSALIYE && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SONLANDIRILMIS_FATURA && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PROFORMA && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_SIPARISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SAYIM && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IADETALEP)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                var l_isim_kdv_tutari = new Label { InputTransparent = true, Margin = margin, Text = AppResource.evrakgirisi_kdv_tutari + " : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_isim_kdv_tutari.TextColor = text_color_value_2;
                    l_isim_kdv_tutari.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_kdv_tutari.TextColor = text_color_value_1;
                    l_isim_kdv_tutari.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_isim_kdv_tutari, sira);
                Grid.SetColumn(l_isim_kdv_tutari, 0);
                grid.Children.Add(l_isim_kdv_tutari);

                l_kdv_tutari = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                if (satirrenklendi == true)
                {
                    l_kdv_tutari.TextColor = text_color_value_4;
                    l_kdv_tutari.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_kdv_tutari.TextColor = text_color_value_3;
                    l_kdv_tutari.BackgroundColor = backcolor_value_3;
                }
                Guncelle_kdv_tutari();
                Grid.SetRow(l_kdv_tutari, sira);
                Grid.SetColumn(l_kdv_tutari, 1);
                grid.Children.Add(l_kdv_tutari);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }

            // Grand-total row, gated by EvrakKayitYekunTutarGoster. It has the narrowest
            // exclusions of the amount rows: finalised dispatch and invoice, closing slip and the
            // three retail types. Counts, return requests, proformas, quotations and opening slips
            // all show it when the parameter is on. Repeated comparisons in the test change
            // nothing.
            if (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitYekunTutarGoster")._GetBoolean == true && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IRSALIYE_SONLU && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SONLANDIRILMIS_IRSALIYE && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SONLANDIRILMIS_FATURA && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_SIPARISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SONLANDIRILMIS_FATURA && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                var l_isim_yekun = new Label { InputTransparent = true, Margin = margin, Text = AppResource.evrakgirisi_yekun + " : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                if (satirrenklendi == true)
                {
                    l_isim_yekun.TextColor = text_color_value_2;
                    l_isim_yekun.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_yekun.TextColor = text_color_value_1;
                    l_isim_yekun.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_isim_yekun, sira);
                Grid.SetColumn(l_isim_yekun, 0);
                grid.Children.Add(l_isim_yekun);


                l_yekun = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_yekun.TextColor = text_color_value_4;
                    l_yekun.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_yekun.TextColor = text_color_value_3;
                    l_yekun.BackgroundColor = backcolor_value_3;
                }
                // Guncelle_yekun fills the total label after it is created.
                Guncelle_yekun();
                Grid.SetRow(l_yekun, sira);
                Grid.SetColumn(l_yekun, 1);
                grid.Children.Add(l_yekun);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }

            // Quotations (TEKLIF) always get three extra rows, with no parameter check: incoming
            // amount, outgoing amount and difference. They are separate blocks with the same
            // condition, so each advances sira on its own.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.TEKLIF)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                var l_isim_giren_tutar = new Label { InputTransparent = true, Margin = margin, Text = "Giren tutar : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_isim_giren_tutar.TextColor = text_color_value_2;
                    l_isim_giren_tutar.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_giren_tutar.TextColor = text_color_value_1;
                    l_isim_giren_tutar.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_isim_giren_tutar, sira);
                Grid.SetColumn(l_isim_giren_tutar, 0);
                grid.Children.Add(l_isim_giren_tutar);


                l_giren_tutar = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_giren_tutar.TextColor = text_color_value_4;
                    l_giren_tutar.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_giren_tutar.TextColor = text_color_value_3;
                    l_giren_tutar.BackgroundColor = backcolor_value_3;
                }
                // Guncelle_giren_tutar runs after l_giren_tutar is assigned.
                Guncelle_giren_tutar();
                Grid.SetRow(l_giren_tutar, sira);
                Grid.SetColumn(l_giren_tutar, 1);
                grid.Children.Add(l_giren_tutar);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }


            // Second quotation row, for the outgoing amount. It takes the stripe after the
            // incoming-amount row.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.TEKLIF)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                var l_isim_cikan_tutar = new Label { InputTransparent = true, Margin = margin, Text = "Çıkan tutar : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_isim_cikan_tutar.TextColor = text_color_value_2;
                    l_isim_cikan_tutar.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_cikan_tutar.TextColor = text_color_value_1;
                    l_isim_cikan_tutar.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_isim_cikan_tutar, sira);
                Grid.SetColumn(l_isim_cikan_tutar, 0);
                grid.Children.Add(l_isim_cikan_tutar);


                l_cikan_tutar = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_cikan_tutar.TextColor = text_color_value_4;
                    l_cikan_tutar.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_cikan_tutar.TextColor = text_color_value_3;
                    l_cikan_tutar.BackgroundColor = backcolor_value_3;
                }
                Guncelle_cikan_tutar();
                Grid.SetRow(l_cikan_tutar, sira);
                Grid.SetColumn(l_cikan_tutar, 1);
                grid.Children.Add(l_cikan_tutar);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }


            // Third quotation row. Its value label is bold, so the difference stands out from the
            // incoming and outgoing amounts above it.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.TEKLIF)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                var l_isim_fark = new Label { InputTransparent = true, Margin = margin, Text = "Fark tutar : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                if (satirrenklendi == true)
                {
                    l_isim_fark.TextColor = text_color_value_2;
                    l_isim_fark.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_fark.TextColor = text_color_value_1;
                    l_isim_fark.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_isim_fark, sira);
                Grid.SetColumn(l_isim_fark, 0);
                grid.Children.Add(l_isim_fark);


                l_fark = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                if (satirrenklendi == true)
                {
                    l_fark.TextColor = text_color_value_4;
                    l_fark.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    l_fark.TextColor = text_color_value_3;
                    l_fark.BackgroundColor = backcolor_value_3;
                }
                // Guncelle_fark_tutar fills the difference label after it is created.
                Guncelle_fark_tutar();
                Grid.SetRow(l_fark, sira);
                Grid.SetColumn(l_fark, 1);
                grid.Children.Add(l_fark);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }

            // Profitability row. It appears when EvrakGirisiKarlilikGostermeSekli is any non-zero
            // integer and the type is a sales dispatch, retail order, retail dispatch or sales
            // invoice. The integer's exact value does not affect which row is built here.
            if (AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiKarlilikGostermeSekli")._GetInt != 0)
            {
                if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_SIPARISI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_FATURASI)
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                    var l_isim_karlilik_yuzdesi = new Label { InputTransparent = true, Margin = margin, Text = "Karlılık yüzdesi : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                    if (satirrenklendi == true)
                    {
                        l_isim_karlilik_yuzdesi.TextColor = text_color_value_2;
                        l_isim_karlilik_yuzdesi.BackgroundColor = backcolor_value_2;
                    }
                    else
                    {
                        l_isim_karlilik_yuzdesi.TextColor = text_color_value_1;
                        l_isim_karlilik_yuzdesi.BackgroundColor = backcolor_value_1;
                    }
                    Grid.SetRow(l_isim_karlilik_yuzdesi, sira);
                    Grid.SetColumn(l_isim_karlilik_yuzdesi, 0);
                    grid.Children.Add(l_isim_karlilik_yuzdesi);


                    l_karlilik_yuzdesi = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                    if (satirrenklendi == true)
                    {
                        l_karlilik_yuzdesi.TextColor = text_color_value_4;
                        l_karlilik_yuzdesi.BackgroundColor = backcolor_value_4;
                    }
                    else
                    {
                        l_karlilik_yuzdesi.TextColor = text_color_value_3;
                        l_karlilik_yuzdesi.BackgroundColor = backcolor_value_3;
                    }
                    // Guncelle_karlilik fills the profitability value once the label exists.
                    Guncelle_karlilik();
                    Grid.SetRow(l_karlilik_yuzdesi, sira);
                    Grid.SetColumn(l_karlilik_yuzdesi, 1);
                    grid.Children.Add(l_karlilik_yuzdesi);
                    if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                    sira++;
                }
            }


            // Save-status picker. It needs EvrakKayitDurumuSor on, a document that KayitEdebilir()
            // allows saving, and a type other than IRSALIYE_SONLU and ACILIS_FISI. It spans both
            // columns, so there is no caption label. It uses the grey pairs 1 and 2 for its own
            // colours.
            if (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitDurumuSor")._GetBoolean == true && _evrakgirisi.KayitEdebilir() && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IRSALIYE_SONLU && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.ACILIS_FISI)
            {
                // This row is twice min_height (60) so the picker has room to be tapped.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });
                p_kayit_durumu = new Picker { Margin = margin, };
                if (satirrenklendi == true)
                {
                    p_kayit_durumu.TextColor = text_color_value_2;
                    p_kayit_durumu.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    p_kayit_durumu.TextColor = text_color_value_1;
                    p_kayit_durumu.BackgroundColor = backcolor_value_1;
                }
                // Items are cleared before the two entries are added. The order matters: index 0
                // means AKTARILACAK and index 1 is the waiting entry.
                p_kayit_durumu.Items.Clear();
                p_kayit_durumu.Items.Add(AppResource.evrakgirisi_aktarilacak);
                p_kayit_durumu.Items.Add(AppResource.evrakgirisi_beklemede);
                // Only AKTARILACAK maps to index 0. Every other aktarimdurumu value, whatever it
                // is, shows as index 1.
                if (_evrakgirisi._evrak.aktarimdurumu == enum_EvrakAktarimDurumu.AKTARILACAK)
                {
                    p_kayit_durumu.SelectedIndex = 0;
                }
                else
                {
                    p_kayit_durumu.SelectedIndex = 1;
                }

                // The handler is attached after SelectedIndex is set. Setting SelectedIndex raises
                // SelectedIndexChanged, so attaching it earlier would run the handler for the
                // initial value.
                p_kayit_durumu.SelectedIndexChanged += P_kayit_durumu_SelectedIndexChanged;
                Grid.SetRow(p_kayit_durumu, sira);
                Grid.SetColumn(p_kayit_durumu, 0);
                Grid.SetColumnSpan(p_kayit_durumu, 2);
                grid.Children.Add(p_kayit_durumu);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }


            // Remaining-credit row. It appears only for sales dispatches and sales invoices, and
            // only when EvrakKayitKrediKontroluYap is on. Both checks must pass, or
            // l_kalan_kredisi is not assigned by this call.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_FATURASI)
            {

                if (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitKrediKontroluYap")._GetBoolean == true)
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = min_height });

                    var l_isim_kalan_kredisi = new Label { InputTransparent = true, Margin = margin, Text = AppResource.evrakgirisi_kalan_kredisi + " : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                    if (satirrenklendi == true)
                    {
                        l_isim_kalan_kredisi.TextColor = text_color_value_2;
                        l_isim_kalan_kredisi.BackgroundColor = backcolor_value_2;
                    }
                    else
                    {
                        l_isim_kalan_kredisi.TextColor = text_color_value_1;
                        l_isim_kalan_kredisi.BackgroundColor = backcolor_value_1;
                    }
                    Grid.SetRow(l_isim_kalan_kredisi, sira);
                    Grid.SetColumn(l_isim_kalan_kredisi, 0);
                    grid.Children.Add(l_isim_kalan_kredisi);


                    l_kalan_kredisi = new Label { Margin = margin, HorizontalTextAlignment = aligment_x_left, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_normal, };
                    if (satirrenklendi == true)
                    {
                        l_kalan_kredisi.TextColor = text_color_value_4;
                        l_kalan_kredisi.BackgroundColor = backcolor_value_4;
                    }
                    else
                    {
                        l_kalan_kredisi.TextColor = text_color_value_3;
                        l_kalan_kredisi.BackgroundColor = backcolor_value_3;
                    }
                    // Guncelle_kalan_kredisi fills the credit label after it is created.
                    Guncelle_kalan_kredisi();
                    Grid.SetRow(l_kalan_kredisi, sira);
                    Grid.SetColumn(l_kalan_kredisi, 1);
                    grid.Children.Add(l_kalan_kredisi);
                    if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                    sira++;
                }
            }




            // Button that reads the closing seal, shown for every opening slip regardless of
            // KayitEdebilir(). It spans both columns at double height and still flips the stripe
            // flag.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ACILIS_FISI)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });

                b_muhur_kapat = new Button { Text = "Kapanış mühürü oku", Margin = new Thickness(0, 5, 0, 5), };
                b_muhur_kapat.Clicked += B_muhur_kapat_Clicked;
                // ResourceDictionary's indexer throws KeyNotFoundException if "buttonStyle" is not
                // defined in the application resources. The as-cast yields null if the entry is
                // not a Style. Every button below repeats this lookup.
                b_muhur_kapat.Style = Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;
                Grid.SetRow(b_muhur_kapat, sira);
                Grid.SetColumn(b_muhur_kapat, 0);
                Grid.SetColumnSpan(b_muhur_kapat, 2);
                grid.Children.Add(b_muhur_kapat);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }


            // The save button and the share button below are chosen by opposite results of
            // KayitEdebilir(). For any type other than IRSALIYE_SONLU, exactly one of them
            // appears, provided KayitEdebilir() gives the same answer on both calls.
            // IRSALIYE_SONLU gets neither.
            if (_evrakgirisi.KayitEdebilir() && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IRSALIYE_SONLU)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });
                b_evrak_kaydet = new Button { Text = AppResource.evrakgirisi_evrak_kaydet, Margin = new Thickness(0, 5, 0, 5), };
                b_evrak_kaydet.Clicked += B_evrak_kaydet_Clicked;
                b_evrak_kaydet.Style = Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;
                Grid.SetRow(b_evrak_kaydet, sira);
                Grid.SetColumn(b_evrak_kaydet, 0);
                Grid.SetColumnSpan(b_evrak_kaydet, 2);
                grid.Children.Add(b_evrak_kaydet);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }

            // The share button is offered only when the document cannot be saved, that is, when
            // KayitEdebilir() returns false.
            if (_evrakgirisi.KayitEdebilir() == false && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IRSALIYE_SONLU)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });
                b_paylas = new Button { Text = AppResource.genel_paylas, Margin = new Thickness(0, 5, 0, 5), };
                b_paylas.Clicked += B_paylas_Clicked;
                b_paylas.Style = Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;
                Grid.SetRow(b_paylas, sira);
                Grid.SetColumn(b_paylas, 0);
                Grid.SetColumnSpan(b_paylas, 2);
                grid.Children.Add(b_paylas);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }

            // SetYazdirmaParametreleri runs before the print-button test below reads
            // sadece_aktarilmislar_yazdirilabilir. Whatever value the field holds after this call
            // is the one used.
            SetYazdirmaParametreleri();


            // && binds tighter than ||, so this reads as (cannot save AND type allowed) OR
            // (sadece_aktarilmislar_yazdirilabilir is false AND type allowed). Allowed means not
            // OFIS_FISI, KAPANIS_FISI or ACILIS_FISI. Example: a saveable sales invoice gets the
            // print button only when the flag is false, while an unsaveable one always gets it.
            if (_evrakgirisi.KayitEdebilir() == false && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.OFIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.ACILIS_FISI || (sadece_aktarilmislar_yazdirilabilir == false && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.OFIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.ACILIS_FISI))
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });
                b_yazdir = new Button { Text = AppResource.genel_yazdir_nokta_vuruslu, Margin = new Thickness(0, 5, 0, 5), };
                b_yazdir.Clicked += B_yazdir_Clicked;
                b_yazdir.Style = Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;
                Grid.SetRow(b_yazdir, sira);
                Grid.SetColumn(b_yazdir, 0);
                Grid.SetColumnSpan(b_yazdir, 2);
                grid.Children.Add(b_yazdir);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }

            // Line-discount edit button. It needs a saveable document that is not an office,
            // closing or opening slip, quotation or return request, and that is neither a
            // sales-controlled return purchase invoice nor a return-request invoicing. Unlike the
            // bottom-discount button below, this test does not exclude SAYIM or IRSALIYE_SONLU.
            if (_evrakgirisi.KayitEdebilir() == true && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.OFIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.ACILIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.TEKLIF && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.OFIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IADETALEP && _evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi == false && _evrakgirisi._evrak.iadetalepfaturalastirmami == false)
            {
                // At least one of the six per-discount parameters must equal exactly 1. Any other
                // value in all six, such as 0 or 2, hides the button even when the outer test
                // passes.
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto1DegistirmeGoster")._GetInt == 1 ||
                    AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto2DegistirmeGoster")._GetInt == 1 ||
                    AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto3DegistirmeGoster")._GetInt == 1 ||
                    AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto4DegistirmeGoster")._GetInt == 1 ||
                    AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto5DegistirmeGoster")._GetInt == 1 ||
                    AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto6DegistirmeGoster")._GetInt == 1
                    )
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });
                    b_iskonto_masraf_duzenle = new Button { Text = AppResource.evrakgirisi_iskonto_duzenle, Margin = new Thickness(0, 5, 0, 5), };
                    b_iskonto_masraf_duzenle.Clicked += B_iskonto_masraf_duzenle_Clicked;
                    b_iskonto_masraf_duzenle.Style = Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;
                    Grid.SetRow(b_iskonto_masraf_duzenle, sira);
                    Grid.SetColumn(b_iskonto_masraf_duzenle, 0);
                    Grid.SetColumnSpan(b_iskonto_masraf_duzenle, 2);
                    grid.Children.Add(b_iskonto_masraf_duzenle);
                    if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                    sira++;
                }
            }

            // Bottom-discount edit button. It has the same base test as the line-discount button
            // plus two more exclusions, IRSALIYE_SONLU and SAYIM. It has no parameter gate, so
            // every qualifying saveable document shows it.
            if (_evrakgirisi.KayitEdebilir() == true && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IRSALIYE_SONLU && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.KAPANIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.ACILIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.TEKLIF && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SAYIM && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.OFIS_FISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IADETALEP && _evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi == false && _evrakgirisi._evrak.iadetalepfaturalastirmami == false)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });
                b_dip_iskonto_duzenle = new Button { Text = "DİP İSKONTO DÜZENLE", Margin = new Thickness(0, 5, 0, 5), };
                b_dip_iskonto_duzenle.Clicked += B_dip_iskonto_duzenle_Clicked;
                b_dip_iskonto_duzenle.Style = Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;
                Grid.SetRow(b_dip_iskonto_duzenle, sira);
                Grid.SetColumn(b_dip_iskonto_duzenle, 0);
                Grid.SetColumnSpan(b_dip_iskonto_duzenle, 2);
                grid.Children.Add(b_dip_iskonto_duzenle);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }

            // Promotion button: three nested conditions. The document must be saveable, must be a
            // sales dispatch or sales invoice, must not be a return-request invoicing, and
            // PromosyonUygulayabilir must be on.
            if (_evrakgirisi.KayitEdebilir())
            {
                if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_FATURASI)
                {
                    if (_evrakgirisi._evrak.iadetalepfaturalastirmami == false && AppBase.KullaniciParametreleri._GetParametre("PromosyonUygulayabilir")._GetBoolean == true)
                    {
                        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });
                        b_promosyon = new Button { Text = "PROMOSYON", Margin = new Thickness(0, 5, 0, 5), };
                        b_promosyon.Clicked += B_promosyon_Clicked;
                        b_promosyon.Style = Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;
                        Grid.SetRow(b_promosyon, sira);
                        Grid.SetColumn(b_promosyon, 0);
                        Grid.SetColumnSpan(b_promosyon, 2);
                        grid.Children.Add(b_promosyon);
                        if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                        sira++;
                    }
                }
            }
            // VAT-removal button, gated by EvrakKayitKdvSilButonuGoster. It needs a saveable
            // document outside the listed purchase-dispatch, proforma, quotation, retail
            // order/dispatch, return-request, count and office types, and not one of the two
            // return-related flagged cases. Retail invoices are not excluded here.
            if (_evrakgirisi.KayitEdebilir() == true && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.ALIS_IRSALIYESI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PROFORMA && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.TEKLIF && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_SIPARISI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.IADETALEP && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.SAYIM && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.OFIS_FISI && _evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi == false && _evrakgirisi._evrak.iadetalepfaturalastirmami == false && AppBase.KullaniciParametreleri._GetParametre("EvrakKayitKdvSilButonuGoster")._GetBoolean == true)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });
                b_kdv_sil = new Button { Text = AppResource.evrakgirisi_kdv_sil, Margin = new Thickness(0, 5, 0, 5), };
                b_kdv_sil.Clicked += B_kdv_sil_Clicked;
                b_kdv_sil.Style = Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;
                Grid.SetRow(b_kdv_sil, sira);
                Grid.SetColumn(b_kdv_sil, 0);
                Grid.SetColumnSpan(b_kdv_sil, 2);
                grid.Children.Add(b_kdv_sil);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }


            // Office slips (OFIS_FISI) get three price-label controls: a print button, a form-file
            // picker and, when a parameter allows it, an auto-print checkbox. These blocks run
            // regardless of KayitEdebilir().
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.OFIS_FISI)
            {

                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });
                b_fiyat_etiketi_yazdir = new Button { Text = "Fiyat etiketi yazdır", Margin = new Thickness(0, 5, 0, 5), };
                b_fiyat_etiketi_yazdir.Clicked += B_fiyat_etiketi_yazdir_Clicked;
                b_fiyat_etiketi_yazdir.Style = Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;
                Grid.SetRow(b_fiyat_etiketi_yazdir, sira);
                Grid.SetColumn(b_fiyat_etiketi_yazdir, 0);
                Grid.SetColumnSpan(b_fiyat_etiketi_yazdir, 2);
                grid.Children.Add(b_fiyat_etiketi_yazdir);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }

            // Form-file row: a caption in column 0 and a picker in column 1, at double height. It
            // is one of two caption rows that use the double height.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.OFIS_FISI)
            {

                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });
                var l_isim_fiyat_etiketi_form_dosyalari = new Label { InputTransparent = true, Margin = margin, Text = "Form : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                if (satirrenklendi == true)
                {
                    l_isim_fiyat_etiketi_form_dosyalari.TextColor = text_color_value_2;
                    l_isim_fiyat_etiketi_form_dosyalari.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_fiyat_etiketi_form_dosyalari.TextColor = text_color_value_1;
                    l_isim_fiyat_etiketi_form_dosyalari.BackgroundColor = backcolor_value_1;
                }
                Grid.SetRow(l_isim_fiyat_etiketi_form_dosyalari, sira);
                Grid.SetColumn(l_isim_fiyat_etiketi_form_dosyalari, 0);
                grid.Children.Add(l_isim_fiyat_etiketi_form_dosyalari);

                // The picker takes the blue pairs 3 and 4, matching how value labels are coloured.
                p_fiyat_etiketi_form_dosyalari = new Picker { Margin = margin, };
                if (satirrenklendi == true)
                {
                    p_fiyat_etiketi_form_dosyalari.TextColor = text_color_value_4;
                    p_fiyat_etiketi_form_dosyalari.BackgroundColor = backcolor_value_4;
                }
                else
                {
                    p_fiyat_etiketi_form_dosyalari.TextColor = text_color_value_3;
                    p_fiyat_etiketi_form_dosyalari.BackgroundColor = backcolor_value_3;
                }
                p_fiyat_etiketi_form_dosyalari.Items.Clear();

                // FormDosyalari_Fiyat is replaced with a new empty list on every InitView call.
                // Files from an earlier build do not carry over.
                FormDosyalari_Fiyat = new List<string>();

                // The whole directory step is wrapped in a catch-all. On any exception the list
                // keeps whatever names were added before the failure, possibly none, and the
                // picker is built from that.
                try
                {
                    // The directory path comes from the platform tools for the current firm ID,
                    // with an empty file name. The directory is created when missing, so on first
                    // use the listing below returns no files.
                    string dirname = AppBase.FenveliaPlatformTools.GetFiyatEtiketiFileNameWithPath(AppBase._FirmaID, "");
                    if (Directory.Exists(dirname) == false)
                    {
                        Directory.CreateDirectory(dirname);
                    }
                    {
                        // Directory.GetFiles lists only files at the top level of this directory,
                        // as full paths that start with dirname.
                        string[] fileEntries = Directory.GetFiles(dirname);
                        foreach (var item in fileEntries)
                        {
                            // String.Replace removes every occurrence of dirname from the full
                            // path, leaving the part after the directory. That remainder is what
                            // the prefix test and the picker use.
                            var replacedtext_ = item.Replace(dirname, "");



                            // Names that start with "YU_" or "EAN13_" are left out of the form
                            // list. Every other file in the directory becomes a picker entry.
                            if (replacedtext_.StartsWith("YU_") == false && replacedtext_.StartsWith("EAN13_") == false)
                            {
                                FormDosyalari_Fiyat.Add(replacedtext_);
                            }



                        }
                    }
                }
                catch (Exception)
                {

                }



                // Finds the saved form name StokEtiketiAktifFormDosyaAdi in the list. Example: for
                // the list [A, B, C] and a saved value of B, the loop breaks with selectedIndex 1.
                // If the saved value is empty or not found, selectedIndex stays 0, so the first
                // file is selected.
                int count_ = 0;
                int selectedIndex = 0;
                if (AppBase.KullaniciParametreleri._GetParametre("StokEtiketiAktifFormDosyaAdi")._GetString != "")
                {
                    foreach (var item in FormDosyalari_Fiyat)
                    {
                        if (item == AppBase.KullaniciParametreleri._GetParametre("StokEtiketiAktifFormDosyaAdi")._GetString)
                        {
                            selectedIndex = count_;
                            break;
                        }
                        count_++;
                    }
                }

                foreach (var item in FormDosyalari_Fiyat)
                {
                    p_fiyat_etiketi_form_dosyalari.Items.Add(item);
                }
                // With an empty list SelectedIndex is not set and keeps its default of -1, meaning
                // nothing is selected. Setting 0 on an empty item list would be out of range.
                if (FormDosyalari_Fiyat.Count > 0)
                {
                    p_fiyat_etiketi_form_dosyalari.SelectedIndex = selectedIndex;
                }
                // The handler is attached after the initial selection, so choosing the saved form
                // during the build does not raise it.
                p_fiyat_etiketi_form_dosyalari.SelectedIndexChanged += P_fiyat_etiketi_form_dosyalari_SelectedIndexChanged;
                Grid.SetRow(p_fiyat_etiketi_form_dosyalari, sira);
                Grid.SetColumn(p_fiyat_etiketi_form_dosyalari, 1);
                Grid.SetColumnSpan(p_fiyat_etiketi_form_dosyalari, 1);

                grid.Children.Add(p_fiyat_etiketi_form_dosyalari);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }
            // Auto-print checkbox row. It needs OFIS_FISI and the StokEtiketiGosterOtomatikYazdir
            // parameter to be true.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.OFIS_FISI && AppBase.KullaniciParametreleri._GetParametre("StokEtiketiGosterOtomatikYazdir")._GetBoolean == true)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });
                var l_isim_fiyat_etiketi_otomatik_yazdir = new Label { InputTransparent = true, Margin = margin, Text = "Otomatik yazdır : ", HorizontalTextAlignment = aligment_x_right, VerticalTextAlignment = aligment_x_left, FontSize = font_size_1, FontAttributes = font_attributes_bold, };
                if (satirrenklendi == true)
                {
                    l_isim_fiyat_etiketi_otomatik_yazdir.TextColor = text_color_value_2;
                    l_isim_fiyat_etiketi_otomatik_yazdir.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    l_isim_fiyat_etiketi_otomatik_yazdir.TextColor = text_color_value_1;
                    l_isim_fiyat_etiketi_otomatik_yazdir.BackgroundColor = backcolor_value_1;
                }

                Grid.SetRow(l_isim_fiyat_etiketi_otomatik_yazdir, sira);
                Grid.SetColumn(l_isim_fiyat_etiketi_otomatik_yazdir, 0);
                grid.Children.Add(l_isim_fiyat_etiketi_otomatik_yazdir);

                // The checkbox sets only a background stripe colour, from pairs 1 and 2. It has no
                // text colour to set.
                cb_fiyat_etiketi_otomatik_yazdir = new CheckBox { Margin = margin, };
                if (satirrenklendi == true)
                {
                    cb_fiyat_etiketi_otomatik_yazdir.BackgroundColor = backcolor_value_2;
                }
                else
                {
                    cb_fiyat_etiketi_otomatik_yazdir.BackgroundColor = backcolor_value_1;
                }
                // The row is built only when this parameter is true, and IsChecked is set from
                // that same parameter. So the checkbox always starts checked. It is set before
                // CheckedChanged is subscribed, so this initial value does not reach the handler.
                cb_fiyat_etiketi_otomatik_yazdir.IsChecked = AppBase.KullaniciParametreleri._GetParametre("StokEtiketiGosterOtomatikYazdir")._GetBoolean;

                cb_fiyat_etiketi_otomatik_yazdir.CheckedChanged += Cb_fiyat_etiketi_otomatik_yazdir_CheckedChanged;

                Grid.SetRow(cb_fiyat_etiketi_otomatik_yazdir, sira);
                Grid.SetColumn(cb_fiyat_etiketi_otomatik_yazdir, 1);
                Grid.SetColumnSpan(cb_fiyat_etiketi_otomatik_yazdir, 1);

                grid.Children.Add(cb_fiyat_etiketi_otomatik_yazdir);
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;
                sira++;
            }



            // Button for any saveable document except office slips, at double height, spanning
            // both columns. Its text is a fixed literal rather than an AppResource entry.
            if (_evrakgirisi.KayitEdebilir() == true && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.OFIS_FISI)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(min_height.Value * 2.0, GridUnitType.Absolute) });
                b_pashabank_odeme_iste = new Button { Text = "Ödəniş tələb edin", Margin = new Thickness(0, 5, 0, 5), };
                b_pashabank_odeme_iste.Clicked += B_pashabank_odeme_iste_Clicked;
                b_pashabank_odeme_iste.Style = Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;
                Grid.SetRow(b_pashabank_odeme_iste, sira);
                Grid.SetColumn(b_pashabank_odeme_iste, 0);
                Grid.SetColumnSpan(b_pashabank_odeme_iste, 2);
                grid.Children.Add(b_pashabank_odeme_iste);
                // This update call runs after the button has been added to the grid. That differs
                // from the value labels, which are updated before being placed.
                Guncelle_PashaBankButon();
                if (satirrenklendi == true) satirrenklendi = false; else satirrenklendi = true;

                sira++;
            }

            // Vertical stack with no padding, margin or spacing, so the header sits directly on
            // top of the scrolling grid.
            var sira_layout = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Orientation = StackOrientation.Vertical,
            };


            // The header is fixed: same text, colours and size for every document type. It stays
            // outside the ScrollView, so it remains visible while the rows scroll.
            var l_satir_sayisi = new Label { HorizontalOptions = LayoutOptions.Fill, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = 20, BackgroundColor = Color.FromRgb(180, 135, 90), TextColor = Color.FromRgb(240, 230, 220), FontAttributes = FontAttributes.Bold, Text = AppResource.evrakgirisi_kayit, };


            sira_layout.Children.Add(l_satir_sayisi);

            sira_layout.Children.Add(scroll_detay);

            // The grid only becomes the scroll view's content here, after every row and control
            // has been added.
            scroll_detay.Content = grid;
            // Assigning Content replaces the ContentView's previous tree. A second InitView call
            // discards the earlier controls and shows the newly built ones with their freshly
            // attached handlers.
            Content = sira_layout;
        }


    }
}
