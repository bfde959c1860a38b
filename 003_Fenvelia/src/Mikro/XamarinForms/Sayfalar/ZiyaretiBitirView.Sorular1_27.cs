/*
 * Copies the state of numbered form controls straight into the visit object held in _ziyaret, with
 * one event handler per control. Items 1 to 27 each have a switch that feeds a _Var_Yok flag, a
 * second switch that feeds an _Evet_Hayir flag, and a picker whose selected position becomes an
 * enum_Derecelendirme value in a _Derece field; items 1 to 26 also have a text control that feeds
 * a _Metin field. No handler validates input or touches any field other than its own, so _ziyaret
 * tracks the controls change by change rather than being filled in one step. Every handler
 * dereferences _ziyaret, so it must be assigned before any of these controls raises an event,
 * including changes made from code.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Fenvelia.Mikro.Enumler;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class ZiyaretiBitirView : ContentView
    {
        /// <summary>
        /// Reads the switch's IsToggled, which already holds the new state when Toggled fires, so
        /// the stored flag matches what the user sees. Toggled is also raised when code changes
        /// IsToggled, so loading an existing visit into the switches writes the same values back
        /// into _ziyaret; that is harmless, but it needs _ziyaret assigned first or the handler
        /// throws a NullReferenceException.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_1_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_01_Var_Yok = this.sw_temsilci_ozel_var_yok_1.IsToggled;
        }
        /// <summary>
        /// The _Evet_Hayir flag is stored independently of the _Var_Yok flag. Nothing here clears,
        /// locks or checks one when the other changes, so any combination the user sets, for
        /// example _Var_Yok false with _Evet_Hayir true, reaches _ziyaret as it stands.
        /// </summary>
        private void Sw_temsilci_ozel_evet_hayir_1_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_01_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_1.IsToggled;
        }
        /// <summary>
        /// SelectedIndex is cast directly, so the order of the picker's entries must match the
        /// underlying values of enum_Derecelendirme. The first entry (index 0) becomes enum value
        /// 0, and the third entry (index 2) becomes value 2. With no selection, SelectedIndex is
        /// -1, and the cast stores (enum_Derecelendirme)-1 as it is, because C# enum casts do not
        /// check for a defined member.
        /// </summary>
        private void P_temsilci_ozel_derece_1_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_01_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_1.SelectedIndex;
        }
        /// <summary>
        /// Copies Text on every TextChanged, which means once per keystroke, with no trimming or
        /// length check. Typing "ab" writes "a" and then "ab". Clearing the box replaces the
        /// earlier text with whatever Text then holds instead of keeping the old value.
        /// </summary>
        private void E_temsilci_ozel_metin_1_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_01_Metin = this.e_temsilci_ozel_metin_1.Text;
        }
        /// <summary>
        /// Item 2 starts here. The control suffix 2 maps to fields numbered 02, so control names
        /// use the plain number and field names use two digits. Only this naming ties a control to
        /// its field, so a handler copied for another item needs both numbers changed.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_2_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_02_Var_Yok = this.sw_temsilci_ozel_var_yok_2.IsToggled;
        }
        /// <summary>
        /// Neither sender nor e is used. The handler always copies from
        /// sw_temsilci_ozel_evet_hayir_2, so attaching it to a different switch would still write
        /// item 2's state.
        /// </summary>
        private void Sw_temsilci_ozel_evet_hayir_2_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_02_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_2.IsToggled;
        }
        /// <summary>
        /// Choosing the second entry of item 2's picker gives SelectedIndex 1, which is stored as
        /// (enum_Derecelendirme)1 in zyrt_Temsilci_Ozel_02_Derece.
        /// </summary>
        private void P_temsilci_ozel_derece_2_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_02_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_2.SelectedIndex;
        }
        /// <summary>
        /// Item 2's text goes only to zyrt_Temsilci_Ozel_02_Metin. No other item's text field is
        /// affected, even if both boxes hold the same words.
        /// </summary>
        private void E_temsilci_ozel_metin_2_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_02_Metin = this.e_temsilci_ozel_metin_2.Text;
        }
        /// <summary>
        /// Item 3 follows the same mapping: suffix 3 on the control and 03 on the field.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_3_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_03_Var_Yok = this.sw_temsilci_ozel_var_yok_3.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_3_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_03_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_3.IsToggled;
        }
        /// <summary>
        /// Picking the same entry again does not change SelectedIndex, so no event fires and the
        /// stored _03_Derece keeps its earlier value.
        /// </summary>
        private void P_temsilci_ozel_derece_3_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_03_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_3.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_3_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_03_Metin = this.e_temsilci_ozel_metin_3.Text;
        }
        /// <summary>
        /// Turning item 4's first switch on and then off writes true and then false to
        /// zyrt_Temsilci_Ozel_04_Var_Yok. Only the last state remains.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_4_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_04_Var_Yok = this.sw_temsilci_ozel_var_yok_4.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_4_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_04_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_4.IsToggled;
        }
        /// <summary>
        /// Item 4's rating follows the same index-to-enum rule. Index 3, the fourth entry, is
        /// stored as (enum_Derecelendirme)3.
        /// </summary>
        private void P_temsilci_ozel_derece_4_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_04_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_4.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_4_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_04_Metin = this.e_temsilci_ozel_metin_4.Text;
        }
        /// <summary>
        /// Item 5 maps suffix 5 to fields numbered 05. Its two switches write separate fields, so
        /// the order in which the user flips them does not matter.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_5_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_05_Var_Yok = this.sw_temsilci_ozel_var_yok_5.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_5_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_05_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_5.IsToggled;
        }
        /// <summary>
        /// If the picker's entries are reordered, the same user choice maps to a different enum
        /// value here, because the position is stored and not the entry's text.
        /// </summary>
        private void P_temsilci_ozel_derece_5_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_05_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_5.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_5_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_05_Metin = this.e_temsilci_ozel_metin_5.Text;
        }
        /// <summary>
        /// Item 6 maps suffix 6 to fields numbered 06.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_6_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_06_Var_Yok = this.sw_temsilci_ozel_var_yok_6.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_6_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_06_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_6.IsToggled;
        }
        private void P_temsilci_ozel_derece_6_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_06_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_6.SelectedIndex;
        }
        /// <summary>
        /// Item 6's text is stored without any processing, so leading or trailing spaces the user
        /// types remain part of zyrt_Temsilci_Ozel_06_Metin.
        /// </summary>
        private void E_temsilci_ozel_metin_6_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_06_Metin = this.e_temsilci_ozel_metin_6.Text;
        }
        /// <summary>
        /// Item 7 maps suffix 7 to fields numbered 07.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_7_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_07_Var_Yok = this.sw_temsilci_ozel_var_yok_7.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_7_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_07_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_7.IsToggled;
        }
        /// <summary>
        /// With item 7's picker cleared, SelectedIndex -1 is stored in zyrt_Temsilci_Ozel_07_Derece
        /// as the enum value -1.
        /// </summary>
        private void P_temsilci_ozel_derece_7_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_07_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_7.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_7_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_07_Metin = this.e_temsilci_ozel_metin_7.Text;
        }
        /// <summary>
        /// Item 8 maps suffix 8 to fields numbered 08.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_8_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_08_Var_Yok = this.sw_temsilci_ozel_var_yok_8.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_8_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_08_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_8.IsToggled;
        }
        private void P_temsilci_ozel_derece_8_SelectedIndexChanged(object sender, System.EventArgs e) {
            // For item 8, the second entry gives index 1 and the fifth entry gives index 4; each
            // is stored as the enum value with that same number.
            this._ziyaret.zyrt_Temsilci_Ozel_08_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_8.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_8_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_08_Metin = this.e_temsilci_ozel_metin_8.Text;
        }
        /// <summary>
        /// Item 9 is the last item whose control number has one digit while its field number, 09,
        /// has two.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_9_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_09_Var_Yok = this.sw_temsilci_ozel_var_yok_9.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_9_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_09_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_9.IsToggled;
        }
        private void P_temsilci_ozel_derece_9_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_09_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_9.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_9_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_09_Metin = this.e_temsilci_ozel_metin_9.Text;
        }
        /// <summary>
        /// From item 10 on, control and field numbers have the same digits:
        /// sw_temsilci_ozel_var_yok_10 writes zyrt_Temsilci_Ozel_10_Var_Yok.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_10_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_10_Var_Yok = this.sw_temsilci_ozel_var_yok_10.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_10_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_10_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_10.IsToggled;
        }
        private void P_temsilci_ozel_derece_10_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Item 10's rating is cast like the others, so index 0 gives enum value 0 in
            // zyrt_Temsilci_Ozel_10_Derece.
            this._ziyaret.zyrt_Temsilci_Ozel_10_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_10.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_10_TextChanged(object sender, TextChangedEventArgs e) {
            // Every character typed into item 10's text box replaces zyrt_Temsilci_Ozel_10_Metin
            // with the full current text, not only the added part.
            this._ziyaret.zyrt_Temsilci_Ozel_10_Metin = this.e_temsilci_ozel_metin_10.Text;
        }
        private void Sw_temsilci_ozel_var_yok_11_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_11_Var_Yok = this.sw_temsilci_ozel_var_yok_11.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_11_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_11_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_11.IsToggled;
        }
        private void P_temsilci_ozel_derece_11_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_11_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_11.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_11_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_11_Metin = this.e_temsilci_ozel_metin_11.Text;
        }
        /// <summary>
        /// Item 12 maps suffix 12 to fields numbered 12. Its _Var_Yok and _Evet_Hayir flags are
        /// written by separate handlers.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_12_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_12_Var_Yok = this.sw_temsilci_ozel_var_yok_12.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_12_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_12_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_12.IsToggled;
        }
        private void P_temsilci_ozel_derece_12_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Choosing the third entry of item 12's picker gives index 2, stored as
            // (enum_Derecelendirme)2.
            this._ziyaret.zyrt_Temsilci_Ozel_12_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_12.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_12_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_12_Metin = this.e_temsilci_ozel_metin_12.Text;
        }
        private void Sw_temsilci_ozel_var_yok_13_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_13_Var_Yok = this.sw_temsilci_ozel_var_yok_13.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_13_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_13_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_13.IsToggled;
        }
        private void P_temsilci_ozel_derece_13_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_13_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_13.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_13_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_13_Metin = this.e_temsilci_ozel_metin_13.Text;
        }
        /// <summary>
        /// Item 14 maps suffix 14 to fields numbered 14.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_14_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_14_Var_Yok = this.sw_temsilci_ozel_var_yok_14.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_14_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_14_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_14.IsToggled;
        }
        private void P_temsilci_ozel_derece_14_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_14_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_14.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_14_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_14_Metin = this.e_temsilci_ozel_metin_14.Text;
        }
        /// <summary>
        /// Item 15's first switch writes only zyrt_Temsilci_Ozel_15_Var_Yok. Its _Evet_Hayir,
        /// _Derece and _Metin fields stay as they were.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_15_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_15_Var_Yok = this.sw_temsilci_ozel_var_yok_15.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_15_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_15_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_15.IsToggled;
        }
        private void P_temsilci_ozel_derece_15_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_15_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_15.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_15_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_15_Metin = this.e_temsilci_ozel_metin_15.Text;
        }
        /// <summary>
        /// Item 16 maps suffix 16 to fields numbered 16.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_16_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_16_Var_Yok = this.sw_temsilci_ozel_var_yok_16.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_16_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_16_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_16.IsToggled;
        }
        private void P_temsilci_ozel_derece_16_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_16_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_16.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_16_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_16_Metin = this.e_temsilci_ozel_metin_16.Text;
        }
        private void Sw_temsilci_ozel_var_yok_17_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_17_Var_Yok = this.sw_temsilci_ozel_var_yok_17.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_17_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_17_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_17.IsToggled;
        }
        /// <summary>
        /// Item 17's picker index goes straight into the enum cast, so an index beyond the enum's
        /// named members is stored as an unnamed value rather than rejected.
        /// </summary>
        private void P_temsilci_ozel_derece_17_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_17_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_17.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_17_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_17_Metin = this.e_temsilci_ozel_metin_17.Text;
        }
        /// <summary>
        /// Item 18 maps suffix 18 to fields numbered 18.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_18_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_18_Var_Yok = this.sw_temsilci_ozel_var_yok_18.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_18_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_18_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_18.IsToggled;
        }
        private void P_temsilci_ozel_derece_18_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_18_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_18.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_18_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_18_Metin = this.e_temsilci_ozel_metin_18.Text;
        }
        private void Sw_temsilci_ozel_var_yok_19_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_19_Var_Yok = this.sw_temsilci_ozel_var_yok_19.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_19_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_19_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_19.IsToggled;
        }
        private void P_temsilci_ozel_derece_19_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_19_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_19.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_19_TextChanged(object sender, TextChangedEventArgs e) {
            // Item 19's text is copied as the user types, so _ziyaret already holds the partial
            // text while the box is still being edited.
            this._ziyaret.zyrt_Temsilci_Ozel_19_Metin = this.e_temsilci_ozel_metin_19.Text;
        }
        /// <summary>
        /// Item 20 maps suffix 20 to fields numbered 20.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_20_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_20_Var_Yok = this.sw_temsilci_ozel_var_yok_20.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_20_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_20_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_20.IsToggled;
        }
        private void P_temsilci_ozel_derece_20_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_20_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_20.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_20_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_20_Metin = this.e_temsilci_ozel_metin_20.Text;
        }
        /// <summary>
        /// Item 21 maps suffix 21 to fields numbered 21.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_21_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_21_Var_Yok = this.sw_temsilci_ozel_var_yok_21.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_21_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_21_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_21.IsToggled;
        }
        private void P_temsilci_ozel_derece_21_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_21_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_21.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_21_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_21_Metin = this.e_temsilci_ozel_metin_21.Text;
        }
        /// <summary>
        /// Item 22 maps suffix 22 to fields numbered 22.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_22_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_22_Var_Yok = this.sw_temsilci_ozel_var_yok_22.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_22_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_22_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_22.IsToggled;
        }
        private void P_temsilci_ozel_derece_22_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_22_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_22.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_22_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_22_Metin = this.e_temsilci_ozel_metin_22.Text;
        }
        /// <summary>
        /// Item 23 maps suffix 23 to fields numbered 23.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_23_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_23_Var_Yok = this.sw_temsilci_ozel_var_yok_23.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_23_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_23_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_23.IsToggled;
        }
        private void P_temsilci_ozel_derece_23_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_23_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_23.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_23_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_23_Metin = this.e_temsilci_ozel_metin_23.Text;
        }
        /// <summary>
        /// Item 24 maps suffix 24 to fields numbered 24.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_24_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_24_Var_Yok = this.sw_temsilci_ozel_var_yok_24.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_24_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_24_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_24.IsToggled;
        }
        private void P_temsilci_ozel_derece_24_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_24_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_24.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_24_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_24_Metin = this.e_temsilci_ozel_metin_24.Text;
        }
        /// <summary>
        /// Item 25 maps suffix 25 to fields numbered 25.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_25_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_25_Var_Yok = this.sw_temsilci_ozel_var_yok_25.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_25_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_25_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_25.IsToggled;
        }
        private void P_temsilci_ozel_derece_25_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_25_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_25.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_25_TextChanged(object sender, TextChangedEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_25_Metin = this.e_temsilci_ozel_metin_25.Text;
        }
        /// <summary>
        /// Item 26 maps suffix 26 to fields numbered 26. It is the last item here that also has a
        /// text handler.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_26_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_26_Var_Yok = this.sw_temsilci_ozel_var_yok_26.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_26_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_26_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_26.IsToggled;
        }
        private void P_temsilci_ozel_derece_26_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_26_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_26.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_26_TextChanged(object sender, TextChangedEventArgs e) {
            // Clearing item 26's text box replaces zyrt_Temsilci_Ozel_26_Metin with the box's
            // current Text.
            this._ziyaret.zyrt_Temsilci_Ozel_26_Metin = this.e_temsilci_ozel_metin_26.Text;
        }
        /// <summary>
        /// Item 27 maps suffix 27 to fields numbered 27. Its handlers here cover the two switches
        /// and the picker.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_27_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_27_Var_Yok = this.sw_temsilci_ozel_var_yok_27.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_27_Toggled(object sender, ToggledEventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_27_Evet_Hayir = this.sw_temsilci_ozel_evet_hayir_27.IsToggled;
        }
        /// <summary>
        /// Item 27's rating follows the same rule as the others: the fourth entry gives index 3,
        /// stored as (enum_Derecelendirme)3, and no selection stores -1.
        /// </summary>
        private void P_temsilci_ozel_derece_27_SelectedIndexChanged(object sender, System.EventArgs e) {
            this._ziyaret.zyrt_Temsilci_Ozel_27_Derece = (enum_Derecelendirme)this.p_temsilci_ozel_derece_27.SelectedIndex;
        }
    }
}
