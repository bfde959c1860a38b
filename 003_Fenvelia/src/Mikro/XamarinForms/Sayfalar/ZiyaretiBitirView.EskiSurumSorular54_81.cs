/*
 * Keeps _ziyaret in step with the form's controls for items 54 to 81. Each handler runs when one
 * control changes and copies that control's current value into the matching zyrt_Temsilci_Ozel_NN
 * field. Items 54 to 80 each get four handlers: two switches stored as bools, a picker whose
 * SelectedIndex is cast to enum_Derecelendirme, and an entry whose Text is stored as is. Item 81
 * has only its _var_yok switch handler here. All handlers share the _ziyaret field, which must be
 * set before any control raises an event, and none of them reads sender or the event arguments.
 */
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Kurallar;

using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class ZiyaretiBitirView : ContentView
    {
        /// <summary>
        /// Stores the item 54 picker choice. SelectedIndex is the position in the picker's item
        /// list, so index 0 becomes the enum_Derecelendirme member with underlying value 0 and
        /// index 1 the member with value 1. The picker's items must stay in the enum's order for
        /// the stored grade to match what the user saw.
        /// </summary>
        private void P_temsilci_ozel_derece_54_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The int-to-enum cast does no range check. With nothing selected, SelectedIndex is
            // -1, and that -1 is stored in the field unchanged rather than raising an error.
            _ziyaret.zyrt_Temsilci_Ozel_54_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_54.SelectedIndex;
        }

        /// <summary>
        /// Copies the item 54 entry's whole Text on every change, so typing "ab" writes "a" and
        /// then "ab". Clearing the entry writes an empty string, and the field only ever holds the
        /// latest text.
        /// </summary>
        private void E_temsilci_ozel_metin_54_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_54_Metin = e_temsilci_ozel_metin_54.Text;
        }

        /// <summary>
        /// Item 55 starts the same four-handler pattern as item 54. This handler reads IsToggled
        /// from the control field rather than from ToggledEventArgs, so the stored bool is the
        /// switch's state at the moment the handler runs.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_55_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_55_Var_Yok = sw_temsilci_ozel_var_yok_55.IsToggled;
        }

        /// <summary>
        /// The _evet_hayir switch is stored independently of the _var_yok switch. Turning one off
        /// does not reset the other here, so both fields can hold any of the four true/false
        /// combinations.
        /// </summary>
        private void Sw_temsilci_ozel_evet_hayir_55_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_55_Evet_Hayir = sw_temsilci_ozel_evet_hayir_55.IsToggled;
        }

        private void P_temsilci_ozel_derece_55_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_55_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_55.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_55_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_55_Metin = e_temsilci_ozel_metin_55.Text;
        }

        /// <summary>
        /// Item 56 handlers follow the same order as every other item: _var_yok switch, _evet_hayir
        /// switch, _derece picker, _metin entry. Each writes only its own field, so the order in
        /// which the user touches the controls does not change the result.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_56_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_56_Var_Yok = sw_temsilci_ozel_var_yok_56.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_56_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_56_Evet_Hayir = sw_temsilci_ozel_evet_hayir_56.IsToggled;
        }

        /// <summary>
        /// Uses the same SelectedIndex-to-enum mapping as item 54: position n in the picker list is
        /// stored as enum value n, and -1 is stored when nothing is selected.
        /// </summary>
        private void P_temsilci_ozel_derece_56_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_56_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_56.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_56_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_56_Metin = e_temsilci_ozel_metin_56.Text;
        }

        /// <summary>
        /// Item 57. The handler assigns the switch's state rather than flipping the field, so a
        /// repeated Toggled event for the same state leaves the field as it was. Switching on and
        /// then off ends with false.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_57_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_57_Var_Yok = sw_temsilci_ozel_var_yok_57.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_57_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_57_Evet_Hayir = sw_temsilci_ozel_evet_hayir_57.IsToggled;
        }

        private void P_temsilci_ozel_derece_57_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_57_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_57.SelectedIndex;
        }

        /// <summary>
        /// Item 57's text is stored without trimming or length checks, so leading spaces or an
        /// empty entry reach the field exactly as typed.
        /// </summary>
        private void E_temsilci_ozel_metin_57_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_57_Metin = e_temsilci_ozel_metin_57.Text;
        }

        /// <summary>
        /// Item 58 handlers. Each one reads its own control by field name. When a block is copied
        /// for a new item, both the control name and the _ziyaret field need the new number;
        /// otherwise one item's control will overwrite another item's field.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_58_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_58_Var_Yok = sw_temsilci_ozel_var_yok_58.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_58_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_58_Evet_Hayir = sw_temsilci_ozel_evet_hayir_58.IsToggled;
        }

        /// <summary>
        /// The cast for item 58 ties picker position to enum value. Inserting a picker item ahead
        /// of the others shifts every later stored value by one.
        /// </summary>
        private void P_temsilci_ozel_derece_58_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_58_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_58.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_58_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_58_Metin = e_temsilci_ozel_metin_58.Text;
        }

        /// <summary>
        /// Item 59. The switch handlers run on the event that reports the change, so _ziyaret
        /// reflects the switch as soon as it flips, not at some later step.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_59_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_59_Var_Yok = sw_temsilci_ozel_var_yok_59.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_59_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_59_Evet_Hayir = sw_temsilci_ozel_evet_hayir_59.IsToggled;
        }

        private void P_temsilci_ozel_derece_59_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_59_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_59.SelectedIndex;
        }

        /// <summary>
        /// Item 59 entry. TextChanged also fires when code sets the entry's Text, so loading a
        /// value into the control writes that same value back into _ziyaret.
        /// </summary>
        private void E_temsilci_ozel_metin_59_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_59_Metin = e_temsilci_ozel_metin_59.Text;
        }

        /// <summary>
        /// Item 60 handlers. Setting IsToggled from code also raises Toggled, so filling the
        /// switches from existing values copies those same values back into _ziyaret.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_60_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_60_Var_Yok = sw_temsilci_ozel_var_yok_60.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_60_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_60_Evet_Hayir = sw_temsilci_ozel_evet_hayir_60.IsToggled;
        }

        /// <summary>
        /// Item 60 grade: a selection at position 2 is stored as (enum_Derecelendirme)2.
        /// </summary>
        private void P_temsilci_ozel_derece_60_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_60_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_60.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_60_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_60_Metin = e_temsilci_ozel_metin_60.Text;
        }

        /// <summary>
        /// Item 61 handlers write only fields with the 61 suffix. No handler in this file reads any
        /// _ziyaret field, so data flows only from control to model.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_61_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_61_Var_Yok = sw_temsilci_ozel_var_yok_61.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_61_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_61_Evet_Hayir = sw_temsilci_ozel_evet_hayir_61.IsToggled;
        }

        private void P_temsilci_ozel_derece_61_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_61_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_61.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_61_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_61_Metin = e_temsilci_ozel_metin_61.Text;
        }

        /// <summary>
        /// Item 62. The sender parameter is unused, so the handler is tied to
        /// sw_temsilci_ozel_var_yok_62 by its body, not by whichever control raised the event.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_62_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_62_Var_Yok = sw_temsilci_ozel_var_yok_62.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_62_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_62_Evet_Hayir = sw_temsilci_ozel_evet_hayir_62.IsToggled;
        }

        private void P_temsilci_ozel_derece_62_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_62_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_62.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_62_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_62_Metin = e_temsilci_ozel_metin_62.Text;
        }

        /// <summary>
        /// Item 63 handlers. If _ziyaret is null when any of them fires, the assignment throws
        /// NullReferenceException.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_63_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_63_Var_Yok = sw_temsilci_ozel_var_yok_63.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_63_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_63_Evet_Hayir = sw_temsilci_ozel_evet_hayir_63.IsToggled;
        }

        private void P_temsilci_ozel_derece_63_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_63_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_63.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_63_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_63_Metin = e_temsilci_ozel_metin_63.Text;
        }

        /// <summary>
        /// Item 64 switches map straight to bools: on is true, off is false, with no third state.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_64_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_64_Var_Yok = sw_temsilci_ozel_var_yok_64.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_64_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_64_Evet_Hayir = sw_temsilci_ozel_evet_hayir_64.IsToggled;
        }

        private void P_temsilci_ozel_derece_64_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_64_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_64.SelectedIndex;
        }

        /// <summary>
        /// The entry's Text for item 64 goes into zyrt_Temsilci_Ozel_64_Metin without conversion.
        /// </summary>
        private void E_temsilci_ozel_metin_64_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_64_Metin = e_temsilci_ozel_metin_64.Text;
        }

        /// <summary>
        /// Item 65 handlers, using the same four-field pattern as item 54, each writing one field
        /// with the 65 suffix.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_65_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_65_Var_Yok = sw_temsilci_ozel_var_yok_65.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_65_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_65_Evet_Hayir = sw_temsilci_ozel_evet_hayir_65.IsToggled;
        }

        /// <summary>
        /// Item 65 grade. The index is cast on every selection change, so choosing a different row
        /// simply overwrites the previously stored grade.
        /// </summary>
        private void P_temsilci_ozel_derece_65_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_65_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_65.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_65_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_65_Metin = e_temsilci_ozel_metin_65.Text;
        }

        /// <summary>
        /// Item 66 handlers.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_66_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_66_Var_Yok = sw_temsilci_ozel_var_yok_66.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_66_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_66_Evet_Hayir = sw_temsilci_ozel_evet_hayir_66.IsToggled;
        }

        /// <summary>
        /// Item 66: choosing the fourth picker entry gives SelectedIndex 3, which is stored as
        /// (enum_Derecelendirme)3.
        /// </summary>
        private void P_temsilci_ozel_derece_66_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_66_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_66.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_66_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_66_Metin = e_temsilci_ozel_metin_66.Text;
        }

        /// <summary>
        /// Item 67 handlers; the two switches here each keep their own bool.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_67_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_67_Var_Yok = sw_temsilci_ozel_var_yok_67.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_67_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_67_Evet_Hayir = sw_temsilci_ozel_evet_hayir_67.IsToggled;
        }

        private void P_temsilci_ozel_derece_67_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_67_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_67.SelectedIndex;
        }

        /// <summary>
        /// Item 67 text follows the entry on every change, so an abandoned edit still leaves its
        /// partial text in the field.
        /// </summary>
        private void E_temsilci_ozel_metin_67_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_67_Metin = e_temsilci_ozel_metin_67.Text;
        }

        /// <summary>
        /// Item 68 handlers, one field per control.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_68_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_68_Var_Yok = sw_temsilci_ozel_var_yok_68.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_68_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_68_Evet_Hayir = sw_temsilci_ozel_evet_hayir_68.IsToggled;
        }

        private void P_temsilci_ozel_derece_68_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_68_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_68.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_68_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_68_Metin = e_temsilci_ozel_metin_68.Text;
        }

        /// <summary>
        /// Item 69 handlers. Each switch and the picker are read through their control fields when
        /// the event fires.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_69_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_69_Var_Yok = sw_temsilci_ozel_var_yok_69.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_69_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_69_Evet_Hayir = sw_temsilci_ozel_evet_hayir_69.IsToggled;
        }

        private void P_temsilci_ozel_derece_69_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_69_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_69.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_69_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_69_Metin = e_temsilci_ozel_metin_69.Text;
        }

        /// <summary>
        /// Item 70 handlers.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_70_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_70_Var_Yok = sw_temsilci_ozel_var_yok_70.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_70_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_70_Evet_Hayir = sw_temsilci_ozel_evet_hayir_70.IsToggled;
        }

        /// <summary>
        /// Item 70 grade; a picker with no selection stores -1 here, as with every other item.
        /// </summary>
        private void P_temsilci_ozel_derece_70_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_70_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_70.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_70_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_70_Metin = e_temsilci_ozel_metin_70.Text;
        }

        /// <summary>
        /// Item 71 handlers.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_71_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_71_Var_Yok = sw_temsilci_ozel_var_yok_71.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_71_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_71_Evet_Hayir = sw_temsilci_ozel_evet_hayir_71.IsToggled;
        }

        private void P_temsilci_ozel_derece_71_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_71_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_71.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_71_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_71_Metin = e_temsilci_ozel_metin_71.Text;
        }

        /// <summary>
        /// Item 72 handlers, writing only the fields with the 72 suffix.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_72_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_72_Var_Yok = sw_temsilci_ozel_var_yok_72.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_72_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_72_Evet_Hayir = sw_temsilci_ozel_evet_hayir_72.IsToggled;
        }

        private void P_temsilci_ozel_derece_72_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_72_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_72.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_72_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_72_Metin = e_temsilci_ozel_metin_72.Text;
        }

        /// <summary>
        /// Item 73 handlers.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_73_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_73_Var_Yok = sw_temsilci_ozel_var_yok_73.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_73_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_73_Evet_Hayir = sw_temsilci_ozel_evet_hayir_73.IsToggled;
        }

        private void P_temsilci_ozel_derece_73_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_73_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_73.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_73_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_73_Metin = e_temsilci_ozel_metin_73.Text;
        }

        /// <summary>
        /// Item 74 handlers.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_74_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_74_Var_Yok = sw_temsilci_ozel_var_yok_74.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_74_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_74_Evet_Hayir = sw_temsilci_ozel_evet_hayir_74.IsToggled;
        }

        private void P_temsilci_ozel_derece_74_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_74_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_74.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_74_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_74_Metin = e_temsilci_ozel_metin_74.Text;
        }

        /// <summary>
        /// Item 75 handlers; every assignment replaces the previous value outright.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_75_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_75_Var_Yok = sw_temsilci_ozel_var_yok_75.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_75_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_75_Evet_Hayir = sw_temsilci_ozel_evet_hayir_75.IsToggled;
        }

        private void P_temsilci_ozel_derece_75_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_75_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_75.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_75_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_75_Metin = e_temsilci_ozel_metin_75.Text;
        }

        /// <summary>
        /// Item 76 handlers.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_76_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_76_Var_Yok = sw_temsilci_ozel_var_yok_76.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_76_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_76_Evet_Hayir = sw_temsilci_ozel_evet_hayir_76.IsToggled;
        }

        private void P_temsilci_ozel_derece_76_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_76_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_76.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_76_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_76_Metin = e_temsilci_ozel_metin_76.Text;
        }

        /// <summary>
        /// Item 77 handlers.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_77_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_77_Var_Yok = sw_temsilci_ozel_var_yok_77.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_77_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_77_Evet_Hayir = sw_temsilci_ozel_evet_hayir_77.IsToggled;
        }

        private void P_temsilci_ozel_derece_77_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_77_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_77.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_77_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_77_Metin = e_temsilci_ozel_metin_77.Text;
        }

        /// <summary>
        /// Item 78 handlers.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_78_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_78_Var_Yok = sw_temsilci_ozel_var_yok_78.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_78_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_78_Evet_Hayir = sw_temsilci_ozel_evet_hayir_78.IsToggled;
        }

        private void P_temsilci_ozel_derece_78_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_78_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_78.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_78_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_78_Metin = e_temsilci_ozel_metin_78.Text;
        }

        /// <summary>
        /// Item 79 handlers.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_79_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_79_Var_Yok = sw_temsilci_ozel_var_yok_79.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_79_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_79_Evet_Hayir = sw_temsilci_ozel_evet_hayir_79.IsToggled;
        }

        private void P_temsilci_ozel_derece_79_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_79_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_79.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_79_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_79_Metin = e_temsilci_ozel_metin_79.Text;
        }

        /// <summary>
        /// Item 80 handlers, the last item here with all four handlers.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_80_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_80_Var_Yok = sw_temsilci_ozel_var_yok_80.IsToggled;
        }

        private void Sw_temsilci_ozel_evet_hayir_80_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_80_Evet_Hayir = sw_temsilci_ozel_evet_hayir_80.IsToggled;
        }

        private void P_temsilci_ozel_derece_80_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_80_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_80.SelectedIndex;
        }

        private void E_temsilci_ozel_metin_80_TextChanged(object sender, TextChangedEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_80_Metin = e_temsilci_ozel_metin_80.Text;
        }

        /// <summary>
        /// Item 81: only the _var_yok switch is handled in this file, copied into
        /// zyrt_Temsilci_Ozel_81_Var_Yok like the other switches.
        /// </summary>
        private void Sw_temsilci_ozel_var_yok_81_Toggled(object sender, ToggledEventArgs e)
        {
            _ziyaret.zyrt_Temsilci_Ozel_81_Var_Yok = sw_temsilci_ozel_var_yok_81.IsToggled;
        }

    }
}
