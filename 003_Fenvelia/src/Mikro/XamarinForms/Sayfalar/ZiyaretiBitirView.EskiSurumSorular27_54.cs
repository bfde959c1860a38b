/*
 * Copies the answers given in the controls for the numbered special questions 27 to 54 into
 * matching fields of the visit record held in _ziyaret, as soon as each control raises its change
 * event. Switch handlers store IsToggled as a bool, picker handlers cast SelectedIndex to
 * enum_Derecelendirme, and entry handlers store the current Text. Every handler ignores sender and
 * its event arguments and reads its own named control, so the number in the handler, the control
 * and the field must agree. The handlers share only _ziyaret, which must already hold the record
 * when a control first fires. They can run in any order, because no handler reads a field that
 * another one writes.
 */
using System;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class ZiyaretiBitirView : ContentView
    {
#pragma warning disable
        // ÖZEL SORULAR
        private void E_temsilci_ozel_metin_27_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Runs on every text change, keystroke by keystroke, so the field always holds the
            // entry's latest text: typing "abc" writes "a", then "ab", then "abc". The text is
            // stored as typed, with no trimming or length check.
            _ziyaret.zyrt_Temsilci_Ozel_27_Metin = ((Entry)e_temsilci_ozel_metin_27).Text;
        }
        /// <summary>
        /// The markup loaded by InitializeComponent attaches handlers by name, so renaming a
        /// handler here means renaming its event attribute there too.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_28_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Toggled fires only when the state changes, so if the user never touches this switch,
            // the field keeps whatever value the record already had.
            _ziyaret.zyrt_Temsilci_Ozel_28_Var_Yok = sw_temsilci_ozel_var_yok_28.IsToggled;
        }
        /// <summary>
        /// Kept apart from the var/yok switch: neither handler reads or adjusts the other's field,
        /// so all four combinations of the two switches can be stored.
        /// </summary>
        private void Sw_temsilci_ozel_evet_hayir_28_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Reads IsToggled from the control rather than e.Value. Once Toggled has been raised
            // the two agree, so either gives the same bool.
            _ziyaret.zyrt_Temsilci_Ozel_28_Evet_Hayir = sw_temsilci_ozel_evet_hayir_28.IsToggled;
        }
        /// <summary>
        /// A picker's SelectedIndex counts from zero in item order, so the picker's item list must
        /// follow the numeric order of enum_Derecelendirme.
        /// </summary>
        private void P_temsilci_ozel_derece_28_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast does no checking. Choosing the third item gives index 2 and stores
            // (enum_Derecelendirme)2. A cleared picker reports -1, which is stored as an enum
            // value with underlying -1 rather than throwing.
            _ziyaret.zyrt_Temsilci_Ozel_28_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_28.SelectedIndex;
        }
        /// <summary>
        /// Like the other metin handlers, this reads the named control instead of e.NewTextValue;
        /// the two hold the same text once the event is raised.
        /// </summary>
        private void E_temsilci_ozel_metin_28_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // None of these handlers saves or validates the record; each one only changes a field
            // of the object held in _ziyaret.
            _ziyaret.zyrt_Temsilci_Ozel_28_Metin = ((Entry)e_temsilci_ozel_metin_28).Text;
        }


        /// <summary>
        /// Because sender is ignored, wiring this handler to some other switch would still copy
        /// question 29's switch, not the control that raised the event.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_29_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // A later toggle simply overwrites the earlier answer; the record keeps only the
            // latest state.
            _ziyaret.zyrt_Temsilci_Ozel_29_Var_Yok = sw_temsilci_ozel_var_yok_29.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_29_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_29_Evet_Hayir = sw_temsilci_ozel_evet_hayir_29.IsToggled;
        }
        private void P_temsilci_ozel_derece_29_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the picker lists more items than enum_Derecelendirme declares, a high index is
            // still cast and stored as an undeclared enum value.
            _ziyaret.zyrt_Temsilci_Ozel_29_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_29.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_29_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // An entry cleared by the user writes its now empty text, replacing the previous
            // answer rather than leaving it.
            _ziyaret.zyrt_Temsilci_Ozel_29_Metin = ((Entry)e_temsilci_ozel_metin_29).Text;
        }


        private void Sw_temsilci_ozel_var_yok_30_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // The digits tie each block together: sw_temsilci_ozel_var_yok_30 feeds
            // zyrt_Temsilci_Ozel_30_Var_Yok. A copied block with one number left unchanged would
            // write another question's field without any error.
            _ziyaret.zyrt_Temsilci_Ozel_30_Var_Yok = sw_temsilci_ozel_var_yok_30.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_30_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_30_Evet_Hayir = sw_temsilci_ozel_evet_hayir_30.IsToggled;
        }
        private void P_temsilci_ozel_derece_30_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting SelectedIndex from code, for example when filling the form from a record,
            // raises this event as well, so the loaded value is written straight back unchanged.
            _ziyaret.zyrt_Temsilci_Ozel_30_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_30.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_30_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_30_Metin = ((Entry)e_temsilci_ozel_metin_30).Text;
        }



        private void Sw_temsilci_ozel_var_yok_31_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Setting IsToggled from code also raises Toggled, so filling the switches from an
            // existing record passes each value back into the same field.
            _ziyaret.zyrt_Temsilci_Ozel_31_Var_Yok = sw_temsilci_ozel_var_yok_31.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_31_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_31_Evet_Hayir = sw_temsilci_ozel_evet_hayir_31.IsToggled;
        }
        private void P_temsilci_ozel_derece_31_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the picker's position, not its displayed text, so relabelling items keeps old
            // records valid only if the item order stays the same.
            _ziyaret.zyrt_Temsilci_Ozel_31_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_31.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_31_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Setting Text from code raises TextChanged too, so these handlers also fire while a
            // form is being filled.
            _ziyaret.zyrt_Temsilci_Ozel_31_Metin = ((Entry)e_temsilci_ozel_metin_31).Text;
        }


        private void Sw_temsilci_ozel_var_yok_32_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Xamarin.Forms raises these events on the UI thread, so each assignment finishes
            // before the next control event is handled.
            _ziyaret.zyrt_Temsilci_Ozel_32_Var_Yok = sw_temsilci_ozel_var_yok_32.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_32_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_32_Evet_Hayir = sw_temsilci_ozel_evet_hayir_32.IsToggled;
        }
        private void P_temsilci_ozel_derece_32_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same index-to-enum mapping as the other derece handlers: index 0 is stored as the
            // enum's zero value.
            _ziyaret.zyrt_Temsilci_Ozel_32_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_32.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_32_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Stored as-is on every change; nothing here limits the length of the answer.
            _ziyaret.zyrt_Temsilci_Ozel_32_Metin = ((Entry)e_temsilci_ozel_metin_32).Text;
        }



        private void Sw_temsilci_ozel_var_yok_33_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Whether question 33 applies is recorded only in this field; the handlers here do not
            // hide or disable the question's other controls.
            _ziyaret.zyrt_Temsilci_Ozel_33_Var_Yok = sw_temsilci_ozel_var_yok_33.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_33_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_33_Evet_Hayir = sw_temsilci_ozel_evet_hayir_33.IsToggled;
        }
        private void P_temsilci_ozel_derece_33_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared picker stores the enum value with underlying -1 here as well, which
            // differs from any stored real selection.
            _ziyaret.zyrt_Temsilci_Ozel_33_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_33.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_33_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_33_Metin = ((Entry)e_temsilci_ozel_metin_33).Text;
        }



        private void Sw_temsilci_ozel_var_yok_34_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Each switch maps directly to one bool field: on stores true, off stores false.
            _ziyaret.zyrt_Temsilci_Ozel_34_Var_Yok = sw_temsilci_ozel_var_yok_34.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_34_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Independent of the var/yok answer for question 34; turning that switch off does not
            // reset this field.
            _ziyaret.zyrt_Temsilci_Ozel_34_Evet_Hayir = sw_temsilci_ozel_evet_hayir_34.IsToggled;
        }
        private void P_temsilci_ozel_derece_34_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_34_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_34.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_34_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Reads the control's Text at the moment the event fires, so the field ends up
            // matching the last text change.
            _ziyaret.zyrt_Temsilci_Ozel_34_Metin = ((Entry)e_temsilci_ozel_metin_34).Text;
        }



        private void Sw_temsilci_ozel_var_yok_35_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // The _evrakici flag set in the constructor is not read by any handler, so answers are
            // copied into the record either way.
            _ziyaret.zyrt_Temsilci_Ozel_35_Var_Yok = sw_temsilci_ozel_var_yok_35.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_35_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_35_Evet_Hayir = sw_temsilci_ozel_evet_hayir_35.IsToggled;
        }
        private void P_temsilci_ozel_derece_35_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The enum cast is a plain numeric conversion, so it costs nothing and never throws,
            // whatever index the picker reports.
            _ziyaret.zyrt_Temsilci_Ozel_35_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_35.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_35_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_35_Metin = ((Entry)e_temsilci_ozel_metin_35).Text;
        }



        private void Sw_temsilci_ozel_var_yok_36_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Writes only question 36's field; the other questions' fields are untouched.
            _ziyaret.zyrt_Temsilci_Ozel_36_Var_Yok = sw_temsilci_ozel_var_yok_36.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_36_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_36_Evet_Hayir = sw_temsilci_ozel_evet_hayir_36.IsToggled;
        }
        private void P_temsilci_ozel_derece_36_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_36_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_36.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_36_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // The text is kept exactly as entered, including leading or trailing spaces.
            _ziyaret.zyrt_Temsilci_Ozel_36_Metin = ((Entry)e_temsilci_ozel_metin_36).Text;
        }



        private void Sw_temsilci_ozel_var_yok_37_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Needs _ziyaret to refer to the record when this fires. The constructor that takes
            // the record sets it right after InitializeComponent, before the user can touch any
            // control.
            _ziyaret.zyrt_Temsilci_Ozel_37_Var_Yok = sw_temsilci_ozel_var_yok_37.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_37_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_37_Evet_Hayir = sw_temsilci_ozel_evet_hayir_37.IsToggled;
        }
        private void P_temsilci_ozel_derece_37_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The rating is stored the moment the choice changes, with no confirmation step.
            _ziyaret.zyrt_Temsilci_Ozel_37_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_37.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_37_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_37_Metin = ((Entry)e_temsilci_ozel_metin_37).Text;
        }


        private void Sw_temsilci_ozel_var_yok_38_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Adding a question block means adding a handler here, a control with the same number
            // in the markup, and a field in the record, all with matching digits.
            _ziyaret.zyrt_Temsilci_Ozel_38_Var_Yok = sw_temsilci_ozel_var_yok_38.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_38_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_38_Evet_Hayir = sw_temsilci_ozel_evet_hayir_38.IsToggled;
        }
        private void P_temsilci_ozel_derece_38_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_38_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_38.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_38_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Each keystroke overwrites the previous value; the field never mixes text from
            // earlier edits.
            _ziyaret.zyrt_Temsilci_Ozel_38_Metin = ((Entry)e_temsilci_ozel_metin_38).Text;
        }



        private void Sw_temsilci_ozel_var_yok_39_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // The stored bool follows the switch on every change, including when it is toggled
            // back to its earlier state.
            _ziyaret.zyrt_Temsilci_Ozel_39_Var_Yok = sw_temsilci_ozel_var_yok_39.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_39_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_39_Evet_Hayir = sw_temsilci_ozel_evet_hayir_39.IsToggled;
        }
        private void P_temsilci_ozel_derece_39_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only SelectedIndex is read; the picker's SelectedItem is ignored.
            _ziyaret.zyrt_Temsilci_Ozel_39_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_39.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_39_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_39_Metin = ((Entry)e_temsilci_ozel_metin_39).Text;
        }



        private void Sw_temsilci_ozel_var_yok_40_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // The on/off state is stored with no check against the other answers for question 40.
            _ziyaret.zyrt_Temsilci_Ozel_40_Var_Yok = sw_temsilci_ozel_var_yok_40.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_40_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_40_Evet_Hayir = sw_temsilci_ozel_evet_hayir_40.IsToggled;
        }
        private void P_temsilci_ozel_derece_40_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_40_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_40.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_40_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Reads the entry by its field name rather than through sender, so the cast targets
            // the named control only.
            _ziyaret.zyrt_Temsilci_Ozel_40_Metin = ((Entry)e_temsilci_ozel_metin_40).Text;
        }



        private void Sw_temsilci_ozel_var_yok_41_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Toggling this switch on and off again leaves the field false, the same as before the
            // first toggle if it started false.
            _ziyaret.zyrt_Temsilci_Ozel_41_Var_Yok = sw_temsilci_ozel_var_yok_41.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_41_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_41_Evet_Hayir = sw_temsilci_ozel_evet_hayir_41.IsToggled;
        }
        private void P_temsilci_ozel_derece_41_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same position-to-enum rule as the other rating pickers applies, so all the
            // pickers need the same item order.
            _ziyaret.zyrt_Temsilci_Ozel_41_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_41.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_41_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_41_Metin = ((Entry)e_temsilci_ozel_metin_41).Text;
        }



        private void Sw_temsilci_ozel_var_yok_42_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // The field is written even when the switch is changed from code, so loading a record
            // repeats its own values.
            _ziyaret.zyrt_Temsilci_Ozel_42_Var_Yok = sw_temsilci_ozel_var_yok_42.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_42_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_42_Evet_Hayir = sw_temsilci_ozel_evet_hayir_42.IsToggled;
        }
        private void P_temsilci_ozel_derece_42_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_42_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_42.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_42_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Stores whatever Text the entry holds, including the empty string after it is
            // cleared.
            _ziyaret.zyrt_Temsilci_Ozel_42_Metin = ((Entry)e_temsilci_ozel_metin_42).Text;
        }



        private void Sw_temsilci_ozel_var_yok_43_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Independent of the switches of every other question; each handler touches exactly
            // one field.
            _ziyaret.zyrt_Temsilci_Ozel_43_Var_Yok = sw_temsilci_ozel_var_yok_43.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_43_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_43_Evet_Hayir = sw_temsilci_ozel_evet_hayir_43.IsToggled;
        }
        private void P_temsilci_ozel_derece_43_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared picker writes the -1-based enum value here as well, replacing any earlier
            // rating.
            _ziyaret.zyrt_Temsilci_Ozel_43_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_43.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_43_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_43_Metin = ((Entry)e_temsilci_ozel_metin_43).Text;
        }


        private void Sw_temsilci_ozel_var_yok_44_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Copies the switch state into the record field named with the same number, 44.
            _ziyaret.zyrt_Temsilci_Ozel_44_Var_Yok = sw_temsilci_ozel_var_yok_44.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_44_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_44_Evet_Hayir = sw_temsilci_ozel_evet_hayir_44.IsToggled;
        }
        private void P_temsilci_ozel_derece_44_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 stores the enum's zero value and each later item the next number: the fourth
            // item gives 3.
            _ziyaret.zyrt_Temsilci_Ozel_44_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_44.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_44_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_44_Metin = ((Entry)e_temsilci_ozel_metin_44).Text;
        }


        private void Sw_temsilci_ozel_var_yok_45_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // The last toggle wins; the record holds no earlier states of question 45.
            _ziyaret.zyrt_Temsilci_Ozel_45_Var_Yok = sw_temsilci_ozel_var_yok_45.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_45_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_45_Evet_Hayir = sw_temsilci_ozel_evet_hayir_45.IsToggled;
        }
        private void P_temsilci_ozel_derece_45_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_45_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_45.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_45_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Fires on every keystroke, so longer answers cause many writes to the same field.
            _ziyaret.zyrt_Temsilci_Ozel_45_Metin = ((Entry)e_temsilci_ozel_metin_45).Text;
        }


        private void Sw_temsilci_ozel_var_yok_46_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Reads the switch by name, not from the event, so the value stored always matches the
            // control numbered 46.
            _ziyaret.zyrt_Temsilci_Ozel_46_Var_Yok = sw_temsilci_ozel_var_yok_46.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_46_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_46_Evet_Hayir = sw_temsilci_ozel_evet_hayir_46.IsToggled;
        }
        private void P_temsilci_ozel_derece_46_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No check limits the index to the enum's declared members before the cast.
            _ziyaret.zyrt_Temsilci_Ozel_46_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_46.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_46_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_46_Metin = ((Entry)e_temsilci_ozel_metin_46).Text;
        }


        private void Sw_temsilci_ozel_var_yok_47_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Changes only the record in memory; when it is saved is up to the code that holds the
            // record.
            _ziyaret.zyrt_Temsilci_Ozel_47_Var_Yok = sw_temsilci_ozel_var_yok_47.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_47_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_47_Evet_Hayir = sw_temsilci_ozel_evet_hayir_47.IsToggled;
        }
        private void P_temsilci_ozel_derece_47_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_47_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_47.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_47_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Keeps the entry's current text as typed; there is no trimming.
            _ziyaret.zyrt_Temsilci_Ozel_47_Metin = ((Entry)e_temsilci_ozel_metin_47).Text;
        }



        private void Sw_temsilci_ozel_var_yok_48_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Changing the switch from code also runs this handler, so the field stays in sync
            // with the control.
            _ziyaret.zyrt_Temsilci_Ozel_48_Var_Yok = sw_temsilci_ozel_var_yok_48.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_48_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Stores the evet/hayir answer regardless of the var/yok switch for the same question.
            _ziyaret.zyrt_Temsilci_Ozel_48_Evet_Hayir = sw_temsilci_ozel_evet_hayir_48.IsToggled;
        }
        private void P_temsilci_ozel_derece_48_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The stored rating follows the picker's position, so adding an item in the middle of
            // the list shifts the meaning of the items after it.
            _ziyaret.zyrt_Temsilci_Ozel_48_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_48.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_48_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_48_Metin = ((Entry)e_temsilci_ozel_metin_48).Text;
        }



        private void Sw_temsilci_ozel_var_yok_49_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Follows the same one-switch-to-one-field pattern as the earlier questions, numbered
            // 49 throughout.
            _ziyaret.zyrt_Temsilci_Ozel_49_Var_Yok = sw_temsilci_ozel_var_yok_49.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_49_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_49_Evet_Hayir = sw_temsilci_ozel_evet_hayir_49.IsToggled;
        }
        private void P_temsilci_ozel_derece_49_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_49_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_49.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_49_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // The latest text replaces the earlier value on each change, so the field never holds
            // a partial edit mixed with old text.
            _ziyaret.zyrt_Temsilci_Ozel_49_Metin = ((Entry)e_temsilci_ozel_metin_49).Text;
        }



        private void Sw_temsilci_ozel_var_yok_50_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Runs only on a change of state, so an untouched switch leaves the record's existing
            // value in place.
            _ziyaret.zyrt_Temsilci_Ozel_50_Var_Yok = sw_temsilci_ozel_var_yok_50.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_50_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_50_Evet_Hayir = sw_temsilci_ozel_evet_hayir_50.IsToggled;
        }
        private void P_temsilci_ozel_derece_50_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection is cast like any other index and stored as the value with
            // underlying -1.
            _ziyaret.zyrt_Temsilci_Ozel_50_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_50.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_50_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_50_Metin = ((Entry)e_temsilci_ozel_metin_50).Text;
        }



        private void Sw_temsilci_ozel_var_yok_51_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // The digits in the control and the field must match 51, or the answer lands in
            // another question's field.
            _ziyaret.zyrt_Temsilci_Ozel_51_Var_Yok = sw_temsilci_ozel_var_yok_51.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_51_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_51_Evet_Hayir = sw_temsilci_ozel_evet_hayir_51.IsToggled;
        }
        private void P_temsilci_ozel_derece_51_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_51_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_51.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_51_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Stores the text on every change, with no length or content check.
            _ziyaret.zyrt_Temsilci_Ozel_51_Metin = ((Entry)e_temsilci_ozel_metin_51).Text;
        }



        private void Sw_temsilci_ozel_var_yok_52_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Writes true when the switch is on and false when it is off, nothing else.
            _ziyaret.zyrt_Temsilci_Ozel_52_Var_Yok = sw_temsilci_ozel_var_yok_52.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_52_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_52_Evet_Hayir = sw_temsilci_ozel_evet_hayir_52.IsToggled;
        }
        private void P_temsilci_ozel_derece_52_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads SelectedIndex after the change, so the stored value matches the item now
            // shown.
            _ziyaret.zyrt_Temsilci_Ozel_52_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_52.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_52_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_52_Metin = ((Entry)e_temsilci_ozel_metin_52).Text;
        }



        private void Sw_temsilci_ozel_var_yok_53_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Like the other switches, this one also fires when set from code and then writes that
            // value back.
            _ziyaret.zyrt_Temsilci_Ozel_53_Var_Yok = sw_temsilci_ozel_var_yok_53.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_53_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_53_Evet_Hayir = sw_temsilci_ozel_evet_hayir_53.IsToggled;
        }
        private void P_temsilci_ozel_derece_53_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_53_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_53.SelectedIndex;
        }
        private void E_temsilci_ozel_metin_53_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // The entry's current text goes to the question 53 field, overwriting any value loaded
            // earlier.
            _ziyaret.zyrt_Temsilci_Ozel_53_Metin = ((Entry)e_temsilci_ozel_metin_53).Text;
        }


        private void Sw_temsilci_ozel_var_yok_54_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Copies question 54's var/yok switch into its own field; no other handler writes this
            // field.
            _ziyaret.zyrt_Temsilci_Ozel_54_Var_Yok = sw_temsilci_ozel_var_yok_54.IsToggled;
        }
        private void Sw_temsilci_ozel_evet_hayir_54_Toggled(System.Object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // Independent of the var/yok answer above, so the two switches for question 54 can be
            // stored in any combination.
            _ziyaret.zyrt_Temsilci_Ozel_54_Evet_Hayir = sw_temsilci_ozel_evet_hayir_54.IsToggled;
        }
    }
}
